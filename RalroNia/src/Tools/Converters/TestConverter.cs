/*
 * A converter whose Convert returns null for every input and whose ConvertBack returns the value
 * it receives unchanged.
 */
using System;
using System.Windows.Data;

namespace RalroNia.Tools.Converters
{
    class TestConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
