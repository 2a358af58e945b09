/*
 * Runs a login-and-trial-signup dialog against two hosted web service proxies, with all endpoint
 * addresses and settings read from the `gl` configuration. Load wires the completion events and
 * fills in any remembered credentials. A login sends the trimmed name and password through
 * `Connect` to `LoginAsync`. Its completion handler either copies the returned connection values
 * and closes the form with OK, or retries once against a second URL. A signup first runs the
 * validation providers in a short-circuit order, some of which query the server synchronously. It
 * then starts an async trial request; its completion handlers re-enable the tab control and, on
 * success, copy the new credentials onto the login tab.
 */
using System;

using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.Utils;
using System.Diagnostics;
using System.Text;
using Valrovio.Framework.Platform;
using Valrovio.Framework.Communication.XML;
using Valrovio.VisualFramework.Validation;
using Valrovio.VisualFramework.Validation.ControlValidators;
using Valrovio.Framework.Configuration;
using Valrovio.Framework.Diagnostics;
using Valrovio.VisualFramework.ConnectWebService;

namespace Valrovio.VisualFramework.Forms
{
    public partial class frmConnectInternetSignup : frmConnectBase
    {
        #region Fields

        /// <summary>
        /// Configuration source for every URL, title and ClickOnce setting used below. It is
        /// indexed as `gl[key]` for strings and through `gl.Value` for typed objects such as the
        /// form icon and the mobile flag.
        /// </summary>
        IGlobalConfiguration gl;
        /// <summary>
        /// Form height captured at load, before any tab switch resizes the form, so
        /// `EnlargeForm(false)` can restore it.
        /// </summary>
        int m_Height;
        /// <summary>
        /// Tab control height captured at the same moment as `m_Height`, and restored with it.
        /// </summary>
        int m_TabHeight;
        string m_NewAccountText;
        /// <summary>
        /// One proxy per form. Its completion handlers are attached once in Load, and the same
        /// instance is passed to the username and billing-email validation rules.
        /// </summary>
        AccountsWebService.Accounts accountwebservice = new AccountsWebService.Accounts();
        ConnectWebService.ConnectWebService connectwebservice = new ConnectWebService.ConnectWebService();
        /// <summary>
        /// True means the next failed login will retry against HOSTED.LOGINURL2. It is cleared once
        /// that retry starts and set back to true after a success or after the second failure, so
        /// each login gets at most one retry.
        /// </summary>
        private bool bRetryConnectEnabled = true;
        #endregion

        #region Constructor

        /// <summary>
        /// Leaves `gl` null. Load and most handlers index `gl`, so they would throw on a form built
        /// this way.
        /// </summary>
        public frmConnectInternetSignup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// `gl` is assigned before the icon line, which reads it. The cast throws if the
        /// GUI.FORMICON entry is not an Icon.
        /// </summary>
        public frmConnectInternetSignup(IGlobalConfiguration globalconfiguration)
        {
            gl = globalconfiguration;
            InitializeComponent();
            this.Icon = (System.Drawing.Icon)gl.Value["GUI.FORMICON"];
        }
        #endregion

        #region Private Functions

        /// <summary>
        /// Must run before the tab selection ever changes, because it records the small login-tab
        /// size that `EnlargeForm(false)` returns to. Called only from Load.
        /// </summary>
        private void InitializeSignupInformation()
        {
            m_Height = this.Height;
            m_TabHeight = this.xtraTabControlAccounts.Height;
            m_NewAccountText = this.cmdNewAccount.Text;
            // Hides the mobile device count controls unless the configuration marks the
            // application as mobile capable.
            EnableMobileFields(IsMobileApplication);
        }

        /// <summary>
        /// Reports whether a startup reference for the ClickOnce product exists. Any exception from
        /// the check is swallowed and reported as false.
        /// </summary>
        private bool InitializeLaunchOnStartup()
        {
            bool blEnabled = false;
            try
            {
                blEnabled = ClickOnceHelper.DoesStartupAppReferenceFileExist(gl["CLICKONCE.PRODUCTNAME"]);
            }
            catch (Exception)
            {

            }

           return blEnabled;
        }
        #endregion

