/*
 * Base class holding an application's configuration in two dictionaries: string settings that
 * derived classes fill through the protected Settings and that others read through the indexer,
 * and typed entries exposed as Value. The SqlConnection overloads form a chain in which each
 * shorter form fills its missing arguments from the DB.* settings or DefaultTimeout and calls a
 * longer one, ending in the nine-argument form. The shorter forms pass false for both the
 * certificate and encryption flags. ServerValue, PortValue and ConnectionStringValue are plain
 * properties with no logic of their own.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Valrovio.Framework.Database;

namespace Valrovio.Framework.Configuration
{
    /// <summary>
    /// Base of an application's configuration. The application derives from it and fills Settings and Value;
    /// the connection strings are built from the DB.* keys (DB.INSTANCENAME, DB.DATABASE, DB.USER, DB.PWD, DB.TIMEOUT)
    /// unless the call names them.
    /// </summary>
    public abstract class GlobalConfiguration : IGlobalConfiguration
    {
        protected readonly Dictionary<string, string> Settings = new Dictionary<string, string>();
        private readonly Dictionary<string, object> m_Value = new Dictionary<string, object>();
        private readonly HelpProvider m_HelpProvider = new HelpProvider();

        /// <summary>The string setting, or null when the key is not set.</summary>
        public string this[string key]
        {
            get
            {
                string value;
                // A missing key gives null instead of the KeyNotFoundException the dictionary
                // indexer would throw.
                return Settings.TryGetValue(key, out value) ? value : null;
            }
        }

        public Dictionary<string, object> Value { get { return m_Value; } }
        public string ServerValue { get; set; }
        public string PortValue { get; set; }
        public string ConnectionStringValue { get; set; }
        public HelpProvider HelpProvider { get { return m_HelpProvider; } }

        public string SqlConnection(string server)
        {
            // The empty port is passed on, so the instance's own port is used.
            return SqlConnection(server, "");
        }

        public string SqlConnection(string server, string port)
        {
            return SqlConnection(server, port, DefaultTimeout);
        }

        public string SqlConnection(string server, string port, int timeout)
        {
            return SqlConnection(server, port, timeout, this["DB.INSTANCENAME"], this["DB.DATABASE"]);
        }

        public string SqlConnection(string server, string port, int timeout, string instance, string database)
        {
            return SqlConnection(server, port, timeout, instance, database, this["DB.USER"], this["DB.PWD"], false, false);
        }

        public string SqlConnection(string server, string port, string instance, string database, string user, string password)
        {
            return SqlConnection(server, port, DefaultTimeout, instance, database, user, password, false, false);
        }

        /// <summary>server[\instance][,port]; an empty or "0" port uses the instance's own.</summary>
        public string SqlConnection(string server, string port, int timeout, string instance, string database, string user, string password, bool trustServerCertificate, bool encrypt)
        {
            // The helper's string is parsed back into a builder so the two flags can be set over
            // whatever it already contains; the builder then produces the final string.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(ConnectionStringHelper.SqlConnectionString(server, port, timeout, instance, database, user, password));
            builder.TrustServerCertificate = trustServerCertificate;
            builder.Encrypt = encrypt;
            return builder.ConnectionString;
        }

        private int DefaultTimeout
        {
            // Convert.ToInt32 accepts a boxed int or a numeric string, e.g. 15 or "30"; a
            // non-numeric entry throws here. Without the key the timeout is 15.
            get { return m_Value.ContainsKey("DB.TIMEOUT") ? Convert.ToInt32(m_Value["DB.TIMEOUT"]) : 15; }
        }
    }
}
