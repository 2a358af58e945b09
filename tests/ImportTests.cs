/*
 * Drives the import form, the expression builder and the calendar import form end to end, then
 * checks what reaches their grids, their message boxes and the database. Each test writes its
 * input file into its own temporary directory, which Dispose deletes afterwards. Tests that store
 * rows first create a table in the ImportTests database through Connect and Table, then read it
 * back with Sql. Any click that opens a modal window is posted with Later, so the step that made
 * it returns before the window blocks. Controls are reached by their names through Item, Data, Row
 * and Find.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.UI;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using Valrovio.VisualFramework.Example;
using Valrovio.VisualFramework.Forms;
using Xunit;
using static Valrovio.VisualFramework.Tests.ConnectionTests;

namespace Valrovio.VisualFramework.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets a fresh configuration and
    /// temporary directory, and Dispose runs once that test ends.
    /// </summary>
    public class ImportTests : IDisposable
    {
        /// <summary>
        /// Every form under test and every SQL helper reads this configuration, and Connect changes
        /// its database setting and its connection string.
        /// </summary>
        private readonly ExampleConfiguration gl = new ExampleConfiguration();
        /// <summary>
        /// Created when the instance is built; the GUID in "N" format (32 hex digits, no dashes)
        /// keeps the files of concurrent or repeated runs apart.
        /// </summary>
        private readonly string m_dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "import-tests-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            // The recursive delete also removes every file that Write put in the directory.
            Directory.Delete(m_dir, true);
        }

        /// <summary>
        /// Returns the full path, which the file dialog step types in as it is.
        /// </summary>
        private string Write(string name, string text)
        {
            string path = Path.Combine(m_dir, name);
            // Overwrites any file of the same name, so a test can rewrite its input.
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>Makes the table in the SQL Server stand-in's ImportTests database and returns its schema, as an application hands it in.</summary>
        private Hashtable Table(string name, string columns)
        {
            // Connect must come first so that CREATE TABLE and the schema read both run against
            // the ImportTests database.
            Connect();
            Sql("CREATE TABLE " + name + " (" + columns + ")");
            // FillSchema with SchemaType.Source reads the column types, nullability, identity and
            // key from the server without fetching rows, so the import form sees what the live
            // table declares, for example Id as an auto-increment column.
            DataTable schema = new DataTable(name);
            using (SqlConnection conn = new SqlConnection(gl.ConnectionStringValue))
                new SqlDataAdapter("SELECT * FROM " + name, conn).FillSchema(schema, SchemaType.Source);
            // The table name maps to its schema, which is the shape the frmImport constructor
            // takes here and in the tests that build a schema by hand.
            return new Hashtable { { name, schema } };
        }

        private void Connect()
        {
            // Connects to master, because the ImportTests database may not exist yet.
            using (SqlConnection master = new SqlConnection(gl.SqlConnection("127.0.0.1", "", 15, "", "master")))
            {
                master.Open();
                // CREATE DATABASE throws a SqlException once the database exists, and the empty
                // catch lets every later call reuse it.
                try { new SqlCommand("CREATE DATABASE ImportTests", master).ExecuteNonQuery(); } catch (SqlException) { }
            }
            // The database setting changes before the connection string is rebuilt from the
            // configuration on the next line.
            gl.Set("DB.DATABASE", "ImportTests");
            gl.ConnectionStringValue = gl.SqlConnection("127.0.0.1");
        }

        private DataTable Sql(string sql)
        {
            // Fill opens and closes the connection itself; a statement with no result set, such as
            // CREATE TABLE, leaves the table empty.
            DataTable result = new DataTable();
            using (SqlConnection conn = new SqlConnection(gl.ConnectionStringValue))
                new SqlDataAdapter(sql, conn).Fill(result);
            return result;
        }

        private static T Item<T>(DevExpress.XtraBars.Ribbon.RibbonForm form, string name) where T : BarItem
        {
            // Single throws when no ribbon item, or more than one, has the name, so a renamed item
            // fails the test at this lookup.
            return form.Ribbon.Items.OfType<T>().Single(i => i.Name == name);
        }

        private static DataTable Data(Control form, string grid)
        {
            // A grid with no data source gives null, which the step predicates use as "not loaded
            // yet"; any other kind of source fails the cast.
            return (DataTable)Find<GridControl>(form, grid).DataSource;
        }

        /// <summary>Runs an action from the form's message loop, so that a modal window it opens leaves the steps free to act.</summary>
        private static void Later(Control form, Action action)
        {
            // BeginInvoke queues the action and returns at once, so the step ends while the click
            // it posted is still pending on the form's thread.
            form.BeginInvoke(action);
        }

        /// <summary>Opens the file through the file dialog (Open File...), then turns on "First Line Is Header" and/or turns off the text qualifier.</summary>
        private static Ui Open(Ui ui, string path, bool header, bool qualifier = true)
        {
            // Three steps run in turn: the Open File click is posted, the file dialog gets the
            // path, then the import form applies the options once the preview grid has a table.
            return ui
                .On<frmImport>(f => Later(f, Item<BarButtonItem>(f, "barImportFile").PerformClick))
                .On<Form>(d =>
                {
                    // The dialog's file name box is the one plain ComboBox with the DropDown
                    // style; the path is typed there and the Open button clicked.
                    d.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    d.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                }, Ui.FileDialogReady)
                .On<frmImport>(f =>
                {
                    // A null text qualifier makes quote characters ordinary text.
                    if (!qualifier)
                        Item<BarEditItem>(f, "barImportTextQualifier").EditValue = null;
                    // With a header the header click is the only click; without a header but with
                    // the qualifier cleared, Apply Parameters is clicked instead; with both
                    // defaults nothing more is clicked.
                    if (header)
                        Item<BarCheckItem>(f, "barFirstLineHeader").PerformClick();
                    else if (!qualifier)
                        Item<BarButtonItem>(f, "barApplyParameters").PerformClick();
                }, f => Data(f, "gridControlImportPreview") != null);
        }

        private static EditorRow Row(frmImport form, string field)
        {
            // The mapping grid has one row per target column, found by the column's field name.
            return (EditorRow)Find<VGridControl>(form, "vGridControlTargetTable").GetRowByFieldName(field);
        }

        private static void Map(frmImport form, string field, string value)
        {
            // Record index 0 is the grid's one value column; the tests put a file column name, a
            // fixed text or an expression starting with "=" into it.
            Find<VGridControl>(form, "vGridControlTargetTable").SetCellValue(Row(form, field), 0, value);
        }

        [Theory]
        [InlineData("goods.csv", "Name,Qty,Price\n\"Apple, red\",3,1.5\nPear,4,2\nPlum,5,2.5,9\n", true, true, "Name Qty Price", "Apple, red", 4)]
        [InlineData("goods.tab", "Apple\t3\t1.5\nPear\t4\nPlum\t5\t2.5\n", false, false, "Column1 Column2 Column3", "Apple", 2)]
        [InlineData("goods.txt", "Name|Qty|Price\nApple|3|1.5\nPear|4|2|9\nPlum|5|2.5\n", true, false, "Name Qty Price", "Apple", 3)]
        public void PreviewShowsTheRowsAndListsTheBadLine(string name, string text, bool header, bool qualifier, string columns, string first, int badLine)
        {
            string path = Write(name, text);
            DataTable preview = null, errors = null;
            using (Open(new Ui(), path, header, qualifier)
                .On<frmImport>(f => { preview = Data(f, "gridControlImportPreview"); errors = Data(f, "gridImportFileErrors"); f.Close(); }))
                new frmImport(gl, new Hashtable()).ShowDialog();

            // The preview's columns come from the header line or, without one, are numbered.
            Assert.Equal(columns, string.Join(" ", preview.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
            Assert.Equal(2, preview.Rows.Count);
            Assert.Equal(first, preview.Rows[0][0]);
            // The single parse error gives its line number counted from the first line of the
            // file, header included.
            Assert.Equal(badLine.ToString(), errors.Rows.Cast<DataRow>().Single()["Line Number"].ToString());
        }

        [Fact]
        public void TestPassRollsBackAndImportCommitsTheMappedRowsListingTheRowThatCannotConvert()
        {
            // The table has required, optional and identity columns; Label and Source have no
            // column in the file.
            Hashtable tables = Table("Goods", "Id int IDENTITY(1,1) PRIMARY KEY, Name nvarchar(50) NOT NULL, Qty int NOT NULL, Price decimal(10,2) NULL, Label nvarchar(100) NULL, Source nvarchar(20) NULL, Sold datetime NULL");
            // Pear's Qty is "x", so one of three rows cannot become an int, and the Sold dates of
            // Apple and Plum fall on either side of the cutoff queried later.
            string path = Write("goods.csv", "Name,Qty,Price,Sold\nApple,3,1.5,2024-05-01\nPear,x,2,2024-05-02\nPlum,5,2.5,2024-04-01\n");
            List<string> messages = new List<string>();
            // Starts at -1, so a step that never runs cannot pass the check that expects 0.
            int afterTestPass = -1;
            DataTable testPassErrors = null, errors = null;
            using (Open(new Ui(), path, true)
                .On<frmImport>(f =>
                {
                    // Picks the first table in the list, Goods, which fills the mapping grid with
                    // its columns.
                    Item<BarListItem>(f, "barImportTables").PerformListItemClick(0);
                    Map(f, "Name", "Name");
                    Map(f, "Qty", "Qty");
                    Map(f, "Price", "Price");
                    // A value that names no file column is stored as it stands, as the Source
                    // results show.
                    Map(f, "Source", @"C:\in");
                    Map(f, "Sold", "Sold");
                    VGridControl grid = Find<VGridControl>(f, "vGridControlTargetTable");
                    // The Label row is focused before its second editor button (index 1) is
                    // raised, and that click is posted because it opens the modal expression
                    // builder.
                    grid.FocusedRow = Row(f, "Label");
                    RepositoryItemComboBox fields = (RepositoryItemComboBox)Row(f, "Label").Properties.RowEdit;
                    Later(f, () => fields.RaiseButtonClick(fields.Buttons[1]));
                })
                .On<frmImportExpression>(x =>
                {
                    // Adding Name and then Qty builds the expression whose result stores "Apple 3"
                    // in Label.
                    ListBoxControl list = Find<ListBoxControl>(x, "listImportFields");
                    list.SelectedItem = "Name";
                    Find<SimpleButton>(x, "cmdAdd").PerformClick();
                    list.SelectedItem = "Qty";
                    Find<SimpleButton>(x, "cmdAdd").PerformClick();
                    Item<BarButtonItem>(x, "barApply").PerformClick();
                })
                .On<frmImport>(f => Later(f, Item<BarButtonItem>(f, "barPerformTestPass").PerformClick), f => Row(f, "Label").Properties.Value != null)
                .Answer(DialogResult.OK, messages)
                .On<frmImport>(f =>
                {
                    // Read between the test pass and the import: zero rows here shows that the
                    // test pass leaves nothing in the table.
                    afterTestPass = Sql("SELECT * FROM Goods").Rows.Count;
                    testPassErrors = Data(f, "gridControlErrors");
                    // The errors grid from the test pass is kept, so the last step can wait for
                    // Process to replace it.
                    Later(f, Item<BarButtonItem>(f, "barProcess").PerformClick);
                }, f => Data(f, "gridControlErrors") != null)
                .Answer(DialogResult.OK, messages)
                .On<frmImport>(f => { errors = Data(f, "gridControlErrors"); f.Close(); }, f => Data(f, "gridControlErrors") != testPassErrors))
                new frmImport(gl, tables).ShowDialog();

            Assert.Equal(0, afterTestPass);
            // The first message is the test pass summary: Apple and Plum convert, and Pear fails.
            Assert.Contains("Successful row count: 2\nFailed row count: 1", messages[0]);
            Assert.StartsWith("Import To Database completed", messages[1]);
            // Only Apple and Plum are stored, each with the fixed Source text and a Label built
            // from Name and Qty; Price reads back with the column's two decimal places.
            Assert.Equal(new[] { @"Apple 3 1.50 Apple 3 C:\in", @"Plum 5 2.50 Plum 5 C:\in" },
                Sql("SELECT Name, Qty, Price, Label, Source FROM Goods ORDER BY Name").Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
            // Only Apple's date is on or after the cutoff, which shows that Sold was stored as a
            // date rather than as text.
            Assert.Equal(new object[] { "Apple", new DateTime(2024, 5, 1) }, Sql("SELECT Name, Sold FROM Goods WHERE Sold >= '2024-04-30'").Rows.Cast<DataRow>().Single().ItemArray);
            DataRow error = errors.Rows.Cast<DataRow>().Single();
            // The conversion error gives Pear as data row 2, with the column, its caption, the
            // type name and the value that failed.
            Assert.Equal(new object[] { "2", "Qty", "Qty", "INT32", "x" }, error.ItemArray.Take(5));
        }

        [Fact]
        public void MappingGridGroupsTheTargetColumnsByWhatTheyNeed()
        {
            // One column of each kind: identity, required and unique, required, required with a
            // default, optional with a list, and optional.
            DataTable schema = new DataTable("Stock");
            schema.Columns.Add(new DataColumn("Id", typeof(int)) { AutoIncrement = true, AllowDBNull = false, Unique = true });
            schema.Columns.Add(new DataColumn("Code", typeof(string)) { AllowDBNull = false, Unique = true });
            schema.Columns.Add(new DataColumn("Name", typeof(string)) { AllowDBNull = false });
            schema.Columns.Add(new DataColumn("Status", typeof(string)) { AllowDBNull = false });
            schema.Columns.Add(new DataColumn("Kind", typeof(string)));
            schema.Columns.Add(new DataColumn("Note", typeof(string)));
            using (frmImport form = new frmImport(gl, new Hashtable { { "Stock", schema } }))
            {
                // The defaults and the string lists are given before the table is chosen, and the
                // checks below show them applied to the grid.
                form.AddColumnDefaultValues(new Dictionary<string, string> { { "Status", "New" } });
                form.AddStringListColumns(new Dictionary<string, List<string>> { { "Kind", new List<string> { "tool", "part" } } });
                form.Show();
                Item<BarListItem>(form, "barImportTables").PerformListItemClick(0);

                VGridControl grid = Find<VGridControl>(form, "vGridControlTargetTable");
                // Each top-level row is a category whose children are its columns; Id, an
                // auto-increment column, appears in none of them, and the optional Kind and Note
                // share the last category.
                Assert.Equal(new[] { "Code", "Name", "Status", "Kind Note" },
                    grid.Rows.Cast<BaseRow>().Select(c => string.Join(" ", c.ChildRows.Cast<BaseRow>().Select(r => r.Properties.FieldName))));
                Assert.Equal("New", Row(form, "Status").Properties.Value);
                // The list was given as tool, part and shows sorted, part before tool.
                Assert.Equal(new object[] { "part", "tool" }, ((RepositoryItemComboBox)Row(form, "Kind").Properties.RowEdit).Items);
            }
        }

        [Fact]
        public void AMappingCellShowsOneBuilderButtonWhenEditedAgain()
        {
            DataTable schema = new DataTable("Stock");
            schema.Columns.Add(new DataColumn("Note", typeof(string)) { AllowDBNull = false });
            using (frmImport form = new frmImport(gl, new Hashtable { { "Stock", schema } }))
            {
                form.Show();
                Item<BarListItem>(form, "barImportTables").PerformListItemClick(0);
                VGridControl grid = Find<VGridControl>(form, "vGridControlTargetTable");
                // The mapping grid hosts one DataGridView that does the cell editing; the editor's
                // controls are read from it.
                DataGridView cells = grid.Controls.OfType<DataGridView>().Single();
                Map(form, "Note", "=0");
                grid.FocusedRow = Row(form, "Note");
                cells.BeginEdit(true);
                Map(form, "Note", "=1");    // as the expression builder's OK sets the cell
                cells.BeginEdit(true);

                // After a second edit that follows a new value, the cell still shows exactly one
                // "..." builder label.
                Assert.Single(cells.Controls.OfType<Label>(), l => l.Text == "...");
            }
        }

        private static Dictionary<string, string> Values(string insert)
        {
            // Takes the text from the end of start up to the next end and splits it on ", ", so
            // the parse only holds while no value itself contains a comma followed by a space.
            Func<string, string, string[]> between = (start, end) =>
            {
                int from = insert.IndexOf(start) + start.Length;
                return insert.Substring(from, insert.IndexOf(end, from) - from).Split(new[] { ", " }, StringSplitOptions.None);
            };
            Assert.StartsWith("INSERT INTO Typed(", insert);
            string[] names = between("Typed(", ")"), values = between("VALUES(", ");");
            // Pairs each column name with the value in the same position; a duplicate name would
            // make ToDictionary throw.
            return names.Zip(values, (n, v) => new { n, v }).ToDictionary(p => p.n, p => p.v);
        }

        [Fact]
        public void ImportOnACommaDecimalDayFirstLocaleStoresTheNumbersAndDatesOfTheFile()
        {
            // Both columns are NOT NULL, so a value that failed to convert would fail the row.
            Hashtable tables = Table("Prices", "Id int IDENTITY(1,1) PRIMARY KEY, Price decimal(10,2) NOT NULL, Sold datetime NOT NULL");
            // Read as French, "1,5" is one and a half, and the date's first field is the day and
            // its second the month.
            string path = Write("prices.tab", "Price\tSold\n1,5\t02/01/2024\n");
            List<string> messages = new List<string>();
            // The thread's culture is saved so the finally block can restore it for the tests that
            // run next on this thread.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
            try
            {
                using (Open(new Ui(), path, true)
                    .On<frmImport>(f =>
                    {
                        Item<BarListItem>(f, "barImportTables").PerformListItemClick(0);
                        Map(f, "Price", "Price");
                        Map(f, "Sold", "Sold");
                        // The test pass click is posted because it ends in a message box; the
                        // Process click in the next step is posted for the same reason.
                        Later(f, Item<BarButtonItem>(f, "barPerformTestPass").PerformClick);
                    })
                    .Answer(DialogResult.OK, messages)
                    .On<frmImport>(f => Later(f, Item<BarButtonItem>(f, "barProcess").PerformClick), f => Data(f, "gridControlErrors") != null)
                    .Answer(DialogResult.OK, messages)
                    .On<frmImport>(f => f.Close(), f => messages.Count == 2))
                    new frmImport(gl, tables).ShowDialog();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            // The second message is the import summary, the one that the last step's message count
            // of two waits for.
            Assert.Contains("Successful row count: 1\nFailed row count: 0", messages[1]);
            Assert.Equal(new object[] { 1.5m, new DateTime(2024, 1, 2) }, Sql("SELECT Price, Sold FROM Prices").Rows.Cast<DataRow>().Single().ItemArray);
        }

        [Fact]
        public void InsertsConvertEachTypeAndABadExpressionOrValueIsReported()
        {
            // Only the connection string is needed; this schema is built in memory and no table is
            // created.
            Connect();
            DataTable schema = new DataTable("Typed");
            // One column for each CLR type that the insert builder converts, each named by its
            // type's Name, such as Int32.
            foreach (Type type in new[] { typeof(bool), typeof(DateTime), typeof(int), typeof(char), typeof(string), typeof(Guid) })
                schema.Columns.Add(type.Name, type);
            string path = Write("typed.csv", "Boolean,DateTime,Int32,Char,String,Guid\ntrue,2024-01-02,1,Y,A,x\n");
            List<string> messages = new List<string>();
            DataTable rows = null;
            frmImport form = new frmImport(gl, new Hashtable { { "Typed", schema } });
            using (Open(new Ui(), path, true)
                .On<frmImport>(f =>
                {
                    Item<BarListItem>(f, "barImportTables").PerformListItemClick(0);
                    foreach (DataColumn c in schema.Columns)
                        Map(f, c.ColumnName, c.ColumnName);
                    // The expression misses its closing bracket, so the first test pass ends with
                    // a compile error for Guid.
                    Map(f, "Guid", "=row[\"Guid\"");
                    Later(f, Item<BarButtonItem>(f, "barPerformTestPass").PerformClick);
                })
                .Answer(DialogResult.OK, messages)
                .On<frmImport>(f =>
                {
                    // Remapping Guid to its file column makes the second test pass complete.
                    Map(f, "Guid", "Guid");
                    Later(f, Item<BarButtonItem>(f, "barPerformTestPass").PerformClick);
                })
                .Answer(DialogResult.OK, messages)
                .On<frmImport>(f => { rows = Data(f, "gridControlImportPreview"); f.Close(); }, f => Data(f, "gridControlErrors") != null))
                form.ShowDialog();

            Assert.StartsWith("There was an error compiling custom column code for field 'Guid'", messages[0]);
            Assert.StartsWith("Test Pass completed", messages[1]);
            // A fresh GUID checks that the value written is the one given, in its default string
            // form.
            Guid guid = Guid.NewGuid();
            // True becomes 1, a date with time becomes ISO text with milliseconds, strings, chars
            // and GUIDs become N'' literals, and the apostrophe in the non-ASCII name is doubled.
            Assert.Equal(new Dictionary<string, string> { { "Boolean", "1" }, { "DateTime", "'2024-01-02T03:04:05.000'" },
                { "Int32", "42" }, { "Char", "N'Y'" }, { "String", "N'\u0141\u00f3d\u017a O''Brien'" }, { "Guid", "N'" + guid + "'" } },
                Values(form.GenerateInserts(rows.Rows.Add("true", "2024-01-02 03:04:05", "42", "Y", "\u0141\u00f3d\u017a O'Brien", guid.ToString()), "Typed", false)));
            // False becomes 0, a date alone becomes midnight, empty text stays an empty string,
            // and empty int, char and GUID values become NULL.
            Assert.Equal(new Dictionary<string, string> { { "Boolean", "0" }, { "DateTime", "'2024-01-02T00:00:00.000'" },
                { "Int32", "NULL" }, { "Char", "NULL" }, { "String", "N''" }, { "Guid", "NULL" } },
                Values(form.GenerateInserts(rows.Rows.Add("false", "2024-01-02", "", "", "", ""), "Typed", false)));
            // "4x" cannot become an Int32, so GenerateInserts throws, and the exception's Data
            // holds the column, its caption, the lower-case type name and the value.
            Exception error = Assert.Throws<Exception>(() => form.GenerateInserts(rows.Rows.Add("true", "2024-01-02", "4x", "Y", "", ""), "Typed", false));
            Assert.Equal(new object[] { "Int32", "Int32", "Int32", "system.int32", "4x" },
                new[] { "Originating Column", "Column", "Column Caption", "Column Type", "Value" }.Select(k => error.Data[k]));
        }

        [Fact]
        public void ExpressionBuilderAddsFieldsAndTextValidatesAndPreviews()
        {
            DataTable rows = new DataTable();
            rows.Columns.Add("Name");
            rows.Columns.Add("Qty");
            rows.Rows.Add("Apple", "3");
            rows.Rows.Add("Pear", "4");
            string expression = null, valid = null, preview = null, invalid = null;
            // The empty third argument is the expression the builder starts with.
            frmImportExpression form = new frmImportExpression(gl, rows, "");
            using (new Ui().On<frmImportExpression>(x =>
            {
                ListBoxControl list = Find<ListBoxControl>(x, "listImportFields");
                MemoEdit memo = Find<MemoEdit>(x, "memoExpression"), results = Find<MemoEdit>(x, "memoExpressionResults");
                list.SelectedItem = "Name";
                Find<SimpleButton>(x, "cmdAdd").PerformClick();
                // Static text is added as a C# string literal, so the backslash is written escaped
                // in the expression.
                Find<ComboBoxEdit>(x, "comboStaticText").EditValue = "\\";
                Find<SimpleButton>(x, "cmdAddStaticText").PerformClick();
                list.SelectedItem = "Qty";
                Find<SimpleButton>(x, "cmdAdd").PerformClick();
                expression = memo.Text;
                Item<BarButtonItem>(x, "barValidateExpression").PerformClick();
                valid = results.Text;
                Item<BarButtonItem>(x, "barPreviewExpression").PerformClick();
                preview = results.Text;
                // A trailing "+" has no right operand, so validating again reports an unexpected
                // symbol.
                memo.Text += " +";
                Item<BarButtonItem>(x, "barValidateExpression").PerformClick();
                invalid = results.Text;
                Item<BarButtonItem>(x, "barCancel").PerformClick();
            }))
                Assert.Equal(DialogResult.Cancel, form.ShowDialog());

            // Fields are added as row["..."] lookups joined by "+", with a " " piece before the
            // second field.
            Assert.Equal(@"row[""Name""] + ""\\"" + "" "" + row[""Qty""]", expression);
            Assert.Equal("Expression Validated Successfully", valid);
            // The preview evaluates the expression once per row, one line each; newlines are
            // normalized so the check holds on any platform.
            Assert.Equal("Apple\\ 3\r\nPear\\ 4\r\n", preview.Replace(Environment.NewLine, "\r\n"));
            Assert.Contains("Unexpected symbol", invalid);
            // Cancelling leaves ValidatedExpression empty even though a valid expression was shown
            // earlier.
            Assert.Equal("", form.ValidatedExpression);
        }

        [Fact]
        public void ExpressionBuilderClearedAndAppliedHandsBackNoExpression()
        {
            DataTable rows = new DataTable();
            rows.Columns.Add("Name");
            rows.Rows.Add("Apple");
            frmImportExpression form = new frmImportExpression(gl, rows, "row[\"Name\"]");
            using (new Ui()
                .On<frmImportExpression>(x => Later(x, Item<BarButtonItem>(x, "barClearExpression").PerformClick))
                .Answer(DialogResult.OK)
                .On<frmImportExpression>(x => Item<BarButtonItem>(x, "barApply").PerformClick(), x => Find<MemoEdit>(x, "memoExpression").Text == ""))
                Assert.Equal(DialogResult.OK, form.ShowDialog());

            // An applied empty expression gives back an empty string.
            Assert.Equal("", form.ValidatedExpression);
        }

        [Fact]
        public void OutlookImportTakesTheAppointmentsInTheRangeForTheChosenResource()
        {
            // DTEND keeps the first nine characters of the start (the date and the "T") and sets
            // the time to 23:59:00, so every event ends on the day it starts.
            Func<string, string, string> vevent = (start, subject) => "BEGIN:VEVENT\r\nDTSTART:" + start + "\r\nDTEND:" + start.Substring(0, 9) + "235900\r\nSUMMARY:" + subject + "\r\nEND:VEVENT\r\n";
            // The environment variable names the calendar file; of its three events, only "Inside"
            // starts within the range given below.
            Environment.SetEnvironmentVariable("VALROVIO_OUTLOOK_CALENDAR", Write("outlook.ics", "BEGIN:VCALENDAR\r\nVERSION:2.0\r\n"
                + vevent("20240530T090000", "Before") + vevent("20240603T100000", "Inside") + vevent("20240612T090000", "After") + "END:VCALENDAR\r\n"));
            SchedulerStorage storage = new SchedulerStorage();
            storage.Resources.Add(new Resource(1, "Room A"));
            storage.Resources.Add(new Resource(2, "Room B"));
            List<string> messages = new List<string>();
            using (SchedulerControl scheduler = new SchedulerControl { Storage = storage })
            using (new Ui()
                .On<frmOutlookImport>(x =>
                {
                    // Room B's id is chosen, and the imported appointment must carry it.
                    Find<AppointmentResourceEdit>(x, "appointmentResourceEdit1").ResourceId = 2;
                    Later(x, Find<SimpleButton>(x, "cmdImport").PerformClick);
                })
                .Answer(DialogResult.Yes, messages)
                .Answer(DialogResult.OK, messages))
                new frmOutlookImport(gl, storage, scheduler, new TimeInterval(new DateTime(2024, 6, 1), new DateTime(2024, 6, 10))).ShowDialog();

            // Two boxes are answered, Yes and then OK, and the second holds the result.
            Assert.Equal("Import from Outlook succeeded.", messages[1]);
            // Single shows that the events before and after the range were skipped.
            Appointment imported = storage.Appointments.Items.Single();
            Assert.Equal("Inside", imported.Subject);
            Assert.Equal(2, imported.ResourceId);
        }
    }
}
