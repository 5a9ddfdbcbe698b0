/*
 * Shows the element for false; true, null and any value that is not a bool collapse it.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace WpfUtils.Converters
{
	public class FalseToVisibilityConverter : IValueConverter
	{
		public object Convert( object value, Type target_type, object parameter, CultureInfo culture )
		{
			if ( !( value is bool arg ) || arg )
				return Visibility.Collapsed;
			return Visibility.Visible;
		}

		public object ConvertBack( object value, Type target_type, object parameter, CultureInfo culture ) =>
			null; // not implemented
	}
}
