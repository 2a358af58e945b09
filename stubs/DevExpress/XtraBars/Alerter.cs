// Stands in for DevExpress.XtraBars.Alerter (DevExpress WinForms suite): a small notification window that appears at
// the bottom right of the owner's screen and closes itself after a few seconds (or when clicked).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Alerter
{
    public class AlertControl : Component
    {
        public AlertControl() { }
        public AlertControl(IContainer container) { container.Add(this); }
        /// <summary>How long an alert stays, in milliseconds.</summary>
        public int AutoFormDelay { get; set; } = 7000;

        public void Show(Form owner, string caption, string text)
        {
            Form alert = new Form { FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false, TopMost = true, ControlBox = false,
                StartPosition = FormStartPosition.Manual, ClientSize = new Size(300, 90), BackColor = Color.FromArgb(239, 245, 252), Text = "" };
            Label title = new Label { Text = caption, Dock = DockStyle.Top, Height = 24, Font = new Font(alert.Font, FontStyle.Bold), Padding = new Padding(6, 6, 6, 0) };
            Label body = new Label { Text = text, Dock = DockStyle.Fill, Padding = new Padding(6) };
            alert.Controls.Add(body);
            alert.Controls.Add(title);
            Rectangle area = Screen.FromControl(owner ?? alert).WorkingArea;
            alert.Location = new Point(area.Right - alert.Width - 8, area.Bottom - alert.Height - 8);
            Timer timer = new Timer { Interval = Math.Max(1, AutoFormDelay) };
            timer.Tick += (s, e) => alert.Close();
            alert.FormClosed += (s, e) => { timer.Dispose(); alert.Dispose(); };
            foreach (Control c in new Control[] { alert, title, body }) c.Click += (s, e) => alert.Close();
            alert.Show(owner);
            timer.Start();
        }
    }
}
