/*
 * Maps any IEnumerable to Visible when it yields at least one element, and to Collapsed when it is
 * empty; null and non-enumerable values also give Collapsed.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace WpfUtils.Converters
{
	public class AnyToVisibilityConverter : IValueConverter
	{
		public object Convert( object value, Type target_type, object parameter, CultureInfo culture )
		{
			if ( !( value is IEnumerable enumerable ) )
				return Visibility.Collapsed;

			// Only the first MoveNext is called, so at most one element is read, and a non-empty
			// string also counts as non-empty.
			return enumerable.GetEnumerator().MoveNext() ? Visibility.Visible : Visibility.Collapsed;
		}

		public object ConvertBack( object value, Type target_type, object parameter, CultureInfo culture )
		{
			throw new NotImplementedException();
		}
	}
}
