/*
 * Converts a phone-type label into a WPF Style from the application's resources, so a binding can
 * show the matching picture. The label is normalized, matched against known type words, and the
 * chosen style key is looked up; conversion back is not supported.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Data;
using RalroNia.Tools.Enums;

namespace RalroNia.Tools.Converters
{
    public class PhoneNumberToPicture : IValueConverter
    {
        #region Fields

        private static Dictionary<PhonesType, string> _styleNameLookup = new Dictionary<PhonesType, string>(){
            { PhonesType.HOME, "styleTelHome"},
            { PhonesType.MOBILE, "styleTelMobile"},
            { PhonesType.WORK, "styleTelWork"},
            { PhonesType.OTHER, "styleTelOther"}
        };
        #endregion

        #region Methods
        // Returns the style used to display the phone type picture
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string tel = null;
            if (value != null)
            {
                // Removes every run of characters other than ASCII letters, digits and plus, then
                // lowercases, so "Voice Mail" becomes "voicemail"; "Mobile-1" becomes "mobile1"
                // and matches no case.
                tel = Regex.Replace(value.ToString(), @"[^0-9a-zA-Z\+]+", "").ToLower();
            }

            string styleName = string.Empty;
            // A null value leaves tel null, which matches no case and falls to the default, as
            // does any unknown label, giving "styleTelWork".
            switch (tel)
            {
                case "mobile":
                    styleName = "styleTelMobile";
                    break;
                case "home":
                    styleName = "styleTelHome";
                    break;
                case "other":
                case "phone":
                    styleName = "styleTelOther";
                    break;
                case "fax":
                    styleName = "styleTelFax";
                    break;
                case "voicemail":
                    styleName = "styleTelVoiceMail";
                    break;
                case "tel":
                    styleName = "styleTelPhone";
                    break;
                case "work":
                default:
                    styleName = "styleTelWork";
                    break;
            }

            // The cast throws InvalidCastException if the resource under that key is not a Style.
            return (Style)Application.Current.Resources[styleName];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Because this always throws, the converter works only in one-way bindings.
            throw new NotSupportedException();
        }
        #endregion
    }
}
