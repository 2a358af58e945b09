/*
 * Runs a sign-in and sign-up dialog. The login tab sends the typed name and password to a hosted
 * login service and, on success, stores the returned database connection values and closes with
 * OK. The sign-up tab validates the billing email, password and company, then asks an account
 * service to create a free or 30-day trial account. Both services run asynchronously: each request
 * starts in a UI handler and finishes in a completion handler that marshals back onto the form
 * with Invoke. Load and most handlers read gl, which only the IGlobalConfiguration constructor
 * sets, and a failed login is retried once against a second configured URL.
 */
#region using...

using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Text;
using Valrovio.Framework.Configuration;
using Valrovio.Framework.Communication.XML;
using Valrovio.Framework.Database;
using Valrovio.Framework.Platform;
using Valrovio.Framework.Diagnostics;

using Valrovio.VisualFramework.ConnectWebService;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

using Valrovio.VisualFramework.AccountsWebService;
using Valrovio.VisualFramework.Validation.ControlValidators;

using Conn = System.Net;
using Valrovio.Framework;

#endregion using...

namespace Valrovio.VisualFramework.Forms
{
    public partial class frmTrialPaidAndFree : frmConnectBase
    {  
        #region Etc...
        /// <summary>
        /// Configuration source read by key throughout the form for URLs, captions and pricing ids;
        /// only the second constructor assigns it.
        /// </summary>
        private IGlobalConfiguration gl;
        /// <summary>
        /// Form height captured in InitializeSignupInformation during Load.
        /// </summary>
        private int m_Height;
        /// <summary>
        /// Tab control height as laid out by the designer, captured before Load may switch tabs;
        /// EnlargeForm restores it when the login tab is shown again.
        /// </summary>
        private int m_TabHeight;
        /// <summary>
        /// Caption of cmdNewAccount as set by the designer, captured during Load.
        /// </summary>
        private string m_NewAccountText;
   
        private string fieldValidationErrorMsg;

        /// <summary>
        /// Server-backed rule attached to txtBillingEmail in Load; it shares the form's
        /// accountwebservice instance.
        /// </summary>
        BillingEmailExistsValidationRule billingEmailExistsValidationRule;
        /// <summary>
        /// Server-backed rule also attached to txtBillingEmail in Load, through a separate provider
        /// from the billing email check.
        /// </summary>
        AccountUsernameExistsValidationRule accountUsernameExistsValidationRule;
        /// <summary>
        /// Mirrors checkEditRememberLogin, updated from its CheckedChanged handler.
        /// </summary>
        private bool shouldRemember;
        #endregion Etc...

        #region Main...
        /// <summary>
        /// Leaves gl null, so Load and every handler that reads configuration depend on the other
        /// constructor having been used instead.
        /// </summary>
        public frmTrialPaidAndFree()
        {
            InitializeComponent();
        }

        public frmTrialPaidAndFree(IGlobalConfiguration globalconfiguration) 
        {
            // gl is assigned before InitializeComponent and before the icon lookup below, which
            // reads it.
            gl = globalconfiguration;
            InitializeComponent();
            // Runs after InitializeComponent so the configured icon replaces the designer's; the
            // stored value must be an Icon or the cast throws.
            this.Icon = (System.Drawing.Icon)gl.Value["GUI.FORMICON"];
        }
        #endregion Main...


        #region InitializeConnect...

        private void InitializeSignupInformation()
        {
            // Sizes are captured before Load may switch to the sign-up tab, because that switch
            // makes EnlargeForm change them.
            m_Height = this.Height;
            m_TabHeight = xtraTabControlAccounts.Height;
            m_NewAccountText = cmdNewAccount.Text;

            // The mobile device count and its label are shown only when configuration marks the
            // application as mobile capable.
            EnableMobileFields(IsMobileApplication);
        }

        private bool InitializeLaunchOnStartup()
        {
            // Defaults to unchecked when the lookup fails.
            bool bInitialState = false;
            try
            {
                // An existing startup reference file is read as the launch-on-startup setting
                // being on; any exception is swallowed so a lookup problem never blocks the
                // dialog.
                bInitialState = ClickOnceHelper.DoesStartupAppReferenceFileExist(gl["CLICKONCE.PRODUCTNAME"]);
            }
            catch (Exception)
            {
            }

            return bInitialState;
        }
        #endregion InitializeConnect...


        #region connectwebservice functions

