/*
 * Drives a dialog that either logs into a hosted account or creates a trial account, on top of the
 * layout set up in InitializeComponent. Load reads settings from the global configuration, points
 * two SOAP proxies at configured URLs and attaches the trial tab's validation rules. Login calls
 * LoginAsync. Its completion handler runs on the UI thread, copies six connection values into
 * base-class fields and closes with DialogResult.OK; after a transport error it retries once
 * against a second URL. Trial creation runs five validation providers in a fixed order, the last
 * two querying the account service synchronously, then starts an asynchronous request whose three
 * completion events share two result handlers.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Valrovio.Framework;
using Valrovio.Framework.Configuration;
using Valrovio.Framework.Diagnostics;
using Valrovio.VisualFramework.AccountsWebService;
using System.Web.Services.Protocols;
using Valrovio.VisualFramework.Properties;
using Valrovio.VisualFramework.ConnectWebService;
using Valrovio.VisualFramework.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using Valrovio.Framework.Communication.XML;
using DevExpress.Utils;
using Valrovio.Framework.Platform;
using Valrovio.VisualFramework.Validation.ControlValidators;

namespace Valrovio.VisualFramework.Forms
{
    public partial class frmConnectInternetSignupShort : frmConnectBase
    {
        /// <summary>
        /// Login proxy whose Url is set in Load and then switched between HOSTED.LOGINURL1 and
        /// HOSTED.LOGINURL2 by the retry logic in connectwebservice_LoginCompleted.
        /// </summary>
        private ConnectWebService.ConnectWebService connectwebservice = new ConnectWebService.ConnectWebService();
        /// <summary>
        /// Account proxy shared by trial creation and by the two existence rules built in Load,
        /// which call it synchronously while validation runs.
        /// </summary>
        private Valrovio.VisualFramework.AccountsWebService.Accounts accountwebservice = new AccountsWebService.Accounts();
        /// <summary>
        /// Global configuration that nearly every handler reads from; only the one-argument
        /// constructor assigns it.
        /// </summary>
        private IGlobalConfiguration gl;
        /// <summary>
        /// True while the next failed login may still retry against the second URL; the error path
        /// sets it to false after starting that retry and back to true after the second failure.
        /// </summary>
        private bool bRetryConnectEnabled = true;
        /// <summary>
        /// Form and tab-control heights captured in InitializeSignupInformation; EnlargeForm(false)
        /// restores them.
        /// </summary>
        private int m_Height;
        private int m_TabHeight;
        private string m_NewAccountText;
        private string fieldValidationErrorMsg;
        private BillingEmailExistsValidationRule billingEmailExistsValidationRule;
        private AccountUsernameExistsValidationRule accountUsernameExistsValidationRule;
        /// <summary>
        /// Mirrors checkEditRememberLogin.Checked through its CheckedChanged handler.
        /// </summary>
        private bool shouldRemember;
        /// <summary>
        /// Only its error text and error type are set in Load.
        /// </summary>
        private ComplexUserValidationRule complexuservalidationrule = new ComplexUserValidationRule();

        /// <summary>
        /// Rejects a blank value or one that the account service reports as an existing billing
        /// email; the lookup is a synchronous web call and holds the UI thread until it returns.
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
                // Convert.ToString(null) yields an empty string, so a null editor value ends up
                // here instead of throwing.
                if (String.IsNullOrWhiteSpace(Convert.ToString(value).Trim()))
                {
                    ErrorText = "Your email is required.";
                    return false;
                }

                if (accountwebservice.BillingEmailExists(Convert.ToString(value).Trim()))
                {
                    // ErrorText is set on each failure so the provider shows the message that
                    // matches the reason for rejection.
                    ErrorText = "An account with this Billing Email already exists.\nPlease use a different email address or log in with your existing account credentials.";
                    return false;
                }

                return true;
            }

        }

        /// <summary>
        /// Rejects a value that the account service reports as an existing account user name; it
        /// has no blank check, so an empty value is sent to the service as an empty string.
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
        /// Leaves gl unset, so the configuration lookups in Load and the handlers need the other
        /// constructor.
        /// </summary>
        public frmConnectInternetSignupShort()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Same lookup and message as AccountUsernameExistsValidationRule, applied to whichever
        /// control it is attached to.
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

        /// <summary>
        /// gl is stored first because the icon line below reads from it; the cast throws if
        /// GUI.FORMICON does not hold an Icon.
        /// </summary>
        public frmConnectInternetSignupShort(IGlobalConfiguration globalconfiguration)
        {
            gl = globalconfiguration;
            InitializeComponent();
            Icon = (System.Drawing.Icon)gl.Value["GUI.FORMICON"];
        }


        /// <summary>
        /// Captures the designer sizes before any tab change can resize the form, and shows the
        /// mobile device count only when the configuration marks the app as mobile capable.
        /// </summary>
        private void InitializeSignupInformation()
        {
            m_Height = Height;
            m_TabHeight = xtraTabControlAccounts.Height;
            m_NewAccountText = cmdNewAccount.Text;

            EnableMobileFields(IsMobileApplication);
        }


        /// <summary>
        /// Reports whether a startup reference exists for the configured ClickOnce product; any
        /// failure counts as false, so the lookup cannot stop the form from loading.
        /// </summary>
        private bool InitializeLaunchOnStartup()
        {
            bool bIsLaunchOnStartupEnabled = false;
            try
            {
                bIsLaunchOnStartupEnabled = ClickOnceHelper.DoesStartupAppReferenceFileExist(gl["CLICKONCE.PRODUCTNAME"]);
            }
            catch (Exception ex)
            {
                //Ignore is is not important
            }
            return bIsLaunchOnStartupEnabled;
        }

        private void frmConnectInternet_Load(object sender, EventArgs e)
        {
            // The designer title is "{0} Login", so an APP.TITLE of "Foo" gives "Foo Login".
            Text = string.Format(Text, gl["APP.TITLE"]);

            InitializeSignupInformation();

            
            // The designer default is checked, so a false result changes the value and raises
            // checkEditLaunchOnWindowsStart_CheckedChanged, which writes false back through
            // ClickOnceHelper; a true result changes nothing and raises no event.
            checkEditLaunchOnWindowsStart.Checked = InitializeLaunchOnStartup();

            // The first login attempt always goes to LOGINURL1.
            connectwebservice.LoginCompleted += new LoginCompletedEventHandler(connectwebservice_LoginCompleted);
            connectwebservice.Url = gl["HOSTED.LOGINURL1"];
            connectwebservice.UseDefaultCredentials = false;


            // Setup Account Web Service Access
            accountwebservice.Url = gl["HOSTED.ACCOUNTURL"];
            // All three trial completion events are wired, although ProcessTrial issues only the
            // referrer variant; each of them goes to the same two result methods.
            accountwebservice.ProcessTrialCompleted += new ProcessTrialCompletedEventHandler(accountwebservice_ProcessTrialCompleted);
            accountwebservice.ProcessTrialWithMobileCompleted += new ProcessTrialWithMobileCompletedEventHandler(accountwebservice_ProcessTrialWithMobileCompleted);
            accountwebservice.ProcessTrialWithMobileWithReferrerCompleted += new ProcessTrialWithMobileWithReferrerCompletedEventHandler(accountwebservice_ProcessTrialWithMobileWithReferrerCompleted);
            accountwebservice.UseDefaultCredentials = false;

            // With saved credentials the login tab is prefilled; otherwise the form opens on the
            // trial tab.
            if (SaveAccountInformation)
            {
                txtAccountName.Text = AccountName;
                txtAccountPassword.Text = AccountPassword;
                checkEditRememberLogin.Checked = SaveAccountInformation;
            }
            else
            {
                // Changing the page raises SelectedPageChanged, which calls EnlargeForm(false).
                // This runs after InitializeSignupInformation, so the stored heights are already
                // set.
                xtraTabControlAccounts.SelectedTabPage = xtraTabNewTrialSetup;
            }


            complexuservalidationrule.ErrorText = ComplexUserValidationRule.FriendlyValidationErrorText;
            complexuservalidationrule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default;

            EmailValidationRule emailvalidationrule = new Valrovio.VisualFramework.Validation.ControlValidators.EmailValidationRule();
            emailvalidationrule.ErrorText = EmailValidationRule.FriendlyValidationErrorText;
            emailvalidationrule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default;

            CompanyValidationRule companyvalidationrule = new Valrovio.VisualFramework.Validation.ControlValidators.CompanyValidationRule();
            companyvalidationrule.ErrorText = CompanyValidationRule.FriendlyValidationErrorText;
            companyvalidationrule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default;

            ComplexPasswordValidationRule complexpasswordvalidationrule = new ComplexPasswordValidationRule();
            complexpasswordvalidationrule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default;

            billingEmailExistsValidationRule = new BillingEmailExistsValidationRule(accountwebservice);
            billingEmailExistsValidationRule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default;

            accountUsernameExistsValidationRule = new AccountUsernameExistsValidationRule(accountwebservice);
            accountUsernameExistsValidationRule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default;

            // Format and complexity checks go on dxValidationProviderSpecialChecks, whose failures
            // also raise a message box; the two web-service checks each get their own provider so
            // ValidatedAllInformation can run them after the local checks pass.
            dxValidationProviderSpecialChecks.SetValidationRule(txtBillingPassword, complexpasswordvalidationrule);

            dxValidationProviderSpecialChecks.SetValidationRule(txtCompany, companyvalidationrule);

            dxValidationProviderSpecialChecks.SetValidationRule(txtBillingEmail, emailvalidationrule);
            // txtBillingEmail ends up with four rules across four providers: not blank, email
            // format, user name not taken and billing email not taken. ProcessTrial sends this
            // email as both billing email and account user name, so both lookups are needed.
            dxValidationProviderVerifyExistingAccountData.SetValidationRule(txtBillingEmail, accountUsernameExistsValidationRule);
            dxValidationProviderVerifyExistingBillingData.SetValidationRule(txtBillingEmail, billingEmailExistsValidationRule);

        }


        /// <summary>
        /// Invoke runs the body on the UI thread and waits for it, whatever thread raised the
        /// completion.
        /// </summary>
        private void ProcessTrialResponseByWebServiceThreadSafe(String ReceivedResponse)
        {
            Invoke(new MethodInvoker(delegate
            {
                try
                {
                    // The result string is parsed into named responses; a "Success" entry takes
                    // this branch regardless of any other entries.
                    var responses = new Responses(ReceivedResponse);

                    if (responses.ContainsResponse("Success"))
                    {
                        XtraMessageBox.Show(this, responses["Success"].Message, "Account Created", MessageBoxButtons.OK);
                        barStatus.Caption = "Successfully Created Trial Account.";
                        Application.DoEvents();
                        // Success returns to the login tab with the credentials that ProcessTrial
                        // prefilled; it does not log in by itself.
                        ConnectAfterAccountCreation();
                    }
                    else
                    {
                        StringBuilder failures = new StringBuilder("There was an error(s) during the signup process.\n");

                        // Only responses of type "Failed" add a line; VerifyCustomerFailed also
                        // marks both email and password with its message. A reply with neither
                        // success nor failures shows only the heading line.
                        foreach (var response in responses.GetResponses().Values)
                        {
                            if (response.Type == "Failed")
                            {
                                if (response.Name == "VerifyCustomerFailed")
                                {
                                    dxErrorProvider1.SetError(txtBillingEmail, response.Message);
                                    dxErrorProvider1.SetError(txtBillingPassword, response.Message);
                                }

                                failures.AppendLine(response.Message);
                            }
                        }

                        barStatus.Caption = "Failed To Create Trial Account.";
                        Application.DoEvents();
                        string strError = failures.ToString();
                        Logger.PostToWebAndEventLog(EventLogEntryType.Error, strError);
                        XtraMessageBox.Show(this, strError, "Account Creation Failed.", MessageBoxButtons.OK);
                    }
                }
                finally
                {
                    // Re-enables the tabs that cmdSignup_Click disabled and resets the cursor,
                    // even if parsing or a dialog throws.
                    xtraTabControlAccounts.Enabled = true;
                    Cursor = Cursors.Default;
                    Application.DoEvents();
                }
            }));

        }

        private void ProcessTrialExceptionReturnedByWebServiceThreadSafe(Exception ex)
        {
            Invoke(new MethodInvoker(delegate
            {
                try
                {
                    // The match is on message text, so any exception whose message contains
                    // MaximumAttemptsExceeded gets the specific status and dialog.
                    if (ex.Message.Contains("MaximumAttemptsExceeded"))
                    {
                        barStatus.Caption = "Maximum attempts exceeded. Try again later or contact Valrovio.";
                        Application.DoEvents();
                        Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                        XtraMessageBox.Show(this, "Maximum number of attempts to create an account have been exceeded.\nPlease contact Valrovio or try to create an account at a later time.", "Account Creation Failed", MessageBoxButtons.OK);
                    }
                    else
                    {
                        barStatus.Caption = "Failed To Create Trial Account.";
                        Application.DoEvents();
                        Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                        XtraMessageBox.Show(this, "Ex: " + ex.Message, "ProcessTrial...ByWebServiceThreadSafe", MessageBoxButtons.OK);
                        XtraMessageBox.Show(this, "The account could not be created due to a system/connection failure.\nThe error was submitted to our technical team.\nPlease contact Valrovio or try to create an account at a later time.", "Account Creation Failed", MessageBoxButtons.OK);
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
        /// Three handlers with one body. When Error is set, reading Result on generated proxy args
        /// would rethrow that error, so Error is tested first and Result is read only when it is
        /// null.
        /// </summary>
        private void accountwebservice_ProcessTrialCompleted(object sender, ProcessTrialCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ProcessTrialExceptionReturnedByWebServiceThreadSafe(e.Error);
                return;
            }

            ProcessTrialResponseByWebServiceThreadSafe(e.Result);
        }

        void accountwebservice_ProcessTrialWithMobileWithReferrerCompleted(object sender, ProcessTrialWithMobileWithReferrerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ProcessTrialExceptionReturnedByWebServiceThreadSafe(e.Error);
                return;
            }

            ProcessTrialResponseByWebServiceThreadSafe(e.Result);
        }

        private void accountwebservice_ProcessTrialWithMobileCompleted(object sender, ProcessTrialWithMobileCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ProcessTrialExceptionReturnedByWebServiceThreadSafe(e.Error);
                return;
            }

            ProcessTrialResponseByWebServiceThreadSafe(e.Result);
        }




        private void connectwebservice_LoginCompleted(object sender, LoginCompletedEventArgs e)
        {
            // A null Result with no transport error means the service returned no connection data,
            // which is treated as a rejected login.
            if (e.Error == null)
            {
                Invoke(new MethodInvoker(delegate
                {

                    try
                    {

                        Cursor = Cursors.Default;
                        Application.DoEvents();
                        string[] aryConnectInformation = e.Result;

                        if (aryConnectInformation != null)
                        {
                            // The array is read by position as user, password, server, port,
                            // instance and database; fewer than six elements throws, and the catch
                            // below reports "Failed during login attempt."
                            m_strDBUsername = aryConnectInformation[0];
                            m_strDBPassword = aryConnectInformation[1];
                            m_strServer = aryConnectInformation[2];
                            m_strPort = aryConnectInformation[3];
                            m_strInstance = aryConnectInformation[4];
                            m_strDatabase = aryConnectInformation[5];

                            // Re-arms the retry for any later failure.
                            bRetryConnectEnabled = true;
                            barStatus.Caption = "Successfully logged into account.";
                            Application.DoEvents();

                            if (checkEditRememberLogin.Checked)
                            {
                                m_bSaveAccountInformation = true;
                            }

                            // Trimmed the same way Connect trimmed them before sending, so the
                            // stored values are the ones the service accepted.
                            m_strAccountName = txtAccountName.Text.Trim();
                            m_strAccountPassword = txtAccountPassword.Text.Trim();

                            DialogResult = DialogResult.OK;

                            // m_bSaveAccountInformation ends up matching the checkbox either way.
                            if (checkEditRememberLogin.Checked)
                            {
                                m_bSaveAccountInformation = true;
                            }
                            else
                            {
                                m_bSaveAccountInformation = false;
                            }
                            // Setting DialogResult already ends a modal dialog; Close also ends
                            // the form when it is shown modelessly.
                            Close();

                        }
                        else
                        {
                            barStatus.Caption = "Incorrect Account Login. Please try again.";

                            Application.DoEvents();
                        }
                    }
                    catch (Exception ex)
                    {
                        Cursor = Cursors.Default;
                        barStatus.Caption = "Failed during login attempt.";
                        Application.DoEvents();
                        Logger.PostToEventLog(EventLogEntryType.Error, ex);
                    }
                }));
            }
            else
            {
                Invoke(new MethodInvoker(delegate
                {
                    try
                    {

                        // Trace: the first transport failure switches to LOGINURL2 and resends,
                        // then the flag drops to false. A second failure takes the else branch,
                        // which reports, points back at LOGINURL1 and re-arms the flag for the
                        // user's next try.
                        if (bRetryConnectEnabled)
                        {
                            Cursor = Cursors.Default;
                            barStatus.Caption = "Logging into account (second attempt)...";
                            Application.DoEvents();
                            connectwebservice.Url = gl["HOSTED.LOGINURL2"];
                            Connect();
                            bRetryConnectEnabled = false;
                        }
                        else
                        {
                            Cursor = Cursors.Default;
                            barStatus.Caption = "Could not reach Valrovio Account Server. Check your Internet connection.";
                            Application.DoEvents();
                            connectwebservice.Url = gl["HOSTED.LOGINURL1"];
                            bRetryConnectEnabled = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        barStatus.Caption = "Failed during login attempt.";
                        Application.DoEvents();
                        Logger.PostToEventLog(EventLogEntryType.Error, ex);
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
        /// Used by both manual login and the retry. It sends the trimmed name and password
        /// asynchronously, and the reply arrives in connectwebservice_LoginCompleted.
        /// </summary>
        void Connect()
        {

            Cursor = Cursors.WaitCursor;
            barStatus.Caption = "Logging in. Please wait...";
            Application.DoEvents();
            connectwebservice.LoginAsync(txtAccountName.Text.Trim(), txtAccountPassword.Text.Trim());
        }

        /// <summary>
        /// Turns on Remember me and returns to the login tab, where ProcessTrial has already placed
        /// the new credentials.
        /// </summary>
        void ConnectAfterAccountCreation()
        {
            Application.DoEvents();
            checkEditRememberLogin.Checked = true;
            xtraTabControlAccounts.SelectedTabPage = xtraTabAccountLogin;
            Application.DoEvents();
        }


        /// <summary>
        /// cmdLogin is also the form's AcceptButton.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            LogIntoAccount();
        }

        void LogIntoAccount()
        {
            barStatus.Caption = "Logging into account...";

            Connect();
        }

        private void frmConnectInternet_KeyDown(object sender, KeyEventArgs e)
        {
            // Return runs the same login path as cmdLogin.
            if (e.KeyCode == Keys.Return)
            {
                LogIntoAccount();
            }
        }

        /// <summary>
        /// Opens REGISTRATION.SUBSCRIBEURL with the shell's default handler; a failure is logged
        /// and shown to the user, not thrown.
        /// </summary>
        void Signup()
        {
            try
            {
                Process.Start(gl["REGISTRATION.SUBSCRIBEURL"]);
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                XtraMessageBox.Show("Could not open URL: " + gl["REGISTRATION.SUBSCRIBEURL"],
                                    "Subscribe", MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
            }
        }

        private void linkSignup_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            Signup();
        }

        private void xtraTabControlAccounts_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Both branches call EnlargeForm(false), so every tab switch restores the heights
            // captured at load.
            if (e.Page.Name == "xtraTabNewTrialSetup")
            {
                EnlargeForm(false);
            }
            else
            {
                EnlargeForm(false);
            }
        }

        /// <summary>
        /// true sets fixed heights of 581 and 493; false restores m_Height and m_TabHeight, which
        /// stay zero until InitializeSignupInformation has run.
        /// </summary>
        void EnlargeForm(bool Enlarge)
        {
            if (Enlarge)
            {
                Height = 581;
                xtraTabControlAccounts.Height = 493;
            }
            else
            {
                Height = m_Height;
                xtraTabControlAccounts.Height = m_TabHeight;
            }
        }

        private void checkEditHaveValrovioAccount_CheckedChanged(object sender, EventArgs e)
        {
            HaveValrovioAccount(checkEditHaveValrovioAccount.Checked);
        }

        /// <summary>
        /// Hides extra fields when the user already has an account. validatorRequired and the
        /// password-match provider skip hidden controls, so the hidden confirm password and company
        /// no longer block validation.
        /// </summary>
        void HaveValrovioAccount(bool bHaveValrovioAccount)
        {
            bool bShow = !bHaveValrovioAccount;
            txtConfirmBillingPassword.Visible = bShow;
            txtCompany.Visible = bShow;
            txtFirstName.Visible = bShow;
            txtLastName.Visible = bShow;
            txtPhone.Visible = bShow;

            lblConfirmBillingPwd.Visible = bShow;
            lblCompany.Visible = bShow;
            lblFirstName.Visible = bShow;
            lblLastName.Visible = bShow;
            lblPhone.Visible = bShow;
        }

        private void cmdSignup_Click(object sender, EventArgs e)
        {
            // The tabs stay disabled for the whole request and are re-enabled on every exit: the
            // failed-validation branch, the catch here, ValidatedAllInformation's own handlers or
            // the asynchronous result handlers.
            Cursor = Cursors.WaitCursor;
            barStatus.Caption = "Creating new account. Please wait a moment...";
            xtraTabControlAccounts.Enabled = false;
            Application.DoEvents();
            

            try
            {
                if (ValidatedAllInformation())
                {
                    try
                    {
                        // ValidatedAllInformation resets the cursor in its finally block even on
                        // success, so the wait cursor is set again before the request.
                        Cursor = Cursors.WaitCursor;
                        barStatus.Caption = "Creating new account. Please wait a moment...";
                        Application.DoEvents();
                        // Only starts the asynchronous call; a normal return leaves the wait
                        // cursor and disabled tabs in place until a completion handler resets
                        // them.
                        ProcessTrial();
                    }
                    catch (Exception ex)
                    {
                        barStatus.Caption = "Failed To Create Trial Account.";
                        Cursor = Cursors.Default;
                        xtraTabControlAccounts.Enabled = true;
                        Application.DoEvents();
                        Logger.PostToWebAndEventLog(EventLogEntryType.Error, "Server_Error" + ex);
                        XtraMessageBox.Show(this, "cmdSignup_Clck_Ex: " + ex.Message, "cmdSignup_Clck_Ex", MessageBoxButtons.OK);
                    }
                }
                else
                {
                    barStatus.Caption = "Could not validate your information. Place mouse over fields with red 'X'.";
                    xtraTabControlAccounts.Enabled = true;
                    Application.DoEvents();
                }
            }

            catch (Exception ex)
            {
                // Exceptions rethrown by ValidatedAllInformation arrive here after it has already
                // re-enabled the tabs, reset the cursor and shown its dialogs, so only logging is
                // left to do.
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }
        }

        bool IsMobileApplication
        {
            // True only when HOSTED.MOBILECAPABLE is present and true; the stored value must be a
            // boxed bool, or the cast throws.
            get { return gl.Value.ContainsKey("HOSTED.MOBILECAPABLE") && ((bool)gl.Value["HOSTED.MOBILECAPABLE"]); }
        }

        void ProcessTrial()
        {
            // Both branches call the referrer variant and differ only in the mobile count, which
            // is 0 when the app is not mobile capable. The computer count comes from the combo
            // box, whose designer value is the int 1 and whose items are strings, so
            // Convert.ToInt32 handles both forms: choosing "10" sends 10.
            if (IsMobileApplication)
            {
                accountwebservice.ProcessTrialWithMobileWithReferrerAsync(gl["APP.NAME"],
                    Convert.ToInt32(comboBoxLicensePlan.EditValue),
                    Convert.ToInt32(spinEditMobileLicensePlan.Value),
                    txtBillingEmail.Text,
                    txtBillingPassword.Text,
                    false,
                    txtBillingEmail.Text,
                    txtBillingPassword.Text,
                    txtCompany.Text,
                    String.Empty,
                    String.Empty,
                    String.Empty,
                    gl["ADVERTISER.REFERRER"],
                    "Desktop App Short Signup");
            }
            else
            {
                accountwebservice.ProcessTrialWithMobileWithReferrerAsync(gl["APP.NAME"],
                    Convert.ToInt32(comboBoxLicensePlan.EditValue),
                    0,
                    txtBillingEmail.Text,
                    txtBillingPassword.Text,
                    false,
                    txtBillingEmail.Text,
                    txtBillingPassword.Text,
                    txtCompany.Text,
                    String.Empty,
                    String.Empty,
                    String.Empty,
                    gl["ADVERTISER.REFERRER"],
                    "Desktop App Short Signup");
            }

            // Runs as soon as the request has started, before any result, so the login tab is
            // already filled when the success handler switches to it; remember is cleared here and
            // set back on by ConnectAfterAccountCreation only on success.
            txtAccountName.Text = txtBillingEmail.Text;
            txtAccountPassword.Text = txtBillingPassword.Text;
            checkEditRememberLogin.EditValue = false;

        }

        private void ClearValidationProviders()
        {
            // Clears errors set directly on dxErrorProvider1, such as the VerifyCustomerFailed
            // marks, before a new pass.
            dxErrorProvider1.ClearErrors();
        }

        private Boolean ValidatedAllInformation()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                barStatus.Caption = "Validating form data. Please wait while process your request...";
                Application.DoEvents();

                ClearValidationProviders();

                // The && chain stops at the first provider that fails. For example, a blank
                // company fails validatorRequired, so the password match and both web lookups
                // never run. Each provider's Validate checks all of the controls it holds.
                return (validatorRequired.Validate()
                        && dxValidationProviderSpecialChecks.Validate()
                        && dxValidationProviderPasswordMatch.Validate()
                        && dxValidationProviderVerifyExistingAccountData.Validate()
                        && dxValidationProviderVerifyExistingBillingData.Validate());
            }
            catch (SoapException ex)
            {
                // A SoapException, such as one raised by an existence lookup, gets the
                // attempts-exceeded or generic dialogs and is then rethrown to cmdSignup_Click.
                if (ex.Message.Contains("MaximumAttemptsExceeded"))
                {
                    barStatus.Caption = "Maximum attempts exceeded. Try again later or contact Valrovio.";
                    xtraTabControlAccounts.Enabled = true;
                    Application.DoEvents();
                    Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                    XtraMessageBox.Show(this, "Maximum number of attempts to create an account have been exceeded.\nPlease contact Valrovio or try to create an account at a later time.", "Account Creation Failed", MessageBoxButtons.OK);
                    throw ex;
                }
                else
                {
                    barStatus.Caption = "Failed To Create Trial Account.";
                    xtraTabControlAccounts.Enabled = true;
                    Application.DoEvents();
                    Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                    XtraMessageBox.Show(this, "SEx: " + ex.Message, "ValidatedAllInformation", MessageBoxButtons.OK);
                    XtraMessageBox.Show(this, "The account could not be created due to a system/connection failure.\nThe error was submitted to our technical team.\nPlease contact Valrovio or try to create an account at a later time.", "Account Creation Failed", MessageBoxButtons.OK);
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                // Any other exception gets the generic dialogs and is rethrown the same way.
                barStatus.Caption = "Failed To Create Trial Account.";
                xtraTabControlAccounts.Enabled = true;
                Application.DoEvents();
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                XtraMessageBox.Show(this, "Ex: " + ex.Message, "ValidatedAllInformation", MessageBoxButtons.OK);
                XtraMessageBox.Show(this, "The account could not be created due to a system/connection failure.\nThe error was submitted to our technical team.\nPlease contact Valrovio or try to create an account at a later time.", "Account Creation Failed", MessageBoxButtons.OK);
                throw ex;
            }
            finally
            {
                Cursor = Cursors.Default;
                Application.DoEvents();
            }

        }

        private void cmdNewAccount_Click(object sender, EventArgs e)
        {
            // The page change raises SelectedPageChanged, which restores the stored heights.
            xtraTabControlAccounts.SelectedTabPage = xtraTabNewTrialSetup;
        }

        private void cmdPaidSubscription_Click(object sender, EventArgs e)
        {
            Signup();
        }

        private void EnableMobileFields(bool enable)
        {
            // Only visibility changes; ProcessTrial decides separately whether the spin value is
            // sent.
            lblMobileDevices.Visible = enable;
            spinEditMobileLicensePlan.Visible = enable;
        }

        private void linkForgotLogin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens HELP.ACCOUNTSWEBSITESIGNIN; a failure is logged and nothing is shown to
                // the user.
                Process.Start(gl["HELP.ACCOUNTSWEBSITESIGNIN"]);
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
        /// Writes the checkbox state to the ClickOnce startup setting for the configured publisher
        /// and product. Failures go only to the event log. The designer hides the checkbox, so the
        /// assignment in Load is the route the shown code uses to reach this.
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

        private void dxValidationProviderSpecialChecks_ValidationFailed(object sender, ValidationFailedEventArgs e)
        {
            // Wired to both the special-checks and password-match providers, so each control that
            // fails in either provider shows its own box during a validation pass.
            MessageBox.Show(e.ErrorText, "Invalid form value", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void checkEditRememberLogin_CheckedChanged(object sender, EventArgs e)
        {
            shouldRemember = checkEditRememberLogin.Checked;
        }
    }
}
