/*
 * Picks a Style from the application resources by a key from Name: null gives StateWarning, a
 * value whose string form parses as true gives StateInfo, and anything else keeps the StateOffice
 * default. Converting back throws.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;

namespace RalroNia.Tools.Converters
{
    public class BoolToStateServiceConverter : IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var name = Name.StateOffice;

            if (value != null)
            {
                bool val;
                // A failed parse leaves val false, so the StateOffice key is kept.
                bool.TryParse(value.ToString(), out val);

                if (val)
                {
                    name = Name.StateInfo;
                }
            }
            else
                name = Name.StateWarning;

            // The cast throws if the resource stored under the chosen key is not a Style.
            return (Style)Application.Current.Resources[name];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
