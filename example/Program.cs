using System;
using System.Windows.Forms;
using Valrovio.VisualFramework.Components;

namespace Valrovio.VisualFramework.Example
{
    /// <summary>
    /// Connects the way an application does: shows the connect dialog and prints what the connection events report.
    /// Run with "internet" as the argument for the internet log-in and sign-up dialog.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            ExampleConfiguration gl = new ExampleConfiguration();
            ConnectionManager connectionManager = new ConnectionManager();
            connectionManager.EnableInternetLogin = args.Length > 0 && args[0] == "internet";
            connectionManager.ConnectionSucceeded += (s, e) => Console.WriteLine("Connected to {0},{1} (changed: {2})", connectionManager.Server, connectionManager.Port, e.HasConnectionChanged);
            connectionManager.ConnectionFailed += (s, e) => Console.WriteLine("Connection failed: {0} {1}", e.ConnectionResult, e.ErrorString);
            connectionManager.ConnectionCancelledByUser += (s, e) => Console.WriteLine("Cancelled by the user");
            connectionManager.ConnectionFinished += (s, e) => Console.WriteLine("Connection string: {0}", connectionManager.ConnectionString);
            connectionManager.Connect(gl, true);
        }
    }
}
