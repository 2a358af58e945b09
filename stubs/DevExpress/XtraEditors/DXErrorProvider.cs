// Stands in for DevExpress.XtraEditors.DXErrorProvider (DevExpress WinForms suite): validation rules, a validation
// provider that checks them and shows their ErrorText (in the editor, or with a WinForms ErrorProvider), and an error provider.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical }
    /// <summary>
    /// Only None and IsNotBlank exist here, and Validate below checks only IsNotBlank, passing
    /// every value for None; DevExpress's ConditionOperator also has comparisons such as Equals,
    /// Between, Less and Contains.
    /// </summary>
    public enum ConditionOperator { None, IsNotBlank }
    /// <summary>
    /// Only Equals exists here; DevExpress's CompareControlOperator also has NotEquals, Less,
    /// Greater, LessOrEqual and GreaterOrEqual.
    /// </summary>
    public enum CompareControlOperator { None, Equals }
    public enum ValidationMode { Manual, Auto }

    public abstract class ValidationRuleBase
    {
        public string ErrorText { get; set; }
        public ErrorType ErrorType { get; set; } = ErrorType.Default;
        /// <summary>Checks value, the editor's EditValue (or a plain control's Text).</summary>
        public abstract bool Validate(Control control, object value);
    }

    public abstract class ValidationRule : ValidationRuleBase { }

    public class ConditionValidationRule : ValidationRule
    {
        public ConditionOperator ConditionOperator { get; set; }
        public bool CaseSensitive { get; set; }
        public override bool Validate(Control control, object value)
        {
            return ConditionOperator != ConditionOperator.IsNotBlank || Convert.ToString(value).Trim().Length > 0;
        }
    }

    public class CompareAgainstControlValidationRule : ValidationRule
    {
        public Control Control { get; set; }
        public CompareControlOperator CompareControlOperator { get; set; }
        public bool CaseSensitive { get; set; }
        public override bool Validate(Control control, object value)
        {
            if (CompareControlOperator != CompareControlOperator.Equals || Control == null) return true;
            return string.Equals(Convert.ToString(value), Convert.ToString(DXValidationProvider.ValueOf(Control)),
                CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
        }
    }

    public class ValidationFailedEventArgs : EventArgs
    {
        public ValidationFailedEventArgs(Control invalidControl, string errorText, ErrorType errorType)
        { InvalidControl = invalidControl; ErrorText = errorText; ErrorType = errorType; }
        public Control InvalidControl { get; }
        public string ErrorText { get; set; }
        public ErrorType ErrorType { get; set; }
    }
    public delegate void ValidationFailedEventHandler(object sender, ValidationFailedEventArgs e);

    /// <summary>Holds a rule per control; Validate() checks them all, marks the failing controls and raises ValidationFailed.</summary>
    public class DXValidationProvider : Component, ISupportInitialize
    {
        readonly Dictionary<Control, ValidationRuleBase> m_rules = new Dictionary<Control, ValidationRuleBase>();
        readonly ErrorProvider m_errors = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        public DXValidationProvider() { }
        public DXValidationProvider(IContainer container) { container.Add(this); }

        public event ValidationFailedEventHandler ValidationFailed;
        public ValidationMode ValidationMode { get; set; }
        public bool ValidateHiddenControls { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() { }

        internal static object ValueOf(Control control)
        {
            BaseEdit edit = control as BaseEdit;
            return edit != null ? edit.EditValue : control.Text;
        }

        public void SetValidationRule(Control control, ValidationRuleBase rule)
        {
            control.Validating -= ControlValidating;
            if (rule == null) { m_rules.Remove(control); DXErrorProvider.ShowError(m_errors, control, ""); return; }
            m_rules[control] = rule;
            control.Validating += ControlValidating;
        }

        void ControlValidating(object sender, CancelEventArgs e)
        {
            if (ValidationMode == ValidationMode.Auto) Validate((Control)sender);
        }

        public bool Validate()
        {
            bool valid = true;
            foreach (Control control in new List<Control>(m_rules.Keys))
                if (ValidateHiddenControls || control.Visible) valid &= Validate(control);
            return valid;
        }

        public bool Validate(Control control)
        {
            ValidationRuleBase rule;
            if (!m_rules.TryGetValue(control, out rule)) return true;
            bool valid = rule.Validate(control, ValueOf(control));
            // The failed rule's ErrorType reaches only the ValidationFailed arguments, so the
            // error is shown the same way for every type; DevExpress picks the error icon from the
            // ErrorType.
            DXErrorProvider.ShowError(m_errors, control, valid ? "" : rule.ErrorText);
            if (!valid && ValidationFailed != null) ValidationFailed(this, new ValidationFailedEventArgs(control, rule.ErrorText, rule.ErrorType));
            return valid;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) m_errors.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Shows error texts next to controls through a WinForms ErrorProvider.</summary>
    public class DXErrorProvider : Component, ISupportInitialize
    {
        readonly ErrorProvider m_errors = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        readonly HashSet<Control> m_shown = new HashSet<Control>();
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) { container.Add(this); }
        public ContainerControl ContainerControl { get { return m_errors.ContainerControl; } set { m_errors.ContainerControl = value; } }
        public void SetError(Control control, string errorText) { m_shown.Add(control); ShowError(m_errors, control, errorText); }
        public void ClearErrors()
        {
            foreach (Control control in m_shown) ShowError(m_errors, control, "");
            m_shown.Clear();
        }

        /// <summary>An editor shows the error inside itself (BaseEdit.ErrorText); another control through the ErrorProvider.</summary>
        internal static void ShowError(ErrorProvider errors, Control control, string errorText)
        {
            BaseEdit edit = control as BaseEdit;
            if (edit != null) edit.ErrorText = errorText;
            else errors.SetError(control, errorText ?? "");
        }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing)
        {
            if (disposing) m_errors.Dispose();
            base.Dispose(disposing);
        }
    }
}
