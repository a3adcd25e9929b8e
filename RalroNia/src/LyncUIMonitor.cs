using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Threading;
using DaldaTor;
using RalroNia.Tools;

namespace RalroNia
{
    /// <summary>
    /// Watches the chat client's main window through UI Automation: raises enter when the pointer comes onto a contact
    /// entry, leave when it goes off it, and click when an entry is clicked (selected). Entry is the entry, whose
    /// bounds place the card; NameElement is the element that carries the contact's name.
    /// </summary>
    public class LyncUIMonitor : INativeWindowMonitor, IDisposable
    {
        private static readonly object _locker = new object();
        private static LyncUIMonitor _instance;

        private DispatcherTimer _timer;
        private AutomationItemHelper _window;
        private int _processId;
        private AutomationElement _currentEntry;
        private LyncMouseEventArgs _currentArgs;
        private AutomationElement _selectedEntry;

        public event EventHandler<LyncMouseEventArgs> OnLyncMouseEnter;
        public event EventHandler<LyncMouseEventArgs> OnLyncMouseLeave;
        public event EventHandler<LyncMouseEventArgs> OnLyncMouseClick;

        public static LyncUIMonitor Instance
        {
            get
            {
                lock (_locker)
                {
                    if (_instance == null)
                        _instance = new LyncUIMonitor();
                    return _instance;
                }
            }
        }

        public bool IsAnyContactSelected
        {
            get { return _selectedEntry != null; }
        }

        /// <summary>
        /// Runs on the UI thread: the pointer is followed by a timer of that thread.
        /// </summary>
        public void StartMonitoring()
        {
            Cleanup();
            if (!attachToClient())
                CLogger.Warn("No window of the chat client to watch yet");
            _timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(200) };
            _timer.Tick += onTick;
            _timer.Start();
        }

        /// <summary>
        /// Watches the client's main window once it has one: it has none while the client sits in the notification area.
        /// </summary>
        private bool attachToClient()
        {
            if (_window != null)
                return true;
            Process client = Process.GetProcessesByName("lync").FirstOrDefault(p => p.MainWindowHandle != IntPtr.Zero);
            if (client == null)
                return false;
            _processId = client.Id;
            _window = new AutomationItemHelper(AutomationElement.FromHandle(client.MainWindowHandle));
            _window.AddEventHandler(SelectionItemPattern.ElementSelectedEvent, TreeScope.Descendants, onElementSelected);
            return true;
        }

        public void StopMonitoring()
        {
            if (_timer != null)
                _timer.Stop();
        }

        public void Cleanup()
        {
            StopMonitoring();
            _timer = null;
            if (_window != null)
                _window.Dispose();
            _window = null;
            _currentEntry = null;
            _selectedEntry = null;
        }

        public void Dispose()
        {
            Cleanup();
        }

        private void onTick(object sender, EventArgs e)
        {
            AutomationElement entry = null;
            try
            {
                if (!attachToClient())
                    return;
                var cursor = System.Windows.Forms.Cursor.Position;
                entry = contactEntry(AutomationElement.FromPoint(new Point(cursor.X, cursor.Y)));
            }
            catch (Exception ex)
            {
                CLogger.Error(ex);
            }
            if (Equals(entry, _currentEntry))
                return;
            // Leave gets the arguments built at enter: the entry may be gone from the client's list by now.
            if (_currentEntry != null)
                OnLyncMouseLeave?.Invoke(this, _currentArgs);
            _currentEntry = entry;
            if (entry != null)
            {
                _currentArgs = eventArgs(entry);
                OnLyncMouseEnter?.Invoke(this, _currentArgs);
            }
        }

        /// <summary>
        /// Comes on a UI Automation thread; the click is raised on the UI thread.
        /// </summary>
        private void onElementSelected(object sender, AutomationEventArgs e)
        {
            try
            {
                AutomationElement entry = contactEntry(sender as AutomationElement);
                _selectedEntry = entry;
                if (entry != null)
                {
                    LyncMouseEventArgs args = eventArgs(entry);
                    Application.Current.ExecOnUiThread(() => OnLyncMouseClick?.Invoke(this, args));
                }
            }
            catch (Exception ex)
            {
                CLogger.Error(ex);
            }
        }

        /// <summary>
        /// The contact entry (a list item of the chat client's window) that holds the element, or null.
        /// </summary>
        private AutomationElement contactEntry(AutomationElement element)
        {
            while (element != null && element.Current.ProcessId == _processId)
            {
                if (element.Current.ControlType == ControlType.ListItem)
                    return element;
                element = TreeWalker.ControlViewWalker.GetParent(element);
            }
            return null;
        }

        private static LyncMouseEventArgs eventArgs(AutomationElement entry)
        {
            AutomationElement name = entry.FindFirst(TreeScope.Descendants,
                new AndCondition(new PropertyCondition(AutomationElement.ControlTypeProperty, ControlType.Text),
                    new NotCondition(new PropertyCondition(AutomationElement.NameProperty, string.Empty))));
            return new LyncMouseEventArgs { Entry = entry, NameElement = name ?? entry };
        }
    }
}
