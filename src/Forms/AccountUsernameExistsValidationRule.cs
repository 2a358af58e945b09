/*
 * A DevExpress validation rule that rejects an account user name which is already taken, by asking
 * the accounts web service.
 */
using System;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;
using Valrovio.VisualFramework.AccountsWebService;

namespace Valrovio.VisualFramework.Forms
{
   public class AccountUsernameExistsValidationRule : ValidationRule
   {
      Accounts accountwebservice;
      public AccountUsernameExistsValidationRule(Accounts accountwebservice)
      {
         this.accountwebservice = accountwebservice;
      }

      public override bool Validate(Control control, object value)
      {

         // The value is converted to text and trimmed before the lookup, so surrounding spaces
         // can't hide a taken name; a null value becomes an empty string.
         if (accountwebservice.AccountUserNameExists(Convert.ToString(value).Trim()))
         {
            base.ErrorText = "An account with the specified Account User Name already exists.\nPlease use a different account name";
            return false;
         }

         return true;

      }

   }
}
