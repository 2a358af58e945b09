/*
 * Runs a dialog that picks the server hosting an earlier installation's SQL database, either from
 * a network search or by typed name and port, and then copies mapped tables from it into the local
 * database. On load a BackgroundWorker lists SQL instances whose instance name matches the old
 * one. When the search ends, the server names fill a single-choice checked list. Checking a server
 * copies its name into txtServer, and every connection string to the source server is built from
 * that text box and the port box when it is read. Upgrade checks the connection, copies each
 * mapped table inside one transaction on the destination, commits, and then copies the listed
 * application settings. The Upgrade and Test buttons stay disabled on the Easy Connect tab until a
 * server is checked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Drawing;
using System.Collections.Specialized;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Valrovio.Domain;
using Valrovio.Framework.Configuration;
using Valrovio.Framework.Diagnostics;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
namespace Valrovio.VisualFramework
{
	/// <summary>
	/// Form for migrating data from an existing server installation.
	/// </summary>
	public class frmUpgrade : DevExpress.XtraEditors.XtraForm
	{
		private System.ComponentModel.IContainer components;
		private ImageList imageListConfiguration;
		private System.ComponentModel.BackgroundWorker backgroundFindServers;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
		private DevExpress.XtraEditors.LabelControl labelEasyConnectDescription;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelManualConnectDescription;
		private DevExpress.XtraEditors.SimpleButton cmdRefresh;
		private DevExpress.XtraEditors.SimpleButton cmdResolve;
		private DevExpress.XtraEditors.PictureEdit pictureEdit1;
		private DevExpress.XtraEditors.PictureEdit pictureEdit2;
		private DevExpress.XtraEditors.SimpleButton cmdTest;
		private DevExpress.XtraEditors.SimpleButton cmdOK;
		private DevExpress.XtraEditors.SimpleButton cmdCancel;
		private DevExpress.XtraEditors.SimpleButton cmdHelp;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabEasyConnect;
		private DevExpress.XtraTab.XtraTabPage xtraTabManualConnect;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.SpinEdit numericPort;
		private DevExpress.XtraEditors.TextEdit txtServer;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
		private DevExpress.XtraBars.BarStaticItem barStatusPanel;
		private DevExpress.XtraEditors.CheckedListBoxControl lstServers;
		private DevExpress.XtraBars.BarStaticItem barStaticItem1;
		private DevExpress.XtraEditors.LabelControl labelInfo;
		private DevExpress.XtraEditors.LabelControl labelInfo2;

		/// <summary>
		/// Server names found by FindServers on the worker thread. They are read on the UI thread
		/// only after the worker completes, and the list is cleared before each new search because
		/// FindServers only appends.
		/// </summary>
		private ArrayList arrServers;
		/// <summary>
		/// Shared configuration that supplies labels, logger settings, help location and both
		/// connection strings.
		/// </summary>
		private Valrovio.Framework.Configuration.IGlobalConfiguration gl;
		/// <summary>
		/// Keys are table names, copied in insertion order; each value is a Hashtable mapping
		/// source column names to destination column names.
		/// </summary>
		private OrderedDictionary hashMappings; 
		/// <summary>
		/// Setting keys carried over after the table copy; stays null with the first constructor,
		/// which turns the settings transfer off.
		/// </summary>
		List<string> _configurationKeys;

		/// <summary>
		/// Set only after a connection to the source server has been confirmed, and reset to empty
		/// when that check fails.
		/// </summary>
		private string m_strServer;
		/// <summary>
		/// Holds the port box text as typed, so a zero port stays "0" here, while getPort turns it
		/// into an empty string.
		/// </summary>
		private string m_strPort;
		private Valrovio.Framework.Diagnostics.Logger logger;

		/// <summary>
		/// Old product name, used in the {0} placeholders of the form's texts and in messages.
		/// </summary>
		string _appOldName;
		string _appOldTitle;

		/// <summary>
		/// Old database settings passed to gl.SqlConnection whenever SourceConnectionString is
		/// read.
		/// </summary>
		string _dbOldDatabase;
		string _dbOldInstanceName;
		string _dbOldUser;
		string _dbOldPassword;
		int _dbOldTimeout;
		bool _dbOldEncrypt;
		bool _dbOldTrustCertificate;

		/// <summary>
		/// Initial text for the manual server and port boxes; see InitializeUpgrade for how an
		/// empty value is handled.
		/// </summary>
		string _defaultServer;
		string _defaultPort;
		
		public frmUpgrade(Valrovio.Framework.Configuration.IGlobalConfiguration globalconfiguration, string DefaultServer, string DefaultPort, OrderedDictionary hashMappings)
		{
			// InitializeComponent must run first, because InitializeUpgrade formats the
			// placeholder texts that the designer code sets.
			this.InitializeComponent();
			this.hashMappings = hashMappings;
			this.gl = globalconfiguration;			
			// The old installation's details are read from fixed configuration keys; timeout,
			// encrypt and trust-certificate go through Convert because gl.Value is converted, not
			// typed.
			this._appOldName = gl["APP.OLDNAME"];
			this._appOldTitle = gl["APP.OLDTITLE"];
			this._defaultServer = DefaultServer;
			this._defaultPort = DefaultPort;
			this._dbOldDatabase = gl["DB.OLDDATABASE"];
			this._dbOldTimeout = Convert.ToInt32(gl.Value["DB.OLDTIMEOUT"]);
			this._dbOldInstanceName = gl["DB.OLDINSTANCENAME"];
			this._dbOldUser = gl["DB.OLDUSER"];
			this._dbOldPassword = gl["DB.OLDPWD"];
			this._dbOldEncrypt = Convert.ToBoolean(gl.Value["DB.OLDENCRYPT"]);
			this._dbOldTrustCertificate = Convert.ToBoolean(gl.Value["DB.OLDTRUSTSERVERCERTIFICATE"]);

			InitializeUpgrade();
		}

		/// <summary>
		/// Same as the first constructor, but also keeps the list of setting keys to transfer after
		/// the tables are copied.
		/// </summary>
		public frmUpgrade(Valrovio.Framework.Configuration.IGlobalConfiguration globalconfiguration, string DefaultServer, string DefaultPort, OrderedDictionary hashMappings, List<string> configurationkeys)
		{
			this.InitializeComponent();
			this.hashMappings = hashMappings;
			this._configurationKeys = configurationkeys;
			this.gl = globalconfiguration;
			this._appOldName = gl["APP.OLDNAME"];
			this._appOldTitle = gl["APP.OLDTITLE"];
			this._defaultServer = DefaultServer;
			this._defaultPort = DefaultPort;
			this._dbOldDatabase = gl["DB.OLDDATABASE"];
			this._dbOldTimeout = Convert.ToInt32(gl.Value["DB.OLDTIMEOUT"]);
			this._dbOldInstanceName = gl["DB.OLDINSTANCENAME"];
			this._dbOldUser = gl["DB.OLDUSER"];
			this._dbOldPassword = gl["DB.OLDPWD"];
			this._dbOldEncrypt = Convert.ToBoolean(gl.Value["DB.OLDENCRYPT"]);
			this._dbOldTrustCertificate = Convert.ToBoolean(gl.Value["DB.OLDTRUSTSERVERCERTIFICATE"]);

			InitializeUpgrade();
		}

		/// <summary>
		/// Takes every old-installation value as an argument instead of reading it from
		/// configuration, so only APP.NAME, APP.TITLE and the logger and help settings still come
		/// from gl.
		/// </summary>
		public frmUpgrade(Valrovio.Framework.Configuration.IGlobalConfiguration globalconfiguration, string DefaultServer, string DefaultPort, OrderedDictionary hashMappings, string appOldName, string appOldTitle, string dbOldDatabase, int dbOldTimeout, string dbOldInstanceName, string dbOldUser, string dbOldPassword, bool dbOldEncrypt, bool dbOldTrustCertificate, List<string> configurationkeys)
		{
			this.InitializeComponent();
			this.hashMappings = hashMappings;
			this._configurationKeys = configurationkeys;
			this.gl = globalconfiguration;
			this._appOldTitle = appOldTitle;
			this._appOldName = appOldName;
			this._defaultServer = DefaultServer;
			this._defaultPort = DefaultPort;
			this._dbOldDatabase = dbOldDatabase;
			this._dbOldTimeout = dbOldTimeout;
			this._dbOldInstanceName = dbOldInstanceName;
			this._dbOldUser = dbOldUser;
			this._dbOldPassword = dbOldPassword;
			this._dbOldEncrypt = dbOldEncrypt;
			this._dbOldTrustCertificate = dbOldTrustCertificate;

			InitializeUpgrade();
		}

		/// <summary>
		/// Initialize the upgrade
		/// </summary>
		private void InitializeUpgrade()
		{
			// Fills the designer placeholders: with an old name of "X", "Connect to Existing {0}
			// Server" becomes "Connect to Existing X Server". The two info labels also get the new
			// APP.NAME as {1}.
			this.Text = string.Format(this.Text, _appOldName);
			labelEasyConnectDescription.Text = string.Format(labelEasyConnectDescription.Text, _appOldName);
			labelManualConnectDescription.Text = string.Format(labelManualConnectDescription.Text, _appOldName);
			labelInfo.Text = string.Format(labelInfo.Text, _appOldName, gl["APP.NAME"]);
			labelInfo2.Text = string.Format(labelInfo2.Text, _appOldName, gl["APP.NAME"]);

			// The 10 is only a starting capacity; the list grows with the search results.
			arrServers = new ArrayList(10);

			// Create a logger
			this.logger = new Logger(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].Name, gl["ERRORLOGGER.SMTPSERVER"], gl["ERRORLOGGER.REPORTTOEMAIL"], gl["ERRORLOGGER.REPORTFROMEMAIL"], LogType.Exception);

			//Try and locate manual configurations
			try
			{
				// Both boxes key off _defaultServer: with no default server the local machine name
				// and port 0 are used, otherwise the given server and port are used.
				txtServer.EditValue = (string.IsNullOrEmpty(_defaultServer)) ? Environment.MachineName : _defaultServer;
				numericPort.Text = (string.IsNullOrEmpty(_defaultServer)) ? "0" : _defaultPort;
			}
			catch(Exception ew)
			{
				// The logger is created above this try because this handler and every later
				// handler rely on it.
				logger.SetPrompt(true, "Could not locate configuration file.");
				logger.Send(ew.Source + "\n" + ew.StackTrace + "\n" + ew.Message, LogType.Information);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only when disposing is true; the base form is disposed
			// in either case.
			if( disposing )
 			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpgrade));
            this.imageListConfiguration = new System.Windows.Forms.ImageList();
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
            this.labelInfo = new DevExpress.XtraEditors.LabelControl();
            this.lstServers = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.xtraTabManualConnect = new DevExpress.XtraTab.XtraTabPage();
            this.labelInfo2 = new DevExpress.XtraEditors.LabelControl();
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
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 330);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbonControl1;
            this.ribbonStatusBar.ShowSizeGrip = false;
            this.ribbonStatusBar.Size = new System.Drawing.Size(412, 24);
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
            this.ribbonControl1.Size = new System.Drawing.Size(412, 0);
            this.ribbonControl1.StatusBar = this.ribbonStatusBar;
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.ribbonControl1.Click += new System.EventHandler(this.ribbonControl1_Click);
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
            this.pictureEdit1.EditValue = global::Valrovio.VisualFramework.Properties.Resources.server_client;
            this.pictureEdit1.Location = new System.Drawing.Point(23, 3);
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
            this.cmdRefresh.Location = new System.Drawing.Point(302, 116);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(29, 23);
            this.cmdRefresh.TabIndex = 2;
            this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click_1);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(6, 116);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(74, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Servers Found:";
            // 
            // labelEasyConnectDescription
            // 
            this.labelEasyConnectDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelEasyConnectDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelEasyConnectDescription.Location = new System.Drawing.Point(86, 3);
            this.labelEasyConnectDescription.Name = "labelEasyConnectDescription";
            this.labelEasyConnectDescription.Size = new System.Drawing.Size(266, 91);
            this.labelEasyConnectDescription.TabIndex = 0;
            this.labelEasyConnectDescription.Text = resources.GetString("labelEasyConnectDescription.Text");
            // 
            // pictureEdit2
            // 
            this.pictureEdit2.EditValue = global::Valrovio.VisualFramework.Properties.Resources.server_network;
            this.pictureEdit2.Location = new System.Drawing.Point(23, 3);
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
            this.cmdResolve.Location = new System.Drawing.Point(298, 110);
            this.cmdResolve.Name = "cmdResolve";
            this.cmdResolve.Size = new System.Drawing.Size(29, 23);
            this.cmdResolve.TabIndex = 4;
            this.cmdResolve.Visible = false;
            // 
            // labelControl4
            // 
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl4.Location = new System.Drawing.Point(3, 110);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(73, 26);
            this.labelControl4.TabIndex = 1;
            this.labelControl4.Text = "Server Name or IP Address:";
            // 
            // labelManualConnectDescription
            // 
            this.labelManualConnectDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelManualConnectDescription.Location = new System.Drawing.Point(86, 3);
            this.labelManualConnectDescription.Name = "labelManualConnectDescription";
            this.labelManualConnectDescription.Size = new System.Drawing.Size(282, 78);
            this.labelManualConnectDescription.TabIndex = 0;
            this.labelManualConnectDescription.Text = resources.GetString("labelManualConnectDescription.Text");
            // 
            // cmdTest
            // 
            this.cmdTest.Location = new System.Drawing.Point(76, 297);
            this.cmdTest.Name = "cmdTest";
            this.cmdTest.Size = new System.Drawing.Size(75, 25);
            this.cmdTest.TabIndex = 9;
            this.cmdTest.Text = "Test";
            this.cmdTest.Click += new System.EventHandler(this.cmdTest_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(157, 297);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 25);
            this.cmdOK.TabIndex = 10;
            this.cmdOK.Text = "Upgrade";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(238, 297);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 25);
            this.cmdCancel.TabIndex = 11;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new System.Drawing.Point(319, 297);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 25);
            this.cmdHelp.TabIndex = 12;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Location = new System.Drawing.Point(12, 12);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabEasyConnect;
            this.xtraTabControl1.Size = new System.Drawing.Size(388, 279);
            this.xtraTabControl1.TabIndex = 24;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabEasyConnect,
            this.xtraTabManualConnect});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            this.xtraTabControl1.TabIndexChanged += new System.EventHandler(this.xtraTabControl1_TabIndexChanged);
            // 
            // xtraTabEasyConnect
            // 
            this.xtraTabEasyConnect.Controls.Add(this.labelInfo);
            this.xtraTabEasyConnect.Controls.Add(this.lstServers);
            this.xtraTabEasyConnect.Controls.Add(this.pictureEdit1);
            this.xtraTabEasyConnect.Controls.Add(this.labelEasyConnectDescription);
            this.xtraTabEasyConnect.Controls.Add(this.labelControl2);
            this.xtraTabEasyConnect.Controls.Add(this.cmdRefresh);
            this.xtraTabEasyConnect.Name = "xtraTabEasyConnect";
            this.xtraTabEasyConnect.Size = new System.Drawing.Size(381, 251);
            this.xtraTabEasyConnect.Text = "Easy Connect";
            // 
            // labelInfo
            // 
            this.labelInfo.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelInfo.Appearance.Options.UseForeColor = true;
            this.labelInfo.AutoEllipsis = true;
            this.labelInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelInfo.Location = new System.Drawing.Point(21, 179);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(331, 39);
            this.labelInfo.TabIndex = 11;
            this.labelInfo.Text = resources.GetString("labelInfo.Text");
            // 
            // lstServers
            // 
            this.lstServers.CheckOnClick = true;
            this.lstServers.Location = new System.Drawing.Point(86, 116);
            this.lstServers.Name = "lstServers";
            this.lstServers.Size = new System.Drawing.Size(210, 54);
            this.lstServers.TabIndex = 7;
            this.lstServers.ItemChecking += new DevExpress.XtraEditors.Controls.ItemCheckingEventHandler(this.lstServers_ItemChecking);
            this.lstServers.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.lstServers_ItemCheck);
            // 
            // xtraTabManualConnect
            // 
            this.xtraTabManualConnect.Controls.Add(this.labelInfo2);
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
            this.xtraTabManualConnect.Size = new System.Drawing.Size(381, 250);
            this.xtraTabManualConnect.Text = "Manual  Connect";
            // 
            // labelInfo2
            // 
            this.labelInfo2.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelInfo2.Appearance.Options.UseForeColor = true;
            this.labelInfo2.AutoEllipsis = true;
            this.labelInfo2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelInfo2.Location = new System.Drawing.Point(21, 179);
            this.labelInfo2.Name = "labelInfo2";
            this.labelInfo2.Size = new System.Drawing.Size(331, 39);
            this.labelInfo2.TabIndex = 15;
            this.labelInfo2.Text = resources.GetString("labelInfo2.Text");
            // 
            // labelControl8
            // 
            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl8.Location = new System.Drawing.Point(148, 139);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(203, 26);
            this.labelControl8.TabIndex = 14;
            this.labelControl8.Text = "Leave \'0\' if you are NOT connecting over\r\nthe Internet.";
            // 
            // labelControl7
            // 
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl7.Location = new System.Drawing.Point(148, 139);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(261, 0);
            this.labelControl7.TabIndex = 13;
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(82, 113);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(210, 20);
            this.txtServer.TabIndex = 12;
            // 
            // numericPort
            // 
            this.numericPort.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericPort.Location = new System.Drawing.Point(83, 136);
            this.numericPort.Name = "numericPort";
            this.numericPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.numericPort.Properties.IsFloatValue = false;
            this.numericPort.Properties.Mask.EditMask = "f0";
            this.numericPort.Properties.Mask.ShowPlaceHolders = false;
            this.numericPort.Size = new System.Drawing.Size(59, 20);
            this.numericPort.TabIndex = 11;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(3, 139);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(64, 13);
            this.labelControl6.TabIndex = 10;
            this.labelControl6.Text = "Port Number:";
            // 
            // frmUpgrade
            // 
            this.Appearance.Options.UseImage = true;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(412, 354);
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
            this.Name = "frmUpgrade";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Connect to Existing {0} Server";
            this.TopMost = true;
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
		#endregion

		#region Public Properties
		/// <summary>
		/// Returns the database connection string
		/// </summary>
		public string DestinationConnectionString
		{
			get
			{
				// The destination is always the local server, through the configuration's own
				// connection settings.
				return this.gl.SqlConnection("localhost");
			}
		}

		/// <summary>
		/// Returns the connection string from the previous database selected
		/// </summary>
		public string SourceConnectionString
		{
			get
			{
				// Built again on every read from the current server and port boxes, so an edit
				// made after a successful test changes what the upgrade connects to.
				return this.gl.SqlConnection(this.getServer(), this.getPort(), this._dbOldTimeout,this._dbOldInstanceName, this._dbOldDatabase, this._dbOldUser, this._dbOldPassword, this._dbOldTrustCertificate, this._dbOldEncrypt);
			}
		}

		/// <summary>
		/// Returns the server name
		/// </summary>
		public string ServerName
		{
			get { return this.m_strServer; }
		}
		/// <summary>
		/// Returns the port being used
		/// </summary>
		public string Port
		{
			get { return this.m_strPort; }
		}
		#endregion

		#region Private Methods
		private string getServer()
		{
				// The text box is the single source of the server name, whether it was typed or
				// filled by checking a list item.
				return this.txtServer.Text;
		}

		private string getPort()
		{
			// A port of 0 means none was given and gives an empty string; for example 1433 gives
			// "1433".
			if (this.numericPort.Value.ToString() == "0")
				return "";
			else
				return this.numericPort.EditValue.ToString();
		}

		private void frmConfiguration_Load(object sender, EventArgs e)
		{
			// The search runs asynchronously, so LockForm(true) runs before it ends; the
			// completion path then runs EasyConnectLockFormValidation, which can unlock the
			// buttons again.
			RefreshServers();
			LockForm(true);
		}

		/// <summary>
		/// Refreshes the server listing
		/// </summary>
		private void RefreshServers()
		{
			try
			{
				// A refresh while a search is already running is ignored, because RunWorkerAsync
				// cannot start a busy worker. The cursor is set back in RunWorkerCompleted.
				if (this.backgroundFindServers.IsBusy == false)
				{
					this.barStatusPanel.Caption = "Locating " + this._appOldTitle + " servers on local network...";
					this.lstServers.Items.Clear();
					this.arrServers.Clear();
					this.Cursor = Cursors.WaitCursor;
					this.backgroundFindServers.RunWorkerAsync();
				}
			}
			catch(Exception ew)
			{
				logger.SetPrompt(true, "");
				logger.Send(ew.Source + "\n" + ew.StackTrace + "\n" + ew.Message, LogType.Exception, EventType.Information);
			}
		}

		/// <summary>
		/// Check item in list box by value
		/// </summary>
		/// <param name="value">The value.</param>
		private void CheckItemByValue(string value)
		{
			// Matching ignores case, and every item whose value matches is checked, not just the
			// first one.
			foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in lstServers.Items)
			{
				if (Convert.ToString(item.Value).ToLower() == value.ToLower())
				{
					item.CheckState = CheckState.Checked;
				}
			}
		}

		/// <summary>
		/// Adds the position service names to the list
		/// </summary>
		private void SetServerNames()
		{
			// Runs on the UI thread from RunWorkerCompleted, so changing the controls here is
			// allowed.
			try
			{
				foreach(string strName in this.arrServers)
				{
					this.lstServers.Items.Add(strName);
				}

				// An empty result shows a message and leaves the list empty; the buttons then stay
				// locked on the Easy Connect tab.
				if (this.arrServers.Count <= 0)
				{
					this.barStatusPanel.Caption = "No " + this._appOldTitle + " servers detected on local network.";
					XtraMessageBox.Show(this,  string.Format("There was a problem locating the server using Easy Connect. This may be due to one or more of the following:\n\n1. Your server's firewall may be turned 'On' or a firewall on your network may be blocking you from accessing the server. \nSolution: On your server machine go to 'Start-> Programs-> Valrovio-> {0} Server-> Server Firewall Configuration Utility' to open your Windows XP or Windows Vista firewall ports or obtain the port information needed to configure third party firewalls.\n\n2. The server has not been installed. \nSolution: Install the server on this computer or another computer on your network. For security purposes, it is preferable to install the server on a dedicated computer that is not accessible to users.\n\n3. Your server may be on a different network (subnet). \nSolution: You may need to ask your network administrator for the Server Name (DNS) or server's IP address and enter it manually under 'Manual Connect'.", this._appOldName), "Connect to Server", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					this.barStatusPanel.Caption = "Search found " + this.arrServers.Count.ToString() + " " + this._appOldTitle + " server(s).";
				}

				// Checks again the list item that matches txtServer, so a default or earlier
				// chosen server shows as selected once it is found.
				RefreshCheckedServers();
			}
			catch (Exception err)
			{
				logger.SetPrompt(false, "");
				
				logger.Send(err.Source + "\n" + err.StackTrace + "\n" + err.Message, LogType.Information, EventType.Information);
			}
		}

		/// <summary>
		/// Refreshes the checked servers.
		/// </summary>
		private void RefreshCheckedServers()
		{
			// The ItemChecking handler unchecks every item, so it is detached while the states are
			// set in code and attached again afterwards.
			lstServers.ItemChecking -= new DevExpress.XtraEditors.Controls.ItemCheckingEventHandler(this.lstServers_ItemChecking);
			foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in lstServers.Items)
			{
				item.CheckState = CheckState.Unchecked;
			}
			// Convert.ToString gives an empty string for a null edit value, so nothing gets
			// checked in that case.
			CheckItemByValue(Convert.ToString(this.txtServer.EditValue));
			lstServers.ItemChecking += new DevExpress.XtraEditors.Controls.ItemCheckingEventHandler(this.lstServers_ItemChecking);
			EasyConnectLockFormValidation();
		}

		/// <summary>
		/// Searches the local network for SQL Server instances with the previous version's instance name. 
		/// In order for our application to perform a search, the SQL Server Browser Service must be turned on.
		/// By default, it is turned off. 
		/// </summary>

		private void FindServers()
		{
			try
			{
				// Runs on the worker thread and touches only arrServers, never a control. The
				// enumerator returns one row per SQL instance it finds, with ServerName and
				// InstanceName columns.
				SqlDataSourceEnumerator instance =  SqlDataSourceEnumerator.Instance; 
				System.Data.DataTable table = instance.GetDataSources(); 

				foreach (DataRow row in table.Rows)
				{
					// Only instances named like the old installation's instance count, compared
					// without regard to case. Only the machine name is stored, because the
					// instance name is added separately when the connection string is built.
					if(row[table.Columns["InstanceName"]].ToString().ToLower() == this._dbOldInstanceName.ToLower())
					{
						this.arrServers.Add(row[table.Columns["ServerName"]]);
					}
				}
			}
			catch (Exception err)
			{
				// On failure the search ends with any names gathered so far, and the completion
				// handler still runs.
				logger.SetPrompt(true, "");
				logger.Send(err.Source + "\n" + err.StackTrace + "\n" + err.Message, LogType.Exception);
			}
		}

		/// <summary>
		/// Verifies a database connection
		/// </summary>
		private bool VerifyDBConnection()
		{
			this.Cursor = Cursors.WaitCursor;

			bool blnReturn = false;
			// Tests the same connection string the upgrade will use, so a true result means the
			// upgrade can reach the source.
			SqlConnection dbconn = new SqlConnection(this.SourceConnectionString);

			SqlDataReader dbReader;
			SqlCommand dbcommandCheckDate = new SqlCommand("SELECT getdate() as dateverify", dbconn);

			try
			{
				// A failure to open returns false without logging; the callers show their own
				// failure message.
				dbconn.Open();
			}
			catch(Exception)
			{
				this.Cursor = Cursors.Default;
				blnReturn = false;
				return blnReturn;
			}

			try
			{
				// Success needs the server to run a query and return a row, not just accept the
				// login. CloseConnection makes closing the reader also close the connection.
				dbReader = dbcommandCheckDate.ExecuteReader(CommandBehavior.CloseConnection); 
				if(dbReader.Read())
				{
					blnReturn = true;
				}
				dbReader.Close();
			}
			catch(Exception ew)
			{
				this.Cursor = Cursors.Default;
				logger.SetPrompt(false, "");
				logger.Send(ew.Source + "\n" + ew.StackTrace + "\n" + ew.Message, LogType.Information);
			}
			finally
			{
				// Calling Close on a connection that is already closed does nothing, so this runs
				// after the reader has closed it.
				dbconn.Close();
			}
			this.Cursor = Cursors.Default;
			return blnReturn;
		}

		/// <summary>
		/// Lock down form based on service name content
		/// </summary>
		/// <param name="Lock"></param>
		private void LockForm(bool Lock)
		{
			// Lock true disables both Upgrade and Test; Cancel and Help are never locked.
			this.cmdOK.Enabled = !Lock;
			this.cmdTest.Enabled = !Lock;
		}
		#endregion

		#region Events
		/// <summary>
		/// Connects to server and then copies the data from one to another.
		/// </summary>
		private void cmdOK_Click(object sender, EventArgs e)
		{
			// Answering No leaves the dialog open with nothing changed.
			if (XtraMessageBox.Show(this, "Migrating data from the selected " + this._appOldTitle + " server WILL OVERWRITE the the data in the destination " + gl["APP.TITLE"] + " database.\nUpgrading WILL NOT MODIFY OR DELETE any data or settings in the installation of " + this._appOldTitle + " that has been selected in this window.\nThe upgrade will only overwrite your destination " + this._appOldTitle + " database.\n\nAre you sure you would like to continue and overwrite the " + gl["APP.TITLE"] + " database?", gl["APP.TITLE"] + " Upgrade", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;
			else
			{
				//check for database connection
				this.barStatusPanel.Caption = "Connecting to " + this.txtServer.Text + "...";
				// The server and port are saved only after the connection works. The result of
				// UpgradeServer is not used here, and the dialog stays open either way.
				if (VerifyDBConnection())
				{
					this.barStatusPanel.Caption = "Connected to " + this.txtServer.Text + ".";
					this.m_strServer = this.txtServer.Text;
					this.m_strPort = this.numericPort.Text;
					UpgradeServer();
				}
				else
				{
					this.m_strServer = "";
					this.m_strPort = "";
					this.barStatusPanel.Caption = "Failed to connect to " + this.txtServer.Text + ".";
					XtraMessageBox.Show(this, string.Format("Failed to connect to " + this.txtServer.Text + ". This may be due to one or more of the following:\n\n1. Your server's firewall may be turned 'On' or a firewall on your network may be blocking you from accessing the server. \nSolution: On your server machine go to 'Start-> Programs-> Valrovio-> {0} Server-> Server Connectivity Configuration' to open your Windows XP / Windows Vista firewall ports or obtain the port information needed to configure third party firewalls.\n\n2. The server has not been installed. \nSolution: Install the server on this computer or another computer on your network. For security purposes, it is preferable to install the server on a dedicated computer that is not accessible to users.\n\n3. Your server may be on a different network (subnet). \nSolution: You may need to obtain the server's IP address and port number by going to 'Start-> Programs-> Valrovio-> {0} Server-> Server Connectivity Configuration' on the server machine and enter it manually under 'Manual Connect'.", this.gl["APP.NAME"]), "Connect to " + gl["APP.TRADEMARK"] + " Server.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					// Moving to the manual tab raises SelectedPageChanged, which unlocks the
					// buttons so the user can fix the address and try again.
					this.xtraTabControl1.SelectedTabPage = this.xtraTabManualConnect;
				}
			}		
		}

		/// <summary>
		/// Updates the server name
		/// </summary>
		private void UpdateServer()
		{
			try
			{
				if (string.IsNullOrEmpty(Convert.ToString(this.txtServer.EditValue)))
				{
					if (this.lstServers.SelectedIndex != -1)
					{
						LockForm(false);
					}
				}
			}
			catch(Exception err)
			{
				logger.SetPrompt(false, "");
				logger.Send(err.Source + "\n" + err.StackTrace + "\n" + err.Message, LogType.Information);
				this.Cursor = Cursors.Default;
				return;
			}
		}

		/// <summary>
		/// Cancels current operation.
		/// </summary>
		private void cmdCancel_Click(object sender, EventArgs e)
		{
			// Waits for a running search to finish. DoEvents lets the completion callback run on
			// the UI thread, and IsBusy clears only once that callback has been handled.
			while (this.backgroundFindServers.IsBusy)
			{
				System.Windows.Forms.Application.DoEvents();
			}
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		
		/// <summary>
		/// Tests a database connection.
		/// </summary>
		private void cmdTest_Click(object sender, EventArgs e)
		{
			// Runs the same check as Upgrade but only reports the result; it changes no state
			// besides the status bar.
			this.barStatusPanel.Caption = "Testing connection to " + this.txtServer.Text + "...";
			if (VerifyDBConnection())
			{
				this.barStatusPanel.Caption = "Test connection to " + this.txtServer.Text + " succeeded.";
			}
			else
			{
				this.barStatusPanel.Caption = "Failed to connect to " + this.txtServer.Text + ".";
				XtraMessageBox.Show(this, string.Format("Failed to connect to " + this.txtServer.Text + ". This may be due to one or more of the following:\n\n1. Your server's firewall may be turned 'On' or a firewall on your network may be blocking you from accessing the server. \nSolution: On your server machine go to 'Start-> Programs-> Valrovio-> {0} Server-> Server Connectivity Configuration' to open your Windows XP / Windows Vista firewall ports or obtain the port information needed to configure third party firewalls.\n\n2. The server has not been installed. \nSolution: Install the server on this computer or another computer on your network. For security purposes, it is preferable to install the server on a dedicated computer that is not accessible to users.\n\n3. Your server may be on a different network (subnet). \nSolution: You may need to obtain the server's IP address and port number by going to 'Start-> Programs-> Valrovio-> {0} Server-> Server Connectivity Configuration' on the server machine and enter it manually under 'Manual Connect'.", this._appOldName), "Connect to " + this._appOldName + " Server.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Refreshes the available server list. 
		/// In order for our application to list all servers, the SQL Server Browser Service must be turned on
		/// To use this feature, we must be pointing to a local database.
		/// By default, this service is turned off. It is recommended that the SQL Server browser service not be 
		/// enabled after the initial connection to the SQL DB. 
		/// </summary>
		private void cmdRefresh_Click(object sender, EventArgs e)
		{
			RefreshServers();
		}
		/// <summary>
		/// Shows Help.
		/// </summary>
		private void cmdHelp_Click(object sender, EventArgs e)
		{
			// Opens the table of contents first and then the connection topic page.
			Help.ShowHelp(this, gl.HelpProvider.HelpNamespace, HelpNavigator.TableOfContents);
			Help.ShowHelp(this, gl.HelpProvider.HelpNamespace, HelpNavigator.Topic, "ConnectToServer.htm");
		}

		/// <summary>
		/// Do background polling for servers to completion.
		/// </summary>
		private void backgroundFindServers_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// Runs on a thread-pool thread through the BackgroundWorker.
			this.FindServers();
		}

		/// <summary>
		/// When complete, set server names.
		/// </summary>
		private void backgroundFindServers_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// Runs on the UI thread after the search ends, even when FindServers caught an error.
			this.SetServerNames();
			this.Cursor = Cursors.Default;
		}

		#endregion

		private void cmdRefresh_Click_1(object sender, EventArgs e)
		{
			// This is the handler wired to the refresh button.
			RefreshServers();
		}
		private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			// The server name may have been edited on the manual tab, so the checks and the button
			// lock are recalculated whenever the tab changes.
			RefreshCheckedServers();
		}
		private void EasyConnectLockFormValidation()
		{
			// The manual tab is always unlocked, since its text box always holds some value; the
			// Easy Connect tab needs a checked server. The page is found by its Name string.
			if (this.xtraTabControl1.SelectedTabPage.Name == "xtraTabManualConnect")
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
		private void lstServers_ItemChecking(object sender, DevExpress.XtraEditors.Controls.ItemCheckingEventArgs e)
		{
			// Runs before the pending change is applied and clears all items, so the list behaves
			// as a single choice.
			foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in lstServers.Items)
			{
				item.CheckState = CheckState.Unchecked;
			}
		}
		private void xtraTabControl1_TabIndexChanged(object sender, EventArgs e)
		{
		
		}
		private void lstServers_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
		{
			// Only checking fills the server box; unchecking the last item leaves the earlier name
			// in place but locks the Easy Connect buttons.
			if (lstServers.CheckedItems.Count > 0)
			{
				this.txtServer.EditValue = Convert.ToString(this.lstServers.CheckedItems[0]);
			}
			EasyConnectLockFormValidation();
		}
		
		#region Database Operations

		private bool UpgradeServer()
		{
			// The source and destination are opened separately; if only the destination fails, the
			// source is closed before returning false.
			this.logger.SetPrompt(false, "");
			this.barStatusPanel.Caption = "Transferring data from " + this._appOldTitle + ".";
			SqlConnection conSource = new SqlConnection(this.SourceConnectionString);
			SqlConnection conDestination = new SqlConnection(this.DestinationConnectionString);
			
			this.logger.Send("Opening source database for upgrade: " + this.getServer(), LogType.Information);
			try
			{
				conSource.Open();
			}
			catch(Exception)
			{
				this.barStatusPanel.Caption = "Failed to connect to " + this.txtServer.Text;
				this.logger.SetPrompt(false, "");
				this.logger.Send("Failed to connect to " + this.txtServer.Text);
				return false;
			}

			try
			{
				conDestination.Open();
			}
			catch(Exception)
			{
				this.barStatusPanel.Caption = "Failed to connect to local server.";
				this.logger.SetPrompt(false, "");
				this.logger.Send("Failed to connect to local server.");
				conSource.Close();
				return false;
			}
			// All table copies share one destination transaction, so a failure in any table rolls
			// back the deletes and inserts of all of them. Reads from the source are not part of
			// it.
			SqlTransaction transaction = conDestination.BeginTransaction();
			// Holds the table being copied so the failure message can name it.
			string strTable = "";
			try
			{
				
				foreach (object key in this.hashMappings.Keys)
				{
					strTable = key.ToString();
					this.barStatusPanel.Caption = "Transferring " + strTable + "...";
					
					// The cast assumes every mapping value is a Hashtable of source-to-destination
					// column names.
					Hashtable hashColumnMappings = (Hashtable)this.hashMappings[strTable];
					CopyTable(strTable, conSource, strTable, conDestination, ref transaction, hashColumnMappings);
					
					//Update the status bar accordingly
					this.barStatusPanel.Caption = "Transferred " + strTable + ".";
   				}
				
				//Commit the sql
				transaction.Commit();
			}
			catch(Exception err)
			{
				// After the rollback the destination is left as it was before the upgrade began.
				transaction.Rollback();
				conSource.Close();
				conDestination.Close();
				string strMessage = "Failed to migrate table " + strTable + ".";
				this.barStatusPanel.Caption = strMessage;
				this.logger.SetPrompt(true, strMessage);
				this.logger.Send(strMessage + "\nError Message: " + err.Message, LogType.Exception);
				return false;
			}
			conSource.Close();
			conDestination.Close();
			// Settings are copied only after every table has been committed, and outside that
			// transaction.
			TransferConfigurationTableValues();

			//If we made it this far we must have succeeded!
			this.logger.SetPrompt(false, "");
			this.logger.Send( "Successfully migrated data from " + this._appOldTitle + ".", LogType.Information, EventType.Success);
			XtraMessageBox.Show(this, "Successfully migrated data from " + this._appOldTitle + ".", gl["APP.TITLE"] + " Upgrade", MessageBoxButtons.OK, MessageBoxIcon.Information);
			this.barStatusPanel.Caption = "Successfully migrated data from " + this._appOldTitle + ".";
			return true;
		}

		private void TransferConfigurationTableValues()
		{
			//Transfer appsetting values which are required from the configuration file
			if (this._configurationKeys == null)
				return;

			// Both settings stores open their own connections from the same strings the table copy
			// used.
			Valrovio.Framework.Configuration.DBAppSettings oldDBAppSettings = new Valrovio.Framework.Configuration.DBAppSettings(this.SourceConnectionString);
			Valrovio.Framework.Configuration.DBAppSettings newDBAppSettings = new Valrovio.Framework.Configuration.DBAppSettings(this.DestinationConnectionString);
			
			foreach (string configurationkey in this._configurationKeys)
			{
				// Keys that are missing in the old database return null and are skipped, so the
				// destination keeps its own values for them.
				string strValue = oldDBAppSettings.GetSetting(configurationkey, null);
				if (strValue != null)
				{
					newDBAppSettings.SaveSetting(configurationkey, strValue);
				}
			}
		}

		/// <summary>
		/// Copies data from table to another database
		/// </summary>
		/// <param name="sourcetable"></param>
		/// <param name="sourceConnection"></param>
		/// <param name="destinationtable"></param>
		/// <param name="destinationConnection"></param>
		/// <param name="transaction"></param>
		/// <param name="columnmappings"></param>
		private void CopyTable(string sourcetable, SqlConnection sourceConnection, string destinationtable, SqlConnection destinationConnection, ref System.Data.SqlClient.SqlTransaction transaction, Hashtable columnmappings)
		{
			// Deletes every destination row and then runs DBCC CHECKIDENT on the table. Both run
			// inside the shared transaction, so a later failure restores the deleted rows. The
			// quoted name is placed inside a string literal, so its single quotes are doubled.
			string quotedDestination = QuoteTableName(destinationtable);
			SqlCommand cmdSource = new SqlCommand("SELECT * from " + QuoteTableName(sourcetable), sourceConnection);
			SqlCommand cmdDestination = new SqlCommand("Delete from " + quotedDestination + "; DBCC CHECKIDENT ('" + quotedDestination.Replace("'", "''") + "'); ", destinationConnection, transaction);
			cmdDestination.ExecuteNonQuery();
			
			// The whole source table is loaded into memory before it is written.
			System.Data.SqlClient.SqlDataReader read = cmdSource.ExecuteReader();
			DataTable dt = new DataTable();
			dt.Load(read);

			//Add a patch to correct timezone during migration
			dt.Columns.Add("employee_timezone");
			// The extra employee_timezone column gets a value only for the employee table, which
			// receives the local machine's standard time zone name.
			if (sourcetable.ToLower() == "employee")
			{
				foreach(DataRow d in dt.Rows)
				{
					d["employee_timezone"] = TimeZone.CurrentTimeZone.StandardName;
				}
			}
		
			// KeepIdentity writes the source's identity values unchanged instead of letting the
			// destination create new ones.
			using (System.Data.SqlClient.SqlBulkCopy bulkCopy = new System.Data.SqlClient.SqlBulkCopy(destinationConnection, System.Data.SqlClient.SqlBulkCopyOptions.KeepIdentity, transaction))
			{
				bulkCopy.DestinationTableName = destinationtable;
				// Each mapping adds a source-column to destination-column pair. With no mappings,
				// SqlBulkCopy matches columns by position.
				foreach (string key in columnmappings.Keys)
				{
					bulkCopy.ColumnMappings.Add(key, (string)columnmappings[key]);
				}
				try
				{
                    bulkCopy.WriteToServer(dt);
				}
				catch (Exception err)
				{
					this.logger.SetPrompt(false, "");
					this.logger.Send("Error writing data to server. Error Message:\n" + err.Message, LogType.Exception);
					// Rethrown so UpgradeServer rolls back and reports this table.
					throw err;
				}
				finally
				{
					// Closing the reader frees the source connection for the next table's SELECT.
					read.Close();
				}
			}
		}

		/// <summary>
		/// Quotes each part of a (possibly schema-qualified) table name
		/// </summary>
		private static string QuoteTableName(string tablename)
		{
			// Each dot-separated part is trimmed and wrapped in brackets, with any closing bracket
			// doubled: "dbo.Employee" becomes "[dbo].[Employee]", and "a]b" becomes "[a]]b]".
			// Parts already wrapped in brackets are kept as they are.
			string[] parts = tablename.Split('.');
			for (int i = 0; i < parts.Length; i++)
			{
				string part = parts[i].Trim();
				if (!(part.StartsWith("[") && part.EndsWith("]")))
				{
					parts[i] = "[" + part.Replace("]", "]]") + "]";
				}
			}
			return string.Join(".", parts);
		}
		#endregion

		private void ribbonControl1_Click(object sender, EventArgs e)
		{

		}
	}
}
