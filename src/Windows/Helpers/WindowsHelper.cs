/*
 * Saves and restores a window's bounds and maximized state in the settings node that
 * SolrovanEnvironment.ConfigurationImpl returns for a type and instance id. It also closes a
 * window on Escape. Restoring hooks Closing, so the bounds are written back each time the window
 * closes.
 */
using System;
using System.Windows;
using System.Windows.Input;
using D3API.Common.ValueContainer;
using Solrovan;

namespace WpfUtils.Windows.Helpers {
	public static class WindowsHelper {
		public static void RestoreWindowPosition(this Window window, Type type, string instance_id) {
			// Without a configuration nothing is restored, and no save is hooked for later.
			if(SolrovanEnvironment.ConfigurationImpl == null)
				return;
			
			window.Closing += (sender, args) => {
				StoreWindowPosition(window, type, instance_id);
			};

			window.WindowStartupLocation = WindowStartupLocation.CenterOwner; // If position cannot be loaded
			
			var maximized = false;
			var window_left = 0.0;
			var window_top = 0.0;
			var window_width = 0.0;
			var window_height = 0.0;
			
			var all_value_containers = SolrovanEnvironment.ConfigurationImpl.GetSettingsNode(type, instance_id);
			VCLoader.Load(all_value_containers, "maximized", ref maximized);
			VCLoader.Load(all_value_containers, "left", ref window_left);
			VCLoader.Load(all_value_containers, "top", ref window_top);
			VCLoader.Load(all_value_containers, "width", ref window_width);
			VCLoader.Load(all_value_containers, "height", ref window_height);

			// Width and height both under 1 mean nothing usable was stored, so the CenterOwner
			// fallback stays.
			if(window_width < 1 && window_height < 1)
				return;

			var border_size = 16;
			D3API.Common.Forms.DesktopHelper.Bound(ref window_left, ref window_top, ref window_width, ref window_height,
				border_size);
			window.Left = window_left;
			window.Top = window_top;
			window.Width = window_width;
			window.Height = window_height;
			window.WindowStartupLocation = WindowStartupLocation.Manual;
			// Maximizing waits for Loaded, after the saved normal bounds have been set.
			if(maximized)
				window.Loaded += (sender, args) => {
					window.WindowState = WindowState.Maximized;
				};
		}

		public static void StoreWindowPosition(this Window window, Type type, string instance_id) {
			var vals = SolrovanEnvironment.ConfigurationImpl.GetSettingsNode(type, instance_id);
			vals.SetValue("maximized", window.WindowState == WindowState.Maximized);
			vals.SetValue("left", window.Left);
			vals.SetValue("top", window.Top);
			vals.SetValue("width", window.Width);
			vals.SetValue("height", window.Height);
		}

		public static void CloseWindowByEscape(this FrameworkElement element) {
			// PreviewKeyDown tunnels, so Escape is seen before child controls handle it; if the
			// element sits in no Window, nothing happens.
			element.PreviewKeyDown += (sender, args) => {
				if(args.Key != Key.Escape)
					return;

				Window.GetWindow(element)?.Close();
			};
		}
	}
}
