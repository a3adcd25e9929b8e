/*
 * Keeps one shared view model that connects to a telephony web server, exposes bindable connection
 * and error flags, and passes call events on to subscribers. Init picks the server from the
 * settings or the command line and builds a CTwsManager on port 8000 over HTTP. It then checks the
 * version, hooks the manager's connection, server and call events, initialises the conversation,
 * alert and control helpers, connects, and checks that the first user is authorised. The manager
 * callbacks keep EventConnected and CtiConnected current, and call events pass only while those
 * flags and LyncConnected are all true. Reset disposes the manager and clears the state, so
 * MakeCall and SearchPeople need a successful Init before they can reach the manager.
 */
using Telvirex.TWS.GenericClass;
using Microsoft.Lync.Controls;
using Microsoft.Lync.Model;
using Microsoft.Lync.Model.Conversation;
using Microsoft.Lync.Model.Extensibility;
using System;
using System.Runtime.CompilerServices;
using System.Xml;
using TWS_Database;
using RalroNia.Tools;
using RalroNia.Theme;
using DaldaTor;
using TWS_Manager;
using DradeNix;
using System.Linq;
using System.Threading;

namespace RalroNia.TWS
{
	public class CTwsController: ViewModelBase
	{
		/// <summary>
		/// Serialises creation and assignment of the shared instance in Instance.
		/// </summary>
		private static object _locker = new object();

		private static CTwsController _instance;

		/// <summary>
		/// Created by Init once a server name is known, and disposed and set to null by Reset.
		/// Members that read it assume Init got past the server check.
		/// </summary>
		private CTwsManager _manager;

		/// <summary>
		/// Only the constructor assigns this field, setting it to an empty string, so TokenGuid
		/// returns that empty string.
		/// </summary>
		private string _token;

		private string _nextEvent;

		private CGenericEventSerializer _gs;

		private CSettings _settings;

		private bool _canChangeServer;

		private string _device;

		private bool _canChooseId;

		private bool _ctiConnected;

		/// <summary>
		/// Nullable so it can hold an unknown state. manager_OnCallEvent needs exactly true, so
		/// both null and false block call events.
		/// </summary>
		private bool? _lyncConnected;

		private bool _eventConnected;

		private bool _selectedConnectionParameterTabItem;

		private string _currentUsername;

		private string _currentServername;

		private bool _isErrorTwsConnection;

		private bool _isErrorNotAuthorize;

		private CVersion _version;

		private bool _showErrorVersion;

		private bool _isLoading;

		private ConversationModel _conversationModel;

		private DelegateCommand<object> _command_LoadParameters;

		private DelegateCommand<object> _command_AnswerCall;

		public static CTwsController Instance
		{
			// The lock means concurrent first readers all get the same object instead of each
			// creating one.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				lock (_locker)
				{
					if (_instance == null)
					{
						_instance = new CTwsController();
					}
					return _instance;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				lock (_locker)
				{
					if (_instance == null)
					{
						_instance = value;
					}
				}
			}
		}

