using System;
using System.Collections.Generic;
using System.Threading;
using DaldaTor;
using Telvirex.TWS.GenericClass;
using TWS_Database;

namespace TWS_Manager
{
    /// <summary>
    /// Signs users in to a TWS server, then monitors their device and follows the toolkit's event channel on
    /// its own thread, raising the connection, server and call events it reads there.
    /// </summary>
    public class CTwsManager : IDisposable
    {
        private const int ReconnectDelay = 5000;
        private const int ReadDelay = 500;

        private readonly CWebManager _webManager;
        /// <summary>
        /// The event channel is read through a client of its own, so that its reads never hold up the commands.
        /// </summary>
        private readonly CWebManager _eventWebManager;
        private readonly List<CUserInformation> _userInformation = new List<CUserInformation>();
        private readonly ManualResetEvent _stopped = new ManualResetEvent(false);
        private volatile string _eventId;

        public event Action<CUserInformation, CConnectionEvent> OnConnectionEvent;
        public event Action<CUserInformation, CGenericServerEvent> OnServerEvent;
        public event Action<CUserInformation, CGenericCCo[]> OnCallEvent;

        public CTwsManager(string serverName, int port, EConnectionType connectionType)
        {
            _webManager = new CWebManager(serverName, port, connectionType);
            _eventWebManager = new CWebManager(serverName, port, connectionType);
        }

        public CWebManager WebManager
        {
            get { return _webManager; }
        }

        public List<CUserInformation> UserInformation
        {
            get { return _userInformation; }
        }

        /// <summary>
        /// Signs in with the Windows account, through the server's authenticated service.
        /// </summary>
        public CResult Connect()
        {
            return connect(_webManager.GetMyToken());
        }

        public CResult Connect(string username, string password)
        {
            return connect(_webManager.GetMyToken(username, password));
        }

        private CResult connect(CResult<CToken> token)
        {
            if (token == null || !token.Ok || token.Data == null)
                return new CResult { Ok = false };

            CUserInformation user = new CUserInformation(_webManager, token.Data);
            if (user.MyUser == null || user.UserProfile == null)
                return new CResult { Ok = false };

            _userInformation.Add(user);
            if (user.Device != null)
                _webManager.StartMonitor(user.Token.Guid, user.Device);

            new Thread(() => followEvents(user)) { IsBackground = true, Name = "TWS events" }.Start();
            return new CResult { Ok = true };
        }

        /// <summary>
        /// Connects to the event service, then reads it until Dispose, pausing after a read that brought nothing;
        /// a failed read counts as a lost connection, and the channel is opened again after a pause.
        /// </summary>
        private void followEvents(CUserInformation user)
        {
            while (!_stopped.WaitOne(0))
            {
                if (_eventId == null)
                {
                    _eventId = _eventWebManager.ConnectToEventService(user.Token.Guid);
                    if (_eventId == null)
                    {
                        _stopped.WaitOne(ReconnectDelay);
                        continue;
                    }
                    raise(() => OnConnectionEvent?.Invoke(user, new CConnectionEvent { Connected = true }));
                }

                CTLKGenericEvent events = _eventWebManager.GetEvent(_eventId);
                if (_stopped.WaitOne(0))
                    break;
                if (events == null)
                {
                    _eventId = null;
                    raise(() => OnConnectionEvent?.Invoke(user, new CConnectionEvent { Connected = false }));
                    _stopped.WaitOne(ReconnectDelay);
                    continue;
                }
                if (events.m_Events == null || events.m_Events.Length == 0)
                {
                    _stopped.WaitOne(ReadDelay);
                    continue;
                }
                foreach (CGenericEvent genericEvent in events.m_Events)
                {
                    if (genericEvent.m_serverEvent != null)
                        raise(() => OnServerEvent?.Invoke(user, genericEvent.m_serverEvent));
                    if (genericEvent.m_CCos != null)
                        raise(() => OnCallEvent?.Invoke(user, genericEvent.m_CCos));
                }
            }
        }

        /// <summary>
        /// A failing handler is logged, so that it cannot end the event thread.
        /// </summary>
        private static void raise(Action handlers)
        {
            try
            {
                handlers();
            }
            catch (Exception e)
            {
                CLogger.Error(e);
            }
        }

        public void Dispose()
        {
            _stopped.Set();
            foreach (CUserInformation user in _userInformation)
            {
                if (user.Device != null)
                    _webManager.StopMonitor(user.Token.Guid, user.Device);
            }
            string eventId = _eventId;
            if (eventId != null)
                _webManager.DisconnectFromEventService(eventId);
        }
    }

    public class CConnectionEvent
    {
        public bool Connected { get; set; }
    }
}
