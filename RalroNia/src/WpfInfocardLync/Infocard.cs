/*
 * Shows one shared borderless hover card beside a target rectangle and hides it after the pointer
 * leaves. Open cancels any pending close, bumps an open counter, builds the window once and
 * positions it on the screen. Leaving the card starts a 200 ms timer whose tick hands the close to
 * a worker task. Under the same lock as Open, that task clears the selected contact and hides the
 * window, but only while the pointer is still outside and no open has happened since it read the
 * counter.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Automation;
using System.Windows.Input;
using Lync = Microsoft.Lync.Model;
using RalroNia;
using RalroNia.Tools;
using DaldaTor;

namespace WpfInfocardLync
{
    public static class Infocard
    {
        private static object _locker = new object();
        private static Window _window;
        private static System.Windows.Forms.Timer _timerToClose = new System.Windows.Forms.Timer() { Interval = 200 };
        /// <summary>
        /// Set by the card's own enter and leave events; a pending close does nothing while it is
        /// true, so re-entering the card within the delay keeps it shown.
        /// </summary>
        private static bool _mouseIsInElement = false;
        /// <summary>
        /// Counts the opens, so a close decided before the latest open leaves the card alone.
        /// </summary>
        private static int _opened;
        static Infocard()
        {
            _timerToClose = new System.Windows.Forms.Timer() { Interval = 200 };
            _timerToClose.Tick += _timer_Tick;
            createWindow();
        }
        /// <summary>
        /// uses topleft and topright to place the window at the correct position
        /// </summary>
        public static void Open(double leftX, double leftY, double rightX, double rightY, double width, double height)
        {
            Open(new Point() { X = leftX, Y = leftY }, new Point() { X = rightX, Y = rightY }, width, height);
        }
        /// <summary>
        /// uses topleft and topright to place the window at the correct position
        /// </summary>
        public static void Open(Point leftTop, Point rightTop, double width, double height)
        {
            lock (_locker)
            {
                try
                {
                    // Stopping the timer cancels a close scheduled by an earlier mouse leave, and
                    // the counter bump cancels one that has already passed the timer.
                    _timerToClose.Stop();
                    _opened++;
                    createWindow();
                    var screen = System.Windows.Forms.Screen.GetBounds(new System.Drawing.Point() { X = (int)leftTop.X, Y = (int)leftTop.Y });
                    var workingArea = System.Windows.Forms.Screen.GetWorkingArea(new System.Drawing.Point() { X = (int)leftTop.X, Y = (int)leftTop.Y });
                    // The horizontal extent comes from the full screen and the vertical extent
                    // from the working area, so the card avoids a taskbar at the top or bottom.
                    // The screen is picked by leftTop.
                    var resultScreen = new System.Drawing.Rectangle(screen.X, workingArea.Y, screen.Width, workingArea.Height);
                    // Flips to the left of the target when the card would reach the right edge.
                    // Example: right edge 1920, rightTop.X 1800 and width 300 give 2100, so Left
                    // becomes leftTop.X minus 300, taking 1500 to 1200.
                    if (rightTop.X + width >= resultScreen.Right)
                    {
                        _window.Left = leftTop.X - width;
                    }else{
                        _window.Left = rightTop.X;
                    }
                    // When the card would reach the bottom, it is pinned so its lower edge sits on
                    // the working area's bottom; otherwise its top aligns with rightTop.Y.
                    if (leftTop.Y + height >= resultScreen.Bottom){
                        _window.Top = resultScreen.Bottom - height;
                    } else {
                        _window.Top = rightTop.Y;
                    }
                    _window.Width = width;
                    _window.Height = height;
                    
                    // Shown once; later opens only move and resize the card that is already
                    // visible.
                    if (!_window.IsVisible)
                    {
                        _window.Show();
                    }
                }
                catch (Exception ex)
                {
                    CLogger.Error(ex);
                }
            }
        }

        private static void createWindow()
        {
            // The window is built once and then reused, so its mouse handlers and the content's
            // DataContext are attached a single time.
            if (_window == null)
            {
                _window = new Window();
                _window.WindowStyle = WindowStyle.None;
                _window.ResizeMode = ResizeMode.NoResize;
                _window.Topmost = true;
                _window.AllowsTransparency = true;
                _window.Background = Brushes.Transparent;
                _window.ShowInTaskbar = false;
                _window.MouseEnter += element_MouseEnter;
                _window.MouseLeave += element_MouseLeave;
                var element = new InfocardControl();
                element.DataContext = RalroNia.SELDAREX.CLyncContactsManager.Instance;
                _window.Content = element;
            }
        }

        private static void element_MouseLeave(object sender, MouseEventArgs e)
        {
            _mouseIsInElement = false;
            // Every leave schedules a close; whether the card actually hides is decided later in
            // onClose.
            Close();
        }

        private static void element_MouseEnter(object sender, MouseEventArgs e)
        {
            _mouseIsInElement = true;
        }

        internal static void Close()
        {
            _timerToClose.Start();
        }
        static void _timer_Tick(object sender, EventArgs e)
        {
            // Stopped first so each scheduled close produces one tick.
            _timerToClose.Stop();
            close();
        }
        static void close()
        {
            // The close runs on a worker thread because onClose sleeps, so the UI thread does not
            // sleep itself; an open meanwhile waits for the lock.
            System.Threading.Tasks.Task.Factory.StartNew(() => onClose());
        }
        static void onClose()
        {
            lock (_locker)
            {
                try
                {
                    if (_window != null)
                    {
                        if (!_mouseIsInElement)
                        {
                            // Both steps run on the UI thread after any open that waited for this
                            // lock, and are skipped once the card has been opened again.
                            int opened = _opened;
                            Application.Current.ExecOnUiThread(() => { if (opened == _opened) RalroNia.SELDAREX.CLyncContactsManager.Instance.ClearSelectedContact(); });
                            System.Threading.Thread.Sleep(100);
                            Application.Current.ExecOnUiThread(() => { if (opened == _opened) _window.Hide(); });
                        }
                    }
                }
                catch (Exception ex) { CLogger.Error(ex); }
            }
        }
    }
}
