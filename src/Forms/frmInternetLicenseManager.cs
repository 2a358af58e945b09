using System;
using Valrovio.Framework.Configuration;

namespace Valrovio.VisualFramework.Forms
{
    /// <summary>The licence dialog of applications registered over the internet: device keys, and user keys when asked.</summary>
    public class frmInternetLicenseManager : frmLicenseManagerBase
    {
        public frmInternetLicenseManager(IGlobalConfiguration globalconfiguration, string RegistrationKey, string Devices)
            : base(globalconfiguration, RegistrationKey, Devices)
        {
        }

        public frmInternetLicenseManager(IGlobalConfiguration globalconfiguration, string RegistrationKey, string Devices,
            string RegistrationKeyUsers, string Users, bool ShowMobileTab)
            : base(globalconfiguration, RegistrationKey, Devices, RegistrationKeyUsers, Users, ShowMobileTab)
        {
        }
    }
}
