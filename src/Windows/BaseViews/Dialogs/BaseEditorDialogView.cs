using System.Windows;
using System.Windows.Controls;

namespace WpfUtils.Windows.BaseViews.Dialogs {
	/// <summary>
	/// The browser shell with an OK button before Cancel; OK closes the window with DialogResult
	/// true.
	/// </summary>
	public class BaseEditorDialogView : BaseBrowserDialogView {
		protected readonly Button OkButton;

		public BaseEditorDialogView(BaseView child_element) : base(child_element) {
			CloseButton.Content = Properties.Resources.str_Cancel;

			OkButton = new Button {
				Content = Properties.Resources.str_OK,
				IsDefault = child_element.CanFireOkCommandOnEnterKey,
				MinWidth = 80,
				Margin = new Thickness(5),
			};
			OkButton.Click += OnOkClick;
			ButtonsStackPanel.Children.Insert(0, OkButton);
		}

		private void OnOkClick(object sender, RoutedEventArgs e) {
			var window = Window.GetWindow(this);
			if(window != null)
				window.DialogResult = true;
		}
	}
}
