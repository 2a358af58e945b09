using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Valrovio.VisualFramework.Controls.Wizard
{
    /// <summary>Handler of a page's CloseFromNext/CloseFromBack; it may set e.Page to the page to go to.</summary>
    public delegate void PageEventHandler(object sender, PageEventArgs e);

    /// <summary>The page the wizard is about to show (preset to the adjacent page; null stays on the current one).</summary>
    public class PageEventArgs : EventArgs
    {
        public PageEventArgs(WizardPage page)
        {
            Page = page;
        }

        public WizardPage Page { get; set; }
    }

    /// <summary>The wizard's pages in order; the wizard shows one of them at a time.</summary>
    public class PageCollection : Collection<WizardPage>
    {
        private readonly Wizard m_Wizard;

        internal PageCollection(Wizard wizard)
        {
            m_Wizard = wizard;
        }

        public void AddRange(WizardPage[] pages)
        {
            foreach (WizardPage page in pages)
                Add(page);
        }

        protected override void InsertItem(int index, WizardPage item)
        {
            base.InsertItem(index, item);
            m_Wizard.ShowPage(m_Wizard.CurrentPage ?? item);
        }

        protected override void RemoveItem(int index)
        {
            WizardPage page = this[index];
            base.RemoveItem(index);
            if (page == m_Wizard.CurrentPage)
                m_Wizard.ShowPage(Count == 0 ? null : this[Math.Min(index, Count - 1)]);
            else
                m_Wizard.ShowPage(m_Wizard.CurrentPage);
        }
    }

    /// <summary>
    /// A wizard: shows one of its Pages above a 48 px bar of Back, Next (Finish on a finish page or the last page)
    /// and Cancel buttons. Next/Back raise the page's CloseFromNext/CloseFromBack, go to the page the handler leaves
    /// in e.Page and raise ShowFromNext on it; Finish and Cancel close the parent form with OK and Cancel.
    /// </summary>
    public class Wizard : UserControl
    {
        private readonly PageCollection m_Pages;
        private readonly Panel m_pnlButtons;
        private readonly Button m_btnBack, m_btnNext, m_btnFinish, m_btnCancel;
        private WizardPage m_CurrentPage;

        public Wizard()
        {
            m_Pages = new PageCollection(this);
            m_pnlButtons = new Panel { Name = "pnlButtons", Dock = DockStyle.Bottom, Size = new Size(400, 48) };
            m_pnlButtons.Paint += (s, e) =>
            {
                e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, m_pnlButtons.Width, 0);
                e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, 1, m_pnlButtons.Width, 1);
            };
            m_btnBack = AddButton("btnBack", "< &Back", (s, e) => Go(false));
            m_btnNext = AddButton("btnNext", "&Next >", (s, e) => Go(true));
            m_btnFinish = AddButton("btnFinish", "&Finish", (s, e) => CloseForm(DialogResult.OK));
            m_btnCancel = AddButton("btnCancel", "Cancel", (s, e) => CloseForm(DialogResult.Cancel));
            m_btnFinish.Visible = false;
            // right-aligned: [< Back][Next > | Finish]  [Cancel]; placed here as hidden buttons miss anchoring on Mono
            m_pnlButtons.Layout += (s, e) =>
            {
                m_btnCancel.Left = m_pnlButtons.Width - 83;
                m_btnNext.Left = m_btnFinish.Left = m_btnCancel.Left - 91;
                m_btnBack.Left = m_btnNext.Left - 75;
            };
            Controls.Add(m_pnlButtons);
            Size = new Size(400, 300);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PageCollection Pages
        {
            get { return m_Pages; }
        }

        internal WizardPage CurrentPage
        {
            get { return m_CurrentPage; }
        }

        private Button AddButton(string name, string text, EventHandler click)
        {
            Button button = new Button { Name = name, Text = text, Size = new Size(75, 23), Top = 13 };
            button.Click += click;
            m_pnlButtons.Controls.Add(button);
            return button;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // the button bar is docked first, so that pages docked Fill take the space above it
            if (e.Control != m_pnlButtons)
                m_pnlButtons.SendToBack();
        }

        /// <summary>Shows page (one of Pages, or null for none) and sets the buttons for it.</summary>
        internal void ShowPage(WizardPage page)
        {
            m_CurrentPage = page;
            foreach (WizardPage p in m_Pages)
                p.Visible = p == page;
            int index = m_Pages.IndexOf(page);
            bool finish = page != null && (page.IsFinishPage || index == m_Pages.Count - 1);
            m_btnBack.Enabled = index > 0;
            m_btnNext.Enabled = page != null;
            m_btnNext.Visible = !finish;
            m_btnFinish.Visible = finish;
        }

        private void Go(bool next)
        {
            int index = m_Pages.IndexOf(m_CurrentPage);
            int target = next ? index + 1 : index - 1;
            if (index < 0 || target < 0 || target >= m_Pages.Count)
                return;
            PageEventArgs e = new PageEventArgs(m_Pages[target]);
            if (next)
                m_CurrentPage.OnCloseFromNext(e);
            else
                m_CurrentPage.OnCloseFromBack(e);
            if (e.Page == null || e.Page == m_CurrentPage || !m_Pages.Contains(e.Page))
                return;
            ShowPage(e.Page);
            if (next)
                e.Page.OnShowFromNext(EventArgs.Empty);
        }

        private void CloseForm(DialogResult result)
        {
            Form form = FindForm();
            if (form == null)
                return;
            form.DialogResult = result;
            form.Close();
        }
    }
}
