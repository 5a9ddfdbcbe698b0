// Stand-in for D3API, the host application's outside API that no registry serves: the settings
// node and its loader, and the desktop bounds helper, with only the members that WpfUtils calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;

namespace D3API.Common.ValueContainer {
	/// <summary>
	/// A settings node: named values, kept in memory.
	/// </summary>
	public class SettingsNode {
		private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

		public void SetValue(string name, object value) {
			_values[name] = value;
		}

		public bool TryGetValue(string name, out object value) {
			return _values.TryGetValue(name, out value);
		}
	}

	public static class VCLoader {
		/// <summary>
		/// Sets value from the node when the node holds name; else value stays as it is.
		/// </summary>
		public static void Load<T>(SettingsNode node, string name, ref T value) {
			if(node.TryGetValue(name, out var stored))
				value = (T)Convert.ChangeType(stored, typeof(T), CultureInfo.InvariantCulture);
		}
	}
}

namespace D3API.Common.Forms {
	public static class DesktopHelper {
		/// <summary>
		/// Fits the rectangle to the virtual screen: no larger than it, and moved back onto it so
		/// that it stands out by at most border on each side.
		/// </summary>
		public static void Bound(ref double left, ref double top, ref double width, ref double height, int border) {
			var screen_left = SystemParameters.VirtualScreenLeft;
			var screen_top = SystemParameters.VirtualScreenTop;
			var screen_width = SystemParameters.VirtualScreenWidth;
			var screen_height = SystemParameters.VirtualScreenHeight;

			width = Math.Min(width, screen_width);
			height = Math.Min(height, screen_height);
			left = Math.Max(screen_left - border, Math.Min(left, screen_left + screen_width + border - width));
			top = Math.Max(screen_top - border, Math.Min(top, screen_top + screen_height + border - height));
		}
	}
}
