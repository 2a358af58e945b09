using System;
using Valrovio.Framework.Configuration;

namespace Valrovio.VisualFramework.Forms
{
    /// <summary>The licence dialog of trial applications: the trial or purchased registration key.</summary>
    public class frmTrialRegistration : frmLicenseManagerBase
    {
        /// <summary>
        /// Passes null for the users key and users, so this dialog only carries the devices
        /// licence.
        /// </summary>
        public frmTrialRegistration(IGlobalConfiguration globalconfiguration, string RegistrationKey, string Devices)
            : this(globalconfiguration, RegistrationKey, Devices, null, null)
        {
        }

        /// <summary>With the users key and users of the application, kept for the users licence (not shown).</summary>
        public frmTrialRegistration(IGlobalConfiguration globalconfiguration, string RegistrationKey, string Devices,
            string RegistrationKeyUsers, string Users)
            : base(globalconfiguration, RegistrationKey, Devices, RegistrationKeyUsers, Users, false)
        {
            // Set after the base constructor has run, so this title replaces any title the base
            // sets.
            Text = "Trial Registration";
        }
    }
}
