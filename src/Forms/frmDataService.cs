/*
 * Gives subclasses an abstract DevExpress ribbon form that loads records with GetData, edits them
 * in a vertical grid or a table grid, and stores them with SaveData. The subclass assigns the
 * grids, binding source and Fields metadata, then calls InitializeForm; the hiding Show and
 * ShowDialog methods run GetData and subscribe to BindingData events before display, and Shown
 * then seeks FindValue or starts a new record. Ribbon commands act on the grid the View combo
 * selects, gated by the Create, Edit, Delete and View flags. A snapshot of the focused
 * vertical-grid record and the list's dirty state enable the undo buttons, and closing offers to
 * save.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.IO;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using Valrovio.Framework.Configuration;
using Valrovio.Domain.Abstract;
using Valrovio.VisualFramework.Controls;

#endregion

namespace Valrovio.VisualFramework.Forms
{
    public abstract class frmDataService : DevExpress.XtraEditors.XtraForm
    {
        #region Fields

        /// <summary>
        /// Global configuration that supplies the ribbon and form icons and the help provider used
        /// by ShowHelp; the parameterless constructor leaves it null.
        /// </summary>
        private IGlobalConfiguration gl;
        /// <summary>
        /// Set only by the AddRecord constructors. When true, Load hides the search group, Shown
        /// starts a new record, and the permission checks let the form open for creation without
        /// view rights.
        /// </summary>
        private bool m_bAddRecord;
        /// <summary>
        /// Change-tracking list behind the form. GetData must leave it assigned, because each Show
        /// and ShowDialog subscribes to its DataChanged and TrackingReset events straight after
        /// GetData, and undo, revert and VerifySave all read it.
        /// </summary>
        private IChangeTrackingBindingList _bindingdata;
        /// <summary>
        /// Clone of the focused vertical-grid record, taken before its first edit; null means no
        /// snapshot. It is cleared when focus moves to another record, after a save, and after it
        /// is copied back, and its presence alone enables Undo Record Changes.
        /// </summary>
        private IBaseEntity _originalsclone;

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves the configuration null, so the icons stay as designed and the four permission
        /// flags keep their default of true.
        /// </summary>
        public frmDataService()
        {
            InitializeComponent();

            // Runs before any subclass can set EnableExportToCSV, so the Export page starts
            // hidden; frmData_Load calls InitializeExport again to apply the value set by then.
            InitializeExport();
        }

        /// <summary>
        /// Opens the form so that it seeks FindValue once shown, with all four permissions left at
        /// true.
        /// </summary>
        public frmDataService(IGlobalConfiguration globalconfiguration, object FindValue)
        {
            this.FindValue = FindValue;
            gl = globalconfiguration;

            InitializeComponent();

            InitializeExport();

            // The configuration values are cast directly, so a value that is not a Bitmap or an
            // Icon throws InvalidCastException during construction.
            this.ribbonControl.ApplicationIcon = (Bitmap)gl.Value["GUI.RIBBONCONTROLICON"];
            this.Icon = (Icon)gl.Value["GUI.FORMICON"];
        }

        /// <summary>
        /// Field initializers run before this body, so these arguments overwrite the default true
        /// of each permission flag.
        /// </summary>
        public frmDataService(IGlobalConfiguration globalconfiguration, object FindValue,
                              bool Create, bool Edit, bool Delete, bool View)
        {
            m_bCreate = Create;
            m_bEdit = Edit;
            m_bDelete = Delete;
            m_bView = View;
            this.FindValue = FindValue;
            gl = globalconfiguration;

            InitializeComponent();

            InitializeExport();

            this.ribbonControl.ApplicationIcon = (Bitmap)gl.Value["GUI.RIBBONCONTROLICON"];
            this.Icon = (Icon)gl.Value["GUI.FORMICON"];
        }

        /// <summary>
        /// Opens the form in add-record mode. Unlike the FindValue constructors it does not call
        /// InitializeExport here and leaves the Export page's visibility to Load.
        /// </summary>
        public frmDataService(IGlobalConfiguration globalconfiguration, bool AddRecord)
        {
            gl = globalconfiguration;
            m_bAddRecord = AddRecord;

            InitializeComponent();

            this.ribbonControl.ApplicationIcon = (Bitmap)gl.Value["GUI.RIBBONCONTROLICON"];
            this.Icon = (Icon)gl.Value["GUI.FORMICON"];
        }

        public frmDataService(IGlobalConfiguration globalconfiguration, bool AddRecord,
                              bool Create, bool Edit, bool Delete, bool View)
        {
            m_bCreate = Create;
            m_bEdit = Edit;
            m_bDelete = Delete;
            m_bView = View;
            gl = globalconfiguration;
            m_bAddRecord = AddRecord;

            InitializeComponent();

            // Keeps the form hidden at construction; one of the show methods makes it visible.
            this.Visible = false;
            this.ribbonControl.ApplicationIcon = (Bitmap)gl.Value["GUI.RIBBONCONTROLICON"];
            this.Icon = (Icon)gl.Value["GUI.FORMICON"];
        }

        #endregion

        #region Abstract methods

        /// <summary>
        /// Called by every Show and ShowDialog overload before the window appears. It must leave
        /// BindingData assigned, because the next step subscribes to its events.
        /// </summary>
        protected abstract void GetData();

        /// <summary>
        /// Called by Save only after Validate succeeds and the binding source has ended its edit;
        /// an exception thrown here reaches the save button's message box or VerifySave.
        /// </summary>
        protected abstract void SaveData();

        #endregion

        #region Event Handlers

        /// <summary>
        /// Runs after the form first appears, so the grids are bound by then. It moves to FindValue
        /// first and then, in add mode, appends a new record, which leaves focus on that new
        /// record.
        /// </summary>
        private void frmData_Shown(object sender, System.EventArgs e)
        {
            if (FindValue != null)
            {
                Find(FindValue);
            }

            if (m_bAddRecord)
            {
                AddRecord();
            }
        }

        /// <summary>
        /// Hides search in add mode and re-applies EnableExportToCSV now that the subclass
        /// constructors have run.
        /// </summary>
        private void frmData_Load(object sender, System.EventArgs e)
        {
            if (m_bAddRecord)
            {
                this.ribbonPageGroupSearch.Visible = false;
            }

            InitializeExport();
        }

        #endregion

        #region Public Properties

        public bool IsAddRecord
        {
            get { return m_bAddRecord; }
        }

        /// <summary>
        /// Decorate bound data columns with metadata such as
        /// DataField for binding, Label for UI.
        /// </summary>
        public FieldCollection Fields { get; set; }

        /// <summary>
        /// The change tracking binding list that holds the data edited on this form.
        /// </summary>
        /// 
        public IChangeTrackingBindingList BindingData
        {
            get { return _bindingdata; }
            set { _bindingdata = value; }
        }

        /// <summary>
        /// Value sought in the SearchByField property when the form is shown; null skips the
        /// search.
        /// </summary>
        public object FindValue { get; set; }

        /// <summary>
        /// Set during FormClosing to the binding source's current item, so a caller can read the
        /// last focused row after the form closes.
        /// </summary>
        public object CurrentRow { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// Table view of GridControlValidated. The cast requires its first view to be a GridView;
        /// any other view type throws InvalidCastException.
        /// </summary>
        private GridView GridView
        {
            get
            {
                return (GridView)GridControlValidated.Views[0];
            }
        }

        [Category("Valrovio Customizations"),
        Description("Binding Source that manages data on this form with data service. Ex. ChangeTrackingList")]
        public BindingSource FormBindingSource { get; set; }

        [Category("Valrovio Customizations"),
        Description("Captioning that controls forms adherance to the table being edited.")]
        public string Captioning { get; set; }

        [Category("Valrovio Customizations"),
        Description("Topic in the help file that will be displayed.")]
        public string HelpTopic { get; set; }

        [Category("Valrovio Customizations"),
        Description("Captioning plural that controls forms adherance to the table being edited.")]
        public string CaptioningPlural { get; set; }

        /// <summary>
        /// Must hold a RepositoryItemGridLookUpEdit editor, because SetSearchDropdownCaptions casts
        /// it, and InitializeForm uses it without a null check.
        /// </summary>
        [Category("Valrovio Customizations"),
        Description("BarEditItem of the Search dropdown.")]
        public BarEditItem BarSearch { get; set; }

        /// <summary>
        /// Property name that Find passes to BindingSource.Find.
        /// </summary>
        [Category("Valrovio Customizations"),
        Description("Search by unique field. Describes which field in the dropdown is the value member.")]
        public string SearchByField { get; set; }

        /// <summary>
        /// Field focused after a new record is added; while it is null, AddRecord adds nothing.
        /// </summary>
        [Category("Valrovio Customizations"),
        Description("Focused Row On New Record. The fieldname of the record to be focused.")]
        public string NewRecordFocusedRowFieldName { get; set; }

        [Category("Valrovio Customizations"),
        Description("Vertical Grid Validated Control")]
        public VGridControlValidated VGridControlValidated { get; set; }

        [Category("Valrovio Customizations"),
        Description("Grid Validated Control")]
        public GridControlValidated GridControlValidated { get; set; }

        /// <summary>
        /// Read by InitializeExport to show or hide the Export ribbon page.
        /// </summary>
        [Category("Valrovio Customizations"),
        Description("Enable Export to CSV File")]
        public bool EnableExportToCSV { get; set; }

        /// <summary>
        /// Permission flags. Each defaults to true and is overwritten only by the constructors that
        /// take Create, Edit, Delete and View.
        /// </summary>
        private bool m_bCreate = true;
        private bool m_bView = true;
        private bool m_bEdit = true;
        private bool m_bDelete = true;

        /// <summary>
        /// Compares the View combo's text with the exact string that InitializeForm adds only when
        /// VGridControlValidated is set, so code reached through this test relies on the vertical
        /// grid existing.
        /// </summary>
        private bool IsInVerticalGridView
        {
            get
            {
                return Convert.ToString(barEditItemView.EditValue) == "Vertical Grid View";
            }
        }

        /// <summary>
        /// The "Table View" item is added only when GridControlValidated is set, so a true result
        /// here implies the table grid exists.
        /// </summary>
        private bool IsInTableView
        {
            get
            {
                return Convert.ToString(barEditItemView.EditValue) == "Table View";
            }
        }

        #endregion

        #region Protected methods

        private void InitializeExport()
        {
            ribbonPageExport.Visible = EnableExportToCSV;
        }

        /// <summary>
        /// Initialize this Form with all the default data and final set-up.  This should be
        /// called after all overriden properties have been set.
        /// </summary>
        /// 
        protected void InitializeForm()
        {
            // BarSearch, Fields and FormBindingSource must already be set, since each is used
            // below without a null check. With Captioning "Customer" the search box shows "Search
            // for Customer" while empty.
            BarSearch.Edit.NullText = "Search for " + Captioning;

            // The designer captions hold a {0} placeholder, so with Captioning "Customer" the add
            // button reads "Add Customer" followed by the designer's trailing spaces; a second
            // call finds no placeholder and leaves the text unchanged.
            barAddRecord.Caption = String.Format(barAddRecord.Caption, Captioning);
            barDeleteRecord.Caption = String.Format(barDeleteRecord.Caption, Captioning);

            // A title the subclass has already set is kept; only an empty title falls back to the
            // plural caption.
            if (String.IsNullOrEmpty(Text))
            {
                Text = CaptioningPlural;
            }

            SetSearchDropdownCaptions();

            // Data Navigator
            this.dataNavigator.DataSource = FormBindingSource;

            // Set default view to grid.
            // ... check to make sure grid or validated grid control exist.
            string defaultViewMode = "";
            // The vertical grid wins when both grids exist: the combo lists "Vertical Grid View"
            // then "Table View" and starts on the first. With only the table grid the default is
            // "Table View"; with neither it stays empty and SetGrid changes nothing.
            if (VGridControlValidated != null)
            {
                this.repositoryItemView.Items.Add("Vertical Grid View");
                defaultViewMode = "Vertical Grid View";
            }

            if (GridControlValidated != null)
            {
                this.repositoryItemView.Items.Add("Table View");
                if (String.IsNullOrEmpty(defaultViewMode))
                {
                    defaultViewMode = "Table View";
                }
            }

            barEditItemView.EditValue = defaultViewMode;

            // Shows the grid named by the value just assigned and hides the other one.
            SetGrid();

            // wire events
            //
            this.BarSearch.EditValueChanged += new EventHandler(BarSearch_EditValueChanged);

            // Grid setup runs last, after Fields and the view mode are in place; each method skips
            // a grid that is null.
            InitializeGridControl();
            InitializeVerticalGridControl();
        }

        /// <summary>
        /// Called by every show overload right after GetData, so _bindingdata must be non-null by
        /// then or the subscription throws NullReferenceException.
        /// </summary>
        private void InitializeChangeTrackingBindingList()
        {
            // Events to listen for grid details.
            //
            _bindingdata.DataChanged += new EventHandler(_bindingdata_DataChanged);
            _bindingdata.TrackingReset += new EventHandler(_bindingdata_TrackingReset);
        }

        /// <summary>
        /// Both list events refresh the same two undo buttons, so Revert To Saved follows IsDirty
        /// as the data changes or its tracking is reset.
        /// </summary>
        private void _bindingdata_TrackingReset(object sender, EventArgs e)
        {
            RefreshRevertToSavedMenu();
            RefreshCancelCurrentRecordMenus();
        }

        private void _bindingdata_DataChanged(object sender, EventArgs e)
        {
            RefreshRevertToSavedMenu();
            RefreshCancelCurrentRecordMenus();
        }

        protected void InitializeVerticalGridControl()
        {
            // Does nothing when no vertical grid is assigned.
            if (VGridControlValidated != null)
            {
                // AutoFocusNewRecord makes the vertical grid focus a record as soon as AddRecord
                // appends it.
                VGridControlValidated.OptionsBehavior.AutoFocusNewRecord = true;

                // Configure the vertical grid control with field meta data.
                VGridControlValidated.Fields = this.Fields;

                // Indicate the active row of the vertical grid with a light red background color
                VGridControlValidated.Appearance.FocusedRecord.BackColor = Color.MistyRose;

                // Set meta data properties for field data such as
                // dropdown editors, visibility, help text
                VGridControlValidated.SetFieldProperties();

                // Wire events.
                VGridControlValidated.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(VGridControlValidated_FocusedRowChanged);
                // CellValueChanging enforces the Edit permission and takes the undo snapshot, and
                // FocusedRecordChanged drops that snapshot, so the snapshot belongs to the record
                // that is focused.
                VGridControlValidated.CellValueChanging += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(VGridControlValidated_CellValueChanging);
                VGridControlValidated.FocusedRecordChanged += new DevExpress.XtraVerticalGrid.Events.IndexChangedEventHandler(VGridControlValidated_FocusedRecordChanged);
                VGridControlValidated.InvalidRecordException += new DevExpress.XtraVerticalGrid.Events.InvalidRecordExceptionEventHandler(VGridControlValidated_InvalidRecordException);
                // The shown and hidden editor events toggle Cancel Cell Edit, which only has an
                // effect while an in-place editor is open.
                VGridControlValidated.ShownEditor += new EventHandler(VGridControlValidated_ShownEditor);
                VGridControlValidated.HiddenEditor += new EventHandler(VGridControlValidated_HiddenEditor);
                VGridControlValidated.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(VGridControlValidated_CellValueChanged);
                VGridControlValidated.RecordUpdated += new DevExpress.XtraVerticalGrid.Events.RecordObjectEventHandler(VGridControlValidated_RecordUpdated);
            }
        }

        private void VGridControlValidated_RecordUpdated(object sender, DevExpress.XtraVerticalGrid.Events.RecordObjectEventArgs e)
        {
        }

        /// <summary>
        /// A changed cell keeps Cancel Cell Edit enabled; HiddenEditor disables it again when the
        /// editor closes.
        /// </summary>
        private void VGridControlValidated_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            EnableCancelCellChangesButton(true);
        }

        private void GridView_HiddenEditor(object sender, EventArgs e)
        {
            EnableCancelCellChangesButton(false);
        }

        private void GridView_ShownEditor(object sender, EventArgs e)
        {
            EnableCancelCellChangesButton(true);
        }

        private void VGridControlValidated_HiddenEditor(object sender, EventArgs e)
        {
            EnableCancelCellChangesButton(false);
        }

        private void VGridControlValidated_ShownEditor(object sender, EventArgs e)
        {
            EnableCancelCellChangesButton(true);
        }

        /// <summary>
        /// Shared by both grids' editor events, so the button reflects whichever grid last opened
        /// or closed an editor.
        /// </summary>
        private void EnableCancelCellChangesButton(bool enable)
        {
            barCancelEdit.Enabled = enable;
        }

        protected void InitializeGridControl()
        {
            // Does nothing when no table grid is assigned; the GridView property used below
            // requires its first view to be a GridView.
            if (GridControlValidated != null)
            {
                // Configure the grid control with field meta data.
                GridControlValidated.Fields = this.Fields;

                GridView.Appearance.FocusedRow.BackColor = Color.MistyRose;
                GridView.Appearance.FocusedRow.ForeColor = Color.Black;

                // Wire events.
                GridView.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(frmData_FocusedColumnChanged);
                // Unlike the vertical grid, the table's CellValueChanging handler only enforces
                // the Edit permission and takes no undo snapshot, so Undo Record Changes stays
                // disabled for table edits.
                GridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(frmData_CellValueChanging);
                GridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(frmData_FocusedRowChanged);
                GridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(frmData_InvalidRowException);
                GridView.ShownEditor += new EventHandler(GridView_ShownEditor);
                GridView.HiddenEditor += new EventHandler(GridView_HiddenEditor);

                // Set meta data properties for field data such as
                // dropdown editors, visibility, help text
                GridControlValidated.SetFieldProperties();

                // Set other grid properties.
                GridControlValidated.InitializeEvents();
            }
        }

        #endregion

        #region Closing and Showing methods

        /// <summary>
        /// Hides Form.Show with new, so it runs only when called through a frmDataService or
        /// subclass reference; a call through a plain Form reference skips GetData and the event
        /// subscription.
        /// </summary>
        public new void Show(IWin32Window owner)
        {
            // Data is loaded before the window is created, so Load and Shown already see the bound
            // records.
            GetData();

            InitializeChangeTrackingBindingList();

            base.Show(owner);
        }

        public new void Show()
        {
            GetData();

            InitializeChangeTrackingBindingList();

            base.Show();
        }

        /// <summary>
        /// Same order as Show; the dialog result is returned once the form closes.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            GetData();

            InitializeChangeTrackingBindingList();

            return base.ShowDialog(owner);
        }

        public new DialogResult ShowDialog()
        {
            GetData();

            InitializeChangeTrackingBindingList();

            return base.ShowDialog();
        }

        /// <summary>
        /// Check permissions before showing a form.  If not shown due to permissions
        /// a message should be issued to the user indicating lack of permission.
        /// </summary>
        /// 
        public void ShowWithPermission(IWin32Window owner)
        {
            // The View check is skipped only when the form was opened in add mode and Create is
            // allowed. For example AddRecord true, Create true and View false shows the form,
            // while AddRecord false or Create false with View false shows the warning and returns
            // without displaying anything.
            if (!IsAddRecord || !m_bCreate)
            {
                if (!m_bView)
                {
                    ShowViewPermissionWarning();
                    return;
                }
            }

            Show(owner);
        }

        public void ShowWithPermission()
        {
            if (!IsAddRecord || !m_bCreate)
            {
                if (!m_bView)
                {
                    ShowViewPermissionWarning();
                    return;
                }
            }

            Show();
        }

        /// <summary>
        /// When the view check fails the form is not shown and the caller receives
        /// DialogResult.Abort rather than a result from the form.
        /// </summary>
        public DialogResult ShowDialogWithPermission()
        {
            if (!IsAddRecord || !m_bCreate)
            {
                if (!m_bView)
                {
                    ShowViewPermissionWarning();
                    return DialogResult.Abort;
                }
            }

            return ShowDialog();
        }

        public DialogResult ShowDialogWithPermission(IWin32Window owner)
        {
            if (!IsAddRecord || !m_bCreate)
            {
                if (!m_bView)
                {
                    ShowViewPermissionWarning();
                    return DialogResult.Abort;
                }
            }

            return ShowDialog(owner);
        }

        #endregion

        #region Permission Methods

        /// <summary>
        /// Each warning is a modal message box and changes no state; the caller decides whether to
        /// stop the action that triggered it.
        /// </summary>
        private void ShowViewPermissionWarning()
        {
            XtraMessageBox.Show("The current user does not have permission to view this form.", "Access Denied", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void ShowCreatePermissionWarning()
        {
            XtraMessageBox.Show("The current user does not have permission to create new records on this form.", "Access Denied", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void ShowDeletePermissionWarning()
        {
            XtraMessageBox.Show("The current user does not have permission to delete records on this form.", "Access Denied", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void ShowEditPermissionWarning()
        {
            XtraMessageBox.Show("The current user does not have permission to edit records on this form.", "Access Denied", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        #endregion

        #region Validation Methods

        /// <summary>
        /// Sets to false to prevent the close, until invalid data 
        /// is corrected or the changes are saved or discarded.
        /// </summary>
        /// 
        private void frmData_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A false result sets e.Cancel, which keeps the form open; true lets it close.
            if (VerifySave() == false)
            {
                // CurrentRow is refreshed below even when the close has been cancelled.
                e.Cancel = true;
            }

            // Keep track of the current row before closing and discarding the form.
            // Useful for those grids that need to be updated with the data from the 
            // the currrent row from editing on this form.
            RefreshCurrentRow();
        }

        /// <summary>
        /// Prompt the user to edit invalid row or revert back to the previous state.
        /// </summary>
        /// 
        private void VGridControlValidated_InvalidRecordException(object sender,
            DevExpress.XtraVerticalGrid.Events.InvalidRecordExceptionEventArgs e)
        {
            HandleVerticalGridInvalidRecordException(sender, e);
        }

        /// <summary>
        /// Virtual, so a subclass may replace the prompt; this default asks whether the user wants
        /// to keep correcting the record.
        /// </summary>
        public virtual void HandleVerticalGridInvalidRecordException(object sender,
            DevExpress.XtraVerticalGrid.Events.InvalidRecordExceptionEventArgs e)
        {
            if (XtraMessageBox.Show(this, "Some fields are either missing or invalid.\n\n" +
                    "Do you want to correct the value.", "Record Error",
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                // Answering No sets Ignore, passes the focused record object to UndoItemChanges on
                // the binding list and refreshes the vertical grid so it redraws the record's
                // values.
                e.ExceptionMode = ExceptionMode.Ignore;

                Object row = VGridControlValidated.GetRecordObject(VGridControlValidated.FocusedRecord);
                _bindingdata.UndoItemChanges(row);
                VGridControlValidated.RefreshDataSource();
            }
            else
            {
                // Answering Yes sets NoAction, which keeps focus on the invalid record so the user
                // can correct it.
                e.ExceptionMode = ExceptionMode.NoAction;
            }
        }

        /// <summary>
        /// Sets to false to prevent the exit edit mode, until invalid data 
        /// is corrected or an value is corrected.
        /// </summary>
        private void VGridControlValidated_CellValueChanging(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            // Editing is disallowed, check for allowing record add.
            if (!m_bEdit)
            {
                // A negative RecordIndex is treated as a record still being added, so with Create
                // allowed a user without Edit rights can still fill in a new record.
                if (e.RecordIndex < 0 && m_bCreate)
                {
                    // Allow for editing during a new record.
                    return;
                }

                // Otherwise the edit is refused: the warning shows, the editor closes and
                // CancelUpdateFocusedRecord is called for the focused record.
                ShowEditPermissionWarning();

                VGridControlValidated.HideEditor();

                // Cancel all the changes that were made to the focused record.
                VGridControlValidated.CancelUpdateFocusedRecord();

                return;
            }

            // With edit rights the record is cloned before the new value is applied, and only once
            // per focused record. For example, editing a field from A to B and then to C leaves
            // the clone holding A, which Undo Record Changes copies back.
            CloneVerticalGridOriginalFocusedRecord();
            RefreshRevertMenus();
        }

        #endregion

        #region Method implementation

        /// <summary>
        /// Sets the Status bar text to the help text of the focused field.
        /// </summary>
        /// 
        private void VGridControlValidated_FocusedRowChanged(object sender, DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs e)
        {
            // Categories have no Property.FieldName and return a null which will blow up
            // when trying to convert to a string.  Verify the FocusedRecord is a record not a category.
            if (e.Row == null ||
               (e.Row).GetType() != typeof(DevExpress.XtraVerticalGrid.Rows.EditorRow))
            {
                // Category rows and empty focus leave the status text unchanged.
                return;
            }

            DevExpress.XtraVerticalGrid.Rows.EditorRow row = (DevExpress.XtraVerticalGrid.Rows.EditorRow)e.Row;
            String name = row.Properties.FieldName;
            // Shows the focused field's help text in the status bar when Fields has metadata for
            // it.
            SetBarStatusCaptionByFieldName(name);
        }

        private void VGridControlValidated_FocusedRecordChanged(object sender, DevExpress.XtraVerticalGrid.Events.IndexChangedEventArgs e)
        {
            // Moving to another record discards the snapshot, so one record's saved values are not
            // copied onto a different record.
            ClearOriginalClones();
            RefreshRevertMenus();
        }

        private void frmData_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        /// <summary>
        /// Prompt the user to edit invalid row or revert back to the previous state.
        /// </summary>
        /// 
        private void frmData_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            if (XtraMessageBox.Show(this, "Some fields are either missing or invalid.\n\n" +
                    "Do you want to correct the value.", "Record Error",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                // Same choice as the vertical grid, but the invalid row comes from the event
                // arguments and the table grid is refreshed.
                e.ExceptionMode = ExceptionMode.Ignore;

                object row = e.Row;
                _bindingdata.UndoItemChanges(row);
                GridControlValidated.RefreshDataSource();
            }
            else
            {
                e.ExceptionMode = ExceptionMode.NoAction;
            }
        }

        /// <summary>
        /// Sets to false to prevent the exit edit mode, until invalid data 
        /// is corrected or an value is corrected.
        /// </summary>
        private void frmData_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Editing is disallowed, check for allowing record add.
            if (!m_bEdit)
            {
                // IsNewItemRow identifies the table's new-item row; edits there go through when
                // Create is allowed even without Edit rights, and the empty branch lets the change
                // continue.
                if (GridView.IsNewItemRow(e.RowHandle) && m_bCreate)
                {
                    // Allow for editing during a new record.
                }
                else
                {
                    // Otherwise the warning shows, the editor closes and CancelUpdateCurrentRow is
                    // called for the focused row.
                    ShowEditPermissionWarning();

                    GridView.HideEditor();

                    // Convert the view to being the one that filled the binding source to cancel
                    // all the changes that were made.
                    GridView.CancelUpdateCurrentRow();

                    return;
                }

            }
        }

        private void frmData_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            // Help text only appears for columns that Fields describes; other columns leave the
            // previous status text in place.
            if (Fields.ContainsField(e.FocusedColumn.FieldName))
            {
                // Using this text for a generic messaging API.
                barStatus.Caption = Fields[e.FocusedColumn.FieldName].Help;
            }
        }

        private void panelGrid_Leave(object sender, EventArgs e)
        {
            // Resets the status bar once focus leaves the grid panel.
            barStatus.Caption = "Ready";
        }

        private void dataNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // Append is always marked handled, so the navigator's own append never runs: either
            // the create warning shows or AddRecord adds the record through the active grid with
            // its focus rules.
            if (e.Button.ButtonType == NavigatorButtonType.Append)
            {
                if (!m_bCreate)
                {
                    ShowCreatePermissionWarning();

                    e.Handled = true;

                    return;
                }

                AddRecord();

                e.Handled = true;

                return;
            }

            // Remove is intercepted only without Delete rights; with them, e.Handled stays false
            // and the navigator removes the current item itself.
            if (e.Button.ButtonType == NavigatorButtonType.Remove)
            {
                if (!m_bDelete)
                {
                    ShowDeletePermissionWarning();

                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// BindingSource.Find returns the index of the first item whose SearchByField property
        /// equals FindValue, or -1 when none matches; that index is assigned as the current
        /// position.
        /// </summary>
        public void Find(object FindValue)
        {
            // Look for the record.
            FormBindingSource.Position = FormBindingSource.Find(SearchByField, FindValue);
        }

        /// <summary>
        /// Runs on every change of the search dropdown, so picking an entry moves to the matching
        /// record.
        /// </summary>
        private void BarSearch_EditValueChanged(object sender, EventArgs e)
        {
            Find(BarSearch.EditValue);
        }

        /// <summary>
        /// Based on the data service field collection, set the captions for the column headers
        /// in the barsearch dropdown with the captions in the data service.
        /// </summary>
        private void SetSearchDropdownCaptions()
        {
            // The cast fails unless BarSearch uses a grid look-up editor. Only columns that Fields
            // contains get a new caption; the rest keep their own.
            GridView view = ((RepositoryItemGridLookUpEdit)BarSearch.Edit).View;
            foreach (GridColumn column in view.Columns)
            {
                if (Fields.ContainsKey(column.FieldName))
                {
                    view.Columns[column.FieldName].Caption = Fields[column.FieldName].Caption;
                }
            }
        }

        private void barAddRecord_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddRecord();
        }

        private void barDeleteRecord_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DeleteFocusedRecord();
        }

        private void barCancelEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CancelEdit();
        }

        private void barCancelCurrentRecord_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CancelCurrentRecord();
        }

        private void barCancelAllChanges_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CancelAllChanges();
        }

        private void barEditItemView_EditValueChanged(object sender, EventArgs e)
        {
            // Switching the View combo immediately shows the chosen grid and hides the other.
            SetGrid();
        }

        private void barSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Errors from Save, including those rethrown from SaveData, are reported in a
                // message box and leave the form open with its changes in place.
                Save();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, "There was an error saving changes due to:" + ex.Message, "Save Changes", MessageBoxButtons.OK);
            }
        }

        private void frmData_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The title-bar help button and the ribbon Help button both go to ShowHelp.
            ShowHelp();
        }

        private void barHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowHelp();
        }

        private void barClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        private void barExportToCSV_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExportToCSV();
        }

        #endregion

        #region Helper Methods

        private void CancelEdit()
        {
            // Closes any open in-place editor on each assigned grid; the undo and revert methods
            // run this first so no editor stays open over the restored values.
            if (GridControlValidated != null)
            {
                GridView.HideEditor();
            }

            if (VGridControlValidated != null)
            {
                VGridControlValidated.HideEditor();
            }
        }

        private void ClearGridErrors()
        {
            // Clears the error markers on both grids; used before undo and revert.
            if (VGridControlValidated != null)
            {
                VGridControlValidated.ClearRowErrors();
            }

            if (GridControlValidated != null)
            {
                GridView.ClearColumnErrors();
            }
        }

        private void EnableCancelCurrentRecordButton(Boolean enable)
        {
            barCancelCurrentRecord.Enabled = enable;
        }

        private void EnableRevertToSaved(Boolean enable)
        {
            barCancelAllChanges.Enabled = enable;
        }

        private void EnableSave(Boolean enable)
        {
            barSave.Enabled = enable;
        }

        private void EnableDeleteRecordButton(Boolean enable)
        {
            barDeleteRecord.Enabled = enable;
        }

        private void RefreshDeleteButtonsByDataState()
        {
            // Vertical view enables delete when a real record is focused and the grid has records,
            // or when focus is on the grid control's new-item row handle. Table view applies the
            // handle test alone and sets Undo Record Changes the same way.
            if (IsInVerticalGridView)
            {
                if (VGridControlValidated != null)
                {
                    if ((VGridControlValidated.FocusedRecord >= 0 && VGridControlValidated.RecordCount > 0) ||
                       (VGridControlValidated.FocusedRecord == DevExpress.XtraGrid.GridControl.NewItemRowHandle))
                    {
                        EnableDeleteRecordButton(true);
                    }
                    else
                    {
                        EnableDeleteRecordButton(false);
                    }
                }
            }
            else if (IsInTableView)
            {
                if (GridControlValidated != null)
                {
                    GridView view = (GridView)GridControlValidated.Views[0];

                    if (view.FocusedRowHandle >= 0 ||
                        view.FocusedRowHandle == DevExpress.XtraGrid.GridControl.NewItemRowHandle)
                    {
                        barDeleteRecord.Enabled = true;
                        barCancelCurrentRecord.Enabled = true;
                    }
                    else
                    {
                        barDeleteRecord.Enabled = false;
                        barCancelCurrentRecord.Enabled = false;
                    }
                }
            }
        }

        private void RefreshRevertToSavedMenu()
        {
            // Revert To Saved is enabled while the binding list reports IsDirty and disabled
            // otherwise.
            if (_bindingdata.IsDirty)
            {
                EnableRevertToSaved(true);
            }
            else
            {
                EnableRevertToSaved(false);
            }
        }

        private void RefreshCancelCurrentRecordMenus()
        {
            // Undo Record Changes is enabled when a snapshot exists and disabled otherwise.
            if (_originalsclone != null)
            {
                EnableCancelCurrentRecordButton(true);
            }
            else
            {
                EnableCancelCurrentRecordButton(false);
            }
        }

        private void RefreshRevertMenus()
        {
            RefreshRevertToSavedMenu();
            RefreshCancelCurrentRecordMenus();
        }

        /// <summary>
        /// Refreshes all the datagrids on the form.
        /// </summary>
        /// 
        private void RefreshGrids()
        {
            // Refreshes each assigned grid so values changed through the binding list are redrawn.
            if (VGridControlValidated != null)
            {
                VGridControlValidated.RefreshDataSource();
            }

            if (GridControlValidated != null)
            {
                GridControlValidated.RefreshDataSource();
            }
        }

        /// <summary>
        /// Requires the vertical grid and an IBaseEntity at the focused position; the cast throws
        /// for any other object.
        /// </summary>
        private IBaseEntity FocusedRecordVerticalGrid
        {
            get
            {
                return (IBaseEntity)VGridControlValidated.GetRecordObject(VGridControlValidated.FocusedRecord);
            }
        }

        private void CloneVerticalGridOriginalFocusedRecord()
        {
            if (_originalsclone == null)
            {
                // The focused entity must implement ICloneable, or this cast throws
                // InvalidCastException.
                _originalsclone = (IBaseEntity)((ICloneable)FocusedRecordVerticalGrid).Clone();
                RefreshCancelCurrentRecordMenus();
            }
        }

        private void ClearOriginalClones()
        {
            _originalsclone = null;
            RefreshCancelCurrentRecordMenus();
        }

        private void SetVerticalGridFocusedRecordToOriginalsClone()
        {
            // Copies the snapshot's values into the focused record with CopyValues and then drops
            // the snapshot; with no snapshot nothing changes.
            if (_originalsclone != null)
            {
                FocusedRecordVerticalGrid.CopyValues(_originalsclone);
                ClearOriginalClones();
            }
        }

        private void EnableGridViewDeleteButton()
        {
            GridView view = (GridView)GridControlValidated.Views[0];
            // Category rows return a value of < 0.
            if (view.FocusedRowHandle >= 0)
            {
                barDeleteRecord.Enabled = true;
            }
            else
            {
                barDeleteRecord.Enabled = false;
            }

        }

        private void SetGrid()
        {
            // Shows the grid selected in the View combo and hides the other; an empty mode matches
            // neither branch and changes nothing.
            if (IsInVerticalGridView)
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
            else if (IsInTableView)
            {
                if (GridControlValidated != null)
                {
                    GridControlValidated.BringToFront();
                    GridControlValidated.Visible = true;
                    // Switching to the table also clears any row selection in its first view.
                    if (GridControlValidated.Views.Count > 0)
                    {
                        ((GridView)GridControlValidated.Views[0]).ClearSelection();
                    }
                }

                if (VGridControlValidated != null)
                {
                    VGridControlValidated.Visible = false;
                }
            }
        }

        private void SetBarCaption(string text)
        {
            barStatus.Caption = text;
        }

        private void SetBarStatusCaptionByFieldName(string fieldName)
        {
            if (Fields.ContainsField(fieldName))
            {
                SetBarCaption(Fields[fieldName].Help);
            }
        }

        private void ShowHelp()
        {
            // Opens the help file's table of contents and then the HelpTopic page from the same
            // help namespace; this requires a form built with a configuration, since gl is
            // dereferenced.
            Help.ShowHelp(this, gl.HelpProvider.HelpNamespace, HelpNavigator.TableOfContents);
            Help.ShowHelp(this, gl.HelpProvider.HelpNamespace, HelpNavigator.Topic, HelpTopic);
        }

        private void AddRecord()
        {
            // Adding is refused with a warning without Create rights.
            if (!m_bCreate)
            {
                ShowCreatePermissionWarning();

                return;
            }

            // Validate must succeed and NewRecordFocusedRowFieldName must be set; otherwise no
            // record is added and nothing is reported.
            if (Validate() && NewRecordFocusedRowFieldName != null)
            {
                if (IsInVerticalGridView)
                {
                    if (VGridControlValidated != null)
                    {
                        // The vertical grid appends first, then receives focus and moves to the
                        // row bound to the configured field.
                        VGridControlValidated.AddNewRecord();
                        VGridControlValidated.Focus();
                        VGridControlValidated.FocusedRow = VGridControlValidated.GetRowByFieldName(NewRecordFocusedRowFieldName);
                    }
                }
                else if (IsInTableView)
                {
                    if (GridControlValidated != null)
                    {
                        // The table grid takes focus before AddNewRow and then focuses the
                        // configured field's column; ColumnByFieldName returns null for an unknown
                        // name.
                        GridControlValidated.Focus();
                        GridView view = (GridView)GridControlValidated.Views[0];
                        view.AddNewRow();
                        view.FocusedColumn = view.Columns.ColumnByFieldName(NewRecordFocusedRowFieldName);
                    }
                }
            }
        }

        private void CancelAllChanges()
        {
            // Errors and open editors are cleared first, then UndoAllChanges runs on the binding
            // list, then both grids redraw the restored values.
            ClearGridErrors();
            CancelEdit();
            _bindingdata.UndoAllChanges();
            RefreshGrids();
        }

        private void CancelCurrentRecord()
        {
            // Restores the focused vertical-grid record from its snapshot; in table view no
            // snapshot is taken, so only errors, editors and the grid display are reset.
            ClearGridErrors();
            CancelEdit();
            SetVerticalGridFocusedRecordToOriginalsClone();
            RefreshGrids();
        }

        private void DeleteFocusedRecord()
        {
            // Delete rights are checked before the view mode. The helpers below assume their grid
            // exists, which holds because the combo only lists a view whose grid was assigned.
            if (!m_bDelete)
            {
                ShowDeletePermissionWarning();
                return;
            }

            if (IsInVerticalGridView)
            {
                DeleteVerticalGridFocusedRecord();
            }
            else if (IsInTableView)
            {
                DeleteGridFocusedRow();
            }
        }

        private void DeleteVerticalGridFocusedRecord()
        {
            // Deletes the focused record through the vertical grid.
            VGridControlValidated.DeleteRecord(VGridControlValidated.FocusedRecord);
        }

        private void DeleteGridFocusedRow()
        {
            GridView.DeleteRow(GridView.FocusedRowHandle);
        }

        private void ExportToCSV()
        {
            // Every failure, from the file dialog to the export itself, is caught and shown as an
            // export error.
            try
            {
                if (saveFileDialogCSV.ShowDialog(this) == DialogResult.OK)
                {
                    String textQualifier = String.Empty;
                    String delimiter = String.Empty;

                    // Example: the qualifier "{None}" lowercases to "{none}" and becomes empty, so
                    // fields are written unquoted; the default double quote passes through
                    // unchanged.
                    textQualifier = barEditItemQualifier.EditValue.ToString();
                    delimiter = barEditItemFormat.EditValue.ToString();

                    if (textQualifier.ToLower() == "{none}")
                    {
                        textQualifier = String.Empty;
                    }

                    // The format text is matched by substring in the order csv, tab, pipe: "TAB -
                    // Tab Delimited [{tab}]" lowercases to contain "tab" and becomes a tab
                    // character. A text that matches none is passed on whole as the delimiter.
                    if (delimiter.ToLower().Contains("csv"))
                    {
                        delimiter = ",";
                    }
                    else if (delimiter.ToLower().Contains("tab"))
                    {
                        delimiter = "\t";
                    }
                    else if (delimiter.ToLower().Contains("pipe"))
                    {
                        delimiter = "|";
                    }

                    // Passes the binding source, the chosen path, the delimiter and the qualifier
                    // to DBExport.ExportListToFile; the delimiter comes from the format combo, not
                    // from the extension picked in the dialog.
                    Framework.Database.DBExport.ExportListToFile(FormBindingSource, saveFileDialogCSV.FileName, delimiter, textQualifier);
                }

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("The following error was reported during export:\n" + ex.Message, "Export Error");
            }
        }

        private void Save()
        {
            try
            {
                // A failed validation returns without saving or reporting. EndEdit commits the
                // open edit to the binding source before SaveData runs, and the snapshot is
                // dropped only after SaveData returns.
                if (Validate() == true)
                {
                    FormBindingSource.EndEdit();
                    SaveData();
                    ClearOriginalClones();
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged, so the save button's handler or VerifySave reports the
                // error.
                throw;
            }
        }

        private void RefreshCurrentRow()
        {
            // CurrentRow ends up as FormBindingSource.Current, or null when nothing is current.
            Object current = FormBindingSource.Current;
            if (current != null)
            {
                CurrentRow = current;
            }
            else
            {
                CurrentRow = null;
            }
        }

        /// <summary>
        /// Returns whether closing may proceed: validation fails gives false; valid and not dirty
        /// gives true; dirty with Yes saves and gives true; No calls ResetTracking and gives true;
        /// Cancel gives false. A FailedConnectionException gives false without a message, and any
        /// other exception is shown before returning false.
        /// </summary>
        private bool VerifySave()
        {

            DialogResult result;
            try
            {
                if (Validate() == true)
                {
                    // EndEdit commits the open edit first, so IsDirty also covers the row being
                    // typed in.
                    FormBindingSource.EndEdit();

                    if (_bindingdata.IsDirty)
                    {

                        result = XtraMessageBox.Show("You have made changes to one or more records.  Would you " +
                            "like to save the changes?", "Save Changes", MessageBoxButtons.YesNoCancel);

                        if (result == DialogResult.Yes)
                        {
                            // An exception rethrown by Save is caught by the general handler
                            // below, which keeps the form open.
                            Save();
                            return true;
                        }
                        else if (result == DialogResult.No)
                        {
                            // Discarding calls ResetTracking on the list before letting the form
                            // close.
                            _bindingdata.ResetTracking();
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Valrovio.VisualFramework.Components.FailedConnectionException)
            {
                return false;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, "There was an error saving changes due to:" + ex.Message, "Save Changes", MessageBoxButtons.OK);
                return false;
            }
            return true;
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Container for designer components, disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.BarButtonItem barSave;
        private DevExpress.XtraBars.BarButtonItem barAddRecord;
        protected DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupFile;
        protected DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        protected DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageManage;
        private DevExpress.XtraBars.BarButtonItem barDeleteRecord;
        /// <summary>
        /// View combo; its text selects the grid, compared by IsInVerticalGridView and
        /// IsInTableView.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditItemView;
        /// <summary>
        /// Its items are added only by InitializeForm, one per assigned grid.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemView;
        protected DevExpress.XtraEditors.PanelControl MainPanel;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.PanelControl panelVerticalGrid;
        /// <summary>
        /// Navigator bound to FormBindingSource in InitializeForm; its Append and Remove buttons
        /// pass through dataNavigator_ButtonClick.
        /// </summary>
        private DevExpress.XtraEditors.DataNavigator dataNavigator;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemVerticalGrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGrid;
        protected DevExpress.XtraEditors.PanelControl panelGrid;
        protected DevExpress.XtraBars.BarEditItem barEditItemSearch;
        protected DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSearch;
        protected DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupView;
        private DevExpress.XtraBars.BarButtonItem barHelp;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupHelp;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barClose;
        /// <summary>
        /// Status text; shows field help from Fields and returns to Ready when focus leaves the
        /// grid panel.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem barStatus;
        private DevExpress.XtraBars.BarButtonItem barExportToFile;
        /// <summary>
        /// File dialog offering .csv and .tab files.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialogCSV;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupExport;
        /// <summary>
        /// Qualifier choices are a double quote, a single quote, a pipe or {None}; the designer
        /// default is the double quote.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditItemQualifier;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxQualifier;
        /// <summary>
        /// Format combo whose text ExportToCSV matches by substring; the designer default is the
        /// comma-delimited entry.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditItemFormat;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxFormat;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        /// <summary>
        /// Export page, visible only when EnableExportToCSV was true at Load.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageExport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        /// <summary>
        /// The three undo buttons start disabled and are enabled by the editor events, the record
        /// snapshot and IsDirty.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barCancelEdit;
        private DevExpress.XtraBars.BarButtonItem barCancelCurrentRecord;
        private DevExpress.XtraBars.BarButtonItem barCancelAllChanges;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;

        /// <summary>
        /// Disposes the designer components and then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the ribbon, status bar and layout and wires the ribbon item clicks and the form's
        /// Load, Shown, FormClosing and HelpButtonClicked events to the handlers above; every
        /// constructor calls it. The layout shows the grid panel and the navigator, while the
        /// vertical-grid panel's layout item starts among the hidden items.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barSave = new DevExpress.XtraBars.BarButtonItem();
            this.barAddRecord = new DevExpress.XtraBars.BarButtonItem();
            this.barDeleteRecord = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemView = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemView = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barClose = new DevExpress.XtraBars.BarButtonItem();
            this.barStatus = new DevExpress.XtraBars.BarStaticItem();
            this.barExportToFile = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemQualifier = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBoxQualifier = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditItemFormat = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBoxFormat = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barCancelEdit = new DevExpress.XtraBars.BarButtonItem();
            this.barCancelCurrentRecord = new DevExpress.XtraBars.BarButtonItem();
            this.barCancelAllChanges = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageManage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupFile = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSearch = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupView = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupHelp = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageExport = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupExport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.MainPanel = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelGrid = new DevExpress.XtraEditors.PanelControl();
            this.panelVerticalGrid = new DevExpress.XtraEditors.PanelControl();
            this.dataNavigator = new DevExpress.XtraEditors.DataNavigator();
            this.layoutControlItemVerticalGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.barEditItemSearch = new DevExpress.XtraBars.BarEditItem();
            this.saveFileDialogCSV = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxQualifier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainPanel)).BeginInit();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelVerticalGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVerticalGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.barSave,
            this.barAddRecord,
            this.barDeleteRecord,
            this.barEditItemView,
            this.barHelp,
            this.barClose,
            this.barStatus,
            this.barExportToFile,
            this.barEditItemQualifier,
            this.barEditItemFormat,
            this.barCancelEdit,
            this.barCancelCurrentRecord,
            this.barCancelAllChanges});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ribbonControl.MaxItemId = 17;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageManage,
            this.ribbonPageExport});
            this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemView,
            this.repositoryItemComboBoxQualifier,
            this.repositoryItemComboBoxFormat,
            this.repositoryItemLookUpEdit1});
            this.ribbonControl.Size = new System.Drawing.Size(1146, 140);
            this.ribbonControl.StatusBar = this.ribbonStatusBar;
            this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barSave
            // 
            this.barSave.Caption = "Save";
            this.barSave.Id = 0;
            this.barSave.LargeGlyph = global::Valrovio.VisualFramework.Properties.Resources.disk_blue;
            this.barSave.Name = "barSave";
            this.barSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSave_ItemClick);
            // 
            // barAddRecord
            // 
            this.barAddRecord.Caption = "Add {0}                ";
            this.barAddRecord.Glyph = global::Valrovio.VisualFramework.Properties.Resources.add;
            this.barAddRecord.Id = 1;
            this.barAddRecord.Name = "barAddRecord";
            this.barAddRecord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barAddRecord_ItemClick);
            // 
            // barDeleteRecord
            // 
            this.barDeleteRecord.Caption = "Delete {0}              ";
            this.barDeleteRecord.Glyph = global::Valrovio.VisualFramework.Properties.Resources.delete1;
            this.barDeleteRecord.Id = 2;
            this.barDeleteRecord.Name = "barDeleteRecord";
            this.barDeleteRecord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barDeleteRecord_ItemClick);
            // 
            // barEditItemView
            // 
            this.barEditItemView.Edit = this.repositoryItemView;
            this.barEditItemView.EditValue = "";
            this.barEditItemView.Glyph = global::Valrovio.VisualFramework.Properties.Resources.window_view;
            this.barEditItemView.Id = 4;
            this.barEditItemView.IEBehavior = true;
            this.barEditItemView.Name = "barEditItemView";
            this.barEditItemView.Width = 125;
            this.barEditItemView.EditValueChanged += new System.EventHandler(this.barEditItemView_EditValueChanged);
            // 
            // repositoryItemView
            // 
            this.repositoryItemView.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemView.AutoHeight = false;
            this.repositoryItemView.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemView.Name = "repositoryItemView";
            this.repositoryItemView.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // barHelp
            // 
            this.barHelp.Caption = "Help...";
            this.barHelp.Glyph = global::Valrovio.VisualFramework.Properties.Resources.help21;
            this.barHelp.Id = 6;
            this.barHelp.Name = "barHelp";
            this.barHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barHelp_ItemClick);
            // 
            // barClose
            // 
            this.barClose.Caption = "Close";
            this.barClose.Glyph = global::Valrovio.VisualFramework.Properties.Resources.door1;
            this.barClose.Id = 7;
            this.barClose.Name = "barClose";
            this.barClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barClose_ItemClick);
            // 
            // barStatus
            // 
            this.barStatus.Caption = "Ready";
            this.barStatus.Id = 8;
            this.barStatus.Name = "barStatus";
            this.barStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barExportToFile
            // 
            this.barExportToFile.Caption = "Export...";
            this.barExportToFile.Glyph = global::Valrovio.VisualFramework.Properties.Resources.data_out;
            this.barExportToFile.Id = 9;
            this.barExportToFile.LargeGlyph = global::Valrovio.VisualFramework.Properties.Resources.data_out1;
            this.barExportToFile.Name = "barExportToFile";
            toolTipTitleItem1.Text = "Export...";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Exports the complete list of records on this form to common data export formats. For example CSV (comma separated values) which can be imported into other applications such as Microsoft Excel.";
            toolTipTitleItem2.LeftIndent = 6;
            toolTipTitleItem2.Text = "Export to CSV, TAB, ...";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipTitleItem2);
            this.barExportToFile.SuperTip = superToolTip1;
            this.barExportToFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barExportToCSV_ItemClick);
            // 
            // barEditItemQualifier
            // 
            this.barEditItemQualifier.Caption = "Text Qualifier";
            this.barEditItemQualifier.Edit = this.repositoryItemComboBoxQualifier;
            this.barEditItemQualifier.EditValue = "\"";
            this.barEditItemQualifier.Id = 10;
            this.barEditItemQualifier.Name = "barEditItemQualifier";
            this.barEditItemQualifier.Width = 60;
            // 
            // repositoryItemComboBoxQualifier
            // 
            this.repositoryItemComboBoxQualifier.AutoHeight = false;
            this.repositoryItemComboBoxQualifier.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxQualifier.Items.AddRange(new object[] {
            "\"",
            "'",
            "|",
            "{None}"});
            this.repositoryItemComboBoxQualifier.Name = "repositoryItemComboBoxQualifier";
            this.repositoryItemComboBoxQualifier.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // barEditItemFormat
            // 
            this.barEditItemFormat.Caption = "File Format    ";
            this.barEditItemFormat.Edit = this.repositoryItemComboBoxFormat;
            this.barEditItemFormat.EditValue = "CSV - Comma Delimited [,]";
            this.barEditItemFormat.Id = 11;
            this.barEditItemFormat.Name = "barEditItemFormat";
            this.barEditItemFormat.Width = 60;
            // 
            // repositoryItemComboBoxFormat
            // 
            this.repositoryItemComboBoxFormat.AutoHeight = false;
            this.repositoryItemComboBoxFormat.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxFormat.Items.AddRange(new object[] {
            "CSV - Comma Delimited [,]",
            "TAB - Tab Delimited [{tab}]",
            "PIPE - Pipe Delimited [|]"});
            this.repositoryItemComboBoxFormat.Name = "repositoryItemComboBoxFormat";
            this.repositoryItemComboBoxFormat.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // barCancelEdit
            // 
            this.barCancelEdit.Caption = "Cancel Cell Edit";
            this.barCancelEdit.Enabled = false;
            this.barCancelEdit.Glyph = global::Valrovio.VisualFramework.Properties.Resources.delete21;
            this.barCancelEdit.Id = 13;
            this.barCancelEdit.Name = "barCancelEdit";
            this.barCancelEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCancelEdit_ItemClick);
            // 
            // barCancelCurrentRecord
            // 
            this.barCancelCurrentRecord.Caption = "Undo Record Changes";
            this.barCancelCurrentRecord.Enabled = false;
            this.barCancelCurrentRecord.Id = 14;
            this.barCancelCurrentRecord.LargeGlyph = global::Valrovio.VisualFramework.Properties.Resources.undo;
            this.barCancelCurrentRecord.Name = "barCancelCurrentRecord";
            this.barCancelCurrentRecord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCancelCurrentRecord_ItemClick);
            // 
            // barCancelAllChanges
            // 
            this.barCancelAllChanges.Caption = "Revert To Saved";
            this.barCancelAllChanges.Enabled = false;
            this.barCancelAllChanges.Glyph = global::Valrovio.VisualFramework.Properties.Resources.nav_refresh_red;
            this.barCancelAllChanges.Id = 15;
            this.barCancelAllChanges.Name = "barCancelAllChanges";
            toolTipTitleItem3.Text = "Reverts all records to the their currently saved values losing any changed values.";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "This will undo any changes that have been made to the records on this form to their original values since they were last saved.";
            superToolTip2.Items.Add(toolTipTitleItem3);
            superToolTip2.Items.Add(toolTipItem2);
            this.barCancelAllChanges.SuperTip = superToolTip2;
            this.barCancelAllChanges.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCancelAllChanges_ItemClick);
            // 
            // ribbonPageManage
            // 
            this.ribbonPageManage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupFile,
            this.ribbonPageGroup2,
            this.ribbonPageGroupSearch,
            this.ribbonPageGroupView,
            this.ribbonPageGroupHelp,
            this.ribbonPageGroup1});
            this.ribbonPageManage.Name = "ribbonPageManage";
            this.ribbonPageManage.Text = "Manage Records";
            // 
            // ribbonPageGroupFile
            // 
            this.ribbonPageGroupFile.AllowTextClipping = false;
            this.ribbonPageGroupFile.ItemLinks.Add(this.barSave);
            this.ribbonPageGroupFile.ItemLinks.Add(this.barAddRecord);
            this.ribbonPageGroupFile.ItemLinks.Add(this.barDeleteRecord);
            this.ribbonPageGroupFile.Name = "ribbonPageGroupFile";
            this.ribbonPageGroupFile.ShowCaptionButton = false;
            this.ribbonPageGroupFile.Text = "File";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barCancelCurrentRecord);
            this.ribbonPageGroup2.ItemLinks.Add(this.barCancelEdit);
            this.ribbonPageGroup2.ItemLinks.Add(this.barCancelAllChanges);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.ShowCaptionButton = false;
            this.ribbonPageGroup2.Text = "Edit";
            // 
            // ribbonPageGroupSearch
            // 
            this.ribbonPageGroupSearch.Name = "ribbonPageGroupSearch";
            this.ribbonPageGroupSearch.ShowCaptionButton = false;
            this.ribbonPageGroupSearch.Text = "Search";
            // 
            // ribbonPageGroupView
            // 
            this.ribbonPageGroupView.ItemLinks.Add(this.barEditItemView);
            this.ribbonPageGroupView.Name = "ribbonPageGroupView";
            this.ribbonPageGroupView.ShowCaptionButton = false;
            this.ribbonPageGroupView.Text = "View";
            // 
            // ribbonPageGroupHelp
            // 
            this.ribbonPageGroupHelp.ItemLinks.Add(this.barHelp);
            this.ribbonPageGroupHelp.Name = "ribbonPageGroupHelp";
            this.ribbonPageGroupHelp.ShowCaptionButton = false;
            this.ribbonPageGroupHelp.Text = "Help";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barClose);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.ShowCaptionButton = false;
            this.ribbonPageGroup1.Text = "Close";
            // 
            // ribbonPageExport
            // 
            this.ribbonPageExport.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupExport});
            this.ribbonPageExport.Name = "ribbonPageExport";
            this.ribbonPageExport.Text = "Export";
            // 
            // ribbonPageGroupExport
            // 
            this.ribbonPageGroupExport.ItemLinks.Add(this.barExportToFile);
            this.ribbonPageGroupExport.ItemLinks.Add(this.barEditItemQualifier, true);
            this.ribbonPageGroupExport.ItemLinks.Add(this.barEditItemFormat);
            this.ribbonPageGroupExport.Name = "ribbonPageGroupExport";
            this.ribbonPageGroupExport.Text = "Export";
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.barStatus);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 693);
            this.ribbonStatusBar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbonControl;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1146, 31);
            // 
            // MainPanel
            // 
            this.MainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.MainPanel.Controls.Add(this.layoutControl1);
            this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPanel.Location = new System.Drawing.Point(0, 140);
            this.MainPanel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(1146, 553);
            this.MainPanel.TabIndex = 2;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panelGrid);
            this.layoutControl1.Controls.Add(this.panelVerticalGrid);
            this.layoutControl1.Controls.Add(this.dataNavigator);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemVerticalGrid});
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1146, 553);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panelGrid
            // 
            this.panelGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelGrid.Location = new System.Drawing.Point(10, 10);
            this.panelGrid.Margin = new System.Windows.Forms.Padding(0);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(1126, 513);
            this.panelGrid.TabIndex = 0;
            this.panelGrid.Leave += new System.EventHandler(this.panelGrid_Leave);
            // 
            // panelVerticalGrid
            // 
            this.panelVerticalGrid.Location = new System.Drawing.Point(405, 11);
            this.panelVerticalGrid.Margin = new System.Windows.Forms.Padding(0);
            this.panelVerticalGrid.Name = "panelVerticalGrid";
            this.panelVerticalGrid.Size = new System.Drawing.Size(441, 366);
            this.panelVerticalGrid.TabIndex = 5;
            // 
            // dataNavigator
            // 
            this.dataNavigator.Buttons.CancelEdit.Visible = false;
            this.dataNavigator.Buttons.EndEdit.Visible = false;
            this.dataNavigator.Location = new System.Drawing.Point(10, 523);
            this.dataNavigator.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dataNavigator.Name = "dataNavigator";
            this.dataNavigator.ShowToolTips = true;
            this.dataNavigator.Size = new System.Drawing.Size(281, 20);
            this.dataNavigator.StyleController = this.layoutControl1;
            this.dataNavigator.TabIndex = 4;
            this.dataNavigator.Text = "dataNavigator1";
            this.dataNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.dataNavigator_ButtonClick);
            // 
            // layoutControlItemVerticalGrid
            // 
            this.layoutControlItemVerticalGrid.Control = this.panelVerticalGrid;
            this.layoutControlItemVerticalGrid.CustomizationFormText = "layoutControlItemVerticalGrid";
            this.layoutControlItemVerticalGrid.Location = new System.Drawing.Point(263, 0);
            this.layoutControlItemVerticalGrid.Name = "layoutControlItemVerticalGrid";
            this.layoutControlItemVerticalGrid.Size = new System.Drawing.Size(305, 261);
            this.layoutControlItemVerticalGrid.Text = "layoutControlItemVerticalGrid";
            this.layoutControlItemVerticalGrid.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemVerticalGrid.TextToControlDistance = 0;
            this.layoutControlItemVerticalGrid.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem3,
            this.layoutControlItemGrid});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1146, 553);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.dataNavigator;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 513);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(281, 20);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(281, 20);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(281, 20);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(281, 513);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceItem3.Size = new System.Drawing.Size(845, 20);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemGrid
            // 
            this.layoutControlItemGrid.Control = this.panelGrid;
            this.layoutControlItemGrid.CustomizationFormText = "layoutControlItemGrid";
            this.layoutControlItemGrid.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemGrid.Name = "layoutControlItemGrid";
            this.layoutControlItemGrid.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItemGrid.Size = new System.Drawing.Size(1126, 513);
            this.layoutControlItemGrid.Text = "layoutControlItemGrid";
            this.layoutControlItemGrid.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemGrid.TextToControlDistance = 0;
            this.layoutControlItemGrid.TextVisible = false;
            // 
            // barEditItemSearch
            // 
            this.barEditItemSearch.Edit = null;
            this.barEditItemSearch.Id = -1;
            this.barEditItemSearch.Name = "barEditItemSearch";
            // 
            // saveFileDialogCSV
            // 
            this.saveFileDialogCSV.DefaultExt = "csv";
            this.saveFileDialogCSV.Filter = "CSV|*.csv|TAB|*.tab";
            this.saveFileDialogCSV.Title = "Export To CSV";
            // 
            // frmDataService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1146, 724);
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbonControl);
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "frmDataService";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmData_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmData_FormClosing);
            this.Load += new System.EventHandler(this.frmData_Load);
            this.Shown += new System.EventHandler(this.frmData_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxQualifier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainPanel)).EndInit();
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelVerticalGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVerticalGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
