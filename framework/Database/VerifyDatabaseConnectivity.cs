using System;
using System.Data.SqlClient;

namespace Valrovio.Framework.Database
{
    /// <summary>Checks that a SQL Server connection string reaches a database that answers.</summary>
    public static class VerifyDatabaseConnectivity
    {
        public static bool VerifyDBConnection(string connectionString)
        {
            try
            {
                return VerifyDBConnectionAllowExceptions(connectionString);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>As VerifyDBConnection, but a failure to connect is thrown to the caller.</summary>
        public static bool VerifyDBConnectionAllowExceptions(string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("SELECT getdate()", connection))
            {
                connection.Open();
                return command.ExecuteScalar() != null;
            }
        }
    }
}
