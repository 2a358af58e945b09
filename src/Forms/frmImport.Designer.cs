namespace Valrovio.VisualFramework.Forms
{
    partial class frmImport
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl clientPanel;
        private DevExpress.XtraGrid.GridControl gridControlImportPreview;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewImportPreview;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dockPreview;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraVerticalGrid.VGridControl vGridControlTargetTable;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxLocalFields;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow1;
        private DevExpress.XtraBars.BarButtonItem barProcess;
        private DevExpress.XtraBars.Docking.DockPanel panelBottom;
        private DevExpress.XtraBars.Docking.DockPanel dockErrors;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
        private DevExpress.XtraGrid.GridControl gridControlErrors;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewErrors;
        private DevExpress.XtraBars.BarButtonItem barImportFile;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxTables;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarEditItem barImportTextQualifier;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxImportTextQualifier;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.BarEditItem barDelimeter;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxImportDelimeter;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarStaticItem barStatus;
        private DevExpress.XtraBars.Docking.DockPanel dockImportFileErrors;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer2;
        private DevExpress.XtraGrid.GridControl gridImportFileErrors;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewImportFileErrors;
        private DevExpress.XtraBars.BarEditItem barLineStart;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraBars.BarButtonItem barApplyParameters;
        private DevExpress.XtraBars.BarCheckItem barFirstLineHeader;
        private DevExpress.XtraBars.BarCheckItem barIgnoreEmptyLines;
        private DevExpress.XtraBars.BarListItem barImportTables;
        private DevExpress.XtraBars.Docking.DockPanel dockImportFile;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer3;
        private DevExpress.XtraEditors.MemoEdit memoImportFile;
        private DevExpress.XtraBars.BarCheckItem barTestPass;
        private DevExpress.XtraBars.BarCheckItem barContinueOnError;
        private DevExpress.XtraBars.BarButtonItem barPerformTestPass;
        private DevExpress.XtraBars.BarEditItem barImportProgress;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        private DevExpress.XtraBars.BarButtonItem barHelp;
        private DevExpress.XtraBars.BarButtonItem barExit;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup7;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup8;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup9;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem2 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem3 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImport));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barProcess = new DevExpress.XtraBars.BarButtonItem();
            this.barImportFile = new DevExpress.XtraBars.BarButtonItem();
            this.barImportTextQualifier = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBoxImportTextQualifier = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barDelimeter = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBoxImportDelimeter = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barStatus = new DevExpress.XtraBars.BarStaticItem();
            this.barLineStart = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.barApplyParameters = new DevExpress.XtraBars.BarButtonItem();
            this.barFirstLineHeader = new DevExpress.XtraBars.BarCheckItem();
            this.barIgnoreEmptyLines = new DevExpress.XtraBars.BarCheckItem();
            this.barImportTables = new DevExpress.XtraBars.BarListItem();
            this.barTestPass = new DevExpress.XtraBars.BarCheckItem();
            this.barContinueOnError = new DevExpress.XtraBars.BarCheckItem();
            this.barPerformTestPass = new DevExpress.XtraBars.BarButtonItem();
            this.barImportProgress = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.barHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barExit = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup7 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup8 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup9 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemComboBoxTables = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.clientPanel = new DevExpress.XtraEditors.PanelControl();
            this.vGridControlTargetTable = new DevExpress.XtraVerticalGrid.VGridControl();
            this.repositoryItemComboBoxLocalFields = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridControlImportPreview = new DevExpress.XtraGrid.GridControl();
            this.gridViewImportPreview = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.panelBottom = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockImportFile = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer3 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.memoImportFile = new DevExpress.XtraEditors.MemoEdit();
            this.dockPreview = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockImportFileErrors = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.gridImportFileErrors = new DevExpress.XtraGrid.GridControl();
            this.gridViewImportFileErrors = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.dockErrors = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.gridControlErrors = new DevExpress.XtraGrid.GridControl();
            this.gridViewErrors = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.editorRow1 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxImportTextQualifier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxImportDelimeter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxTables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).BeginInit();
            this.clientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControlTargetTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxLocalFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlImportPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewImportPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.dockImportFile.SuspendLayout();
            this.controlContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoImportFile.Properties)).BeginInit();
            this.dockPreview.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.dockImportFileErrors.SuspendLayout();
            this.controlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridImportFileErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewImportFileErrors)).BeginInit();
            this.dockErrors.SuspendLayout();
            this.controlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewErrors)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ApplicationCaption = "Import To Database";
            this.ribbon.ApplicationIcon = global::Valrovio.VisualFramework.Properties.Resources.DatabaseImport24;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barProcess,
            this.barImportFile,
            this.barImportTextQualifier,
            this.barDelimeter,
            this.barStatus,
            this.barLineStart,
            this.barApplyParameters,
            this.barFirstLineHeader,
            this.barIgnoreEmptyLines,
            this.barImportTables,
            this.barTestPass,
            this.barContinueOnError,
            this.barPerformTestPass,
            this.barImportProgress,
            this.barHelp,
            this.barExit});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 21;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1,
            this.ribbonPage2});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemComboBoxTables,
            this.repositoryItemComboBoxImportTextQualifier,
            this.repositoryItemComboBoxImportDelimeter,
            this.repositoryItemComboBox1,
            this.repositoryItemSpinEdit1,
            this.repositoryItemProgressBar1});
            this.ribbon.SelectedPage = this.ribbonPage1;
            this.ribbon.Size = new System.Drawing.Size(792, 143);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.Toolbar.ItemLinks.Add(this.barImportFile);
            this.ribbon.Toolbar.ItemLinks.Add(this.barHelp);
            this.ribbon.Toolbar.ItemLinks.Add(this.barExit);
            // 
            // barProcess
            // 
            this.barProcess.Caption = "Import to database";
            this.barProcess.Enabled = false;
            this.barProcess.Id = 0;
            this.barProcess.LargeGlyph = global::Valrovio.VisualFramework.Properties.Resources.DatabaseImport32;
            this.barProcess.Name = "barProcess";
            toolTipTitleItem1.Appearance.Options.UseImage = true;
            toolTipTitleItem1.Text = "Import external data into the application";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "To import data into the applicaiton you must first choose the appropriate file to import along with the column mapping fields needed to transfer the information correclty.";
            toolTipTitleItem2.LeftIndent = 6;
            toolTipTitleItem2.Text = "Performing a 'Test Pass' prior to importing is highly recommended.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipSeparatorItem1);
            superToolTip1.Items.Add(toolTipTitleItem2);
            this.barProcess.SuperTip = superToolTip1;
            this.barProcess.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barProcess_ItemClick);
            // 
            // barImportFile
            // 
            this.barImportFile.Caption = "Open File...";
            this.barImportFile.Description = "Open File to Import";
            this.barImportFile.Glyph = global::Valrovio.VisualFramework.Properties.Resources.folder;
            this.barImportFile.Id = 3;
            this.barImportFile.LargeGlyph = global::Valrovio.VisualFramework.Properties.Resources.folder;
            this.barImportFile.Name = "barImportFile";
            toolTipTitleItem3.Appearance.Options.UseImage = true;
            toolTipTitleItem3.Text = "Open File to Import";
            toolTipItem2.LeftIndent = 6;
            toolTipTitleItem4.LeftIndent = 6;
            toolTipTitleItem4.Text = "File formats include Comma Seperated (*.csv), Tab Delimited (*.tab), or Delimited text file (*.txt)";
            superToolTip2.Items.Add(toolTipTitleItem3);
            superToolTip2.Items.Add(toolTipItem2);
            superToolTip2.Items.Add(toolTipSeparatorItem2);
            superToolTip2.Items.Add(toolTipTitleItem4);
            this.barImportFile.SuperTip = superToolTip2;
            this.barImportFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barImportFile_ItemClick);
            // 
            // barImportTextQualifier
            // 
            this.barImportTextQualifier.Caption = "Text Qualifier    ";
            this.barImportTextQualifier.Edit = this.repositoryItemComboBoxImportTextQualifier;
            this.barImportTextQualifier.EditValue = "\"";
            this.barImportTextQualifier.Enabled = false;
            this.barImportTextQualifier.Id = 5;
            this.barImportTextQualifier.Name = "barImportTextQualifier";
            // 
            // repositoryItemComboBoxImportTextQualifier
            // 
            this.repositoryItemComboBoxImportTextQualifier.AutoHeight = false;
            this.repositoryItemComboBoxImportTextQualifier.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxImportTextQualifier.Items.AddRange(new object[] {
            "\"",
            "'"});
            this.repositoryItemComboBoxImportTextQualifier.Name = "repositoryItemComboBoxImportTextQualifier";
            this.repositoryItemComboBoxImportTextQualifier.NullText = "{None}";
            // 
            // barDelimeter
            // 
            this.barDelimeter.Caption = "Text Delimeter  ";
            this.barDelimeter.Edit = this.repositoryItemComboBoxImportDelimeter;
            this.barDelimeter.EditValue = ",";
            this.barDelimeter.Enabled = false;
            this.barDelimeter.Id = 6;
            this.barDelimeter.Name = "barDelimeter";
            // 
            // repositoryItemComboBoxImportDelimeter
            // 
            this.repositoryItemComboBoxImportDelimeter.AutoHeight = false;
            this.repositoryItemComboBoxImportDelimeter.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxImportDelimeter.Items.AddRange(new object[] {
            "{Tab}",
            ",",
            "|"});
            this.repositoryItemComboBoxImportDelimeter.Name = "repositoryItemComboBoxImportDelimeter";
            // 
            // barStatus
            // 
            this.barStatus.Caption = "Ready";
            this.barStatus.Id = 7;
            this.barStatus.Name = "barStatus";
            this.barStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barLineStart
            // 
            this.barLineStart.Caption = "Start From Line ";
            this.barLineStart.Edit = this.repositoryItemSpinEdit1;
            this.barLineStart.EditValue = 1;
            this.barLineStart.Enabled = false;
            this.barLineStart.Id = 8;
            this.barLineStart.Name = "barLineStart";
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // barApplyParameters
            // 
            this.barApplyParameters.Caption = "Apply Parameters";
            this.barApplyParameters.Enabled = false;
            this.barApplyParameters.Id = 9;
            this.barApplyParameters.Name = "barApplyParameters";
            this.barApplyParameters.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barApplyParameters_ItemClick);
            // 
            // barFirstLineHeader
            // 
            this.barFirstLineHeader.Caption = "First Line Is Header";
            this.barFirstLineHeader.Enabled = false;
            this.barFirstLineHeader.Glyph = global::Valrovio.VisualFramework.Properties.Resources.element_up;
            this.barFirstLineHeader.Id = 10;
            this.barFirstLineHeader.Name = "barFirstLineHeader";
            this.barFirstLineHeader.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barFirstLineHeader_CheckedChanged);
            // 
            // barIgnoreEmptyLines
            // 
            this.barIgnoreEmptyLines.Caption = "Ignore Empty Lines";
            this.barIgnoreEmptyLines.Checked = true;
            this.barIgnoreEmptyLines.Enabled = false;
            this.barIgnoreEmptyLines.Glyph = global::Valrovio.VisualFramework.Properties.Resources.text_code_line;
            this.barIgnoreEmptyLines.Id = 11;
            this.barIgnoreEmptyLines.Name = "barIgnoreEmptyLines";
            // 
            // barImportTables
            // 
            this.barImportTables.Caption = "Destination Table";
            this.barImportTables.Id = 12;
            this.barImportTables.LargeGlyph = global::Valrovio.VisualFramework.Properties.Resources.table;
            this.barImportTables.Name = "barImportTables";
            this.barImportTables.ListItemClick += new DevExpress.XtraBars.ListItemClickEventHandler(this.barImportTables_ListItemClick);
            // 
            // barTestPass
            // 
            this.barTestPass.Caption = "Perform Test Pass";
            this.barTestPass.Checked = true;
            this.barTestPass.Enabled = false;
            this.barTestPass.Id = 13;
            this.barTestPass.Name = "barTestPass";
            toolTipTitleItem5.Appearance.Options.UseImage = true;
            toolTipTitleItem5.Text = "Perform a test pass prior to actual import";
            toolTipTitleItem6.LeftIndent = 6;
            toolTipTitleItem6.Text = "It is highly recommended you perform a test pass prior to clicking 'Import to database' as it will help  in achieving an \"All or None\" import.";
            superToolTip3.Items.Add(toolTipTitleItem5);
            superToolTip3.Items.Add(toolTipSeparatorItem3);
            superToolTip3.Items.Add(toolTipTitleItem6);
            this.barTestPass.SuperTip = superToolTip3;
            this.barTestPass.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barTestPass_CheckedChanged);
            // 
            // barContinueOnError
            // 
            this.barContinueOnError.Caption = "Continue On Error";
            this.barContinueOnError.Checked = true;
            this.barContinueOnError.Enabled = false;
            this.barContinueOnError.Id = 14;
            this.barContinueOnError.Name = "barContinueOnError";
            // 
            // barPerformTestPass
            // 
            this.barPerformTestPass.Caption = "Perform Test Pass";
            this.barPerformTestPass.Enabled = false;
            this.barPerformTestPass.Id = 15;
            this.barPerformTestPass.LargeGlyph = global::Valrovio.VisualFramework.Properties.Resources.DatabaseCheck32;
            this.barPerformTestPass.Name = "barPerformTestPass";
            this.barPerformTestPass.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barPerformTestPass_ItemClick);
            // 
            // barImportProgress
            // 
            this.barImportProgress.Edit = this.repositoryItemProgressBar1;
            this.barImportProgress.EditHeight = 10;
            this.barImportProgress.EditValue = "0";
            this.barImportProgress.Id = 16;
            this.barImportProgress.Name = "barImportProgress";
            this.barImportProgress.Width = 100;
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            this.repositoryItemProgressBar1.ShowTitle = true;
            // 
            // barHelp
            // 
            this.barHelp.Caption = "Help";
            this.barHelp.Glyph = global::Valrovio.VisualFramework.Properties.Resources.help21;
            this.barHelp.Id = 19;
            this.barHelp.Name = "barHelp";
            this.barHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barHelp_ItemClick);
            // 
            // barExit
            // 
            this.barExit.Caption = "Close";
            this.barExit.Glyph = global::Valrovio.VisualFramework.Properties.Resources.door1;
            this.barExit.Id = 20;
            this.barExit.Name = "barExit";
            this.barExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barExit_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup2,
            this.ribbonPageGroup5,
            this.ribbonPageGroup3,
            this.ribbonPageGroup1,
            this.ribbonPageGroup6,
            this.ribbonPageGroup7});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Import";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barImportFile);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Source";
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.ItemLinks.Add(this.barFirstLineHeader);
            this.ribbonPageGroup5.ItemLinks.Add(this.barIgnoreEmptyLines);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            this.ribbonPageGroup5.Text = "Row Settings";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barImportTables);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Destination";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barPerformTestPass);
            this.ribbonPageGroup1.ItemLinks.Add(this.barProcess, true);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Perform Import";
            // 
            // ribbonPageGroup6
            // 
            this.ribbonPageGroup6.ItemLinks.Add(this.barHelp);
            this.ribbonPageGroup6.Name = "ribbonPageGroup6";
            this.ribbonPageGroup6.Text = "Help";
            // 
            // ribbonPageGroup7
            // 
            this.ribbonPageGroup7.ItemLinks.Add(this.barExit);
            this.ribbonPageGroup7.Name = "ribbonPageGroup7";
            this.ribbonPageGroup7.Text = "Close";
            // 
            // ribbonPage2
            // 
            this.ribbonPage2.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup4,
            this.ribbonPageGroup8,
            this.ribbonPageGroup9});
            this.ribbonPage2.Name = "ribbonPage2";
            this.ribbonPage2.Text = "Advanced";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.barDelimeter, true);
            this.ribbonPageGroup4.ItemLinks.Add(this.barImportTextQualifier);
            this.ribbonPageGroup4.ItemLinks.Add(this.barLineStart);
            this.ribbonPageGroup4.ItemLinks.Add(this.barApplyParameters, true);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "Import File Settings";
            // 
            // ribbonPageGroup8
            // 
            this.ribbonPageGroup8.ItemLinks.Add(this.barHelp);
            this.ribbonPageGroup8.Name = "ribbonPageGroup8";
            this.ribbonPageGroup8.Text = "Help";
            // 
            // ribbonPageGroup9
            // 
            this.ribbonPageGroup9.ItemLinks.Add(this.barExit);
            this.ribbonPageGroup9.Name = "ribbonPageGroup9";
            this.ribbonPageGroup9.Text = "Exit";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemComboBoxTables
            // 
            this.repositoryItemComboBoxTables.AutoHeight = false;
            this.repositoryItemComboBoxTables.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxTables.Name = "repositoryItemComboBoxTables";
            this.repositoryItemComboBoxTables.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.barStatus);
            this.ribbonStatusBar.ItemLinks.Add(this.barImportProgress);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 574);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(792, 25);
            // 
            // clientPanel
            // 
            this.clientPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.clientPanel.Controls.Add(this.vGridControlTargetTable);
            this.clientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clientPanel.Location = new System.Drawing.Point(0, 143);
            this.clientPanel.Name = "clientPanel";
            this.clientPanel.Size = new System.Drawing.Size(792, 231);
            this.clientPanel.TabIndex = 2;
            // 
            // vGridControlTargetTable
            // 
            this.vGridControlTargetTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vGridControlTargetTable.Location = new System.Drawing.Point(2, 0);
            this.vGridControlTargetTable.Name = "vGridControlTargetTable";
            this.vGridControlTargetTable.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBoxLocalFields});
            this.vGridControlTargetTable.Size = new System.Drawing.Size(790, 225);
            this.vGridControlTargetTable.TabIndex = 0;
            // 
            // repositoryItemComboBoxLocalFields
            // 
            this.repositoryItemComboBoxLocalFields.AutoHeight = false;
            this.repositoryItemComboBoxLocalFields.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxLocalFields.Name = "repositoryItemComboBoxLocalFields";
            // 
            // gridControlImportPreview
            // 
            this.gridControlImportPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlImportPreview.Location = new System.Drawing.Point(0, 0);
            this.gridControlImportPreview.MainView = this.gridViewImportPreview;
            this.gridControlImportPreview.Name = "gridControlImportPreview";
            this.gridControlImportPreview.Size = new System.Drawing.Size(786, 150);
            this.gridControlImportPreview.TabIndex = 0;
            this.gridControlImportPreview.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewImportPreview});
            // 
            // gridViewImportPreview
            // 
            this.gridViewImportPreview.GridControl = this.gridControlImportPreview;
            this.gridViewImportPreview.IndicatorWidth = 60;
            this.gridViewImportPreview.Name = "gridViewImportPreview";
            this.gridViewImportPreview.OptionsView.ColumnAutoWidth = false;
            this.gridViewImportPreview.OptionsView.ShowGroupPanel = false;
            this.gridViewImportPreview.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridViewImportPreview_CustomDrawRowIndicator);
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.panelBottom});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // panelBottom
            // 
            this.panelBottom.ActiveChild = this.dockImportFile;
            this.panelBottom.Controls.Add(this.dockImportFile);
            this.panelBottom.Controls.Add(this.dockPreview);
            this.panelBottom.Controls.Add(this.dockImportFileErrors);
            this.panelBottom.Controls.Add(this.dockErrors);
            this.panelBottom.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.panelBottom.FloatVertical = true;
            this.panelBottom.ID = new System.Guid("b44adad6-cc41-42e0-bed5-a2b36c720391");
            this.panelBottom.Location = new System.Drawing.Point(0, 374);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.OriginalSize = new System.Drawing.Size(200, 200);
            this.panelBottom.Size = new System.Drawing.Size(792, 200);
            this.panelBottom.Tabbed = true;
            this.panelBottom.Text = "Import Data Panel";
            this.panelBottom.Click += new System.EventHandler(this.panelBottom_Click);
            // 
            // dockImportFile
            // 
            this.dockImportFile.Controls.Add(this.controlContainer3);
            this.dockImportFile.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockImportFile.ID = new System.Guid("839f16f7-cf5c-4c80-8ab3-5f3d1ce6105a");
            this.dockImportFile.Location = new System.Drawing.Point(3, 25);
            this.dockImportFile.Name = "dockImportFile";
            this.dockImportFile.OriginalSize = new System.Drawing.Size(786, 148);
            this.dockImportFile.Size = new System.Drawing.Size(786, 150);
            this.dockImportFile.Text = "Import File";
            // 
            // controlContainer3
            // 
            this.controlContainer3.Controls.Add(this.memoImportFile);
            this.controlContainer3.Location = new System.Drawing.Point(0, 0);
            this.controlContainer3.Name = "controlContainer3";
            this.controlContainer3.Size = new System.Drawing.Size(786, 150);
            this.controlContainer3.TabIndex = 0;
            // 
            // memoImportFile
            // 
            this.memoImportFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoImportFile.Location = new System.Drawing.Point(0, 0);
            this.memoImportFile.Name = "memoImportFile";
            this.memoImportFile.Properties.ReadOnly = true;
            this.memoImportFile.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.memoImportFile.Properties.WordWrap = false;
            this.memoImportFile.Size = new System.Drawing.Size(786, 150);
            this.memoImportFile.TabIndex = 0;
            // 
            // dockPreview
            // 
            this.dockPreview.Controls.Add(this.dockPanel1_Container);
            this.dockPreview.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPreview.ID = new System.Guid("8a448211-6078-421b-aec6-addbc2c48a56");
            this.dockPreview.Location = new System.Drawing.Point(3, 25);
            this.dockPreview.Name = "dockPreview";
            this.dockPreview.OriginalSize = new System.Drawing.Size(786, 148);
            this.dockPreview.Size = new System.Drawing.Size(786, 150);
            this.dockPreview.TabText = "Import Preview";
            this.dockPreview.Text = "Import File Preview";
            this.dockPreview.Click += new System.EventHandler(this.dockPreview_Click);
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.gridControlImportPreview);
            this.dockPanel1_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(786, 150);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // dockImportFileErrors
            // 
            this.dockImportFileErrors.Controls.Add(this.controlContainer2);
            this.dockImportFileErrors.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockImportFileErrors.ID = new System.Guid("c632054d-e50b-44a9-9d1a-b6b76d2c95ab");
            this.dockImportFileErrors.Location = new System.Drawing.Point(3, 25);
            this.dockImportFileErrors.Name = "dockImportFileErrors";
            this.dockImportFileErrors.OriginalSize = new System.Drawing.Size(786, 148);
            this.dockImportFileErrors.Size = new System.Drawing.Size(786, 150);
            this.dockImportFileErrors.Text = "Import File Errors";
            // 
            // controlContainer2
            // 
            this.controlContainer2.Controls.Add(this.gridImportFileErrors);
            this.controlContainer2.Location = new System.Drawing.Point(0, 0);
            this.controlContainer2.Name = "controlContainer2";
            this.controlContainer2.Size = new System.Drawing.Size(786, 150);
            this.controlContainer2.TabIndex = 0;
            // 
            // gridImportFileErrors
            // 
            this.gridImportFileErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridImportFileErrors.Location = new System.Drawing.Point(0, 0);
            this.gridImportFileErrors.MainView = this.gridViewImportFileErrors;
            this.gridImportFileErrors.Name = "gridImportFileErrors";
            this.gridImportFileErrors.Size = new System.Drawing.Size(786, 150);
            this.gridImportFileErrors.TabIndex = 7;
            this.gridImportFileErrors.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewImportFileErrors});
            // 
            // gridViewImportFileErrors
            // 
            this.gridViewImportFileErrors.GridControl = this.gridImportFileErrors;
            this.gridViewImportFileErrors.Name = "gridViewImportFileErrors";
            this.gridViewImportFileErrors.OptionsBehavior.Editable = false;
            this.gridViewImportFileErrors.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewImportFileErrors.OptionsView.ColumnAutoWidth = false;
            this.gridViewImportFileErrors.OptionsView.ShowGroupPanel = false;
            // 
            // dockErrors
            // 
            this.dockErrors.Controls.Add(this.controlContainer1);
            this.dockErrors.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockErrors.FloatVertical = true;
            this.dockErrors.Hint = "Import Errors (double-click to view offending import row)";
            this.dockErrors.ID = new System.Guid("a5ad35dd-7707-4bab-b36b-4d1ac6cf8d6f");
            this.dockErrors.Location = new System.Drawing.Point(3, 25);
            this.dockErrors.Name = "dockErrors";
            this.dockErrors.OriginalSize = new System.Drawing.Size(786, 148);
            this.dockErrors.Size = new System.Drawing.Size(786, 150);
            this.dockErrors.TabText = "Database Errors";
            this.dockErrors.Text = "Database Errors (double-click to view offending import row)";
            // 
            // controlContainer1
            // 
            this.controlContainer1.Controls.Add(this.gridControlErrors);
            this.controlContainer1.Location = new System.Drawing.Point(0, 0);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(786, 150);
            this.controlContainer1.TabIndex = 0;
            // 
            // gridControlErrors
            // 
            this.gridControlErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlErrors.Location = new System.Drawing.Point(0, 0);
            this.gridControlErrors.MainView = this.gridViewErrors;
            this.gridControlErrors.Name = "gridControlErrors";
            this.gridControlErrors.Size = new System.Drawing.Size(786, 150);
            this.gridControlErrors.TabIndex = 0;
            this.gridControlErrors.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewErrors});
            this.gridControlErrors.DoubleClick += new System.EventHandler(this.gridControlErrors_DoubleClick);
            // 
            // gridViewErrors
            // 
            this.gridViewErrors.GridControl = this.gridControlErrors;
            this.gridViewErrors.Name = "gridViewErrors";
            this.gridViewErrors.OptionsBehavior.Editable = false;
            this.gridViewErrors.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewErrors.OptionsView.ShowGroupPanel = false;
            // 
            // editorRow1
            // 
            this.editorRow1.Name = "editorRow1";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "All Delimited Text Files (*.txt;*.tab;*.csv)|*.txt;*.tab;*.csv|Comma Seperated Values files (*.csv)|*.csv;|Tab Seperated Values files (*.tab)|*.tab|Pipe Delimited Files (*.txt)|*.txt|All Files|*.*";
            // 
            // frmImport
            // 
            this.ClientSize = new System.Drawing.Size(792, 599);
            this.Controls.Add(this.clientPanel);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmImport";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Import To Database";
            this.Load += new System.EventHandler(this.frmImport_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmImport_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxImportTextQualifier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxImportDelimeter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxTables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).EndInit();
            this.clientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vGridControlTargetTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxLocalFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlImportPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewImportPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.dockImportFile.ResumeLayout(false);
            this.controlContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoImportFile.Properties)).EndInit();
            this.dockPreview.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.dockImportFileErrors.ResumeLayout(false);
            this.controlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridImportFileErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewImportFileErrors)).EndInit();
            this.dockErrors.ResumeLayout(false);
            this.controlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewErrors)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
