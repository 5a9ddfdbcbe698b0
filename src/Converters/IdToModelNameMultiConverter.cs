/*
 * Resolves a name for a MultiBinding whose first value is an int id and whose second is a
 * collection; gives null if the shape is wrong or no model matches.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using CommonUtils.ModelProviders;

namespace WpfUtils.Converters
{
	public class IdToModelNameMultiConverter : IMultiValueConverter
	{
		public object Convert( object[] values, Type target_type, object parameter,
			CultureInfo culture )
		{
			if ( values.Length != 2 || !( values[0] is int id ) ||
				!( values[1] is IEnumerable enumerable ) )
				return null;

			// Elements that are not BaseNamedModel are skipped, and with duplicate Ids the first
			// one in enumeration order wins.
			return enumerable.OfType<BaseNamedModel>().FirstOrDefault( x => x.Id == id )?.Name;
		}

		public object[] ConvertBack( object value, Type[] target_type, object parameter,
			CultureInfo culture ) =>
			null; // not implemented
	}
}
