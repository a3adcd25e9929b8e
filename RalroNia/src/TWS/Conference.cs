/*
 * Keeps the on-screen state of an audio conference call and sends the user's call actions to the
 * telephony web service. Update fills in the title, the connection that commands act on and the
 * participant list from a CGenericCCo, then starts the duration timer. Command_ActionCall runs
 * onActionCall with a string such as "hangup" or "hold". After each action the call buttons are
 * locked, and the lock timer unlocks them 6.5 seconds later. The constructor taking a manager must
 * run before Update or any command, because it creates both timers.
 */
using System;
using System.Collections.ObjectModel;
using Telvirex.TWS.GenericClass;
using RalroNia.Tools;
using TWS_Database;
using TWS_Manager;
using System.Timers;
using TWS_Constants;
using DaldaTor;

namespace RalroNia.TWS
{
    public class Conference : ViewModelBase, IConversation, IDisposable
    {
        #region Private Attributes
        string _ccoId;
        string _connectionId;
        CGenericConnection _genericConnection;
        CTwsManager _manager;
        string _displayTitle;
        ObservableCollection<CContact> _participants;
        DelegateCommand<string> _command_ActionCall;
        Timer _timer;
        Timer _timerLockCallButton;
        /// <summary>
        /// Seconds counted by _timer since Update first enabled it, exposed through Duration for
        /// binding.
        /// </summary>
        int _duration;
        /// <summary>
        /// False while call actions are locked out; both constructors start it as true.
        /// </summary>
        bool _canActionCall;
        bool _updated;
        #endregion
        #region Public Properties
        public string CcoId
        {
            get
            {
                return _ccoId;
            }
            set
            {
                _ccoId = value;
            }
        }
        public string ConnectionId
        {
            get
            {
                return _connectionId;
            }
            set
            {
                _connectionId = value;
            }
        }
        public CGenericConnection GenericConnection
        {
            get
            {
                return _genericConnection;
            }
            set
            {
                _genericConnection = value;
                RaisePropertyChanged("GenericConnection");
            }
        }
        public string DisplayTitle
        {
            get
            {
                return _displayTitle;
            }
            set
            {
                _displayTitle = value;
                RaisePropertyChanged("DisplayTitle");
            }
        }
        public ObservableCollection<CContact> Participants
        {
            get
            {
                return _participants;
            }
            set
            {
                _participants = value;
                RaisePropertyChanged("Participants");
            }
        }

        /// <summary>
        /// Built on first read and reused after that, so every binding gets the same command
        /// instance.
        /// </summary>
        public DelegateCommand<string> Command_ActionCall
        {
            get
            {
                if (_command_ActionCall == null)
                {
                    _command_ActionCall = new DelegateCommand<string>(onActionCall);
                }
                return _command_ActionCall;
            }
        }
        public int Duration
        {
            get
            {
                return _duration;
            }
            set
            {
                _duration = value;
                RaisePropertyChanged("Duration");
            }
        }
        public bool CanActionCall
        {
            get
            {
                return _canActionCall;
            }
            // The lock timer runs only while actions are locked: setting false enables it, and
            // when it fires the handler sets true, which disables it again, so it fires once per
            // lock even though it repeats by default.
            set
            {
                _canActionCall = value;
                _timerLockCallButton.Enabled = !_canActionCall;
                RaisePropertyChanged("CanActionCall");
            }
        }
        public bool Updated
        {
            get
            {
                return _updated;
            }
            set
            {
                _updated = value;
            }
        }
        #endregion

