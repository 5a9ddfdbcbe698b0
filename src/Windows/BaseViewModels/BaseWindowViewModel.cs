using System;
using System.Windows;

namespace WpfUtils.Windows.BaseViewModels {
	/// <summary>
	/// Base for the view model of a window; WindowBuilder cancels closing while CanCloseWindow is
	/// false.
	/// </summary>
	public abstract class BaseWindowViewModel {
		public string WindowTitle { get; set; }
		public Window CurrentWindow { get; set; }
		public IntPtr ParentWindow { get; set; }
		public bool CanCloseWindow { get; set; } = true;
	}
}
