/*
 * Reads and writes string settings kept as key/value rows in a SQL Server table named AppSettings.
 * Each public call opens its own connection through Open and disposes it when done; only the
 * connection string is kept between calls. Reading never creates the table and returns the
 * caller's default when the table or key is missing. Saving creates the table on first use, then
 * updates the row, and inserts one only when the update touched none.
 */
using System;
using System.Data.SqlClient;

namespace Valrovio.Framework.Configuration
{
    /// <summary>
    /// The application's settings kept in its database, by key, in the table AppSettings (made when a setting is first saved).
    /// Each call opens its own connection.
    /// </summary>
    public class DBAppSettings
    {
        private readonly string m_strConnectionString;

        public DBAppSettings(string connectionString)
        {
            m_strConnectionString = connectionString;
        }

        public DBAppSettings(string server, string database, string username, string password)
            : this(server, null, database, username, password)
        {
        }

        public DBAppSettings(string server, string instance, string database, string username, string password)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            // With an instance the data source becomes server\instance, e.g. db01 and SQLEXPRESS
            // give db01\SQLEXPRESS; a null or empty instance, as the four-argument constructor
            // passes, leaves the server as it is. User ID and password select SQL Server
            // authentication.
            builder.DataSource = String.IsNullOrEmpty(instance) ? server : server + "\\" + instance;
            builder.InitialCatalog = database;
            builder.UserID = username;
            builder.Password = password;
            m_strConnectionString = builder.ConnectionString;
        }

        /// <summary>The setting's value, or defaultValue when the key has none.</summary>
        public string GetSetting(string key, string defaultValue)
        {
            using (SqlConnection connection = Open(false))
            using (SqlCommand command = new SqlCommand("IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AppSettings') " +
                "SELECT SettingValue FROM AppSettings WHERE SettingKey = @key", connection))
            {
                command.Parameters.AddWithValue("@key", key);
                // ExecuteScalar gives null when the table is missing (the IF runs no SELECT) or no
                // row matches, and DBNull when the row holds NULL; both cases return defaultValue.
                object value = command.ExecuteScalar();
                return value == null || value == DBNull.Value ? defaultValue : (string)value;
            }
        }

        public void SaveSetting(string key, string value)
        {
            using (SqlConnection connection = Open(true))
            using (SqlCommand update = new SqlCommand("UPDATE AppSettings SET SettingValue = @value WHERE SettingKey = @key", connection))
            {
                update.Parameters.AddWithValue("@key", key);
                // A null value is stored as SQL NULL, which GetSetting then reads back as the
                // default.
                update.Parameters.AddWithValue("@value", (object)value ?? DBNull.Value);
                // An update that touches no row means the key is new, so the same command, with
                // both parameters still attached, is reused for the insert.
                if (update.ExecuteNonQuery() == 0)
                {
                    update.CommandText = "INSERT INTO AppSettings (SettingKey, SettingValue) VALUES (@key, @value)";
                    update.ExecuteNonQuery();
                }
            }
        }

        /// <summary>An open connection; with createTable, the table is made first if the database has none.</summary>
        private SqlConnection Open(bool createTable)
        {
            SqlConnection connection = new SqlConnection(m_strConnectionString);
            connection.Open();
            if (createTable)
                try
                {
                    using (SqlCommand create = new SqlCommand("IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AppSettings') " +
                        "CREATE TABLE AppSettings (SettingKey nvarchar(255) NOT NULL PRIMARY KEY, SettingValue nvarchar(max) NULL)", connection))
                        create.ExecuteNonQuery();
                }
                catch
                {
                    // The caller never receives a connection that failed here, so it is disposed
                    // before the error is rethrown.
                    connection.Dispose();
                    throw;
                }
            return connection;
        }
    }
}
