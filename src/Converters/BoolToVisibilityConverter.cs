/*
 * Shows the element for true and collapses it for false or for any value that is not a bool, so
 * null also collapses it.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace WpfUtils.Converters
{
	public class BoolToVisibilityConverter : IValueConverter
	{
		public object Convert( object value, Type target_type, object parameter, CultureInfo culture )
		{
			if ( !( value is bool arg ) )
				return Visibility.Collapsed;

			return arg ? Visibility.Visible : Visibility.Collapsed;
		}

		public object ConvertBack( object value, Type target_type, object parameter, CultureInfo culture ) =>
			null; // not implemented
	}
}
