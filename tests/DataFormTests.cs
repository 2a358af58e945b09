using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Valrovio.VisualFramework.Configuration;
using Valrovio.VisualFramework.Controls;
using Valrovio.VisualFramework.Example;
using Xunit;

namespace Valrovio.VisualFramework.Tests
{
    /// <summary>Issue 8: the data forms as an application's derived forms use them, the validated grids, the time-zone picker and control persistence.</summary>
    public class DataFormTests : IDisposable
    {
        private readonly ExampleConfiguration gl = new ExampleConfiguration();
        private readonly List<Form> forms = new List<Form>();
        private readonly List<string> messages = new List<string>();

        private CustomerForm Customers(object findValue = null, bool create = true, bool edit = true, bool delete = true, bool view = true, bool show = true)
        {
            if (gl.ConnectionStringValue == null)
                Data.NewCustomersDatabase(gl);
            CustomerForm form = new CustomerForm(gl, findValue, create, edit, delete, view);
            forms.Add(form);
            if (show)
            {
                form.Show();
                Data.Pump();
            }
            return form;
        }

        private static void TableView(CustomerForm form)
        {
            ((BarEditItem)form.Item("barEditItemView")).EditValue = "Table View";
        }

        private static string Current(CustomerForm form)
        {
            return Convert.ToString(((DataRowView)form.FormBindingSource.Current)["Name"]);
        }

        private static bool Asking(string text)
        {
            return Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm" && f.Visible && Ui.MessageText(f).Contains(text));
        }

        public void Dispose()
        {
            foreach (Form form in forms)
                form.Dispose();
        }

        [Fact]
        public void OpenLoadsTheTableAndClosingHandsBackTheCurrentRow()
        {
            CustomerForm form = Customers(show: false);
            string[] names = null;
            DataRow current = null;
            using (new Ui().On<CustomerForm>(f =>
            {
                f.Find("Bob");
                current = ((DataRowView)f.FormBindingSource.Current).Row;
                names = f.FormDataTable.Rows.Cast<DataRow>().Select(r => (string)r["Name"]).ToArray();
                f.Item("barClose").PerformClick();
            }))
                form.ShowDialog();

            Assert.Equal(new[] { "Ann", "Bob", "Cy" }, names);
            Assert.Equal("Customers", form.Text);
            Assert.Equal("Add Customer", form.Item("barAddRecord").Caption.Trim());
            Assert.Same(current, form.CurrentRow);
        }

        [Fact]
        public void FindValueOpensAtTheRecordAndSearchMovesToAnother()
        {
            CustomerForm form = Customers("Bob");
            Assert.Equal("Bob", Current(form));

            form.Search.EditValue = "Cy";
            Assert.Equal("Cy", Current(form));
            Assert.Equal("Customer", ((DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit)form.Search.Edit).View.Columns["Name"].Caption);
        }

        [Fact]
        public void AddRecordFillsTheFieldDefaultsAndFocusesTheFirstField()
        {
            CustomerForm form = Customers();
            TableView(form);
            form.Item("barAddRecord").PerformClick();

            DataRowView row = (DataRowView)form.FormBindingSource.Current;
            Assert.True(row.IsNew);
            Assert.Equal("info@example.test", row["Email"]);
            Assert.Equal("NZ", row["Country"]);
            Assert.Equal("Name", ((GridView)form.Grid.Views[0]).FocusedColumn.FieldName);
            Assert.Equal("The customer's name.", form.Status);
        }

        [Fact]
        public void RegexValidationRefusesABadValueInTheEditorAndInTheRow()
        {
            CustomerForm form = Customers();
            TableView(form);
            form.Item("barAddRecord").PerformClick();
            GridView view = (GridView)form.Grid.Views[0];

            Data.Type(form.Grid, 3, "Email", "not an address");
            view.CloseEditor();
            Assert.Equal("Not an e-mail address.", Data.ErrorOf(form.Grid, 3, "Email"));
            Data.Type(form.Grid, 3, "Email", "dee@example.test");
            view.CloseEditor();
            Assert.Equal("", Data.ErrorOf(form.Grid, 3, "Email"));

            // The name is still empty: saving keeps the row open for correction and writes nothing.
            using (new Ui().Answer(DialogResult.Yes, messages))
                form.Item("barSave").PerformClick();
            Assert.Contains("correct the value", messages.Single());
            Assert.Equal("A name is required.", Data.ErrorOf(form.Grid, 3, "Name"));
            Assert.Equal(3L, Convert.ToInt64(Data.Scalar(gl.ConnectionStringValue, "SELECT COUNT(*) FROM Customers")));
        }

