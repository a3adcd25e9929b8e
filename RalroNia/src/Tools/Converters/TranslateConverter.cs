/*
 * Resolves marked resource keys. A value whose text is wrapped as "#{key}#" is looked up through
 * LangHelper.GetString, and any other value is returned as given.
 */
using System;
using System.Text;
using System.Windows.Data;

namespace RalroNia.Tools.Converters
{
   public class TranslateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string val = value.ToString();

            if(val.StartsWith("#{") && val.EndsWith("}#"))
            {
                // Replace removes every marker in the text, not only the outer pair. For example,
                // "#{Title}#" becomes the key "Title".
                val = val.Replace("#{", "");
                val = val.Replace("}#", "");

               return LangHelper.GetString(val);
            }
            else
            {
                return value;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
