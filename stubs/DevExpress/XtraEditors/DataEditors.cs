// Stands in for the DevExpress.XtraEditors data editors used by the table forms and grids (DevExpress WinForms suite):
// panel, memo, date, time and lookup editors, the data navigator, the grids' in-place editor and validation arguments.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>What a grid does with an invalid row: show the error and ask, throw, keep the row focused, or drop the changes.</summary>
    public enum ExceptionMode { DisplayError, ThrowException, NoAction, Ignore }

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; } = "";
    }
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>A column of a lookup's drop-down list.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, int width, string caption) { FieldName = fieldName; Width = width; Caption = caption; }
        public string FieldName { get; set; }
        public int Width { get; set; }
        public string Caption { get; set; }
    }
}

namespace DevExpress.XtraEditors.Filtering
{
    /// <summary>Imported by frmImport; no member used.</summary>
    public enum FilterControlAllowAggregateEditing { No, Aggregate, AggregateWithCondition }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A panel; BorderStyles.NoBorder hides its border.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles m_border;
        public PanelControl() { base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }
        /// <summary>
        /// Only NoBorder changes anything here. Default and Simple both give the same single-line
        /// WinForms border, where DevExpress paints the panel's border through its own
        /// look-and-feel.
        /// </summary>
        public new BorderStyles BorderStyle
        {
            get { return m_border; }
            set { m_border = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A multi-line text editor; EditValue is the text.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new RepositoryItemMemoEdit(), new TextBox { Multiline = true, AcceptsReturn = true, AutoSize = false })
        {
            Inner.TextChanged += (s, e) => ValueFromInner(Inner.Text);
            ApplyProperties();
        }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
        protected override Size DefaultSize { get { return new Size(100, 96); } }
        /// <summary>Mono leaves a multi-line box at one line's height after its handle is made: fill the editor again.</summary>
        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); if (Inner.Dock == DockStyle.Fill) Inner.Height = ClientSize.Height; }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); PerformLayout(); }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            TextBox box = (TextBox)Inner;
            box.ReadOnly = Properties.ReadOnly;
            box.WordWrap = Properties.WordWrap;
            box.ScrollBars = Properties.ScrollBars;
        }
    }

    /// <summary>A date editor over a DateTimePicker; EditValue is a DateTime (null until a date is given).</summary>
    public class DateEdit : TextEdit
    {
        readonly DateTimePicker m_picker;

        public DateEdit() : this(new RepositoryItemDateEdit(), new DateTimePicker { Format = DateTimePickerFormat.Short }) { }
        protected DateEdit(RepositoryItemButtonEdit properties, DateTimePicker picker) : base(properties, picker)
        {
            m_picker = picker;
            m_picker.ValueChanged += (s, e) => ValueFromInner(FromPicker(m_picker.Value));
        }
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }
        public DateTime DateTime { get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; } set { EditValue = value; } }
        public override object EditValue
        {
            get { return base.EditValue; }
            set { base.EditValue = value == null || value is DBNull ? null : value is DateTime ? value : (object)Convert.ToDateTime(value, CultureInfo.CurrentCulture); }
        }
        protected virtual DateTime FromPicker(DateTime value) { return value.Date; }
        protected virtual DateTime ToPicker(DateTime value) { return value; }
        protected override void ShowValue()
        {
            // A null EditValue returns here and leaves the picker showing whatever date it last
            // had. A DevExpress DateEdit shows an empty editor (its NullText) for null.
            if (!(EditValue is DateTime)) return;
            DateTime value = ToPicker((DateTime)EditValue);
            // A date outside the picker's MinDate..MaxDate range is shown clamped to that range,
            // while EditValue keeps the real date. A DevExpress DateEdit displays the value as it
            // is.
            m_picker.Value = value < m_picker.MinDate ? m_picker.MinDate : value > m_picker.MaxDate ? m_picker.MaxDate : value;
        }
    }

    /// <summary>A time editor (up/down over the time of a DateTime); Time is the value.</summary>
    public class TimeEdit : DateEdit
    {
        public TimeEdit() : base(new RepositoryItemTimeEdit(), new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true }) { }
        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }
        public DateTime Time { get { return DateTime; } set { EditValue = value; } }
        protected override DateTime FromPicker(DateTime value) { return value; }
        /// <summary>The picker shows the time of day (a Time like DateTime.MinValue + ticks is before the picker's range).</summary>
        protected override DateTime ToPicker(DateTime value) { return DateTime.Today + value.TimeOfDay; }
    }

    /// <summary>
    /// A lookup over a ComboBox: the list is Properties.DataSource, the text shown is DisplayMember (or the Columns side by
    /// side in the drop-down), EditValue is the ValueMember of the chosen item. OnLoaded runs once when the handle is made.
    /// </summary>
    public class LookUpEdit : BaseEdit
    {
        readonly ComboBox m_combo;
        bool m_loaded;

        public LookUpEdit() : base(new RepositoryItemLookUpEdit(), new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DrawMode = DrawMode.OwnerDrawFixed })
        {
            m_combo = (ComboBox)Inner;
            m_combo.SelectedIndexChanged += (s, e) => { if (m_combo.SelectedIndex >= 0) ValueFromInner(ValueOf(m_combo.SelectedItem)); };
            m_combo.DrawItem += DrawItem;
        }

        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }
        protected bool IsDesignMode { get { return DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime; } }
        /// <summary>The list item whose ValueMember equals EditValue (null when none).</summary>
        public object GetSelectedDataRow() { int i = IndexOf(EditValue); return i < 0 ? null : m_combo.Items[i]; }
        protected virtual void OnLoaded() { }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (m_loaded) return;
            m_loaded = true;
            OnLoaded();
        }

        object Member(object item, string member)
        {
            if (item == null || string.IsNullOrEmpty(member)) return item;
            PropertyDescriptor p = TypeDescriptor.GetProperties(item).Find(member, true);
            return p == null ? null : p.GetValue(item);
        }
        object ValueOf(object item) { object v = Member(item, Properties.ValueMember); return v is DBNull ? null : v; }
        string TextOf(object item, string member) { return Convert.ToString(Member(item, member), CultureInfo.CurrentCulture); }

        int IndexOf(object value)
        {
            if (value == null) return -1;
            for (int i = 0; i < m_combo.Items.Count; i++) if (Equals(ValueOf(m_combo.Items[i]), value)) return i;
            return -1;
        }

        protected override void ShowValue() { m_combo.SelectedIndex = IndexOf(EditValue); m_combo.Invalidate(); }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (m_combo == null) return;
            // The items are copied from the data source only when the properties are applied. Rows
            // added to or removed from the source afterwards do not appear in the list until
            // ApplyProperties runs again, unlike DevExpress, which follows the bound list's
            // changes.
            m_combo.Items.Clear();
            IList list = Properties.DataSource == null ? null : ListBindingHelper.GetList(Properties.DataSource) as IList;
            if (list != null) foreach (object item in list) m_combo.Items.Add(item);
            int width = 0;
            foreach (LookUpColumnInfo c in Properties.Columns) width += c.Width;
            m_combo.DropDownWidth = Math.Max(Width, Math.Max(Properties.PopupWidth, width));
            RefreshValue();
        }

        void DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            bool empty = e.Index < 0;
            Color color = empty ? SystemColors.GrayText : e.ForeColor;
            if (empty)
                TextRenderer.DrawText(e.Graphics, Properties.NullText, e.Font, e.Bounds, color, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            else if ((e.State & DrawItemState.ComboBoxEdit) != 0 || Properties.Columns.Count == 0)
                TextRenderer.DrawText(e.Graphics, TextOf(m_combo.Items[e.Index], Properties.DisplayMember), e.Font, e.Bounds, color, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            else
            {
                int x = e.Bounds.X;
                foreach (LookUpColumnInfo c in Properties.Columns)
                {
                    TextRenderer.DrawText(e.Graphics, TextOf(m_combo.Items[e.Index], c.FieldName), e.Font,
                        new Rectangle(x + 2, e.Bounds.Y, c.Width - 4, e.Bounds.Height), color, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    x += c.Width;
                }
            }
        }
    }

    /// <summary>The editor a grid reports as ActiveEditor while a cell is edited; EditValue reads and writes the cell's edited value.</summary>
    public class InplaceEditor : BaseEdit
    {
        readonly Func<object> m_get;
        readonly Action<object> m_set;
        internal InplaceEditor(RepositoryItem properties, Func<object> get, Action<object> set) : base(properties ?? new RepositoryItemTextEdit(), new Control())
        { m_get = get; m_set = set; }
        /// <summary>True: the value is validated and posted when the editor closes even if unchanged.</summary>
        public bool IsModified { get; set; }
        public override object EditValue { get { return m_get(); } set { m_set(value); IsModified = true; } }
    }

    public enum NavigatorButtonType { First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit }

    public class NavigatorButton
    {
        readonly Button m_button;
        internal NavigatorButton(NavigatorButtonType type, Button button) { ButtonType = type; m_button = button; }
        public NavigatorButtonType ButtonType { get; }
        public bool Visible { get { return m_button.Visible; } set { m_button.Visible = value; } }
        public bool Enabled { get { return m_button.Enabled; } set { m_button.Enabled = value; } }
    }

    public class NavigatorButtons
    {
        readonly NavigatorButton[] m_buttons;
        internal NavigatorButtons(NavigatorButton[] buttons) { m_buttons = buttons; }
        public NavigatorButton this[NavigatorButtonType type] { get { return m_buttons[(int)type]; } }
        public NavigatorButton First { get { return this[NavigatorButtonType.First]; } }
        public NavigatorButton Prev { get { return this[NavigatorButtonType.Prev]; } }
        public NavigatorButton Next { get { return this[NavigatorButtonType.Next]; } }
        public NavigatorButton Last { get { return this[NavigatorButtonType.Last]; } }
        public NavigatorButton Append { get { return this[NavigatorButtonType.Append]; } }
        public NavigatorButton Remove { get { return this[NavigatorButtonType.Remove]; } }
        public NavigatorButton EndEdit { get { return this[NavigatorButtonType.EndEdit]; } }
        public NavigatorButton CancelEdit { get { return this[NavigatorButtonType.CancelEdit]; } }
    }

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButton button) { Button = button; }
        public NavigatorButton Button { get; }
        /// <summary>True: the navigator does not do the button's own action.</summary>
        public bool Handled { get; set; }
    }
    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);

    /// <summary>
    /// Record buttons over the CurrencyManager of DataSource (a BindingSource, DataTable, list...) and a "Record n of m" text.
    /// A click raises ButtonClick; unless handled the button's action is done on the CurrencyManager.
    /// </summary>
    public class DataNavigator : Control
    {
        static readonly string[] s_glyphs = { "|<", "<<", "<", ">", ">>", ">|", "+", "-", "e", "ok", "x" };
        static readonly string[] s_hints = { "First", "Previous Page", "Previous", "Next", "Next Page", "Last", "Append", "Delete", "Edit", "End Edit", "Cancel Edit" };
        readonly FlowLayoutPanel m_panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, Margin = Padding.Empty };
        readonly Label m_text = new Label { AutoSize = true, Margin = new Padding(4, 3, 0, 0) };
        readonly ToolTip m_tip = new ToolTip();
        object m_dataSource;
        CurrencyManager m_manager;

        public DataNavigator()
        {
            NavigatorButton[] buttons = new NavigatorButton[s_glyphs.Length];
            for (int i = 0; i < s_glyphs.Length; i++)
            {
                Button b = new Button { Text = s_glyphs[i], Width = 26, Height = 20, Margin = new Padding(0), FlatStyle = FlatStyle.Flat, Font = new Font(FontFamily.GenericSansSerif, 7f) };
                b.FlatAppearance.BorderSize = 0;
                NavigatorButton nb = buttons[i] = new NavigatorButton((NavigatorButtonType)i, b);
                b.Click += (s, e) => DoClick(nb);
                m_tip.SetToolTip(b, s_hints[i]);
                m_panel.Controls.Add(b);
            }
            Buttons = new NavigatorButtons(buttons);
            Buttons[NavigatorButtonType.PrevPage].Visible = Buttons[NavigatorButtonType.NextPage].Visible = Buttons[NavigatorButtonType.Edit].Visible = false;
            m_panel.Controls.Add(m_text);
            Controls.Add(m_panel);
            RefreshState();
        }

        public event NavigatorButtonClickEventHandler ButtonClick;
        public NavigatorButtons Buttons { get; }
        /// <summary>
        /// This is stored only and never read. In DevExpress, a style controller applies its shared
        /// appearance settings to the navigator.
        /// </summary>
        public object StyleController { get; set; }
        public bool ShowToolTips { get { return m_tip.Active; } set { m_tip.Active = value; } }
        public int PageRecordCount { get; set; } = 10;
        public object DataSource { get { return m_dataSource; } set { m_dataSource = value; Bind(); } }

        void Bind()
        {
            if (m_manager != null) { m_manager.PositionChanged -= ManagerChanged; m_manager.ItemChanged -= ManagerChanged; m_manager.ListChanged -= ManagerChanged; }
            m_manager = m_dataSource == null || BindingContext == null ? null : BindingContext[m_dataSource] as CurrencyManager;
            if (m_manager != null) { m_manager.PositionChanged += ManagerChanged; m_manager.ItemChanged += ManagerChanged; m_manager.ListChanged += ManagerChanged; }
            RefreshState();
        }
        void ManagerChanged(object sender, EventArgs e) { RefreshState(); }
        protected override void OnBindingContextChanged(EventArgs e) { base.OnBindingContextChanged(e); Bind(); }
        protected override Size DefaultSize { get { return new Size(281, 20); } }

        void RefreshState()
        {
            int count = m_manager == null ? 0 : m_manager.Count, pos = m_manager == null ? -1 : m_manager.Position;
            m_text.Text = string.Format("Record {0} of {1}", count == 0 ? 0 : pos + 1, count);
            Buttons.First.Enabled = Buttons.Prev.Enabled = Buttons[NavigatorButtonType.PrevPage].Enabled = pos > 0;
            Buttons.Last.Enabled = Buttons.Next.Enabled = Buttons[NavigatorButtonType.NextPage].Enabled = pos < count - 1;
            Buttons.Append.Enabled = m_manager != null;
            Buttons.Remove.Enabled = Buttons.EndEdit.Enabled = Buttons.CancelEdit.Enabled = Buttons[NavigatorButtonType.Edit].Enabled = count > 0;
        }

        void DoClick(NavigatorButton button)
        {
            NavigatorButtonClickEventArgs args = new NavigatorButtonClickEventArgs(button);
            if (ButtonClick != null) ButtonClick(this, args);
            if (!args.Handled) DoAction(button.ButtonType);
        }

        /// <summary>Does a button's action on the bound CurrencyManager, as a click that nobody handled does.</summary>
        public void DoAction(NavigatorButtonType type)
        {
            CurrencyManager cm = m_manager;
            if (cm == null) return;
            switch (type)
            {
                case NavigatorButtonType.First: cm.Position = 0; break;
                case NavigatorButtonType.PrevPage: cm.Position = Math.Max(0, cm.Position - PageRecordCount); break;
                case NavigatorButtonType.Prev: cm.Position = Math.Max(0, cm.Position - 1); break;
                case NavigatorButtonType.Next: cm.Position = Math.Min(cm.Count - 1, cm.Position + 1); break;
                case NavigatorButtonType.NextPage: cm.Position = Math.Min(cm.Count - 1, cm.Position + PageRecordCount); break;
                case NavigatorButtonType.Last: cm.Position = cm.Count - 1; break;
                case NavigatorButtonType.Append: cm.EndCurrentEdit(); cm.AddNew(); break;
                case NavigatorButtonType.Remove: if (cm.Count > 0) cm.RemoveAt(cm.Position); break;
                case NavigatorButtonType.Edit: if (cm.Count > 0 && cm.Current is IEditableObject) ((IEditableObject)cm.Current).BeginEdit(); break;
                case NavigatorButtonType.EndEdit: cm.EndCurrentEdit(); break;
                case NavigatorButtonType.CancelEdit: cm.CancelCurrentEdit(); break;
            }
            RefreshState();
        }
    }
}
