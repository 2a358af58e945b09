// Stands in for DevExpress.XtraBars and DevExpress.XtraBars.Ribbon (DevExpress WinForms suite): bar items,
// the ribbon form, a ribbon strip showing the application icon and caption, and a status bar showing its items.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars
{
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem
    {
        string m_caption = "";
        internal event EventHandler Changed;
        public event ItemClickEventHandler ItemClick;
        public int Id { get; set; }
        public string Name { get; set; }
        public string Caption { get { return m_caption; } set { m_caption = value ?? ""; if (Changed != null) Changed(this, EventArgs.Empty); } }
        public void PerformClick() { if (ItemClick != null) ItemClick(this, new ItemClickEventArgs(this)); }
    }

    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum ShowPageHeadersMode { Default, Show, Hide }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    public class RibbonForm : XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
    }

    /// <summary>A strip docked at the top showing the application icon and the form's caption (pages are not shown).</summary>
    public class RibbonControl : Control, ISupportInitialize, IDXMenuManager
    {
        Image m_icon;
        Font m_captionFont;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            DoubleBuffered = true;
            BackColor = Color.FromArgb(223, 232, 245);
        }

        public Image ApplicationIcon { get { return m_icon; } set { m_icon = value; Invalidate(); } }
        public ItemCollection<BarItem> Items { get; } = new ItemCollection<BarItem>();
        public BarItem ExpandCollapseItem { get; } = new BarItem();
        public int MaxItemId { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null) Parent.TextChanged += (s, a) => Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = 8;
            if (m_icon != null)
            {
                int size = Math.Min(32, Height - 8);
                e.Graphics.DrawImage(m_icon, new Rectangle(x, (Height - size) / 2, size, size));
                x += size + 8;
            }
            if (Parent != null)
                TextRenderer.DrawText(e.Graphics, Parent.Text, m_captionFont ?? (m_captionFont = new Font(Font.FontFamily, 10f)), new Rectangle(x, 0, Width - x, Height),
                    ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
        }
    }

    /// <summary>A bar docked at the bottom that shows the captions of its item links; clicking one raises its ItemClick.</summary>
    public class RibbonStatusBar : Control
    {
        readonly List<Rectangle> m_bounds = new List<Rectangle>();

        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            DoubleBuffered = true;
            BackColor = Color.FromArgb(223, 232, 245);
            ItemLinks.Changed += (s, e) =>
            {
                foreach (BarItem item in ItemLinks) { item.Changed -= ItemChanged; item.Changed += ItemChanged; }
                Invalidate();
            };
        }

        public ItemCollection<BarItem> ItemLinks { get; } = new ItemCollection<BarItem>();
        public RibbonControl Ribbon { get; set; }
        public bool ShowSizeGrip { get; set; }

        void ItemChanged(object sender, EventArgs e) { Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, Width, 0);
            m_bounds.Clear();
            int x = 4;
            foreach (BarItem item in ItemLinks)
            {
                int width = TextRenderer.MeasureText(item.Caption, Font).Width + 12;
                Rectangle bounds = new Rectangle(x, 1, width, Height - 1);
                BarStaticItem stat = item as BarStaticItem;
                TextFormatFlags align = stat == null || stat.TextAlignment == StringAlignment.Near ? TextFormatFlags.Left
                    : stat.TextAlignment == StringAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Right;
                TextRenderer.DrawText(e.Graphics, item.Caption, Font, bounds, ForeColor, align | TextFormatFlags.VerticalCenter);
                m_bounds.Add(bounds);
                x += width;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            for (int i = 0; i < m_bounds.Count && i < ItemLinks.Count; i++)
                if (m_bounds[i].Contains(e.Location)) ItemLinks[i].PerformClick();
        }
    }
}
