using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;
using Valrovio.VisualFramework.Forms;
using DevExpress.XtraEditors;
using System.Resources;
using Valrovio.VisualFramework.ConnectWebService;
using Valrovio.Framework.Database;
using Valrovio.Framework.Network;
using System.ComponentModel.Design;
using System.Threading;
using Valrovio.Framework.Configuration;

namespace Valrovio.VisualFramework.Components
{
    // A viual component
    public class ConnectionManager : System.ComponentModel.Component
    {
        private ContainerControl _containerControl; // designer containment
        private IGlobalConfiguration gl = null;

        // Private Vars
        private string m_strServer = "", m_strPort = "", m_strDebugServer = "", m_strDBUsername = "", m_strDBPassword = "", m_strDatabase = "",
            m_strInstance = "", m_strAccountName = "", m_strAccountPassword = "";

        private bool m_bSaveAccountInformation = false;
        private string m_strDebugPort = "";
        private bool m_bIsDebug = false;
        private string _strDebugAccountName = "";
        private string _strDebugAccountPassword = "";
        /// <summary>
        /// This is set by the two Set*Parameters helpers and reported to success handlers as
        /// HasConnectionChanged.
        /// </summary>
        private bool m_bDirtyConnection = false;
        private bool m_bConnected = false;
        private bool m_bEnableInternetLogin = false;

        /// <summary>
        /// Forms
        /// </summary>
        private Valrovio.VisualFramework.Forms.frmConnectBase frmConnect;
        private Valrovio.VisualFramework.Forms.frmReestablishingConnection _frmReestablishingConnection;
        private Valrovio.VisualFramework.Forms.frmEstablishingConnection _frmEstablishingConnection;


        // Enumarator for connection result
        public enum ConnectionResult { FailedToConnectToDatabase, FailedToConnectToWebService, AccountLoginFailed, Successful, CancelledByUser };

        /// <summary>
        /// This is filled only by the login failover and is passed to failure handlers as
        /// ErrorString.
        /// </summary>
        private string m_FailedConnectionErrorString;

        #region Events
        [Description("Event is raised when the server is successfully connected to. (Background Thread)")]
        public event SuccessfulConnectionEventHandler ConnectionSucceeded;
        [Description("Event is raised when the server has failed to be connected to. (Background Thread)")]
        public event FailedConnectionEventHandler ConnectionFailed;
        [Description("Event is raised when Server variable is not set and when user cancels connection window.")]
        public event EventHandler ConnectionCancelledByUser;
        [Description("Event is raised when the connection manager has finished a connection attempt including success/failure. (Background Thread)")]
        public event EventHandler ConnectionFinished;
        [Description("Event is raised when the before the connection manager has initiated a connection attempt.")]
        public event CancelEventHandler ConnectionBeforeInitiate;
        [Description("Event is raised when connection has changed.")]
        public event CancelEventHandler ConnectionChanged;
        [Description("Event is raised before the connection form is shown.")]
        public event EventHandler ConnectionFormShowing;
        [Description("Event is raised when connection to the server has been reestablished.")]
        public event EventHandler ConnectionReestablished;
        [Description("Event is raised before reestablishing a connection.")]
        public event CancelEventHandler ConnectionBeforeReestablish;
        #endregion

        #region Properties

        // Gets or sets the server name of the database
        public string Server
        {
            get
            {
                return m_strServer;
            }
            set
            {
                m_strServer = value;
            }
        }

        // Gets or sets the port that the database will use for database connections
        public string Port
        {
            get
            {
                return m_strPort;
            }
            set
            {
                m_strPort = value;
            }
        }

        // Gets or sets the database
        public string Database
        {
            get
            {
                return m_strDatabase;
            }
            set
            {
                m_strDatabase = value;
            }
        }

        // Gets or sets the database instance
        public string Instance
        {
            get
            {
                return m_strInstance;
            }
            set
            {
                m_strInstance = value;
            }
        }

        // Gets or sets the database username
        public string DBUsername
        {
            get
            {
                return m_strDBUsername;
            }
            set
            {
                m_strDBUsername = value;
            }
        }

