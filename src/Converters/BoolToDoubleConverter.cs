/*
 * Turns a bool into the double passed as ConverterParameter when true, and into 0 when false or
 * when either input has the wrong type.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace WpfUtils.Converters
{
	public class BoolToDoubleConverter : IValueConverter
	{
		public object Convert( object value, Type target_type, object parameter, CultureInfo culture )
		{
			if ( !( value is bool arg ) )
				return 0;

			// The parameter must be a boxed double, so a plain XAML string such as "0.5" fails
			// this check and gives 0.
			if ( !( parameter is double param ) )
				return 0;

			return arg ? param : 0;
		}

		public object ConvertBack( object value, Type target_type, object parameter, CultureInfo culture ) =>
			null; // not implemented
	}
}
