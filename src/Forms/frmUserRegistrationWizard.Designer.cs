namespace Valrovio.VisualFramework.Forms {
    partial class frmUserRegistrationWizard {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraWizard.WizardControl wizardControl1;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
        private DevExpress.XtraWizard.WizardPage wizardPageUserRegistrationOptions;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private DevExpress.XtraWizard.WizardPage wizardPageCreateUserAccount;
        private DevExpress.XtraEditors.RadioGroup radioGroupUserRegistration;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit checkEditReissueDisclaimer;
        private DevExpress.XtraEditors.CheckEdit checkEditFreeOnlineSupportDisclaimer;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEdit1;
        private DevExpress.XtraEditors.GroupControl groupControlLegalDisclaimer;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit txtHearAboutSoftware;
        private DevExpress.XtraEditors.TextEdit txtWherePurchased;
        private DevExpress.XtraEditors.TextEdit txtEmailAddress;
        private DevExpress.XtraEditors.TextEdit txtAddress2;
        private DevExpress.XtraEditors.TextEdit txtAddress;
        private DevExpress.XtraEditors.TextEdit txtPostalCode;
        private DevExpress.XtraEditors.TextEdit txtState;
        private DevExpress.XtraEditors.TextEdit txtCompanyName;
        private DevExpress.XtraEditors.TextEdit txtLastName;
        private DevExpress.XtraEditors.TextEdit txtFirstName;
        private DevExpress.XtraEditors.TextEdit txtCity;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraWizard.WizardPage wizardPageRequestInformation;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.CheckEdit checkUpgradeProtection;
        private DevExpress.XtraEditors.CheckEdit checkPhoneSupport;
        private DevExpress.XtraEditors.CheckEdit checkAdditionalLicenses;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraEditors.TextEdit txtConfirmPassword;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProviderCreateAccountBlankFields;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProviderPasswordConfirmation;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.TextEdit txtPhone;
        private DevExpress.XtraLayout.LayoutControlItem lblPhoneNumber;
        private DevExpress.XtraWizard.WizardPage wizardPageUserLogin;
        private DevExpress.XtraEditors.TextEdit txtRegisteredPassword;
        private DevExpress.XtraEditors.TextEdit txtRegisteredUsername;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblInvalidLoginMessage;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraWizard.WizardPage wizardPageSaveKeysOnline;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton btnRegisterLicenseKey;
        private Valrovio.VisualFramework.Components.RegistrationManager registrationManager1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl lblNoInternetFound;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.CompareAgainstControlValidationRule compareAgainstControlValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.CompareAgainstControlValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule3 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule4 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule5 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule6 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule7 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule8 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule9 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule10 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule11 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule12 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUserRegistrationWizard));
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.txtPhone = new DevExpress.XtraEditors.TextEdit();
            this.txtConfirmPassword = new DevExpress.XtraEditors.TextEdit();
            this.txtHearAboutSoftware = new DevExpress.XtraEditors.TextEdit();
            this.txtWherePurchased = new DevExpress.XtraEditors.TextEdit();
            this.txtEmailAddress = new DevExpress.XtraEditors.TextEdit();
            this.txtAddress2 = new DevExpress.XtraEditors.TextEdit();
            this.txtAddress = new DevExpress.XtraEditors.TextEdit();
            this.txtPostalCode = new DevExpress.XtraEditors.TextEdit();
            this.txtState = new DevExpress.XtraEditors.TextEdit();
            this.txtCompanyName = new DevExpress.XtraEditors.TextEdit();
            this.txtLastName = new DevExpress.XtraEditors.TextEdit();
            this.txtFirstName = new DevExpress.XtraEditors.TextEdit();
            this.txtCity = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblPhoneNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            this.welcomeWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.wizardPageUserRegistrationOptions = new DevExpress.XtraWizard.WizardPage();
            this.lblNoInternetFound = new DevExpress.XtraEditors.LabelControl();
            this.groupControlLegalDisclaimer = new DevExpress.XtraEditors.GroupControl();
            this.checkEditReissueDisclaimer = new DevExpress.XtraEditors.CheckEdit();
            this.hyperLinkEdit1 = new DevExpress.XtraEditors.HyperLinkEdit();
            this.checkEditFreeOnlineSupportDisclaimer = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroupUserRegistration = new DevExpress.XtraEditors.RadioGroup();
            this.completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
            this.wizardPageCreateUserAccount = new DevExpress.XtraWizard.WizardPage();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.wizardPageRequestInformation = new DevExpress.XtraWizard.WizardPage();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.checkUpgradeProtection = new DevExpress.XtraEditors.CheckEdit();
            this.checkPhoneSupport = new DevExpress.XtraEditors.CheckEdit();
            this.checkAdditionalLicenses = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.wizardPageUserLogin = new DevExpress.XtraWizard.WizardPage();
            this.lblInvalidLoginMessage = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtRegisteredPassword = new DevExpress.XtraEditors.TextEdit();
            this.txtRegisteredUsername = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.wizardPageSaveKeysOnline = new DevExpress.XtraWizard.WizardPage();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.btnRegisterLicenseKey = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.dxValidationProviderCreateAccountBlankFields = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.dxValidationProviderPasswordConfirmation = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.registrationManager1 = new Valrovio.VisualFramework.Components.RegistrationManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfirmPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHearAboutSoftware.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWherePurchased.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPhoneNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
            this.wizardControl1.SuspendLayout();
            this.wizardPageUserRegistrationOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlLegalDisclaimer)).BeginInit();
            this.groupControlLegalDisclaimer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditReissueDisclaimer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFreeOnlineSupportDisclaimer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupUserRegistration.Properties)).BeginInit();
            this.wizardPageCreateUserAccount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.wizardPageRequestInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkUpgradeProtection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPhoneSupport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAdditionalLicenses.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            this.wizardPageUserLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegisteredPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegisteredUsername.Properties)).BeginInit();
            this.wizardPageSaveKeysOnline.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProviderCreateAccountBlankFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProviderPasswordConfirmation)).BeginInit();
            this.SuspendLayout();
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(99, 34);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.MaxLength = 50;
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(143, 20);
            this.txtPassword.StyleController = this.layoutControl1;
            this.txtPassword.TabIndex = 14;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "Required";
            this.dxValidationProviderCreateAccountBlankFields.SetValidationRule(this.txtPassword, conditionValidationRule1);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.txtPhone);
            this.layoutControl1.Controls.Add(this.txtConfirmPassword);
            this.layoutControl1.Controls.Add(this.txtPassword);
            this.layoutControl1.Controls.Add(this.txtHearAboutSoftware);
            this.layoutControl1.Controls.Add(this.txtWherePurchased);
            this.layoutControl1.Controls.Add(this.txtEmailAddress);
            this.layoutControl1.Controls.Add(this.txtAddress2);
            this.layoutControl1.Controls.Add(this.txtAddress);
            this.layoutControl1.Controls.Add(this.txtPostalCode);
            this.layoutControl1.Controls.Add(this.txtState);
            this.layoutControl1.Controls.Add(this.txtCompanyName);
            this.layoutControl1.Controls.Add(this.txtLastName);
            this.layoutControl1.Controls.Add(this.txtFirstName);
            this.layoutControl1.Controls.Add(this.txtCity);
            this.layoutControl1.Location = new System.Drawing.Point(5, 23);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(490, 246);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(342, 58);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Properties.MaxLength = 30;
            this.txtPhone.Size = new System.Drawing.Size(145, 20);
            this.txtPhone.StyleController = this.layoutControl1;
            this.txtPhone.TabIndex = 16;
            // 
            // txtConfirmPassword
            // 
            this.txtConfirmPassword.Location = new System.Drawing.Point(342, 34);
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.Properties.MaxLength = 50;
            this.txtConfirmPassword.Properties.PasswordChar = '*';
            this.txtConfirmPassword.Size = new System.Drawing.Size(145, 20);
            this.txtConfirmPassword.StyleController = this.layoutControl1;
            this.txtConfirmPassword.TabIndex = 15;
            conditionValidationRule2.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule2.ErrorText = "Required";
            this.dxValidationProviderCreateAccountBlankFields.SetValidationRule(this.txtConfirmPassword, conditionValidationRule2);
            compareAgainstControlValidationRule1.CaseSensitive = true;
            compareAgainstControlValidationRule1.CompareControlOperator = DevExpress.XtraEditors.DXErrorProvider.CompareControlOperator.Equals;
            compareAgainstControlValidationRule1.Control = this.txtPassword;
            compareAgainstControlValidationRule1.ErrorText = "Must Match Password Field";
            this.dxValidationProviderPasswordConfirmation.SetValidationRule(this.txtConfirmPassword, compareAgainstControlValidationRule1);
            // 
            // txtHearAboutSoftware
            // 
            this.txtHearAboutSoftware.Location = new System.Drawing.Point(248, 200);
            this.txtHearAboutSoftware.Name = "txtHearAboutSoftware";
            this.txtHearAboutSoftware.Properties.MaxLength = 100;
            this.txtHearAboutSoftware.Size = new System.Drawing.Size(239, 20);
            this.txtHearAboutSoftware.StyleController = this.layoutControl1;
            this.txtHearAboutSoftware.TabIndex = 13;
            conditionValidationRule3.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule3.ErrorText = "Required";
            this.dxValidationProviderCreateAccountBlankFields.SetValidationRule(this.txtHearAboutSoftware, conditionValidationRule3);
            // 
            // txtWherePurchased
            // 
            this.txtWherePurchased.Location = new System.Drawing.Point(3, 200);
            this.txtWherePurchased.Name = "txtWherePurchased";
            this.txtWherePurchased.Properties.MaxLength = 100;
            this.txtWherePurchased.Size = new System.Drawing.Size(241, 20);
            this.txtWherePurchased.StyleController = this.layoutControl1;
            this.txtWherePurchased.TabIndex = 12;
            conditionValidationRule4.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule4.ErrorText = "Required";
            this.dxValidationProviderCreateAccountBlankFields.SetValidationRule(this.txtWherePurchased, conditionValidationRule4);
            // 
            // txtEmailAddress
            // 
            this.txtEmailAddress.Location = new System.Drawing.Point(99, 3);
            this.txtEmailAddress.Name = "txtEmailAddress";
            this.txtEmailAddress.Properties.MaxLength = 75;
            this.txtEmailAddress.Size = new System.Drawing.Size(388, 20);
            this.txtEmailAddress.StyleController = this.layoutControl1;
            this.txtEmailAddress.TabIndex = 9;
            conditionValidationRule5.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule5.ErrorText = "Required";
            this.dxValidationProviderCreateAccountBlankFields.SetValidationRule(this.txtEmailAddress, conditionValidationRule5);
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(342, 120);
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Properties.MaxLength = 50;
            this.txtAddress2.Size = new System.Drawing.Size(145, 20);
            this.txtAddress2.StyleController = this.layoutControl1;
            this.txtAddress2.TabIndex = 5;
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(99, 120);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Properties.MaxLength = 75;
            this.txtAddress.Size = new System.Drawing.Size(143, 20);
            this.txtAddress.StyleController = this.layoutControl1;
            this.txtAddress.TabIndex = 4;
            conditionValidationRule6.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule6.ErrorText = "Required";
            this.dxValidationProviderCreateAccountBlankFields.SetValidationRule(this.txtAddress, conditionValidationRule6);
            // 
            // txtPostalCode
            // 
            this.txtPostalCode.Location = new System.Drawing.Point(417, 151);
            this.txtPostalCode.Name = "txtPostalCode";
            this.txtPostalCode.Properties.MaxLength = 10;
            this.txtPostalCode.Size = new System.Drawing.Size(70, 20);
            this.txtPostalCode.StyleController = this.layoutControl1;
            this.txtPostalCode.TabIndex = 8;
            conditionValidationRule7.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule7.ErrorText = "Required";
            this.dxValidationProviderCreateAccountBlankFields.SetValidationRule(this.txtPostalCode, conditionValidationRule7);
            // 
            // txtState
            // 
            this.txtState.Location = new System.Drawing.Point(279, 151);
            this.txtState.Name = "txtState";
            this.txtState.Properties.MaxLength = 25;
            this.txtState.Size = new System.Drawing.Size(66, 20);
            this.txtState.StyleController = this.layoutControl1;
            this.txtState.TabIndex = 7;
            conditionValidationRule8.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule8.ErrorText = "Required";
            this.dxValidationProviderCreateAccountBlankFields.SetValidationRule(this.txtState, conditionValidationRule8);
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(99, 58);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Properties.MaxLength = 50;
            this.txtCompanyName.Size = new System.Drawing.Size(143, 20);
            this.txtCompanyName.StyleController = this.layoutControl1;
            this.txtCompanyName.TabIndex = 3;
            conditionValidationRule9.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule9.ErrorText = "Required";
            this.dxValidationProviderCreateAccountBlankFields.SetValidationRule(this.txtCompanyName, conditionValidationRule9);
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(342, 89);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Properties.MaxLength = 25;
            this.txtLastName.Size = new System.Drawing.Size(145, 20);
            this.txtLastName.StyleController = this.layoutControl1;
            this.txtLastName.TabIndex = 2;
            conditionValidationRule10.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule10.ErrorText = "Required";
            this.dxValidationProviderCreateAccountBlankFields.SetValidationRule(this.txtLastName, conditionValidationRule10);
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(99, 89);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Properties.MaxLength = 25;
            this.txtFirstName.Size = new System.Drawing.Size(143, 20);
            this.txtFirstName.StyleController = this.layoutControl1;
            this.txtFirstName.TabIndex = 1;
            conditionValidationRule11.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule11.ErrorText = "Required";
            this.dxValidationProviderCreateAccountBlankFields.SetValidationRule(this.txtFirstName, conditionValidationRule11);
            this.txtFirstName.EditValueChanged += new System.EventHandler(this.txtFirstName_EditValueChanged);
            // 
            // txtCity
            // 
            this.txtCity.EditValue = "";
            this.txtCity.Location = new System.Drawing.Point(99, 151);
            this.txtCity.Name = "txtCity";
            this.txtCity.Properties.MaxLength = 25;
            this.txtCity.Size = new System.Drawing.Size(96, 20);
            this.txtCity.StyleController = this.layoutControl1;
            this.txtCity.TabIndex = 6;
            conditionValidationRule12.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule12.ErrorText = "Required";
            this.dxValidationProviderCreateAccountBlankFields.SetValidationRule(this.txtCity, conditionValidationRule12);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem7,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem10,
            this.layoutControlItem8,
            this.layoutControlItem11,
            this.layoutControlItem3,
            this.layoutControlItem9,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem4,
            this.lblPhoneNumber});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(490, 246);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.AppearanceItemCaption.ForeColor = System.Drawing.Color.Black;
            this.layoutControlItem1.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem1.Control = this.txtCity;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 148);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 31);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(191, 31);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(196, 31);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "City*";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(92, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.AppearanceItemCaption.ForeColor = System.Drawing.Color.Black;
            this.layoutControlItem2.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem2.Control = this.txtFirstName;
            this.layoutControlItem2.CustomizationFormText = "First Name";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 86);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 31);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(165, 31);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(243, 31);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "First Name*";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(92, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.AppearanceItemCaption.ForeColor = System.Drawing.Color.Black;
            this.layoutControlItem7.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem7.Control = this.txtAddress;
            this.layoutControlItem7.CustomizationFormText = "Address";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 117);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 31);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(165, 31);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(243, 31);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Address*";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(92, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.AppearanceItemCaption.ForeColor = System.Drawing.Color.Black;
            this.layoutControlItem5.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem5.Control = this.txtState;
            this.layoutControlItem5.CustomizationFormText = "State";
            this.layoutControlItem5.Location = new System.Drawing.Point(196, 148);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 31);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(146, 31);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(150, 31);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "State/Province*";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(75, 20);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.AppearanceItemCaption.ForeColor = System.Drawing.Color.Black;
            this.layoutControlItem6.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem6.Control = this.txtPostalCode;
            this.layoutControlItem6.CustomizationFormText = "Postal Code";
            this.layoutControlItem6.Location = new System.Drawing.Point(346, 148);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 31);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(138, 31);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(142, 31);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Postal Code*";
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(63, 13);
            this.layoutControlItem6.TextToControlDistance = 5;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.AppearanceItemCaption.ForeColor = System.Drawing.Color.Black;
            this.layoutControlItem10.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem10.Control = this.txtWherePurchased;
            this.layoutControlItem10.CustomizationFormText = "Where did you purchase this product? ";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 179);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(245, 65);
            this.layoutControlItem10.Text = "Where did you purchase this product?*";
            this.layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem10.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(188, 13);
            this.layoutControlItem10.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.AppearanceItemCaption.ForeColor = System.Drawing.Color.Black;
            this.layoutControlItem8.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem8.Control = this.txtAddress2;
            this.layoutControlItem8.CustomizationFormText = "Address 2";
            this.layoutControlItem8.Location = new System.Drawing.Point(243, 117);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(0, 31);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(165, 31);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(245, 31);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "Address 2";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(92, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.AppearanceItemCaption.ForeColor = System.Drawing.Color.Black;
            this.layoutControlItem11.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem11.Control = this.txtHearAboutSoftware;
            this.layoutControlItem11.CustomizationFormText = "Where did you hear about our software?";
            this.layoutControlItem11.Location = new System.Drawing.Point(245, 179);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(243, 65);
            this.layoutControlItem11.Text = "Where did you hear about our software?*";
            this.layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(202, 13);
            this.layoutControlItem11.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.AppearanceItemCaption.ForeColor = System.Drawing.Color.Black;
            this.layoutControlItem3.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem3.Control = this.txtLastName;
            this.layoutControlItem3.CustomizationFormText = "Last Name";
            this.layoutControlItem3.Location = new System.Drawing.Point(243, 86);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 31);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(165, 31);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(245, 31);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Last Name*";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(92, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.AppearanceItemCaption.ForeColor = System.Drawing.Color.Black;
            this.layoutControlItem9.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem9.Control = this.txtEmailAddress;
            this.layoutControlItem9.CustomizationFormText = "Email Address";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(0, 31);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(165, 31);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(488, 31);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "Email Address*";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(92, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.txtPassword;
            this.layoutControlItem12.CustomizationFormText = "Password";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 31);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(243, 24);
            this.layoutControlItem12.Text = "Password*";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(92, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.txtConfirmPassword;
            this.layoutControlItem13.CustomizationFormText = "Confirm Password";
            this.layoutControlItem13.Location = new System.Drawing.Point(243, 31);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(245, 24);
            this.layoutControlItem13.Text = "Confirm Password*";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(92, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.AppearanceItemCaption.ForeColor = System.Drawing.Color.Black;
            this.layoutControlItem4.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem4.Control = this.txtCompanyName;
            this.layoutControlItem4.CustomizationFormText = "Company Name";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 55);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 31);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(165, 31);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(243, 31);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Company Name*";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(92, 13);
            // 
            // lblPhoneNumber
            // 
            this.lblPhoneNumber.Control = this.txtPhone;
            this.lblPhoneNumber.CustomizationFormText = "Phone Number";
            this.lblPhoneNumber.Location = new System.Drawing.Point(243, 55);
            this.lblPhoneNumber.Name = "lblPhoneNumber";
            this.lblPhoneNumber.Size = new System.Drawing.Size(245, 31);
            this.lblPhoneNumber.Text = "Phone Number";
            this.lblPhoneNumber.TextSize = new System.Drawing.Size(92, 13);
            // 
            // wizardControl1
            // 
            this.wizardControl1.Controls.Add(this.welcomeWizardPage1);
            this.wizardControl1.Controls.Add(this.wizardPageUserRegistrationOptions);
            this.wizardControl1.Controls.Add(this.completionWizardPage1);
            this.wizardControl1.Controls.Add(this.wizardPageCreateUserAccount);
            this.wizardControl1.Controls.Add(this.wizardPageRequestInformation);
            this.wizardControl1.Controls.Add(this.wizardPageUserLogin);
            this.wizardControl1.Controls.Add(this.wizardPageSaveKeysOnline);
            this.wizardControl1.FinishText = "Submit";
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage1,
            this.wizardPageUserRegistrationOptions,
            this.wizardPageCreateUserAccount,
            this.wizardPageRequestInformation,
            this.wizardPageUserLogin,
            this.wizardPageSaveKeysOnline,
            this.completionWizardPage1});
            this.wizardControl1.Text = "";
            this.wizardControl1.PrevClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl1_PrevClick);
            this.wizardControl1.Click += new System.EventHandler(this.wizardControl1_Click);
            this.wizardControl1.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_FinishClick);
            this.wizardControl1.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl1_NextClick);
            // 
            // welcomeWizardPage1
            // 
            this.welcomeWizardPage1.IntroductionText = "This wizard is necessary for you to run the software.  It will guide you through several steps which will protect you from loss or theft of your license key(s).";
            this.welcomeWizardPage1.Name = "welcomeWizardPage1";
            this.welcomeWizardPage1.Size = new System.Drawing.Size(426, 316);
            this.welcomeWizardPage1.Text = "User Registration Wizard";
            // 
            // wizardPageUserRegistrationOptions
            // 
            this.wizardPageUserRegistrationOptions.AllowNext = false;
            this.wizardPageUserRegistrationOptions.Controls.Add(this.lblNoInternetFound);
            this.wizardPageUserRegistrationOptions.Controls.Add(this.groupControlLegalDisclaimer);
            this.wizardPageUserRegistrationOptions.Controls.Add(this.labelControl1);
            this.wizardPageUserRegistrationOptions.Controls.Add(this.radioGroupUserRegistration);
            this.wizardPageUserRegistrationOptions.DescriptionText = resources.GetString("wizardPageUserRegistrationOptions.DescriptionText");
            this.wizardPageUserRegistrationOptions.Name = "wizardPageUserRegistrationOptions";
            this.wizardPageUserRegistrationOptions.Size = new System.Drawing.Size(611, 304);
            this.wizardPageUserRegistrationOptions.Text = "Registration Options";
            this.wizardPageUserRegistrationOptions.Click += new System.EventHandler(this.wizardPageUserRegistrationOptions_Click);
            // 
            // lblNoInternetFound
            // 
            this.lblNoInternetFound.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblNoInternetFound.Appearance.Options.UseForeColor = true;
            this.lblNoInternetFound.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblNoInternetFound.Location = new System.Drawing.Point(20, 134);
            this.lblNoInternetFound.Name = "lblNoInternetFound";
            this.lblNoInternetFound.Size = new System.Drawing.Size(565, 26);
            this.lblNoInternetFound.TabIndex = 9;
            this.lblNoInternetFound.Text = "An Internet connection could not be found. Please go to a computer that has Internet and register using the following link: http://www.valrovio.example/register.";
            this.lblNoInternetFound.Visible = false;
            // 
            // groupControlLegalDisclaimer
            // 
            this.groupControlLegalDisclaimer.Controls.Add(this.checkEditReissueDisclaimer);
            this.groupControlLegalDisclaimer.Controls.Add(this.hyperLinkEdit1);
            this.groupControlLegalDisclaimer.Controls.Add(this.checkEditFreeOnlineSupportDisclaimer);
            this.groupControlLegalDisclaimer.Location = new System.Drawing.Point(20, 166);
            this.groupControlLegalDisclaimer.Name = "groupControlLegalDisclaimer";
            this.groupControlLegalDisclaimer.Size = new System.Drawing.Size(565, 112);
            this.groupControlLegalDisclaimer.TabIndex = 8;
            this.groupControlLegalDisclaimer.Text = "Legal Disclaimer";
            this.groupControlLegalDisclaimer.Visible = false;
            this.groupControlLegalDisclaimer.Paint += new System.Windows.Forms.PaintEventHandler(this.groupControlLegalDisclaimer_Paint);
            // 
            // checkEditReissueDisclaimer
            // 
            this.checkEditReissueDisclaimer.Location = new System.Drawing.Point(5, 23);
            this.checkEditReissueDisclaimer.Name = "checkEditReissueDisclaimer";
            this.checkEditReissueDisclaimer.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.checkEditReissueDisclaimer.Properties.Appearance.Options.UseForeColor = true;
            this.checkEditReissueDisclaimer.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditReissueDisclaimer.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.checkEditReissueDisclaimer.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditReissueDisclaimer.Properties.Caption = "I understand that if I do not register this product Valrovio can not reissue my purchased license key(s) if I have lost them. ";
            this.checkEditReissueDisclaimer.Size = new System.Drawing.Size(509, 31);
            this.checkEditReissueDisclaimer.TabIndex = 3;
            this.checkEditReissueDisclaimer.CheckedChanged += new System.EventHandler(this.checkEditReissueDisclaimer_CheckedChanged);
            // 
            // hyperLinkEdit1
            // 
            this.hyperLinkEdit1.EditValue = "http://www.valrovio.example/userregistrationbenefits";
            this.hyperLinkEdit1.Location = new System.Drawing.Point(33, 87);
            this.hyperLinkEdit1.Name = "hyperLinkEdit1";
            this.hyperLinkEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hyperLinkEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit1.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None);
            this.hyperLinkEdit1.Size = new System.Drawing.Size(278, 18);
            this.hyperLinkEdit1.TabIndex = 7;
            // 
            // checkEditFreeOnlineSupportDisclaimer
            // 
            this.checkEditFreeOnlineSupportDisclaimer.Location = new System.Drawing.Point(5, 62);
            this.checkEditFreeOnlineSupportDisclaimer.Name = "checkEditFreeOnlineSupportDisclaimer";
            this.checkEditFreeOnlineSupportDisclaimer.Properties.AllowHtmlString = true;
            this.checkEditFreeOnlineSupportDisclaimer.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.checkEditFreeOnlineSupportDisclaimer.Properties.Appearance.Options.UseForeColor = true;
            this.checkEditFreeOnlineSupportDisclaimer.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditFreeOnlineSupportDisclaimer.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditFreeOnlineSupportDisclaimer.Properties.AutoWidth = true;
            this.checkEditFreeOnlineSupportDisclaimer.Properties.Caption = "I understand that if I do not register this product that I am waiving the following benefits: ";
            this.checkEditFreeOnlineSupportDisclaimer.Size = new System.Drawing.Size(456, 19);
            this.checkEditFreeOnlineSupportDisclaimer.TabIndex = 5;
            this.checkEditFreeOnlineSupportDisclaimer.Tag = "";
            this.checkEditFreeOnlineSupportDisclaimer.CheckedChanged += new System.EventHandler(this.checkEditFreeOnlineSupportDisclaimer_CheckedChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 16);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(234, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Choose one of the following registration options:";
            // 
            // radioGroupUserRegistration
            // 
            this.radioGroupUserRegistration.Location = new System.Drawing.Point(20, 35);
            this.radioGroupUserRegistration.Name = "radioGroupUserRegistration";
            this.radioGroupUserRegistration.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupUserRegistration.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupUserRegistration.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("new", "I am a new user."),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("registered", "I am a registered user."),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("donotwishtoregister", "I do not wish to register at this time.  (You can access this wizard at any time from the Administrator menu.)")});
            this.radioGroupUserRegistration.Size = new System.Drawing.Size(565, 83);
            this.radioGroupUserRegistration.TabIndex = 0;
            this.radioGroupUserRegistration.EditValueChanged += new System.EventHandler(this.radioGroupUserRegistration_EditValueChanged);
            this.radioGroupUserRegistration.SelectedIndexChanged += new System.EventHandler(this.radioGroupUserRegistration_SelectedIndexChanged);
            // 
            // completionWizardPage1
            // 
            this.completionWizardPage1.FinishText = "You have successfully completed the wizard. The account information you have entered will be sent to Valrovio. Thank you.";
            this.completionWizardPage1.Name = "completionWizardPage1";
            this.completionWizardPage1.ProceedText = "To close this wizard, click Submit";
            this.completionWizardPage1.Size = new System.Drawing.Size(426, 316);
            // 
            // wizardPageCreateUserAccount
            // 
            this.wizardPageCreateUserAccount.Controls.Add(this.groupControl1);
            this.wizardPageCreateUserAccount.DescriptionText = "Create a user account to obtain current and future benefits from Valrovio.  As always Valrovio will not share your information with third parties without your consent";
            this.wizardPageCreateUserAccount.Name = "wizardPageCreateUserAccount";
            this.wizardPageCreateUserAccount.Size = new System.Drawing.Size(611, 304);
            this.wizardPageCreateUserAccount.Text = "Create Online User Account";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(501, 276);
            this.groupControl1.TabIndex = 2;
            this.groupControl1.Text = "User Account Information";
            // 
            // wizardPageRequestInformation
            // 
            this.wizardPageRequestInformation.Controls.Add(this.groupControl2);
            this.wizardPageRequestInformation.DescriptionText = "Valrovio will submit the desired information by email to the email address you have entered in the wizard. As always Valrovio will not send more than a handful of emails a year.";
            this.wizardPageRequestInformation.Name = "wizardPageRequestInformation";
            this.wizardPageRequestInformation.Size = new System.Drawing.Size(611, 304);
            this.wizardPageRequestInformation.Text = "Request Information.";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.layoutControl2);
            this.groupControl2.Location = new System.Drawing.Point(19, 30);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(492, 125);
            this.groupControl2.TabIndex = 4;
            this.groupControl2.Text = "Send more information.";
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.checkUpgradeProtection);
            this.layoutControl2.Controls.Add(this.checkPhoneSupport);
            this.layoutControl2.Controls.Add(this.checkAdditionalLicenses);
            this.layoutControl2.Location = new System.Drawing.Point(5, 23);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(481, 97);
            this.layoutControl2.TabIndex = 3;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // checkUpgradeProtection
            // 
            this.checkUpgradeProtection.Location = new System.Drawing.Point(3, 31);
            this.checkUpgradeProtection.Name = "checkUpgradeProtection";
            this.checkUpgradeProtection.Properties.Caption = "Send me information by email about Upgrade Protection Plans.";
            this.checkUpgradeProtection.Size = new System.Drawing.Size(438, 19);
            this.checkUpgradeProtection.StyleController = this.layoutControl2;
            this.checkUpgradeProtection.TabIndex = 14;
            // 
            // checkPhoneSupport
            // 
            this.checkPhoneSupport.Location = new System.Drawing.Point(3, 59);
            this.checkPhoneSupport.Name = "checkPhoneSupport";
            this.checkPhoneSupport.Properties.Caption = "Send me information by email about Phone Support Services.";
            this.checkPhoneSupport.Size = new System.Drawing.Size(443, 19);
            this.checkPhoneSupport.StyleController = this.layoutControl2;
            this.checkPhoneSupport.TabIndex = 11;
            // 
            // checkAdditionalLicenses
            // 
            this.checkAdditionalLicenses.Location = new System.Drawing.Point(3, 3);
            this.checkAdditionalLicenses.Name = "checkAdditionalLicenses";
            this.checkAdditionalLicenses.Properties.Caption = "Send me information by email about purchasing licenses for more computers.";
            this.checkAdditionalLicenses.Size = new System.Drawing.Size(443, 19);
            this.checkAdditionalLicenses.StyleController = this.layoutControl2;
            this.checkAdditionalLicenses.TabIndex = 10;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem24,
            this.layoutControlItem25,
            this.layoutControlItem26});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup1";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(481, 97);
            this.layoutControlGroup2.Text = "layoutControlGroup1";
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.checkPhoneSupport;
            this.layoutControlItem24.CustomizationFormText = "layoutControlItem13";
            this.layoutControlItem24.Image = global::Valrovio.VisualFramework.Properties.Resources.phone_conference;
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItem24.Name = "layoutControlItem13";
            this.layoutControlItem24.Size = new System.Drawing.Size(479, 39);
            this.layoutControlItem24.Text = " ";
            this.layoutControlItem24.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem24.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem24.TextSize = new System.Drawing.Size(32, 24);
            this.layoutControlItem24.TextToControlDistance = 0;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.checkUpgradeProtection;
            this.layoutControlItem25.CustomizationFormText = " ";
            this.layoutControlItem25.Image = global::Valrovio.VisualFramework.Properties.Resources.shield_ok;
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem25.Name = "layoutControlItem15";
            this.layoutControlItem25.Size = new System.Drawing.Size(479, 28);
            this.layoutControlItem25.Text = " ";
            this.layoutControlItem25.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem25.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem25.TextSize = new System.Drawing.Size(32, 24);
            this.layoutControlItem25.TextToControlDistance = 5;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.checkAdditionalLicenses;
            this.layoutControlItem26.CustomizationFormText = "layoutControlItem12";
            this.layoutControlItem26.Image = global::Valrovio.VisualFramework.Properties.Resources.key12;
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem26.Name = "layoutControlItem12";
            this.layoutControlItem26.Size = new System.Drawing.Size(479, 28);
            this.layoutControlItem26.Text = " ";
            this.layoutControlItem26.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem26.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem26.TextSize = new System.Drawing.Size(32, 24);
            this.layoutControlItem26.TextToControlDistance = 0;
            // 
            // wizardPageUserLogin
            // 
            this.wizardPageUserLogin.Controls.Add(this.lblInvalidLoginMessage);
            this.wizardPageUserLogin.Controls.Add(this.labelControl4);
            this.wizardPageUserLogin.Controls.Add(this.txtRegisteredPassword);
            this.wizardPageUserLogin.Controls.Add(this.txtRegisteredUsername);
            this.wizardPageUserLogin.Controls.Add(this.labelControl3);
            this.wizardPageUserLogin.Controls.Add(this.labelControl2);
            this.wizardPageUserLogin.DescriptionText = "Log into your account to submit license keys.";
            this.wizardPageUserLogin.Name = "wizardPageUserLogin";
            this.wizardPageUserLogin.Size = new System.Drawing.Size(611, 304);
            this.wizardPageUserLogin.Text = "User Login";
            // 
            // lblInvalidLoginMessage
            // 
            this.lblInvalidLoginMessage.Location = new System.Drawing.Point(22, 134);
            this.lblInvalidLoginMessage.Name = "lblInvalidLoginMessage";
            this.lblInvalidLoginMessage.Size = new System.Drawing.Size(183, 13);
            this.lblInvalidLoginMessage.TabIndex = 5;
            this.lblInvalidLoginMessage.Text = "Could not log you in. Please try again.";
            this.lblInvalidLoginMessage.Visible = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(22, 23);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(375, 13);
            this.labelControl4.TabIndex = 4;
            this.labelControl4.Text = "Enter your login credentials so we can post the changes to your user account.";
            // 
            // txtRegisteredPassword
            // 
            this.txtRegisteredPassword.Location = new System.Drawing.Point(98, 81);
            this.txtRegisteredPassword.Name = "txtRegisteredPassword";
            this.txtRegisteredPassword.Properties.MaxLength = 50;
            this.txtRegisteredPassword.Properties.PasswordChar = '*';
            this.txtRegisteredPassword.Size = new System.Drawing.Size(240, 20);
            this.txtRegisteredPassword.TabIndex = 3;
            // 
            // txtRegisteredUsername
            // 
            this.txtRegisteredUsername.Location = new System.Drawing.Point(98, 51);
            this.txtRegisteredUsername.Name = "txtRegisteredUsername";
            this.txtRegisteredUsername.Properties.MaxLength = 75;
            this.txtRegisteredUsername.Size = new System.Drawing.Size(240, 20);
            this.txtRegisteredUsername.TabIndex = 2;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(22, 84);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(50, 13);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "Password:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(22, 54);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(66, 13);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Email Address";
            // 
            // wizardPageSaveKeysOnline
            // 
            this.wizardPageSaveKeysOnline.Controls.Add(this.labelControl6);
            this.wizardPageSaveKeysOnline.Controls.Add(this.btnRegisterLicenseKey);
            this.wizardPageSaveKeysOnline.Controls.Add(this.labelControl5);
            this.wizardPageSaveKeysOnline.DescriptionText = "This is a perfect time to save your purchased license keys to your online profile.";
            this.wizardPageSaveKeysOnline.Name = "wizardPageSaveKeysOnline";
            this.wizardPageSaveKeysOnline.Size = new System.Drawing.Size(611, 304);
            this.wizardPageSaveKeysOnline.Text = "Save License Keys to your Online Profile";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl6.Appearance.Options.UseForeColor = true;
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl6.Location = new System.Drawing.Point(21, 256);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(517, 26);
            this.labelControl6.TabIndex = 7;
            this.labelControl6.Text = "If you have already entered your license key into the license manager click 'Next' to continue and the information will be submitted automatically for you.";
            // 
            // btnRegisterLicenseKey
            // 
            this.btnRegisterLicenseKey.Location = new System.Drawing.Point(21, 124);
            this.btnRegisterLicenseKey.Name = "btnRegisterLicenseKey";
            this.btnRegisterLicenseKey.Size = new System.Drawing.Size(146, 23);
            this.btnRegisterLicenseKey.TabIndex = 6;
            this.btnRegisterLicenseKey.Text = "Open License Manager";
            this.btnRegisterLicenseKey.Click += new System.EventHandler(this.btnRegisterLicenseKey_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl5.Location = new System.Drawing.Point(21, 24);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(517, 78);
            this.labelControl5.TabIndex = 5;
            this.labelControl5.Text = resources.GetString("labelControl5.Text");
            // 
            // dxValidationProviderCreateAccountBlankFields
            // 
            this.dxValidationProviderCreateAccountBlankFields.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Auto;
            // 
            // registrationManager1
            // 
            this.registrationManager1.EnableInternetRegistration = false;
            this.registrationManager1.RegistrationChanged += new System.ComponentModel.CancelEventHandler(this.registrationManager1_RegistrationChanged);
            // 
            // frmUserRegistrationWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(643, 449);
            this.Controls.Add(this.wizardControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmUserRegistrationWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User Registration Wizard";
            this.Load += new System.EventHandler(this.frmUserRegistrationWizard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfirmPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHearAboutSoftware.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWherePurchased.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPhoneNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
            this.wizardControl1.ResumeLayout(false);
            this.wizardPageUserRegistrationOptions.ResumeLayout(false);
            this.wizardPageUserRegistrationOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlLegalDisclaimer)).EndInit();
            this.groupControlLegalDisclaimer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditReissueDisclaimer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFreeOnlineSupportDisclaimer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupUserRegistration.Properties)).EndInit();
            this.wizardPageCreateUserAccount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.wizardPageRequestInformation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkUpgradeProtection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPhoneSupport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAdditionalLicenses.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            this.wizardPageUserLogin.ResumeLayout(false);
            this.wizardPageUserLogin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegisteredPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegisteredUsername.Properties)).EndInit();
            this.wizardPageSaveKeysOnline.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProviderCreateAccountBlankFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProviderPasswordConfirmation)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
