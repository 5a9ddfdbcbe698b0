/*
 * Formats a DateTime with DatePickerTextBox.DATE_FORMAT so the text matches that control; null or
 * any value that is not a DateTime becomes an empty string.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using WpfUtils.CustomControls.Standard;

namespace WpfUtils.Converters
{
	public class DateTimeToDateStringConverter : IValueConverter
	{
		public object Convert( object value, Type target_type, object parameter,
			CultureInfo culture )
		{
			if ( !( value is DateTime date ) )
				return string.Empty;

			return date.ToString( DatePickerTextBox.DATE_FORMAT );
		}

		public object ConvertBack( object value, Type target_type, object parameter,
			CultureInfo culture ) =>
			null;
	}
}
