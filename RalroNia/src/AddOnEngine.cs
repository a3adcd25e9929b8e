/*
 * Bridges a telephony controller and the Lync client. Start subscribes to the controller's call,
 * trace and error events, and opens the settings control if the controller fails to initialize. It
 * then launches a background thread that retries Lync engine initialization every ten seconds and
 * picks a UI theme from the running client's window title. When the client reports SignedIn, UI
 * monitoring starts on the UI thread and mouse handlers are attached, so hovering or clicking a
 * contact opens an infocard; leaving SignedIn detaches them and disposes the monitor. Call events
 * are reduced to one busy flag whose transitions publish in-call or idle presence, and Stop undoes
 * the subscriptions.
 */
using Telvirex.TWS.GenericClass;
using System;
using System.Linq;
using System.Threading;
using System.Windows;
using RalroNia.SELDAREX;
using RalroNia.Theme;
using RalroNia.Tools;
using RalroNia.TWS;
using Application = System.Windows.Application;
using Button = System.Windows.Controls.Button;
using Thread = System.Threading.Thread;

namespace RalroNia
{
    public class AddOnEngine
    {
        #region private members

        /// <summary>
        /// Serializes lyncClientStateChanged so two state notifications cannot both start or both
        /// tear down UI monitoring at the same time.
        /// </summary>
        static readonly object _lockerClientStateChanged;

        static readonly object _lockerInit;

        #endregion

        #region public members

        public String ServerName;
        public String UserName;
        public String UserPwd;

        /// <summary>
        /// Last client state accepted by lyncClientStateChanged, shared by all instances; it starts
        /// as Initializing, so a first SignedIn notification always counts as a change.
        /// </summary>
        public static Microsoft.Lync.Model.ClientState LyncClientState;

        /// <summary>
        /// Written by lyncClientAvailabilityChanged; starts as None until the first availability
        /// notification.
        /// </summary>
        public static Microsoft.Lync.Model.ContactAvailability
            LyncAvailability;

        #endregion

        #region private members
        /// <summary>
        /// Busy result of the previous call event, kept so presence is published only when the busy
        /// state flips rather than on every event.
        /// </summary>
        private bool currentCallisBusy;
        /// <summary>
        /// One-shot 500 ms delay between hovering a contact and refreshing the selected contact;
        /// the tick stops it and each mouse enter restarts it.
        /// </summary>
        static System.Windows.Forms.Timer _timerToUpdateContact;
        /// <summary>
        /// Lets lyncClientStateChanged wait until StartMonitoring has finished on the UI thread
        /// before it subscribes to the monitor's mouse events.
        /// </summary>
        AutoResetEvent resetEvent;
        /// <summary>
        /// Thread running initLyncEngine, which loops for as long as the thread lives.
        /// </summary>
        Thread _pollingToCheckLyncRunning;
        /// <summary>
        /// Element saved on mouse enter and read by the timer tick half a second later, so the
        /// refresh uses the element that was hovered.
        /// </summary>
        static System.Windows.Automation.AutomationElement _myCurrentElement;
        #endregion

        #region ctor & dtor

        /// <summary>
        /// Runs before any instance or static member is used, so the locks and default Lync state
        /// exist before the first notification arrives.
        /// </summary>
        static AddOnEngine()
        {
            _lockerClientStateChanged = new object();
            _lockerInit = new object();
            // default client state
            LyncClientState = Microsoft.Lync.Model.ClientState.Initializing;

            // default user availability
            LyncAvailability = Microsoft.Lync.Model.ContactAvailability.None;
        }

        public AddOnEngine()
        {
            resetEvent = new AutoResetEvent(false);
        }

        #endregion

        #region public methods

        public void Start()
        {
            currentCallisBusy = false;
            // A Windows Forms timer raises Tick through the message loop of the thread that
            // created it, so creating it in Start ties the ticks to the caller's UI thread.
            _timerToUpdateContact = new System.Windows.Forms.Timer() { Interval = 500 };
            _timerToUpdateContact.Tick += _timerToUpdateContact_Tick;
            DaldaTor.CLogger.Info(CStringRessources.INF_STRING_STARTING_SERVICE, this.ServerName ?? "", this.UserName ?? "");

            // create TWSController instance
            CTwsController.Instance.CallEvent += this.callEventHandler;
            CTwsController.Instance.AllEvent += this.allEventHandler;
            CTwsController.Instance.Error += this.errorHandler;

            // When controller Init returns false, the settings control is opened on the UI thread
            // with argument 1; startup still continues into Lync initialization.
            if (!CTwsController.Instance.Init())
            {
                CApplicationExtensions.ExecOnUiThread(Application.Current,
                    () => TWS.TWSSettingsControl.Open(1));
            }

            startInitLyncEngine();
        }

