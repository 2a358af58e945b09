/*
 * Lets the user build a C# expression over a row of an imported DataTable, check that it compiles,
 * preview its output for a range of rows, and hand the accepted text back through
 * ValidatedExpression. The constructor fills the field list and preview bounds, and Load then puts
 * any incoming expression into the editor. The helper buttons append escaped tokens through
 * AddToken. Validate and Preview compile the text through ValidateExpression. On closing,
 * ValidateSave checks the text again and stores it unless the close is already a Cancel.
 */
using System;
using System.CodeDom.Compiler;
using System.Text;
using System.Windows.Forms;
using Valrovio.Framework.Configuration;
using Valrovio.RuntimeCompilation;
using Microsoft.CSharp;

namespace Valrovio.VisualFramework.Forms
{
    public class frmImportExpression : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Kept by reference: its column names fill the field list and its rows feed the preview.
        /// </summary>
        private System.Data.DataTable m_dtImport;

        /// <summary>
        /// The incoming expression is stored before InitializeComponent and only copied into the
        /// editor on Load. Caption formatting must follow InitializeComponent, which sets the "{0}"
        /// templates. The end row defaults to min(20, row count), so 50 rows gives 20 and 7 rows
        /// gives 7.
        /// </summary>
        public frmImportExpression(IGlobalConfiguration gl, System.Data.DataTable dtImport, string Expression)
        {
            m_strValidatedExpression = Expression;
            m_dtImport = dtImport;
            InitializeComponent();

            ribbon.ApplicationCaption = string.Format(ribbon.ApplicationCaption, gl["APP.NAME"]);
            Text = string.Format(Text, gl["APP.NAME"]);

            repositoryItemSpinEdit1.MaxValue = dtImport.Rows.Count;
            repositoryItemSpinEdit2.MaxValue = dtImport.Rows.Count;
            barPreviewEndRow.EditValue = Math.Min(20, dtImport.Rows.Count);

            foreach (System.Data.DataColumn c in dtImport.Columns)
            {
                listImportFields.Items.Add(c.ColumnName);
            }
        }

        /// <summary>
        /// Holds the incoming expression until Load, then the last text accepted by ValidateSave;
        /// an empty string means no expression.
        /// </summary>
        private string m_strValidatedExpression = "";
        public string ValidatedExpression
        {
            get { return m_strValidatedExpression; }
        }


        private void listImportFields_DoubleClick(object sender, EventArgs e)
        {
            AddSelectedField();
        }

        private void AddSelectedField()
        {
            if (listImportFields.SelectedItem == null)
            {
                return;
            }
            // Backslashes are escaped before quotes so the backslashes added for quotes are not
            // doubled again; a column named My"Col becomes row["My\"Col"].
            AddToken("row[\"" + listImportFields.SelectedItem.ToString().Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"]", checkAddSpace.Checked);
        }

        private void dockPanel1_Click(object sender, EventArgs e)
        {
        }

        private void dockDynamictext_Click(object sender, EventArgs e)
        {
        }

        private void cmdAddDynamicText_Click(object sender, EventArgs e)
        {
            // Only these two entries add a token; any other text typed into the combo is ignored.
            if (comboDynamicText.Text == "{Current Date}") {
                AddToken("DateTime.Today.ToString()", false);
            } else if (comboDynamicText.Text == "{Current Date/Time}") {
                AddToken("DateTime.Now.ToString()", false);
            }
        }

        /// <summary>
        /// Tokens are joined with the C# + operator so the whole expression stays one
        /// concatenation. With editor text row["A"], token row["B"] and spacing on, the result is
        /// row["A"] + " " + row["B"]. A blank or whitespace-only editor gets the token appended
        /// with no leading +.
        /// </summary>
        private void AddToken(string token, bool bSpaceDelimited)
        {
            string strSpace = "";
            if (bSpaceDelimited) {
                strSpace = " + \" \"";
            }
            if (string.IsNullOrEmpty(memoExpression.Text.Trim()))
            {
                memoExpression.Text += token;
            }
            else
            {
                memoExpression.Text = memoExpression.Text + strSpace + " + " + token;
            }
        }

