/*
 * Edits native window styles through GetWindowLong and SetWindowLong on the handle from
 * WindowInteropHelper, and returns the window so calls can chain. The button removers each clear
 * one style bit, while RemoveIcon sets the dialog modal frame extended style. BaseDialogManager
 * calls the button removers from SourceInitialized, when the native handle exists.
 */
using System.Windows;
using System.Windows.Interop;

namespace WpfUtils.Windows.Helpers {
	public static class WindowsExtensions {
		private const int GWL_STYLE = -16;
		private const int GWL_EXSTYLE = -20;
		private const int WS_MAXIMIZEBOX = 0x10000;
		private const int WS_MINIMIZEBOX = 0x20000;
		
		private const int WS_EX_DLGMODALFRAME = 0x0001;
		private const uint SWP_NOSIZE = 0x0001;
		private const uint SWP_NOMOVE = 0x0002;
		private const uint SWP_NOZORDER = 0x0004;
		private const uint SWP_FRAMECHANGED = 0x0020;
		
		public static Window RemoveIcon(this Window window) {
			var window_handle = new WindowInteropHelper(window).Handle;
			var extended_style = WinApiHelper.GetWindowLong(window_handle, GWL_EXSTYLE);
			WinApiHelper.SetWindowLong(window_handle, GWL_EXSTYLE, extended_style | WS_EX_DLGMODALFRAME);
			// FRAMECHANGED makes the new frame style take effect, while NOSIZE, NOMOVE and
			// NOZORDER keep size, position and z-order unchanged.
			WinApiHelper.SetWindowPos(window_handle, System.IntPtr.Zero, 0, 0, 0, 0, 
				SWP_NOSIZE | SWP_NOMOVE | SWP_NOZORDER | SWP_FRAMECHANGED);
			return window;
		}

		public static Window RemoveMaximizeButton(this Window window) {
			var window_handle = new WindowInteropHelper(window).Handle;
			var current_style = WinApiHelper.GetWindowLong(window_handle, GWL_STYLE);
			WinApiHelper.SetWindowLong(window_handle, GWL_STYLE, current_style & ~WS_MAXIMIZEBOX);
			return window;
		}
		
		public static Window RemoveMinimizeButton(this Window window) {
			var window_handle = new WindowInteropHelper(window).Handle;
			var current_style = WinApiHelper.GetWindowLong(window_handle, GWL_STYLE);
			WinApiHelper.SetWindowLong(window_handle, GWL_STYLE, current_style & ~WS_MINIMIZEBOX);
			return window;
		}
	}
}
