/*
 * A vertical grid that checks and presets records using its Fields collection, keyed by field
 * name. The constructor hooks four handlers. ShownEditor marks the open editor as modified.
 * ValidatingEditor tests the focused row's value against that field's regex. ValidateRecord tests
 * every field that has a regex and marks a row error on each one that fails. InitNewRecord writes
 * each field's Default and then raises InitiateNewRecord. SetFieldProperties copies captions,
 * formats and read-only flags onto the matching rows, so call it once the rows exist and Fields is
 * filled.
 */
using System;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.Events;
using System.ComponentModel;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors.Repository;


namespace Valrovio.VisualFramework.Controls
{
    public class VGridControlValidated : VGridControl
    {
        #region Properties

        /// <summary>
        /// Every handler reads Fields each time it runs, so a collection assigned through the
        /// setter applies from the next event on.
        /// </summary>
        private FieldCollection m_fields = new FieldCollection();
        public FieldCollection Fields
        {
            get { return m_fields; }
            set { m_fields = value; }
        }

        #endregion

        #region Events

        /// <summary>
        /// This event basically creates a new event on the grid that references the InitNewRow
        /// event on the grid view so the event doesnt need to be hooked up on each grid on the page.
        /// </summary>
        [Category("Valrovio Customizations"),
        Description("Runs after the defaults are set for the vertical grid fields on a new record.")]
        public event RecordIndexEventHandler InitiateNewRecord;

        #endregion

        #region Constructors

        public VGridControlValidated()
        {
            InitializeComponent();

            this.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(VGridControlValidated_ValidatingEditor);
            this.ValidateRecord += new ValidateRecordEventHandler(VGridControlValidated_ValidateRecord);
            this.InitNewRecord += new RecordIndexEventHandler(VGridControlValidated_InitNewRecord);
            this.ShownEditor += new EventHandler(VGridControlValidated_ShownEditor);
            this.TreeButtonStyle = TreeButtonStyle.ExplorerBar;
            
        }

        private void VGridControlValidated_ShownEditor(object sender, EventArgs e)
        {
            VGridControlValidated v = (VGridControlValidated)sender;
            // The editor is flagged as modified as soon as it opens. Closing it then treats the
            // value as edited, so ValidatingEditor checks even a value the user left unchanged.
            v.ActiveEditor.IsModified = true;
        }

        private void VGridControlValidated_InitNewRecord(object sender, DevExpress.XtraVerticalGrid.Events.RecordIndexEventArgs e)
        {
            VGridControlValidated v = (VGridControlValidated)sender;

            foreach (String key in Fields.Keys)
            {
                Object defaultValue = Fields[key].Default;
                // Passing true makes the lookup include child rows, so fields nested under
                // category rows also get their defaults.
                v.SetCellValue(v.Rows.GetRowByFieldName(key, true), e.RecordIndex, defaultValue);
            }
            //Call the event that holds the custom on init new row events
            if (InitiateNewRecord != null)
            {
                InitiateNewRecord(sender, e);
                // Focus moves to the first row only when InitiateNewRecord has a subscriber. With
                // none, focus stays where it was.
                v.FocusFirst();
            }
        }

        #endregion

        #region Methods

        public void SetFieldProperties()
        {
            foreach (String key in Fields.Keys)
            {
                BaseRow row = GetRowByFieldName(key);
                row.Properties.Caption = Fields[key].Caption;
                // The Custom format type makes the row use the field's DisplayFormat string as
                // given.
                row.Properties.Format.FormatType = DevExpress.Utils.FormatType.Custom;
                row.Properties.Format.FormatString = Fields[key].DisplayFormat;
                row.Properties.ReadOnly = Fields[key].ReadOnly;
            }
        }

        private void VGridControlValidated_ValidateRecord(object sender, ValidateRecordEventArgs e)
        {
            foreach (String key in Fields.Keys)
            {
                BaseRow row = GetRowByFieldName(key);
                if (!String.IsNullOrEmpty(Fields[key].ValidationRegex))
                {
                    // IsMatch succeeds on a match anywhere in the text unless the pattern is
                    // anchored. For example, the pattern \d accepts "a1".
                    Regex regex = new Regex(Fields[key].ValidationRegex);
                    Object obj = this.GetCellValue(row, e.RecordIndex);
                    // A null cell fails every field that has a regex, even one whose pattern would
                    // match empty text. Other values are tested through ToString.
                    if (obj == null || regex.IsMatch(obj.ToString()) == false)
                    {
                        String errorText = Fields[key].ValidationErrorText;
                        // The loop does not stop at the first failure, so every failing field gets
                        // its own row error in a single pass.
                        e.Valid = false;
                        this.SetRowError(row.Properties, errorText);
                    }
                }
            }
        }

        private void VGridControlValidated_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            VGridControlValidated v = (VGridControlValidated)sender;
            // Only fields listed in the collection are checked. The focused row's FieldName picks
            // the rule to apply.
            if (Fields.ContainsField(v.FocusedRow.Properties.FieldName))
            {
                if (String.IsNullOrEmpty(Fields[v.FocusedRow.Properties.FieldName].ValidationRegex))
                {
                    return;
                }
                Regex regex = new Regex(Fields[v.FocusedRow.Properties.FieldName].ValidationRegex);

                // Convert.ToString turns null into an empty string. So a null editor value passes
                // here if the pattern matches empty text, for example ^\d*$, even though
                // ValidateRecord rejects the same null.
                if (regex.IsMatch(Convert.ToString(e.Value)) == false)
                {
                    e.ErrorText = Fields[v.FocusedRow.Properties.FieldName].ValidationErrorText;
                    e.Valid = false;
                }
            }
        }

        #endregion


        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
