/*
 * Declares six user32.dll functions as public P/Invoke methods; none sets SetLastError, so
 * Marshal.GetLastWin32Error cannot be relied on after a failed call.
 */
using System;
using System.Runtime.InteropServices;

namespace WpfUtils.Windows.Helpers {
	/// <summary>
	/// The user32 calls behind the window helpers.
	/// </summary>
	public static class WinApiHelper {
		[DllImport("user32.dll")]
		public static extern IntPtr GetAncestor(IntPtr window_handle, int flags);

		/// <summary>
		/// Returns the window's thread id; passing IntPtr.Zero as process_id skips writing the
		/// process id.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern uint GetWindowThreadProcessId(IntPtr window_handle, IntPtr process_id);

		[DllImport("user32.dll")]
		public static extern bool EnableWindow(IntPtr window_handle, bool enable);

		[DllImport("user32.dll")]
		public static extern int GetWindowLong(IntPtr window_handle, int index);

		[DllImport("user32.dll")]
		public static extern int SetWindowLong(IntPtr window_handle, int index, int new_long);

		[DllImport("user32.dll")]
		public static extern bool SetWindowPos(IntPtr window_handle, IntPtr insert_after, int x, int y, int width, int height, uint flags);
	}
}
