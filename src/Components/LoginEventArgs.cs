/*
 * Defines an EventArgs subclass that carries a single flag, HasLoginChanged, to event handlers.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using Valrovio.Framework.Database;
using Valrovio.Framework.Licensing;
using DevExpress.XtraEditors;

namespace Valrovio.VisualFramework.Components
{
    // Custom Events
    #region LoginEventArgs
    /// <summary>
    /// Verification event args
    /// </summary>
    public class LoginEventArgs : EventArgs
    {
        /// <summary>
        /// Public writable field that starts false, so any code holding the args can set it.
        /// </summary>
        public bool HasLoginChanged = false;
    }
    #endregion
}
