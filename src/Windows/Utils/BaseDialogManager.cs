/*
 * Builds and shows dialogs registered per view model type. A subclass supplies ViewInfoDictionary,
 * and ShowDialog looks up the DialogInfo there. BuildDialogWindow wraps the view in the browser,
 * editor or selector frame and turns it into a Window, which WindowShowHelper shows modally over
 * the parent handle. Saved positions are keyed by the view model type.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Interop;
using WpfUtils.Windows.BaseViewModels;
using WpfUtils.Windows.BaseViewModels.Dialogs;
using WpfUtils.Windows.BaseViews;
using WpfUtils.Windows.BaseViews.Dialogs;
using WpfUtils.Windows.Helpers;

namespace WpfUtils.Windows.Utils {
	public abstract class BaseDialogManager {
		public abstract Dictionary<Type, DialogInfo> ViewInfoDictionary { get; }

		public bool? ShowDialog<T>(T dialog_view_model, Window parent_window, bool restore_window_position = true) where T : BaseWindowViewModel {
			// A parent that has no native window yet gives a zero handle here.
			var parent_window_handle = new WindowInteropHelper(parent_window).Handle;
			return ShowDialog(dialog_view_model, parent_window_handle, restore_window_position);
		}

		public bool? ShowDialog<T>(T view_model, IntPtr parent_window_handle, bool restore_window_position = true) where T : BaseWindowViewModel {
			// The key is the static type T, not the runtime type, so a derived instance passed as
			// its base finds the base entry. An unregistered type returns null without showing
			// anything.
			if(!ViewInfoDictionary.TryGetValue(typeof(T), out var info)) {
				return null;
			}

			var window = BuildDialogWindow(view_model, info, restore_window_position);
			return WindowShowHelper.ShowModal(view_model, window, parent_window_handle);
		}

		public static Window BuildDialogWindow<T>(T view_model, DialogInfo info, bool restore_window_position = true) where T : BaseWindowViewModel {
			BaseView? content = null;
			// Each dialog type needs its matching view model base, or NotSupportedException is
			// thrown. BuildView is called once per window, so each dialog gets a fresh view.
			switch (info.DialogType) {
				case DialogType.Browser: {
					if(!(view_model is BaseBrowserDialogViewModel))
						throw new NotSupportedException();
					content = new BaseBrowserDialogView(info.BuildView());
					break;
				}
				case DialogType.Editor: {
					if(!(view_model is BaseEditorDialogViewModel))
						throw new NotSupportedException();
					content = new BaseEditorDialogView(info.BuildView());
					break;
				}
				case DialogType.Selector: {
					if(!(view_model is BaseSelectDialogViewModel))
						throw new NotSupportedException();
					content = new BaseSelectDialogView(info.BuildView());
					break;
				}
				default: {
					throw new NotSupportedException();
				}
			}

			// The built size is captured before BuildWindow resets the content size to NaN.
			var built_content_height = content.Height;
			var built_content_width = content.Width;

			// A minimum under 50 counts as unset and becomes the built size, e.g. MinWidth 0 and
			// Width 400 gives MinWidth 400; a NaN built size leaves the minimum as it is.
			if(info.CanResize) {
				if(content.MinWidth < 50 && !double.IsNaN(content.Width))
					content.MinWidth = content.Width;
				if(content.MinHeight < 50 && !double.IsNaN(content.Height))
					content.MinHeight = content.Height;
			}

			var window = WindowBuilder.BuildWindow(content, typeof(T), view_model.WindowTitle, restore_window_position);

			// Fixed dialogs pin the content to its built size and let the window size to content;
			// a 300 by 200 build gives min and max of 300 by 200, while a NaN dimension gets max
			// MaxValue and min 0.
			if(!info.CanResize) {
				window.ResizeMode = ResizeMode.NoResize;
				window.Height = double.NaN;
				window.Width = double.NaN;
				content.MaxHeight = double.IsNaN(built_content_height) 
					? double.MaxValue 
					: built_content_height;
				content.MaxWidth = double.IsNaN(built_content_width) 
					? double.MaxValue 
					: built_content_width;
				content.MinHeight = double.IsNaN(built_content_height) 
					? 0.0 
					: built_content_height;
				content.MinWidth = double.IsNaN(built_content_width) 
					? 0.0 
					: built_content_width;
				content.Height = built_content_height;
				content.Width = built_content_width;
				window.SizeToContent = SizeToContent.WidthAndHeight;
			}

			if(!info.CanMinMax) {
				// The buttons are removed at SourceInitialized, once the native handle exists.
				window.SourceInitialized += (sender, args) => {
					if(!(sender is Window window))
						return;
					window.RemoveMinimizeButton();
					window.RemoveMaximizeButton();
				};
			}

			window.WindowStyle = WindowStyle.SingleBorderWindow;
			window.DataContext = view_model;
			view_model.CurrentWindow = window;
			return window;
		}
	}
}