        #region Events

        /// <summary>
        /// Order matters here: the title, sizes and startup checkbox are set before the web
        /// services are configured, and remembered credentials are applied last.
        /// </summary>
        private void frmConnectInternet_Load(object sender, EventArgs e)
        {
            // The designer text is "{0} Login", so an APP.TITLE of "Demo" gives the title "Demo
            // Login".
            this.Text = String.Format(this.Text, gl["APP.TITLE"]);
            InitializeSignupInformation();
            // The checkbox starts checked in the designer. If no startup reference exists, setting
            // it to false raises CheckedChanged, which calls `SetApplicationStartup` with false.
            // If the reference exists, the value does not change and no event fires.
            this.checkEditLaunchOnWindowsStart.Checked = InitializeLaunchOnStartup();

            connectwebservice.LoginCompleted +=
                new Valrovio.VisualFramework.ConnectWebService.LoginCompletedEventHandler(connectwebservice_LoginCompleted);
              // Every login starts at the primary URL. The error path in
              // `connectwebservice_LoginCompleted` switches to LOGINURL2 for one retry and then
              // back to this one.
              connectwebservice.Url = gl["HOSTED.LOGINURL1"];

            connectwebservice.UseDefaultCredentials = false;

            accountwebservice.Url = gl["HOSTED.ACCOUNTURL"];
            accountwebservice.ProcessTrialCompleted +=
                new Valrovio.VisualFramework.AccountsWebService.ProcessTrialCompletedEventHandler(accountwebservice_ProcessTrialCompleted);
            accountwebservice.ProcessTrialWithMobileCompleted +=
                new Valrovio.VisualFramework.AccountsWebService.ProcessTrialWithMobileCompletedEventHandler(accountwebservice_ProcessTrialWithMobileCompleted);
            accountwebservice.UseDefaultCredentials = false;

            // The remembered name and password come from the base form. The login tab is selected
            // so they are immediately visible.
            if (SaveAccountInformation)
            {
                this.txtAccountName.Text = AccountName;
                this.txtAccountPassword.Text = AccountPassword;
                this.checkEditRememberLogin.Checked = SaveAccountInformation;
                this.xtraTabControlAccounts.SelectedTabPage = this.xtraTabAccountLogin;
            }
        }

        /// <summary>
        /// Handles a completed trial request. `Invoke` runs the body on the UI thread and blocks
        /// the caller until it finishes. The finally block re-enables the tab control that
        /// `cmdSignup_Click` disabled, whatever the outcome.
        /// </summary>
        private void ProcessTrialResponseByWebServiceThreadSafe(string ReceivedResponse)
        {
            this.Invoke((MethodInvoker)delegate()
            {
                try
                {
                    Responses responses = new Responses(ReceivedResponse);
                    // A response named "Success" wins, even if failed responses are also present.
                    if (responses.ContainsResponse("Success"))
                    {
                        XtraMessageBox.Show(this, responses["Success"].Message, "Account Created", MessageBoxButtons.OK);
                        this.barStatus.Caption = "Successfully Created Trial Account.";
                        Application.DoEvents();
                        // This only moves the new credentials onto the login tab. The user still
                        // has to press Login.
                        ConnectAfterAccountCreation();
                    }
                    else
                    {
                        // Starts with a header line, then one line per failed response. Two
                        // failures give three lines in total.
                        StringBuilder errors = new StringBuilder("There was an error(s) during the signup process.\n");
                        foreach (Response response in responses.GetResponses().Values)
                        {
                            // Responses of any type other than "Failed" are ignored here.
                            if (response.Type == "Failed")
                            {
                                switch (response.Name)
                                {
                                    // A customer verification failure flags both billing fields,
                                    // so the red marks show where to correct the input.
                                    case "VerifyCustomerFailed":
                                        dxErrorProvider1.SetError(this.txtBillingEmail, response.Message);
                                        dxErrorProvider1.SetError(this.txtBillingPassword, response.Message);
                                        break;
                                }
                                errors.AppendLine(response.Message);
                            }
                        }
                        this.barStatus.Caption = "Failed To Create Trial Account.";
                        Application.DoEvents();

                        string ErrorDetails = errors.ToString();
                        Logger.PostToWebAndEventLog(EventLogEntryType.Error, ErrorDetails);
                        XtraMessageBox.Show(
                            this,
                            ErrorDetails,
                            "Account Creation Failed.", MessageBoxButtons.OK);
                    }
                }
                finally
                {
                    this.xtraTabControlAccounts.Enabled = true;
                    this.Cursor = Cursors.Default;
                    Application.DoEvents();
                }
            });
        }

