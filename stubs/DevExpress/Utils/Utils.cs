// Stands in for DevExpress.Utils (DevExpress WinForms suite): appearances, super tooltips, shortcuts, collections.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, NoWrap, Wrap }
    public enum Locations { Default, Top, Bottom, Left, Right }
    public enum ToolTipIconType { None, Hand }

    /// <summary>A collection that tells its owner when it changes (used for the suite's item collections).</summary>
    public class ItemCollection<T> : Collection<T>
    {
        public event EventHandler Changed;
        public void AddRange(T[] items) { foreach (T item in items) Add(item); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
        protected internal void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>Colours and font of an element; the owner applies them when they change.</summary>
    public class AppearanceObject
    {
        Color m_back = Color.Empty, m_fore = Color.Empty;
        Font m_font;
        public event EventHandler Changed;
        /// <summary>The suite's own font (Tahoma 8.25), which its controls use where no font is given.</summary>
        public static Font DefaultFont { get; } = new Font("Tahoma", 8.25f);
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor { get { return m_back; } set { m_back = value; Options.UseBackColor = true; OnChanged(); } }
        public Color ForeColor { get { return m_fore; } set { m_fore = value; Options.UseForeColor = true; OnChanged(); } }
        public Font Font { get { return m_font; } set { m_font = value; Options.UseFont = true; OnChanged(); } }
        void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

        /// <summary>Sets the colours and font that were given on the control.</summary>
        public void ApplyTo(Control control)
        {
            if (!m_back.IsEmpty) control.BackColor = m_back;
            if (!m_fore.IsEmpty) control.ForeColor = m_fore;
            if (m_font != null) control.Font = m_font;
        }
    }

    /// <summary>An appearance the designer stores with an editor button.</summary>
    public class SerializableAppearanceObject : AppearanceObject { }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public class BaseToolTipItem
    {
        public int LeftIndent { get; set; }
    }

    public class ToolTipItem : BaseToolTipItem
    {
        public string Text { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class ToolTipTitleItem : ToolTipItem { }

    public class ToolTipSeparatorItem : BaseToolTipItem { }

    /// <summary>A tooltip made of title, text and separator items; shown as their texts, one per line.</summary>
    public class SuperToolTip
    {
        public ItemCollection<BaseToolTipItem> Items { get; } = new ItemCollection<BaseToolTipItem>();
        public override string ToString()
        {
            return string.Join(Environment.NewLine, Items.Select(i => i is ToolTipItem ? ((ToolTipItem)i).Text : "")
                .Where(t => t != null)).Trim();
        }
    }

    /// <summary>Shows the super tooltips of the controls given to it, through a WinForms ToolTip.</summary>
    public class ToolTipController : Component
    {
        static ToolTipController s_default;
        readonly ToolTip m_tip = new ToolTip();
        public ToolTipController() { }
        public ToolTipController(IContainer container) { container.Add(this); }
        public static ToolTipController DefaultController { get { return s_default ?? (s_default = new ToolTipController()); } }
        public int AutoPopDelay { get { return m_tip.AutoPopDelay; } set { m_tip.AutoPopDelay = value; } }
        public bool Rounded { get; set; }
        public bool ShowBeak { get; set; }

        public void SetSuperTip(Control control, SuperToolTip tip)
        {
            m_tip.SetToolTip(control, tip == null ? null : tip.ToString());
            foreach (Control child in control.Controls) m_tip.SetToolTip(child, tip == null ? null : tip.ToString());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) m_tip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ProgressAnimationMode { Default, PingPong }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>What an editor's MenuManager is set to (the form's RibbonControl); menus are not shown.</summary>
    public interface IDXMenuManager { }
}
