using System;
using System.Data.SqlClient;
using Valrovio.VisualFramework.Example;

namespace Valrovio.VisualFramework.Tests
{
    /// <summary>Statements run as sa on the SQL Server stand-in, to prepare what a test needs.</summary>
    public static class Sql
    {
        public static readonly ExampleConfiguration Config = new ExampleConfiguration();

        public static object Run(string database, string statement)
        {
            // Pooling is turned off, so the connection is really closed when Run returns instead
            // of being kept open in a pool.
            using (SqlConnection connection = new SqlConnection(Config.SqlConnection("127.0.0.1", "1433", 15, "", database) + ";Pooling=false"))
            using (SqlCommand command = new SqlCommand(statement, connection))
            {
                connection.Open();
                // This gives the first column of the first row, or null when the statement returns
                // no rows.
                return command.ExecuteScalar();
            }
        }

        /// <summary>Makes the database (empty) if it is not there.</summary>
        public static void EnsureDatabase(string database)
        {
            // This runs against master, because the database it checks for may not exist yet.
            Run("master", "IF NOT EXISTS (SELECT name FROM sysdatabases WHERE name = '" + database + "') CREATE DATABASE [" + database + "]");
        }
    }
}

