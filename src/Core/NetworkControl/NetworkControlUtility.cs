using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace AlveNix.Mellalio.Tray.Core.NetworkControl
{
    public class NetworkControlUtility
    {
        /// <summary>
        /// Searches for "putty.exe" in Program files for Network Control
        /// </summary>
        /// <param name="log">Callback to log messages</param>
        /// <returns>Full path to putty.exe, null if not found</returns>
        public static string SearchTtyClient(Action<string> log)
        {
            // Each later search runs only while the list is still empty, so the first folder with
            // a hit wins. The order is Program Files, then Program Files (x86), then the
            // application folder.
            var locations = new List<string>();
            
            try
            {
                string pfFolder = Environment.GetEnvironmentVariable("PROGRAMFILES");
                if (locations.Count == 0 && !String.IsNullOrEmpty(pfFolder))
                {
                    // A recursive search of all of Program Files can be slow. An inaccessible
                    // subfolder is skipped, and the rest of the folder is still searched.
                    string[] files = FindFiles(pfFolder, "putty.exe");
                    log?.Invoke(string.Format(CultureInfo.InvariantCulture,
                        "Found {0} instances of putty.exe in '{1}'", files.Length, pfFolder));
                    locations.AddRange(files);
                }
            }
            catch
            {
                // Just silence. We don't want to let the main app crash.
            }
            
            try
            {
                string pf32Folder = Environment.GetEnvironmentVariable("PROGRAMFILES(X86)");
                if (locations.Count == 0 && !String.IsNullOrEmpty(pf32Folder))
                {
                    string[] files = FindFiles(pf32Folder, "putty.exe");
                    log?.Invoke(string.Format(CultureInfo.InvariantCulture,
                        "Found {0} instances of putty.exe in '{1}'", files.Length, pf32Folder));
                    locations.AddRange(files);
                }
            }
            catch
            {
                // Just silence. We don't want to let the main app crash.
            }
            
            try
            {
                // GetEntryAssembly can be null when hosted without a managed entry point. The
                // resulting exception is swallowed, so this step is skipped.
                string folder = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                if (locations.Count == 0 && !String.IsNullOrEmpty(folder))
                {
                    string[] files = FindFiles(folder, "putty.exe");
                    log?.Invoke(string.Format(CultureInfo.InvariantCulture,
                        "Found {0} instances of putty.exe in '{1}'", files.Length, folder));
                    locations.AddRange(files);
                }
            }
            catch
            {
                // Just silence. We don't want to let the main app crash.
            }
            
            // This returns null when nothing is found. With several matches, the first returned by
            // the file system is used.
            return locations.FirstOrDefault();
        }

        /// <summary>
        /// The files of that name in the folder and all its subfolders, leaving out the subfolders
        /// this user may not read.
        /// </summary>
        private static string[] FindFiles(string folder, string name)
        {
            var files = new List<string>(Directory.GetFiles(folder, name));
            foreach (string subfolder in Directory.GetDirectories(folder))
            {
                try
                {
                    files.AddRange(FindFiles(subfolder, name));
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
            return files.ToArray();
        }
        
        /// <summary>
        /// Starts "putty.exe" with SSH parameters for Network Control
        /// </summary>
        /// <param name="port">Local SSH tunnel port</param>
        /// <param name="log">Callback to log messages</param>
        /// <exception cref="FileNotFoundException">Thrown if "putty.exe" is not found</exception>
        public static void LaunchSSHTunnelClient(int port, Action<string> log)
        {
            string ttyClient = SearchTtyClient(log);
            if (String.IsNullOrEmpty(ttyClient))
            {
                throw new FileNotFoundException("NetworkControl: TTY client not found at any of the locations");
            }
            Process.Start(new ProcessStartInfo(ttyClient, $"-ssh 127.0.0.1 {port}")
            {
                UseShellExecute = true,
                RedirectStandardInput = false,
                RedirectStandardOutput = false,
                RedirectStandardError = false
            });
        }
        
        /// <summary>
        /// Starts "putty.exe" with Telnet parameters for Network Control
        /// </summary>
        /// <param name="port">Local Telnet tunnel port</param>
        /// <param name="log">Callback to log messages</param>
        /// <exception cref="FileNotFoundException">Thrown if "putty.exe" is not found</exception>
        public static void LaunchTelnetTunnelClient(int port, Action<string> log)
        {
            string ttyClient = SearchTtyClient(log);
            if (String.IsNullOrEmpty(ttyClient))
            {
                throw new FileNotFoundException("NetworkControl: TTY client not found at any of the locations");
            }
            Process.Start(new ProcessStartInfo(ttyClient, $"-telnet 127.0.0.1 {port}")
            {
                UseShellExecute = true,
                RedirectStandardInput = false,
                RedirectStandardOutput = false,
                RedirectStandardError = false
            });
        }
        
        /// <summary>
        /// Opens the given URL in the default browser
        /// </summary>
        /// <param name="url">URL to open</param>
        public static void LaunchHTTPProxyTunnelClient(string url)
        {
            // UseShellExecute must be true so the URL opens in the default browser instead of
            // being treated as an executable path.
            Process.Start(new ProcessStartInfo(url)
            {
                UseShellExecute = true,
                RedirectStandardInput = false,
                RedirectStandardOutput = false,
                RedirectStandardError = false
            });
        }
    }
}
