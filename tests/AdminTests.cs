using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Valrovio.Framework.Configuration;
using Valrovio.VisualFramework.Example;
using Valrovio.VisualFramework.Forms;
using Xunit;

namespace Valrovio.VisualFramework.Tests
{
    /// <summary>Administration: upgrade from an old database, backup and restore, diagnostics.</summary>
    public class AdminTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test starts from its own
        /// configuration object before the helpers set its DB.* and server keys.
        /// </summary>
        private readonly ExampleConfiguration gl = new ExampleConfiguration();
        /// <summary>
        /// Filled in order by the Ui answers that take this list, so an index names one dialog; in
        /// BackupRestore, for example, index 2 is the disconnect question and index 3 the final
        /// result.
        /// </summary>
        private readonly List<string> messages = new List<string>();

        #region helpers
        private string Connection(string database)
        {
            // Pooling=false makes every disposed connection really close on the server, so a
            // test's own queries leave no sessions behind to block a later restore or to count as
            // users.
            return gl.SqlConnection("127.0.0.1", "1433", 15, "", database) + ";Pooling=false";
        }

        /// <summary>
        /// Runs each statement in order on one open connection, with no transaction. A failing
        /// statement throws and the ones after it never run.
        /// </summary>
        private void Sql(string database, params string[] statements)
        {
            using (SqlConnection connection = new SqlConnection(Connection(database)))
            {
                connection.Open();
                foreach (string sql in statements)
                    using (SqlCommand command = new SqlCommand(sql, connection))
                        command.ExecuteNonQuery();
            }
        }

        /// <summary>The rows of a query, each as its values joined by spaces, joined by commas.</summary>
        private string Rows(string database, string sql)
        {
            // Example: rows (1, Ann) and (2, Bob) give "1 Ann,2 Bob", and a query with no rows
            // gives the empty string, which the test of an untouched old database relies on.
            List<string> rows = new List<string>();
            using (SqlConnection connection = new SqlConnection(Connection(database)))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                using (SqlDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                        rows.Add(String.Join(" ", Enumerable.Range(0, reader.FieldCount).Select(i => Convert.ToString(reader[i]))));
            }
            return String.Join(",", rows);
        }

