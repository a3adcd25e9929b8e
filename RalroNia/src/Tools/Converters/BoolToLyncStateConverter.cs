/*
 * Turns a bound value into a localized status text: null gives the unknown text, a value whose
 * string form parses as true gives the connected text, and anything else gives the not-running
 * text. Converting back throws.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Data;
using RalroNia.Languages;

namespace RalroNia.Tools.Converters
{
    public class BoolToLyncStateConverter : IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {            
            if (value != null)
            {
                bool val;
                // A failed parse leaves val false, so values such as "yes" or 1 fall to the
                // not-running text, not the unknown one.
                bool.TryParse(value.ToString(), out val);

                if (val)
                    return Language.Information_Connected;
                return Language.Information_LyncNotRunning;
            }
            return Language.Information_Unknown;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
