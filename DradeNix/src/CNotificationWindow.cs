/*
 * Shows notifications as small borderless topmost windows stacked up from the bottom of a chosen
 * screen's working area, with one column for each screen and side. Open either creates a window
 * for a new notification Id, placed above the highest window already in its column, or swaps the
 * content of the window already shown for that Id. Both paths keep a CNotificationToaster in a
 * shared list guarded by one lock. Close fades the content out and then closes the window; the
 * window's Closing handler slides the rest of its column down, and its Closed handler drops the
 * toaster from the list. Exceptions are reported through the Error event instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using System.Threading;
using System.Windows.Controls;

using DradeNix;

namespace DradeNix
{
    /// <summary>
    /// Carries the Id of the notification that an Opened, Updated or Closed event is about; the
    /// sender of those events is its window.
    /// </summary>
    public class NotificationEventArgs : EventArgs
    {
        public string NotificationId { get; set; }
    }

    /// <summary>
    /// Carries an exception caught by CNotificationWindow; the Error event is raised with a null
    /// sender.
    /// </summary>
    public class ErrorEventArgs : EventArgs
    {
        public Exception Error { get; set; }
    }

    /// <summary>
    /// Hands the state given to MyDoubleAnimation back when the animation completes; here it is the
    /// toaster being faded out.
    /// </summary>
    internal class MyDoubleAnimationEventArgs : EventArgs
    {
        public object UserState { get; set; }
    }

    /// <summary>
    /// Ties one notification to its window and an optional auto-close timer; each instance stays in
    /// CNotificationWindow's list from Open until its window's Closed handler runs.
    /// </summary>
    internal class CNotificationToaster
    {
        private string _notificationId;
        private INotification _notification;
        private Window _window;
        /// <summary>
        /// Created on the first StartTimer call only, so ResetTimer and StopTimer do nothing for a
        /// notification opened with an OpeningTime of zero or less.
        /// </summary>
        private DispatcherTimer _openTimerDispatcher;

        public string NotificationId { get { return _notificationId; } }
        public INotification Notification { get { return _notification; } }
        public Window Window { get { return _window; } }

        public CNotificationToaster(INotification notification, Window window)
        {
            // The Id is read once here; it is the key that Open and Close use to look toasters up.
            _notificationId = notification.Id;
            _notification = notification;
            _window = window;
        }

        /// <summary>
        /// Fires once: the timer is stopped before Close runs, and Close starts the fade for this
        /// Id.
        /// </summary>
        private void _openTimerDispatcher_Tick(object sender, EventArgs e)
        {
            _openTimerDispatcher.Stop();

            CNotificationWindow.Close(_notificationId);
        }

        /// <summary>
        /// time is in whole seconds, so 5 gives an interval of 5 s. A second call reuses the same
        /// timer, so the Tick handler is not attached twice.
        /// </summary>
        public void StartTimer(int time)
        {
            if (_openTimerDispatcher == null)
            {
                _openTimerDispatcher = new DispatcherTimer();
                _openTimerDispatcher.Tick += new EventHandler(_openTimerDispatcher_Tick);
            }

            _openTimerDispatcher.Interval = new TimeSpan(0, 0, time);
            _openTimerDispatcher.Start();
        }

        /// <summary>
        /// Stopping and starting again restarts the countdown from the full interval, which keeps
        /// an updated notification open for another OpeningTime seconds.
        /// </summary>
        public void ResetTimer()
        {
            if (_openTimerDispatcher != null)
            {
                _openTimerDispatcher.Stop();
                _openTimerDispatcher.Start();
            }
        }

        public void StopTimer()
        {
            if (_openTimerDispatcher != null)
            {
                _openTimerDispatcher.Stop();
            }
        }
    }

    public static class CNotificationWindow
    {
        public static event EventHandler<NotificationEventArgs> Opened;
        public static event EventHandler<NotificationEventArgs> Updated;
        public static event EventHandler<NotificationEventArgs> Closed;
        public static event EventHandler<ErrorEventArgs> Error;

        /// <summary>
        /// doubleAnimationCompleted and the timer in Close hold this lock while calling
        /// Window.Close, whose Closing and Closed handlers take it again on the same thread; C#
        /// locks are reentrant, so this does not block.
        /// </summary>
        private static readonly object locker = new object();
        /// <summary>
        /// Toasters in the order they were opened. Open adds one only when no toaster has the same
        /// Id, so each Id appears at most once, and onClosing restacks windows in this order.
        /// </summary>
        private static List<CNotificationToaster> _openedToaster = new List<CNotificationToaster>();

        /// <summary>
        /// A null notification, or one with null Content, is ignored without raising any event.
        /// </summary>
        public static void Open(INotification notification)
        {
            try
            {
                lock (locker)
                {
                    if (notification != null &&
                        notification.Content != null)
                    {
                        // A known Id means the notification is already shown, so it is updated in
                        // place instead of opening a second window.
                        CNotificationToaster currentToaster = _openedToaster.FirstOrDefault(u => u.NotificationId == notification.Id);

                        if (currentToaster == null)
                        {
                            System.Windows.Forms.Screen useScreen = getUseScreen(notification);

                            // Position de la fenetre
                            double top = useScreen.WorkingArea.Bottom;
                            // left starts at the right edge of the working area; the window's own
                            // Left is derived from it further down.
                            double left = useScreen.WorkingArea.Right;

                            if (notification.ScreenPosition == EScreenPosition.LEFT)
                            {
                                // Example for LEFT: a working area starting at 0 and a Width of
                                // 300 give left = 310, and window.Left below becomes 310 - 300 - 5
                                // = 5, a 5 px margin like the right side's.
                                left = useScreen.WorkingArea.Left + notification.Width + 10;
                            }

                            // On gere la taille de la notification
                            double width = notification.Width;
                            double height = notification.Height;

                            // On teste si d'autres notifications sont deja ouvertes
                            CNotificationToaster[] toasters = getToasters(notification.ScreenDisplay,
                                                                          notification.ScreenPosition);

                            // With other windows in the same screen and side column, the new one
                            // stacks above the highest of them, which has the smallest Top.
                            if (toasters.Length > 0)
                            {
                                top = toasters.Min(u => u.Window.Top);
                            }

                            // Window creation
                            Window window = new Window();
                            // WPF only allows a transparent window when WindowStyle is None, which
                            // is set on the next line.
                            window.AllowsTransparency = true;
                            window.Title = "Notification " + notification.Id;
                            window.WindowStyle = System.Windows.WindowStyle.None;

                            window.Width = width;
                            window.Height = height;

                            // Example for RIGHT: a working area ending at 1920 and a width of 300
                            // give Left = 1920 - 300 - 5 = 1615.
                            window.Left = left - window.Width - 5;
                            window.Top = top;

                            window.Focusable = false;
                            window.Background = Brushes.Transparent;
                            window.ResizeMode = ResizeMode.NoResize;
                            // Together with Focusable false, showing the window does not take
                            // focus away from the active application.
                            window.ShowActivated = false;
                            window.ShowInTaskbar = false;

                            window.Closing += new System.ComponentModel.CancelEventHandler(onClosing);
                            window.Closed += new EventHandler(windowClosed);

                            if (notification.Content != null)
                            {
                                window.Content = notification.Content;
                            }

                            window.Show();

                            // Animation foireuse sans doute la faute a WPF
                            for (double t = top; t >= (top - height - 5); t = t - 25)
                            {
                                // Steps Top in 25 px moves from top toward top - height - 5 and
                                // nudges Height by one pixel per step; the lines after the loop
                                // then set the final size and place.
                                window.Top = t; // la fenetre monte dans le sens voulu

                                if (window.Height <= height)
                                {
                                    window.Height++;
                                }
                                else
                                {
                                    window.Height--;
                                }
                            }

                            window.Height = height;

                            // on la force a sa place
                            window.Top = top - height - 5;

                            // Topmost is set only after the window has reached its final position.
                            window.Topmost = true;

                            // Creation du toaster pour la fenetre
                            currentToaster = new CNotificationToaster(notification, window);

                            // OpeningTime is in seconds; zero or less leaves the window open until
                            // Close is called for its Id.
                            if (notification.OpeningTime > 0)
                            {
                                currentToaster.StartTimer(notification.OpeningTime);
                            }

                            // The toaster joins the list only after positioning, so the
                            // getToasters call above did not see it.
                            _openedToaster.Add(currentToaster);

                            // Event handlers run while the lock is still held.
                            if (Opened != null)
                            {
                                NotificationEventArgs args = new NotificationEventArgs();
                                args.NotificationId = notification.Id;

                                Opened(window, args);
                            }
                        }
                        else
                        {
                            // Only the content changes: the toaster keeps the first notification
                            // object, so its size, screen, side and OpeningTime stay as they were
                            // when the window opened.
                            currentToaster.Window.Content = notification.Content;
 
                            // Restarts the auto-close countdown; if the first Open started no
                            // timer, this does nothing.
                            currentToaster.ResetTimer();

                            if (Updated != null)
                            {
                                NotificationEventArgs args = new NotificationEventArgs();
                                args.NotificationId = notification.Id;

                                Updated(currentToaster.Window, args);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the steps above goes to the Error event rather than to the
                // caller.
                onError(ex);
            }
        }

        /// <summary>
        /// Starts a 500 ms fade of the content from opacity 1 to 0. The window itself closes when
        /// the fade completes or when the 600 ms timer below ticks, whichever comes first. An
        /// unknown Id does nothing.
        /// </summary>
        public static void Close(string notificationId)
        {
            try
            {
                lock (locker)
                {
                    CNotificationToaster toaster = _openedToaster.FirstOrDefault(u => u.NotificationId == notificationId);

                    if (toaster != null)
                    {
                        // Stops the auto-close timer so that it cannot call Close again for this
                        // toaster during the fade.
                        toaster.StopTimer();

                        MyDoubleAnimation da = new MyDoubleAnimation(1, 0, new TimeSpan(0, 0, 0, 0, 500), toaster);
                        da.Completed += new EventHandler<MyDoubleAnimationEventArgs>(doubleAnimationCompleted);
                        // The window's Content must be a UserControl for the fade to start; if the
                        // cast fails, the exception goes to onError and no close is scheduled.
                        da.Start((UserControl)toaster.Window.Content, Window.OpacityProperty);

                        // This timer closes the window after 600 ms, once the fade is over, should
                        // the fade not have closed it. It takes the lock again because it runs
                        // later on the dispatcher, outside this call.
                        DispatcherTimer timer = new DispatcherTimer();
                        timer.Interval = new TimeSpan(0, 0, 0, 0, 600);
                        timer.Tick += delegate
                        {
                            timer.Stop();

                            lock (locker)
                            {
                                // A window already closed has left the list: it is closed once.
                                if (!_openedToaster.Contains(toaster))
                                    return;
                                // WPF raises Closing and Closed on this thread during Close, so
                                // onClosing and windowClosed have already run, and the toaster has
                                // left the list, by the time Closed is raised.
                                toaster.Window.Close();

                                if (Closed != null)
                                {
                                    NotificationEventArgs args = new NotificationEventArgs();
                                    args.NotificationId = toaster.NotificationId;

                                    Closed(toaster.Window, args);
                                }
                            }
                        };
                        timer.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                onError(ex);
            }
        }

        /// <summary>
        /// Returns the toasters in the same screen and side column, optionally leaving out one Id.
        /// Open calls it without an Id, which is fine because the new notification is not in the
        /// list yet.
        /// </summary>
        private static CNotificationToaster[] getToasters(EScreenDisplay screenDisplay,
                                                          EScreenPosition screenPosition,
                                                          string notificationId = null)
        {
            IEnumerable<CNotificationToaster> eSearch = _openedToaster.Where(u => u.Notification.ScreenDisplay == screenDisplay && u.Notification.ScreenPosition == screenPosition);

            // A null, empty or whitespace Id excludes nothing.
            if (!string.IsNullOrWhiteSpace(notificationId))
            {
                eSearch = eSearch.Where(u => u.NotificationId != notificationId);
            }

            return eSearch.ToArray();
        }

        private static System.Windows.Forms.Screen getUseScreen(INotification notification)
        {
            // Dans quel ecran on l'affiche
            System.Windows.Forms.Screen[] screens = System.Windows.Forms.Screen.AllScreens;
            // The primary screen is the default.
            System.Windows.Forms.Screen screen = screens.FirstOrDefault(u => u.Primary);
            
            // ScreenDisplay's numeric value is used as a 1-based index: DISPLAY2 is 2, so with at
            // least two screens screens[1] is used, while DISPLAY3 with only two screens falls
            // back to the primary one.
            if (notification.ScreenDisplay != EScreenDisplay.PRIMARY &&
                screens.Length >= (int)notification.ScreenDisplay)
            {
                screen = screens[(int)notification.ScreenDisplay - 1];
            }

            return screen;
        }

        /// <summary>
        /// Runs as a window starts closing. The other windows in its column are moved down to
        /// restack from the bottom of the working area, in list order, each sitting directly above
        /// the one before it.
        /// </summary>
        private static void onClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                lock (locker)
                {
                    Window window = (Window)sender;

                    CNotificationToaster currentToaster = _openedToaster.FirstOrDefault(u => u.Window == window);
                    System.Windows.Forms.Screen useScreen = getUseScreen(currentToaster.Notification);

                    // top is the bottom of the column; after each window is placed, it moves up to
                    // that window's Top.
                    double top = useScreen.WorkingArea.Bottom;

                    // On reajuste la Top position pour les fenetres encore ouvertes
                    foreach (CNotificationToaster t in _openedToaster.Where(u => u.Notification.ScreenDisplay == currentToaster.Notification.ScreenDisplay && u.Notification.ScreenPosition == currentToaster.Notification.ScreenPosition && u.NotificationId != currentToaster.NotificationId))
                    {
                        // Slides the window down in 10 px steps with a 2 ms pause each, blocking
                        // the UI thread while it runs; a window already at or below its target is
                        // not moved by the loop.
                        for (double tt = t.Window.Top; tt < (top - t.Window.Height - 5); tt = tt + 10)
                        {
                            t.Window.Top = tt;
                            Thread.Sleep(2);
                        }

                        // Example: a working area bottom of 1040 and a height of 100 give Top 935;
                        // a next window of height 80 then goes to 935 - 80 - 5 = 850.
                        t.Window.Top = top - t.Window.Height - 5;

                        top = t.Window.Top;
                    }
                }
            }
            catch (Exception ex)
            {
                onError(ex);
            }
        }

        /// <summary>
        /// Removes the closed window's toaster from the list, which lets the Contains checks in
        /// Close and doubleAnimationCompleted skip a window that is already closed.
        /// </summary>
        private static void windowClosed(object sender, EventArgs e)
        {
            try
            {
                lock (locker)
                {
                    Window window = (Window)sender;

                    CNotificationToaster currentToaster = _openedToaster.FirstOrDefault(u => u.Window == window);

                    _openedToaster.Remove(currentToaster);
                }
            }
            catch (Exception ex)
            {
                onError(ex);
            }
        }

        /// <summary>
        /// Runs when the fade finishes; the Contains check skips a toaster whose window was already
        /// closed by the 600 ms timer in Close.
        /// </summary>
        private static void doubleAnimationCompleted(object sender, MyDoubleAnimationEventArgs e)
        {
            lock (locker)
            {
                CNotificationToaster toaster = (CNotificationToaster)e.UserState;
                if (!_openedToaster.Contains(toaster))
                    return;
                toaster.Window.Close();

                if (Closed != null)
                {
                    NotificationEventArgs args = new NotificationEventArgs();
                    args.NotificationId = toaster.NotificationId;

                    Closed(toaster.Window, args);
                }
            }
        }

        /// <summary>
        /// With no Error subscriber, the exception is dropped.
        /// </summary>
        private static void onError(Exception ex)
        {
            ErrorEventArgs args = new ErrorEventArgs();
            args.Error = ex;

            if (Error != null)
            {
                Error(null, args);
            }
        }
    }
}
