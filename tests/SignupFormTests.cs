/*
 * Tests the full, short and free sign-up forms and their validation rules against the Accounts web
 * service and a SQL server. Make picks the form by kind. Show opens it modally while a Ui script
 * fills fields, presses buttons, answers message boxes and finally closes the form, and the Ui is
 * disposed when ShowDialog returns. NewAccount creates an account through the service proxy,
 * reached by reflection, so that login and duplicate-value tests have values that already exist.
 * Plan reads back what the service recorded in its accounts file. The assertions cover the dialog
 * result, the connection properties the form exposes and whether they open a database, the error
 * text on each editor, and the texts of the message boxes shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTab;
using Valrovio.Framework.Database;
using Valrovio.VisualFramework.Example;
using Valrovio.VisualFramework.Forms;
using Valrovio.VisualFramework.Validation.ControlValidators;
using Xunit;
using static Valrovio.VisualFramework.Tests.ConnectionTests;

namespace Valrovio.VisualFramework.Tests
{
    /// <summary>The full and short sign-up forms, opened by the application itself.</summary>
    public class SignupFormTests
    {
        /// <summary>
        /// Compared exactly, including the line break between the two sentences.
        /// </summary>
        private const string BillingEmailUsed = "An account with this Billing Email already exists.\nPlease use a different email address or log in with your existing account credentials.";
        private const string UserNameUsed = "An account with the specified Account User Name already exists.\nPlease use a different account name";
        private readonly ExampleConfiguration gl = new ExampleConfiguration();

        /// <summary>
        /// "free" gives the trial form, "full" gives the full form, and any other kind gives the
        /// short form.
        /// </summary>
        private frmConnectBase Make(string kind)
        {
            if (kind == "free")
                return new frmTrialPaidAndFree(gl);
            return kind == "full" ? (frmConnectBase)new frmConnectInternetSignup(gl) : new frmConnectInternetSignupShort(gl);
        }

        private static DialogResult Show(frmConnectBase form, Ui ui)
        {
            // The Ui passed in is disposed as soon as the modal form returns, even if ShowDialog
            // throws.
            using (ui)
                return form.ShowDialog();
        }

        private static void Tab(Form f, string page)
        {
            // Selects a tab page by its control name, the way a user click on the tab would.
            Find<XtraTabControl>(f, "xtraTabControlAccounts").SelectedTabPage = Find<XtraTabPage>(f, page);
        }

        private static void Type(Form f, params string[] namesAndTexts)
        {
            // Arguments come in pairs of editor name and text. An odd count throws when the last
            // name has no text after it.
            for (int i = 0; i < namesAndTexts.Length; i += 2)
                Find<TextEdit>(f, namesAndTexts[i]).Text = namesAndTexts[i + 1];
        }

        private static string Error(Form f, string name)
        {
            // Returns the error text that validation set on the editor.
            return Find<TextEdit>(f, name).ErrorText;
        }

        private static bool NoMessageBox()
        {
            // Message boxes are recognised by the type name MessageBoxForm among the application's
            // open forms.
            return !Application.OpenForms.Cast<Form>().Any(b => b.GetType().Name == "MessageBoxForm");
        }

        private static bool LoginTabReady(Form f)
        {
            XtraTabControl tabs = Find<XtraTabControl>(f, "xtraTabControlAccounts");
            // After a sign-up, the form is treated as ready for login once the tabs are enabled
            // again, the login page is selected, and no message box is still open.
            return tabs.Enabled && tabs.SelectedTabPage.Name == "xtraTabAccountLogin" && NoMessageBox();
        }

        private static string NewEmail(string prefix)
        {
            // For example, "bill" plus eight hex digits plus "@example.test", so every call gives
            // an address the service has not seen.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.test";
        }

        /// <summary>The library's Accounts service proxy (by reflection: the tests do not reference System.Web.Services).</summary>
        private object Accounts()
        {
            // Looks up the proxy type by its full name in the forms' assembly and points its Url
            // at HOSTED.ACCOUNTURL from the configuration.
            object accounts = Activator.CreateInstance(typeof(frmConnectBase).Assembly.GetType("Valrovio.VisualFramework.AccountsWebService.Accounts"));
            accounts.GetType().GetProperty("Url").SetValue(accounts, gl["HOSTED.ACCOUNTURL"]);
            return accounts;
        }

        private ValidationRule Rule(Type rule)
        {
            // Every exists rule is built with the proxy as its only constructor argument.
            return (ValidationRule)Activator.CreateInstance(rule, Accounts());
        }

        /// <summary>An account made through the Accounts service: { billing e-mail, user name (an e-mail too), password }.</summary>
        private string[] NewAccount()
        {
            // The user name is an e-mail address too. Billing and user logins share the password
            // "Secret12".
            string[] account = { NewEmail("bill"), NewEmail("user"), "Secret12" };
            object accounts = Accounts();
            // Arguments are passed positionally, in the order ProcessTrial takes them. Any result
            // text containing "Success" counts as created.
            Assert.Contains("Success", (string)accounts.GetType().GetMethod("ProcessTrial").Invoke(accounts,
                new object[] { "Example", 1, account[0], account[2], false, account[1], account[2], "Example Ltd", "", "", "" }));
            return account;
        }

        /// <summary>The plan the Accounts stand-in recorded for the account (the arguments the form sent).</summary>
        internal static string Plan(string user)
        {
            // The accounts file sits in a web folder beside the directory named by
            // VALROVIO_SQL_DATA.
            string json = File.ReadAllText(Path.Combine(Path.GetDirectoryName(Environment.GetEnvironmentVariable("VALROVIO_SQL_DATA")), "web", "accounts.json"));
            return Regex.Match(json, "\"userName\": \"" + Regex.Escape(user) + "\"[^}]*\"plan\": \\{([^}]*)\\}").Groups[1].Value;
        }

        private void AssertLoggedIn(DialogResult result, frmConnectBase form, string user)
        {
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(user, form.AccountName);
            Assert.StartsWith("Valrovio_", form.Database);
            // The server, port, instance, database and credentials the form exposes must build a
            // connection that actually opens.
            Assert.True(VerifyDatabaseConnectivity.VerifyDBConnection(gl.SqlConnection(form.ServerName, form.Port, form.Instance, form.Database, form.DBUsername, form.DBPassword)));
        }

        [Theory]
        [InlineData("full")]
        [InlineData("short")]
        public void LogInWithTheSavedAccountFillsTheConnectionProperties(string kind)
        {
            string[] account = NewAccount();
            frmConnectBase form = Make(kind);
            // The account is preset on the form, so pressing login succeeds without typing into
            // the login tab.
            form.SaveAccountInformation = true;
            form.AccountName = account[1];
            form.AccountPassword = account[2];
            DialogResult result = Show(form, new Ui().On<frmConnectBase>(f =>
            {
                Tab(f, "xtraTabAccountLogin");
                Find<SimpleButton>(f, "cmdLogin").PerformClick();
            }));

            AssertLoggedIn(result, form, account[1]);
            // Logging in keeps the saved-account flag the test set before opening the form.
            Assert.True(form.SaveAccountInformation);
        }

        [Theory]
        [InlineData("full")]
        [InlineData("short")]
        public void LogInWithAWrongPasswordIsRefusedAndTheFormStays(string kind)
        {
            string[] account = NewAccount();
            frmConnectBase form = Make(kind);
            DialogResult result = Show(form, new Ui()
                .On<frmConnectBase>(f =>
                {
                    Tab(f, "xtraTabAccountLogin");
                    Type(f, "txtAccountName", account[1], "txtAccountPassword", "Wrong123");
                    Find<SimpleButton>(f, "cmdLogin").PerformClick();
                })
                .On<frmConnectBase>(f => f.DialogResult = DialogResult.Cancel, f => Status(f) == "Incorrect Account Login. Please try again."));

            Assert.Equal(DialogResult.Cancel, result);
            // A refused login leaves Database empty.
            Assert.Equal("", form.Database);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void FullFormSignUpCreatesTheAccountThenLogsIn(bool mobile)
        {
            // Set before the form is made, so the form reads the mobile setting as it starts.
            gl.Value["HOSTED.MOBILECAPABLE"] = mobile;
            string user = NewEmail("full");
            List<string> messages = new List<string>();
            frmConnectBase form = Make("full");
            DialogResult result = Show(form, new Ui()
                .On<frmConnectBase>(f =>
                {
                    Tab(f, "xtraTabNewTrialSetup");
                    Type(f, "txtBillingEmail", NewEmail("bill"), "txtBillingPassword", "Secret12", "txtConfirmBillingPassword", "Secret12", "txtCompany", "Example Ltd",
                        "txtNewAccountUsername", user, "txtNewAccountPassword", "Secret34", "txtConfirmNewAccountPassword", "Secret34");
                    // Asks for two mobile licences. The plan records them only when the form is
                    // mobile-capable.
                    Find<SpinEdit>(f, "spinEditMobileLicensePlan").Value = 2;
                    Find<SimpleButton>(f, "cmdSignup").PerformClick();
                })
                .Answer(DialogResult.OK, messages)
                .On<frmConnectBase>(f => Find<SimpleButton>(f, "cmdLogin").PerformClick(), LoginTabReady));

            Assert.Contains("has been created", messages.Single());
            AssertLoggedIn(result, form, user);
            // The mobile count reaches the plan only when HOSTED.MOBILECAPABLE is on.
            Assert.Equal(mobile, Plan(user).Contains("\"mobiles\": \"2\""));
        }

        [Fact]
        public void FullFormSignUpOfAnExistingCustomerCreatesTheAccountThenLogsIn()
        {
            string[] account = NewAccount();
            string user = NewEmail("more");
            List<string> messages = new List<string>();
            frmConnectBase form = Make("full");
            DialogResult result = Show(form, new Ui()
                .On<frmConnectBase>(f =>
                {
                    Tab(f, "xtraTabNewTrialSetup");
                    // As an existing customer, only the billing login is given: no confirmation
                    // and no company name.
                    Find<CheckEdit>(f, "checkEditHaveValrovioAccount").Checked = true;
                    Type(f, "txtBillingEmail", account[0], "txtBillingPassword", account[2],
                        "txtNewAccountUsername", user, "txtNewAccountPassword", "Secret34", "txtConfirmNewAccountPassword", "Secret34");
                    Find<SimpleButton>(f, "cmdSignup").PerformClick();
                })
                .Answer(DialogResult.OK, messages)
                .On<frmConnectBase>(f => Find<SimpleButton>(f, "cmdLogin").PerformClick(), LoginTabReady));

            Assert.Contains("has been created", messages.Single());
            AssertLoggedIn(result, form, user);
        }

        [Fact]
        public void ShortFormSignUpSendsTheReferrerCreatesTheAccountThenLogsIn()
        {
            string email = NewEmail("short");
            List<string> messages = new List<string>();
            frmConnectBase form = Make("short");
            DialogResult result = Show(form, new Ui()
                .On<frmConnectBase>(f =>
                {
                    Type(f, "txtBillingEmail", email, "txtBillingPassword", "Secret12", "txtConfirmBillingPassword", "Secret12", "txtCompany", "Example Ltd");
                    Find<SimpleButton>(f, "cmdSignup").PerformClick();
                })
                .Answer(DialogResult.OK, messages)
                .On<frmConnectBase>(f => Find<SimpleButton>(f, "cmdLogin").PerformClick(), LoginTabReady));

            Assert.Contains("has been created", messages.Single());
            AssertLoggedIn(result, form, email);
            // The short form sends its referrer to the service, which records it in the plan.
            Assert.Contains("\"referrer\": \"example\"", Plan(email));
        }

        [Fact]
        public void FullFormSignUpWithAUsedUserNameOrBillingEmailIsRefusedWithTheRulesMessages()
        {
            string[] account = NewAccount();
            List<string> errors = new List<string>();
            DialogResult result = Show(Make("full"), new Ui()
                .On<frmConnectBase>(f =>
                {
                    Tab(f, "xtraTabNewTrialSetup");
                    Type(f, "txtBillingEmail", NewEmail("bill"), "txtBillingPassword", "Secret12", "txtConfirmBillingPassword", "Secret12",
                        "txtNewAccountUsername", account[1], "txtNewAccountPassword", "Secret34");
                    Find<SimpleButton>(f, "cmdSignup").PerformClick();
                })
                .Answer(DialogResult.OK)
                .On<frmConnectBase>(f =>
                {
                    // Records the user-name error, then uses the existing billing address with a
                    // fresh user name, so the second refusal comes from the billing e-mail rule.
                    errors.Add(Error(f, "txtNewAccountUsername"));
                    Type(f, "txtBillingEmail", account[0], "txtNewAccountUsername", NewEmail("user"));
                    Find<SimpleButton>(f, "cmdSignup").PerformClick();
                }, f => NoMessageBox())
                .Answer(DialogResult.OK)
                .On<frmConnectBase>(f => { errors.Add(Error(f, "txtBillingEmail")); f.DialogResult = DialogResult.Cancel; }, f => NoMessageBox()));

            Assert.Equal(DialogResult.Cancel, result);
            // The two refusals come in order, each with its own rule's message.
            Assert.Equal(new[] { UserNameUsed, BillingEmailUsed }, errors);
        }

        [Theory]
        [InlineData("short")]
        [InlineData("free")]
        public void ShortOrFreeFormSignUpWithAUsedUserNameOrBillingEmailIsRefusedWithTheRulesMessages(string kind)
        {
            string[] account = NewAccount();
            List<string> errors = new List<string>();
            string status = null;
            Show(Make(kind), new Ui().On<frmConnectBase>(f =>
            {
                // These forms have no separate user name field, so typing the existing user name
                // as the billing e-mail is expected to give the user-name message.
                Type(f, "txtBillingEmail", account[1], "txtBillingPassword", "Secret12", "txtConfirmBillingPassword", "Secret12", "txtCompany", "Example Ltd");
                Find<SimpleButton>(f, "cmdSignup").PerformClick();
                errors.Add(Error(f, "txtBillingEmail"));
                // Only the billing e-mail changes, to the existing customer's address, so the
                // second refusal must come from the billing rule.
                Type(f, "txtBillingEmail", account[0]);
                Find<SimpleButton>(f, "cmdSignup").PerformClick();
                errors.Add(Error(f, "txtBillingEmail"));
                status = Status(f);
                f.DialogResult = DialogResult.Cancel;
            }));

            Assert.Equal(new[] { UserNameUsed, BillingEmailUsed }, errors);
            // The form also reports in its status that it could not validate the entry.
            Assert.StartsWith("Could not validate", status);
        }

        [Fact]
        public void FullFormSignUpWithBlankOrMalformedFieldsIsRefusedByTheRules()
        {
            List<string> messages = new List<string>();
            string[] errors = null;
            Show(Make("full"), new Ui()
                .On<frmConnectBase>(f =>
                {
                    Tab(f, "xtraTabNewTrialSetup");
                    // Malformed address, short password, a two-letter user name, and no
                    // new-account password.
                    Type(f, "txtBillingEmail", "not-an-address", "txtBillingPassword", "short", "txtConfirmBillingPassword", "short", "txtNewAccountUsername", "ab");
                    Find<SimpleButton>(f, "cmdSignup").PerformClick();
                })
                .Answer(DialogResult.OK, messages)
                .On<frmConnectBase>(f =>
                {
                    // The empty new-account password gets the same complex-password message as the
                    // short billing password.
                    errors = new[] { "txtBillingEmail", "txtBillingPassword", "txtNewAccountUsername", "txtNewAccountPassword" }.Select(n => Error(f, n)).ToArray();
                    f.DialogResult = DialogResult.Cancel;
                }, f => NoMessageBox()));

            // One message box sums up the refusal. The details sit on the editors.
            Assert.Contains("check one or more fields", messages.Single());
            Assert.Equal(new[] { EmailValidationRule.FriendlyValidationErrorText, ComplexPasswordValidationRule.FriendlyValidationErrorText,
                ComplexUserValidationRule.FriendlyValidationErrorText, ComplexPasswordValidationRule.FriendlyValidationErrorText }, errors);
        }

        [Fact]
        public void ShortFormSignUpWithBlankOrMalformedFieldsIsRefusedByTheRules()
        {
            List<string> messages = new List<string>();
            string[] blank = null;
            Show(Make("short"), new Ui()
                .On<frmConnectBase>(f =>
                {
                    // Pressing sign-up with everything blank sets the required-field texts read on
                    // the next line.
                    Find<SimpleButton>(f, "cmdSignup").PerformClick();
                    blank = new[] { "txtBillingEmail", "txtBillingPassword", "txtCompany" }.Select(n => Error(f, n)).ToArray();
                    // The second attempt fills the same fields with malformed values.
                    Type(f, "txtBillingEmail", "not-an-address", "txtBillingPassword", "short", "txtConfirmBillingPassword", "short", "txtCompany", "x");
                    Find<SimpleButton>(f, "cmdSignup").PerformClick();
                })
                .Answer(DialogResult.OK, messages)
                .Answer(DialogResult.OK, messages)
                .Answer(DialogResult.OK, messages)
                .On<frmConnectBase>(f => f.DialogResult = DialogResult.Cancel, f => NoMessageBox() && Status(f).StartsWith("Could not validate")));

            Assert.Equal(new[] { "Email is required", "Password is required", "Company is required" }, blank);
            Assert.Equal(new[] { ComplexPasswordValidationRule.FriendlyValidationErrorText, CompanyValidationRule.FriendlyValidationErrorText, EmailValidationRule.FriendlyValidationErrorText }, messages);
        }

        [Theory]
        [InlineData("full")]
        [InlineData("short")]
        public void LinksFailQuietlyOrSayTheSubscribePageCouldNotBeOpened(string kind)
        {
            List<string> messages = new List<string>();
            DialogResult result = Show(Make(kind), new Ui()
                .On<frmConnectBase>(f =>
                {
                    Tab(f, "xtraTabAccountLogin");
                    LinkLabel link = Find<LinkLabel>(f, "linkForgotLogin");
                    // OnLinkClicked is protected, so it is invoked by reflection with the first
                    // link to act as a user click on the forgot-login link.
                    typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                    Find<SimpleButton>(f, "cmdPaidSubscription").PerformClick();
                })
                .Answer(DialogResult.OK, messages)
                .On<frmConnectBase>(f => f.DialogResult = DialogResult.Cancel, f => NoMessageBox()));

            Assert.Equal(DialogResult.Cancel, result);
            // The forgot-login link shows no message. The subscribe button shows exactly one,
            // naming the URL it could not open.
            Assert.Equal(new[] { "Could not open URL: https://www.valrovio.example/subscribe" }, messages);
        }

        [Fact]
        public void FullFormStartupBoxShowsTheStateAddsTheApplicationToStartupAndTakesItOut()
        {
            // Path of the startup shortcut that the checkbox is expected to create and delete.
            string startupShortcut = ConnectionTests.InstallMenuShortcut();
            bool[] states = null;
            Show(Make("full"), new Ui().On<frmConnectBase>(f =>
            {
                CheckEdit box = Find<CheckEdit>(f, "checkEditLaunchOnWindowsStart");
                bool shownChecked = box.Checked;
                box.Checked = true;
                bool added = File.Exists(startupShortcut);
                box.Checked = false;
                // Records the initial box state, whether checking it created the shortcut, and
                // whether unchecking it removed the shortcut.
                states = new[] { shownChecked, added, File.Exists(startupShortcut) };
                f.DialogResult = DialogResult.Cancel;
            }));

            // The box starts unchecked, checking it creates the shortcut file, and unchecking it
            // deletes the file again.
            Assert.Equal(new[] { false, true, false }, states);
        }

        [Fact]
        public void ExistsRulesRefuseUsedValuesAndTheFullestRefusesABlankEmail()
        {
            string[] account = NewAccount();
            // Three versions of the billing e-mail rule: the shared one and one nested in each
            // form.
            foreach (ValidationRule rule in new[] { typeof(BillingEmailExistsValidationRule), typeof(frmConnectInternetSignup.BillingEmailExistsValidationRule),
                typeof(frmConnectInternetSignupShort.BillingEmailExistsValidationRule) }.Select(Rule))
            {
                Assert.True(rule.Validate(null, NewEmail("free")));
                // The existing address padded with spaces and in upper case is still refused, so
                // these rules are expected to trim and ignore case.
                Assert.False(rule.Validate(null, " " + account[0].ToUpper() + " "));
                Assert.Equal(BillingEmailUsed, rule.ErrorText);
            }
            foreach (ValidationRule rule in new[] { typeof(AccountUsernameExistsValidationRule), typeof(frmConnectInternetSignup.AccountUsernameExistsValidationRule),
                typeof(frmConnectInternetSignupShort.AccountUsernameExistsValidationRule) }.Select(Rule))
            {
                Assert.True(rule.Validate(null, NewEmail("free")));
                // The existing user name is refused by each of the three user name rules.
                Assert.False(rule.Validate(null, account[1]));
                Assert.Equal(UserNameUsed, rule.ErrorText);
            }
            // Only the short form's billing rule also refuses a blank value, with its own message.
            ValidationRule fullest = Rule(typeof(frmConnectInternetSignupShort.BillingEmailExistsValidationRule));
            Assert.False(fullest.Validate(null, "  "));
            Assert.Equal("Your email is required.", fullest.ErrorText);
        }

        [Fact]
        public void ExistsRulesAnswerForAnEmptyEditorAndTheFullestAsksForTheEmail()
        {
            foreach (ValidationRule rule in new[] { typeof(AccountUsernameExistsValidationRule), typeof(BillingEmailExistsValidationRule),
                typeof(frmConnectInternetSignup.AccountUsernameExistsValidationRule), typeof(frmConnectInternetSignup.BillingEmailExistsValidationRule),
                typeof(frmConnectInternetSignupShort.AccountUsernameExistsValidationRule) }.Select(Rule))
                Assert.True(rule.Validate(null, null));
            ValidationRule fullest = Rule(typeof(frmConnectInternetSignupShort.BillingEmailExistsValidationRule));
            // The short form's billing rule alone refuses null, with the same message it gives for
            // blanks.
            Assert.False(fullest.Validate(null, null));
            Assert.Equal("Your email is required.", fullest.ErrorText);
        }

        [Fact]
        public void FieldRulesAcceptWellFormedValuesAndRefuseBlankOrMalformedOnes()
        {
            // Each case pairs a rule with a value it must accept and one it must refuse.
            var cases = new (ValidationRule Rule, string Good, string Bad)[]
            {
                (new EmailValidationRule(), "name@company.com", "name@company"),
                (new ComplexUserValidationRule(), "user_1.a@b", "a b"),
                (new ComplexPasswordValidationRule(), "Secret12", "secretsecret"),
                (new CompanyValidationRule(), "Example Ltd", "-x"),
            };
            foreach (var c in cases)
            {
                // The good value, padded with spaces, must still pass.
                Assert.True(c.Rule.Validate(null, " " + c.Good + " "));
                Assert.False(c.Rule.Validate(null, c.Bad));
                // Unlike most of the exists rules, every field rule refuses null.
                Assert.False(c.Rule.Validate(null, null));
            }
        }
    }
}
