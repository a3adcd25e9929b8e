using System.Windows;
using System.Windows.Controls;
using H.NotifyIcon;
using RalroNia.Languages;
using RalroNia.TWS;
using RalroNia.Tools;

namespace RalroNia
{
    /// <summary>
    /// The tray icon: its menu opens the settings window or quits the program.
    /// </summary>
    public class NotifyIconViewModel
    {
        private static TaskbarIcon _notifyIcon;

        public static void StartSmartIcon()
        {
            if (_notifyIcon != null)
                return;

            var parameters = new MenuItem();
            parameters.Click += (sender, e) => TWSSettingsControl.Open();
            var quit = new MenuItem();
            quit.Click += (sender, e) =>
            {
                RemoveNotifyIcon();
                Application.Current.Shutdown();
            };
            var menu = new ContextMenu();
            menu.Items.Add(parameters);
            menu.Items.Add(quit);
            // The texts are read when the menu opens, so they follow a change of language.
            menu.Opened += (sender, e) =>
            {
                parameters.Header = Language.NotifyIcon_Parameters;
                quit.Header = Language.NotifyIcon_Quit;
            };

            _notifyIcon = new TaskbarIcon
            {
                ToolTipText = Language.Application_Name,
                Icon = System.Drawing.SystemIcons.Application,
                ContextMenu = menu
            };
            // The tooltip follows a change of language.
            LangHelper.OnChangedLanguage += (sender, e) =>
            {
                if (_notifyIcon != null)
                    _notifyIcon.ToolTipText = Language.Application_Name;
            };
            // false: no Efficiency Mode, which would run the add-on at idle priority.
            _notifyIcon.ForceCreate(false);
        }

        public static void RemoveNotifyIcon()
        {
            if (_notifyIcon != null)
            {
                _notifyIcon.Dispose();
                _notifyIcon = null;
            }
        }
    }
}
