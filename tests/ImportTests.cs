using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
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
    public class ImportTests
    {
        private readonly ExampleConfiguration gl = new ExampleConfiguration();
        private readonly string m_dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "import-tests-" + Guid.NewGuid().ToString("N"))).FullName;

        private string Write(string name, string text)
        {
            string path = Path.Combine(m_dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>Makes the table in the SQL Server stand-in's ImportTests database and returns its schema, as an application hands it in.</summary>
        private Hashtable Table(string name, string columns)
        {
            using (SqlConnection master = new SqlConnection(gl.SqlConnection("127.0.0.1", "", 15, "", "master")))
            {
                master.Open();
                try { new SqlCommand("CREATE DATABASE ImportTests", master).ExecuteNonQuery(); } catch (SqlException) { }
            }
            gl.Set("DB.DATABASE", "ImportTests");
            gl.ConnectionStringValue = gl.SqlConnection("127.0.0.1");
            Sql("CREATE TABLE " + name + " (" + columns + ")");
            DataTable schema = new DataTable(name);
            using (SqlConnection conn = new SqlConnection(gl.ConnectionStringValue))
                new SqlDataAdapter("SELECT * FROM " + name, conn).FillSchema(schema, SchemaType.Source);
            return new Hashtable { { name, schema } };
        }

        private DataTable Sql(string sql)
        {
            DataTable result = new DataTable();
            using (SqlConnection conn = new SqlConnection(gl.ConnectionStringValue))
                new SqlDataAdapter(sql, conn).Fill(result);
            return result;
        }

        private static T Item<T>(DevExpress.XtraBars.Ribbon.RibbonForm form, string name) where T : BarItem
        {
            return form.Ribbon.Items.OfType<T>().Single(i => i.Name == name);
        }

        private static DataTable Data(Control form, string grid)
        {
            return (DataTable)Find<GridControl>(form, grid).DataSource;
        }

        /// <summary>Runs an action from the form's message loop, so that a modal window it opens leaves the steps free to act.</summary>
        private static void Later(Control form, Action action)
        {
            form.BeginInvoke(action);
        }

        /// <summary>Opens the file through the file dialog (Open File...), then turns on "First Line Is Header" and/or turns off the text qualifier.</summary>
        private static Ui Open(Ui ui, string path, bool header, bool qualifier = true)
        {
            return ui
                .On<frmImport>(f => Later(f, Item<BarButtonItem>(f, "barImportFile").PerformClick))
                .On<Form>(d =>
                {
                    d.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    d.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                }, d => d.GetType().Name == "DialogForm")
                .On<frmImport>(f =>
                {
                    if (!qualifier)
                        Item<BarEditItem>(f, "barImportTextQualifier").EditValue = null;
                    if (header)
                        Item<BarCheckItem>(f, "barFirstLineHeader").PerformClick();
                    else if (!qualifier)
                        Item<BarButtonItem>(f, "barApplyParameters").PerformClick();
                }, f => Data(f, "gridControlImportPreview") != null);
        }

        private static EditorRow Row(frmImport form, string field)
        {
            return (EditorRow)Find<VGridControl>(form, "vGridControlTargetTable").GetRowByFieldName(field);
        }

        private static void Map(frmImport form, string field, string value)
        {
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

            Assert.Equal(columns, string.Join(" ", preview.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
            Assert.Equal(2, preview.Rows.Count);
            Assert.Equal(first, preview.Rows[0][0]);
            Assert.Equal(badLine.ToString(), errors.Rows.Cast<DataRow>().Single()["Line Number"].ToString());
        }

        [Fact]
        public void TestPassRollsBackAndImportCommitsTheMappedRowsListingTheRowThatCannotConvert()
        {
            Hashtable tables = Table("Goods", "Id int IDENTITY(1,1) PRIMARY KEY, Name nvarchar(50) NOT NULL, Qty int NOT NULL, Price decimal(10,2) NULL, Label nvarchar(100) NULL, Source nvarchar(20) NULL");
            string path = Write("goods.csv", "Name,Qty,Price\nApple,3,1.5\nPear,x,2\nPlum,5,2.5\n");
            List<string> messages = new List<string>();
            int afterTestPass = -1;
            DataTable testPassErrors = null, errors = null;
            using (Open(new Ui(), path, true)
                .On<frmImport>(f =>
                {
                    Item<BarListItem>(f, "barImportTables").PerformListItemClick(0);
                    Map(f, "Name", "Name");
                    Map(f, "Qty", "Qty");
                    Map(f, "Price", "Price");
                    Map(f, "Source", "file");
                    VGridControl grid = Find<VGridControl>(f, "vGridControlTargetTable");
                    grid.FocusedRow = Row(f, "Label");
                    RepositoryItemComboBox fields = (RepositoryItemComboBox)Row(f, "Label").Properties.RowEdit;
                    Later(f, () => fields.RaiseButtonClick(fields.Buttons[1]));
                })
                .On<frmImportExpression>(x =>
                {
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
                    afterTestPass = Sql("SELECT * FROM Goods").Rows.Count;
                    testPassErrors = Data(f, "gridControlErrors");
                    Later(f, Item<BarButtonItem>(f, "barProcess").PerformClick);
                }, f => Data(f, "gridControlErrors") != null)
                .Answer(DialogResult.OK, messages)
                .On<frmImport>(f => { errors = Data(f, "gridControlErrors"); f.Close(); }, f => Data(f, "gridControlErrors") != testPassErrors))
                new frmImport(gl, tables).ShowDialog();

            Assert.Equal(0, afterTestPass);
            Assert.Contains("Successful row count: 2\nFailed row count: 1", messages[0]);
            Assert.StartsWith("Import To Database completed", messages[1]);
            Assert.Equal(new[] { "Apple 3 1.50 Apple 3 file", "Plum 5 2.50 Plum 5 file" },
                Sql("SELECT Name, Qty, Price, Label, Source FROM Goods ORDER BY Name").Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
            DataRow error = errors.Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "2", "Qty", "Qty", "INT32", "x" }, error.ItemArray.Take(5));
        }
    }
}
