namespace Valrovio.VisualFramework.Forms
{
    partial class frmConnectInternetSignup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConnectInternetSignup));
            DevExpress.XtraEditors.DXErrorProvider.CompareAgainstControlValidationRule compareAgainstControlValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.CompareAgainstControlValidationRule();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem2 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem3 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem4 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            this.txtConfirmBillingPassword = new DevExpress.XtraEditors.TextEdit();
            this.txtNewAccountPassword = new DevExpress.XtraEditors.TextEdit();
            this.toolTipControllerLongDelay = new DevExpress.Utils.ToolTipController(this.components);
            this.txtBillingPassword = new DevExpress.XtraEditors.TextEdit();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barStatus = new DevExpress.XtraBars.BarStaticItem();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.txtAccountName = new DevExpress.XtraEditors.TextEdit();
            this.txtAccountPassword = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cmdLogin = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditRememberLogin = new DevExpress.XtraEditors.CheckEdit();
            this.cmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cmdNewAccount = new DevExpress.XtraEditors.SimpleButton();
            this.lblAccountPassword = new DevExpress.XtraEditors.LabelControl();
            this.lblAccountUsername = new DevExpress.XtraEditors.LabelControl();
            this.txtNewAccountUsername = new DevExpress.XtraEditors.TextEdit();
            this.lblConfirmAccountPwd = new DevExpress.XtraEditors.LabelControl();
            this.txtConfirmNewAccountPassword = new DevExpress.XtraEditors.TextEdit();
            this.lblConfirmBillingPwd = new DevExpress.XtraEditors.LabelControl();
            this.lblBillingPassword = new DevExpress.XtraEditors.LabelControl();
            this.lblBillingEmail = new DevExpress.XtraEditors.LabelControl();
            this.txtBillingEmail = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.checkEditHaveValrovioAccount = new DevExpress.XtraEditors.CheckEdit();
            this.lblFirstName = new DevExpress.XtraEditors.LabelControl();
            this.txtFirstName = new DevExpress.XtraEditors.TextEdit();
            this.lblCompany = new DevExpress.XtraEditors.LabelControl();
            this.txtCompany = new DevExpress.XtraEditors.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.lblLastName = new DevExpress.XtraEditors.LabelControl();
            this.txtLastName = new DevExpress.XtraEditors.TextEdit();
            this.lblPhone = new DevExpress.XtraEditors.LabelControl();
            this.txtPhone = new DevExpress.XtraEditors.TextEdit();
            this.groupSignupInformation = new DevExpress.XtraEditors.GroupControl();
            this.spinEditMobileLicensePlan = new DevExpress.XtraEditors.SpinEdit();
            this.lblMobileDevices = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxLicensePlan = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblNumberOfComputers = new DevExpress.XtraEditors.LabelControl();
            this.cmdSignup = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControlAccounts = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabAccountLogin = new DevExpress.XtraTab.XtraTabPage();
            this.checkEditLaunchOnWindowsStart = new DevExpress.XtraEditors.CheckEdit();
            this.linkForgotLogin = new System.Windows.Forms.LinkLabel();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.cmdPaidSubscription = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabNewTrialSetup = new DevExpress.XtraTab.XtraTabPage();
            this.dxValidationProviderRequired = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.dxValidationProviderPasswordMatch = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.dxValidationProviderVerifyExistingAccountData = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.dxValidationProviderSpecialChecks = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.dxValidationProviderVerifyExistingBillingData = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.txtConfirmBillingPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewAccountPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillingPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRememberLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewAccountUsername.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfirmNewAccountPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillingEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHaveValrovioAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSignupInformation)).BeginInit();
            this.groupSignupInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMobileLicensePlan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLicensePlan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlAccounts)).BeginInit();
            this.xtraTabControlAccounts.SuspendLayout();
            this.xtraTabAccountLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLaunchOnWindowsStart.Properties)).BeginInit();
            this.xtraTabNewTrialSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProviderRequired)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProviderPasswordMatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProviderVerifyExistingAccountData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProviderSpecialChecks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProviderVerifyExistingBillingData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtConfirmBillingPassword
            // 
            this.txtConfirmBillingPassword.Location = new System.Drawing.Point(155, 326);
            this.txtConfirmBillingPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtConfirmBillingPassword.Name = "txtConfirmBillingPassword";
            this.txtConfirmBillingPassword.Properties.PasswordChar = '*';
            this.txtConfirmBillingPassword.Size = new System.Drawing.Size(215, 22);
            this.txtConfirmBillingPassword.TabIndex = 36;
            // 
            // txtNewAccountPassword
            // 
            this.txtNewAccountPassword.Location = new System.Drawing.Point(155, 97);
            this.txtNewAccountPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNewAccountPassword.Name = "txtNewAccountPassword";
            this.txtNewAccountPassword.Properties.PasswordChar = '*';
            this.txtNewAccountPassword.Size = new System.Drawing.Size(215, 22);
            toolTipTitleItem1.Text = "Application Account Password";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = resources.GetString("toolTipItem1.Text");
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.txtNewAccountPassword.SuperTip = superToolTip1;
            this.txtNewAccountPassword.TabIndex = 30;
            this.txtNewAccountPassword.ToolTipController = this.toolTipControllerLongDelay;
            this.txtNewAccountPassword.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            // 
            // toolTipControllerLongDelay
            // 
            this.toolTipControllerLongDelay.AutoPopDelay = 30000;
            this.toolTipControllerLongDelay.Rounded = true;
            this.toolTipControllerLongDelay.ShowBeak = true;
            // 
            // txtBillingPassword
            // 
            this.txtBillingPassword.Location = new System.Drawing.Point(155, 294);
            this.txtBillingPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBillingPassword.Name = "txtBillingPassword";
            this.txtBillingPassword.Properties.PasswordChar = '*';
            this.txtBillingPassword.Size = new System.Drawing.Size(215, 22);
            this.txtBillingPassword.TabIndex = 35;
            compareAgainstControlValidationRule1.CaseSensitive = true;
            compareAgainstControlValidationRule1.CompareControlOperator = DevExpress.XtraEditors.DXErrorProvider.CompareControlOperator.Equals;
            compareAgainstControlValidationRule1.Control = this.txtConfirmBillingPassword;
            compareAgainstControlValidationRule1.ErrorText = "Password does not match";
            this.dxValidationProviderPasswordMatch.SetValidationRule(this.txtBillingPassword, compareAgainstControlValidationRule1);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ApplicationIcon = global::Valrovio.VisualFramework.Properties.Resources.server_from_client;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barStatus});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ribbonControl1.MaxItemId = 1;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(486, 52);
            this.ribbonControl1.StatusBar = this.ribbonStatusBar1;
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // barStatus
            // 
            this.barStatus.Caption = "Not logged into account.";
            this.barStatus.Id = 0;
            this.barStatus.Name = "barStatus";
            this.barStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.ItemLinks.Add(this.barStatus);
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 673);
            this.ribbonStatusBar1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.ribbonControl1;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(486, 31);
            // 
            // txtAccountName
            // 
            this.txtAccountName.Location = new System.Drawing.Point(166, 66);
            this.txtAccountName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.Size = new System.Drawing.Size(215, 22);
            toolTipTitleItem2.Text = resources.GetString("toolTipTitleItem2.Text");
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = resources.GetString("toolTipItem2.Text");
            toolTipTitleItem3.LeftIndent = 6;
            toolTipTitleItem3.Text = resources.GetString("toolTipTitleItem3.Text");
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            superToolTip2.Items.Add(toolTipSeparatorItem1);
            superToolTip2.Items.Add(toolTipTitleItem3);
            this.txtAccountName.SuperTip = superToolTip2;
            this.txtAccountName.TabIndex = 1;
            this.txtAccountName.ToolTipController = this.toolTipControllerLongDelay;
            // 
            // txtAccountPassword
            // 
            this.txtAccountPassword.Location = new System.Drawing.Point(166, 94);
            this.txtAccountPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAccountPassword.Name = "txtAccountPassword";
            this.txtAccountPassword.Properties.PasswordChar = '*';
            this.txtAccountPassword.Size = new System.Drawing.Size(215, 22);
            toolTipItem3.LeftIndent = 6;
            toolTipTitleItem5.LeftIndent = 6;
            toolTipTitleItem5.Text = resources.GetString("toolTipTitleItem5.Text");
            superToolTip3.Items.Add(toolTipTitleItem4);
            superToolTip3.Items.Add(toolTipItem3);
            superToolTip3.Items.Add(toolTipSeparatorItem2);
            superToolTip3.Items.Add(toolTipTitleItem5);
            this.txtAccountPassword.SuperTip = superToolTip3;
            this.txtAccountPassword.TabIndex = 2;
            this.txtAccountPassword.ToolTipController = this.toolTipControllerLongDelay;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControl1.Location = new System.Drawing.Point(19, 15);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(285, 28);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "Account Login";
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControl2.Location = new System.Drawing.Point(34, 70);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(86, 32);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "Account Name:";
            // 
            // labelControl3
            // 
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControl3.Location = new System.Drawing.Point(34, 102);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(129, 16);
            this.labelControl3.TabIndex = 7;
            this.labelControl3.Text = "Account Password:";
            // 
            // cmdLogin
            // 
            this.cmdLogin.Location = new System.Drawing.Point(166, 180);
            this.cmdLogin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdLogin.Name = "cmdLogin";
            this.cmdLogin.Size = new System.Drawing.Size(104, 28);
            this.cmdLogin.TabIndex = 3;
            this.cmdLogin.Text = "&Login";
            this.cmdLogin.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // checkEditRememberLogin
            // 
            this.checkEditRememberLogin.Location = new System.Drawing.Point(163, 126);
            this.checkEditRememberLogin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditRememberLogin.Name = "checkEditRememberLogin";
            this.checkEditRememberLogin.Properties.Caption = "Remember my account information.";
            this.checkEditRememberLogin.Size = new System.Drawing.Size(247, 20);
            toolTipTitleItem6.Text = "Remember account information";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "This will remember the account name and password specified above.";
            toolTipTitleItem7.LeftIndent = 6;
            superToolTip4.Items.Add(toolTipTitleItem6);
            superToolTip4.Items.Add(toolTipItem4);
            superToolTip4.Items.Add(toolTipSeparatorItem3);
            superToolTip4.Items.Add(toolTipTitleItem7);
            this.checkEditRememberLogin.SuperTip = superToolTip4;
            this.checkEditRememberLogin.TabIndex = 13;
            this.checkEditRememberLogin.ToolTipController = this.toolTipControllerLongDelay;
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(276, 180);
            this.cmdCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(104, 28);
            this.cmdCancel.TabIndex = 17;
            this.cmdCancel.Text = "&Cancel";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl4.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControl4.Location = new System.Drawing.Point(20, 241);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(182, 29);
            this.labelControl4.TabIndex = 25;
            this.labelControl4.Text = "New Accounts";
            // 
            // cmdNewAccount
            // 
            this.cmdNewAccount.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdNewAccount.Appearance.Options.UseFont = true;
            this.cmdNewAccount.Location = new System.Drawing.Point(20, 279);
            this.cmdNewAccount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdNewAccount.Name = "cmdNewAccount";
            this.cmdNewAccount.Size = new System.Drawing.Size(212, 37);
            this.cmdNewAccount.TabIndex = 26;
            this.cmdNewAccount.Text = "Sign Up for 30-Day Free Trial >>";
            this.cmdNewAccount.Click += new System.EventHandler(this.cmdNewAccount_Click);
            // 
            // lblAccountPassword
            // 
            this.lblAccountPassword.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblAccountPassword.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAccountPassword.Location = new System.Drawing.Point(23, 103);
            this.lblAccountPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblAccountPassword.Name = "lblAccountPassword";
            this.lblAccountPassword.Size = new System.Drawing.Size(129, 16);
            this.lblAccountPassword.TabIndex = 32;
            this.lblAccountPassword.Text = "Account Password:";
            // 
            // lblAccountUsername
            // 
            this.lblAccountUsername.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblAccountUsername.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAccountUsername.Location = new System.Drawing.Point(23, 70);
            this.lblAccountUsername.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblAccountUsername.Name = "lblAccountUsername";
            this.lblAccountUsername.Size = new System.Drawing.Size(125, 16);
            this.lblAccountUsername.TabIndex = 31;
            this.lblAccountUsername.Text = "Account User Name:";
            // 
            // txtNewAccountUsername
            // 
            this.txtNewAccountUsername.Location = new System.Drawing.Point(155, 65);
            this.txtNewAccountUsername.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNewAccountUsername.Name = "txtNewAccountUsername";
            this.txtNewAccountUsername.Size = new System.Drawing.Size(215, 22);
            toolTipTitleItem8.Text = "Application Account User Name";
            toolTipItem5.LeftIndent = 6;
            superToolTip5.Items.Add(toolTipTitleItem8);
            superToolTip5.Items.Add(toolTipItem5);
            this.txtNewAccountUsername.SuperTip = superToolTip5;
            this.txtNewAccountUsername.TabIndex = 29;
            this.txtNewAccountUsername.ToolTipController = this.toolTipControllerLongDelay;
            this.txtNewAccountUsername.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            // 
            // lblConfirmAccountPwd
            // 
            this.lblConfirmAccountPwd.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblConfirmAccountPwd.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblConfirmAccountPwd.Location = new System.Drawing.Point(23, 135);
            this.lblConfirmAccountPwd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblConfirmAccountPwd.Name = "lblConfirmAccountPwd";
            this.lblConfirmAccountPwd.Size = new System.Drawing.Size(129, 16);
            this.lblConfirmAccountPwd.TabIndex = 34;
            this.lblConfirmAccountPwd.Text = "Confirm Password:";
            // 
            // txtConfirmNewAccountPassword
            // 
            this.txtConfirmNewAccountPassword.Location = new System.Drawing.Point(155, 129);
            this.txtConfirmNewAccountPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtConfirmNewAccountPassword.Name = "txtConfirmNewAccountPassword";
            this.txtConfirmNewAccountPassword.Properties.PasswordChar = '*';
            this.txtConfirmNewAccountPassword.Size = new System.Drawing.Size(215, 22);
            this.txtConfirmNewAccountPassword.TabIndex = 31;
            this.txtConfirmNewAccountPassword.ToolTipController = this.toolTipControllerLongDelay;
            this.txtConfirmNewAccountPassword.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            // 
            // lblConfirmBillingPwd
            // 
            this.lblConfirmBillingPwd.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblConfirmBillingPwd.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblConfirmBillingPwd.Location = new System.Drawing.Point(23, 332);
            this.lblConfirmBillingPwd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblConfirmBillingPwd.Name = "lblConfirmBillingPwd";
            this.lblConfirmBillingPwd.Size = new System.Drawing.Size(129, 16);
            this.lblConfirmBillingPwd.TabIndex = 42;
            this.lblConfirmBillingPwd.Text = "Confirm Password:";
            // 
            // lblBillingPassword
            // 
            this.lblBillingPassword.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblBillingPassword.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblBillingPassword.Location = new System.Drawing.Point(23, 300);
            this.lblBillingPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblBillingPassword.Name = "lblBillingPassword";
            this.lblBillingPassword.Size = new System.Drawing.Size(129, 16);
            this.lblBillingPassword.TabIndex = 40;
            this.lblBillingPassword.Text = "Billing Password:";
            // 
            // lblBillingEmail
            // 
            this.lblBillingEmail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblBillingEmail.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblBillingEmail.Location = new System.Drawing.Point(23, 267);
            this.lblBillingEmail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblBillingEmail.Name = "lblBillingEmail";
            this.lblBillingEmail.Size = new System.Drawing.Size(125, 16);
            this.lblBillingEmail.TabIndex = 39;
            this.lblBillingEmail.Text = "Billing Email Address:";
            // 
            // txtBillingEmail
            // 
            this.txtBillingEmail.Location = new System.Drawing.Point(155, 262);
            this.txtBillingEmail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBillingEmail.Name = "txtBillingEmail";
            this.txtBillingEmail.Properties.Mask.EditMask = "([-+.]|\\w)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*";
            this.txtBillingEmail.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtBillingEmail.Properties.Mask.ShowPlaceHolders = true;
            this.txtBillingEmail.Size = new System.Drawing.Size(215, 22);
            this.txtBillingEmail.TabIndex = 35;
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl11.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl11.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControl11.Location = new System.Drawing.Point(21, 208);
            this.labelControl11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(349, 17);
            this.labelControl11.TabIndex = 43;
            this.labelControl11.Text = "Valrovio Billing Account (not shared with users)";
            // 
            // checkEditHaveValrovioAccount
            // 
            this.checkEditHaveValrovioAccount.Location = new System.Drawing.Point(153, 231);
            this.checkEditHaveValrovioAccount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditHaveValrovioAccount.MenuManager = this.ribbonControl1;
            this.checkEditHaveValrovioAccount.Name = "checkEditHaveValrovioAccount";
            this.checkEditHaveValrovioAccount.Properties.Caption = "I already have a Valrovio Account";
            this.checkEditHaveValrovioAccount.Size = new System.Drawing.Size(246, 20);
            this.checkEditHaveValrovioAccount.TabIndex = 34;
            this.checkEditHaveValrovioAccount.CheckedChanged += new System.EventHandler(this.checkEditHaveValrovioAccount_CheckedChanged);
            // 
            // lblFirstName
            // 
            this.lblFirstName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblFirstName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFirstName.Location = new System.Drawing.Point(23, 396);
            this.lblFirstName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(129, 16);
            this.lblFirstName.TabIndex = 48;
            this.lblFirstName.Text = "First Name:";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(155, 390);
            this.txtFirstName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(215, 22);
            this.txtFirstName.TabIndex = 38;
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblCompany.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCompany.Location = new System.Drawing.Point(23, 364);
            this.lblCompany.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(129, 16);
            this.lblCompany.TabIndex = 46;
            this.lblCompany.Text = "Company Name:";
            // 
            // txtCompany
            // 
            this.txtCompany.Location = new System.Drawing.Point(155, 358);
            this.txtCompany.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(215, 22);
            this.txtCompany.TabIndex = 37;
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl14.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl14.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControl14.Location = new System.Drawing.Point(21, 41);
            this.labelControl14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(351, 34);
            this.labelControl14.TabIndex = 49;
            this.labelControl14.Text = "Application Account (used to login to the application)";
            // 
            // lblLastName
            // 
            this.lblLastName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblLastName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLastName.Location = new System.Drawing.Point(23, 428);
            this.lblLastName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(129, 16);
            this.lblLastName.TabIndex = 51;
            this.lblLastName.Text = "Last Name:";
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(155, 422);
            this.txtLastName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(215, 22);
            this.txtLastName.TabIndex = 39;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPhone.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPhone.Location = new System.Drawing.Point(23, 458);
            this.lblPhone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(129, 16);
            this.lblPhone.TabIndex = 53;
            this.lblPhone.Text = "Phone:";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(155, 452);
            this.txtPhone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(215, 22);
            this.txtPhone.TabIndex = 40;
            // 
            // groupSignupInformation
            // 
            this.groupSignupInformation.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupSignupInformation.Appearance.Options.UseFont = true;
            this.groupSignupInformation.Controls.Add(this.spinEditMobileLicensePlan);
            this.groupSignupInformation.Controls.Add(this.lblMobileDevices);
            this.groupSignupInformation.Controls.Add(this.comboBoxLicensePlan);
            this.groupSignupInformation.Controls.Add(this.lblNumberOfComputers);
            this.groupSignupInformation.Controls.Add(this.labelControl14);
            this.groupSignupInformation.Controls.Add(this.txtNewAccountUsername);
            this.groupSignupInformation.Controls.Add(this.txtNewAccountPassword);
            this.groupSignupInformation.Controls.Add(this.lblAccountUsername);
            this.groupSignupInformation.Controls.Add(this.lblAccountPassword);
            this.groupSignupInformation.Controls.Add(this.txtConfirmNewAccountPassword);
            this.groupSignupInformation.Controls.Add(this.lblConfirmAccountPwd);
            this.groupSignupInformation.Controls.Add(this.txtBillingEmail);
            this.groupSignupInformation.Controls.Add(this.txtBillingPassword);
            this.groupSignupInformation.Controls.Add(this.lblBillingEmail);
            this.groupSignupInformation.Controls.Add(this.lblBillingPassword);
            this.groupSignupInformation.Controls.Add(this.txtConfirmBillingPassword);
            this.groupSignupInformation.Controls.Add(this.lblConfirmBillingPwd);
            this.groupSignupInformation.Controls.Add(this.labelControl11);
            this.groupSignupInformation.Controls.Add(this.checkEditHaveValrovioAccount);
            this.groupSignupInformation.Controls.Add(this.txtCompany);
            this.groupSignupInformation.Controls.Add(this.lblPhone);
            this.groupSignupInformation.Controls.Add(this.lblCompany);
            this.groupSignupInformation.Controls.Add(this.txtPhone);
            this.groupSignupInformation.Controls.Add(this.txtFirstName);
            this.groupSignupInformation.Controls.Add(this.lblLastName);
            this.groupSignupInformation.Controls.Add(this.lblFirstName);
            this.groupSignupInformation.Controls.Add(this.txtLastName);
            this.groupSignupInformation.Location = new System.Drawing.Point(16, 18);
            this.groupSignupInformation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupSignupInformation.Name = "groupSignupInformation";
            this.groupSignupInformation.Size = new System.Drawing.Size(422, 501);
            this.groupSignupInformation.TabIndex = 54;
            this.groupSignupInformation.Text = "Fill this form to begin using the application immediately. ";
            // 
            // spinEditMobileLicensePlan
            // 
            this.spinEditMobileLicensePlan.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditMobileLicensePlan.Location = new System.Drawing.Point(311, 161);
            this.spinEditMobileLicensePlan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.spinEditMobileLicensePlan.MenuManager = this.ribbonControl1;
            this.spinEditMobileLicensePlan.Name = "spinEditMobileLicensePlan";
            this.spinEditMobileLicensePlan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditMobileLicensePlan.Properties.IsFloatValue = false;
            this.spinEditMobileLicensePlan.Properties.Mask.EditMask = "N00";
            this.spinEditMobileLicensePlan.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEditMobileLicensePlan.Size = new System.Drawing.Size(58, 22);
            toolTipTitleItem9.Text = "Number of mobile devices you will be using to access data from.";
            superToolTip6.Items.Add(toolTipTitleItem9);
            this.spinEditMobileLicensePlan.SuperTip = superToolTip6;
            this.spinEditMobileLicensePlan.TabIndex = 33;
            // 
            // lblMobileDevices
            // 
            this.lblMobileDevices.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblMobileDevices.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMobileDevices.Location = new System.Drawing.Point(216, 167);
            this.lblMobileDevices.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMobileDevices.Name = "lblMobileDevices";
            this.lblMobileDevices.Size = new System.Drawing.Size(89, 16);
            this.lblMobileDevices.TabIndex = 58;
            this.lblMobileDevices.Text = "Mobile Devices:";
            // 
            // comboBoxLicensePlan
            // 
            this.comboBoxLicensePlan.EditValue = 1;
            this.comboBoxLicensePlan.Location = new System.Drawing.Point(155, 161);
            this.comboBoxLicensePlan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxLicensePlan.MenuManager = this.ribbonControl1;
            this.comboBoxLicensePlan.Name = "comboBoxLicensePlan";
            this.comboBoxLicensePlan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxLicensePlan.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "10",
            "15",
            "20",
            "25",
            "50",
            "70"});
            this.comboBoxLicensePlan.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxLicensePlan.Size = new System.Drawing.Size(47, 22);
            toolTipTitleItem10.Text = "Number of computers you will be using to access data from.";
            superToolTip7.Items.Add(toolTipTitleItem10);
            this.comboBoxLicensePlan.SuperTip = superToolTip7;
            this.comboBoxLicensePlan.TabIndex = 32;
            // 
            // lblNumberOfComputers
            // 
            this.lblNumberOfComputers.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblNumberOfComputers.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNumberOfComputers.Location = new System.Drawing.Point(23, 167);
            this.lblNumberOfComputers.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblNumberOfComputers.Name = "lblNumberOfComputers";
            this.lblNumberOfComputers.Size = new System.Drawing.Size(129, 16);
            this.lblNumberOfComputers.TabIndex = 56;
            this.lblNumberOfComputers.Text = "Total Computers:";
            // 
            // cmdSignup
            // 
            this.cmdSignup.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cmdSignup.Appearance.ForeColor = System.Drawing.Color.Green;
            this.cmdSignup.Appearance.Options.UseFont = true;
            this.cmdSignup.Appearance.Options.UseForeColor = true;
            this.cmdSignup.Location = new System.Drawing.Point(264, 527);
            this.cmdSignup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdSignup.Name = "cmdSignup";
            this.cmdSignup.Size = new System.Drawing.Size(175, 31);
            this.cmdSignup.TabIndex = 42;
            this.cmdSignup.Text = "Create My Trial Account";
            this.cmdSignup.Click += new System.EventHandler(this.cmdSignup_Click);
            // 
            // xtraTabControlAccounts
            // 
            this.xtraTabControlAccounts.Location = new System.Drawing.Point(12, 68);
            this.xtraTabControlAccounts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabControlAccounts.Name = "xtraTabControlAccounts";
            this.xtraTabControlAccounts.SelectedTabPage = this.xtraTabAccountLogin;
            this.xtraTabControlAccounts.Size = new System.Drawing.Size(462, 596);
            this.xtraTabControlAccounts.TabIndex = 56;
            this.xtraTabControlAccounts.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabAccountLogin,
            this.xtraTabNewTrialSetup});
            this.xtraTabControlAccounts.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControlAccounts_SelectedPageChanged);
            // 
            // xtraTabAccountLogin
            // 
            this.xtraTabAccountLogin.Controls.Add(this.checkEditLaunchOnWindowsStart);
            this.xtraTabAccountLogin.Controls.Add(this.linkForgotLogin);
            this.xtraTabAccountLogin.Controls.Add(this.labelControl18);
            this.xtraTabAccountLogin.Controls.Add(this.txtAccountName);
            this.xtraTabAccountLogin.Controls.Add(this.txtAccountPassword);
            this.xtraTabAccountLogin.Controls.Add(this.labelControl17);
            this.xtraTabAccountLogin.Controls.Add(this.labelControl2);
            this.xtraTabAccountLogin.Controls.Add(this.cmdPaidSubscription);
            this.xtraTabAccountLogin.Controls.Add(this.cmdCancel);
            this.xtraTabAccountLogin.Controls.Add(this.labelControl1);
            this.xtraTabAccountLogin.Controls.Add(this.labelControl3);
            this.xtraTabAccountLogin.Controls.Add(this.cmdNewAccount);
            this.xtraTabAccountLogin.Controls.Add(this.checkEditRememberLogin);
            this.xtraTabAccountLogin.Controls.Add(this.labelControl4);
            this.xtraTabAccountLogin.Controls.Add(this.cmdLogin);
            this.xtraTabAccountLogin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabAccountLogin.Name = "xtraTabAccountLogin";
            this.xtraTabAccountLogin.Size = new System.Drawing.Size(456, 565);
            this.xtraTabAccountLogin.Text = "Existing Account Login";
            // 
            // checkEditLaunchOnWindowsStart
            // 
            this.checkEditLaunchOnWindowsStart.EditValue = true;
            this.checkEditLaunchOnWindowsStart.Location = new System.Drawing.Point(163, 149);
            this.checkEditLaunchOnWindowsStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditLaunchOnWindowsStart.Name = "checkEditLaunchOnWindowsStart";
            this.checkEditLaunchOnWindowsStart.Properties.Caption = "Launch when Windows starts";
            this.checkEditLaunchOnWindowsStart.Size = new System.Drawing.Size(247, 20);
            toolTipTitleItem11.Text = "Launch when windows starts";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "This will launch the application automatically when the computer restarts.";
            toolTipTitleItem12.LeftIndent = 6;
            toolTipTitleItem12.Text = "This will allow for quicker access to the application by users in the event they can not find the application shortcuts on the desktop or in the Start menu.";
            superToolTip8.Items.Add(toolTipTitleItem11);
            superToolTip8.Items.Add(toolTipItem6);
            superToolTip8.Items.Add(toolTipSeparatorItem4);
            superToolTip8.Items.Add(toolTipTitleItem12);
            this.checkEditLaunchOnWindowsStart.SuperTip = superToolTip8;
            this.checkEditLaunchOnWindowsStart.TabIndex = 62;
            this.checkEditLaunchOnWindowsStart.ToolTipController = this.toolTipControllerLongDelay;
            this.checkEditLaunchOnWindowsStart.CheckedChanged += new System.EventHandler(this.checkEditLaunchOnWindowsStart_CheckedChanged);
            // 
            // linkForgotLogin
            // 
            this.linkForgotLogin.AutoSize = true;
            this.linkForgotLogin.Location = new System.Drawing.Point(218, 212);
            this.linkForgotLogin.Name = "linkForgotLogin";
            this.linkForgotLogin.Size = new System.Drawing.Size(181, 17);
            this.linkForgotLogin.TabIndex = 59;
            this.linkForgotLogin.TabStop = true;
            this.linkForgotLogin.Text = "Forgot your Account Login?";
            this.linkForgotLogin.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkForgotLogin_LinkClicked);
            // 
            // labelControl18
            // 
            this.labelControl18.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.labelControl18.Location = new System.Drawing.Point(190, 25);
            this.labelControl18.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(222, 17);
            this.labelControl18.TabIndex = 58;
            this.labelControl18.Text = "Enter your account login credentials";
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.labelControl17.Location = new System.Drawing.Point(192, 249);
            this.labelControl17.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(269, 17);
            this.labelControl17.TabIndex = 57;
            this.labelControl17.Text = "Don't have an account login? Sign Up Now!";
            // 
            // cmdPaidSubscription
            // 
            this.cmdPaidSubscription.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdPaidSubscription.Appearance.Options.UseFont = true;
            this.cmdPaidSubscription.Location = new System.Drawing.Point(239, 279);
            this.cmdPaidSubscription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdPaidSubscription.Name = "cmdPaidSubscription";
            this.cmdPaidSubscription.Size = new System.Drawing.Size(197, 37);
            this.cmdPaidSubscription.TabIndex = 56;
            this.cmdPaidSubscription.Text = "Sign Up Now  >>";
            this.cmdPaidSubscription.Click += new System.EventHandler(this.cmdPaidSubscription_Click);
            // 
            // xtraTabNewTrialSetup
            // 
            this.xtraTabNewTrialSetup.Controls.Add(this.cmdSignup);
            this.xtraTabNewTrialSetup.Controls.Add(this.groupSignupInformation);
            this.xtraTabNewTrialSetup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabNewTrialSetup.Name = "xtraTabNewTrialSetup";
            this.xtraTabNewTrialSetup.Size = new System.Drawing.Size(456, 565);
            this.xtraTabNewTrialSetup.Text = "Create 30-Day Free Trial Account";
            // 
            // dxValidationProviderRequired
            // 
            this.dxValidationProviderRequired.ValidateHiddenControls = false;
            // 
            // dxValidationProviderPasswordMatch
            // 
            this.dxValidationProviderPasswordMatch.ValidateHiddenControls = false;
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // frmConnectInternetSignup
            // 
            this.AcceptButton = this.cmdLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(486, 704);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.xtraTabControlAccounts);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.Name = "frmConnectInternetSignup";
            this.Ribbon = this.ribbonControl1;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar1;
            this.Text = "{0} Login";
            this.Load += new System.EventHandler(this.frmConnectInternet_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmConnectInternet_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.txtConfirmBillingPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewAccountPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillingPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRememberLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewAccountUsername.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfirmNewAccountPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillingEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHaveValrovioAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSignupInformation)).EndInit();
            this.groupSignupInformation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMobileLicensePlan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLicensePlan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlAccounts)).EndInit();
            this.xtraTabControlAccounts.ResumeLayout(false);
            this.xtraTabAccountLogin.ResumeLayout(false);
            this.xtraTabAccountLogin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLaunchOnWindowsStart.Properties)).EndInit();
            this.xtraTabNewTrialSetup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProviderRequired)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProviderPasswordMatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProviderVerifyExistingAccountData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProviderSpecialChecks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProviderVerifyExistingBillingData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        private DevExpress.XtraEditors.TextEdit txtAccountName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton cmdLogin;
        private DevExpress.XtraBars.BarStaticItem barStatus;
        private DevExpress.XtraEditors.CheckEdit checkEditRememberLogin;
        private DevExpress.XtraEditors.SimpleButton cmdCancel;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SimpleButton cmdNewAccount;
        private DevExpress.XtraEditors.LabelControl lblAccountPassword;
        private DevExpress.XtraEditors.LabelControl lblAccountUsername;
        private DevExpress.XtraEditors.TextEdit txtNewAccountPassword;
        private DevExpress.XtraEditors.TextEdit txtNewAccountUsername;
        private DevExpress.XtraEditors.LabelControl lblConfirmAccountPwd;
        private DevExpress.XtraEditors.TextEdit txtConfirmNewAccountPassword;
        private DevExpress.XtraEditors.LabelControl lblConfirmBillingPwd;
        private DevExpress.XtraEditors.TextEdit txtConfirmBillingPassword;
        private DevExpress.XtraEditors.LabelControl lblBillingPassword;
        private DevExpress.XtraEditors.LabelControl lblBillingEmail;
        private DevExpress.XtraEditors.TextEdit txtBillingPassword;
        private DevExpress.XtraEditors.TextEdit txtBillingEmail;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.CheckEdit checkEditHaveValrovioAccount;
        private DevExpress.XtraEditors.LabelControl lblFirstName;
        private DevExpress.XtraEditors.TextEdit txtFirstName;
        private DevExpress.XtraEditors.LabelControl lblCompany;
        private DevExpress.XtraEditors.TextEdit txtCompany;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl lblLastName;
        private DevExpress.XtraEditors.TextEdit txtLastName;
        private DevExpress.XtraEditors.LabelControl lblPhone;
        private DevExpress.XtraEditors.TextEdit txtPhone;
        private DevExpress.XtraEditors.GroupControl groupSignupInformation;
        private DevExpress.XtraEditors.SimpleButton cmdSignup;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlAccounts;
        private DevExpress.XtraTab.XtraTabPage xtraTabAccountLogin;
        private DevExpress.XtraTab.XtraTabPage xtraTabNewTrialSetup;
        private DevExpress.XtraEditors.SimpleButton cmdPaidSubscription;
        private DevExpress.Utils.ToolTipController toolTipControllerLongDelay;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.TextEdit txtAccountPassword;
        private DevExpress.XtraEditors.LabelControl lblNumberOfComputers;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProviderRequired;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProviderPasswordMatch;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProviderVerifyExistingAccountData;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProviderSpecialChecks;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProviderVerifyExistingBillingData;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxLicensePlan;
        private DevExpress.XtraEditors.SpinEdit spinEditMobileLicensePlan;
        private DevExpress.XtraEditors.LabelControl lblMobileDevices;
        private System.Windows.Forms.LinkLabel linkForgotLogin;
        private DevExpress.XtraEditors.CheckEdit checkEditLaunchOnWindowsStart;
    }
}
