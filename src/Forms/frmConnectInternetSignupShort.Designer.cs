namespace Valrovio.VisualFramework.Forms
{
    partial class frmConnectInternetSignupShort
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
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.CompareAgainstControlValidationRule compareAgainstControlValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.CompareAgainstControlValidationRule();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule3 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule4 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConnectInternetSignupShort));
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem2 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem3 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            this.txtBillingPassword = new DevExpress.XtraEditors.TextEdit();
            this.txtConfirmBillingPassword = new DevExpress.XtraEditors.TextEdit();
            this.toolTipControllerLongDelay = new DevExpress.Utils.ToolTipController(this.components);
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barStatus = new DevExpress.XtraBars.BarStaticItem();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cmdLogin = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditRememberLogin = new DevExpress.XtraEditors.CheckEdit();
            this.cmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.cmdNewAccount = new DevExpress.XtraEditors.SimpleButton();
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
            this.lblLastName = new DevExpress.XtraEditors.LabelControl();
            this.txtLastName = new DevExpress.XtraEditors.TextEdit();
            this.lblPhone = new DevExpress.XtraEditors.LabelControl();
            this.txtPhone = new DevExpress.XtraEditors.TextEdit();
            this.groupSignupInformation = new DevExpress.XtraEditors.GroupControl();
            this.cmdSignup = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditMobileLicensePlan = new DevExpress.XtraEditors.SpinEdit();
            this.lblMobileDevices = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxLicensePlan = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblNumberOfComputers = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabControlAccounts = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabAccountLogin = new DevExpress.XtraTab.XtraTabPage();
            this.linkForgotLogin = new System.Windows.Forms.LinkLabel();
            this.txtAccountName = new DevExpress.XtraEditors.TextEdit();
            this.txtAccountPassword = new DevExpress.XtraEditors.TextEdit();
            this.cmdPaidSubscription = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabNewTrialSetup = new DevExpress.XtraTab.XtraTabPage();
            this.checkEditLaunchOnWindowsStart = new DevExpress.XtraEditors.CheckEdit();
            this.validatorRequired = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.dxValidationProviderPasswordMatch = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.dxValidationProviderVerifyExistingAccountData = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.dxValidationProviderSpecialChecks = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.dxValidationProviderVerifyExistingBillingData = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.txtBillingPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfirmBillingPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRememberLogin.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountPassword.Properties)).BeginInit();
            this.xtraTabNewTrialSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLaunchOnWindowsStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.validatorRequired)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProviderPasswordMatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProviderVerifyExistingAccountData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProviderSpecialChecks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProviderVerifyExistingBillingData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtBillingPassword
            // 
            this.txtBillingPassword.Location = new System.Drawing.Point(157, 99);
            this.txtBillingPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBillingPassword.Name = "txtBillingPassword";
            this.txtBillingPassword.Properties.PasswordChar = '*';
            this.txtBillingPassword.Size = new System.Drawing.Size(215, 22);
            this.txtBillingPassword.TabIndex = 1;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "Password is required";
            this.validatorRequired.SetValidationRule(this.txtBillingPassword, conditionValidationRule1);
            // 
            // txtConfirmBillingPassword
            // 
            this.txtConfirmBillingPassword.Location = new System.Drawing.Point(157, 131);
            this.txtConfirmBillingPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtConfirmBillingPassword.Name = "txtConfirmBillingPassword";
            this.txtConfirmBillingPassword.Properties.PasswordChar = '*';
            this.txtConfirmBillingPassword.Size = new System.Drawing.Size(215, 22);
            this.txtConfirmBillingPassword.TabIndex = 2;
            conditionValidationRule2.CaseSensitive = true;
            conditionValidationRule2.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule2.ErrorText = "Confirm Password is required";
            this.validatorRequired.SetValidationRule(this.txtConfirmBillingPassword, conditionValidationRule2);
            compareAgainstControlValidationRule1.CaseSensitive = true;
            compareAgainstControlValidationRule1.CompareControlOperator = DevExpress.XtraEditors.DXErrorProvider.CompareControlOperator.Equals;
            compareAgainstControlValidationRule1.Control = this.txtBillingPassword;
            compareAgainstControlValidationRule1.ErrorText = "Password does not match.";
            this.dxValidationProviderPasswordMatch.SetValidationRule(this.txtConfirmBillingPassword, compareAgainstControlValidationRule1);
            // 
            // toolTipControllerLongDelay
            // 
            this.toolTipControllerLongDelay.AutoPopDelay = 30000;
            this.toolTipControllerLongDelay.Rounded = true;
            this.toolTipControllerLongDelay.ShowBeak = true;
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
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(505, 52);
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
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 423);
            this.ribbonStatusBar1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.ribbonControl1;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(505, 31);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControl1.Location = new System.Drawing.Point(65, 39);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(285, 21);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "Account Login";
            // 
            // cmdLogin
            // 
            this.cmdLogin.Location = new System.Drawing.Point(198, 157);
            this.cmdLogin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdLogin.Name = "cmdLogin";
            this.cmdLogin.Size = new System.Drawing.Size(104, 28);
            this.cmdLogin.TabIndex = 3;
            this.cmdLogin.Text = "&Login";
            this.cmdLogin.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // checkEditRememberLogin
            // 
            this.checkEditRememberLogin.EditValue = true;
            this.checkEditRememberLogin.Location = new System.Drawing.Point(195, 128);
            this.checkEditRememberLogin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditRememberLogin.Name = "checkEditRememberLogin";
            this.checkEditRememberLogin.Properties.Caption = "Remember me";
            this.checkEditRememberLogin.Size = new System.Drawing.Size(247, 20);
            toolTipTitleItem1.Text = "Remember account information";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "This will remember the account name and password specified above.";
            toolTipTitleItem2.LeftIndent = 6;
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipSeparatorItem1);
            superToolTip1.Items.Add(toolTipTitleItem2);
            this.checkEditRememberLogin.SuperTip = superToolTip1;
            this.checkEditRememberLogin.TabIndex = 2;
            this.checkEditRememberLogin.ToolTipController = this.toolTipControllerLongDelay;
            this.checkEditRememberLogin.CheckedChanged += new System.EventHandler(this.checkEditRememberLogin_CheckedChanged);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(308, 157);
            this.cmdCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(104, 28);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "&Cancel";
            // 
            // cmdNewAccount
            // 
            this.cmdNewAccount.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdNewAccount.Appearance.Options.UseFont = true;
            this.cmdNewAccount.Location = new System.Drawing.Point(19, 261);
            this.cmdNewAccount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdNewAccount.Name = "cmdNewAccount";
            this.cmdNewAccount.Size = new System.Drawing.Size(212, 37);
            this.cmdNewAccount.TabIndex = 6;
            this.cmdNewAccount.Text = "Sign Up for 30-Day Free Trial >>";
            this.cmdNewAccount.Click += new System.EventHandler(this.cmdNewAccount_Click);
            // 
            // lblConfirmBillingPwd
            // 
            this.lblConfirmBillingPwd.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblConfirmBillingPwd.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblConfirmBillingPwd.Location = new System.Drawing.Point(25, 137);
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
            this.lblBillingPassword.Location = new System.Drawing.Point(25, 105);
            this.lblBillingPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblBillingPassword.Name = "lblBillingPassword";
            this.lblBillingPassword.Size = new System.Drawing.Size(129, 16);
            this.lblBillingPassword.TabIndex = 40;
            this.lblBillingPassword.Text = "Password:";
            // 
            // lblBillingEmail
            // 
            this.lblBillingEmail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblBillingEmail.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblBillingEmail.Location = new System.Drawing.Point(25, 72);
            this.lblBillingEmail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblBillingEmail.Name = "lblBillingEmail";
            this.lblBillingEmail.Size = new System.Drawing.Size(125, 16);
            this.lblBillingEmail.TabIndex = 39;
            this.lblBillingEmail.Text = "Email:";
            // 
            // txtBillingEmail
            // 
            this.txtBillingEmail.Location = new System.Drawing.Point(157, 67);
            this.txtBillingEmail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBillingEmail.Name = "txtBillingEmail";
            this.txtBillingEmail.Properties.Mask.EditMask = "([-+.]|\\w)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*";
            this.txtBillingEmail.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtBillingEmail.Properties.Mask.ShowPlaceHolders = false;
            this.txtBillingEmail.Size = new System.Drawing.Size(215, 22);
            this.txtBillingEmail.TabIndex = 0;
            conditionValidationRule3.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule3.ErrorText = "Email is required";
            this.validatorRequired.SetValidationRule(this.txtBillingEmail, conditionValidationRule3);
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl11.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl11.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControl11.Location = new System.Drawing.Point(716, 299);
            this.labelControl11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(349, 17);
            this.labelControl11.TabIndex = 43;
            this.labelControl11.Text = "Valrovio Billing Account (not shared with users)";
            // 
            // checkEditHaveValrovioAccount
            // 
            this.checkEditHaveValrovioAccount.Location = new System.Drawing.Point(848, 322);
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
            this.lblFirstName.Location = new System.Drawing.Point(718, 487);
            this.lblFirstName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(129, 16);
            this.lblFirstName.TabIndex = 48;
            this.lblFirstName.Text = "First Name:";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(850, 481);
            this.txtFirstName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(215, 22);
            this.txtFirstName.TabIndex = 38;
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblCompany.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCompany.Location = new System.Drawing.Point(25, 170);
            this.lblCompany.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(129, 16);
            this.lblCompany.TabIndex = 46;
            this.lblCompany.Text = "Company:";
            // 
            // txtCompany
            // 
            this.txtCompany.Location = new System.Drawing.Point(157, 164);
            this.txtCompany.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(215, 22);
            this.txtCompany.TabIndex = 3;
            conditionValidationRule4.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule4.ErrorText = "Company is required";
            this.validatorRequired.SetValidationRule(this.txtCompany, conditionValidationRule4);
            // 
            // lblLastName
            // 
            this.lblLastName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblLastName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLastName.Location = new System.Drawing.Point(718, 519);
            this.lblLastName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(129, 16);
            this.lblLastName.TabIndex = 51;
            this.lblLastName.Text = "Last Name:";
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(850, 513);
            this.txtLastName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(215, 22);
            this.txtLastName.TabIndex = 39;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPhone.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPhone.Location = new System.Drawing.Point(718, 549);
            this.lblPhone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(129, 16);
            this.lblPhone.TabIndex = 53;
            this.lblPhone.Text = "Phone:";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(850, 543);
            this.txtPhone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(215, 22);
            this.txtPhone.TabIndex = 40;
            // 
            // groupSignupInformation
            // 
            this.groupSignupInformation.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupSignupInformation.Appearance.Options.UseFont = true;
            this.groupSignupInformation.Controls.Add(this.cmdSignup);
            this.groupSignupInformation.Controls.Add(this.spinEditMobileLicensePlan);
            this.groupSignupInformation.Controls.Add(this.lblMobileDevices);
            this.groupSignupInformation.Controls.Add(this.comboBoxLicensePlan);
            this.groupSignupInformation.Controls.Add(this.lblNumberOfComputers);
            this.groupSignupInformation.Controls.Add(this.labelControl14);
            this.groupSignupInformation.Controls.Add(this.lblBillingEmail);
            this.groupSignupInformation.Controls.Add(this.txtBillingPassword);
            this.groupSignupInformation.Controls.Add(this.lblBillingPassword);
            this.groupSignupInformation.Controls.Add(this.lblCompany);
            this.groupSignupInformation.Controls.Add(this.txtBillingEmail);
            this.groupSignupInformation.Controls.Add(this.txtConfirmBillingPassword);
            this.groupSignupInformation.Controls.Add(this.txtCompany);
            this.groupSignupInformation.Controls.Add(this.lblConfirmBillingPwd);
            this.groupSignupInformation.Location = new System.Drawing.Point(16, 16);
            this.groupSignupInformation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupSignupInformation.Name = "groupSignupInformation";
            this.groupSignupInformation.Size = new System.Drawing.Size(442, 283);
            this.groupSignupInformation.TabIndex = 54;
            this.groupSignupInformation.Text = "No automatic charges after your 30-day trial unless you sign up";
            // 
            // cmdSignup
            // 
            this.cmdSignup.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cmdSignup.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdSignup.Appearance.Options.UseFont = true;
            this.cmdSignup.Appearance.Options.UseForeColor = true;
            this.cmdSignup.Location = new System.Drawing.Point(231, 244);
            this.cmdSignup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdSignup.Name = "cmdSignup";
            this.cmdSignup.Size = new System.Drawing.Size(175, 31);
            this.cmdSignup.TabIndex = 6;
            this.cmdSignup.Text = "Create Free Trial";
            this.cmdSignup.Click += new System.EventHandler(this.cmdSignup_Click);
            // 
            // spinEditMobileLicensePlan
            // 
            this.spinEditMobileLicensePlan.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditMobileLicensePlan.Location = new System.Drawing.Point(313, 202);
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
            toolTipTitleItem3.Text = "Number of mobile devices you will be using to access data from.";
            superToolTip2.Items.Add(toolTipTitleItem3);
            this.spinEditMobileLicensePlan.SuperTip = superToolTip2;
            this.spinEditMobileLicensePlan.TabIndex = 5;
            // 
            // lblMobileDevices
            // 
            this.lblMobileDevices.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblMobileDevices.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMobileDevices.Location = new System.Drawing.Point(218, 208);
            this.lblMobileDevices.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMobileDevices.Name = "lblMobileDevices";
            this.lblMobileDevices.Size = new System.Drawing.Size(89, 16);
            this.lblMobileDevices.TabIndex = 58;
            this.lblMobileDevices.Text = "Mobile Devices:";
            // 
            // comboBoxLicensePlan
            // 
            this.comboBoxLicensePlan.EditValue = 1;
            this.comboBoxLicensePlan.Location = new System.Drawing.Point(157, 202);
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
            this.comboBoxLicensePlan.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxLicensePlan.Size = new System.Drawing.Size(47, 22);
            toolTipTitleItem4.Text = "Number of computers you will be using to access data from.";
            superToolTip3.Items.Add(toolTipTitleItem4);
            this.comboBoxLicensePlan.SuperTip = superToolTip3;
            this.comboBoxLicensePlan.TabIndex = 4;
            // 
            // lblNumberOfComputers
            // 
            this.lblNumberOfComputers.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblNumberOfComputers.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNumberOfComputers.Location = new System.Drawing.Point(25, 208);
            this.lblNumberOfComputers.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblNumberOfComputers.Name = "lblNumberOfComputers";
            this.lblNumberOfComputers.Size = new System.Drawing.Size(129, 16);
            this.lblNumberOfComputers.TabIndex = 56;
            this.lblNumberOfComputers.Text = "Total Computers:";
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl14.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl14.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl14.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControl14.Location = new System.Drawing.Point(21, 38);
            this.labelControl14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(396, 17);
            this.labelControl14.TabIndex = 49;
            this.labelControl14.Text = "30-Day Risk Free Trial. You will not be billed automatically.";
            // 
            // xtraTabControlAccounts
            // 
            this.xtraTabControlAccounts.Location = new System.Drawing.Point(12, 68);
            this.xtraTabControlAccounts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabControlAccounts.Name = "xtraTabControlAccounts";
            this.xtraTabControlAccounts.SelectedTabPage = this.xtraTabAccountLogin;
            this.xtraTabControlAccounts.Size = new System.Drawing.Size(482, 343);
            this.xtraTabControlAccounts.TabIndex = 56;
            this.xtraTabControlAccounts.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabAccountLogin,
            this.xtraTabNewTrialSetup});
            this.xtraTabControlAccounts.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControlAccounts_SelectedPageChanged);
            // 
            // xtraTabAccountLogin
            // 
            this.xtraTabAccountLogin.Controls.Add(this.linkForgotLogin);
            this.xtraTabAccountLogin.Controls.Add(this.txtAccountName);
            this.xtraTabAccountLogin.Controls.Add(this.txtAccountPassword);
            this.xtraTabAccountLogin.Controls.Add(this.cmdPaidSubscription);
            this.xtraTabAccountLogin.Controls.Add(this.labelControl2);
            this.xtraTabAccountLogin.Controls.Add(this.cmdCancel);
            this.xtraTabAccountLogin.Controls.Add(this.labelControl1);
            this.xtraTabAccountLogin.Controls.Add(this.cmdNewAccount);
            this.xtraTabAccountLogin.Controls.Add(this.checkEditRememberLogin);
            this.xtraTabAccountLogin.Controls.Add(this.labelControl3);
            this.xtraTabAccountLogin.Controls.Add(this.cmdLogin);
            this.xtraTabAccountLogin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabAccountLogin.Name = "xtraTabAccountLogin";
            this.xtraTabAccountLogin.Size = new System.Drawing.Size(476, 312);
            this.xtraTabAccountLogin.Text = "Existing Account Login";
            // 
            // linkForgotLogin
            // 
            this.linkForgotLogin.AutoSize = true;
            this.linkForgotLogin.Location = new System.Drawing.Point(212, 200);
            this.linkForgotLogin.Name = "linkForgotLogin";
            this.linkForgotLogin.Size = new System.Drawing.Size(181, 17);
            this.linkForgotLogin.TabIndex = 5;
            this.linkForgotLogin.TabStop = true;
            this.linkForgotLogin.Text = "Forgot your Account Login?";
            this.linkForgotLogin.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkForgotLogin_LinkClicked);
            // 
            // txtAccountName
            // 
            this.txtAccountName.Location = new System.Drawing.Point(197, 68);
            this.txtAccountName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.Size = new System.Drawing.Size(215, 22);
            toolTipTitleItem5.Text = resources.GetString("toolTipTitleItem5.Text");
            toolTipItem2.LeftIndent = 6;
            toolTipTitleItem6.LeftIndent = 6;
            superToolTip4.Items.Add(toolTipTitleItem5);
            superToolTip4.Items.Add(toolTipItem2);
            superToolTip4.Items.Add(toolTipSeparatorItem2);
            superToolTip4.Items.Add(toolTipTitleItem6);
            this.txtAccountName.SuperTip = superToolTip4;
            this.txtAccountName.TabIndex = 0;
            this.txtAccountName.ToolTipController = this.toolTipControllerLongDelay;
            // 
            // txtAccountPassword
            // 
            this.txtAccountPassword.Location = new System.Drawing.Point(197, 96);
            this.txtAccountPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAccountPassword.Name = "txtAccountPassword";
            this.txtAccountPassword.Properties.PasswordChar = '*';
            this.txtAccountPassword.Size = new System.Drawing.Size(215, 22);
            this.txtAccountPassword.TabIndex = 1;
            this.txtAccountPassword.ToolTipController = this.toolTipControllerLongDelay;
            // 
            // cmdPaidSubscription
            // 
            this.cmdPaidSubscription.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdPaidSubscription.Appearance.Options.UseFont = true;
            this.cmdPaidSubscription.Location = new System.Drawing.Point(237, 261);
            this.cmdPaidSubscription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdPaidSubscription.Name = "cmdPaidSubscription";
            this.cmdPaidSubscription.Size = new System.Drawing.Size(225, 37);
            this.cmdPaidSubscription.TabIndex = 7;
            this.cmdPaidSubscription.Text = "Sign Up Now  >>";
            this.cmdPaidSubscription.Click += new System.EventHandler(this.cmdPaidSubscription_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControl2.Location = new System.Drawing.Point(65, 71);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(129, 16);
            this.labelControl2.TabIndex = 10;
            this.labelControl2.Text = "Email or UserName:";
            // 
            // labelControl3
            // 
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControl3.Location = new System.Drawing.Point(65, 99);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(126, 16);
            this.labelControl3.TabIndex = 7;
            this.labelControl3.Text = "Password:";
            // 
            // xtraTabNewTrialSetup
            // 
            this.xtraTabNewTrialSetup.Controls.Add(this.groupSignupInformation);
            this.xtraTabNewTrialSetup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabNewTrialSetup.Name = "xtraTabNewTrialSetup";
            this.xtraTabNewTrialSetup.Size = new System.Drawing.Size(476, 312);
            this.xtraTabNewTrialSetup.Text = "Create 30-Day Free Trial Account";
            // 
            // checkEditLaunchOnWindowsStart
            // 
            this.checkEditLaunchOnWindowsStart.EditValue = true;
            this.checkEditLaunchOnWindowsStart.Location = new System.Drawing.Point(714, 192);
            this.checkEditLaunchOnWindowsStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditLaunchOnWindowsStart.Name = "checkEditLaunchOnWindowsStart";
            this.checkEditLaunchOnWindowsStart.Properties.Caption = "Launch when Windows starts";
            this.checkEditLaunchOnWindowsStart.Size = new System.Drawing.Size(247, 20);
            toolTipTitleItem7.Text = "Launch when windows starts";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "This will launch the application automatically when the computer restarts.";
            toolTipTitleItem8.LeftIndent = 6;
            toolTipTitleItem8.Text = "This will allow for quicker access to the application by users in the event they can not find the application shortcuts on the desktop or in the Start menu.";
            superToolTip5.Items.Add(toolTipTitleItem7);
            superToolTip5.Items.Add(toolTipItem3);
            superToolTip5.Items.Add(toolTipSeparatorItem3);
            superToolTip5.Items.Add(toolTipTitleItem8);
            this.checkEditLaunchOnWindowsStart.SuperTip = superToolTip5;
            this.checkEditLaunchOnWindowsStart.TabIndex = 3;
            this.checkEditLaunchOnWindowsStart.ToolTipController = this.toolTipControllerLongDelay;
            this.checkEditLaunchOnWindowsStart.Visible = false;
            this.checkEditLaunchOnWindowsStart.CheckedChanged += new System.EventHandler(this.checkEditLaunchOnWindowsStart_CheckedChanged);
            // 
            // validatorRequired
            // 
            this.validatorRequired.ValidateHiddenControls = false;
            // 
            // dxValidationProviderPasswordMatch
            // 
            this.dxValidationProviderPasswordMatch.ValidateHiddenControls = false;
            this.dxValidationProviderPasswordMatch.ValidationFailed += new DevExpress.XtraEditors.DXErrorProvider.ValidationFailedEventHandler(this.dxValidationProviderSpecialChecks_ValidationFailed);
            // 
            // dxValidationProviderSpecialChecks
            // 
            this.dxValidationProviderSpecialChecks.ValidateHiddenControls = false;
            this.dxValidationProviderSpecialChecks.ValidationFailed += new DevExpress.XtraEditors.DXErrorProvider.ValidationFailedEventHandler(this.dxValidationProviderSpecialChecks_ValidationFailed);
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // frmConnectInternetSignupShort
            // 
            this.AcceptButton = this.cmdLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(505, 454);
            this.Controls.Add(this.checkEditLaunchOnWindowsStart);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.xtraTabControlAccounts);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.lblFirstName);
            this.Controls.Add(this.lblLastName);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.checkEditHaveValrovioAccount);
            this.Controls.Add(this.labelControl11);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.Name = "frmConnectInternetSignupShort";
            this.Ribbon = this.ribbonControl1;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar1;
            this.Text = "{0} Login";
            this.Load += new System.EventHandler(this.frmConnectInternet_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmConnectInternet_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.txtBillingPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfirmBillingPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRememberLogin.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountPassword.Properties)).EndInit();
            this.xtraTabNewTrialSetup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLaunchOnWindowsStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.validatorRequired)).EndInit();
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
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton cmdLogin;
        private DevExpress.XtraBars.BarStaticItem barStatus;
        private DevExpress.XtraEditors.CheckEdit checkEditRememberLogin;
        private DevExpress.XtraEditors.SimpleButton cmdCancel;
        private DevExpress.XtraEditors.SimpleButton cmdNewAccount;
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
        private DevExpress.XtraEditors.LabelControl lblNumberOfComputers;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider validatorRequired;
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
        private DevExpress.XtraEditors.TextEdit txtAccountName;
        private DevExpress.XtraEditors.TextEdit txtAccountPassword;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl14;
    }
}
