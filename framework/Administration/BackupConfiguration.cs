using System;
using Valrovio.Domain.Configuration.DatabaseMaintenance;

namespace Valrovio.Domain.Configuration.BackupConfiguration
{
    /// <summary>Backs a database up to a file on the SQL Server's machine (the path is the server's).</summary>
    public class BackupDatabase
    {
        /// <summary>Writes the whole database to the file, replacing what it held; a password (SQL Server 2008 R2 and older) protects the backup.</summary>
        public void Backup(string masterConnectionString, string file, string database, string password)
        {
            DBMaintenance.Execute(masterConnectionString, "BACKUP DATABASE " + DBMaintenance.Quote(database) + " TO DISK = N'" + file.Replace("'", "''") + "' WITH INIT"
                + PasswordOption(password), 0);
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