        private void frmConnectInternet_Load(object sender, EventArgs e)
        {
            // Captions start with the free-plan texts, matching what planRadioGroup's handler
            // writes for index 0.
            groupSignupInformation.Text = gl["PRICING.FREEMAINHEADER"];
            lblFormHeader.Text = gl["PRICING.FREEFORMHEADER"];
            // The designer caption is a format string with one placeholder, filled with the
            // application title; a title of "Planner" gives "Planner Login".
            this.Text = string.Format(Text, gl["APP.TITLE"]);
            // Must run before the tab switch below so m_TabHeight records the designer height
            // rather than the enlarged one.
            InitializeSignupInformation();
            // Setting Checked raises CheckedChanged only when the value differs from the designer
            // default of true. So when the file is missing (false), RefreshStartupCheckBoxState
            // also writes the startup setting back off.
            checkEditLaunchOnWindowsStart.Checked = InitializeLaunchOnStartup();
            
            // Items 0 and 1 are the two plan options added by the designer; their descriptions are
            // replaced by configured captions.
            DevExpress.XtraEditors.Controls.RadioGroupItem itemFreePlan = planRadioGroup.Properties.Items[0];
            DevExpress.XtraEditors.Controls.RadioGroupItem itemPaidPlan = planRadioGroup.Properties.Items[1];
            if (itemFreePlan != null && itemPaidPlan != null)
            {
                itemFreePlan.Description = gl["PRICING.FREEPLANLICENSELIMITCAPTION"];
                itemPaidPlan.Description = gl["PRICING.PAIDPLANLICENSELIMITCAPTION"];
            }

            // Handlers are attached once here; every LoginAsync and trial request started later
            // reports back through them.
            connectwebservice.LoginCompleted += new LoginCompletedEventHandler(connectwebservice_LoginCompleted);
            // The first login URL is the default; connectwebservice_LoginCompleted swaps to the
            // second URL for one retry and back again.
            connectwebservice.Url = gl["HOSTED.LOGINURL1"];
            connectwebservice.UseDefaultCredentials = false;

            accountwebservice.Url = gl["HOSTED.ACCOUNTURL"];
            accountwebservice.ProcessTrialCompleted += new ProcessTrialCompletedEventHandler(accountwebservice_ProcessTrialCompleted);
            accountwebservice.ProcessTrialWithMobileCompleted += new ProcessTrialWithMobileCompletedEventHandler(accountwebservice_ProcessTrialWithMobileCompleted);
            accountwebservice.ProcessTrialWithMobileWithReferrerCompleted += new ProcessTrialWithMobileWithReferrerCompletedEventHandler(accountwebservice_ProcessTrialWithMobileWithReferrerCompleted);
            accountwebservice.ProcessTrialWithMobileWithFreePlanCompleted += new ProcessTrialWithMobileWithFreePlanCompletedEventHandler(accountwebservice_ProcessTrialWithMobileWithFreePlanCompleted);
            accountwebservice.UseDefaultCredentials = false;

			// With saved credentials the login tab is prefilled. Otherwise the sign-up tab is
			// selected, which raises SelectedPageChanged and enlarges the form.
			if (SaveAccountInformation == true)
			{
                txtAccountName.Text = AccountName;
                txtAccountPassword.Text = AccountPassword;
                checkEditRememberLogin.Checked = SaveAccountInformation;
			}
			else
			{
                xtraTabControlAccounts.SelectedTabPage = xtraTabNewTrialSetup;
			}

            // These rule instances are created in Load and attached below; ErrorType Default gives
            // the provider's standard error icon.
            complexuservalidationrule.ErrorText = ComplexUserValidationRule.FriendlyValidationErrorText;
            complexuservalidationrule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default;

            EmailValidationRule emailvalidationrule = new EmailValidationRule();
            emailvalidationrule.ErrorText = EmailValidationRule.FriendlyValidationErrorText;
            emailvalidationrule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default;

            CompanyValidationRule companyvalidationrule = new CompanyValidationRule();
            companyvalidationrule.ErrorText = CompanyValidationRule.FriendlyValidationErrorText;
            companyvalidationrule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default;

            ComplexPasswordValidationRule complexpasswordvalidationrule = new ComplexPasswordValidationRule();
            complexpasswordvalidationrule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default;

            // Both existence rules hold the same accountwebservice and call it synchronously while
            // validating, so validation can block on the network and throw a SoapException.
            billingEmailExistsValidationRule = new BillingEmailExistsValidationRule(accountwebservice);
            billingEmailExistsValidationRule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default;

            accountUsernameExistsValidationRule = new AccountUsernameExistsValidationRule(accountwebservice);
            accountUsernameExistsValidationRule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default;

            //This sets the custom validation rules.
            dxValidationProviderSpecialChecks.SetValidationRule(txtBillingPassword, complexpasswordvalidationrule);
            dxValidationProviderSpecialChecks.SetValidationRule(txtCompany, companyvalidationrule);
            // txtBillingEmail ends up with a rule in three providers: format here, then
            // account-name and billing-email existence; ValidatedAllInformation runs them in that
            // order.
            dxValidationProviderSpecialChecks.SetValidationRule(txtBillingEmail, emailvalidationrule);
            dxValidationProviderVerifyExistingAccountData.SetValidationRule(txtBillingEmail, accountUsernameExistsValidationRule);
            dxValidationProviderVerifyExistingBillingData.SetValidationRule(txtBillingEmail, billingEmailExistsValidationRule);
        }

