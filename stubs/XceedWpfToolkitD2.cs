// Stand-in for Xceed.Wpf.Toolkit.D2, a build of a WPF control toolkit that no registry serves:
// plain controls with only the members that WpfUtils sets. The pickers are text boxes here.
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit.D2 {
	public enum DateTimeFormat {
		Custom,
	}

	public class DateTimePicker : TextBox {
		public DateTimeFormat Format { get; set; }
		public string FormatString { get; set; }
		public bool ShowDropDownButton { get; set; }
	}

	public class TimePicker : DateTimePicker {
	}
}
