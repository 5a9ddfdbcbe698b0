// Stand-in for CommonUtils, an outside library of general helpers that no registry serves:
// only the members that WpfUtils calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace CommonUtils.Helpers {
	public class ValueDescription {
		public object Value { get; set; }
		public string Description { get; set; }
	}

	public static class EnumHelper {
		public static IEnumerable<ValueDescription> GetAllValuesAndDescriptions(Type enum_type) {
			return Enum.GetValues(enum_type).Cast<Enum>()
				.Select(x => new ValueDescription {Value = x, Description = x.GetDescription()})
				.ToList();
		}

		/// <summary>
		/// The text of the value's [Description], else the value's name.
		/// </summary>
		public static string GetDescription(this Enum value) {
			var field = value.GetType().GetField(value.ToString());
			var attribute = field?.GetCustomAttributes(typeof(DescriptionAttribute), false)
				.OfType<DescriptionAttribute>().FirstOrDefault();
			return attribute?.Description ?? value.ToString();
		}
	}
}

namespace CommonUtils.ModelProviders {
	public class BaseNamedModel {
		public int Id { get; set; }
		public string Name { get; set; }
	}
}

namespace CommonUtils.Extensions {
	public static class DoubleExtensions {
		public static bool IsNaNOrZero(this double value) {
			return double.IsNaN(value) || value == 0.0;
		}
	}
}