        /// <summary>
        /// Handles a reply from any trial-creation call. Invoke runs the body on the form's thread
        /// whichever thread raised the completion. The finally block re-enables the tabs and resets
        /// the busy cursor left by cmdSignup_Click.
        /// </summary>
        private void ProcessTrialResponseByWebServiceThreadSafe(string ReceivedResponse)
        {
            this.Invoke(new MethodInvoker(delegate()
            {
                try
                {
                    // The reply string is parsed into named responses; a "Success" entry counts as
                    // account created, whatever other entries are present.
                    Responses responses = new Responses(ReceivedResponse);
                    if (responses.ContainsResponse("Success"))
                    {
                        XtraMessageBox.Show(this, responses["Success"].Message, "Account Created", MessageBoxButtons.OK);

                        barStatus.Caption = "Successfully Created Trial Account.";
                        // DoEvents lets the status bar repaint before the following steps run on
                        // the same thread.
                        Application.DoEvents();

                        // Switches to the login tab and ticks remember-me. The next line then
                        // fills the login fields with the new email and password and sets
                        // EditValue false, so the box ends unchecked.
                        ConnectAfterAccountCreation();
                        fillLoginFormWithDetails(txtBillingEmail.Text, txtBillingPassword.Text, false);
                    }
                    else
                    {
                        // Each response of type "Failed" adds its message as one line; two
                        // failures give the header line plus two lines.
                        StringBuilder sb = new StringBuilder("There was an error(s) during the signup process.\n");
                        foreach (Response response in responses.GetResponses().Values)
                        {
                            if (response.Type == "Failed")
                            {
                                // A customer verification failure marks both the email and the
                                // password editor with the error icon and message.
                                if (response.Name == "VerifyCustomerFailed")
                                {
                                    dxErrorProvider1.SetError(txtBillingEmail, response.Message);
                                    dxErrorProvider1.SetError(txtBillingPassword, response.Message);
                                }
                                sb.AppendLine(response.Message);
                            }
                        }

                        barStatus.Caption = "Failed To Create Trial Account.";
                        Application.DoEvents();

                        string failureMessage = sb.ToString();
                        // The combined text is posted to the logs before the same text is shown to
                        // the user.
                        Logger.PostToWebAndEventLog(EventLogEntryType.Error, failureMessage);

                        XtraMessageBox.Show(this, failureMessage, "Account Creation Failed.", MessageBoxButtons.OK);
                       // Clears the login fields and the remember-me box after a failed signup.
                       fillLoginFormWithDetails("", "", false);

                    }
                }
                finally
                {
                    xtraTabControlAccounts.Enabled = true;
                    Cursor = Cursors.Default;
                    Application.DoEvents();
                }
            }));
        }

        /// <summary>
        /// Writes the login tab's fields directly; it does not start a login.
        /// </summary>
        private void fillLoginFormWithDetails(string accountName, string acountPassword, bool rememberLogin)
        {
            txtAccountName.Text = accountName;
            txtAccountPassword.Text = acountPassword;
            checkEditRememberLogin.EditValue = rememberLogin;
        }

        /// <summary>
        /// Handles an exception from any trial call. The attempt-limit case is recognised only by
        /// the text "MaximumAttemptsExceeded" appearing in the message.
        /// </summary>
        private void ProcessTrialExceptionReturnedByWebServiceThreadSafe(Exception ex)
        {
            this.Invoke(new MethodInvoker(delegate()
            {
                try
                {
                    if (ex.Message.Contains("MaximumAttemptsExceeded") == true)
                    {
                        barStatus.Caption = "Maximum attempts exceeded. Try again later or contact Valrovio.";
                        Application.DoEvents();

                        Valrovio.Framework.Diagnostics.Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                        XtraMessageBox.Show(this, "Maximum number of attempts to create an account have been exceeded.\nPlease contact Valrovio or try to create an account at a later time.", "Account Creation Failed", MessageBoxButtons.OK);
                    }
                    else
                    {
                        barStatus.Caption = "Failed To Create Trial Account.";
                        Application.DoEvents();

                        Valrovio.Framework.Diagnostics.Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                        // Shows the raw exception text before the general failure message, so the
                        // user sees two dialogs in this branch.
                        XtraMessageBox.Show(this, "Ex: " + ex.Message, "ProcessTrial...ByWebServiceThreadSafe", MessageBoxButtons.OK);
                        XtraMessageBox.Show(this, "The account could not be created due to a system/connection failure.\nThe error was submitted to our technical team.\nPlease contact Valrovio or try to create an account at a later time.", "Account Creation Failed", MessageBoxButtons.OK);
                    }
                }
                finally
                {
                    // Re-enables the tabs that cmdSignup_Click disabled; this cleanup runs on
                    // every outcome.
                    xtraTabControlAccounts.Enabled = true;


                    Cursor = Cursors.Default;
                    Application.DoEvents();
                }
            }));
        }

        /// <summary>
        /// The four trial completion handlers share one shape: a set Error goes to the exception
        /// path, otherwise Result goes to the response parser.
        /// </summary>
        private void accountwebservice_ProcessTrialCompleted(object sender, ProcessTrialCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ProcessTrialExceptionReturnedByWebServiceThreadSafe(e.Error);
            }
            else
            {
                ProcessTrialResponseByWebServiceThreadSafe(e.Result);
            }
        }

