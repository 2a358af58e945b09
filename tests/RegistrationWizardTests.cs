/*
 * Runs the user registration wizard end to end against the registration site and a separate
 * database for each test. Tests script the wizard's pages through Ui, then check two things: what
 * the site stored in its accounts file (Registration, Keys) and what the wizard saved in
 * DBAppSettings. The constructor makes the new database and points gl's connection string at it,
 * so DisableUserRegistration and RegistrationKey start unset in every test. Next presses the
 * wizard's forward button and returns the selected page's name, which lets each step assert where
 * validation left the user. The last test takes the network away from the wizard's thread by
 * moving it into a new network namespace, and moves it back afterwards.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using Valrovio.Framework.Configuration;
using Valrovio.VisualFramework.Example;
using Valrovio.VisualFramework.Forms;
using Xunit;
using static Valrovio.VisualFramework.Tests.ConnectionTests;

namespace Valrovio.VisualFramework.Tests
{
    public class RegistrationWizardTests
    {
        /// <summary>
        /// Base address of the registration site. RegisterOnSite posts to its userregistration.aspx
        /// page.
        /// </summary>
        private const string Site = "https://www.valrovio.example/registration/";
        private readonly ExampleConfiguration gl = new ExampleConfiguration();
        /// <summary>
        /// xUnit makes a new instance for each test, so each test registers under its own address
        /// and Registration finds at most its own record.
        /// </summary>
        private readonly string email = "reg" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.test";

        public RegistrationWizardTests()
        {
            // A random suffix gives every test a database of its own.
            string database = "Registration" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Sql.EnsureDatabase(database);
            gl.ConnectionStringValue = gl.SqlConnection("127.0.0.1", "1433", 15, "", database);
        }

        /// <summary>
        /// Opens the settings on this test's database each time it is read, after the wizard has
        /// written to it.
        /// </summary>
        private DBAppSettings Settings { get { return new DBAppSettings(gl.ConnectionStringValue); } }

        private static Button NextButton(Form f)
        {
            // Picks the wizard's forward button by elimination: the first button whose text is
            // neither "< &Back" nor "Cancel". On the last page this is Finish. First throws if no
            // such button exists.
            return Find<WizardControl>(f, "wizardControl1").Controls.OfType<Button>().First(b => b.Text != "< &Back" && b.Text != "Cancel");
        }

        /// <summary>Clicks Next (Finish on the last page) as often as asked, then returns the page shown.</summary>
        private static string Next(Form f, int times = 1)
        {
            for (int i = 0; i < times; i++)
                NextButton(f).PerformClick();
            // Returns null once Finish has closed the form. Otherwise it returns the name of the
            // page the wizard now shows, which is the same page again when validation refuses to
            // move on.
            return f.Visible ? Find<WizardControl>(f, "wizardControl1").SelectedPage.Name : null;
        }

        private static void Choose(Form f, string option) { Find<RadioGroup>(f, "radioGroupUserRegistration").EditValue = option; }

        /// <summary>Welcome page → options → the option's first page.</summary>
        private static string Start(Form f, string option)
        {
            // Moves from the welcome page to the options page before an option can be chosen.
            Next(f);
            Choose(f, option);
            return Next(f);
        }

        private DialogResult Run(Action<frmUserRegistrationWizard> steps)
        {
            // The Ui steps are registered before ShowDialog. The Ui is disposed only after the
            // modal wizard has returned.
            using (new Ui().On(steps))
            using (frmUserRegistrationWizard wizard = new frmUserRegistrationWizard(gl))
                return wizard.ShowDialog();
        }

        private void Login(Form f, string password)
        {
            // The site's username is the e-mail address that RegisterOnSite used.
            Find<TextEdit>(f, "txtRegisteredUsername").Text = email;
            Find<TextEdit>(f, "txtRegisteredPassword").Text = password;
        }

        /// <summary>A customer registered on the site earlier (through its registration page).</summary>
        private void RegisterOnSite(string password)
        {
            // Posting directly to the site with a random customer id creates an existing customer
            // before the wizard opens.
            using (WebClient client = new WebClient())
                client.UploadValues(Site + "userregistration.aspx", new NameValueCollection { { "CustomerId", Guid.NewGuid().ToString() }, { "Email", email }, { "Password", password } });
        }

        /// <summary>What the registration site stored for the e-mail address (null if nothing).</summary>
        private XElement Registration()
        {
            // The site keeps its accounts in a web folder next to the directory named by
            // VALROVIO_SQL_DATA. The JSON reader exposes that file as XML so LINQ to XML can
            // search it.
            string path = Path.Combine(Environment.GetEnvironmentVariable("VALROVIO_SQL_DATA"), "..", "web", "accounts.json");
            using (XmlDictionaryReader reader = JsonReaderWriterFactory.CreateJsonReader(File.ReadAllBytes(path), XmlDictionaryReaderQuotas.Max))
                return XElement.Load(reader).Element("registrations").Elements().SingleOrDefault(r => (string)r.Element("Email") == email);
        }

        private static string[] Keys(XElement registration)
        {
            // Each child of RegistrationKeys is one key string. An empty array means the
            // registration carried no keys.
            return registration.Element("RegistrationKeys").Elements().Select(k => k.Value).ToArray();
        }

        /// <summary>Options "new" → the account page filled in → information page (phone support ticked) → completion page.</summary>
        private void NewAccount(Form f)
        {
            Assert.Equal("wizardPageCreateUserAccount", Start(f, "new"));
            foreach (string name in new[] { "txtFirstName", "txtLastName", "txtCompanyName", "txtAddress", "txtCity", "txtState",
                                            "txtPostalCode", "txtWherePurchased", "txtHearAboutSoftware" })
                Find<TextEdit>(f, name).Text = "Example " + name.Substring(3);
            Find<TextEdit>(f, "txtEmailAddress").Text = email;
            Find<TextEdit>(f, "txtPassword").Text = "Secret12";
            Find<TextEdit>(f, "txtConfirmPassword").Text = "Secret12";
            Assert.Equal("wizardPageRequestInformation", Next(f));
            Find<CheckEdit>(f, "checkPhoneSupport").Checked = true;
            // Two clicks go past the information page and the page after it, reaching the
            // completion page without finishing.
            Assert.Equal("completionWizardPage1", Next(f, 2));
        }

        [Fact]
        public void NewUserPostsTheRegistrationAndTheSiteStoresTheCustomer()
        {
            // The extra Next is the Finish click that posts the registration.
            DialogResult result = Run(f => { NewAccount(f); Next(f); });

            Assert.Equal(DialogResult.OK, result);
            XElement registration = Registration();
            Assert.Equal("Example FirstName", (string)registration.Element("FirstName"));
            Assert.Equal("Secret12", (string)registration.Element("Password"));
            // The ticked phone-support box is stored as "1". The extra-licence option, left alone,
            // is stored as "0".
            Assert.Equal("1", (string)registration.Element("PhoneSupportInfo"));
            Assert.Equal("0", (string)registration.Element("ExtraLicenseInfo"));
            Assert.Equal("Example", (string)registration.Element("Application"));
            // With no RegistrationKey saved in the database, the new registration carries no keys.
            Assert.Empty(Keys(registration));
            // Only a completed registration saves DisableUserRegistration as "true".
            Assert.Equal("true", Settings.GetSetting("DisableUserRegistration", ""));
        }

        [Fact]
        public void WhenTheSiteRefusesTheRegistrationFinishStaysOpenWithTheReason()
        {
            // Registering the address first makes the wizard's own attempt clash with an existing
            // account.
            RegisterOnSite("Other123");    // the e-mail address is taken
            string finishText = null;
            Run(f =>
            {
                NewAccount(f);
                // After the refusal, Finish leaves the wizard on the completion page instead of
                // closing it.
                Assert.Equal("completionWizardPage1", Next(f));
                finishText = Find<CompletionWizardPage>(f, "completionWizardPage1").FinishText;
                // Setting DialogResult closes the modal wizard, so Run can return.
                f.DialogResult = DialogResult.Cancel;
            });

            Assert.StartsWith("Could not reach the Valrovio registration server.", finishText);
            // The site still holds the earlier password, so the refused attempt overwrote nothing.
            Assert.Equal("Other123", (string)Registration().Element("Password"));
            // A refused registration leaves DisableUserRegistration unsaved, so the empty fallback
            // comes back.
            Assert.Equal("", Settings.GetSetting("DisableUserRegistration", ""));
        }

        [Fact]
        public void CreateAccountStaysUntilRequiredFieldsAreFilledAndPasswordsMatch()
        {
            Run(f =>
            {
                Start(f, "new");
                // With every field blank, Next stays on the account page.
                Assert.Equal("wizardPageCreateUserAccount", Next(f));    // all blank
                foreach (string name in new[] { "txtFirstName", "txtLastName", "txtCompanyName", "txtAddress", "txtCity", "txtState", "txtEmailAddress",
                                                "txtPostalCode", "txtWherePurchased", "txtHearAboutSoftware", "txtPassword" })
                    Find<TextEdit>(f, name).Text = "x";
                // All required fields are filled, but the confirmation differs from the password,
                // so the page must still refuse to move on.
                Find<TextEdit>(f, "txtConfirmPassword").Text = "y";
                Assert.Equal("wizardPageCreateUserAccount", Next(f));
                Find<TextEdit>(f, "txtConfirmPassword").Text = "x";
                Assert.Equal("wizardPageRequestInformation", Next(f));
                f.DialogResult = DialogResult.Cancel;
            });
        }

        [Fact]
        public void RegisteredUserLogsInAndAWrongPasswordIsRefused()
        {
            RegisterOnSite("Secret12");
            string refusal = null;
            Run(f =>
            {
                Assert.Equal("wizardPageUserLogin", Start(f, "registered"));
                Login(f, "wrong1");
                Assert.Equal("wizardPageUserLogin", Next(f));
                LabelControl message = Find<LabelControl>(f, "lblInvalidLoginMessage");
                // The refusal is captured only if its label is actually visible, so a hidden label
                // with stale text would fail the test.
                refusal = message.Visible ? message.Text : null;
                Login(f, "Secret12");
                // The correct password moves past the login page to the page for saving keys
                // online.
                Assert.Equal("wizardPageSaveKeysOnline", Next(f));
                f.DialogResult = DialogResult.Cancel;
            });

            Assert.Equal("Invalid Username or Password.", refusal);
            // Cancelling after login saves nothing, so DisableUserRegistration stays unset.
            Assert.Equal("", Settings.GetSetting("DisableUserRegistration", ""));
        }

        [Fact]
        public void FinishUploadsTheStoredKeysToTheCustomer()
        {
            RegisterOnSite("Secret12");
            // Whatever is stored under RegistrationKey is what Finish uploads to the customer's
            // record.
            Settings.SaveSetting("RegistrationKey", "stored-registration-keys");
            DialogResult result = Run(f =>
            {
                Start(f, "registered");
                Login(f, "Secret12");
                // Two clicks pass the login page and the save-keys page.
                Assert.Equal("completionWizardPage1", Next(f, 2));
                Next(f);
            });

            Assert.Equal(DialogResult.OK, result);
            // The stored value arrives as the customer's only key, unchanged.
            Assert.Equal(new[] { "stored-registration-keys" }, Keys(Registration()));
            Assert.Equal("true", Settings.GetSetting("DisableUserRegistration", ""));
        }

        [Fact]
        public void DecliningNeedsBothDisclaimersAndSavesDisableUserRegistration()
        {
            DialogResult result = Run(f =>
            {
                Next(f);
                Choose(f, "donotwishtoregister");
                Find<CheckEdit>(f, "checkEditReissueDisclaimer").Checked = true;
                // With only one disclaimer ticked, the forward button stays disabled.
                Assert.False(NextButton(f).Enabled);
                Find<CheckEdit>(f, "checkEditFreeOnlineSupportDisclaimer").Checked = true;
                Assert.Equal("completionWizardPage1", Next(f));
                Next(f);
            });

            Assert.Equal(DialogResult.OK, result);
            // Declining registers nothing on the site, yet it still saves DisableUserRegistration.
            Assert.Null(Registration());
            Assert.Equal("true", Settings.GetSetting("DisableUserRegistration", ""));
        }

        [Fact]
        public void LicenseManagerButtonOpensTheLicenceDialogThatRefusesAnInvalidKey()
        {
            RegisterOnSite("Secret12");
            Settings.SaveSetting("RegistrationKey", "stored-registration-keys");
            string status = null;
            using (new Ui()
                .On<frmUserRegistrationWizard>(f =>
                {
                    // The step logs in and moves on one page, where btnRegisterLicenseKey is
                    // available. Clicking it opens the licence dialog on top of the wizard.
                    Start(f, "registered");
                    Login(f, "Secret12");
                    Next(f);
                    Find<SimpleButton>(f, "btnRegisterLicenseKey").PerformClick();
                })
                .On<frmTrialRegistration>(f => { f.Controls["txtRegistrationKey"].Text = "ABCDE-FGHIJ-KLMNO"; f.AcceptButton.PerformClick(); })
                .On<frmTrialRegistration>(f => { status = f.Controls["lblStatus"].Text; f.CancelButton.PerformClick(); }, f => f.Controls["lblStatus"].Text.Length > 0)
                .On<frmUserRegistrationWizard>(f => f.DialogResult = DialogResult.Cancel, f => Ui.Open<frmTrialRegistration>() == null))
            using (frmUserRegistrationWizard wizard = new frmUserRegistrationWizard(gl))
                wizard.ShowDialog();

            Assert.Contains("not valid", status);
            // A refused key in the licence dialog leaves the stored RegistrationKey as it was.
            Assert.Equal("stored-registration-keys", Settings.GetSetting("RegistrationKey", ""));
        }

        // The machine has no network: the wizard's thread runs in a network namespace of its own whose interfaces are down.
        [DllImport("libc", SetLastError = true)] private static extern int unshare(int flags);
        /// <summary>
        /// setns moves the calling thread into the namespace behind an open file descriptor. Here
        /// it is used to return to the original network.
        /// </summary>
        [DllImport("libc", SetLastError = true)] private static extern int setns(int fd, int nstype);
        [DllImport("libc", SetLastError = true)] private static extern int open(string path, int flags);
        [DllImport("libc")] private static extern int close(int fd);
        /// <summary>
        /// CLONE_NEWNET is the Linux flag that asks unshare or setns for a network namespace.
        /// </summary>
        private const int CLONE_NEWNET = 0x40000000;

        [Fact]
        public void WithoutInternetTheWizardSaysSoAndOnlyDecliningGoesOn()
        {
            string[] shown = null;
            // Opens this thread's current network namespace first, so the finally block can move
            // back into it.
            int network = open("/proc/thread-self/ns/net", 0);
            // unshare moves only the calling thread. The wizard, shown modally on this same
            // thread, is the code that loses the network. GetLastWin32Error reports the errno when
            // either call fails.
            Assert.True(network >= 0 && unshare(CLONE_NEWNET) == 0, "cannot take the network away: " + Marshal.GetLastWin32Error());
            try
            {
                Run(f =>
                {
                    Next(f);
                    Choose(f, "new");
                    // Choosing "new" without a network keeps the wizard on the options page, and
                    // the returned page name shows this.
                    string page = Next(f);
                    shown = new[] { page, Find<LabelControl>(f, "lblNoInternetFound").Visible.ToString() };
                    Choose(f, "donotwishtoregister");
                    Find<CheckEdit>(f, "checkEditReissueDisclaimer").Checked = true;
                    Find<CheckEdit>(f, "checkEditFreeOnlineSupportDisclaimer").Checked = true;
                    // Declining with both disclaimers ticked still reaches the completion page
                    // offline.
                    Assert.Equal("completionWizardPage1", Next(f));
                    f.DialogResult = DialogResult.Cancel;
                });
            }
            finally
            {
                // Runs even if the wizard steps throw, so the thread always gets its network back.
                // A non-zero result fails the test.
                Assert.Equal(0, setns(network, CLONE_NEWNET));
                close(network);
            }

            // Offline, the wizard stays on the options page and shows lblNoInternetFound.
            Assert.Equal(new[] { "wizardPageUserRegistrationOptions", "True" }, shown);
        }
    }
}
