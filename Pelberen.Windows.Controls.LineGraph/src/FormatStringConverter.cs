/*
 * Formats a bound value as text. Null gives an empty string, and a missing parameter or a value
 * that is not IFormattable falls back to ToString(); otherwise the parameter is used as the format
 * string.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace Pelberen.Windows.Controls.LineGraph
{
	[ValueConversion(typeof(object), typeof(string))]
	public class FormatStringConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null)
				return string.Empty;

			if (parameter == null || !(value is IFormattable))
				return value.ToString();

			// A parameter that is not a string becomes a null format, which gives the value's
			// default formatting.
			string format = parameter as string;

			// The binding's culture argument is not passed on; a null provider means the current
			// culture.
			return ((IFormattable)value).ToString(format, null);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
