using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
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
        private readonly ExampleConfiguration gl = new ExampleConfiguration();

        #region helpers
        private string Connection(string database)
        {
            return gl.SqlConnection("127.0.0.1", "1433", 15, "", database) + ";Pooling=false";
        }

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

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Clicks later, from the form's message loop, so that the dialogs the click opens can be driven.</summary>
        private static void Click(Control form, Action click)
        {
            form.BeginInvoke(click);
        }
        #endregion

        #region frmUpgrade
        private OrderedDictionary Mappings(params string[] tables)
        {
            OrderedDictionary mappings = new OrderedDictionary();
            foreach (string table in tables)
                mappings.Add(table, new Hashtable { { "id", "id" }, { "name", "name" } });
            return mappings;
        }

        /// <summary>An old and a new database with table Customer (Ann, Bob in the old one, Zed in the new one) and a setting in the old one.</summary>
        private void OldAndNewDatabases(string oldDatabase, string newDatabase)
        {
            Sql("master", "CREATE DATABASE " + oldDatabase, "CREATE DATABASE " + newDatabase);
            Sql(oldDatabase, "CREATE TABLE Customer (id int IDENTITY(1,1) PRIMARY KEY, name nvarchar(50))",
                "INSERT INTO Customer (name) VALUES ('Ann')", "INSERT INTO Customer (name) VALUES ('Bob')",
                "CREATE TABLE Missing (id int IDENTITY(1,1) PRIMARY KEY, name nvarchar(50))");
            Sql(newDatabase, "CREATE TABLE Customer (id int IDENTITY(1,1) PRIMARY KEY, name nvarchar(50))",
                "INSERT INTO Customer (name) VALUES ('Zed')");
            new DBAppSettings(Connection(oldDatabase)).SaveSetting("Company", "Acme");
            gl.Set("APP.OLDNAME", "Old Example");
            gl.Set("APP.OLDTITLE", "Old Example");
            gl.Set("DB.OLDDATABASE", oldDatabase);
            gl.Set("DB.OLDINSTANCENAME", "");
            gl.Set("DB.OLDUSER", "sa");
            gl.Set("DB.OLDPWD", gl["DB.PWD"]);
            gl.Value["DB.OLDTIMEOUT"] = 15;
            gl.Value["DB.OLDENCRYPT"] = false;
            gl.Value["DB.OLDTRUSTSERVERCERTIFICATE"] = false;
            gl.Set("DB.DATABASE", newDatabase);
        }

        /// <summary>Runs the upgrade dialog from the old database on 127.0.0.1:1433 (Manual Connect, OK, Yes) and returns the messages shown after.</summary>
        private List<string> Upgrade(OrderedDictionary mappings)
        {
            List<string> messages = new List<string>();
            using (frmUpgrade form = new frmUpgrade(gl, "127.0.0.1", "1433", mappings, new List<string> { "Company" }))
            using (new Ui()
                .Answer(DialogResult.OK)    // the search for servers failed: this platform has no SQL Server enumerator
                .Answer(DialogResult.OK)    // so Easy Connect found no servers
                .On<frmUpgrade>(f => Click(f, () =>
                {
                    ConnectionTests.Find<XtraTabControl>(f, "xtraTabControl1").SelectedTabPage = ConnectionTests.Find<XtraTabPage>(f, "xtraTabManualConnect");
                    ConnectionTests.Find<SimpleButton>(f, "cmdOK").PerformClick();
                }), f => f.Cursor != Cursors.WaitCursor)
                .Answer(DialogResult.Yes)
                .Answer(DialogResult.OK, messages)
                .On<frmUpgrade>(f => f.Close()))
                form.ShowDialog();
            return messages;
        }

        [Fact]
        public void UpgradeCopiesTheMappedTablesAndSettingsFromTheOldDatabase()
        {
            OldAndNewDatabases("UpgradeOld", "UpgradeNew");
            List<string> messages = Upgrade(Mappings("Customer"));

            Assert.Equal("Successfully migrated data from Old Example.", messages.Single());
            Assert.Equal("1 Ann,2 Bob", Rows("UpgradeNew", "SELECT id, name FROM Customer ORDER BY id"));
            Assert.Equal("Acme", new DBAppSettings(Connection("UpgradeNew")).GetSetting("Company", null));
        }

        [Fact]
        public void UpgradeRollsEverythingBackWhenATableFails()
        {
            OldAndNewDatabases("UpgradeOld2", "UpgradeNew2");
            List<string> messages = Upgrade(Mappings("Customer", "Missing"));

            Assert.Equal("Failed to migrate table Missing.", messages.Single());
            Assert.Equal("1 Zed", Rows("UpgradeNew2", "SELECT id, name FROM Customer"));
            Assert.Null(new DBAppSettings(Connection("UpgradeNew2")).GetSetting("Company", null));
        }
        #endregion

        #region frmBackupRestore
        [Fact]
        public void RestoreBringsBackTheDataOfTheBackup()
        {
            string database = "BackupRestore", file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bak");
            Sql("master", "CREATE DATABASE " + database);
            Sql(database, "CREATE TABLE Item (name nvarchar(50))", "INSERT INTO Item (name) VALUES ('backed up')");
            gl.Set("DB.DATABASE", database);
            gl.ServerValue = "127.0.0.1";
            gl.PortValue = "1433";
            string backupStatus = null;
            List<string> messages = new List<string>();
            try
            {
                using (SqlConnection user = new SqlConnection(Connection(database)))    // someone using the database: the restore puts them out
                using (frmBackupRestore form = new frmBackupRestore(gl, "127.0.0.1", 1433, "Restore"))
                using (new Ui()
                    .On<frmBackupRestore>(f => Click(f, () =>
                    {
                        ConnectionTests.Find<XtraTabControl>(f, "xtraTabControl").SelectedTabPage = ConnectionTests.Find<XtraTabPage>(f, "xtraTabBackup");
                        ConnectionTests.Find<TextEdit>(f, "textEditBackupFile").Text = file;
                        ConnectionTests.Find<SimpleButton>(f, "buttonPerformBackup").PerformClick();
                        backupStatus = Field<BarStaticItem>(f, "barStatusPanel").Caption;
                        Sql(database, "UPDATE Item SET name = 'changed'");
                        ConnectionTests.Find<XtraTabControl>(f, "xtraTabControl").SelectedTabPage = ConnectionTests.Find<XtraTabPage>(f, "xtraTabRestore");
                        ConnectionTests.Find<TextEdit>(f, "textEditRestore").Text = file;
                        ConnectionTests.Find<SimpleButton>(f, "buttonRestore").PerformClick();
                    }))
                    .Answer(DialogResult.Yes, messages)     // the application will exit after the restore
                    .Answer(DialogResult.Yes, messages)     // overwrite the database?
                    .Answer(DialogResult.Yes, messages)     // disconnect the users?
                    .Answer(DialogResult.OK, messages))     // restored; the application closes
                {
                    user.Open();
                    form.ShowDialog();
                }
            }
            finally
            {
                SqlConnection.ClearAllPools();
                File.Delete(file);
            }

            Assert.Equal("Successfully backed up 'BackupRestore' database on '127.0.0.1' ....", backupStatus);
            Assert.Contains("connection(s) open to the database", messages[2]);
            Assert.Equal("Database was restored successfully.  The application will now close.", messages[3]);
            Assert.Equal("backed up", Rows(database, "SELECT name FROM Item"));
        }
        #endregion

        #region frmDiagnostics
        /// <summary>Opens the diagnostics window (answering the message that the platform found no servers), acts, and returns what the memo shows when ready.</summary>
        private string Diagnostics(Action<frmDiagnostics> act, Func<frmDiagnostics, bool> ready, Ui more = null)
        {
            string memo = null;
            using (frmDiagnostics form = new frmDiagnostics(gl))
            using (new Ui(120)
                .Answer(DialogResult.OK)    // could not populate the server dropdown
                .On<frmDiagnostics>(f => Click(f, () => act(f)))
                .On<frmDiagnostics>(f => { memo = Field<MemoEdit>(f, "memoDiagnostics").Text; f.Close(); }, ready))
                form.ShowDialog();
            return memo;
        }

        private static string Status(frmDiagnostics form)
        {
            return Field<BarStaticItem>(form, "barStatus").Caption;
        }

        [Fact]
        public void DiagnosticsReportShowsWhatThePlatformAnswered()
        {
            string report = Diagnostics(f => Field<BarButtonItem>(f, "barRunDiagnostics").PerformClick(), f => Status(f) != "Ready" && !Status(f).StartsWith("Running"));

            Assert.Contains("System Information", report);
            Assert.Contains("+ Win32_Process\r\n" + new NotImplementedException().Message, report);
            Assert.Contains("Event Viewer Information", report);
        }
        #endregion
    }
}
