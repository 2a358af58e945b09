// Stands in for the DevExpress.Data assembly (DevExpress WinForms suite): display formats, DefaultBoolean, and the
// DevExpress.Data / .Filtering namespaces that the library imports.
using System;
using System.Globalization;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>How a value is shown: FormatString is a .NET format ("{0:d}" or "d"); None/empty shows ToString().</summary>
    public class FormatInfo
    {
        string m_format = "";
        public event EventHandler Changed;
        public FormatType FormatType { get; set; }
        public string FormatString { get { return m_format; } set { m_format = value ?? ""; if (Changed != null) Changed(this, EventArgs.Empty); } }
        /// <summary>The format for a WinForms cell style ("{0:N2}" becomes "N2").</summary>
        public string CellFormat
        {
            get
            {
                string f = FormatType == FormatType.None ? "" : m_format;
                if (f.StartsWith("{0:") && f.EndsWith("}")) f = f.Substring(3, f.Length - 4);
                return f.Contains("{0") ? "" : f;
            }
        }
        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (FormatType == FormatType.None || m_format.Length == 0) return Convert.ToString(value, CultureInfo.CurrentCulture);
            try { return string.Format(CultureInfo.CurrentCulture, m_format.Contains("{0") ? m_format : "{0:" + m_format + "}", value); }
            catch (FormatException) { return Convert.ToString(value, CultureInfo.CurrentCulture); }
        }
    }
}

namespace DevExpress.Data
{
    /// <summary>Imported by frmImport; no member used.</summary>
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.Data.Filtering
{
    /// <summary>Imported by frmDataService; no member used.</summary>
    public abstract class CriteriaOperator { }
}
