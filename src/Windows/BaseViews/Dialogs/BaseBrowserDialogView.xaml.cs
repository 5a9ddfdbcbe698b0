/*
 * Hosts a BaseView above a button strip. The child's size and size limits move to this view, with
 * the strip height added to each height. The child then drops its own limits and fills
 * ContentGrid. The close button takes focus once loaded, and Escape closes the window.
 */
using System.Windows;
using WpfUtils.Windows.Helpers;

namespace WpfUtils.Windows.BaseViews.Dialogs {
	// Need to bind: Data(object), Text on buttons
	public partial class BaseBrowserDialogView {
		public BaseBrowserDialogView(BaseView child_element) : base() {
			InitializeComponent();

			// For example, a child 300 high and a strip 40 high give a height of 340.
			Height = child_element.Height + ButtonsStackPanel.Height;
			Width = child_element.Width;

			MaxHeight = child_element.MaxHeight + ButtonsStackPanel.Height;
			MaxWidth = child_element.MaxWidth;

			MinHeight = child_element.MinHeight + ButtonsStackPanel.Height;
			MinWidth = child_element.MinWidth;

			child_element.MinHeight = 0;
			child_element.MinWidth = 0;
			child_element.Height = double.NaN;
			child_element.Width = double.NaN;
			child_element.MaxHeight = double.PositiveInfinity;
			child_element.MaxWidth = double.PositiveInfinity;
			
			ContentGrid.Children.Add(child_element);

			Loaded += OnLoaded;
			
			this.CloseWindowByEscape();
		}

		private void OnLoaded(object sender, RoutedEventArgs e) {
			System.Windows.Input.Keyboard.Focus(CloseButton);
		}
	}
}
