/*
 * Backs up the configured database to a file and restores it from one, against the server named in
 * the shared configuration. Each constructor builds the logger and a DBControlPersistence that
 * stores the backup path text. Load reads that stored path, decides whether the server is this
 * machine, and asks the master database whether the target database exists; Check then enables
 * controls from those two flags and the force checkbox. Backup and restore run as single blocking
 * calls from the click handlers, wrapped by StartProgress and StopProgress. OK saves the stored
 * values before closing, and a successful restore exits the whole application.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Valrovio.Framework;
using System.Reflection;
using Valrovio.Framework.Database;
using Valrovio.Domain.Configuration;
using Valrovio.Domain.Configuration.DatabaseMaintenance;
using Valrovio.Domain.Configuration.BackupConfiguration;
using Valrovio.Framework.Diagnostics;
using Valrovio.Framework.Configuration;
using Valrovio.VisualFramework.Configuration;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using DevExpress.XtraTab;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Geometry;

namespace Valrovio.VisualFramework.Forms
{
	public class frmBackupRestore : XtraForm
	{
		/// <summary>
		/// Built in every constructor from the ERRORLOGGER.* settings; each catch block calls
		/// SetPrompt before Send, so the prompt settings in effect are whichever were set just
		/// before that report.
		/// </summary>
		private Logger logger;
        /// <summary>
        /// Stores the backup file text box value. It is registered and read in Load and written in
        /// buttonOk_Click. It stays null if its constructor throws, and Load's first call on it
        /// then throws into the "Could not connect" catch.
        /// </summary>
        private DBControlPersistence dbcontrolpersistence;
        /// <summary>
        /// True when the configured server is this machine's name, localhost or 127.0.0.1. Set in
        /// Load and read by Check to decide whether restore and free choice of backup path are
        /// allowed.
        /// </summary>
        private bool bLocalDatabase;
        /// <summary>
        /// Result of the existence check in Load. While false, which is also its default, Check
        /// disables nearly every input.
        /// </summary>
        private bool bDatabaseExists;
		/// <summary>
		/// Supplies server, port, instance, database name, credentials, application title and help
		/// namespace. The handlers read it when they run rather than copying values at
		/// construction.
		/// </summary>
		private IGlobalConfiguration gl;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatus;
        private System.Windows.Forms.ToolStripProgressBar barProgressBar;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Timer timerProgress;
        private System.Windows.Forms.Label label4;
        private BarStaticItem barStatusPanel;
        private XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabBackup;
        private DevExpress.XtraTab.XtraTabPage xtraTabRestore;
        private GroupControl groupBackupFile;
        private LabelControl labelBackup;
        private PictureEdit pictureEditBackup;
        private LabelControl labelBackupFile;
        private LabelControl labelServer;
        private LabelControl labelBackupWarning;
        private TextEdit textEditBackupFile;
        private TextEdit textEditServer;
        private SimpleButton buttonPerformBackup;
        private CheckEdit checkEditForceBackup;
        private SimpleButton buttonCancel;
        private SimpleButton buttonOk;
        private GroupControl groupRestoreFile;
        private SimpleButton buttonRestore;
        private TextEdit textEditRestore;
        private LabelControl labelBackupRestore;
        private LabelControl labelRestore;
        private PictureEdit pictureEditRestore;
        private SimpleButton buttonChooseBackup;
        private SimpleButton buttonChooseRestore;
        private LabelControl labelRestoreWarning;
        private RibbonControl ribbonControl1;
        private RibbonStatusBar ribbonStatusBar1;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        public DefaultLookAndFeel defaultLookAndFeel1;

		/// <summary>
		/// InitializeComponent runs first because the catch below sets the form's Cursor.
		/// Persistence connects with the server, instance, database and credentials from gl.
		/// </summary>
		public frmBackupRestore(IGlobalConfiguration globalconfiguration, string ServerName, string IPAddress)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			gl = globalconfiguration;
            // gl must already be assigned here, since the logger takes its SMTP server and report
            // addresses from it. The first module name of the executing assembly is passed as the
            // source name.
            logger = new Logger(Assembly.GetExecutingAssembly().GetModules()[0].Name, gl["ERRORLOGGER.SMTPSERVER"], gl["ERRORLOGGER.REPORTTOEMAIL"], gl["ERRORLOGGER.REPORTFROMEMAIL"], LogType.ERROR);
            try
            {
                // If this throws, the failure is logged and the form still opens, with
                // dbcontrolpersistence left null.
                dbcontrolpersistence = new DBControlPersistence(this, gl.ServerValue, gl["DB.INSTANCENAME"], gl["DB.DATABASE"], gl["DB.USER"], gl["DB.PWD"]);
            }
            catch (Exception exc)
            {
                logger.SetPrompt(true, "");
                logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message, LogType.NONE);
                this.Cursor = Cursors.Default;
            }
		}
        
        /// <summary>
        /// Opens on the Restore tab only when TabName is exactly "Restore"; any other value keeps
        /// the Backup tab selected at design time.
        /// </summary>
        public frmBackupRestore(IGlobalConfiguration globalconfiguration, string TabName)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.gl = globalconfiguration;
            logger = new Logger(Assembly.GetExecutingAssembly().GetModules()[0].Name, gl["ERRORLOGGER.SMTPSERVER"], gl["ERRORLOGGER.REPORTTOEMAIL"], gl["ERRORLOGGER.REPORTFROMEMAIL"], LogType.ERROR);

            // String == is ordinal and case-sensitive, so "restore" leaves the Backup tab
            // selected. The tab page exists only after InitializeComponent, which is why this
            // follows it.
            if (TabName == "Restore")
                this.xtraTabControl.SelectedTabPage = xtraTabRestore;

            try
            {
                dbcontrolpersistence = new DBControlPersistence(this, gl.ServerValue, gl["DB.INSTANCENAME"], gl["DB.DATABASE"], gl["DB.USER"], gl["DB.PWD"]);
            }
            catch (Exception exc)
            {
                logger.SetPrompt(false, "");
                logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message, LogType.NONE);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same setup as the other constructors; the form always opens on the Backup tab.
        /// </summary>
        public frmBackupRestore(IGlobalConfiguration globalconfiguration)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            gl = globalconfiguration;
            logger = new Logger(Assembly.GetExecutingAssembly().GetModules()[0].Name, gl["ERRORLOGGER.SMTPSERVER"], gl["ERRORLOGGER.REPORTTOEMAIL"], gl["ERRORLOGGER.REPORTFROMEMAIL"], LogType.ERROR);
            try
            {
                dbcontrolpersistence = new DBControlPersistence(this, gl.ServerValue, gl["DB.INSTANCENAME"], gl["DB.DATABASE"], gl["DB.USER"], gl["DB.PWD"]);
            }
            catch (Exception exc)
            {
                logger.SetPrompt(false, "");
                logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message, LogType.NONE);
                this.Cursor = Cursors.Default;
            }
        }
        
        /// <summary>
        /// Builds persistence from gl's DB.* settings and selects the tab the same way as the
        /// TabName-only constructor.
        /// </summary>
        public frmBackupRestore(IGlobalConfiguration globalconfiguration, string ServerName, string IPAddress, string TabName)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            gl = globalconfiguration;

            logger = new Logger(Assembly.GetExecutingAssembly().GetModules()[0].Name, gl["ERRORLOGGER.SMTPSERVER"], gl["ERRORLOGGER.REPORTTOEMAIL"], gl["ERRORLOGGER.REPORTFROMEMAIL"], LogType.ERROR);
            
            if (TabName == "Restore")
                this.xtraTabControl.SelectedTabPage = xtraTabRestore;
            
            try
            {
                dbcontrolpersistence = new DBControlPersistence(this, gl.ServerValue, gl["DB.INSTANCENAME"], gl["DB.DATABASE"], gl["DB.USER"], gl["DB.PWD"]);
            }
            catch (Exception exc)
            {
                logger.SetPrompt(false, "");
                logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message, LogType.NONE);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Persistence uses the caller's connection string instead of gl's DB.* settings. Load,
        /// backup and restore still connect through gl.ServerValue.
        /// </summary>
        public frmBackupRestore(IGlobalConfiguration globalconfiguration, string ServerName, string IPAddress, string ConnectionString, string TabName)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            gl = globalconfiguration;

            logger = new Logger(Assembly.GetExecutingAssembly().GetModules()[0].Name, gl["ERRORLOGGER.SMTPSERVER"], gl["ERRORLOGGER.REPORTTOEMAIL"], gl["ERRORLOGGER.REPORTFROMEMAIL"], LogType.ERROR);

            if (TabName == "Restore")
                this.xtraTabControl.SelectedTabPage = xtraTabRestore;

            try
            {
                dbcontrolpersistence = new DBControlPersistence(this, ConnectionString);
            }
            catch (Exception exc)
            {
                logger.SetPrompt(true, "");
                logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message, LogType.NONE);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Persistence connects through gl.SqlConnection with the given address, and the port is
        /// passed as decimal text, for example 5000 becomes "5000". Load, backup and restore still
        /// use gl.ServerValue and gl.PortValue.
        /// </summary>
        public frmBackupRestore(IGlobalConfiguration globalconfiguration, string IPAddress, int Port, string TabName)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            gl = globalconfiguration;

            logger = new Logger(Assembly.GetExecutingAssembly().GetModules()[0].Name, gl["ERRORLOGGER.SMTPSERVER"], gl["ERRORLOGGER.REPORTTOEMAIL"], gl["ERRORLOGGER.REPORTFROMEMAIL"], LogType.ERROR);

            if (TabName == "Restore")
                this.xtraTabControl.SelectedTabPage = xtraTabRestore;

            try
            {
                dbcontrolpersistence = new DBControlPersistence(this, gl.SqlConnection(IPAddress, Port.ToString()));
            }
            catch (Exception exc)
            {
                logger.SetPrompt(true, "");
                logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message, LogType.NONE);
                this.Cursor = Cursors.Default;
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components holds the tooltip, the progress timer and the look-and-feel component, so
			// disposing it also stops the timer. Child controls are disposed by base.Dispose.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBackupRestore));
            this.toolStripStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.barProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.timerProgress = new System.Windows.Forms.Timer(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.barStatusPanel = new DevExpress.XtraBars.BarStaticItem();
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabBackup = new DevExpress.XtraTab.XtraTabPage();
            this.groupBackupFile = new DevExpress.XtraEditors.GroupControl();
            this.buttonChooseBackup = new DevExpress.XtraEditors.SimpleButton();
            this.buttonPerformBackup = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditForceBackup = new DevExpress.XtraEditors.CheckEdit();
            this.labelBackupWarning = new DevExpress.XtraEditors.LabelControl();
            this.textEditBackupFile = new DevExpress.XtraEditors.TextEdit();
            this.textEditServer = new DevExpress.XtraEditors.TextEdit();
            this.labelBackupFile = new DevExpress.XtraEditors.LabelControl();
            this.labelServer = new DevExpress.XtraEditors.LabelControl();
            this.labelBackup = new DevExpress.XtraEditors.LabelControl();
            this.pictureEditBackup = new DevExpress.XtraEditors.PictureEdit();
            this.xtraTabRestore = new DevExpress.XtraTab.XtraTabPage();
            this.groupRestoreFile = new DevExpress.XtraEditors.GroupControl();
            this.labelRestoreWarning = new DevExpress.XtraEditors.LabelControl();
            this.buttonChooseRestore = new DevExpress.XtraEditors.SimpleButton();
            this.buttonRestore = new DevExpress.XtraEditors.SimpleButton();
            this.textEditRestore = new DevExpress.XtraEditors.TextEdit();
            this.labelBackupRestore = new DevExpress.XtraEditors.LabelControl();
            this.labelRestore = new DevExpress.XtraEditors.LabelControl();
            this.pictureEditRestore = new DevExpress.XtraEditors.PictureEdit();
            this.buttonOk = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabBackup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBackupFile)).BeginInit();
            this.groupBackupFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditForceBackup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBackupFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditBackup.Properties)).BeginInit();
            this.xtraTabRestore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupRestoreFile)).BeginInit();
            this.groupRestoreFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRestore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditRestore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripStatus
            // 
            this.toolStripStatus.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatus.Name = "toolStripStatus";
            this.toolStripStatus.Size = new System.Drawing.Size(38, 17);
            this.toolStripStatus.Text = "Ready";
            // 
            // barProgressBar
            // 
            this.barProgressBar.MarqueeAnimationSpeed = 250;
            this.barProgressBar.Name = "barProgressBar";
            this.barProgressBar.Size = new System.Drawing.Size(100, 16);
            this.barProgressBar.Step = 5;
            this.barProgressBar.Visible = false;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "bak";
            this.saveFileDialog.FileName = "*.bak";
            this.saveFileDialog.Filter = "Backup File|*.bak";
            this.saveFileDialog.Title = "Choose backup";
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "*.*";
            this.openFileDialog.Filter = "All Files|*.*|Backup File|*.bak";
            this.openFileDialog.FilterIndex = 2;
            this.openFileDialog.Title = "Restore";
            // 
            // timerProgress
            // 
            this.timerProgress.Enabled = true;
            this.timerProgress.Interval = 250;
            this.timerProgress.Tick += new System.EventHandler(this.timerProgress_Tick);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(95, 264);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(269, 44);
            this.label4.TabIndex = 14;
            this.label4.Text = "I know the backup path on the server and would like to enter it manually from thi" +
    "s computer.";
            // 
            // barStatusPanel
            // 
            this.barStatusPanel.Caption = "Ready";
            this.barStatusPanel.Id = 0;
            this.barStatusPanel.Name = "barStatusPanel";
            this.barStatusPanel.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Location = new System.Drawing.Point(12, 12);
            this.xtraTabControl.LookAndFeel.SkinName = "Blue";
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabBackup;
            this.xtraTabControl.Size = new System.Drawing.Size(372, 349);
            this.xtraTabControl.TabIndex = 4;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabBackup,
            this.xtraTabRestore});
            // 
            // xtraTabBackup
            // 
            this.xtraTabBackup.Controls.Add(this.groupBackupFile);
            this.xtraTabBackup.Name = "xtraTabBackup";
            this.xtraTabBackup.Size = new System.Drawing.Size(365, 321);
            this.xtraTabBackup.Text = "Backup";
            // 
            // groupBackupFile
            // 
            this.groupBackupFile.Controls.Add(this.buttonChooseBackup);
            this.groupBackupFile.Controls.Add(this.buttonPerformBackup);
            this.groupBackupFile.Controls.Add(this.checkEditForceBackup);
            this.groupBackupFile.Controls.Add(this.labelBackupWarning);
            this.groupBackupFile.Controls.Add(this.textEditBackupFile);
            this.groupBackupFile.Controls.Add(this.textEditServer);
            this.groupBackupFile.Controls.Add(this.labelBackupFile);
            this.groupBackupFile.Controls.Add(this.labelServer);
            this.groupBackupFile.Controls.Add(this.labelBackup);
            this.groupBackupFile.Controls.Add(this.pictureEditBackup);
            this.groupBackupFile.Location = new System.Drawing.Point(3, 3);
            this.groupBackupFile.Name = "groupBackupFile";
            this.groupBackupFile.Size = new System.Drawing.Size(357, 313);
            this.groupBackupFile.TabIndex = 6;
            this.groupBackupFile.Text = "Backup";
            // 
            // buttonChooseBackup
            // 
            this.buttonChooseBackup.Location = new System.Drawing.Point(293, 192);
            this.buttonChooseBackup.Name = "buttonChooseBackup";
            this.buttonChooseBackup.Size = new System.Drawing.Size(28, 23);
            this.buttonChooseBackup.TabIndex = 13;
            this.buttonChooseBackup.Text = "...";
            this.buttonChooseBackup.Click += new System.EventHandler(this.buttonChooseBackup_Click);
            // 
            // buttonPerformBackup
            // 
            this.buttonPerformBackup.Location = new System.Drawing.Point(76, 256);
            this.buttonPerformBackup.Name = "buttonPerformBackup";
            this.buttonPerformBackup.Size = new System.Drawing.Size(101, 23);
            this.buttonPerformBackup.TabIndex = 8;
            this.buttonPerformBackup.Text = "Perform Backup";
            this.buttonPerformBackup.Click += new System.EventHandler(this.buttonPerformBackup_Click);
            // 
            // checkEditForceBackup
            // 
            this.checkEditForceBackup.Location = new System.Drawing.Point(74, 221);
            this.checkEditForceBackup.Name = "checkEditForceBackup";
            this.checkEditForceBackup.Properties.Caption = "";
            this.checkEditForceBackup.Size = new System.Drawing.Size(16, 18);
            this.checkEditForceBackup.TabIndex = 7;
            this.checkEditForceBackup.CheckedChanged += new System.EventHandler(this.checkEditForceBackup_CheckedChanged);
            // 
            // labelBackupWarning
            // 
            this.labelBackupWarning.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelBackupWarning.Location = new System.Drawing.Point(96, 224);
            this.labelBackupWarning.Name = "labelBackupWarning";
            this.labelBackupWarning.Size = new System.Drawing.Size(234, 26);
            this.labelBackupWarning.TabIndex = 6;
            this.labelBackupWarning.Text = "I know the backup path on the server and would like to enter it manually from thi" +
    "s computer.";
            // 
            // textEditBackupFile
            // 
            this.textEditBackupFile.Location = new System.Drawing.Point(75, 195);
            this.textEditBackupFile.Name = "textEditBackupFile";
            this.textEditBackupFile.Size = new System.Drawing.Size(212, 20);
            this.textEditBackupFile.TabIndex = 5;
            // 
            // textEditServer
            // 
            this.textEditServer.Enabled = false;
            this.textEditServer.Location = new System.Drawing.Point(75, 169);
            this.textEditServer.Name = "textEditServer";
            this.textEditServer.Size = new System.Drawing.Size(149, 20);
            this.textEditServer.TabIndex = 4;
            // 
            // labelBackupFile
            // 
            this.labelBackupFile.Location = new System.Drawing.Point(16, 198);
            this.labelBackupFile.Name = "labelBackupFile";
            this.labelBackupFile.Size = new System.Drawing.Size(53, 13);
            this.labelBackupFile.TabIndex = 3;
            this.labelBackupFile.Text = "Backup File";
            // 
            // labelServer
            // 
            this.labelServer.Location = new System.Drawing.Point(16, 172);
            this.labelServer.Name = "labelServer";
            this.labelServer.Size = new System.Drawing.Size(32, 13);
            this.labelServer.TabIndex = 2;
            this.labelServer.Text = "Server";
            // 
            // labelBackup
            // 
            this.labelBackup.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelBackup.Location = new System.Drawing.Point(75, 33);
            this.labelBackup.Name = "labelBackup";
            this.labelBackup.Size = new System.Drawing.Size(277, 78);
            this.labelBackup.TabIndex = 1;
            this.labelBackup.Text = resources.GetString("labelBackup.Text");
            // 
            // pictureEditBackup
            // 
            this.pictureEditBackup.EditValue = global::Valrovio.VisualFramework.Properties.Resources.data_disk;
            this.pictureEditBackup.Location = new System.Drawing.Point(21, 33);
            this.pictureEditBackup.Name = "pictureEditBackup";
            this.pictureEditBackup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEditBackup.Properties.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.pictureEditBackup.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditBackup.Properties.Appearance.Options.UseForeColor = true;
            this.pictureEditBackup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditBackup.Size = new System.Drawing.Size(48, 48);
            this.pictureEditBackup.TabIndex = 0;
            // 
            // xtraTabRestore
            // 
            this.xtraTabRestore.Controls.Add(this.groupRestoreFile);
            this.xtraTabRestore.Name = "xtraTabRestore";
            this.xtraTabRestore.Size = new System.Drawing.Size(365, 321);
            this.xtraTabRestore.Text = "Restore";
            // 
            // groupRestoreFile
            // 
            this.groupRestoreFile.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.groupRestoreFile.Appearance.Options.UseForeColor = true;
            this.groupRestoreFile.Controls.Add(this.labelRestoreWarning);
            this.groupRestoreFile.Controls.Add(this.buttonChooseRestore);
            this.groupRestoreFile.Controls.Add(this.buttonRestore);
            this.groupRestoreFile.Controls.Add(this.textEditRestore);
            this.groupRestoreFile.Controls.Add(this.labelBackupRestore);
            this.groupRestoreFile.Controls.Add(this.labelRestore);
            this.groupRestoreFile.Controls.Add(this.pictureEditRestore);
            this.groupRestoreFile.Location = new System.Drawing.Point(3, 3);
            this.groupRestoreFile.Name = "groupRestoreFile";
            this.groupRestoreFile.Size = new System.Drawing.Size(357, 313);
            this.groupRestoreFile.TabIndex = 0;
            this.groupRestoreFile.Text = "Restore";
            // 
            // labelRestoreWarning
            // 
            this.labelRestoreWarning.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelRestoreWarning.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelRestoreWarning.Appearance.Options.UseBackColor = true;
            this.labelRestoreWarning.Appearance.Options.UseForeColor = true;
            this.labelRestoreWarning.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelRestoreWarning.Location = new System.Drawing.Point(75, 105);
            this.labelRestoreWarning.Name = "labelRestoreWarning";
            this.labelRestoreWarning.Size = new System.Drawing.Size(255, 78);
            this.labelRestoreWarning.TabIndex = 13;
            this.labelRestoreWarning.Text = resources.GetString("labelRestoreWarning.Text");
            // 
            // buttonChooseRestore
            // 
            this.buttonChooseRestore.Location = new System.Drawing.Point(308, 211);
            this.buttonChooseRestore.Name = "buttonChooseRestore";
            this.buttonChooseRestore.Size = new System.Drawing.Size(28, 23);
            this.buttonChooseRestore.TabIndex = 12;
            this.buttonChooseRestore.Text = "...";
            this.buttonChooseRestore.Click += new System.EventHandler(this.buttonChooseRestore_Click);
            // 
            // buttonRestore
            // 
            this.buttonRestore.Location = new System.Drawing.Point(75, 247);
            this.buttonRestore.Name = "buttonRestore";
            this.buttonRestore.Size = new System.Drawing.Size(101, 23);
            this.buttonRestore.TabIndex = 11;
            this.buttonRestore.Text = "Perform Restore";
            this.buttonRestore.Click += new System.EventHandler(this.buttonRestore_Click);
            // 
            // textEditRestore
            // 
            this.textEditRestore.Location = new System.Drawing.Point(75, 211);
            this.textEditRestore.Name = "textEditRestore";
            this.textEditRestore.Size = new System.Drawing.Size(227, 20);
            this.textEditRestore.TabIndex = 10;
            // 
            // labelBackupRestore
            // 
            this.labelBackupRestore.Location = new System.Drawing.Point(16, 214);
            this.labelBackupRestore.Name = "labelBackupRestore";
            this.labelBackupRestore.Size = new System.Drawing.Size(53, 13);
            this.labelBackupRestore.TabIndex = 9;
            this.labelBackupRestore.Text = "Backup File";
            // 
            // labelRestore
            // 
            this.labelRestore.Appearance.Options.UseTextOptions = true;
            this.labelRestore.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelRestore.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelRestore.Location = new System.Drawing.Point(75, 33);
            this.labelRestore.Name = "labelRestore";
            this.labelRestore.Size = new System.Drawing.Size(261, 52);
            this.labelRestore.TabIndex = 3;
            this.labelRestore.Text = "To perform a restore operation you must be at the Server machine. Restore operati" +
    "ons can not be performed on machines that are not hosting the database.";
            // 
            // pictureEditRestore
            // 
            this.pictureEditRestore.EditValue = global::Valrovio.VisualFramework.Properties.Resources.data_into;
            this.pictureEditRestore.Location = new System.Drawing.Point(21, 33);
            this.pictureEditRestore.Name = "pictureEditRestore";
            this.pictureEditRestore.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEditRestore.Properties.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.pictureEditRestore.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditRestore.Properties.Appearance.Options.UseForeColor = true;
            this.pictureEditRestore.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditRestore.Size = new System.Drawing.Size(48, 48);
            this.pictureEditRestore.TabIndex = 2;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(136, 367);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 5;
            this.buttonOk.Text = "OK";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(218, 367);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ApplicationIcon = global::Valrovio.VisualFramework.Properties.Resources.data_disk1;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barStatusPanel});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 1;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(398, 0);
            this.ribbonControl1.StatusBar = this.ribbonStatusBar1;
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.ItemLinks.Add(this.barStatusPanel);
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 404);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.ribbonControl1;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(398, 23);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(300, 367);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 9;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Blue";
            // 
            // frmBackupRestore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(398, 427);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.xtraTabControl);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.ribbonStatusBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.SkinName = "Blue";
            this.Name = "frmBackupRestore";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Backup";
            this.Load += new System.EventHandler(this.frmBackupRestore_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabBackup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBackupFile)).EndInit();
            this.groupBackupFile.ResumeLayout(false);
            this.groupBackupFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditForceBackup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBackupFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditBackup.Properties)).EndInit();
            this.xtraTabRestore.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupRestoreFile)).EndInit();
            this.groupRestoreFile.ResumeLayout(false);
            this.groupRestoreFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRestore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditRestore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        #region frmBackupRestore Methods

        /// <summary>
        /// Runs once when the form is shown, and its order matters. It loads the stored path,
        /// classifies the server as local or remote, checks that the database exists, then calls
        /// Check to set the final enabled states.
        /// </summary>
        private void frmBackupRestore_Load(object sender, EventArgs e)
        {
            // When the server value is empty, the server box stays blank. That box is disabled at
            // design time, so it only displays the value.
            if (gl.ServerValue != "")
                textEditServer.Text = gl.ServerValue;

            try
            {
                //CONTROL PERSISTENCE SETUP
                dbcontrolpersistence.addPersistControl("textEditBackupFile", "textEditBackupFile", "");
                // Comes after the text box is registered with addPersistControl, so the stored
                // path can be loaded into it.
                dbcontrolpersistence.getConfiguration();
            }
            catch (Exception exc)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Could not connect to Server. Please make sure your network connection is available and attempt to reconnect.", "Cannot Connect to Server", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                logger.SetPrompt(false, "");
                logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message, LogType.ERROR, EventType.ALERT);
                // Returning here skips the local test, the existence check and Check. The controls
                // keep their design-time states, and bDatabaseExists stays false.
                return;
            }

            // These two text checks set the button states first, but Check below overwrites
            // buttonPerformBackup and buttonRestore whenever the database exists. The empty-path
            // guards in the click handlers are what finally stop an empty path.
            CheckBackupText();
            CheckRestoreText();

            // The comparison trims and lowercases both sides, so " LOCALHOST " counts as local.
            // Any other name or address, such as a fully qualified host name for this same
            // machine, counts as remote.
            if (gl.ServerValue.Trim().ToLower() == Environment.MachineName.Trim().ToLower() || gl.ServerValue.Trim().ToLower() == "localhost" || gl.ServerValue.Trim().ToLower() == "127.0.0.1")
            {
                bLocalDatabase = true;
                // On a local server the path can be chosen freely, so the force option and its
                // warning are hidden.
                checkEditForceBackup.Visible = false;
                labelBackupWarning.Visible = false;
            }
            else
            {
                bLocalDatabase = false;
                checkEditForceBackup.Visible = true;
                labelBackupWarning.Visible = true;

            }
            // Connects to master rather than the target database, so the existence check can run
            // even when the target is missing.
            DBMaintenance m = new DBMaintenance(gl.SqlConnection(gl.ServerValue, gl.PortValue, 60, gl["DB.INSTANCENAME"], "master"));
            try
            {
                bDatabaseExists = m.DatabaseExists(gl["DB.DATABASE"]);
            }
            catch (Exception exc)
            {
                // A failed check is treated as a missing database, so Check disables the inputs
                // and the form stays inert.
                logger.SetPrompt(true, "Unable to check if database exists on remote server [" + gl.ServerValue + "].");
                logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message, LogType.ERROR);
                bDatabaseExists = false;
                Check();
                return;
            }
            Check();
        }

        /// <summary>
        /// Derives enabled states from bDatabaseExists, bLocalDatabase and the force checkbox. It
        /// runs from Load and on every checkbox change. The first block handles the backup path,
        /// and the second block then overrides the chooser and restore controls by locality.
        /// </summary>
        private void Check()
        {
            try
            {
                // This early return leaves buttonChooseRestore as it was, so it keeps its previous
                // or design-time state.
                if (bDatabaseExists == false)
                {
                    textEditBackupFile.Enabled = false;
                    buttonPerformBackup.Enabled = false;
                    textEditRestore.Enabled = false;
                    textEditServer.Enabled = false;
                    buttonRestore.Enabled = false;
                    buttonChooseBackup.Enabled = false;
                    checkEditForceBackup.Enabled = false;
                    return;
                }
                else if (bLocalDatabase)
                {
                    buttonPerformBackup.Enabled = true;
                    buttonChooseBackup.Enabled = true;
                    textEditBackupFile.Enabled = true;
                }
                else if (checkEditForceBackup.Checked == true)
                {
                    buttonPerformBackup.Enabled = true;
                    buttonChooseBackup.Enabled = true;
                    textEditBackupFile.Enabled = true;
                }
                else if (checkEditForceBackup.Checked == false)
                {
                    buttonPerformBackup.Enabled = true;
                    buttonChooseBackup.Enabled = false;
                    textEditBackupFile.Enabled = false;
                }

                // This block overrides buttonChooseBackup from the first block. For example, a
                // remote server with force checked ends with the path box enabled but "..."
                // disabled, so the path must be typed.
                if (bLocalDatabase)
                {
                    buttonChooseBackup.Enabled = true;
                    buttonChooseRestore.Enabled = true;
                    buttonRestore.Enabled = true;
                    textEditRestore.Enabled = true;
                }
                else
                {
                    // Restore is allowed only when the server is this machine; the restore tab's
                    // label tells the user the same.
                    buttonChooseBackup.Enabled = false;
                    buttonChooseRestore.Enabled = false;
                    buttonRestore.Enabled = false;
                    textEditRestore.Enabled = false;
                }
            }
            catch (Exception exc)
            {
                logger.SetPrompt(true, "");
                logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message, LogType.ERROR, EventType.ALERT);
            }
        }

        #region ProgressBar Methods

        /// <summary>
        /// Resets the bar to 0 and starts the timer, whose ticks advance the bar.
        /// </summary>
        private void StartProgress()
        {
            try
            {
                barProgressBar.Visible = true;
                barProgressBar.Value = 0;
                timerProgress.Start();
            }
            catch (Exception exc)
            {
                logger.SetPrompt(true, "");
                logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message, LogType.ERROR, EventType.ALERT);
            }
        }

        /// <summary>
        /// Every caller in this form passes true, so the bar is hidden after each operation. The
        /// value is reset either way.
        /// </summary>
        private void StopProgress(bool hide)
        {
            try
            {
                if (hide)
                    barProgressBar.Visible = false;

                timerProgress.Stop();
                barProgressBar.Value = 0;
            }
            catch (Exception exc)
            {
                logger.SetPrompt(true, "");
                logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message, LogType.ERROR, EventType.ALERT);
            }
        }

        /// <summary>
        /// Wraps at 100, then adds 10. A value of 100 resets to 0 and becomes 10, so the bar cycles
        /// 10, 20 … 100, 10 instead of stopping when full.
        /// </summary>
        private void timerProgress_Tick(object sender, System.EventArgs e)
        {
            try
            {
                if (barProgressBar.Value >= 100)
                    barProgressBar.Value = 0;

                barProgressBar.Increment(10);
            }
            catch (Exception exc)
            {
                logger.SetPrompt(true, "");
                logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message, LogType.ERROR, EventType.ALERT);
            }
        }

        #endregion

        #region Events

        private void txtBackup_TextChanged(object sender, EventArgs e)
        {
            CheckBackupText();
        }

        /// <summary>
        /// Checks for an exactly empty string, so a path made only of spaces still enables the
        /// button. The Trim check in buttonPerformBackup_Click catches that case.
        /// </summary>
        private void CheckBackupText()
        {
            try
            {
                if (textEditBackupFile.Text == "")
                    buttonPerformBackup.Enabled = false;
                else
                    buttonPerformBackup.Enabled = true;
            }
            catch (Exception exc)
            {
                logger.SetPrompt(true, "");
                logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message, LogType.ERROR, EventType.ALERT);
            }
        }

        /// <summary>
        /// Uses the same exact-empty rule as CheckBackupText; buttonRestore_Click trims before its
        /// own check.
        /// </summary>
        private void CheckRestoreText()
        {
            try
            {
                if (textEditRestore.Text == "")
                    buttonRestore.Enabled = false;
                else
                    buttonRestore.Enabled = true;
            }
            catch (Exception exc)
            {
                logger.SetPrompt(true, "");
                logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message, LogType.ERROR, EventType.ALERT);
            }
        }

        private void txtRestore_TextChanged(object sender, EventArgs e)
        {
            CheckRestoreText();
        }

        /// <summary>
        /// Passing the form as owner keeps the dialog modal to it. Cancelling leaves the current
        /// path unchanged.
        /// </summary>
        private void buttonChooseBackup_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (saveFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    textEditBackupFile.Text = saveFileDialog.FileName;
            }
            catch (Exception exc)
            {
                logger.SetPrompt(true, "");
                logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message, LogType.ERROR, EventType.ALERT);
            }
        }

        /// <summary>
        /// Validates the path and server, then backs up through master and reports the outcome in
        /// the status panel. The call blocks until the backup finishes or throws.
        /// </summary>
        private void buttonPerformBackup_Click(object sender, System.EventArgs e)
        {

            // A blank or all-space path stops here before any connection is made.
            if (textEditBackupFile.Text.Trim() == "")
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("You must enter a valid path to perform the backup operation.", "Invalid path", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            try
            {

                // An empty server value stops the backup with only a status message; no progress
                // bar is shown and nothing is logged.
                if (gl.ServerValue == "")
                {

                    barStatusPanel.Caption = "Make sure server configuration is set properly prior to performing backup";
                    return;

                }

                barStatusPanel.Caption = "Backing up database '" + gl["DB.DATABASE"] + "' on '" + gl.ServerValue + "' ....";
                StartProgress();
                // The path is passed exactly as typed, without trimming. The warning label
                // describes it as a path on the server.
                new BackupDatabase().Backup(gl.SqlConnection(gl.ServerValue, gl.PortValue, 30, gl["DB.INSTANCENAME"], "master"), textEditBackupFile.Text, gl["DB.DATABASE"], gl["DB.PWD"]);
                StopProgress(true);
                barStatusPanel.Caption = "Successfully backed up '" + gl["DB.DATABASE"] + "' database on '" + gl.ServerValue + "' ....";
            }

            catch (Exception exc)
            {
                // Hides the progress bar before logging, so a failure does not leave it showing.
                StopProgress(true);
                barStatusPanel.Caption = "Failed to back up database '" + gl["DB.DATABASE"] + "' on '" + gl.ServerValue + "' ....";
                logger.SetPrompt(true, "Unable to perform backup. Make sure you check the server backup path is correct.");
                logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message, LogType.ERROR);
            }
        }

        /// <summary>
        /// Saves the stored values, including the backup path, before closing. The form closes even
        /// if the save fails, and that failure is only logged.
        /// </summary>
        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                dbcontrolpersistence.saveConfiguration();
            }
            catch (Exception exc)
            {
                logger.SetPrompt(true, "");
                logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message, LogType.ERROR, EventType.ALERT);
            }
            Close();
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            // Closes without calling saveConfiguration, so changes to the path are not saved.
            Close();
        }

        private void buttonChooseRestore_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Overwrites the design-time "*.*" pattern on each open; FilterIndex 2 preselects
                // the Backup File filter.
                openFileDialog.FileName = "*.bak";
                if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    textEditRestore.Text = openFileDialog.FileName;
            }
            catch (Exception exc)
            {
                logger.SetPrompt(true, "");
                logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message, LogType.ERROR, EventType.ALERT);
            }
        }

        /// <summary>
        /// Restore requires several confirmations: the path guard, an exit warning, an overwrite
        /// confirmation, and, if connections are open, consent to end them. Declining any of them
        /// returns before the database changes.
        /// </summary>
        private void buttonRestore_Click(object sender, System.EventArgs e)
        {
       
            if (textEditRestore.Text.Trim() == "")
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("You must enter a valid path to perform the restore operation.", "Invalid path", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // A No answer skips everything below, so no connection is opened.
            if (MessageBox.Show(
                this,
                "The application will exit after the restore function is completed.  Would you like to continue?",
                gl["APP.TITLE"],
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning
                ) == DialogResult.Yes)
            {

                // Connection management goes through master on localhost, while the restore call
                // uses gl.ServerValue. Check enables restore only when that value names this
                // machine, so both target the same host.
                DBMaintenance m = new DBMaintenance(gl.SqlConnection("localhost", "0", 60, gl["DB.INSTANCENAME"], "master"));
                try
                {
                    // Given the blank-path guard above, this branch is only reached when EditValue
                    // holds non-empty text.
                    if (textEditRestore.EditValue.ToString() == "")
                    {
                        MessageBox.Show("Please choose a restore file prior to performing restore", gl["APP.TITLE"]);
                        return;
                    }
                    else
                    {
                        // An empty server value ends the restore with a status message, before any
                        // connection check.
                        if (gl.ServerValue == "")
                        {
                            barStatusPanel.Caption = "Make sure server configuration is set properly prior to performing restore.";
                            return;
                        }
                    }

                    if (MessageBox.Show("Are you sure you would like to overwrite the database?", gl["APP.TITLE"], MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        // For example, a count of 3 shows the prompt with "3 connection(s)". Yes
                        // ends those processes and takes the database offline; No returns with the
                        // database untouched.
                        int c = m.GetConnectedProcessCount(gl["DB.DATABASE"]);
                        if (c > 0)
                        {
                            if (MessageBox.Show("There are " + c + " connection(s) open to the database. The number of connections does not necessarily reflect the number of computers connected to the database as each computer may make one or more connections.\nWould you like to forcefully disable all connections and continue restoring the database?", gl["APP.TITLE"], MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                m.KillProcesses(gl["DB.DATABASE"]);
                                // Taken offline only after the processes are ended. The catch
                                // below tries to bring the database back online if a later step
                                // fails.
                                m.TakeOffline(gl["DB.DATABASE"]);
                            }
                            else
                            {
                                return;
                            }
                        }

                        barStatusPanel.Caption = "Restoring database '" + gl["DB.DATABASE"] + "' on '" + gl.ServerValue + "'....";
                        StartProgress();
                        // Runs as a single blocking call. Success leads straight to the
                        // information box and Application.Exit, so the form never returns to
                        // normal use.
                        new RestoreDatabase().Restore(gl.SqlConnection(gl.ServerValue, gl.PortValue, 30, gl["DB.INSTANCENAME"], "master"), textEditRestore.Text, gl["DB.DATABASE"], gl["DB.PWD"]);
                        StopProgress(true);
                        barStatusPanel.Caption = "Restored database '" + gl["DB.DATABASE"] + "' on '" + gl.ServerValue + "'....";

                        MessageBox.Show(this, "Database was restored successfully.  The application will now close.", gl["APP.TITLE"], MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // Exits the whole application, not just this form.
                        Application.Exit();
                    }
                }
                catch (Exception exc)
                {
                    // PutOnline is attempted on any failure in the try block, including failures
                    // before TakeOffline ran, such as in GetConnectedProcessCount.
                    barStatusPanel.Caption = "Failed to restore database '" + gl["DB.DATABASE"] + "' on '" + gl.ServerValue + "'....";
                    logger.SetPrompt(true, "Unable to perform restore. Placing database back online.");
                    logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message, LogType.ERROR);
                    // The nested try keeps a PutOnline failure from escaping the click handler;
                    // that failure gets its own log entry.
                    try
                    {
                        m.PutOnline(gl["DB.DATABASE"]);
                    }
                    catch (Exception x)
                    {
                        logger.SetPrompt(true, "Unable to put database back online.");
                        logger.Send(x.Source + "\n" + x.StackTrace + "\n" + x.Message, LogType.ERROR);
                    }
                }
            }
            else
                return;

        }

        private void checkEditForceBackup_CheckedChanged(object sender, EventArgs e)
        {
            // Re-evaluates the backup controls whenever the force option is toggled.
            Check();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the table of contents first, then the BackupRestore.htm topic in the same
                // help namespace.
                Help.ShowHelp(this, gl.HelpProvider.HelpNamespace, HelpNavigator.TableOfContents);
                Help.ShowHelp(this, gl.HelpProvider.HelpNamespace, HelpNavigator.Topic, "BackupRestore.htm");
            }
            catch (Exception exc)
            {
                logger.SetPrompt(false, "");
                logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message, LogType.ERROR);
            }
        }

        #endregion

        #endregion
    }
}
