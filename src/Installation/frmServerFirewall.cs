/*
 * A DevExpress wizard form that helps set up connections to a server. It asks whether the server
 * serves one or multiple locations and which firewall is in use, then either opens Windows
 * firewall rules through WindowsFirewall, shows port numbers for a third-party firewall, or shows
 * the public IP and TCP port for router setup. The Wizard control holds the pages in a fixed
 * order. The CloseFromNext and CloseFromBack handlers override that order by setting e.Page from
 * the selected indices of radioLocal and radioGroupFirewallType. The port found on Load is kept in
 * m_TCPport and reused by later pages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.IO;
using Microsoft.Win32;
using Valrovio.Framework.Configuration;
using Valrovio.Framework.Security;

namespace Valrovio.VisualFramework.Installation
{
    public partial class frmServerFirewall : DevExpress.XtraEditors.XtraForm
    {
        private Label label4;
        private Label label5;
        private DevExpress.XtraEditors.TextEdit textPassword;
        private Label label6;
        private DevExpress.XtraEditors.TextEdit textUserName;
        private Label label7;
        private Valrovio.VisualFramework.Controls.Wizard.Wizard wizard1;
        private Valrovio.VisualFramework.Controls.Wizard.WizardPage wizardPage1;
        private Valrovio.VisualFramework.Controls.Wizard.InfoContainer infoContainer1;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private Label label8;
        private DevExpress.XtraEditors.LabelControl labelHeader1;
        private Label label9;
        private Label label10;
        private Label label14;
        private PictureBox pictureBox2;
        private PictureBox pictureBox7;
        private PictureBox pictureBox3;
        private Label label11;
        private Controls.Wizard.WizardPage wizardOneOrMultiple;
        private Controls.Wizard.Header header1;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.RadioGroup radioLocal;
        private Controls.Wizard.WizardPage wizardPageOpenManually;
        private Controls.Wizard.Header header8;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupResult;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private Controls.Wizard.WizardPage wizardPageFirewallType;
        private Controls.Wizard.Header header2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.RadioGroup radioGroupFirewallType;
        private Controls.Wizard.WizardPage wizardPageThirdParty;
        private Controls.Wizard.Header header3;
        private Label label2;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.TextEdit txtUDPPort;
        private DevExpress.XtraEditors.TextEdit txtPortNumber;
        private Label label3;
        private Label label1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.MemoEdit txtResults;
        private DevExpress.XtraEditors.SimpleButton cmdOpenFirewallPorts;
        private Controls.Wizard.WizardPage wizardPagePublicIp;
        private Controls.Wizard.Header header4;
        private Label lblDescription;
        private Label label12;
        private DevExpress.XtraEditors.TextEdit txtPublicIP;
        private DevExpress.XtraEditors.CheckEdit checkLoggedInAsAdministrator;
        private DevExpress.XtraEditors.ComboBoxEdit comboDomain;
        private DevExpress.XtraEditors.TextEdit txtTCPport;
        private Label label13;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Port string returned by DBInstallation.GetSQLServerPortNumber during Load. It is null or
        /// empty when no port was found. Load copies it into txtPortNumber only when it is
        /// non-empty, and the public IP page copies it into txtTCPport every time that page is
        /// shown.
        /// </summary>
        private string m_TCPport;
        private Controls.Wizard.WizardPage wizardPageFinish;
        private RegistryKey regkey;
        private Controls.Wizard.InfoContainer infoContainer2;
        private DevExpress.XtraEditors.LabelControl labelHeader2;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private PictureBox pictureBox1;
        private Label label15;
        private PictureBox pictureBox4;
        private Label label16;
        private Label label17;
        private PictureBox pictureBox5;
        private Label label18;
        private Valrovio.VisualFramework.Controls.Wizard.WizardPage m_PreviousPage;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private PictureBox pictureBox6;
        private PictureBox pictureBox8;
        /// <summary>
        /// Configuration source; the constructor reads its "APP.NAME" entry to fill in the page
        /// titles.
        /// </summary>
        IGlobalConfiguration gl;

        /// <summary>
        /// The designer texts contain a {0} placeholder, so this formatting must run after
        /// InitializeComponent has created the controls. For example, with APP.NAME "Demo",
        /// "Welcome to the {0} Server Connectivity Wizard" becomes "Welcome to the Demo Server
        /// Connectivity Wizard".
        /// </summary>
        public frmServerFirewall(IGlobalConfiguration globalconfiguration)
        {
            InitializeComponent();
            gl = globalconfiguration;
            labelHeader1.Text = String.Format(labelHeader1.Text, gl["APP.NAME"]);
            labelHeader2.Text = String.Format(labelHeader2.Text, gl["APP.NAME"]);
            infoContainer1.PageTitle = String.Format(infoContainer1.PageTitle, gl["APP.NAME"]);
            infoContainer2.PageTitle = String.Format(infoContainer2.PageTitle, gl["APP.NAME"]);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmServerFirewall));
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel();
            this.wizard1 = new Valrovio.VisualFramework.Controls.Wizard.Wizard();
            this.wizardPageOpenManually = new Valrovio.VisualFramework.Controls.Wizard.WizardPage();
            this.groupResult = new DevExpress.XtraEditors.GroupControl();
            this.txtResults = new DevExpress.XtraEditors.MemoEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.checkLoggedInAsAdministrator = new DevExpress.XtraEditors.CheckEdit();
            this.comboDomain = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmdOpenFirewallPorts = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textUserName = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.textPassword = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.header8 = new Valrovio.VisualFramework.Controls.Wizard.Header();
            this.wizardPageThirdParty = new Valrovio.VisualFramework.Controls.Wizard.WizardPage();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new System.Windows.Forms.Label();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.txtUDPPort = new DevExpress.XtraEditors.TextEdit();
            this.txtPortNumber = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.header3 = new Valrovio.VisualFramework.Controls.Wizard.Header();
            this.wizardPageFirewallType = new Valrovio.VisualFramework.Controls.Wizard.WizardPage();
            this.label12 = new System.Windows.Forms.Label();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroupFirewallType = new DevExpress.XtraEditors.RadioGroup();
            this.header2 = new Valrovio.VisualFramework.Controls.Wizard.Header();
            this.wizardOneOrMultiple = new Valrovio.VisualFramework.Controls.Wizard.WizardPage();
            this.header1 = new Valrovio.VisualFramework.Controls.Wizard.Header();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.radioLocal = new DevExpress.XtraEditors.RadioGroup();
            this.wizardPage1 = new Valrovio.VisualFramework.Controls.Wizard.WizardPage();
            this.infoContainer1 = new Valrovio.VisualFramework.Controls.Wizard.InfoContainer();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label16 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label15 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.labelHeader1 = new DevExpress.XtraEditors.LabelControl();
            this.label14 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.wizardPageFinish = new Valrovio.VisualFramework.Controls.Wizard.WizardPage();
            this.infoContainer2 = new Valrovio.VisualFramework.Controls.Wizard.InfoContainer();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelHeader2 = new DevExpress.XtraEditors.LabelControl();
            this.wizardPagePublicIp = new Valrovio.VisualFramework.Controls.Wizard.WizardPage();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtTCPport = new DevExpress.XtraEditors.TextEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.txtPublicIP = new DevExpress.XtraEditors.TextEdit();
            this.lblDescription = new System.Windows.Forms.Label();
            this.header4 = new Valrovio.VisualFramework.Controls.Wizard.Header();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.wizard1.SuspendLayout();
            this.wizardPageOpenManually.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupResult)).BeginInit();
            this.groupResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtResults.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkLoggedInAsAdministrator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDomain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPassword.Properties)).BeginInit();
            this.wizardPageThirdParty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUDPPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPortNumber.Properties)).BeginInit();
            this.wizardPageFirewallType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupFirewallType.Properties)).BeginInit();
            this.wizardOneOrMultiple.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioLocal.Properties)).BeginInit();
            this.wizardPage1.SuspendLayout();
            this.infoContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.wizardPageFinish.SuspendLayout();
            this.infoContainer2.SuspendLayout();
            this.wizardPagePublicIp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTCPport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPublicIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.SuspendLayout();
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Blue";
            // 
            // wizard1
            // 
            this.wizard1.Controls.Add(this.wizardPageOpenManually);
            this.wizard1.Controls.Add(this.wizardPageThirdParty);
            this.wizard1.Controls.Add(this.wizardPageFirewallType);
            this.wizard1.Controls.Add(this.wizardOneOrMultiple);
            this.wizard1.Controls.Add(this.wizardPage1);
            this.wizard1.Controls.Add(this.wizardPageFinish);
            this.wizard1.Controls.Add(this.wizardPagePublicIp);
            this.wizard1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wizard1.Location = new System.Drawing.Point(0, 0);
            this.wizard1.Name = "wizard1";
            this.wizard1.Pages.AddRange(new Valrovio.VisualFramework.Controls.Wizard.WizardPage[] {
            this.wizardPage1,
            this.wizardOneOrMultiple,
            this.wizardPageFirewallType,
            this.wizardPageThirdParty,
            this.wizardPageOpenManually,
            this.wizardPagePublicIp,
            this.wizardPageFinish});
            this.wizard1.Size = new System.Drawing.Size(622, 432);
            this.wizard1.TabIndex = 19;
            // 
            // wizardPageOpenManually
            // 
            this.wizardPageOpenManually.Controls.Add(this.groupResult);
            this.wizardPageOpenManually.Controls.Add(this.groupControl1);
            this.wizardPageOpenManually.Controls.Add(this.label4);
            this.wizardPageOpenManually.Controls.Add(this.header8);
            this.wizardPageOpenManually.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageOpenManually.IsFinishPage = false;
            this.wizardPageOpenManually.Location = new System.Drawing.Point(0, 0);
            this.wizardPageOpenManually.Name = "wizardPageOpenManually";
            this.wizardPageOpenManually.Size = new System.Drawing.Size(622, 384);
            this.wizardPageOpenManually.TabIndex = 3;
            this.wizardPageOpenManually.CloseFromBack += new Valrovio.VisualFramework.Controls.Wizard.PageEventHandler(this.wizardPageOpenManually_CloseFromBack);
            this.wizardPageOpenManually.CloseFromNext += new Valrovio.VisualFramework.Controls.Wizard.PageEventHandler(this.wizardPageOpenManually_CloseFromNext);
            // 
            // groupResult
            // 
            this.groupResult.Controls.Add(this.txtResults);
            this.groupResult.Location = new System.Drawing.Point(317, 137);
            this.groupResult.Name = "groupResult";
            this.groupResult.Size = new System.Drawing.Size(293, 218);
            this.groupResult.TabIndex = 55;
            this.groupResult.Text = "Firewall Result";
            // 
            // txtResults
            // 
            this.txtResults.Location = new System.Drawing.Point(5, 23);
            this.txtResults.Name = "txtResults";
            this.txtResults.Size = new System.Drawing.Size(283, 190);
            this.txtResults.TabIndex = 56;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.checkLoggedInAsAdministrator);
            this.groupControl1.Controls.Add(this.comboDomain);
            this.groupControl1.Controls.Add(this.cmdOpenFirewallPorts);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.textUserName);
            this.groupControl1.Controls.Add(this.label6);
            this.groupControl1.Controls.Add(this.textPassword);
            this.groupControl1.Controls.Add(this.label7);
            this.groupControl1.Controls.Add(this.label5);
            this.groupControl1.Location = new System.Drawing.Point(15, 137);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(295, 218);
            this.groupControl1.TabIndex = 54;
            this.groupControl1.Text = "Automatically Open Ports Necessary For Application";
            // 
            // checkLoggedInAsAdministrator
            // 
            this.checkLoggedInAsAdministrator.EditValue = true;
            this.checkLoggedInAsAdministrator.Location = new System.Drawing.Point(5, 142);
            this.checkLoggedInAsAdministrator.Name = "checkLoggedInAsAdministrator";
            this.checkLoggedInAsAdministrator.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.checkLoggedInAsAdministrator.Properties.Appearance.Options.UseFont = true;
            this.checkLoggedInAsAdministrator.Properties.AutoHeight = false;
            this.checkLoggedInAsAdministrator.Properties.Caption = "I am already logged in as an administrator (UAC is off)";
            this.checkLoggedInAsAdministrator.Size = new System.Drawing.Size(285, 19);
            this.checkLoggedInAsAdministrator.TabIndex = 20;
            this.checkLoggedInAsAdministrator.CheckedChanged += new System.EventHandler(this.checkLoggedInAsAdministrator_CheckedChanged);
            // 
            // comboDomain
            // 
            this.comboDomain.Location = new System.Drawing.Point(83, 118);
            this.comboDomain.Name = "comboDomain";
            this.comboDomain.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboDomain.Size = new System.Drawing.Size(150, 20);
            this.comboDomain.TabIndex = 19;
            this.comboDomain.SelectedIndexChanged += new System.EventHandler(this.comboDomain_SelectedIndexChanged);
            // 
            // cmdOpenFirewallPorts
            // 
            this.cmdOpenFirewallPorts.Location = new System.Drawing.Point(84, 180);
            this.cmdOpenFirewallPorts.Name = "cmdOpenFirewallPorts";
            this.cmdOpenFirewallPorts.Size = new System.Drawing.Size(162, 23);
            this.cmdOpenFirewallPorts.TabIndex = 18;
            this.cmdOpenFirewallPorts.Text = "Open Application Firewall Ports";
            this.cmdOpenFirewallPorts.Click += new System.EventHandler(this.cmdOpenFirewallPorts_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.Location = new System.Drawing.Point(15, 26);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(275, 26);
            this.labelControl2.TabIndex = 17;
            this.labelControl2.Text = "Use the login fields below  if you are currently not logged in with administrator" +
                " privileges.";
            // 
            // textUserName
            // 
            this.textUserName.Enabled = false;
            this.textUserName.Location = new System.Drawing.Point(84, 62);
            this.textUserName.Name = "textUserName";
            this.textUserName.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.textUserName.Properties.Appearance.Options.UseBackColor = true;
            this.textUserName.Size = new System.Drawing.Size(149, 20);
            this.textUserName.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Enabled = false;
            this.label6.Location = new System.Drawing.Point(12, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 18);
            this.label6.TabIndex = 12;
            this.label6.Text = "Username:";
            // 
            // textPassword
            // 
            this.textPassword.Enabled = false;
            this.textPassword.Location = new System.Drawing.Point(84, 90);
            this.textPassword.Name = "textPassword";
            this.textPassword.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.textPassword.Properties.Appearance.Options.UseBackColor = true;
            this.textPassword.Properties.PasswordChar = '*';
            this.textPassword.Size = new System.Drawing.Size(149, 20);
            this.textPassword.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Enabled = false;
            this.label7.Location = new System.Drawing.Point(12, 121);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(64, 18);
            this.label7.TabIndex = 13;
            this.label7.Text = "Domain:";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Enabled = false;
            this.label5.Location = new System.Drawing.Point(12, 93);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 18);
            this.label5.TabIndex = 10;
            this.label5.Text = "Password:";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(12, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(607, 56);
            this.label4.TabIndex = 7;
            this.label4.Text = resources.GetString("label4.Text");
            // 
            // header8
            // 
            this.header8.BackColor = System.Drawing.SystemColors.Control;
            this.header8.CausesValidation = false;
            this.header8.Description = "This page allows you to open server firewall ports necessary for client computers" +
                " to access this computers data. It will not open all ports but only those neces" +
                "sary for this application to run.";
            this.header8.Image = global::Valrovio.VisualFramework.Properties.Resources.firewall_ok;
            this.header8.Location = new System.Drawing.Point(0, 0);
            this.header8.Name = "header8";
            this.header8.Size = new System.Drawing.Size(622, 64);
            this.header8.TabIndex = 53;
            this.header8.Title = "Automatically Open Windows Firewall Ports";
            // 
            // wizardPageThirdParty
            // 
            this.wizardPageThirdParty.Controls.Add(this.labelControl4);
            this.wizardPageThirdParty.Controls.Add(this.label2);
            this.wizardPageThirdParty.Controls.Add(this.groupControl2);
            this.wizardPageThirdParty.Controls.Add(this.header3);
            this.wizardPageThirdParty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageThirdParty.IsFinishPage = false;
            this.wizardPageThirdParty.Location = new System.Drawing.Point(0, 0);
            this.wizardPageThirdParty.Name = "wizardPageThirdParty";
            this.wizardPageThirdParty.Size = new System.Drawing.Size(622, 384);
            this.wizardPageThirdParty.TabIndex = 5;
            this.wizardPageThirdParty.CloseFromBack += new Valrovio.VisualFramework.Controls.Wizard.PageEventHandler(this.wizardPageThirdParty_CloseFromBack);
            this.wizardPageThirdParty.CloseFromNext += new Valrovio.VisualFramework.Controls.Wizard.PageEventHandler(this.wizardPageThirdParty_CloseFromNext);
            // 
            // labelControl4
            // 
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl4.Location = new System.Drawing.Point(15, 343);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(604, 26);
            this.labelControl4.TabIndex = 60;
            this.labelControl4.Text = "Before clicking \'Next\', if you are not the one who has set the router configurati" +
                "on on your machine you may want to write down the information for reference by " +
                "your system administrator.";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(12, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(607, 46);
            this.label2.TabIndex = 58;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.txtUDPPort);
            this.groupControl2.Controls.Add(this.txtPortNumber);
            this.groupControl2.Controls.Add(this.label3);
            this.groupControl2.Controls.Add(this.label1);
            this.groupControl2.Location = new System.Drawing.Point(15, 141);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(293, 85);
            this.groupControl2.TabIndex = 57;
            this.groupControl2.Text = "Manual Firewall Port Information (third party eg. McAfee)";
            // 
            // txtUDPPort
            // 
            this.txtUDPPort.EditValue = "1434";
            this.txtUDPPort.Location = new System.Drawing.Point(77, 49);
            this.txtUDPPort.Name = "txtUDPPort";
            this.txtUDPPort.Size = new System.Drawing.Size(112, 20);
            this.txtUDPPort.TabIndex = 5;
            // 
            // txtPortNumber
            // 
            this.txtPortNumber.Location = new System.Drawing.Point(77, 23);
            this.txtPortNumber.Name = "txtPortNumber";
            this.txtPortNumber.Size = new System.Drawing.Size(112, 20);
            this.txtPortNumber.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(7, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 17);
            this.label3.TabIndex = 6;
            this.label3.Text = "UDP Port:";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(7, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "TCP Port:";
            // 
            // header3
            // 
            this.header3.BackColor = System.Drawing.SystemColors.Control;
            this.header3.CausesValidation = false;
            this.header3.Description = "This page supplies users with the information necessary to configure third party" +
                " firewalls such as \'Norton\', \'McAfee\', \'Symantec\', or \'AVG\'.";
            this.header3.Image = global::Valrovio.VisualFramework.Properties.Resources.firewall_ok;
            this.header3.Location = new System.Drawing.Point(0, 1);
            this.header3.Name = "header3";
            this.header3.Size = new System.Drawing.Size(622, 64);
            this.header3.TabIndex = 59;
            this.header3.Title = "Information to Open Third Party Firewall Ports Manually";
            // 
            // wizardPageFirewallType
            // 
            this.wizardPageFirewallType.Controls.Add(this.label12);
            this.wizardPageFirewallType.Controls.Add(this.labelControl3);
            this.wizardPageFirewallType.Controls.Add(this.radioGroupFirewallType);
            this.wizardPageFirewallType.Controls.Add(this.header2);
            this.wizardPageFirewallType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageFirewallType.IsFinishPage = false;
            this.wizardPageFirewallType.Location = new System.Drawing.Point(0, 0);
            this.wizardPageFirewallType.Name = "wizardPageFirewallType";
            this.wizardPageFirewallType.Size = new System.Drawing.Size(622, 384);
            this.wizardPageFirewallType.TabIndex = 4;
            this.wizardPageFirewallType.CloseFromBack += new Valrovio.VisualFramework.Controls.Wizard.PageEventHandler(this.wizardPageFirewallType_CloseFromBack);
            this.wizardPageFirewallType.CloseFromNext += new Valrovio.VisualFramework.Controls.Wizard.PageEventHandler(this.wizardPageFirewallType_CloseFromNext);
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(15, 83);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(607, 26);
            this.label12.TabIndex = 60;
            this.label12.Text = "Choose one of the following options:";
            // 
            // labelControl3
            // 
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.Location = new System.Drawing.Point(18, 83);
            this.labelControl3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(592, 0);
            this.labelControl3.TabIndex = 58;
            // 
            // radioGroupFirewallType
            // 
            this.radioGroupFirewallType.EditValue = true;
            this.radioGroupFirewallType.Location = new System.Drawing.Point(18, 112);
            this.radioGroupFirewallType.Name = "radioGroupFirewallType";
            this.radioGroupFirewallType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupFirewallType.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupFirewallType.Properties.Appearance.Options.UseTextOptions = true;
            this.radioGroupFirewallType.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.radioGroupFirewallType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "I am using a Windows firewall."),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "I am using a third party firewall such as McAfee, Symantec, Norton, or AVG."),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "I do not have a firewall configured/installed or it is turned off."),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("notsure", "I am not sure please take me on the safest route.")});
            this.radioGroupFirewallType.Size = new System.Drawing.Size(569, 112);
            this.radioGroupFirewallType.TabIndex = 57;
            // 
            // header2
            // 
            this.header2.BackColor = System.Drawing.SystemColors.Control;
            this.header2.CausesValidation = false;
            this.header2.Description = "This page allows users to choose the type of firewall they are using to better d" +
                "irect the wizard.";
            this.header2.Image = global::Valrovio.VisualFramework.Properties.Resources.firewall_ok;
            this.header2.Location = new System.Drawing.Point(0, 1);
            this.header2.Name = "header2";
            this.header2.Size = new System.Drawing.Size(622, 64);
            this.header2.TabIndex = 59;
            this.header2.Title = "Firewall Type";
            // 
            // wizardOneOrMultiple
            // 
            this.wizardOneOrMultiple.Controls.Add(this.header1);
            this.wizardOneOrMultiple.Controls.Add(this.labelControl23);
            this.wizardOneOrMultiple.Controls.Add(this.radioLocal);
            this.wizardOneOrMultiple.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardOneOrMultiple.IsFinishPage = false;
            this.wizardOneOrMultiple.Location = new System.Drawing.Point(0, 0);
            this.wizardOneOrMultiple.Name = "wizardOneOrMultiple";
            this.wizardOneOrMultiple.Size = new System.Drawing.Size(622, 384);
            this.wizardOneOrMultiple.TabIndex = 2;
            // 
            // header1
            // 
            this.header1.BackColor = System.Drawing.SystemColors.Control;
            this.header1.CausesValidation = false;
            this.header1.Description = "This page allows users to choose the type of remote server accessibility.";
            this.header1.Image = global::Valrovio.VisualFramework.Properties.Resources.clients;
            this.header1.Location = new System.Drawing.Point(0, 0);
            this.header1.Name = "header1";
            this.header1.Size = new System.Drawing.Size(622, 64);
            this.header1.TabIndex = 56;
            this.header1.Title = "Server Accessibility";
            // 
            // labelControl23
            // 
            this.labelControl23.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl23.Location = new System.Drawing.Point(11, 113);
            this.labelControl23.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(592, 13);
            this.labelControl23.TabIndex = 55;
            this.labelControl23.Text = "Choose one of the following options:";
            // 
            // radioLocal
            // 
            this.radioLocal.EditValue = true;
            this.radioLocal.Location = new System.Drawing.Point(15, 154);
            this.radioLocal.Name = "radioLocal";
            this.radioLocal.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioLocal.Properties.Appearance.Options.UseBackColor = true;
            this.radioLocal.Properties.Appearance.Options.UseTextOptions = true;
            this.radioLocal.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.radioLocal.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "One Location - I would like to have access to the server by local computers."),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Multiple Locations - I would like to have access to the server by local and intern" +
                    "et computers.")});
            this.radioLocal.Size = new System.Drawing.Size(569, 81);
            this.radioLocal.TabIndex = 54;
            // 
            // wizardPage1
            // 
            this.wizardPage1.Controls.Add(this.infoContainer1);
            this.wizardPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPage1.IsFinishPage = false;
            this.wizardPage1.Location = new System.Drawing.Point(0, 0);
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.Size = new System.Drawing.Size(622, 384);
            this.wizardPage1.TabIndex = 1;
            // 
            // infoContainer1
            // 
            this.infoContainer1.BackColor = System.Drawing.Color.White;
            this.infoContainer1.Controls.Add(this.labelControl1);
            this.infoContainer1.Controls.Add(this.pictureBox4);
            this.infoContainer1.Controls.Add(this.label16);
            this.infoContainer1.Controls.Add(this.pictureBox1);
            this.infoContainer1.Controls.Add(this.label15);
            this.infoContainer1.Controls.Add(this.pictureBox3);
            this.infoContainer1.Controls.Add(this.pictureBox2);
            this.infoContainer1.Controls.Add(this.label8);
            this.infoContainer1.Controls.Add(this.label11);
            this.infoContainer1.Controls.Add(this.pictureBox7);
            this.infoContainer1.Controls.Add(this.label9);
            this.infoContainer1.Controls.Add(this.labelHeader1);
            this.infoContainer1.Controls.Add(this.label14);
            this.infoContainer1.Controls.Add(this.label10);
            this.infoContainer1.Image = global::Valrovio.VisualFramework.Properties.Resources.wizard_banner;
            this.infoContainer1.Location = new System.Drawing.Point(0, 0);
            this.infoContainer1.Name = "infoContainer1";
            this.infoContainer1.PageTitle = "Welcome to the {0} Server Connectivity Wizard";
            this.infoContainer1.Size = new System.Drawing.Size(622, 383);
            this.infoContainer1.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(177, 318);
            this.labelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(433, 39);
            this.labelControl1.TabIndex = 72;
            this.labelControl1.Text = "This wizard will only open ports necessary for this application to run. It will n" +
    "ot open other ports on your system. No other applications will be affected or ma" +
    "de insecure.";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::Valrovio.VisualFramework.Properties.Resources.bullet_ball_glass_green;
            this.pictureBox4.Location = new System.Drawing.Point(183, 257);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(16, 16);
            this.pictureBox4.TabIndex = 71;
            this.pictureBox4.TabStop = false;
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label16.Location = new System.Drawing.Point(205, 257);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(411, 16);
            this.label16.TabIndex = 70;
            this.label16.Text = "Obtain Public IP Address and Port Information";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Valrovio.VisualFramework.Properties.Resources.bullet_ball_glass_green;
            this.pictureBox1.Location = new System.Drawing.Point(183, 161);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 69;
            this.pictureBox1.TabStop = false;
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label15.Location = new System.Drawing.Point(205, 161);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(411, 16);
            this.label15.TabIndex = 68;
            this.label15.Text = "Obtain Ports for Opening Third Party Firewalls";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Valrovio.VisualFramework.Properties.Resources.bullet_ball_glass_green;
            this.pictureBox3.Location = new System.Drawing.Point(183, 225);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            this.pictureBox3.TabIndex = 67;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Valrovio.VisualFramework.Properties.Resources.bullet_ball_glass_green;
            this.pictureBox2.Location = new System.Drawing.Point(183, 145);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.TabIndex = 60;
            this.pictureBox2.TabStop = false;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(185, 128);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(414, 17);
            this.label8.TabIndex = 59;
            this.label8.Text = "One location - Local computers have access to the Server";
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label11.Location = new System.Drawing.Point(205, 225);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(411, 16);
            this.label11.TabIndex = 66;
            this.label11.Text = "Open Windows Firewall Ports";
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = global::Valrovio.VisualFramework.Properties.Resources.bullet_ball_glass_green;
            this.pictureBox7.Location = new System.Drawing.Point(183, 241);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(16, 16);
            this.pictureBox7.TabIndex = 65;
            this.pictureBox7.TabStop = false;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label9.Location = new System.Drawing.Point(205, 145);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(411, 16);
            this.label9.TabIndex = 58;
            this.label9.Text = "Open Windows Firewall Ports";
            // 
            // labelHeader1
            // 
            this.labelHeader1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeader1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelHeader1.Location = new System.Drawing.Point(177, 54);
            this.labelHeader1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelHeader1.Name = "labelHeader1";
            this.labelHeader1.Size = new System.Drawing.Size(439, 52);
            this.labelHeader1.TabIndex = 56;
            this.labelHeader1.Text = resources.GetString("labelHeader1.Text");
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(185, 207);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(431, 16);
            this.label14.TabIndex = 50;
            this.label14.Text = "Multiple locations - Local and remote Computers have access to the server";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label10.Location = new System.Drawing.Point(205, 241);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(411, 16);
            this.label10.TabIndex = 54;
            this.label10.Text = "Obtain Ports for Opening Third Party Firewalls";
            // 
            // wizardPageFinish
            // 
            this.wizardPageFinish.Controls.Add(this.infoContainer2);
            this.wizardPageFinish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageFinish.IsFinishPage = false;
            this.wizardPageFinish.Location = new System.Drawing.Point(0, 0);
            this.wizardPageFinish.Name = "wizardPageFinish";
            this.wizardPageFinish.Size = new System.Drawing.Size(622, 384);
            this.wizardPageFinish.TabIndex = 7;
            this.wizardPageFinish.CloseFromBack += new Valrovio.VisualFramework.Controls.Wizard.PageEventHandler(this.wizardPageFinish_CloseFromBack);
            // 
            // infoContainer2
            // 
            this.infoContainer2.BackColor = System.Drawing.Color.White;
            this.infoContainer2.Controls.Add(this.labelControl20);
            this.infoContainer2.Controls.Add(this.labelHeader2);
            this.infoContainer2.Image = global::Valrovio.VisualFramework.Properties.Resources.wizard_banner;
            this.infoContainer2.Location = new System.Drawing.Point(0, 1);
            this.infoContainer2.Name = "infoContainer2";
            this.infoContainer2.PageTitle = "Congratulations, you are now ready to connect to the {0} Server!";
            this.infoContainer2.Size = new System.Drawing.Size(622, 383);
            this.infoContainer2.TabIndex = 1;
            // 
            // labelControl20
            // 
            this.labelControl20.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl20.Location = new System.Drawing.Point(171, 344);
            this.labelControl20.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(439, 13);
            this.labelControl20.TabIndex = 57;
            this.labelControl20.Text = "Click \'Finish\' to exit the wizard.";
            // 
            // labelHeader2
            // 
            this.labelHeader2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelHeader2.Location = new System.Drawing.Point(177, 54);
            this.labelHeader2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelHeader2.Name = "labelHeader2";
            this.labelHeader2.Size = new System.Drawing.Size(439, 39);
            this.labelHeader2.TabIndex = 56;
            this.labelHeader2.Text = resources.GetString("labelHeader2.Text");
            // 
            // wizardPagePublicIp
            // 
            this.wizardPagePublicIp.Controls.Add(this.pictureBox8);
            this.wizardPagePublicIp.Controls.Add(this.pictureBox6);
            this.wizardPagePublicIp.Controls.Add(this.label18);
            this.wizardPagePublicIp.Controls.Add(this.label17);
            this.wizardPagePublicIp.Controls.Add(this.txtTCPport);
            this.wizardPagePublicIp.Controls.Add(this.label13);
            this.wizardPagePublicIp.Controls.Add(this.txtPublicIP);
            this.wizardPagePublicIp.Controls.Add(this.lblDescription);
            this.wizardPagePublicIp.Controls.Add(this.header4);
            this.wizardPagePublicIp.Controls.Add(this.pictureBox5);
            this.wizardPagePublicIp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPagePublicIp.IsFinishPage = false;
            this.wizardPagePublicIp.Location = new System.Drawing.Point(0, 0);
            this.wizardPagePublicIp.Name = "wizardPagePublicIp";
            this.wizardPagePublicIp.Size = new System.Drawing.Size(622, 384);
            this.wizardPagePublicIp.TabIndex = 6;
            this.wizardPagePublicIp.CloseFromBack += new Valrovio.VisualFramework.Controls.Wizard.PageEventHandler(this.wizardPagePublicIp_CloseFromBack);
            this.wizardPagePublicIp.ShowFromNext += new System.EventHandler(this.wizardPagePublicIp_ShowFromNext);
            // 
            // pictureBox8
            // 
            this.pictureBox8.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox8.Image = global::Valrovio.VisualFramework.Properties.Resources.arrow_right_green1;
            this.pictureBox8.Location = new System.Drawing.Point(266, 255);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(24, 24);
            this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox8.TabIndex = 69;
            this.pictureBox8.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox6.Image = global::Valrovio.VisualFramework.Properties.Resources.arrow_right_green1;
            this.pictureBox6.Location = new System.Drawing.Point(266, 229);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(24, 24);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox6.TabIndex = 68;
            this.pictureBox6.TabStop = false;
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(7, 312);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(258, 66);
            this.label18.TabIndex = 67;
            this.label18.Text = resources.GetString("label18.Text");
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Location = new System.Drawing.Point(10, 80);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(255, 99);
            this.label17.TabIndex = 65;
            this.label17.Text = resources.GetString("label17.Text");
            // 
            // txtTCPport
            // 
            this.txtTCPport.Location = new System.Drawing.Point(110, 259);
            this.txtTCPport.Name = "txtTCPport";
            this.txtTCPport.Size = new System.Drawing.Size(155, 20);
            this.txtTCPport.TabIndex = 64;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(4, 262);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(100, 17);
            this.label13.TabIndex = 63;
            this.label13.Text = "TCP Port Number:";
            // 
            // txtPublicIP
            // 
            this.txtPublicIP.Location = new System.Drawing.Point(110, 232);
            this.txtPublicIP.Name = "txtPublicIP";
            this.txtPublicIP.Size = new System.Drawing.Size(155, 20);
            this.txtPublicIP.TabIndex = 62;
            // 
            // lblDescription
            // 
            this.lblDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblDescription.Location = new System.Drawing.Point(4, 235);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(100, 17);
            this.lblDescription.TabIndex = 60;
            this.lblDescription.Text = "Public IP Address:";
            // 
            // header4
            // 
            this.header4.BackColor = System.Drawing.SystemColors.Control;
            this.header4.CausesValidation = false;
            this.header4.Description = "This page supplies users with the information necessary to configure your Intern" +
                "et router.";
            this.header4.Image = global::Valrovio.VisualFramework.Properties.Resources.firewall_ok;
            this.header4.Location = new System.Drawing.Point(0, 0);
            this.header4.Name = "header4";
            this.header4.Size = new System.Drawing.Size(622, 64);
            this.header4.TabIndex = 61;
            this.header4.Title = "Information to Connect Over the Internet";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(296, 80);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(323, 298);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox5.TabIndex = 66;
            this.pictureBox5.TabStop = false;
            // 
            // frmServerFirewall
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(622, 436);
            this.Controls.Add(this.wizard1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.SkinName = "Blue";
            this.Name = "frmServerFirewall";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Server Connectivity Configuration";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmServerFirewall_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmServerFirewall_Paint);
            this.wizard1.ResumeLayout(false);
            this.wizardPageOpenManually.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupResult)).EndInit();
            this.groupResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtResults.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkLoggedInAsAdministrator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDomain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPassword.Properties)).EndInit();
            this.wizardPageThirdParty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtUDPPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPortNumber.Properties)).EndInit();
            this.wizardPageFirewallType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupFirewallType.Properties)).EndInit();
            this.wizardOneOrMultiple.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioLocal.Properties)).EndInit();
            this.wizardPage1.ResumeLayout(false);
            this.infoContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.wizardPageFinish.ResumeLayout(false);
            this.infoContainer2.ResumeLayout(false);
            this.wizardPagePublicIp.ResumeLayout(false);
            this.wizardPagePublicIp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTCPport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPublicIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        
        private void frmServerFirewall_Load(object sender, EventArgs e)
        {
            // A major version above 5 is Windows Vista or later, where User Account Control
            // exists, so only that caption mentions UAC.
            if (Environment.OSVersion.Version.Major > 5)
            {
                checkLoggedInAsAdministrator.Text = "I am already logged in as an administrator (UAC is off)";
            }
            else
            {
                checkLoggedInAsAdministrator.Text = "I am already logged in as administrator.";
            }
            // The user's domain is added before the machine name, so when both exist the domain is
            // selected by default. Identical names are not filtered, so the list can hold the same
            // entry twice.
            if (!string.IsNullOrEmpty(Environment.UserDomainName))
            {
                comboDomain.Properties.Items.Add(Environment.UserDomainName);
            }
            if (!string.IsNullOrEmpty(Environment.MachineName))
            {
                comboDomain.Properties.Items.Add(Environment.MachineName);
            }
            if (comboDomain.Properties.Items.Count > 0)
            {
                comboDomain.SelectedItem = comboDomain.Properties.Items[0];
            }
            textUserName.Text = Environment.UserName;

            // When no port is found, the message is shown and Load returns early, leaving
            // txtPortNumber empty. cmdOpenFirewallPorts_Click checks for that empty box and
            // refuses to run.
            m_TCPport = Valrovio.Framework.Database.DBInstallation.GetSQLServerPortNumber(gl);
            if (String.IsNullOrEmpty(m_TCPport))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "No port was found for the Server. Please make sure it is installed on this computer.\nClose the wizard and install the server component before opening the firewall.", "Firewall Configuration");
                return;
            }
           
            txtPortNumber.Text = m_TCPport;
        }

        /// <summary>
        /// Keeps the credential fields in step with the checkbox. The designer starts the box
        /// checked with the username and password fields disabled, and this method preserves that
        /// pairing on every toggle.
        /// </summary>
        private void RefreshLogin()
        {
            if (checkLoggedInAsAdministrator.Checked)
            {
                textUserName.Enabled = false;
                textPassword.Enabled = false;
                comboDomain.Enabled = false;
                // The password is wiped when the fields are locked, so unchecking the box again
                // starts with an empty password.
                textPassword.Text = "";
            }
            else
            {
                textUserName.Enabled = true;
                textPassword.Enabled = true;
                comboDomain.Enabled = true;
            }

        }




        /// <summary>
        /// Adds two inbound rules in a fixed order: UDP 1434 first, then TCP on the port in
        /// txtPortNumber. If the UDP rule fails, the method stops, and the TCP rule is never
        /// attempted.
        /// </summary>
        private void cmdOpenFirewallPorts_Click(object sender, EventArgs e)
        {
            txtResults.Text = "";
            if (String.IsNullOrEmpty(txtPortNumber.Text))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "No port was found for the Server. Please make sure it is installed on this computer.\nClose the wizard and install the server component before opening the firewall.", "Firewall Configuration");
                return;
            }
            WindowsFirewall firewall = new Valrovio.Framework.Security.WindowsFirewall();
            // Alternate credentials are flagged for use only when the box is unchecked. The
            // username, password and domain below are assigned in every case.
            firewall.RunAsUserEnabled = !checkLoggedInAsAdministrator.Checked;

            firewall.UserName = textUserName.Text;
            firewall.Password = textPassword.Text;
            firewall.Domain = comboDomain.Text;

            WindowsFirewallResults res;
            // The UDP port is the literal "1434"; the txtUDPPort box only displays this value, and
            // editing it does not change the rule.
            res = firewall.AddFirewallRule("SQL1434", "in", "udp", true, "1434", "any");
            if (!res.Successful)
            {
                txtResults.Text += "Opening UDP port '1434' Error: " + res.Error + "\n";
            }

            // The tool output is appended whether or not the call succeeded, so on failure the
            // results box shows both the error and the output.
            txtResults.Text += "Opening UDP port '1434' Output: " + res.Output + "\n";

            if (!res.Successful)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "Could not enable port settings for this computer.\nIf you are using Windows Vista or above and are logged in as an administrator and still have not successfully opened the firewall ports.\nThis may be due to an extra security measure that you may have enabled (Control Panel-> User Accounts-> User Access Control).\nTo override this extra security enter the administrator user name and password in the 'Administrator Login' section.", "Firewall Configuration");
                return;
            }

            // The rule name is built from the port text, so port "1500" gives a TCP rule named
            // "SQL1500". The text comes from the editable txtPortNumber box, not from m_TCPport,
            // so a user edit on the third-party page changes the port opened here.
            res = firewall.AddFirewallRule("SQL" + txtPortNumber.Text, "in", "tcp", true, txtPortNumber.Text, "any");
            if (!res.Successful)
            {
                txtResults.Text += "Opening TCP port '" + txtPortNumber.Text + "' Error:" + res.Error + "\n";
            }

            txtResults.Text += "Opening TCP port '" + txtPortNumber.Text + "' Output:" + res.Output + "\n";

            if (!res.Successful)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "Could not enable port settings for this computer.\n\nIf you are using Windows Vista or above and are logged in as an administrator and still have not successfully opened the firewall ports.\nThis may be due to an extra security measure that you may have enabled (Control Panel-> User Accounts-> User Access Control).\nTo override this extra security enter the administrator user name and password in the 'Administrator Login' section.", "Firewall Configuration");
                return;
            }
            txtResults.Text += "Opened Windows firewall ports (only those necessary for this application to run) successfully.";
        }

        /// <summary>
        /// Paints a vertical gradient from white to a pale blue-grey across the whole form. The
        /// brush is sized to the full form while the filled rectangle is one pixel smaller in each
        /// direction. The brush is disposed right after filling.
        /// </summary>
        private void frmServerFirewall_Paint(object sender, PaintEventArgs e)
        {
            Rectangle br = new Rectangle(0, 0, this.Width, this.Height);
            System.Drawing.Drawing2D.LinearGradientBrush bg = new System.Drawing.Drawing2D.LinearGradientBrush(br, Color.FromArgb(255, 255, 255), Color.FromArgb(225, 225, 235), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            Rectangle r = new Rectangle(0, 0, this.Width-1, this.Height-1);

            e.Graphics.FillRectangle(bg, r);
            bg.Dispose();

        }

        private void checkLoggedInAsAdministrator_CheckedChanged(object sender, EventArgs e)
        {
            RefreshLogin();
        }

        /// <summary>
        /// Runs on every arrival at this page through Next, so the address lookup repeats each
        /// time. The TCP box is filled from m_TCPport rather than from txtPortNumber.
        /// </summary>
        private void wizardPagePublicIp_ShowFromNext(object sender, EventArgs e)
        {
            txtTCPport.Text = m_TCPport;
            try
            {
                // The request is synchronous on the UI thread, so the wizard is unresponsive until
                // the response arrives or the request fails.
                System.Net.HttpWebRequest wc = (System.Net.HttpWebRequest)System.Net.HttpWebRequest.Create("http://www.publicip.example/ip.asp");
                wc.Method = "GET";
                System.Net.WebResponse r = wc.GetResponse();
                System.IO.StreamReader sr = new System.IO.StreamReader(r.GetResponseStream(), System.Text.Encoding.UTF8);
                string ip = sr.ReadToEnd();
                sr.Close();
                r.Close();
                // The response body is only trimmed of whitespace; it is not checked to be an
                // address.
                txtPublicIP.Text = ip.Trim();
            }
            catch
            {
                // Any failure, including a bad response, replaces the caption next to the IP box
                // with this message, and that caption stays changed.
                lblDescription.Text = "Could not obtain public IP address.  Make sure you are connected to the Internet.";
            }
        }

        /// <summary>
        /// Clears output from an earlier attempt so it is not read as belonging to the newly chosen
        /// domain.
        /// </summary>
        private void comboDomain_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtResults.Text = "";
        }

        /// <summary>
        /// Reverses the forward routes into this page. Firewall type indices are 0 Windows, 1 third
        /// party, 2 none and 3 not sure. Index 2 skipped both port pages, so Back returns to the
        /// type page. Index 3, or no selection, last came through the third-party page.
        /// </summary>
        private void wizardPagePublicIp_CloseFromBack(object sender, Valrovio.VisualFramework.Controls.Wizard.PageEventArgs e)
        {
            if (radioGroupFirewallType.SelectedIndex == 0)
            {
                e.Page = wizardPageOpenManually;
            }
            else if (radioGroupFirewallType.SelectedIndex == 1)
            {
                e.Page = wizardPageThirdParty;
            }
            else if (radioGroupFirewallType.SelectedIndex == 2)
            {
                e.Page = wizardPageFirewallType;
            }
            else
            {
                e.Page = wizardPageThirdParty;
            }
        }

        private void wizardPageFirewallType_CloseFromBack(object sender, Valrovio.VisualFramework.Controls.Wizard.PageEventArgs e)
        {
            e.Page = wizardOneOrMultiple;
        }

        /// <summary>
        /// Index 1 goes straight to third-party ports. Index 2 needs no port page, so it goes to
        /// Finish for one location (radioLocal index 0) or to the public IP page otherwise. Index
        /// 0, index 3 and no selection all open the Windows firewall page first.
        /// </summary>
        private void wizardPageFirewallType_CloseFromNext(object sender, Valrovio.VisualFramework.Controls.Wizard.PageEventArgs e)
        {
            if (radioGroupFirewallType.SelectedIndex == 1)
            {
                e.Page = wizardPageThirdParty;
            }
            else if (radioGroupFirewallType.SelectedIndex == 2)
            {
                if (radioLocal.SelectedIndex == 0)
                {
                    e.Page = wizardPageFinish;
                }
                else
                {
                    e.Page = wizardPagePublicIp;
                }
            }
            else
            {
                e.Page = wizardPageOpenManually;
            }
        }

        /// <summary>
        /// Back always returns to the firewall type page, because this page is reached only from
        /// there for index 0 or 3.
        /// </summary>
        private void wizardPageOpenManually_CloseFromBack(object sender, Valrovio.VisualFramework.Controls.Wizard.PageEventArgs e)
        {
            e.Page = wizardPageFirewallType;
        }

        private void wizardPageOpenManually_CloseFromNext(object sender, Valrovio.VisualFramework.Controls.Wizard.PageEventArgs e)
        {
            // For example, one location with "not sure" (index 3) skips Finish and goes to the
            // third-party page, so both kinds of firewall are covered. Multiple locations with
            // index 0 falls to the last branch and goes to the public IP page.
            if ((radioLocal.SelectedIndex == 0) && (radioGroupFirewallType.SelectedIndex != 3))
            {
                e.Page = wizardPageFinish;
            }
            else if (radioGroupFirewallType.SelectedIndex == 3)
            {
                e.Page = wizardPageThirdParty;
            }
            else
            {
                e.Page = wizardPagePublicIp;
            }
        }

        /// <summary>
        /// The third-party page is the last port page on every route, so only the location choice
        /// decides between Finish and the public IP page.
        /// </summary>
        private void wizardPageThirdParty_CloseFromNext(object sender, Valrovio.VisualFramework.Controls.Wizard.PageEventArgs e)
        {
            if (radioLocal.SelectedIndex == 0)
            {
                e.Page = wizardPageFinish;
            }
            else
            {
                e.Page = wizardPagePublicIp;
            }
        }

        private void wizardPageThirdParty_CloseFromBack(object sender, Valrovio.VisualFramework.Controls.Wizard.PageEventArgs e)
        {
            // Under "not sure", the route was type page, Windows page, then this page, so Back
            // goes to the Windows page. The third-party choice came here directly from the type
            // page.
            if (radioGroupFirewallType.SelectedIndex == 3)
            {
                e.Page = wizardPageOpenManually;
            }
            else
            {
                e.Page = wizardPageFirewallType;
            }
        }

        /// <summary>
        /// With multiple locations, every route passes through the public IP page just before
        /// Finish, so Back returns there. With one location, the mapping matches the public IP
        /// page's own Back handler: Windows page, third-party page, type page, or third-party page
        /// for index 3.
        /// </summary>
        private void wizardPageFinish_CloseFromBack(object sender, Valrovio.VisualFramework.Controls.Wizard.PageEventArgs e)
        {
            if (radioLocal.SelectedIndex == 0)
            {
                if (radioGroupFirewallType.SelectedIndex == 0)
                {
                    e.Page = wizardPageOpenManually;
                }
                else if (radioGroupFirewallType.SelectedIndex == 1)
                {
                    e.Page = wizardPageThirdParty;
                }
                else if (radioGroupFirewallType.SelectedIndex == 2)
                {
                    e.Page = wizardPageFirewallType;
                }
                else
                {
                    e.Page = wizardPageThirdParty;
                }
            }
            else
            {
                e.Page = wizardPagePublicIp;
            }
        }


    }
}
