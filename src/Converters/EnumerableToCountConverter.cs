/*
 * Counts the elements of any IEnumerable by walking all of it, so a string gives its character
 * count; null or a non-enumerable value gives 0.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace WpfUtils.Converters
{
	public class EnumerableToCountConverter : IValueConverter
	{
		public object Convert( object value, Type target_type, object parameter,
			CultureInfo culture )
		{
			IEnumerable enumerable = value as IEnumerable;

			if ( enumerable != null )
				return enumerable.Cast<object>().Count();
			return 0;
		}

		public object ConvertBack( object value, Type target_type, object parameter,
			CultureInfo culture )
		{
			throw new NotImplementedException();
		}
	}
}