        private void startInitLyncEngine()
        {
            // initialize Lync engine
            if (!LyncEngine.IsInitiated)
            {
                // Polling runs on its own thread so the ten-second sleeps never block the thread
                // that called Start.
                _pollingToCheckLyncRunning = new Thread(initLyncEngine);
                _pollingToCheckLyncRunning.Start();

            }
        }

        private void initLyncEngine()
        {
            // The loop never exits by itself; while the engine stays initiated, each pass only
            // logs the thread id and sleeps, and if it drops back to not initiated the next pass
            // retries Init.
            while (true)
            {
                DaldaTor.CLogger.Info(CStringRessources.INF_STRING_ATTENTE + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString());


                if (!LyncEngine.IsInitiated)
                {
                    // These handlers are added on every pass that finds the engine not initiated,
                    // each after its removal, so repeated failed Init calls attach them once.
                    LyncEngine.Instance.LyncClientStateChanged -= this.lyncClientStateChanged;
                    LyncEngine.Instance.LyncClientAvailabilityChanged -= this.lyncClientAvailabilityChanged;
                    LyncEngine.Instance.LyncClientStateChanged += this.lyncClientStateChanged;
                    LyncEngine.Instance.LyncClientAvailabilityChanged += this.lyncClientAvailabilityChanged;

                    // initialize LyncEngine

                    LyncEngine.Instance.Init();
                    if (LyncEngine.IsInitiated)
                    {
                        try
                        {
                            System.Diagnostics.Process[] lyncInstances =
                                System.Diagnostics.Process.GetProcessesByName("lync");

                            // The theme changes only when at least one process named lync exists;
                            // with none, the theme set at startup stays in place.
                            if (lyncInstances.Length != 0)
                            {
                                // isoler toutes les lync visibles
                                var lyncinstancesvisible = lyncInstances.Where(u => !string.IsNullOrWhiteSpace(u.MainWindowTitle)).ToArray();
                                bool themeApplied = false;
                                if (lyncinstancesvisible.Length > 0)
                                {
                                    // Among instances with a visible window the most recently
                                    // started one decides; for example, of two visible instances,
                                    // the later-started one's title is checked.
                                    var lastprocess =
                                        lyncinstancesvisible.OrderByDescending(u => u.StartTime).FirstOrDefault();
                                    // A title containing "microsoft lync", compared in lower case,
                                    // selects Office2013; any other title, or no visible window at
                                    // all, falls through to Office2010 below.
                                    if (lastprocess.MainWindowTitle.ToLower().Contains("microsoft lync"))
                                    {
                                        Theme.ThemeManager.ChangeTheme("Office2013");
                                        DaldaTor.CLogger.Info("Use theme office 2013 pour la version de lync : 5.0");
                                        CTwsController.Instance.Version.UpdateTheme();
                                        themeApplied = true;
                                    }
                                }

                                if (!themeApplied)
                                {
                                    Theme.ThemeManager.ChangeTheme("Office2010");
                                    DaldaTor.CLogger.Info("Use theme office 2010 pour les versions de lync 4.0");
                                    CTwsController.Instance.Version.UpdateTheme();
                                }
                            }

                        }
                        catch (Exception e)
                        {
                            // Any failure while reading process data, such as StartTime throwing
                            // for a process the caller may not inspect, falls back to Office2010
                            // after logging.
                            DaldaTor.CLogger.Error(e);
                            Theme.ThemeManager.ChangeTheme("Office2010");
                            DaldaTor.CLogger.Info("Use theme office 2010 pour les versions de lync 4.0");
                            CTwsController.Instance.Version.UpdateTheme();
                        }
                    }
                }

                // Ten-second pause between initialization checks.
                Thread.Sleep(10000);

            }
        }

        void onLyncMouseLeave(object sender, LyncMouseEventArgs e)
        {
            DaldaTor.CLogger.Info(CStringRessources.INF_STRING_MOUSELEAVE);
            // Stopping the timer cancels a pending contact refresh when the pointer leaves within
            // 500 ms of entering.
            _timerToUpdateContact.Stop ();
            WpfInfocardLync.Infocard.Close();
        }

