// Stand-in for the Core library's Win32 declarations (Windows only; nothing on this machine calls them).
using System;
using System.Runtime.InteropServices;

namespace AlveNix.Mellalio.Core.Win32
{
    public enum TokenInformationClass
    {
        TokenUser = 1,
        TokenGroups = 2
    }

    public static class NativeSecurityApis
    {
        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool GetTokenInformation(IntPtr tokenHandle, TokenInformationClass tokenInformationClass, IntPtr tokenInformation, uint tokenInformationLength, out uint returnLength);

        [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool ConvertSidToStringSid(IntPtr pSid, out IntPtr ptrSid);

        [DllImport("kernel32.dll")]
        public static extern IntPtr LocalFree(IntPtr hMem);
    }
}
