using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using RalroNia.Tools;
using Microsoft.Win32;
using RalroNia.Languages;

namespace RalroNia.TWS
{
    /// <summary>
    /// Logique d'interaction pour TWSSettingsControl.xaml
    /// </summary>
    public partial class TWSSettingsControl : Window
    {
        private static TWSSettingsControl _instance;
        /// <summary>
        /// Page index applied when the menu finishes loading; -1 clears the menu's first
        /// selection, which the selection handler turns back into page 0.
        /// </summary>
        private static int _openPage = -1;
        private RegistryKey rkApp;

        // Open the form
        //
        public static void Open(int page = -1)
        {
            // The page is stored before the instance check, but an already open window is only
            // activated, so its page is not changed by a second call.
            _openPage = page;
            if (_instance == null)
            {
                _instance = new TWSSettingsControl();
                _instance.Width = 550;  
                _instance.Height = 400;

                // Unhooked and cleared in the handler so the next Open builds a fresh window
                // instead of reusing a closed one.
                _instance.Closed += _instance_Closed;
                _instance.Show();
            }
            else
            {
                _instance.Activate();
            }
        }

        // Return to null Instance if closed
        //
        private static void _instance_Closed(object sender, EventArgs e)
        {
            _instance.Closed -= _instance_Closed;
            _instance.rkApp?.Dispose();
            _instance = null;
        }

        // Constructor
        //
        public TWSSettingsControl()
        {
            this.InitializeComponent();
            checkAutoStart();

            // The stored password is shown before the change event is followed, so that showing it is no change.
            passwordBox.Password = CTwsController.Instance.Settings.Password ?? string.Empty;
            passwordBox.PasswordChanged += passwordBox_PasswordChanged;

            // Selection is applied on Loaded rather than here so the index is set once the list
            // items exist.
            this.MenuList.Loaded += MenuList_Loaded; 
            this.MenuList.SelectionChanged += MenuList_SelectionChanged;

            // With no settings file yet, autostart is turned on by default; this relies on rkApp
            // already being opened by checkAutoStart above.
            if (!CSettings.FileExists())
            {
                // Enable by default TWS on autostart
                //
                setAutoStart();
            }
        }



        void MenuList_Loaded(object sender, RoutedEventArgs e)
        {
            // Setting the index raises SelectionChanged, which picks the visible groups.
            MenuList.SelectedIndex = _openPage;
        }

        // Handle SelectionChanged
        //
        void MenuList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Every group is hidden first so each page shows only its own groups.
            informations.Visibility = Visibility.Collapsed;
            connectionStatut.Visibility = Visibility.Collapsed;
            connection.Visibility = Visibility.Collapsed;
            paramters.Visibility = Visibility.Collapsed;
            lyncStatut.Visibility = Visibility.Collapsed;
            actions.Visibility = Visibility.Collapsed;
            about.Visibility = Visibility.Collapsed;
            switch (MenuList.SelectedIndex)
            {
                case (0):
                    informations.Visibility = Visibility.Visible;
                    connectionStatut.Visibility = Visibility.Visible;
                    lyncStatut.Visibility = Visibility.Visible;
                    break;
                case (1):
                    connection.Visibility = Visibility.Visible;
                    break;
                case (2):
                    paramters.Visibility = Visibility.Visible;
                    actions.Visibility = Visibility.Visible;
                    break;
                case (3):
                    about.Visibility = Visibility.Visible;
                    break;
                default:
                    // Any index outside 0..3, including -1, falls back to the first page; this
                    // re-enters the handler once with index 0.
                    MenuList.SelectedIndex = 0;
                    break;
            }
        }


        #region ICONS ACTIONS

        /// <summary>
        ///    Event : First loaded
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            // Remove Icon from the menu
            RalroNia.Theme.Tools.IconHelper.RemoveIcon(this);