        /// <summary>A private field of the object (or of its base classes).</summary>
        private static T Field<T>(object o, string name)
        {
            // Walks from the runtime type up through BaseType until some class declares the field,
            // so a field inherited from a designer base form is found too.
            for (Type type = o.GetType(); ; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null)
                    return (T)field.GetValue(o);
            }
        }

        /// <summary>Clicks later, from the form's message loop, so that the dialogs the click opens can be driven.</summary>
        private static void Click(Control form, Action click)
        {
            // BeginInvoke only posts the action, so the Ui step returns at once and the action
            // runs later on the form's own thread. Unlike a click made inside the step itself, an
            // exception it throws does not fail the steps.
            form.BeginInvoke(click);
        }
        #endregion

        #region frmUpgrade
        private OrderedDictionary Mappings(params string[] tables)
        {
            // An OrderedDictionary keeps the tables in the order given, so Mappings("Customer",
            // "Missing") lists Missing last. Each table maps its id and name columns to columns of
            // the same name.
            OrderedDictionary mappings = new OrderedDictionary();
            foreach (string table in tables)
                mappings.Add(table, new Hashtable { { "id", "id" }, { "name", "name" } });
            return mappings;
        }

        /// <summary>An old and a new database with table Customer (Ann, Bob in the old one, Zed in the new one) and a setting in the old one.</summary>
        private void OldAndNewDatabases(string oldDatabase, string newDatabase)
        {
            // Both databases are created from master, because the test needs the catalogs to exist
            // before it can connect to them.
            Sql("master", "CREATE DATABASE " + oldDatabase, "CREATE DATABASE " + newDatabase);
            // Missing exists only in the old database, so a mapping that names it cannot be copied
            // into the new one; the rollback test depends on that.
            Sql(oldDatabase, "CREATE TABLE Customer (id int IDENTITY(1,1) PRIMARY KEY, name nvarchar(50))",
                "INSERT INTO Customer (name) VALUES ('Ann')", "INSERT INTO Customer (name) VALUES ('Bob')",
                "CREATE TABLE Missing (id int IDENTITY(1,1) PRIMARY KEY, name nvarchar(50))");
            // Zed is the only row in the new database, so a later "1 Zed" shows nothing was
            // copied, while "1 Ann,2 Bob" shows the old rows replaced it with their ids kept.
            Sql(newDatabase, "CREATE TABLE Customer (id int IDENTITY(1,1) PRIMARY KEY, name nvarchar(50))",
                "INSERT INTO Customer (name) VALUES ('Zed')");
            // Stores the Company setting in the old database; the Upgrade dialog is told to copy
            // that setting name.
            new DBAppSettings(Connection(oldDatabase)).SaveSetting("Company", "Acme");
            gl.Set("APP.OLDNAME", "Old Example");
            gl.Set("APP.OLDTITLE", "Old Example");
            // The DB.OLD* keys describe how to reach the old database: the same server and
            // credentials as the current one (the password is copied from DB.PWD) and an empty
            // instance name.
            gl.Set("DB.OLDDATABASE", oldDatabase);
            gl.Set("DB.OLDINSTANCENAME", "");
            gl.Set("DB.OLDUSER", "sa");
            gl.Set("DB.OLDPWD", gl["DB.PWD"]);
            // Keys that hold a number or a flag are set through Value instead of Set, which these
            // tests only give strings.
            gl.Value["DB.OLDTIMEOUT"] = 15;
            gl.Value["DB.OLDENCRYPT"] = false;
            gl.Value["DB.OLDTRUSTSERVERCERTIFICATE"] = false;
            // Set last so the upgrade writes into the new database and not the one the
            // configuration pointed at before.
            gl.Set("DB.DATABASE", newDatabase);
        }

        /// <summary>Runs the upgrade dialog from the old database on 127.0.0.1:1433 (Manual Connect, OK, Yes), keeping the message shown after.</summary>
        private void Upgrade(OrderedDictionary mappings)
        {
            // Passing only "Company" limits the settings copied to that one name.
            using (frmUpgrade form = new frmUpgrade(gl, "127.0.0.1", "1433", mappings, new List<string> { "Company" }))
            using (new Ui()
                .Answer(DialogResult.OK)    // the search for servers failed: this platform has no SQL Server enumerator
                .Answer(DialogResult.OK)    // so Easy Connect found no servers
                .On<frmUpgrade>(f => Click(f, () =>
                {
                    // Switching to the Manual Connect tab before pressing OK makes the dialog use
                    // the server and port passed to its constructor. The enclosing step waits
                    // until the form no longer shows the wait cursor, so it is idle before the
                    // click.
                    ConnectionTests.Find<XtraTabControl>(f, "xtraTabControl1").SelectedTabPage = ConnectionTests.Find<XtraTabPage>(f, "xtraTabManualConnect");
                    ConnectionTests.Find<SimpleButton>(f, "cmdOK").PerformClick();
                }), f => f.Cursor != Cursors.WaitCursor)
                .Answer(DialogResult.Yes)
                .Answer(DialogResult.OK, messages)
                .On<frmUpgrade>(f => f.Close()))
                form.ShowDialog();
        }

        /// <summary>
        /// The Ui script ends by closing the form after the final message, and only that final
        /// answer records its text, so messages holds exactly one entry.
        /// </summary>
        [Fact]
        public void UpgradeCopiesTheMappedTablesAndSettingsFromTheOldDatabase()
        {
            OldAndNewDatabases("UpgradeOld", "UpgradeNew");
            Upgrade(Mappings("Customer"));

            Assert.Equal("Successfully migrated data from Old Example.", messages.Single());
            // The new table was emptied of Zed and refilled from the old one with ids 1 and 2
            // kept.
            Assert.Equal("1 Ann,2 Bob", Rows("UpgradeNew", "SELECT id, name FROM Customer ORDER BY id"));
            Assert.Equal("Acme", new DBAppSettings(Connection("UpgradeNew")).GetSetting("Company", null));
        }

        [Fact]
        public void UpgradeTextsNameTheEarlierAndThisApplication()
        {
            // The form is only constructed and never shown, so the asserts read the texts it sets
            // when it is built from the name arguments given here.
            using (frmUpgrade form = new frmUpgrade(gl, "127.0.0.1", "1433", Mappings("Customer"), "Legacy", "Legacy", "LegacyData", 15, "", "sa", "", false, false, new List<string>()))
            {
                Assert.Equal("Connect to Existing Legacy Server", form.Text);
                Assert.Contains("the Legacy server", ConnectionTests.Find<LabelControl>(form, "labelEasyConnectDescription").Text);
                Assert.Contains("the Legacy server", ConnectionTests.Find<LabelControl>(form, "labelManualConnectDescription").Text);
                // Both info labels must carry the same text, which begins with the sentence
                // checked on the next assert.
                Assert.Equal(ConnectionTests.Find<LabelControl>(form, "labelInfo").Text, ConnectionTests.Find<LabelControl>(form, "labelInfo2").Text);
                Assert.StartsWith("The data of Legacy will be copied into the Example database.", ConnectionTests.Find<LabelControl>(form, "labelInfo").Text);
            }
        }

        /// <summary>
        /// Customer copies without trouble, but Missing has no table in the new database. The
        /// asserts show the whole upgrade is undone, not just the failing table.
        /// </summary>
        [Fact]
        public void UpgradeRollsEverythingBackWhenATableFails()
        {
            OldAndNewDatabases("UpgradeOld2", "UpgradeNew2");
            Upgrade(Mappings("Customer", "Missing"));

            Assert.Equal("Failed to migrate table Missing.", messages.Single());
            // Zed alone with id 1 means the Customer rows copied before the failure were rolled
            // back too.
            Assert.Equal("1 Zed", Rows("UpgradeNew2", "SELECT id, name FROM Customer"));
            // A null setting means Company was not written either, so settings share the rollback
            // with the tables.
            Assert.Null(new DBAppSettings(Connection("UpgradeNew2")).GetSetting("Company", null));
        }

        [Fact]
        public void UpgradeLeavesAnOldDatabaseWithoutSettingsAsItIs()
        {
            OldAndNewDatabases("UpgradeOld3", "UpgradeNew3");
            // With its AppSettings table gone, the old database has no settings to copy.
            Sql("UpgradeOld3", "DROP TABLE AppSettings");
            Upgrade(Mappings("Customer"));

            Assert.Equal("Successfully migrated data from Old Example.", messages.Single());
            // The query returning no rows proves the upgrade did not create an AppSettings table
            // in the old database.
            Assert.Equal("", Rows("UpgradeOld3", "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AppSettings'"));
        }

        [Fact]
        public void UpgradeStopsWithItsStatusWhenTheNewDatabaseCannotBeOpened()
        {
            OldAndNewDatabases("UpgradeOld4", "UpgradeNew4");
            // Overrides the new database name that OldAndNewDatabases set, pointing it at a
            // catalog that was never created.
            gl.Set("DB.DATABASE", "UpgradeMissing");
            string status = null;
            // Unlike Upgrade, no answer records a message here; the failure is read from the
            // status bar instead.
            using (frmUpgrade form = new frmUpgrade(gl, "127.0.0.1", "1433", Mappings("Customer"), new List<string> { "Company" }))
            using (new Ui()
                .Answer(DialogResult.OK)
                .Answer(DialogResult.OK)
                .On<frmUpgrade>(f =>    // clicked from the step itself, so that an exception of the click fails the steps
                {
                    ConnectionTests.Find<XtraTabControl>(f, "xtraTabControl1").SelectedTabPage = ConnectionTests.Find<XtraTabPage>(f, "xtraTabManualConnect");
                    ConnectionTests.Find<SimpleButton>(f, "cmdOK").PerformClick();
                }, f => f.Cursor != Cursors.WaitCursor)
                .Answer(DialogResult.Yes)
                .On<frmUpgrade>(f => { status = Field<BarStaticItem>(f, "barStatusPanel").Caption; f.Close(); },
                    f => Field<BarStaticItem>(f, "barStatusPanel").Caption.StartsWith("Failed")))
                form.ShowDialog();

            Assert.Equal("Failed to connect to local server.", status);
        }
        #endregion

        #region frmBackupRestore
        /// <summary>
        /// A database with one row (Item: 'kept') that the configuration points at, with someone using it; opens the Backup
        /// and Restore window on it, acts, restores the file (answering Yes to exit, overwrite and disconnect) and keeps the messages.
        /// </summary>
        private void BackupRestore(string database, string file, Action<frmBackupRestore> act)
        {
            // A fresh database per test, with one row set to kept, so each restore assertion reads
            // back a known value.
            Sql("master", "CREATE DATABASE " + database);
            Sql(database, "CREATE TABLE Item (name nvarchar(50))", "INSERT INTO Item (name) VALUES ('kept')");
            gl.Set("DB.DATABASE", database);
            // The window also reads the server and port from the configuration, so both are set to
            // match the constructor arguments.
            gl.ServerValue = "127.0.0.1";
            gl.PortValue = "1433";
            try
            {
                // This connection is opened before the dialog is shown and stays open through the
                // restore. It is the other user that makes the disconnect question appear
                // (messages[2]).
                using (SqlConnection user = new SqlConnection(Connection(database)))
                using (frmBackupRestore form = new frmBackupRestore(gl, "127.0.0.1", 1433, "Restore"))
                using (new Ui()
                    .On<frmBackupRestore>(f => Click(f, () =>
                    {
                        // act runs first, in the same posted action, so a backup it takes exists
                        // before the restore tab reads the file name.
                        act(f);
                        ConnectionTests.Find<XtraTabControl>(f, "xtraTabControl").SelectedTabPage = ConnectionTests.Find<XtraTabPage>(f, "xtraTabRestore");
                        ConnectionTests.Find<TextEdit>(f, "textEditRestore").Text = file;
                        ConnectionTests.Find<SimpleButton>(f, "buttonRestore").PerformClick();
                    }))
                    .Answer(DialogResult.Yes, messages)     // the application will exit after the restore
                    .Answer(DialogResult.Yes, messages)     // overwrite the database?
                    .Answer(DialogResult.Yes, messages)     // disconnect the users?
                    .Answer(DialogResult.OK, messages)      // restored (the application closes), or failed
                    .On<frmBackupRestore>(f => f.Close()))    // after a failed restore
                {
                    user.Open();
                    form.ShowDialog();
                }
                Application.DoEvents();    // takes the quit message of Application.Exit, which would end the next dialog's loop
            }
            finally
            {
                SqlConnection.ClearAllPools();    // the restore ended the pooled connections
                // Runs even when the test fails, so each run's temporary backup file is removed.
                File.Delete(file);
            }
        }

        [Fact]
        public void RestoreBringsBackTheDataOfTheBackup()
        {
            // A GUID file name keeps runs from overwriting each other's backups in the temp
            // folder.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bak"), backupStatus = null;
            BackupRestore("BackupRestore", file, f =>
            {
                ConnectionTests.Find<XtraTabControl>(f, "xtraTabControl").SelectedTabPage = ConnectionTests.Find<XtraTabPage>(f, "xtraTabBackup");
                ConnectionTests.Find<TextEdit>(f, "textEditBackupFile").Text = file;
                ConnectionTests.Find<SimpleButton>(f, "buttonPerformBackup").PerformClick();
                // The caption is read straight after the click, so the assert expects the backup
                // to have finished within it.
                backupStatus = Field<BarStaticItem>(f, "barStatusPanel").Caption;
                // Changed after the backup, so reading kept afterwards can only come from the
                // restore.
                Sql("BackupRestore", "UPDATE Item SET name = 'changed'");
            });

            Assert.Equal("Successfully backed up 'BackupRestore' database on '127.0.0.1' ....", backupStatus);
            // messages[0] and [1] are the exit and overwrite questions; [2] is the disconnect
            // question, raised by the open user connection.
            Assert.Contains("connection(s) open to the database", messages[2]);
            Assert.Equal("Database was restored successfully.  The application will now close.", messages[3]);
            Assert.Equal("kept", Rows("BackupRestore", "SELECT name FROM Item"));
        }

        [Fact]
        public void RestoreFromAFileThatIsNoBackupPutsTheDatabaseBackOnline()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bak");
            // A text file with the .bak name, so the restore is attempted and then fails on its
            // content.
            File.WriteAllText(file, "not a backup");
            BackupRestore("RestoreFails", file, f => { });

            // On this path the fourth answered message is the failure, after which the last Ui
            // step closes the window.
            Assert.Equal("Unable to perform restore. Placing database back online.", messages[3]);
            // Reading the row at all shows the database is online again and its data untouched.
            Assert.Equal("kept", Rows("RestoreFails", "SELECT name FROM Item"));
        }

        [Fact]
        public void BackupRestoreOpenedBeforeTheApplicationConnectsSaysItCannotConnect()
        {
            // Built without a server and port, so the window has nothing to connect to and reports
            // that in the single message before being closed.
            using (frmBackupRestore form = new frmBackupRestore(gl, "Restore"))
            using (new Ui().Answer(DialogResult.OK, messages).On<frmBackupRestore>(f => f.Close()))
                form.ShowDialog();

            Assert.StartsWith("Could not connect to Server.", messages.Single());
        }
        #endregion

        #region frmDiagnostics
        /// <summary>Opens the diagnostics window, acts on it (from its message loop, then closes it) while the Ui steps after drive what it opens.</summary>
        private void Diagnostics(Action<frmDiagnostics> act, Func<Ui, Ui> more = null)
        {
            // The diagnostics window fills its server list on opening, and that fails here, so the
            // first answer always records that failure as messages[0].
            using (frmDiagnostics form = new frmDiagnostics(gl))
            {
                Ui ui = new Ui()
                    .Answer(DialogResult.OK, messages)  // the server list: this platform has no SQL Server enumerator
                    .On<frmDiagnostics>(f => Click(f, () => { act(f); f.Close(); }));
                // more appends steps after the acting one; because act runs through Click, a
                // dialog that act opens is answered by those appended steps.
                using (more == null ? ui : more(ui))
                    form.ShowDialog();
            }
        }

        private static MemoEdit Memo(frmDiagnostics form)
        {
            // The memo holds the report text; Field is used because it is a private member of the
            // form.
            return Field<MemoEdit>(form, "memoDiagnostics");
        }

        private static void Press(frmDiagnostics form, string item)
        {
            // Bar items are components and not controls, so Find cannot reach them, and a private
            // field lookup is used instead.
            Field<BarItem>(form, item).PerformClick();
        }

        [Fact]
        public void DiagnosticsReportShowsWhatThePlatformAnswered()
        {
            string report = null, status = null;
            Diagnostics(f => { Press(f, "barRunDiagnostics"); report = Memo(f).Text; status = Field<BarStaticItem>(f, "barStatus").Caption; });

            // Only the server list error was recorded, so running the diagnostics added no message
            // box.
            Assert.Equal("Could not populate the server dropdown.", messages.Single());
            Assert.Equal("Ready.", status);
            // Calls this platform does not implement throw NotImplementedException, and the report
            // includes that exception's default message in the sections checked below.
            string notImplemented = new NotImplementedException().Message;
            Assert.Contains("Computer:", report);
            // Expects the first DNS address of the first network interface, each followed by a
            // space and CRLF.
            Assert.Contains("|DNS Addresses: \r\n" + NetworkInterface.GetAllNetworkInterfaces().First().GetIPProperties().DnsAddresses.First() + " \r\n", report);
            // The section header is followed by a rule of 80 '=' characters and then the exception
            // message.
            Assert.Contains("Server Versions" + Environment.NewLine + "".PadRight(80, '=') + Environment.NewLine + notImplemented, report);
            Assert.Contains("+ Win32_Process\r\n" + notImplemented, report);
            Assert.Contains("Event Viewer Information", report);
        }

        private static string ConnectToPort(frmDiagnostics form, string port)
        {
            // Server and port are set on the bar editors before the button is pressed, and the
            // returned memo text is the result for that port.
            Field<BarEditItem>(form, "barEditItemServers").EditValue = "127.0.0.1";
            Field<BarEditItem>(form, "barEditItemPort").EditValue = port;
            Press(form, "barButtonItemConnectToPort");
            return Memo(form).Text;
        }

        [Fact]
        public void ConnectToPortTellsAnOpenPortWithItsDatabaseFromAClosedPort()
        {
            // The database must exist so that the database step after a successful port check also
            // succeeds.
            Sql("master", "CREATE DATABASE Diagnostics");
            gl.Set("DB.DATABASE", "Diagnostics");
            string open = null, closed = null;
            // Port 1 has no listener, so the second call shows the failure text; both results are
            // taken within one window.
            Diagnostics(f => { open = ConnectToPort(f, "1433"); closed = ConnectToPort(f, "1"); });

            Assert.Contains("Connection to remote port [1433]: Successful.\r\n|Connection to remote database [Diagnostics]: Successful.", open);
            Assert.Contains("Connection to remote port [1]: Failed\r\n", closed);
            Assert.Contains("This may be caused by the service being stopped", closed);
        }

        [Fact]
        public void ResolveHostToIPReplacesTheNameOrSaysItCannot()
        {
            string resolved = null;
            Diagnostics(f =>
            {
                BarEditItem server = Field<BarEditItem>(f, "barEditItemServers");
                DevExpress.XtraEditors.Repository.RepositoryItemComboBox servers = Field<DevExpress.XtraEditors.Repository.RepositoryItemComboBox>(f, "repositoryItemComboBoxServers");
                server.EditValue = "localhost";
                // Buttons[1] is the combo's second button. Raising its click resolves the typed
                // name and puts the address into the editor, turning localhost into 127.0.0.1.
                servers.RaiseButtonClick(servers.Buttons[1]);
                resolved = (string)server.EditValue;
                // The .invalid top-level domain is reserved and never resolves, so this triggers
                // the error answered by the appended step.
                server.EditValue = "no-such-host.invalid";
                servers.RaiseButtonClick(servers.Buttons[1]);
            }, ui => ui.Answer(DialogResult.OK, messages));

            Assert.Equal("127.0.0.1", resolved);
            Assert.Equal("Could not resolve host name.", messages.Last());
        }

        [Fact]
        public void SaveWritesTheReportToTheChosenFile()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            Diagnostics(f => { Memo(f).Text = "Diagnostics report"; Press(f, "barButtonItemSaveLog"); },
                ui => ui.On<Form>(d =>
                {
                    // Ui.Open finds the diagnostics window that is still open beneath the file
                    // dialog, to take the SaveFileDialog component it owns.
                    SaveFileDialog dialog = Field<SaveFileDialog>(Ui.Open<frmDiagnostics>(), "saveFileDialog1");
                    // The name box and save button are private fields of the managed file dialog's
                    // form; the step waits for Ui.FileDialogReady before filling them.
                    Field<ComboBox>(dialog, "fileNameComboBox").Text = file;
                    Field<Button>(dialog, "openSaveButton").PerformClick();
                }, Ui.FileDialogReady));
            try
            {
                Assert.Equal("Diagnostics report", File.ReadAllText(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void SubmitSendsTheReportToTheMaker()
        {
            // A GUID in the report lets the test pick its own upload out of every file in the
            // uploads folder.
            string report = "Diagnostics report " + Guid.NewGuid(), status = null;
            Diagnostics(f => { Memo(f).Text = report; Press(f, "barSubmit"); status = Field<BarStaticItem>(f, "barStatus").Caption; },
                ui => ui.Answer(DialogResult.OK, messages));

            // The answered confirmation asks before sending, and it is the last recorded message
            // because the server list error came first.
            Assert.StartsWith("You are about to submit", messages.Last());
            // The status reports the number of characters sent, which equals the length of the
            // memo text.
            Assert.Equal("Diagnostics submitted successfully. " + report.Length + " sent.", status);
            // tests/run gives the web stand-in the data folder next to the SQL Server stand-in's
            string uploads = Path.Combine(Path.GetDirectoryName(Environment.GetEnvironmentVariable("VALROVIO_SQL_DATA")), "web", "diagnostics");
            // Single fails if no stored file, or more than one, contains this run's report.
            string stored = Directory.GetFiles(uploads).Select(File.ReadAllText).Single(t => t.Contains(report));
            // Uploads begin with header lines naming the application log and this machine,
            // separated by LF, and end with a blank line and the report.
            Assert.StartsWith("ApplicationLog: Example\nComputerName: " + Environment.MachineName + "\n", stored);
            Assert.EndsWith("\n\n" + report, stored);
        }
        #endregion
    }
}
