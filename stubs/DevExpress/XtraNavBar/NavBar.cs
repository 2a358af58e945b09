// Stands in for DevExpress.XtraNavBar (DevExpress WinForms suite): a navigation bar of groups stacked top to bottom,
// each a header (image and caption; a click expands or collapses it) above its control container.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, LargeIconsText, SmallIconsText, ControlContainer }

    public class NavPaneOptions
    {
        /// <summary>
        /// ExpandedWidth is stored but never read in this stub; the library uses it as the width of
        /// its navigation pane view when that pane is expanded.
        /// </summary>
        public int ExpandedWidth { get; set; }
    }

    /// <summary>Holds the controls a ControlContainer-style group shows.</summary>
    public class NavBarGroupControlContainer : Panel { }

    public class NavBarGroup
    {
        string m_caption = "";
        bool m_expanded;
        int m_clientHeight = 100;
        NavBarGroupControlContainer m_container;
        internal event EventHandler Changed;
        public string Name { get; set; }
        public string Caption { get { return m_caption; } set { m_caption = value ?? ""; OnChanged(); } }
        public Image SmallImage { get; set; }
        /// <summary>
        /// GroupStyle is stored but never read, so every group is drawn as a header above its
        /// ControlContainer. The library draws a group's links as large or small icons with text
        /// unless the style is ControlContainer.
        /// </summary>
        public NavBarGroupStyle GroupStyle { get; set; }
        public bool Expanded { get { return m_expanded; } set { m_expanded = value; OnChanged(); } }
        public int GroupClientHeight { get { return m_clientHeight; } set { m_clientHeight = value; OnChanged(); } }
        public NavBarGroupControlContainer ControlContainer { get { return m_container; } set { m_container = value; OnChanged(); } }
        void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    public class NavBarControl : Control, ISupportInitialize
    {
        const int HeaderHeight = 24;
        NavBarGroup m_active;

        public NavBarControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.FromArgb(214, 223, 247);
            Groups.Changed += (s, e) =>
            {
                foreach (NavBarGroup group in Groups) { group.Changed -= GroupChanged; group.Changed += GroupChanged; }
                GroupChanged(this, e);
            };
        }

        public ItemCollection<NavBarGroup> Groups { get; } = new ItemCollection<NavBarGroup>();
        public NavBarGroup ActiveGroup { get { return m_active; } set { m_active = value; Invalidate(); } }
        public string ContentButtonHint { get; set; }
        public NavPaneOptions OptionsNavPane { get; } = new NavPaneOptions();
        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }

        void GroupChanged(object sender, EventArgs e) { PerformLayout(); Invalidate(); }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int y = 2;
            foreach (NavBarGroup group in Groups)
            {
                y += HeaderHeight;
                NavBarGroupControlContainer container = group.ControlContainer;
                if (container == null) continue;
                container.Visible = group.Expanded;
                if (!group.Expanded) continue;
                container.SetBounds(2, y, Math.Max(0, ClientSize.Width - 4), group.GroupClientHeight);
                y += group.GroupClientHeight + 4;
            }
        }

        Rectangle HeaderBounds(NavBarGroup target)
        {
            int y = 2;
            foreach (NavBarGroup group in Groups)
            {
                if (group == target) return new Rectangle(2, y, ClientSize.Width - 4, HeaderHeight - 2);
                y += HeaderHeight + (group.Expanded && group.ControlContainer != null ? group.GroupClientHeight + 4 : 0);
            }
            return Rectangle.Empty;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (NavBarGroup group in Groups)
            {
                Rectangle r = HeaderBounds(group);
                using (Brush brush = new SolidBrush(group == m_active ? Color.FromArgb(255, 231, 162) : Color.FromArgb(173, 195, 240))) e.Graphics.FillRectangle(brush, r);
                int x = r.X + 4;
                if (group.SmallImage != null) { e.Graphics.DrawImage(group.SmallImage, new Rectangle(x, r.Y + (r.Height - 16) / 2, 16, 16)); x += 20; }
                using (Font bold = new Font(Font, FontStyle.Bold))
                    TextRenderer.DrawText(e.Graphics, group.Caption, bold, new Rectangle(x, r.Y, r.Right - x - 16, r.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                TextRenderer.DrawText(e.Graphics, group.Expanded ? "\u25B2" : "\u25BC", Font, new Rectangle(r.Right - 16, r.Y, 14, r.Height), ForeColor, TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (NavBarGroup group in Groups)
                if (HeaderBounds(group).Contains(e.Location)) { ActiveGroup = group; group.Expanded = !group.Expanded; return; }
        }
    }
}