            base.OnSourceInitialized(e);
        }

        /// <summary>
        ///     Event : Action click
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {

            // Only the button carrying the "Save" parameter saves; the other button reloads
            // settings from file, dropping unsaved edits.
            if ((sender as Button).CommandParameter != null && (sender as Button).CommandParameter.ToString() == "Save")
            {
                if (CTwsController.Instance.Settings.MustSave)
                {
                    CTwsController.Instance.Settings.Save();
                    if (CTwsController.Instance.Settings.MustRestart)
                    {
                        // Loading is flagged before Reset and cleared only after Init finishes, so
                        // the window stays open while the link restarts.
                        CTwsController.Instance.IsLoading = true;
                        CTwsController.Instance.Reset();

                        // Init runs off the UI thread; its result is applied back on the UI thread
                        // because Close and IsLoading touch the window.
                        Task.Factory.StartNew(() =>
                            {
                                bool isInit = CTwsController.Instance.Init();

                                CApplicationExtensions.ExecOnUiThread(Application.Current, () =>
                                    {
                                        CTwsController.Instance.IsLoading = false;

                                        // If Init fails the window stays open so the settings can
                                        // be corrected.
                                        if (isInit)
                                        {
                                            Close();
                                        }
                                    });
                            });
                    }
                    else
                    {
                        Close();
                    }
                }
                else
                {
                    Close();
                }
            }
            else
            {
                CTwsController.Instance.Settings = CSettings.Load();
                Close();
            }
        }

        // The PasswordBox has no bindable password: its changes are passed to the settings
        //
        private void passwordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            CTwsController.Instance.Settings.Password = passwordBox.Password;
        }

        // Check if AutoStart is checked
        //
        private void checkAutoStart()
        {
            // Opened writable so the same key serves both reading and setting or deleting the Run
            // value. A key opened before is closed first.
            rkApp?.Dispose();
            rkApp = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);

            if (rkApp.GetValue("TWS_Lync2013") == null)
            {
                // The value doesn't exist, the application is not set to run at startup
                CheckBoxAutoStart.IsChecked = false;
            }
            else
            {
                // The value exists, the application is set to run at startup
                CheckBoxAutoStart.IsChecked = true;
            }
        }

        // Handle Checkbox Checked
        //
        private void CheckBoxAutoStart_Checked(object sender, RoutedEventArgs e)
        {
            setAutoStart();
        }


        // Set autoStart registry 
        //
        private void setAutoStart()
        {

            string[] args = System.Environment.GetCommandLineArgs();
            string args_text = string.Join(" ", args.Select(Alerter.quoteArgument));

            // The value is the joined command line of this process, each part quoted where it
            // needs it, so the next logon starts it with the same executable and arguments.
            rkApp.SetValue("TWS_Lync2013", args_text);
            // Check Value
            checkAutoStart();
        }


        // Handle Unchecked
        //
        private void CheckBoxAutoStart_Unchecked(object sender, RoutedEventArgs e)
        {
            // false means no exception when the value is already absent.
            rkApp.DeleteValue("TWS_Lync2013", false);
        }

        // Close Handler
        //
        private void Close_Click(object sender, RoutedEventArgs e)
        {
            if (CTwsController.Instance.Settings.MustSave)
            {
                MessageBoxResult answer = System.Windows.MessageBox.Show(RalroNia.Languages.Language.Message_SaveChange, "", MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Yes);

                // Cancel keeps the application running; Yes saves then quits, No quits without
                // saving.
                if (answer != MessageBoxResult.Cancel)
                {

                    if (answer == MessageBoxResult.Yes)
                    {
                        CTwsController.Instance.Settings.Save();

                    }

                    shutdown();
                }
            }
            else
            {
                MessageBoxResult answer = System.Windows.MessageBox.Show(RalroNia.Languages.Language.Message_Quit, "", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes);

                if (answer == MessageBoxResult.Yes)
                {
                    shutdown();
                }
            }
        }

        // End the application
        //
        private void shutdown()
        {

            // The tray icon is removed before shutdown so it does not linger in the notification
            // area.
            NotifyIconViewModel.RemoveNotifyIcon();
            Application.Current.Shutdown();
        }
        #endregion
    }
}
