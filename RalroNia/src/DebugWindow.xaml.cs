/*
 * Code-behind for a debug window, plus a small view model whose CountAlerter setter raises a
 * change notification. The window's buttons force a garbage collection or switch the application
 * theme by name.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation;
using DaldaTor;
using RalroNia.SELDAREX;
using RalroNia.Theme.Components;
using RalroNia.Tools;
using RalroNia.Theme;
using RalroNia.TWS;

namespace RalroNia
{
    public class DebugModel : ViewModelBase
    {
        private int _countAlerter;
        public int CountAlerter { get { return _countAlerter; } set { _countAlerter = value; RaisePropertyChanged("CountAlerter"); } }
    }
    public partial class DebugWindow : LyncWindow
    {
        public DebugWindow()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            GC.Collect();//http://msdn.microsoft.com/en-us/library/xe0c2357.aspx
        }

        private void buttonLync_Click(object sender, RoutedEventArgs e)
        {
            // The theme is switched first and the version object then refreshes from it; the other
            // theme button follows the same order with a different name.
            ThemeManager.ChangeTheme("Lync 2013");
            CTwsController.Instance.Version.UpdateTheme();
        }

        private void buttonSkype_Click(object sender, RoutedEventArgs e)
        {
            ThemeManager.ChangeTheme("Skype for Business");
            CTwsController.Instance.Version.UpdateTheme();
        }
    }
}
