/*
 * Shows the element only while the bound value is null, and collapses it for any non-null value,
 * including false, zero or an empty string.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace WpfUtils.Converters
{
	public class NullToVisibilityConverter : IValueConverter
	{
		public object Convert( object value, Type target_type, object parameter, CultureInfo culture ) =>
			value == null ? Visibility.Visible : Visibility.Collapsed;

		public object ConvertBack( object value, Type target_type, object parameter, CultureInfo culture ) =>
			null; // not implemented
	}
}
