using System;
using System.Data.SqlClient;
using Valrovio.Domain.Configuration.DatabaseMaintenance;

namespace Valrovio.Domain.Configuration.BackupConfiguration
{
    /// <summary>Backs a database up to a file on the SQL Server's machine (the path is the server's).</summary>
    public class BackupDatabase
    {
        /// <summary>
        /// Writes the whole database to the file, replacing what it held. On SQL Server 2008 R2 and older the password protects
        /// the backup; SQL Server 2012 (11.x) dropped BACKUP ... WITH PASSWORD, so newer servers get none.
        /// </summary>
        public void Backup(string masterConnectionString, string file, string database, string password)
        {
            using (SqlConnection connection = new SqlConnection(masterConnectionString))
            {
                connection.Open();
                string sql = "BACKUP DATABASE " + DBMaintenance.Quote(database) + " TO DISK = N'" + file.Replace("'", "''") + "' WITH INIT"
                    + (Int32.Parse(connection.ServerVersion.Split('.')[0]) < 11 ? PasswordOption(password) : "");
                using (SqlCommand command = new SqlCommand(sql, connection) { CommandTimeout = 0 })
                    command.ExecuteNonQuery();
            }
        }

        internal static string PasswordOption(string password)
        {
            return String.IsNullOrEmpty(password) ? "" : ", PASSWORD = '" + password.Replace("'", "''") + "'";
        }
    }

    /// <summary>Restores a database from a backup file on the SQL Server's machine.</summary>
    public class RestoreDatabase
    {
        /// <summary>Replaces the database (which need not exist) with the file's backup; the password is the backup's.</summary>
        public void Restore(string masterConnectionString, string file, string database, string password)
        {
            DBMaintenance.Execute(masterConnectionString, "RESTORE DATABASE " + DBMaintenance.Quote(database) + " FROM DISK = N'" + file.Replace("'", "''") + "' WITH REPLACE"
                + BackupDatabase.PasswordOption(password), 0);
        }
    }
}
