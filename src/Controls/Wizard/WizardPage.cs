using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Valrovio.VisualFramework.Controls.Wizard
{
    /// <summary>A page of a Wizard; its events let the form pick the page that Next/Back go to.</summary>
    [Designer(typeof(WizardPageDesigner))]
    public class WizardPage : Panel
    {
        private bool m_bIsFinishPage;

        /// <summary>Raised when Next leaves this page; e.Page (preset to the next page) is the page to go to.</summary>
        public event PageEventHandler CloseFromNext;
        /// <summary>Raised when Back leaves this page; e.Page (preset to the previous page) is the page to go to.</summary>
        public event PageEventHandler CloseFromBack;
        /// <summary>Raised when Next has brought this page up.</summary>
        public event EventHandler ShowFromNext;

        /// <summary>The wizard shows Finish in place of Next on this page (as on its last page).</summary>
        public bool IsFinishPage
        {
            get { return m_bIsFinishPage; }
            set
            {
                m_bIsFinishPage = value;
                // Only the current page of a parent Wizard is shown again at once. On any other
                // page, or with no Wizard parent, the flag is just stored until the page is next
                // shown.
                Wizard wizard = Parent as Wizard;
                if (wizard != null && wizard.CurrentPage == this)
                    wizard.ShowPage(this);
            }
        }

        /// <summary>
        /// Called by the wizard. Handlers may replace e.Page to send Next elsewhere; with no
        /// handler the preset next page stands.
        /// </summary>
        internal void OnCloseFromNext(PageEventArgs e)
        {
            if (CloseFromNext != null)
                CloseFromNext(this, e);
        }

        /// <summary>
        /// Same as OnCloseFromNext, with e.Page preset to the previous page.
        /// </summary>
        internal void OnCloseFromBack(PageEventArgs e)
        {
            if (CloseFromBack != null)
                CloseFromBack(this, e);
        }

        internal void OnShowFromNext(EventArgs e)
        {
            if (ShowFromNext != null)
                ShowFromNext(this, e);
        }
    }
}
