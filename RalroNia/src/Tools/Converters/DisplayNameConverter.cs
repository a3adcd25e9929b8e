/*
 * Produces a contact's display name through a fallback chain: first and last name joined by a
 * space, else the company, else the first phone's value, else an empty string.
 */
using System;
using System.Windows.Data;

namespace RalroNia.Tools.Converters
{
    public class DisplayNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null && value is TWS_Database.CContact)
            {
                TWS_Database.CContact cnt = (TWS_Database.CContact)value;

                // When both names are empty, the joined text is a single space, which the trimmed
                // whitespace test treats as blank. If only one name part is present, the trim on
                // return removes the leftover space.
                string disp = cnt.Firstname + " " + cnt.Lastname;

                if (string.IsNullOrWhiteSpace(disp.Trim()))
                {
                    if (string.IsNullOrWhiteSpace(cnt.Company))
                    {
                        if (cnt.Phones != null && cnt.Phones.Count > 0)
                        { disp = cnt.Phones[0].Value; }
                        else
                        {
                            disp = "";
                        }
                    }
                    else
                    {
                        disp = cnt.Company;
                    }
                }

                return disp.Trim();
            }

            // A null value or any value that is not a contact gives an empty string.
            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
