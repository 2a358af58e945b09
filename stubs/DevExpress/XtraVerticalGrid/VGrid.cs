// Stands in for DevExpress.XtraVerticalGrid (DevExpress WinForms suite): a vertical grid showing the focused record of its
// DataSource (or, unbound, each row's own Value) as rows of fields (EditorRow) under collapsible categories (CategoryRow),
// with editing, record validation and their events as the suite has them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.Rows
{
    /// <summary>A row's settings: the field it shows, caption, editor, format; Value holds the cell in unbound mode.</summary>
    public class RowProperties
    {
        string m_fieldName = "", m_caption;
        object m_value;
        bool m_readOnly;
        RepositoryItem m_edit;
        internal RowProperties(BaseRow row) { Row = row; Format.Changed += (s, e) => Changed(); }
        public BaseRow Row { get; }
        public string FieldName { get { return m_fieldName; } set { m_fieldName = value ?? ""; Changed(); } }
        public string Caption { get { return m_caption ?? m_fieldName; } set { m_caption = value; Changed(); } }
        public bool ReadOnly { get { return m_readOnly; } set { m_readOnly = value; Changed(); } }
        public RepositoryItem RowEdit { get { return m_edit; } set { m_edit = value; Changed(); } }
        public FormatInfo Format { get; } = new FormatInfo();
        public object Value { get { return m_value; } set { m_value = value; if (Row.Grid != null) Row.Grid.RefreshValues(); } }
        void Changed() { if (Row.Grid != null) Row.Grid.RefreshRows(); }
    }

    public class BaseRow
    {
        bool m_expanded = true, m_visible = true;
        internal VGridRows Owner;
        protected BaseRow() { Properties = new RowProperties(this); ChildRows = new VGridRows(null, this); }
        public string Name { get; set; }
        public RowProperties Properties { get; }
        public VGridRows ChildRows { get; }
        public BaseRow ParentRow { get { return Owner == null ? null : Owner.ParentRow; } }
        public bool Expanded { get { return m_expanded; } set { m_expanded = value; if (Grid != null) Grid.RefreshRows(); } }
        public bool Visible { get { return m_visible; } set { m_visible = value; if (Grid != null) Grid.RefreshRows(); } }
        internal VGridControl Grid { get { return Owner == null ? null : Owner.Grid; } }
    }

    public class EditorRow : BaseRow
    {
        public EditorRow() { }
        public EditorRow(string fieldName) { Properties.FieldName = fieldName; }
    }

    /// <summary>A caption over child rows; clicking it collapses or expands them.</summary>
    public class CategoryRow : BaseRow
    {
        public CategoryRow() { }
        public CategoryRow(string caption) { Properties.Caption = caption; }
    }

    public class VGridRows : ItemCollection<BaseRow>
    {
        readonly VGridControl m_grid;
        internal VGridRows(VGridControl grid, BaseRow parent) { m_grid = grid; ParentRow = parent; Changed += (s, e) => { if (Grid != null) Grid.RefreshRows(); }; }
        internal BaseRow ParentRow { get; }
        internal VGridControl Grid { get { return m_grid ?? (ParentRow == null ? null : ParentRow.Grid); } }
        protected override void InsertItem(int index, BaseRow item) { item.Owner = this; base.InsertItem(index, item); }
        /// <summary>The row showing a field, searching child rows too when recursive.</summary>
        public BaseRow GetRowByFieldName(string fieldName, bool recursive)
        {
            foreach (BaseRow row in this)
            {
                if (!(row is CategoryRow) && row.Properties.FieldName == fieldName) return row;
                BaseRow child = recursive ? row.ChildRows.GetRowByFieldName(fieldName, true) : null;
                if (child != null) return child;
            }
            return null;
        }
        public BaseRow GetRowByFieldName(string fieldName) { return GetRowByFieldName(fieldName, false); }
        internal IEnumerable<BaseRow> All() { foreach (BaseRow r in this) { yield return r; foreach (BaseRow c in r.ChildRows.All()) yield return c; } }
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(BaseRow row, BaseRow oldRow) { Row = row; OldRow = oldRow; }
        public BaseRow Row { get; }
        public BaseRow OldRow { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class IndexChangedEventArgs : EventArgs
    {
        public IndexChangedEventArgs(int newIndex, int oldIndex) { NewIndex = newIndex; OldIndex = oldIndex; }
        public int NewIndex { get; }
        public int OldIndex { get; }
    }
    public delegate void IndexChangedEventHandler(object sender, IndexChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(BaseRow row, int recordIndex, object value) { Row = row; RecordIndex = recordIndex; Value = value; }
        public BaseRow Row { get; }
        public int RecordIndex { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class RecordIndexEventArgs : EventArgs
    {
        public RecordIndexEventArgs(int recordIndex) { RecordIndex = recordIndex; }
        public int RecordIndex { get; }
    }
    public delegate void RecordIndexEventHandler(object sender, RecordIndexEventArgs e);

    public class ValidateRecordEventArgs : RecordIndexEventArgs
    {
        public ValidateRecordEventArgs(int recordIndex) : base(recordIndex) { }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; } = "";
    }
    public delegate void ValidateRecordEventHandler(object sender, ValidateRecordEventArgs e);

    public class InvalidRecordExceptionEventArgs : EventArgs
    {
        public InvalidRecordExceptionEventArgs(string errorText, int recordIndex, object record) { ErrorText = errorText; RecordIndex = recordIndex; Record = record; }
        public string ErrorText { get; set; }
        public string WindowCaption { get; set; } = "Error";
        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
        public int RecordIndex { get; }
        public object Record { get; }
    }
    public delegate void InvalidRecordExceptionEventHandler(object sender, InvalidRecordExceptionEventArgs e);

    public class RecordObjectEventArgs : EventArgs
    {
        public RecordObjectEventArgs(object record) { Record = record; }
        public object Record { get; }
    }
    public delegate void RecordObjectEventHandler(object sender, RecordObjectEventArgs e);
}

namespace DevExpress.XtraVerticalGrid
{
    public enum TreeButtonStyle { Default, ExplorerBar, TreeView, XPTreeGlyphs }

    public class VGridOptionsBehavior
    {
        /// <summary>
        /// AutoFocusNewRecord is never read here. DevExpress uses it to decide whether a new record
        /// gets focus. Here AddNewRecord always leaves the new record focused, because the
        /// CurrencyManager's AddNew moves its position to the added item.
        /// </summary>
        public bool AutoFocusNewRecord { get; set; }
    }

    public class VGridAppearanceCollection
    {
        public AppearanceObject FocusedRecord { get; } = new AppearanceObject();
    }

    /// <summary>
    /// One record of DataSource shown as rows (caption | value) in a DataGridView. The focused record follows the
    /// source's CurrencyManager (so a DataNavigator on the same source moves it). Leaving a changed record through the
    /// grid, or UpdateFocusedRecord, raises ValidateRecord, then InvalidRecordException if it is not valid.
    /// </summary>
    public class VGridControl : Control, ISupportInitialize
    {
        /// <summary>
        /// Only the focused record is shown, as one value column beside the captions. DevExpress's
        /// VGridControl can also lay out several records side by side.
        /// </summary>
        readonly DataGridView m_grid = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
            RowHeadersVisible = false, ColumnHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.CellSelect, MultiSelect = false,
            BackgroundColor = SystemColors.Window, EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2
        };
        readonly Dictionary<RowProperties, string> m_errors = new Dictionary<RowProperties, string>();
        readonly List<Label> m_buttons = new List<Label>();
        readonly HashSet<Control> m_typing = new HashSet<Control>();
        object m_dataSource, m_validatedValue;
        CurrencyManager m_manager;
        BaseRow m_focusedRow;
        InplaceEditor m_editor;
        int m_record = -1;
        bool m_quiet, m_dirty, m_hasValidated;

        public VGridControl()
        {
            Rows = new VGridRows(this, null);
            m_grid.Columns.Add(new DataGridViewTextBoxColumn { ReadOnly = true, Width = 100, SortMode = DataGridViewColumnSortMode.NotSortable });
            m_grid.Columns.Add(new DataGridViewTextBoxColumn { AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, SortMode = DataGridViewColumnSortMode.NotSortable });
            m_grid.Columns[0].DefaultCellStyle.BackColor = SystemColors.Control;
            // Only FocusedRecord's BackColor is used, as the selection colour of the value column.
            // DevExpress also applies the appearance's other settings, such as its font and fore
            // colour.
            Appearance.FocusedRecord.Changed += (s, e) => m_grid.Columns[1].DefaultCellStyle.SelectionBackColor = Appearance.FocusedRecord.BackColor;
            Hook();
            Controls.Add(m_grid);
        }

        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event ValidateRecordEventHandler ValidateRecord;
        public event InvalidRecordExceptionEventHandler InvalidRecordException;
        public event RecordIndexEventHandler InitNewRecord;
        public event RecordObjectEventHandler RecordUpdated;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event IndexChangedEventHandler FocusedRecordChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CellValueChangedEventHandler CellValueChanged;

        public VGridRows Rows { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public VGridOptionsBehavior OptionsBehavior { get; } = new VGridOptionsBehavior();
        public VGridAppearanceCollection Appearance { get; } = new VGridAppearanceCollection();
        public TreeButtonStyle TreeButtonStyle { get; set; }
        /// <summary>
        /// RecordWidth is kept but has no effect on layout here, since the value column always
        /// fills the rest of the control. In DevExpress it sets the width of each record.
        /// </summary>
        public int RecordWidth { get; set; } = 100;
        public int RowHeaderWidth { get { return m_grid.Columns[0].Width; } set { m_grid.Columns[0].Width = Math.Max(10, value); } }
        public InplaceEditor ActiveEditor { get { return m_editor; } }
        public object DataSource { get { return m_dataSource; } set { m_dataSource = value; Bind(); } }
        public int RecordCount { get { return m_manager != null ? m_manager.Count : m_dataSource == null ? 1 : 0; } }
        public void BeginInit() { }
        public void EndInit() { }
        protected override Size DefaultSize { get { return new Size(300, 200); } }

        #region Records
        void Bind()
        {
            if (m_manager != null) { m_manager.PositionChanged -= PositionChanged; m_manager.ListChanged -= ListChanged; }
            m_manager = m_dataSource == null || BindingContext == null ? null : BindingContext[m_dataSource] as CurrencyManager;
            if (m_manager != null) { m_manager.PositionChanged += PositionChanged; m_manager.ListChanged += ListChanged; }
            if (m_manager != null && Rows.Count == 0)
                foreach (PropertyDescriptor p in m_manager.GetItemProperties()) Rows.Add(new EditorRow(p.Name));
            m_record = FocusedRecord;
            RefreshRows();
        }
        protected override void OnBindingContextChanged(EventArgs e) { base.OnBindingContextChanged(e); if (m_dataSource != null) Bind(); }
        void ListChanged(object sender, ListChangedEventArgs e)
        {
            if (m_quiet) return;
            RefreshValues();
            // A record added through the source (AddNew on a DataTable's view, e.g. by a BindingSource) is initialised as a new record.
            DataRowView view = e.ListChangedType == ListChangedType.ItemAdded ? GetRecordObject(e.NewIndex) as DataRowView : null;
            if (view != null && view.IsNew) InitNewRecord?.Invoke(this, new RecordIndexEventArgs(e.NewIndex));
        }
        void PositionChanged(object sender, EventArgs e)
        {
            if (m_quiet) return;
            HideEditor();
            m_dirty = false;
            RaiseRecordChanged();
        }
        void RaiseRecordChanged()
        {
            int old = m_record;
            m_record = FocusedRecord;
            RefreshValues();
            if (old != m_record) FocusedRecordChanged?.Invoke(this, new IndexChangedEventArgs(m_record, old));
        }

        public int FocusedRecord
        {
            get { return m_manager != null ? (m_manager.Count == 0 ? -1 : m_manager.Position) : m_dataSource == null ? 0 : -1; }
            set
            {
                if (m_manager == null || value == FocusedRecord || value < 0 || value >= m_manager.Count || !UpdateFocusedRecord()) return;
                m_manager.Position = value;
            }
        }

        /// <summary>The list item of a record (a DataRowView for a DataTable source).</summary>
        public object GetRecordObject(int recordIndex)
        {
            return m_manager == null || recordIndex < 0 || recordIndex >= m_manager.Count ? null : m_manager.List[recordIndex];
        }

        PropertyDescriptor Field(object record, BaseRow row)
        {
            return record == null || row == null ? null : TypeDescriptor.GetProperties(record).Find(row.Properties.FieldName, true);
        }

        public object GetCellValue(BaseRow row, int recordIndex)
        {
            if (row == null) return null;
            if (m_dataSource == null) return row.Properties.Value;
            object record = GetRecordObject(recordIndex);
            PropertyDescriptor p = Field(record, row);
            return p == null ? null : p.GetValue(record);
        }

        /// <summary>Sets a cell (unbound: the row's Value) and raises CellValueChanged.</summary>
        public void SetCellValue(BaseRow row, int recordIndex, object value)
        {
            if (row == null) return;
            if (row == m_focusedRow && m_grid.IsCurrentCellInEditMode) HideEditor();
            if (m_dataSource == null) row.Properties.Value = value;
            else
            {
                object record = GetRecordObject(recordIndex);
                PropertyDescriptor p = Field(record, row);
                if (p == null) return;
                p.SetValue(record, value == null && record is DataRowView ? DBNull.Value : value);
                if (recordIndex == FocusedRecord) m_dirty = true;
            }
            RefreshValues();
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(row, recordIndex, value));
        }

        bool IsDirty
        {
            get
            {
                DataRowView view = GetRecordObject(FocusedRecord) as DataRowView;
                return m_dirty || (view != null && (view.IsNew || view.IsEdit));
            }
        }

        /// <summary>Validates (ValidateRecord) and saves the focused record; false if it stays invalid.</summary>
        public bool UpdateFocusedRecord()
        {
            CloseEditor();
            if (m_grid.IsCurrentCellInEditMode) return false;
            if (m_manager == null || FocusedRecord < 0 || !IsDirty) return true;
            int index = FocusedRecord;
            object record = GetRecordObject(index);
            ValidateRecordEventArgs args = new ValidateRecordEventArgs(index);
            ValidateRecord?.Invoke(this, args);
            if (!args.Valid)
            {
                InvalidRecordExceptionEventArgs ex = new InvalidRecordExceptionEventArgs(args.ErrorText, index, record);
                InvalidRecordException?.Invoke(this, ex);
                ExceptionMode mode = ex.ExceptionMode;
                if (mode == ExceptionMode.DisplayError)
                    mode = XtraMessageBox.Show(FindForm(), (ex.ErrorText.Length > 0 ? ex.ErrorText + "\n\n" : "") + "Do you want to correct the value?",
                        ex.WindowCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes ? ExceptionMode.NoAction : ExceptionMode.Ignore;
                if (mode == ExceptionMode.ThrowException) throw new WarningException(ex.ErrorText);
                if (mode == ExceptionMode.NoAction) { RefreshValues(); return false; }
                CancelRecord();
                return true;
            }
            m_quiet = true;
            try { m_manager.EndCurrentEdit(); } finally { m_quiet = false; }
            m_dirty = false;
            ClearRowErrors();
            RecordUpdated?.Invoke(this, new RecordObjectEventArgs(record));
            RaiseRecordChanged();
            return true;
        }

        /// <summary>Drops the focused record's unsaved changes.</summary>
        public void CancelUpdateFocusedRecord()
        {
            CancelRecord();
        }

        void CancelRecord()
        {
            HideEditor();
            m_quiet = true;
            try { if (m_manager != null) m_manager.CancelCurrentEdit(); } finally { m_quiet = false; }
            m_dirty = false;
            ClearRowErrors();
            RaiseRecordChanged();
        }

        /// <summary>Saves the focused record, adds a record to the source, focuses it and raises InitNewRecord.</summary>
        public void AddNewRecord()
        {
            if (m_manager == null || !UpdateFocusedRecord()) return;
            m_quiet = true;
            try { m_manager.AddNew(); } finally { m_quiet = false; }
            m_dirty = true;
            RaiseRecordChanged();
            InitNewRecord?.Invoke(this, new RecordIndexEventArgs(FocusedRecord));
            RefreshValues();
        }

        /// <summary>Removes a record from the source (the focused record's unsaved changes are dropped first).</summary>
        public void DeleteRecord(int recordIndex)
        {
            if (m_manager == null || recordIndex < 0 || recordIndex >= m_manager.Count) return;
            object record = GetRecordObject(recordIndex);
            m_quiet = true;
            try
            {
                if (recordIndex == FocusedRecord) { HideEditor(); m_manager.CancelCurrentEdit(); m_dirty = false; ClearRowErrors(); }
                int index = DevExpress.XtraGrid.Views.Grid.GridView.ListIndexOf(m_manager.List, record);
                if (index >= 0) m_manager.RemoveAt(index);
            }
            finally { m_quiet = false; }
            RaiseRecordChanged();
        }

        /// <summary>Reloads the values from the data source.</summary>
        public void RefreshDataSource()
        {
            if (m_manager != null) { m_quiet = true; try { m_manager.Refresh(); } finally { m_quiet = false; } }
            RefreshValues();
        }

        public void SetRowError(RowProperties properties, string errorText) { m_errors[properties] = errorText ?? ""; RefreshValues(); }
        public void ClearRowErrors() { m_errors.Clear(); RefreshValues(); }
        #endregion

        #region Rows
        public BaseRow GetRowByFieldName(string fieldName) { return Rows.GetRowByFieldName(fieldName, true); }

        public BaseRow FocusedRow
        {
            get { return m_focusedRow; }
            set
            {
                if (value == null) return;
                for (BaseRow p = value.ParentRow; p != null; p = p.ParentRow) if (!p.Expanded) p.Expanded = true;
                int i = IndexOfRow(value);
                if (i >= 0) m_grid.CurrentCell = m_grid[1, i];
                RaiseRowChanged();
            }
        }

        int IndexOfRow(BaseRow row)
        {
            for (int i = 0; i < m_grid.Rows.Count; i++) if (m_grid.Rows[i].Tag == row) return i;
            return -1;
        }

        /// <summary>Focuses the first field row.</summary>
        public void FocusFirst()
        {
            BaseRow first = Rows.All().FirstOrDefault(r => r is EditorRow && r.Visible);
            if (first != null) FocusedRow = first;
            Focus();
        }

        void RaiseRowChanged()
        {
            BaseRow row = m_grid.CurrentCell == null ? null : m_grid.Rows[m_grid.CurrentCell.RowIndex].Tag as BaseRow;
            if (row == m_focusedRow) return;
            BaseRow old = m_focusedRow;
            m_focusedRow = row;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(row, old));
        }

        /// <summary>Rebuilds the shown rows: categories with their visible children, then the values.</summary>
        internal void RefreshRows()
        {
            if (m_grid.IsCurrentCellInEditMode) HideEditor();
            BaseRow focused = m_focusedRow;
            m_quiet = true;
            try
            {
                m_grid.Rows.Clear();
                AddRows(Rows, 0);
            }
            finally { m_quiet = false; }
            RefreshValues();
            int i = focused == null ? -1 : IndexOfRow(focused);
            if (i >= 0) { m_quiet = true; try { m_grid.CurrentCell = m_grid[1, i]; } finally { m_quiet = false; } }
            RaiseRowChanged();
        }

        void AddRows(VGridRows rows, int depth)
        {
            foreach (BaseRow row in rows)
            {
                if (!row.Visible) continue;
                int i = m_grid.Rows.Add();
                DataGridViewRow r = m_grid.Rows[i];
                r.Tag = row;
                bool category = row is CategoryRow;
                // TreeButtonStyle only picks a text prefix for a category's caption: ExplorerBar
                // gives arrowheads, and every other style gives "[-]" or "[+]". DevExpress draws
                // expand buttons in the chosen style instead.
                string glyph = !category || row.ChildRows.Count == 0 ? "" : TreeButtonStyle == TreeButtonStyle.ExplorerBar ? (row.Expanded ? "\u02c4 " : "\u02c5 ") : (row.Expanded ? "[-] " : "[+] ");
                r.Cells[0].Value = new string(' ', depth * 3) + glyph + row.Properties.Caption;
                if (category)
                {
                    r.ReadOnly = true;
                    r.DefaultCellStyle.BackColor = SystemColors.ControlLight;
                    r.DefaultCellStyle.Font = new Font(m_grid.Font, FontStyle.Bold);
                }
                else r.Cells[1] = CreateCell(row);
                if (!category || row.Expanded) AddRows(row.ChildRows, depth + 1);
            }
        }

        /// <summary>
        /// Look-up and combo items become drop-down cells, while check items and bool fields
        /// without a RowEdit become check-box cells. Any other RowEdit, such as a date or spin
        /// editor, becomes a plain text cell. DevExpress opens the RowEdit's own editor in the
        /// cell.
        /// </summary>
        DataGridViewCell CreateCell(BaseRow row)
        {
            RepositoryItem edit = row.Properties.RowEdit;
            DataGridViewCell cell;
            RepositoryItemLookUpEditBase lookup = edit as RepositoryItemLookUpEditBase;
            RepositoryItemComboBox combo = edit as RepositoryItemComboBox;
            PropertyDescriptor p = Field(GetRecordObject(FocusedRecord), row);
            if (lookup != null) cell = new DataGridViewComboBoxCell { DataSource = lookup.DataSource, DisplayMember = lookup.DisplayMember, ValueMember = lookup.ValueMember };
            else if (combo != null) { DataGridViewComboBoxCell c = new DataGridViewComboBoxCell(); c.Items.AddRange(combo.Items.ToArray()); cell = c; }
            else if (edit is RepositoryItemCheckEdit || (edit == null && p != null && p.PropertyType == typeof(bool))) cell = new DataGridViewCheckBoxCell();
            else cell = new DataGridViewTextBoxCell();
            if (p != null && !(cell is DataGridViewComboBoxCell)) cell.ValueType = p.PropertyType;
            cell.Style.Format = row.Properties.Format.CellFormat;
            return cell;
        }

        /// <summary>Shows the focused record's values (and the row errors) in the value cells.</summary>
        internal void RefreshValues()
        {
            int record = FocusedRecord;
            m_quiet = true;
            try
            {
                foreach (DataGridViewRow r in m_grid.Rows)
                {
                    BaseRow row = (BaseRow)r.Tag;
                    if (row is CategoryRow) continue;
                    DataGridViewCell cell = r.Cells[1];
                    if (r.Index == (m_grid.CurrentCell == null ? -1 : m_grid.CurrentCell.RowIndex) && m_grid.IsCurrentCellInEditMode) continue;
                    object value = record < 0 ? null : GetCellValue(row, record);
                    DataGridViewComboBoxCell combo = cell as DataGridViewComboBoxCell;
                    if (combo != null && combo.DataSource == null && value != null && !(value is DBNull) && !combo.Items.Contains(value)) combo.Items.Add(value);
                    cell.Value = value ?? DBNull.Value;
                    cell.ReadOnly = record < 0 || row.Properties.ReadOnly;
                    string error;
                    cell.ErrorText = m_errors.TryGetValue(row.Properties, out error) ? error : "";
                }
            }
            finally { m_quiet = false; }
        }
        #endregion

        #region Editing
        /// <summary>The value in the open editor, or the focused cell's value.</summary>
        public object EditingValue
        {
            get { return m_grid.IsCurrentCellInEditMode ? EditedValue() : GetCellValue(m_focusedRow, FocusedRecord); }
        }

        object EditedValue()
        {
            DataGridViewCell cell = m_grid.CurrentCell;
            if (cell == null) return null;
            object formatted = cell.EditedFormattedValue;
            if (formatted is string && ((string)formatted).Length == 0 && cell.ValueType != typeof(string)) return null;
            try { object v = cell.ParseFormattedValue(formatted, cell.InheritedStyle, null, null); return v is DBNull ? null : v; }
            catch (Exception) { return formatted; }
        }

        bool ValidateEditor()
        {
            BaseContainerValidateEditorEventArgs args = new BaseContainerValidateEditorEventArgs(EditedValue());
            ValidatingEditor?.Invoke(this, args);
            m_grid.CurrentCell.ErrorText = args.Valid ? "" : (args.ErrorText.Length > 0 ? args.ErrorText : "Invalid value");
            if (!args.Valid) return false;
            m_validatedValue = args.Value;
            m_hasValidated = true;
            return true;
        }

        /// <summary>Validates (ValidatingEditor) and posts the editor's value, then closes it; an invalid value keeps it open.</summary>
        public void CloseEditor()
        {
            if (!m_grid.IsCurrentCellInEditMode) return;
            if (!m_hasValidated && !ValidateEditor()) return;
            m_grid.EndEdit();
        }

        /// <summary>Closes the editor, dropping what was typed.</summary>
        public void HideEditor()
        {
            if (!m_grid.IsCurrentCellInEditMode) return;
            DataGridViewCell cell = m_grid.CurrentCell;
            cell.ErrorText = "";
            m_hasValidated = true;
            m_validatedValue = cell.Value is DBNull ? null : cell.Value;
            m_grid.CancelEdit();
            if (m_grid.IsCurrentCellInEditMode) m_grid.EndEdit();
            // Mono's CancelEdit leaves edit mode without raising CellEndEdit.
            EditorClosed();
        }

        void Hook()
        {
            DataGridView g = m_grid;
            g.CellBeginEdit += (s, e) => { if (e.ColumnIndex != 1 || g.Rows[e.RowIndex].Tag is CategoryRow) e.Cancel = true; };
            g.EditingControlShowing += (s, e) =>
            {
                BaseRow row = m_focusedRow;
                m_editor = new InplaceEditor(row == null ? null : row.Properties.RowEdit, EditedValue, v => { if (g.EditingControl != null) g.EditingControl.Text = Convert.ToString(v, CultureInfo.CurrentCulture); });
                m_hasValidated = false;
                ComboBox box = e.Control as ComboBox;
                RepositoryItemButtonEdit buttons = row == null ? null : row.Properties.RowEdit as RepositoryItemButtonEdit;
                if (box != null) box.DropDownStyle = buttons != null && buttons.TextEditStyle == TextEditStyles.Standard && !(buttons is RepositoryItemLookUpEditBase) ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                if (buttons != null) ShowButtons(buttons);
                // Each change typed in the editor raises CellValueChanging (Mono's DataGridView reports no dirty state).
                if (m_typing.Add(e.Control))
                    e.Control.TextChanged += (s2, e2) => { if (m_editor != null && m_focusedRow != null && g.IsCurrentCellInEditMode) CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(m_focusedRow, FocusedRecord, EditedValue())); };
                ShownEditor?.Invoke(this, EventArgs.Empty);
            };
            g.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (g.IsCurrentCellDirty && g.CurrentCell is DataGridViewCheckBoxCell) g.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            g.CellValidating += (s, e) => { if (g.IsCurrentCellInEditMode && !m_hasValidated && !ValidateEditor()) e.Cancel = true; };
            g.CellParsing += (s, e) => { if (m_hasValidated) { e.Value = m_validatedValue ?? DBNull.Value; e.ParsingApplied = true; } };
            g.CellEndEdit += (s, e) => EditorClosed();
            g.CellValueChanged += (s, e) =>
            {
                if (m_quiet || e.RowIndex < 0 || e.ColumnIndex != 1) return;
                BaseRow row = (BaseRow)g.Rows[e.RowIndex].Tag;
                object value = g[1, e.RowIndex].Value is DBNull ? null : g[1, e.RowIndex].Value;
                if (m_dataSource == null) row.Properties.Value = value;
                else
                {
                    object record = GetRecordObject(FocusedRecord);
                    PropertyDescriptor p = Field(record, row);
                    if (p == null) return;
                    m_quiet = true;
                    try { p.SetValue(record, value == null && record is DataRowView ? DBNull.Value : value); } finally { m_quiet = false; }
                    m_dirty = true;
                }
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(row, FocusedRecord, value));
            };
            g.DataError += (s, e) =>
            {
                e.ThrowException = false;
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0) g[e.ColumnIndex, e.RowIndex].ErrorText = e.Exception.Message;
            };
            g.CellClick += (s, e) =>
            {
                if (e.RowIndex < 0) return;
                BaseRow row = g.Rows[e.RowIndex].Tag as BaseRow;
                if (row is CategoryRow && e.ColumnIndex == 0) row.Expanded = !row.Expanded;
            };
            g.CurrentCellChanged += (s, e) =>
            {
                if (m_quiet) return;
                if (g.CurrentCell != null && g.CurrentCell.ColumnIndex == 0 && !(g.Rows[g.CurrentCell.RowIndex].Tag is CategoryRow))
                {
                    m_quiet = true;
                    try { g.CurrentCell = g[1, g.CurrentCell.RowIndex]; } finally { m_quiet = false; }
                }
                RaiseRowChanged();
            };
        }

        void EditorClosed()
        {
            foreach (Label b in m_buttons) b.Dispose();
            m_buttons.Clear();
            if (m_editor == null) return;
            m_editor = null;
            m_hasValidated = false;
            HiddenEditor?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Shows the editor's non-drop-down buttons over the right of the cell; a click raises the item's ButtonClick.</summary>
        void ShowButtons(RepositoryItemButtonEdit item)
        {
            Rectangle cell = m_grid.GetCellDisplayRectangle(1, m_grid.CurrentCell.RowIndex, false);
            int right = cell.Right - (item.Buttons.Any(b => b.Kind == ButtonPredefines.Combo) ? SystemInformation.VerticalScrollBarWidth + 2 : 1);
            // Only Glyph buttons get a label, and each shows "..." whatever its caption or image.
            // A Combo button only narrows the space, and other kinds are not drawn. DevExpress
            // draws the RowEdit's buttons as it defines them.
            foreach (EditorButton button in item.Buttons.Where(b => b.Kind == ButtonPredefines.Glyph).Reverse())
            {
                EditorButton b = button;
                Label label = new Label { Text = "...", TextAlign = ContentAlignment.MiddleCenter, BorderStyle = BorderStyle.FixedSingle, BackColor = SystemColors.Control,
                    Bounds = new Rectangle(right - 20, cell.Y + 1, 20, cell.Height - 2) };
                label.Click += (s, e) => item.RaiseButtonClick(b);
                right -= 21;
                m_buttons.Add(label);
                m_grid.Controls.Add(label);
                label.BringToFront();
            }
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (!UpdateFocusedRecord()) e.Cancel = true;
        }
        #endregion
    }
}
