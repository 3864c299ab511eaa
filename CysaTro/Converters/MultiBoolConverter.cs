/*
 * Combines several WPF multi-binding values into one boolean that is true when every boolean among
 * them is true; converting back is not supported.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace CysaTro.Converters {
	public class MultiBoolConverter : IMultiValueConverter {
		/// <summary>
		/// Values that are not bool are skipped, so an empty array or one holding no booleans
		/// yields true; for example, true, "x", false yields false.
		/// </summary>
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) => values.OfType<bool>().All(b => b);
		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) => throw new NotSupportedException();
	}
}
