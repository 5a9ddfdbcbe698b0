/*
 * Shows the element only for a boxed true; false, null and values that are not bools all collapse
 * it, the same result BoolToVisibilityConverter gives.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace WpfUtils.Converters
{
	public class TrueToVisibilityConverter : IValueConverter
	{
		public object Convert( object value, Type target_type, object parameter, CultureInfo culture ) =>
			( value is bool arg && arg ) ? Visibility.Visible : Visibility.Collapsed;

		public object ConvertBack( object value, Type target_type, object parameter, CultureInfo culture ) =>
			null; // not implemented
	}
}
