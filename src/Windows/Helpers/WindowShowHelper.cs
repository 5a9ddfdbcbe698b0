/*
 * Shows a Window modally for a BaseWindowViewModel, binding it as DataContext and CurrentWindow.
 * The owner can be a WPF Window, a Visual or a raw window handle. When the owner is a native
 * handle, it is disabled during ShowDialog and re-enabled in a finally block, so it comes back
 * even if showing throws.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using WpfUtils.Windows.BaseViewModels;

namespace WpfUtils.Windows.Helpers {
	public static class WindowShowHelper {
		public static bool? ShowModal(BaseWindowViewModel data_context, Window window, Window parent) {
			window.DataContext = data_context;
			data_context.CurrentWindow = window;

			if(parent != null) {
				var window_interop_helper = new WindowInteropHelper(parent);
				data_context.ParentWindow = window_interop_helper.Handle;

				window.Owner = parent;
			} else {
				window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
			}

			return window.ShowDialog();
		}

		public static bool? ShowModal(BaseWindowViewModel data_context, Window window, Visual owner_visual) {
			window.DataContext = data_context;
			if(data_context != null) {
				data_context.CurrentWindow = window;
			}

			// Returns null without showing anything when the visual is not hosted in an
			// HwndSource.
			var hwnd_source = PresentationSource.FromVisual(owner_visual) as HwndSource;
			if(hwnd_source == null) {
				return null;
			}
			var root_window = WinApiHelper.GetAncestor(hwnd_source.Handle, 2 /*GA_ROOT*/);

			//when owner window and root window are in the same thread
			var root_thread_id = WinApiHelper.GetWindowThreadProcessId(root_window, IntPtr.Zero);
			var this_thread_id = WinApiHelper.GetWindowThreadProcessId(hwnd_source.Handle, IntPtr.Zero);
			// A WPF Owner is used only when the root window and the visual share a thread and
			// GetWindow finds a Window; otherwise control falls through to the native owner path
			// below.
			if(root_thread_id == this_thread_id) {
				window.Owner = Window.GetWindow(owner_visual);
				if(window.Owner != null) {
					return window.ShowDialog();
				}
			}

			//when owner window and root window are in the different thread
			WinApiHelper.EnableWindow(root_window, false);
			bool? ret;
			try {
				var helper = new WindowInteropHelper(window);
				helper.Owner = root_window;
				ret = window.ShowDialog();
			} finally {
				WinApiHelper.EnableWindow(root_window, true);
			}

			return ret;
		}

		public static bool? ShowModal(BaseWindowViewModel data_context, Window window, IntPtr window_handle) {
			window.DataContext = data_context;
			if(data_context != null) {
				data_context.CurrentWindow = window;
			}

			WinApiHelper.EnableWindow(window_handle, false);
			bool? ret;
			try {
				var helper = new WindowInteropHelper(window);
				helper.Owner = window_handle;

				// A WPF Owner is added on top of the native owner only when the handle's root
				// visual is a WPF Window.
				if(window_handle != IntPtr.Zero) {
					try {
						var hwndSource = HwndSource.FromHwnd(window_handle);
						if(hwndSource != null) {
							var wpfWindow = hwndSource.RootVisual as Window;
							if(wpfWindow != null) {
								window.Owner = wpfWindow;
							}
						}
					} catch {
					} // hwnd may be a plain window, ignore
				}
				ret = window.ShowDialog();
			} finally {
				WinApiHelper.EnableWindow(window_handle, true);
			}

			return ret;
		}

		public static void ActivateOnTop(this Window window) {
			if(!window.IsVisible)
				window.Show();
			if(window.WindowState == WindowState.Minimized)
				window.WindowState = WindowState.Normal;
			window.Activate();
			// Setting Topmost on and straight off raises the window above others without leaving
			// it topmost.
			window.Topmost = true;
			window.Topmost = false;
			window.Focus();
		}
	}
}
