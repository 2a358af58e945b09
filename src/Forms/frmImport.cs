using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

using Valrovio.Framework.Configuration;
using Valrovio.Framework.Diagnostics;

using FileHelpers;
using FileHelpers.Dynamic;

using Valrovio.RuntimeCompilation;

using Microsoft.CSharp;
using System.Collections;

namespace Valrovio.VisualFramework.Forms
{
    /// <summary>
    /// Data Import Form
    /// </summary>
    public partial class frmImport : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region member variables
        /// <summary>
        /// Stays 0 until a preview gets as far as counting delimiters, and Import refuses to run
        /// while it is below 1.
        /// </summary>
        private int m_nNumberOfColumns;//total number of columns in import file
        /// <summary>
        /// Counted on the first line after quote characters are stripped, and that count fixes the
        /// column count for the whole file.
        /// </summary>
        private int m_nNumberOfDelimeters;//total number of delimiters in the first line of the import file
        /// <summary>
        /// Must be a single character whenever columns are built, because PreviewImportFile splits
        /// the header with char.Parse on it. An empty value means no delimiter is known yet.
        /// </summary>
        private string m_strDelimiter = ",";//delimiter for import file text
        /// <summary>
        /// Set from the open dialog before each OpenFile. PreviewImportFile reopens this path every
        /// time parameters are applied.
        /// </summary>
        private String m_strImportFilePath = "";//fully qualified import file path name
        /// <summary>
        /// Replaced by the FileHelpers engine's DataTable on each successful preview. Every column
        /// is string-typed and named after an entry of m_listImportColumns, and the table is both
        /// the preview grid's source and the row source for Import.
        /// </summary>
        private DataTable m_dtImport = new DataTable();//datatable that represents import file
        /// <summary>
        /// Points at the same DataTable object stored in m_hashTablestoDatasets for the chosen
        /// table, so default values written onto its columns change the caller's table too.
        /// </summary>
        private DataTable m_dtLocal = new DataTable();//local datatable used to map to import columns
        /// <summary>
        /// Kept open between previews; the next PreviewImportFile call or the form closing closes
        /// it.
        /// </summary>
        private StreamReader m_importfile;
        /// <summary>
        /// Maps each name shown in the Destination Table list to the DataTable whose columns
        /// describe that table. It comes straight from the constructor.
        /// </summary>
        private Hashtable m_hashTablestoDatasets;
        /// <summary>
        /// Rebuilt on every Import. The key is a target column's field name, and the value is the
        /// text in its mapping cell: an import column name, an "=" expression or a literal.
        /// </summary>
        private Hashtable m_hashTargettoImport = new Hashtable();//hashtable containing import file column name to target table column name
        /// <summary>
        /// Holds a compiled method for each mapped target column whose cell is not an import column
        /// name. GenerateInserts invokes it with the current row.
        /// </summary>
        private Hashtable m_hashTargetCustomCode = new Hashtable();//hashtable containing attached custom code
        /// <summary>
        /// Used as the editor of every mapping row that has no fixed value list. Its items are the
        /// import column names, so an empty list means no file has been previewed.
        /// </summary>
        private RepositoryItemComboBox m_repositoryItemLocalFields;//combo used to select import columns

        /// <summary>
        /// Names of the preview columns. GenerateInserts reads a mapped value straight from the row
        /// when the mapping text is in this list, and calls compiled code otherwise.
        /// </summary>
        private List<string> m_listImportColumns = new List<string>();
        /// <summary>
        /// Maps a target column name to its allowed values. Such rows get a sorted dropdown of
        /// these values instead of the import column list.
        /// </summary>
        private Dictionary<string, List<string>> m_dictStringListColumns = new Dictionary<string, List<string>>();
        /// <summary>
        /// Maps a target column name to default text, which is applied both to the DataColumn and
        /// as the initial mapping cell value.
        /// </summary>
        private Dictionary<string, string> m_dictDefaultValues = new Dictionary<string, string>();
        /// <summary>
        /// Logging object.
        /// </summary>
        private Logger logger;

        /// <summary>
        /// Application global configuration object.
        /// </summary>
        private IGlobalConfiguration gl;
        #endregion

        #region construction/initialization
        /// <summary>
        /// targetdatatables must not be null, since the Load handler enumerates its keys to fill
        /// the destination list.
        /// </summary>
        public frmImport(IGlobalConfiguration globalconfiguration, Hashtable targetdatatables)
        {
            // Assigned first because the logger created below reads its mail settings from this
            // configuration.
            this.gl = globalconfiguration;

            InitializeComponent();

            // The logger is named after the executing assembly's first module and takes its server
            // and addresses from the global configuration keys.
            this.logger = new Logger(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].Name,
                                        this.gl["ERRORLOGGER.SMTPSERVER"],
                                        this.gl["ERRORLOGGER.REPORTTOEMAIL"],
                                        this.gl["ERRORLOGGER.REPORTFROMEMAIL"],
                                        LogType.UserInterface);


