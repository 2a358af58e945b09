using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Valrovio.VisualFramework.Controls;

//Disable warning against hiding a base member. Note that we intentionally hide class members and rename events to enhance the visualization
//of these methods in the Visual Studio Document Outline map.
#pragma warning disable 108,114

namespace Valrovio.VisualFramework.Forms
{
    /// <summary>
    /// Main abstract class to help build table editing forms which allow users to create read update and delete on a table.
    /// </summary>
    public abstract partial class frmData : DevExpress.XtraEditors.XtraForm
    {
        // Controls the connection string change event.
        private Framework.Configuration.IGlobalConfiguration gl;

        /// <summary>
        /// Null until the first RefreshData, which makes that first call always reload.
        /// </summary>
        private string connectionStringCurrentValue = null;

        /// <summary>
        /// Data Source of table to edit.
        /// </summary>
        [CategoryAttribute("Valrovio Customizations"),
        DescriptionAttribute("Binding Source of table to edit.")]
        public BindingSource FormBindingSource { get; set; }

        /// <summary>
        /// Datatable which is used to populate the grids
        /// </summary>
        [CategoryAttribute("Valrovio Customizations"),
        DescriptionAttribute("Datatable which is used to populate the grids")]
        public DataTable FormDataTable { get; set; }

        /// <summary>
        /// Vertical Grid Validated Control
        /// </summary>
        [CategoryAttribute("Valrovio Customizations"),
        DescriptionAttribute("Vertical Grid Validated Control")]
        public Component FormTableAdapter { get; set; } //The TableAdapter does not derive from Control.

        /// <summary>
        /// Captioning that controls forms adherance to the table being edited.
        /// </summary>
        [CategoryAttribute("Valrovio Customizations"),
        DescriptionAttribute("Captioning that controls forms adherance to the table being edited.")]
        public string Captioning { get; set; }

        /// <summary>
        /// Topic in the help file that will be displayed.
        /// </summary>
        [CategoryAttribute("Valrovio Customizations"),
        DescriptionAttribute("Topic in the help file that will be displayed.")]
        public string HelpTopic { get; set; }

        /// <summary>
        /// Captioning plural that controls forms adherance to the table being edited.
        /// </summary>
        [CategoryAttribute("Valrovio Customizations"),
        DescriptionAttribute("Captioning plural that controls forms adherance to the table being edited.")]
        public string CaptioningPlural { get; set; }

        /// <summary>
        /// BarEditItem of the Search dropdown.
        /// </summary>
        [CategoryAttribute("Valrovio Customizations"),
        DescriptionAttribute("BarEditItem of the Search dropdown.")]
        public BarEditItem BarSearch { get; set; }

        /// <summary>
        /// Search by unique field. Describes which field in the dropdown is the value member.
        /// </summary>
        [CategoryAttribute("Valrovio Customizations"),
        DescriptionAttribute("Search by unique field. Describes which field in the dropdown is the value member.")]
        public string SearchByField { get; set; }

        /// <summary>
        /// Focused Row On New Record. The fieldname of the record to be focused.
        /// </summary>
        [CategoryAttribute("Valrovio Customizations"),
        DescriptionAttribute("Focused Row On New Record. The fieldname of the record to be focused.")]
        public string NewRecordFocusedRowFieldName { get; set; }

        /// <summary>
        /// Vertical Grid Validated Control
        /// </summary>
        [CategoryAttribute("Valrovio Customizations"),
        DescriptionAttribute("Vertical Grid Validated Control")]
        public VGridControlValidated VGridControlValidated { get; set; }

        /// <summary>
        /// Grid Validated Control
        /// </summary>
        [CategoryAttribute("Valrovio Customizations"),
        DescriptionAttribute("Grid Validated Control")]
        public GridControlValidated GridControlValidated { get; set; }

        /// <summary>
        /// Enable Export to CSV File
        /// </summary>
        [CategoryAttribute("Valrovio Customizations"),
        DescriptionAttribute("Enable Export to CSV File")]
        public bool EnableExportToCSV { get; set; }

        /// <summary>
        /// All four permissions default to allowed; only the permission constructors change them.
        /// </summary>
        public bool Create { get; set; } = true;

        public bool View { get; set; } = true;

        public bool Edit { get; set; } = true;

        public bool Delete { get; set; } = true;

        public frmData(Framework.Configuration.IGlobalConfiguration gl)
        {

            InitializeComponent();
            InitializeExport();
            this.gl = gl;
        }

        /// <summary>
        /// Chains with all four permissions granted. Argument order is Create, Edit, Delete, View.
        /// </summary>
        public frmData(Framework.Configuration.IGlobalConfiguration gl, object FindValue)
            : this(gl, FindValue, true, true, true, true)
        {
            this.gl = gl;
        }

