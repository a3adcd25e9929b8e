/*
 * Maps a connection state to its localised conversation label from the Language resources. The
 * mapping works one way only, since ConvertBack throws.
 */
using System;
using System.Windows.Data;
using TWS_Constants;
using RalroNia.Languages;

namespace RalroNia.Tools.Converters
{
    public class LocaliseCurrentStateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Because the result starts as an empty string, any state other than established,
            // delivered or held, and any value that is not an EConnectionState, is shown as empty
            // text.
            string ret = string.Empty;

            if (value is EConnectionState)
            {
                EConnectionState state = (EConnectionState)value;

                switch (state)
                {
                    case EConnectionState.established:
                        ret = Language.Conversation_Established;
                        break;
                    case EConnectionState.delivered:
                        ret = Language.Conversation_Delivered;
                        break;
                    case EConnectionState.held:
                        ret = Language.Conversation_Held;
                        break;
                    default:
                        break;
                }
            }

            return ret;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
