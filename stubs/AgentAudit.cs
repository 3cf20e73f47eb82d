// Stand-in agent: audits this machine (operating system, processor, memory, computer system,
// user, network adapters) for whichever desktop is asked, and keeps each device's favourite flag.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace AlveNix.Mellalio.Core.Agent
{
    public partial class StandInServer
    {
        private object Audit(Device device, AuditRequest request)
        {
            var values = new List<AuditFieldValue>();
            Action<string, string, string, string> add = (objectName, instance, property, value) =>
                values.Add(new AuditFieldValue { Namespace = objectName == null ? "MellalioCustom" : "root\\cimv2", ObjectName = objectName, InstanceName = instance, PropertyName = property, Value = value });

            var osName = ReadLine("/etc/os-release", "PRETTY_NAME=") ?? Environment.OSVersion.Platform.ToString();
            add("Win32_operatingsystem", osName.Trim('"'), "version", Environment.OSVersion.Version.ToString());
            add("Win32_operatingsystem", osName.Trim('"'), "servicepackmajorversion", "0");
            add("Win32_operatingsystem", osName.Trim('"'), "64BitOs", Environment.Is64BitOperatingSystem.ToString());
            add("Win32_processor", (ReadLine("/proc/cpuinfo", "model name") ?? "").Split(new[] { ':' }, 2).Last().Trim(), "name", "");
            var memory = (ReadLine("/proc/meminfo", "MemTotal:") ?? "0").Split(' ').Where(w => w.All(char.IsDigit) && w.Length > 0).FirstOrDefault() ?? "0";
            add("Win32_computersystem", device.HostName, "totalphysicalmemory", (long.Parse(memory) * 1024).ToString());
            add("Win32_computersystem", device.HostName, "domain", Environment.UserDomainName);
            add("Win32_computersystem", device.HostName, "manufacturer", ReadLine("/sys/class/dmi/id/sys_vendor", "") ?? "");
            add("Win32_computersystem", device.HostName, "model", ReadLine("/sys/class/dmi/id/product_name", "") ?? "");
            add("Win32_computersystem", device.HostName, "username", Environment.UserName);
            add("Win32_bios", "", "serialnumber", ReadLine("/sys/class/dmi/id/product_serial", "") ?? "");
            foreach (var adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (var address in adapter.GetIPProperties().UnicastAddresses.Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork))
                    add("Win32_networkadapterconfiguration", adapter.Name, "ipaddress", adapter.Name + ": " + address.Address);
            }
            add(null, device.HostName, "Description", device.Description);
            add(null, device.HostName, "Profile", device.Profile);
            add(null, device.HostName, "LocalIPEndPoint", device.InternalIpAddress);
            add(null, device.HostName, "MellalioVersion", GetType().Assembly.GetName().Version.ToString());
            add(null, device.HostName, "NetworkMonitor", device.IsNetworkMonitor.ToString());
            return values;
        }

        private object SetFavourite(Device device, FavouriteRequest request)
        {
            device.Favourite = request.Favourite;
            return request.Favourite;
        }

        /// <summary>
        /// The first line of the file that starts with the prefix, less the prefix; null if none.
        /// </summary>
        private static string ReadLine(string file, string prefix)
        {
            if (!File.Exists(file)) return null;
            try
            {
                var line = File.ReadLines(file).FirstOrDefault(l => l.StartsWith(prefix, StringComparison.Ordinal));
                return line == null ? null : line.Substring(prefix.Length).Trim();
            }
            catch (IOException)
            {
                return null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }
        }
    }
}
