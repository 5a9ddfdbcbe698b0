/*
 * Joins the elements of an IEnumerable with ", " using each element's ToString, so {1, 2, 3} gives
 * "1, 2, 3"; an empty sequence gives an empty string and a non-enumerable value gives null.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace WpfUtils.Converters
{
	public class EnumerableToStringConverter : IValueConverter
	{
		public object Convert( object value, Type target_type, object parameter,
			CultureInfo culture )
		{
			IEnumerable enumerable = value as IEnumerable;

			if ( enumerable == null )
				return null;

			// A null element joins as an empty string.
			return string.Join( ", ", enumerable.Cast<object>().Select( x => x?.ToString() ) );
		}

		public object ConvertBack( object value, Type target_type, object parameter,
			CultureInfo culture )
		{
			throw new NotImplementedException();
		}
	}
}