        // Gets or sets the database password
        public string DBPassword
        {
            get
            {
                return m_strDBPassword;
            }
            set
            {
                m_strDBPassword = value;
            }
        }

        // Gets or sets the internet connection account name
        public string AccountName
        {
            get
            {
                return m_strAccountName;
            }
            set
            {
                m_strAccountName = value;
            }
        }

        // Gets or sets the internet connection account password
        public string AccountPassword
        {
            get
            {
                return m_strAccountPassword;
            }
            set
            {
                m_strAccountPassword = value;
            }
        }

        // Gets or sets whether to save the account login information
        public bool SaveAccountInformation
        {
            get
            {
                return m_bSaveAccountInformation;
            }
            set
            {
                m_bSaveAccountInformation = value;
            }
        }

        /// <summary>
        /// Gets or sets the boolean value whether to connect using the username and password.
        /// </summary>
        /// <value><c>true</c> if [enable internet login]; otherwise, <c>false</c>.</value>
        public bool EnableInternetLogin
        {
            get
            {
                return m_bEnableInternetLogin;
            }
            set
            {
                m_bEnableInternetLogin = value;
            }
        }

        // Gets or sets the debug internet connection account name
        public string DebugAccountName
        {
            get
            {
                return _strDebugAccountName;
            }
            set
            {
                _strDebugAccountName = value;
            }
        }

        // Gets or sets the debug internet connection password
        public string DebugAccountPassword
        {
            get
            {
                return _strDebugAccountPassword;
            }
            set
            {
                _strDebugAccountPassword = value;
            }
        }

        // Gets or sets the debug mode database's server name
        public string DebugServer
        {
            get
            {
                return m_strDebugServer;
            }
            set
            {
                m_strDebugServer = value;
            }
        }

        // Gets or sets the debug mode database's port
        public string DebugPort
        {
            get
            {
                return m_strDebugPort;
            }
            set
            {
                m_strDebugPort = value;
            }
        }

        // Gets or sets the debug mode database's flag
        public bool IsDebug
        {
            get
            {
                return m_bIsDebug;
            }
            set
            {
                m_bIsDebug = value;
            }
        }

        // Gets the flag of whether or not it is currently connected.
        public bool IsConnected
        {
            get
            {
                return m_bConnected;
            }
        }

        // Gets the constructed connection based server, port
        public string ConnectionString
        {
            get
            {
                // gl is null until Connect assigns it. Reading this property, or
                // ConnectionStringCheckConnection, before the first Connect throws
                // NullReferenceException.
                if (m_bEnableInternetLogin)
                    return gl.SqlConnection(m_strServer, m_strPort, m_strInstance, m_strDatabase, m_strDBUsername, m_strDBPassword);
                else
                    return gl.SqlConnection(m_strServer, m_strPort);
            }
        }

        // Gets the constructed connection based server, port
        public string ConnectionStringCheckConnection
        {
            get
            {
                if (m_bEnableInternetLogin)
                    return gl.SqlConnection(m_strServer, m_strPort, (Int32)gl.Value["DB.TIMEOUTCHECKCONNECTION"], m_strInstance, m_strDatabase,
                        m_strDBUsername, m_strDBPassword,(Boolean)gl.Value["DB.TRUSTSERVERCERTIFICATE"],(Boolean)gl.Value["DB.ENCRYPT"]);
                else
                    return gl.SqlConnection(m_strServer, m_strPort, (Int32)gl.Value["DB.TIMEOUTCHECKCONNECTION"]);
            }
        }

        #endregion

        // Instance of the log in web service object.
        ConnectWebService.ConnectWebService connectwebservice = new Valrovio.VisualFramework.ConnectWebService.ConnectWebService();

