/*
 * Tests the connection manager's dialogs end to end: the LAN dialog with manual and easy connect,
 * the online account dialog with login and sign-up, reconnection after the database goes offline,
 * and the establishing-connection dialog. Each test builds a manager whose events append to a
 * shared list, runs Connect while a Ui script fills in and presses the dialog, and then compares
 * the event sequence with the expected one. Whether the account dialog or the LAN dialog appears
 * depends on EnableInternetLogin. Find and Status are shared with the other test classes for
 * locating designer controls and reading the status bar.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Valrovio.VisualFramework.Components;
using Valrovio.VisualFramework.Example;
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Microsoft.Win32;
using Valrovio.VisualFramework.Validation.ControlValidators;
using Valrovio.VisualFramework.Forms;
using Xunit;

namespace Valrovio.VisualFramework.Tests
{
    public class ConnectionTests
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test starts with its own configuration and
        /// an empty event list.
        /// </summary>
        private readonly ExampleConfiguration gl = new ExampleConfiguration();
        /// <summary>
        /// Holds event names in the order raised, e.g. "Succeeded" then "Finished" for a connect
        /// that works, or "Cancelled" alone when the user gives up.
        /// </summary>
        private readonly List<string> events = new List<string>();

        public ConnectionTests()
        {
            // Runs before each test, so the Example database exists before any connect attempt.
            Sql.EnsureDatabase("Example");
        }

        private ConnectionManager Manager(bool internet)
        {
            ConnectionManager manager = new ConnectionManager { EnableInternetLogin = internet };
            manager.ConnectionSucceeded += (s, e) => events.Add("Succeeded");
            // Records the result's name, so NotifyConnectionFailure shows up as
            // "Failed:FailedToConnectToDatabase".
            manager.ConnectionFailed += (s, e) => events.Add("Failed:" + e.ConnectionResult);
            manager.ConnectionCancelledByUser += (s, e) => events.Add("Cancelled");
            manager.ConnectionFinished += (s, e) => events.Add("Finished");
            return manager;
        }

        internal static T Find<T>(Control form, string name) where T : Control
        {
            // Searches all nested containers, and Single requires exactly one control of that name
            // on the form.
            return (T)form.Controls.Find(name, true).Single();
        }

        internal static string Status(frmConnectBase form)
        {
            // The first status bar item's caption; the Ui ready checks poll it to know when the
            // dialog has moved on.
            return form.Ribbon.StatusBar.ItemLinks.Select(l => l.Item.Caption).First();
        }

        [Theory]
        [InlineData("nobody@example.test", "wrong1", null)]
        [InlineData("expired{0}@example.test", "Secret12", -1)]     // a 30-day trial signed up 31 days ago
        public void InternetLoginWithWrongPasswordOrExpiredTrialIsRefusedAndTheDialogStays(string account, string password, int? expiresInDays)
        {
            // Fills {0} with 8 hex digits so each run signs up a new expired account; the
            // wrong-password row has no {0} and stays as it is.
            account = string.Format(account, Guid.NewGuid().ToString("N").Substring(0, 8));
            // Only the expired case creates an account, through the accounts web service, with an
            // end date given by expiresInDays, here one day in the past.
            if (expiresInDays.HasValue)
                Assert.Contains("has been created", new AccountsWebService.Accounts { Url = gl["HOSTED.ACCOUNTURL"] }.ProcessTrialWithMobileWithFreePlan(gl["APP.NAME"], 1, 0,
                    account, password, false, account, password, "Example Ltd", "", "", "", "", "Desktop App Short Signup", Guid.Empty, DateTime.Now.AddDays(expiresInDays.Value)));
            List<string> messages = new List<string>();
            string status = null;
            using (new Ui()
                .On<frmTrialPaidAndFree>(f =>
                {
                    Find<XtraTabControl>(f, "xtraTabControlAccounts").SelectedTabPage = Find<XtraTabPage>(f, "xtraTabAccountLogin");
                    Find<TextEdit>(f, "txtAccountName").Text = account;
                    Find<TextEdit>(f, "txtAccountPassword").Text = password;
                    Find<SimpleButton>(f, "cmdLogin").PerformClick();
                })
                .Answer(DialogResult.No, messages)
                .On<frmTrialPaidAndFree>(f => { status = Status(f); f.DialogResult = DialogResult.Cancel; }, f => !Status(f).StartsWith("Logging")))
                Manager(true).Connect(gl, true);

            Assert.Contains("recover your password", messages.Single());
            Assert.Equal("Incorrect Account Login. Please try again.", status);
            // A refused login raises neither Failed nor Finished; only the final cancel is
            // reported.
            Assert.Equal(new[] { "Cancelled" }, events);
        }

        [Fact]
        public void LanConnectThroughManualServerAndPortTestsThenConnects()
        {
            string testStatus = null;
            ConnectionManager manager = Manager(false);
            using (new Ui()
                .Answer(DialogResult.OK)    // Mono has no SqlDataSourceEnumerator: the discovery error is reported
                .On<frmConnect>(f =>
                {
                    Find<XtraTabControl>(f, "xtraTabControl1").SelectedTabPage = Find<XtraTabPage>(f, "xtraTabManualConnect");
                    Find<TextEdit>(f, "txtServer").EditValue = "127.0.0.1";
                    Find<SpinEdit>(f, "numericPort").EditValue = 1433;
                    // The test button reports in the status bar, which is read before OK connects
                    // for real.
                    Find<SimpleButton>(f, "cmdTest").PerformClick();
                    testStatus = Status(f);
                    Find<SimpleButton>(f, "cmdOK").PerformClick();
                }, f => Status(f).StartsWith("Search found")))
                manager.Connect(gl, true);

            Assert.Equal("Test connection to 127.0.0.1 succeeded.", testStatus);
            Assert.Equal(new[] { "Succeeded", "Finished" }, events);
            Assert.Equal("127.0.0.1", manager.Server);
            Assert.Equal("1433", manager.Port);
            Assert.True(manager.IsConnected);
        }

        [Fact]
        public void LanConnectToAServerThatDoesNotAnswerIsRefusedThenCancelled()
        {
            // A 3-second timeout keeps the wait for the port with no listener short.
            gl.Value["DB.TIMEOUT"] = 3;
            List<string> messages = new List<string>();
            using (new Ui()
                .Answer(DialogResult.OK)
                .On<frmConnect>(f =>
                {
                    Find<XtraTabControl>(f, "xtraTabControl1").SelectedTabPage = Find<XtraTabPage>(f, "xtraTabManualConnect");
                    Find<TextEdit>(f, "txtServer").EditValue = "127.0.0.1";
                    // Port 1 has no listener, so OK fails and raises the message answered by the
                    // next step.
                    Find<SpinEdit>(f, "numericPort").EditValue = 1;
                    Find<SimpleButton>(f, "cmdOK").PerformClick();
                }, f => !Status(f).StartsWith("Locating"))
                .Answer(DialogResult.OK, messages)
                .On<frmConnect>(f => Find<SimpleButton>(f, "cmdCancel").PerformClick()))
                Manager(false).Connect(gl, true);

            Assert.StartsWith("Failed to connect to 127.0.0.1.", messages.Single());
            // The failed attempt raised no Failed event; the later cancel is the only one
            // recorded.
            Assert.Equal(new[] { "Cancelled" }, events);
        }

        [Fact]
        public void EasyConnectListsTheLocalServerWithThePortSqlServerRegistered()
        {
            // These registry values imitate SQL Server's registration of a default instance and
            // its TCP port, which easy connect reads to list the local server.
            using (RegistryKey names = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL"))
                names.SetValue("MSSQLSERVER", "MSSQL15.MSSQLSERVER");
            using (RegistryKey ipAll = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server\MSSQL15.MSSQLSERVER\MSSQLServer\SuperSocketNetLib\Tcp\IPAll"))
                ipAll.SetValue("TcpPort", "1433");
            ConnectionManager manager = Manager(false);
            using (new Ui()
                .Answer(DialogResult.OK)
                .On<frmConnect>(f =>
                {
                    CheckedListBoxControl servers = Find<CheckedListBoxControl>(f, "lstServers");
                    // The local server shows up as LOCALHOST, not as 127.0.0.1.
                    Assert.Equal("LOCALHOST", Convert.ToString(servers.Items[0].Value));
                    ((CheckedListBox)servers.Controls[0]).SetItemChecked(0, true);    // the user ticks it
                    Find<SimpleButton>(f, "cmdOK").PerformClick();
                }, f => Find<CheckedListBoxControl>(f, "lstServers").Items.Count > 0))
                manager.Connect(gl, true);

            Assert.Equal(new[] { "Succeeded", "Finished" }, events);
            Assert.Equal("LOCALHOST", manager.Server);
            Assert.Equal("1433", manager.Port);
        }

        [Fact]
        public void EasyConnectShowsTheRefreshButtonBelowItsDescription()
        {
            // Both forms are only constructed, with empty server and port, so the checks read the
            // layout set when they are built.
            using (frmConnect form = new frmConnect(gl, "", ""))
            using (frmUpgrade upgrade = new frmUpgrade(gl, "", "", new System.Collections.Specialized.OrderedDictionary(), "Old", "Old", "Old", 15, "", "sa", "", false, false, null))
            {
                SimpleButton refresh = Find<SimpleButton>(form, "cmdRefresh");
                Assert.NotNull(refresh.Image);
                // The refresh button's top must be at or below the description's bottom, so the
                // two never overlap.
                Assert.True(Find<LabelControl>(form, "labelEasyConnectDescription").Bottom <= refresh.Top);
                Assert.NotNull(Find<SimpleButton>(upgrade, "cmdRefresh").Image);
            }
        }

        [Theory]
        [InlineData(0, "6f1c2a52-3c1e-4c55-9a0e-2b1f4f0b7a10")]     // free plan: PRICING.FREEPRODUCTID
        [InlineData(1, "00000000-0000-0000-0000-000000000000")]     // 30-day trial
        public void FreePlanOrTrialSignUpThenLogsInToTheAccountDatabase(int plan, string productId)
        {
            // A fresh address per run, because an account can be signed up for only once.
            string email = "free" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.test";
            List<string> messages = new List<string>();
            ConnectionManager manager = Manager(true);
            using (new Ui()
                .On<frmTrialPaidAndFree>(f =>
                {
                    Find<TextEdit>(f, "txtBillingEmail").Text = email;
                    Find<TextEdit>(f, "txtBillingPassword").Text = "Secret12";
                    Find<TextEdit>(f, "txtConfirmBillingPassword").Text = "Secret12";
                    Find<TextEdit>(f, "txtCompany").Text = "Example Ltd";
                    // Index 0 picks the free plan and 1 the trial; the expected product id for
                    // each comes from the InlineData rows above.
                    Find<RadioGroup>(f, "planRadioGroup").SelectedIndex = plan;
                    Find<SimpleButton>(f, "cmdSignup").PerformClick();
                })
                .Answer(DialogResult.OK, messages)
                .On<frmTrialPaidAndFree>(f => Find<SimpleButton>(f, "cmdLogin").PerformClick(),
                    f => Find<XtraTabControl>(f, "xtraTabControlAccounts").Enabled && Find<TextEdit>(f, "txtAccountName").Text == email))
                manager.Connect(gl, true);

            Assert.Contains("has been created", messages.Single());
            Assert.Contains(productId, SignupFormTests.Plan(email));
            Assert.Equal(new[] { "Succeeded", "Finished" }, events);
            Assert.Equal(email, manager.AccountName);
            Assert.StartsWith("Valrovio_", manager.Database);
            // The connection string the manager ended with must reach the account's database.
            Assert.True(Valrovio.Framework.Database.VerifyDatabaseConnectivity.VerifyDBConnection(manager.ConnectionString));
        }

        [Fact]
        public void SignUpWithBlankOrMalformedFieldsIsRefusedByTheRules()
        {
            List<string> messages = new List<string>();
            string status = null;
            using (new Ui()
                .On<frmTrialPaidAndFree>(f =>
                {
                    // Both the address and the password break a rule, so two messages are answered
                    // before the status changes.
                    Find<TextEdit>(f, "txtBillingEmail").Text = "not-an-address";
                    Find<TextEdit>(f, "txtBillingPassword").Text = "short";
                    Find<TextEdit>(f, "txtConfirmBillingPassword").Text = "short";
                    Find<TextEdit>(f, "txtCompany").Text = "Example Ltd";
                    Find<SimpleButton>(f, "cmdSignup").PerformClick();
                })
                .Answer(DialogResult.OK, messages)
                .Answer(DialogResult.OK, messages)
                .On<frmTrialPaidAndFree>(f => { status = Status(f); f.DialogResult = DialogResult.Cancel; }, f => Status(f).StartsWith("Could not validate")))
                Manager(true).Connect(gl, true);

            // Each rule's friendly text must be among the answered messages, whatever their order.
            Assert.Contains(ComplexPasswordValidationRule.FriendlyValidationErrorText, messages);
            Assert.Contains(EmailValidationRule.FriendlyValidationErrorText, messages);
            Assert.Equal(new[] { "Cancelled" }, events);
        }

        [Fact]
        public void ReestablishConnectionWaitsUntilTheDatabaseAnswersAgain()
        {
            ConnectionManager manager = Manager(false);
            manager.ConnectionReestablished += (s, e) => events.Add("Reestablished");
            // Debug mode with a fixed server and port lets Connect(gl, false) connect with no
            // dialog to drive.
            manager.IsDebug = true;
            manager.DebugServer = "127.0.0.1";
            manager.DebugPort = "1433";
            manager.Connect(gl, false);
            // Cleared so only the events of the reconnection are compared.
            events.Clear();
            // ROLLBACK IMMEDIATE ends the open sessions at once, so the manager's connection is
            // lost.
            Sql.Run("master", "ALTER DATABASE [Example] SET OFFLINE WITH ROLLBACK IMMEDIATE");
            try
            {
                // The database is brought back online only once the reestablishing window is
                // showing, so the manager must wait for it.
                using (new Ui().On<frmReestablishingConnection>(f => Sql.Run("master", "ALTER DATABASE [Example] SET ONLINE")))
                    manager.ReestablishConnection();
            }
            finally
            {
                // Runs even when the test fails, so the next tests find Example online.
                Sql.Run("master", "ALTER DATABASE [Example] SET ONLINE");
                System.Data.SqlClient.SqlConnection.ClearAllPools();    // the pooled connections were closed by the server
            }
            Assert.Equal(new[] { "Reestablished", "Finished" }, events);
            Assert.True(manager.IsConnected);
        }

        [Fact]
        public void EstablishingConnectionReopenedAfterACancelEndsTheCancelledDialogsCheck()
        {
            // The one-second timeout keeps each background check short.
            string down = gl.SqlConnection("127.0.0.1", "1", 1);    // nothing answers on port 1
            // The private field holding the dialog's background check thread; each ready check
            // waits until it has been set.
            FieldInfo check = typeof(frmEstablishingConnection).GetField("backgroundVerifyConnection", BindingFlags.NonPublic | BindingFlags.Instance);
            Thread first;
            bool firstEnded = false;
            using (frmEstablishingConnection form = new frmEstablishingConnection(down))
            {
                using (new Ui().On<frmEstablishingConnection>(f => Find<SimpleButton>(f, "cmdCancel").PerformClick(), f => check.GetValue(f) != null))
                    Assert.Equal(DialogResult.Cancel, form.ShowDialog());
                // Taken after the first dialog was cancelled and disposed, to see whether that
                // thread still ends.
                first = (Thread)check.GetValue(form);
            }
            using (frmEstablishingConnection form = new frmEstablishingConnection(down))
            using (new Ui().On<frmEstablishingConnection>(f =>
                {
                    // Waits up to five seconds for the first dialog's thread while a second dialog
                    // is open, and then cancels.
                    firstEnded = first.Join(5000);
                    Find<SimpleButton>(f, "cmdCancel").PerformClick();
                }, f => check.GetValue(f) != null))
                form.ShowDialog();

            Assert.True(firstEnded);
        }

        /// <summary>The Start-menu shortcut a ClickOnce install makes; answers where the startup shortcut goes (removed).</summary>
        internal static string InstallMenuShortcut()
        {
            // The menu shortcut goes under the local application data folder and the startup one
            // under the roaming folder.
            string menuShortcut = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "applications", "Example Publisher", "Example.appref-ms");
            string startupShortcut = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "autostart", "Example.appref-ms");
            Directory.CreateDirectory(Path.GetDirectoryName(menuShortcut));
            File.WriteAllText(menuShortcut, "https://www.valrovio.example/example.application");
            // Deleted first, so the startup shortcut existing later can only come from the check
            // box.
            File.Delete(startupShortcut);
            return startupShortcut;
        }

        [Fact]
        public void StartupBoxAddsTheApplicationToStartupAndTakesItOut()
        {
            string startupShortcut = InstallMenuShortcut();
            bool startupAdded = false;
            using (new Ui().On<frmTrialPaidAndFree>(f =>
            {
                Find<CheckEdit>(f, "checkEditLaunchOnWindowsStart").Checked = true;
                // Checking the box must create the startup shortcut at once, and unchecking it
                // must remove it again.
                startupAdded = File.Exists(startupShortcut);
                Find<CheckEdit>(f, "checkEditLaunchOnWindowsStart").Checked = false;
                f.DialogResult = DialogResult.Cancel;
            }))
                Manager(true).Connect(gl, true);

            Assert.True(startupAdded);
            Assert.False(File.Exists(startupShortcut));
        }

        [Fact]
        public void NotifyConnectionFailureReportsTheDatabaseFailure()
        {
            // Raises the failure and finish events directly, with no dialog and no connect
            // attempt.
            Manager(false).NotifyConnectionFailure();
            Assert.Equal(new[] { "Failed:FailedToConnectToDatabase", "Finished" }, events);
        }
    }
}
