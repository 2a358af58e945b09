using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;

namespace Valrovio.Framework.Database
{
    /// <summary>
    /// SQL Server instances on the network, as the SQL Browser services answer SqlDataSourceEnumerator's broadcast.
    /// Where the runtime has no enumerator (Mono) its exception reaches the caller.
    /// </summary>
    public static class DBDiagnostics
    {
        /// <summary>ServerName, InstanceName, IsClustered and Version of each instance that answered.</summary>
        public static DataTable FindServersDataTable()
        {
            return SqlDataSourceEnumerator.Instance.GetDataSources();
        }

        /// <summary>The names of the servers that run an instance named instanceName ("" or null: the default instance).</summary>
        public static string[] FindServers(string instanceName)
        {
            List<string> servers = new List<string>();
            foreach (DataRow row in FindServersDataTable().Rows)
                if (String.Equals(Convert.ToString(row["InstanceName"]), instanceName ?? "", StringComparison.OrdinalIgnoreCase))
                    servers.Add(Convert.ToString(row["ServerName"]));
            return servers.ToArray();
        }
    }
}
