using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Valrovio.VisualFramework.Controls
{
    /// <summary>
    /// A date range: a start and an end date picker side by side, each with its caption as tooltip.
    /// With IncludeEndDate false the end date is the first day not included.
    /// </summary>
    [ToolboxItem(true)]
    public class PopupDateRange : UserControl
    {
        readonly DateTimePicker m_start = new DateTimePicker();
        readonly DateTimePicker m_end = new DateTimePicker();
        readonly Label m_dash = new Label { Text = "-", AutoSize = false, TextAlign = ContentAlignment.MiddleCenter };
        readonly ToolTip m_tip = new ToolTip();
        string m_format = "d", m_startCaption = "", m_endCaption = "";

        public PopupDateRange()
        {
            m_start.Format = m_end.Format = DateTimePickerFormat.Short;
            Controls.AddRange(new Control[] { m_start, m_dash, m_end });
            m_start.ValueChanged += (s, e) => { if (m_end.Value < m_start.Value) m_end.Value = m_start.Value; };
            m_end.ValueChanged += (s, e) => { if (m_start.Value > m_end.Value) m_start.Value = m_end.Value; };
            StartDate = EndDate = DateTime.Today;
        }

        public DateTime StartDate { get { return m_start.Value.Date; } set { m_start.Value = Clamp(value); } }
        public DateTime EndDate { get { return m_end.Value.Date; } set { m_end.Value = Clamp(value); } }
        public bool IncludeEndDate { get; set; } = true;
        public string StartCaption { get { return m_startCaption; } set { m_startCaption = value ?? ""; m_tip.SetToolTip(m_start, m_startCaption); } }
        public string EndCaption { get { return m_endCaption; } set { m_endCaption = value ?? ""; m_tip.SetToolTip(m_end, m_endCaption); } }

        /// <summary>"d" (short date) or "D" (long date), otherwise a custom pattern such as "dd/MM/yyyy".</summary>
        public string DateFormat
        {
            get { return m_format; }
            set
            {
                m_format = string.IsNullOrEmpty(value) ? "d" : value;
                DateTimePickerFormat format = m_format == "d" ? DateTimePickerFormat.Short : m_format == "D" ? DateTimePickerFormat.Long : DateTimePickerFormat.Custom;
                m_start.Format = m_end.Format = format;
                if (format == DateTimePickerFormat.Custom) m_start.CustomFormat = m_end.CustomFormat = m_format;
            }
        }

        static DateTime Clamp(DateTime value)
        {
            return value.Date < DateTimePicker.MinimumDateTime ? DateTimePicker.MinimumDateTime
                : value.Date > DateTimePicker.MaximumDateTime ? DateTimePicker.MaximumDateTime : value.Date;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int dash = 12, width = Math.Max(0, (ClientSize.Width - dash) / 2);
            m_start.SetBounds(0, 0, width, m_start.PreferredSize.Height);
            m_dash.SetBounds(width, 0, dash, m_start.PreferredSize.Height);
            m_end.SetBounds(width + dash, 0, Math.Max(0, ClientSize.Width - width - dash), m_end.PreferredSize.Height);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) m_tip.Dispose();
            base.Dispose(disposing);
        }
    }
}
