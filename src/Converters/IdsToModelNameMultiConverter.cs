/*
 * Builds a sorted, comma-separated name list for a MultiBinding of an ICollection<int> of ids and
 * a collection of models; the wrong shape gives null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using CommonUtils.ModelProviders;

namespace WpfUtils.Converters
{
	public class IdsToModelNameMultiConverter : IMultiValueConverter
	{
		public object Convert( object[] values, Type target_type, object parameter,
			CultureInfo culture )
		{
			if ( values.Length != 2 || !( values[0] is ICollection<int> ids ) ||
				!( values[1] is IEnumerable enumerable ) )
				return null;

			// Ids with no matching model are dropped and models are not deduplicated; ids {2, 5}
			// over models 5 "Beta", 2 "Alpha" and 7 "Gamma" give "Alpha, Beta".
			IEnumerable<string> names = enumerable.OfType<BaseNamedModel>()
				.Where( x => ids.Contains( x.Id ) )
				.OrderBy( x => x.Name )
				.Select( x => x.Name );

			return string.Join( ", ", names );
		}

		public object[] ConvertBack( object value, Type[] target_type, object parameter,
			CultureInfo culture ) =>
			null; // not implemented
	}
}
