// Stands in for DevExpress.XtraEditors.Repository and .Mask (DevExpress WinForms suite): the Properties object of each editor.
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric, RegEx }

    public class MaskProperties
    {
        string m_editMask = "";
        internal event EventHandler Changed;
        public MaskType MaskType { get; set; }
        public bool ShowPlaceHolders { get; set; }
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
        public event EventHandler Changed;
        public RepositoryItem() { Appearance.Changed += (s, e) => OnChanged(); }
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
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles m_style;
        public ItemCollection<EditorButton> Buttons { get; } = new ItemCollection<EditorButton>();
        public TextEditStyles TextEditStyle { get { return m_style; } set { m_style = value; OnChanged(); } }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        bool m_isFloat = true;
        decimal m_maxValue;
        public bool IsFloatValue { get { return m_isFloat; } set { m_isFloat = value; OnChanged(); } }
        /// <summary>0 (with MinValue 0) means no limit, as in the suite.</summary>
        public decimal MaxValue { get { return m_maxValue; } set { m_maxValue = value; OnChanged(); } }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Items.Changed += (s, e) => OnChanged(); }
        public ItemCollection<object> Items { get; } = new ItemCollection<object>();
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
}
