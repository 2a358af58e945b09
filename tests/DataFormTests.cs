/*
 * Drives the data forms through their real windows: each test opens a customer form backed by a
 * database table, or a contact form backed by an in-memory service list. It then clicks bar items,
 * types into the grids and answers message boxes, and checks the bound data, the prompts shown and
 * what reached the store. Every form a test creates goes into a shared list, so Dispose frees it
 * after the test. The customer helper creates the database only while the configuration has no
 * connection string. The last helpers build a panel of assorted controls, save their values
 * through database or XML persistence, read them back into a fresh empty copy and compare one
 * joined string of all values.
 */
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
    /// <summary>The data forms as an application's derived forms use them, the validated grids, the time-zone picker and control persistence.</summary>
    public class DataFormTests : IDisposable
    {
        /// <summary>
        /// Passed to every form a test opens, so forms within one test share one database; xUnit
        /// builds a new class instance for each test, so each test starts with its own
        /// configuration.
        /// </summary>
        private readonly ExampleConfiguration gl = new ExampleConfiguration();
        /// <summary>
        /// Forms and host windows are collected here so Dispose frees them even when an assert
        /// fails partway through a test.
        /// </summary>
        private readonly List<Form> forms = new List<Form>();
        /// <summary>
        /// Receives the text of the answered message boxes; asserts read it with Single or by
        /// index, so both the count and the order of prompts are checked.
        /// </summary>
        private readonly List<string> messages = new List<string>();

        /// <summary>
        /// The four flags become the form's create, edit, delete and view permissions, in that
        /// constructor order. With show false, the caller can set properties first or open the form
        /// modally. With show true, Data.Pump runs after Show, before the form is returned, and the
        /// tests read its data straight away.
        /// </summary>
        private CustomerForm Customers(object findValue = null, bool create = true, bool edit = true, bool delete = true, bool view = true, bool show = true)
        {
            // The connection string stays null until a database is made, so a second form in the
            // same test sees the first one's rows and any saved changes.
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

        /// <summary>
        /// The form opens on the vertical grid, as the view test asserts, so tests that type into
        /// form.Grid by row index call this first.
        /// </summary>
        private static void TableView(CustomerForm form)
        {
            ((BarEditItem)form.Item("barEditItemView")).EditValue = "Table View";
        }

        /// <summary>
        /// Reads the record the binding source is on; the cast holds because the customer form
        /// binds DataRowViews of its table.
        /// </summary>
        private static string Current(CustomerForm form)
        {
            return Convert.ToString(((DataRowView)form.FormBindingSource.Current)["Name"]);
        }

        /// <summary>
        /// Finds a visible message box by its window type name and text. It serves as a trigger
        /// condition, so a handler can act while that prompt is up and before it is answered.
        /// </summary>
        private static bool Asking(string text)
        {
            return Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm" && f.Visible && Ui.MessageText(f).Contains(text));
        }

        /// <summary>
        /// xUnit calls this after each test; the forms are disposed in the order they were created,
        /// hosts included.
        /// </summary>
        public void Dispose()
        {
            foreach (Form form in forms)
                form.Dispose();
        }

        [Fact]
        public void OpenLoadsTheTableAndClosingHandsBackTheCurrentRow()
        {
            // Left hidden so it can be opened with ShowDialog, whose modal loop the handler below
            // runs inside.
            CustomerForm form = Customers(show: false);
            string[] names = null;
            DataRow current = null;
            // While ShowDialog blocks, the handler moves to Bob and records the rows and the
            // current row. It then clicks Close, which ends the modal loop so the asserts can run.
            using (new Ui().On<CustomerForm>(f =>
            {
                f.Find("Bob");
                current = ((DataRowView)f.FormBindingSource.Current).Row;
                names = f.FormDataTable.Rows.Cast<DataRow>().Select(r => (string)r["Name"]).ToArray();
                f.Item("barClose").PerformClick();
            }))
                form.ShowDialog();

            // The table holds the three seeded rows in this order; later tests rely on it (index 0
            // Ann, 1 Bob, 2 Cy, and a new row at 3).
            Assert.Equal(new[] { "Ann", "Bob", "Cy" }, names);
            Assert.Equal("Customers", form.Text);
            // Trim lets the caption carry surrounding spaces without failing the check.
            Assert.Equal("Add Customer", form.Item("barAddRecord").Caption.Trim());
            // Assert.Same checks identity: CurrentRow must be the very DataRow that was current
            // when the form closed.
            Assert.Same(current, form.CurrentRow);
        }

        [Fact]
        public void FindValueOpensAtTheRecordAndSearchMovesToAnother()
        {
            CustomerForm form = Customers("Bob");
            Assert.Equal("Bob", Current(form));

            // Setting the search editor's value moves the binding source at once; no other step is
            // needed before Current reads the new record.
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

            // The added row is current and still uncommitted, yet already carries the field
            // defaults before anything is typed.
            DataRowView row = (DataRowView)form.FormBindingSource.Current;
            Assert.True(row.IsNew);
            Assert.Equal("info@example.test", row["Email"]);
            Assert.Equal("NZ", row["Country"]);
            // Focus lands on the first field, Name, so typing can begin without a click.
            Assert.Equal("Name", ((GridView)form.Grid.Views[0]).FocusedColumn.FieldName);
            // The status line shows the description of the focused field.
            Assert.Equal("The customer's name.", form.Status);
        }

        [Fact]
        public void RegexValidationRefusesABadValueInTheEditorAndInTheRow()
        {
            CustomerForm form = Customers();
            TableView(form);
            form.Item("barAddRecord").PerformClick();
            GridView view = (GridView)form.Grid.Views[0];

            // Row 3 is the new row after the three seeded ones.
            Data.Type(form.Grid, 3, "Email", "not an address");
            // Closing the editor posts the value; the rule runs then and sets the cell's error
            // text.
            view.CloseEditor();
            Assert.Equal("Not an e-mail address.", Data.ErrorOf(form.Grid, 3, "Email"));
            Data.Type(form.Grid, 3, "Email", "dee@example.test");
            view.CloseEditor();
            // A valid value clears the error to an empty string.
            Assert.Equal("", Data.ErrorOf(form.Grid, 3, "Email"));

            // The name is still empty: saving keeps the row open for correction and writes nothing.
            using (new Ui().Answer(DialogResult.Yes, messages))
                form.Item("barSave").PerformClick();
            // The prompt offers to correct the value; Yes keeps the row open instead of dropping
            // it.
            Assert.Contains("correct the value", messages.Single());
            Assert.Equal("A name is required.", Data.ErrorOf(form.Grid, 3, "Name"));
            // Still the three seeded rows in the database: the refused save wrote nothing.
            Assert.Equal(3L, Convert.ToInt64(Data.Scalar(gl.ConnectionStringValue, "SELECT COUNT(*) FROM Customers")));
        }

        [Fact]
        public void EditGuardRefusesEditingARecordButAllowsFillingANewOne()
        {
            // Only editing is refused; creating stays allowed, which the second half of the test
            // relies on.
            CustomerForm form = Customers(edit: false);
            TableView(form);
            using (new Ui().Answer(DialogResult.OK, messages))
                Data.Type(form.Grid, 1, "Name", "Robert");
            // Typing into an existing record raises exactly one refusal, answered with OK.
            Assert.Contains("permission to edit records", messages.Single());
            Assert.Equal("Bob", form.FormDataTable.Rows[1]["Name"]);
            // GetChanges returns null when no row is added, modified or deleted, so the refused
            // edit left nothing pending.
            Assert.Null(form.FormDataTable.GetChanges());

            // A new row is not an edit of an existing record, so the same permissions let it be
            // filled.
            form.Item("barAddRecord").PerformClick();
            Data.Type(form.Grid, 3, "Name", "Dee");
            ((GridView)form.Grid.Views[0]).CloseEditor();
            Assert.Equal("Dee", ((DataRowView)form.FormBindingSource.Current)["Name"]);
            // Still only the first refusal: filling the new row prompted nothing.
            Assert.Single(messages);
        }

        [Fact]
        public void EditGuardRefusesEditingARecordInTheVerticalGridOfAFormWithoutATable()
        {
            CustomerForm form = Customers(edit: false, show: false);
            // Must happen before Show, so the form is laid out without the table and the guard has
            // to act in the vertical grid.
            form.GridControlValidated = null; // the vertical grid alone
            form.Show();
            Data.Pump();
            using (new Ui().Answer(DialogResult.OK, messages))
                Data.Type(form.VGrid, "Name", "Annie");
            // The vertical grid asks the same question as the table.
            Assert.Contains("permission to edit records", messages.Single());
            Assert.Equal("Ann", form.FormDataTable.Rows[0]["Name"]);
            Assert.Null(form.FormDataTable.GetChanges());
        }

        [Fact]
        public void DeleteAsksTheDeletingRecordHandlerThenTheUserAndSaves()
        {
            CustomerForm form = Customers("Bob");
            // The handler reads cancel at each click, so flipping the flag later changes the
            // outcome without subscribing again.
            bool cancel = true;
            form.DeletingRecord += (s, e) => e.Cancel = cancel;

            // With the handler cancelling, no question is asked, so this click adds nothing to
            // messages.
            form.Item("barDeleteRecord").PerformClick();
            cancel = false;
            using (new Ui().Answer(DialogResult.No, messages))
                form.Item("barDeleteRecord").PerformClick();
            // The No answer also keeps all three rows.
            Assert.Equal(3, form.FormDataTable.Rows.Count);

            using (new Ui().Answer(DialogResult.Yes, messages))
                form.Item("barDeleteRecord").PerformClick();
            // Two recorded prompts, the No and the Yes; the cancelled first click raised none.
            Assert.Equal(2, messages.Count);
            Assert.Contains("remove the current record", messages[1]);
            // The delete was saved, so the database now holds only Ann and Cy.
            Assert.Equal("Ann:ann@example.test:NZ Cy:cy@example.test:US", Data.Customers(gl.ConnectionStringValue));
        }

        [Fact]
        public void SaveAsksAndWritesThroughTheAdapterOrDropsTheChanges()
        {
            CustomerForm form = Customers();
            TableView(form);
            // Bob's e-mail changes, so exactly one record is modified.
            Data.Type(form.Grid, 1, "Email", "robert@example.test");
            using (new Ui().Answer(DialogResult.Yes, messages))
                form.Item("barSave").PerformClick();
            // The prompt counts the changed records before asking.
            Assert.Contains("You have made 1 record change(s)", messages.Single());
            Assert.Equal("Ann:ann@example.test:NZ Bob:robert@example.test:AU Cy:cy@example.test:US", Data.Customers(gl.ConnectionStringValue));

            // No discards the change, and the row returns to its stored country.
            Data.Type(form.Grid, 2, "Country", "GB");
            using (new Ui().Answer(DialogResult.No))
                form.Item("barSave").PerformClick();
            Assert.Equal("US", form.FormDataTable.Rows[2]["Country"]);

            // The same change again; this time the form is closed with it pending.
            Data.Type(form.Grid, 2, "Country", "GB");
            using (new Ui().Answer(DialogResult.Cancel))
                form.Close();
            // Cancel on the closing prompt keeps the form open and the typed value pending.
            Assert.True(form.Visible);
            Assert.Equal("GB", form.FormDataTable.Rows[2]["Country"]);
        }

        [Fact]
        public void SaveWhenTheServerIsGoneOffersToRetry()
        {
            CustomerForm form = Customers();
            TableView(form);
            // The working connection string is kept so the test can restore it later.
            string live = gl.ConnectionStringValue;
            // Rewrites the address part of the adapter's connection so that its next save cannot
            // reach the server.
            form.Adapter.SelectCommand.Connection.ConnectionString = live.Replace("127.0.0.1", "127.0.0.1,1");
            Data.Type(form.Grid, 0, "Country", "AU");

            // Yes: try again (the server is back by then); No: give up, the change stays pending.
            using (new Ui().Answer(DialogResult.Yes)
                .On<CustomerForm>(f => f.Adapter.SelectCommand.Connection.ConnectionString = live, f => Asking("unable to reach"))
                .Answer(DialogResult.Yes, messages))
                form.Item("barSave").PerformClick();
            // Only the prompt answered with messages is recorded. The first Yes confirms the save.
            // The handler restores the connection while the unreachable prompt is up, and the
            // recorded Yes then retries successfully.
            Assert.Contains("unable to reach the server", messages.Single());
            // The retried save reached the database: Ann's country is now AU.
            Assert.StartsWith("Ann:ann@example.test:AU", Data.Customers(live));

            // Breaks the connection again for the give-up case.
            form.Adapter.SelectCommand.Connection.ConnectionString = live.Replace("127.0.0.1", "127.0.0.1,1");
            Data.Type(form.Grid, 0, "Country", "NZ");
            // Yes confirms the save and No gives up retrying, so nothing is written.
            using (new Ui().Answer(DialogResult.Yes).Answer(DialogResult.No, messages))
                form.Item("barSave").PerformClick();
            // The earlier retry prompt plus this one.
            Assert.Equal(2, messages.Count);
            Assert.StartsWith("Ann:ann@example.test:AU", Data.Customers(live));
            // Giving up leaves the row Modified, so a later save can still write it.
            Assert.Equal(DataRowState.Modified, form.FormDataTable.Rows[0].RowState);
        }

        [Fact]
        public void AFailedSaveKeepsTheDeletionPendingAndTheFormOpen()
        {
            CustomerForm form = Customers("Bob");
            string live = gl.ConnectionStringValue;
            form.Adapter.SelectCommand.Connection.ConnectionString = live.Replace("127.0.0.1", "127.0.0.1,1");

            // The server is gone: the user gives up retrying, when deleting and again when closing.
            using (new Ui().Answer(DialogResult.Yes).Answer(DialogResult.No, messages))
                form.Item("barDeleteRecord").PerformClick();
            // Closing with the deletion pending asks to save again; giving up keeps the form open.
            using (new Ui().Answer(DialogResult.Yes).Answer(DialogResult.No, messages))
                form.Close();
            // Both recorded prompts are the unreachable message, one from the delete and one from
            // the close.
            Assert.All(messages, m => Assert.Contains("unable to reach the server", m));
            Assert.True(form.Visible);

            // Back, but another user has changed the record meanwhile.
            form.Adapter.SelectCommand.Connection.ConnectionString = live;
            // Changing Bob's row behind the form means the adapter's delete no longer matches the
            // values it loaded, so ADO.NET reports a concurrency violation.
            Data.Execute(live, "UPDATE Customers SET Country = 'GB' WHERE Name = 'Bob'");
            // Yes tries the save on close; OK dismisses the error that follows.
            using (new Ui().Answer(DialogResult.Yes).Answer(DialogResult.OK, messages))
                form.Close();
            // The third recorded message is the concurrency error.
            Assert.Contains("There was an error saving changes due to:Concurrency violation", messages[2]);
            Assert.True(form.Visible);
            // A deleted row stays in the table until changes are accepted, so index 1 is still
            // Bob's row, now marked Deleted.
            Assert.Equal(DataRowState.Deleted, form.FormDataTable.Rows[1].RowState);
            // The database keeps all three rows, with the other user's GB.
            Assert.Equal("Ann:ann@example.test:NZ Bob:bob@example.test:GB Cy:cy@example.test:US", Data.Customers(live));
        }

        [Fact]
        public void RecordLimitSendsTheUserToThePlansInsteadOfAdding()
        {
            // Kept hidden so the licence properties are set before the form starts.
            CustomerForm form = Customers(show: false);
            // The limit is 3 and the seeded table already holds 3 rows, so Add hits the limit at
            // once.
            form.LicenseRecordCountLimit = 3;
            form.IsLicenseRestricted = true;
            form.PlanUrl = "http://www.valrovio.example/plans";
            form.ResourceFormLimitMessage = "Your plan keeps 3 customers.";
            form.Show();
            Data.Pump();
            // Mono cannot run the browser stand-in for Process.Start(url) here, so the user declines the plans page.
            using (new Ui().Answer(DialogResult.No, messages))
                form.Item("barAddRecord").PerformClick();

            // The box shows the configured limit message word for word.
            Assert.Equal("Your plan keeps 3 customers.", messages.Single());
            // No row was added, and the table has no pending changes.
            Assert.False(((DataRowView)form.FormBindingSource.Current).IsNew);
            Assert.Null(form.FormDataTable.GetChanges());
        }

        [Fact]
        public void ViewSwitchesBetweenTheVerticalGridAndTheTable()
        {
            CustomerForm form = Customers();
            BarEditItem view = (BarEditItem)form.Item("barEditItemView");
            // The view combo offers exactly these two entries, in this order.
            Assert.Equal(new object[] { "Vertical Grid View", "Table View" }, ((DevExpress.XtraEditors.Repository.RepositoryItemComboBox)view.Edit).Items.ToArray());
            // The form opens on the vertical grid with the table hidden.
            Assert.True(form.VGrid.Visible);
            Assert.False(form.Grid.Visible);

            view.EditValue = "Table View";
            Assert.True(form.Grid.Visible);
            Assert.False(form.VGrid.Visible);
            view.EditValue = "Vertical Grid View";
            Assert.True(form.VGrid.Visible);
        }

        /// <summary>Names the file in the export's save dialog and saves.</summary>
        private static void SaveAs(Form dialog, string file)
        {
            // Picks the editable name box: the exact ComboBox type and DropDown style single it
            // out from the dialog's other combos.
            dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            dialog.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
        }

        [Fact]
        public void ExportWritesTheTableAsCsvTabOrPipeText()
        {
            CustomerForm form = Customers();
            // A unique temp folder per run, so files from an earlier run cannot satisfy the
            // asserts.
            string folder = Path.Combine(Path.GetTempPath(), "dataforms-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Each choice packs the format entry and the qualifier entry, separated by a newline;
            // {None} gives unquoted fields, as the tab line shows.
            string[] lines = new[] { "CSV - Comma Delimited [,]\n\"", "TAB - Tab Delimited [{tab}]\n{None}", "PIPE - Pipe Delimited [|]\n'" }.Select((choice, i) =>
            {
                ((BarEditItem)form.Item("barEditItemFormat")).EditValue = choice.Split('\n')[0];
                ((BarEditItem)form.Item("barEditItemQualifier")).EditValue = choice.Split('\n')[1];
                // The index in the file name keeps the three exports apart.
                string file = Path.Combine(folder, "customers" + i + ".txt");
                // The export click opens the dialog modally. The handler waits for the window
                // titled Export To CSV to be ready, then names the file and clicks Save.
                using (new Ui().On<Form>(f => SaveAs(f, file), f => f.Text == "Export To CSV" && Ui.FileDialogReady(f)))
                    form.Item("barExportToFile").PerformClick();
                // Only the header and the first row are compared, joined with a slash.
                return String.Join("/", File.ReadAllLines(file).Take(2));
            }).ToArray();

            // The qualifier wraps every field, Id included; the pipe case uses a single quote.
            Assert.Equal("\"Id\",\"Name\",\"Email\",\"Country\"/\"1\",\"Ann\",\"ann@example.test\",\"NZ\"", lines[0]);
            Assert.Equal("Id\tName\tEmail\tCountry/1\tAnn\tann@example.test\tNZ", lines[1]);
            Assert.Equal("'Id'|'Name'|'Email'|'Country'/'1'|'Ann'|'ann@example.test'|'NZ'", lines[2]);
        }

        [Fact]
        public void ExportToStringLeavesOutTheDeletedRowsAsTheFileExportDoes()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Name");
            table.Rows.Add("Ann");
            table.Rows.Add("Bob");
            // Accepting first makes Delete mark the row as Deleted; a deleted Added row would
            // leave the table instead.
            table.AcceptChanges();
            table.Rows[0].Delete();
            // Only Bob is written; the expected text keeps the space after the value and ends each
            // line with a newline.
            Assert.Equal("Name" + Environment.NewLine + "Bob " + Environment.NewLine, Valrovio.Framework.Database.DBExport.ExportDataTableToString(table, 4));
        }

        [Fact]
        public void PermissionsRefuseViewingAddingAndDeleting()
        {
            // Viewing is refused, and the form is not shown before the permission calls.
            CustomerForm hidden = Customers(view: false, show: false);
            using (new Ui().Answer(DialogResult.OK, messages))
                hidden.ShowWithPermission();
            // The refused ShowWithPermission left the form hidden.
            Assert.False(hidden.Visible);
            // The modal variant reports the refusal as Abort.
            using (new Ui().Answer(DialogResult.OK, messages))
                Assert.Equal(DialogResult.Abort, hidden.ShowDialogWithPermission());

            CustomerForm form = Customers(create: false, delete: false, show: false);
            // Viewing is allowed here, so no prompt is prepared and the form is shown.
            form.ShowWithPermission();
            Data.Pump();
            Assert.True(form.Visible);
            using (new Ui().Answer(DialogResult.OK, messages))
                form.Item("barAddRecord").PerformClick();
            using (new Ui().Answer(DialogResult.OK, messages))
                form.Item("barDeleteRecord").PerformClick();

            // Two view refusals, then create, then delete.
            Assert.Equal(4, messages.Count);
            Assert.All(messages.Take(2), m => Assert.Contains("permission to view this form", m));
            Assert.Contains("permission to create new records", messages[2]);
            Assert.Contains("permission to delete records", messages[3]);
            // Neither refused action changed the table.
            Assert.Null(form.FormDataTable.GetChanges());
        }

        /// <summary>The service form; table: false leaves it with the vertical grid alone, vertical: false with the table alone.</summary>
        private ContactServiceForm Contacts(bool edit = true, bool table = true, bool vertical = true)
        {
            // Only the edit permission is passed; the other permissions keep the constructor's
            // defaults.
            ContactServiceForm form = new ContactServiceForm(gl, edit: edit);
            forms.Add(form);
            // Cleared before Show, like the customer form, so the form is laid out without that
            // grid.
            if (!table)
                form.GridControlValidated = null;
            if (!vertical)
            {
                ((BarEditItem)form.Item("barEditItemView")).EditValue = "Table View";
                form.VGridControlValidated = null;
            }
            form.Show();
            Data.Pump();
            return form;
        }

        /// <summary>
        /// Each Contact prints through its ToString, which the asserts expect as the name, then the
        /// e-mail in angle brackets. An empty name therefore leaves a leading space, as one assert
        /// shows.
        /// </summary>
        private static string Names(IEnumerable<Contact> contacts)
        {
            return String.Join(", ", contacts);
        }

        [Fact]
        public void ServiceFormAddsARecordWithTheDefaultsAndKeepsItOpenWhileInvalid()
        {
            ContactServiceForm form = Contacts();
            form.Item("barAddRecord").PerformClick();
            // Two stored contacts plus the new one.
            Assert.Equal(3, form.List.Count);
            Assert.Equal("new@example.test", form.List[2].Email);
            // The vertical grid puts focus on the Name row of the new record.
            Assert.Equal("Name", form.VGrid.FocusedRow.Properties.FieldName);

            // Leaving the record without a name: the user chooses to correct it.
            using (new Ui().Answer(DialogResult.Yes, messages))
                form.VGrid.FocusedRecord = 0;
            // Moving focus away checks the record; Yes to correcting keeps it.
            Assert.Contains("Some fields are either missing or invalid", messages.Single());
            // Focus stays on the new record, at index 2.
            Assert.Equal(2, form.VGrid.FocusedRecord);

            Data.Type(form.VGrid, "Name", "Dee");
            form.VGrid.CloseEditor();
            form.Item("barSave").PerformClick();
            // Store changes only on save; List is the edited copy, as the later tests show by
            // comparing the two.
            Assert.Equal("Ann <ann@example.test>, Bob <bob@example.test>, Dee <new@example.test>", Names(form.Store));
        }

        [Fact]
        public void ServiceFormLeavesAndSavesARecordWhoseFieldWithoutARuleIsEmpty()
        {
            ContactServiceForm form = Contacts();
            Data.Type(form.VGrid, "Email", "ann@example.org");
            form.VGrid.CloseEditor();
            using (new Ui().Answer(DialogResult.No, messages))
                form.VGrid.FocusedRecord = 1;
            form.Item("barSave").PerformClick();

            // No prompt at all: Notes has no rule and can stay empty, so the No answer was never
            // used.
            Assert.Empty(messages);
            // Focus moved to Bob without being held back.
            Assert.Equal(1, form.VGrid.FocusedRecord);
            Assert.Equal("Ann <ann@example.org>, Bob <bob@example.test>", Names(form.Store));
        }

        [Fact]
        public void ServiceFormWithTheTableAloneDropsANewRowTheUserWillNotCorrect()
        {
            // Only the table remains, so the check runs when the next Add leaves the first new
            // row.
            ContactServiceForm form = Contacts(vertical: false);
            form.Item("barAddRecord").PerformClick();
            // Adding another while the first has no name: the user will not correct it, so it is dropped.
            using (new Ui().Answer(DialogResult.No, messages))
                form.Item("barAddRecord").PerformClick();
            Assert.Contains("Some fields are either missing or invalid", messages.Single());
            // The first nameless row is dropped. The second Add's row, also nameless, remains,
            // which gives the empty name before the angle bracket.
            Assert.Equal("Ann <ann@example.test>, Bob <bob@example.test>,  <new@example.test>", Names(form.List));
        }

        [Fact]
        public void ServiceFormWithTheVerticalGridAloneRefusesAnEditWithoutPermission()
        {
            // Edit refused, with the vertical grid alone.
            ContactServiceForm form = Contacts(edit: false, table: false);
            using (new Ui().Answer(DialogResult.OK, messages))
                Data.Type(form.VGrid, "Email", "ann@example.org");
            Assert.Contains("permission to edit records", messages.Single());
            Assert.Equal("Ann <ann@example.test>, Bob <bob@example.test>", Names(form.List));
            // Nothing changed, so undoing the record stays disabled.
            Assert.False(form.Item("barCancelCurrentRecord").Enabled);
        }

        [Fact]
        public void ServiceFormWithTheVerticalGridAloneCancelsTheEditUndoesTheRecordAndReverts()
        {
            ContactServiceForm form = Contacts(table: false);
            // Typing without closing the editor leaves the value in the editor only.
            Data.Type(form.VGrid, "Email", "ann@example.org");
            // Cancelling the edit drops that typing.
            form.Item("barCancelEdit").PerformClick();
            Data.Type(form.VGrid, "Email", "ann@example.org");
            // Closing the editor this time commits the value to the record.
            form.VGrid.CloseEditor();
            // Undoing the record restores its stored values.
            form.Item("barCancelCurrentRecord").PerformClick();
            Assert.Equal("Ann <ann@example.test>, Bob <bob@example.test>", Names(form.List));

            form.Item("barDeleteRecord").PerformClick();
            // Reverting all changes brings back the deleted record.
            form.Item("barCancelAllChanges").PerformClick();
            Assert.Equal("Ann <ann@example.test>, Bob <bob@example.test>", Names(form.List));
        }

        [Fact]
        public void ServiceFormDeletesTheFocusedRecord()
        {
            ContactServiceForm form = Contacts();
            // The focused record is the first one, Ann.
            form.Item("barDeleteRecord").PerformClick();
            Assert.Equal("Bob <bob@example.test>", Names(form.List));
            // A pending delete enables reverting everything.
            Assert.True(form.Item("barCancelAllChanges").Enabled);
            // The store still has both contacts: nothing has been saved yet.
            Assert.Equal(2, form.Store.Count);
        }

        [Fact]
        public void ServiceFormDeletesTheLastRowOfTheTable()
        {
            ContactServiceForm form = Contacts();
            ((BarEditItem)form.Item("barEditItemView")).EditValue = "Table View";
            ((GridView)form.Grid.MainView).FocusedRowHandle = 1;
            form.Item("barDeleteRecord").PerformClick();
            Assert.Equal("Ann <ann@example.test>", Names(form.List));
            // The table view shrinks along with the list.
            Assert.Equal(1, ((GridView)form.Grid.MainView).RowCount);
        }

        [Fact]
        public void ServiceFormUndoesTheRecordsChanges()
        {
            ContactServiceForm form = Contacts();
            Data.Type(form.VGrid, "Email", "ann@example.org");
            // Closing the editor commits the e-mail to List, which the next assert reads.
            form.VGrid.CloseEditor();
            Assert.Equal("ann@example.org", form.List[0].Email);
            // A changed record enables undoing it.
            Assert.True(form.Item("barCancelCurrentRecord").Enabled);

            form.Item("barCancelCurrentRecord").PerformClick();
            Assert.Equal("ann@example.test", form.List[0].Email);
            // Once undone, nothing is left to undo, so the item turns off.
            Assert.False(form.Item("barCancelCurrentRecord").Enabled);
        }

        [Fact]
        public void ServiceFormCancelCellEditDropsTheTypingAndTurnsItselfOff()
        {
            ContactServiceForm form = Contacts();
            Data.Type(form.VGrid, "Email", "ann@example.org");
            // The item is enabled only while the editor holds uncommitted typing.
            Assert.True(form.Item("barCancelEdit").Enabled);
            form.Item("barCancelEdit").PerformClick();
            Assert.False(form.Item("barCancelEdit").Enabled);

            ((BarEditItem)form.Item("barEditItemView")).EditValue = "Table View";
            // The same holds in the table view.
            Data.Type(form.Grid, 1, "Email", "bob@example.org");
            Assert.True(form.Item("barCancelEdit").Enabled);
            form.Item("barCancelEdit").PerformClick();
            Assert.False(form.Item("barCancelEdit").Enabled);
            // Neither cancelled value reached the list.
            Assert.Equal("Ann <ann@example.test>, Bob <bob@example.test>", Names(form.List));
        }

        [Fact]
        public void ServiceFormRevertsToTheSavedData()
        {
            ContactServiceForm form = Contacts();
            Data.Type(form.VGrid, "Name", "Anne");
            form.VGrid.CloseEditor();
            // Focus moves to Bob so the delete removes him, leaving both a change and a deletion
            // pending.
            form.VGrid.FocusedRecord = 1;
            form.Item("barDeleteRecord").PerformClick();
            Assert.True(form.List.IsDirty);

            form.Item("barCancelAllChanges").PerformClick();
            Assert.Equal("Ann <ann@example.test>, Bob <bob@example.test>", Names(form.List));
            // With everything reverted, the item turns off.
            Assert.False(form.Item("barCancelAllChanges").Enabled);
        }

        [Fact]
        public void ServiceFormSavesAndAsksOnClosingWithChanges()
        {
            ContactServiceForm form = Contacts();
            Data.Type(form.VGrid, "Email", "ann@example.org");
            form.VGrid.CloseEditor();
            // Clicked without any prepared answer: the service form's Save writes without asking.
            form.Item("barSave").PerformClick();
            Assert.Equal("Ann <ann@example.org>, Bob <bob@example.test>", Names(form.Store));
            // Saving clears the dirty flag.
            Assert.False(form.List.IsDirty);

            Data.Type(form.VGrid, "Name", "Anne");
            form.VGrid.CloseEditor();
            // Cancel on the closing prompt keeps the form open.
            using (new Ui().Answer(DialogResult.Cancel, messages))
                form.Close();
            Assert.True(form.Visible);
            // Yes saves, then lets the form close.
            using (new Ui().Answer(DialogResult.Yes, messages))
                form.Close();
            // The second recorded prompt is the one answered Yes.
            Assert.Contains("You have made changes to one or more records", messages[1]);
            Assert.Equal("Anne <ann@example.org>, Bob <bob@example.test>", Names(form.Store));
            // CurrentRow is the same Contact object as the list entry, not an equal one.
            Assert.Same(form.List[0], form.CurrentRow);
        }

        /// <summary>A service form whose service cannot be reached when it saves.</summary>
        private class UnreachableContactServiceForm : ContactServiceForm
        {
            public UnreachableContactServiceForm(ExampleConfiguration gl) : base(gl) { }
            /// <summary>
            /// Every save throws, so the tests can check how the form reports the failure; the
            /// exception text is what the prompts must show.
            /// </summary>
            protected override void SaveData() { throw new IOException("The contacts service is unreachable."); }
        }

        [Fact]
        public void ServiceFormTellsTheSaveFailedAndKeepsTheChangesOpen()
        {
            // Built directly rather than through Contacts, because the subclass is needed.
            UnreachableContactServiceForm form = new UnreachableContactServiceForm(gl);
            forms.Add(form);
            form.Show();
            Data.Pump();
            Data.Type(form.VGrid, "Email", "ann@example.org");
            form.VGrid.CloseEditor();
            // The error from the save button is dismissed with OK.
            using (new Ui().Answer(DialogResult.OK, messages))
                form.Item("barSave").PerformClick();
            // Closing asks to save; Yes tries again, it fails again, and OK dismisses that error.
            using (new Ui().Answer(DialogResult.Yes).Answer(DialogResult.OK, messages))
                form.Close();

            // One error from the button and one from the close.
            Assert.Equal(2, messages.Count);
            Assert.All(messages, m => Assert.Contains("The contacts service is unreachable.", m));
            Assert.True(form.Visible);
            // The edit stays in the list, ready for a later save.
            Assert.Equal("ann@example.org", form.List[0].Email);
        }

        [Fact]
        public void ServiceFormExportWritesItsRecords()
        {
            ContactServiceForm form = Contacts();
            string file = Path.Combine(Path.GetTempPath(), "contacts-" + Guid.NewGuid().ToString("N") + ".csv");
            using (new Ui().On<Form>(f => SaveAs(f, file), f => f.Text == "Export To CSV" && Ui.FileDialogReady(f)))
                form.Item("barExportToFile").PerformClick();

            // The service export quotes every field and writes the empty Notes value as two quote
            // marks.
            Assert.Equal(new[] { "\"Name\",\"Email\",\"Notes\"", "\"Ann\",\"ann@example.test\",\"\"", "\"Bob\",\"bob@example.test\",\"\"" }, File.ReadAllLines(file));
        }

        [Fact]
        public void TimeZoneLookupListsEachWindowsZoneOnceAndSelectsAStoredStandardName()
        {
            TimeZoneLookupEdit edit = new TimeZoneLookupEdit();
            Form host = new Form();
            host.Controls.Add(edit);
            forms.Add(host);
            // The editor is hosted in a shown form so it builds its child controls before the test
            // reads them.
            host.Show();
            Data.Pump();

            var zones = Valrovio.Framework.Helper.DateTimeHelper.TimeZoneHelper.WindowsTimeZones.TimeZones;
            // The editor binds the helper's list instance itself.
            Assert.Same(zones, edit.Properties.DataSource);
            // No display name or standard name appears twice in the list.
            Assert.Equal(zones.Count, zones.Select(z => z.DisplayName).Distinct().Count());
            Assert.Equal(zones.Count, zones.Select(z => z.StandardName).Distinct().Count());
            Assert.Equal(new[] { "DisplayName", "StandardName" }, edit.Properties.Columns.Select(c => c.FieldName));
            // EditValue holds the standard name, a Windows zone id, not the display text.
            edit.EditValue = "W. Europe Standard Time";
            Assert.Equal("(UTC+01:00) Amsterdam, Berlin, Bern, Rome, Stockholm, Vienna", ((Valrovio.Framework.Helper.DateTimeHelper.TimeZoneHelper.TimeZoneEntry)edit.GetSelectedDataRow()).DisplayName);
            // The editor has exactly one ComboBox child; picking its last entry must set EditValue
            // to that zone's standard name.
            ComboBox list = edit.Controls.OfType<ComboBox>().Single();
            list.SelectedIndex = zones.Count - 1;
            Assert.Equal(zones[zones.Count - 1].StandardName, edit.EditValue);
        }

        /// <summary>One control of each kind persistence knows, and one it is not asked to keep.</summary>
        private static Panel Settings(bool filled)
        {
            // Each call builds fresh controls, so a restore cannot reuse the objects that were
            // saved.
            Panel panel = new Panel();
            panel.Controls.Add(new TextBox { Name = "txtName", Text = filled ? "Ann" : "" });
            panel.Controls.Add(new ComboBox { Name = "cboCity", Text = filled ? "Wellington" : "" });
            panel.Controls.Add(new NumericUpDown { Name = "numLimit", DecimalPlaces = 2, Maximum = 1000, Value = filled ? 12.5m : 0 });
            panel.Controls.Add(new RadioButton { Name = "optFast", Checked = filled });
            // The nested panel means persistence has to find controls below the top level.
            Panel inner = new Panel { Name = "pnlInner" };
            panel.Controls.Add(inner);
            inner.Controls.Add(new TextEdit { Name = "edtNote", Text = filled ? "Call first" : "" });
            inner.Controls.Add(new ComboBoxEdit { Name = "cbeSize", EditValue = filled ? "Large" : "Small" });
            inner.Controls.Add(new RadioGroup { Name = "rgMode", EditValue = filled ? "B" : "A" });
            inner.Controls.Add(new SpinEdit { Name = "speLevel", EditValue = filled ? 7m : 1m });
            inner.Controls.Add(new CheckEdit { Name = "chkActive", Checked = filled });
            inner.Controls.Add(new DateEdit { Name = "dteStart", DateTime = filled ? new DateTime(2024, 3, 1) : new DateTime(2000, 1, 1) });
            // The time is DateTime.MinValue plus 9.5 hours, which reads back as 09:30:00.
            inner.Controls.Add(new TimeEdit { Name = "tmeAt", Time = DateTime.MinValue.AddHours(filled ? 9.5 : 0) });
            // 30 minutes reads back as 00:30:00 in the expected strings.
            inner.Controls.Add(new DevExpress.XtraScheduler.UI.DurationEdit { Name = "durLength", EditValue = TimeSpan.FromMinutes(filled ? 30 : 0) });
            CheckedListBoxControl days = new CheckedListBoxControl { Name = "clbDays" };
            foreach (string day in new[] { "Mon", "Tue", "Wed" }) days.Items.Add(day);
            // Mon and Wed are checked, giving Mon,Wed in Values.
            days.Items[0].CheckState = days.Items[2].CheckState = filled ? CheckState.Checked : CheckState.Unchecked;
            inner.Controls.Add(days);
            // Never saved; on restore it is registered with a default, which is how NZ appears.
            panel.Controls.Add(new TextBox { Name = "txtCountry" });
            // Never registered, so its filled text must not come back; the restored string ends
            // with an empty field.
            panel.Controls.Add(new TextBox { Name = "txtOther", Text = filled ? "kept apart" : "" });
            return panel;
        }

        private static string Values(Panel panel)
        {
            // Searches the whole tree below the panel; Single throws if a name is missing or
            // repeated.
            Func<string, Control> c = name => panel.Controls.Find(name, true).Single();
            // Fifteen values joined with semicolons, in panel order; the spin value goes through
            // Convert.ToDecimal, so 7m prints as 7.
            return String.Join(";", c("txtName").Text, c("cboCity").Text, ((NumericUpDown)c("numLimit")).Value, ((RadioButton)c("optFast")).Checked,
                c("edtNote").Text, ((BaseEdit)c("cbeSize")).EditValue, ((BaseEdit)c("rgMode")).EditValue, Convert.ToDecimal(((BaseEdit)c("speLevel")).EditValue),
                ((CheckEdit)c("chkActive")).Checked, ((DateEdit)c("dteStart")).DateTime.ToString("yyyy-MM-dd"), ((TimeEdit)c("tmeAt")).Time.TimeOfDay,
                ((BaseEdit)c("durLength")).EditValue, String.Join(",", ((CheckedListBoxControl)c("clbDays")).CheckedItems), c("txtCountry").Text, c("txtOther").Text);
        }

        /// <summary>Registers the controls; when restoring, also one never saved, with its default.</summary>
        private static void Keep(Action<string> add, Action<string, string, string> addWithDefault, bool restoring)
        {
            // The thirteen kept controls, top-level and nested; txtCountry and txtOther are left
            // out.
            foreach (string name in new[] { "txtName", "cboCity", "numLimit", "optFast", "edtNote", "cbeSize", "rgMode", "speLevel", "chkActive", "dteStart", "tmeAt", "durLength", "clbDays" })
                add(name);
            // Only when restoring: txtCountry gets the extra strings Country and NZ, and the
            // restored value shows NZ in that control.
            if (restoring)
                addWithDefault("txtCountry", "Country", "NZ");
        }

        /// <summary>
        /// The expected Values after a full restore: every saved value, NZ as the default for
        /// txtCountry, and an empty txtOther.
        /// </summary>
        private const string Restored = "Ann;Wellington;12.5;True;Call first;Large;B;7;True;2024-03-01;09:30:00;00:30:00;Mon,Wed;NZ;";

        [Fact]
        public void DBControlPersistenceSavesControlValuesAndRestoresThemIntoNewControls()
        {
            // Creates the database whose AppSettings table the settings go to.
            Data.NewCustomersDatabase(gl);
            Panel saved = Settings(true);
            DBControlPersistence store = new DBControlPersistence(saved, gl.ConnectionStringValue);
            // The method group is passed twice; overload resolution picks the one-string form for
            // add and the three-string form for addWithDefault.
            Keep(store.addPersistControl, store.addPersistControl, false);
            store.saveConfiguration();

            Panel restored = Settings(false);
            // A new persistence object bound to the empty panel, so only the database carries the
            // values across.
            store = new DBControlPersistence(restored, gl.ConnectionStringValue);
            Keep(store.addPersistControl, store.addPersistControl, true);
            store.getConfiguration();
            Assert.Equal(Restored, Values(restored));
            // Each control's value is stored under its name as the key.
            Assert.Equal("Ann", Data.Scalar(gl.ConnectionStringValue, "SELECT SettingValue FROM AppSettings WHERE SettingKey = 'txtName'"));
        }

        [Fact]
        public void ControlPersistenceSavesTheOtherControlsWhenAnEditorHasNoValue()
        {
            Data.NewCustomersDatabase(gl);
            string folder = Path.Combine(Path.GetTempPath(), "dataforms-" + Guid.NewGuid().ToString("N"));
            Panel saved = Settings(true);
            // Three editors are emptied before saving to check that one missing value does not
            // stop the rest.
            foreach (string name in new[] { "cbeSize", "rgMode", "durLength" })
                ((BaseEdit)saved.Controls.Find(name, true).Single()).EditValue = null;
            DBControlPersistence db = new DBControlPersistence(saved, gl.ConnectionStringValue);
            XMLControlPersistence xml = new XMLControlPersistence(saved, folder, "settings.xml");
            Keep(db.addPersistControl, db.addPersistControl, false);
            Keep(xml.addPersistControl, xml.addPersistControl, false);
            db.saveConfiguration();
            xml.saveConfiguration();

            Panel fromDb = Settings(false), fromXml = Settings(false);
            db = new DBControlPersistence(fromDb, gl.ConnectionStringValue);
            xml = new XMLControlPersistence(fromXml, folder, "settings.xml");
            // No default is registered this time, so txtCountry stays empty.
            Keep(db.addPersistControl, db.addPersistControl, false);
            Keep(xml.addPersistControl, xml.addPersistControl, false);
            db.getConfiguration();
            xml.getConfiguration();
            // The emptied combo and radio group come back empty rather than as the fresh panel's
            // Small and A. The duration reads zero, and the others keep their saved values.
            Assert.Equal("Ann;Wellington;12.5;True;Call first;;;7;True;2024-03-01;09:30:00;00:00:00;Mon,Wed;;", Values(fromDb));
            // The XML file gives the same result as the database.
            Assert.Equal(Values(fromDb), Values(fromXml));
        }

        [Fact]
        public void XMLControlPersistenceSavesControlValuesAndRestoresThemIntoNewControls()
        {
            string folder = Path.Combine(Path.GetTempPath(), "dataforms-" + Guid.NewGuid().ToString("N"));
            Panel saved = Settings(true);
            XMLControlPersistence store = new XMLControlPersistence(saved, folder, "settings.xml");
            Keep(store.addPersistControl, store.addPersistControl, false);
            store.saveConfiguration();

            Panel restored = Settings(false);
            store = new XMLControlPersistence(restored, folder, "settings.xml");
            Keep(store.addPersistControl, store.addPersistControl, true);
            store.getConfiguration();
            Assert.Equal(Restored, Values(restored));

            // One control alone, and a setting of the application's own.
            TextBox name = new TextBox { Name = "txtName" };
            // Restores into a single control outside the panel, matched by its name.
            store.getConfiguration(name);
            Assert.Equal("Ann", name.Text);
            store.savesetting("LastExport", "customers.csv");
            // A second instance on the same folder and file reads the setting back, so it went to
            // the file.
            Assert.Equal("customers.csv", new XMLControlPersistence(restored, folder, "settings.xml").getsetting("LastExport", null));
        }

        [Fact]
        public void XMLControlPersistenceSavesAndRestoresTheControlsOfAGivenContainer()
        {
            string folder = Path.Combine(Path.GetTempPath(), "dataforms-" + Guid.NewGuid().ToString("N"));
            Panel saved = Settings(true);
            XMLControlPersistence store = new XMLControlPersistence(saved, folder, "settings.xml");
            Keep(store.addPersistControl, store.addPersistControl, false);
            // Only the inner panel's controls are written.
            store.saveConfiguration(saved.Controls["pnlInner"]);

            Panel restored = Settings(false);
            store = new XMLControlPersistence(restored, folder, "settings.xml");
            Keep(store.addPersistControl, store.addPersistControl, false);
            store.getConfiguration(restored.Controls["pnlInner"]);
            // The top-level controls keep the empty panel's values (blank, 0, False); the inner
            // ones come back as saved.
            Assert.Equal(";;0;False;Call first;Large;B;7;True;2024-03-01;09:30:00;00:30:00;Mon,Wed;;", Values(restored));
        }
    }
}
