/*
 * Immutable registration for one dialog: DialogType picks the frame, BuildView creates a new view
 * for each dialog, and resizing and the minimize and maximize buttons default to allowed.
 */
using System;
using WpfUtils.Windows.BaseViews;
using WpfUtils.Windows.BaseViews.Dialogs;

namespace WpfUtils.Windows.Utils {
	public class DialogInfo {
		public DialogInfo(DialogType dialog_type, Func<BaseView> build_view, bool can_resize = true, bool can_min_max = true) {
			DialogType = dialog_type;
			BuildView = build_view;
			CanResize = can_resize;
			CanMinMax = can_min_max;
		}

		public DialogType DialogType { get; }
		public Func<BaseView> BuildView { get; }

		public bool CanResize { get; }
		public bool CanMinMax { get; }
	}
}
