using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Valrovio.Framework.Service
{
    /// <summary>
    /// Changes a service's configuration: on Windows through the service control manager (ChangeServiceConfig);
    /// elsewhere, which has no service manager, through an `sc` command on PATH if there is one, and otherwise by
    /// writing the values where Windows keeps them, HKLM\SYSTEM\CurrentControlSet\Services\&lt;service&gt; (Mono's registry).
    /// Outside Windows only the start type and the account are kept (no service there has a type or error control).
    /// </summary>
    public class ServiceConfiguration
    {
        private const uint SERVICE_NO_CHANGE = 0xFFFFFFFF;
        private const uint SC_MANAGER_CONNECT = 0x0001;
        private const uint SERVICE_CHANGE_CONFIG = 0x0002;
        private static readonly string[] StartNames = { "boot", "system", "auto", "demand", "disabled" };

        public enum ServiceControlType : uint { SERVICE_NO_CHANGE = 0xFFFFFFFF }
        public enum ServiceStartType : uint { SERVICE_AUTO_START = 2 }
        public enum ServiceErrorType : uint { SERVICE_NO_CHANGE = 0xFFFFFFFF }

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern IntPtr OpenSCManager(string machineName, string databaseName, uint desiredAccess);
        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern IntPtr OpenService(IntPtr scManager, string serviceName, uint desiredAccess);
        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool ChangeServiceConfig(IntPtr service, uint serviceType, uint startType, uint errorControl, string binaryPathName,
            string loadOrderGroup, IntPtr tagId, string dependencies, string serviceStartName, string password, string displayName);
        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool CloseServiceHandle(IntPtr handle);

        /// <summary>Sets the given type, start type, error control and log-on account (null: unchanged) of the service.</summary>
        public void ChangeService(ServiceControlType controlType, ServiceStartType startType, ServiceErrorType errorType, string service, string account, string password)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                ChangeServiceWindows((uint)controlType, (uint)startType, (uint)errorType, service, account, password);
            else if (FindOnPath("sc") != null)
                ChangeServiceSc((uint)startType, service, account, password);
            else
                ChangeServiceRegistry((uint)startType, service, account);
        }

        private static void ChangeServiceWindows(uint controlType, uint startType, uint errorType, string service, string account, string password)
        {
            IntPtr manager = OpenSCManager(null, null, SC_MANAGER_CONNECT);
            if (manager == IntPtr.Zero)
                throw new Win32Exception();
            try
            {
                IntPtr handle = OpenService(manager, service, SERVICE_CHANGE_CONFIG);
                if (handle == IntPtr.Zero)
                    throw new Win32Exception();
                try
                {
                    if (!ChangeServiceConfig(handle, controlType, startType, errorType, null, null, IntPtr.Zero, null, account, password, null))
                        throw new Win32Exception();
                }
                finally
                {
                    CloseServiceHandle(handle);
                }
            }
            finally
            {
                CloseServiceHandle(manager);
            }
        }

        private static void ChangeServiceSc(uint startType, string service, string account, string password)
        {
            string arguments = "config \"" + service + "\"";
            if (startType != SERVICE_NO_CHANGE)
                arguments += " start= " + StartNames[startType];
            if (account != null)
                arguments += " obj= \"" + account + "\"";
            if (password != null)
                arguments += " password= \"" + password + "\"";
            ProcessStartInfo info = new ProcessStartInfo("sc", arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process sc = Process.Start(info))
            {
                string output = sc.StandardOutput.ReadToEnd();
                sc.WaitForExit();
                if (sc.ExitCode != 0)
                    throw new InvalidOperationException("sc config \"" + service + "\" failed (" + sc.ExitCode + "): " + output.Trim());
            }
        }

        private static void ChangeServiceRegistry(uint startType, string service, string account)
        {
            // The password stays out: Windows keeps it with the LSA secrets, not here.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\" + service))
            {
                if (startType != SERVICE_NO_CHANGE)
                    key.SetValue("Start", (int)startType, RegistryValueKind.DWord);
                if (account != null)
                    key.SetValue("ObjectName", account);
            }
        }

        private static string FindOnPath(string program)
        {
            foreach (string folder in (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator))
                if (folder.Length > 0 && File.Exists(Path.Combine(folder, program)))
                    return Path.Combine(folder, program);
            return null;
        }
    }
}
