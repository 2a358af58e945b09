/*
 * A DevExpress validation rule that rejects a billing email already held by an account, by asking
 * the accounts web service on each validation.
 */
using System;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;
using Valrovio.VisualFramework.AccountsWebService;

namespace Valrovio.VisualFramework.Forms
{
   public class BillingEmailExistsValidationRule : ValidationRule
   {
      Accounts accountwebservice;
      public BillingEmailExistsValidationRule(Accounts accountwebservice)
      {
         this.accountwebservice = accountwebservice;
      }
      public override bool Validate(Control control, object value)
      {
         // The value is trimmed first so padded input matches a stored address; ErrorText is set
         // only when the check fails.
         if (accountwebservice.BillingEmailExists(Convert.ToString(value).Trim()))
         {
            base.ErrorText = "An account with this Billing Email already exists.\nPlease use a different email address or log in with your existing account credentials.";
            return false;
         }

         return true;
      }

   }
}
