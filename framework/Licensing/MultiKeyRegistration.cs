// Stands in for the maker's Valrovio.Framework.Licensing.MultiKeyRegistration: the set of licence keys held
// in the application's RegistrationKey setting, keys separated by ','.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Valrovio.Framework.Licensing
{
    public class MultiKeyRegistration
    {
        internal const char Separator = ',';
        private readonly List<LicenseKey> m_lstKeys = new List<LicenseKey>();

        // Keeps only genuine keys (signature verified with the key material), each unique id once
        internal MultiKeyRegistration(string registrationKey, byte[] key)
        {
            foreach (string strKey in (registrationKey ?? "").Split(Separator))
            {
                LicenseKey lk = Registration.Decode(strKey.Trim(), key);
                if (lk != null && !m_lstKeys.Any(k => k.UniqueId == lk.UniqueId))
                    m_lstKeys.Add(lk);
            }
        }

        // Devices allowed by the keys that have not expired; 0 = no valid licence
        internal int DevicesAllowed
        {
            get { return m_lstKeys.Where(k => !k.Expired).Sum(k => k.Devices); }
        }

        /// <summary>
        /// The keys as text for the RegistrationKey setting.
        /// </summary>
        public string Encode()
        {
            return string.Join(Separator.ToString(), m_lstKeys.Select(k => k.Text));
        }
    }
}
