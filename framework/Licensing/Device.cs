// Stands in for the maker's Valrovio.Framework.Licensing.Device: the identity of one machine running the application.
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace Valrovio.Framework.Licensing
{
    public class Device
    {
        private readonly string m_strId;

        internal Device(string id)
        {
            m_strId = id;
        }

        // 32 hex digits; the form a device has in the stored devices list
        internal string Id
        {
            get { return m_strId; }
        }

        /// <summary>
        /// The device this program runs on: a hash of the machine name and the operating system's machine id
        /// (/etc/machine-id, or MachineGuid on Windows); the MAC addresses only when neither id exists.
        /// </summary>
        public static Device GenerateLocalDevice()
        {
            string strMachineId = ReadMachineId();
            if (strMachineId.Length == 0)
                strMachineId = string.Join(",", NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .Select(n => n.GetPhysicalAddress().ToString())
                    .Where(m => m.Length > 0 && m.Trim('0').Length > 0)
                    .OrderBy(m => m, StringComparer.Ordinal));

            using (SHA256 sha = SHA256.Create())
            {
                byte[] bHash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName.ToUpperInvariant() + "|" + strMachineId));
                return new Device(BitConverter.ToString(bHash, 0, 16).Replace("-", ""));
            }
        }

        private static string ReadMachineId()
        {
            foreach (string strFile in new[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
            {
                try
                {
                    if (File.Exists(strFile))
                    {
                        string strId = File.ReadAllText(strFile).Trim();
                        if (strId.Length > 0)
                            return strId;
                    }
                }
                catch (Exception) { }
            }
            try
            {
                object oGuid = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Cryptography", "MachineGuid", null);
                return oGuid == null ? "" : oGuid.ToString().Trim();
            }
            catch (Exception) { return ""; }
        }
    }
}
