// Stands in for DevExpress.XtraTab (DevExpress WinForms suite): a tab control over the WinForms TabControl.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    /// <summary>
    /// The library's XtraTabPage and XtraTabControl do not derive from the WinForms TabPage and
    /// TabControl, so members inherited from those classes here do not show that the library has
    /// them.
    /// </summary>
    public class XtraTabPage : TabPage
    {
        public XtraTabPage() { UseVisualStyleBackColor = true; }
    }

    /// <summary>Switches between its XtraTabPages; raises SelectedPageChanged when the shown page changes.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage m_current, m_pending;

        public event TabPageChangedEventHandler SelectedPageChanged;
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        /// <summary>The shown page; a page not added yet is shown once it is added.</summary>
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set
            {
                if (value != null && !TabPages.Contains(value)) m_pending = value;
                else { SelectedTab = value; Changed(); }
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == m_pending) { m_pending = null; SelectedTab = (TabPage)e.Control; }
            Changed();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            Changed();
        }

        void Changed()
        {
            XtraTabPage prev = m_current;
            m_current = SelectedTabPage;
            if (prev != m_current && SelectedPageChanged != null) SelectedPageChanged(this, new TabPageChangedEventArgs(prev, m_current));
        }
    }
}
