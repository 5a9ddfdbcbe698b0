/*
 * Gives true for any non-null value and false for null, so an empty string or zero still counts as
 * true.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace WpfUtils.Converters
{
	public class NullToFalseConverter : IValueConverter
	{
		public object Convert( object value, Type target_type, object parameter,
			CultureInfo culture )
		{
			return value != null;
		}

		public object ConvertBack( object value, Type target_type, object parameter,
			CultureInfo culture )
		{
			throw new NotImplementedException();
		}
	}
}