        [Fact]
        public void EditGuardRefusesEditingARecordButAllowsFillingANewOne()
        {
            CustomerForm form = Customers(edit: false);
            TableView(form);
            using (new Ui().Answer(DialogResult.OK, messages))
                Data.Type(form.Grid, 1, "Name", "Robert");
            Assert.Contains("permission to edit records", messages.Single());
            Assert.Equal("Bob", form.FormDataTable.Rows[1]["Name"]);
            Assert.Null(form.FormDataTable.GetChanges());

            form.Item("barAddRecord").PerformClick();
            Data.Type(form.Grid, 3, "Name", "Dee");
            ((GridView)form.Grid.Views[0]).CloseEditor();
            Assert.Equal("Dee", ((DataRowView)form.FormBindingSource.Current)["Name"]);
            Assert.Single(messages);
        }

        [Fact]
        public void DeleteAsksTheDeletingRecordHandlerThenTheUserAndSaves()
        {
            CustomerForm form = Customers("Bob");
            bool cancel = true;
            form.DeletingRecord += (s, e) => e.Cancel = cancel;

            form.Item("barDeleteRecord").PerformClick();
            cancel = false;
            using (new Ui().Answer(DialogResult.No, messages))
                form.Item("barDeleteRecord").PerformClick();
            Assert.Equal(3, form.FormDataTable.Rows.Count);

            using (new Ui().Answer(DialogResult.Yes, messages))
                form.Item("barDeleteRecord").PerformClick();
            Assert.Equal(2, messages.Count);
            Assert.Contains("remove the current record", messages[1]);
            Assert.Equal("Ann:ann@example.test:NZ Cy:cy@example.test:US", Data.Customers(gl.ConnectionStringValue));
        }

        [Fact]
        public void SaveAsksAndWritesThroughTheAdapterOrDropsTheChanges()
        {
            CustomerForm form = Customers();
            TableView(form);
            Data.Type(form.Grid, 1, "Email", "robert@example.test");
            using (new Ui().Answer(DialogResult.Yes, messages))
                form.Item("barSave").PerformClick();
            Assert.Contains("You have made 1 record change(s)", messages.Single());
            Assert.Equal("Ann:ann@example.test:NZ Bob:robert@example.test:AU Cy:cy@example.test:US", Data.Customers(gl.ConnectionStringValue));

            Data.Type(form.Grid, 2, "Country", "GB");
            using (new Ui().Answer(DialogResult.No))
                form.Item("barSave").PerformClick();
            Assert.Equal("US", form.FormDataTable.Rows[2]["Country"]);

            Data.Type(form.Grid, 2, "Country", "GB");
            using (new Ui().Answer(DialogResult.Cancel))
                form.Close();
            Assert.True(form.Visible);
            Assert.Equal("GB", form.FormDataTable.Rows[2]["Country"]);
        }

        [Fact]
        public void SaveWhenTheServerIsGoneOffersToRetry()
        {
            CustomerForm form = Customers();
            TableView(form);
            string live = gl.ConnectionStringValue;
            form.Adapter.SelectCommand.Connection.ConnectionString = live.Replace("127.0.0.1", "127.0.0.1,1");
            Data.Type(form.Grid, 0, "Country", "AU");

            // Yes: try again (the server is back by then); No: give up, the change stays pending.
            using (new Ui().Answer(DialogResult.Yes)
                .On<CustomerForm>(f => f.Adapter.SelectCommand.Connection.ConnectionString = live, f => Asking("unable to reach"))
                .Answer(DialogResult.Yes, messages))
                form.Item("barSave").PerformClick();
            Assert.Contains("unable to reach the server", messages.Single());
            Assert.StartsWith("Ann:ann@example.test:AU", Data.Customers(live));

            form.Adapter.SelectCommand.Connection.ConnectionString = live.Replace("127.0.0.1", "127.0.0.1,1");
            Data.Type(form.Grid, 0, "Country", "NZ");
            using (new Ui().Answer(DialogResult.Yes).Answer(DialogResult.No, messages))
                form.Item("barSave").PerformClick();
            Assert.Equal(2, messages.Count);
            Assert.StartsWith("Ann:ann@example.test:AU", Data.Customers(live));
            Assert.Equal(DataRowState.Modified, form.FormDataTable.Rows[0].RowState);
        }
    }
}
