/*
 * Converts a percentage into that share of a TimeSpan passed as the converter parameter. With a
 * parameter of 200 seconds and a value of 25, the result is 50 seconds; converting back is
 * unsupported.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace Pelberen.Windows.Controls.LineGraph
{
	[ValueConversion(typeof(double), typeof(TimeSpan))]
	public class DoubleToTimeSpanConverter : IValueConverter
	{
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                throw new ArgumentNullException("value");

            // The parameter must be a boxed TimeSpan, or this cast throws.
            TimeSpan totalSpanLength = (TimeSpan)parameter;
            double percent = totalSpanLength.TotalSeconds / 100.0;

            return TimeSpan.FromSeconds(percent * (double)value);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
