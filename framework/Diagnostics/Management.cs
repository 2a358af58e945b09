using System;
using System.Collections.Generic;
using System.Management;

namespace Valrovio.Framework.Diagnostics
{
    /// <summary>WMI queries. Where the runtime has no WMI (Mono) its exception reaches the caller.</summary>
    public static class Management
    {
        /// <summary>Every property of every instance of the WMI class (e.g. Win32_Processor), instance after instance.</summary>
        public static IEnumerable<PropertyData> GetManagementPropertyDataList(string wmiClass)
        {
            List<PropertyData> properties = new List<PropertyData>();
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM " + wmiClass))
            using (ManagementObjectCollection instances = searcher.Get())
                foreach (ManagementBaseObject instance in instances)
                    foreach (PropertyData property in instance.Properties)
                        properties.Add(property);
            return properties;
        }
    }
}
