/*
 * Runs the database installer against the named SQL Server instance VALROVIO and tests the server
 * firewall wizard. Each installer test creates its own sysadmin login with a random suffix, and
 * the database name is built from the same suffix, so tests do not collide. Scripts writes the
 * application's script resources, one of them encrypted with the configured key, for the installer
 * to run. Most installer tests call GenerateDatabase first and then check logins, passwords, the
 * database and its settings through plain connections. The firewall tests write the instance's
 * registry entries and then step the wizard with its Next and Back buttons.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Valrovio.Framework.Configuration;
using Valrovio.Framework.Encryption;
using Valrovio.Framework.Licensing;
using Valrovio.VisualFramework.Controls.Wizard;
using Valrovio.VisualFramework.Example;
using Valrovio.VisualFramework.Installation;
using Xunit;

namespace Valrovio.VisualFramework.Tests
{
    /// <summary>The installer's database jobs against the SQL Server stand-in's instance VALROVIO.</summary>
    public class InstallerTests
    {
        /// <summary>
        /// An application path passed to every GenerateDatabase, RemoveDatabase and
        /// RollBackDatabase call.
        /// </summary>
        private const string AppPath = @"C:\Program Files\Example\Example.exe";
        /// <summary>
        /// Two batches separated by "GO", written once in upper case and once in lower case; the
        /// view is what Customers reads.
        /// </summary>
        private const string Tables = "CREATE TABLE Customer (Id int IDENTITY(1,1) PRIMARY KEY, Name nvarchar(50))\r\nGO\r\nCREATE VIEW CustomerNames AS SELECT Name FROM Customer\r\ngo\r\n";
        private readonly ExampleConfiguration gl = new ExampleConfiguration();
        /// <summary>
        /// Configuration for the administrator connection; only the instance name is set on it.
        /// </summary>
        private readonly ExampleConfiguration sa = new ExampleConfiguration();
        /// <summary>
        /// "Installer" has nine letters, so Substring(9) in the constructor takes just the eight
        /// hex digits, and the database becomes "Install" plus those digits.
        /// </summary>
        private readonly string login = "Installer" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public InstallerTests()
        {
            // the application's installer logs in as its own sysadmin login, made with the install password
            gl.Set("DB.INSTANCENAME", "VALROVIO");
            gl.Set("DB.DATABASE", "Install" + login.Substring(9));
            gl.Set("DB.USER", login);
            gl.Set("DB.INSTALLUSER", login);
            gl.Set("DB.INSTALLPWD", "Install.pw1");
            gl.Set("DB.PWD", "Example.db1");
            gl.Set("DB.VERSION", "3.1.0");
            // The key that Scripts encrypts with; the installer reads it from this configuration.
            gl.Value["SCRIPT.KEY"] = Encoding.ASCII.GetBytes("Example script key 24 by");
            // The resource named here is stored encrypted and the one in the next setting is
            // stored plain, matching what Scripts writes.
            gl.Value["SCRIPT.ENCRYPTEDINTERNALS"] = new[] { "Tables" };
            gl.Value["SCRIPT.INTERNALS"] = new[] { "Data" };
            sa.Set("DB.INSTANCENAME", "VALROVIO");
            // The login is made through the administrator configuration, because it does not exist
            // yet.
            InstallDatabase admin = new InstallDatabase(sa, null);
            admin.AddLogin(login, "Install.pw1", null);
            admin.AddServerRoleMember(login, "sysadmin");
        }

        /// <summary>The application's scripts as its resources hold them: Tables encrypted, Data plain.</summary>
        private ResourceManager Scripts(string data)
        {
            // One directory per login, so concurrent tests don't share a resource file.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "install-" + login)).FullName;
            byte[] key = (byte[])gl.Value["SCRIPT.KEY"];
            // The writer is disposed before the manager is created, so the .resources file is
            // complete when it is read.
            using (ResourceWriter writer = new ResourceWriter(Path.Combine(dir, "Scripts.resources")))
            {
                // Tables is encrypted with the configured key, which is also passed as the second
                // argument, and stored as Base64 text.
                writer.AddResource("Tables", Convert.ToBase64String(TripleDESEncryption.EncryptDataToByte(Tables, key, key)));
                writer.AddResource("Data", data);
            }
            // A file-based manager looks for "Scripts.resources" in the directory.
            return ResourceManager.CreateFileBasedResourceManager("Scripts", dir, null);
        }

        private static bool CanLogIn(string user, string password, string database = "master")
        {
            try
            {
                // Pooling is off, so each attempt is a new login checked against the current
                // password rather than a reused connection.
                using (SqlConnection connection = new SqlConnection(@"Server=127.0.0.1\VALROVIO;Pooling=false;Connect Timeout=5;Database=" + database + ";User ID=" + user + ";Pwd=" + password))
                    connection.Open();
                return true;
            }
            catch (SqlException)
            {
                // Only a SqlException counts as a refused login; any other exception fails the
                // test.
                return false;
            }
        }

        private string[] Customers()
        {
            // Connects with the application password (DB.PWD), not the install password, and reads
            // through the view the Tables script made.
            using (SqlConnection connection = new SqlConnection(@"Server=127.0.0.1\VALROVIO;Database=" + gl["DB.DATABASE"] + ";User ID=" + login + ";Pwd=Example.db1"))
            using (SqlCommand command = new SqlCommand("SELECT Name FROM CustomerNames ORDER BY Name", connection))
            {
                connection.Open();
                List<string> names = new List<string>();
                using (SqlDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                        names.Add(reader.GetString(0));
                return names.ToArray();
            }
        }

        /// <summary>The service's status (part 1) or its process id (part 2).</summary>
        private static string ServiceState(string service, int part = 1)
        {
            // Each line reads as name=state pid; splitting on '=' and ' ' gives, for example,
            // "X=Running 42" as X, Running, 42, so part 1 is the state and part 2 is the process
            // id. Single throws unless exactly one line starts with the name.
            return File.ReadAllLines(Environment.GetEnvironmentVariable("SERVICE_STATES")).Single(l => l.StartsWith(service + "=")).Split('=', ' ')[part];
        }

        [Fact]
        public void GenerateDatabaseLocksThePasswordCreatesTheDatabaseAndRunsTheScripts()
        {
            // The Data script inserts Grace before Ada in two batches.
            InstallDatabase installer = new InstallDatabase(gl, Scripts("INSERT INTO Customer (Name) VALUES ('Grace')\nGO\nINSERT INTO Customer (Name) VALUES ('Ada')\n"));
            installer.GenerateDatabase(AppPath);

            Assert.Equal("Running", ServiceState("MSSQL$VALROVIO"));
            // After GenerateDatabase the install password no longer works for the login.
            Assert.False(CanLogIn(login, "Install.pw1"));
            Assert.True(installer.DatabaseExists(gl["DB.DATABASE"]));
            // ORDER BY sorts Ada first, which shows that both batches of the Data script ran.
            Assert.Equal(new[] { "Ada", "Grace" }, Customers());
        }

        [Fact]
        public void SaKeepsThePasswordTheInstallerSetWhenTheServiceStartsAgain()
        {
            // an application installed as sa: GenerateDatabase locks sa with the application's password
            gl.Set("DB.USER", "sa");
            gl.Set("DB.INSTALLUSER", "sa");
            // sa installs with its current password, which GenerateDatabase then replaces with the
            // application's password.
            gl.Set("DB.INSTALLPWD", sa["DB.PWD"]);
            InstallDatabase installer = new InstallDatabase(gl, Scripts(""));
            installer.GenerateDatabase(AppPath);
            try
            {
                // the computer restarts: the service's process ends, and the installer starts the service again
                int pid = int.Parse(ServiceState("MSSQL$VALROVIO", 2));
                // Killing the process and waiting, up to ten seconds, for its /proc entry to go
                // makes a restart in which the server loads the password from its stored state.
                Process.GetProcessById(pid).Kill();
                SpinWait.SpinUntil(() => !Directory.Exists("/proc/" + pid), 10000);
                // Pooled connections to the killed server are dropped, so no later call reuses
                // one.
                SqlConnection.ClearAllPools();
                installer.StartService("MSSQL$VALROVIO");
                Assert.True(CanLogIn("sa", "Example.db1"));
            }
            finally
            {
                // Puts sa's old password back, so the administrator configuration keeps working
                // for the tests that follow.
                installer.ChangePassword("sa", "Example.db1", sa["DB.PWD"], login, "Install.pw1");
            }
        }

        [Fact]
        public void RemoveDatabaseDropsItAndGivesBackTheInstallPassword()
        {
            InstallDatabase installer = new InstallDatabase(gl, Scripts(""));
            installer.GenerateDatabase(AppPath);
            SqlConnection.ClearAllPools(); // the uninstaller is a process of its own
            // Removing the database also gives the login back its install password, as the checks
            // show.
            installer.RemoveDatabase(AppPath);

            Assert.False(installer.DatabaseExists(gl["DB.DATABASE"]));
            Assert.True(CanLogIn(login, "Install.pw1"));
        }

        [Fact]
        public void AFailingScriptFailsGenerateDatabaseAndRollBackRemovesTheDatabase()
        {
            InstallDatabase installer = new InstallDatabase(gl, Scripts("INSERT INTO NoSuchTable VALUES (1)"));
            List<string> messages = new List<string>();
            Exception failure;
            // Three message boxes are answered during the failing install and their texts recorded
            // in order.
            using (new Ui().Answer(DialogResult.OK, messages).Answer(DialogResult.OK, messages).Answer(DialogResult.OK, messages))
                failure = Record.Exception(() => installer.GenerateDatabase(AppPath));
            // the installer's own connections still use the database: the user retries, which disconnects them
            using (new Ui().Answer(DialogResult.Retry, messages))
                installer.RollBackDatabase(AppPath);

            Assert.Contains("Could not start the", failure.Message);
            Assert.Contains("NoSuchTable", messages[0]);
            // The second message's last line names the step that failed.
            Assert.Equal("Failed to execute internal. (ExecuteSql)", messages[1].Split('\n').Last());
            Assert.StartsWith("ATTENTION!! Could not delete the " + gl["DB.DATABASE"] + " database.", messages[3]);
            // The check runs through the administrator configuration, whose login is not tied to
            // the removed database.
            Assert.False(new InstallDatabase(sa, null).DatabaseExists(gl["DB.DATABASE"]));
            Assert.True(CanLogIn(login, "Install.pw1"));
        }

        [Fact]
        public void AfterAnUnfinishedInstallTheRefusedInstallPasswordIsKeptAndRollBackLeavesTheDatabase()
        {
            InstallDatabase installer = new InstallDatabase(gl, Scripts(""));
            // The login already has the application password, as after an install that did not
            // finish, so the install password is refused.
            installer.ChangePassword(login, "Install.pw1", "Example.db1", login, "Install.pw1");
            SqlConnection.ClearAllPools(); // the installer runs again, as a new process
            List<string> messages = new List<string>();
            using (new Ui().Answer(DialogResult.OK, messages).Answer(DialogResult.OK, messages).Answer(DialogResult.OK, messages))
                installer.GenerateDatabase(AppPath);
            // With the login refused, the database, which the checks show exists, is left in place
            // by the rollback.
            installer.RollBackDatabase(AppPath);

            Assert.Contains("Login failed", messages[0]);
            Assert.True(installer.DatabaseExists(gl["DB.DATABASE"]));
            // The login keeps the application password it had before.
            Assert.True(CanLogIn(login, "Example.db1"));
        }

        [Fact]
        public void LoginProceduresAddDenyGrantAndDropALogin()
        {
            InstallDatabase installer = new InstallDatabase(gl, Scripts(""));
            installer.GenerateDatabase(AppPath);
            // The third argument makes the new login's default database the one just created.
            installer.AddLogin("ExampleUser" + login, "User.pw1", gl["DB.DATABASE"]);
            installer.AddUserNotLogged("ExampleUser", "ExampleUser" + login);
            installer.AddRoleMemberNotLogged("ExampleUser", "db_owner");
            // The login reaches the database through the user and the db_owner role added above.
            Assert.True(CanLogIn("ExampleUser" + login, "User.pw1", gl["DB.DATABASE"]));

            installer.DenyLogin("ExampleUser" + login);
            Assert.False(CanLogIn("ExampleUser" + login, "User.pw1"));
            installer.GrantLogin("ExampleUser" + login);
            Assert.True(CanLogIn("ExampleUser" + login, "User.pw1"));
            installer.DropLogin("ExampleUser" + login);
            Assert.False(CanLogIn("ExampleUser" + login, "User.pw1"));
            // The SID is looked up on the server and the name of the login it belongs to is
            // returned.
            Assert.Equal(@"BUILTIN\Users", installer.GetLoginBySID("0x01020000000000052000000021020000"));
        }

        [Fact]
        public void StampDatabaseVersionAndCreateTrialKeyAreSavedInTheDatabaseSettings()
        {
            InstallDatabase installer = new InstallDatabase(gl, Scripts(""));
            installer.GenerateDatabase(AppPath);
            // Writes the configured DB.VERSION into the database settings, where the check below
            // reads it.
            installer.StampDatabaseVersion();
            installer.CreateTrialKey();

            DBAppSettings settings = new DBAppSettings("127.0.0.1", "VALROVIO", gl["DB.DATABASE"], login, "Example.db1");
            string key = settings.GetSetting("RegistrationKey", null);
            Assert.Equal("3.1.0", settings.GetSetting("DB.VERSION", null));
            // The trial key validates with the REGISTRATION.KEY value but not with
            // REGISTRATION.USERSKEY.
            Assert.True(new LicenseManager("", key, (byte[])gl.Value["REGISTRATION.KEY"]).ValidLicense());
            Assert.False(new LicenseManager("", key, (byte[])gl.Value["REGISTRATION.USERSKEY"]).ValidLicense());
        }
    }

    /// <summary>The firewall wizard, with the SQL Server instance registered as its setup does and netsh's stand-in.</summary>
    public class InstallServerFirewallTests
    {
        private readonly ExampleConfiguration gl = new ExampleConfiguration();

        /// <summary>
        /// The registry entries map the instance to its folder name and give it TCP port 1444,
        /// which the wizard shows and opens.
        /// </summary>
        public InstallServerFirewallTests()
        {
            gl.Set("DB.INSTANCENAME", "VALROVIO");
            using (RegistryKey names = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL"))
                names.SetValue("VALROVIO", "MSSQL15.VALROVIO");
            using (RegistryKey tcp = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server\MSSQL15.VALROVIO\MSSQLServer\SuperSocketNetLib\Tcp\IPAll"))
                tcp.SetValue("TcpPort", "1444");
        }

        private static WizardPage Page(frmServerFirewall form)
        {
            // Single throws unless exactly one wizard page is visible, so each lookup also checks
            // the wizard shows one page.
            return ConnectionTests.Find<Wizard>(form, "wizard1").Pages.Single(p => p.Visible);
        }

        private static void Press(frmServerFirewall form, string button)
        {
            ConnectionTests.Find<Button>(form, button).PerformClick();
        }

        /// <summary>From the welcome page through the choices of locations and firewall (radio indexes); the pages passed.</summary>
        private static List<string> Choose(frmServerFirewall form, int locations, int firewall)
        {
            List<string> pages = new List<string> { Page(form).Name };
            Press(form, "btnNext");
            pages.Add(Page(form).Name);
            ConnectionTests.Find<DevExpress.XtraEditors.RadioGroup>(form, "radioLocal").SelectedIndex = locations;
            Press(form, "btnNext");
            pages.Add(Page(form).Name);
            ConnectionTests.Find<DevExpress.XtraEditors.RadioGroup>(form, "radioGroupFirewallType").SelectedIndex = firewall;
            Press(form, "btnNext");
            pages.Add(Page(form).Name);
            return pages;
        }

        [Fact]
        public void EveryPathThroughTheWizardGoesForwardToFinishAndBackTheSameWay()
        {
            // Pages each firewall type index adds: 0 Open Manually, 1 Third Party, 2 none, 3 both.
            string[][] expected =
            {
                new[] { "wizardPageOpenManually" }, new[] { "wizardPageThirdParty" }, new string[0], new[] { "wizardPageOpenManually", "wizardPageThirdParty" }
            };
            // All eight combinations of two location and four firewall choices are walked.
            for (int locations = 0; locations < 2; locations++)
                for (int firewall = 0; firewall < 4; firewall++)
                    using (frmServerFirewall form = new frmServerFirewall(gl))
                    {
                        form.Show();
                        List<string> forward = Choose(form, locations, firewall);
                        // Next is pressed until the Finish page shows, and the pages passed are
                        // recorded.
                        while (forward.Last() != "wizardPageFinish")
                        {
                            Press(form, "btnNext");
                            forward.Add(Page(form).Name);
                        }
                        List<string> back = new List<string> { forward.Last() };
                        while (back.Last() != "wizardPage1")
                        {
                            Press(form, "btnBack");
                            back.Add(Page(form).Name);
                        }
                        // Reversed, the pages passed going back must match the forward path
                        // exactly.
                        back.Reverse();

                        // Location index 1 adds the Public IP page before Finish; with location 1
                        // and firewall 3 the path is page1, OneOrMultiple, FirewallType,
                        // OpenManually, ThirdParty, PublicIp, Finish.
                        Assert.Equal(new[] { "wizardPage1", "wizardOneOrMultiple", "wizardPageFirewallType" }
                            .Concat(expected[firewall]).Concat(locations == 1 ? new[] { "wizardPagePublicIp" } : new string[0])
                            .Concat(new[] { "wizardPageFinish" }), forward);
                        Assert.Equal(forward, back);
                    }
        }

        [Fact]
        public void NotSureTakesTheSafestRouteThroughOpeningThePorts()
        {
            using (frmServerFirewall form = new frmServerFirewall(gl))
            {
                form.Show();
                Press(form, "btnNext");
                Press(form, "btnNext");
                // a click on an item gives the radio group that item's value, as the suite's editor does
                DevExpress.XtraEditors.RadioGroup firewall = ConnectionTests.Find<DevExpress.XtraEditors.RadioGroup>(form, "radioGroupFirewallType");
                // Setting EditValue rather than SelectedIndex picks the fourth item the way a
                // click does.
                firewall.EditValue = firewall.Properties.Items[3].Value;
                Press(form, "btnNext");

                // The fourth choice leads to the Open Manually page first.
                Assert.Equal("wizardPageOpenManually", Page(form).Name);
            }
        }

        [Fact]
        public void OpenPortsSendsBothRulesToNetshAndShowsItsOutput()
        {
            using (frmServerFirewall form = new frmServerFirewall(gl))
            {
                form.Show();
                Choose(form, 0, 0);
                ConnectionTests.Find<DevExpress.XtraEditors.SimpleButton>(form, "cmdOpenFirewallPorts").PerformClick();
                string results = ConnectionTests.Find<DevExpress.XtraEditors.MemoEdit>(form, "txtResults").Text;

                string[] rules = File.ReadAllLines(Environment.GetEnvironmentVariable("NETSH_RULES"));
                // One UDP rule for port 1434 and one TCP rule for the port from the registry, each
                // named SQL plus its port.
                Assert.Contains(rules, r => r.StartsWith("name=SQL1434 dir=in action=allow protocol=UDP enable=yes localport=1434"));
                Assert.Contains(rules, r => r.StartsWith("name=SQL1444 dir=in action=allow protocol=TCP enable=yes localport=1444"));
                Assert.Contains("Opening TCP port '1444' Output:Ok.", results);
                Assert.EndsWith("ports (only those necessary for this application to run) successfully.", results);
            }
        }

        [Fact]
        public void TheAdministratorBoxStaysTickedSoNoAdministratorLoginIsAsked()
        {
            using (frmServerFirewall form = new frmServerFirewall(gl))
            {
                form.Show();
                Choose(form, 0, 0);

                // With the box ticked the user name box stays disabled.
                Assert.True(ConnectionTests.Find<DevExpress.XtraEditors.CheckEdit>(form, "checkLoggedInAsAdministrator").Checked);
                Assert.False(ConnectionTests.Find<DevExpress.XtraEditors.TextEdit>(form, "textUserName").Enabled);
            }
        }

        [Fact]
        public void PublicAddressPageShowsTheAddressAndThePort()
        {
            using (frmServerFirewall form = new frmServerFirewall(gl))
            {
                form.Show();

                // Location 1 with firewall choice 2 adds no firewall page, so Public IP is the
                // page shown.
                Assert.Equal("wizardPagePublicIp", Choose(form, 1, 2).Last());
                Assert.Equal("127.0.0.1", ConnectionTests.Find<DevExpress.XtraEditors.TextEdit>(form, "txtPublicIP").Text);
                // The port shown is the one written to the registry in the constructor.
                Assert.Equal("1444", ConnectionTests.Find<DevExpress.XtraEditors.TextEdit>(form, "txtTCPport").Text);
            }
        }
    }
}
