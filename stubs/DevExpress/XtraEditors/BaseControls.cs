// Stands in for the DevExpress.XtraEditors form, message box, label, button, group and checked list (DevExpress WinForms suite).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using ListItem = DevExpress.XtraEditors.Controls.CheckedListBoxItem;
using DXItemCheckEventArgs = DevExpress.XtraEditors.Controls.ItemCheckEventArgs;
using DXItemCheckEventHandler = DevExpress.XtraEditors.Controls.ItemCheckEventHandler;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageLocation { Default, MiddleLeft, MiddleCenter, MiddleRight, TopCenter, BottomCenter }

    public class XtraForm : Form
    {
        public XtraForm() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// LookAndFeel is stored only and no skin is applied, so the form keeps standard WinForms
        /// colours apart from what Appearance sets.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public static class XtraMessageBox
    {
        /// <summary>
        /// Each overload hands the call to the WinForms MessageBox, so the dialog is the system
        /// one, not the skinned box DevExpress shows.
        /// </summary>
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return MessageBox.Show(owner, text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        { return MessageBox.Show(owner, text, caption, buttons); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        { return MessageBox.Show(owner, text, caption, buttons, icon); }
    }

    /// <summary>A label in the suite's font; AutoSizeMode Vertical keeps the width and grows the height to the wrapped text.</summary>
    public class LabelControl : Label
    {
        LabelAutoSizeMode m_autoSizeMode;

        public LabelControl()
        {
            AutoSize = true;
            Font = AppearanceObject.DefaultFont;
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return m_autoSizeMode; }
            set { m_autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; FitHeight(); }
        }

        void FitHeight()
        {
            if (m_autoSizeMode == LabelAutoSizeMode.Vertical && Width > 0)
                Height = TextRenderer.MeasureText(Text, Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak).Height + Padding.Vertical;
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitHeight(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitHeight(); }
        protected override void OnResize(EventArgs e) { base.OnResize(e); FitHeight(); }
    }

    public class SimpleButton : Button
    {
        ImageLocation m_imageLocation;
        SuperToolTip m_superTip;

        public SimpleButton() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public SuperToolTip SuperTip { get { return m_superTip; } set { m_superTip = value; ToolTipController.DefaultController.SetSuperTip(this, value); } }
        public ImageLocation ImageLocation
        {
            get { return m_imageLocation; }
            set
            {
                m_imageLocation = value;
                // TopCenter and BottomCenter fall to the last branches and put the image left of
                // the text. DevExpress instead places the image above or below the text.
                ImageAlign = value == ImageLocation.MiddleRight ? ContentAlignment.MiddleRight : value == ImageLocation.MiddleCenter
                    ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
                TextImageRelation = value == ImageLocation.MiddleRight ? TextImageRelation.TextBeforeImage : TextImageRelation.ImageBeforeText;
            }
        }
    }

    /// <summary>A panel with a caption bar; Appearance.Font/ForeColor style the caption only, as in the suite.</summary>
    public class GroupControl : Panel, ISupportInitialize
    {
        public GroupControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            Appearance.Changed += (s, e) => { if (!Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor; Invalidate(); };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }
        int CaptionHeight { get { return (Appearance.Font ?? Font).Height + 6; } }
        public override Rectangle DisplayRectangle
        {
            get { Rectangle r = base.DisplayRectangle; r.Y += CaptionHeight; r.Height -= CaptionHeight; return r; }
        }
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, 0, 0, Width, CaptionHeight);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, CaptionHeight, Width, CaptionHeight);
            TextRenderer.DrawText(e.Graphics, Text, Appearance.Font ?? Font, new Rectangle(6, 0, Width - 12, CaptionHeight),
                Appearance.ForeColor.IsEmpty ? ForeColor : Appearance.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>The row type that the checked list creates; also reachable as XtraEditors.CheckedListBoxItem.</summary>
    public class CheckedListBoxItem : ListItem
    {
        public CheckedListBoxItem(object value) : base(value) { }
    }

    public class CheckedListBoxItemCollection : ItemCollection<ListItem>
    {
        /// <summary>Adds a row for the value (or the given CheckedListBoxItem).</summary>
        public void Add(object value)
        {
            base.Add(value as ListItem ?? new CheckedListBoxItem(value));
        }
    }

    /// <summary>A list of check boxes over a WinForms CheckedListBox; a user's check raises ItemChecking (cancelable) then ItemCheck.</summary>
    public class CheckedListBoxControl : Control, ISupportInitialize
    {
        readonly CheckedListBox m_list = new CheckedListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        bool m_sync;

        public CheckedListBoxControl()
        {
            Controls.Add(m_list);
            Items.Changed += (s, e) => Reload();
            m_list.ItemCheck += ListItemCheck;
        }

        public event ItemCheckingEventHandler ItemChecking;
        public event DXItemCheckEventHandler ItemCheck;
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public bool CheckOnClick { get { return m_list.CheckOnClick; } set { m_list.CheckOnClick = value; } }
        public int SelectedIndex { get { return m_list.SelectedIndex; } set { m_list.SelectedIndex = value; } }
        /// <summary>The values of the checked rows.</summary>
        public IList<object> CheckedItems { get { return Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value).ToList(); } }
        public void BeginInit() { }
        public void EndInit() { }

        void Reload()
        {
            m_sync = true;
            m_list.Items.Clear();
            foreach (ListItem item in Items)
            {
                item.Changed -= ItemChanged;
                item.Changed += ItemChanged;
                m_list.Items.Add(item, item.CheckState);
            }
            m_sync = false;
        }

        void ItemChanged(object sender, EventArgs e)
        {
            int index = Items.IndexOf((ListItem)sender);
            if (index < 0) return;
            m_sync = true;
            m_list.SetItemCheckState(index, Items[index].CheckState);
            m_sync = false;
        }

        void ListItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            if (m_sync) return;
            ItemCheckingEventArgs args = new ItemCheckingEventArgs(e.Index, e.NewValue, e.CurrentValue);
            if (ItemChecking != null) ItemChecking(this, args);
            e.NewValue = args.Cancel ? e.CurrentValue : args.NewValue;
            if (args.Cancel) return;
            Items[e.Index].SetState(e.NewValue);
            if (ItemCheck != null) ItemCheck(this, new DXItemCheckEventArgs(e.Index, e.NewValue));
        }
    }
}
