namespace Valrovio.VisualFramework.Forms {
    partial class frmDiagnostics {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageDiagnostics;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDiagnostics;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl clientPanel;
        private DevExpress.XtraBars.BarButtonItem barSubmit;
        private DevExpress.XtraBars.BarStaticItem barStatus;
        private DevExpress.XtraBars.BarButtonItem barRunDiagnostics;
        private DevExpress.XtraEditors.MemoEdit memoDiagnostics;
        private DevExpress.XtraBars.BarStaticItem barLastStatus;
        private DevExpress.XtraBars.BarEditItem barEditItemPort;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditPort;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private DevExpress.XtraBars.BarButtonItem barButtonItemConnectToPort;
        private DevExpress.XtraBars.BarEditItem barEditItemServers;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxServers;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupFile;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSaveLog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DevExpress.XtraBars.BarButtonItem barClose;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupExit;
        private DevExpress.XtraBars.BarEditItem barEventViewerRows;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDiagnostics));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barSubmit = new DevExpress.XtraBars.BarButtonItem();
            this.barStatus = new DevExpress.XtraBars.BarStaticItem();
            this.barRunDiagnostics = new DevExpress.XtraBars.BarButtonItem();
            this.barLastStatus = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItemPort = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemButtonEditPort = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.barButtonItemConnectToPort = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemServers = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBoxServers = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barButtonItemSaveLog = new DevExpress.XtraBars.BarButtonItem();
            this.barClose = new DevExpress.XtraBars.BarButtonItem();
            this.barEventViewerRows = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.ribbonPageDiagnostics = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupFile = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupDiagnostics = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupExit = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.clientPanel = new DevExpress.XtraEditors.PanelControl();
            this.memoDiagnostics = new DevExpress.XtraEditors.MemoEdit();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxServers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).BeginInit();
            this.clientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoDiagnostics.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ApplicationIcon = global::Valrovio.VisualFramework.Properties.Resources.stethoscope;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubmit,
            this.barStatus,
            this.barRunDiagnostics,
            this.barLastStatus,
            this.barEditItemPort,
            this.barButtonItemConnectToPort,
            this.barEditItemServers,
            this.barButtonItemSaveLog,
            this.barClose,
            this.barEventViewerRows});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 12;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageDiagnostics});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEditPort,
            this.repositoryItemButtonEdit2,
            this.repositoryItemComboBoxServers,
            this.repositoryItemSpinEdit1});
            this.ribbon.SelectedPage = this.ribbonPageDiagnostics;
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.Size = new System.Drawing.Size(689, 118);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            this.ribbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barSubmit
            // 
            this.barSubmit.Caption = "Submit...";
            this.barSubmit.Id = 0;
            this.barSubmit.LargeGlyph = global::Valrovio.VisualFramework.Properties.Resources.remotecontrol_preferences;
            this.barSubmit.Name = "barSubmit";
            toolTipTitleItem1.Text = "Submit Log Data To Valrovio";
            toolTipItem1.LeftIndent = 6;
            toolTipTitleItem2.LeftIndent = 6;
            toolTipTitleItem2.Text = "This information will be used for Technical Support purposes only.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipSeparatorItem1);
            superToolTip1.Items.Add(toolTipTitleItem2);
            this.barSubmit.SuperTip = superToolTip1;
            this.barSubmit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubmit_ItemClick);
            // 
            // barStatus
            // 
            this.barStatus.Caption = "Ready";
            this.barStatus.Glyph = global::Valrovio.VisualFramework.Properties.Resources.bullet_ball_glass_green;
            this.barStatus.Id = 1;
            this.barStatus.Name = "barStatus";
            this.barStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barRunDiagnostics
            // 
            this.barRunDiagnostics.Caption = "Run...";
            this.barRunDiagnostics.Id = 2;
            this.barRunDiagnostics.LargeGlyph = global::Valrovio.VisualFramework.Properties.Resources.console_run;
            this.barRunDiagnostics.Name = "barRunDiagnostics";
            this.barRunDiagnostics.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barRunDiagnostics_ItemClick);
            // 
            // barLastStatus
            // 
            this.barLastStatus.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barLastStatus.Id = 3;
            this.barLastStatus.Name = "barLastStatus";
            this.barLastStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barEditItemPort
            // 
            this.barEditItemPort.Caption = "Server Port:  ";
            this.barEditItemPort.Edit = this.repositoryItemButtonEditPort;
            this.barEditItemPort.Id = 5;
            this.barEditItemPort.Name = "barEditItemPort";
            this.barEditItemPort.Width = 110;
            // 
            // repositoryItemButtonEditPort
            // 
            this.repositoryItemButtonEditPort.AutoHeight = false;
            this.repositoryItemButtonEditPort.Mask.BeepOnError = true;
            this.repositoryItemButtonEditPort.Mask.EditMask = "\\d+";
            this.repositoryItemButtonEditPort.Mask.IgnoreMaskBlank = false;
            this.repositoryItemButtonEditPort.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.repositoryItemButtonEditPort.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemButtonEditPort.Name = "repositoryItemButtonEditPort";
            this.repositoryItemButtonEditPort.NullValuePrompt = "Enter Port";
            // 
            // barButtonItemConnectToPort
            // 
            this.barButtonItemConnectToPort.Caption = "Connect To Port";
            this.barButtonItemConnectToPort.Id = 7;
            this.barButtonItemConnectToPort.LargeGlyph = global::Valrovio.VisualFramework.Properties.Resources.data_connection;
            this.barButtonItemConnectToPort.Name = "barButtonItemConnectToPort";
            this.barButtonItemConnectToPort.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemConnectToPort_ItemClick);
            // 
            // barEditItemServers
            // 
            this.barEditItemServers.Caption = "Server Name:";
            this.barEditItemServers.Edit = this.repositoryItemComboBoxServers;
            this.barEditItemServers.Id = 8;
            this.barEditItemServers.Name = "barEditItemServers";
            this.barEditItemServers.Width = 110;
            this.barEditItemServers.ItemPress += new DevExpress.XtraBars.ItemClickEventHandler(this.barEditItemServers_ItemPress);
            // 
            // repositoryItemComboBoxServers
            // 
            this.repositoryItemComboBoxServers.AutoHeight = false;
            this.repositoryItemComboBoxServers.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Left, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "Resolve Host To IP", null, null, true)});
            this.repositoryItemComboBoxServers.Name = "repositoryItemComboBoxServers";
            this.repositoryItemComboBoxServers.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemComboBoxServers_ButtonPressed);
            // 
            // barButtonItemSaveLog
            // 
            this.barButtonItemSaveLog.Caption = "Save Diagnostics Data...";
            this.barButtonItemSaveLog.Id = 9;
            this.barButtonItemSaveLog.LargeGlyph = global::Valrovio.VisualFramework.Properties.Resources.disk_blue1;
            this.barButtonItemSaveLog.Name = "barButtonItemSaveLog";
            toolTipTitleItem3.Text = "Save Diagnostics Data to a File";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Saves information useful in diagnosing errors and connection problems if they should occur.";
            superToolTip2.Items.Add(toolTipTitleItem3);
            superToolTip2.Items.Add(toolTipItem2);
            this.barButtonItemSaveLog.SuperTip = superToolTip2;
            this.barButtonItemSaveLog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSaveLog_ItemClick);
            // 
            // barClose
            // 
            this.barClose.Caption = "Close";
            this.barClose.Id = 10;
            this.barClose.LargeGlyph = global::Valrovio.VisualFramework.Properties.Resources.door;
            this.barClose.Name = "barClose";
            this.barClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barClose_ItemClick);
            // 
            // barEventViewerRows
            // 
            this.barEventViewerRows.Caption = "Event Rows to Dump";
            this.barEventViewerRows.Edit = this.repositoryItemSpinEdit1;
            this.barEventViewerRows.EditValue = "500";
            this.barEventViewerRows.Id = 11;
            this.barEventViewerRows.Name = "barEventViewerRows";
            toolTipTitleItem4.Text = "The number of rows that are dumped to the diagnostics log once the diagnostics have been run.";
            toolTipTitleItem5.LeftIndent = 6;
            toolTipTitleItem5.Text = "Setting to '0' will disable the limit and dump all event viewer rows.";
            superToolTip3.Items.Add(toolTipTitleItem4);
            superToolTip3.Items.Add(toolTipTitleItem5);
            this.barEventViewerRows.SuperTip = superToolTip3;
            this.barEventViewerRows.Width = 70;
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.IsFloatValue = false;
            this.repositoryItemSpinEdit1.Mask.EditMask = "N00";
            this.repositoryItemSpinEdit1.MaxValue = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // ribbonPageDiagnostics
            // 
            this.ribbonPageDiagnostics.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupFile,
            this.ribbonPageGroupDiagnostics,
            this.ribbonPageGroup1,
            this.ribbonPageGroupExit});
            this.ribbonPageDiagnostics.Name = "ribbonPageDiagnostics";
            this.ribbonPageDiagnostics.Text = "Diagnostics";
            // 
            // ribbonPageGroupFile
            // 
            this.ribbonPageGroupFile.AllowMinimize = false;
            this.ribbonPageGroupFile.AllowTextClipping = false;
            this.ribbonPageGroupFile.ItemLinks.Add(this.barButtonItemSaveLog);
            this.ribbonPageGroupFile.Name = "ribbonPageGroupFile";
            this.ribbonPageGroupFile.ShowCaptionButton = false;
            this.ribbonPageGroupFile.Text = "File";
            // 
            // ribbonPageGroupDiagnostics
            // 
            this.ribbonPageGroupDiagnostics.AllowTextClipping = false;
            this.ribbonPageGroupDiagnostics.ItemLinks.Add(this.barSubmit);
            this.ribbonPageGroupDiagnostics.ItemLinks.Add(this.barRunDiagnostics);
            this.ribbonPageGroupDiagnostics.ItemLinks.Add(this.barEventViewerRows, true);
            this.ribbonPageGroupDiagnostics.Name = "ribbonPageGroupDiagnostics";
            this.ribbonPageGroupDiagnostics.ShowCaptionButton = false;
            this.ribbonPageGroupDiagnostics.Text = "Diagnostics";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowMinimize = false;
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barEditItemServers);
            this.ribbonPageGroup1.ItemLinks.Add(this.barEditItemPort);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemConnectToPort, true);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.ShowCaptionButton = false;
            this.ribbonPageGroup1.Text = "Remote Server";
            // 
            // ribbonPageGroupExit
            // 
            this.ribbonPageGroupExit.AllowMinimize = false;
            this.ribbonPageGroupExit.AllowTextClipping = false;
            this.ribbonPageGroupExit.ItemLinks.Add(this.barClose);
            this.ribbonPageGroupExit.Name = "ribbonPageGroupExit";
            this.ribbonPageGroupExit.ShowCaptionButton = false;
            this.ribbonPageGroupExit.Text = "Close";
            // 
            // repositoryItemButtonEdit2
            // 
            this.repositoryItemButtonEdit2.AutoHeight = false;
            this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.barStatus);
            this.ribbonStatusBar.ItemLinks.Add(this.barLastStatus);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 450);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(689, 23);
            // 
            // clientPanel
            // 
            this.clientPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.clientPanel.Controls.Add(this.memoDiagnostics);
            this.clientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clientPanel.Location = new System.Drawing.Point(0, 118);
            this.clientPanel.Name = "clientPanel";
            this.clientPanel.Size = new System.Drawing.Size(689, 332);
            this.clientPanel.TabIndex = 2;
            // 
            // memoDiagnostics
            // 
            this.memoDiagnostics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoDiagnostics.Location = new System.Drawing.Point(0, 0);
            this.memoDiagnostics.MenuManager = this.ribbon;
            this.memoDiagnostics.Name = "memoDiagnostics";
            this.memoDiagnostics.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 9F);
            this.memoDiagnostics.Properties.Appearance.Options.UseFont = true;
            this.memoDiagnostics.Size = new System.Drawing.Size(689, 332);
            this.memoDiagnostics.TabIndex = 0;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "txt";
            this.saveFileDialog1.Filter = "Text File|*.txt";
            this.saveFileDialog1.Title = "Save Diagnostics File...";
            // 
            // frmDiagnostics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(689, 473);
            this.Controls.Add(this.clientPanel);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDiagnostics";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Diagnostics";
            this.Load += new System.EventHandler(this.frmDiagnostics_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxServers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).EndInit();
            this.clientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoDiagnostics.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
