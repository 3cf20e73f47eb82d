// Stand-in for the Core library's utilities.
using System;
using System.Globalization;
using Microsoft.Win32;

namespace AlveNix.Mellalio.Core.Util
{
    /// <summary>
    /// Formats a byte count: "K" gives it in the largest unit that keeps it at least 1 (KB, MB, GB...).
    /// </summary>
    public class ByteFormatter : IFormatProvider, ICustomFormatter
    {
        private static readonly string[] Units = { "bytes", "KB", "MB", "GB", "TB" };

        public object GetFormat(Type formatType)
        {
            return formatType == typeof(ICustomFormatter) ? this : null;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (format != "K" || !(arg is long))
                return arg is IFormattable ? ((IFormattable)arg).ToString(format, CultureInfo.CurrentCulture) : Convert.ToString(arg, CultureInfo.CurrentCulture);
            double value = (long)arg;
            var unit = 0;
            while (value >= 1024 && unit < Units.Length - 1)
            {
                value /= 1024;
                unit++;
            }
            return value.ToString(unit == 0 ? "0" : "0.0", CultureInfo.CurrentCulture) + " " + Units[unit];
        }
    }

    /// <summary>
    /// The version of the agent installed on this machine, as its setup records it.
    /// </summary>
    public static class RegistryVersion
    {
        public static string ReadAsString()
        {
            using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\AlveNix\Mellalio"))
                return key == null ? string.Empty : Convert.ToString(key.GetValue("Version"), CultureInfo.InvariantCulture);
        }
    }
}
