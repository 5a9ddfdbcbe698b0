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
			FormatString = "dd.MM.yyyy";
			ShowDropDownButton = false;
			TextAlignment = TextAlignment.Left;
			Focusable = false;
			PreviewTextInput += OnPreviewTextInput;
		}

		private void OnPreviewTextInput( object sender, TextCompositionEventArgs e )
		{
			// Convert.ToChar throws unless the composed text is exactly one character.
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
