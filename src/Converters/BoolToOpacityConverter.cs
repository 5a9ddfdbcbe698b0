/*
 * Gives the double ConverterParameter when the value is true, and 1 (full opacity) when it is
 * false, not a bool, or the parameter is not a double.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace WpfUtils.Converters
{
	public class BoolToOpacityConverter : IValueConverter
	{
		public object Convert( object value, Type target_type, object parameter,
			CultureInfo culture )
		{
			if ( !( value is bool arg ) )
				return 1;

			if ( !( parameter is double param ) )
				return 1;

			return arg ? param : 1;
		}

		public object ConvertBack( object value, Type target_type, object parameter,
			CultureInfo culture ) =>
			null; // not implemented
	}
}
