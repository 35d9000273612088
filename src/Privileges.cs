using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace UpdateUtil {
	/// <summary>
	/// Privileges of the current process token (advapi32, Windows only)
	/// </summary>
	public static class Privileges {
		private const int TOKEN_ADJUST_PRIVILEGES = 0x20;
		private const int TOKEN_QUERY = 0x08;
		private const int ERROR_NOT_ALL_ASSIGNED = 1300;

		[StructLayout(LayoutKind.Sequential, Pack = 4)]
		private struct TokenPrivileges {
			public int Count;
			public long Luid;
			public int Attributes;
		}

		[DllImport("advapi32.dll", SetLastError = true)]
		private static extern bool OpenProcessToken(IntPtr hProcess, int access, out IntPtr hToken);

		[DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
		private static extern bool LookupPrivilegeValue(string host, string name, out long luid);

		[DllImport("advapi32.dll", SetLastError = true)]
		private static extern bool AdjustTokenPrivileges(IntPtr hToken, bool disableAll, ref TokenPrivileges newState, int length, IntPtr previous, IntPtr returnLength);

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool CloseHandle(IntPtr handle);

		/// <summary>
		/// Set a privilege of the current process token
		/// </summary>
		/// <param name="privilege">privilege name, e.g. SeDebugPrivilege</param>
		/// <param name="attributes">2 enables the privilege, 4 removes it</param>
		/// <returns>true if the adjustment succeeded</returns>
		public static bool SetPrivilege(string privilege, int attributes) {
			try {
				IntPtr hToken;
				if(!OpenProcessToken(Process.GetCurrentProcess().Handle, TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, out hToken)) return false;
				try {
					TokenPrivileges tp = new TokenPrivileges();
					tp.Count = 1;
					tp.Attributes = attributes;
					if(!LookupPrivilegeValue(null, privilege, out tp.Luid)) return false;
					return AdjustTokenPrivileges(hToken, false, ref tp, 0, IntPtr.Zero, IntPtr.Zero)
						&& Marshal.GetLastWin32Error()!=ERROR_NOT_ALL_ASSIGNED;
				} finally {
					CloseHandle(hToken);
				}
			} catch(Exception ex) {
				Log.Singleton.Add("Privileges: " + privilege + ": " + ex.ToString());
			}
			return false;
		}
	}
}
