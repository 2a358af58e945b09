using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using DevExpress.XtraGrid; 
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

namespace Valrovio.VisualFramework.Controls
{
    public class GridControlValidated : GridControl 
    {
        #region Properties

        private FieldCollection m_fields = new FieldCollection();
        public FieldCollection Fields
        {
            get {   return m_fields; }
            set { m_fields = value; }
        }

        #endregion

        #region Events

        /// <summary>
        /// This event basically creates a new event on the grid that references the InitNewRow
        /// event on the grid view so the event doesnt need to be hooked up on each grid on the page.
        /// </summary>
        [Category("Valrovio Customizations"),
        Description("Runs after the defaults are set for the grid view fields on a new record.")]
        public event InitNewRowEventHandler InitiateNewRow;

        #endregion

        #region Constructors

        public GridControlValidated()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initializes all of the events needed to validate the control.
        /// </summary>
        public void InitializeEvents()
        {
            if (this.Views.Count > 0)
            {
                /* Validation events*/
                ((GridView)this.Views[0]).ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(GridControlValidated_ValidatingEditor);
                ((GridView)this.Views[0]).ValidateRow += new ValidateRowEventHandler(GridControlValidated_ValidateRow);
                ((GridView)this.Views[0]).InitNewRow += new InitNewRowEventHandler(GridControlValidated_InitNewRow);
                ((GridView)this.Views[0]).ShownEditor += new EventHandler(GridControlValidated_ShownEditor);
            }
        }

        private void GridControlValidated_ShownEditor(object sender, EventArgs e)
        {
            ((GridView)this.Views[0]).ActiveEditor.IsModified = true;
        }


        private void GridControlValidated_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            GridView v = (GridView)sender;
            foreach (String key in Fields.Keys)
            {
                if (string.IsNullOrEmpty(Fields[key].ValidationRegex) == false)
                {
                    Regex regex = new Regex(Fields[key].ValidationRegex);
                    Object obj = v.GetRowCellValue(e.RowHandle, key);
                    if (obj == null || regex.IsMatch(obj.ToString()) == false)
                    {
                        String errorText = Fields[key].ValidationErrorText;
                        e.Valid = false;
                        v.SetColumnError(v.Columns[key], errorText);
                    }
                }
            }
        }

        private void GridControlValidated_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            GridView v = (GridView)sender;
            if (Fields.ContainsField(v.FocusedColumn.FieldName))
            {
                if (string.IsNullOrEmpty(Fields[v.FocusedColumn.FieldName].ValidationRegex))
                {
                    return;
                }
                Regex regex = new Regex(Fields[v.FocusedColumn.FieldName].ValidationRegex);

                if (regex.IsMatch(Convert.ToString(e.Value)) == false)
                {
                    e.ErrorText = Fields[v.FocusedColumn.FieldName].ValidationErrorText;
                    e.Valid = false;
                }
            }
        }

        void GridControlValidated_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            GridView v = (GridView)sender;

            foreach (String key in Fields.Keys)
            {
                Object defaultValue = Fields[key].Default;
                v.SetRowCellValue(v.FocusedRowHandle, key, defaultValue);
            }
            //Call the event that holds the custom on init new row events
            if (InitiateNewRow != null)
            {
                InitiateNewRow(sender, e);
            }
        }

        /// <summary>
        /// This method will set the grid data properties according the the
        /// Domain objects that were set on the control.
        /// </summary>
        public void SetFieldProperties()
        {
            if (this.Views.Count > 0)
            {
                GridView view = (GridView)this.Views[0];
                foreach (String key in Fields.Keys)
                {
                    view.Columns[key].Caption = Fields[key].Caption;
                    view.Columns[key].OptionsColumn.ReadOnly = Fields[key].ReadOnly;
                    view.Columns[key].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                    view.Columns[key].DisplayFormat.FormatString = Fields[key].DisplayFormat;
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
