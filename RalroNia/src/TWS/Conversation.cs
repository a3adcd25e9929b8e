/*
 * Keeps the on-screen state of a single call with one participant and sends the user's call
 * actions to the telephony web service. Update(CGenericConnection) takes the connection and its
 * first user and decides whether a Lync conversation can be offered. It also fixes the picture
 * address, builds the title and starts the duration timer once the call is established.
 * Command_ActionCall runs onActionCall, which calls the web service and locks the buttons, and the
 * lock timer unlocks them 6.5 seconds later. The constructor taking a manager must run first,
 * because it creates both timers.
 */
using System;
using System.Timers;
using Telvirex.TWS.GenericClass;
using Microsoft.Lync.Model;
using TWS_Constants;
using TWS_Database;
using RalroNia.Tools;
using TWS_Manager;
using DaldaTor;

namespace RalroNia.TWS
{
    public class Conversation : ViewModelBase, IConversation, IDisposable
    {
        #region Private Attributes
        string _ccoId;
        /// <summary>
        /// Lync client obtained on the first Update and kept for later updates.
        /// </summary>
        LyncClient _LyncClient;
        string _conectionId;
        CGenericConnection _genericConnection;
        DelegateCommand<string> _command_ActionCall;
        CTwsManager _manager;
        Timer _timer;
        int _duration;
        /// <summary>
        /// Set true once the connection is established, together with the start of the duration
        /// timer.
        /// </summary>
        bool _showDuration;
        /// <summary>
        /// True when the participant's Lync contact can take a Lync conversation; set only when the
        /// participant has an email address.
        /// </summary>
        bool _useLyncConversation;
        CContact _participant;
        string _displayTitle;
        Timer _timerLockCallButton;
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
                return _conectionId;
            }
            set
            {
                _conectionId = value;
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
        public bool UseLyncConversation
        {
            get
            {
                return _useLyncConversation;
            }
            set
            {
                _useLyncConversation = value;
                RaisePropertyChanged("UseLyncConversation");
            }
        }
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
        public CContact Participant
        {
            get
            {
                return _participant;
            }
            set
            {
                _participant = value;
                RaisePropertyChanged("Participant");
            }
        }
        public bool ShowDuration
        {
            get
            {
                return _showDuration;
            }
            set
            {
                _showDuration = value;
                RaisePropertyChanged("ShowDuration");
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
        public bool CanActionCall
        {
            get
            {
                return _canActionCall;
            }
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
        public Conversation()
        {
            CMethodLogger.Instance.WriteMethod_Caller();
            _canActionCall = true;
        }
        /// <summary>
        /// Both timers are created stopped; Update starts the duration timer and any action starts
        /// the lock timer.
        /// </summary>
        public Conversation(string ccoId, string connectionId, CTwsManager manager)
        {
            CMethodLogger.Instance.WriteMethod_Caller();
            _canActionCall = true;

            _ccoId = ccoId;
            _conectionId = connectionId;
            _manager = manager;

            _timer = new Timer(1000); // Set up the timer for 1 second
            _timer.Elapsed += _timer_Elapsed; // Add your listener

            _timerLockCallButton = new Timer(6500); // Set up the timer for 6.5 seconds
            _timerLockCallButton.Elapsed += _timerLockCallButton_Elapsed; // Add your listener
        }
        ~Conversation()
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
        }
        protected virtual void Dispose(bool disposing)
        {
            // The timers are stopped before being dropped so their handlers stop changing Duration
            // and CanActionCall on a released object.
            if (disposing)
            {
                _LyncClient = null;
                _genericConnection = null;
                _command_ActionCall = null;
                _manager = null;

                _timer.Stop();
                _timer = null;

                _participant = null;

                _timerLockCallButton.Stop();
                _timerLockCallButton = null;
            }
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Setting CanActionCall to true also disables this timer through the property setter, so
        /// it fires once per lock.
        /// </summary>
        void _timerLockCallButton_Elapsed(object sender, ElapsedEventArgs e)
        {
            CanActionCall = true;
        }
        /// <summary>
        /// The token guid and the device number come from the first user entry and its first
        /// device, and each per-connection request sends them together with the current connection
        /// id.
        /// </summary>
        private void onActionCall(string parameter)
        {
            string guid = _manager.UserInformation[0].Token.Guid;
            string uid = _manager.UserInformation[0].MyUser.Devices[0].Number;

            switch (parameter)
            {
                case "answer":
                    {
                        _manager.WebManager.AnswerCall(guid, this.GenericConnection.m_connectionId, uid);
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
                // These three actions go through the user's default device and send only the token
                // guid, with no connection id.
                case "transfer":
                    {
                        _manager.WebManager.TransferCallByDefaultDevice(guid);
                        break;
                    }
                case "alternate":
                    {
                        _manager.WebManager.AlternateCallByDefaultDevice(guid);
                        break;
                    }
                case "conference":
                    {
                        _manager.WebManager.ConferenceCallByDefaultDevice(guid);
                        break;
                    }
            }

            // Runs for every parameter, including unknown ones, so any action disables the buttons
            // for 6.5 seconds until the lock timer restores them.
            this.CanActionCall = false;
        }
        /// <summary>
        /// Elapsed runs on a thread-pool thread, so the Duration change notification comes from
        /// that thread.
        /// </summary>
        void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Duration++;
        }
        #endregion

        #region IConversation
        /// <summary>
        /// Data flows from the connection's first user into Participant, then into the Lync
        /// availability check, the picture address and the title. Each call replaces the shown
        /// participant with the new connection's first user.
        /// </summary>
        public void Update(CGenericConnection genericConnection)
        {
            if (this._LyncClient == null)
            {
                this._LyncClient = LyncClient.GetClient(false);
            }
            GenericConnection = genericConnection;
            Participant = genericConnection.m_Users[0];

            // Without an email address the Lync lookup is skipped, and UseLyncConversation keeps
            // its previous value, which is false on a new object.
            if (Participant.Emails != null && Participant.Emails.Count > 0)
            {
                // The contact is looked up by the first email's value, taken as its Lync URI.
                Contact contact = _LyncClient.ContactManager.GetContactByUri(Participant.Emails[0].Value);

                ContactAvailability availability = (ContactAvailability)contact.GetContactInformation(ContactInformationType.Availability);
                // Lync is offered only when the contact has a real communication type and its
                // availability is something other than Invalid, None or Offline; for example, an
                // Offline contact with a valid type gives false.
                if (contact.UnifiedCommunicationType == UnifiedCommunicationType.None ||
                    contact.UnifiedCommunicationType == UnifiedCommunicationType.Invalid ||
                    availability == ContactAvailability.Invalid ||
                    availability == ContactAvailability.None ||
                    availability == ContactAvailability.Offline)
                {
                    UseLyncConversation = false;
                }
                else
                {
                    UseLyncConversation = true;
                }
            }

            GenericConnection = genericConnection;
            Participant = genericConnection.m_Users[0];
            if (!String.IsNullOrWhiteSpace(Participant.Picture))
            {
                // Replaces the "-https" marker with the current server name; this changes the
                // contact held in the connection's user list.
                Participant.Picture = Participant.Picture.Replace("-https", CTwsController.Instance.CurrentServername);
            }

            // Trim removes the space left when a name part is empty: an empty first name with the
            // last name "Doe" gives " Doe", which becomes "Doe".
            DisplayTitle = Participant.Firstname + " " + Participant.Lastname;
            DisplayTitle = DisplayTitle.Trim();
            // The duration display and its timer start only for an established connection; an
            // update in any other state leaves both as they were.
            if (genericConnection.m_currentState == EConnectionState.established)
            {
                ShowDuration = true;
                _timer.Enabled = true;
            }
            this.CanActionCall = true;
            Updated = true;
        }
        public void Update(CGenericCCo genericCCo)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Raises the change for the same Participant object, so bindings reread it after its inner
        /// fields changed while the reference stayed the same.
        /// </summary>
        public void UpdateParticipant()
        {
            RaisePropertyChanged("Participant");
        }
        #endregion
    }
}
