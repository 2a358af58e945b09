/*
 * Runs a registration wizard with three choices: sign up a new online account, log in to an
 * existing one, or decline after ticking two acknowledgements. Next and Back clicks are
 * intercepted to route between pages by the chosen radio option, so the wizard's declared page
 * order applies only where a handler leaves the click unhandled. A successful login stores the
 * customer id and password in fields. A new account produces them at Finish, and then any stored
 * registration key is posted with them. Keys recorded through the registration component land in
 * the "RegistrationKey" app setting, which key submission reads back.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Net;
using System.ComponentModel;
using System.Net.Sockets;
using System.Collections.Specialized;


using Valrovio.Framework.Diagnostics;
using Valrovio.Framework.Configuration;

namespace Valrovio.VisualFramework.Forms {
    public partial class frmUserRegistrationWizard : XtraForm {
        Logger logger;
        IGlobalConfiguration gl;
        /// <summary>
        /// App settings store for the registration key, the device list and the flag written at
        /// Finish; it is built from the configuration's connection string.
        /// </summary>
        DBAppSettings dbappsettings;

        /// <summary>
        /// Customer id sent with the license keys. It is set from a login reply that parses as a
        /// GUID or from the GUID made for a new registration, and it is cleared when a login reply
        /// is not a GUID.
        /// </summary>
        private string m_CustomerId;
        /// <summary>
        /// Password sent with the license keys. It stays empty until a login succeeds or a new
        /// registration upload returns without error.
        /// </summary>
        private string m_Password = string.Empty;
        /// <summary>
        /// Sent as the Application field of a new registration, but only when it is not null or
        /// empty.
        /// </summary>
        private string m_ApplicationName;

        public frmUserRegistrationWizard(IGlobalConfiguration globalconfiguration) {
			this.InitializeComponent();

            gl = globalconfiguration;
            // This overload takes the application name from the "APP.NAME" configuration entry;
            // the other overload takes it as an argument.
            m_ApplicationName = gl["APP.NAME"];
            dbappsettings = new DBAppSettings(gl.ConnectionStringValue);

            // The logger is named after the first module of the running assembly and uses the
            // error-logger mail settings from configuration.
            logger = new Logger(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].Name,
                                    gl["ERRORLOGGER.SMTPSERVER"], gl["ERRORLOGGER.REPORTTOEMAIL"],
                                    gl["ERRORLOGGER.REPORTFROMEMAIL"], LogType.All);
		} // END frmUserRegistrationWizard

        public frmUserRegistrationWizard(IGlobalConfiguration globalconfiguration, string ApplicationName)
        {
			this.InitializeComponent();

            gl = globalconfiguration;
            m_ApplicationName = ApplicationName;
            dbappsettings = new DBAppSettings(gl.ConnectionStringValue);
            logger = new Logger(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].Name,
                                    gl["ERRORLOGGER.SMTPSERVER"], gl["ERRORLOGGER.REPORTTOEMAIL"],
                                    gl["ERRORLOGGER.REPORTFROMEMAIL"], LogType.All);
        } // END frmUserRegistrationWizard


        private void radioGroupUserRegistration_EditValueChanged(object sender, System.EventArgs e) {
            // Both boxes are cleared on every change of option, so returning to the refusal choice
            // means ticking them again. Each Checked change also re-runs the Next check.
            this.ClearDisclaimers();

			// The disclaimer group is shown only for the refusal values and hidden for the rest.
			if (this.radioGroupUserRegistration.EditValue.ToString() == "donotwishtoregister" ||
				this.radioGroupUserRegistration.EditValue.ToString() == "trialdonotwish") {
			    this.groupControlLegalDisclaimer.Visible = true;
			} else {
				this.groupControlLegalDisclaimer.Visible = false;
			} // END IF
            this.RefreshUserRegistrationNextEnableStatus();
		} // END radioGroupUserRegistration_EditValueChanged
		private void ClearDisclaimers() {
			this.checkEditFreeOnlineSupportDisclaimer.Checked = false;
			this.checkEditReissueDisclaimer.Checked = false;
		} // END ClearDisclaimers
		private void wizardPageUserRegistrationOptions_Click(object sender, System.EventArgs e) {
		} // END wizardPageUserRegistrationOptions_Click
		private void radioGroupUserRegistration_SelectedIndexChanged(object sender, System.EventArgs e) {
		} // END radioGroupUserRegistration_SelectedIndexChanged
		private void wizardControl1_Click(object sender, System.EventArgs e) {
		} // END wizardControl1_Click
        private void RefreshUserRegistrationNextEnableStatus() {
			// Next starts disabled. It is enabled for any option other than refusal, or for
			// refusal once both disclaimers are ticked; refusal with one box ticked leaves it
			// false.
			this.wizardPageUserRegistrationOptions.AllowNext = false;
		
			if (this.radioGroupUserRegistration.EditValue.ToString() == "donotwishtoregister") {
				if (this.checkEditFreeOnlineSupportDisclaimer.Checked && this.checkEditReissueDisclaimer.Checked) {
					this.wizardPageUserRegistrationOptions.AllowNext = true;
				} // END IF
			} else {
				this.wizardPageUserRegistrationOptions.AllowNext = true;
			} // END IF
		} // RefreshUserRegistrationNextEnableStatus
		/// <summary>
		/// Both disclaimer boxes feed the same Next check, so Next becomes enabled when the second
		/// box is ticked, in either order.
		/// </summary>
		private void checkEditReissueDisclaimer_CheckedChanged(object sender, 
																System.EventArgs e) {
			this.RefreshUserRegistrationNextEnableStatus();
		} // END checkEditReissueDisclaimer_CheckedChanged
		private void checkEditFreeOnlineSupportDisclaimer_CheckedChanged(object sender, 
																System.EventArgs e) {
			this.RefreshUserRegistrationNextEnableStatus();
        } // END checkEditFreeOnlineSupportDisclaimer_CheckedChanged
		private void groupControlLegalDisclaimer_Paint(object sender, 
																System.Windows.Forms.PaintEventArgs e) {
		} // END groupControlLegalDisclaimer_Paint
		private void wizardPageUserRegistrationOptions_PageCommit(object sender, 
																System.EventArgs e) {
		} // END wizardPageUserRegistrationOptions_PageCommit
        /// <summary>
        /// Setting e.Handled stops the wizard's own move to the next declared page. Where a branch
        /// leaves it false, the declared order applies: "new" on the options page goes on to
        /// account creation, account creation goes on to the information request page, and the key
        /// page goes on to completion.
        /// </summary>
        private void wizardControl1_NextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e) {
            // this is where it gets complicated cause we have so many choices...
            
            // user decides on registration options..
            if (this.wizardControl1.SelectedPage == this.wizardPageUserRegistrationOptions) {
                // The connectivity probe runs on every Next from the options page unless refusal
                // is chosen. Without a connection the page stays put and shows the red notice.
                if (!this.MachineHasInternet() && this.radioGroupUserRegistration.EditValue.ToString() != "donotwishtoregister") {
                    this.lblNoInternetFound.Show();
                    e.Handled = true;
                    return;
                } // END IF

				// Refusal skips every server page and jumps straight to completion.
				if (this.radioGroupUserRegistration.EditValue.ToString() == "donotwishtoregister") {
					this.wizardControl1.SelectedPage = this.completionWizardPage1;
                    e.Handled = true;
                    return;
				} // END IF
				// Registered users skip account creation and information requests and go to login.
				if (this.radioGroupUserRegistration.EditValue.ToString() == "registered") {
					this.wizardControl1.SelectedPage = this.wizardPageUserLogin;
                    e.Handled = true;
                    return;
				} // END IF
			// user needs to create an account...
			} else if (this.wizardControl1.SelectedPage == this.wizardPageCreateUserAccount) {
                // The blank-field rules run before the password match rule, so a blank
                // confirmation reports Required before any mismatch. Either failure keeps the
                // page.
                if (!this.dxValidationProviderCreateAccountBlankFields.Validate()) {
                    e.Handled = true;
                    return;
                } // END IF
                if (!this.dxValidationProviderPasswordConfirmation.Validate()) {
                    e.Handled = true;
                    return;
                } // END IF
            // user needs to login to his account...
			} else if (this.wizardControl1.SelectedPage == this.wizardPageUserLogin) {
                // Next is always handled on this page, so it moves only on a successful login, and
                // then to the key-saving page.
                try {
                    this.lblInvalidLoginMessage.Hide();

                    if (this.LoginRegisteredUser(this.txtRegisteredUsername.Text, this.txtRegisteredPassword.Text)) {
                        e.Handled = true;
                        wizardControl1.SelectedPage = wizardPageSaveKeysOnline;
                    } else {
                        e.Handled = true;
                        this.lblInvalidLoginMessage.Text = "Invalid Username or Password.";
                        this.lblInvalidLoginMessage.Show();
                    } // END IF
                } catch (Exception x) {
                    // Exceptions from the login call are transport errors rethrown by
                    // LoginRegisteredUser, so they show a connection message instead of the
                    // invalid-credentials one.
                    e.Handled = true;
                    this.lblInvalidLoginMessage.Text = "Could not connect to the registration server.\nPlease make sure your computer is connected to the internet.";
                    this.lblInvalidLoginMessage.Show();
                } // END Try
            } else if (this.wizardControl1.SelectedPage == this.wizardPageRequestInformation) {
                // New users skip the login page, which sits between the information request and
                // key saving in the declared order.
                this.wizardControl1.SelectedPage = this.wizardPageSaveKeysOnline;
                e.Handled = true;
            } // END IF
		} // END wizardControl1_NextClick


		/// <summary>
		/// Back mirrors the jumps made by Next. From the key page, "new" returns to the information
		/// request page, while "registered" falls through to the declared previous page, which is
		/// login. From completion, refusal returns to options and "registered" goes to login; from
		/// the login page "registered" goes to options.
		/// </summary>
		private void wizardControl1_PrevClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e) {
			if (this.wizardControl1.SelectedPage != this.wizardPageUserRegistrationOptions) {
				if (this.wizardControl1.SelectedPage == this.wizardPageSaveKeysOnline) {
					if (this.radioGroupUserRegistration.EditValue.ToString() == "new") {
						this.wizardControl1.SelectedPage = this.wizardPageRequestInformation;
                        e.Handled = true;
					} // END IF
				} else {
					if (this.radioGroupUserRegistration.EditValue.ToString() == "donotwishtoregister") {
						this.wizardControl1.SelectedPage = this.wizardPageUserRegistrationOptions;
                        e.Handled = true;
					} // END IF
					if (this.radioGroupUserRegistration.EditValue.ToString() == "registered") {
						if (this.wizardControl1.SelectedPage == this.completionWizardPage1) {
                            this.wizardControl1.SelectedPage = this.wizardPageUserLogin;
                            e.Handled = true;
						} else {
                            this.wizardControl1.SelectedPage = this.wizardPageUserRegistrationOptions;
                            e.Handled = true;
						} // END IF
					} // END IF
				} // END IF
			} // END IF
		} // END wizardControl1_PrevClick


		private void frmUserRegistrationWizard_Load(object sender, System.EventArgs e) {
			
		} // END frmUserRegistrationWizard_Load


        /// <summary>
        /// Probes connectivity by opening a TCP connection to the registration host on port 80 and
        /// closing it at once. Any exception is logged and reported as false.
        /// </summary>
        private bool MachineHasInternet() {
            try {
                TcpClient tcpClient = new TcpClient("www.valrovio.example", 80);
                tcpClient.Close();
                return true;
            } catch (Exception x) {
                this.logger.SetPrompt(false, "");
                this.logger.Send(x.Source + "\n" + x.StackTrace + "\n" + x.Message);
                this.logger.Send("Could not connect to the Internet to submit user registration.", LogType.Output);

                return false;
            }// END Try
        } // END MachineHasInternet
		/// <summary>
		/// Posts the account form fields as a URL-encoded POST and returns a GUID generated locally
		/// as the new customer id.
		/// </summary>
		public string SubmitNewRegistrationToWeb() {
            
			this.logger.Send("Contacting registration server...", LogType.Output);
			

			NameValueCollection nvc = new NameValueCollection();
            System.String CustomerIdGuid = String.Empty;
			try {
				CustomerIdGuid = Guid.NewGuid().ToString();
                
				nvc.Add("CustomerId", CustomerIdGuid);
				nvc.Add("Company", this.txtCompanyName.Text);
				nvc.Add("FirstName", this.txtFirstName.Text);
				nvc.Add("LastName", this.txtLastName.Text);
				nvc.Add("Email", this.txtEmailAddress.Text);
                nvc.Add("Password", this.txtPassword.Text);
                nvc.Add("Address1", this.txtAddress.Text);
                nvc.Add("Address2", this.txtAddress2.Text);
                nvc.Add("City", this.txtCity.Text);
                nvc.Add("State", this.txtState.Text);
                nvc.Add("PostalCode", this.txtPostalCode.Text);
                nvc.Add("WherePurchased", this.txtWherePurchased.Text);
                nvc.Add("HearAboutSoftware", this.txtHearAboutSoftware.Text);
                // Each of the three information requests is sent as "1" when ticked and "0"
                // otherwise.
                nvc.Add("ExtraLicenseInfo", this.checkAdditionalLicenses.Checked ? "1" : "0");
                nvc.Add("PhoneSupportInfo", this.checkPhoneSupport.Checked ? "1" : "0");
                nvc.Add("UpgradeProtectionInfo", this.checkUpgradeProtection.Checked ? "1" : "0");
                nvc.Add("Phone", this.txtPhone.Text);
                if (!String.IsNullOrEmpty(m_ApplicationName)) {
                    nvc.Add("Application", m_ApplicationName);
                } // END IF

                WebClient webClient = new WebClient();
                byte[] responseArray = webClient.UploadValues("https://www.valrovio.example/registration/userregistration.aspx", "POST", nvc);
                // The password is kept only after the upload returns, so a failed post leaves
                // m_Password as it was for the later key submission.
                this.m_Password = this.txtPassword.Text;
                this.logger.Send("Registration information successfully sent.", LogType.Output);
			} catch (Exception x) {
				Logger.PostToWebAndEventLog(System.Diagnostics.EventLogEntryType.Warning, "Registration information failed to send.");
				Logger.PostToWebAndEventLog(System.Diagnostics.EventLogEntryType.Warning, x);
				// Any failure is logged and replaced by a generic exception, which FinishClick
				// catches to cancel closing.
				throw new Exception("Could not submit user registration data");
			} // END IF

            return CustomerIdGuid;
        } // SubmitNewRegistrationToWeb

		/// <summary>
		/// Cancelling keeps the wizard on the completion page with a new message, so pressing
		/// Submit again retries the whole sequence. For new users that includes another
		/// registration with a fresh GUID.
		/// </summary>
		private void wizardControl1_FinishClick(object sender, System.ComponentModel.CancelEventArgs e) {
			// Refusal skips both server calls. Registered users rely on the id and password stored
			// by the login step.
			if (this.radioGroupUserRegistration.EditValue.ToString() != "donotwishtoregister") {
				if (this.radioGroupUserRegistration.EditValue.ToString() == "new") {
					try {
						this.m_CustomerId = this.SubmitNewRegistrationToWeb();
					} catch (Exception x) {
						e.Cancel = true;
						this.completionWizardPage1.FinishText = "Could not reach the Valrovio registration server. Please make sure your computer is connected to the Internet.\nOnce an Internet connection has been established, you can retry by keeping this window open and clicking 'Finish'.";
						return;
					} // END Try
				} // END IF
				try {
					this.SubmitLicenseKeys(this.m_CustomerId, this.m_Password);
				} catch (Exception x) {
					e.Cancel = true;
					this.completionWizardPage1.FinishText = "There was an error either retrieving data from your server or in reaching the Valrovio registration server. Please make sure your computer is connected to the Network and Internet.\nOnce an Network and Internet connection has been established, you can retry by keeping this window open and clicking 'Finish'.";
					return;
				} // END Try
			} // END IF
			
			try {
				// Reached only when the server steps succeeded or were skipped. A failure to save
				// this flag is logged but does not cancel closing.
				this.dbappsettings.SaveSetting("DisableUserRegistration", "true");
			} catch (Exception x) {
				Logger.PostToWebAndEventLog(System.Diagnostics.EventLogEntryType.Error, x);
			} // END Try
		} // END wizardControl1_FinishClick


		/// <summary>
		/// Posts the stored key string with the customer id and password only when the
		/// "RegistrationKey" setting is non-empty. With no stored key it returns without contacting
		/// the server.
		/// </summary>
		private void SubmitLicenseKeys(string CustomerId, string Password) {
			try {
				if (!String.IsNullOrEmpty(this.dbappsettings.GetSetting("RegistrationKey", ""))) {
					Logger.PostToEventLog(System.Diagnostics.EventLogEntryType.Information, "Contacting registration server to submit keys...");

					NameValueCollection nvc = new NameValueCollection();
					nvc.Add("CustomerId", CustomerId);
					nvc.Add("RegistrationKeys", this.dbappsettings.GetSetting("RegistrationKey", ""));
                    nvc.Add("Password", Password);

					WebClient webClient = new WebClient();
					byte[] responseArray = webClient.UploadValues("https://www.valrovio.example/registration/submitkeys.aspx", "POST", nvc);

					Logger.PostToEventLog(System.Diagnostics.EventLogEntryType.Information, "Registration information successfully sent.");
				} // END IF
			} catch (Exception x) {
				Logger.PostToWebAndEventLog(System.Diagnostics.EventLogEntryType.Warning, x);
				// Failures, including those from reading the setting, are logged and rethrown as a
				// generic exception so the caller can cancel Finish.
				throw new Exception("Could not submit key data");
			} // END Try
		} // END SubmitLicenseKeys


		/// <summary>
		/// Returns true only when the server replies with text that parses as a GUID, which becomes
		/// the customer id. Blank or whitespace-only credentials return false without a request.
		/// </summary>
		private bool LoginRegisteredUser(string username, string password) {
            // The values sent are taken from the login text boxes whatever the arguments hold; the
            // one caller passes the same boxes' text.
            username = this.txtRegisteredUsername.Text;
            password = this.txtRegisteredPassword.Text;

            if (!String.IsNullOrEmpty(username.Trim()) && !String.IsNullOrEmpty(password.Trim())) {
                Logger.PostToEventLog(System.Diagnostics.EventLogEntryType.Information, "Contacting registration server to login...");

			    NameValueCollection nvc = new NameValueCollection();

			    try {
				    nvc.Add("username", username);
				    nvc.Add("password", password);

				    WebClient webClient = new WebClient();
				    byte[] responseArray = webClient.UploadValues("https://www.valrovio.example/registration/userlogin.aspx", "POST", nvc);

				    // The reply is decoded as ASCII and trimmed, so surrounding whitespace or a
				    // trailing newline does not affect the GUID check.
				    string ReturnValue = System.Text.Encoding.ASCII.GetString(responseArray).Trim();

				    // believe it or not, this is easier than doing regex on the text or checking the number of
				    //	characters returned...
				    try {
					    System.ComponentModel.GuidConverter gconvert = new GuidConverter();
					    // A reply that is not a GUID, for example "0", throws here and is treated
					    // as rejected credentials, which clears any earlier customer id.
					    Guid testIfGuid = (Guid)gconvert.ConvertFromString(ReturnValue);
				    } catch (Exception x) {
					    this.m_CustomerId = string.Empty;
					    return false;
				    } // END Try

				    // if we made it past the gconvert, we have a valid guid...
				    this.m_CustomerId = ReturnValue;
				    this.m_Password = password;
                    Logger.PostToEventLog(System.Diagnostics.EventLogEntryType.Information, "Contacting registration server to login finished...");
				    return true;
			    } catch (Exception x) {
				    Logger.PostToWebAndEventLog(System.Diagnostics.EventLogEntryType.Warning, x);
				    // Only request and decoding errors reach this handler. They are logged and
				    // rethrown so NextClick shows the connection message.
				    throw x;
			    } // END IF
            } else {
                return false;
            } // END If
            
		} // END LoginRegisteredUser

		private void btnRegisterLicenseKey_Click(object sender, EventArgs e) {
			try {
				// Calls Verify with the configuration, the stored "Devices" and "RegistrationKey"
				// settings, and true. Any exception shows a warning box and leaves the wizard on
				// the same page.
				this.registrationManager1.Verify(this.gl, this.dbappsettings.GetSetting("Devices", ""), this.dbappsettings.GetSetting("RegistrationKey", ""), true);
			} catch (Exception x) {
				XtraMessageBox.Show("Could not connect to the Server to retrieve the license keys. Please cancel this wizard, re-connect, and run the wizard again.", "Failed to Connect to Server", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			} // END Try
		} // btnRegisterLicenseKey_Click

		private void registrationManager1_RegistrationChanged(object sender, System.ComponentModel.CancelEventArgs e) {
			// Each time the registration component reports a change, the encoded multi-key
			// registration overwrites the "RegistrationKey" setting, which SubmitLicenseKeys reads
			// at Finish.
			this.dbappsettings.SaveSetting("RegistrationKey", this.registrationManager1.LicenseManager.MultiKeyRegistration.Encode());
		} // END registrationManager1_RegistrationChanged

        private void txtFirstName_EditValueChanged(object sender, EventArgs e)
        {

        }
	} // END cls frmUserRegistrationWizard 
} // END ns
