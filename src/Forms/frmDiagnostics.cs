/*
 * Builds a plain-text diagnostics report on the local machine and its database setup, shows it in
 * the form's memo, and lets the user save it to a file or upload it. RunDiagnostics calls a chain
 * of section builders in a fixed order and joins the text each one returns under 80-character '='
 * rules. The memo text is the state that saving and submitting both read, and the remote port
 * check replaces it with its own results. All of this work runs on the UI thread, so PostStatus
 * and repeated Application.DoEvents calls let the window repaint between slow steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Valrovio.Framework.Configuration;
using Valrovio.Framework.Database;
using Valrovio.Framework.Diagnostics;
using Valrovio.Framework.Network;
using Valrovio.Framework.Security;
using Valrovio.VisualFramework.Properties;
using System.Data;
using System.IO;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;

namespace Valrovio.VisualFramework.Forms {
    /// <summary>
    /// Shows diagnostics for applications and their database server installations.
    /// </summary>
    public partial class frmDiagnostics : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Assigned only in the constructor; every configuration key lookup and connection build in
        /// this form goes through it.
        /// </summary>
        IGlobalConfiguration Gl;

        /// <summary>
        /// Constructs a new diagnostics window, associated with a global configuration.
        /// </summary>
        /// <param name="gl">A configuration object parented to a class derived from GlobalConfiguration </param>
        public frmDiagnostics(IGlobalConfiguration gl) {
            // The designer controls are created first. Load fires later, when the form is shown,
            // so Gl is already set before PopulateServerDropdown first reads it.
            InitializeComponent();
            Gl = gl;
        }

        private void frmDiagnostics_Load(object sender, EventArgs e) {
            // Runs once each time the form loads, so the server list is filled before the user can
            // pick a remote server.
            PopulateServerDropdown();
        }

        /// <summary>
        /// Populates the dropdown box with servers running SQL Server on the network.
        /// </summary>
        private void PopulateServerDropdown() {
            try {
                // The found names are appended to the combo's item list. A failure leaves the list
                // as it was and the form stays usable.
                repositoryItemComboBoxServers.Items.AddRange(DBDiagnostics.FindServers(Gl["DB.INSTANCENAME"]));
            }
            catch (Exception ex) {
                XtraMessageBox.Show("Could not populate the server dropdown.");
                // The user sees a short message, while the exception details go only to the event
                // log.
                Logger.PostToEventLog(EventLogEntryType.Error, ex);
            }
        }

        /// <summary>
        /// Posts a status with an icon to the status bar items.
        /// </summary>
        /// <param name="Message">Message to post</param>
        /// <param name="glyph">Icon to associate with the image</param>
        private void PostStatus(string Message, Image glyph) {
            // The glyph is set before the caption so that the DoEvents call in the overload below
            // repaints both together.
            barStatus.Glyph = glyph;
            PostStatus(Message);
        }

        /// <summary>
        /// Posts simple status to the status bar items.
        /// </summary>
        /// <param name="Message">Message to post</param>       
        private void PostStatus(string Message) {
            barStatus.Caption = Message;
            // Long diagnostics work blocks the UI thread. Pumping messages here lets the new
            // caption appear before that work starts.
            Application.DoEvents();
        }

        private string EnvironmentPathsToString() {
            StringBuilder environmentKeyValues = new StringBuilder();
            // Writes one "Name Path:value" line for each value that Enum.GetValues returns for
            // SpecialFolder. This section has no try/catch of its own, so an exception from it
            // reaches the caller.
            foreach (Environment.SpecialFolder e in Enum.GetValues(typeof(Environment.SpecialFolder))) {
                environmentKeyValues.AppendFormat("{0} Path:{1}\r\n", e.ToString(), Environment.GetFolderPath(e));
            }
            return environmentKeyValues.ToString();
        }

        /// <summary>
        /// A count of 0 means every entry in the Application log. Any other count is capped at the
        /// number of entries the log holds.
        /// </summary>
        private string EventViewerToString(int numberofentries) {
            StringBuilder s = new StringBuilder(10000);
            try {
                using (EventLog myNewLog = new EventLog("Application")) {
                    if (numberofentries == 0) {
                        numberofentries = myNewLog.Entries.Count;
                    } else {
                        // Example: asking for 500 entries from a log that holds 120 gives 120
                        // iterations, so the loop never indexes past the log.
                        numberofentries = Math.Min(numberofentries, myNewLog.Entries.Count);
                    }

                    for (int i = 0; i < numberofentries; i++) {
                        try {
                            // Reads from newest to oldest: i = 0 takes the last entry. For a log
                            // of 1200 entries with a limit of 500, this reads indices 1199 down to
                            // 700.
                            EventLogEntry myNewLogEntry = myNewLog.Entries[(myNewLog.Entries.Count) - 1 - i];
                            s.AppendFormat("{0} [{1}] [{2}] Message: {3}\r\n\r\n", i + 1, myNewLogEntry.TimeGenerated, myNewLogEntry.Source, myNewLogEntry.Message);
                        }
                        catch (Exception ex) {
                            // If one entry can't be read, an error line with the same 1-based
                            // number takes its place, and the loop goes on to the next entry.
                            s.AppendFormat("{0} Error: {1}\r\n\r\n", i + 1, ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex) {
                // If the log can't be opened or counted, the section returns whatever text was
                // built, followed by the exception message.
                s.AppendFormat($"{ex.Message}");
            }
            return s.ToString();
        }

        private string SystemNetworkInformationToString() {
            StringBuilder s = new StringBuilder(10000);
            try {
                // Host and domain names come from the machine-wide IP settings. The loop below
                // then writes one block per network adapter.
                IPGlobalProperties ipProperties = IPGlobalProperties.GetIPGlobalProperties();
                s.AppendFormat("Interface information for {0}.{1}\r\n",ipProperties.HostName ,ipProperties.DomainName );
                s.AppendFormat("NetBIOS node type: {0}\r\n",ipProperties.NodeType);

                NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface niface in nics) {
                    // Each adapter block opens with a dashed rule, so adapters can be told apart
                    // in the report.
                    s.AppendFormat("------------------------------------------------------\r\n");
                    s.AppendFormat("Name: {0}\r\n", niface.Name);
                    s.AppendFormat("Description: {0}\r\n", niface.Description);
                    s.AppendFormat($"Network Interface Type: {niface.NetworkInterfaceType}\r\n");
                    s.AppendFormat($"Physical Address: {niface.GetPhysicalAddress()}\r\n");
                    s.AppendFormat("Adapter ID: {0}\r\n", niface.Id);
                    s.AppendFormat($"Receive only: {niface.IsReceiveOnly}\r\n");
                    s.AppendFormat($"Status: {niface.OperationalStatus}\r\n");
                    s.AppendFormat($"Speed: {niface.Speed}\r\n");

                    IPInterfaceProperties ipProps = niface.GetIPProperties();
                    s.AppendFormat($"Properties: \r\n");
                    s.AppendFormat($"|DNS Addresses: \r\n");
                    // Each address list is written one address per line under its heading. A list
                    // with no entries leaves just the heading.
                    foreach (IPAddress addr in ipProps.DnsAddresses) {
                        s.AppendFormat($"{addr} \r\n");
                    }
                    s.AppendFormat($"");
                    s.AppendFormat($"|DNS Suffic: {ipProps.DnsSuffix}\r\n");
                    s.AppendFormat($"|DNS Enabled: {ipProps.IsDnsEnabled}\r\n");
                    s.AppendFormat($"|Dynamic DNS Enabled: {ipProps.IsDynamicDnsEnabled}\r\n");

                    s.AppendFormat($"|DHPC Server Addresses: \r\n");
                    foreach (IPAddress addr in ipProps.DhcpServerAddresses) {
                        s.AppendFormat($"{addr} \r\n");
                    }
                    s.AppendFormat($"\r\n");


                    s.AppendFormat($"|UniCast Addresses: \r\n");
                    foreach (IPAddressInformation addr in ipProps.UnicastAddresses) {
                        s.AppendFormat($"{addr.Address} \r\n");
                    }
                    s.AppendLine();
                    s.AppendFormat($"|AnyCast Addresses: ");
                    foreach (IPAddressInformation addr in ipProps.AnycastAddresses) {
                        s.AppendFormat($"{addr.Address} \r\n");
                    }
                    s.AppendLine();
                    s.AppendFormat($"|Supports multi-cast: {niface.SupportsMulticast}\r\n");
                    s.AppendFormat($"|Multicast Addresses: \r\n");
                    foreach (IPAddressInformation addr in ipProps.MulticastAddresses) {
                        s.AppendFormat($"{addr.Address} \r\n");
                    }
                    s.AppendLine();
                    s.AppendFormat($"|Gateway Addresses: \r\n");
                    foreach (GatewayIPAddressInformation addr in ipProps.GatewayAddresses) {
                        s.AppendFormat($"{addr.Address} \r\n");
                    }

                    s.AppendLine();
                    // The IPv4 and IPv6 sections are written only when the adapter reports support
                    // for that protocol. Otherwise a single "not implemented" line is written.
                    if (niface.Supports(NetworkInterfaceComponent.IPv4)) {
                        IPv4InterfaceProperties ipv4Props = ipProps.GetIPv4Properties();
                        s.AppendFormat($"+IPV4 Properties: \r\n");
                        // GetIPv4Properties can yield null for an adapter, so that case gets a
                        // marker line instead of property lines.
                        if (ipv4Props != null) {
                            s.AppendFormat($" |Interface Index: {ipv4Props.Index}\r\n");
                            s.AppendFormat($" |Automatic Private Addressing Active: {ipv4Props.IsAutomaticPrivateAddressingActive}\r\n");
                            s.AppendFormat($" |Automatic Private Addressing Enabled: {ipv4Props.IsAutomaticPrivateAddressingEnabled}\r\n");
                            s.AppendFormat($" |DHCP Enabled: {ipv4Props.IsDhcpEnabled}\r\n");
                            s.AppendFormat($" |Forwarding Enabled: {ipv4Props.IsForwardingEnabled}\r\n");
                            s.AppendFormat($" |MTU Size: {ipv4Props.Mtu}\r\n");
                            s.AppendFormat($" \\Uses Wins: {ipv4Props.UsesWins}\r\n");
                        }
                        else {
                            s.AppendFormat($" |Device has no IPv4 properties\r\n");
                        }
                    }
                    else {
                        s.AppendFormat($"+IPV4 is not implemented\r\n");
                    }

                    if (niface.Supports(NetworkInterfaceComponent.IPv6)) {
                        IPv6InterfaceProperties ipv6Props = ipProps.GetIPv6Properties();
                        s.AppendFormat($"+IPV6 Properties: \r\n");
                        if (ipv6Props != null) {
                            s.AppendFormat($"+IPV6 Properties: \r\n");
                            s.AppendFormat($" |Interface Index: {ipv6Props.Index}\r\n");
                            s.AppendFormat($" \\MTU Size: {ipv6Props.Mtu}\r\n");
                        }
                        else {
                            s.AppendFormat($" |Device has no IPv6 properties\r\n");
                        }
                    }
                    else {
                        s.AppendFormat($"+IPV6 is not implemented\r\n");
                    }
                }
            }
            catch (Exception ex) {
                // An exception in any adapter ends the whole section. The text collected so far is
                // kept, the message is appended, and any remaining adapters are not listed.
                return s.ToString() + "\r\n" + ex.Message;
            }
            return s.ToString();
        }

        private string SystemSecurityInformationToString() {

            try {
                // Returns two lines: the current Windows account name and the administrator check.
                // On failure, only the exception message is returned.
                System.Security.Principal.WindowsIdentity identity = System.Security.Principal.WindowsIdentity.GetCurrent();
                return "User Name:" + identity.Name + "\r\nIs Administrator:" + WindowsSecurity.IsCurrentUserAdministrator().ToString();
            }
            catch (Exception ex) {
                return ex.Message;
            }
        }

        /// <summary>
        /// Formats property data as a string
        /// </summary>
        /// <param name="pd">Property data to format</param>
        static public string ProperyDataToString(PropertyData pd) {
            // Writes "Name: Value". A null Value prints as an empty string after the colon.
            return string.Format("{0}: {1}", pd.Name, pd.Value);
        }

        private string SystemDetailedInformationToString() {
            StringBuilder s = new StringBuilder();

            // These WMI classes are queried one at a time, and each gets a "+ class" heading
            // followed by " |-" property lines.
            string[] managedClassesToQuery = { "Win32_Process", "Win32_UserAccount", "Win32_DiskDrive", "Win32_LogicalDisk", "Win32_OperatingSystem", "Win32_Processor", "Win32_ComputerSystem", "Win32_StartupCommand", "Win32_ProgramGroup", "Win32_LogicalProgramGroup" };
            foreach (string wmiClass in managedClassesToQuery) {
                try {
                    s.AppendFormat($"+ {wmiClass}\r\n");
                    foreach (PropertyData pd in Management.GetManagementPropertyDataList(wmiClass)) {
                        try {
                            // Each property is formatted inside its own try, so one bad value
                            // becomes an error line and the class listing goes on.
                            s.AppendFormat(" |-{0}\r\n", ProperyDataToString(pd));
                        }
                        catch (Exception ex) {
                            s.AppendLine(ex.Message);
                        }
                    }
                }
                catch (Exception ex) {
                    // If a whole class query fails, its message is written under the heading and
                    // the loop moves on to the next class.
                    s.AppendLine(ex.Message);
                }
                // A blank line separates each class block, whether the query worked or failed.
                s.AppendLine();
            }
            return s.ToString();
        }


        private string SystemInformationToString() {
            StringBuilder s = new StringBuilder(5000);
            try {
                s.AppendFormat($"Computer:{Environment.UserDomainName}\\\\{Environment.MachineName}\r\n");
                s.AppendFormat($"OS Version: {Environment.OSVersion.Version.ToString()}\r\n");
                // TickCount is in milliseconds and wraps to negative values. Masking with
                // int.MaxValue clears the sign bit, and dividing by 60000 gives minutes. For
                // example, 7,200,000 ms gives 120.
                s.AppendFormat($"Minutes since system start:{(Environment.TickCount & int.MaxValue) / 60000}\r\n");
                s.AppendFormat("Primary Monitor Size:{0}\r\n", SystemInformation.PrimaryMonitorSize);
                s.AppendFormat($"Network:{SystemInformation.Network}\r\n");
                // GetEntryAssembly can return null when no managed entry point exists. The
                // NullReferenceException that results is caught below, along with the partial
                // text.
                s.AppendFormat($"Assembly Version: {Assembly.GetEntryAssembly().GetName().Version.ToString()}\r\n");
            }
            catch (Exception ex) {
                return s.ToString() + "\r\n" + ex.Message;
            }
            return s.ToString();
        }


        private string ConnectToLocalInstallationToString() {
            StringBuilder s = new StringBuilder(512);
            try {
                // An empty or null port means no local installation was detected, which takes the
                // "No Installations found." branch.
                string localPort = DBInstallation.GetSQLServerPortNumber(Gl);
                if (!string.IsNullOrEmpty(localPort)) {
                    s.AppendFormat($"Installation Found on Port: {localPort }\r\n");
                    try {
                        // Three nested tries separate the failure stages. A non-numeric or
                        // out-of-range port string makes Convert.ToInt32 throw, and that is
                        // reported as a port failure.
                        if (PortTester.ConnectToPortSuccessful("localhost", Convert.ToInt32(localPort))) {
                            s.AppendFormat($"Connection to local port [{localPort}]: Successful.\r\n");
                            try {
                                // The database check runs only after the raw TCP port test passes.
                                // A false result from either test adds no line; only exceptions
                                // produce failure lines.
                                if (VerifyDatabaseConnectivity.VerifyDBConnectionAllowExceptions(Gl.SqlConnection("localhost", localPort, 20))) {
                                    s.AppendFormat("|Connection to local database [{0}]: Successful.\r\n", Gl["DB.DATABASE"]);
                                }
                            }
                            catch (Exception ex) {
                                s.AppendFormat("|Connection to local database [{0}]: Failed\r\n", Gl["DB.DATABASE"]);
                                s.AppendFormat("|Connection to local database failure reason: {0}\r\n", ex.Message);
                            }
                        }
                    }
                    catch (Exception ex) {
                        s.AppendFormat($"Connection to local port [{localPort}]: Failed\r\n");
                        string additionalInfo = string.Empty;
                        // The type must be exactly SocketException for a hint to be added. Only
                        // the TimedOut and ConnectionRefused codes get one, and other errors leave
                        // the hint empty.
                        if (ex.GetType() == typeof(System.Net.Sockets.SocketException)) {
                            System.Net.Sockets.SocketException se = (System.Net.Sockets.SocketException)ex;
                            if (se.SocketErrorCode == System.Net.Sockets.SocketError.TimedOut) {
                                additionalInfo = "This may be caused by a blockage due to a firewall, virus, and/or security application blocking the connection.";
                            }
                            else if (se.SocketErrorCode == System.Net.Sockets.SocketError.ConnectionRefused) {
                                additionalInfo = "This may be caused by the service being stopped or a corrupted system.";
                            }
                        }
                        s.AppendFormat("Connection to local port failure reason: {0}. {1}\r\n", ex.Message, additionalInfo);
                    }

                }
                else {
                    s.AppendFormat($"No Installations found.\r\n");
                }
            }
            catch (Exception ex) {
                // An exception while looking up the port discards the partial text and returns
                // only the message.
                return ex.Message;
            }

            return s.ToString();
        }

        private string SqlServersRunningOnNetwork() {
            StringBuilder s = new StringBuilder(5000);

            try {
                DataTable dt = DBDiagnostics.FindServersDataTable();
                // The whole table is rendered as text first, and a total row count follows it.
                s.Append(DBExport.ExportDataTableToString(dt, 20));
                s.AppendFormat($"Total Servers Found:{dt.Rows.Count}\r\n");
            }
            catch (Exception ex) {
                return ex.Message;
            }
            return s.ToString();
        }

        private string InstancesRunningOnNetwork() {
            StringBuilder s = new StringBuilder(256);
            try {
                int i = 0;
                // Counts the servers as it goes and resolves each one's IP address. A single DNS
                // failure ends the section with just the exception message, so the list built so
                // far is lost.
                foreach (string foundServer in DBDiagnostics.FindServers(Gl["DB.INSTANCENAME"])) {
                    i += 1;
                    s.AppendFormat($"Server:{foundServer} IP Address:{DnsHelper.GetIPAddressAsString(foundServer)}\r\n");
                }
                s.AppendFormat($"Total {Gl["DB.INSTANCENAME"]} Servers found:{i}\r\n");
            }
            catch (Exception ex) {
                return ex.Message;
            }
            return s.ToString();
        }

        /// <summary>
        /// Section order is fixed: system, paths, security, local installation, network instances,
        /// server versions, network adapters, WMI details, event log. Every builder except the
        /// environment-path one catches its own errors, so a failing section usually doesn't stop
        /// the rest.
        /// </summary>
        private string RunDiagnostics() {

            // Pumping messages here and between groups of sections keeps the window responsive
            // during the long run.
            Application.DoEvents();
            StringBuilder fullresults = new StringBuilder(65000);

            fullresults.AppendLine("System Information");
            fullresults.AppendLine("".PadRight(80, '='));
            fullresults.AppendLine(SystemInformationToString());
            fullresults.AppendLine("".PadRight(80, '='));
            fullresults.AppendLine();
            fullresults.AppendLine();
            #region DIRECTORIES_AND_FILES
            fullresults.AppendLine("Environment Path Information");
            fullresults.AppendLine("".PadRight(80, '='));
            fullresults.AppendLine(EnvironmentPathsToString());
            fullresults.AppendLine("".PadRight(80, '='));
            fullresults.AppendLine();
            fullresults.AppendLine();
            #endregion
            #region SECURITY_USER_INFO
            Application.DoEvents();
            fullresults.AppendLine("System Security Information");
            fullresults.AppendLine("".PadRight(80, '='));
            fullresults.AppendLine(SystemSecurityInformationToString());
            fullresults.AppendLine("".PadRight(80, '='));
            fullresults.AppendLine();
            fullresults.AppendLine();
            #endregion
            #region SERVER_INSTALLATIONS

            fullresults.AppendFormat($"Server Instances of '{Gl["DB.INSTANCENAME"]}' running locally\r\n");
            fullresults.AppendLine("".PadRight(80, '='));
            fullresults.AppendLine(ConnectToLocalInstallationToString());
            fullresults.AppendLine("".PadRight(80, '='));
            fullresults.AppendLine();
            fullresults.AppendLine();

            Application.DoEvents();
            fullresults.AppendFormat($"Server Instances of '{Gl["DB.INSTANCENAME"]}' running on the network\r\n");
            fullresults.AppendLine("".PadRight(80, '='));
            fullresults.AppendLine(InstancesRunningOnNetwork());
            fullresults.AppendLine("".PadRight(80, '='));
            fullresults.AppendLine();
            fullresults.AppendLine();

            fullresults.AppendLine("Server Versions");
            fullresults.AppendLine("".PadRight(80, '='));
            fullresults.AppendLine(SqlServersRunningOnNetwork());
            fullresults.AppendLine("".PadRight(80, '='));
            fullresults.AppendLine();
            fullresults.AppendLine();
            #endregion
            #region NETWORK_INFO
            Application.DoEvents();
            fullresults.AppendLine("System Network Information");
            fullresults.AppendLine("".PadRight(80, '='));
            fullresults.AppendLine(SystemNetworkInformationToString());
            fullresults.AppendLine("".PadRight(80, '='));
            fullresults.AppendLine();
            fullresults.AppendLine();
            #endregion
            #region SYSTEM_INFO
            Application.DoEvents();
            fullresults.AppendLine("Detailed System Information");
            fullresults.AppendLine("".PadRight(80, '='));
            fullresults.AppendLine(SystemDetailedInformationToString());
            fullresults.AppendLine("".PadRight(80, '='));
            fullresults.AppendLine();
            fullresults.AppendLine();
            #endregion
            #region EVENT_LOG
            Application.DoEvents();
            fullresults.AppendLine("Event Viewer Information");
            fullresults.AppendLine("".PadRight(80, '='));
            // The spin editor starts with the string "500", and later holds whatever number the
            // user picks. Convert.ToInt32 accepts either form, and 0 asks for every entry.
            fullresults.AppendLine(EventViewerToString(Convert.ToInt32(barEventViewerRows.EditValue)));
            fullresults.AppendLine("".PadRight(80, '='));
            fullresults.AppendLine();
            fullresults.AppendLine();
            #endregion

            return fullresults.ToString();
        }

        private void barEditItemPort_ItemPress(object sender, ItemClickEventArgs e) {

        }

        private void barEditItemServers_ItemPress(object sender, ItemClickEventArgs e) {

        }

        /// <summary>
        /// The memo is replaced only if RunDiagnostics returns. Any exception that escapes it
        /// leaves the old memo text, turns the status red, and logs the error.
        /// </summary>
        private void barRunDiagnostics_ItemClick(object sender, ItemClickEventArgs e) {
            try {
                PostStatus("Running Diagnostics...", Resources.bullet_ball_glass_green);
                memoDiagnostics.Text = RunDiagnostics();
                PostStatus("Ready.", Resources.bullet_ball_glass_green);
                Application.DoEvents();
            }
            catch (Exception ex) {
                PostStatus("There was an error running the diagnostics on this computer.", Resources.bullet_ball_glass_red);
                Logger.PostToEventLog(EventLogEntryType.Error, ex);
            }
        }

        private void barButtonItemConnectToPort_ItemClick(object sender, ItemClickEventArgs e) {
            StringBuilder s = new StringBuilder(1024);

            // EditValue is null until the user types or picks something. This check runs before
            // the ToString calls below, which would throw on null.
            if (barEditItemPort.EditValue == null || barEditItemServers.EditValue == null) {
                s.AppendFormat($"Port and Address fields must be completed before attempting 'Connect to Port'.");
                memoDiagnostics.EditValue = s.ToString();
                return;
            }
            string port = barEditItemPort.EditValue.ToString();
            string serverAddress = barEditItemServers.EditValue.ToString();
            // Both fields can also hold empty strings, and that case gets the same message.
            if (!string.IsNullOrEmpty(port) && !string.IsNullOrEmpty(serverAddress)) {

                s.AppendFormat($"Installation Found on Port: {port}\r\n");
                try {
                    // The port editor's mask allows only digits, but a very long digit string
                    // still overflows Convert.ToInt32. That OverflowException is reported as a
                    // port failure.
                    if (PortTester.ConnectToPortSuccessful(serverAddress, Convert.ToInt32(port))) {
                        s.AppendFormat($"Connection to remote port [{port}]: Successful.\r\n");
                        try {
                            if (VerifyDatabaseConnectivity.VerifyDBConnectionAllowExceptions(Gl.SqlConnection(serverAddress, port, 20))) {
                                s.AppendFormat("|Connection to remote database [{0}]: Successful.\r\n", Gl["DB.DATABASE"]);
                            }
                        }
                        catch (Exception ex) {
                            s.AppendFormat("|Connection to remote database [{0}]: Failed\r\n", Gl["DB.DATABASE"]);
                            s.AppendFormat("|Connection to remote database failure reason: {0}\r\n", ex.Message);
                        }
                    }
                }
                catch (Exception ex) {
                    s.AppendFormat($"Connection to remote port [{port}]: Failed\r\n");
                    string additionalInfo = string.Empty;
                    // Same hint rules as the local check: only an exact SocketException with
                    // TimedOut or ConnectionRefused gets extra advice.
                    if (ex.GetType() == typeof(System.Net.Sockets.SocketException)) {
                        System.Net.Sockets.SocketException se = (System.Net.Sockets.SocketException)ex;
                        if (se.SocketErrorCode == System.Net.Sockets.SocketError.TimedOut) {
                            additionalInfo = "This may be caused by a blockage due to a firewall, virus, and/or security application blocking the connection.";
                        }
                        else if (se.SocketErrorCode == System.Net.Sockets.SocketError.ConnectionRefused) {
                            additionalInfo = "This may be caused by the service being stopped or a corrupted system.";
                        }
                    }
                    s.AppendFormat("Connection to remote port failure reason: {0}. {1}\r\n", ex.Message, additionalInfo);
                }
            }
            else {
                s.AppendFormat($"Port and Address fields must be completed before attempting 'Connect to Port'.");
            }

            // Replaces the whole memo, so any report from Run is overwritten by these few lines
            // unless it was saved first.
            memoDiagnostics.EditValue = s.ToString();
        }

        private void repositoryItemComboBoxServers_ButtonPressed(object sender, ButtonPressedEventArgs e) {
            // Index 1 is the second editor button added in the designer (the resolve button).
            // Index 0 is the standard dropdown arrow and is ignored.
            if (e.Button.Index == 1) { // is resolve A record.
                try {
                    // The resolved IP replaces the typed host name in the same field. An empty
                    // field makes ToString throw, and that is caught below.
                    barEditItemServers.EditValue = DnsHelper.GetIPAddressAsString(barEditItemServers.EditValue.ToString());
                }
                catch (Exception) {
                    XtraMessageBox.Show("Could not resolve host name.");
                }
            }
        }

        private void barButtonItemSaveLog_ItemClick(object sender, ItemClickEventArgs e) {
            try {

                // The suggested name contains a 14-digit local timestamp, so saves made in
                // different seconds get different default names.
                saveFileDialog1.FileName = string.Format($"Diagnostics{DateTime.Now.ToString("yyyyMMddHHmmss")}.txt");
                if (saveFileDialog1.ShowDialog(this) == DialogResult.OK) {
                    // The memo text is written as it appears, including any edits the user made to
                    // it.
                    File.WriteAllText(saveFileDialog1.FileName, memoDiagnostics.Text);
                }
            }
            catch (Exception ex) {
                XtraMessageBox.Show("Could not save the diagnostics log.");
                // This failure is sent to the web log as well as the event log.
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }
        }

        private void barSubmit_ItemClick(object sender, ItemClickEventArgs e) {
            // An empty memo does nothing. The user must confirm with OK before anything is sent.
            if (!string.IsNullOrEmpty(memoDiagnostics.Text)) {
                if (XtraMessageBox.Show("You are about to submit the information that is in this form (Diagnostics) to Valrovio." +
                                         "\nThis information will be encrypted as it is sent and includes some of the following data:" +
                                         "\n\nSystem Information\nNetwork Information\nUser and Security Information\nInformation about other applications running on this system and/or the network." +
                                         "\n\nThis information will be used for Technical Support purposes only.\n\nOK - I would like to submit this information. \nCancel - I would like to review this information or cancel submitting.", "Submit Diagnosis Data", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
                    SubmitDiagnosticsDataToWeb();
                }
            }
        }

        public void SubmitDiagnosticsDataToWeb() {
            PostStatus("Submitting diagnostics...", Resources.bullet_ball_glass_green);
            Application.DoEvents();
            string submitData;
            try {

                using (WebClientEnhanced diagclient = new WebClientEnhanced()) {
                    // The timeout is set on the client before any request is made, so it applies
                    // to the upload below.
                    diagclient.Timeout = 900000;
                    diagclient.Headers["ApplicationLog"] = Gl["APP.NAME"];
                    try {
                        // Each optional header is set inside its own empty catch, so a failed DNS
                        // lookup or name read just leaves that header out and the upload still
                        // goes ahead.
                        diagclient.Headers["IPAddress"] = DnsHelper.GetIPAddressAsString(System.Environment.MachineName);
                    }
                    catch (Exception) { }
                    try {
                        diagclient.Headers["ComputerName"] = System.Environment.MachineName;
                    }
                    catch (Exception) { }
                    // Caps the upload at 4,000,000 characters. A 5,000,000-character memo sends
                    // only its first 4,000,000, while a 1,200-character memo is sent whole.
                    submitData = memoDiagnostics.Text.Substring(0, Math.Min(4000000, memoDiagnostics.Text.Length));//nsure we don't send mega sad data to the server....
                    // The characters are encoded as UTF-8, so the byte count can be larger than
                    // the character cap.
                    diagclient.UploadData("https://support.example/registration/diagnostics.aspx", "POST", Encoding.UTF8.GetBytes(submitData));
                }
                Logger.PostToEventLog(EventLogEntryType.Information, "Diagnostics information successfully sent.");
            }
            catch (Exception ex) {
                Logger.PostToWebAndEventLog(EventLogEntryType.Warning, "Diagnostics information failed to send.");
                Logger.PostToWebAndEventLog(EventLogEntryType.Warning, ex);
                alertControl1.Show(this, "Failed to submit diagnostics.", ex.Message);
                PostStatus("Failed to submit diagnostics...", Resources.bullet_ball_glass_red);
                Application.DoEvents();
                // The early return means submitData is read below only after a successful upload.
                return;
            }
            alertControl1.Show(this, "Submitted Diagnostics Data Successfully.", "This information has been securely submitted to be analyzed.");
            // The count shown is characters taken from the memo, not encoded bytes.
            PostStatus("Diagnostics submitted successfully. " + submitData.Length.ToString() + " sent.", Resources.bullet_ball_glass_green);
        }

        private void barClose_ItemClick(object sender, ItemClickEventArgs e) {
            this.Close();
        }
    }
}