        #region Constructors/Destructors
        public Conference()
        {
            CMethodLogger.Instance.WriteMethod_Caller();
            _canActionCall = true;
        }
        /// <summary>
        /// Both timers are created stopped, so nothing ticks until Update or an action enables one
        /// of them.
        /// </summary>
        public Conference(string ccoId, CTwsManager manager)
        {
            CMethodLogger.Instance.WriteMethod_Caller();
            _canActionCall = true;

            _ccoId = ccoId;
            _manager = manager;

            // Ticks once a second, so Duration counts seconds. Update starts it.
            _timer = new Timer(1000); // Set up the timer for 1 second
            _timer.Elapsed += _timer_Elapsed; // Add your listener

            _timerLockCallButton = new Timer(6500); // Set up the timer for 6.5 seconds
            _timerLockCallButton.Elapsed += _timerLockCallButton_Elapsed; // Add your listener
        }
        /// <summary>
        /// Dispose(false) releases nothing, because the class holds only managed references.
        /// </summary>
        ~Conference()
        {
            Dispose(false);
        }
        /// <summary>
        /// Declared with new, so it hides the base Dispose: a caller holding the object as
        /// ViewModelBase reaches the base method instead of this one.
        /// </summary>
        public new void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            // The timers are stopped before being dropped so their Elapsed handlers stop changing
            // Duration and CanActionCall on a released object.
            if (disposing)
            {
                _participants = null;
                _genericConnection = null;
                _command_ActionCall = null;
                _manager = null;

                _timer.Stop();
                _timer = null;

                _timerLockCallButton.Stop();
                _timerLockCallButton = null;
            }
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so the Duration change
        /// notification comes from that thread.
        /// </summary>
        void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Duration++;
        }
        void _timerLockCallButton_Elapsed(object sender, ElapsedEventArgs e)
        {
            CanActionCall = true;
        }
        #endregion

        #region IConversation
        public void Update(CGenericConnection genericConnection)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// The first connection becomes the one every command acts on, and each connection adds its
        /// first user as a participant, so three connections give three contacts in the list.
        /// </summary>
        public void Update(CGenericCCo genericCCo)
        {
            DisplayTitle = "Conférence Audio";
            this.GenericConnection = genericCCo.m_Connections[0];

            ObservableCollection<CContact> tmp = new ObservableCollection<CContact>();
            foreach(CGenericConnection connection in genericCCo.m_Connections)
            {
                CContact contact = connection.m_Users[0];
                if (!String.IsNullOrWhiteSpace(contact.Picture))
                {
                    // Replaces the "-https" marker in the picture address with the current server
                    // name; the change is made on the contact object that the connection itself
                    // holds.
                    contact.Picture = contact.Picture.Replace("-https", CTwsController.Instance.CurrentServername);
                }

                tmp.Add(contact);
            }
            // The list is built first and assigned once, so bindings see one Participants change
            // instead of one per contact.
            this.Participants = tmp;
            this.CanActionCall = true;
            this.Updated = true;
            // Duration is not reset here, so a second Update keeps counting from the current
            // value.
            _timer.Enabled = true;
        }
        /// <summary>
        /// Both values come from the first user entry and its first device, and each request sends
        /// them together with the id of the first connection.
        /// </summary>
        private void onActionCall(string parameter)
        {
            string guid = _manager.UserInformation[0].Token.Guid;
            string uid = _manager.UserInformation[0].MyUser.Devices[0].Number;
            switch (parameter)
            {
                // "answer", "transfer", "alternate" and "conference" send nothing for a
                // conference, but they still lock the buttons below.
                case "answer":
                    {
                        break;
                    }
                case "hangup":
                    {
                        _manager.WebManager.ClearCall(guid, this.GenericConnection.m_connectionId, uid);
                        break;
                    }
                case "hold":
                    {
                        _manager.WebManager.HoldCall(guid, this.GenericConnection.m_connectionId, uid);
                        break;
                    }
                case "retrieve":
                    {
                        _manager.WebManager.UnholdCall(guid, this.GenericConnection.m_connectionId, uid);
                        break;
                    }
                case "reconnect":
                    {
                        _manager.WebManager.ReconnectCall(guid, this.GenericConnection.m_connectionId, uid);
                        break;
                    }
                case "transfer":
                    {
                        break;
                    }
                case "alternate":
                    {
                        break;
                    }
                case "conference":
                    {
                        break;
                    }
            }

            // Runs for every parameter, known or unknown, so any action disables CanActionCall
            // until the lock timer turns it back on 6.5 seconds later.
            this.CanActionCall = false;
        }
        #endregion
    }
}
