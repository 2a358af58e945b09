/*
 * A lookup editor that lists Windows time zones. When it loads outside design mode, it first sets
 * up two columns and the display and value members, and then binds its data source to the time
 * zone list from TimeZoneHelper. The text box shows a zone's DisplayName, while the edit value
 * holds its StandardName.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Valrovio.Framework.Helper.DateTimeHelper;

namespace Valrovio.VisualFramework.Controls
{
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(TimeZoneLookupEdit))]
    public class TimeZoneLookupEdit : LookUpEdit
    {
        public TimeZoneLookupEdit()
        {
            InitializeComponent();
        }

        protected override void OnLoaded()
        {
            // Setup is skipped in the designer, so no columns or data appear at design time.
            // Columns are defined before the data source is bound.
            if (!IsDesignMode)
            {
                InitializeTimeZoneLookupEdit();
                PopulateTimeZone();
            }
        }

        [Browsable(false)]
        private void InitializeTimeZoneLookupEdit()
        {
            this.Properties.AutoHeight = false;
            this.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo("DisplayName", 200, "TimeZone"),
                new LookUpColumnInfo("StandardName", 150, "Standard Name")});

            this.Properties.NullText = "Choose a timezone...";
            this.Properties.PopupWidth = 700;
            this.Properties.DisplayMember = "DisplayName";
            // EditValue therefore holds the selected zone's standard name, not the text the user
            // sees. Code that reads or sets the value must use that string.
            this.Properties.ValueMember = "StandardName";
        }

        private void PopulateTimeZone()
        {
            // Fills the helper's list first, so the TimeZones collection is populated when it is
            // bound as the data source.
            TimeZoneHelper.WindowsTimeZones.InitializeHardCodedListCached();
            this.Properties.DataSource = TimeZoneHelper.WindowsTimeZones.TimeZones;
        }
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
