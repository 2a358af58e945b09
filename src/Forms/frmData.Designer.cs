namespace Valrovio.VisualFramework.Forms
{
    partial class frmData
    {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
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
            this.ribbonPageManage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupFile = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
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
            this.barEditItemFormat});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ribbonControl.MaxItemId = 13;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageManage,
            this.ribbonPageExport});
            this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemView,
            this.repositoryItemComboBoxQualifier,
            this.repositoryItemComboBoxFormat,
            this.repositoryItemLookUpEdit1});
            this.ribbonControl.Size = new System.Drawing.Size(852, 128);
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
            this.repositoryItemView.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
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
            this.repositoryItemComboBoxQualifier.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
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
            this.repositoryItemComboBoxFormat.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ribbonPageManage
            // 
            this.ribbonPageManage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupFile,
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
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 583);
            this.ribbonStatusBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbonControl;
            this.ribbonStatusBar.Size = new System.Drawing.Size(852, 27);
            // 
            // MainPanel
            // 
            this.MainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.MainPanel.Controls.Add(this.layoutControl1);
            this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPanel.Location = new System.Drawing.Point(0, 128);
            this.MainPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(852, 455);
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
            this.layoutControl1.Size = new System.Drawing.Size(852, 455);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panelGrid
            // 
            this.panelGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelGrid.Location = new System.Drawing.Point(10, 10);
            this.panelGrid.Margin = new System.Windows.Forms.Padding(0);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(832, 415);
            this.panelGrid.TabIndex = 0;
            this.panelGrid.Leave += new System.EventHandler(this.panelGrid_Leave);
            // 
            // panelVerticalGrid
            // 
            this.panelVerticalGrid.Location = new System.Drawing.Point(315, 9);
            this.panelVerticalGrid.Margin = new System.Windows.Forms.Padding(0);
            this.panelVerticalGrid.Name = "panelVerticalGrid";
            this.panelVerticalGrid.Size = new System.Drawing.Size(343, 308);
            this.panelVerticalGrid.TabIndex = 5;
            // 
            // dataNavigator
            // 
            this.dataNavigator.Location = new System.Drawing.Point(10, 425);
            this.dataNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataNavigator.Name = "dataNavigator";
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
            this.layoutControlGroup1.Size = new System.Drawing.Size(852, 455);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.dataNavigator;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 415);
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
            this.emptySpaceItem3.Location = new System.Drawing.Point(281, 415);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceItem3.Size = new System.Drawing.Size(551, 20);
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
            this.layoutControlItemGrid.Size = new System.Drawing.Size(832, 415);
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
            // frmData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 610);
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbonControl);
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmData";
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

        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.BarButtonItem barSave;
        private DevExpress.XtraBars.BarButtonItem barAddRecord;
        protected DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupFile;
        protected DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        protected DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageManage;
        private DevExpress.XtraBars.BarButtonItem barDeleteRecord;
        private DevExpress.XtraBars.BarEditItem barEditItemView;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemView;
        protected DevExpress.XtraEditors.PanelControl MainPanel;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.PanelControl panelVerticalGrid;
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
        private DevExpress.XtraBars.BarStaticItem barStatus;
        private DevExpress.XtraBars.BarButtonItem barExportToFile;
        private System.Windows.Forms.SaveFileDialog saveFileDialogCSV;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupExport;
        private DevExpress.XtraBars.BarEditItem barEditItemQualifier;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxQualifier;
        private DevExpress.XtraBars.BarEditItem barEditItemFormat;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxFormat;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageExport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