        private void cmdAddStaticText_Click(object sender, EventArgs e)
        {
            if (comboStaticText.Text == "{space}") {
                AddToken("\" \"", false);
            } else if (comboStaticText.Text == "{tab}") {
                AddToken("\"\\t\"", false);
            } else {
                // "{space}" and "{tab}" become the literals " " and "\t"; anything else is escaped
                // like a field name and quoted.
                AddToken("\"" + comboStaticText.Text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"", false);
            }
        }

        /// <summary>
        /// Wraps the text as the body of Convert.ToString(...) in a method taking a DataRow named
        /// row, so the expression can use row["Field"]. It compiles against System.dll and
        /// System.Data.dll only. Preview invokes the returned method, and callers treat compile
        /// failures as CompilationException.
        /// </summary>
        private MethodResults ValidateExpression(string strExpression)
        {
            return Eval.CreateVirtualMethod(
                new CSharpCodeProvider().CreateCompiler(),
                @"public string FunctionToRun(System.Data.DataRow row) { return Convert.ToString(" + strExpression + "); }",
                "FunctionToRun", new CSharpLanguage(), false,
                new string[] { "System.dll", "System.Data.dll" });
        }

        /// <summary>
        /// A null or empty expression counts as valid and clears the stored value. Any exception
        /// returns false and leaves the stored value as it was. Only text that compiled is stored.
        /// </summary>
        private bool ValidateSave(string strExpression)
        {
            try
            {
                if (string.IsNullOrEmpty(strExpression))
                {
                    m_strValidatedExpression = "";
                    return true;
                }

                ValidateExpression(strExpression);
            }
            catch
            {
                return false;
            }

            m_strValidatedExpression = strExpression;
            return true;
        }

