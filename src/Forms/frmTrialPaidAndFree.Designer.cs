namespace Valrovio.VisualFramework.Forms
{
    partial class frmTrialPaidAndFree
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem2 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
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
            this.cmdChatNowTrial = new DevExpress.XtraEditors.SimpleButton();
            this.hyperLinkPricing = new DevExpress.XtraEditors.HyperLinkEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.planRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.cmdSignup = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditMobileLicensePlan = new DevExpress.XtraEditors.SpinEdit();
            this.lblMobileDevices = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxComputerLicensePlan = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblNumberOfComputers = new DevExpress.XtraEditors.LabelControl();
            this.lblFormHeader = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabControlAccounts = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabAccountLogin = new DevExpress.XtraTab.XtraTabPage();
            this.cmdChatNowLogin = new DevExpress.XtraEditors.SimpleButton();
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
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkPricing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.planRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMobileLicensePlan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxComputerLicensePlan.Properties)).BeginInit();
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
            this.txtBillingPassword.Location = new System.Drawing.Point(157, 98);
            this.txtBillingPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBillingPassword.Name = "txtBillingPassword";
            this.txtBillingPassword.Properties.PasswordChar = '*';
            this.txtBillingPassword.Size = new System.Drawing.Size(262, 22);
            this.txtBillingPassword.TabIndex = 1;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "Password is required";
            this.validatorRequired.SetValidationRule(this.txtBillingPassword, conditionValidationRule1);
            // 
            // txtConfirmBillingPassword
            // 
            this.txtConfirmBillingPassword.Location = new System.Drawing.Point(157, 130);
            this.txtConfirmBillingPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtConfirmBillingPassword.Name = "txtConfirmBillingPassword";
            this.txtConfirmBillingPassword.Properties.PasswordChar = '*';
            this.txtConfirmBillingPassword.Size = new System.Drawing.Size(262, 22);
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
            this.ribbonControl1.Size = new System.Drawing.Size(502, 52);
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
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 499);
            this.ribbonStatusBar1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.ribbonControl1;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(502, 31);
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
            this.cmdLogin.Location = new System.Drawing.Point(198, 158);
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
            this.cmdCancel.Location = new System.Drawing.Point(308, 158);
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
            this.cmdNewAccount.Location = new System.Drawing.Point(237, 325);
            this.cmdNewAccount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdNewAccount.Name = "cmdNewAccount";
            this.cmdNewAccount.Size = new System.Drawing.Size(212, 37);
            this.cmdNewAccount.TabIndex = 6;
            this.cmdNewAccount.Text = "Sign Up for 30-Day Free Trial >>";
            this.cmdNewAccount.Visible = false;
            this.cmdNewAccount.Click += new System.EventHandler(this.cmdNewAccount_Click);
            // 
            // lblConfirmBillingPwd
            // 
            this.lblConfirmBillingPwd.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblConfirmBillingPwd.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblConfirmBillingPwd.Location = new System.Drawing.Point(24, 137);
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
            this.lblBillingPassword.Location = new System.Drawing.Point(24, 105);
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
            this.lblBillingEmail.Location = new System.Drawing.Point(24, 71);
            this.lblBillingEmail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblBillingEmail.Name = "lblBillingEmail";
            this.lblBillingEmail.Size = new System.Drawing.Size(125, 16);
            this.lblBillingEmail.TabIndex = 39;
            this.lblBillingEmail.Text = "Email:";
            // 
            // txtBillingEmail
            // 
            this.txtBillingEmail.Location = new System.Drawing.Point(157, 66);
            this.txtBillingEmail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBillingEmail.Name = "txtBillingEmail";
            this.txtBillingEmail.Properties.Mask.EditMask = "([-+.]|\\w)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*";
            this.txtBillingEmail.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtBillingEmail.Properties.Mask.ShowPlaceHolders = false;
            this.txtBillingEmail.Size = new System.Drawing.Size(262, 22);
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
            this.lblFirstName.Location = new System.Drawing.Point(717, 487);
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
            this.lblCompany.Location = new System.Drawing.Point(24, 170);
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
            this.txtCompany.Size = new System.Drawing.Size(262, 22);
            this.txtCompany.TabIndex = 3;
            conditionValidationRule4.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule4.ErrorText = "Company is required";
            this.validatorRequired.SetValidationRule(this.txtCompany, conditionValidationRule4);
            // 
            // lblLastName
            // 
            this.lblLastName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblLastName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLastName.Location = new System.Drawing.Point(717, 519);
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
            this.lblPhone.Location = new System.Drawing.Point(717, 549);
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
            this.groupSignupInformation.Controls.Add(this.cmdChatNowTrial);
            this.groupSignupInformation.Controls.Add(this.hyperLinkPricing);
            this.groupSignupInformation.Controls.Add(this.labelControl4);
            this.groupSignupInformation.Controls.Add(this.planRadioGroup);
            this.groupSignupInformation.Controls.Add(this.cmdSignup);
            this.groupSignupInformation.Controls.Add(this.spinEditMobileLicensePlan);
            this.groupSignupInformation.Controls.Add(this.lblMobileDevices);
            this.groupSignupInformation.Controls.Add(this.comboBoxComputerLicensePlan);
            this.groupSignupInformation.Controls.Add(this.lblNumberOfComputers);
            this.groupSignupInformation.Controls.Add(this.lblFormHeader);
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
            this.groupSignupInformation.Size = new System.Drawing.Size(442, 359);
            this.groupSignupInformation.TabIndex = 54;
            this.groupSignupInformation.Text = "Free Account";
            // 
            // cmdChatNowTrial
            // 
            this.cmdChatNowTrial.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdChatNowTrial.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdChatNowTrial.Appearance.Options.UseFont = true;
            this.cmdChatNowTrial.Appearance.Options.UseForeColor = true;
            this.cmdChatNowTrial.Image = global::Valrovio.VisualFramework.Properties.Resources.chat_icon;
            this.cmdChatNowTrial.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.cmdChatNowTrial.Location = new System.Drawing.Point(25, 311);
            this.cmdChatNowTrial.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdChatNowTrial.Name = "cmdChatNowTrial";
            this.cmdChatNowTrial.Size = new System.Drawing.Size(196, 31);
            this.cmdChatNowTrial.TabIndex = 8;
            this.cmdChatNowTrial.Text = "Chat Now";
            this.cmdChatNowTrial.Click += new System.EventHandler(this.cmdChatNowTrial_Click);
            // 
            // hyperLinkPricing
            // 
            this.hyperLinkPricing.EditValue = "";
            this.hyperLinkPricing.Location = new System.Drawing.Point(289, 231);
            this.hyperLinkPricing.MenuManager = this.ribbonControl1;
            this.hyperLinkPricing.Name = "hyperLinkPricing";
            this.hyperLinkPricing.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hyperLinkPricing.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkPricing.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkPricing.Properties.Caption = "See More Plans";
            this.hyperLinkPricing.Size = new System.Drawing.Size(110, 20);
            this.hyperLinkPricing.TabIndex = 5;
            this.hyperLinkPricing.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLinkPricing_OpenLink);
            // 
            // labelControl4
            // 
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl4.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControl4.Location = new System.Drawing.Point(24, 206);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(129, 16);
            this.labelControl4.TabIndex = 60;
            this.labelControl4.Text = "Plan";
            // 
            // planRadioGroup
            // 
            this.planRadioGroup.Location = new System.Drawing.Point(158, 195);
            this.planRadioGroup.MenuManager = this.ribbonControl1;
            this.planRadioGroup.Name = "planRadioGroup";
            this.planRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.planRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            this.planRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.planRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Free (1 Computer, 1 Calendar)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Free 30 Day Trial")});
            this.planRadioGroup.Size = new System.Drawing.Size(261, 67);
            this.planRadioGroup.TabIndex = 4;
            this.planRadioGroup.SelectedIndexChanged += new System.EventHandler(this.radioGroup1_SelectedIndexChanged);
            // 
            // cmdSignup
            // 
            this.cmdSignup.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSignup.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdSignup.Appearance.Options.UseFont = true;
            this.cmdSignup.Appearance.Options.UseForeColor = true;
            this.cmdSignup.Location = new System.Drawing.Point(227, 311);
            this.cmdSignup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdSignup.Name = "cmdSignup";
            this.cmdSignup.Size = new System.Drawing.Size(192, 31);
            this.cmdSignup.TabIndex = 9;
            this.cmdSignup.Text = "Create Free Account";
            this.cmdSignup.Click += new System.EventHandler(this.cmdSignup_Click);
            // 
            // spinEditMobileLicensePlan
            // 
            this.spinEditMobileLicensePlan.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditMobileLicensePlan.Enabled = false;
            this.spinEditMobileLicensePlan.Location = new System.Drawing.Point(367, 272);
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
            this.spinEditMobileLicensePlan.Size = new System.Drawing.Size(52, 22);
            toolTipTitleItem3.Text = "Number of mobile devices you will be using to access data from.";
            superToolTip2.Items.Add(toolTipTitleItem3);
            this.spinEditMobileLicensePlan.SuperTip = superToolTip2;
            this.spinEditMobileLicensePlan.TabIndex = 7;
            this.spinEditMobileLicensePlan.EditValueChanged += new System.EventHandler(this.spinEditMobileLicensePlan_EditValueChanged);
            // 
            // lblMobileDevices
            // 
            this.lblMobileDevices.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblMobileDevices.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMobileDevices.Location = new System.Drawing.Point(246, 276);
            this.lblMobileDevices.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMobileDevices.Name = "lblMobileDevices";
            this.lblMobileDevices.Size = new System.Drawing.Size(136, 16);
            this.lblMobileDevices.TabIndex = 58;
            this.lblMobileDevices.Text = "Mobile Devices:";
            // 
            // comboBoxComputerLicensePlan
            // 
            this.comboBoxComputerLicensePlan.EditValue = 1;
            this.comboBoxComputerLicensePlan.Enabled = false;
            this.comboBoxComputerLicensePlan.Location = new System.Drawing.Point(157, 272);
            this.comboBoxComputerLicensePlan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxComputerLicensePlan.MenuManager = this.ribbonControl1;
            this.comboBoxComputerLicensePlan.Name = "comboBoxComputerLicensePlan";
            this.comboBoxComputerLicensePlan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxComputerLicensePlan.Properties.Items.AddRange(new object[] {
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
            this.comboBoxComputerLicensePlan.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxComputerLicensePlan.Size = new System.Drawing.Size(47, 22);
            toolTipTitleItem4.Text = "Number of computers you will be using to access data from.";
            superToolTip3.Items.Add(toolTipTitleItem4);
            this.comboBoxComputerLicensePlan.SuperTip = superToolTip3;
            this.comboBoxComputerLicensePlan.TabIndex = 6;
            this.comboBoxComputerLicensePlan.SelectedIndexChanged += new System.EventHandler(this.comboBoxLicensePlan_SelectedIndexChanged);
            // 
            // lblNumberOfComputers
            // 
            this.lblNumberOfComputers.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblNumberOfComputers.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNumberOfComputers.Location = new System.Drawing.Point(25, 276);
            this.lblNumberOfComputers.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblNumberOfComputers.Name = "lblNumberOfComputers";
            this.lblNumberOfComputers.Size = new System.Drawing.Size(129, 16);
            this.lblNumberOfComputers.TabIndex = 56;
            this.lblNumberOfComputers.Text = "Total Computers:";
            // 
            // lblFormHeader
            // 
            this.lblFormHeader.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblFormHeader.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblFormHeader.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblFormHeader.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFormHeader.Location = new System.Drawing.Point(21, 38);
            this.lblFormHeader.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblFormHeader.Name = "lblFormHeader";
            this.lblFormHeader.Size = new System.Drawing.Size(442, 17);
            this.lblFormHeader.TabIndex = 49;
            this.lblFormHeader.Text = "Free Account Form.";
            // 
            // xtraTabControlAccounts
            // 
            this.xtraTabControlAccounts.Location = new System.Drawing.Point(12, 68);
            this.xtraTabControlAccounts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabControlAccounts.Name = "xtraTabControlAccounts";
            this.xtraTabControlAccounts.SelectedTabPage = this.xtraTabAccountLogin;
            this.xtraTabControlAccounts.Size = new System.Drawing.Size(482, 423);
            this.xtraTabControlAccounts.TabIndex = 56;
            this.xtraTabControlAccounts.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabAccountLogin,
            this.xtraTabNewTrialSetup});
            this.xtraTabControlAccounts.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControlAccounts_SelectedPageChanged);
            // 
            // xtraTabAccountLogin
            // 
            this.xtraTabAccountLogin.Controls.Add(this.cmdChatNowLogin);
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
            this.xtraTabAccountLogin.Size = new System.Drawing.Size(476, 392);
            this.xtraTabAccountLogin.Text = "Existing Account Login";
            // 
            // cmdChatNowLogin
            // 
            this.cmdChatNowLogin.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdChatNowLogin.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdChatNowLogin.Appearance.Options.UseFont = true;
            this.cmdChatNowLogin.Appearance.Options.UseForeColor = true;
            this.cmdChatNowLogin.Image = global::Valrovio.VisualFramework.Properties.Resources.chat_icon;
            this.cmdChatNowLogin.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.cmdChatNowLogin.Location = new System.Drawing.Point(19, 261);
            this.cmdChatNowLogin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdChatNowLogin.Name = "cmdChatNowLogin";
            this.cmdChatNowLogin.Size = new System.Drawing.Size(212, 37);
            this.cmdChatNowLogin.TabIndex = 7;
            this.cmdChatNowLogin.Text = "Chat Now";
            this.cmdChatNowLogin.Click += new System.EventHandler(this.cmdChatMe_Click_1);
            // 
            // linkForgotLogin
            // 
            this.linkForgotLogin.AutoSize = true;
            this.linkForgotLogin.Location = new System.Drawing.Point(212, 199);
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
            this.cmdPaidSubscription.TabIndex = 8;
            this.cmdPaidSubscription.Text = "Sign Up Now  >>>";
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
            this.labelControl3.Location = new System.Drawing.Point(65, 98);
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
            this.xtraTabNewTrialSetup.Size = new System.Drawing.Size(476, 392);
            this.xtraTabNewTrialSetup.Text = "Create Free Account";
            // 
            // checkEditLaunchOnWindowsStart
            // 
            this.checkEditLaunchOnWindowsStart.EditValue = true;
            this.checkEditLaunchOnWindowsStart.Location = new System.Drawing.Point(714, 192);
            this.checkEditLaunchOnWindowsStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditLaunchOnWindowsStart.Name = "checkEditLaunchOnWindowsStart";
            this.checkEditLaunchOnWindowsStart.Properties.Caption = "Launch when Windows starts";
            this.checkEditLaunchOnWindowsStart.Size = new System.Drawing.Size(247, 20);
            toolTipTitleItem5.Text = "Launch when windows starts";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "This will launch the application automatically when the computer restarts.";
            toolTipTitleItem6.LeftIndent = 6;
            toolTipTitleItem6.Text = "This will allow for quicker access to the application by users in the event they" +
    " can not find the application shortcuts on the desktop or in the Start menu.";
            superToolTip4.Items.Add(toolTipTitleItem5);
            superToolTip4.Items.Add(toolTipItem2);
            superToolTip4.Items.Add(toolTipSeparatorItem2);
            superToolTip4.Items.Add(toolTipTitleItem6);
            this.checkEditLaunchOnWindowsStart.SuperTip = superToolTip4;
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
            // frmTrialPaidAndFree
            // 
            this.AcceptButton = this.cmdLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(502, 530);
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
            this.Name = "frmTrialPaidAndFree";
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
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkPricing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.planRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMobileLicensePlan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxComputerLicensePlan.Properties)).EndInit();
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
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxComputerLicensePlan;
        private DevExpress.XtraEditors.SpinEdit spinEditMobileLicensePlan;
        private DevExpress.XtraEditors.LabelControl lblMobileDevices;
        private System.Windows.Forms.LinkLabel linkForgotLogin;
        private DevExpress.XtraEditors.CheckEdit checkEditLaunchOnWindowsStart;
        private DevExpress.XtraEditors.TextEdit txtAccountName;
        private DevExpress.XtraEditors.TextEdit txtAccountPassword;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.RadioGroup planRadioGroup;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkPricing;
        private DevExpress.XtraEditors.LabelControl lblFormHeader;
        private DevExpress.XtraEditors.SimpleButton cmdChatNowTrial;
        private DevExpress.XtraEditors.SimpleButton cmdChatNowLogin;
        private ConnectWebService.ConnectWebService connectwebservice = new Valrovio.VisualFramework.ConnectWebService.ConnectWebService();
        private AccountsWebService.Accounts accountwebservice = new Valrovio.VisualFramework.AccountsWebService.Accounts();
        private bool bRetryConnectEnabled = true;
        private Valrovio.VisualFramework.Validation.ControlValidators.ComplexUserValidationRule complexuservalidationrule = new Valrovio.VisualFramework.Validation.ControlValidators.ComplexUserValidationRule();
    }
}
