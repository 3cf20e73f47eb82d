using System.Collections.Generic;
using System.Linq;
using AlveNix.Mellalio.Tray.ViewModels;

namespace AlveNix.Mellalio.Tray.Extensions
{
    internal static class DeviceExtensions
    {
        /// <summary>
        /// The device whose current session this is, or null.
        /// </summary>
        public static DeviceVM WithSession(this IEnumerable<DeviceVM> devices, string deviceSession)
        {
            return devices.FirstOrDefault(d => d.Device.DeviceSession == deviceSession);
        }
    }
}