        public frmData(Framework.Configuration.IGlobalConfiguration gl, object FindValue, bool Create, bool Edit, bool Delete, bool View)
        {
            this.Create = Create;
            this.Edit = Edit;
            this.Delete = Delete;
            this.View = View;
            this.FindValue = FindValue;
            this.gl = gl;
            InitializeComponent();
            InitializeExport();
        }

        public frmData(Framework.Configuration.IGlobalConfiguration gl, bool AddRecord)
        {
            // Export visibility is not set here; frmData_Load calls InitializeExport.
            m_bAddRecord = AddRecord;
            InitializeComponent();
            this.gl = gl;
        }

        public frmData(Framework.Configuration.IGlobalConfiguration gl, bool AddRecord, bool Create, bool Edit, bool Delete, bool View)
        {
            this.Create = Create;
            this.Edit = Edit;
            this.Delete = Delete;
            this.View = View;
            this.gl = gl;
            m_bAddRecord = AddRecord;
            InitializeComponent();
            this.Visible = false;
        }

        /// <summary>
        /// Refreshes special data details.
        /// </summary>
        protected abstract void RefreshDataCore(bool forceRefresh);

        /// <summary>
        /// Gets the FindValue
        /// </summary>
        public object FindValue { get; set; }

        /// <summary>
        /// Gets or sets the Current Row
        /// </summary>
        public DataRow CurrentRow { get; set; }

        /// <summary>
        /// Gets or sets if user wishes to
        /// add record when opened.
        /// </summary>
        public bool m_bAddRecord { get; set; }

        /// <summary>
        /// Checks whether the license is restricted, if
        /// the license is not restricted then there is no limit.
        /// </summary>
        public bool IsLicenseRestricted { get; set; }

        /// <summary>
        /// Collection of column information
        /// </summary>
        public Controls.FieldCollection Fields { get; set; }

        /// <summary>
        /// License Record Count Limit
        /// </summary>
        public int LicenseRecordCountLimit { get; set; }

        /// <summary>
        /// Gets or sets the PlanUrl
        /// </summary>
        public string PlanUrl { get; set; }

        /// <summary>
        /// The limit record count reached message.
        /// </summary>
        public string ResourceFormLimitMessage { get; set; }

        /// <summary>
        /// Gets / Sets the IsAddRecord
        /// </summary>
        public bool IsAddRecord
        {
            get
            {
                // Same backing value as m_bAddRecord; either name sets the add-on-open behaviour.
                return m_bAddRecord;
            }
            set
            {
                m_bAddRecord = value;
            }
        }

        /// <summary>
        /// Runs before a record is deleted.
        /// </summary>
        [CategoryAttribute("Valrovio Customizations"),
        DescriptionAttribute("Runs before a record is deleted.")]
        public event CancelEventHandler DeletingRecord;

        /// <summary>
        /// Refresh the form and incorporate any updated changes.
        /// </summary>
        protected void RefreshData(bool forceRefresh)
        {
            //Reload the form datatable if the connection string is changed.
            if (string.IsNullOrWhiteSpace(connectionStringCurrentValue) || (!string.IsNullOrWhiteSpace(connectionStringCurrentValue) && connectionStringCurrentValue != gl.ConnectionStringValue))
            {
                // Caches the connection string and empties the table so rows from the previous
                // connection are never shown. Because the cache starts null, the first call always
                // clears and forces a refresh. A blank ConnectionStringValue makes every call
                // reload.
                connectionStringCurrentValue = gl.ConnectionStringValue;
                FormDataTable.Clear();
                forceRefresh = true;
            }

            // The configuration values must be a Bitmap and an Icon (or null), or these casts
            // throw.
            ribbonControl.ApplicationIcon = (Bitmap)gl.Value["GUI.RIBBONCONTROLICON"];
            this.Icon = (Icon)gl.Value["GUI.FORMICON"];
            RefreshDataCore(forceRefresh);
        }

        protected virtual void FormClosingActions()
        {
            FormDataTable.Clear();
            FormDataTable.Dispose();
            // Forces a collection after the table is disposed. The table cannot be reused after
            // this.
            GC.Collect();
        }

        private void InitializeExport()
        {
            ribbonPageExport.Visible = EnableExportToCSV;
        }

        /// <summary>
        /// Show the form.
        /// </summary>
        public new void Show(IWin32Window owner)
        {
            RefreshData(true);
            base.Show(owner);
        }

        /// <summary>
        /// Show the form.
        /// </summary>
        public new void Show()
        {
            RefreshData(true);
            base.Show();
        }

        /// <summary>
        /// Show dialog.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            // The first call to RefreshData forces a reload anyway, because the cached connection
            // string is null. IsAddRecord only matters on later calls with an unchanged
            // connection.
            RefreshData(IsAddRecord);
            return base.ShowDialog(owner);
        }

