// Stands in for the maker's Valrovio.Framework.Licensing.LicenseManager: checks the stored licence keys and
// the registered devices (the Devices setting: device ids separated by ';').
using System;
using System.Collections.Generic;
using System.Linq;

namespace Valrovio.Framework.Licensing
{
    public class LicenseManager
    {
        internal const char DeviceSeparator = ';';
        private readonly MultiKeyRegistration m_MultiKeyRegistration;
        private readonly List<string> m_lstDevices;

        public LicenseManager(string devices, string registrationKey, byte[] key)
        {
            m_lstDevices = (devices ?? "").Split(DeviceSeparator).Select(d => d.Trim().ToUpperInvariant())
                .Where(d => d.Length > 0).Distinct().ToList();
            m_MultiKeyRegistration = new MultiKeyRegistration(registrationKey, key);
        }

        public MultiKeyRegistration MultiKeyRegistration
        {
            get { return m_MultiKeyRegistration; }
        }

        /// <summary>
        /// True when at least one genuine key has not expired and the registered devices fit in what the keys allow.
        /// </summary>
        public bool ValidLicense()
        {
            int iAllowed = m_MultiKeyRegistration.DevicesAllowed;
            return iAllowed > 0 && m_lstDevices.Count <= iAllowed;
        }

        /// <summary>
        /// Registers the device if the licence is valid and has room (or it is registered already).
        /// </summary>
        public bool RegisterDevice(Device device)
        {
            if (device == null || !ValidLicense())
                return false;
            string strId = device.Id.ToUpperInvariant();
            if (m_lstDevices.Contains(strId))
                return true;
            if (m_lstDevices.Count >= m_MultiKeyRegistration.DevicesAllowed)
                return false;
            m_lstDevices.Add(strId);
            return true;
        }

        /// <summary>
        /// Removes the device from the registered devices; false if it was not among them.
        /// </summary>
        public bool UnregisterDevice(Device device)
        {
            return m_lstDevices.Remove(device.Id.ToUpperInvariant());
        }
    }
}