        /// <summary>
        /// Handles a transport or server fault from either trial call, on the UI thread. A message
        /// containing "MaximumAttemptsExceeded" gets its own status text and dialog; every other
        /// fault gets the generic failure text.
        /// </summary>
        private void ProcessTrialExceptionReturnedByWebServiceThreadSafe(Exception ex)
        {
            this.Invoke((MethodInvoker)delegate()
            {
                try
                {
                    if (ex.Message.Contains("MaximumAttemptsExceeded"))
                    {
                        this.barStatus.Caption = "Maximum attempts exceeded. Try again later or contact Valrovio.";
                        Application.DoEvents();
                        Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                        XtraMessageBox.Show
                        (
                            this,
                            "Maximum number of attempts to create an account have been exceeded.\nPlease contact Valrovio or try to create an account at a later time.",
                            "Account Creation Failed", MessageBoxButtons.OK
                        );
                    }
                    else
                    {
                        this.barStatus.Caption = "Failed To Create Trial Account.";
                        Application.DoEvents();
                        Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                        XtraMessageBox.Show
                        (
                            this,
                            "The account could not be created due to a system/connection failure.\nThe error was submitted to our technical team.\nPlease contact Valrovio or try to create an account at a later time.",
                            "Account Creation Failed", MessageBoxButtons.OK
                        );
                    }
                }
                finally
                {
                    this.xtraTabControlAccounts.Enabled = true;
                    this.Cursor = Cursors.Default;
                    Application.DoEvents();
                }
            });
        }
        /// <summary>
        /// The plain and mobile trial calls share the same result and error handling. The mobile
        /// variant follows the same path.
        /// </summary>
        void accountwebservice_ProcessTrialCompleted(object sender, AccountsWebService.ProcessTrialCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                ProcessTrialResponseByWebServiceThreadSafe(e.Result);
            }
            else
            {
                ProcessTrialExceptionReturnedByWebServiceThreadSafe(e.Error);
            }
        }