            m_hashTablestoDatasets = targetdatatables;
        }
        /// <summary>
        /// Add a dictionary object where the key is the column name and the values are a ilst of values
        /// This will create a lookup list for each column
        /// </summary>
        public void AddStringListColumns(Dictionary<string, List<string>> StringListColumnsDictionary)
        {
            // Replaces rather than merges. It must be called before a destination table is chosen,
            // because RefreshMappingTable reads the dictionary while building rows. A value picked
            // from such a list is not an import column name, so Import compiles it as a constant.
            m_dictStringListColumns = StringListColumnsDictionary;
        }
        public void AddColumnDefaultValues(Dictionary<string, string> DefaultValues)
        {
            // Replaces the dictionary and must be set before a table is chosen. A pre-filled
            // default is not an import column name, so unless the user changes the cell, Import
            // compiles it as a constant that every row receives.
            m_dictDefaultValues = DefaultValues;
        }
        private RepositoryItemComboBox CreateRepositoryItemFromStringList(List<string> Items)
        {
            RepositoryItemComboBox RepoLookup = new RepositoryItemComboBox();
            // List.Sort sorts the caller's list in place, so the dictionary entry passed in stays
            // sorted afterwards.
            Items.Sort();
            RepoLookup.Items.AddRange(Items);
            return RepoLookup;
        }
        /// <summary>
        /// Handles the form load.
        /// </summary>
        private void frmImport_Load(object sender, EventArgs e)
        {
            //Setup the list of tables to choose from
            foreach (string strKey in m_hashTablestoDatasets.Keys)
            {
                // The names come from Hashtable keys, so their order follows the table's
                // enumeration and need not match the order the caller added them.
                barImportTables.Strings.Add(strKey);
            }
            //Initialize the repository combo used to select import columns
             m_repositoryItemLocalFields = vGridControlTargetTable.RepositoryItems.Add("ComboBoxEdit") as RepositoryItemComboBox;
             // The combo is added to the vertical grid's repository so all mapping rows can share
             // it. Null input lets a mapping be cleared, and Import skips rows whose cell is null
             // or empty.
             m_repositoryItemLocalFields.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            //Add an expression builder button
             EditorButton button = new EditorButton(ButtonPredefines.Glyph, "Expression Builder");
             // Index 0 is the dropdown arrow, so this button gets index 1, the value the
             // ButtonClick handler checks for.
             m_repositoryItemLocalFields.Buttons.Add(button);
             m_repositoryItemLocalFields.ButtonClick+=new ButtonPressedEventHandler(m_repositoryItemLocalFields_ButtonClick);

             // The destination list stays disabled until a file has been previewed, so no mapping
             // can be built without import columns.
             ShowImportSettings(false);
        }
        /// <summary>
        /// Enables or disables every parsing control on the Advanced page together with the row
        /// settings. PreviewImportFile turns them on after reading a file, even when the delimiter
        /// still has to be fixed.
        /// </summary>
        private void ShowImportFileParameters(bool Show)
        {
            barDelimeter.Enabled = Show;
            barLineStart.Enabled = Show;
            barImportTextQualifier.Enabled = Show;
            barFirstLineHeader.Enabled = Show;
            barIgnoreEmptyLines.Enabled = Show;
            barApplyParameters.Enabled = Show;
        }
        /// <summary>
        /// Affects only the destination table list. A successful preview turns it on, and a
        /// delimiter that cannot be settled turns it off again.
        /// </summary>
        private void ShowImportSettings(bool Show)
        {
            barImportTables.Enabled = Show;
        }
        /// <summary>
        /// RefreshMappingTable turns this on once the mapping grid has been built.
        /// </summary>
        private void ShowTestPass(bool Show)
        {
            barPerformTestPass.Enabled = Show;
        }
        /// <summary>
        /// Both the real import and its continue-on-error option are enabled only at the end of a
        /// completed Import run, and are disabled again when a later preview fails on the
        /// delimiter.
        /// </summary>
        private void ShowExecute(bool Show)
        {
            barProcess.Enabled = Show;
            barContinueOnError.Enabled = Show;
        }
     #endregion

        #region event handlers
        //Launches expression builder form
        private void m_repositoryItemLocalFields_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // An empty item list means PreviewImportFile has not filled in the column names yet.
            // The user is offered the open dialog instead of the builder, and the click ends here
            // either way.
            if (m_repositoryItemLocalFields.Items.Count < 1)
            {
                if (XtraMessageBox.Show(this, "To choose import fields you must first open a valid file to import.\nWould you like to open a file now?", "Import", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                { OpenImportFile(); }
                return;
            }
            if (e.Button.Index == 1)//index 0= dropdown arrow, 1=expression builder 
            {                
                // EditingValue is the text currently in the active cell editor, which may not have
                // been stored in the cell yet.
                String strExpression = Convert.ToString(vGridControlTargetTable.EditingValue);
                // Expressions are stored with a leading "=" that marks them as custom code for
                // Import. The prefix is stripped before the text goes to the builder, so "=row[0]"
                // becomes "row[0]".
                strExpression = strExpression.StartsWith("=") ? strExpression.Remove(0, 1) : strExpression;

                
                frmImportExpression frm = new frmImportExpression(this.gl, m_dtImport,strExpression);
                if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    String strValue = "";
                    // An empty validated expression clears the cell to "", which Import treats as
                    // unmapped. Otherwise the "=" prefix is put back, so "row[0]" is stored as
                    // "=row[0]".
                    if(!String.IsNullOrEmpty(frm.ValidatedExpression))
                    {
                        strValue = "=" + frm.ValidatedExpression;                           
                    }
                    // The value goes into the focused row of the single record column, which is
                    // where Import later reads it with GetCellValue(row, 0).
                    vGridControlTargetTable.SetCellValue(vGridControlTargetTable.FocusedRow, vGridControlTargetTable.FocusedRecord, strValue);
                    vGridControlTargetTable.CloseEditor();                    
                }
            }
        }
        #endregion

        #region methods
        private void RefreshMappingDropdown()
        {
      
        }
        /// <summary>
        /// Rebuilds the editor grid from the selected target table
        /// </summary>       
        private void RefreshMappingTable()
        {
            // A negative ItemIndex means no table has been picked from the list yet, so there is
            // nothing to build.
            if (barImportTables.ItemIndex < 0) { return; }

            // The chosen table name is shown as the ribbon's document caption.
            ribbon.ApplicationDocumentCaption = barImportTables.Strings[barImportTables.ItemIndex];

            vGridControlTargetTable.TreeButtonStyle = DevExpress.XtraVerticalGrid.TreeButtonStyle.XPTreeGlyphs;

            //Create 1st level categories            
            DevExpress.XtraVerticalGrid.Rows.CategoryRow CategoryRowUnique = new DevExpress.XtraVerticalGrid.Rows.CategoryRow("Required Fields that must be unique");
            // The four category rows group target columns by how they must be filled. The
            // defaulted and optional groups start collapsed, so the required fields are what the
            // user sees first.
            DevExpress.XtraVerticalGrid.Rows.CategoryRow CategoryRowRequired = new DevExpress.XtraVerticalGrid.Rows.CategoryRow("Required Fields");
            DevExpress.XtraVerticalGrid.Rows.CategoryRow CategoryRowSystemDefaulted = new DevExpress.XtraVerticalGrid.Rows.CategoryRow("System Defaulted Fields (default value set if no value is assigned)");
            //Hide SystemDefaulted rows
            CategoryRowSystemDefaulted.Expanded = false;
            DevExpress.XtraVerticalGrid.Rows.CategoryRow CategoryRowOptional = new DevExpress.XtraVerticalGrid.Rows.CategoryRow("Optional Fields");
            //Hide optional rows
            CategoryRowOptional.Expanded = false;
            
            //set focus to grid so it refreshes
            m_dtLocal = (DataTable)m_hashTablestoDatasets[barImportTables.Strings[barImportTables.ItemIndex]];
            // m_dtLocal is switched to the newly chosen table before the rows are rebuilt.
            // GenerateInserts later reads column types and captions through it.
            vGridControlTargetTable.FocusFirst();
            //clear grid
            vGridControlTargetTable.Rows.Clear();

            //add rows
            vGridControlTargetTable.Rows.Add(CategoryRowUnique);
            vGridControlTargetTable.Rows.Add(CategoryRowRequired);
            vGridControlTargetTable.Rows.Add(CategoryRowSystemDefaulted);
            vGridControlTargetTable.Rows.Add(CategoryRowOptional);
            //loop through target table columns to get a list of fields 
            foreach (DataColumn dcol in m_dtLocal.Columns)
            {
                //create new row for each local column
                DevExpress.XtraVerticalGrid.Rows.EditorRow row = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
                // FieldName is the target column's name. Import uses it as the key of
                // m_hashTargettoImport, and it becomes the column name in the INSERT list.
                row.Properties.FieldName = dcol.ColumnName;
                if (m_dictDefaultValues.ContainsKey(dcol.ColumnName))
                {
                    // Writes the default onto the DataColumn itself. This changes the caller's
                    // table and also moves this column into the System Defaulted category below.
                    dcol.DefaultValue = m_dictDefaultValues[dcol.ColumnName];
                    // The mapping cell starts out holding the default text, so an untouched cell
                    // still produces a value for every row.
                    row.Properties.Value = m_dictDefaultValues[dcol.ColumnName];
                }
                if (m_dictStringListColumns.ContainsKey(dcol.ColumnName))
                {
                    // A column with a fixed value list gets its own sorted combo of those values.
                    // Anything chosen there is a literal, not an import column.
                    row.Properties.RowEdit = CreateRepositoryItemFromStringList(m_dictStringListColumns[dcol.ColumnName]);
                }
                else
                {
                    //set the repository combobox
                    row.Properties.RowEdit = this.m_repositoryItemLocalFields;
                }
                String DefaultValueString = "";
                // DBNull.Value is what DataColumn.DefaultValue holds when no default was set, so
                // only real defaults are added to the caption.
                if(dcol.DefaultValue != System.DBNull.Value)
                {
                    // Removes the fixed date prefix from the rendered default, so a time stored on
                    // that date is shown as a time only.
                    DefaultValueString = String.Format(" (Default {0}) ",dcol.DefaultValue.ToString().Replace("1/1/1900 ",""));
                }
                // MaxLength is -1 for columns without a limit, so only limited columns show it.
                // For example, a String column "Name" with MaxLength 50 gets the caption "Name
                // (String) (Max Length 50)".
                if (dcol.MaxLength > 0)
                {
                    row.Properties.Caption = dcol.Caption + " (" + dcol.DataType.ToString().Replace("System.", "") + ") (Max Length " + dcol.MaxLength.ToString()+ ")"+DefaultValueString;
                }
                else
                {
                    row.Properties.Caption = dcol.Caption + " (" + dcol.DataType.ToString().Replace("System.", "") + ")"+DefaultValueString;
                }

                // Auto-increment columns get no category and so never appear for mapping.
                if (!dcol.AutoIncrement)
                {
                    // Columns that are non-null and unique, such as a key, go to the first group.
                    if (dcol.AllowDBNull == false && dcol.Unique ==true && dcol.AutoIncrement ==false)
                    {
                        CategoryRowUnique.ChildRows.Add(row);
                    }
                    else if (dcol.AllowDBNull == false && dcol.Unique == false && dcol.AutoIncrement == false&& dcol.DefaultValue == System.DBNull.Value)
                    {
                        // Columns that are non-null, not unique and have no default go here,
                        // because their values must come from the file.
                        CategoryRowRequired.ChildRows.Add(row);
                    }
                    else if (dcol.Unique == false && dcol.AutoIncrement == false && dcol.DefaultValue != System.DBNull.Value)
                    {
                        // Any non-unique column with a default lands here, whether or not it
                        // allows null. The Required branch above has already taken the non-null
                        // columns that have no default.
                        CategoryRowSystemDefaulted.ChildRows.Add(row);
                    }
                    else if (dcol.AllowDBNull == true && dcol.Unique == false && dcol.AutoIncrement == false)
                    {
                        // Columns that are nullable, non-unique and have no default go here.
                        CategoryRowOptional.ChildRows.Add(row);
                    }
                }
            }
            vGridControlTargetTable.RecordWidth = 400;
            vGridControlTargetTable.RowHeaderWidth = 375;
            // A test pass can run only now, once a table and its mapping rows are in place.
            ShowTestPass(true);
        }
        /// <summary>
        /// Performs Test Pass
        /// Prior to actually commiting cleaned data imported files to database.
        /// </summary>
        private void TestPass()
        {
            Validate();
            //Loop through property grid categories to get list of fields specified in column  mapping grid
            foreach (DevExpress.XtraVerticalGrid.Rows.EditorRow row in vGridControlTargetTable.Rows)
            {

                //get value specified in mapping table
                String strImportColumn = (String)vGridControlTargetTable.GetCellValue(row, 0);
                if (!String.IsNullOrEmpty(strImportColumn))
                {
                    m_hashTargettoImport.Add(row.Properties.FieldName, strImportColumn);
                }
            }
            // Create a data table error logger            
            DataTable errorData = new DataTable();
            errorData.Columns.Add("Row Number");
            errorData.Columns.Add("Column");
            errorData.Columns.Add("Column Type");
            errorData.Columns.Add("Value");
            errorData.Columns.Add("Error Message");
            //Loop through each row in import datatable
            for (int i = 0; i < m_dtImport.Rows.Count; i++)
            {
                try
                {
                    //Do nothing - Always check for errors as user may have checked "continue on error" and we would attempt to insert broken data if we did
                }
                catch (Exception ex)
                {
                    DataRow newErrorRow = errorData.NewRow();
                    newErrorRow["Row number"] = i;
                    newErrorRow["Column"] = ex.Data["Column Caption"];
                    newErrorRow["Column Type"] = ex.Data["Column Type"].ToString().Replace("system.", "").ToUpper();
                    newErrorRow["Value"] = ex.Data["Value"];
                    newErrorRow["Error Message"] = ex.Message + ": " + ex.InnerException.Message;
                    errorData.Rows.Add(newErrorRow);
                }
            }
            // display non blocking error messages found on mapping errors
            this.gridControlErrors.DataSource = errorData;

            this.gridViewErrors.BestFitColumns();

            this.gridViewErrors.Columns["Row Number"].Width = 50;
        }
        /// <summary>
        /// Generates the insert for the mapping table created via TestPass
        /// </summary>
        public String GenerateInserts(DataRow drow, String sTargetTableName, Boolean bContinueOnError)
        {

            // Builds one INSERT for drow from the mappings Import has just collected. It must
            // therefore run after Import fills m_hashTargettoImport, m_hashTargetCustomCode and
            // m_listImportColumns.
            StringBuilder sbScript = new StringBuilder(string.Empty);

            string sSqlInsertHeaders = string.Empty;

            //create string of all columns being inserted into
            foreach (string sName in m_hashTargettoImport.Keys)
            {
                //add delimiter except at front of string
                if (sSqlInsertHeaders != string.Empty)
                {
                    sSqlInsertHeaders += ", ";
                }
                // Names are written bare, without brackets, exactly as the DataColumn names
                // appear.
                sSqlInsertHeaders += sName;
            }

            string sSqlInsertValues = string.Empty;
            //create string of all values being inserted into
            foreach (string sName in m_hashTargettoImport.Keys)
            {
                //add delimiter except at front of string
                string sSourceColumn = string.Empty;
                string sSourceValue = string.Empty;
                // Both loops walk the same unchanged Hashtable, so values are appended in the same
                // order as the column names above.
                if (sSqlInsertValues != string.Empty)
                {
                    sSqlInsertValues += ", ";
                }

                string sTargetColumnType = string.Empty;
                string sTargetColumnName = string.Empty;
                try
                {
                    // Type names are lowercased full names such as "system.int32", matching the
                    // case labels below. The caption is kept for error reports.
                    sTargetColumnType = m_dtLocal.Columns[sName].DataType.ToString().Trim().ToLower();
                    sTargetColumnName = m_dtLocal.Columns[sName].Caption;
                    sSourceColumn = (string)m_hashTargettoImport[sName];
                    // A mapping that names a preview column is read straight from the row.
                    // Anything else was compiled by Import into m_hashTargetCustomCode under the
                    // same target key.
                    if (m_listImportColumns.Contains(sSourceColumn))
                    {
                        // Every column of m_dtImport was built as a string field, hence the direct
                        // cast.
                        sSourceValue = (string)drow[sSourceColumn];
                    }
                    else
                    {
                        // The compiled method takes the current DataRow and returns
                        // Convert.ToString of the expression or literal.
                        sSourceValue = (string)((MethodResults)m_hashTargetCustomCode[sName]).Invoke(new object[] { drow });
                    }
                    #region switch on column type
                    switch (sTargetColumnType)
                    {
                        case "system.boolean":
                            // Convert.ToBoolean accepts only true/false text, so "True" becomes 1,
                            // while "1" or an empty value throws and is reported as a conversion
                            // error.
                            sSqlInsertValues += Convert.ToBoolean(sSourceValue) ? "1" : "0";
                            break;
                        case "system.datetime":
                            // The text is parsed with the current culture and written back in
                            // invariant ISO form with milliseconds, inside quotes, a form SQL
                            // Server reads independently of its language settings.
                            sSqlInsertValues += string.Format("'{0}'", QuoteSQLString(Convert.ToDateTime(sSourceValue).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)));
                            break;
                        case "system.decimal":
                            // Empty text becomes NULL. Any other text is parsed with the current
                            // culture and written with the invariant '.' separator, so "12,5"
                            // under a comma-decimal culture yields 12.5.
                            if (!String.IsNullOrEmpty(sSourceValue))
                            {
                                sSqlInsertValues += Convert.ToDecimal(sSourceValue).ToString(CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                sSqlInsertValues += "NULL";
                            }
                            break;
                        case "system.double":
                            if (!String.IsNullOrEmpty(sSourceValue))
                            {
                                sSqlInsertValues += Convert.ToDouble(sSourceValue).ToString(CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                sSqlInsertValues += "NULL";
                            }
                            break;
                        // The integer cases write the parsed value. Empty text gives NULL, and
                        // text with a fraction or outside the type's range throws; for example,
                        // "3000000000" fails for int32.
                        case "system.int32":
                            if (!String.IsNullOrEmpty(sSourceValue))
                            {
                                sSqlInsertValues += Convert.ToInt32(sSourceValue).ToString();
                            }
                            else
                            {
                                sSqlInsertValues += "NULL";
                            }
                            break;
                        case "system.uint32":
                            if (!String.IsNullOrEmpty(sSourceValue))
                            {
                                sSqlInsertValues += Convert.ToUInt32(sSourceValue).ToString();
                            }
                            else
                            {
                                sSqlInsertValues += "NULL";
                            }
                            break;
                        case "system.int64":
                            if (!String.IsNullOrEmpty(sSourceValue))
                            {
                                sSqlInsertValues += Convert.ToInt64(sSourceValue).ToString();
                            }
                            else
                            {
                                sSqlInsertValues += "NULL";
                            }
                            break;
                        case "system.uint64":
                            if (!String.IsNullOrEmpty(sSourceValue))
                            {
                                sSqlInsertValues += Convert.ToUInt64(sSourceValue).ToString();
                            }
                            else
                            {
                                sSqlInsertValues += "NULL";
                            }
                            break;
                        case "system.int16":
                            if (!String.IsNullOrEmpty(sSourceValue))
                            {
                                sSqlInsertValues += Convert.ToInt16(sSourceValue).ToString();
                            }
                            else
                            {
                                sSqlInsertValues += "NULL";
                            }
                            break;
                        case "system.uint16":
                            if (!String.IsNullOrEmpty(sSourceValue))
                            {
                                sSqlInsertValues += Convert.ToUInt16(sSourceValue).ToString();
                            }
                            else
                            {
                                sSqlInsertValues += "NULL";
                            }
                            break;
                        case "system.sbyte":
                            if (!String.IsNullOrEmpty(sSourceValue))
                            {
                                sSqlInsertValues += Convert.ToSByte(sSourceValue).ToString();
                            }
                            else
                            {
                                sSqlInsertValues += "NULL";
                            }
                            break;
                        // As with the other integers, "300" overflows system.byte and throws,
                        // which becomes a conversion error for this row.
                        case "system.byte":
                            if (!String.IsNullOrEmpty(sSourceValue))
                            {
                                sSqlInsertValues += Convert.ToByte(sSourceValue).ToString();
                            }
                            else
                            {
                                sSqlInsertValues += "NULL";
                            }
                            break;
                        case "system.char":
                            if (!String.IsNullOrEmpty(sSourceValue))
                            {
                                // Convert.ToChar needs exactly one character, so "ab" throws. The
                                // character is then quoted as Unicode text.
                                sSqlInsertValues += string.Format("N'{0}'", QuoteSQLString(Convert.ToChar(sSourceValue).ToString()));
                            }
                            else
                            {
                                sSqlInsertValues += "NULL";
                            }
                            break;
                        case "system.single":
                            if (!String.IsNullOrEmpty(sSourceValue))
                            {
                                sSqlInsertValues += Convert.ToSingle(sSourceValue).ToString(CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                sSqlInsertValues += "NULL";
                            }
                            break;
                        case "system.string":
                            // Strings are always quoted, so an empty value is stored as N'' rather
                            // than NULL.
                            sSqlInsertValues += string.Format("N'{0}'", QuoteSQLString(sSourceValue));
                            break;
                        default:
                            // Other types, such as Guid, are passed as quoted Unicode text for the
                            // server to convert, or as NULL when empty.
                            if (String.IsNullOrEmpty(sSourceValue))
                            {
                                sSqlInsertValues += "NULL";
                            }
                            else
                            {
                                sSqlInsertValues += string.Format("N'{0}'", QuoteSQLString(Convert.ToString(sSourceValue)));
                            }
                            break;
                    }
                    #endregion
                }
                catch (Exception ex2)
                {
                    // Import always passes false, so any failure while converting or invoking a
                    // column ends this row with a wrapping exception. The Data keys set here are
                    // the ones Import copies into its error grid.
                    if (!bContinueOnError)
                    {
                        Exception ex = new Exception("Import type mismatch/Error converting '" + sSourceValue + "' to " + sTargetColumnType, ex2);
                        ex.Data["Originating Column"] = sSourceColumn;
                        ex.Data["Column"] = sName;
                        ex.Data["Column Caption"] = sTargetColumnName;
                        ex.Data["Column Type"] = sTargetColumnType;
                        ex.Data["Value"] = sSourceValue;
                        throw ex;
                    }
                }
            }

            // combine all parts of insert into one string
            string sSql = string.Format("INSERT INTO {0}({1}) ", sTargetTableName, sSqlInsertHeaders);
            // The result reads "INSERT INTO T(A, B) ", a newline and tab, "VALUES(5,
            // N'O''Brien');" and a blank line. The table name is the destination list entry,
            // inserted without quoting.
            sbScript.Append(sSql);
            sbScript.AppendLine();
            sbScript.Append('\t');
            sSql = string.Format("VALUES({0});", sSqlInsertValues);
            sbScript.Append(sSql);
            sbScript.AppendLine();
            sbScript.AppendLine();
            return sbScript.ToString();
        }
        //Import the data
        private void barProcess_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // For the real import, the transaction is committed, and row failures are collected
            // instead of stopping the run.
            Import(false, true);
        }
        //Performs Import
        private void Import(Boolean bPerformTestPass, Boolean bContinueOnError)
        {
            // m_nNumberOfColumns is set only by a preview that got as far as counting delimiters.
            if (m_nNumberOfColumns < 1)
            {
                XtraMessageBox.Show(this, "Choose a file to import from. You may have opened an invalid file.", "Import", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (barImportTables.ItemIndex < 0)
            {
                XtraMessageBox.Show(this, "Choose a table from the 'Table to import to' dropdown before initiating an import.", "Import", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.barStatus.Caption = "Performing a 'Test Pass'...";
            // Validate makes the form validate its active control, so a value still being edited
            // in the mapping grid is posted before the loop reads it.
            Validate();
            // Both maps are rebuilt from scratch on every run. Adding an existing key to
            // m_hashTargettoImport would throw on a second run without the clear.
            this.m_hashTargetCustomCode = new Hashtable();
            this.m_hashTargettoImport.Clear();

            gridViewErrors.Columns.Clear();
            //Loop through property grid categories to get list of fields specified in column  mapping grid
            foreach (DevExpress.XtraVerticalGrid.Rows.BaseRow CategoryRow in vGridControlTargetTable.Rows)
            {
                // Only the category rows are top level; the editor rows for target columns are
                // their children.
                foreach (DevExpress.XtraVerticalGrid.Rows.EditorRow row in CategoryRow.ChildRows)
                {
                    if (row.GetType() == typeof(DevExpress.XtraVerticalGrid.Rows.EditorRow))
                    {
                        //get value specified in mapping table
                        String strImportColumn = (String)vGridControlTargetTable.GetCellValue(row, 0);
                        // An empty or null cell leaves the column out of the INSERT entirely, so
                        // the server applies its own default or null.
                        if (!String.IsNullOrEmpty(strImportColumn))
                        {
                            m_hashTargettoImport.Add(row.Properties.FieldName, strImportColumn);

                            // Import column names need no compiling, because GenerateInserts reads
                            // them from the row.
                            if (!m_listImportColumns.Contains(strImportColumn))
                            {
                                try
                                {
                                    // A leading "=" marks C# expression text. It is compiled as
                                    // the argument of Convert.ToString with the DataRow available
                                    // as row, so "=row[0]" compiles to return
                                    // Convert.ToString(row[0]).
                                    if (strImportColumn.Substring(0, 1) == "=")//Custom Code
                                    {
                                        string strCode = strImportColumn.Substring(1, strImportColumn.Length - 1);
                                        MethodResults mr = Eval.CreateVirtualMethod(new CSharpCodeProvider().CreateCompiler(), "public string FunctionToRun(System.Data.DataRow row) { return Convert.ToString(" + strCode + "); }", "FunctionToRun", new CSharpLanguage(), false, new string[]{ "System.dll", "System.Data.dll" });
                                        m_hashTargetCustomCode.Add(row.Properties.FieldName, mr);
                                    }
                                    else
                                    {
                                        // Anything else, such as a fixed list value or a default,
                                        // becomes a string literal. Backslashes are doubled before
                                        // quotes are escaped, so the new escapes are not doubled
                                        // again; C:\a"b becomes "C:\\a\"b".
                                        MethodResults mr = Eval.CreateVirtualMethod(new CSharpCodeProvider().CreateCompiler(), "public string FunctionToRun(System.Data.DataRow row) { return Convert.ToString(\"" + strImportColumn.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"); }", "FunctionToRun", new CSharpLanguage(), false, new string[]{ "System.dll", "System.Data.dll" });
                                        m_hashTargetCustomCode.Add(row.Properties.FieldName, mr);
                                    }
                                }
                                catch (CompilationException ex)
                                {
                                    // A compile failure stops the whole run before any connection
                                    // is opened.
                                    XtraMessageBox.Show(this, "There was an error compiling custom column code for field '" + row.Properties.FieldName + "'. Please check the code.: " + Environment.NewLine + ex.ToString(), "Import");
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            // With nothing mapped there is nothing to insert.
            if (m_hashTargettoImport.Keys.Count < 1)
            {
                XtraMessageBox.Show(this, "Choose at least one target column to import to by clicking on the dropdowns in the column mapping table below.", "Import", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The connection string comes from the global configuration.
            SqlConnection conn = new SqlConnection(gl.ConnectionStringValue);

            // The error table's columns hold text. Row Number is later parsed back by the
            // double-click handler.
            DataTable errorData = new DataTable();
            errorData.Columns.Add("Row Number");
            errorData.Columns.Add("Originating Column");
            errorData.Columns.Add("Target Column");
            errorData.Columns.Add("Target Column Type");
            errorData.Columns.Add("Value");
            errorData.Columns.Add("Error Message");
            conn.Open();
            // enlist import inserts in a transaction for commit or rollback
            SqlTransaction SqlTran = conn.BeginTransaction();
            // i is declared outside the loop so the SqlException handler can report the row at
            // which the run stopped.
            int i = 0;
            int iSuccessCount = 0;
            int iErrorCount = 0;

            try
            {
                //Loop through each row in import datatable
                for (i = 0; i < m_dtImport.Rows.Count; i++)
                {
                    try
                    {
                        // Progress is set before the row runs; row index 25 of 200 shows 12.5. The
                        // float cast avoids integer division, which would give 0.
                        this.barImportProgress.EditValue = (float)i / m_dtImport.Rows.Count * 100;
                        // compose sql insert from hashtable and current import data row                      
                        string strSql = GenerateInserts(m_dtImport.Rows[i], this.barImportTables.Strings[barImportTables.ItemIndex], false);
                        //create a command object for the insert
                        SqlCommand cmd = new SqlCommand(strSql, conn, SqlTran);
                        //execute the insert
                        cmd.ExecuteNonQuery();                        
                        iSuccessCount++;
                        // DoEvents lets the progress bar and status repaint while this loop runs
                        // on the UI thread.
                        Application.DoEvents();
                    }
                    catch (Exception exCMD)
                    {
                        Application.DoEvents();
                        //Get out as we are not trying to add valid rows and map errors to specific datable rows - example: datarow[10] is invalid in the table datasource)
                        if (!bContinueOnError) { throw exCMD; }
                        // create new table row and populate values per column
                        DataRow newErrorRow = errorData.NewRow();
                        // Row numbers are reported 1-based, so index 10 shows as 11, matching the
                        // preview grid's row indicator.
                        newErrorRow["Row number"] = i + 1;
                        newErrorRow["Error Message"] = exCMD.Message;

                        if (exCMD.InnerException != null)
                        {
                            newErrorRow["Error Message"] += ": " + exCMD.InnerException.Message;
                        }

                        // Data entries exist only on exceptions wrapped by GenerateInserts. A
                        // failing SQL command carries none, so only the message is filled in.
                        if (exCMD.Data["Originating Column"] != null)
                        {
                            newErrorRow["Originating Column"]=exCMD.Data["Originating Column"];
                        }
                        if (exCMD.Data["Column Caption"] != null)
                        {
                            newErrorRow["Target Column"] = exCMD.Data["Column Caption"];
                        }

                        if (exCMD.Data["Column Type"] != null)
                        {
                            newErrorRow["Target Column Type"] = exCMD.Data["Column Type"].ToString().Replace("system.", "").ToUpper();
                        }

                        if (exCMD.Data["Value"] != null)
                        {
                            newErrorRow["Value"] = exCMD.Data["Value"];
                        }
                        iErrorCount++;
                        // append to current data table errors
                        errorData.Rows.Add(newErrorRow);
                        dockErrors.Show();
                    }
                }

                // In a test pass, every insert is executed and checked by the server, and then all
                // of them are undone.
                if (bPerformTestPass)
                {
                    SqlTran.Rollback();
                }
                else
                {
                    // Commit applies every row whose insert succeeded; failed rows were only
                    // recorded.
                    SqlTran.Commit();
                }
            }
            catch (SqlException exSql)
            {
                // Reached when a SqlException escapes the loop, for example one rethrown from a
                // row when bContinueOnError is false, or one raised by Commit. Everything is
                // rolled back.
                SqlTran.Rollback();
                //nothing was committed
                iErrorCount += iSuccessCount;
                // Because nothing was kept, 10 rows inserted before the failure are reported as 10
                // failed and 0 successful.
                iSuccessCount = 0;

                // create new table row and populate values per column
                DataRow newErrorRow = errorData.NewRow();
                newErrorRow["Row number"] = i + 1;
                newErrorRow["Error Message"] = exSql.Message;
                if (exSql.InnerException != null)
                {
                    newErrorRow["Error Message"] += ": " + exSql.InnerException.Message;
                }


                if (exSql.Data["Column Caption"] != null)
                {
                    newErrorRow["Column"] = exSql.Data["Column Caption"];
                }
                if (exSql.Data["Column Type"] != null)
                {
                    newErrorRow["Column Type"] = exSql.Data["Column Type"].ToString().Replace("system.", "").ToUpper();
                }

                if (exSql.Data["Value"] != null)
                {
                    newErrorRow["Value"] = exSql.Data["Value"];
                }
                // append to current data table errors
                errorData.Rows.Add(newErrorRow);

                dockErrors.Show();
            }
            finally
            {
                // The connection is closed whatever happens, including for exceptions not caught
                // above, which propagate to the caller.
                conn.Close();
            }

            string strComplete="";
            if (bPerformTestPass)
            {
                strComplete = "Test Pass completed with the following results:\n\nSuccessful row count: " + iSuccessCount.ToString() + "\nFailed row count: " + iErrorCount.ToString() + "\nTotal Rows Processed: " + m_dtImport.Rows.Count.ToString() + "\n\nIf the results are satisfactory you may continue and click the 'Import to Database' button. \nIf you wish to fix errors in the original file and perform 'Test Pass' again check the 'Database Errors' below for details.";
            }
            else
            {
                strComplete = "Import To Database completed with the following results:\n\nSuccessful row count: " + iSuccessCount.ToString() + "\nFailed row count: " + iErrorCount.ToString() + "\nTotal Rows Processed: " + m_dtImport.Rows.Count.ToString();

            }
            XtraMessageBox.Show(this, strComplete, "Import", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.barStatus.Caption = strComplete;

            // Enabling the real import here is what makes it available after a test pass.
            ShowExecute(true);
            // The error grid shows only this run's errors.
            this.gridControlErrors.DataSource = errorData;
            this.gridViewErrors.BestFitColumns();

            this.gridViewErrors.Columns["Row Number"].Width = 50;
        }
        // display helper function
        private static void PrintValues(DataTable table, string label)
        {
            Console.WriteLine(label);
            foreach (DataRow row in table.Rows)
            {
                foreach (DataColumn col in table.Columns)
                {
                    Console.Write("\t{0}", row[col, DataRowVersion.Current]);
                }
                Console.WriteLine();
            }
        }
        /// <summary>
        /// Translates the combo's "{Tab}" display text into a tab character. Any other entry,
        /// including text typed into the combo, is returned as shown.
        /// </summary>
        private string GetDelimeter()
        {
            if (barDelimeter.EditValue.ToString() == "{Tab}")
            {
                return "\t";
            }
            else
            {
                return barDelimeter.EditValue.ToString();
            }
        }
        /// <summary>
        /// Works as the inverse of GetDelimeter: it stores the character and shows a tab as
        /// "{Tab}". An empty string leaves the combo blank, which makes PreviewImportFile guess.
        /// </summary>
        private void SetDelimeter(string delimiter)
        {
            m_strDelimiter = delimiter;
            if (delimiter == "\t")
            {
                barDelimeter.EditValue = "{Tab}";
            }
            else
            {
                barDelimeter.EditValue = m_strDelimiter;
            }
        }
        /// <summary>
        /// Opens Import File and displays in the memo
        /// </summary>
        private void OpenFile()
        {
            this.Cursor = Cursors.WaitCursor;
            this.barStatus.Caption = "Opening import file..";
            // FilterIndex is 1-based: 2 is CSV, 3 is tab and 4 is pipe. Under the other filters
            // the file extension decides, so a .txt picked under the first filter gets an empty
            // delimiter and PreviewImportFile guesses from the first line.
            if (openFileDialog1.FilterIndex == 2 || openFileDialog1.FileName.EndsWith(".csv"))
            {
                SetDelimeter(",");
            }
            else if (openFileDialog1.FilterIndex == 3 || openFileDialog1.FileName.EndsWith(".tab"))
            {
                SetDelimeter("\t");
            }
            else if (openFileDialog1.FilterIndex == 4)
            {
                SetDelimeter("|");
            }
            else
            {
                SetDelimeter("");
            }

            this.Cursor = Cursors.Default;
            this.barStatus.Caption = "Opened import file..";

            PreviewImportFile();

        }
        private void PreviewImportFile()
        {
            // Closing the previous reader releases the file before it is reopened, for example
            // when Apply re-reads the same path.
            if (m_importfile != null)
            {
                m_importfile.Close();
            }
            m_importfile = File.OpenText(m_strImportFilePath);
            // The full text is shown in the Import File pane, and the stream is rewound so the
            // first line can be read again for analysis.
            this.memoImportFile.Text = m_importfile.ReadToEnd();
            m_importfile.BaseStream.Position = 0;
            // The combo is read here rather than m_strDelimiter, so a delimiter changed on the
            // Advanced page takes effect when Apply is clicked.
            m_strDelimiter = GetDelimeter();
            // An empty file stops here, with the file settings and the destination list disabled.
            if (m_importfile == null || m_importfile.EndOfStream)
            {
                XtraMessageBox.Show(this, "Choose a file to import from. You may have opened an invalid file.", "Import", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ShowImportFileParameters(false);
                ShowImportSettings(false);
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            this.barStatus.Caption = "Analyzing import file...";
            //get first line of file to see how many columns we have                                       
            string strLine = m_importfile.ReadLine().Replace("\"", "").Replace("'", "");

            // With no delimiter set, the most frequent of comma, tab and pipe wins, and a tie
            // between comma and tab goes to comma. For example, "a,b|c|d" counts 1 comma and 2
            // pipes, so pipe is picked.
            if (String.IsNullOrEmpty(m_strDelimiter))
            {
                //Try and guess the format from the first line
                Regex MatchComma = new Regex(",");
                Regex MatchPipe = new Regex("\\|");
                Regex MatchTab = new Regex("\t");
                int comaCount = MatchComma.Matches(strLine).Count;
                int pipeCount = MatchPipe.Matches(strLine).Count;
                int tabCount = MatchTab.Matches(strLine).Count;
                // If none of the three characters occurs, the delimiter stays empty and the user
                // is asked to choose one.
                if (comaCount > 0 || pipeCount > 0 || tabCount > 0)
                {
                    Regex MatchedRegex;
                    if (comaCount >= tabCount)
                    {
                        MatchedRegex = MatchComma;
                        if (comaCount < pipeCount)
                        {
                            MatchedRegex = MatchPipe;
                        }
                    }
                    else
                    {
                        MatchedRegex = MatchTab;
                        if (tabCount < pipeCount)
                        {
                            MatchedRegex = MatchPipe;
                        }
                    }
                    // Regex.ToString returns the pattern, which is the bare character for comma
                    // and tab but the escaped "\|" for pipe, hence the special case.
                    this.SetDelimeter(MatchedRegex == MatchPipe ? "|" : MatchedRegex.ToString());
                }
                else
                {
                    this.SetDelimeter("");
                }
            }

            // With still no delimiter, the user must choose one on the Advanced page and click
            // Apply. The destination, test pass and import stay disabled meanwhile.
            if (String.IsNullOrEmpty(m_strDelimiter))
            {
                XtraMessageBox.Show(this, "Choose a delimiter from the 'Text Delimeter' dropdown on the menu.\nThe delimiter must match the file you have chosen to import. To determine "
                +"the proper column delimiter look at the 'Import File' pane below. Then click 'Apply'.", "Import", MessageBoxButtons.OK, MessageBoxIcon.Information);

                ShowImportFileParameters(true);
                ShowImportSettings(false);
                ShowTestPass(false);
                ShowExecute(false);
                this.dockImportFile.Show();
                this.Cursor = Cursors.Default;
                return;
            }

            // A chosen delimiter that never occurs in the first line would give a single column,
            // so this case is stopped as well.
            if (!String.IsNullOrEmpty(m_strDelimiter) && !strLine.Contains(m_strDelimiter))
            {
                XtraMessageBox.Show(this, "Could not locate the selected 'Text Delimiter' " + m_strDelimiter.Replace("\t", "{tab}") + " in the file being imported.\nTo determine "
                 + "the proper column delimiter look at the 'Import File' pane below. Choose the correct delimeter and click 'Apply'.", "Import", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ShowImportFileParameters(true);
                ShowImportSettings(false);
                ShowTestPass(false);
                ShowExecute(false);
                this.dockImportFile.Show();
                this.Cursor = Cursors.Default;
                return;
            }

            // Old column names are cleared from the combo, the name list and the preview. The next
            // lines count delimiters in the first line and add one, so "id,name,qty" has 2 and
            // gives 3 columns. They then split that line with char.Parse, which throws for a
            // delimiter longer than one character.
            this.m_repositoryItemLocalFields.Items.Clear();
            this.m_listImportColumns.Clear();
            this.gridViewImportPreview.Columns.Clear();

            //create regex on delimiter character to determine column count
            Regex nRx = new Regex(Regex.Escape(m_strDelimiter));
            //get number of delimiters in string
            m_nNumberOfDelimeters = nRx.Matches(strLine).Count;
            //set columns to 1 higher than delimiter
            m_nNumberOfColumns = m_nNumberOfDelimeters + 1;

            //split out captions for import mapping from first line of file
            string[] captions = strLine.Split(char.Parse(m_strDelimiter));
            //create filehelpers runtime delimited builder
            DelimitedClassBuilder cb = new DelimitedClassBuilder("Import", m_strDelimiter);
            //set settings on builder
            cb.IgnoreEmptyLines = this.barIgnoreEmptyLines.Checked;

            cb.Delimiter = m_strDelimiter;

            cb.IgnoreFirstLines = Convert.ToInt32(this.barLineStart.EditValue.ToString()) - 1;

            // Turns a header cell into a field name. A leading digit gets "_" in front, and each
            // run of whitespace or non-word characters becomes "_", so "Unit Price" becomes
            // "Unit_Price" and "2nd" becomes "_2nd".
            Regex caption = new Regex(@"^(\d)|\s+|\W+|(^W+\d)");
            //create new filehelpers runtime field per captions specified or default captions of columnX
            for (int i = 1; i <= m_nNumberOfColumns; i++)
            {
                string sCaption = "Column" + i;

                // Without the header option, or for an empty header cell, the default name such as
                // Column3 is kept.
                if (captions.Length != 0 && this.barFirstLineHeader.Checked && !String.IsNullOrEmpty(captions[i - 1]))
                { sCaption = caption.Replace(captions[i - 1], "_$1$2"); }

                //add items to import column dropdowns
                this.m_repositoryItemLocalFields.Items.Add(sCaption);
                // The same name goes into the mapping dropdown, the list GenerateInserts checks
                // and the record class, so all three agree.
                this.m_listImportColumns.Add(sCaption);
                cb.AddField(sCaption, typeof(string));
                // A null qualifier is the combo's "{None}" choice and leaves fields unquoted.
                // Otherwise every field may be quoted with that single character and may be
                // missing at the end of a line.
                if (this.barImportTextQualifier.EditValue != null)
                {
                    cb.LastField.FieldOptional = true;
                    cb.LastField.FieldQuoted = true;
                    cb.LastField.QuoteChar = char.Parse((string)this.barImportTextQualifier.EditValue);
                }
            }


            DataTable errorData = new DataTable();
            errorData.Columns.Add("Line Number");
            errorData.Columns.Add("Value");
            errorData.Columns.Add("Error Message");
            FileHelperEngine engine = null;
            // Building the record class fails when a caption is still not a usable field name, and
            // the user is then sent to the Import File pane to check the headers.
            try
            {
                // create filehelpers runtime instance based on dynamic builder
                engine = new FileHelperEngine(cb.CreateRecordClass());
            }
            catch
            {
                XtraMessageBox.Show(this, "Error parsing column header. Make sure column headers are alphanumeric (do not contain symbols) and begin with a letter.\nCheck 'Import File' pane below to verify column headers are correct.", "Import", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.dockImportFile.Show();
                this.Cursor = Cursors.Default;
                return;
            }

            // SaveAndContinue collects bad lines in ErrorManager instead of throwing, so the valid
            // rows still load.
            engine.ErrorManager.ErrorMode = FileHelpers.ErrorMode.SaveAndContinue;
            // read import file data into actual datatable
            m_dtImport = engine.ReadFileAsDT(m_strImportFilePath);
            // ReadFileAsDT read the file again from its path, independently of m_importfile. The
            // result becomes both the preview and the import source.
            this.gridControlImportPreview.DataSource = m_dtImport;
            //Error checks for errors during import
            if (engine.ErrorManager.HasErrors)
            {
                // Bad lines are listed in the Import File Errors pane with their line number and
                // raw text.
                dockImportFileErrors.Show();
                //save each import error to import errors datatable
                foreach (FileHelpers.ErrorInfo err in engine.ErrorManager.Errors)
                {
                    DataRow newErrorRow = errorData.NewRow();
                    newErrorRow["Line number"] = err.LineNumber;
                    newErrorRow["Value"] = err.RecordString;
                    newErrorRow["Error Message"] = err.ExceptionInfo.Message.ToString();
                    errorData.Rows.Add(newErrorRow);

                }
                this.barStatus.Caption = "Import file contains " + engine.TotalRecords.ToString() + " record(s). There were " + engine.ErrorManager.ErrorCount.ToString() + " row(s) with errors.";
            }
            else
            {
                dockPreview.Show();
                this.barStatus.Caption = "Import file verified successfully. File contains " + engine.TotalRecords.ToString() + " record(s).";
            }

            // Assigned even when errorData is empty, so errors from an earlier file do not remain
            // on screen.
            this.gridImportFileErrors.DataSource = errorData;

            // The parsing settings and the destination list are enabled only after a full read.
            ShowImportFileParameters(true);
            ShowImportSettings(true);            
            this.Cursor = Cursors.Default;
        }

        private void OpenImportFile()
        {
            // Cancelling leaves the current file and grids untouched.
            if (openFileDialog1.ShowDialog() != DialogResult.OK) { return; }
            // Columns are cleared so each grid builds its columns afresh from its next data
            // source.
            gridViewErrors.Columns.Clear();
            gridViewImportFileErrors.Columns.Clear();
            gridViewImportPreview.Columns.Clear();
            m_strImportFilePath = openFileDialog1.FileName;
            OpenFile();
        }
       
        #endregion

        #region event handlers
        private void barImportFile_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Any exception while opening or analysing the file, such as a multi-character
            // delimiter failing char.Parse, is logged and shown in the status bar instead of
            // leaving the handler.
            try
            {
                OpenImportFile();
            }
            catch (Exception ex)
            {
                this.logger.Send(ex.Message.ToString(), LogType.UserInterface, EventType.PromptUser);
                this.barStatus.Caption = ex.Message.ToString();
 
            }
        }
        private void barEditItemTable_EditValueChanged(object sender, EventArgs e)
        {  
        }
              private void barEditItemTable_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
          
        }
        /// <summary>
        /// escapes the character illegal to sql string intput paramenter
        /// </summary>
        public string QuoteSQLString(string str)
        {
            // Doubles each single quote so the text can sit inside '...' in the generated SQL;
            // O'Brien becomes O''Brien. A null argument throws.
            return str.Replace("'", "''");
        }

        private void panelBottom_Click(object sender, EventArgs e)
        {

        }

        private void dockPreview_Click(object sender, EventArgs e)
        {

        }

        private void gridViewImportPreview_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // RowHandle is 0-based, so the first data row shows 1. Negative handles give 0 or less
            // here and keep their default text.
            int currentRow = e.RowHandle + 1;
            if (e.Info.IsRowIndicator && currentRow > 0)
            {
                e.Info.DisplayText = currentRow.ToString();
            }
        }

        private void gridControlErrors_DoubleClick(object sender, EventArgs e)
        {
            // Row Number is stored as 1-based text, so "11" focuses row handle 10 of the preview,
            // and that pane is then brought forward.
            this.gridViewImportPreview.FocusedRowHandle = int.Parse( (string) this.gridViewErrors.GetFocusedRowCellValue("Row Number") )- 1;
            dockPreview.Show();
        }

        private void barApplyParameters_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Re-reads the file with the current delimiter, qualifier, start line and row options.
            PreviewImportFile();
        }

        private void frmImport_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the reader held since the last preview.
            if (m_importfile != null)
            {
                m_importfile.Close();
            }
        }

        private void barImportTables_ListItemClick(object sender, DevExpress.XtraBars.ListItemClickEventArgs e)
        {
            RefreshMappingTable();
        }

        private void barFirstLineHeader_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (barFirstLineHeader.Checked)
            {
                repositoryItemSpinEdit1.MinValue = 2;
                if (int.Parse(this.barLineStart.EditValue.ToString()) < 2)
                {
                    barLineStart.EditValue = 2;
                }
            }
            else
            {
                barLineStart.EditValue = 1;
                repositoryItemSpinEdit1.MinValue = 1;
            }
            repositoryItemSpinEdit1.MaxValue = 1000000;
            // Re-previewing rebuilds the column names, either from the header or back to Column1
            // through Columnn.
            PreviewImportFile();
        }

        private void barTestPass_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        private void barPerformTestPass_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Runs Import with bPerformTestPass true, which executes every insert and then rolls
            // them all back.
            Import(true, true);
        }

        private void barExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>Displays help information for this screen.</summary>
        private void barHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Opens the help table of contents and then the import topic. Any failure is sent
                // to the logger instead of leaving the handler.
                Help.ShowHelp(this, gl.HelpProvider.HelpNamespace, HelpNavigator.TableOfContents);
                Help.ShowHelp(this, gl.HelpProvider.HelpNamespace, HelpNavigator.Topic, "ImportData.htm");

            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.UserInterface);
            }
        }
        #endregion

    }
}
