// Stands in for the DevExpress.XtraBars bar items (DevExpress WinForms suite): buttons, check, static, list and editor
// items, their links in ribbon groups, toolbars and status bars, and the controls that show one link each.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemLinkAlignment { Default, Left, Right }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ListItemClickEventArgs : EventArgs
    {
        public ListItemClickEventArgs(BarItem item, int index) { Item = item; Index = index; }
        public BarItem Item { get; }
        public int Index { get; }
    }
    public delegate void ListItemClickEventHandler(object sender, ListItemClickEventArgs e);

    public class BarItem
    {
        string m_caption = "";
        bool m_enabled = true;
        Image m_glyph, m_largeGlyph;
        SuperToolTip m_superTip;
        internal event EventHandler Changed;
        public event ItemClickEventHandler ItemClick;
        public int Id { get; set; }
        public string Name { get; set; }
        public string Caption { get { return m_caption; } set { m_caption = value ?? ""; OnChanged(); } }
        public string Description { get; set; }
        public bool Enabled { get { return m_enabled; } set { m_enabled = value; OnChanged(); } }
        public Image Glyph { get { return m_glyph; } set { m_glyph = value; OnChanged(); } }
        public Image LargeGlyph { get { return m_largeGlyph; } set { m_largeGlyph = value; OnChanged(); } }
        public SuperToolTip SuperTip { get { return m_superTip; } set { m_superTip = value; OnChanged(); } }
        public RibbonItemStyles RibbonStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }

        /// <summary>Does what a user's click does (a check item toggles first), then raises ItemClick.</summary>
        public void PerformClick() { OnClick(); if (ItemClick != null) ItemClick(this, new ItemClickEventArgs(this)); }
        protected virtual void OnClick() { }
        protected void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    public class BarButtonItem : BarItem { }

    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
    }

    /// <summary>A toggle: a click flips Checked; every change of Checked raises CheckedChanged.</summary>
    public class BarCheckItem : BarItem
    {
        bool m_checked;
        public event ItemClickEventHandler CheckedChanged;
        public bool Checked
        {
            get { return m_checked; }
            set
            {
                if (m_checked == value) return;
                m_checked = value;
                OnChanged();
                if (CheckedChanged != null) CheckedChanged(this, new ItemClickEventArgs(this));
            }
        }
        protected override void OnClick() { Checked = !Checked; }
    }

    /// <summary>A drop-down list of strings; choosing one sets ItemIndex and raises ListItemClick.</summary>
    public class BarListItem : BarItem
    {
        public ItemCollection<string> Strings { get; } = new ItemCollection<string>();
        public int ItemIndex { get; set; } = -1;
        public event ListItemClickEventHandler ListItemClick;

        /// <summary>Does what a user's choice of Strings[index] does.</summary>
        public void PerformListItemClick(int index)
        {
            ItemIndex = index;
            if (ListItemClick != null) ListItemClick(this, new ListItemClickEventArgs(this, index));
        }
    }

    /// <summary>An item showing an editor made from Edit; EditValue is kept here and shown by (and taken from) the editor.</summary>
    public class BarEditItem : BarItem
    {
        object m_value;
        RepositoryItem m_edit;
        public event EventHandler EditValueChanged;
        public event ItemClickEventHandler ItemPress;
        public RepositoryItem Edit { get { return m_edit; } set { m_edit = value; OnChanged(); } }
        public int EditHeight { get; set; }
        public int Width { get; set; }
        public bool IEBehavior { get; set; }
        public object EditValue
        {
            get { return m_value; }
            set
            {
                if (Equals(m_value, value)) return;
                m_value = value;
                OnChanged();
                if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
            }
        }
        internal void OnItemPress() { if (ItemPress != null) ItemPress(this, new ItemClickEventArgs(this)); }
    }

    /// <summary>One place where an item is shown; BeginGroup puts a separator before it.</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
    }

    public class BarItemLinkCollection : ItemCollection<BarItemLink>
    {
        public BarItemLink Add(BarItem item) { return Add(item, false); }
        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            BarItemLink link = new BarItemLink(item, beginGroup);
            Add(link);
            return link;
        }
    }

    internal enum LinkStyle { Large, Small, Glyph, Status }

    /// <summary>Shows one link: glyph and caption, highlighted under the mouse; a click performs the item
    /// (a list item drops its strings down). Editor items show their caption and an editor.</summary>
    internal class BarLinkControl : Control
    {
        const int SmallHeight = 22;
        static readonly Color s_hot = Color.FromArgb(255, 231, 162), s_down = Color.FromArgb(251, 189, 105);
        readonly BarItem m_item;
        readonly LinkStyle m_style;
        readonly BaseEdit m_editor;
        bool m_hot, m_syncing;

        public BarLinkControl(BarItem item, LinkStyle style)
        {
            m_item = item;
            m_style = style;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            BarEditItem edit = item as BarEditItem;
            if (edit != null && edit.Edit != null && style != LinkStyle.Glyph)
            {
                m_editor = BaseEdit.CreateFor(edit.Edit) ?? new TextEdit();
                m_editor.EditValue = edit.EditValue;
                m_editor.EditValueChanged += (s, e) => { if (!m_syncing) edit.EditValue = m_editor.EditValue; };
                m_editor.Enter += (s, e) => edit.OnItemPress();
                Controls.Add(m_editor);
            }
            item.Changed += ItemChanged;
            ItemChanged(item, EventArgs.Empty);
        }

        internal BarItem Item { get { return m_item; } }
        internal bool IsLarge { get { return m_style == LinkStyle.Large; } }
        bool Clickable { get { return !(m_item is BarStaticItem) && m_editor == null; } }
        bool Large { get { return m_style == LinkStyle.Large; } }
        Image Glyph { get { return Large ? m_item.LargeGlyph ?? m_item.Glyph : m_item.Glyph ?? (m_style == LinkStyle.Glyph ? m_item.LargeGlyph : null); } }
        string Caption { get { return m_style == LinkStyle.Glyph ? "" : m_item.Caption; } }
        int GlyphSize { get { return Large ? 32 : 16; } }

        void ItemChanged(object sender, EventArgs e)
        {
            Enabled = m_item.Enabled;
            SuperToolTip tip = m_item.SuperTip;
            if (tip == null && (!string.IsNullOrEmpty(m_item.Description) || m_style == LinkStyle.Glyph))
            {
                tip = new SuperToolTip();
                tip.Items.Add(new ToolTipItem { Text = string.IsNullOrEmpty(m_item.Description) ? m_item.Caption : m_item.Description });
            }
            ToolTipController.DefaultController.SetSuperTip(this, tip);
            BarEditItem edit = m_item as BarEditItem;
            if (m_editor != null && !Equals(m_editor.EditValue, edit.EditValue))
            {
                m_syncing = true;
                try { m_editor.EditValue = edit.EditValue; } finally { m_syncing = false; }
            }
            Size = PreferredSize;
            if (Parent != null) Parent.PerformLayout();
            Invalidate();
        }

        int CaptionWidth { get { return Caption.Length == 0 ? 0 : TextRenderer.MeasureText(Caption, Font).Width; } }

        public override Size GetPreferredSize(Size proposedSize)
        {
            int glyph = Glyph == null ? 0 : GlyphSize + 4;
            if (Large) return new Size(Math.Max(44, Math.Max(glyph, CaptionWidth) + 10), Math.Max(SmallHeight, Height));
            int width = 6 + glyph + CaptionWidth + (Caption.Length > 0 ? 6 : 0) + (m_item is BarListItem ? 10 : 0);
            BarEditItem edit = m_item as BarEditItem;
            if (m_editor != null) width += edit.Width > 0 ? edit.Width : 100;
            return new Size(Math.Max(width, SmallHeight), SmallHeight);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (m_editor == null) return;
            BarEditItem edit = (BarEditItem)m_item;
            int width = edit.Width > 0 ? edit.Width : 100, height = edit.EditHeight > 0 ? edit.EditHeight : SmallHeight - 2;
            m_editor.SetBounds(Width - width, (Height - height) / 2, width, height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            bool down = m_item is BarCheckItem && ((BarCheckItem)m_item).Checked;
            if (Clickable && (down || m_hot))
            {
                using (Brush brush = new SolidBrush(down ? s_down : s_hot)) g.FillRectangle(brush, 0, 0, Width - 1, Height - 1);
                g.DrawRectangle(Pens.DarkGoldenrod, 0, 0, Width - 1, Height - 1);
            }
            Image glyph = Glyph;
            Color fore = Enabled ? ForeColor : SystemColors.GrayText;
            if (Large)
            {
                if (glyph != null) DrawGlyph(g, glyph, new Rectangle((Width - 32) / 2, 4, 32, 32));
                int top = glyph == null ? 4 : 40;
                TextRenderer.DrawText(g, Caption, Font, new Rectangle(2, top, Width - 4, Height - top), fore,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.WordBreak);
                return;
            }
            int x = 4;
            if (glyph != null) { DrawGlyph(g, glyph, new Rectangle(x, (Height - 16) / 2, 16, 16)); x += 20; }
            DrawCaption(g, x, fore);
            if (m_item is BarListItem)
                g.FillPolygon(Enabled ? Brushes.Black : SystemBrushes.GrayText, new[] { new Point(Width - 10, Height / 2 - 1), new Point(Width - 4, Height / 2 - 1), new Point(Width - 7, Height / 2 + 2) });
        }

        void DrawCaption(Graphics g, int x, Color fore)
        {
            BarStaticItem stat = m_item as BarStaticItem;
            TextFormatFlags align = stat == null || stat.TextAlignment == StringAlignment.Near ? TextFormatFlags.Left
                : stat.TextAlignment == StringAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Right;
            TextRenderer.DrawText(g, Caption, Font, new Rectangle(x, 0, Math.Max(0, Width - x), Height), fore, align | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        void DrawGlyph(Graphics g, Image glyph, Rectangle bounds)
        {
            if (Enabled) g.DrawImage(glyph, bounds);
            else using (Bitmap scaled = new Bitmap(glyph, bounds.Size)) ControlPaint.DrawImageDisabled(g, scaled, bounds.X, bounds.Y, Color.Transparent);
        }

        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); m_hot = true; Invalidate(); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); m_hot = false; Invalidate(); }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left || !Clickable || !m_item.Enabled) return;
            BarListItem list = m_item as BarListItem;
            if (list == null) { m_item.PerformClick(); return; }
            ContextMenuStrip menu = new ContextMenuStrip();
            for (int i = 0; i < list.Strings.Count; i++)
            {
                int index = i;
                ToolStripMenuItem entry = new ToolStripMenuItem(list.Strings[i]) { Checked = i == list.ItemIndex };
                entry.Click += (s, a) => list.PerformListItemClick(index);
                menu.Items.Add(entry);
            }
            menu.Closed += (s, a) => BeginInvoke((Action)menu.Dispose);
            menu.Show(this, new Point(0, Height));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { m_item.Changed -= ItemChanged; ToolTipController.DefaultController.SetSuperTip(this, null); }
            base.Dispose(disposing);
        }
    }
}
