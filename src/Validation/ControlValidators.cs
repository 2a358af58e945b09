using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Valrovio.VisualFramework.Validation.ControlValidators
{
    /// <summary>Base of the sign-up forms' rules: a value is valid when it matches the rule's pattern.</summary>
    public abstract class RegexValidationRule : ValidationRule
    {
        private readonly Regex m_Pattern;

        protected RegexValidationRule(string pattern, string errorText)
        {
            m_Pattern = new Regex(pattern);
            ErrorText = errorText;
        }

        public override bool Validate(Control control, object value)
        {
            return value != null && m_Pattern.IsMatch(value.ToString().Trim());
        }
    }

    /// <summary>An e-mail address: name@domain.tld.</summary>
    public class EmailValidationRule : RegexValidationRule
    {
        public const string FriendlyValidationErrorText = "Please enter a valid e-mail address (for example name@company.com).";

        public EmailValidationRule() : base(@"^[^@\s]+@[^@\s]+\.[^@\s]+$", FriendlyValidationErrorText) { }
    }

    /// <summary>An account user name: 4 to 50 letters, digits or . _ - @ (an e-mail address may serve).</summary>
    public class ComplexUserValidationRule : RegexValidationRule
    {
        public const string FriendlyValidationErrorText = "The user name must be 4 to 50 characters long and may hold letters, digits and . _ - @ only.";

        public ComplexUserValidationRule() : base(@"^[A-Za-z0-9._@-]{4,50}$", FriendlyValidationErrorText) { }
    }

    /// <summary>A password of at least 6 characters with at least one letter and one digit.</summary>
    public class ComplexPasswordValidationRule : RegexValidationRule
    {
        public const string FriendlyValidationErrorText = "The password must be at least 6 characters long and hold at least one letter and one digit.";

        public ComplexPasswordValidationRule() : base(@"^(?=.*[A-Za-z])(?=.*[0-9]).{6,}$", FriendlyValidationErrorText) { }
    }

    /// <summary>A company name: 2 to 100 characters, beginning with a letter or digit.</summary>
    public class CompanyValidationRule : RegexValidationRule
    {
        public const string FriendlyValidationErrorText = "Please enter your company's name (2 to 100 characters).";

        public CompanyValidationRule() : base(@"^[\p{L}\p{N}].{1,99}$", FriendlyValidationErrorText) { }
    }
}
