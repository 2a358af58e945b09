/*
 * Lets the user choose a SQL Server host and optional port, either from a background network scan
 * or by typing them in, and confirms the choice with a test query before accepting it. On load, a
 * BackgroundWorker runs FindServers off the UI thread to fill arrServers. When it completes,
 * SetServerNames copies the names into the checked list, and RefreshCheckedServers checks the
 * entry matching txtServer and enables or disables OK and Test. Checking a list item writes its
 * name into txtServer and sets the port, so txtServer and numericPort are what every connection
 * string is built from. bCancelledBackgroundThread lets a scan that finishes after closing starts
 * leave the list alone.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.Sql;
using System.Reflection;

using Valrovio.VisualFramework.Forms;
using Valrovio.Framework.Configuration;
using Valrovio.Framework.Database;
using Valrovio.Framework.Diagnostics;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using System.Windows.Forms.VisualStyles;
#endregion

namespace Valrovio.VisualFramework
{
    /// <summary>
    /// The base-class fields m_strServer and m_strPort receive the chosen server and port only
    /// after cmdOK_Click has verified the connection; a failed OK sets both to empty strings.
    /// </summary>
    public class frmConnect : frmConnectBase
    {
        #region Variable Declarations
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageListConfiguration;
        private System.ComponentModel.BackgroundWorker backgroundFindServers;
        private Logger logger;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private LabelControl labelEasyConnectDescription;
        private LabelControl labelControl2;
        private LabelControl labelControl4;
        private LabelControl labelManualConnectDescription;
        private SimpleButton cmdRefresh;
        private SimpleButton cmdResolve;
        private PictureEdit pictureEdit1;
        private PictureEdit pictureEdit2;
        private SimpleButton cmdTest;
        private SimpleButton cmdOK;
        private SimpleButton cmdCancel;
        private SimpleButton cmdHelp;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabEasyConnect;
        private DevExpress.XtraTab.XtraTabPage xtraTabManualConnect;
        private LabelControl labelControl6;
        private DevExpress.XtraEditors.SpinEdit numericPort;
        private DevExpress.XtraEditors.TextEdit txtServer;
        private LabelControl labelControl8;
        private LabelControl labelControl7;
        /// <summary>
        /// Filled by FindServers on the worker thread and read by SetServerNames after the worker
        /// completes. RefreshServers clears it only when no search is running.
        /// </summary>
        private System.Collections.ArrayList arrServers;
        /// <summary>
        /// Configuration lookup that supplies the application name and trademark, the database
        /// instance name, logger settings and the help namespace, and builds connection strings
        /// through SqlConnection(server, port).
        /// </summary>
        private Valrovio.Framework.Configuration.IGlobalConfiguration gl;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private BarStaticItem barStatusPanel;
        private CheckedListBoxControl lstServers;
        private BarStaticItem barStaticItem1;
        /// <summary>
        /// Reset to false by each RefreshServers and set to true in FormClosing. While true, the
        /// completion handler neither fills the list nor restores the cursor.
        /// </summary>
        private bool bCancelledBackgroundThread;

        #endregion

        #region Constructors
        /// <summary>
        /// A null or empty DefaultServer falls back to this machine's name, and a null or empty
        /// DefaultPort becomes "0", which getPort later turns into an empty port.
        /// </summary>
        public frmConnect(IGlobalConfiguration globalconfiguration, string DefaultServer, string DefaultPort)
        {
            this.gl = globalconfiguration;
            
            // Must run before the text formatting below, because the designer sets the title to
            // "Connect to {0}" and the formatting fills that placeholder.
            this.InitializeComponent();
            
            // Set after InitializeComponent so the configured icon replaces the resource icon the
            // designer assigns.
            base.Icon = (Icon)gl.Value["GUI.FORMICON"];
           
            // Update form text with application name
            this.Text = string.Format(this.Text, gl["APP.NAME"]);
            // string.Format only changes text that contains a {0} placeholder; label text without
            // one comes back unchanged.
            labelEasyConnectDescription.Text = string.Format(labelEasyConnectDescription.Text, gl["APP.NAME"]);
            labelManualConnectDescription.Text = string.Format(labelManualConnectDescription.Text, gl["APP.NAME"]);

            arrServers = new System.Collections.ArrayList(10);
            // The logger is named after the first module of the executing assembly, and its
            // mail-reporting settings come from the configuration.
            logger = new Logger(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].Name, gl["ERRORLOGGER.SMTPSERVER"], gl["ERRORLOGGER.REPORTTOEMAIL"], gl["ERRORLOGGER.REPORTFROMEMAIL"], LogType.Critical);

            // A failure while applying the defaults is logged with a prompt, and the dialog still
            // opens.
            try
            {
                txtServer.EditValue = (string.IsNullOrEmpty(DefaultServer) ? System.Environment.MachineName : DefaultServer);
                numericPort.Text = (string.IsNullOrEmpty(DefaultPort) ? "0" : DefaultPort);
            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, "Could not locate configuration file.");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error);
            }   
        }
        #endregion
        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Public Methods
        /// <summary>
        /// Built fresh from the current server text and port on each read, without any connection
        /// test, so its value depends on when the caller reads it.
        /// </summary>
        public string ConnectionString
        {
            get
            {

                return gl.SqlConnection(getServer(), getPort());
            }
        }
        private string getServer()
        {
            return txtServer.Text;
        }
        /// <summary>
        /// A spin value of 0 gives an empty string, which callers pass to gl.SqlConnection as "no
        /// port"; a value of 1433 gives "1433".
        /// </summary>
        private string getPort()
        {
            if (numericPort.Value.ToString() == "0")
                return "";
            
            return numericPort.EditValue.ToString();
        }

        #endregion


        #region Private Methods
        /// <summary>
        /// RunWorkerAsync returns at once, so the lock below applies while the scan is still
        /// running. RefreshCheckedServers lifts the lock later if an entry ends up checked.
        /// </summary>
        private void frmConfiguration_Load(object sender, EventArgs e)
        {
            RefreshServers();
            LockForm(true);
        }
        /// <summary>
        /// Refreshes all servers in a network/subnet
        /// </summary>
        private void RefreshServers()
        {
            try
            {
                // A refresh requested while a search is running does nothing, and no second search
                // is queued.
                if (backgroundFindServers.IsBusy != true)
                {
                    bCancelledBackgroundThread = false;
                    // Start server search
                    barStatusPanel.Caption = "Locating " + gl["APP.TRADEMARK"] + " servers on local network...";
                    // Both the list and the array are cleared on the UI thread before the worker
                    // starts, so a new scan never mixes its names with old ones.
                    this.lstServers.Items.Clear();
                    this.arrServers.Clear();

                    // The completion handler restores the default cursor only if the form is not
                    // closing.
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    // Start the asynchronous operation.
                    this.backgroundFindServers.RunWorkerAsync();
                }
            }
            catch (System.Exception ex)
            {
                logger.SetPrompt(true, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Critical, EventType.SystemError);
            }
        }

        /// <summary>
        /// Compares case-insensitively, so "LOCALHOST" matches "localhost". Every matching item is
        /// checked, so duplicate names are all checked together.
        /// </summary>
        private void CheckItemByValue(string value)
        {
            foreach (CheckedListBoxItem item in lstServers.Items)
            {
                if (Convert.ToString(item.Value).ToLower() == value.ToLower())
                {
                    item.CheckState = CheckState.Checked;
                }
            }
        }

        /// <summary>
        /// Loads all found servers into the list control for the user to select from
        /// </summary>
        private void SetServerNames()
        {
            try
            {
                // For each server found, add it to the list for the user to select
                foreach (string strServer in arrServers)
                {
                    // Runs on the UI thread via RunWorkerCompleted, so it is safe to touch the
                    // control here; names appear in the order the scan found them.
                    lstServers.Items.Add(strServer);
                }

                // Update status bar if 0 servers are found
                if (arrServers.Count == 0)
                {
                    barStatusPanel.Caption = "No " + gl["APP.TRADEMARK"] + " servers detected on local network.";
                    XtraMessageBox.Show(this, string.Format("There was a problem locating the server using Easy Connect. This may be due to one or more of the following:\n\n" +
                                                            "1. Your server's firewall may be turned 'On' or a firewall on your network may be blocking you from accessing the server. \n" +
                                                            "Solution: On your server machine go to 'Start-> Programs-> Valrovio {0} -> Admin Console' to open your Windows firewall ports or obtain the port information needed to configure third party firewalls.\n\n" +
                                                            "2. The server has not been installed. \nSolution: Install the server on this computer or another computer on your network. " +
                                                            "For security purposes, it is preferable to install the server on a dedicated computer that is " +
                                                            "not accessible to users.\n\n" +
                                                            "3. Your server may be on a different network (subnet). \n" +
                                                            "Solution: You may need to obtain the server's IP address and port number by going to 'Start-> Programs-> Valrovio-> {0} Server-> Admin Console' on the server machine and enter it manually under 'Manual Connect'.",gl["APP.NAME"]), 
                                                            "Connect to " + gl["APP.TRADEMARK"] + " Server." , MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    barStatusPanel.Caption = "Search found " + arrServers.Count.ToString() + " " + gl["APP.TRADEMARK"] + " server(s).";
                }
                // Repopulating the list drops all check states, so the entry matching txtServer is
                // checked again here.
                RefreshCheckedServers();
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.SystemError);
            }
        }
        /// <summary>
        /// Re-applies the check state so it reflects txtServer, then recomputes whether OK and Test
        /// are enabled.
        /// </summary>
        private void RefreshCheckedServers()
        {
            // Stop event firing
            lstServers.ItemChecking -= new DevExpress.XtraEditors.Controls.ItemCheckingEventHandler(this.lstServers_ItemChecking);
            // Reset list
            foreach (CheckedListBoxItem item in lstServers.Items)
            {
                item.CheckState = CheckState.Unchecked;
            }
            // Select appropriate server from server list. 
            CheckItemByValue(Convert.ToString(txtServer.EditValue));
            // Resume event firing
            lstServers.ItemChecking += new DevExpress.XtraEditors.Controls.ItemCheckingEventHandler(this.lstServers_ItemChecking);
            // Lock form until valid user input
            EasyConnectLockFormValidation();
        }
        /// <summary>
        /// Locates all server instances of Valrovio on a network.  It will add the local host entry if Valrovio SQL is installed on the same machine even
        //  though The SQL instance (.\SQLExpress) won't appear in the list in SQL 2005 until "SQLBrowser" is turned on. Turning the SQL Browser on will not
        //  allow remote access to the SQL Server database.
        /// </summary>
        private void FindServers()
        {
            // Runs on the worker thread and touches only arrServers, the configuration and the
            // logger, never the controls. A row is kept when its InstanceName equals
            // DB.INSTANCENAME case-insensitively; for example, a configured "SQLEXPRESS" matches a
            // row reading "sqlexpress".
            bool bFoundLocal = false;
            try
            {
                // Locate SQL Server instances on the local subnet by retrieving a data table of name instances from the SqlDataSourceEnumerator.
                SqlDataSourceEnumerator instance = SqlDataSourceEnumerator.Instance;
                DataTable table = instance.GetDataSources();


                foreach (DataRow row in table.Rows)
                {
                    if (row[table.Columns["InstanceName"]].ToString().ToLower() == gl["DB.INSTANCENAME"].ToLower())
                    {
                        // The ServerName cell is added as it stands; SetServerNames later reads
                        // each entry as a string.
                        arrServers.Add(row[table.Columns["ServerName"]]);
                        if (Environment.MachineName.ToLower() == row[table.Columns["ServerName"]].ToString().ToLower())
                        {
                            bFoundLocal = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Critical);
            }
            // Also runs when the enumeration threw. It tries localhost directly on the configured
            // port and adds "LOCALHOST" on success, which lstServers_ItemCheck then recognises to
            // fill in that port.
            if (!bFoundLocal)
            {   // Verify db instance on localhost (this should appear on list in arrServers (above), but doesn't for some reason.
                if (VerifyDBConnection(gl.SqlConnection("localhost", DBInstallation.GetSQLServerPortNumber(gl))))
                {
                    arrServers.Add("LOCALHOST");
                }
            }
        }

        /// <summary>
        /// Verify connection by run simple SQL closing connection upon successful execution
        /// </summary>
        private bool VerifyDBConnection(string ConnectionString)
        {
            // Verify connection
            bool bConnectionSuccess = false;
            SqlConnection sqlConnectionDBChecker = new SqlConnection();//Create the object
            sqlConnectionDBChecker.ConnectionString = ConnectionString;

            SqlDataReader SQLReaderObject;
            // Create Command object. 
            SqlCommand cmd = new SqlCommand("SELECT getdate() as dateverify", sqlConnectionDBChecker);

            // Open the DB; otherwise, comnot portect, return false
            try
            {
                sqlConnectionDBChecker.Open();
            }
            catch (System.Exception)
            {
                bConnectionSuccess = false;
                return bConnectionSuccess;
            }

            // Automatically closes connection
            try
            {
                // CloseConnection makes closing the reader close the connection too; the Close in
                // finally then covers the path where ExecuteReader throws.
                SQLReaderObject = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                if (SQLReaderObject.Read())
                {
                    bConnectionSuccess = true;
                }
                //Close the reader
                SQLReaderObject.Close();
            }
            catch (System.Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error);
            }
            finally
            {
                sqlConnectionDBChecker.Close();
            }
            return bConnectionSuccess;
        }

        /// <summary>
        /// Controls lock/unlock of form until user selects the appropriate server (local or remote)        
        /// </summary>
        private void LockForm(Boolean Lock)
        {
            cmdOK.Enabled = !Lock;
            cmdTest.Enabled = !Lock;
        }
        #endregion
        #region Events
        /// <summary>
        /// User wants to connect to a Valrovio database.
        /// </summary>
        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            barStatusPanel.Caption = "Connecting to " + txtServer.Text + "...";
            if (VerifyDBConnection(gl.SqlConnection(getServer(), getPort())))
            { 
                barStatusPanel.Caption = "Connected to " + txtServer.Text + ".";
                m_strServer = getServer();
                m_strPort = getPort();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                m_strServer = "";
                m_strPort = "";
                barStatusPanel.Caption = "Failed to connect to " + txtServer.Text + ".";
                XtraMessageBox.Show(this, string.Format("Failed to connect to " + txtServer.Text + ". This may be due to one or more of the following:\n\n" +
                                                        "1. Your server's firewall may be turned 'On' or a firewall on your network may be blocking you from accessing the server. \n" +
                                                        "Solution: On your server machine go to 'Start-> Programs-> Valrovio {0} -> Admin Console' to open your Windows firewall ports or obtain the port information needed to configure third party firewalls.\n\n" +
                                                        "2. The server has not been installed. \nSolution: Install the server on this computer or another computer on your network. " +
                                                        "For security purposes, it is preferable to install the server on a dedicated computer that is " +
                                                        "not accessible to users.\n\n" +
                                                        "3. Your server may be on a different network (subnet). \n" +
                                                        "Solution: You may need to obtain the server's IP address and port number by going to 'Start-> Programs-> Valrovio-> {0} Server-> Admin Console' on the server machine and enter it manually under 'Manual Connect'.", gl["APP.NAME"]),
                                                        "Connect to " + gl["APP.TRADEMARK"] + " Server.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                xtraTabControl1.SelectedTabPage = xtraTabManualConnect;
            }
        }
        /// <summary>
        /// Unlocks OK and Test only when the server text is empty and a list row is selected; in
        /// every other case it leaves the lock state unchanged.
        /// </summary>
        private void UpdateServer()
        {
            try
            {
                if (string.IsNullOrEmpty(Convert.ToString(txtServer.EditValue)))
                {
                    if (lstServers.SelectedIndex != -1)
                    {
                        LockForm(false);
                    }
                }
            }
            catch (System.Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// User wants to exit.
        /// </summary>
        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            // Pumps the message loop until any running scan ends, so the window keeps repainting
            // while Cancel waits for the worker to finish.
            while (backgroundFindServers.IsBusy)
            {
                System.Windows.Forms.Application.DoEvents();
            }
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// User wants to test DB connection.
        /// </summary>
        private void cmdTest_Click(object sender, System.EventArgs e)
        {
            barStatusPanel.Caption = "Testing connection to " + txtServer.Text + "...";
            if (VerifyDBConnection(gl.SqlConnection(getServer(), getPort())))
            {
                barStatusPanel.Caption = "Test connection to " + txtServer.Text + " succeeded.";
            }
            else
            {
                barStatusPanel.Caption = "Failed to connect to " + txtServer.Text + ".";
                DevExpress.XtraEditors.XtraMessageBox.Show(this, string.Format("Failed to connect to " + txtServer.Text + ". This may be due to one or more of the following:\n\n" +
                                                        "1. Your server's firewall may be turned 'On' or a firewall on your network may be blocking you from accessing the server. \n" +
                                                        "Solution: On your server machine go to 'Start-> Programs-> Valrovio {0} -> Server Connectivity Configuration/Admin Console' to open your Windows XP / Windows Vista firewall ports or obtain the port information needed to configure third party firewalls.\n\n" +
                                                        "2. The server has not been installed. \nSolution: Install the server on this computer or another computer on your network. " +
                                                        "For security purposes, it is preferable to install the server on a dedicated computer that is " +
                                                        "not accessible to users.\n\n" +
                                                        "3. Your server may be on a different network (subnet). \n" +
                                                        "Solution: You may need to obtain the server's IP address and port number by going to 'Start-> Programs-> Valrovio-> {0} Server-> Server Connectivity Configuration' on the server machine and enter it manually under 'Manual Connect'.", gl["APP.NAME"]),
                                                        "Connect to " + gl["APP.TRADEMARK"] + " Server.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        private void cmdRefresh_Click(object sender, System.EventArgs e)
        {
            RefreshServers();
        }

        /// <summary>
        /// Opens the help table of contents first, then the page for this dialog.
        /// </summary>
        private void cmdHelp_Click(object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, gl.HelpProvider.HelpNamespace, HelpNavigator.TableOfContents);
            Help.ShowHelp(this, gl.HelpProvider.HelpNamespace, HelpNavigator.Topic, "ConnectToServer.htm");
        }
        private void backgroundFindServers_DoWork(object sender, DoWorkEventArgs e)
        {
            // Exceptions inside FindServers are caught and logged there, so those failures still
            // end in a normal completion.
            FindServers();
        }

        /// <summary>
        /// Raised on the UI thread once DoWork returns. After FormClosing has set the flag, the
        /// results stay in arrServers and are not shown.
        /// </summary>
        private void backgroundFindServers_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!bCancelledBackgroundThread)
            {
                SetServerNames();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion

        /// <summary>
        /// Designer layout and event wiring. The refresh button is wired to cmdRefresh_Click_1; the
        /// tab change, list check events, Load and FormClosing are wired here too.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConnect));
            this.imageListConfiguration = new System.Windows.Forms.ImageList(this.components);
            this.backgroundFindServers = new System.ComponentModel.BackgroundWorker();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.barStatusPanel = new DevExpress.XtraBars.BarStaticItem();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.cmdRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelEasyConnectDescription = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
            this.cmdResolve = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelManualConnectDescription = new DevExpress.XtraEditors.LabelControl();
            this.cmdTest = new DevExpress.XtraEditors.SimpleButton();
            this.cmdOK = new DevExpress.XtraEditors.SimpleButton();
            this.cmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.cmdHelp = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabEasyConnect = new DevExpress.XtraTab.XtraTabPage();
            this.lstServers = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.xtraTabManualConnect = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtServer = new DevExpress.XtraEditors.TextEdit();
            this.numericPort = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabEasyConnect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstServers)).BeginInit();
            this.xtraTabManualConnect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPort.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // imageListConfiguration
            // 
            this.imageListConfiguration.Images.AddRange(new System.Drawing.Image[] { Properties.Resources.server_network, Properties.Resources.server_client });
            this.imageListConfiguration.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListConfiguration.Images.SetKeyName(0, "");
            this.imageListConfiguration.Images.SetKeyName(1, "");
            // 
            // backgroundFindServers
            // 
            this.backgroundFindServers.WorkerSupportsCancellation = true;
            this.backgroundFindServers.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundFindServers_DoWork);
            this.backgroundFindServers.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundFindServers_RunWorkerCompleted);
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.barStatusPanel);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 355);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbonControl1;
            this.ribbonStatusBar.ShowSizeGrip = false;
            this.ribbonStatusBar.Size = new System.Drawing.Size(400, 23);
            // 
            // barStatusPanel
            // 
            this.barStatusPanel.Caption = "Ready";
            this.barStatusPanel.Id = 0;
            this.barStatusPanel.Name = "barStatusPanel";
            this.barStatusPanel.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ApplicationIcon = global::Valrovio.VisualFramework.Properties.Resources.server_from_client;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barStatusPanel,
            this.barStaticItem1});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 4;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(400, 52);
            this.ribbonControl1.StatusBar = this.ribbonStatusBar;
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "Ready";
            this.barStaticItem1.Id = 3;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = global::Valrovio.VisualFramework.Properties.Resources.DatabaseCheck48;
            this.pictureEdit1.Location = new System.Drawing.Point(18, 14);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit1.Size = new System.Drawing.Size(48, 48);
            this.pictureEdit1.TabIndex = 6;
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.Image = ((System.Drawing.Image)(resources.GetObject("cmdRefresh.Image")));
            this.cmdRefresh.Location = new System.Drawing.Point(301, 111);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(29, 23);
            this.cmdRefresh.TabIndex = 2;
            this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click_1);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(6, 111);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(74, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Servers Found:";
            // 
            // labelEasyConnectDescription
            // 
            this.labelEasyConnectDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelEasyConnectDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelEasyConnectDescription.Location = new System.Drawing.Point(85, 14);
            this.labelEasyConnectDescription.Name = "labelEasyConnectDescription";
            this.labelEasyConnectDescription.Size = new System.Drawing.Size(266, 65);
            this.labelEasyConnectDescription.TabIndex = 0;
            this.labelEasyConnectDescription.Text = @"Select a server from the list. If the server is not in the list, you may need to use the Refresh button below, have server personnel verify that SQLBrowser is turned on or use the Manual Connect button.

Not all servers may appear in the list due to network configuration, security, or because SQLBrowser is turned off.";
            // 
            // pictureEdit2
            // 
            this.pictureEdit2.EditValue = global::Valrovio.VisualFramework.Properties.Resources.DatabaseFind48;
            this.pictureEdit2.Location = new System.Drawing.Point(18, 14);
            this.pictureEdit2.Name = "pictureEdit2";
            this.pictureEdit2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit2.Size = new System.Drawing.Size(48, 48);
            this.pictureEdit2.TabIndex = 9;
            // 
            // cmdResolve
            // 
            this.cmdResolve.Image = ((System.Drawing.Image)(resources.GetObject("cmdResolve.Image")));
            this.cmdResolve.Location = new System.Drawing.Point(302, 115);
            this.cmdResolve.Name = "cmdResolve";
            this.cmdResolve.Size = new System.Drawing.Size(29, 23);
            this.cmdResolve.TabIndex = 4;
            this.cmdResolve.Visible = false;
            // 
            // labelControl4
            // 
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl4.Location = new System.Drawing.Point(7, 115);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(73, 26);
            this.labelControl4.TabIndex = 1;
            this.labelControl4.Text = "Server Name or IP Address:";
            // 
            // labelManualConnectDescription
            // 
            this.labelManualConnectDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelManualConnectDescription.Location = new System.Drawing.Point(85, 14);
            this.labelManualConnectDescription.Name = "labelManualConnectDescription";
            this.labelManualConnectDescription.Size = new System.Drawing.Size(282, 78);
            this.labelManualConnectDescription.TabIndex = 0;
            this.labelManualConnectDescription.Text = "Enter a server/virtual server name or the IP address if you know it and the port. I" +
    "f the server is on a different subnet and you are not sure what the IP address " +
    "and port is, use Easy Connect instead.\r\n";
            // 
            // cmdTest
            // 
            this.cmdTest.Location = new System.Drawing.Point(67, 320);
            this.cmdTest.Name = "cmdTest";
            this.cmdTest.Size = new System.Drawing.Size(75, 25);
            this.cmdTest.TabIndex = 9;
            this.cmdTest.Text = "Test";
            this.cmdTest.Click += new System.EventHandler(this.cmdTest_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(148, 320);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 25);
            this.cmdOK.TabIndex = 10;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(229, 320);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 25);
            this.cmdCancel.TabIndex = 11;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new System.Drawing.Point(310, 320);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 25);
            this.cmdHelp.TabIndex = 12;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Location = new System.Drawing.Point(12, 58);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabEasyConnect;
            this.xtraTabControl1.Size = new System.Drawing.Size(379, 256);
            this.xtraTabControl1.TabIndex = 24;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabEasyConnect,
            this.xtraTabManualConnect});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            this.xtraTabControl1.TabIndexChanged += new System.EventHandler(this.xtraTabControl1_TabIndexChanged);
            // 
            // xtraTabEasyConnect
            // 
            this.xtraTabEasyConnect.Controls.Add(this.lstServers);
            this.xtraTabEasyConnect.Controls.Add(this.pictureEdit1);
            this.xtraTabEasyConnect.Controls.Add(this.labelEasyConnectDescription);
            this.xtraTabEasyConnect.Controls.Add(this.labelControl2);
            this.xtraTabEasyConnect.Controls.Add(this.cmdRefresh);
            this.xtraTabEasyConnect.Name = "xtraTabEasyConnect";
            this.xtraTabEasyConnect.Size = new System.Drawing.Size(372, 228);
            this.xtraTabEasyConnect.Text = "Easy Connect";
            // 
            // lstServers
            // 
            this.lstServers.CheckOnClick = true;
            this.lstServers.Location = new System.Drawing.Point(86, 111);
            this.lstServers.Name = "lstServers";
            this.lstServers.Size = new System.Drawing.Size(210, 87);
            this.lstServers.TabIndex = 7;
            this.lstServers.ItemChecking += new DevExpress.XtraEditors.Controls.ItemCheckingEventHandler(this.lstServers_ItemChecking);
            this.lstServers.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.lstServers_ItemCheck);
            // 
            // xtraTabManualConnect
            // 
            this.xtraTabManualConnect.Controls.Add(this.labelControl8);
            this.xtraTabManualConnect.Controls.Add(this.labelControl7);
            this.xtraTabManualConnect.Controls.Add(this.txtServer);
            this.xtraTabManualConnect.Controls.Add(this.numericPort);
            this.xtraTabManualConnect.Controls.Add(this.labelControl6);
            this.xtraTabManualConnect.Controls.Add(this.pictureEdit2);
            this.xtraTabManualConnect.Controls.Add(this.labelManualConnectDescription);
            this.xtraTabManualConnect.Controls.Add(this.labelControl4);
            this.xtraTabManualConnect.Controls.Add(this.cmdResolve);
            this.xtraTabManualConnect.Name = "xtraTabManualConnect";
            this.xtraTabManualConnect.Size = new System.Drawing.Size(372, 228);
            this.xtraTabManualConnect.Text = "Manual  Connect";
            // 
            // labelControl8
            // 
            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl8.Location = new System.Drawing.Point(151, 157);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(203, 26);
            this.labelControl8.TabIndex = 14;
            this.labelControl8.Text = "Leave \'0\' if you are NOT connecting over\r\nthe Internet.";
            // 
            // labelControl7
            // 
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl7.Location = new System.Drawing.Point(151, 157);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(261, 0);
            this.labelControl7.TabIndex = 13;
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(86, 118);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(210, 20);
            this.txtServer.TabIndex = 0;
            // 
            // numericPort
            // 
            this.numericPort.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericPort.Location = new System.Drawing.Point(86, 154);
            this.numericPort.Name = "numericPort";
            this.numericPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.numericPort.Properties.IsFloatValue = false;
            this.numericPort.Properties.Mask.EditMask = "f0";
            this.numericPort.Properties.Mask.ShowPlaceHolders = false;
            this.numericPort.Size = new System.Drawing.Size(59, 20);
            this.numericPort.TabIndex = 1;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(6, 157);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(64, 13);
            this.labelControl6.TabIndex = 10;
            this.labelControl6.Text = "Port Number:";
            // 
            // frmConnect
            // 
            this.Appearance.Options.UseImage = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(400, 378);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdTest);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.ribbonStatusBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmConnect";
            this.Ribbon = this.ribbonControl1;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Connect to {0}";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmConnect_FormClosing);
            this.Load += new System.EventHandler(this.frmConfiguration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabEasyConnect.ResumeLayout(false);
            this.xtraTabEasyConnect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstServers)).EndInit();
            this.xtraTabManualConnect.ResumeLayout(false);
            this.xtraTabManualConnect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPort.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private void cmdRefresh_Click_1(object sender, EventArgs e)
        {
            RefreshServers();
        }

        /// <summary>
        /// Switching tabs re-syncs the list with txtServer and recomputes the lock, which makes
        /// Manual Connect always unlocked.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            RefreshCheckedServers();
        }
        /// <summary>
        /// Compares the selected page by its designer Name string, so renaming xtraTabManualConnect
        /// changes this result. Easy Connect unlocks only when at least one item is checked.
        /// </summary>
        private void EasyConnectLockFormValidation()
        {
            if (xtraTabControl1.SelectedTabPage.Name == "xtraTabManualConnect")
            {
                LockForm(false);
            }
            else
            {
                if (lstServers.CheckedItems.Count > 0)
                {
                    LockForm(false);
                }
                else
                {
                    LockForm(true);
                }
            }
        }

        private void lstServers_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raised before the clicked item changes state, so clearing every check here leaves the
        /// clicked item as the only one checked. For example, with A checked, clicking B unchecks A
        /// and then checks B.
        /// </summary>
        private void lstServers_ItemChecking(object sender, DevExpress.XtraEditors.Controls.ItemCheckingEventArgs e)
        {
            // Uncheck all items.  Only one can be selected
            foreach (CheckedListBoxItem item in lstServers.Items)
            {
                item.CheckState = CheckState.Unchecked;
            }
        }

        private void xtraTabControl1_TabIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raised after the state change. The first checked item becomes the server; "localhost" in
        /// any case gets the configured SQL Server port, and any other name gets 0, which getPort
        /// turns into an empty port.
        /// </summary>
        private void lstServers_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            if (lstServers.CheckedItems.Count > 0)
            {
                txtServer.EditValue = Convert.ToString(lstServers.CheckedItems[0]);
                if (txtServer.Text.ToLower() == "localhost")
                {
                    numericPort.EditValue = DBInstallation.GetSQLServerPortNumber(gl);
                }
                else
                {
                    numericPort.EditValue = 0;
                }
            }

            EasyConnectLockFormValidation();
        }

        /// <summary>
        /// Runs for every close, including after a successful OK, and sets the flag on the form's
        /// own thread so a scan still running when the dialog closes does not fill the list.
        /// </summary>
        private void frmConnect_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Invoke((MethodInvoker)(() => {
                // Ignore the results of the running server search.
                bCancelledBackgroundThread = true;
                })
            );
        }
    }
}
