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
			DateTime date;

			// Any value that is not a DateTime, including null, shows as an empty string.
			if ( value is DateTime v )
				date = v;
			else
				return string.Empty;

			// This uses the same day.month.year format as DatePickerTextBox.
			return date.ToString( DatePickerTextBox.DATE_FORMAT );
		}

		public object ConvertBack( object value, Type target_type, object parameter,
			CultureInfo culture ) =>
			null;
	}
}
