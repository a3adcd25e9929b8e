/*
 * Builds a mailto link from a bound value by putting "mailto:" in front of its text, so a value
 * with text X becomes "mailto:X". Converting back is not supported.
 */
using System;
using System.Windows.Data;

namespace RalroNia.Tools.Converters
{
   internal class mailtoConverter : IValueConverter
   {
       public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
       {
           return string.Format("mailto:{0}", value.ToString());
       }

       public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
       {
           throw new NotImplementedException();
       }
   }
}
