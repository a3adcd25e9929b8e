/*
 * Declares what the notification windows read from a notification: Id keys the open windows, Width
 * and Height size them, Content is shown, OpeningTime is an auto-close delay in seconds, and
 * ScreenDisplay with ScreenPosition picks the column.
 */
using System.Windows;
using System.Windows.Controls;

namespace DradeNix
{
    public enum ENotificationType
    {
        MAIL,
        CALLLOG,
        SMS,
        NOTE,
        ALERTER,
        CONFERENCE,
        REQUESTCONTROL,
        CONNECTION,
        DISCONNECTION,
        CHAT
    }

    public enum EScreenDisplay
    {
        /// <summary>
        /// PRIMARY is 0, so each DISPLAYn has the value n and is read as the n-th screen.
        /// </summary>
        PRIMARY,
        DISPLAY1,
        DISPLAY2,
        DISPLAY3,
        DISPLAY4,
        DISPLAY5,
        DISPLAY6,
        DISPLAY7,
        DISPLAY8,
        DISPLAY9
    }

    public enum EScreenPosition
    {
        LEFT,
        RIGHT
    }

    public interface INotification
    {
        string Id { get; }
        double Width { get; }
        double Height { get; }

        FrameworkElement Content { get; }
        ENotificationType NotificationType { get; }
        int OpeningTime { get; }

        EScreenDisplay ScreenDisplay { get; }
        EScreenPosition ScreenPosition { get; }
    }
}
