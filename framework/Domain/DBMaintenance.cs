/*
 * Inspects and manages one database on a SQL Server through a connection string to the server's
 * master database, which is kept for the instance's whole life. Queries that use the database name
 * as data pass it as the @db parameter, while statements that need it as an identifier wrap it in
 * brackets through Quote. Every call opens and disposes its own connection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Valrovio.Domain.Configuration.DatabaseMaintenance
{
    /// <summary>Maintenance of a database on a SQL Server, through a connection string to the server's master database.</summary>
    public class DBMaintenance
    {
        private readonly string m_strConnectionString;

        public DBMaintenance(string masterConnectionString)
        {
            m_strConnectionString = masterConnectionString;
        }

        public bool DatabaseExists(string database)
        {
            // COUNT(*) comes back as an int, and any count above zero means sysdatabases lists a
            // database with that name.
            return Convert.ToInt32(Scalar("SELECT COUNT(*) FROM master.dbo.sysdatabases WHERE name = @db", database)) > 0;
        }

        /// <summary>The number of server processes (connections) using the database.</summary>
        public int GetConnectedProcessCount(string database)
        {
            return GetProcesses(database).Count;
        }

        /// <summary>Ends every connection to the database.</summary>
        public void KillProcesses(string database)
        {
            // The whole list is read and its connection closed before the first KILL, and each
            // KILL then runs on a connection of its own.
            foreach (int spid in GetProcesses(database))
                Execute("KILL " + spid);
        }

        public void TakeOffline(string database)
        {
            // ROLLBACK IMMEDIATE rolls back other connections' open transactions instead of
            // waiting for them to finish.
            Execute("ALTER DATABASE " + Quote(database) + " SET OFFLINE WITH ROLLBACK IMMEDIATE");
        }

        public void PutOnline(string database)
        {
            Execute("ALTER DATABASE " + Quote(database) + " SET ONLINE");
        }

        /// <summary>The name in brackets, as T-SQL quotes an identifier.</summary>
        internal static string Quote(string name)
        {
            // A closing bracket is doubled so that the name cannot end the identifier early, so
            // a]b becomes [a]]b].
            return "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>Runs one statement on the server's master database; 0 as timeout waits as long as it takes.</summary>
        internal static void Execute(string connectionString, string sql, int commandTimeout)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                command.CommandTimeout = commandTimeout;
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        private void Execute(string sql)
        {
            // Statements run through here get 30 seconds, while restores call the static overload
            // directly with 0.
            Execute(m_strConnectionString, sql, 30);
        }

        private object Scalar(string sql, string database)
        {
            using (SqlConnection connection = new SqlConnection(m_strConnectionString))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                command.Parameters.AddWithValue("@db", database);
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        private List<int> GetProcesses(string database)
        {
            List<int> processes = new List<int>();
            using (SqlConnection connection = new SqlConnection(m_strConnectionString))
            using (SqlCommand command = new SqlCommand("SELECT spid FROM master..sysprocesses WHERE dbid = db_id(@db)", connection))
            {
                command.Parameters.AddWithValue("@db", database);
                connection.Open();
                using (SqlDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                        processes.Add(Convert.ToInt32(reader[0]));
            }
            return processes;
        }
    }
}
