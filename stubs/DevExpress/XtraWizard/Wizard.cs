// Stands in for DevExpress.XtraWizard (DevExpress WinForms suite): a wizard that shows one page at a time with
// Back, Next/Finish and Cancel buttons.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraWizard
{
    public class WizardCommandButtonClickEventArgs : EventArgs
    {
        public WizardCommandButtonClickEventArgs(BaseWizardPage page) { Page = page; }
        public BaseWizardPage Page { get; }
        /// <summary>Set to true to stay on the page (or when the handler moved the wizard itself).</summary>
        public bool Handled { get; set; }
    }
    public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);

    public class BaseWizardPage : Panel
    {
        bool m_allowNext = true;
        internal event EventHandler Changed;
        public bool AllowNext { get { return m_allowNext; } set { m_allowNext = value; OnChanged(); } }
        protected void OnChanged() { Invalidate(); if (Changed != null) Changed(this, EventArgs.Empty); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); OnChanged(); }

        /// <summary>Draws a title and texts on the page, right of a coloured band (the welcome and completion pages).</summary>
        protected void PaintTexts(Graphics g, params string[] texts)
        {
            g.FillRectangle(Brushes.SteelBlue, 0, 0, 150, Height);
            using (Font title = new Font(Font.FontFamily, 14f, FontStyle.Bold))
            {
                Rectangle r = new Rectangle(166, 16, Math.Max(0, Width - 182), Height);
                r.Y += TextRenderer.MeasureText(g, Text, title, r.Size, TextFormatFlags.WordBreak).Height + 16;
                TextRenderer.DrawText(g, Text, title, new Rectangle(166, 16, r.Width, r.Y), ForeColor, TextFormatFlags.WordBreak);
                foreach (string text in texts.Where(t => !string.IsNullOrEmpty(t)))
                {
                    int h = TextRenderer.MeasureText(g, text, Font, r.Size, TextFormatFlags.WordBreak).Height;
                    TextRenderer.DrawText(g, text, Font, new Rectangle(r.X, r.Y, r.Width, h), ForeColor, TextFormatFlags.WordBreak);
                    r.Y += h + 12;
                }
            }
        }
    }

    public class WizardPage : BaseWizardPage
    {
        string m_description = "";
        public string DescriptionText { get { return m_description; } set { m_description = value ?? ""; OnChanged(); } }
    }

    public class WelcomeWizardPage : BaseWizardPage
    {
        string m_intro = "";
        public WelcomeWizardPage() { Text = "Welcome to the Wizard"; }
        public string IntroductionText { get { return m_intro; } set { m_intro = value ?? ""; OnChanged(); } }
        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); PaintTexts(e.Graphics, m_intro, "To continue, click Next"); }
    }

    public class CompletionWizardPage : BaseWizardPage
    {
        string m_finish = "You have successfully completed the wizard.", m_proceed = "To close this wizard, click Finish";
        public CompletionWizardPage() { Text = "Completing the Wizard"; }
        public string FinishText { get { return m_finish; } set { m_finish = value ?? ""; OnChanged(); } }
        public string ProceedText { get { return m_proceed; } set { m_proceed = value ?? ""; OnChanged(); } }
        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); PaintTexts(e.Graphics, m_finish, m_proceed); }
    }

    /// <summary>Shows SelectedPage (the first of Pages at start). Back/Next raise PrevClick/NextClick and then move to the
    /// previous/next page unless Handled; on the last page Next is Finish: FinishClick, then the form closes with OK unless
    /// cancelled. Cancel closes the form with Cancel.</summary>
    public class WizardControl : Control, ISupportInitialize
    {
        const int HeaderHeight = 64, ButtonBarHeight = 46;
        readonly Button m_back = new Button { Text = "< &Back" }, m_next = new Button { Text = "&Next >" }, m_cancel = new Button { Text = "Cancel" };
        BaseWizardPage m_page;
        string m_finishText = "&Finish";

        public WizardControl()
        {
            Dock = DockStyle.Fill;
            DoubleBuffered = true;
            Controls.AddRange(new Control[] { m_back, m_next, m_cancel });
            m_back.Click += (s, e) => Step(-1);
            m_next.Click += (s, e) => Step(+1);
            m_cancel.Click += (s, e) => Close(DialogResult.Cancel);
            Pages.Changed += (s, e) =>
            {
                foreach (BaseWizardPage page in Pages) { page.Changed -= PageChanged; page.Changed += PageChanged; }
                SelectedPage = m_page != null && Pages.Contains(m_page) ? m_page : Pages.FirstOrDefault();
            };
        }

        public event WizardCommandButtonClickEventHandler NextClick;
        public event WizardCommandButtonClickEventHandler PrevClick;
        public event CancelEventHandler FinishClick;
        public ItemCollection<BaseWizardPage> Pages { get; } = new ItemCollection<BaseWizardPage>();
        public string FinishText { get { return m_finishText; } set { m_finishText = value; UpdateButtons(); } }
        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, so each property the form's setup code
        /// assigns (pages, SelectedPage, texts) takes effect and refreshes the buttons at once,
        /// whereas the DevExpress control uses this pair to hold back those updates until
        /// initialization ends.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        public BaseWizardPage SelectedPage
        {
            get { return m_page; }
            set
            {
                m_page = value;
                foreach (BaseWizardPage page in Pages) { if (!Controls.Contains(page)) Controls.Add(page); page.Visible = page == value; }
                UpdateButtons();
                PerformLayout();
                Invalidate();
            }
        }

        void PageChanged(object sender, EventArgs e) { if (sender == m_page) { UpdateButtons(); Invalidate(); } }

        void UpdateButtons()
        {
            int index = Pages.IndexOf(m_page);
            m_back.Enabled = index > 0;
            m_next.Enabled = m_page != null && m_page.AllowNext;
            m_next.Text = index == Pages.Count - 1 ? m_finishText : "&Next >";
        }

        void Step(int step)
        {
            int index = Pages.IndexOf(m_page);
            if (step > 0 && index == Pages.Count - 1)
            {
                CancelEventArgs finish = new CancelEventArgs();
                if (FinishClick != null) FinishClick(this, finish);
                if (!finish.Cancel) Close(DialogResult.OK);
                return;
            }
            WizardCommandButtonClickEventArgs args = new WizardCommandButtonClickEventArgs(m_page);
            WizardCommandButtonClickEventHandler handler = step > 0 ? NextClick : PrevClick;
            if (handler != null) handler(this, args);
            if (!args.Handled && index + step >= 0 && index + step < Pages.Count) SelectedPage = Pages[index + step];
        }

        void Close(DialogResult result)
        {
            Form form = FindForm();
            if (form == null) return;
            form.DialogResult = result;
            form.Close();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int y = Height - ButtonBarHeight + 11;
            m_cancel.SetBounds(Width - 87, y, 75, 23);
            m_next.SetBounds(Width - 175, y, 75, 23);
            m_back.SetBounds(Width - 253, y, 75, 23);
            if (m_page is WizardPage) m_page.SetBounds(16, HeaderHeight + 8, Width - 32, Height - HeaderHeight - ButtonBarHeight - 16);
            else if (m_page != null) m_page.SetBounds(0, 0, Width, Height - ButtonBarHeight);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - ButtonBarHeight, Width, Height - ButtonBarHeight);
            WizardPage page = m_page as WizardPage;
            if (page == null) return;
            e.Graphics.FillRectangle(SystemBrushes.Window, 0, 0, Width, HeaderHeight);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, HeaderHeight, Width, HeaderHeight);
            using (Font bold = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, page.Text, bold, new Point(16, 10), SystemColors.WindowText);
            TextRenderer.DrawText(e.Graphics, page.DescriptionText, Font, new Rectangle(32, 28, Width - 48, HeaderHeight - 30),
                SystemColors.WindowText, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
        }
    }
}
