// Stands in for DevExpress.XtraBars.Docking (DevExpress WinForms suite): dock panels with a caption bar, docked to a
// side of the form (or floating in a tool window); a tabbed panel shows its child panels as tabs along its bottom.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public class DockPanelOptions
    {
        /// <summary>
        /// These flags are kept but nothing in this stub reads them, and the stub offers no
        /// dragging, so they limit nothing. In DevExpress they restrict where the user may dock or
        /// float the panel.
        /// </summary>
        public bool AllowDockBottom { get; set; } = true;
        public bool AllowDockFill { get; set; } = true;
        public bool AllowDockTop { get; set; } = true;
        public bool AllowFloating { get; set; } = true;
    }

    /// <summary>Knows the form's panels; on EndInit it docks the TopZIndexControls (ribbon, status bars) before the panels.</summary>
    public class DockManager : Component, ISupportInitialize
    {
        public DockManager() { }
        public DockManager(IContainer container) { container.Add(this); }
        public ContainerControl Form { get; set; }
        public ItemCollection<DockPanel> RootPanels { get; } = new ItemCollection<DockPanel>();
        public ItemCollection<DockPanel> HiddenPanels { get; } = new ItemCollection<DockPanel>();
        public ItemCollection<string> TopZIndexControls { get; } = new ItemCollection<string>();
        public void BeginInit() { }

        public void EndInit()
        {
            foreach (DockPanel panel in RootPanels) panel.Manager = this;
            foreach (DockPanel panel in HiddenPanels) panel.Manager = this;
            if (Form == null) return;
            // WinForms docks the control at the back first: send the listed controls there, the last listed furthest back.
            Control[] controls = new Control[Form.Controls.Count];
            Form.Controls.CopyTo(controls, 0);
            foreach (string type in TopZIndexControls)
                foreach (Control control in controls)
                    if (control.GetType().FullName == type) control.SendToBack();
        }
    }

    /// <summary>Fills its dock panel below the caption bar; the panel's controls go here.</summary>
    public class ControlContainer : Panel
    {
        public ControlContainer() { Dock = DockStyle.Fill; }
    }

    public class DockPanel : Panel
    {
        const int CaptionHeight = 20, TabHeight = 22;
        static readonly ToolTip s_hint = new ToolTip();
        readonly List<DockPanel> m_children = new List<DockPanel>();
        readonly List<Rectangle> m_tabBounds = new List<Rectangle>();
        DockingStyle m_dock = DockingStyle.Float;
        DockVisibility m_visibility;
        DockPanel m_active;
        string m_tabText, m_hint;
        bool m_tabbed;
        Form m_floatForm;

        public DockPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        internal DockManager Manager { get; set; }
        public Guid ID { get; set; }
        public bool FloatVertical { get; set; }
        public Point FloatLocation { get; set; }
        public Size OriginalSize { get; set; }
        public int SavedIndex { get; set; }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); if (ParentPanel != null) ParentPanel.Invalidate(); } }
        public string TabText { get { return m_tabText ?? Text; } set { m_tabText = value; if (ParentPanel != null) ParentPanel.Invalidate(); } }
        public string Hint { get { return m_hint; } set { m_hint = value; s_hint.SetToolTip(this, value); } }
        public bool Tabbed { get { return m_tabbed; } set { m_tabbed = value; ShowActive(); } }

        /// <summary>Where the panel is: a side of its container, Fill, or Float (its own tool window when shown).</summary>
        public new DockingStyle Dock
        {
            get { return m_dock; }
            set
            {
                m_dock = value;
                base.Dock = value == DockingStyle.Top ? DockStyle.Top : value == DockingStyle.Bottom ? DockStyle.Bottom : value == DockingStyle.Left ? DockStyle.Left
                    : value == DockingStyle.Right ? DockStyle.Right : value == DockingStyle.Fill ? DockStyle.Fill : DockStyle.None;
            }
        }

        public DockVisibility Visibility
        {
            get { return m_visibility; }
            set
            {
                m_visibility = value;
                // Only Hidden hides the panel here. AutoHide falls to the else branch and shows
                // the panel as Visible does, unlike DevExpress, which collapses an auto-hidden
                // panel to a tab at the form's edge.
                if (value == DockVisibility.Hidden) { Visible = false; if (m_floatForm != null) m_floatForm.Hide(); }
                else if (ParentPanel == null || ParentPanel.ActiveChild == this) Visible = true;
            }
        }

        /// <summary>The child panel shown by a tabbed panel.</summary>
        public DockPanel ActiveChild
        {
            get { return m_active; }
            set { m_active = value; ShowActive(); }
        }

        DockPanel ParentPanel { get { DockPanel parent = Parent as DockPanel; return parent != null && parent.Tabbed ? parent : null; } }
        bool HasCaption { get { return ParentPanel == null && m_floatForm == null; } }
        int TabsHeight { get { return m_tabbed && m_children.Count > 0 ? TabHeight : 0; } }

        /// <summary>Makes the panel visible: the active tab of its tabbed parent, or its floating window.</summary>
        public void Show()
        {
            Visibility = DockVisibility.Visible;
            DockPanel parent = ParentPanel;
            if (parent != null) { parent.ActiveChild = this; parent.Show(); return; }
            if (m_dock == DockingStyle.Float && Parent == null)
            {
                if (m_floatForm == null)
                {
                    m_floatForm = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, Text = Text,
                        StartPosition = FormStartPosition.Manual, Location = FloatLocation, ClientSize = Size };
                    m_floatForm.Owner = Manager == null ? null : Manager.Form as Form;
                    m_floatForm.FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Visibility = DockVisibility.Hidden; } };
                    base.Dock = DockStyle.Fill;
                    m_floatForm.Controls.Add(this);
                }
                m_floatForm.Show();
            }
        }

        void ShowActive()
        {
            if (m_active == null && m_children.Count > 0) m_active = m_children[0];
            foreach (DockPanel child in m_children) child.Visible = !m_tabbed || child == m_active;
            PerformLayout();
            Invalidate();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            DockPanel child = e.Control as DockPanel;
            if (child == null) return;
            m_children.Add(child);
            ShowActive();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (m_children.Remove(e.Control as DockPanel) && m_active == e.Control) m_active = null;
            ShowActive();
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                int top = HasCaption ? CaptionHeight : 0;
                r.Y += top;
                r.Height = Math.Max(0, r.Height - top - TabsHeight);
                return r;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // The caption bar is text only, without the close and auto-hide buttons DevExpress
            // draws, so code is the only way to hide a docked panel. A floating one can also be
            // hidden by closing its window.
            if (HasCaption)
            {
                string caption = m_tabbed && m_active != null ? m_active.Text : Text;
                g.FillRectangle(SystemBrushes.ActiveCaption, 0, 0, Width, CaptionHeight);
                TextRenderer.DrawText(g, caption, Font, new Rectangle(6, 0, Width - 12, CaptionHeight), SystemColors.ActiveCaptionText,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            m_tabBounds.Clear();
            if (TabsHeight == 0) return;
            int x = 2, y = Height - TabHeight;
            g.DrawLine(SystemPens.ControlDark, 0, y, Width, y);
            foreach (DockPanel child in m_children)
            {
                Rectangle tab = new Rectangle(x, y, TextRenderer.MeasureText(child.TabText, Font).Width + 16, TabHeight - 2);
                if (child == m_active)
                {
                    g.FillRectangle(SystemBrushes.Window, tab);
                    g.DrawRectangle(SystemPens.ControlDark, tab);
                }
                TextRenderer.DrawText(g, child.TabText, Font, tab, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                m_tabBounds.Add(tab);
                x = tab.Right + 2;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            for (int i = 0; i < m_tabBounds.Count && i < m_children.Count; i++)
                if (m_tabBounds[i].Contains(e.Location)) ActiveChild = m_children[i];
        }
    }
}
