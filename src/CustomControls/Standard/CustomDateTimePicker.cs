using System;
using System.Windows;
using System.Windows.Input;
using Xceed.Wpf.Toolkit.D2;
using DateTimePicker = Xceed.Wpf.Toolkit.D2.DateTimePicker;

namespace WpfUtils.CustomControls.Standard
{
	[Obsolete]
	public class CustomDateTimePicker : DateTimePicker
	{
		public CustomDateTimePicker()
		{
			// The custom format shows the date as day.month.year, such as 05.03.2021.
			Format = DateTimeFormat.Custom;
			FormatString = DatePickerTextBox.DATE_FORMAT;
			ShowDropDownButton = false;
			TextAlignment = TextAlignment.Left;
			Focusable = false;
			PreviewTextInput += OnPreviewTextInput;
		}

		private void OnPreviewTextInput( object sender, TextCompositionEventArgs e )
		{
			// Text that is not exactly one character, such as an IME composition or a surrogate
			// pair, is swallowed, as in DatePickerTextBox.
			if ( e.Text.Length != 1 )
			{
				e.Handled = true;
				return;
			}

			char char_to_input = Convert.ToChar( e.Text );

			// Separators and spaces pass through to the picker; any other non-digit is swallowed.
			if ( char_to_input == ':' )
				return;

			if ( char_to_input == '.' )
				return;

			if ( char_to_input == ' ' )
				return;

			e.Handled = !char.IsNumber( char_to_input );
		}
	}
}
