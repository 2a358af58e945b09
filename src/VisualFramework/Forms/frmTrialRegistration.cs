using System;
using Valrovio.Framework.Configuration;

namespace Valrovio.VisualFramework.Forms
{
    /// <summary>The licence dialog of trial applications: the trial or purchased registration key.</summary>
    public class frmTrialRegistration : frmLicenseManagerBase
    {
        public frmTrialRegistration(IGlobalConfiguration globalconfiguration, string RegistrationKey, string Devices)
            : base(globalconfiguration, RegistrationKey, Devices)
        {
            Text = "Trial Registration";
        }
    }
}