		public CTwsManager Manager
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _manager;
			}
		}

		public event Action<XmlDocument> AllEvent;

		public event Action<CGenericCCo[]> CallEvent;

		public event Action<XmlDocument> SupervisionEvent;

		public event Action<XmlDocument> AllEvent2;

		public event Action<string, Exception> Error;

		public string TokenGuid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _token;
			}
		}

		public CSettings Settings
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _settings;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_settings = value;
				RaisePropertyChanged("Settings");
			}
		}

		public string CurrentUsername
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _currentUsername;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_currentUsername = value;
				RaisePropertyChanged("CurrentUsername");
			}
		}

		public string CurrentServername
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _currentServername;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_currentServername = value;
				RaisePropertyChanged("CurrentServername");
			}
		}

		public bool CanChangeServer
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _canChangeServer;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_canChangeServer = value;
				RaisePropertyChanged("CanChangeServer");
			}
		}

		public bool CanChooseId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _canChooseId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_canChooseId = value;
				RaisePropertyChanged("CanChooseId");
			}
		}

		public bool EventConnected
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _eventConnected;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_eventConnected = value;
				RaisePropertyChanged("EventConnected");
			}
		}

		public bool CtiConnected
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ctiConnected;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_ctiConnected = value;
				RaisePropertyChanged("CtiConnected");
			}
		}

		public bool? LyncConnected
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _lyncConnected;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set
			{
				_lyncConnected = value;
				RaisePropertyChanged("LyncConnected");
			}
		}

		public bool SelectedConnectionParameterTabItem
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _selectedConnectionParameterTabItem;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_selectedConnectionParameterTabItem = value;
				RaisePropertyChanged("SelectedConnectionParameterTabItem");
			}
		}

		public string CurrentDevice
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _device;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_device = value;
				RaisePropertyChanged("CurrentDevice");
			}
		}

		public bool ShowConnectionParameters
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Worked out on every read. For example, it becomes false only after Init has
				// cleared both CanChangeServer (server taken from the command line) and
				// CanChooseId (connecting without credentials succeeded).
				return _canChooseId || _canChangeServer;
			}
		}

		public bool IsErrorTwsConnection
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _isErrorTwsConnection;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_isErrorTwsConnection = value;
				RaisePropertyChanged("IsErrorTwsConnection");
			}
		}

		public bool IsErrorNotAuthorize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _isErrorNotAuthorize;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_isErrorNotAuthorize = value;
				RaisePropertyChanged("IsErrorNotAuthorize");
			}
		}

		public CVersion Version
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Created on first read so that Init can call CheckVersion on it without any
				// earlier setup.
				if (_version == null)
				{
					_version = new CVersion();
				}
				return _version;
			}
		}

		public bool ShowErrorVersion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _showErrorVersion;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_showErrorVersion = value;
				RaisePropertyChanged("ShowErrorVersion");
			}
		}

		public bool IsLoading
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _isLoading;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_isLoading = value;
				RaisePropertyChanged("IsLoading");
			}
		}

		public ConversationModel ConversationModel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _conversationModel;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_conversationModel = value;
				RaisePropertyChanged("ConversationModel");
			}
		}

		public DelegateCommand<object> Command_LoadParameters
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Created on first read and then reused, so bindings always get the same command
				// object.
				if (_command_LoadParameters == null)
				{
					_command_LoadParameters = new DelegateCommand<object>(onLoadParameters);
				}
				return _command_LoadParameters;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void onLoadParameters(object parameter)
		{
			// Replaces the whole Settings object, and the setter notifies bindings. Changes that
			// were edited but not saved are lost.
			Settings = CSettings.Load();
		}

		public DelegateCommand<object> Command_AnswerCall
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (_command_AnswerCall == null)
				{
					_command_AnswerCall = new DelegateCommand<object>(onAnswerCall);
				}
				return _command_AnswerCall;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void onAnswerCall(object parameter)
		{
			// The parameter must be an object array holding a CUserInformation at index 0 and a
			// CGenericConnection at index 1. Any other shape throws a cast or index exception, and
			// this method does not catch it.
			object[] values = (object[])parameter;
			CUserInformation cUserInformation = (CUserInformation)values[0];
			CGenericConnection cGenericConnection = (CGenericConnection)values[1];
			// Answers the given connection on the first device of that user, using that user's own
			// web manager and token.
			cUserInformation.WebManager.AnswerCall(cUserInformation.Token.Guid, cGenericConnection.m_connectionId, cUserInformation.MyUser.Devices[0].Number);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CTwsController()
		{
			_token = string.Empty;
			_nextEvent = string.Empty;
			// Both flags start true, so the connection parameters stay visible until Init narrows
			// them.
			_canChangeServer = true;
			_canChooseId = true;
			try
			{
				_gs = new CGenericEventSerializer();
				_nextEvent = "";
				LangHelper.OnChangedLanguage += LangHelper_OnChangedLanguage;
			}
			catch(Exception exception)
			{
				// A failure here is only logged, so the instance is still built with the defaults
				// set above.
				DaldaTor.CLogger.Error(exception);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LangHelper_OnChangedLanguage(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Raises the status properties again on a language change, so that bindings read them
			// again even though their values have not changed.
			RaisePropertyChanged("EventConnected");
			RaisePropertyChanged("CtiConnected");
			RaisePropertyChanged("LyncConnected");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MakeCall(string number)
		{
			try
			{
				// Uses the token of the first user entry. If no manager exists or the list is
				// empty, the exception is logged and no call is placed.
				_manager.WebManager.MakeCall(_manager.UserInformation[0].Token.Guid, number);
			}
			catch (Exception exception)
			{
				DaldaTor.CLogger.Error(exception);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AnswerCall()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CSearchResult SearchPeople(string searchValue)
		{
			try
			{
				return _manager.WebManager.SearchPeople(_manager.UserInformation[0].Token.Guid, searchValue);
			}
			catch (Exception exception)
			{
				DaldaTor.CLogger.Error(exception);
				// Callers must treat null as failure, because every exception ends up here.
				return null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Reset()
		{
			// Works when no manager exists yet. LyncConnected, Settings, ConversationModel,
			// CanChangeServer and CanChooseId are left as they are.
			_manager?.Dispose();
			_manager = null;
			CtiConnected = false;
			EventConnected = false;
			ShowErrorVersion = false;
			IsErrorNotAuthorize = false;
			IsErrorTwsConnection = false;
			CurrentUsername = null;
			CurrentServername = null;
			CurrentDevice = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Init()
		{
			string[] commandLineArgs = Environment.GetCommandLineArgs();
			Settings = CSettings.Load();
			if (commandLineArgs.Length > 1)
			{
				// Drops the program path (the first argument) and takes the first remaining
				// argument that does not contain "addOnExplicitLoad". For example, ["app.exe",
				// "/addOnExplicitLoad", "tws01"] gives "tws01", which fixes the server and locks
				// the choice.
				string server = commandLineArgs.Except(new[] { commandLineArgs.First() }).FirstOrDefault(u => !u.Contains("addOnExplicitLoad"));
				if (!string.IsNullOrWhiteSpace(server))
				{
					CanChangeServer = false;
					Settings.Server = server;
				}
			}
			CurrentServername = Settings.Server;
			if (string.IsNullOrEmpty(CurrentServername))
			{
				// Without a server name, no manager is created and no error flag is raised.
				return false;
			}
			_manager = new CTwsManager(CurrentServername, 8000, EConnectionType.HTTP);
			bool? versionChecked = Version.CheckVersion(_manager);
			// Only an explicit false counts as a mismatch, so a null result lets Init carry on. A
			// "__showTest" argument skips this failure.
			if (versionChecked == false && !commandLineArgs.Contains("__showTest"))
			{
				Reset();
				ShowErrorVersion = true;
				return false;
			}
			// Handlers and helpers are attached before Connect, so any events the manager raises
			// while connecting reach them.
			_manager.OnConnectionEvent += manager_OnConnectionEvent;
			_manager.OnServerEvent += manager_OnServerEvent;
			_manager.OnCallEvent += manager_OnCallEvent;
			ConversationModel = new ConversationModel(_manager);
			Alerter.Init(_manager);
			TWSConversationControl.Init(_manager);
			// First tries to connect without credentials. If that succeeds, the ID cannot be
			// chosen. Otherwise it tries again with the stored username and password.
			CResult cResult = _manager.Connect();
			if (!cResult.Ok)
			{
				cResult = _manager.Connect(Settings.Username, Settings.Password);
			}
			else
			{
				CanChooseId = false;
			}
			if (!cResult.Ok)
			{
				// Unlike the version and authorisation failures, a failed connection does not call
				// Reset, so the manager and its handlers stay in place.
				IsErrorTwsConnection = true;
				return false;
			}
			// Needs at least one user entry, and the first entry's profile must list "TWSPresence"
			// among its authorised applications.
			if (_manager.UserInformation.Count == 0 || !_manager.UserInformation[0].UserProfile.AuthorizedApplications.Contains("TWSPresence"))
			{
				Reset();
				IsErrorNotAuthorize = true;
				return false;
			}
			CurrentUsername = _manager.UserInformation[0].MyUser.UserInfos.Username;
			// Expects the first user to have at least one device. Otherwise the indexer throws out
			// of Init.
			CurrentDevice = _manager.UserInformation[0].MyUser.Devices[0].Number;
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void manager_OnCallEvent(CUserInformation sender, CGenericCCo[] e)
		{
			// Events that fail any of these checks are dropped, not queued for later.
			if (CallEvent != null && EventConnected && CtiConnected)
			{
				if (LyncConnected == true)
				{
					CallEvent(e);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void manager_OnServerEvent(CUserInformation sender, CGenericServerEvent serverEvent)
		{
			// Any message other than "CTI_CONNECTED" sets the flag to false, so every server event
			// can change the CTI state.
			CtiConnected = (serverEvent.message == "CTI_CONNECTED");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void manager_OnConnectionEvent(CUserInformation sender, CConnectionEvent connectionEvent)
		{
			// Reflects the manager's latest connection event. While this is false,
			// manager_OnCallEvent stops passing call events on.
			EventConnected = connectionEvent.Connected;
		}
	}
}
