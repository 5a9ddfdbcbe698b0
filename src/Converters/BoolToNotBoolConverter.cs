/*
 * Negates a bool; any value that is not a bool, null included, gives false rather than true.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace WpfUtils.Converters
{
	public class BoolToNotBoolConverter : IValueConverter
	{
		public object Convert( object value, Type target_type, object parameter,
			CultureInfo culture )
		{
			if ( !( value is bool arg ) )
				return false;

			return !arg;
		}

		public object ConvertBack( object value, Type target_type, object parameter,
			CultureInfo culture ) =>
			null; // not implemented
	}
}
