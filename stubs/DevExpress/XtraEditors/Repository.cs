// Stands in for DevExpress.XtraEditors.Repository and .Mask (DevExpress WinForms suite): the Properties object of each editor,
// also used alone as a grid column's or vertical-grid row's editor (ColumnEdit / RowEdit).
using System;
using System.Collections;
using DevExpress.XtraGrid.Views.Grid;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>
    /// Only three mask types exist here, and a mask type such as DateTime, Simple or Regular, which
    /// the suite's MaskType offers, cannot be set on this stub.
    /// </summary>
    public enum MaskType { None, Numeric, RegEx }

    public class MaskProperties
    {
        string m_editMask = "";
        internal event EventHandler Changed;
        public MaskType MaskType { get; set; }
        public bool ShowPlaceHolders { get; set; }
        public bool BeepOnError { get; set; }
        public bool IgnoreMaskBlank { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
        /// <summary>For numbers a .NET format ("f0", "N00"); for MaskType.RegEx a pattern (kept, not enforced).</summary>
        public string EditMask { get { return m_editMask; } set { m_editMask = value ?? ""; if (Changed != null) Changed(this, EventArgs.Empty); } }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor; the editor re-applies them on Changed.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        BorderStyles m_border;
        string m_nullText = "";
        public event EventHandler Changed;
        public RepositoryItem() { Appearance.Changed += (s, e) => OnChanged(); }
        public string Name { get; set; }
        /// <summary>
        /// AutoHeight is only stored, and no editor shown reads it. In the suite, true makes the
        /// editor size its height to its font.
        /// </summary>
        public bool AutoHeight { get; set; } = true;
        /// <summary>Shown (grey) while the value is empty.</summary>
        public string NullText { get { return m_nullText; } set { m_nullText = value ?? ""; OnChanged(); } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get { return m_border; } set { m_border = value; OnChanged(); } }
        protected void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
        public virtual void BeginInit() { }
        public virtual void EndInit() { OnChanged(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int m_maxLength;
        char m_passwordChar;
        public RepositoryItemTextEdit() { Mask.Changed += (s, e) => OnChanged(); }
        public int MaxLength { get { return m_maxLength; } set { m_maxLength = value; OnChanged(); } }
        public char PasswordChar { get { return m_passwordChar; } set { m_passwordChar = value; OnChanged(); } }
        public MaskProperties Mask { get; } = new MaskProperties();
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        public string NullValuePrompt { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles m_style;
        public event ButtonPressedEventHandler ButtonClick, ButtonPressed;
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get { return m_style; } set { m_style = value; OnChanged(); } }
        /// <summary>Raises ButtonClick for one of the Buttons (called by the editor or grid cell showing them).</summary>
        public void RaiseButtonClick(EditorButton button)
        {
            // Here both events fire at once, with ButtonPressed first. In the suite, ButtonPressed
            // fires when the button is pressed down, and ButtonClick only once it is released over
            // it.
            if (ButtonPressed != null) ButtonPressed(this, new ButtonPressedEventArgs(button));
            if (ButtonClick != null) ButtonClick(this, new ButtonPressedEventArgs(button));
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        bool m_isFloat = true;
        decimal m_maxValue, m_minValue;
        public bool IsFloatValue { get { return m_isFloat; } set { m_isFloat = value; OnChanged(); } }
        /// <summary>0 (with MinValue 0) means no limit, as in the suite.</summary>
        public decimal MaxValue { get { return m_maxValue; } set { m_maxValue = value; OnChanged(); } }
        public decimal MinValue { get { return m_minValue; } set { m_minValue = value; OnChanged(); } }
        public decimal Increment { get; set; } = 1;
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Items.Changed += (s, e) => OnChanged(); }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    public class ComboBoxItemCollection : ItemCollection<object>
    {
        /// <summary>Adds every item of an array or list (e.g. a List&lt;string&gt;).</summary>
        public void AddRange(ICollection items) { foreach (object item in items) Add(item); }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        string m_caption = "";
        public string Caption { get { return m_caption; } set { m_caption = value ?? ""; OnChanged(); } }
        public KeyShortcut StartKey { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string m_caption = "Check";
        public string Caption { get { return m_caption; } set { m_caption = value ?? ""; OnChanged(); } }
        public bool AllowHtmlString { get; set; }
        public bool AutoWidth { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup()
        {
            Items.Changed += (s, e) => { foreach (RadioGroupItem i in Items) { i.Changed -= ItemChanged; i.Changed += ItemChanged; } OnChanged(); };
        }
        void ItemChanged(object sender, EventArgs e) { OnChanged(); }
        public ItemCollection<RadioGroupItem> Items { get; } = new ItemCollection<RadioGroupItem>();
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode m_sizeMode;
        public PictureSizeMode SizeMode { get { return m_sizeMode; } set { m_sizeMode = value; OnChanged(); } }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        public ProgressAnimationMode ProgressAnimationMode { get; set; }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public bool ShowTitle { get; set; }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        bool m_readOnly, m_wordWrap = true;
        System.Windows.Forms.ScrollBars m_scrollBars = System.Windows.Forms.ScrollBars.Vertical;
        public bool ReadOnly { get { return m_readOnly; } set { m_readOnly = value; OnChanged(); } }
        public bool WordWrap { get { return m_wordWrap; } set { m_wordWrap = value; OnChanged(); } }
        public System.Windows.Forms.ScrollBars ScrollBars { get { return m_scrollBars; } set { m_scrollBars = value; OnChanged(); } }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemTimeEdit : RepositoryItemDateEdit { }

    /// <summary>A lookup's list: DataSource (list, DataTable, BindingSource...), the member shown and the member that is the value.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemButtonEdit
    {
        object m_dataSource;
        string m_display = "", m_value = "";
        public object DataSource { get { return m_dataSource; } set { m_dataSource = value; OnChanged(); } }
        public string DisplayMember { get { return m_display; } set { m_display = value ?? ""; OnChanged(); } }
        public string ValueMember { get { return m_value; } set { m_value = value ?? ""; OnChanged(); } }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        int m_popupWidth;
        public RepositoryItemLookUpEdit() { Columns.Changed += (s, e) => OnChanged(); }
        /// <summary>The columns shown in the drop-down list (none: the display member alone).</summary>
        public ItemCollection<LookUpColumnInfo> Columns { get; } = new ItemCollection<LookUpColumnInfo>();
        public int PopupWidth { get { return m_popupWidth; } set { m_popupWidth = value; OnChanged(); } }
    }

    /// <summary>A lookup whose drop-down is a grid view (its columns give the captions).</summary>
    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        public GridView View { get; } = new GridView();
    }

    /// <summary>Editors kept by a grid; Add(editor type name) makes one with the editor's default button.</summary>
    public class RepositoryItemCollection : ItemCollection<RepositoryItem>
    {
        public RepositoryItem Add(string editorName)
        {
            RepositoryItem item;
            switch (editorName)
            {
                case "ComboBoxEdit": item = new RepositoryItemComboBox(); break;
                case "LookUpEdit": item = new RepositoryItemLookUpEdit(); break;
                case "DateEdit": item = new RepositoryItemDateEdit(); break;
                case "TimeEdit": item = new RepositoryItemTimeEdit(); break;
                case "ButtonEdit": item = new RepositoryItemButtonEdit(); break;
                case "SpinEdit": item = new RepositoryItemSpinEdit(); break;
                case "MemoEdit": item = new RepositoryItemMemoEdit(); break;
                case "CheckEdit": item = new RepositoryItemCheckEdit(); break;
                case "TextEdit": item = new RepositoryItemTextEdit(); break;
                // Only these nine editor names are known here, and any other name throws, while
                // the suite's collection accepts the name of any registered editor.
                default: throw new ArgumentException("Unknown editor: " + editorName, "editorName");
            }
            RepositoryItemButtonEdit buttons = item as RepositoryItemButtonEdit;
            if (buttons != null && !(item is RepositoryItemSpinEdit))
                buttons.Buttons.Add(new EditorButton(item.GetType() == typeof(RepositoryItemButtonEdit) ? ButtonPredefines.Glyph : ButtonPredefines.Combo));
            Add(item);
            return item;
        }
    }
}
