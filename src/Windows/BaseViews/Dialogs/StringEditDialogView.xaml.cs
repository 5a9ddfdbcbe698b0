using System.Windows;

namespace WpfUtils.Windows.BaseViews.Dialogs {
	// Need to bind: Data(object), TextContent(string), 
	public partial class StringEditDialogView {
		/// <summary>
		/// Uses the main flat style; the bound TextContent updates on every keystroke.
		/// </summary>
		public StringEditDialogView() : base() {
			InitializeComponent();
		}
	}
}