        /// <summary>
        /// Show dialog without initializing data.
        /// </summary>
        public DialogResult ShowDialogWithoutInitializeData(IWin32Window owner)
        {
            // Skips RefreshData, so icons are not set, the connection cache is not filled and
            // RefreshDataCore does not run.
            return base.ShowDialog(owner);
        }

        /// <summary>
        /// Show dialog.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            RefreshData(true);
            return base.ShowDialog();
        }

        /// <summary>
        /// Show the form with Permissions.
        /// </summary>
        public void ShowWithPermission(IWin32Window owner)
        {
            // Blocks only when View is false, unless the form opens to add a record and Create is
            // allowed. So an add-only user can still open it in add mode.
            if ((!this.IsAddRecord || !this.Create) && !this.View)
            {
                ShowViewPermissionWarning();
                return;
            }
            Show(owner);
        }

        /// <summary>
        /// Show the form with Permissions.
        /// </summary>
        public void ShowWithPermission()
        {
            if ((!this.IsAddRecord || !this.Create) && !this.View)
            {
                ShowViewPermissionWarning();
                return;
            }
            Show();
        }

        /// <summary>
        /// Show Dialog with Permissons
        /// </summary>
        /// <returns></returns>
        public DialogResult ShowDialogWithPermission()
        {
            if ((!this.IsAddRecord || !this.Create) && !this.View)
            {
                ShowViewPermissionWarning();
                return DialogResult.Abort;
            }
            return ShowDialog();
        }

        /// <summary>
        /// Show Dialog with Permissons
        /// </summary>
        public DialogResult ShowDialogWithPermission(IWin32Window owner)
        {
            if ((!this.IsAddRecord || !this.Create) && !this.View)
            {
                ShowViewPermissionWarning();
                return DialogResult.Abort;
            }
            return ShowDialog(owner);
        }

        /// <summary>
        /// Shows a warning message if the current user does not have permission to
        /// view this form.
        /// </summary>
        private void ShowViewPermissionWarning()
        {
            DevExpress.XtraEditors.XtraMessageBox.Show("The current user does not have permission to view this form.", "Access Denied", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Shows a warning message about the current user not having permission to
        /// create new records.
        /// </summary>
        private void ShowCreatePermissionWarning()
        {
            DevExpress.XtraEditors.XtraMessageBox.Show("The current user does not have permission to create new records on this form.", "Access Denied", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Shows a warning message about the current user not having permission to
        /// delete records.
        /// </summary>
        private void ShowDeletePermissionWarning()
        {
            DevExpress.XtraEditors.XtraMessageBox.Show("The current user does not have permission to delete records on this form.", "Access Denied", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Shows a warning message about the current user not having permission to
        /// edit records.
        /// </summary>
        private void ShowEditPermissionWarning()
        {
            DevExpress.XtraEditors.XtraMessageBox.Show("The current user does not have permission to edit records on this form.", "Access Denied", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Initializes the Data Form controls
        /// </summary>
        protected void InitializeForm()
        {
            // Requires BarSearch, Fields, Captioning and CaptioningPlural to be set first.
            // BarSearch.Edit must be a RepositoryItemGridLookUpEdit, or SetSearchDropdownCaptions
            // throws on its cast.
            BarSearch.Edit.NullText = "Search for " + Captioning;

            // The designer captions are format strings; {0} receives Captioning.
            barAddRecord.Caption = string.Format(barAddRecord.Caption, Captioning);
            barDeleteRecord.Caption = string.Format(barDeleteRecord.Caption, Captioning);

            if (string.IsNullOrEmpty(Text))
            {
                Text = CaptioningPlural;
            }
            SetSearchDropdownCaptions();

            dataNavigator.DataSource = FormBindingSource;

            // The vertical grid wins when both grids exist. With neither, this stays empty and
            // SetGrid changes nothing.
            string InitialGrid = "";
            //Set Views if you have a Vertical View Control
            if (VGridControlValidated != null)
            {
                ((DevExpress.XtraEditors.Repository.RepositoryItemComboBox)barEditItemView.Edit).Items.Add("Vertical Grid View");
                InitialGrid = "Vertical Grid View";
            }

            //Set Views if you have a Grid View Control
            if (GridControlValidated != null)
            {
                ((DevExpress.XtraEditors.Repository.RepositoryItemComboBox)barEditItemView.Edit).Items.Add("Table View");
                if (String.IsNullOrEmpty(InitialGrid))
                {
                    InitialGrid = "Table View";
                }
            }

            SetGrid(InitialGrid);
            barEditItemView.EditValue = InitialGrid;

            // Each call adds another handler, so calling InitializeForm twice would run every
            // search twice.
            BarSearch.EditValueChanged += new EventHandler(BarSearch_EditValueChanged);
            InitializeGridControl();
            InitializeVerticalGridControl();
        }

        private void VGridControlValidated_FocusedRowChanged(object sender, DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs e)
        {
            // Exact type check: rows of classes derived from EditorRow are ignored, as are
            // category rows.
            if (e.Row == null || e.Row.GetType() != typeof(DevExpress.XtraVerticalGrid.Rows.EditorRow))
            {
                return;
            }
            DevExpress.XtraVerticalGrid.Rows.EditorRow er = (DevExpress.XtraVerticalGrid.Rows.EditorRow)e.Row;

            if (Fields.ContainsField(er.Properties.FieldName))
            {
                barStatus.Caption = Fields[er.Properties.FieldName].Help;
            }
            return;
        }

        protected void InitializeGridControl()
        {
            if (GridControlValidated != null)
            {
                GridControlValidated.Fields = this.Fields;
                ((DevExpress.XtraGrid.Views.Grid.GridView)GridControlValidated.Views[0]).Appearance.FocusedRow.BackColor = Color.MistyRose;
                ((DevExpress.XtraGrid.Views.Grid.GridView)GridControlValidated.Views[0]).Appearance.FocusedRow.ForeColor = Color.Black;

                ((DevExpress.XtraGrid.Views.Grid.GridView)GridControlValidated.Views[0]).FocusedColumnChanged += frmData_FocusedColumnChanged;
                ((DevExpress.XtraGrid.Views.Grid.GridView)GridControlValidated.Views[0]).CellValueChanging += frmData_CellValueChanging;
                ((DevExpress.XtraGrid.Views.Grid.GridView)GridControlValidated.Views[0]).FocusedRowChanged += frmData_FocusedRowChanged;
                GridControlValidated.SetFieldProperties();
                GridControlValidated.InitializeEvents();
            }
        }

        private void frmData_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (Convert.ToString(barEditItemView.EditValue) == "Table View")
            {
                if (GridControlValidated != null)
                {
                    DevExpress.XtraGrid.Views.Grid.GridView gv = (DevExpress.XtraGrid.Views.Grid.GridView)GridControlValidated.Views[0];
                    // Negative handles such as the new-item row are not real records, so delete
                    // stays disabled on them and on an empty source.
                    if (gv.FocusedRowHandle >= 0 && FormBindingSource.Count > 0)
                    {
                        barDeleteRecord.Enabled = true;
                    }
                    else
                    {
                        barDeleteRecord.Enabled = false;
                    }
                }
            }
        }

        private void frmData_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (Edit == false)
            {
                // Edits on the new-item row are allowed when only Create is granted, so a new
                // record can be filled in.
                if (((DevExpress.XtraGrid.Views.Grid.GridView)GridControlValidated.Views[0]).IsNewItemRow(e.RowHandle) && Create)
                {
                    //allow update on the empty grid caused by cancel update, to display a "clean grid"
                    return;
                }
                else
                {
                    ShowEditPermissionWarning();
                    //Hide The Editor Control
                    GridControlValidated.Views[0].HideEditor();

                    //Cancel Update
                    ((DevExpress.XtraGrid.Views.Grid.GridView)GridControlValidated.Views[0]).CancelUpdateCurrentRow();
                }
            }
        }

        protected void InitializeVerticalGridControl()
        {
            if (VGridControlValidated != null)
            {
                VGridControlValidated.OptionsBehavior.AutoFocusNewRecord = true;
                VGridControlValidated.Fields = Fields;
                VGridControlValidated.Appearance.FocusedRecord.BackColor = Color.MistyRose;

                VGridControlValidated.SetFieldProperties();
                VGridControlValidated.FocusedRowChanged += VGridControlValidated_FocusedRowChanged;
                VGridControlValidated.CellValueChanging += VGridControlValidated_CellValueChanging;
                VGridControlValidated.FocusedRecordChanged += VGridControlValidated_FocusedRecordChanged;
            }
        }

        private void VGridControlValidated_FocusedRecordChanged(object sender, DevExpress.XtraVerticalGrid.Events.IndexChangedEventArgs e)
        {
            if (Convert.ToString(barEditItemView.EditValue) == "Vertical Grid View")
            {
                if (VGridControlValidated != null)
                {
                    DevExpress.XtraVerticalGrid.VGridControl vgridControl = (DevExpress.XtraVerticalGrid.VGridControl)sender;
                    // The sender is the vertical grid that raised the event.
                    if (vgridControl.FocusedRecord >= 0 && FormBindingSource.Count > 0)
                    {
                        barDeleteRecord.Enabled = true;
                    }
                    else
                    {
                        barDeleteRecord.Enabled = false;
                    }
                }
            }
        }

        private void VGridControlValidated_CellValueChanging(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            if (Edit == false)
            {
                // A negative RecordIndex is the new record, the only one editable without Edit
                // rights.
                if (e.RecordIndex < 0 && Create) //If RecordIndex is less than zero... it is a new record.  This is the only time we'll allow edits.
                {
                    return;
                }
                else
                {
                    ShowEditPermissionWarning();
                    //Hide The Editor Control
                    VGridControlValidated.HideEditor();

                    //Cancel Update
                    VGridControlValidated.CancelUpdateFocusedRecord();
                }
            }
        }

        private void frmData_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            if (Fields.ContainsField(e.FocusedColumn.FieldName))
            {
                barStatus.Caption = Fields[e.FocusedColumn.FieldName].Help;
            }
            return;
        }

        /// <summary>
        /// Locates a record inside the bindingsource.
        /// </summary>
        public void Find(object FindValue)
        {
            // BindingSource.Find returns -1 when no row has FindValue in SearchByField.
            FormBindingSource.Position = FormBindingSource.Find(SearchByField, FindValue);
        }

        private void BarSearch_EditValueChanged(object sender, EventArgs e)
        {
            Find(BarSearch.EditValue);
            return;
        }

        /// <summary>
        /// Sets up the search dropdown control.
        /// </summary>
        private void SetSearchDropdownCaptions()
        {
            // Only columns with a matching entry in Fields get a new caption; the others keep
            // their designer caption.
            DevExpress.XtraGrid.Views.Grid.GridView view = ((DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit)this.BarSearch.Edit).View;

            foreach (DevExpress.XtraGrid.Columns.GridColumn column in view.Columns)
            {
                if (Fields.ContainsKey(column.FieldName))
                {
                    view.Columns[column.FieldName].Caption = Fields[column.FieldName].Caption;
                }
            }
        }

        /// <summary>
        /// Saves the data inside the control.
        /// </summary>
        private void barSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            VerifySave();
            return;
        }

        /// <summary>
        /// Adds a new record.
        /// </summary>
        private void barAddRecord_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddRecord();
            return;
        }

        /// <summary>
        /// Enable Delete Button if GridView is selected.
        /// </summary>
        private void EnableGridViewDeleteButton()
        {
            DevExpress.XtraGrid.Views.Grid.GridView gv = (DevExpress.XtraGrid.Views.Grid.GridView)GridControlValidated.Views[0];
            if (gv.FocusedRowHandle >= 0)
            {
                barDeleteRecord.Enabled = true;
            }
            else
            {
                barDeleteRecord.Enabled = false;
            }
        }

        /// <summary>
        /// Deletes the data inside the control.
        /// </summary>
        private void barDeleteRecord_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Delete == false)
            {
                ShowDeletePermissionWarning();
                return;
            }
            else
            {
                // Order matters here: permission, then DeletingRecord (any handler may cancel),
                // then confirmation, then committing open edits, then removal and save. A failed
                // validation on commit stops the delete before anything is removed.
                CancelEventArgs ce = new CancelEventArgs();
                if (DeletingRecord != null)
                {
                    DeletingRecord(this, ce);
                    if (ce.Cancel)
                    {
                        return;
                    }
                }

                if (DevExpress.XtraEditors.XtraMessageBox.Show("Are you sure you want to remove the current record? You will not be able to undo this operation." , "Delete Record", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
                {
                    //Clear editors and set controls back to normal so that deletes can occur.
                    if (VGridControlValidated != null && VGridControlValidated.Visible)
                    {
                        //Destroy The VGridControlValidated Editor
                        VGridControlValidated.CloseEditor();

                        //Cancel Vertical Grid
                        if (VGridControlValidated.UpdateFocusedRecord() == false)
                        {
                            return;
                        }
                    }

                    if (GridControlValidated != null && GridControlValidated.Views[0].IsVisible)
                    {
                        //Destroy The GridControlValidated Editor
                        GridControlValidated.Views[0].CloseEditor();

                        //Cancel UpdateCurrentRow Event
                        if (GridControlValidated.Views[0].UpdateCurrentRow() == false)
                        {
                            return;
                        }
                    }

                    // If Save below fails, the row stays in FormDataTable as Deleted. VerifySave
                    // will count it as a pending change on close.
                    FormBindingSource.RemoveCurrent();
                    try
                    {
                        Save();
                    }
                    catch (Components.FailedConnectionException)
                    {

                    }
                    catch (Exception ex)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(this, "There was an error saving changes due to:" + ex.Message, "Delete Record", MessageBoxButtons.OK);
                    }
                }
            }
        }

        private void RedirectToPricingPage()
        {
            DialogResult result = MessageBox.Show(ResourceFormLimitMessage, "Limit Exceeded", MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)
            {
                // PlanUrl is opened with the system's default handler only when the user answers
                // Yes.
                string url = PlanUrl;
                System.Diagnostics.Process.Start(url);
            }
        }

        /// <summary>
        /// Add New Record on Form.
        /// </summary>
        private void AddRecord()
        {
            //Clear editors and set controls back to normal so that deletes can occur.
            if (VGridControlValidated != null && VGridControlValidated.Visible)
            {
                VGridControlValidated.CloseEditor();
                if (VGridControlValidated.UpdateFocusedRecord() == false)
                {
                    return;
                }
            }

            if (GridControlValidated != null && GridControlValidated.Views[0].IsVisible)
            {
                GridControlValidated.Views[0].CloseEditor();
                if (GridControlValidated.Views[0].UpdateCurrentRow() == false)
                {
                    return;
                }
            }

            #region Process GDS Limitation for Resources
            // Pending edits are committed before the limit check so they count as Added rows. The
            // limit check runs before the Create check, so a user without Create can still see the
            // limit prompt.
            if (RedirectOnLimitExceed(true))
            {
                return;
            }
            #endregion

            if (Create == false)
            {
                ShowCreatePermissionWarning();
                return;
            }

            // Adds a row through the binding source and makes it current. Only the focused field
            // below depends on the active view.
            FormBindingSource.AddNew();
            if (NewRecordFocusedRowFieldName != null)
            {
                if (Convert.ToString(barEditItemView.EditValue) == "Vertical Grid View")
                {
                    if (VGridControlValidated != null)
                    {
                        VGridControlValidated.Focus();
                        VGridControlValidated.FocusedRow = VGridControlValidated.GetRowByFieldName(NewRecordFocusedRowFieldName);
                    }
                }
                else if (Convert.ToString(barEditItemView.EditValue) == "Table View")
                {
                    if (GridControlValidated != null)
                    {
                        GridControlValidated.Focus();
                        ((DevExpress.XtraGrid.Views.Grid.GridView)GridControlValidated.Views[0]).FocusedColumn = ((DevExpress.XtraGrid.Views.Grid.GridView)GridControlValidated.Views[0]).Columns.ColumnByFieldName(NewRecordFocusedRowFieldName);
                    }
                }
            }
        }

        /// <summary>
        /// Checks whether one more record would pass the licence limit. The total is existing rows
        /// + (pending adds - pending deletes) + 1 when Adding and the licence is restricted.
        /// Example: 10 stored rows, 2 added, 1 deleted, adding with a restricted licence gives 10 +
        /// 1 + 1 = 12, which exceeds a limit of 11. A limit of 0 or less never blocks. Returns true
        /// after the pricing prompt so the caller stops.
        /// </summary>
        private bool RedirectOnLimitExceed(bool Adding)
        {
            int recordBeingAdded = 0;

            //If license is not restricted, do not restrict
            if (Adding == true && IsLicenseRestricted)
            {
                recordBeingAdded = 1;
            }

            // The stored count comes from the subclass; pending changes come from FormDataTable's
            // row states.
            int existingRecords = GetTableRecordCount();
            int recordsDeleted = GetCountRecordsChanged(DataRowState.Deleted);
            int recordsAdded = GetCountRecordsChanged(DataRowState.Added);
            int recordsIncrement = recordsAdded - recordsDeleted;
            int totalRecordsProposedToAdd = existingRecords + recordsIncrement + recordBeingAdded;

            Console.WriteLine(string.Format("existingrecords: {0}, recordsdeleted: {1}, recordsadded: {2}, deltacount(recordsadded - recordsdeleted): {3}, proposednewrecordcount: {4}", existingRecords, recordsDeleted, recordsAdded, recordsIncrement, totalRecordsProposedToAdd));

            if (LicenseRecordCountLimit > 0 && (totalRecordsProposedToAdd) > LicenseRecordCountLimit)
            {
                RedirectToPricingPage();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Verify whether save is necessary.
        /// </summary>
        /// <returns></returns>
        private bool VerifySave()
        {
            //Verify save is necessary!
            try
            {
                if (VGridControlValidated != null && VGridControlValidated.Visible)
                {
                    //Destroy The VGridControlValidated Editor
                    VGridControlValidated.CloseEditor();

                    //Cancel Vertical Grid
                    if (VGridControlValidated.UpdateFocusedRecord() == false)
                    {
                        return false;
                    }

                }

                if (GridControlValidated != null && GridControlValidated.Views[0].IsVisible)
                {
                    //Destroy The GridControlValidated Editor
                    GridControlValidated.Views[0].CloseEditor();

                    //Cancel UpdateCurrentRow Event
                    if (GridControlValidated.Views[0].UpdateCurrentRow() == false)
                    {
                        return false;
                    }
                }

                // Counts Added, Modified and Deleted rows together. Zero skips the prompt and
                // returns true.
                int changes = GetCountRecordsChanged();
                if (changes > 0)
                {


                    //If we are adding a record and license is restricted do not display message box in case that the user tries any of this events:
                    //Window close, Window minimize, Window maximize. Redirect to pricing page directly.
                    if (RedirectOnLimitExceed(false))
                    {
                        return true;
                    }

                    //Warn the user to save changes or not.

                    DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("You have made {0} record change(s).  Would you like to save the changes?", changes), "Save Changes", MessageBoxButtons.YesNoCancel);
                    // If Save throws, the catches below return false, so a close is cancelled and
                    // the edits stay in the table.
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        Save();
                        return true;
                    }
                    else if (result == DialogResult.No)
                    {
                        // Reverts every pending add, edit and delete in the table, not just the
                        // focused record.
                        FormDataTable.RejectChanges();
                        return true;
                    }
                    else
                    {
                        //Cancel close returns false, otherwise returns true.
                        return false;
                    }
                }

            }
            catch (Components.FailedConnectionException)
            {
                // The user declined the connection retry inside Save. False keeps the form open
                // with its edits intact.
                return false;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "There was an error saving changes due to:" + ex.Message, "Save Changes", MessageBoxButtons.OK);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Execute save without prompting the user.
        /// </summary>
        private void Save()
        {
            // Pending editor values are committed again here because Save is also called directly
            // after a delete, not only from VerifySave. A failed validation returns without
            // updating.
            try
            {
                if (VGridControlValidated != null && VGridControlValidated.Visible)
                {
                    //Destroy The VGridControlValidated Editor
                    VGridControlValidated.CloseEditor();

                    //Cancel Vertical Grid
                    if (VGridControlValidated.UpdateFocusedRecord() == false)
                    {
                        return;
                    }
                }

                if (GridControlValidated != null && GridControlValidated.Views[0].IsVisible)
                {
                    //Destroy The GridControlValidated Editor
                    GridControlValidated.Views[0].CloseEditor();

                    //Cancel UpdateCurrentRow Event
                    if (GridControlValidated.Views[0].UpdateCurrentRow() == false)
                    {
                        return;
                    }
                }

                //Use Reflection to find the table adapter's update method.
                FormTableAdapter.GetType().GetMethod("Update", new Type[] { FormDataTable.GetType() }).Invoke(FormTableAdapter, new object[] { FormDataTable });

            }
            catch (System.Reflection.TargetInvocationException uex)
            {
                // Reflection wraps anything Update throws in TargetInvocationException, so the
                // real cause is the inner exception.
                if (uex.InnerException != null)
                {
                    if (uex.InnerException.GetType() == typeof(System.Data.SqlClient.SqlException))
                    {
                        // On a SqlException the user may retry, which recurses into Save with no
                        // retry limit. Declining raises FailedConnectionException, which callers
                        // treat as a silent cancel because the user has already been told.
                        if (Components.ConnectionManager.PromptConnectionFailed() == System.Windows.Forms.DialogResult.Yes)
                        {
                            Save();
                        }
                        else
                        {
                            throw new Components.FailedConnectionException();
                        }
                    }
                    else
                    {
                        throw uex.InnerException;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Toggles between the grid view and the vertical grid view
        /// </summary>
        private void barEditItemView_EditValueChanged(object sender, EventArgs e)
        {
            SetGrid(barEditItemView.EditValue.ToString());
        }

        /// <summary>
        /// Sets the grid to Grid view or Vertical Grid view
        /// </summary>
        /// <param name="Grid"></param>
        private void SetGrid(string Grid)
        {
            // Matches the exact view names added to the combo box in InitializeForm. Any other
            // value leaves visibility as it was.
            if (Grid == "Vertical Grid View")
            {
                if (VGridControlValidated != null)
                {
                    VGridControlValidated.BringToFront();
                    VGridControlValidated.Visible = true;
                }

                if (GridControlValidated != null)
                {
                    GridControlValidated.Visible = false;
                }
            }
            else if (Grid == "Table View")
            {
                if (GridControlValidated != null)
                {
                    GridControlValidated.BringToFront();
                    GridControlValidated.Visible = true;
                    // Clears selection left from before the switch so stale rows are not shown as
                    // selected.
                    if (GridControlValidated.Views.Count > 0)
                    {
                        ((DevExpress.XtraGrid.Views.Grid.GridView)GridControlValidated.Views[0]).ClearSelection();
                    }
                }

                if (VGridControlValidated != null)
                {
                    VGridControlValidated.Visible = false;
                }
            }
        }

        /// <summary>
        /// Find runs first; AddRecord then moves to the new row, so in add mode the found row does
        /// not stay current.
        /// </summary>
        private void frmData_Shown(object sender, EventArgs e)
        {
            //Finds A Value After The Form Is Finished Loading After It Is Shown.
            if (FindValue != null)
            {
                Find(FindValue);
            }

            if (m_bAddRecord)
            {
                AddRecord();
            }
            // Nothing to delete on an empty source. Otherwise the focused-row handlers set the
            // button.
            if (FormBindingSource.Count <= 0)
            {
                barDeleteRecord.Enabled = false;
            }
            return;
        }

        private void frmData_Load(object sender, EventArgs e)
        {
            // The search group is hidden when the form opens to add a record.
            if (m_bAddRecord)
            {
                ribbonPageGroupSearch.Visible = false;
            }
            else
            {
                ribbonPageGroupSearch.Visible = true;
            }
            // Runs again on load because EnableExportToCSV may be set after the constructor ran,
            // and some constructors do not call InitializeExport.
            InitializeExport();
        }

        private void barHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowHelp();
        }

        private void frmData_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            ShowHelp();
        }

        private void ShowHelp()
        {
            // Opens the table of contents first, then navigates to HelpTopic.
            Help.ShowHelp(this, gl.HelpProvider.HelpNamespace, HelpNavigator.TableOfContents);
            Help.ShowHelp(this, gl.HelpProvider.HelpNamespace, HelpNavigator.Topic, HelpTopic);
        }

        private void barClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
            return;
        }

        private void frmData_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A false result (Cancel on the prompt, failed validation or failed save) keeps the
            // form open.
            if (VerifySave() == false)
            {
                e.Cancel = true;
                return;
            }

            // CurrentRow is captured before FormClosingActions clears and disposes the table.
            RefreshCurrentRow();
            FormClosingActions();
        }

        protected void RefreshCurrentRow()
        {
            // Throws if Current is not a DataRowView. Null when the source has no current item,
            // which leaves CurrentRow null.
            System.Data.DataRowView drv = (DataRowView)FormBindingSource.Current;
            if (drv != null)
            {
                CurrentRow = drv.Row;
            }
            else
            {
                CurrentRow = null;
            }
            return;
        }

        private void panelGrid_Leave(object sender, EventArgs e)
        {
            barStatus.Caption = "Ready";
        }

        private void dataNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Append)
            {
                // Append is always handled here so it goes through AddRecord and its limit check,
                // never the navigator's own add.
                if (Create == false)
                {
                    ShowCreatePermissionWarning();
                    e.Handled = true;
                }
                else
                {
                    AddRecord();
                    e.Handled = true;
                }
                return;
            }
            else if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)
            {
                if (Delete == false)
                {
                    ShowDeletePermissionWarning();
                    e.Handled = true;
                }
                return;
            }
        }

        private void barExportToCSV_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (saveFileDialogCSV.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    // "{none}" (any case) means no qualifier. The format label is matched by
                    // substring in the order csv, tab, pipe. For example, "Tab Delimited" becomes
                    // "\t". A label matching none of them is passed on unchanged as the delimiter.
                    string Qualifier = string.Empty;
                    string Delimeter = string.Empty;
                    Qualifier = barEditItemQualifier.EditValue.ToString();
                    Delimeter = barEditItemFormat.EditValue.ToString();
                    if (Qualifier.ToLower() == "{none}")
                    {
                        Qualifier = string.Empty;
                    }

                    if (Delimeter.ToLower().Contains("csv"))
                    {
                        Delimeter = ",";
                    }
                    else if (Delimeter.ToLower().Contains("tab"))
                    {
                        Delimeter = "\t";
                    }
                    else if (Delimeter.ToLower().Contains("pipe"))
                    {
                        Delimeter = "|";
                    }

                    Framework.Database.DBExport.ExportDataTableToFile(FormDataTable, saveFileDialogCSV.FileName, Delimeter, Qualifier);
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("The following error was reported during export:\n" + ex.Message, "Export Error");
            }
        }

        /// <summary>
        /// Gets a count of the records which have been changed.
        /// </summary>
        /// <returns></returns>
        private int GetCountRecordsChanged()
        {
            // GetChanges returns null, not an empty table, when nothing changed.
            DataTable changed = FormDataTable.GetChanges();

            if (changed == null)
            {
                return 0;
            }

            return changed.Rows.Count;
        }

        /// <summary>
        /// Gets a count of the records which have been changed.
        /// </summary>
        /// <returns></returns>
        private int GetCountRecordsChanged(DataRowState dataRowState)
        {
            // Same null rule as above, filtered to one row state.
            DataTable changed = FormDataTable.GetChanges(dataRowState);

            if (changed == null)
            {
                return 0;
            }

            return changed.Rows.Count;
        }

        /// <summary>
        /// Gets the count records inside the table
        /// </summary>
        /// <returns>number of records</returns>
        protected abstract int GetTableRecordCount();
    }
}
#pragma warning restore 108,114
