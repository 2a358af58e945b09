// Stands in for more DevExpress.XtraEditors controls (DevExpress WinForms suite): the list box; and the Filtering
// namespace, which the library imports without using.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>A list of items over a WinForms ListBox; LeftCoord is the horizontal scroll position.</summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public ListBoxControl() { IntegralHeight = false; HorizontalScrollbar = true; }
        /// <summary>
        /// Only stored; setting it scrolls nothing here.
        /// </summary>
        public int LeftCoord { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors.Filtering
{
    /// <summary>The operators of a filter condition.</summary>
    public enum ClauseType { Equals, DoesNotEqual, Greater, Less, Like }
}
