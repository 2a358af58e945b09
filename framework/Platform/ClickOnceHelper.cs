using System;
using System.IO;

namespace Valrovio.Framework.Platform
{
    /// <summary>
    /// Starting a ClickOnce application with Windows: its Start-menu shortcut (Publisher\Product.appref-ms)
    /// copied into the user's Startup folder.
    /// </summary>
    public static class ClickOnceHelper
    {
        public static bool DoesStartupAppReferenceFileExist(string productName)
        {
            return File.Exists(StartupReference(productName));
        }

        public static void SetApplicationStartup(string publisherName, string productName, bool enable)
        {
            string startupReference = StartupReference(productName);
            if (!enable)
            {
                if (File.Exists(startupReference))
                    File.Delete(startupReference);
                return;
            }
            string menuReference = Path.Combine(Path.Combine(Folder(Environment.SpecialFolder.Programs, "applications"), publisherName), productName + ".appref-ms");
            Directory.CreateDirectory(Path.GetDirectoryName(startupReference));
            File.Copy(menuReference, startupReference, true);
        }

        private static string StartupReference(string productName)
        {
            return Path.Combine(Folder(Environment.SpecialFolder.Startup, "autostart"), productName + ".appref-ms");
        }

        // Where the platform has no such folder (Mono on Linux), the freedesktop one that does the same job.
        private static string Folder(Environment.SpecialFolder folder, string freedesktopFolder)
        {
            string path = Environment.GetFolderPath(folder);
            if (path.Length > 0)
                return path;
            return Path.Combine(Environment.GetFolderPath(folder == Environment.SpecialFolder.Startup
                ? Environment.SpecialFolder.ApplicationData : Environment.SpecialFolder.LocalApplicationData), freedesktopFolder);
        }
    }
}