        /// <summary>
        /// Any close not already marked Cancel runs validation here. On failure, Yes vetoes the
        /// close so the user can edit. No switches the result to Cancel, so the caller should
        /// ignore ValidatedExpression.
        /// </summary>
        private void frmImportExpression_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel)
            {
                return;
            }

            if (!ValidateSave(memoExpression.Text)) {
                if (DevExpress.XtraEditors.XtraMessageBox.Show(this, "The expression did not validate properly.\nWould you like to correct the expression before closing?\nYes - Correct the expression.\nNo - Discard the expression and close the expression builder.", "Expression Builder", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes) {
                    e.Cancel = true;
                } else {
                    DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void dockExpressionHelper_Click(object sender, EventArgs e)
        {
        }

        private void barCancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // DialogResult is set before Close so FormClosing sees Cancel and skips validation.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void barClearExpression_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The results pane is cleared even if the user then declines to clear the expression.
            memoExpressionResults.Text = "";
            if (DevExpress.XtraEditors.XtraMessageBox.Show(this, "Are you sure you want to clear the current expression?", "Expression Builder", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                memoExpression.Text = "";
            }
        }

        private void barValidateExpression_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            memoExpressionResults.Text = "";
            try
            {
                ValidateExpression(memoExpression.Text);
            }
            catch (CompilationException ex)
            {
                foreach (CompilerError er in ex.Errors)
                {
                    memoExpressionResults.Text += er.ErrorText;
                }
                return;
            }
            memoExpressionResults.Text = "Expression Validated Successfully";
        }

        private void barApply_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Setting OK does not bypass checks: FormClosing still validates and may veto the
            // close or turn it into Cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void barPreviewExpression_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Only a null or empty expression stops here; whitespace-only text goes on to the
            // compiler.
            if (string.IsNullOrEmpty(memoExpression.Text))
            {
                return;
            }
            memoExpressionResults.Text = "";
            try
            {
                StringBuilder sb = new StringBuilder();
                // Compiled once and then invoked for every row in the range.
                MethodResults exp = ValidateExpression(memoExpression.Text);
                // The spin values are 1-based and inclusive, mapped to 0-based rows: start 1 and
                // end 20 read Rows[0] through Rows[19]. A start above the end produces no lines.
                for (var nRow = Convert.ToInt32(barPreviewStartRow.EditValue); nRow <= Convert.ToInt32(barPreviewEndRow.EditValue); nRow++)
                {
                    sb.AppendLine((string) exp.Invoke(new object[] { m_dtImport.Rows[nRow - 1] }));
                }
                memoExpressionResults.Text = sb.ToString();
            }
            catch (CompilationException ex)
            {
                foreach (CompilerError er in ex.Errors)
                {
                    memoExpressionResults.Text += er.ErrorText;
                }
            }
            catch (Exception ex)
            {
                // Runtime failures show the inner exception's message when one exists, otherwise
                // the exception's own message.
                memoExpressionResults.Text = (ex.InnerException ?? ex).Message;
            }
        }

        private void frmImportExpression_Load(object sender, EventArgs e)
        {
            // Copied only when non-empty, so an empty editor keeps showing its NullText prompt.
            if (!string.IsNullOrEmpty(m_strValidatedExpression))
            { 
                memoExpression.Text = m_strValidatedExpression;
            }
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            AddSelectedField();
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonExpression;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl clientPanel;
        private DevExpress.XtraEditors.MemoEdit memoExpression;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraEditors.SimpleButton cmdAdd;
        private DevExpress.XtraEditors.ListBoxControl listImportFields;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraBars.Docking.DockPanel dockDynamictext;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private DevExpress.XtraEditors.SimpleButton cmdAddStaticText;
        private DevExpress.XtraEditors.ComboBoxEdit comboStaticText;
        private DevExpress.XtraBars.BarButtonItem barApply;
        private DevExpress.XtraBars.BarButtonItem barCancel;
        private DevExpress.XtraBars.BarButtonItem barValidateExpression;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem barClearExpression;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarImportField;
        private DevExpress.XtraBars.Docking.DockPanel dockExpressionHelper;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer2;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraNavBar.NavBarGroup navBarStatic;
        private DevExpress.XtraNavBar.NavBarGroup navDynamicText;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
        private DevExpress.XtraEditors.SimpleButton cmdAddDynamicText;
        private DevExpress.XtraEditors.ComboBoxEdit comboDynamicText;
        private DevExpress.XtraBars.Docking.DockPanel dockExpressionResults;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer3;
        private DevExpress.XtraEditors.MemoEdit memoExpressionResults;
        private DevExpress.XtraBars.BarButtonItem barPreviewExpression;
        private DevExpress.XtraBars.BarEditItem barPreviewStartRow;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarEditItem barPreviewEndRow;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit2;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.CheckEdit checkAddSpace;

        /// <summary>
        /// Builds the ribbon, dock panels and navigation groups and wires every event handler. The
        /// "{0}" captions and the spin edits' MaxValue of 1 set here are replaced by the
        /// constructor afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportExpression));
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barApply = new DevExpress.XtraBars.BarButtonItem();
            this.barCancel = new DevExpress.XtraBars.BarButtonItem();
            this.barValidateExpression = new DevExpress.XtraBars.BarButtonItem();
            this.barClearExpression = new DevExpress.XtraBars.BarButtonItem();
            this.barPreviewExpression = new DevExpress.XtraBars.BarButtonItem();
            this.barPreviewStartRow = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.barPreviewEndRow = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemSpinEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.ribbonExpression = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.clientPanel = new DevExpress.XtraEditors.PanelControl();
            this.memoExpression = new DevExpress.XtraEditors.MemoEdit();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockDynamictext = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.dockExpressionHelper = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarImportField = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.checkAddSpace = new DevExpress.XtraEditors.CheckEdit();
            this.cmdAdd = new DevExpress.XtraEditors.SimpleButton();
            this.listImportFields = new DevExpress.XtraEditors.ListBoxControl();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.cmdAddStaticText = new DevExpress.XtraEditors.SimpleButton();
            this.comboStaticText = new DevExpress.XtraEditors.ComboBoxEdit();
            this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.cmdAddDynamicText = new DevExpress.XtraEditors.SimpleButton();
            this.comboDynamicText = new DevExpress.XtraEditors.ComboBoxEdit();
            this.navBarStatic = new DevExpress.XtraNavBar.NavBarGroup();
            this.navDynamicText = new DevExpress.XtraNavBar.NavBarGroup();
            this.dockExpressionResults = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer3 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.memoExpressionResults = new DevExpress.XtraEditors.MemoEdit();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).BeginInit();
            this.clientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoExpression.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockDynamictext.SuspendLayout();
            this.dockPanel1.SuspendLayout();
            this.controlContainer1.SuspendLayout();
            this.dockExpressionHelper.SuspendLayout();
            this.controlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkAddSpace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listImportFields)).BeginInit();
            this.navBarGroupControlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboStaticText.Properties)).BeginInit();
            this.navBarGroupControlContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboDynamicText.Properties)).BeginInit();
            this.dockExpressionResults.SuspendLayout();
            this.controlContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoExpressionResults.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ApplicationButtonKeyTip = "";
            this.ribbon.ApplicationCaption = "{0}";
            this.ribbon.ApplicationDocumentCaption = "Expression Builder";
            this.ribbon.ApplicationIcon = Valrovio.VisualFramework.Properties.Resources.text_code_line1;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barApply,
            this.barCancel,
            this.barValidateExpression,
            this.barClearExpression,
            this.barPreviewExpression,
            this.barPreviewStartRow,
            this.barPreviewEndRow});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 9;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonExpression});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit1,
            this.repositoryItemSpinEdit2});
            this.ribbon.SelectedPage = this.ribbonExpression;
            this.ribbon.Size = new System.Drawing.Size(760, 149);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.Toolbar.ItemLinks.Add(this.barApply);
            this.ribbon.Toolbar.ItemLinks.Add(this.barCancel);
            // 
            // barApply
            // 
            this.barApply.Caption = "Apply";
            this.barApply.Glyph = Valrovio.VisualFramework.Properties.Resources.check21;
            this.barApply.Id = 0;
            this.barApply.LargeGlyph = Valrovio.VisualFramework.Properties.Resources.check2;
            this.barApply.Name = "barApply";
            this.barApply.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barApply.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barApply_ItemClick);
            // 
            // barCancel
            // 
            this.barCancel.Caption = "Cancel";
            this.barCancel.Glyph = Valrovio.VisualFramework.Properties.Resources.delete21;
            this.barCancel.Id = 1;
            this.barCancel.LargeGlyph = Valrovio.VisualFramework.Properties.Resources.delete2;
            this.barCancel.Name = "barCancel";
            this.barCancel.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCancel_ItemClick);
            // 
            // barValidateExpression
            // 
            this.barValidateExpression.Caption = "Validate Expression";
            this.barValidateExpression.Description = "Make sure the expression syntax and format is correct.";
            this.barValidateExpression.Glyph = Valrovio.VisualFramework.Properties.Resources.check;
            this.barValidateExpression.Id = 3;
            this.barValidateExpression.Name = "barValidateExpression";
            this.barValidateExpression.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barValidateExpression_ItemClick);
            // 
            // barClearExpression
            // 
            this.barClearExpression.Caption = "Clear Expression";
            this.barClearExpression.Glyph = Valrovio.VisualFramework.Properties.Resources.delete;
            this.barClearExpression.Id = 4;
            this.barClearExpression.Name = "barClearExpression";
            this.barClearExpression.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barClearExpression_ItemClick);
            // 
            // barPreviewExpression
            // 
            this.barPreviewExpression.Caption = "Preview Expression";
            this.barPreviewExpression.Id = 5;
            this.barPreviewExpression.LargeGlyph = Valrovio.VisualFramework.Properties.Resources.view;
            this.barPreviewExpression.Name = "barPreviewExpression";
            this.barPreviewExpression.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barPreviewExpression_ItemClick);
            // 
            // barPreviewStartRow
            // 
            this.barPreviewStartRow.Caption = "Preview Start Row";
            this.barPreviewStartRow.Edit = this.repositoryItemSpinEdit1;
            this.barPreviewStartRow.EditValue = "1";
            this.barPreviewStartRow.Glyph = Valrovio.VisualFramework.Properties.Resources.flag_green;
            this.barPreviewStartRow.Id = 7;
            this.barPreviewStartRow.Name = "barPreviewStartRow";
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.IsFloatValue = false;
            this.repositoryItemSpinEdit1.Mask.EditMask = "N00";
            this.repositoryItemSpinEdit1.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // barPreviewEndRow
            // 
            this.barPreviewEndRow.Caption = "Preview End Row  ";
            this.barPreviewEndRow.Edit = this.repositoryItemSpinEdit2;
            this.barPreviewEndRow.EditValue = "1";
            this.barPreviewEndRow.Glyph = Valrovio.VisualFramework.Properties.Resources.flag_red;
            this.barPreviewEndRow.Id = 8;
            this.barPreviewEndRow.Name = "barPreviewEndRow";
            // 
            // repositoryItemSpinEdit2
            // 
            this.repositoryItemSpinEdit2.AutoHeight = false;
            this.repositoryItemSpinEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit2.IsFloatValue = false;
            this.repositoryItemSpinEdit2.Mask.EditMask = "N00";
            this.repositoryItemSpinEdit2.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemSpinEdit2.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemSpinEdit2.Name = "repositoryItemSpinEdit2";
            // 
            // ribbonExpression
            // 
            this.ribbonExpression.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3});
            this.ribbonExpression.KeyTip = "";
            this.ribbonExpression.Name = "ribbonExpression";
            this.ribbonExpression.Text = "Expression";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barApply);
            this.ribbonPageGroup1.ItemLinks.Add(this.barCancel, true);
            this.ribbonPageGroup1.KeyTip = "";
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.ShowCaptionButton = false;
            this.ribbonPageGroup1.Text = "Expression Builder";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barClearExpression);
            this.ribbonPageGroup2.ItemLinks.Add(this.barValidateExpression);
            this.ribbonPageGroup2.KeyTip = "";
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Edit";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barPreviewExpression);
            this.ribbonPageGroup3.ItemLinks.Add(this.barPreviewStartRow, true);
            this.ribbonPageGroup3.ItemLinks.Add(this.barPreviewEndRow);
            this.ribbonPageGroup3.KeyTip = "";
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Expression Preview";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 626);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(760, 23);
            // 
            // clientPanel
            // 
            this.clientPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.clientPanel.Controls.Add(this.memoExpression);
            this.clientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clientPanel.Location = new System.Drawing.Point(0, 149);
            this.clientPanel.Name = "clientPanel";
            this.clientPanel.Size = new System.Drawing.Size(560, 243);
            this.clientPanel.TabIndex = 2;
            // 
            // memoExpression
            // 
            this.memoExpression.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoExpression.EditValue = "";
            this.memoExpression.Location = new System.Drawing.Point(0, 0);
            this.memoExpression.Name = "memoExpression";
            this.memoExpression.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.memoExpression.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.memoExpression.Properties.Appearance.Options.UseFont = true;
            this.memoExpression.Properties.NullText = "Type expression here or use the 'Expression Helper' to add import fields and text to the expression.";
            this.memoExpression.Size = new System.Drawing.Size(560, 243);
            toolTipTitleItem1.Text = "Expression Code";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = resources.GetString("toolTipItem1.Text");
            toolTipTitleItem2.LeftIndent = 6;
            toolTipTitleItem2.Text = "The language syntax used to build expressions is in C#.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipSeparatorItem1);
            superToolTip1.Items.Add(toolTipTitleItem2);
            this.memoExpression.SuperTip = superToolTip1;
            this.memoExpression.TabIndex = 0;
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.HiddenPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockDynamictext,
            this.dockPanel1});
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockExpressionHelper,
            this.dockExpressionResults});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockDynamictext
            // 
            this.dockDynamictext.Controls.Add(this.dockPanel2_Container);
            this.dockDynamictext.Dock = DevExpress.XtraBars.Docking.DockingStyle.Float;
            this.dockDynamictext.FloatLocation = new System.Drawing.Point(282, 334);
            this.dockDynamictext.ID = new System.Guid("801a14cc-3419-4045-a290-abebe1ca4012");
            this.dockDynamictext.Location = new System.Drawing.Point(-32768, -32768);
            this.dockDynamictext.Name = "dockDynamictext";
            this.dockDynamictext.SavedIndex = 3;
            this.dockDynamictext.Size = new System.Drawing.Size(200, 200);
            this.dockDynamictext.Text = "Dynamic Text";
            this.dockDynamictext.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            this.dockDynamictext.Click += new System.EventHandler(this.dockDynamictext_Click);
            // 
            // dockPanel2_Container
            // 
            this.dockPanel2_Container.Location = new System.Drawing.Point(2, 24);
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            this.dockPanel2_Container.Size = new System.Drawing.Size(196, 174);
            this.dockPanel2_Container.TabIndex = 0;
            // 
            // dockPanel1
            // 
            this.dockPanel1.Controls.Add(this.controlContainer1);
            this.dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Float;
            this.dockPanel1.FloatLocation = new System.Drawing.Point(340, 466);
            this.dockPanel1.FloatVertical = true;
            this.dockPanel1.ID = new System.Guid("020a74ed-d57f-4272-94f2-515902df40e0");
            this.dockPanel1.Location = new System.Drawing.Point(-32768, -32768);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.SavedIndex = 2;
            this.dockPanel1.Size = new System.Drawing.Size(200, 200);
            this.dockPanel1.Text = "Static Text";
            this.dockPanel1.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            this.dockPanel1.Click += new System.EventHandler(this.dockPanel1_Click);
            // 
            // controlContainer1
            // 
            this.controlContainer1.Controls.Add(this.labelControl1);
            this.controlContainer1.Location = new System.Drawing.Point(2, 24);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(196, 174);
            this.controlContainer1.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(7, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(56, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "Static Text:";
            // 
            // dockExpressionHelper
            // 
            this.dockExpressionHelper.Controls.Add(this.controlContainer2);
            this.dockExpressionHelper.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockExpressionHelper.ID = new System.Guid("ef7c2764-2622-45a8-bfa9-188571508c22");
            this.dockExpressionHelper.Location = new System.Drawing.Point(560, 143);
            this.dockExpressionHelper.Name = "dockExpressionHelper";
            this.dockExpressionHelper.Options.AllowDockBottom = false;
            this.dockExpressionHelper.Options.AllowDockFill = false;
            this.dockExpressionHelper.Options.AllowDockTop = false;
            this.dockExpressionHelper.Options.AllowFloating = false;
            this.dockExpressionHelper.Size = new System.Drawing.Size(200, 481);
            this.dockExpressionHelper.Text = "Expression Helper";
            this.dockExpressionHelper.Click += new System.EventHandler(this.dockExpressionHelper_Click);
            // 
            // controlContainer2
            // 
            this.controlContainer2.Controls.Add(this.navBarControl1);
            this.controlContainer2.Location = new System.Drawing.Point(3, 29);
            this.controlContainer2.Name = "controlContainer2";
            this.controlContainer2.Size = new System.Drawing.Size(194, 445);
            this.controlContainer2.TabIndex = 0;
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarImportField;
            this.navBarControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.navBarControl1.ContentButtonHint = null;
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer3);
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarImportField,
            this.navBarStatic,
            this.navDynamicText});
            this.navBarControl1.Location = new System.Drawing.Point(3, 3);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 188;
            this.navBarControl1.Size = new System.Drawing.Size(188, 445);
            this.navBarControl1.TabIndex = 0;
            this.navBarControl1.Text = "navBarControl1";
            // 
            // navBarImportField
            // 
            this.navBarImportField.Caption = "Import Field List";
            this.navBarImportField.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarImportField.Expanded = true;
            this.navBarImportField.GroupClientHeight = 188;
            this.navBarImportField.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarImportField.Name = "navBarImportField";
            this.navBarImportField.SmallImage = Valrovio.VisualFramework.Properties.Resources.column;
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.checkAddSpace);
            this.navBarGroupControlContainer1.Controls.Add(this.cmdAdd);
            this.navBarGroupControlContainer1.Controls.Add(this.listImportFields);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(186, 187);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // checkAddSpace
            // 
            this.checkAddSpace.EditValue = true;
            this.checkAddSpace.Location = new System.Drawing.Point(86, 159);
            this.checkAddSpace.Name = "checkAddSpace";
            this.checkAddSpace.Properties.Caption = "Add Space";
            this.checkAddSpace.Size = new System.Drawing.Size(75, 18);
            toolTipTitleItem3.Text = "Add Space between fields";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = resources.GetString("toolTipItem2.Text");
            superToolTip2.Items.Add(toolTipTitleItem3);
            superToolTip2.Items.Add(toolTipItem2);
            this.checkAddSpace.SuperTip = superToolTip2;
            this.checkAddSpace.TabIndex = 3;
            // 
            // cmdAdd
            // 
            this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdAdd.Location = new System.Drawing.Point(5, 158);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(75, 23);
            this.cmdAdd.TabIndex = 1;
            this.cmdAdd.Text = "Add Field";
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // listImportFields
            // 
            this.listImportFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listImportFields.LeftCoord = 0;
            this.listImportFields.Location = new System.Drawing.Point(5, 3);
            this.listImportFields.Name = "listImportFields";
            this.listImportFields.Size = new System.Drawing.Size(174, 149);
            this.listImportFields.TabIndex = 0;
            this.listImportFields.DoubleClick += new System.EventHandler(this.listImportFields_DoubleClick);
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.cmdAddStaticText);
            this.navBarGroupControlContainer2.Controls.Add(this.comboStaticText);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(186, 60);
            this.navBarGroupControlContainer2.TabIndex = 1;
            // 
            // cmdAddStaticText
            // 
            this.cmdAddStaticText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdAddStaticText.Location = new System.Drawing.Point(5, 34);
            this.cmdAddStaticText.Name = "cmdAddStaticText";
            this.cmdAddStaticText.Size = new System.Drawing.Size(75, 23);
            this.cmdAddStaticText.TabIndex = 2;
            this.cmdAddStaticText.Text = "Add Text";
            this.cmdAddStaticText.Click += new System.EventHandler(this.cmdAddStaticText_Click);
            // 
            // comboStaticText
            // 
            this.comboStaticText.EditValue = "{space}";
            this.comboStaticText.Location = new System.Drawing.Point(5, 3);
            this.comboStaticText.Name = "comboStaticText";
            this.comboStaticText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboStaticText.Properties.Items.AddRange(new object[] {
            "{space}",
            "{tab}",
            "-",
            "/",
            "\\"});
            this.comboStaticText.Properties.NullText = "[Choose or enter static text]";
            this.comboStaticText.Size = new System.Drawing.Size(177, 20);
            this.comboStaticText.TabIndex = 2;
            // 
            // navBarGroupControlContainer3
            // 
            this.navBarGroupControlContainer3.Controls.Add(this.cmdAddDynamicText);
            this.navBarGroupControlContainer3.Controls.Add(this.comboDynamicText);
            this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
            this.navBarGroupControlContainer3.Size = new System.Drawing.Size(186, 64);
            this.navBarGroupControlContainer3.TabIndex = 2;
            // 
            // cmdAddDynamicText
            // 
            this.cmdAddDynamicText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdAddDynamicText.Location = new System.Drawing.Point(5, 37);
            this.cmdAddDynamicText.Name = "cmdAddDynamicText";
            this.cmdAddDynamicText.Size = new System.Drawing.Size(75, 23);
            this.cmdAddDynamicText.TabIndex = 7;
            this.cmdAddDynamicText.Text = "Add Text";
            this.cmdAddDynamicText.Click += new System.EventHandler(this.cmdAddDynamicText_Click);
            // 
            // comboDynamicText
            // 
            this.comboDynamicText.EditValue = "{Current Date/Time}";
            this.comboDynamicText.Location = new System.Drawing.Point(5, 8);
            this.comboDynamicText.Name = "comboDynamicText";
            this.comboDynamicText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboDynamicText.Properties.Items.AddRange(new object[] {
            "{Current Date/Time}",
            "{Current Date}"});
            this.comboDynamicText.Properties.NullText = "[Choose or enter static text]";
            this.comboDynamicText.Size = new System.Drawing.Size(176, 20);
            this.comboDynamicText.TabIndex = 6;
            // 
            // navBarStatic
            // 
            this.navBarStatic.Caption = "Static Text";
            this.navBarStatic.ControlContainer = this.navBarGroupControlContainer2;
            this.navBarStatic.Expanded = true;
            this.navBarStatic.GroupClientHeight = 61;
            this.navBarStatic.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarStatic.Name = "navBarStatic";
            this.navBarStatic.SmallImage = Valrovio.VisualFramework.Properties.Resources.text_rich;
            // 
            // navDynamicText
            // 
            this.navDynamicText.Caption = "Dynamic Text";
            this.navDynamicText.ControlContainer = this.navBarGroupControlContainer3;
            this.navDynamicText.Expanded = true;
            this.navDynamicText.GroupClientHeight = 65;
            this.navDynamicText.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navDynamicText.Name = "navDynamicText";
            this.navDynamicText.SmallImage = Valrovio.VisualFramework.Properties.Resources.text_rich_colored;
            // 
            // dockExpressionResults
            // 
            this.dockExpressionResults.Controls.Add(this.controlContainer3);
            this.dockExpressionResults.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.dockExpressionResults.ID = new System.Guid("12354f21-ce5e-4530-8538-d0d070df0aa2");
            this.dockExpressionResults.Location = new System.Drawing.Point(0, 392);
            this.dockExpressionResults.Name = "dockExpressionResults";
            this.dockExpressionResults.Size = new System.Drawing.Size(560, 234);
            this.dockExpressionResults.Text = "Expression Results";
            // 
            // controlContainer3
            // 
            this.controlContainer3.Controls.Add(this.memoExpressionResults);
            this.controlContainer3.Location = new System.Drawing.Point(3, 29);
            this.controlContainer3.Name = "controlContainer3";
            this.controlContainer3.Size = new System.Drawing.Size(554, 202);
            this.controlContainer3.TabIndex = 0;
            // 
            // memoExpressionResults
            // 
            this.memoExpressionResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoExpressionResults.Location = new System.Drawing.Point(0, 0);
            this.memoExpressionResults.Name = "memoExpressionResults";
            this.memoExpressionResults.Size = new System.Drawing.Size(554, 202);
            this.memoExpressionResults.TabIndex = 0;
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "Preview Row";
            this.barEditItem1.Edit = this.repositoryItemSpinEdit1;
            this.barEditItem1.EditValue = "1";
            this.barEditItem1.Id = 7;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // frmImportExpression
            // 
            this.ClientSize = new System.Drawing.Size(760, 649);
            this.Controls.Add(this.clientPanel);
            this.Controls.Add(this.dockExpressionResults);
            this.Controls.Add(this.dockExpressionHelper);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmImportExpression";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Expression Builder - {0}";
            this.Load += new System.EventHandler(this.frmImportExpression_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmImportExpression_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).EndInit();
            this.clientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoExpression.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockDynamictext.ResumeLayout(false);
            this.dockPanel1.ResumeLayout(false);
            this.controlContainer1.ResumeLayout(false);
            this.controlContainer1.PerformLayout();
            this.dockExpressionHelper.ResumeLayout(false);
            this.controlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkAddSpace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listImportFields)).EndInit();
            this.navBarGroupControlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboStaticText.Properties)).EndInit();
            this.navBarGroupControlContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboDynamicText.Properties)).EndInit();
            this.dockExpressionResults.ResumeLayout(false);
            this.controlContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoExpressionResults.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