        void accountwebservice_ProcessTrialWithMobileCompleted(object sender, AccountsWebService.ProcessTrialWithMobileCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                ProcessTrialResponseByWebServiceThreadSafe(e.Result);
            }
            else
            {
                ProcessTrialExceptionReturnedByWebServiceThreadSafe(e.Error);
            }
        }



        /// <summary>
        /// Receives the login result. A non-null array means the credentials were accepted; null
        /// means they were rejected; an Error means the server could not be reached, which triggers
        /// the retry logic.
        /// </summary>
        void connectwebservice_LoginCompleted(object sender, Valrovio.VisualFramework.ConnectWebService.LoginCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                this.Invoke((MethodInvoker)delegate()
                {
                    try
                    {
                        this.Cursor = Cursors.Default;
                        Application.DoEvents();

                        // Six elements are expected, in the order username, password, server,
                        // port, instance, database. A shorter array throws
                        // IndexOutOfRangeException, which the catch turns into "Failed during
                        // login attempt."
                        string[] result = e.Result;
                        if (result != null)
                        {
                            m_strDBUsername = result[0];
                            m_strDBPassword = result[1];
                            m_strServer = result[2];
                            m_strPort = result[3];
                            m_strInstance = result[4];
                            m_strDatabase = result[5];

                            // A success resets the retry flag, so the next failure in this form
                            // gets its own retry.
                            this.bRetryConnectEnabled = true;
                            this.barStatus.Caption = "Successfully logged into account.";
                            Application.DoEvents();

                            if (checkEditRememberLogin.Checked)
                            {
                                m_bSaveAccountInformation = true;
                            }
                            // These values are stored trimmed, matching what `Connect` actually
                            // sent.
                            m_strAccountName = this.txtAccountName.Text.Trim();
                            m_strAccountPassword = this.txtAccountPassword.Text.Trim();
                            // The base-form fields set above are what the OK result stands for.
                            // `Close` ends the dialog after the remember flag is settled below.
                            this.DialogResult = DialogResult.OK;

                            // Check if user wanted account info saved.
                            if (checkEditRememberLogin.Checked)
                            {
                                m_bSaveAccountInformation = true;
                            }
                            else
                            {
                                m_bSaveAccountInformation = false;
                            }
                            this.Close();
                        }
                        else
                        {
                            // A null result leaves the form open with the entered values, so the
                            // user can correct them and press Login again.
                            this.barStatus.Caption = "Incorrect Account Login. Please try again.";
                            Application.DoEvents();
                        }
                    }
                    catch (Exception ex)
                    {
                        this.Cursor = Cursors.Default;
                        this.barStatus.Caption = "Failed during login attempt.";
                        Application.DoEvents();

                        Logger.PostToEventLog(EventLogEntryType.Error, ex);
                    }
                });
            }
            else
            {
                this.Invoke((MethodInvoker)delegate()
                {
                    try
                    {
                        // First failure: switch to the second URL and call `Connect` again.
                        // `Connect` sets the wait cursor again, and because the flag is then
                        // false, the finally block leaves that cursor in place.
                        if (this.bRetryConnectEnabled)
                        {
                            this.Cursor = Cursors.Default;
                            this.barStatus.Caption = "Logging into account (second attempt)...";
                            Application.DoEvents();
                            connectwebservice.Url = gl["HOSTED.LOGINURL2"];
                            Connect();
                            // Cleared after `Connect` so that a failure of this retry takes the
                            // else branch.
                            this.bRetryConnectEnabled = false;
                        }
                        else
                        {
                            this.Cursor = Cursors.Default;
                            this.barStatus.Caption = "Could not reach Valrovio Account Server. Check your Internet connection.";
                            Application.DoEvents();
                            // After both URLs fail, the URL and flag go back to their starting
                            // state, so the next press of Login again tries URL1 first and then
                            // URL2.
                            connectwebservice.Url = gl["HOSTED.LOGINURL1"];
                            this.bRetryConnectEnabled = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        this.barStatus.Caption = "Failed during login attempt.";
                        Application.DoEvents();
                        Logger.PostToEventLog(EventLogEntryType.Error, ex);
                    }
                    finally
                    {
                        // A second attempt still under way keeps the wait cursor
                        if (this.bRetryConnectEnabled)
                            this.Cursor = Cursors.Default;
                        Application.DoEvents();
                    }
                });
            }
        }

        /// <summary>
        /// Starts the login without waiting for it. The trimmed name and password are sent, and the
        /// answer arrives in `connectwebservice_LoginCompleted`.
        /// </summary>
        private void Connect()
        {
            this.Cursor = Cursors.WaitCursor;
            this.barStatus.Caption = "Logging in. Please wait...";
            Application.DoEvents();
            connectwebservice.LoginAsync(this.txtAccountName.Text.Trim(), this.txtAccountPassword.Text.Trim());
        }

        /// <summary>
        /// Copies the new application account into the login fields and checks "remember".
        /// Switching the tab raises SelectedPageChanged, which shrinks the form back to its login
        /// size.
        /// </summary>
        private void ConnectAfterAccountCreation()
        {
            Application.DoEvents();
            this.txtAccountName.Text = this.txtNewAccountUsername.Text.Trim();
            this.txtAccountPassword.Text = this.txtNewAccountPassword.Text.Trim();
            this.checkEditRememberLogin.Checked = true;
            this.xtraTabControlAccounts.SelectedTabPage = xtraTabAccountLogin;
            Application.DoEvents();
        }

        /// <summary>
        /// Click handler of `cmdLogin`.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            LogIntoAccount();
        }

        private void LogIntoAccount()
        {
            this.barStatus.Caption = "Logging into account...";

            Connect();
        }

        /// <summary>
        /// Pressing Return raises the same login path as the Login button.
        /// </summary>
        private void frmConnectInternet_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                LogIntoAccount();
            }
        }

        /// <summary>
        /// Opens the subscription URL through the shell. If that fails, the error is logged and the
        /// URL is shown so the user can open it by hand.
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
                XtraMessageBox.Show("Could not open URL: " + gl["REGISTRATION.SUBSCRIBEURL"],
                     "Subscribe",
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Exclamation);
            }
        }

        private void linkSignup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Signup();
        }

        /// <summary>
        /// Decides by the page's Name string, so renaming `xtraTabNewTrialSetup` in the designer
        /// would stop the form from enlarging.
        /// </summary>
        private void xtraTabControlAccounts_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (e.Page.Name == "xtraTabNewTrialSetup")
                EnlargeForm(true);
            else
                EnlargeForm(false);
        }

        /// <summary>
        /// The enlarged size uses fixed values of 581 and 493. The other size comes from the values
        /// recorded in `InitializeSignupInformation`.
        /// </summary>
        private void EnlargeForm(bool Enlarge)
        {
            if (Enlarge)
            {
                this.Height = 581;
                this.xtraTabControlAccounts.Height = 493;
            }
            else
            {
                this.Height = m_Height;
                this.xtraTabControlAccounts.Height = m_TabHeight;
            }
        }

        private void checkEditHaveValrovioAccount_CheckedChanged(object sender, EventArgs e)
        {
            HaveValrovioAccount(this.checkEditHaveValrovioAccount.Checked);
        }

        /// <summary>
        /// With an existing billing account, only the billing email and password stay visible. The
        /// required and password-match providers have ValidateHiddenControls set to false, so they
        /// skip the hidden fields.
        /// </summary>
        private void HaveValrovioAccount(bool bHaveValrovioAccount)
        {
            this.txtConfirmBillingPassword.Visible = !bHaveValrovioAccount;
            this.txtCompany.Visible = !bHaveValrovioAccount;
            this.txtFirstName.Visible = !bHaveValrovioAccount;
            this.txtLastName.Visible = !bHaveValrovioAccount;
            this.txtPhone.Visible = !bHaveValrovioAccount;

            this.lblConfirmBillingPwd.Visible = !bHaveValrovioAccount;
            this.lblCompany.Visible = !bHaveValrovioAccount;
            this.lblFirstName.Visible = !bHaveValrovioAccount;
            this.lblLastName.Visible = !bHaveValrovioAccount;
            this.lblPhone.Visible = !bHaveValrovioAccount;
        }
        /// <summary>
        /// Disables the tab control for the whole request. It is re-enabled by the invalid-data
        /// branch, by the local catch, by `ValidatedAllInformation` when it throws, or by the
        /// finally blocks of the trial completion handlers.
        /// </summary>
        private void cmdSignup_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.barStatus.Caption = "Creating new account. Please wait a moment...";
            this.xtraTabControlAccounts.Enabled = false;
            Application.DoEvents();
            try
            {

                // This can block while the username and billing-email rules query the server. If
                // it throws, it has already shown its message and re-enabled the tab control, and
                // the outer catch only logs.
                if (ValidatedAllInformation())
                {
                    // All form data is valid. Start the validation process on the server.
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        this.barStatus.Caption = "Creating new account. Please wait a moment...";
                        Application.DoEvents();
                        // Returns as soon as the request is sent. The cursor and tab control stay
                        // in their busy state until a completion handler runs.
                        ProcessTrial();
                    }
                    catch (Exception ex)
                    {
                        this.barStatus.Caption = "Failed To Create Trial Account.";
                        this.Cursor = Cursors.Default;
                        this.xtraTabControlAccounts.Enabled = true;
                        Application.DoEvents();
                        Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                        XtraMessageBox.Show
                        (
                            this,
                            "The account could not be created due to a system/connection failure.\nThe error was submitted to our technical team.\nPlease contact Valrovio or try to create an account at a later time.",
                            "Account Creation Failed", MessageBoxButtons.OK
                        );
                    }
                }
                else
                {
                    // The cursor was already reset by the finally block of
                    // `ValidatedAllInformation`.
                    this.barStatus.Caption = "Could not validate your information. Place mouse over fields with red 'X'.";
                    this.xtraTabControlAccounts.Enabled = true;
                    Application.DoEvents();
                    XtraMessageBox.Show
                    (
                        this,
                        "We could not create your trial account.\nPlease check one or more fields you have entered for validation errors.\nYou can check for errors by putting your mouse over the red 'X' next to each field.",
                        "Could not create your account", MessageBoxButtons.OK
                    );
                }
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }

        }


        /// <summary>
        /// A missing key means false. A stored value that is not a bool makes the cast throw.
        /// </summary>
        private bool IsMobileApplication
        {
            get
            {
                return (gl.Value.ContainsKey("HOSTED.MOBILECAPABLE") && (bool)gl.Value["HOSTED.MOBILECAPABLE"]);
            }
        }

        /// <summary>
        /// The mobile variant adds the device count right after the computer count. All text fields
        /// are sent trimmed.
        /// </summary>
        private void ProcessTrial()
        {
            if (IsMobileApplication)
            {
                // The combo items are strings such as "25" and its designer default is the integer
                // 1. `Convert.ToInt32` turns either form into an int, so "25" gives 25. The spin
                // edit allows whole numbers up to 100.
                accountwebservice.ProcessTrialWithMobileAsync
                    (
                        gl["APP.NAME"],
                        Convert.ToInt32(this.comboBoxLicensePlan.EditValue), 
                        Convert.ToInt32(this.spinEditMobileLicensePlan.Value),
                        txtBillingEmail.Text.Trim(),
                        txtBillingPassword.Text.Trim(),
                        this.checkEditHaveValrovioAccount.Checked,
                        txtNewAccountUsername.Text.Trim(),
                        txtNewAccountPassword.Text.Trim(),
                        txtCompany.Text.Trim(),
                        txtFirstName.Text.Trim(),
                        txtLastName.Text.Trim(),
                        txtPhone.Text.Trim()
                    );
            }
            else
            {
                accountwebservice.ProcessTrialAsync
                    (
                        gl["APP.NAME"],
                        Convert.ToInt32(this.comboBoxLicensePlan.EditValue), 
                        txtBillingEmail.Text.Trim(),
                        txtBillingPassword.Text.Trim(),
                        this.checkEditHaveValrovioAccount.Checked,
                        txtNewAccountUsername.Text.Trim(),
                        txtNewAccountPassword.Text.Trim(),
                        txtCompany.Text.Trim(),
                        txtFirstName.Text.Trim(),
                        txtLastName.Text.Trim(),
                        txtPhone.Text.Trim()
                    );
            }
        }


        /// <summary>
        /// Removes the marks that a previous server response placed on the billing fields, so they
        /// do not linger into a new attempt.
        /// </summary>
        private void ClearValidationProviders()
        {
            dxErrorProvider1.ClearErrors();
        }
        /// <summary>
        /// Builds fresh rule objects on every call and reassigns them, because the checkbox can
        /// change between attempts. The providers are chained with `&amp;&amp;`, so the server
        /// lookups run only after all local checks pass. For example, an empty required field means
        /// no server call is made.
        /// </summary>
        private bool ValidatedAllInformation()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.barStatus.Caption = "Validating form data. Please wait while process your request...";
                Application.DoEvents();
                ClearValidationProviders();

                ComplexUserValidationRule rule = new ComplexUserValidationRule();
                rule.ErrorText = ComplexUserValidationRule.FriendlyValidationErrorText;
                rule.ErrorType = ErrorType.Default;

                ComplexPasswordValidationRule pass = new ComplexPasswordValidationRule();
                pass.ErrorText = ComplexPasswordValidationRule.FriendlyValidationErrorText;
                pass.ErrorType = ErrorType.Default;

                EmailValidationRule email = new EmailValidationRule();
                email.ErrorText = EmailValidationRule.FriendlyValidationErrorText;
                email.ErrorType = ErrorType.Default;

                ValidationRule billingEmailExists = new frmConnectInternetSignupShort.BillingEmailExistsValidationRule(this.accountwebservice);
                billingEmailExists.ErrorType = ErrorType.Default;

                AccountUsernameExistsValidationRule accountUsernameExists = new AccountUsernameExistsValidationRule(this.accountwebservice);
                accountUsernameExists.ErrorType = ErrorType.Default;

                // In this branch the billing-data provider is never validated, so a billing-email
                // rule left on it by an earlier attempt has no effect.
                if (checkEditHaveValrovioAccount.Checked)
                {
                    // Email and password validation are not required. We need
                    // to connect to the server first and validate against stored data.
                    // Just use typical validation.                   
                    dxValidationProviderSpecialChecks.SetValidationRule(txtBillingEmail, null);
                    dxValidationProviderSpecialChecks.SetValidationRule(txtBillingPassword, null);
                    dxValidationProviderSpecialChecks.SetValidationRule(txtNewAccountUsername, rule);
                    dxValidationProviderSpecialChecks.SetValidationRule(txtNewAccountPassword, pass);
                    dxValidationProviderVerifyExistingAccountData.SetValidationRule(txtNewAccountUsername, accountUsernameExists);

                    // With an existing account the password-match check is skipped. The billing
                    // credentials are verified by the server during the trial request instead.
                    return 
                        dxValidationProviderRequired.Validate() &&
                        dxValidationProviderSpecialChecks.Validate() &&
                        dxValidationProviderVerifyExistingAccountData.Validate();
                }
                else
                {
                    // For a new billing account, the email format and password complexity are
                    // checked locally before the server is asked whether the email is already
                    // taken.
                    dxValidationProviderSpecialChecks.SetValidationRule(txtBillingEmail, email);
                    dxValidationProviderSpecialChecks.SetValidationRule(txtBillingPassword, pass);
                    dxValidationProviderSpecialChecks.SetValidationRule(txtNewAccountUsername, rule);
                    dxValidationProviderSpecialChecks.SetValidationRule(txtNewAccountPassword, pass);
                    dxValidationProviderVerifyExistingBillingData.SetValidationRule(txtBillingEmail, billingEmailExists);
                    dxValidationProviderVerifyExistingAccountData.SetValidationRule(txtNewAccountUsername, accountUsernameExists);

                    return
                        dxValidationProviderRequired.Validate() &&
                        dxValidationProviderSpecialChecks.Validate() &&
                        dxValidationProviderPasswordMatch.Validate() &&
                        dxValidationProviderVerifyExistingAccountData.Validate() &&
                        dxValidationProviderVerifyExistingBillingData.Validate();
                }
            }
            catch (System.Web.Services.Protocols.SoapException se)
            {
                if (se.Message.Contains("MaximumAttemptsExceeded"))
                {
                    this.barStatus.Caption = "Maximum attempts exceeded. Try again later or contact Valrovio.";
                    this.xtraTabControlAccounts.Enabled = true;
                    Application.DoEvents();
                    Logger.PostToWebAndEventLog(EventLogEntryType.Error, se);
                    XtraMessageBox.Show
                    (
                        this,
                        "Maximum number of attempts to create an account have been exceeded.\nPlease contact Valrovio or try to create an account at a later time.",
                        "Account Creation Failed", MessageBoxButtons.OK
                    );

                    throw se;
                }
                else
                {
                    this.barStatus.Caption = "Failed To Create Trial Account.";
                    this.xtraTabControlAccounts.Enabled = true;
                    Application.DoEvents();
                    Logger.PostToWebAndEventLog(EventLogEntryType.Error, se);
                    XtraMessageBox.Show
                    (
                        this,
                        "The account could not be created due to a system/connection failure.\nThe error was submitted to our technical team.\nPlease contact Valrovio or try to create an account at a later time.",
                        "Account Creation Failed", MessageBoxButtons.OK
                    );
                    throw se;
                }
            }
            catch (Exception ex)
            {
                this.barStatus.Caption = "Failed To Create Trial Account.";
                this.xtraTabControlAccounts.Enabled = true;
                Application.DoEvents();
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                XtraMessageBox.Show
                (
                    this,
                    "The account could not be created due to a system/connection failure.\nThe error was submitted to our technical team.\nPlease contact Valrovio or try to create an account at a later time.",
                    "Account Creation Failed", MessageBoxButtons.OK
                );
                throw ex;
            }
            finally
            {
                // Runs on every path, including success, so `cmdSignup_Click` sets the wait cursor
                // again before starting the trial request.
                this.Cursor = Cursors.Default;
                Application.DoEvents();
            }
        }


        private void cmdNewAccount_Click(object sender, EventArgs e)
        {
            xtraTabControlAccounts.SelectedTabPage = xtraTabNewTrialSetup;
        }

        private void cmdPaidSubscription_Click(object sender, EventArgs e)
        {
            Signup();
        }

        /// <summary>
        /// Only the visibility changes. The spin value is still read if the mobile trial call is
        /// used.
        /// </summary>
        private void EnableMobileFields(bool enable)
        {
            lblMobileDevices.Visible = enable;
            spinEditMobileLicensePlan.Visible = enable;
        }

        /// <summary>
        /// Opens the account sign-in help page through the shell. A failure is only logged; the
        /// user sees nothing.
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
        /// Applies the checkbox state at once, on every change. A failure is only logged and the
        /// checkbox is left as the user set it.
        /// </summary>
        private void RefreshStartupCheckBoxState()
        {
            try
            {
                ClickOnceHelper.SetApplicationStartup(gl["CLICKONCE.PUBLISHER"], gl["CLICKONCE.PRODUCTNAME"], this.checkEditLaunchOnWindowsStart.Checked);
            }
            catch (Exception ex)
            {
                Logger.PostToEventLog(EventLogEntryType.Error, ex.ToString());                
            }
        }
        #endregion

        #region Validation Rules

        /// <summary>
        /// A validation rule that asks the server whether the trimmed billing email is already
        /// registered. The call is synchronous, inside `Validate`.
        /// </summary>
        public class BillingEmailExistsValidationRule : ValidationRule
        {
            AccountsWebService.Accounts accountwebservice;

            public BillingEmailExistsValidationRule(AccountsWebService.Accounts accountwebservice)
            {
                this.accountwebservice = accountwebservice;
            }

            public override bool Validate(Control control, object value)
            {
                // True from the service means the address is taken, so the field is invalid. The
                // error text is set only in this case.
                if (accountwebservice.BillingEmailExists(Convert.ToString(value).Trim()))
                {
                    this.ErrorText = "An account with this Billing Email already exists.\nPlease use a different email address or log in with your existing account credentials.";
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Same pattern as the billing rule, applied to the trimmed application username.
        /// </summary>
        public class AccountUsernameExistsValidationRule : ValidationRule
        {
            AccountsWebService.Accounts accountwebservice;

            public AccountUsernameExistsValidationRule(AccountsWebService.Accounts accountwebservice)
            {
                this.accountwebservice = accountwebservice;
            }

            public override bool Validate(Control control, object value)
            {
                // A server exception here propagates out of `Validate`, which lets the catch
                // blocks in `ValidatedAllInformation` handle it.
                if (accountwebservice.AccountUserNameExists(Convert.ToString(value).Trim()))
                {
                    this.ErrorText = "An account with the specified Account User Name already exists.\nPlease use a different account name";
                    return false;
                }
                return true;
            }
        }
        #endregion
    }
}
