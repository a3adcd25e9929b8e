/*
 * Formats an integer count of seconds as text made of days, hours, minutes and seconds. Any value
 * that is not an int returns null.
 */
using System;
using System.Windows.Data;

namespace RalroNia.Tools.Converters
{
    public class DurationTimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is int)
            {
                int tmp = (int)value;

                // The count is split by repeated division. For example, 90061 gives 1 second, 1501
                // total minutes, 1 minute, 25 total hours, 1 hour and 1 day, which is written as
                // "1j.1h01h01".
                int seconds = tmp % 60;
                int minutesFull = tmp / 60;
                int minutes = minutesFull % 60;
                int hoursFull = minutesFull / 60;
                int hours = hoursFull % 24;
                int days = hoursFull / 24;

                string strDuration = string.Empty;

                if (days > 0)
                {
                    strDuration += days.ToString() + "j.";
                }

                // Hours are written when they are non-zero or when there are days, so 86400 gives
                // "1j.0h00h00". Minutes and seconds are always written as two digits, so 65 gives
                // "01h05".
                if (hours > 0 || (hours == 0 && days > 0))
                {
                    strDuration += hours.ToString() + "h";
                }

                strDuration += minutes.ToString("00");
                strDuration += "h";
                strDuration += seconds.ToString("00");

                return strDuration;
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