        void onLyncMouseEnter(object sender, LyncMouseEventArgs e)
        {
            try
            {
                // Stopped first so a refresh still pending from an earlier hover cannot fire
                // against the old element.
                _timerToUpdateContact.Stop();

                // Hover opens the infocard only when both controller connections are up and click
                // mode is off; onLyncMouseClick handles the opposite setting.
                if (CTwsController.Instance.EventConnected
                    && CTwsController.Instance.CtiConnected && !CTwsController.Instance.Settings.OpenInfocardOnClick)
                {
                    DaldaTor.CLogger.Info(CStringRessources.INF_STRING_CLICK);
                    _myCurrentElement = e.NameElement;
                    var topLeft = e.Entry.Current.BoundingRectangle.TopLeft;
                    var topRight = e.Entry.Current.BoundingRectangle.TopRight;
                    // The selection is cleared now and refilled by the timer tick 500 ms later, so
                    // the card opens at once and its contact data arrives afterwards.
                    CLyncContactsManager.Instance.ClearSelectedContact();
                    WpfInfocardLync.Infocard.Open(topLeft, topRight,260,180);
                    _timerToUpdateContact.Start();
                }
            }
            catch (Exception exception)
            {
                DaldaTor.CLogger.Error(exception);

            }

        }

        void _timerToUpdateContact_Tick(object sender, EventArgs e)
        {
            // Stopping inside the tick makes the timer fire once per hover.
            _timerToUpdateContact.Stop();
            CLyncContactsManager.Instance.UpdateSelectedContact(_myCurrentElement);
        }

        void onLyncMouseClick(object sender, LyncMouseEventArgs e)
        {
            // In click mode the contact is read immediately from the clicked element, with no
            // timer delay.
            if (CTwsController.Instance.Settings.OpenInfocardOnClick)
            {
                DaldaTor.CLogger.Info(CStringRessources.INF_STRING_ONCLICK);
                CLyncContactsManager.Instance.UpdateSelectedContact(e.NameElement);
                WpfInfocardLync.Infocard.Open(e.Entry.Current.BoundingRectangle.TopLeft, e.Entry.Current.BoundingRectangle.TopRight, 260, 180);
            }
        }

