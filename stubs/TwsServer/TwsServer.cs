// Stand-in for the TWS server (the real one commands the phone system): the operations that the TWS client calls,
// served from tws-data.xml, with real call state between the users' devices and events to the users concerned.
// Sign-in with Windows credentials (tws_auth) is not rebuilt: it always refuses.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using Telvirex.TWS.GenericClass;
using TWS_Constants;
using TWS_Database;

namespace TwsServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
    public class TwsServer : IUserService, IAuthUserService, IToolkitWebSvc, IAdminService, IDisposable
    {
        private const int Ok = 0;
        private const int Failed = -1;

        /// <summary>One device's part in a call.</summary>
        private class Leg
        {
            public string Device;
            public string Number;
            public string ConnectionId;
            public EConnectionState State;
            public EConnectionDirection Direction;
        }

        private class Call
        {
            public string Id;
            public bool Conference;
            public List<Leg> Legs = new List<Leg>();
        }

        private class Channel
        {
            public User User;
            public Queue<CGenericEvent> Events = new Queue<CGenericEvent>();
        }

        private readonly object _locker = new object();
        private readonly TwsData _data;
        private readonly ServiceHost _host;
        private readonly Dictionary<string, User> _tokens = new Dictionary<string, User>();
        private readonly Dictionary<string, Channel> _channels = new Dictionary<string, Channel>();
        private readonly HashSet<string> _monitored = new HashSet<string>();
        private readonly List<Call> _calls = new List<Call>();
        private readonly Dictionary<string, List<CGenericCCo>> _lastSent = new Dictionary<string, List<CGenericCCo>>();
        private int _nextId;

        private TwsServer(TwsData data, int port)
        {
            _data = data;
            _host = new ServiceHost(this);
            string root = "http://localhost:" + port;
            addEndpoint(typeof(IUserService), root + "/tws/TWS_UserWebSvc/TWS_UserWebSvc.svc");
            addEndpoint(typeof(IAuthUserService), root + "/tws_auth/TWS_UserWebSvc/TWS_UserWebSvc.svc");
            addEndpoint(typeof(IAdminService), root + "/tws/TWS_AdminWebSvc/TWS_AdminWebSvc.svc");
            addEndpoint(typeof(IToolkitWebSvc), root + "/tws/TWS_ToolkitWebSvc/TWS_ToolkitWebSvc.svc");
            _host.Open();
        }

        public static TwsServer Start(int port, string dataFile)
        {
            return new TwsServer(TwsData.Load(dataFile), port);
        }

        private void addEndpoint(Type contract, string address)
        {
            var binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
            _host.AddServiceEndpoint(contract, binding, address);
        }

        public void Dispose()
        {
            _host.Close();
        }

        #region directory

        private IEnumerable<User> users
        {
            get { return _data.Users ?? new List<User>(); }
        }

        private IEnumerable<CContact> directory
        {
            get { return users.Select(u => u.Contact).Concat(_data.People ?? new List<CContact>()); }
        }

        private User userOf(string token)
        {
            User user;
            lock (_locker)
                return token != null && _tokens.TryGetValue(token, out user) ? user : null;
        }

        private User login(string username, string password)
        {
            return users.FirstOrDefault(u => string.Equals(u.Username, username, StringComparison.OrdinalIgnoreCase) && u.Password == password);
        }

        private CResult<CToken> newToken(User user)
        {
            if (user == null)
                return new CResult<CToken> { Ok = false };
            var token = new CToken { Guid = Guid.NewGuid().ToString() };
            lock (_locker)
                _tokens[token.Guid] = user;
            return new CResult<CToken> { Ok = true, Data = token };
        }

        private static string displayName(CContact contact)
        {
            return (contact.Firstname + " " + contact.Lastname).Trim();
        }

        /// <summary>The party behind a number: a user's device, else a directory entry with that phone, else the bare number.</summary>
        private CGenericUser partyOf(Leg leg)
        {
            CContact contact = leg.Device != null
                ? users.First(u => u.Device == leg.Device).Contact
                : directory.FirstOrDefault(c => c.Phones != null && c.Phones.Any(p => p.Value == leg.Number));
            var party = new CGenericUser { m_publicUserNumber = leg.Number };
            if (contact != null)
            {
                foreach (var property in typeof(CContact).GetProperties())
                    property.SetValue(party, property.GetValue(contact, null), null);
            }
            return party;
        }

        #endregion

        #region IUserService

        public CAutoConnectInfos TWS_GetAutoConnectInfos(string username)
        {
            return users.Any(u => string.Equals(u.Username, username, StringComparison.OrdinalIgnoreCase)) ? new CAutoConnectInfos() : null;
        }

        public CResult<CToken> TWS_GetMyToken2(string apiKey, string username, string password)
        {
            return newToken(login(username, password));
        }

        /// <summary>The Windows sign-in is not rebuilt: it always refuses.</summary>
        CResult<CToken> IAuthUserService.TWS_GetMyToken2(string apiKey, string username, string password)
        {
            return new CResult<CToken> { Ok = false };
        }

        public CResult<CToken> TWS_GetMyTokenAdmin(string apiKey, string adminUsername, string adminPassword, string username)
        {
            User admin = login(adminUsername, adminPassword);
            if (admin == null || !admin.Admin)
                return new CResult<CToken> { Ok = false };
            return newToken(users.FirstOrDefault(u => string.Equals(u.Username, username, StringComparison.OrdinalIgnoreCase)));
        }

        public CUserProfile TWS_GetMyProfile(string guidToken)
        {
            User user = userOf(guidToken);
            return user == null ? null : new CUserProfile { AuthorizedApplications = user.Applications, Parameters = user.Parameters };
        }

        public CContact TWS_GetMyUser(string guidToken)
        {
            User user = userOf(guidToken);
            return user == null ? null : user.Contact;
        }

        public string TWS_GetMyAlerter(string guidToken)
        {
            return userOf(guidToken) == null || _data.Alerter == null ? null : _data.Alerter.OuterXml;
        }

        public CSearchResult TWS_SearchPeople(string guidToken, string search)
        {
            if (userOf(guidToken) == null)
                return null;
            string value = (search ?? "").Trim();
            List<CContact> found = directory.Where(c => value.Length > 0 &&
                (displayName(c).IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0
                 || (c.Lastname + " " + c.Firstname).Trim().IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0
                 || (c.Phones != null && c.Phones.Any(p => p.Value == value)))).ToList();
            return new CSearchResult { Count = found.Count, Results = found };
        }

        public CContact TWS_GetPerson(string guidToken, string guidPerson)
        {
            return userOf(guidToken) == null ? null : directory.FirstOrDefault(c => c.PersonGuid == guidPerson);
        }

        public ObservableCollection<CContact> TWS_GetContactsByPerson(string guidToken, string guidPerson)
        {
            return userOf(guidToken) == null ? null : new ObservableCollection<CContact>(directory.Where(c => c.PersonGuid == guidPerson));
        }

        public ObservableCollection<CUserPhone> TWS_GetUserPhones(string guidToken)
        {
            User user = userOf(guidToken);
            return user == null ? null : new ObservableCollection<CUserPhone>(user.Contact.Devices.Select(d => new CUserPhone { Number = d.Number }));
        }

        #endregion

        #region IAdminService

        public string TWS_GetVersion()
        {
            return "<TWS><Version>" + _data.Version + "</Version><Build>" + _data.Build + "</Build></TWS>";
        }

        /// <summary>
        /// The password is md5(md5(password) + UTC time rounded down to 5 minutes, yyyyMMddHHmm), in lower-case hex;
        /// the previous 5 minutes are still accepted, for a request sent across the turn.
        /// </summary>
        public CAdminUser TWS_CheckAdminUser(string username, string password)
        {
            User admin = users.FirstOrDefault(u => u.Admin && string.Equals(u.Username, username, StringComparison.OrdinalIgnoreCase));
            if (admin == null)
                return null;
            DateTime now = DateTime.UtcNow;
            DateTime slot = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute - now.Minute % 5, 0, DateTimeKind.Utc);
            bool valid = new[] { slot, slot.AddMinutes(-5) }.Any(s => md5(md5(admin.Password) + s.ToString("yyyyMMddHHmm")) == password);
            return valid ? new CAdminUser { Username = admin.Username } : null;
        }

        private static string md5(string text)
        {
            using (var hash = MD5.Create())
                return string.Concat(hash.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
        }

        public ObservableCollection<CApplication> TWS_GetAllApplications()
        {
            return new ObservableCollection<CApplication>(_data.Applications);
        }

        public CApplication TWS_GetApplicationByShortName(string shortName)
        {
            return _data.Applications.FirstOrDefault(a => a.ShortName == shortName);
        }

        public ObservableCollection<CCompany> TWS_GetAllCompanies()
        {
            return new ObservableCollection<CCompany>(_data.Companies.Select(c => new CCompany { Guid = c.Guid, Name = c.Name }));
        }

        public ObservableCollection<CDomain> TWS_GetDomainsByCompany(string guidCompany)
        {
            return new ObservableCollection<CDomain>(_data.Companies.Where(c => c.Guid == guidCompany).SelectMany(c => c.Domains));
        }

        public ObservableCollection<CContact> TWS_GetUsersByDomain(string guidDomain)
        {
            return new ObservableCollection<CContact>(users.Where(u => u.Domain == guidDomain).Select(u => u.Contact));
        }

        /// <summary>The people of a domain who hold the rights to an application.</summary>
        public ObservableCollection<CMiniData> TWS_GetAuthorizedMiniDataBySomething(EGuidType guidWhatType, string guidWhat, ObservableCollection<EGuidType> guidWhoTypes, string guidDomain)
        {
            CApplication application = _data.Applications.FirstOrDefault(a => a.Guid == guidWhat);
            if (guidWhatType != EGuidType.application || application == null || !guidWhoTypes.Contains(EGuidType.person))
                return new ObservableCollection<CMiniData>();
            return new ObservableCollection<CMiniData>(users
                .Where(u => u.Domain == guidDomain && u.Applications.Contains(application.ShortName))
                .Select(u => new CMiniData { Guid = u.Contact.PersonGuid, Name = displayName(u.Contact) }));
        }

        #endregion

        #region IToolkitWebSvc: event channel

        public int TWS_WebStartMonitor(string tokenGuid, string szApp, string szDevice)
        {
            User user = userOf(tokenGuid);
            if (user == null || !user.Contact.Devices.Any(d => d.Number == szDevice))
                return Failed;
            lock (_locker)
                _monitored.Add(szDevice);
            return Ok;
        }

        public int TWS_WebStopMonitor(string tokenGuid, string szApp, string szDevice)
        {
            lock (_locker)
                return userOf(tokenGuid) != null && _monitored.Remove(szDevice) ? Ok : Failed;
        }

        /// <summary>Opens an event channel for the user; its first event says that the telephony link is up.</summary>
        public string TWS_ConnectToEventService(string tokenGuid)
        {
            User user = userOf(tokenGuid);
            if (user == null)
                return null;
            string eventId = Guid.NewGuid().ToString();
            var channel = new Channel { User = user };
            channel.Events.Enqueue(new CGenericEvent { m_device = user.Device, m_serverEvent = new CGenericServerEvent { message = "CTI_CONNECTED" } });
            lock (_locker)
                _channels[eventId] = channel;
            return eventId;
        }

        public int TWS_DisconnectFromEventService(string eventId)
        {
            lock (_locker)
                return _channels.Remove(eventId) ? Ok : Failed;
        }

        /// <summary>
        /// The events queued since the last read (answered at once: this host serves a service's requests one at a
        /// time); null for a channel that is unknown or closed.
        /// </summary>
        public CTLKGenericEvent TWS_GetEvent(string eventId)
        {
            lock (_locker)
            {
                Channel channel;
                if (!_channels.TryGetValue(eventId, out channel))
                    return null;
                var events = new CTLKGenericEvent { m_Events = channel.Events.ToArray() };
                channel.Events.Clear();
                return events;
            }
        }

        /// <summary>
        /// Sends each device its current calls; a call it no longer has is sent once more, cleared.
        /// Called under the lock after every change of call state.
        /// </summary>
        private void notify(IEnumerable<string> devices)
        {
            foreach (string device in devices.Where(d => d != null).Distinct())
            {
                List<CGenericCCo> current = _calls.Where(c => c.Legs.Any(l => l.Device == device)).Select(c => ccoFor(c, device)).ToList();
                List<CGenericCCo> previous;
                _lastSent.TryGetValue(device, out previous);
                IEnumerable<CGenericCCo> ended = (previous ?? new List<CGenericCCo>())
                    .Where(p => !current.Any(c => c.m_ccoId == p.m_ccoId))
                    .Select(p => new CGenericCCo
                    {
                        m_ccoId = p.m_ccoId,
                        m_ccoType = p.m_ccoType,
                        m_ccoState = EStateCCO.Clear,
                        m_Connections = p.m_Connections.Select(c => new CGenericConnection
                        {
                            m_connectionId = c.m_connectionId,
                            m_currentState = EConnectionState.cleared,
                            m_connectionDirection = c.m_connectionDirection,
                            m_currentReason = EStateReason.Normal,
                            m_Users = c.m_Users
                        }).ToArray()
                    });
                var genericEvent = new CGenericEvent { m_device = device, m_CCos = current.Concat(ended).ToArray() };
                _lastSent[device] = current;
                if (!_monitored.Contains(device))
                    continue;
                foreach (Channel channel in _channels.Values.Where(c => c.User.Device == device))
                    channel.Events.Enqueue(genericEvent);
            }
        }

        /// <summary>
        /// The call as one device sees it: its own connection with the other party, or in a conference one
        /// connection per other participant.
        /// </summary>
        private CGenericCCo ccoFor(Call call, string device)
        {
            Leg own = call.Legs.First(l => l.Device == device);
            IEnumerable<Leg> others = call.Legs.Where(l => l != own);
            if (!call.Conference)
                others = others.Take(1);
            return new CGenericCCo
            {
                m_ccoId = call.Id,
                m_ccoType = call.Conference ? ECCoType.conference : ECCoType.call,
                m_ccoState = EStateCCO.Active,
                m_Connections = others.Select(other => new CGenericConnection
                {
                    m_connectionId = call.Conference ? other.ConnectionId : own.ConnectionId,
                    m_currentState = own.State,
                    m_connectionDirection = own.Direction,
                    m_Users = new[] { partyOf(other) }
                }).ToArray()
            };
        }

        #endregion

        #region IToolkitWebSvc: call control

        private string nextId()
        {
            return (++_nextId).ToString();
        }

        private Leg legFor(string number, EConnectionDirection direction)
        {
            User user = users.FirstOrDefault(u => u.Device == number);
            return new Leg { Device = user == null ? null : number, Number = number, ConnectionId = nextId(), State = EConnectionState.delivered, Direction = direction };
        }

        /// <summary>The device's own leg in the call that holds that connection (its own or, in a conference, another party's).</summary>
        private Leg ownLeg(string connectionId, string device, out Call call)
        {
            call = _calls.FirstOrDefault(c => c.Legs.Any(l => l.Device == device) && c.Legs.Any(l => l.ConnectionId == connectionId));
            return call == null ? null : call.Legs.First(l => l.Device == device);
        }

        /// <summary>Runs a change of call state for the user's own device under the lock, then sends the events.</summary>
        private int change(string tokenGuid, Func<string, bool> action)
        {
            User user = userOf(tokenGuid);
            if (user == null)
                return Failed;
            lock (_locker)
            {
                var devices = _calls.SelectMany(c => c.Legs).Select(l => l.Device).ToList();
                if (!action(user.Device))
                    return Failed;
                notify(devices.Concat(_calls.SelectMany(c => c.Legs).Select(l => l.Device)));
                return Ok;
            }
        }

        public int TWS_MakeCallByDefaultDevice(string tokenGuid, string szTo)
        {
            return change(tokenGuid, device =>
            {
                if (string.IsNullOrWhiteSpace(szTo) || szTo == device)
                    return false;
                var call = new Call { Id = nextId() };
                call.Legs.Add(new Leg { Device = device, Number = device, ConnectionId = nextId(), State = EConnectionState.delivered, Direction = EConnectionDirection.outgoing });
                call.Legs.Add(legFor(szTo, EConnectionDirection.in_));
                _calls.Add(call);
                return true;
            });
        }

        public int TWS_AnswerCall(string tokenGuid, string szCall, string szDevice)
        {
            return change(tokenGuid, device =>
            {
                Call call;
                Leg own = ownLeg(szCall, szDevice, out call);
                if (own == null || szDevice != device || own.State != EConnectionState.delivered || own.Direction != EConnectionDirection.in_)
                    return false;
                call.Legs.ForEach(l => l.State = EConnectionState.established);
                return true;
            });
        }

        /// <summary>Ends the device's part: a two-party call ends, a conference goes on without it.</summary>
        public int TWS_ClearConnection(string tokenGuid, string szCall, string szDevice)
        {
            return change(tokenGuid, device => szDevice == device && clear(szCall, szDevice));
        }

        private bool clear(string connectionId, string device)
        {
            Call call;
            Leg own = ownLeg(connectionId, device, out call);
            if (own == null)
                return false;
            if (call.Legs.Count > 2)
                call.Legs.Remove(own);
            else
                _calls.Remove(call);
            return true;
        }

        public int TWS_HoldCall(string tokenGuid, string szCall, string szDevice)
        {
            return change(tokenGuid, device => szDevice == device && setState(szCall, szDevice, EConnectionState.established, EConnectionState.held));
        }

        public int TWS_RetrieveCall(string tokenGuid, string szCall, string szDevice)
        {
            return change(tokenGuid, device => szDevice == device && setState(szCall, szDevice, EConnectionState.held, EConnectionState.established));
        }

        private bool setState(string connectionId, string device, EConnectionState from, EConnectionState to)
        {
            Call call;
            Leg own = ownLeg(connectionId, device, out call);
            if (own == null || own.State != from)
                return false;
            own.State = to;
            return true;
        }

        public int TWS_AlternateCall(string tokenGuid, string szActiveCall, string szActiveDev, string szHeldCall, string szHeldDev)
        {
            return change(tokenGuid, device => szActiveDev == device && szHeldDev == device
                && setState(szActiveCall, device, EConnectionState.established, EConnectionState.held)
                && setState(szHeldCall, device, EConnectionState.held, EConnectionState.established));
        }

        /// <summary>The device's active call and its held call, for the by-default-device operations.</summary>
        private bool activeAndHeld(string device, out Call active, out Call held)
        {
            active = _calls.FirstOrDefault(c => c.Legs.Any(l => l.Device == device && l.State == EConnectionState.established));
            held = _calls.FirstOrDefault(c => c.Legs.Any(l => l.Device == device && l.State == EConnectionState.held));
            return active != null && held != null;
        }

        public int TWS_AlternateCallActiveByDefaultDevice(string tokenGuid)
        {
            return change(tokenGuid, device =>
            {
                Call active, held;
                if (!activeAndHeld(device, out active, out held))
                    return false;
                active.Legs.First(l => l.Device == device).State = EConnectionState.held;
                held.Legs.First(l => l.Device == device).State = EConnectionState.established;
                return true;
            });
        }

        /// <summary>Joins the other party of the held call to the other party of the active call, and leaves both.</summary>
        public int TWS_TransferCallActiveByDefaultDevice(string tokenGuid)
        {
            return change(tokenGuid, device =>
            {
                Call active, held;
                if (!activeAndHeld(device, out active, out held) || active.Conference || held.Conference)
                    return false;
                held.Legs.RemoveAll(l => l.Device == device);
                held.Legs.AddRange(active.Legs.Where(l => l.Device != device));
                _calls.Remove(active);
                return true;
            });
        }

        /// <summary>Makes one conference of the held call and the active call.</summary>
        public int TWS_ConferenceCallActiveByDefaultDevice(string tokenGuid)
        {
            return change(tokenGuid, device =>
            {
                Call active, held;
                if (!activeAndHeld(device, out active, out held))
                    return false;
                var conference = new Call { Id = nextId(), Conference = true };
                conference.Legs.AddRange(active.Legs.Concat(held.Legs.Where(l => l.Device != device)));
                conference.Legs.ForEach(l => l.State = EConnectionState.established);
                _calls.Remove(active);
                _calls.Remove(held);
                _calls.Add(conference);
                return true;
            });
        }

        /// <summary>Ends the active call, then takes back the held one.</summary>
        public int TWS_ReconnectCallActive(string tokenGuid, string szDevice)
        {
            return change(tokenGuid, device =>
            {
                Call active, held;
                if (szDevice != device || !activeAndHeld(device, out active, out held))
                    return false;
                clear(active.Legs.First(l => l.Device == device).ConnectionId, device);
                held.Legs.First(l => l.Device == device).State = EConnectionState.established;
                return true;
            });
        }

        /// <summary>Takes a call ringing on another device and answers it on the user's own.</summary>
        public int TWS_InterceptCallByDefaultDevice(string tokenGuid, string szTo)
        {
            return change(tokenGuid, device =>
            {
                Call call = _calls.FirstOrDefault(c => !c.Legs.Any(l => l.Device == device)
                    && c.Legs.Any(l => l.Device == szTo && l.State == EConnectionState.delivered && l.Direction == EConnectionDirection.in_));
                if (call == null)
                    return false;
                Leg ringing = call.Legs.First(l => l.Device == szTo);
                ringing.Device = device;
                ringing.Number = device;
                call.Legs.ForEach(l => l.State = EConnectionState.established);
                return true;
            });
        }

        /// <summary>Sends a call ringing on the device on to another number.</summary>
        public int TWS_DivertCall(string tokenGuid, string szCall, string szDevice, string szTo)
        {
            return change(tokenGuid, device =>
            {
                Call call;
                Leg own = ownLeg(szCall, szDevice, out call);
                if (own == null || szDevice != device || own.State != EConnectionState.delivered || own.Direction != EConnectionDirection.in_
                    || string.IsNullOrWhiteSpace(szTo) || call.Legs.Any(l => l.Number == szTo))
                    return false;
                call.Legs[call.Legs.IndexOf(own)] = legFor(szTo, EConnectionDirection.in_);
                return true;
            });
        }

        #endregion
    }
}
