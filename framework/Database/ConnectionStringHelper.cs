/*
 * Turns a server name, optional instance and port, database, credentials and timeout into one SQL
 * Server connection string. SqlConnectionStringBuilder quotes and escapes each value.
 */
using System;
using System.Data.SqlClient;

namespace Valrovio.Framework.Database
{
    /// <summary>Builds SQL Server connection strings from their parts (GlobalConfiguration.SqlConnection builds on it).</summary>
    public static class ConnectionStringHelper
    {
        /// <summary>server[\instance][,port]; an empty or "0" port uses the instance's own.</summary>
        public static string SqlConnectionString(string server, string port, int timeout, string instance, string database, string user, string password)
        {
            string dataSource = server;
            if (!String.IsNullOrEmpty(instance))
                dataSource += "\\" + instance;
            // For example, server "db" with instance "SQL1" and port "1433" gives "db\SQL1,1433",
            // while port "0" leaves "db\SQL1".
            if (!String.IsNullOrEmpty(port) && port != "0")
                dataSource += "," + port;
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = dataSource;
            if (!String.IsNullOrEmpty(database))
                builder.InitialCatalog = database;
            builder.UserID = user ?? "";
            builder.Password = password ?? "";
            builder.ConnectTimeout = timeout;
            return builder.ConnectionString;
        }
    }
}
