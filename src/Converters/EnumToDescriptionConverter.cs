/*
 * Returns the GetDescription result for an enum value; null or a non-enum value gives null because
 * the as cast fails and the call is skipped.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using CommonUtils.Helpers;

namespace WpfUtils.Converters
{
	public class EnumToDescriptionConverter : IValueConverter
	{
		public object Convert( object value, Type target_type, object parameter,
			CultureInfo culture )
		{
			return ( value as Enum )?.GetDescription();
		}

		public object ConvertBack( object value, Type target_type, object parameter,
			CultureInfo culture ) =>
			null;
	}
}
