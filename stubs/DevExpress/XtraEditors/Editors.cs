// Stands in for the DevExpress.XtraEditors data editors (DevExpress WinForms suite): each hosts a WinForms control,
// holds its value in EditValue and raises EditValueChanged.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Base of the editors: a control that fills itself with an inner WinForms control.</summary>
    public class BaseEdit : Control
    {
        static readonly ToolTip s_errorTip = new ToolTip();
        static Image s_errorImage;
        object m_value;
        string m_errorText = "";
        PictureBox m_errorIcon;
        SuperToolTip m_superTip;
        ToolTipController m_tipController;
        RepositoryItem m_properties;

        protected BaseEdit(RepositoryItem properties, Control inner)
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, false);
            m_properties = properties;
            Inner = inner;
            inner.Dock = DockStyle.Fill;
            inner.Validating += (s, e) => OnValidating(e);
            Controls.Add(inner);
            properties.Changed += PropertiesChanged;
        }

        /// <summary>Makes an editor for a repository item (as in-place editors do): the editor of the item's type, or of its
        /// nearest base type that has one (RepositoryItemX -> X, XEdit or XControl), sharing the item as its Properties.</summary>
        internal static BaseEdit CreateFor(RepositoryItem item)
        {
            for (Type type = item.GetType(); type != typeof(RepositoryItem); type = type.BaseType)
            {
                string name = "DevExpress.XtraEditors." + type.Name.Substring("RepositoryItem".Length);
                foreach (string suffix in new[] { "", "Edit", "Control" })
                {
                    Type editor = typeof(BaseEdit).Assembly.GetType(name + suffix);
                    if (editor == null || !typeof(BaseEdit).IsAssignableFrom(editor) || editor.GetConstructor(Type.EmptyTypes) == null) continue;
                    BaseEdit edit = (BaseEdit)Activator.CreateInstance(editor);
                    edit.m_properties.Changed -= edit.PropertiesChanged;
                    edit.m_properties = item;
                    item.Changed += edit.PropertiesChanged;
                    edit.ApplyProperties();
                    edit.RefreshValue();
                    return edit;
                }
            }
            return null;
        }

        public event EventHandler EditValueChanged;
        protected Control Inner { get; }
        /// <summary>True while the value is being shown in the inner control (its change events are ignored then).</summary>
        protected bool Showing { get; private set; }
        public RepositoryItem Properties { get { return m_properties; } }
        public IDXMenuManager MenuManager { get; set; }
        /// <summary>
        /// StyleController is only stored, and nothing in this stub reads it. The suite takes the
        /// editor's appearance and border from the assigned style controller.
        /// </summary>
        public object StyleController { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public SuperToolTip SuperTip { get { return m_superTip; } set { m_superTip = value; ShowTip(); } }
        public ToolTipController ToolTipController
        {
            get { return m_tipController; }
            set { (m_tipController ?? ToolTipController.DefaultController).SetSuperTip(this, null); m_tipController = value; ShowTip(); }
        }

        public virtual object EditValue
        {
            get { return m_value; }
            set
            {
                if (Equals(m_value, value)) return;
                m_value = value;
                RefreshValue();
                OnEditValueChanged();
            }
        }

        /// <summary>Shows an error icon inside the editor, with the text as its tooltip ("" hides it).</summary>
        public string ErrorText
        {
            get { return m_errorText; }
            set
            {
                m_errorText = value ?? "";
                if (m_errorIcon == null)
                {
                    s_errorImage = s_errorImage ?? new Bitmap(SystemIcons.Error.ToBitmap(), 14, 14);
                    m_errorIcon = new PictureBox { Dock = DockStyle.Right, Width = 18, SizeMode = PictureBoxSizeMode.CenterImage, Image = s_errorImage };
                    Controls.Add(m_errorIcon);
                }
                m_errorIcon.Visible = m_errorText.Length > 0;
                s_errorTip.SetToolTip(m_errorIcon, m_errorText);
            }
        }

        /// <summary>The value as text; setting it sets EditValue.</summary>
        public override string Text { get { return Convert.ToString(EditValue, CultureInfo.CurrentCulture); } set { EditValue = value; } }

        /// <summary>Called when the user changed the inner control: takes its value without showing it again.</summary>
        protected void ValueFromInner(object value)
        {
            if (Showing || Equals(m_value, value)) return;
            m_value = value;
            OnEditValueChanged();
        }

        /// <summary>Shows EditValue in the inner control, ignoring the inner control's change events meanwhile.</summary>
        protected void RefreshValue()
        {
            Showing = true;
            try { ShowValue(); } finally { Showing = false; }
        }

        protected virtual void ShowValue() { }
        protected virtual void OnEditValueChanged() { if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty); }
        protected virtual void ApplyProperties() { m_properties.Appearance.ApplyTo(this); }
        void PropertiesChanged(object sender, EventArgs e) { ApplyProperties(); }
        protected override void Dispose(bool disposing)
        {
            if (disposing) m_properties.Changed -= PropertiesChanged;
            base.Dispose(disposing);
        }
        void ShowTip() { (m_tipController ?? ToolTipController.DefaultController).SetSuperTip(this, m_superTip); }
        protected override Size DefaultSize { get { return new Size(100, 20); } }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Inner.Focus(); }
    }

    public class TextEdit : BaseEdit
    {
        public TextEdit() : this(new RepositoryItemTextEdit(), new TextBox())
        {
            Inner.TextChanged += (s, e) => ValueFromInner(Inner.Text);
        }
        protected TextEdit(RepositoryItemTextEdit properties, Control inner) : base(properties, inner) { }
        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        protected override void ShowValue() { Inner.Text = Text; }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            TextBox box = Inner as TextBox;
            if (box == null) return;
            box.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            box.PasswordChar = Properties.PasswordChar;
            box.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.Fixed3D;
        }
    }

    /// <summary>A number editor over a NumericUpDown; EditValue is always a decimal.</summary>
    public class SpinEdit : TextEdit
    {
        readonly NumericUpDown m_spin;

        public SpinEdit() : base(new RepositoryItemSpinEdit(), new NumericUpDown())
        {
            m_spin = (NumericUpDown)Inner;
            ApplyProperties();
            m_spin.ValueChanged += (s, e) => ValueFromInner(m_spin.Value);
            base.EditValue = 0m;
        }

        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }
        public decimal Value { get { return (decimal)EditValue; } set { EditValue = value; } }
        public override object EditValue { get { return base.EditValue; } set { base.EditValue = ToNumber(value); } }

        decimal ToNumber(object value)
        {
            decimal number;
            // Null, and any string that does not parse, become 0 here (TryParse leaves 0 on
            // failure), so EditValue is never null. The suite's SpinEdit lets EditValue be null
            // and then shows an empty box.
            if (value is string) decimal.TryParse((string)value, NumberStyles.Number, CultureInfo.CurrentCulture, out number);
            else number = value == null ? 0m : Convert.ToDecimal(value, CultureInfo.CurrentCulture);
            if (!Properties.IsFloatValue) number = Math.Round(number, 0, MidpointRounding.AwayFromZero);
            return Math.Max(m_spin.Minimum, Math.Min(m_spin.Maximum, number));
        }

        protected override void ShowValue() { m_spin.Value = Value; }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (m_spin == null) return;
            string mask = Properties.Mask.EditMask;
            int places;
            if (mask.Length < 2 || !int.TryParse(mask.Substring(1), out places)) places = Properties.IsFloatValue ? 2 : 0;
            m_spin.DecimalPlaces = Properties.IsFloatValue ? Math.Min(places, 10) : 0;
            m_spin.ThousandsSeparator = mask.StartsWith("N", StringComparison.OrdinalIgnoreCase);
            // Minimum is always int.MinValue, because Properties.MinValue is never read, and
            // Properties.Increment is not applied, so the arrows step by the NumericUpDown default
            // of 1. The suite enforces MinValue together with MaxValue and steps by Increment.
            m_spin.Minimum = int.MinValue;
            m_spin.Maximum = Properties.MaxValue != 0 ? Properties.MaxValue : int.MaxValue;
        }
    }

    public class ComboBoxEdit : TextEdit
    {
        readonly ComboBox m_combo;
        int m_index = -1;

        public ComboBoxEdit() : this(new RepositoryItemComboBox()) { }
        protected ComboBoxEdit(RepositoryItemComboBox properties) : base(properties, new ComboBox())
        {
            m_combo = (ComboBox)Inner;
            m_combo.SelectedIndexChanged += (s, e) => { if (m_combo.SelectedIndex >= 0) ValueFromInner(Properties.Items[m_combo.SelectedIndex]); };
            m_combo.TextChanged += (s, e) => { if (m_combo.DropDownStyle == ComboBoxStyle.DropDown && m_combo.SelectedIndex < 0) ValueFromInner(m_combo.Text); };
        }

        public event EventHandler SelectedIndexChanged;
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }
        /// <summary>The chosen item (EditValue).</summary>
        public object SelectedItem { get { return EditValue; } set { EditValue = value; } }
        public int SelectedIndex
        {
            get { return IndexOf(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
        }

        int IndexOf(object value)
        {
            for (int i = 0; i < Properties.Items.Count; i++)
                if (Equals(Properties.Items[i], value) || Convert.ToString(Properties.Items[i]) == Convert.ToString(value)) return i;
            return -1;
        }

        protected override void ShowValue()
        {
            m_combo.SelectedIndex = IndexOf(EditValue);
            if (m_combo.SelectedIndex < 0 && m_combo.DropDownStyle == ComboBoxStyle.DropDown) m_combo.Text = Text;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int index = IndexOf(EditValue);
            if (index == m_index) return;
            m_index = index;
            if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (m_combo == null) return;
            m_combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            m_combo.Items.Clear();
            foreach (object item in Properties.Items) m_combo.Items.Add(item);
            RefreshValue();
        }
    }

    /// <summary>A check box; EditValue is a bool.</summary>
    public class CheckEdit : BaseEdit
    {
        readonly CheckBox m_box;

        public CheckEdit() : base(new RepositoryItemCheckEdit(), new CheckBox())
        {
            m_box = (CheckBox)Inner;
            m_box.CheckedChanged += (s, e) => ValueFromInner(m_box.Checked);
            EditValue = false;
            ApplyProperties();
        }

        public event EventHandler CheckedChanged;
        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }
        public bool Checked { get { return EditValue is bool && (bool)EditValue; } set { EditValue = value; } }
        /// <summary>
        /// Any value that is not a bool, null included, becomes false here. The suite's CheckEdit
        /// matches EditValue against Properties.ValueChecked and ValueUnchecked (true and false by
        /// default) and can show an indeterminate state.
        /// </summary>
        public override object EditValue { get { return base.EditValue; } set { base.EditValue = value is bool ? value : (object)false; } }
        /// <summary>The caption (Properties.Caption); setting it leaves the box ticked or not.</summary>
        public override string Text { get { return Properties.Caption; } set { Properties.Caption = value; } }

        protected override void ShowValue() { m_box.Checked = Checked; }
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
        }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (m_box != null) m_box.Text = Properties.Caption;
        }
    }

    /// <summary>A set of radio buttons, one per item; EditValue is the value of the chosen item.</summary>
    public class RadioGroup : BaseEdit
    {
        int m_index = -1;

        public RadioGroup() : base(new RepositoryItemRadioGroup(), new Panel()) { }

        public event EventHandler SelectedIndexChanged;
        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }

        public int SelectedIndex
        {
            get { return m_index; }
            set
            {
                if (value < -1 || value >= Properties.Items.Count || value == m_index) return;
                m_index = value;
                object v = value < 0 ? null : Properties.Items[value].Value;
                if (Equals(v, EditValue)) ShowValue(); else EditValue = v;
                if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        int IndexOfValue(object value)
        {
            if (m_index >= 0 && m_index < Properties.Items.Count && Equals(Properties.Items[m_index].Value, value)) return m_index;
            for (int i = 0; i < Properties.Items.Count; i++) if (Equals(Properties.Items[i].Value, value)) return i;
            return -1;
        }

        protected override void OnEditValueChanged()
        {
            int index = IndexOfValue(EditValue);
            bool changed = index != m_index;
            m_index = index;
            ShowValue();
            base.OnEditValueChanged();
            if (changed && SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
        }

        protected override void ShowValue()
        {
            for (int i = 0; i < Inner.Controls.Count; i++) ((RadioButton)Inner.Controls[i]).Checked = i == m_index;
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            while (Inner.Controls.Count > 0) Inner.Controls[0].Dispose();
            m_index = IndexOfValue(EditValue);
            int count = Properties.Items.Count, height = count == 0 ? 0 : Math.Max(1, ClientSize.Height / count);
            for (int i = 0; i < count; i++)
            {
                int index = i;
                RadioButton button = new RadioButton { Text = Properties.Items[i].Description, AutoCheck = true, Checked = i == m_index,
                    Bounds = new Rectangle(4, i * height, Math.Max(0, ClientSize.Width - 8), height),
                    Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top };
                button.CheckedChanged += (s, e) => { if (button.Checked) SelectedIndex = index; };
                Inner.Controls.Add(button);
            }
        }

        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (Inner != null) ApplyProperties(); }
    }

    /// <summary>A link; clicking it raises OpenLink and, unless handled, opens EditValue with Process.Start.</summary>
    public class HyperLinkEdit : BaseEdit
    {
        readonly LinkLabel m_link;

        public HyperLinkEdit() : base(new RepositoryItemHyperLinkEdit(), new LinkLabel())
        {
            m_link = (LinkLabel)Inner;
            m_link.TextAlign = ContentAlignment.MiddleLeft;
            m_link.LinkClicked += (s, e) => Open();
            m_link.KeyDown += (s, e) =>
            {
                if (Properties.StartKey != null && Properties.StartKey.Key != Keys.None && e.KeyData == Properties.StartKey.Key) Open();
            };
        }

        public event OpenLinkEventHandler OpenLink;
        public new RepositoryItemHyperLinkEdit Properties { get { return (RepositoryItemHyperLinkEdit)base.Properties; } }

        void Open()
        {
            OpenLinkEventArgs args = new OpenLinkEventArgs(EditValue);
            if (OpenLink != null) OpenLink(this, args);
            string link = Convert.ToString(args.EditValue);
            if (!args.Handled && link.Length > 0) Process.Start(link);
        }

        protected override void ShowValue() { m_link.Text = Properties.Caption.Length > 0 ? Properties.Caption : Text; }
        protected override void ApplyProperties() { base.ApplyProperties(); if (m_link != null) ShowValue(); }
    }

    /// <summary>Shows the Image held in EditValue.</summary>
    public class PictureEdit : BaseEdit
    {
        public PictureEdit() : base(new RepositoryItemPictureEdit(), new PictureBox()) { ApplyProperties(); }
        public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }

        /// <summary>
        /// Only an Image is shown here, and a byte array or any other value clears the picture. The
        /// suite's PictureEdit also loads its image from a byte array.
        /// </summary>
        protected override void ShowValue() { ((PictureBox)Inner).Image = EditValue as Image; }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            PictureBox box = (PictureBox)Inner;
            box.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.FixedSingle;
            box.SizeMode = Properties.SizeMode == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage
                : Properties.SizeMode == PictureSizeMode.Zoom ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.Normal;
        }
    }

    /// <summary>A progress bar that runs continuously.</summary>
    public class MarqueeProgressBarControl : BaseEdit
    {
        /// <summary>
        /// The speed is fixed at 30 ms and Properties.ProgressAnimationMode is never read, while
        /// the suite takes both the marquee speed and the animation mode from Properties.
        /// </summary>
        public MarqueeProgressBarControl() : base(new RepositoryItemMarqueeProgressBar(), new ProgressBar { Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 30 }) { }
        public new RepositoryItemMarqueeProgressBar Properties { get { return (RepositoryItemMarqueeProgressBar)base.Properties; } }
    }
}
