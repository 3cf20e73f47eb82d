using System;
using System.Security.Cryptography;
using System.Text;

namespace AlveNix.Mellalio.Tray.Authentication
{
    /// <summary>
    /// Encrypts a string for this user of this machine, as hex text that can be stored.
    /// </summary>
    public static class EncryptedString
    {
        public static string EncStringHex(string plain)
        {
            var data = ProtectedData.Protect(Encoding.UTF8.GetBytes(plain ?? string.Empty), null, DataProtectionScope.CurrentUser);
            return BitConverter.ToString(data).Replace("-", string.Empty);
        }

        public static string DecStringHex(string hex)
        {
            if (string.IsNullOrEmpty(hex)) return string.Empty;
            var data = new byte[hex.Length / 2];
            for (var i = 0; i < data.Length; i++)
                data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(data, null, DataProtectionScope.CurrentUser));
        }
    }
}
