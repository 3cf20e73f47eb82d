/*
 * Decides whether a Windows access token holds the built-in Administrators group. IsUserAdmin gets
 * the token's group list into unmanaged memory and walks the raw TOKEN_GROUPS layout. It builds
 * SidAndAttributes objects, each holding a group's SID as text plus its attribute flags. The
 * buffer belongs to IsUserAdmin, which frees it in a finally block after the scan.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;

using AlveNix.Mellalio.Core.Win32;

namespace AlveNix.Mellalio.Tray.Shell {
	/// <summary>
	/// Principal (Helper class for Administrators membership)
	/// </summary>
	internal class VistaPrincipal {

		public static bool IsUserAdmin(IntPtr hToken) {
			// Well-known SID of the built-in Administrators group.
			string sidAdminstrators = "S-1-5-32-544";

			IntPtr pTokenGroups = GetTokenGroups(hToken);
			try {
				foreach (SidAndAttributes sidAndAttributes in GetTokenGroupStringSids(pTokenGroups)) {
					if (StringComparer.InvariantCultureIgnoreCase.Compare(sidAndAttributes.SidText, sidAdminstrators) == 0) {
						// A deny-only Administrators entry, as in a UAC filtered token, still
						// counts as membership here.
						if (sidAndAttributes.IsGroupEnabled || sidAndAttributes.IsGroupUseForDenyOnly)
							return true;
					}
				}
				return false;
			}
			finally {
				FreeTokenGroups(pTokenGroups);
			}
		}
		private static void FreeTokenGroups(IntPtr pTokenGroups) {
			Marshal.FreeHGlobal(pTokenGroups);
		}

		private static IntPtr GetTokenGroups(IntPtr hToken) {
			uint n;
			// The first call passes no buffer only to learn the needed size in n, so failing with
			// ERROR_INSUFFICIENT_BUFFER is expected and any other error throws.
			if (!NativeSecurityApis.GetTokenInformation(hToken, TokenInformationClass.TokenGroups, IntPtr.Zero, 0, out n)) {
				if (Marshal.GetLastWin32Error() != 122) { // ERROR_INSUFFICIENT_BUFFER
					throw new Win32Exception();
				}
			}
			// The caller owns this buffer and must free it. The catch frees it only when filling
			// it fails, so nothing leaks on the throw.
			IntPtr pTokenGroups = Marshal.AllocHGlobal((int)n);
			try {
				if (!NativeSecurityApis.GetTokenInformation(hToken, TokenInformationClass.TokenGroups, pTokenGroups, n, out n)) {
					throw new Win32Exception();
				}
				return pTokenGroups;
			}
			catch (Exception) {
				Marshal.FreeHGlobal(pTokenGroups);
				throw;
			}
		}

		private static IEnumerable<SidAndAttributes> GetTokenGroupStringSids(IntPtr pTokenGroups) {
			List<SidAndAttributes> ret = new List<SidAndAttributes>();

			if (pTokenGroups == IntPtr.Zero) {
				return ret;
			}

			// TOKEN_GROUPS is a 32-bit count followed by an array of SID_AND_ATTRIBUTES entries,
			// each a SID pointer plus 32-bit flags.
			int groupCount = Marshal.ReadInt32(pTokenGroups, 0); // first in TokenGroups is group count followed by SID_AND_ATTRIBUTES's (so we can use 0)
			long intSize = Marshal.SizeOf(typeof(int));
			long sidAndAttributesSize = Marshal.SizeOf(typeof(IntPtr));
			long p = (long)pTokenGroups;
			p += Marshal.SizeOf(typeof(int));
			// sometimes there is alignment going on so we adjust for that
			if (Marshal.SizeOf(typeof(IntPtr)) != Marshal.SizeOf(typeof(int))) {
				// With 8-byte pointers the array is aligned to 8, so it starts at offset 8, not 4.
				p += intSize;
			}

			// now are pointing to the first SID_AND_ATTRIBUTES (m_pSid and m_pAttributes)
			for (int i = 0; i < groupCount; i++) {
				// get the pSid within SID_AND_ATTRIBUTES
				IntPtr pSid = Marshal.ReadIntPtr((IntPtr)p);
				p += sidAndAttributesSize;
				int attributes = Marshal.ReadInt32((IntPtr)p);
				p += intSize;
				// sometimes there is alignment going on so we adjust for that
				if (Marshal.SizeOf(typeof(IntPtr)) != Marshal.SizeOf(typeof(int))) {
					// Skips the padding after the flags, giving 16-byte entries on 64-bit and
					// 8-byte entries on 32-bit.
					p += intSize;
				}

				SidAndAttributes sidAndAttributes = new SidAndAttributes(pSid, attributes);
				ret.Add(sidAndAttributes);
			}

			return ret;
		}
	}

	internal class SidAndAttributes {
		private readonly string m_SidText;
		private readonly int m_Attributes;

		public SidAndAttributes(IntPtr pSid, int attributes) {
			// convert pSid to string
			IntPtr pSidText;
			if (!NativeSecurityApis.ConvertSidToStringSid(pSid, out pSidText)) {
				throw new Win32Exception();
			}
			// The string is copied into managed memory, so the native buffer from
			// ConvertSidToStringSid can be released with LocalFree.
			this.m_SidText = Marshal.PtrToStringAuto(pSidText);
			NativeSecurityApis.LocalFree(pSidText);
			this.m_Attributes = attributes;
		}

		public string SidText {
			get {
				return this.m_SidText;
			}
		}

		public int Attributes {
			get {
				return this.m_Attributes;
			}
		}

		public bool IsGroupEnabled {
			get {
				return (this.m_Attributes & 4) == 4; // SE_GROUP_ENABLED
			}
		}

		public bool IsGroupUseForDenyOnly {
			get {
				return (this.m_Attributes & 16) == 16; // SE_GROUP_USE_FOR_DENY_ONLY
			}
		}
	}
}
