// Stands in for DevExpress.XtraEditors.Controls (DevExpress WinForms suite): editor items, buttons, event args, enums.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple }
    public enum PictureSizeMode { Clip, Stretch, Zoom }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ButtonPredefines { Glyph, Combo, SpinUp, SpinDown, Left }

    /// <summary>A button of a button editor; Index is its position in the editor's Buttons.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Combo) { }
        public EditorButton(ButtonPredefines kind) : this(kind, "") { }
        public EditorButton(ButtonPredefines kind, string caption) { Kind = kind; Caption = caption ?? ""; }
        /// <summary>
        /// The enableImageTransparency argument is ignored here, and this stub has no
        /// EnableImageTransparency property. In DevExpress, the argument sets that property on the
        /// button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation,
            Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
            : this(kind, caption)
        {
            Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; ImageLocation = imageLocation; Image = image;
            Shortcut = shortcut; Appearance = appearance ?? new AppearanceObject(); ToolTip = toolTip; Tag = tag; SuperTip = superTip;
        }
        internal EditorButtonCollection Collection { get; set; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public int Index { get { return Collection == null ? -1 : Collection.IndexOf(this); } }
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public ImageLocation ImageLocation { get; set; }
        public Image Image { get; set; }
        public KeyShortcut Shortcut { get; set; }
        public AppearanceObject Appearance { get; set; } = new AppearanceObject();
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
    }

    /// <summary>The Buttons of a button editor: tells each button where it is.</summary>
    public class EditorButtonCollection : ItemCollection<EditorButton>
    {
        protected override void InsertItem(int index, EditorButton item) { item.Collection = this; base.InsertItem(index, item); }
        protected override void SetItem(int index, EditorButton item) { this[index].Collection = null; item.Collection = this; base.SetItem(index, item); }
        protected override void RemoveItem(int index) { this[index].Collection = null; base.RemoveItem(index); }
        protected override void ClearItems() { foreach (EditorButton button in this) button.Collection = null; base.ClearItems(); }
    }

    /// <summary>One choice of a RadioGroup: the value it gives the editor and the text shown.</summary>
    public class RadioGroupItem
    {
        string m_description;
        internal event EventHandler Changed;
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; m_description = description; }
        public object Value { get; set; }
        public string Description
        {
            get { return m_description; }
            set { m_description = value; if (Changed != null) Changed(this, EventArgs.Empty); }
        }
    }

    /// <summary>One row of a CheckedListBoxControl: its value and check state.</summary>
    public class CheckedListBoxItem
    {
        CheckState m_state;
        internal event EventHandler Changed;
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState
        {
            get { return m_state; }
            set { if (m_state == value) return; m_state = value; if (Changed != null) Changed(this, EventArgs.Empty); }
        }
        internal void SetState(CheckState state) { m_state = state; }
        public override string ToString() { return Description ?? Convert.ToString(Value); }
    }

    public class ItemCheckingEventArgs : EventArgs
    {
        public ItemCheckingEventArgs(int index, CheckState newValue, CheckState oldValue) { Index = index; NewValue = newValue; OldValue = oldValue; }
        public int Index { get; }
        public CheckState NewValue { get; set; }
        public CheckState OldValue { get; }
        public bool Cancel { get; set; }
    }
    public delegate void ItemCheckingEventHandler(object sender, ItemCheckingEventArgs e);

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; }
        public CheckState State { get; }
    }
    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object link) { EditValue = link; }
        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);
}
