// Stands in for System.ServiceProcess.ServiceController (Windows service control manager): service states are kept in
// the file $SERVICE_STATES; starting MSSQL$<instance> runs the SQL Server stand-in's command from $SQLSERVER_SERVICE.
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus { Stopped = 1, StartPending = 2, StopPending = 3, Running = 4, ContinuePending = 5, PausePending = 6, Paused = 7 }

    public class TimeoutException : SystemException
    {
        public TimeoutException(string message) : base(message) { }
    }

    /// <summary>
    /// A service of this machine. States file: one "name=Status[ pid]" a line (a service not listed is stopped; one
    /// whose process has ended is stopped). $SQLSERVER_SERVICE is a command line in which {0} stands for the instance;
    /// it is started in the background and the service runs once the command has written its first line.
    /// </summary>
    public class ServiceController
    {
        private readonly string m_strServiceName, m_strMachineName;

        public ServiceController(string name, string machineName)
        {
            m_strServiceName = name;
            m_strMachineName = machineName;
        }

        public ServiceControllerStatus Status
        {
            get
            {
                string[] state;
                if (!States().TryGetValue(m_strServiceName, out state))
                    return ServiceControllerStatus.Stopped;
                ServiceControllerStatus status = (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), state[0], true);
                return state.Length > 1 && !Directory.Exists("/proc/" + state[1]) ? ServiceControllerStatus.Stopped : status;
            }
        }

        public void Start()
        {
            if (Status != ServiceControllerStatus.Stopped)
                throw new InvalidOperationException("Cannot start service " + m_strServiceName + " on computer '" + m_strMachineName + "'.");
            string command = Environment.GetEnvironmentVariable("SQLSERVER_SERVICE");
            if (!m_strServiceName.StartsWith("MSSQL$", StringComparison.OrdinalIgnoreCase) || String.IsNullOrEmpty(command))
            {
                Save(ServiceControllerStatus.Running, null);
                return;
            }
            ProcessStartInfo info = new ProcessStartInfo("/bin/sh", "-c 'exec " + String.Format(command, m_strServiceName.Substring(6)).Replace("'", "'\\''") + "'")
                { UseShellExecute = false, RedirectStandardOutput = true };
            Process process = Process.Start(info);
            // the service is up when its process says so; it keeps running after this program ends
            if (process.StandardOutput.ReadLine() == null)
                throw new InvalidOperationException("Cannot start service " + m_strServiceName + " on computer '" + m_strMachineName + "': its process ended.");
            Save(ServiceControllerStatus.Running, process.Id.ToString());
        }

        public void Continue()
        {
            if (Status != ServiceControllerStatus.Paused)
                throw new InvalidOperationException("Cannot resume " + m_strServiceName + " service on computer '" + m_strMachineName + "'.");
            string[] state = States()[m_strServiceName];
            Save(ServiceControllerStatus.Running, state.Length > 1 ? state[1] : null);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime deadline = DateTime.Now + timeout;
            while (Status != desiredStatus)
            {
                if (DateTime.Now > deadline)
                    throw new TimeoutException("Time out has expired and the operation has not been completed.");
                Thread.Sleep(250);
            }
        }

        private static string StatesFile
        {
            get { return Environment.GetEnvironmentVariable("SERVICE_STATES") ?? Path.Combine(Path.GetTempPath(), "service-states.txt"); }
        }

        private static Dictionary<string, string[]> States()
        {
            Dictionary<string, string[]> states = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
            if (File.Exists(StatesFile))
                foreach (string line in File.ReadAllLines(StatesFile).Where(l => l.Contains("=")))
                    states[line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            return states;
        }

        private void Save(ServiceControllerStatus status, string pid)
        {
            Dictionary<string, string[]> states = States();
            states[m_strServiceName] = pid == null ? new[] { status.ToString() } : new[] { status.ToString(), pid };
            File.WriteAllLines(StatesFile, states.Select(s => s.Key + "=" + String.Join(" ", s.Value)));
        }
    }
}
