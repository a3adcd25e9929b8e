// The service contracts of the TWS stand-in server: the operations that the TWS client (CWebManager) calls,
// with the actions and parameter names of its generated contracts.
namespace TwsServer {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TWS_UserWebSvc.IUserService")]
    public interface IUserService {

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetAutoConnectInfos", ReplyAction="http://userservice.example/IUserService/TWS_GetAutoConnectInfosResponse")]
        TWS_Database.CAutoConnectInfos TWS_GetAutoConnectInfos(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetMyToken2", ReplyAction="http://userservice.example/IUserService/TWS_GetMyToken2Response")]
        TWS_Database.CResult<TWS_Database.CToken> TWS_GetMyToken2(string apiKey, string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetMyTokenAdmin", ReplyAction="http://userservice.example/IUserService/TWS_GetMyTokenAdminResponse")]
        TWS_Database.CResult<TWS_Database.CToken> TWS_GetMyTokenAdmin(string apiKey, string adminUsername, string adminPassword, string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetMyProfile", ReplyAction="http://userservice.example/IUserService/TWS_GetMyProfileResponse")]
        TWS_Database.CUserProfile TWS_GetMyProfile(string guidToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetMyUser", ReplyAction="http://userservice.example/IUserService/TWS_GetMyUserResponse")]
        TWS_Database.CContact TWS_GetMyUser(string guidToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetMyAlerter", ReplyAction="http://userservice.example/IUserService/TWS_GetMyAlerterResponse")]
        string TWS_GetMyAlerter(string guidToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SearchPeople", ReplyAction="http://userservice.example/IUserService/TWS_SearchPeopleResponse")]
        TWS_Database.CSearchResult TWS_SearchPeople(string guidToken, string search);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetPerson", ReplyAction="http://userservice.example/IUserService/TWS_GetPersonResponse")]
        TWS_Database.CContact TWS_GetPerson(string guidToken, string guidPerson);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetContactsByPerson", ReplyAction="http://userservice.example/IUserService/TWS_GetContactsByPersonResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContact> TWS_GetContactsByPerson(string guidToken, string guidPerson);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetUserPhones", ReplyAction="http://userservice.example/IUserService/TWS_GetUserPhonesResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CUserPhone> TWS_GetUserPhones(string guidToken);
    }
}

namespace TwsServer {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TWS_AuthUserWebSvc.IUserService")]
    public interface IAuthUserService {

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetMyToken2", ReplyAction="http://userservice.example/IUserService/TWS_GetMyToken2Response")]
        TWS_Database.CResult<TWS_Database.CToken> TWS_GetMyToken2(string apiKey, string username, string password);
    }
}

namespace TwsServer {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TWS_ToolkitWebSvc.IToolkitWebSvc")]
    public interface IToolkitWebSvc {

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_MakeCallByDefaultDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_MakeCallByDefaultDeviceResponse")]
        int TWS_MakeCallByDefaultDevice(string tokenGuid, string szTo);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ReconnectCallActive", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ReconnectCallActiveResponse")]
        int TWS_ReconnectCallActive(string tokenGuid, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_RetrieveCall", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_RetrieveCallResponse")]
        int TWS_RetrieveCall(string tokenGuid, string szCall, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_TransferCallActiveByDefaultDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_TransferCallActiveByDefaultDeviceResponse")]
        int TWS_TransferCallActiveByDefaultDevice(string tokenGuid);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ConnectToEventService", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ConnectToEventServiceResponse")]
        string TWS_ConnectToEventService(string tokenGuid);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_DisconnectFromEventService", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_DisconnectFromEventServiceResponse")]
        int TWS_DisconnectFromEventService(string eventId);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_GetEvent", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_GetEventResponse")]
        Telvirex.TWS.GenericClass.CTLKGenericEvent TWS_GetEvent(string eventId);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_WebStartMonitor", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_WebStartMonitorResponse")]
        int TWS_WebStartMonitor(string tokenGuid, string szApp, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_WebStopMonitor", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_WebStopMonitorResponse")]
        int TWS_WebStopMonitor(string tokenGuid, string szApp, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_AlternateCall", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_AlternateCallResponse")]
        int TWS_AlternateCall(string tokenGuid, string szActiveCall, string szActiveDev, string szHeldCall, string szHeldDev);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_AlternateCallActiveByDefaultDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_AlternateCallActiveByDefaultDeviceResponse")]
        int TWS_AlternateCallActiveByDefaultDevice(string tokenGuid);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_AnswerCall", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_AnswerCallResponse")]
        int TWS_AnswerCall(string tokenGuid, string szCall, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ClearConnection", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ClearConnectionResponse")]
        int TWS_ClearConnection(string tokenGuid, string szCall, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ConferenceCallActiveByDefaultDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ConferenceCallActiveByDefaultDeviceResponse")]
        int TWS_ConferenceCallActiveByDefaultDevice(string tokenGuid);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_DivertCall", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_DivertCallResponse")]
        int TWS_DivertCall(string tokenGuid, string szCall, string szDevice, string szTo);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_HoldCall", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_HoldCallResponse")]
        int TWS_HoldCall(string tokenGuid, string szCall, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_InterceptCallByDefaultDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_InterceptCallByDefaultDeviceResponse")]
        int TWS_InterceptCallByDefaultDevice(string tokenGuid, string szTo);
    }
}

namespace TwsServer {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TWS_AdminWebSvc.IAdminService")]
    public interface IAdminService {

        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetVersion", ReplyAction="http://adminservice.example/IAdminService/TWS_GetVersionResponse")]
        string TWS_GetVersion();

        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_CheckAdminUser", ReplyAction="http://adminservice.example/IAdminService/TWS_CheckAdminUserResponse")]
        TWS_Database.CAdminUser TWS_CheckAdminUser(string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetAllApplications", ReplyAction="http://adminservice.example/IAdminService/TWS_GetAllApplicationsResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CApplication> TWS_GetAllApplications();

        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetApplicationByShortName", ReplyAction="http://adminservice.example/IAdminService/TWS_GetApplicationByShortNameResponse")]
        TWS_Database.CApplication TWS_GetApplicationByShortName(string shortName);

        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetAllCompanies", ReplyAction="http://adminservice.example/IAdminService/TWS_GetAllCompaniesResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CCompany> TWS_GetAllCompanies();

        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetDomainsByCompany", ReplyAction="http://adminservice.example/IAdminService/TWS_GetDomainsByCompanyResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CDomain> TWS_GetDomainsByCompany(string guidCompany);

        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetUsersByDomain", ReplyAction="http://adminservice.example/IAdminService/TWS_GetUsersByDomainResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContact> TWS_GetUsersByDomain(string guidDomain);

        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetAuthorizedMiniDataBySomething", ReplyAction="http://adminservice.example/IAdminService/TWS_GetAuthorizedMiniDataBySomethingResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CMiniData> TWS_GetAuthorizedMiniDataBySomething(TWS_Constants.EGuidType guidWhatType, string guidWhat, System.Collections.ObjectModel.ObservableCollection<TWS_Constants.EGuidType> guidWhoTypes, string guidDomain);
    }
}
