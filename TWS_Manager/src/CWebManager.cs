/*
 * Wraps four WCF service clients (user, NTLM-authenticated user, admin and toolkit) behind one
 * object tied to a single server, port and connection type. Each constructor stores those values
 * and then calls initWebManager, which builds every endpoint address from them and creates the
 * clients, unless the server name is blank. The public methods then forward to one of those
 * clients. Methods in the User region catch any exception, log it through CLogger and return null,
 * false or nothing; the Admin-region methods and GetVersion let exceptions reach the caller.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using TWS_Constants;
using TWS_Database;
using Telvirex.TWS.GenericClass;
using DaldaTor;
using TWS_Manager.Security;
using TWS_Manager.TWS_AdminWebSvc;
using TWS_Manager.TWS_ToolkitWebSvc;
using TWS_Manager.TWS_UserWebSvc;
using BasicHttpBinding = System.ServiceModel.BasicHttpBinding;
using BasicHttpSecurityMode = System.ServiceModel.BasicHttpSecurityMode;
using Binding = System.ServiceModel.Channels.Binding;
using EndpointAddress = System.ServiceModel.EndpointAddress;
using HttpClientCredentialType = System.ServiceModel.HttpClientCredentialType;
#pragma warning disable 1591

namespace TWS_Manager
{
    public class CWebManager
    {
        string _servername;
        /// <summary>
        /// Default port, kept when the single-argument constructor is used; every endpoint URL
        /// includes the port explicitly.
        /// </summary>
        int _port = 8000;
        /// <summary>
        /// Formatted by its enum name as the URL scheme of every address, so member names must be
        /// usable as schemes. Constructors without a connection type leave it at the enum's default
        /// value.
        /// </summary>
        EConnectionType _connectionType;

        /// <summary>
        /// Set once per instance by the init methods; they stay null when the server name was
        /// blank, and any call through them then throws.
        /// </summary>
        AdminServiceClient _ws_admin;
        UserServiceClient _ws_user;
        TWS_AuthUserWebSvc.UserServiceClient _ws_auth_user;
        ToolkitWebSvcClient _ws_toolkit;

        /// <summary>
        /// The internal setters only change the stored value and never rebuild the clients, so a
        /// change after construction does not reach their endpoint addresses.
        /// </summary>
        public string Servername
        {
            get { return _servername;}
            internal set { _servername = value;}
        }

        public int Port
        {
            get { return _port; }
            internal set { _port = value; }
        }

        public EConnectionType ConnectionType
        {
            get { return _connectionType; }
            internal set { _connectionType = value; }
        }

        /// <summary>
        /// Leaves the port at 8000 and the connection type at its default.
        /// </summary>
        internal CWebManager(string serverName)
        {
            Servername = serverName;
            initWebManager();
        }

        internal CWebManager(string serverName, int port)
        {
            Servername = serverName;
            Port = port;
            initWebManager();
        }

        internal CWebManager(string serverName, int port, EConnectionType connectionType)
        {
            Servername = serverName;
            Port = port;
            ConnectionType = connectionType;
            initWebManager();
        }
        #region User
        #region Token
        /// <summary>
        /// Identifies the caller by Environment.UserName, the account name of the current process,
        /// rather than by a token.
        /// </summary>
        public CAutoConnectInfos GetAutoConnectInfos()
        {
            try
            {
                return _ws_user.TWS_GetAutoConnectInfos(Environment.UserName);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
                return null;
            }
        }

        /// <summary>
        /// Sends no username or password and goes through the auth client, whose binding
        /// authenticates with the current Windows identity over NTLM; the overload below uses the
        /// plain user client with explicit credentials instead.
        /// </summary>
        public CResult<CToken> GetMyToken()
        {
            try
            {
                return _ws_auth_user.TWS_GetMyToken2(CApiKeysManager.Create(Servername, EApiKeyScope.External), null, null);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
                return null;
            }
        }

        /// <summary>
        /// A null result means an exception was caught and logged, not anything the service itself
        /// reported.
        /// </summary>
        public CResult<CToken> GetMyToken(string username, string password)
        {
            try
            {
                return _ws_user.TWS_GetMyToken2(CApiKeysManager.Create(Servername, EApiKeyScope.External), username, password);

            }
            catch (Exception e)
            {
                CLogger.Error(e);
                return null;
            }
        }

        /// <summary>
        /// Uses an administrator's credentials to request the token of the user named by username,
        /// with the same null-on-exception handling.
        /// </summary>
        public CResult<CToken> GetToken(string adminUsername,string adminPassword, string username)
        {
            try
            {
                return _ws_user.TWS_GetMyTokenAdmin(CApiKeysManager.Create(Servername, EApiKeyScope.External),adminUsername,adminPassword,username);

            }
            catch (Exception e)
            {
                CLogger.Error(e);
                return null;
            }
        }
        #endregion
        #region profile

        public CUserProfile GetMyProfile(string tokenGuid)
        {
            try
            {
                return _ws_user.TWS_GetMyProfile(tokenGuid);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
                return null;
            }
        }

        public CContact GetMyUser(string tokenGuid)
        {
            try
            {
                return _ws_user.TWS_GetMyUser(tokenGuid);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
                return null;
            }
        }
        #endregion
        #region Toolkit

        /// <summary>
        /// Returns true only when the toolkit call returns 0; any other return code and any
        /// exception both give false, so callers cannot tell them apart.
        /// </summary>
        public bool StartMonitor(string tokenGuid, string device)
        {
            try
            {
                if (_ws_toolkit.TWS_WebStartMonitor(tokenGuid, "TWS-CAL", device) == 0)
                    return true;
            }
            catch (Exception e)
            {
                CLogger.Error(e);
            }
            return false;
        }

        public void StopMonitor(string tokenGuid, string device)
        {
            try
            {
                _ws_toolkit.TWS_WebStopMonitor(tokenGuid, "TWS-CAL", device);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
            }
        }

        /// <summary>
        /// This is the only event method that takes the token; GetEvent and
        /// DisconnectFromEventService below take just an event id string.
        /// </summary>
        public string ConnectToEventService(string tokenGuid)
        {
            try
            {
                return _ws_toolkit.TWS_ConnectToEventService(tokenGuid);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
                return null;
            }
        }

        public CTLKGenericEvent GetEvent(string eventId)
        {
            try
            {
                return _ws_toolkit.TWS_GetEvent(eventId);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
                return null;
            }
        }

        public void DisconnectFromEventService(string eventId)
        {
            try
            {
                _ws_toolkit.TWS_DisconnectFromEventService(eventId);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
            }
        }

        /// <summary>
        /// The call-control methods from here on discard any service result and only log
        /// exceptions, so a failed action is invisible to the caller.
        /// </summary>
        public void MakeCall(string tokenGuid, string number)
        {
            try
            {
                _ws_toolkit.TWS_MakeCallByDefaultDevice(tokenGuid, number);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
            }
        }

        public void AnswerCall(string tokenGuid, string connectionId,string device)
        {
            try
            {
                _ws_toolkit.TWS_AnswerCall(tokenGuid, connectionId,device);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
            }
        }

        /// <summary>
        /// Only the token and the device to intercept are sent; the service call is the
        /// default-device variant.
        /// </summary>
        public void InterceptCall(string tokenguid,string interceptDevice)
        {
            try
            {
                _ws_toolkit.TWS_InterceptCallByDefaultDevice(tokenguid, interceptDevice);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
            }
        }

        public void ClearCall(string tokenGuid, string connectionId,string device)
        {
            try
            {
                _ws_toolkit.TWS_ClearConnection(tokenGuid, connectionId,device);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
            }
        }

        public void HoldCall(string tokenGuid, string connectionId,string device)
        {
            try
            {
                _ws_toolkit.TWS_HoldCall(tokenGuid, connectionId,device);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
            }
        }

        /// <summary>
        /// Unholding maps onto the service's retrieve operation.
        /// </summary>
        public void UnholdCall(string tokenGuid, string connectionId,string device)
        {
            try
            {
                _ws_toolkit.TWS_RetrieveCall(tokenGuid, connectionId,device);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
            }
        }

        /// <summary>
        /// The active and the held call are each named by their own connection id and device pair.
        /// </summary>
        public void AlternateCall(string tokenGuid,string activeConnectionId,string activeDevice,string holdConnectionId,string holdDevice)
        {
            try
            {
                _ws_toolkit.TWS_AlternateCall(tokenGuid,activeConnectionId,activeDevice,holdConnectionId,holdDevice);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
            }
        }
        public void AlternateCallByDefaultDevice(string tokenGuid)
        {
            try
            {
                _ws_toolkit.TWS_AlternateCallActiveByDefaultDevice(tokenGuid);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
            }
        }

        /// <summary>
        /// The service takes connectionId before device, the reverse of this method's parameter
        /// order, so the two are swapped on the way through.
        /// </summary>
        public void DivertCall(string tokenGuid, string device,string connectionId,string to)
        {
            try
            {
                _ws_toolkit.TWS_DivertCall(tokenGuid,connectionId,device,to);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
            }
        }
        public void TransferCallByDefaultDevice(string tokenGuid)
        {
            try
            {
                _ws_toolkit.TWS_TransferCallActiveByDefaultDevice(tokenGuid);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
            }
        }
        public void ReconnectCall(string tokenGuid, string connectionId, string device)
        {
            try
            {
                 _ws_toolkit.TWS_ReconnectCallActive(tokenGuid, device);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
            }
        }
        public void ConferenceCallByDefaultDevice(string tokenGuid)
        {
            try
            {
                _ws_toolkit.TWS_ConferenceCallActiveByDefaultDevice(tokenGuid);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
            }
        }

        #endregion
        #region Other

        /// <summary>
        /// Only a non-blank result goes through CUtils.ReplaceInvalidXmlCharacters; null, empty or
        /// whitespace-only results are returned as they came, and an exception gives null.
        /// </summary>
        public string GetMyAlerter(string tokenGuid)
        {
            string result;
            try
            {
                result = _ws_user.TWS_GetMyAlerter(tokenGuid);
                if(!string.IsNullOrWhiteSpace(result))
                    result = CUtils.ReplaceInvalidXmlCharacters(result);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
                return null;
            }
            return result;
        }

        public ObservableCollection<CUserPhone> GetUserPhones(string tokenGuid)
        {
            try
            {
                return _ws_user.TWS_GetUserPhones(tokenGuid);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
                return null;
            }
        }

        public CContact GetPerson(string tokenGuid, string personGuid)
        {
            try
            {
                return _ws_user.TWS_GetPerson(tokenGuid, personGuid);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
                return null;
            }
        }

        public ObservableCollection<CContact> GetContact(string tokenGuid, string personGuid)
        {
            try
            {
                return _ws_user.TWS_GetContactsByPerson(tokenGuid, personGuid);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
                return null;
            }
        }

        public CSearchResult SearchPeople(string tokenGuid, string value)
        {
            try
            {
                return _ws_user.TWS_SearchPeople(tokenGuid, value);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
                return null;
            }
        }
        #endregion
        #endregion
        #region Admin

        /// <summary>
        /// Always fetches every company and filters locally. A null argument returns the service's
        /// collection itself, an empty array yields an empty collection, and GUIDs match by exact,
        /// case-sensitive string equality.
        /// </summary>
        public ObservableCollection<CCompany> GetCompanies(string[] companiesGuids = null)
        {
            ObservableCollection<CCompany> temp = _ws_admin.TWS_GetAllCompanies();
            if (companiesGuids != null)
            {
                return new ObservableCollection<CCompany>(temp.Where(u => companiesGuids.Contains(u.Guid)));
            }
            return temp;
        }

        /// <summary>
        /// Like the other admin methods, no try/catch: service faults and a null client propagate
        /// to the caller.
        /// </summary>
        public ObservableCollection<CDomain> GetDomains(string companyGuid)
        {
                return _ws_admin.TWS_GetDomainsByCompany(companyGuid);
        }

        public ObservableCollection<CContact> GetUsers(string domainGuid)
        {
                return _ws_admin.TWS_GetUsersByDomain(domainGuid);
        }

        public CAdminUser CheckAdminUser(string username, string password)
        {
            // A blank username or password returns null without contacting the service.
            if (string.IsNullOrWhiteSpace(username) || string.IsNullOrWhiteSpace(password))
                return null;

            // The password is replaced by its MD5 hex digest here, so it is never passed in clear.
            password = Md5Hash(password);

            var now = DateTime.UtcNow;
            // Rounds the current UTC time down to a five-minute boundary: at 14:37:52 the minute
            // becomes 37 - 37 % 5 = 35 and seconds become 0, so the stamp ends in 1435. The stamp
            // stays the same throughout a five-minute window and changes at each boundary.
            var utcNow = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute - (now.Minute % 5), 0, DateTimeKind.Utc);
            string formatDate = utcNow.ToString("yyyyMMddHHmm");
            // The value sent is MD5(MD5(password) + stamp), both digests in lowercase hex, so it
            // changes every five minutes.
            string hash = Md5Hash(password + formatDate);

            return _ws_admin.TWS_CheckAdminUser(username, hash);
        }

        public ObservableCollection<CApplication> GetApplication()
        {
            return _ws_admin.TWS_GetAllApplications();
        }

        /// <summary>
        /// Resolves the application by short name first; if that lookup returns null, reading its
        /// Guid throws and the exception is not caught. The type list passed to the service holds
        /// only EGuidType.person.
        /// </summary>
        public ObservableCollection<CMiniData> GetAuthorisationUsersByApplication(string applicationShortName, string domainGuid)
        {
            var app = _ws_admin.TWS_GetApplicationByShortName(applicationShortName);
            ObservableCollection<EGuidType> paramMix = new ObservableCollection<EGuidType>();
            paramMix.Add(EGuidType.person);
            return _ws_admin.TWS_GetAuthorizedMiniDataBySomething(EGuidType.application,app.Guid,paramMix, domainGuid);

        }
        /// <summary>
        /// Encodes the text as UTF-8 and returns the digest as 32 lowercase hex characters, two per
        /// byte, so 0xAB becomes "ab".
        /// </summary>
        private static string Md5Hash(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            MD5CryptoServiceProvider tGen = new MD5CryptoServiceProvider();
            StringBuilder tBuilder = new StringBuilder();
            foreach (byte b in tGen.ComputeHash(data))
            {
                tBuilder.Append(b.ToString("X2").ToLower());
            }

            return tBuilder.ToString();
        }
        #endregion

        public string GetVersion()
        {
            return _ws_admin.TWS_GetVersion();
        }
        

        private void initWebManager()
        {
            // A blank server name returns before any client exists, leaving all four fields null;
            // User-region methods then log the resulting exceptions while admin methods throw
            // them. The order of the four init calls does not matter, as each sets only its own
            // field.
            if (string.IsNullOrWhiteSpace(_servername))
                return;
            initUserWebSvc();
            initAuthUserWebSvc();
            initAdminWebSvc();
            initToolKitWebSvc();
        }

        private void initUserWebSvc()
        {
            // The scheme text is the connection type's enum name, followed by server, port and the
            // service path.
            string address = string.Format("{0}://{1}:{2}/tws/TWS_UserWebSvc/TWS_UserWebSvc.svc", _connectionType, _servername, _port);

            // Creates the client on first use; otherwise only the address is replaced and the
            // existing binding is kept.
            if (_ws_user == null)
                _ws_user = new UserServiceClient(buildBinding(), new EndpointAddress(address));
            else
                _ws_user.Endpoint.Address = new EndpointAddress(address);
        }

        private void initAuthUserWebSvc()
        {
            // Same server and port as the other clients, but under the tws_auth path and paired
            // with the NTLM binding.
            string address = string.Format("{0}://{1}:{2}/tws_auth/TWS_UserWebSvc/TWS_UserWebSvc.svc", _connectionType, _servername, _port);

            if (_ws_auth_user == null)
                _ws_auth_user = new TWS_AuthUserWebSvc.UserServiceClient(buildAuthBinding(), new EndpointAddress(address));
            else
                _ws_auth_user.Endpoint.Address = new EndpointAddress(address);
        }

        private void initAdminWebSvc()
        {
            string address = string.Format("{0}://{1}:{2}/tws/TWS_AdminWebSvc/TWS_AdminWebSvc.svc", _connectionType, _servername, _port);

            if (_ws_admin == null)
                _ws_admin = new AdminServiceClient(buildBinding(), new EndpointAddress(address));
            else
                _ws_admin.Endpoint.Address = new EndpointAddress(address);
        }

        private void initToolKitWebSvc()
        {
            string address = string.Format("{0}://{1}:{2}/tws/TWS_ToolkitWebSvc/TWS_ToolkitWebSvc.svc", _connectionType, _servername, _port);

            if (_ws_toolkit == null)
                _ws_toolkit = new ToolkitWebSvcClient(buildBinding(), new EndpointAddress(address));
            else
                _ws_toolkit.Endpoint.Address = new EndpointAddress(address);
        }

        /// <summary>
        /// Raises every message size and reader quota to int.MaxValue so large responses are not
        /// rejected by WCF's default limits. MaxBufferSize and MaxReceivedMessageSize stay equal
        /// because buffered BasicHttpBinding requires them to match. Each call returns a new
        /// binding, so the clients don't share one instance.
        /// </summary>
        private Binding buildBinding()
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.MaxBufferSize = int.MaxValue;
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.MaxBufferPoolSize = int.MaxValue;
            binding.ReaderQuotas = new XmlDictionaryReaderQuotas();
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            binding.ReaderQuotas.MaxDepth = int.MaxValue;
            binding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            return binding;
        }

        private Binding buildAuthBinding()
        {
            // TransportCredentialOnly authenticates at the HTTP level without requiring HTTPS, and
            // NTLM makes the client present the current Windows identity; the size limits match
            // buildBinding.
            BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.TransportCredentialOnly);
            binding.MaxBufferSize = int.MaxValue;
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.MaxBufferPoolSize = int.MaxValue;
            binding.ReaderQuotas = new XmlDictionaryReaderQuotas();
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            binding.ReaderQuotas.MaxDepth = int.MaxValue;
            binding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Ntlm;
            return binding;
        }
    }
}
