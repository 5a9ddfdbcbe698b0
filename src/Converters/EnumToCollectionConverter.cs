/*
 * Turns an enum value into the list that EnumHelper.GetAllValuesAndDescriptions builds for the
 * value's runtime enum type, for use as an items source; null gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using CommonUtils.Helpers;

namespace WpfUtils.Converters
{
	[ValueConversion( typeof( Enum ), typeof( IEnumerable<ValueDescription> ) )]
	public class EnumToCollectionConverter : MarkupExtension, IValueConverter
	{
		public object Convert( object value,
			Type target_type,
			object parameter,
			CultureInfo culture )
		{
			if ( value != null )
				return EnumHelper.GetAllValuesAndDescriptions( value.GetType() );

			return new List<ValueDescription>();
		}

		public object ConvertBack( object value,
			Type target_type,
			object parameter,
			CultureInfo culture )
		{
			return null; // not implemented
		}

		/// <summary>
		/// Returning itself lets XAML use the converter inline as a markup extension with no
		/// resource declaration; each such use creates its own instance.
		/// </summary>
		public override object ProvideValue( IServiceProvider service_provider )
		{
			return this;
		}
	}
}
