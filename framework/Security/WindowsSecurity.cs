using System;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace Valrovio.Framework.Security
{
    /// <summary>Facts about the current user's rights.</summary>
    public static class WindowsSecurity
    {
        [DllImport("libc")]
        private static extern uint geteuid();

        /// <summary>Windows: the user is in BUILTIN\Administrators (with the rights in force). Unix: the process runs as root.</summary>
        public static bool IsCurrentUserAdministrator()
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX)
                return geteuid() == 0;
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
                return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
        }
    }
}
