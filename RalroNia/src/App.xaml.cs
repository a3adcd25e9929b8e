/*
 * Starts the WPF application. It waits three seconds when any command-line argument contains
 * "Windows" and refuses to run when another process has the same name. It then loads the theme
 * manager with Office2013, shows the tray icon and starts the AddOnEngine. On exit it removes the
 * icon, resets the controller and stops the engine.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows;
using RalroNia.Tools;
using RalroNia.TWS;
using CGen = TWS_Constants;
using Process = System.Diagnostics.Process;
using Thread = System.Threading.Thread;

namespace RalroNia
{
    /// <summary>
    /// Logique d'interaction pour App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Stays null when startup returns early or fails before the engine is created, which is
        /// why OnExit checks it.
        /// </summary>
        AddOnEngine addonEngine;
        protected override void OnStartup(StartupEventArgs e)
        {
            try
            {
                var isStartup = Environment.GetCommandLineArgs().Any(u => u.Contains("Windows"));
                if (isStartup)
                {
                    Thread.Sleep(3000);
                }

                // The list includes the current process, so a length above one means another copy
                // is already running.
                var processesmemexec = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
                if (processesmemexec.Length > 1)
                {
                    MessageBox.Show("Application already exist", "", MessageBoxButton.OK, MessageBoxImage.Exclamation,
                        MessageBoxResult.OK);

                    Current.Shutdown();
                    return;
                }

                DaldaTor.CLogger.Info();

                // base.OnStartup runs only after the single-instance check, so a duplicate shuts
                // down without raising the Startup event.
                base.OnStartup(e);

                // init theme manager
                RalroNia.Theme.ThemeManager.Load();

                DaldaTor.CLogger.Info("Use theme office 2013 pour les versions de lync 5.0");
                Theme.ThemeManager.ChangeTheme("Office2013");
                DaldaTor.CLogger.Info("Grant right to wpfAnimation.exe");
                // start smart icon
                NotifyIconViewModel.StartSmartIcon();

                // start Addon Engine
                addonEngine = new AddOnEngine();
                addonEngine.Start();
            }
            catch (Exception ex)
            {
                DaldaTor.CLogger.Error(ex);
                // Logged and rethrown, so a startup failure still ends startup instead of being
                // swallowed.
                throw ex;
            }
        }

        protected override void OnExit(ExitEventArgs e)
        {
            DaldaTor.CLogger.Info();

            NotifyIconViewModel.RemoveNotifyIcon();

            // remove CTI callbacks
            CTwsController.Instance.Reset();

            // close Addon engine
            if (addonEngine != null)
            {
                // The engine is stopped after the controller reset, and Stop then detaches its own
                // controller and Lync handlers.
                addonEngine.Stop();
            }

            base.OnExit(e);
        }
    }
}
