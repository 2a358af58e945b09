// Stands in for DevExpress.XtraGrid (DevExpress WinForms suite): GridControl shows its DataSource through its MainView
// (a GridView) in a DataGridView; row handles, focused row, editing, row validation and their events as the suite has them.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Imitates the DevExpress XtraGrid on a WinForms DataGridView that the GridControl hosts and
    /// that its MainView (a GridView) binds to DataSource through a CurrencyManager. GridView turns
    /// DataGridView events (CellBeginEdit, CellValidating, RowValidating, CurrentCellChanged,
    /// RowPostPaint and others) into suite-style events such as ShowingEditor, ValidatingEditor,
    /// ValidateRow, InvalidRowException, FocusedRowChanged and CustomDrawRowIndicator. It maps grid
    /// row indexes to row handles and gives an unsaved new row NewItemRowHandle. Column and option
    /// objects raise internal Changed events, so setting one of their properties rebuilds or
    /// restyles the DataGridView at once. The m_quiet flag mutes the row, cell-value and focus
    /// handlers while the view itself rebinds, adds, deletes or ends edits.
    /// </summary>
    public class ViewCollection : ItemCollection<BaseView> { }

    /// <summary>The grid: a DataGridView that its MainView fills from DataSource (DataTable, DataView, BindingSource, IList).</summary>
    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        object m_dataSource;
        BaseView m_mainView;

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoGenerateColumns = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, BackgroundColor = SystemColors.Window,
                RowHeadersWidth = 24, RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing
            };
            Grid.DoubleClick += (s, e) => OnDoubleClick(e);
            Controls.Add(Grid);
        }

        internal DataGridView Grid { get; }
        public ViewCollection ViewCollection { get; } = new ViewCollection();
        public ViewCollection Views { get { return ViewCollection; } }
        public BaseView MainView
        {
            get { return m_mainView; }
            set
            {
                m_mainView = value;
                if (value == null) return;
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                if (value.GridControl != this) value.GridControl = this;
                value.Bind();
            }
        }
        public object DataSource { get { return m_dataSource; } set { m_dataSource = value; if (m_mainView != null) m_mainView.Bind(); } }
        /// <summary>Reloads the rows from the data source.</summary>
        public void RefreshDataSource() { if (m_mainView != null) m_mainView.RefreshData(); }
        /// <summary>
        /// BeginInit and EndInit do nothing here, so each property set between them takes effect at
        /// once. In the suite, the grid defers updates between these calls until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        protected override Size DefaultSize { get { return new Size(400, 200); } }
        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            GridView view = m_mainView as GridView;
            if (view != null) view.AttachManager();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A view of a GridControl.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl m_grid;
        public string Name { get; set; }
        public GridControl GridControl
        {
            get { return m_grid; }
            set { m_grid = value; if (value != null && value.MainView == null) value.MainView = this; }
        }
        /// <summary>True while the view's grid is shown.</summary>
        public bool IsVisible { get { return m_grid != null && m_grid.MainView == this && m_grid.Visible; } }
        internal abstract void Bind();
        internal abstract void RefreshData();
        /// <summary>Closes the cell editor, dropping what was typed.</summary>
        public abstract void HideEditor();
        /// <summary>Validates (ValidatingEditor) and posts the cell editor's value, then closes it; an invalid value keeps it open.</summary>
        public abstract void CloseEditor();
        /// <summary>Validates (ValidateRow) and saves the focused row; false if it stays invalid.</summary>
        public abstract bool UpdateCurrentRow();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public abstract class ColumnView : BaseView { }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn) { PrevFocusedColumn = prevFocusedColumn; FocusedColumn = focusedColumn; }
        public GridColumn PrevFocusedColumn { get; }
        public GridColumn FocusedColumn { get; }
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; } = "";
    }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public class InvalidRowExceptionEventArgs : EventArgs
    {
        public InvalidRowExceptionEventArgs(string errorText, int rowHandle, object row) { ErrorText = errorText; RowHandle = rowHandle; Row = row; }
        public string ErrorText { get; set; }
        public string WindowCaption { get; set; } = "Error";
        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
        public int RowHandle { get; }
        public object Row { get; }
    }
    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>What a row indicator cell shows; DisplayText set by CustomDrawRowIndicator is drawn in it.</summary>
    public class IndicatorObjectInfoArgs
    {
        public bool IsRowIndicator { get; set; } = true;
        public string DisplayText { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        bool m_allowEdit = true, m_readOnly;
        internal event EventHandler Changed;
        public bool AllowEdit { get { return m_allowEdit; } set { m_allowEdit = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool ReadOnly { get { return m_readOnly; } set { m_readOnly = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    /// <summary>A column: the data field it shows, its caption, visibility, editor and display format.</summary>
    public class GridColumn
    {
        string m_fieldName = "", m_caption;
        bool m_visible;
        int m_visibleIndex = -1, m_width = 75;
        RepositoryItem m_edit;

        public GridColumn()
        {
            OptionsColumn.Changed += (s, e) => Apply();
            DisplayFormat.Changed += (s, e) => Apply();
        }
        internal GridView View { get; set; }
        internal DataGridViewColumn Column { get; set; }
        public string Name { get; set; }
        public string FieldName { get { return m_fieldName; } set { m_fieldName = value ?? ""; Rebuild(); } }
        public string Caption { get { return m_caption ?? m_fieldName; } set { m_caption = value; Apply(); } }
        public bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; if (value && m_visibleIndex < 0) m_visibleIndex = View == null ? 0 : View.Columns.Select(c => c.m_visibleIndex).DefaultIfEmpty(-1).Max() + 1; if (!value) m_visibleIndex = -1; Apply(); }
        }
        public int VisibleIndex { get { return m_visibleIndex; } set { m_visibleIndex = value; m_visible = value >= 0; Apply(); } }
        public int Width { get { return Column != null ? Column.Width : m_width; } set { m_width = value; Apply(); } }
        public RepositoryItem ColumnEdit { get { return m_edit; } set { m_edit = value; Rebuild(); } }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public int AbsoluteIndex { get { return View == null ? -1 : View.Columns.IndexOf(this); } }

        void Rebuild() { if (View != null) View.BuildColumns(); }
        internal void Apply()
        {
            if (Column == null) return;
            Column.HeaderText = Caption;
            Column.Visible = m_visible;
            Column.Width = Math.Max(5, m_width);
            Column.ReadOnly = OptionsColumn.ReadOnly || !OptionsColumn.AllowEdit;
            Column.DefaultCellStyle.Format = DisplayFormat.CellFormat;
        }

        internal DataGridViewColumn CreateColumn(Type valueType)
        {
            DataGridViewColumn column;
            RepositoryItemLookUpEditBase lookup = m_edit as RepositoryItemLookUpEditBase;
            RepositoryItemComboBox combo = m_edit as RepositoryItemComboBox;
            if (lookup != null)
                column = new DataGridViewComboBoxColumn { DataSource = lookup.DataSource, DisplayMember = lookup.DisplayMember, ValueMember = lookup.ValueMember };
            else if (combo != null)
            {
                DataGridViewComboBoxColumn c = new DataGridViewComboBoxColumn();
                c.Items.AddRange(combo.Items.ToArray());
                column = c;
            }
            else if (m_edit is RepositoryItemCheckEdit || (m_edit == null && valueType == typeof(bool)))
                column = new DataGridViewCheckBoxColumn();
            else column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = m_fieldName;
            column.Name = Name ?? m_fieldName;
            column.Tag = this;
            column.SortMode = DataGridViewColumnSortMode.Automatic;
            Column = column;
            Apply();
            return column;
        }
    }

    /// <summary>The columns of a view; [fieldName] finds one by FieldName (null if none).</summary>
    public class GridColumnCollection : ItemCollection<GridColumn>
    {
        readonly GridView m_view;
        internal GridColumnCollection(GridView view) { m_view = view; }
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }
        public GridColumn ColumnByFieldName(string fieldName) { return this.FirstOrDefault(c => c.FieldName == fieldName); }
        public GridColumn AddField(string fieldName) { GridColumn c = new GridColumn { FieldName = fieldName }; Add(c); return c; }
        protected override void InsertItem(int index, GridColumn item) { item.View = m_view; base.InsertItem(index, item); }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(int rowHandle, Graphics graphics, Rectangle bounds) { RowHandle = rowHandle; Graphics = graphics; Bounds = bounds; }
        public int RowHandle { get; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public IndicatorObjectInfoArgs Info { get; } = new IndicatorObjectInfoArgs();
        /// <summary>
        /// Handled is never read here. The default row header is always painted, and DisplayText is
        /// drawn over it. In the suite, setting Handled to true suppresses the default indicator
        /// painting.
        /// </summary>
        public bool Handled { get; set; }
    }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public class GridOptionsView
    {
        internal event EventHandler Changed;
        bool m_autoWidth = true;
        public bool ColumnAutoWidth { get { return m_autoWidth; } set { m_autoWidth = value; Changed?.Invoke(this, EventArgs.Empty); } }
        /// <summary>
        /// ShowGroupPanel is only stored here, and nothing is drawn for it. The suite shows a group
        /// panel above the column headers when it is true.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class GridOptionsBehavior
    {
        internal event EventHandler Changed;
        bool m_editable = true;
        public bool Editable { get { return m_editable; } set { m_editable = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public class GridOptionsSelection
    {
        internal event EventHandler Changed;
        bool m_multi, m_focusedCell = true;
        public bool MultiSelect { get { return m_multi; } set { m_multi = value; Changed?.Invoke(this, EventArgs.Empty); } }
        /// <summary>
        /// EnableAppearanceFocusedCell raises Changed, but ApplyOptions never reads it, so the
        /// focused cell looks like the rest of the selected row either way. In the suite, setting
        /// it to false removes the focused cell's distinct appearance.
        /// </summary>
        public bool EnableAppearanceFocusedCell { get { return m_focusedCell; } set { m_focusedCell = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public class GridViewAppearances
    {
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
    }

    /// <summary>
    /// Rows and columns of the GridControl's DataSource. Row handles are the rows' positions; a row added by AddNewRow
    /// (or AddNew on the source) has GridControl.NewItemRowHandle until it is saved. Leaving a changed row, or
    /// UpdateCurrentRow, raises ValidateRow, then InvalidRowException if it is not valid.
    /// </summary>
    public class GridView : ColumnView
    {
        int m_indicatorWidth = -1, m_focusedRow = GridControl.InvalidRowHandle;
        GridColumn m_focusedColumn;
        InplaceEditor m_editor;
        object m_newItem, m_validatedValue;
        bool m_rowDirty, m_populating, m_hasValidated, m_quiet, m_syncing;
        DataGridView m_hooked;
        CurrencyManager m_manager;
        IBindingList m_list;
        readonly System.Collections.Generic.HashSet<Control> m_typing = new System.Collections.Generic.HashSet<Control>();

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            Columns.Changed += (s, e) => { if (!m_populating) BuildColumns(); };
            OptionsView.Changed += (s, e) => ApplyOptions();
            OptionsBehavior.Changed += (s, e) => ApplyOptions();
            OptionsSelection.Changed += (s, e) => ApplyOptions();
            Appearance.FocusedRow.Changed += (s, e) => ApplyOptions();
        }
        public GridView(GridControl grid) : this() { GridControl = grid; }

        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CellValueChangedEventHandler CellValueChanged;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event ValidateRowEventHandler ValidateRow;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event InitNewRowEventHandler InitNewRow;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;

        public GridColumnCollection Columns { get; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public int IndicatorWidth { get { return m_indicatorWidth; } set { m_indicatorWidth = value; ApplyOptions(); } }
        /// <summary>The cell editor while a cell is edited, else null.</summary>
        public InplaceEditor ActiveEditor { get { return m_editor; } }
        public int RowCount { get { return Grid == null ? 0 : Grid.Rows.Count; } }

        DataGridView Grid { get { return GridControl != null && GridControl.MainView == this ? GridControl.Grid : null; } }
        CurrencyManager Manager
        {
            get { DataGridView g = Grid; return g == null || g.DataSource == null || g.BindingContext == null ? null : g.BindingContext[g.DataSource] as CurrencyManager; }
        }

        #region Binding and columns
        internal override void Bind()
        {
            DataGridView g = Grid;
            if (g == null) return;
            if (m_hooked != g) Hook(g);
            m_quiet = true;
            try
            {
                g.DataSource = null;
                if (Columns.Count == 0) PopulateColumns(); else BuildColumns();
                g.DataSource = GridControl.DataSource;
            }
            finally { m_quiet = false; }
            ApplyOptions();
            AttachManager();
            m_focusedRow = FocusedRowHandle;
        }

        /// <summary>Follows the source's list changes (again when the grid gets its binding context).</summary>
        internal void AttachManager()
        {
            if (m_manager != null) m_manager.ListChanged -= ListChanged;
            if (m_list != null) m_list.ListChanged -= ItemAdded;
            m_manager = Manager;
            m_list = m_manager == null ? null : m_manager.List as IBindingList;
            if (m_manager != null) m_manager.ListChanged += ListChanged;
            if (m_list != null) m_list.ListChanged += ItemAdded;
        }

        /// <summary>A row added through the source (AddNew on a DataTable's view, e.g. by a BindingSource) is focused and initialised as a new row.</summary>
        void ItemAdded(object sender, ListChangedEventArgs e)
        {
            DataGridView g = Grid;
            if (m_quiet || e.ListChangedType != ListChangedType.ItemAdded || g == null || e.NewIndex < 0 || e.NewIndex >= g.Rows.Count) return;
            DataRowView view = g.Rows[e.NewIndex].DataBoundItem as DataRowView;
            if (view == null || !view.IsNew) return;
            m_rowDirty = true;
            FocusedRowHandle = GridControl.NewItemRowHandle;
            RaiseFocusChanges();
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(GridControl.NewItemRowHandle));
        }

        void ListChanged(object sender, ListChangedEventArgs e)
        {
            // An added or deleted item: the DataGridView adds or removes its row itself, after this (see RowsAdded in Hook).
            DataGridView g = Grid;
            if (e.ListChangedType == ListChangedType.ItemAdded && g != null && Manager != null && g.Rows.Count == Manager.Count - 1) return;
            if (e.ListChangedType == ListChangedType.ItemDeleted && g != null && Manager != null && g.Rows.Count == Manager.Count + 1) return;
            Resync();
        }

        /// <summary>Rebinds the DataGridView when its rows no longer match the source (it can keep a stale row after AddNew/EndEdit).</summary>
        void Resync()
        {
            DataGridView g = Grid;
            CurrencyManager cm = Manager;
            if (g == null || cm == null || m_syncing || g.Rows.Count == cm.Count) return;
            m_syncing = true;
            bool quiet = m_quiet;
            m_quiet = true;
            try
            {
                int column = g.CurrentCell == null ? -1 : g.CurrentCell.ColumnIndex;
                object source = g.DataSource;
                g.DataSource = null;
                g.DataSource = source;
                int row = cm.Position;
                if (column < 0 || !g.Columns[column].Visible) { DataGridViewColumn c = g.Columns.GetFirstColumn(DataGridViewElementStates.Visible); column = c == null ? -1 : c.Index; }
                if (row >= 0 && row < g.Rows.Count && column >= 0) g.CurrentCell = g[column, row];
            }
            finally { m_quiet = quiet; m_syncing = false; }
        }

        internal override void RefreshData()
        {
            CurrencyManager cm = Manager;
            if (cm != null) cm.Refresh();
            if (Grid != null) Grid.Refresh();
        }

        /// <summary>Makes a column for each field of the data source.</summary>
        public void PopulateColumns()
        {
            if (GridControl == null || GridControl.DataSource == null) return;
            m_populating = true;
            try
            {
                Columns.Clear();
                int i = 0;
                foreach (PropertyDescriptor p in ListBindingHelper.GetListItemProperties(GridControl.DataSource))
                    if (!typeof(IList).IsAssignableFrom(p.PropertyType))
                        Columns.Add(new GridColumn { FieldName = p.Name, VisibleIndex = i++ });
            }
            finally { m_populating = false; }
            BuildColumns();
        }

        internal void BuildColumns()
        {
            DataGridView g = Grid;
            if (g == null || m_populating) return;
            PropertyDescriptorCollection props = GridControl.DataSource == null ? null : ListBindingHelper.GetListItemProperties(GridControl.DataSource);
            g.Columns.Clear();
            foreach (GridColumn c in Columns)
            {
                PropertyDescriptor p = props == null ? null : props.Find(c.FieldName, true);
                g.Columns.Add(c.CreateColumn(p == null ? typeof(object) : p.PropertyType));
            }
            int index = 0;
            foreach (GridColumn c in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex)) c.Column.DisplayIndex = index++;
        }

        void ApplyOptions()
        {
            DataGridView g = Grid;
            if (g == null) return;
            g.ReadOnly = !OptionsBehavior.Editable;
            g.MultiSelect = OptionsSelection.MultiSelect;
            g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            g.RowHeadersWidth = m_indicatorWidth > 0 ? m_indicatorWidth : 24;
            if (!Appearance.FocusedRow.BackColor.IsEmpty) g.DefaultCellStyle.SelectionBackColor = Appearance.FocusedRow.BackColor;
            if (!Appearance.FocusedRow.ForeColor.IsEmpty) g.DefaultCellStyle.SelectionForeColor = Appearance.FocusedRow.ForeColor;
        }

        /// <summary>Sizes the columns to their contents.</summary>
        public void BestFitColumns() { if (Grid != null) Grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells); }
        #endregion

        #region Rows
        bool IsNewItem(object item) { return item != null && (ReferenceEquals(item, m_newItem) || (item is DataRowView && ((DataRowView)item).IsNew)); }
        int HandleOf(int index)
        {
            DataGridView g = Grid;
            if (g == null || index < 0 || index >= g.Rows.Count) return GridControl.InvalidRowHandle;
            return IsNewItem(g.Rows[index].DataBoundItem) ? GridControl.NewItemRowHandle : index;
        }
        int IndexOf(int rowHandle)
        {
            DataGridView g = Grid;
            if (g == null) return -1;
            if (rowHandle == GridControl.NewItemRowHandle)
            {
                for (int i = g.Rows.Count - 1; i >= 0; i--) if (IsNewItem(g.Rows[i].DataBoundItem)) return i;
                return -1;
            }
            return rowHandle >= 0 && rowHandle < g.Rows.Count ? rowHandle : -1;
        }
        int CurrentIndex { get { DataGridView g = Grid; return g == null || g.CurrentCell == null ? -1 : g.CurrentCell.RowIndex; } }

        public bool IsNewItemRow(int rowHandle) { return rowHandle == GridControl.NewItemRowHandle; }
        public bool IsValidRowHandle(int rowHandle) { return IndexOf(rowHandle) >= 0; }
        /// <summary>The list item of a row (a DataRowView for a DataTable source).</summary>
        public object GetRow(int rowHandle) { int i = IndexOf(rowHandle); return i < 0 ? null : Grid.Rows[i].DataBoundItem; }
        public DataRow GetDataRow(int rowHandle) { DataRowView v = GetRow(rowHandle) as DataRowView; return v == null ? null : v.Row; }
        public object GetFocusedRow() { return GetRow(FocusedRowHandle); }
        public DataRow GetFocusedDataRow() { return GetDataRow(FocusedRowHandle); }

        public int FocusedRowHandle
        {
            get { return HandleOf(CurrentIndex); }
            set
            {
                DataGridView g = Grid;
                int i = IndexOf(value);
                if (g == null || i < 0 || i == CurrentIndex) return;
                DataGridViewColumn column = g.CurrentCell != null ? g.Columns[g.CurrentCell.ColumnIndex] : g.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
                if (column != null) g.CurrentCell = g[column.Index, i];
            }
        }

        public GridColumn FocusedColumn
        {
            get { DataGridView g = Grid; return g == null || g.CurrentCell == null ? null : g.Columns[g.CurrentCell.ColumnIndex].Tag as GridColumn; }
            set
            {
                DataGridView g = Grid;
                if (g == null || value == null || value.Column == null || !value.Column.Visible || value.Column.DataGridView != g) return;
                int i = CurrentIndex;
                if (i >= 0) g.CurrentCell = g[value.Column.Index, i];
            }
        }

        PropertyDescriptor Field(object item, string fieldName)
        {
            return item == null ? null : TypeDescriptor.GetProperties(item).Find(fieldName, true);
        }
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            object item = GetRow(rowHandle);
            PropertyDescriptor p = Field(item, fieldName);
            return p == null ? null : p.GetValue(item);
        }
        public object GetRowCellValue(int rowHandle, GridColumn column) { return column == null ? null : GetRowCellValue(rowHandle, column.FieldName); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(FocusedRowHandle, fieldName); }
        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(FocusedRowHandle, column); }

        /// <summary>Sets a field of a row and raises CellValueChanged.</summary>
        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            object item = GetRow(rowHandle);
            PropertyDescriptor p = Field(item, fieldName);
            if (p == null) return;
            p.SetValue(item, value == null && item is DataRowView ? DBNull.Value : value);
            m_rowDirty = true;
            Grid.InvalidateRow(IndexOf(rowHandle));
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, Columns[fieldName], value));
        }
        public void SetRowCellValue(int rowHandle, GridColumn column, object value) { if (column != null) SetRowCellValue(rowHandle, column.FieldName, value); }
        public void SetFocusedRowCellValue(string fieldName, object value) { SetRowCellValue(FocusedRowHandle, fieldName, value); }

        /// <summary>Saves the focused row, adds a row to the source, focuses it (NewItemRowHandle) and raises InitNewRow.</summary>
        public void AddNewRow()
        {
            CurrencyManager cm = Manager;
            if (cm == null || !UpdateCurrentRow()) return;
            m_quiet = true;
            try { cm.AddNew(); } finally { m_quiet = false; }
            m_newItem = cm.Current;
            m_rowDirty = true;
            FocusedRowHandle = GridControl.NewItemRowHandle;
            RaiseFocusChanges();
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(GridControl.NewItemRowHandle));
            Grid.Refresh();
        }

        /// <summary>Removes a row from the source (a new unsaved row is dropped).</summary>
        public void DeleteRow(int rowHandle)
        {
            CurrencyManager cm = Manager;
            int i = IndexOf(rowHandle);
            if (cm == null || i < 0) return;
            if (i == CurrentIndex) HideEditor();
            object item = Grid.Rows[i].DataBoundItem;
            m_quiet = true;
            try
            {
                if (IsNewItem(item)) { cm.CancelCurrentEdit(); m_newItem = null; }
                else
                {
                    if (i == CurrentIndex) { cm.CancelCurrentEdit(); m_rowDirty = false; }
                    int index = ListIndexOf(cm.List, item);
                    if (index >= 0) cm.RemoveAt(index);
                }
            }
            finally { m_quiet = false; }
            Resync();
            RaiseFocusChanges();
        }

        /// <summary>The item's position in the source list (a DataRowView is matched by its DataRow).</summary>
        internal static int ListIndexOf(IList list, object item)
        {
            DataRowView view = item as DataRowView;
            for (int i = 0; i < list.Count; i++)
                if (ReferenceEquals(list[i], item) || (view != null && list[i] is DataRowView && ((DataRowView)list[i]).Row == view.Row)) return i;
            return -1;
        }

        public int[] GetSelectedRows()
        {
            DataGridView g = Grid;
            if (g == null) return new int[0];
            int[] rows = g.SelectedRows.Cast<DataGridViewRow>().Select(r => HandleOf(r.Index)).ToArray();
            return rows.Length > 0 || CurrentIndex < 0 ? rows : new[] { FocusedRowHandle };
        }
        public void DeleteSelectedRows()
        {
            foreach (int i in GetSelectedRows().Select(IndexOf).Where(i => i >= 0).OrderByDescending(i => i).ToArray()) DeleteRow(HandleOf(i));
        }
        public void ClearSelection() { if (Grid != null) Grid.ClearSelection(); }
        #endregion

        #region Editing and validation
        void Hook(DataGridView g)
        {
            m_hooked = g;
            g.CellBeginEdit += (s, e) =>
            {
                CancelEventArgs args = new CancelEventArgs();
                ShowingEditor?.Invoke(this, args);
                e.Cancel = args.Cancel;
            };
            g.EditingControlShowing += (s, e) =>
            {
                GridColumn column = FocusedColumn;
                m_editor = new InplaceEditor(column == null ? null : column.ColumnEdit, () => EditedValue(), v => { if (g.EditingControl != null) g.EditingControl.Text = Convert.ToString(v, CultureInfo.CurrentCulture); });
                m_hasValidated = false;
                // Each change typed in the editor raises CellValueChanging (Mono's DataGridView reports no dirty state).
                if (m_typing.Add(e.Control))
                    e.Control.TextChanged += (s2, e2) => { if (m_editor != null && g.IsCurrentCellInEditMode) CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(FocusedRowHandle, FocusedColumn, EditedValue())); };
                ShownEditor?.Invoke(this, EventArgs.Empty);
            };
            g.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (g.IsCurrentCellDirty && g.CurrentCell is DataGridViewCheckBoxCell) g.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            g.CellValidating += (s, e) =>
            {
                if (!g.IsCurrentCellInEditMode || m_hasValidated) return;
                if (!ValidateEditor(e.FormattedValue)) e.Cancel = true;
            };
            g.CellParsing += (s, e) =>
            {
                if (!m_hasValidated) return;
                e.Value = m_validatedValue ?? DBNull.Value;
                e.ParsingApplied = true;
            };
            g.CellEndEdit += (s, e) => EditorClosed();
            g.CellValueChanged += (s, e) =>
            {
                if (m_quiet || e.RowIndex < 0 || e.ColumnIndex < 0) return;
                m_rowDirty = true;
                object item = g.Rows[e.RowIndex].DataBoundItem;
                GridColumn column = g.Columns[e.ColumnIndex].Tag as GridColumn;
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(HandleOf(e.RowIndex), column, column == null ? null : GetRowCellValue(HandleOf(e.RowIndex), column)));
            };
            g.DataError += (s, e) =>
            {
                e.ThrowException = false;
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0) g[e.ColumnIndex, e.RowIndex].ErrorText = e.Exception.Message;
                e.Cancel = (e.Context & DataGridViewDataErrorContexts.Commit) != 0 || (e.Context & DataGridViewDataErrorContexts.Parsing) != 0;
            };
            g.RowValidating += (s, e) =>
            {
                if (m_quiet || e.RowIndex < 0 || e.RowIndex >= g.Rows.Count) return;
                if (!ValidateRowAt(e.RowIndex)) e.Cancel = true;
            };
            g.RowValidated += (s, e) => { if (!m_quiet) { m_rowDirty = false; m_newItem = null; } };
            g.CurrentCellChanged += (s, e) => { if (!m_quiet) RaiseFocusChanges(); };
            g.RowPostPaint += (s, e) =>
            {
                if (CustomDrawRowIndicator == null) return;
                Rectangle bounds = new Rectangle(e.RowBounds.X, e.RowBounds.Y, g.RowHeadersWidth, e.RowBounds.Height);
                RowIndicatorCustomDrawEventArgs args = new RowIndicatorCustomDrawEventArgs(HandleOf(e.RowIndex), e.Graphics, bounds);
                CustomDrawRowIndicator(this, args);
                if (args.Info.DisplayText != null)
                    TextRenderer.DrawText(e.Graphics, args.Info.DisplayText, g.Font, Rectangle.Inflate(bounds, -2, 0), g.RowHeadersDefaultCellStyle.ForeColor,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
            };
        }

        void EditorClosed()
        {
            if (m_editor == null) return;
            m_editor = null;
            m_hasValidated = false;
            HiddenEditor?.Invoke(this, EventArgs.Empty);
        }

        void RaiseFocusChanges()
        {
            int row = FocusedRowHandle;
            GridColumn column = FocusedColumn;
            if (row != m_focusedRow)
            {
                int prev = m_focusedRow;
                m_focusedRow = row;
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, row));
            }
            if (column != m_focusedColumn && column != null)
            {
                GridColumn prev = m_focusedColumn;
                m_focusedColumn = column;
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, column));
            }
        }

        /// <summary>The value in the open editor, parsed to the cell's type where it parses.</summary>
        object EditedValue()
        {
            DataGridView g = Grid;
            if (g == null || g.CurrentCell == null) return null;
            return Parse(g.CurrentCell, g.CurrentCell.EditedFormattedValue);
        }
        static object Parse(DataGridViewCell cell, object formatted)
        {
            if (formatted is string && ((string)formatted).Length == 0 && cell.ValueType != typeof(string)) return null;
            try { object v = cell.ParseFormattedValue(formatted, cell.InheritedStyle, null, null); return v is DBNull ? null : v; }
            catch (Exception) { return formatted; }
        }

        bool ValidateEditor(object formatted)
        {
            DataGridView g = Grid;
            DataGridViewCell cell = g.CurrentCell;
            BaseContainerValidateEditorEventArgs args = new BaseContainerValidateEditorEventArgs(Parse(cell, formatted));
            ValidatingEditor?.Invoke(this, args);
            cell.ErrorText = args.Valid ? "" : (args.ErrorText.Length > 0 ? args.ErrorText : "Invalid value");
            if (!args.Valid) return false;
            m_validatedValue = args.Value;
            m_hasValidated = true;
            return true;
        }

        public override void CloseEditor()
        {
            DataGridView g = Grid;
            if (g == null || !g.IsCurrentCellInEditMode) return;
            if (!m_hasValidated && !ValidateEditor(g.CurrentCell.EditedFormattedValue)) return;
            g.EndEdit();
        }

        /// <summary>Posts the editor's value to the cell, leaving the editor open.</summary>
        public bool PostEditor()
        {
            DataGridView g = Grid;
            if (g == null || !g.IsCurrentCellInEditMode) return true;
            if (!ValidateEditor(g.CurrentCell.EditedFormattedValue)) return false;
            return g.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        public override void HideEditor()
        {
            DataGridView g = Grid;
            if (g == null || !g.IsCurrentCellInEditMode) return;
            g.CurrentCell.ErrorText = "";
            m_hasValidated = true;
            m_validatedValue = g.CurrentCell.Value is DBNull ? null : g.CurrentCell.Value;
            g.CancelEdit();
            if (g.IsCurrentCellInEditMode) g.EndEdit();
            // Mono's CancelEdit leaves edit mode without raising CellEndEdit.
            EditorClosed();
        }

        bool IsRowDirty(int index)
        {
            object item = Grid.Rows[index].DataBoundItem;
            DataRowView view = item as DataRowView;
            return (index == CurrentIndex && m_rowDirty) || IsNewItem(item) || (view != null && view.IsEdit);
        }

        bool ValidateRowAt(int index)
        {
            if (!IsRowDirty(index)) return true;
            int handle = HandleOf(index);
            object row = Grid.Rows[index].DataBoundItem;
            ValidateRowEventArgs args = new ValidateRowEventArgs(handle, row);
            ValidateRow?.Invoke(this, args);
            if (args.Valid) { ClearErrors(index); return true; }
            InvalidRowExceptionEventArgs ex = new InvalidRowExceptionEventArgs(args.ErrorText, handle, row);
            InvalidRowException?.Invoke(this, ex);
            if (ex.ErrorText.Length > 0) Grid.Rows[index].ErrorText = ex.ErrorText;
            ExceptionMode mode = ex.ExceptionMode;
            if (mode == ExceptionMode.DisplayError)
                mode = XtraMessageBox.Show(GridControl.FindForm(), (ex.ErrorText.Length > 0 ? ex.ErrorText + "\n\n" : "") + "Do you want to correct the value?",
                    ex.WindowCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes ? ExceptionMode.NoAction : ExceptionMode.Ignore;
            if (mode == ExceptionMode.ThrowException) throw new WarningException(ex.ErrorText);
            if (mode == ExceptionMode.NoAction) return false;
            if (index == CurrentIndex) CancelUpdateCurrentRow();
            return true;
        }

        public override bool UpdateCurrentRow()
        {
            DataGridView g = Grid;
            if (g == null) return true;
            CloseEditor();
            if (g.IsCurrentCellInEditMode) return false;
            int index = CurrentIndex;
            if (index < 0) return true;
            if (!IsRowDirty(index)) return true;
            if (!ValidateRowAt(index)) return false;
            m_quiet = true;
            try { if (Manager != null) Manager.EndCurrentEdit(); } finally { m_quiet = false; }
            m_rowDirty = false;
            m_newItem = null;
            Resync();
            RaiseFocusChanges();
            return true;
        }

        /// <summary>Drops the focused row's unsaved changes (a new row is removed).</summary>
        public void CancelUpdateCurrentRow()
        {
            HideEditor();
            int index = CurrentIndex;
            if (index >= 0) ClearErrors(index);
            m_quiet = true;
            try { if (Manager != null) Manager.CancelCurrentEdit(); } finally { m_quiet = false; }
            m_rowDirty = false;
            m_newItem = null;
            Resync();
            if (Grid != null) Grid.Refresh();
            RaiseFocusChanges();
        }

        /// <summary>Shows an error on a cell of the focused row (column null: on the row).</summary>
        public void SetColumnError(GridColumn column, string errorText)
        {
            int index = CurrentIndex;
            if (index < 0) return;
            if (column == null || column.Column == null || column.Column.DataGridView != Grid) Grid.Rows[index].ErrorText = errorText ?? "";
            else Grid[column.Column.Index, index].ErrorText = errorText ?? "";
        }
        public string GetColumnError(GridColumn column)
        {
            int index = CurrentIndex;
            if (index < 0) return "";
            return column == null || column.Column == null ? Grid.Rows[index].ErrorText : Grid[column.Column.Index, index].ErrorText;
        }
        public bool HasColumnErrors
        {
            get
            {
                int index = CurrentIndex;
                return index >= 0 && (Grid.Rows[index].ErrorText.Length > 0 || Grid.Rows[index].Cells.Cast<DataGridViewCell>().Any(c => c.ErrorText.Length > 0));
            }
        }
        public void ClearColumnErrors() { int index = CurrentIndex; if (index >= 0) ClearErrors(index); }
        void ClearErrors(int index)
        {
            Grid.Rows[index].ErrorText = "";
            foreach (DataGridViewCell c in Grid.Rows[index].Cells) c.ErrorText = "";
        }
        #endregion
    }
}