        private void accountwebservice_ProcessTrialWithMobileWithReferrerCompleted(object sender, ProcessTrialWithMobileWithReferrerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ProcessTrialExceptionReturnedByWebServiceThreadSafe(e.Error);
            }
            else
            {
                ProcessTrialResponseByWebServiceThreadSafe(e.Result);
            }
        }

        /// <summary>
        /// Completion for ProcessTrialWithMobileWithFreePlanAsync, the call ProcessTrial makes in
        /// both its branches.
        /// </summary>
        private void accountwebservice_ProcessTrialWithMobileWithFreePlanCompleted(object sender, ProcessTrialWithMobileWithFreePlanCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ProcessTrialExceptionReturnedByWebServiceThreadSafe(e.Error);
            }
            else
            {
                ProcessTrialResponseByWebServiceThreadSafe(e.Result);
            }
        }

        private void accountwebservice_ProcessTrialWithMobileCompleted(object sender, ProcessTrialWithMobileCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ProcessTrialExceptionReturnedByWebServiceThreadSafe(e.Error);
            }
            else
            {
                ProcessTrialResponseByWebServiceThreadSafe(e.Result);
            }
        }

        /// <summary>
        /// Completion for LoginAsync. With no error, a non-null string array means the credentials
        /// were accepted and null means they were rejected. A transport error triggers one retry
        /// against the second login URL, tracked by bRetryConnectEnabled.
        /// </summary>
        private void connectwebservice_LoginCompleted(object sender, LoginCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                //The complete line(s) is synchronized on the thread, so even thought we're on a background thread,
                //this next line will be processed on the main (windows message thread).
				this.Invoke(new MethodInvoker(delegate()
				{
					//Important, I don't want to wait before the UI is updated with Cursors.Default or Application.DoEvents
					try
					{
						Cursor = Cursors.Default;
						Application.DoEvents();

						string[] ReceivedResponse = e.Result;
						// A null array is the rejected-credentials signal; any other array is read
						// as six positional values.
						if (ReceivedResponse != null)
						{
                            // Positions 0 to 5 hold database user, password, server, port,
                            // instance and database. An array shorter than six throws and lands in
                            // the catch below.
                            m_strDBUsername = ReceivedResponse[0];
                            m_strDBPassword = ReceivedResponse[1];
                            m_strServer = ReceivedResponse[2];
                            m_strPort = ReceivedResponse[3];
                            m_strInstance = ReceivedResponse[4];
                            m_strDatabase = ReceivedResponse[5];

                            // A successful login re-arms the retry for the next transport failure.
                            bRetryConnectEnabled = true;

                            //UI
                            barStatus.Caption = "Successfully logged into account.";
							Application.DoEvents();


                            if (checkEditRememberLogin.Checked == true)
                            {
                                m_bSaveAccountInformation = true;

                            }
                             // Stored trimmed, the same way Connect trimmed them before sending.
                             m_strAccountName = txtAccountName.Text.Trim();
                             m_strAccountPassword = txtAccountPassword.Text.Trim();

                            // Setting DialogResult before Close means a ShowDialog caller receives
                            // OK along with the stored connection values.
                            DialogResult = DialogResult.OK;
                            // The saved-account flag is finally taken from the check box either
                            // way, so it is cleared when remember-me is off.
                            if (checkEditRememberLogin.Checked == true)
                            {
                                m_bSaveAccountInformation = true;
                            }
                            else
                            {
                                m_bSaveAccountInformation=false;
                            }


                          



                            Close();
						}
						else
						{
                            // Offers the password-recovery page first; the status text is set only
                            // after the prompt is dismissed.
                            RedirectToForgetPasswordPage();
                            barStatus.Caption = "Incorrect Account Login. Please try again.";
							Application.DoEvents();
						}
					}
					catch (Exception exInner)
					{
						Cursor = Cursors.Default;
						barStatus.Caption = "Failed during login attempt.";
						Application.DoEvents();
						// Failures here go only to the local event log, unlike the signup paths,
						// which also post to the web.
						Logger.PostToEventLog(EventLogEntryType.Error, exInner);
					}
				}));
            }
            else
            {
                //Start on second thread, but process this section on the main windows thread.
                this.Invoke(new MethodInvoker(delegate()
                {
                    try
                    {
                        // On the first transport failure, it retries once on the second URL. The
                        // cursor is reset here and Connect then sets the wait cursor again.
                        if (bRetryConnectEnabled == true)
                        {
                            Cursor = Cursors.Default;
                            barStatus.Caption = "Logging into account (second attempt)...";
                            Application.DoEvents();
                            connectwebservice.Url = gl["HOSTED.LOGINURL2"];
                            Connect();
                            // Cleared after the async call starts; if the retry also fails, its
                            // own completion takes the else branch.
                            bRetryConnectEnabled = false;
                        }
                        else
                        {
                            // On the second failure, it reports the problem, restores the first
                            // URL and re-arms the retry, so the next manual login again gets two
                            // tries.
                            Cursor = Cursors.Default;
                            barStatus.Caption = "Could not reach Valrovio Account Server. Check your Internet connection.";
                            Application.DoEvents();

                            connectwebservice.Url = gl["HOSTED.LOGINURL1"];
                            bRetryConnectEnabled = true;
                        }
                    }
                    catch (Exception exInner)
                    {
                        barStatus.Caption = "Failed during login attempt.";
                        Application.DoEvents();
                        Logger.PostToEventLog(EventLogEntryType.Error, exInner);
                    }
                    finally
                    {
                        // A second attempt still under way keeps the wait cursor
                        if (bRetryConnectEnabled)
                            Cursor = Cursors.Default;
                        Application.DoEvents();
                    }
                }));
            }
        }

        /// <summary>
        /// Asks with a plain Windows message box and, on Yes, opens a fixed recovery page in the
        /// default browser; No does nothing.
        /// </summary>
        private void RedirectToForgetPasswordPage()
        {
            DialogResult result = MessageBox.Show("Do you want to recover your password?", "Wrong Credentials", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                System.Diagnostics.Process.Start("https://accounts.example/Account/RetrievePassword");
            }


        }

        /// <summary>
        /// Starts an asynchronous login and returns at once; the wait cursor stays until
        /// connectwebservice_LoginCompleted resets it.
        /// </summary>
        private void Connect()
        {
            this.Cursor = Cursors.WaitCursor;
            barStatus.Caption = "Logging in. Please wait...";
            Application.DoEvents();
            // Both values are trimmed, so leading or trailing spaces in the password are never
            // sent.
            connectwebservice.LoginAsync(txtAccountName.Text.Trim(), txtAccountPassword.Text.Trim());
        }

        /// <summary>
        /// Only prepares the login tab after signup and does not start a login. Selecting the login
        /// tab raises SelectedPageChanged, which shrinks the form.
        /// </summary>
        private void ConnectAfterAccountCreation()
        {
            Application.DoEvents();
            checkEditRememberLogin.Checked = true;
            xtraTabControlAccounts.SelectedTabPage = xtraTabAccountLogin;
            Application.DoEvents();
        }

        #endregion connectwebservice functions



        #region Form Controls...
        /// <summary>
        /// Click handler of cmdLogin, which is also the form's AcceptButton.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            LogIntoAccount();
        }

        private void LogIntoAccount()
        {
            barStatus.Caption = "Logging into account...";
            Connect();
        }

        /// <summary>
        /// There is no tab check here, and Connect always reads the login tab's editors, never the
        /// sign-up fields.
        /// </summary>
        private void frmConnectInternet_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                LogIntoAccount();
            }
        }
        #endregion Form Controls...


        #region Signup Account Section...
        /// <summary>
        /// Opens the configured subscription URL through the shell; a failure is logged and the URL
        /// is shown in a warning.
        /// </summary>
        private void Signup()
        {
            try
            {
                System.Diagnostics.Process.Start(gl["REGISTRATION.SUBSCRIBEURL"]);
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                XtraMessageBox.Show("Could not open URL: " + gl["REGISTRATION.SUBSCRIBEURL"], "Subscribe", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Shares Signup with cmdPaidSubscription_Click.
        /// </summary>
        private void linkSignup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Signup();
        }

        /// <summary>
        /// Compares by page Name, so renaming xtraTabNewTrialSetup in the designer would stop the
        /// form from enlarging.
        /// </summary>
        private void xtraTabControlAccounts_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (e.Page.Name == "xtraTabNewTrialSetup")
            {
                EnlargeForm(true);
            }
            else
            {
                EnlargeForm(false);
            }
        }

        /// <summary>
        /// Uses fixed sizes for the sign-up tab. Shrinking restores the tab height saved in Load
        /// but sets the form to a fixed 368, not to m_Height.
        /// </summary>
        private void EnlargeForm(bool Enlarge)
        {
            if (Enlarge == true)
            {
                this.Height = 434;
                xtraTabControlAccounts.Height = 493;
            }
            else
            {
                this.Height = 368;
                xtraTabControlAccounts.Height = m_TabHeight;
            }
        }

        private void checkEditHaveValrovioAccount_CheckedChanged(object sender, EventArgs e)
        {
            HaveValrovioAccount(checkEditHaveValrovioAccount.Checked);
        }

        /// <summary>
        /// Hides the fields a new account needs. Because the validation providers skip hidden
        /// controls, hiding the confirm-password and company boxes also drops their required and
        /// match rules from ValidatedAllInformation.
        /// </summary>
        private void HaveValrovioAccount(bool bHaveValrovioAccount)
        {
            txtConfirmBillingPassword.Visible = !bHaveValrovioAccount;
            txtCompany.Visible = !bHaveValrovioAccount;
            txtFirstName.Visible = !bHaveValrovioAccount;
            txtLastName.Visible = !bHaveValrovioAccount;
            txtPhone.Visible = !bHaveValrovioAccount;

            lblConfirmBillingPwd.Visible = !bHaveValrovioAccount;
            lblCompany.Visible = !bHaveValrovioAccount;
            lblFirstName.Visible = !bHaveValrovioAccount;
            lblLastName.Visible = !bHaveValrovioAccount;
            lblPhone.Visible = !bHaveValrovioAccount;
        }

        /// <summary>
        /// Disables the tabs and shows a wait cursor, then validates. After a successful
        /// ProcessTrial the tabs stay disabled until a trial completion handler re-enables them.
        /// </summary>
        private void cmdSignup_Click(object sender, EventArgs e)
        {
            
            Cursor = Cursors.WaitCursor;
            barStatus.Caption = "Creating new account. Please wait a moment...";
            xtraTabControlAccounts.Enabled = false;
            Application.DoEvents();
            try
            {
                // ValidatedAllInformation resets the cursor in its finally, which is why the wait
                // cursor is set again before the request.
                if (ValidatedAllInformation() == true)
                {
                        try
                        {
                            Cursor = Cursors.WaitCursor;
                            barStatus.Caption = "Creating new account. Please wait a moment...";
                            Application.DoEvents();
                            // Only starts the asynchronous request. A synchronous throw, such as
                            // Guid.Parse rejecting the configured free product id, is handled by
                            // the catch below.
                            ProcessTrial();
                        }
                        catch (Exception ex)
                        {
                            barStatus.Caption = "Failed To Create Trial Account.";

                            Cursor = Cursors.Default;
                            xtraTabControlAccounts.Enabled = true;
                            Application.DoEvents();

                            Valrovio.Framework.Diagnostics.Logger.PostToWebAndEventLog(EventLogEntryType.Error, ("Server_Error" + ex));
                            XtraMessageBox.Show(this, "cmdSignup_Clck_Ex: " + ex.ToString(), "cmdSignup_Clck_Ex", MessageBoxButtons.OK);
                        }
                    
                }
                else
                {
                    // Failed rules leave error icons on the editors; the tabs are re-enabled so
                    // the user can correct them.
                    barStatus.Caption = "Could not validate your information. Place mouse over fields with red 'X'.";

                    xtraTabControlAccounts.Enabled = true;
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                // Reached when ValidatedAllInformation rethrows after its own messages and
                // cleanup, so only logging remains.
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }
        }


        /// <summary>
        /// True only when the configuration contains the key and its value, cast to bool, is true;
        /// a missing key yields false.
        /// </summary>
        private bool IsMobileApplication
        {
            get
            {
                if (gl.Value.ContainsKey("HOSTED.MOBILECAPABLE") == true)
                {
                    if ((bool)gl.Value["HOSTED.MOBILECAPABLE"] == true)
                    {
                        return true;
                    }
                }

                return false;
            }
        }


        /// <summary>
        /// Picks a plan-specific product id and expiry, then sends one asynchronous request. The
        /// mobile count comes from the spin editor, or is forced to 0 when the application is not
        /// mobile capable.
        /// </summary>
        private void ProcessTrial()
        {
            Guid? productId = null;
            DateTime subscriptionExpirationDate = DateTime.Now;
            // Index 0 is the free plan: the configured product id and an expiry of
            // DateTime.MaxValue. Any other index is a trial: Guid.Empty and an expiry of now plus
            // 30 days.
            if (planRadioGroup.SelectedIndex == 0)
            {
                productId = Guid.Parse(gl["PRICING.FREEPRODUCTID"]);
                subscriptionExpirationDate = DateTime.MaxValue;
            }
            else
            {
                productId = System.Guid.Empty;
                subscriptionExpirationDate = DateTime.Now.AddDays(30);
            }

            if (IsMobileApplication)
            {
                // The email and password are each passed twice, and three contact fields as empty
                // strings. The computer count is the combo EditValue: the designer sets int 1, and
                // choosing an item sets a string such as "2". Convert.ToInt32 handles both.
                accountwebservice.ProcessTrialWithMobileWithFreePlanAsync(gl["APP.NAME"],
                                                                              Convert.ToInt32(comboBoxComputerLicensePlan.EditValue),
                                                                              Convert.ToInt32(spinEditMobileLicensePlan.Value),
                                                                              txtBillingEmail.Text,
                                                                              txtBillingPassword.Text,
                                                                              false,
                                                                              txtBillingEmail.Text,
                                                                              txtBillingPassword.Text,
                                                                              txtCompany.Text,
                                                                              "",
                                                                              "",
                                                                              "",
                                                                              gl["ADVERTISER.REFERRER"],
                                                                              "Desktop App Short Signup",
                                                                              productId,
                                                                              subscriptionExpirationDate);
            }
            else
            {
                // Same call as the mobile branch except that the mobile device count is 0.
                accountwebservice.ProcessTrialWithMobileWithFreePlanAsync(gl["APP.NAME"],
                                                                              Convert.ToInt32(comboBoxComputerLicensePlan.EditValue),
                                                                              0,
                                                                              txtBillingEmail.Text,
                                                                              txtBillingPassword.Text,
                                                                              false,
                                                                              txtBillingEmail.Text,
                                                                              txtBillingPassword.Text,
                                                                              txtCompany.Text,
                                                                              "",
                                                                              "",
                                                                              "",
                                                                              gl["ADVERTISER.REFERRER"],
                                                                              "Desktop App Short Signup",
                                                                              productId,
                                                                              subscriptionExpirationDate);
            }

        }

        /// <summary>
        /// Called before each validation pass so errors set directly from a failed signup reply do
        /// not linger on the editors.
        /// </summary>
        private void ClearValidationProviders()
        {
            dxErrorProvider1.ClearErrors();
        }




        /// <summary>
        /// Runs the providers with &amp;&amp;, so a later provider runs only if all earlier ones
        /// pass. The server checks are sent only for data that passed the required, format and
        /// match rules. Exceptions, mostly from those server calls, are reported, the tabs
        /// re-enabled, and then rethrown to cmdSignup_Click.
        /// </summary>
        private bool ValidatedAllInformation()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                barStatus.Caption = "Validating form data. Please wait while process your request...";
                Application.DoEvents();

                ClearValidationProviders();
                return validatorRequired.Validate() &&
                       dxValidationProviderSpecialChecks.Validate() &&
                       dxValidationProviderPasswordMatch.Validate() &&
                       dxValidationProviderVerifyExistingAccountData.Validate() &&
                       dxValidationProviderVerifyExistingBillingData.Validate();
            }
            catch (System.Web.Services.Protocols.SoapException ssex)
            {
                // The service's attempt limit is recognised only by text in the SOAP fault
                // message.
                if (ssex.Message.Contains("MaximumAttemptsExceeded") == true)
                {
                    barStatus.Caption = "Maximum attempts exceeded. Try again later or contact Valrovio.";
                    xtraTabControlAccounts.Enabled = true;
                    Application.DoEvents();

                    Valrovio.Framework.Diagnostics.Logger.PostToWebAndEventLog(EventLogEntryType.Error, ssex);
                    XtraMessageBox.Show(this, "Maximum number of attempts to create an account have been exceeded.\nPlease contact Valrovio or try to create an account at a later time.", "Account Creation Failed", MessageBoxButtons.OK);
                    
                    throw ssex;
                }
                else
                {
                    barStatus.Caption = "Failed To Create Trial Account.";
                    xtraTabControlAccounts.Enabled = true;
                    Application.DoEvents();

                    Valrovio.Framework.Diagnostics.Logger.PostToWebAndEventLog(EventLogEntryType.Error, ssex);
                    XtraMessageBox.Show(this, "SEx: " + ssex.Message, "ValidatedAllInformation", MessageBoxButtons.OK);
                    XtraMessageBox.Show(this, "The account could not be created due to a system/connection failure.\nThe error was submitted to our technical team.\nPlease contact Valrovio or try to create an account at a later time.", "Account Creation Failed", MessageBoxButtons.OK);
                    
                    throw ssex;
                }
            }
            catch (Exception ex)
            {
                barStatus.Caption = "Failed To Create Trial Account.";
                xtraTabControlAccounts.Enabled = true;
                Application.DoEvents();

                Valrovio.Framework.Diagnostics.Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                XtraMessageBox.Show(this, "Ex: " + ex.Message, "ValidatedAllInformation", MessageBoxButtons.OK);
                XtraMessageBox.Show(this, "The account could not be created due to a system/connection failure.\nThe error was submitted to our technical team.\nPlease contact Valrovio or try to create an account at a later time.", "Account Creation Failed", MessageBoxButtons.OK);
                
                throw ex;
            }
            finally
            {
                // Runs on every path, rethrows included, so the cursor is always reset here.
                this.Cursor = Cursors.Default;
                Application.DoEvents();
            }
        }
        #endregion

        #region Etc...

        /// <summary>
        /// Selecting the sign-up page raises SelectedPageChanged and so EnlargeForm(true).
        /// </summary>
        private void cmdNewAccount_Click(object sender, EventArgs e)
        {
            xtraTabControlAccounts.SelectedTabPage = xtraTabNewTrialSetup;
        }

        private void cmdPaidSubscription_Click(object sender, EventArgs e)
        {
            Signup();
        }

        /// <summary>
        /// Hides or shows the mobile count and its label together.
        /// </summary>
        private void EnableMobileFields(bool enable)
        {
            lblMobileDevices.Visible = enable;
            spinEditMobileLicensePlan.Visible = enable;
        }

        /// <summary>
        /// Opens the configured account sign-in help address; failures are only logged.
        /// </summary>
        private void linkForgotLogin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(gl["HELP.ACCOUNTSWEBSITESIGNIN"]);
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }
        }

        private void checkEditLaunchOnWindowsStart_CheckedChanged(object sender, EventArgs e)
        {
            RefreshStartupCheckBoxState();
        }

        /// <summary>
        /// Writes the launch-at-startup setting from the check box. Errors are logged locally and
        /// the check box is left as set.
        /// </summary>
        private void RefreshStartupCheckBoxState()
        {
            try
            {
                ClickOnceHelper.SetApplicationStartup(gl["CLICKONCE.PUBLISHER"], gl["CLICKONCE.PRODUCTNAME"], checkEditLaunchOnWindowsStart.Checked);
            }
            catch (Exception ex)
            {
                Logger.PostToEventLog(EventLogEntryType.Error, ex.ToString());
            }
        }

        /// <summary>
        /// Attached to both the special-checks and password-match providers, so each failing rule
        /// there pops its own message box. The required and existence providers only show editor
        /// icons.
        /// </summary>
        private void dxValidationProviderSpecialChecks_ValidationFailed(object sender, ValidationFailedEventArgs e)
        {
            MessageBox.Show(e.ErrorText, "Invalid form value", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void checkEditRememberLogin_CheckedChanged(object sender, EventArgs e)
        {
            shouldRemember = checkEditRememberLogin.Checked;
        }

        private void comboBoxLicensePlan_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }


        /// <summary>
        /// Index 0 locks the free plan to the first computer item ("1") and zero mobile devices.
        /// Any other index enables both editors with the second item ("2") and two mobile devices,
        /// and swaps the captions to the paid texts.
        /// </summary>
        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (planRadioGroup.SelectedIndex == 0)
            {
                cmdSignup.Text = "Create Free Account";
                groupSignupInformation.Text = gl["PRICING.FREEMAINHEADER"];
                lblFormHeader.Text = gl["PRICING.FREEFORMHEADER"];

                spinEditMobileLicensePlan.Value = 0;
                spinEditMobileLicensePlan.Enabled = false;

                xtraTabNewTrialSetup.Text = "Create Free Account"; 

                comboBoxComputerLicensePlan.SelectedIndex = 0;
                comboBoxComputerLicensePlan.Enabled = false;
            }
            else
            {
                groupSignupInformation.Text = gl["PRICING.PAIDMAINHEADER"];
                lblFormHeader.Text = gl["PRICING.PAIDFORMHEADER"];

                cmdSignup.Text = "Create Account";

                spinEditMobileLicensePlan.Value = 2;
                spinEditMobileLicensePlan.Enabled = true;

                xtraTabNewTrialSetup.Text = "Create Account"; 

                comboBoxComputerLicensePlan.SelectedIndex = 1;
                comboBoxComputerLicensePlan.Enabled = true;
            }
        }

        private void spinEditMobileLicensePlan_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Setting e.Handled stops the editor's own link handling, so only the configured URL is
        /// opened; a null lookup shows a notice instead.
        /// </summary>
        private void hyperLinkPricing_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            string urlPricingPlan = gl["PRICING.PLANURL"];
            if (urlPricingPlan != null)
            {
                System.Diagnostics.Process.Start(urlPricingPlan);
            }
            else
            {
                MessageBox.Show("This will not redirect you because id is not specified. Please use this form in Scheduflow or timeflow", "Url Not Defined");
            }
            e.Handled = true;
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void cmdChatMe_Click_1(object sender, EventArgs e)
        {
            processChatSupport();
        }

        private void cmdChatNowTrial_Click(object sender, EventArgs e)
        {
            processChatSupport();
        }

        /// <summary>
        /// Both chat buttons open the same fixed support page in the default browser, with no
        /// exception handling here.
        /// </summary>
        private void processChatSupport()
        {
            System.Diagnostics.Process.Start(@"https://salesiq.zohopublic.com/signaturesupport.ls?widgetcode=YOUR_WIDGET_CODE");
        }
        #endregion Etc..

        #region Validation Rules...
        /// <summary>
        /// Rejects a blank value, then asks the account service whether the billing email is taken.
        /// ErrorText is set in each branch so the provider shows the reason that applied.
        /// </summary>
        public class BillingEmailExistsValidationRule : ValidationRule
        {
            private AccountsWebService.Accounts accountwebservice;

            public BillingEmailExistsValidationRule(AccountsWebService.Accounts accountwebservice)
            {
                this.accountwebservice = accountwebservice;
            }

            public override bool Validate(Control control, object value)
            {
                // Convert.ToString of null gives an empty string, so a null value reaches the
                // blank branch instead of throwing.
                if (string.IsNullOrWhiteSpace(Convert.ToString(value).Trim()))
                {
                    ErrorText = "Your email is required.";
                    return false;
                }

                // Synchronous web call made during Validate; a service fault propagates to
                // ValidatedAllInformation.
                if (accountwebservice.BillingEmailExists(Convert.ToString(value).Trim()))
                {
                    ErrorText = "An account with this Billing Email already exists.\nPlease use a different email address or log in with your existing account credentials.";
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Checks the trimmed value against existing account user names. There is no blank check,
        /// so an empty value is sent to the service as is.
        /// </summary>
        public class AccountUsernameExistsValidationRule : ValidationRule
        {
            private AccountsWebService.Accounts accountwebservice;

            public AccountUsernameExistsValidationRule(AccountsWebService.Accounts accountwebservice)
            {
                this.accountwebservice = accountwebservice;
            }

            public override bool Validate(Control control, object value)
            {
                if (accountwebservice.AccountUserNameExists(Convert.ToString(value).Trim()))
                {
                    ErrorText = "An account with the specified Account User Name already exists.\nPlease use a different account name";
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Runs the same account user name lookup, with the same message, as
        /// AccountUsernameExistsValidationRule.
        /// </summary>
        public class CompanyNameValidationRule : ValidationRule
        {
            private AccountsWebService.Accounts accountwebservice;

            public CompanyNameValidationRule(AccountsWebService.Accounts accountwebservice)
            {
                this.accountwebservice = accountwebservice;
            }

            public override bool Validate(Control control, object value)
            {
                if (accountwebservice.AccountUserNameExists(Convert.ToString(value).Trim()))
                {
                    ErrorText = "An account with the specified Account User Name already exists.\nPlease use a different account name";
                    return false;
                }

                return true;
            }
        }
        #endregion Validation Rules...
    }
}
