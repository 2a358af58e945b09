using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Valrovio.Framework.Configuration
{
    /// <summary>
    /// The application's configuration as the library reads it: string settings by key, typed values by key,
    /// the current server and port, the connection string, help, and SQL Server connection strings.
    /// </summary>
    public interface IGlobalConfiguration
    {
        string this[string key] { get; }
        Dictionary<string, object> Value { get; }
        string ServerValue { get; set; }
        string PortValue { get; set; }
        string ConnectionStringValue { get; set; }
        HelpProvider HelpProvider { get; }

        string SqlConnection(string server);
        string SqlConnection(string server, string port);
        string SqlConnection(string server, string port, int timeout);
        string SqlConnection(string server, string port, int timeout, string instance, string database);
        string SqlConnection(string server, string port, string instance, string database, string user, string password);
        string SqlConnection(string server, string port, int timeout, string instance, string database, string user, string password, bool trustServerCertificate, bool encrypt);
    }
}
