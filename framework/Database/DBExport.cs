/*
 * Turns tabular data into text: delimited files from a DataTable or a bound list, and a
 * fixed-width string from a DataTable. Each output starts with a header line of column or property
 * names followed by one line per item, every value passed through Qualify for files or Fit for the
 * string. Rows marked deleted are skipped in the DataTable outputs.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Valrovio.Framework.Database
{
    /// <summary>Writes a table's rows as text.</summary>
    public static class DBExport
    {
        /// <summary>A header line of column names, then a line per row: values joined by delimiter, each inside qualifier.</summary>
        public static void ExportDataTableToFile(DataTable table, string fileName, string delimiter, string qualifier)
        {
            // The file is overwritten, not appended to, and written as UTF-8.
            using (StreamWriter writer = new StreamWriter(fileName, false, Encoding.UTF8))
            {
                writer.WriteLine(String.Join(delimiter, table.Columns.Cast<DataColumn>().Select(c => Qualify(c.ColumnName, qualifier))));
                foreach (DataRow row in table.Rows)
                    if (row.RowState != DataRowState.Deleted)
                        writer.WriteLine(String.Join(delimiter, row.ItemArray.Select(v => Qualify(Convert.ToString(v), qualifier))));
            }
        }

        /// <summary>The same for a bound list (a BindingSource, a BindingList): a column per property of its items.</summary>
        public static void ExportListToFile(IList list, string fileName, string delimiter, string qualifier)
        {
            // Columns are the item properties that data binding reports for the list, taken once
            // before any line is written.
            PropertyDescriptor[] properties = ListBindingHelper.GetListItemProperties(list).Cast<PropertyDescriptor>().ToArray();
            using (StreamWriter writer = new StreamWriter(fileName, false, Encoding.UTF8))
            {
                writer.WriteLine(String.Join(delimiter, properties.Select(p => Qualify(p.Name, qualifier))));
                foreach (object item in list)
                    writer.WriteLine(String.Join(delimiter, properties.Select(p => Qualify(Convert.ToString(p.GetValue(item)), qualifier))));
            }
        }

        /// <summary>The table as aligned text columns, each value cut to columnWidth characters.</summary>
        public static string ExportDataTableToString(DataTable table, int columnWidth)
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine(String.Join(" ", table.Columns.Cast<DataColumn>().Select(c => Fit(c.ColumnName, columnWidth))));
            foreach (DataRow row in table.Rows)
                if (row.RowState != DataRowState.Deleted)
                    text.AppendLine(String.Join(" ", row.ItemArray.Select(v => Fit(Convert.ToString(v), columnWidth))));
            return text.ToString();
        }

        private static string Qualify(string value, string qualifier)
        {
            if (String.IsNullOrEmpty(qualifier))
                return value;
            // A qualifier inside a value is doubled, e.g. a"b with qualifier " becomes "a""b"; an
            // empty or null qualifier leaves values unchanged, delimiters included.
            return qualifier + value.Replace(qualifier, qualifier + qualifier) + qualifier;
        }

        private static string Fit(string value, int width)
        {
            // Longer values are cut and shorter ones padded with spaces, so every column is
            // exactly width characters, e.g. width 4 turns Example into Exam and ab into "ab  ".
            return value.Length > width ? value.Substring(0, width) : value.PadRight(width);
        }
    }
}
