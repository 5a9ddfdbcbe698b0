/*
 * Turns a BaseView into a Window. The window takes the control's size limits and, optionally, a
 * saved position. The control is then loosened so it stretches inside the window. Closing is
 * cancelled while a BaseWindowViewModel DataContext reports CanCloseWindow false.
 */
using System;
using System.Windows;
using CommonUtils.Extensions;
using WpfUtils.Windows.BaseViewModels;
using WpfUtils.Windows.BaseViews;

namespace WpfUtils.Windows.Helpers {
	public static class WindowBuilder {
		public static Window BuildWindow(this BaseView user_control, Type view_type, string title, bool restore_window_position = true) {
			var window = new Window {
				Title = title ?? string.Empty,
				MinWidth = user_control.MinWidth,
				MinHeight = user_control.MinHeight,
				MaxWidth = user_control.MaxWidth,
				MaxHeight = user_control.MaxHeight,
			};

			if(view_type != null && restore_window_position) {
				window.RestoreWindowPosition(view_type, "window_position");
			}
				
			if(restore_window_position == false) {
				window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
			}

			// Without a saved size the window's Width stays NaN, so the control's own size is
			// used; a control 400 by 300 opens at 400 by 300.
			if(window.Width.IsNaNOrZero() || window.Height.IsNaNOrZero()) {
				window.Width = user_control.Width;
				window.Height = user_control.Height;
			}

			// The window now carries the limits, so the control drops its own and fills the
			// window.
			user_control.MinWidth = 0;
			user_control.MinHeight = 0;
			user_control.Width = double.NaN;
			user_control.Height = double.NaN;
			user_control.MaxWidth = double.MaxValue;
			user_control.MaxHeight = double.MaxValue;
			user_control.HorizontalAlignment = HorizontalAlignment.Stretch;
			user_control.VerticalAlignment = VerticalAlignment.Stretch;

			window.Content = user_control;

			if(user_control.ResizeMode == ResizeMode.NoResize) {
				window.ResizeMode = ResizeMode.NoResize;
				window.RemoveMaximizeButton();
			}

			window.Closing += (sender, args) => {
				if(!(sender is Window window))
					return;

				if(!(window.DataContext is BaseWindowViewModel view_model))
					return;

				if(!view_model.CanCloseWindow)
					args.Cancel = true;
			};

			return window;
		}
	}
}
