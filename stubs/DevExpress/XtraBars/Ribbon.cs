// Stands in for DevExpress.XtraBars.Ribbon (DevExpress WinForms suite): the ribbon form; a ribbon showing the application
// icon, quick access items and caption, page tabs and the selected page's groups of item links; a status bar of links.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    public enum ShowPageHeadersMode { Default, Show, Hide }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }

    /// <summary>The quick access items, shown as glyph buttons in the ribbon's caption strip.</summary>
    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class RibbonPage
    {
        string m_text = "";
        bool m_visible = true;
        internal event EventHandler Changed;
        public RibbonPage()
        {
            Groups.Changed += (s, e) =>
            {
                foreach (RibbonPageGroup group in Groups) { group.Changed -= GroupChanged; group.Changed += GroupChanged; }
                GroupChanged(this, e);
            };
        }
        public ItemCollection<RibbonPageGroup> Groups { get; } = new ItemCollection<RibbonPageGroup>();
        public string Name { get; set; }
        /// <summary>
        /// KeyTip here and on groups is stored only. No key tips appear when Alt is pressed, as
        /// they do in DevExpress.
        /// </summary>
        public string KeyTip { get; set; }
        public string Text { get { return m_text; } set { m_text = value ?? ""; GroupChanged(this, EventArgs.Empty); } }
        public bool Visible { get { return m_visible; } set { m_visible = value; GroupChanged(this, EventArgs.Empty); } }
        void GroupChanged(object sender, EventArgs e) { if (Changed != null) Changed(this, e); }
    }

    public class RibbonPageGroup
    {
        string m_text = "";
        bool m_visible = true;
        internal event EventHandler Changed;
        public RibbonPageGroup() { ItemLinks.Changed += (s, e) => OnChanged(); }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public string Name { get; set; }
        public string KeyTip { get; set; }
        public string Text { get { return m_text; } set { m_text = value ?? ""; OnChanged(); } }
        public bool Visible { get { return m_visible; } set { m_visible = value; OnChanged(); } }
        /// <summary>
        /// These three are stored but never read. Groups here draw no caption button and never
        /// collapse or clip when the ribbon is narrow, as DevExpress groups can.
        /// </summary>
        public bool ShowCaptionButton { get; set; } = true;
        public bool AllowMinimize { get; set; } = true;
        public bool AllowTextClipping { get; set; } = true;
        void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    /// <summary>Shows a group's links: large ones full height, small ones stacked in columns, its caption at the bottom.</summary>
    internal class RibbonGroupControl : Control
    {
        const int CaptionHeight = 17, Row = 22;
        readonly RibbonPageGroup m_group;
        readonly List<BarLinkControl> m_links = new List<BarLinkControl>();

        public RibbonGroupControl(RibbonPageGroup group)
        {
            m_group = group;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            foreach (BarItemLink link in group.ItemLinks)
            {
                bool large = !(link.Item is BarEditItem) && (link.Item.RibbonStyle == RibbonItemStyles.Large || link.Item.LargeGlyph != null);
                BarLinkControl control = new BarLinkControl(link.Item, large ? LinkStyle.Large : LinkStyle.Small);
                control.Tag = link;
                m_links.Add(control);
                Controls.Add(control);
            }
        }

        /// <summary>Places the links (when apply) and returns the width they need.</summary>
        int Arrange(bool apply)
        {
            int height = Math.Max(Row, Height - CaptionHeight - 4), rows = Math.Max(1, Math.Min(3, height / Row));
            int x = 4, row = 0, column = 0;
            foreach (BarLinkControl control in m_links)
            {
                Size size = control.PreferredSize;
                bool large = control.IsLarge, beginGroup = ((BarItemLink)control.Tag).BeginGroup;
                if (row > 0 && (large || row == rows || beginGroup)) { x += column + 2; row = 0; column = 0; }
                if (beginGroup && x > 4) x += 6;
                if (large)
                {
                    if (apply) control.SetBounds(x, 2, size.Width, height);
                    x += size.Width + 2;
                    continue;
                }
                if (apply) control.SetBounds(x, 2 + row * Row, size.Width, Row);
                column = Math.Max(column, size.Width);
                row++;
            }
            if (row > 0) x += column + 2;
            return Math.Max(x + 4, TextRenderer.MeasureText(m_group.Text, Font).Width + 16);
        }

        public override Size GetPreferredSize(Size proposedSize) { return new Size(Arrange(false), Height); }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int width = Arrange(true);
            if (width != Width) { Width = width; if (Parent != null) Parent.PerformLayout(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, m_group.Text, Font, new Rectangle(0, Height - CaptionHeight, Width - 2, CaptionHeight), SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            e.Graphics.DrawLine(SystemPens.ControlDark, Width - 1, 4, Width - 1, Height - 4);
        }
    }


    /// <summary>
    /// Ribbon and StatusBar are plain properties here. The form keeps its standard title bar,
    /// unlike a DevExpress RibbonForm, which merges the ribbon's caption strip into its title bar.
    /// </summary>
    public class RibbonForm : XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
    }

    /// <summary>Docked at the top: a caption strip (application icon, quick access items, caption) and, when it has pages,
    /// the page tabs and the selected page's groups. Clicking a tab selects its page.</summary>
    public class RibbonControl : Control, ISupportInitialize, IDXMenuManager
    {
        const int CaptionHeight = 26, TabHeight = 22, GroupsHeight = 94;
        static readonly Color s_pageColor = Color.FromArgb(239, 245, 252);
        readonly List<Control> m_shown = new List<Control>();
        Image m_icon;
        Font m_captionFont;
        RibbonPage m_selected;
        string m_caption = "", m_documentCaption = "";
        ShowPageHeadersMode m_headers;
        RibbonQuickAccessToolbarLocation m_toolbarLocation;
        int m_captionLeft;
        bool m_dirty = true;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.FromArgb(223, 232, 245);
            Pages.Changed += (s, e) =>
            {
                foreach (RibbonPage page in Pages) { page.Changed -= PageChanged; page.Changed += PageChanged; }
                PageChanged(this, e);
            };
            Toolbar.ItemLinks.Changed += PageChanged;
        }

        public Image ApplicationIcon { get { return m_icon; } set { m_icon = value; Invalidate(); } }
        public string ApplicationCaption { get { return m_caption; } set { m_caption = value ?? ""; Invalidate(); } }
        public string ApplicationDocumentCaption { get { return m_documentCaption; } set { m_documentCaption = value ?? ""; Invalidate(); } }
        /// <summary>
        /// This stub draws no application button, so this key tip is stored only. The icon is
        /// painted as a picture that takes no clicks.
        /// </summary>
        public string ApplicationButtonKeyTip { get; set; }
        public ItemCollection<BarItem> Items { get; } = new ItemCollection<BarItem>();
        public ItemCollection<RibbonPage> Pages { get; } = new ItemCollection<RibbonPage>();
        public ItemCollection<RepositoryItem> RepositoryItems { get; } = new ItemCollection<RepositoryItem>();
        public BarItem ExpandCollapseItem { get; } = new BarItem();
        public int MaxItemId { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get { return m_headers; } set { m_headers = value; PageChanged(this, EventArgs.Empty); } }
        public bool ShowToolbarCustomizeItem { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get { return m_toolbarLocation; } set { m_toolbarLocation = value; PageChanged(this, EventArgs.Empty); } }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The page whose groups are shown (the first visible page unless one was chosen).</summary>
        public RibbonPage SelectedPage
        {
            get
            {
                if (m_selected != null && m_selected.Visible && Pages.Contains(m_selected)) return m_selected;
                foreach (RibbonPage page in Pages) if (page.Visible) return page;
                return null;
            }
            set { m_selected = value; PageChanged(this, EventArgs.Empty); }
        }

        bool ShowsPages { get { return Pages.Count > 0; } }
        int PageTop { get { return CaptionHeight + (ShowsPages && m_headers != ShowPageHeadersMode.Hide ? TabHeight : 0); } }

        void PageChanged(object sender, EventArgs e)
        {
            if (ShowsPages && Height != PageTop + GroupsHeight) Height = PageTop + GroupsHeight;
            m_dirty = true;
            if (IsHandleCreated) Rebuild();
            Invalidate();
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, ShowsPages ? PageTop + GroupsHeight : height, specified);
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); if (m_dirty) Rebuild(); }

        /// <summary>Makes the controls of the quick access links and of the selected page's groups again.</summary>
        void Rebuild()
        {
            m_dirty = false;
            SuspendLayout();
            foreach (Control control in m_shown) control.Dispose();
            m_shown.Clear();
            // Every location except Hidden puts the quick access items in the caption strip, so
            // Below looks like Above here. DevExpress instead moves the toolbar under the ribbon
            // for Below.
            if (m_toolbarLocation != RibbonQuickAccessToolbarLocation.Hidden)
                foreach (BarItemLink link in Toolbar.ItemLinks) m_shown.Add(new BarLinkControl(link.Item, LinkStyle.Glyph) { Tag = link });
            RibbonPage page = SelectedPage;
            if (page != null)
                foreach (RibbonPageGroup group in page.Groups)
                    if (group.Visible) m_shown.Add(new RibbonGroupControl(group) { Height = GroupsHeight - 2 });
            Controls.AddRange(m_shown.ToArray());
            ResumeLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int x = m_icon != null ? 40 : 8, groupX = 2;
            foreach (Control control in m_shown)
            {
                if (control is BarLinkControl) { control.SetBounds(x, (CaptionHeight - 22) / 2, 22, 22); x += 24; }
                else { control.SetBounds(groupX, PageTop + 1, control.PreferredSize.Width, GroupsHeight - 2); groupX += control.Width + 2; }
            }
            m_captionLeft = x + 8;
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null) Parent.TextChanged += (s, a) => Invalidate();
        }

        /// <summary>The page tabs (none when headers are hidden) and where they are.</summary>
        List<KeyValuePair<RibbonPage, Rectangle>> Tabs()
        {
            List<KeyValuePair<RibbonPage, Rectangle>> tabs = new List<KeyValuePair<RibbonPage, Rectangle>>();
            int x = 8;
            if (ShowsPages && m_headers != ShowPageHeadersMode.Hide)
                foreach (RibbonPage page in Pages)
                {
                    if (!page.Visible) continue;
                    Rectangle tab = new Rectangle(x, CaptionHeight + 2, TextRenderer.MeasureText(page.Text, Font).Width + 20, TabHeight - 2);
                    tabs.Add(new KeyValuePair<RibbonPage, Rectangle>(page, tab));
                    x = tab.Right + 2;
                }
            return tabs;
        }

        string Caption
        {
            get
            {
                if (m_caption.Length == 0) return Parent == null ? "" : Parent.Text;
                return m_documentCaption.Length > 0 ? m_documentCaption + " - " + m_caption : m_caption;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int height = ShowsPages ? CaptionHeight : Height;
            if (m_icon != null)
            {
                int size = Math.Min(ShowsPages ? 20 : 32, height - 6);
                g.DrawImage(m_icon, new Rectangle(8 + (24 - Math.Min(24, size)) / 2, (height - size) / 2, size, size));
            }
            TextRenderer.DrawText(g, Caption, m_captionFont ?? (m_captionFont = new Font(Font.FontFamily, 10f)),
                new Rectangle(ShowsPages ? m_captionLeft : (m_icon != null ? 48 : 8), 0, Width, height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            if (ShowsPages)
            {
                using (Brush brush = new SolidBrush(s_pageColor)) g.FillRectangle(brush, 0, PageTop, Width, Height - PageTop);
                g.DrawLine(SystemPens.ControlDark, 0, PageTop, Width, PageTop);
                RibbonPage selected = SelectedPage;
                foreach (KeyValuePair<RibbonPage, Rectangle> pair in Tabs())
                {
                    Rectangle tab = pair.Value;
                    if (pair.Key == selected)
                    {
                        using (Brush brush = new SolidBrush(s_pageColor)) g.FillRectangle(brush, tab.X, tab.Y, tab.Width, tab.Height + 1);
                        g.DrawLines(SystemPens.ControlDark, new[] { new Point(tab.Left, tab.Bottom), new Point(tab.Left, tab.Top), new Point(tab.Right, tab.Top), new Point(tab.Right, tab.Bottom) });
                    }
                    TextRenderer.DrawText(g, pair.Key.Text, Font, tab, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }
            g.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
        }

        /// <summary>
        /// A click only selects a page. Double-clicking a tab does not minimize the ribbon here, as
        /// it does in DevExpress.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (KeyValuePair<RibbonPage, Rectangle> tab in Tabs())
                if (tab.Value.Contains(e.Location)) { SelectedPage = tab.Key; return; }
        }
    }

    /// <summary>Docked at the bottom: its item links left to right (those aligned Right from the right edge).</summary>
    public class RibbonStatusBar : Control
    {
        readonly List<BarLinkControl> m_shown = new List<BarLinkControl>();
        bool m_dirty = true;

        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            DoubleBuffered = true;
            BackColor = Color.FromArgb(223, 232, 245);
            ItemLinks.Changed += (s, e) => { m_dirty = true; if (IsHandleCreated) Rebuild(); };
        }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public RibbonControl Ribbon { get; set; }
        /// <summary>
        /// Stored only: the bar draws no size grip, whatever the value, unlike DevExpress.
        /// </summary>
        public bool ShowSizeGrip { get; set; }
        protected override Size DefaultSize { get { return new Size(100, 24); } }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); if (m_dirty) Rebuild(); }

        void Rebuild()
        {
            m_dirty = false;
            SuspendLayout();
            foreach (Control control in m_shown) control.Dispose();
            m_shown.Clear();
            foreach (BarItemLink link in ItemLinks) m_shown.Add(new BarLinkControl(link.Item, LinkStyle.Status));
            Controls.AddRange(m_shown.ToArray());
            ResumeLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int left = 4, right = Width - 4;
            foreach (BarLinkControl control in m_shown)
            {
                Size size = control.PreferredSize;
                int y = Math.Max(1, (Height - size.Height) / 2);
                if (control.Item.Alignment == BarItemLinkAlignment.Right) { right -= size.Width; control.SetBounds(right, y, size.Width, size.Height); right -= 4; }
                else { control.SetBounds(left, y, size.Width, size.Height); left += size.Width + 4; }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, Width, 0);
        }
    }
}
