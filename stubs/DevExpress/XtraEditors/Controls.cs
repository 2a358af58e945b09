// Stands in for DevExpress.XtraEditors.Controls (DevExpress WinForms suite): editor items, buttons, event args, enums.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple }
    public enum PictureSizeMode { Clip, Stretch, Zoom }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ButtonPredefines { Glyph, Combo, SpinUp, SpinDown }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Combo) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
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