        #region Constructors
        /// <summary>
        /// Accessor for the connection manager class.
        /// </summary>
        public ConnectionManager()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Adding to the container ties this component's disposal to the container's.
        /// </summary>
        public ConnectionManager(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Helper function that sets the class variables related to connection parameters.
        /// </summary>
        /// <param name="Server">Server name to save.</param>
        /// <param name="Port">Port number to save.</param>
        private void SetConnectionParameters(string Server, string Port)
        {
            // This must run before the fields are overwritten, because it compares the new values
            // against the stored ones. The string comparison is ordinal and case-sensitive, so
            // "SRV" and "srv" count as a change.
            m_bDirtyConnection = (Server != m_strServer || Port != m_strPort) ? true : false;
            m_strServer = Server;
            m_strPort = Port;
        }
        /// <summary>
        /// Helper function that sets the class variables related to the internet connection parameters.
        /// </summary>
        /// <param name="Server">Server name to save.</param>
        /// <param name="Port">Port number to save.</param>
        /// <param name="Database">Database name to save.</param>
        /// <param name="Instance">Connection instance to save.</param>
        /// <param name="DBUsername">Database username to save.</param>
        /// <param name="DBPassword">Database password to save.</param>
        /// <param name="AccountName">Account name to save.</param>
        private void SetInternetConnectionParameters(string Server, string Port, string Database, string Instance, 
            string DBUsername, string DBPassword, string AccountName, string AccountPassword, bool SaveAccountInformation)
        {
            // In internet mode only a change in the database credentials marks the connection as
            // changed. A different server or port with the same credentials leaves the flag false.
            m_bDirtyConnection = (DBUsername != m_strDBUsername || DBPassword != m_strDBPassword) ? true : false;
            m_strServer = Server;
            m_strPort = Port;
            m_strDatabase = Database;
            m_strInstance = Instance;
            m_strDBUsername = DBUsername;
            m_strDBPassword = DBPassword;
            m_strAccountName = AccountName;
            m_strAccountPassword = AccountPassword;
            m_bSaveAccountInformation = SaveAccountInformation;
        }
        /// <summary>
        /// Outside of this class, some things may cause the connection to fail
        /// therefore we can simulated a failed connection if the user request
        /// that the database be accesed again. This will ensure that the user
        /// is offered a prompt to pick a new connection and attempt to connect again.
        /// </summary>
        public void NotifyConnectionFailure()
        {
            // Only thing we do for now is simulate a failed connection event
            // to discard changes and re-prompt the user to pick a new connection
            FireFailedConnectionEvent(ConnectionManager.ConnectionResult.FailedToConnectToDatabase);
            // FireFailedConnectionEvent also clears m_bConnected, so IsConnected reads false after
            // this call.
            FireConnectionFinishedEvent();
        }

        /// <summary>
        /// Helper function, decides whether a log in screen should be shown.
        /// </summary>
        /// <param name="AlwaysShowConnectionForm"></param>
        /// <returns></returns>
        private bool ShouldShowConnectionForm(bool AlwaysShowConnectionForm)
        {
            // The non-short-circuit | evaluates both sides. Both are plain reads, so the result
            // matches ||.
            if (EnableInternetLogin)
                return (string.IsNullOrEmpty(AccountName)) | AlwaysShowConnectionForm;
            else
                return (string.IsNullOrEmpty(Server)) | AlwaysShowConnectionForm;
        }

        /// <summary>
        /// Helper function, convenient for using other connection forms.
        /// </summary>
        private void RefreshSaveAccountValue()
        {
            // This replaces any SaveAccountInformation value set through the property before
            // Connect. It becomes true exactly when an account name is already present.
            m_bSaveAccountInformation = (!string.IsNullOrEmpty(m_strAccountName));
        }

        /// <summary>
        /// Begins the main connection process. This function allows for some state configuration.
        /// </summary>
        /// <param name="AlwaysShowConnectionForm">Decides whether the connection form is always shown.</param>
        public void Connect(IGlobalConfiguration globalconfiguration, bool AlwaysShowConnectionForm)
        {
            // Connect with default owner.
            m_FailedConnectionErrorString = "";
            Connect(globalconfiguration, AlwaysShowConnectionForm, null);
        }

        #region Connect with owner
        /// <summary>
        /// Connects the specified always show connection form.
        /// </summary>
        /// <param name="AlwaysShowConnectionForm">if set to <c>true</c> [always show connection form].</param>
        /// <param name="owner">The owner.</param>
        public void Connect(IGlobalConfiguration globalconfiguration, bool AlwaysShowConnectionForm, IWin32Window owner)
        {
            // This is cleared per attempt so a later failure event carries only this attempt's
            // web-service errors.
            m_FailedConnectionErrorString = "";
            // We start following the same steps as Components.RegistrationManager so refer back to that.
            if (FireConnectionBeforeInitiateEvent())
                return;

            // Configuration and password types
            gl = globalconfiguration;
            RefreshSaveAccountValue();

            // Debug mode never shows the connection form and never raises ConnectionChanged.
            if (IsDebug)
            {
                if (EnableInternetLogin)
                {
                    // This overwrites the public account fields with the debug ones for the rest
                    // of the component's life.
                    AccountName = DebugAccountName;
                    AccountPassword = DebugAccountPassword;

                    // Verify the login credentials with the web service
                    ConnectToLoginWebService();
                }
                else
                {
                    // This is the only path that writes gl.ConnectionStringValue. The form path
                    // and the internet paths leave it as it was.
                    SetConnectionParameters(DebugServer, DebugPort);
                    // Configure the connection string
                    gl.ConnectionStringValue = ConnectionString;
                }
            }
            else
            {
                if (ShouldShowConnectionForm(AlwaysShowConnectionForm))
                {
                    FireConnectionFormShowingEvent();

                    if (EnableInternetLogin)
                    {
                        frmConnect = new frmTrialPaidAndFree(gl);

                        // The connection window is in internet mode so correct height/etc will be automatically set
                        // therefore just tweak the variables

                        // Height can be 368 or less for consistency when switching between tabs, trial/paid
                        // for nice center caption
                        frmConnect.Height = 368;

                        // The form is prefilled only when an account name was already known, since
                        // RefreshSaveAccountValue set this flag from that.
                        if (SaveAccountInformation)
                        {
                            frmConnect.SaveAccountInformation = SaveAccountInformation;
                            frmConnect.AccountName = AccountName;
                            frmConnect.AccountPassword = AccountPassword;
                        }
                    }
                    else
                        frmConnect = new frmConnect(globalconfiguration, Server, Port);

                    // Display connection form which will gather user selection
                    if (frmConnect.ShowDialog(owner) == DialogResult.OK)
                    {
                        // Release the form; what the user chose stays readable in its fields
                        frmConnect.Dispose();

                        // Check to see if the connection has changed
                        if (FireConnectionChangedEvent())
                            return;

                        // A connection was chosen from the connection form
                        if (EnableInternetLogin)
                            SetInternetConnectionParameters(frmConnect.ServerName, frmConnect.Port, frmConnect.Database, frmConnect.Instance, frmConnect.DBUsername, frmConnect.DBPassword, frmConnect.AccountName, frmConnect.AccountPassword, frmConnect.SaveAccountInformation);
                        else
                            SetConnectionParameters(frmConnect.ServerName, frmConnect.Port);
                    }
                    else
                    {
                        // A cancelled form raises only ConnectionCancelledByUser.
                        // ConnectionFinished is not raised, and the stored parameters are left
                        // unchanged.
                        frmConnect.Dispose();
                        FireUserCancelledEvent();
                        return;
                    }
                }
                else
                {
                    // Even without a form, ConnectionChanged is raised so handlers can veto. A
                    // veto returns without a Finished event.
                    if (FireConnectionChangedEvent())
                        return;
                }
            }

            // Verify the connection so the calling application has defined and valid Server
            ConnectionResult result = VerifyConnection(owner);

            // Every outcome except CancelledByUser raises its result event followed by
            // ConnectionFinished. After a cancel, m_bConnected keeps its previous value.
            if (result == ConnectionResult.Successful)
            {
                //Set Status
                m_bConnected = true;

                // When finished fire the event
                FireSuccessfulConnectionEvent();
                FireConnectionFinishedEvent();
            }
            else if (result == ConnectionResult.AccountLoginFailed)
            {
                //Set Status
                m_bConnected = false;

                // When finished fire the event
                FireFailedConnectionEvent(ConnectionManager.ConnectionResult.AccountLoginFailed);
                FireConnectionFinishedEvent();
            }
            else if (result == ConnectionResult.FailedToConnectToWebService)
            {
                //Set Status
                m_bConnected = false;

                // When finished fire the event
                FireFailedConnectionEvent(ConnectionManager.ConnectionResult.FailedToConnectToWebService);
                FireConnectionFinishedEvent();
            }
            else if (result == ConnectionResult.FailedToConnectToDatabase)
            {
                //Set Status
                m_bConnected = false;

                // When finished fire the event
                FireFailedConnectionEvent(ConnectionManager.ConnectionResult.FailedToConnectToDatabase);
                FireConnectionFinishedEvent();
            }
            else if (result == ConnectionResult.CancelledByUser)
            {
                FireUserCancelledEvent();
            }
        }

        /// <summary>
        /// Verifies the connection with dialog delayed.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <returns></returns>
        private ConnectionResult VerifyConnectionWithDialogDelayed(IWin32Window owner)
        {
            // Convert.ToInt32 throws FormatException for a non-numeric Port and OverflowException
            // for one out of Int32 range. A null Port becomes 0. The progress dialog appears only
            // when the quick probe, capped at 1000, fails.
            ConnectionResult conn = ConnectionResult.Successful;

            // Checks the connection and shows the connection progress 
            // bar form, only if it takes more than 1000 milliseconds
            if (!PortTester.ConnectToPortSuccessful(this.Server, Convert.ToInt32(this.Port), 1000))
            {
                _frmEstablishingConnection = new frmEstablishingConnection(this.ConnectionStringCheckConnection);

                if (_frmEstablishingConnection.ShowDialog(owner) == DialogResult.Cancel)
                    conn = ConnectionResult.CancelledByUser;

                // The dialog is closed and disposed on every path, so the field refers to a
                // disposed form afterwards.
                _frmEstablishingConnection.Close();
                _frmEstablishingConnection.Dispose();
            }

            return conn;
        }

        /// <summary>
        /// Verifies the connection.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <returns></returns>
        private ConnectionResult VerifyConnection(IWin32Window owner)
        {
            if (EnableInternetLogin)
                return VerifyInternetConnection(owner);
            else
            {
                // The non-internet check has no dialog, so it cannot yield CancelledByUser.
                if (!VerifyDatabaseConnectivity.VerifyDBConnection(ConnectionStringCheckConnection))
                    return ConnectionResult.FailedToConnectToDatabase;
                else
                    return ConnectionResult.Successful;
            }
        }

        /// <summary>
        /// Verifies the internet connection.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <returns></returns>
        private ConnectionResult VerifyInternetConnection(IWin32Window owner)
        {
            // The database is probed only after the login succeeds, because the login supplies the
            // server, port and credentials.
            ConnectionResult result = ConnectToLoginWebService();

            if (result == ConnectionResult.Successful)
            {
                // This path returns only Successful or CancelledByUser. Internet mode therefore
                // never reports FailedToConnectToDatabase from here, and any dialog result other
                // than Cancel counts as success.
                return VerifyConnectionWithDialogDelayed(owner);
            }

            return result;
        }
        #endregion

        #region Connection processes

        #region Successful, failed
        public void FireUserCancelledEvent()
        {
            // Fire the cancelled event.
            if (ConnectionCancelledByUser != null) ConnectionCancelledByUser(this, new EventArgs());
        }
        public void FireSuccessfulConnectionEvent()
        {
            //Set Status
            m_bConnected = true;

            // If there was a listener then we'll fire it. Typically
            // This event will be fired.
            if (ConnectionSucceeded != null)
            {
                ConnectionEventArgs args = new ConnectionEventArgs();
                // The flag reflects the most recent Set*Parameters call.
                // SaveAccountInformationChecked is never assigned here and stays false.
                args.HasConnectionChanged = m_bDirtyConnection;

                ConnectionSucceeded(this, args);
            }
        }
        public void FireFailedConnectionEvent(ConnectionResult connectionresult)
        {
            //Set Status
            m_bConnected = false;

            // If there was a listener then we'll fire it. Typically
            // This event will be fired.
            if (ConnectionFailed != null)
            {
                FailedConnectionEventArgs args = new FailedConnectionEventArgs();
                args.ConnectionResult = connectionresult;
                // This is empty unless both login URLs threw during the current attempt, because
                // Connect and ReestablishConnection clear it first.
                args.ErrorString = m_FailedConnectionErrorString;
                ConnectionFailed(this, args);
            }
        }
        public void FireConnectionFinishedEvent()
        {
            // Fire the finished event. Shows that the connect
            // process is done.
            if (ConnectionFinished != null) ConnectionFinished(this, new EventArgs());
        }
        /// <summary>
        /// All handlers share one CancelEventArgs, so the last handler to write Cancel decides.
        /// With no subscribers the result is false.
        /// </summary>
        public bool FireConnectionChangedEvent()
        {
            bool bCancelled = false;

            // Create a cancel event
            CancelEventArgs cancelarg = new CancelEventArgs(bCancelled);

            if (ConnectionChanged != null)
            {
                ConnectionChanged(this, cancelarg);
                return cancelarg.Cancel;
            }
            return false;
        }
        /// <summary>
        /// This follows the same veto rule as FireConnectionChangedEvent: the last writer of Cancel
        /// wins, and it returns false with no subscribers.
        /// </summary>
        public bool FireConnectionBeforeInitiateEvent()
        {
            bool bCancelled = false;

            // Create a cancel event
            CancelEventArgs cancelarg = new CancelEventArgs(bCancelled);

            if (ConnectionBeforeInitiate != null)
            {
                ConnectionBeforeInitiate(this, cancelarg);
                return cancelarg.Cancel;
            }
            return false;
        }
        #endregion

        #region Message boxes
        /// <summary>
        /// This is static, so it can be shown without a component instance. Yes means the caller
        /// should reconnect, and No means changes are lost.
        /// </summary>
        public static DialogResult PromptConnectionFailed()
        {
            return XtraMessageBox.Show("The application was unable to reach the server. In most cases this is caused by a disconnected network connection or a server being offline.\nWould you like to try again.\n\nYes - Attempt to reconnect and commit changes.\nNo - Do not reconnect and lose changes.", "Connection Lost", MessageBoxButtons.YesNo);
        }
        #endregion

        #endregion

        #region Internet Connection

        /// <summary>
        /// Initializes the web service.
        /// </summary>
        public void InitializeWebService()
        {
            // Each call resets the URL to the primary address, undoing any switch to the second
            // URL made by an earlier failover.
            connectwebservice.Url = gl["HOSTED.LOGINURL1"];
            connectwebservice.UseDefaultCredentials = false;
            connectwebservice.Timeout = 7000;
        }

        /// <summary>
        /// Logs in to the web service and retrieves the database connection parameters.
        /// </summary>
        private ConnectionResult ConnectToLoginWebService()
        {
            string[] resultString;

            // Any exception from the first attempt moves on to HOSTED.LOGINURL2, including one
            // thrown while reading configuration in InitializeWebService. Only when both attempts
            // throw is FailedToConnectToWebService returned.
            try
            {
                InitializeWebService();

                // Use LoginURL
                resultString = connectwebservice.Login(AccountName, AccountPassword);
            }
            catch (Exception ex)
            {
                try
                {
                    // Use second LoginURL
                    connectwebservice.Url = gl["HOSTED.LOGINURL2"];
                    resultString = connectwebservice.Login(AccountName, AccountPassword);
                }
                catch (Exception ex2)
                {
                    // The two messages are joined with no separator, for example "First
                    // Connect:timeoutSecond Connect:refused". The URL is then set back to
                    // LOGINURL1 so the next call starts at the primary address.
                    m_FailedConnectionErrorString = "First Connect:" + ex.Message + "Second Connect:" + ex2.Message;
                    connectwebservice.Url = gl["HOSTED.LOGINURL1"];
                    return ConnectionResult.FailedToConnectToWebService;
                }
            }

            // A null array means the service rejected the account. A non-null array needs at least
            // six entries, because indexes 0 to 5 are read. Index 5 is the database name, which
            // the comment below does not list. This line is outside the try blocks, so a shorter
            // array throws IndexOutOfRangeException straight to the caller.
            if (resultString != null)
            {
                // DBUsername,DBPassword,DBServer,DBPort,DBInstance Array index from return string
                SetInternetConnectionParameters(resultString[2], resultString[3], resultString[5], resultString[4], resultString[0], resultString[1], AccountName, AccountPassword, SaveAccountInformation);
            }
            else
                return ConnectionResult.AccountLoginFailed;

            return ConnectionResult.Successful;
        }

        #endregion

        #region Connection Reestablishment
        public void ReestablishConnection()
        {
            ReestablishConnection(null);
        }

        public void ReestablishConnection(IWin32Window owner)
        {
            // The flag is cleared before the veto check, so a vetoed or cancelled reestablish
            // leaves the component disconnected.
            m_bConnected = false;
            m_FailedConnectionErrorString = "";

            if (FireConnectionBeforeReestablishEvent())
                return;

            // In internet mode verification requires login process to be repeated
            _frmReestablishingConnection = new frmReestablishingConnection(this.ConnectionStringCheckConnection);

            // Any dialog result other than Cancel is treated as a successful reconnection.
            if (_frmReestablishingConnection.ShowDialog(owner) == DialogResult.Cancel)
                FireUserCancelledEvent();
            else
            {
                // If verification was successful
                m_bConnected = true;
                FireConnectionReestablishedEvent();
                FireConnectionFinishedEvent();
            }

            // Close thet form
            _frmReestablishingConnection.Close();
            _frmReestablishingConnection.Dispose();
        }

        /// <summary>
        /// This follows the same veto rule, and a veto leaves m_bConnected false because the caller
        /// cleared it first.
        /// </summary>
        public bool FireConnectionBeforeReestablishEvent()
        {
            bool bCancelled = false;

            // Create a cancel event
            CancelEventArgs cancelarg = new CancelEventArgs(bCancelled);

            if (ConnectionBeforeReestablish != null)
            {
                ConnectionBeforeReestablish(this, cancelarg);
                return cancelarg.Cancel;
            }
            return false;
        }

        public void FireConnectionReestablishedEvent()
        {
            if (ConnectionReestablished != null) ConnectionReestablished(this, new EventArgs());
        }

        public void FireConnectionFormShowingEvent()
        {
            if (ConnectionFormShowing != null) ConnectionFormShowing(this, new EventArgs());
        }
        #endregion

        public delegate void SuccessfulConnectionEventHandler(object sender, ConnectionEventArgs e);
        public delegate void FailedConnectionEventHandler(object sender, FailedConnectionEventArgs e);


        #endregion

        // Visual exposure
        public ContainerControl ContainerControl
        {
            get
            {
                return _containerControl;
            }
            set
            {
                _containerControl = value;
            }
        }

        // Component Designer Hook
        public override System.ComponentModel.ISite Site
        {
            get
            {
                return base.Site;
            }
            set
            {
                base.Site = value;
                if (value != null)
                {
                    // This runs only at design time, when a designer host is sited. At run time
                    // Site is normally null and ContainerControl stays unset unless assigned.
                    IDesignerHost host = value.GetService(typeof(IDesignerHost)) as IDesignerHost;
                    if (host != null)
                    {
                        IComponent root = host.RootComponent;
                        if (root is System.Windows.Forms.ContainerControl)
                            ContainerControl = root as System.Windows.Forms.ContainerControl;
                    }
                }
            }
        }


        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The forms are not held here. Each one is disposed right after its dialog closes.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            this.backgroundVerifyDBConnection = new System.ComponentModel.BackgroundWorker();
            this.backgroundVerifyDBConnection.WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// The background worker used by the connection manager.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundVerifyDBConnection;
    }

    #region Event Classes
    /// <summary>
    /// Connection Manager Event Abstraction
    /// </summary>
    public class ConnectionEventArgs : EventArgs
    {
        /// <summary>
        /// These are filled by ConnectionManager before ConnectionSucceeded is raised.
        /// </summary>
        public bool HasConnectionChanged = false;
        public bool SaveAccountInformationChecked = false;
    }

    /// <summary>
    /// Failed connection event args
    /// </summary>
    public class FailedConnectionEventArgs : EventArgs
    {
        // Gets the connection result
        public ConnectionManager.ConnectionResult ConnectionResult;

        // Gets or sets the error string
        public string ErrorString;
    }

    /// <summary>
    /// Failed connection exceptions 
    /// </summary>
    public class FailedConnectionException : Exception
    {
        public FailedConnectionException()
        {
        }
    }

    #endregion
}