        void lyncClientStateChanged(Microsoft.Lync.Model.ClientState newState)
        {
            lock (_lockerClientStateChanged)
            {
                // A repeated notification carrying the current state is ignored, so monitoring is
                // never started or torn down twice in a row.
                if (LyncClientState != newState)
                {
                    DaldaTor.CLogger.Info(CStringRessources.DBG_STRING_CLIENTSTATECHANGE, newState);

                    LyncClientState = newState;
                    // The controller sees Lync as connected only in SignedIn; every other state
                    // counts as disconnected.
                    CTwsController.Instance.LyncConnected = newState == Microsoft.Lync.Model.ClientState.SignedIn;

                    if (LyncClientState == Microsoft.Lync.Model.ClientState.SignedIn)
                    {
                        DaldaTor.CLogger.Info(CStringRessources.INF_STRING_LAUNCHLITE);

                        // LyncUIMonitor is started on the UI thread; this handler runs on
                        // whatever thread raised the state change. The event is reset before the
                        // delegate is queued, so its signal cannot be cleared here.
                        resetEvent.Reset();
                        CApplicationExtensions.ExecOnUiThread(Application.Current, () =>
                        {
                            DaldaTor.CLogger.Info("Start LyncUIMonitor .....");
                            LyncUIMonitor.Instance.StartMonitoring();
                            resetEvent.Set();
                        });
                        // Blocks this thread until the UI thread has run StartMonitoring, so the
                        // mouse handlers below are attached only to a started monitor.
                        resetEvent.WaitOne();
                        DaldaTor.CLogger.Info("Start .....Event");
                        LyncUIMonitor.Instance.OnLyncMouseEnter += onLyncMouseEnter;
                        LyncUIMonitor.Instance.OnLyncMouseLeave += onLyncMouseLeave;
                        LyncUIMonitor.Instance.OnLyncMouseClick += onLyncMouseClick;
                    }
                    else
                    {
                        // Any state other than SignedIn tears down: the engine disconnects, the
                        // three mouse handlers are detached and the monitor is disposed.
                        LyncEngine.Instance.Disconnect();
                        LyncUIMonitor.Instance.OnLyncMouseEnter -= onLyncMouseEnter;
                        LyncUIMonitor.Instance.OnLyncMouseLeave -= onLyncMouseLeave;
                        LyncUIMonitor.Instance.OnLyncMouseClick -= onLyncMouseClick;
                        LyncUIMonitor.Instance.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Records the latest availability; unlike the client state, this handler takes no lock and
        /// skips no repeated values.
        /// </summary>
        void lyncClientAvailabilityChanged(Microsoft.Lync.Model.ContactAvailability state)
        {
            DaldaTor.CLogger.Info(CStringRessources.DBG_STRING_CLIENTSTATECHANGE, state);
            LyncAvailability = state;
        }
        /// <summary>
        /// Get FreeBusy mode
        /// </summary>
        /// <param name="ccos">Array of CCO</param>
        /// <returns>Result</returns>
        private bool GetFreeBusy(CGenericCCo[] ccos)
        {
            bool bBusy = false;
            // Returns true at the first busy connection and skips null entries; reaching the end
            // means no connection matched, and the result is false.
            for (int nIndexCco = 0; nIndexCco < ccos.Count(); nIndexCco++)
            {
                for (int nIndexConnection = 0; nIndexConnection < ccos[nIndexCco].m_Connections.Count(); nIndexConnection++)
                {
                    if (ccos[nIndexCco].m_Connections[nIndexConnection] != null)
                    {
                        switch (ccos[nIndexCco].m_Connections[nIndexConnection].m_currentState)
                        {
                            case TWS_Constants.EConnectionState.initiated:
                            case TWS_Constants.EConnectionState.originated:
                            case TWS_Constants.EConnectionState.delivered:
                            case TWS_Constants.EConnectionState.blocked:
                            case TWS_Constants.EConnectionState.predelivered:
                                // Connections still being set up count as busy only when outgoing;
                                // for example, an incoming call in delivered state leaves the
                                // result false, while the same state outgoing returns true.
                                if (ccos[nIndexCco].m_Connections[nIndexConnection].m_connectionDirection ==
                                    TWS_Constants.EConnectionDirection.outgoing)
                                {
                                    return true;
                                }
                                break;
                            // Established, held and conferenced connections count as busy in
                            // either direction.
                            case TWS_Constants.EConnectionState.established:
                            case TWS_Constants.EConnectionState.held:
                            case TWS_Constants.EConnectionState.conferenced:
                                {
                                    return true;
                                }
                        }
                    }
                }
            }
            return bBusy;
        }

        /// <summary>
        /// Call Event Handler to manage current call status
        /// </summary>
        /// <param name="ccos">Array of CCO</param>
        private void callEventHandler(CGenericCCo[] ccos)
        {
            // Browse all CCOs
            DaldaTor.CLogger.Info(CStringRessources.DBG_STRING_CALLEVENT, ccos.Count());
            bool bFreeBusy = GetFreeBusy(ccos);
            // Only transitions publish: busy after idle publishes in-call, idle after busy
            // publishes idle, and two busy events in a row publish once.
            if (bFreeBusy && !currentCallisBusy)
            {
                currentCallisBusy = true;
                LyncEngine.Instance.PublishInCall();
            }
            else
            {
                if (!bFreeBusy && currentCallisBusy)
                {
                    currentCallisBusy = false;
                    LyncEngine.Instance.PublishIdle();
                }
            }
        }

        /// <summary>
        /// All Event Handler to trace TWS events
        /// </summary>
        /// <param name="twsEvent">XML Event</param>
        private void allEventHandler(System.Xml.XmlDocument twsEvent)
        {
            // Round-tripping through XDocument re-indents the XML, so the logged event is laid out
            // one element per line.
            string sBeforeXml = System.Xml.Linq.XDocument.Parse(twsEvent.OuterXml).ToString();

            DaldaTor.CLogger.Info(CStringRessources.INF_STRING_ALLEVENT, sBeforeXml);
        }

        /// <summary>
        /// Error Handler throw TWS
        /// </summary>
        /// <param name="method">Method name</param>
        /// <param name="exception">Exception</param>
        private void errorHandler(string method, Exception exception)
        {
            // Joins the resource prefix, the method name and the exception message; the stack
            // trace is not part of the logged text.
            string sException = CStringRessources.ERR_STRING_EXCEPTION + method + "</b>, Exception : " + exception.Message;
            DaldaTor.CLogger.Error(CStringRessources.INF_STRING_ALLEVENT, sException);
        }


        public void Stop()
        {
            DaldaTor.CLogger.Info(CStringRessources.INF_STRING_STARTING_SERVICE, this.ServerName ?? "", this.UserName ?? "");

            // The polling thread is ended first, so it cannot re-attach Lync handlers or
            // re-initialize the engine while teardown runs.
            _pollingToCheckLyncRunning.Abort();

            CTwsController.Instance.CallEvent -= this.callEventHandler;
            CTwsController.Instance.AllEvent -= this.allEventHandler;
            CTwsController.Instance.Error -= this.errorHandler;

            // Disconnects the Lync engine, then detaches the hover handlers before disposing the
            // UI monitor.
            LyncEngine.Instance.Disconnect();
            LyncUIMonitor.Instance.OnLyncMouseEnter -= onLyncMouseEnter;
            LyncUIMonitor.Instance.OnLyncMouseLeave -= onLyncMouseLeave;
            LyncUIMonitor.Instance.Dispose();
        }

        #endregion
    }
}
