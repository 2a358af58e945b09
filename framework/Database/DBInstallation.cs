using System;
using Microsoft.Win32;
using Valrovio.Framework.Configuration;

namespace Valrovio.Framework.Database
{
    /// <summary>Facts about the SQL Server installed on this machine, read where SQL Server's setup keeps them.</summary>
    public static class DBInstallation
    {
        private const string SqlServerKey = @"SOFTWARE\Microsoft\Microsoft SQL Server";

        /// <summary>
        /// The TCP port of the local instance named DB.INSTANCENAME (its fixed port, else its dynamic one);
        /// null when the instance is not installed here.
        /// </summary>
        public static string GetSQLServerPortNumber(IGlobalConfiguration gl)
        {
            string instanceName = String.IsNullOrEmpty(gl["DB.INSTANCENAME"]) ? "MSSQLSERVER" : gl["DB.INSTANCENAME"];
            using (RegistryKey names = Registry.LocalMachine.OpenSubKey(SqlServerKey + @"\Instance Names\SQL"))
            {
                string instanceId = names == null ? null : names.GetValue(instanceName) as string;
                if (instanceId == null)
                    return null;
                using (RegistryKey ipAll = Registry.LocalMachine.OpenSubKey(SqlServerKey + @"\" + instanceId + @"\MSSQLServer\SuperSocketNetLib\Tcp\IPAll"))
                {
                    if (ipAll == null)
                        return null;
                    string port = ipAll.GetValue("TcpPort") as string;
                    return String.IsNullOrEmpty(port) ? ipAll.GetValue("TcpDynamicPorts") as string : port;
                }
            }
        }
    }
}
