/*
 * Test fixtures for the data forms: a customer form over a SQL database, a contact form over an
 * in-memory list, and helpers that drive both. CustomerForm loads the Customers table into a
 * DataTable through an SqlDataAdapter and shows it in a table grid and a vertical grid that share
 * one BindingSource. ContactServiceForm edits clones of the contacts in Store through a
 * ContactList, which remembers a snapshot of each item so it can report and undo changes. SaveData
 * copies the list back into Store. Data creates a fresh database, runs SQL, reads rows back as
 * text, pumps window messages and types into grid cells. NewCustomersDatabase must run before a
 * CustomerForm is built, because the constructor reads gl's connection string and queries the
 * table's schema.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using Valrovio.Domain.Abstract;
using Valrovio.Framework.Configuration;
using Valrovio.VisualFramework.Controls;
using Valrovio.VisualFramework.Example;
using Valrovio.VisualFramework.Forms;

namespace Valrovio.VisualFramework.Tests
{
    /// <summary>The application's table form: customers in the SQL Server stand-in, through an SqlDataAdapter.</summary>
    public class CustomerForm : frmData
    {
        public readonly SqlDataAdapter Adapter;
        private readonly string m_strConnection;
        public readonly GridControlValidated Grid = new GridControlValidated { Dock = DockStyle.Fill, MainView = new GridView() };
        public readonly VGridControlValidated VGrid = new VGridControlValidated { Dock = DockStyle.Fill };
        public readonly BarEditItem Search = new BarEditItem { Name = "barSearchCustomer", Edit = new RepositoryItemGridLookUpEdit() };

        public CustomerForm(IGlobalConfiguration gl, object findValue = null, bool create = true, bool edit = true, bool delete = true, bool view = true)
            : base(gl, findValue, create, edit, delete, view)
        {
            FormDataTable = new DataTable("Customers");
            m_strConnection = gl.ConnectionStringValue;
            Adapter = new SqlDataAdapter("SELECT Id, Name, Email, Country FROM Customers", gl.ConnectionStringValue);
            // Creating the builder attaches it to the adapter, so the adapter gets INSERT, UPDATE
            // and DELETE commands derived from the SELECT; the builder itself needs no reference.
            new SqlCommandBuilder(Adapter);
            // Builds the columns and the Id primary key from the database without loading rows;
            // with a key in place, later Fill calls refresh matching rows instead of adding
            // duplicates.
            Adapter.FillSchema(FormDataTable, SchemaType.Source);
            FormTableAdapter = Adapter;
            FormBindingSource = new BindingSource { DataSource = FormDataTable };
            Fields = new FieldCollection
            {
                { "Name", new Field(@"^\S", "A name is required.", "Customer", null, "The customer's name.", false, "") },
                { "Email", new Field(@"^[^@\s]+@[^@\s]+\.\w+$", "Not an e-mail address.", "E-mail", "info@example.test", "Where to write.", false, "") },
                { "Country", new Field("^[A-Z]{2}$", "Two capitals.", "Country", "NZ", "Country of residence.", false, "") }
            };
            // Both grids bind to the same BindingSource, so moving to a record in one moves the
            // other.
            Grid.DataSource = FormBindingSource;
            VGrid.DataSource = FormBindingSource;
            panelGrid.Controls.Add(Grid);
            panelGrid.Controls.Add(VGrid);
            GridControlValidated = Grid;
            VGridControlValidated = VGrid;
            ((RepositoryItemGridLookUpEdit)Search.Edit).DataSource = FormBindingSource;
            ((RepositoryItemGridLookUpEdit)Search.Edit).View.Columns.AddField("Name");
            // The item is added to the ribbon's items before its link goes into the group, and
            // that is also where Item finds it by name.
            ribbonControl.Items.Add(Search);
            ribbonPageGroupSearch.ItemLinks.Add(Search);
            BarSearch = Search;
            SearchByField = "Name";
            Captioning = "Customer";
            CaptioningPlural = "Customers";
            NewRecordFocusedRowFieldName = "Name";
            EnableExportToCSV = true;
            // Called only after every property above has been assigned.
            InitializeForm();
        }

        protected override void RefreshDataCore(bool forceRefresh)
        {
            // Without forceRefresh the rows already in FormDataTable stay as they are.
            if (forceRefresh)
                Adapter.Fill(FormDataTable);
        }

        protected override int GetTableRecordCount()
        {
            // Counts the rows in the database, not in the local table, so rows that have not been
            // saved are not included.
            return (int)Data.Scalar(m_strConnection, "SELECT COUNT(*) FROM Customers");
        }

        public BarItem Item(string name)
        {
            // Throws InvalidOperationException when no ribbon item has that name.
            return ribbonControl.Items.First(i => i.Name == name);
        }

        /// <summary>
        /// Throws if the barStatus item is missing or is not a BarStatic item.
        /// </summary>
        public string Status { get { return ((BarStaticItem)Item("barStatus")).Caption; } }
    }

    /// <summary>The application's entity.</summary>
    public class Contact : IBaseEntity, ICloneable, INotifyPropertyChanged
    {
        string m_name, m_email, m_notes;
        public event PropertyChangedEventHandler PropertyChanged;
        public string Name { get { return m_name; } set { m_name = value; Changed("Name"); } }
        public string Email { get { return m_email; } set { m_email = value; Changed("Email"); } }
        public string Notes { get { return m_notes; } set { m_notes = value; Changed("Notes"); } }
        /// <summary>
        /// With no subscribers this does nothing.
        /// </summary>
        void Changed(string name) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name)); }
        /// <summary>
        /// Throws InvalidCastException for a source that is not a Contact, and each setter raises
        /// PropertyChanged.
        /// </summary>
        public void CopyValues(IBaseEntity source) { Name = ((Contact)source).Name; Email = ((Contact)source).Email; Notes = ((Contact)source).Notes; }
        public object Clone() { return new Contact { Name = Name, Email = Email, Notes = Notes }; }
        public override string ToString() { return Name + " <" + Email + ">"; }
    }

    /// <summary>The application's change-tracking list: keeps a copy of each item as saved.</summary>
    public class ContactList : BindingList<Contact>, IChangeTrackingBindingList
    {
        /// <summary>
        /// Each pair holds a live item in the list (Key) and a clone of it taken at the last
        /// ResetTracking (Value).
        /// </summary>
        List<KeyValuePair<Contact, Contact>> m_saved = new List<KeyValuePair<Contact, Contact>>();
        public event EventHandler DataChanged;
        public event EventHandler TrackingReset;

        public ContactList(IEnumerable<Contact> items)
        {
            foreach (Contact c in items) Add(c);
            // Takes the first snapshot, so a new list starts out not dirty.
            ResetTracking();
        }

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            // BindingList also raises ItemChanged when a Contact raises PropertyChanged, so
            // DataChanged fires for edits to fields as well as for adds and removes.
            base.OnListChanged(e);
            DataChanged?.Invoke(this, EventArgs.Empty);
        }

        public bool IsDirty
        {
            // Contains and Key compare references. Adding one item to two saved items gives 3
            // against 2. Swapping one item for a new one leaves the count at 2 but the old item is
            // gone. Editing Bob's e-mail changes his string. Each of these makes the list dirty.
            get { return Count != m_saved.Count || m_saved.Any(p => !Contains(p.Key) || p.Key.ToString() != p.Value.ToString()); }
        }

        public void UndoItemChanges(object item)
        {
            // FirstOrDefault on this struct list returns a pair whose Key is null when the item
            // has no snapshot, meaning it was added after the last reset; such an item is removed.
            KeyValuePair<Contact, Contact> saved = m_saved.FirstOrDefault(p => p.Key == item);
            if (saved.Key != null) saved.Key.CopyValues(saved.Value);
            else Remove((Contact)item);
        }

        public void UndoAllChanges()
        {
            // With events off, neither Clear nor each Add reaches OnListChanged. ResetBindings
            // then sends a single Reset and a single DataChanged. Items added since the snapshot
            // are dropped, and removed items come back in their saved order.
            RaiseListChangedEvents = false;
            Clear();
            foreach (KeyValuePair<Contact, Contact> p in m_saved) { p.Key.CopyValues(p.Value); Add(p.Key); }
            RaiseListChangedEvents = true;
            ResetBindings();
        }

        public void ResetTracking()
        {
            // The clones are new instances, so later edits to the live items do not touch the
            // snapshot.
            m_saved = this.Select(c => new KeyValuePair<Contact, Contact>(c, (Contact)c.Clone())).ToList();
            TrackingReset?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>The application's service form over its contacts; SaveData writes them to Store.</summary>
    public class ContactServiceForm : frmDataService
    {
        public readonly GridControlValidated Grid = new GridControlValidated { Dock = DockStyle.Fill, MainView = new GridView() };
        public readonly VGridControlValidated VGrid = new VGridControlValidated { Dock = DockStyle.Fill };
        /// <summary>
        /// Holds the saved contacts. The form only ever edits clones of them, so Store changes only
        /// in SaveData.
        /// </summary>
        public readonly List<Contact> Store = new List<Contact> { new Contact { Name = "Ann", Email = "ann@example.test" }, new Contact { Name = "Bob", Email = "bob@example.test" } };
        public ContactList List;

        public ContactServiceForm(IGlobalConfiguration gl, bool create = true, bool edit = true, bool delete = true, bool view = true)
            : base(gl, null, create, edit, delete, view)
        {
            // Giving the BindingSource a type lets the grids build their columns from Contact's
            // properties before any list exists.
            FormBindingSource = new BindingSource { DataSource = typeof(Contact) };
            Fields = new FieldCollection
            {
                { "Name", new Field(@"^\S", "A name is required.", "Contact", null, "The contact's name.", false, "") },
                { "Email", new Field(@"^[^@\s]+@[^@\s]+\.\w+$", "Not an e-mail address.", "E-mail", "new@example.test", "Where to write.", false, "") },
                { "Notes", new Field("Notes", "Anything to remember; may stay empty.") }
            };
            Grid.DataSource = FormBindingSource;
            VGrid.DataSource = FormBindingSource;
            panelGrid.Controls.Add(Grid);
            panelGrid.Controls.Add(VGrid);
            GridControlValidated = Grid;
            VGridControlValidated = VGrid;
            // Unlike in CustomerForm, this item is not added to ribbonControl, so Item cannot find
            // it.
            BarSearch = new BarEditItem { Name = "barSearchContact", Edit = new RepositoryItemGridLookUpEdit() };
            SearchByField = "Name";
            Captioning = "Contact";
            CaptioningPlural = "Contacts";
            NewRecordFocusedRowFieldName = "Name";
            EnableExportToCSV = true;
            InitializeForm();
        }

        protected override void GetData()
        {
            // Cloning means edits in the grids do not reach Store until SaveData runs.
            BindingData = List = new ContactList(Store.Select(c => (Contact)c.Clone()));
            FormBindingSource.DataSource = List;
        }

        protected override void SaveData()
        {
            Store.Clear();
            // Store gets its own clones, so it shares no instances with List. ResetTracking then
            // takes a new snapshot, so IsDirty is false straight after saving.
            Store.AddRange(List.Select(c => (Contact)c.Clone()));
            List.ResetTracking();
        }

        public BarItem Item(string name)
        {
            return ribbonControl.Items.First(i => i.Name == name);
        }
    }

    /// <summary>The test's side: a database of its own in the SQL Server stand-in, and typing into the grids' cells.</summary>
    public static class Data
    {
        /// <summary>Makes a database with a Customers table (Ann, Bob, Cy) and points gl's connection string at it.</summary>
        public static string NewCustomersDatabase(ExampleConfiguration gl)
        {
            // "DataForms" followed by eight hex digits gives each test its own database.
            string database = "DataForms" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Run against master, because the new database does not exist yet.
            Execute(gl.SqlConnection("127.0.0.1", "", 15, "", "master"), "CREATE DATABASE " + database);
            gl.ConnectionStringValue = gl.SqlConnection("127.0.0.1", "", 15, "", database);
            // IDENTITY numbers the three rows below 1, 2 and 3 in the order they are inserted, so
            // Customers reads them back as Ann, Bob, Cy.
            Execute(gl.ConnectionStringValue, "CREATE TABLE Customers (Id int IDENTITY(1,1) NOT NULL PRIMARY KEY, Name nvarchar(50) NOT NULL, Email nvarchar(100) NULL, Country nvarchar(2) NULL)");
            Execute(gl.ConnectionStringValue, "INSERT INTO Customers (Name, Email, Country) VALUES ('Ann', 'ann@example.test', 'NZ')");
            Execute(gl.ConnectionStringValue, "INSERT INTO Customers (Name, Email, Country) VALUES ('Bob', 'bob@example.test', 'AU')");
            Execute(gl.ConnectionStringValue, "INSERT INTO Customers (Name, Email, Country) VALUES ('Cy', 'cy@example.test', 'US')");
            return gl.ConnectionStringValue;
        }

        public static void Execute(string connectionString, string sql)
        {
            // Each call opens its own connection and disposes of it on return, even if the
            // statement throws.
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        public static object Scalar(string connectionString, string sql)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                // Returns the first column of the first row, or null when there are no rows.
                return command.ExecuteScalar();
            }
        }

        /// <summary>The customers' "Name:Email:Country" in the database, by Id.</summary>
        public static string Customers(string connectionString)
        {
            List<string> rows = new List<string>();
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("SELECT Name, Email, Country FROM Customers ORDER BY Id", connection))
            {
                connection.Open();
                using (SqlDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                        rows.Add(reader[0] + ":" + reader[1] + ":" + reader[2]);
            }
            return String.Join(" ", rows);
        }

        /// <summary>Lets the form's queued messages run (Shown and the like).</summary>
        public static void Pump()
        {
            // Five rounds with a 20 ms pause, about 100 ms in all, so messages posted during one
            // round run in the next.
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        static DataGridView Cells(Control grid)
        {
            // Both grid types are searched for a child DataGridView that holds the cells; First
            // throws if there is none.
            return grid.Controls.OfType<DataGridView>().First();
        }

        /// <summary>Types into a cell of the table grid (row index, field) as a user does; the editor stays open.</summary>
        public static void Type(GridControlValidated grid, int row, string field, string text)
        {
            DataGridView g = Cells(grid);
            // The column is found by its bound field, not by its header or position. Moving
            // CurrentCell can end the edit of the previous cell.
            g.CurrentCell = g[g.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == field).Index, row];
            // true selects the cell's current text, so the assignment below replaces it.
            g.BeginEdit(true);
            // The edit is not ended here, so the value is not yet committed to the data source.
            g.EditingControl.Text = text;
        }

        /// <summary>Types into a field of the vertical grid's focused record; the editor stays open.</summary>
        public static void Type(VGridControlValidated grid, string field, string text)
        {
            DataGridView g = Cells(grid);
            // Each row's Tag holds the vertical grid row, whose FieldName identifies the field.
            // The text goes into column 1 of the matching row.
            g.CurrentCell = g[1, g.Rows.Cast<DataGridViewRow>().First(r => ((DevExpress.XtraVerticalGrid.Rows.BaseRow)r.Tag).Properties.FieldName == field).Index];
            g.BeginEdit(true);
            g.EditingControl.Text = text;
        }

        public static string ErrorOf(GridControlValidated grid, int row, string field)
        {
            DataGridView g = Cells(grid);
            // ErrorText is an empty string when the cell has no error.
            return g[g.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == field).Index, row].ErrorText;
        }
    }
}
