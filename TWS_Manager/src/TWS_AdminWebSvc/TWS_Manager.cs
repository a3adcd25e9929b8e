#pragma warning disable 1591

namespace TWS_Manager.TWS_AdminWebSvc {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TWS_AdminWebSvc.IAdminService")]
    public interface IAdminService {

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SaveSmsProvider", ReplyAction="http://adminservice.example/IAdminService/TWS_SaveSmsProviderResponse")]
        TWS_Database.CSmsProvider TWS_SaveSmsProvider(TWS_Database.CSmsProvider smsProvider);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_DeleteSmsProviders", ReplyAction="http://adminservice.example/IAdminService/TWS_DeleteSmsProvidersResponse")]
        int TWS_DeleteSmsProviders(System.Collections.ObjectModel.ObservableCollection<string> guidsSmsProviders);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetTelenorLinksByDomain", ReplyAction="http://adminservice.example/IAdminService/TWS_GetTelenorLinksByDomainResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CTelenorLink> TWS_GetTelenorLinksByDomain(string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SaveTelenorLink", ReplyAction="http://adminservice.example/IAdminService/TWS_SaveTelenorLinkResponse")]
        TWS_Database.CTelenorLink TWS_SaveTelenorLink(TWS_Database.CTelenorLink telenorLink);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_DeleteTelenorLinks", ReplyAction="http://adminservice.example/IAdminService/TWS_DeleteTelenorLinksResponse")]
        int TWS_DeleteTelenorLinks(System.Collections.ObjectModel.ObservableCollection<string> guidsTelenorLinks);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetDirectoryServersA5000ByDomain", ReplyAction="http://adminservice.example/IAdminService/TWS_GetDirectoryServersA5000ByDomainRespon" +
            "se")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CDirectoryServerA5000> TWS_GetDirectoryServersA5000ByDomain(string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SaveDirectoryServerA5000", ReplyAction="http://adminservice.example/IAdminService/TWS_SaveDirectoryServerA5000Response")]
        TWS_Database.CDirectoryServerA5000 TWS_SaveDirectoryServerA5000(TWS_Database.CDirectoryServerA5000 directoryServerA5000);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_DeleteDirectoryServersA5000", ReplyAction="http://adminservice.example/IAdminService/TWS_DeleteDirectoryServersA5000Response")]
        int TWS_DeleteDirectoryServersA5000(System.Collections.ObjectModel.ObservableCollection<string> guidsDirectoryServersA5000);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetDirectoryServersIntelligateByDoma" +
            "in", ReplyAction="http://adminservice.example/IAdminService/TWS_GetDirectoryServersIntelligateByDomainRespons" +
            "e")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CDirectoryServerIntelligate> TWS_GetDirectoryServersIntelligateByDomain(string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SaveDirectoryServerIntelligate", ReplyAction="http://adminservice.example/IAdminService/TWS_SaveDirectoryServerIntelligateRespo" +
            "nse")]
        TWS_Database.CDirectoryServerIntelligate TWS_SaveDirectoryServerIntelligate(TWS_Database.CDirectoryServerIntelligate directoryServerIntelligate);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_DeleteDirectoryServersIntelligate", ReplyAction="http://adminservice.example/IAdminService/TWS_DeleteDirectoryServersIntelligateRe" +
            "sponse")]
        int TWS_DeleteDirectoryServersIntelligate(System.Collections.ObjectModel.ObservableCollection<string> guidsDirectoryServersIntelligate);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetRccConnectionsByDomain", ReplyAction="http://adminservice.example/IAdminService/TWS_GetRccConnectionsByDomainResponse" +
            "")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CRccConnection> TWS_GetRccConnectionsByDomain(string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SaveRccConnection", ReplyAction="http://adminservice.example/IAdminService/TWS_SaveRccConnectionResponse")]
        TWS_Database.CRccConnection TWS_SaveRccConnection(TWS_Database.CRccConnection rccConnection);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_DeleteRccConnections", ReplyAction="http://adminservice.example/IAdminService/TWS_DeleteRccConnectionsResponse")]
        int TWS_DeleteRccConnections(System.Collections.ObjectModel.ObservableCollection<string> guidsRccConnections);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetEmailConfigurationByApplicationSh" +
            "ortName", ReplyAction="http://adminservice.example/IAdminService/TWS_GetEmailConfigurationByApplicationShortNam" +
            "eResponse")]
        TWS_Database.CEmailConfiguration TWS_GetEmailConfigurationByApplicationShortName(string applicationShortName, string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SaveEmailConfiguration", ReplyAction="http://adminservice.example/IAdminService/TWS_SaveEmailConfigurationResponse")]
        TWS_Database.CEmailConfiguration TWS_SaveEmailConfiguration(TWS_Database.CEmailConfiguration emailConfiguration);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_DeleteEmailConfigurations", ReplyAction="http://adminservice.example/IAdminService/TWS_DeleteEmailConfigurationsResponse")]
        int TWS_DeleteEmailConfigurations(System.Collections.ObjectModel.ObservableCollection<string> guidsEmailConfigurations);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetParameterDefaultValue", ReplyAction="http://adminservice.example/IAdminService/TWS_GetParameterDefaultValueResponse")]
        string TWS_GetParameterDefaultValue(string parameterName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetParametersByApplication", ReplyAction="http://adminservice.example/IAdminService/TWS_GetParametersByApplicationResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CParameter> TWS_GetParametersByApplication(string applicationShortName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SaveParameter", ReplyAction="http://adminservice.example/IAdminService/TWS_SaveParameterResponse")]
        TWS_Database.CParameter TWS_SaveParameter(TWS_Database.CParameter parameter);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetTargetedParametersByParameter", ReplyAction="http://adminservice.example/IAdminService/TWS_GetTargetedParametersByParameterResp" +
            "onse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CTargetedParameter> TWS_GetTargetedParametersByParameter(string guidParameter, string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SaveTargetedParameter", ReplyAction="http://adminservice.example/IAdminService/TWS_SaveTargetedParameterResponse")]
        TWS_Database.CTargetedParameter TWS_SaveTargetedParameter(TWS_Database.CTargetedParameter targetedParameter);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_DeleteTargetedParameters", ReplyAction="http://adminservice.example/IAdminService/TWS_DeleteTargetedParametersResponse")]
        int TWS_DeleteTargetedParameters(System.Collections.ObjectModel.ObservableCollection<string> guidsTargetedParameters);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SetParametersValuesForGroup", ReplyAction="http://adminservice.example/IAdminService/TWS_SetParametersValuesForGroupResponse")]
        TWS_Database.CResult TWS_SetParametersValuesForGroup(string guidGroup, System.Collections.ObjectModel.ObservableCollection<TWS_Database.CMiniParameter> miniParameters);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetServicesStatus", ReplyAction="http://adminservice.example/IAdminService/TWS_GetServicesStatusResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CTwsService> TWS_GetServicesStatus();

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_StartService", ReplyAction="http://adminservice.example/IAdminService/TWS_StartServiceResponse")]
        int TWS_StartService(string serviceName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_StopService", ReplyAction="http://adminservice.example/IAdminService/TWS_StopServiceResponse")]
        int TWS_StopService(string serviceName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SetLocalAdminUser", ReplyAction="http://adminservice.example/IAdminService/TWS_SetLocalAdminUserResponse")]
        void TWS_SetLocalAdminUser(string username, string domain, string password);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_RemotingTest", ReplyAction="http://adminservice.example/IAdminService/TWS_RemotingTestResponse")]
        int TWS_RemotingTest();

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetLicencesStatus", ReplyAction="http://adminservice.example/IAdminService/TWS_GetLicencesStatusResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CLicenceInfos> TWS_GetLicencesStatus();

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetDongleIdent", ReplyAction="http://adminservice.example/IAdminService/TWS_GetDongleIdentResponse")]
        string TWS_GetDongleIdent();

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SaveLicenceFile", ReplyAction="http://adminservice.example/IAdminService/TWS_SaveLicenceFileResponse")]
        int TWS_SaveLicenceFile(string content);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_KeepSessionAlive", ReplyAction="http://adminservice.example/IAdminService/TWS_KeepSessionAliveResponse")]
        int TWS_KeepSessionAlive();

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetDefaultObject", ReplyAction="http://adminservice.example/IAdminService/TWS_GetDefaultObjectResponse")]
        object TWS_GetDefaultObject(string typeName, string parameter, string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_InitDefaultData", ReplyAction="http://adminservice.example/IAdminService/TWS_InitDefaultDataResponse")]
        int TWS_InitDefaultData(TWS_Constants.ETwsVariant variant);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetConfigPath", ReplyAction="http://adminservice.example/IAdminService/TWS_GetConfigPathResponse")]
        string TWS_GetConfigPath();

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetVersion", ReplyAction="http://adminservice.example/IAdminService/TWS_GetVersionResponse")]
        string TWS_GetVersion();

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetAdminMenu", ReplyAction="http://adminservice.example/IAdminService/TWS_GetAdminMenuResponse")]
        string TWS_GetAdminMenu();

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_RunQuickConfig", ReplyAction="http://adminservice.example/IAdminService/TWS_RunQuickConfigResponse")]
        TWS_Database.CQuickConfigResult TWS_RunQuickConfig(
                    string companyName, 
                    string domainName, 
                    string pbxType, 
                    string pbxIpAddress, 
                    int dialingPlanInternalLength, 
                    string dialingPlanLocalCountryPrefix, 
                    string dialingPlanExternalPrefix, 
                    string dialingPlanInternationalPrefix, 
                    string username, 
                    string encryptedPassword);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetHiddenItems", ReplyAction="http://adminservice.example/IAdminService/TWS_GetHiddenItemsResponse")]
        System.Collections.ObjectModel.ObservableCollection<string> TWS_GetHiddenItems(string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetDevicesByDomain", ReplyAction="http://adminservice.example/IAdminService/TWS_GetDevicesByDomainResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CDevice> TWS_GetDevicesByDomain(string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SaveDevice", ReplyAction="http://adminservice.example/IAdminService/TWS_SaveDeviceResponse")]
        TWS_Database.CResult<TWS_Database.CDevice> TWS_SaveDevice(TWS_Database.CDevice device);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GenerateLicencesReport", ReplyAction="http://adminservice.example/IAdminService/TWS_GenerateLicencesReportResponse")]
        string TWS_GenerateLicencesReport();

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetAuthorizedMiniDataBySomeone", ReplyAction="http://adminservice.example/IAdminService/TWS_GetAuthorizedMiniDataBySomeoneResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CMiniData> TWS_GetAuthorizedMiniDataBySomeone(
                    TWS_Constants.EGuidType guidWhoType, 
                    string guidWho, 
                    System.Collections.ObjectModel.ObservableCollection<TWS_Constants.EGuidType> guidWhatTypes, 
                    string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetUsers", ReplyAction="http://adminservice.example/IAdminService/TWS_GetUsersResponse")]
        TWS_Database.CSearchResult TWS_GetUsers(string domainGuid, int page, int count, string sortBy, string sortDirection, string search);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetUser", ReplyAction="http://adminservice.example/IAdminService/TWS_GetUserResponse")]
        TWS_Database.CResult<TWS_Database.CContact> TWS_GetUser(string domainGuid, string userGuid);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_CheckUniqueUsername", ReplyAction="http://adminservice.example/IAdminService/TWS_CheckUniqueUsernameResponse")]
        TWS_Database.CResult<bool> TWS_CheckUniqueUsername(string userGuid, string username);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_CheckUniqueDeviceNumber", ReplyAction="http://adminservice.example/IAdminService/TWS_CheckUniqueDeviceNumberResponse")]
        TWS_Database.CResult<bool> TWS_CheckUniqueDeviceNumber(string userGuid, string domainGuid, string number);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetMiniParameter", ReplyAction="http://adminservice.example/IAdminService/TWS_GetMiniParameterResponse")]
        TWS_Database.CMiniParameter TWS_GetMiniParameter(string parameterName, string userGuid, string domainGuid);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetParameterValue", ReplyAction="http://adminservice.example/IAdminService/TWS_GetParameterValueResponse")]
        string TWS_GetParameterValue(string parameterName, string defaultValue, string guidUserOrDomain, string appShortName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SetMiniParameter", ReplyAction="http://adminservice.example/IAdminService/TWS_SetMiniParameterResponse")]
        TWS_Database.CResult TWS_SetMiniParameter(string userGuid, TWS_Database.CMiniParameter miniParameter);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetMiniData", ReplyAction="http://adminservice.example/IAdminService/TWS_GetMiniDataResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CMiniData> TWS_GetMiniData(TWS_Constants.EGuidType type, System.Collections.ObjectModel.ObservableCollection<string> guids);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetMiniDataByDomain", ReplyAction="http://adminservice.example/IAdminService/TWS_GetMiniDataByDomainResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CMiniData> TWS_GetMiniDataByDomain(System.Collections.ObjectModel.ObservableCollection<TWS_Constants.EGuidType> guidTypes, string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetDeviceUse", ReplyAction="http://adminservice.example/IAdminService/TWS_GetDeviceUseResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CMiniData> TWS_GetDeviceUse(string deviceNumber, string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetAllAdminUsers", ReplyAction="http://adminservice.example/IAdminService/TWS_GetAllAdminUsersResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CAdminUser> TWS_GetAllAdminUsers();

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_CheckAdminUser", ReplyAction="http://adminservice.example/IAdminService/TWS_CheckAdminUserResponse")]
        TWS_Database.CAdminUser TWS_CheckAdminUser(string username, string password);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SaveAdminUser", ReplyAction="http://adminservice.example/IAdminService/TWS_SaveAdminUserResponse")]
        TWS_Database.CAdminUser TWS_SaveAdminUser(TWS_Database.CAdminUser adminUser);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_DeleteAdminUsers", ReplyAction="http://adminservice.example/IAdminService/TWS_DeleteAdminUsersResponse")]
        int TWS_DeleteAdminUsers(System.Collections.ObjectModel.ObservableCollection<string> guidsAdminUsers);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetAllApplications", ReplyAction="http://adminservice.example/IAdminService/TWS_GetAllApplicationsResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CApplication> TWS_GetAllApplications();

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetApplicationByShortName", ReplyAction="http://adminservice.example/IAdminService/TWS_GetApplicationByShortNameResponse")]
        TWS_Database.CApplication TWS_GetApplicationByShortName(string shortName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SaveApplication", ReplyAction="http://adminservice.example/IAdminService/TWS_SaveApplicationResponse")]
        TWS_Database.CApplication TWS_SaveApplication(TWS_Database.CApplication application);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_DeleteApplications", ReplyAction="http://adminservice.example/IAdminService/TWS_DeleteApplicationsResponse")]
        int TWS_DeleteApplications(System.Collections.ObjectModel.ObservableCollection<string> guidsApplications);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetAllCompanies", ReplyAction="http://adminservice.example/IAdminService/TWS_GetAllCompaniesResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CCompany> TWS_GetAllCompanies();

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SaveCompany", ReplyAction="http://adminservice.example/IAdminService/TWS_SaveCompanyResponse")]
        TWS_Database.CCompany TWS_SaveCompany(TWS_Database.CCompany company);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_DeleteCompanies", ReplyAction="http://adminservice.example/IAdminService/TWS_DeleteCompaniesResponse")]
        int TWS_DeleteCompanies(System.Collections.ObjectModel.ObservableCollection<string> guidsCompanies);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetCompanyByGuid", ReplyAction="http://adminservice.example/IAdminService/TWS_GetCompanyByGuidResponse")]
        TWS_Database.CCompany TWS_GetCompanyByGuid(string guidCompany);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetDomainsByCompany", ReplyAction="http://adminservice.example/IAdminService/TWS_GetDomainsByCompanyResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CDomain> TWS_GetDomainsByCompany(string guidCompany);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_CreateDomain", ReplyAction="http://adminservice.example/IAdminService/TWS_CreateDomainResponse")]
        TWS_Database.CDomain TWS_CreateDomain(
                    TWS_Database.CDomain domain, 
                    int dialingPlanInternalLength, 
                    string dialingPlanLocalCountryPrefix, 
                    string dialingPlanExternalPrefix, 
                    string dialingPlanInternationalPrefix);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SaveDomain", ReplyAction="http://adminservice.example/IAdminService/TWS_SaveDomainResponse")]
        TWS_Database.CDomain TWS_SaveDomain(TWS_Database.CDomain domain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_DeleteDomains", ReplyAction="http://adminservice.example/IAdminService/TWS_DeleteDomainsResponse")]
        int TWS_DeleteDomains(System.Collections.ObjectModel.ObservableCollection<string> guidsDomains);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetTokenByUser", ReplyAction="http://adminservice.example/IAdminService/TWS_GetTokenByUserResponse")]
        TWS_Database.CToken TWS_GetTokenByUser(string guidUser);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetUserByDeviceNumber", ReplyAction="http://adminservice.example/IAdminService/TWS_GetUserByDeviceNumberResponse")]
        TWS_Database.CContact TWS_GetUserByDeviceNumber(string deviceNumber, string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetUserByUserName", ReplyAction="http://adminservice.example/IAdminService/TWS_GetUserByUserNameResponse")]
        TWS_Database.CContact TWS_GetUserByUserName(string userName, string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetUsersByDomain", ReplyAction="http://adminservice.example/IAdminService/TWS_GetUsersByDomainResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContact> TWS_GetUsersByDomain(string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_CountUsersByDomain", ReplyAction="http://adminservice.example/IAdminService/TWS_CountUsersByDomainResponse")]
        int TWS_CountUsersByDomain(string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SaveUser", ReplyAction="http://adminservice.example/IAdminService/TWS_SaveUserResponse")]
        TWS_Database.CContact TWS_SaveUser(TWS_Database.CContact user);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SaveContact", ReplyAction="http://adminservice.example/IAdminService/TWS_SaveContactResponse")]
        TWS_Database.CContact TWS_SaveContact(TWS_Database.CContact contact);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_DeleteUsers", ReplyAction="http://adminservice.example/IAdminService/TWS_DeleteUsersResponse")]
        int TWS_DeleteUsers(System.Collections.ObjectModel.ObservableCollection<string> guidsUsers);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_DeleteDisabledUsers", ReplyAction="http://adminservice.example/IAdminService/TWS_DeleteDisabledUsersResponse")]
        int TWS_DeleteDisabledUsers(string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_DisableUsers", ReplyAction="http://adminservice.example/IAdminService/TWS_DisableUsersResponse")]
        int TWS_DisableUsers(string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_EnableUsers", ReplyAction="http://adminservice.example/IAdminService/TWS_EnableUsersResponse")]
        int TWS_EnableUsers(string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetGroupsByDomain", ReplyAction="http://adminservice.example/IAdminService/TWS_GetGroupsByDomainResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CGroup> TWS_GetGroupsByDomain(string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SaveGroup", ReplyAction="http://adminservice.example/IAdminService/TWS_SaveGroupResponse")]
        TWS_Database.CGroup TWS_SaveGroup(TWS_Database.CGroup group);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_DeleteGroups", ReplyAction="http://adminservice.example/IAdminService/TWS_DeleteGroupsResponse")]
        int TWS_DeleteGroups(System.Collections.ObjectModel.ObservableCollection<string> guidsGroups);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetUsersGuidsByGroup", ReplyAction="http://adminservice.example/IAdminService/TWS_GetUsersGuidsByGroupResponse")]
        System.Collections.ObjectModel.ObservableCollection<string> TWS_GetUsersGuidsByGroup(string guidGroup);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetGroupsGuidsByUser", ReplyAction="http://adminservice.example/IAdminService/TWS_GetGroupsGuidsByUserResponse")]
        System.Collections.ObjectModel.ObservableCollection<string> TWS_GetGroupsGuidsByUser(string guidUser);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_AddUsersToGroup", ReplyAction="http://adminservice.example/IAdminService/TWS_AddUsersToGroupResponse")]
        int TWS_AddUsersToGroup(System.Collections.ObjectModel.ObservableCollection<string> guidsUsers, string guidGroup);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_AddUserToGroups", ReplyAction="http://adminservice.example/IAdminService/TWS_AddUserToGroupsResponse")]
        int TWS_AddUserToGroups(string guidUser, System.Collections.ObjectModel.ObservableCollection<string> guidsGroups);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_RemoveUsersFromGroup", ReplyAction="http://adminservice.example/IAdminService/TWS_RemoveUsersFromGroupResponse")]
        int TWS_RemoveUsersFromGroup(System.Collections.ObjectModel.ObservableCollection<string> guidsUsers, string guidGroup);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_RemoveUserFromGroups", ReplyAction="http://adminservice.example/IAdminService/TWS_RemoveUserFromGroupsResponse")]
        int TWS_RemoveUserFromGroups(string guidUser, System.Collections.ObjectModel.ObservableCollection<string> guidsGroups);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetUserImportsByDomain", ReplyAction="http://adminservice.example/IAdminService/TWS_GetUserImportsByDomainResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CDirectory> TWS_GetUserImportsByDomain(string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetDirectoriesByDomain", ReplyAction="http://adminservice.example/IAdminService/TWS_GetDirectoriesByDomainResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CDirectory> TWS_GetDirectoriesByDomain(string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetDirectoryByGuid", ReplyAction="http://adminservice.example/IAdminService/TWS_GetDirectoryByGuidResponse")]
        TWS_Database.CDirectory TWS_GetDirectoryByGuid(string guidDirectory);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SaveDirectory", ReplyAction="http://adminservice.example/IAdminService/TWS_SaveDirectoryResponse")]
        TWS_Database.CDirectory TWS_SaveDirectory(TWS_Database.CDirectory directory);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SaveDirectoryWithSource", ReplyAction="http://adminservice.example/IAdminService/TWS_SaveDirectoryWithSourceResponse")]
        TWS_Database.CDirectory TWS_SaveDirectoryWithSource(TWS_Database.CDirectory directory, byte[] dataFile, string fileExtension);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_DeleteDirectories", ReplyAction="http://adminservice.example/IAdminService/TWS_DeleteDirectoriesResponse")]
        int TWS_DeleteDirectories(System.Collections.ObjectModel.ObservableCollection<string> guidsDirectories);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetGoogleAppsFile", ReplyAction="http://adminservice.example/IAdminService/TWS_GetGoogleAppsFileResponse")]
        TWS_Database.CResult<bool> TWS_GetGoogleAppsFile(string guidDirectory, string domainGuid);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetAuthorizedMiniDataBySomething", ReplyAction="http://adminservice.example/IAdminService/TWS_GetAuthorizedMiniDataBySomethingRespon" +
            "se")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CMiniData> TWS_GetAuthorizedMiniDataBySomething(
                    TWS_Constants.EGuidType guidWhatType, 
                    string guidWhat, 
                    System.Collections.ObjectModel.ObservableCollection<TWS_Constants.EGuidType> guidWhoTypes, 
                    string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_AddAuthorizations", ReplyAction="http://adminservice.example/IAdminService/TWS_AddAuthorizationsResponse")]
        int TWS_AddAuthorizations(System.Collections.ObjectModel.ObservableCollection<TWS_Database.CAuthorization> authorizations);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_RemoveAuthorizations", ReplyAction="http://adminservice.example/IAdminService/TWS_RemoveAuthorizationsResponse")]
        int TWS_RemoveAuthorizations(System.Collections.ObjectModel.ObservableCollection<string> guidsWho, string guidWhat, TWS_Constants.EGuidType guidWhatType);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_DeleteAuthorizations", ReplyAction="http://adminservice.example/IAdminService/TWS_DeleteAuthorizationsResponse")]
        int TWS_DeleteAuthorizations(System.Collections.ObjectModel.ObservableCollection<string> guidsAuthorizations);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetPbxLinksByDomain", ReplyAction="http://adminservice.example/IAdminService/TWS_GetPbxLinksByDomainResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CPbxLink> TWS_GetPbxLinksByDomain(string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetPbxLinksByProtocol", ReplyAction="http://adminservice.example/IAdminService/TWS_GetPbxLinksByProtocolResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CPbxLink> TWS_GetPbxLinksByProtocol(string guidDomain, TWS_Constants.EProtocol protocol);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SavePbxLink", ReplyAction="http://adminservice.example/IAdminService/TWS_SavePbxLinkResponse")]
        TWS_Database.CPbxLink TWS_SavePbxLink(TWS_Database.CPbxLink pbxLink);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_DeletePbxLinks", ReplyAction="http://adminservice.example/IAdminService/TWS_DeletePbxLinksResponse")]
        int TWS_DeletePbxLinks(System.Collections.ObjectModel.ObservableCollection<string> guidsPbxLinks);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetUsernamesUsedPbxLink", ReplyAction="http://adminservice.example/IAdminService/TWS_GetUsernamesUsedPbxLinkResponse")]
        System.Collections.ObjectModel.ObservableCollection<string> TWS_GetUsernamesUsedPbxLink(string guidPbxLink);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetDialingPlanByDomain", ReplyAction="http://adminservice.example/IAdminService/TWS_GetDialingPlanByDomainResponse")]
        TWS_Database.CDialingPlan TWS_GetDialingPlanByDomain(string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetDialingPlansByDomain", ReplyAction="http://adminservice.example/IAdminService/TWS_GetDialingPlansByDomainResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CDialingPlan> TWS_GetDialingPlansByDomain(string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SaveDialingPlan", ReplyAction="http://adminservice.example/IAdminService/TWS_SaveDialingPlanResponse")]
        TWS_Database.CDialingPlan TWS_SaveDialingPlan(TWS_Database.CDialingPlan dialingPlan);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_DeleteDialingPlans", ReplyAction="http://adminservice.example/IAdminService/TWS_DeleteDialingPlansResponse")]
        int TWS_DeleteDialingPlans(System.Collections.ObjectModel.ObservableCollection<string> guidsDialingPlans);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_ImportDialingPlanRules", ReplyAction="http://adminservice.example/IAdminService/TWS_ImportDialingPlanRulesResponse")]
        int TWS_ImportDialingPlanRules(string guidDomain, TWS_Constants.EDialingPlanRuleType type, string content);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_NormalizeNumberByDialingPlan", ReplyAction="http://adminservice.example/IAdminService/TWS_NormalizeNumberByDialingPlanResponse")]
        string TWS_NormalizeNumberByDialingPlan(string guidDomain, string guidDialingPlan, string number, TWS_Constants.EDialingPlanRuleType type, TWS_Constants.EDialingPlanRuleDirection direction, bool useCache);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_ExportDialingPlanRules", ReplyAction="http://adminservice.example/IAdminService/TWS_ExportDialingPlanRulesResponse")]
        int TWS_ExportDialingPlanRules(string guidDomain, TWS_Constants.EDialingPlanRuleType type);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetBotsGroupByApplicationShortName", ReplyAction="http://adminservice.example/IAdminService/TWS_GetBotsGroupByApplicationShortNameResp" +
            "onse")]
        TWS_Database.CBotsGroup TWS_GetBotsGroupByApplicationShortName(string applicationShortName, string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SaveBotsGroup", ReplyAction="http://adminservice.example/IAdminService/TWS_SaveBotsGroupResponse")]
        TWS_Database.CBotsGroup TWS_SaveBotsGroup(TWS_Database.CBotsGroup botsGroup);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_DeleteBotsGroups", ReplyAction="http://adminservice.example/IAdminService/TWS_DeleteBotsGroupsResponse")]
        int TWS_DeleteBotsGroups(System.Collections.ObjectModel.ObservableCollection<string> guidsBotsGroups);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetCallbackGroupsByDomain", ReplyAction="http://adminservice.example/IAdminService/TWS_GetCallbackGroupsByDomainResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CCallbackGroup> TWS_GetCallbackGroupsByDomain(string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SaveCallbackGroup", ReplyAction="http://adminservice.example/IAdminService/TWS_SaveCallbackGroupResponse")]
        TWS_Database.CCallbackGroup TWS_SaveCallbackGroup(TWS_Database.CCallbackGroup callbackGroup);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_DeleteCallbackGroups", ReplyAction="http://adminservice.example/IAdminService/TWS_DeleteCallbackGroupsResponse")]
        int TWS_DeleteCallbackGroups(System.Collections.ObjectModel.ObservableCollection<string> guidsCallbackGroups);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetCollaborationServersByDomain", ReplyAction="http://adminservice.example/IAdminService/TWS_GetCollaborationServersByDomainRespon" +
            "se")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CCollaborationServer> TWS_GetCollaborationServersByDomain(string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetCollaborationServerByGuid", ReplyAction="http://adminservice.example/IAdminService/TWS_GetCollaborationServerByGuidResponse")]
        TWS_Database.CCollaborationServer TWS_GetCollaborationServerByGuid(string guidCollaborationServer);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SaveCollaborationServer", ReplyAction="http://adminservice.example/IAdminService/TWS_SaveCollaborationServerResponse")]
        TWS_Database.CCollaborationServer TWS_SaveCollaborationServer(TWS_Database.CCollaborationServer collaborationServer);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_DeleteCollaborationServers", ReplyAction="http://adminservice.example/IAdminService/TWS_DeleteCollaborationServersResponse")]
        int TWS_DeleteCollaborationServers(System.Collections.ObjectModel.ObservableCollection<string> guidsCollaborationServers);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetIntercomGroupsByDomain", ReplyAction="http://adminservice.example/IAdminService/TWS_GetIntercomGroupsByDomainResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CIntercomGroup> TWS_GetIntercomGroupsByDomain(string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SaveIntercomGroup", ReplyAction="http://adminservice.example/IAdminService/TWS_SaveIntercomGroupResponse")]
        TWS_Database.CIntercomGroup TWS_SaveIntercomGroup(TWS_Database.CIntercomGroup intercomGroup);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_DeleteIntercomGroups", ReplyAction="http://adminservice.example/IAdminService/TWS_DeleteIntercomGroupsResponse")]
        int TWS_DeleteIntercomGroups(System.Collections.ObjectModel.ObservableCollection<string> guidsIntercomGroups);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetMailServersByDomain", ReplyAction="http://adminservice.example/IAdminService/TWS_GetMailServersByDomainResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CMailServer> TWS_GetMailServersByDomain(string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SaveMailServer", ReplyAction="http://adminservice.example/IAdminService/TWS_SaveMailServerResponse")]
        TWS_Database.CMailServer TWS_SaveMailServer(TWS_Database.CMailServer mailServer);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_DeleteMailServers", ReplyAction="http://adminservice.example/IAdminService/TWS_DeleteMailServersResponse")]
        int TWS_DeleteMailServers(System.Collections.ObjectModel.ObservableCollection<string> guidsMailServers);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetPhoneQueuesByDomain", ReplyAction="http://adminservice.example/IAdminService/TWS_GetPhoneQueuesByDomainResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CPhoneQueue> TWS_GetPhoneQueuesByDomain(string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SavePhoneQueue", ReplyAction="http://adminservice.example/IAdminService/TWS_SavePhoneQueueResponse")]
        TWS_Database.CPhoneQueue TWS_SavePhoneQueue(TWS_Database.CPhoneQueue phoneQueue);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_DeletePhoneQueues", ReplyAction="http://adminservice.example/IAdminService/TWS_DeletePhoneQueuesResponse")]
        int TWS_DeletePhoneQueues(System.Collections.ObjectModel.ObservableCollection<string> guidsPhoneQueues);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetScriptsByDomain", ReplyAction="http://adminservice.example/IAdminService/TWS_GetScriptsByDomainResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CScript> TWS_GetScriptsByDomain(string guidDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_SaveScript", ReplyAction="http://adminservice.example/IAdminService/TWS_SaveScriptResponse")]
        TWS_Database.CScript TWS_SaveScript(TWS_Database.CScript script);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_DeleteScripts", ReplyAction="http://adminservice.example/IAdminService/TWS_DeleteScriptsResponse")]
        int TWS_DeleteScripts(System.Collections.ObjectModel.ObservableCollection<string> guidsScripts);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://adminservice.example/IAdminService/TWS_GetSmsProvidersByDomain", ReplyAction="http://adminservice.example/IAdminService/TWS_GetSmsProvidersByDomainResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CSmsProvider> TWS_GetSmsProvidersByDomain(string guidDomain);
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class AdminServiceClient : System.ServiceModel.ClientBase<TWS_Manager.TWS_AdminWebSvc.IAdminService>, TWS_Manager.TWS_AdminWebSvc.IAdminService {

        public AdminServiceClient() {
        }

        public AdminServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public AdminServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public AdminServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public AdminServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public TWS_Database.CSmsProvider TWS_SaveSmsProvider(TWS_Database.CSmsProvider smsProvider) {
            return base.Channel.TWS_SaveSmsProvider(smsProvider);
        }

        public int TWS_DeleteSmsProviders(System.Collections.ObjectModel.ObservableCollection<string> guidsSmsProviders) {
            return base.Channel.TWS_DeleteSmsProviders(guidsSmsProviders);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CTelenorLink> TWS_GetTelenorLinksByDomain(string guidDomain) {
            return base.Channel.TWS_GetTelenorLinksByDomain(guidDomain);
        }

        public TWS_Database.CTelenorLink TWS_SaveTelenorLink(TWS_Database.CTelenorLink telenorLink) {
            return base.Channel.TWS_SaveTelenorLink(telenorLink);
        }

        public int TWS_DeleteTelenorLinks(System.Collections.ObjectModel.ObservableCollection<string> guidsTelenorLinks) {
            return base.Channel.TWS_DeleteTelenorLinks(guidsTelenorLinks);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CDirectoryServerA5000> TWS_GetDirectoryServersA5000ByDomain(string guidDomain) {
            return base.Channel.TWS_GetDirectoryServersA5000ByDomain(guidDomain);
        }

        public TWS_Database.CDirectoryServerA5000 TWS_SaveDirectoryServerA5000(TWS_Database.CDirectoryServerA5000 directoryServerA5000) {
            return base.Channel.TWS_SaveDirectoryServerA5000(directoryServerA5000);
        }

        public int TWS_DeleteDirectoryServersA5000(System.Collections.ObjectModel.ObservableCollection<string> guidsDirectoryServersA5000) {
            return base.Channel.TWS_DeleteDirectoryServersA5000(guidsDirectoryServersA5000);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CDirectoryServerIntelligate> TWS_GetDirectoryServersIntelligateByDomain(string guidDomain) {
            return base.Channel.TWS_GetDirectoryServersIntelligateByDomain(guidDomain);
        }

        public TWS_Database.CDirectoryServerIntelligate TWS_SaveDirectoryServerIntelligate(TWS_Database.CDirectoryServerIntelligate directoryServerIntelligate) {
            return base.Channel.TWS_SaveDirectoryServerIntelligate(directoryServerIntelligate);
        }

        public int TWS_DeleteDirectoryServersIntelligate(System.Collections.ObjectModel.ObservableCollection<string> guidsDirectoryServersIntelligate) {
            return base.Channel.TWS_DeleteDirectoryServersIntelligate(guidsDirectoryServersIntelligate);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CRccConnection> TWS_GetRccConnectionsByDomain(string guidDomain) {
            return base.Channel.TWS_GetRccConnectionsByDomain(guidDomain);
        }

        public TWS_Database.CRccConnection TWS_SaveRccConnection(TWS_Database.CRccConnection rccConnection) {
            return base.Channel.TWS_SaveRccConnection(rccConnection);
        }

        public int TWS_DeleteRccConnections(System.Collections.ObjectModel.ObservableCollection<string> guidsRccConnections) {
            return base.Channel.TWS_DeleteRccConnections(guidsRccConnections);
        }

        public TWS_Database.CEmailConfiguration TWS_GetEmailConfigurationByApplicationShortName(string applicationShortName, string guidDomain) {
            return base.Channel.TWS_GetEmailConfigurationByApplicationShortName(applicationShortName, guidDomain);
        }

        public TWS_Database.CEmailConfiguration TWS_SaveEmailConfiguration(TWS_Database.CEmailConfiguration emailConfiguration) {
            return base.Channel.TWS_SaveEmailConfiguration(emailConfiguration);
        }

        public int TWS_DeleteEmailConfigurations(System.Collections.ObjectModel.ObservableCollection<string> guidsEmailConfigurations) {
            return base.Channel.TWS_DeleteEmailConfigurations(guidsEmailConfigurations);
        }

        public string TWS_GetParameterDefaultValue(string parameterName) {
            return base.Channel.TWS_GetParameterDefaultValue(parameterName);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CParameter> TWS_GetParametersByApplication(string applicationShortName) {
            return base.Channel.TWS_GetParametersByApplication(applicationShortName);
        }

        public TWS_Database.CParameter TWS_SaveParameter(TWS_Database.CParameter parameter) {
            return base.Channel.TWS_SaveParameter(parameter);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CTargetedParameter> TWS_GetTargetedParametersByParameter(string guidParameter, string guidDomain) {
            return base.Channel.TWS_GetTargetedParametersByParameter(guidParameter, guidDomain);
        }

        public TWS_Database.CTargetedParameter TWS_SaveTargetedParameter(TWS_Database.CTargetedParameter targetedParameter) {
            return base.Channel.TWS_SaveTargetedParameter(targetedParameter);
        }

        public int TWS_DeleteTargetedParameters(System.Collections.ObjectModel.ObservableCollection<string> guidsTargetedParameters) {
            return base.Channel.TWS_DeleteTargetedParameters(guidsTargetedParameters);
        }

        public TWS_Database.CResult TWS_SetParametersValuesForGroup(string guidGroup, System.Collections.ObjectModel.ObservableCollection<TWS_Database.CMiniParameter> miniParameters) {
            return base.Channel.TWS_SetParametersValuesForGroup(guidGroup, miniParameters);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CTwsService> TWS_GetServicesStatus() {
            return base.Channel.TWS_GetServicesStatus();
        }

        public int TWS_StartService(string serviceName) {
            return base.Channel.TWS_StartService(serviceName);
        }

        public int TWS_StopService(string serviceName) {
            return base.Channel.TWS_StopService(serviceName);
        }

        public void TWS_SetLocalAdminUser(string username, string domain, string password) {
            base.Channel.TWS_SetLocalAdminUser(username, domain, password);
        }

        public int TWS_RemotingTest() {
            return base.Channel.TWS_RemotingTest();
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CLicenceInfos> TWS_GetLicencesStatus() {
            return base.Channel.TWS_GetLicencesStatus();
        }

        public string TWS_GetDongleIdent() {
            return base.Channel.TWS_GetDongleIdent();
        }

        public int TWS_SaveLicenceFile(string content) {
            return base.Channel.TWS_SaveLicenceFile(content);
        }

        public int TWS_KeepSessionAlive() {
            return base.Channel.TWS_KeepSessionAlive();
        }

        public object TWS_GetDefaultObject(string typeName, string parameter, string guidDomain) {
            return base.Channel.TWS_GetDefaultObject(typeName, parameter, guidDomain);
        }

        public int TWS_InitDefaultData(TWS_Constants.ETwsVariant variant) {
            return base.Channel.TWS_InitDefaultData(variant);
        }

        public string TWS_GetConfigPath() {
            return base.Channel.TWS_GetConfigPath();
        }

        public string TWS_GetVersion() {
            return base.Channel.TWS_GetVersion();
        }

        public string TWS_GetAdminMenu() {
            return base.Channel.TWS_GetAdminMenu();
        }

        public TWS_Database.CQuickConfigResult TWS_RunQuickConfig(
                    string companyName, 
                    string domainName, 
                    string pbxType, 
                    string pbxIpAddress, 
                    int dialingPlanInternalLength, 
                    string dialingPlanLocalCountryPrefix, 
                    string dialingPlanExternalPrefix, 
                    string dialingPlanInternationalPrefix, 
                    string username, 
                    string encryptedPassword) {
            return base.Channel.TWS_RunQuickConfig(companyName, domainName, pbxType, pbxIpAddress, dialingPlanInternalLength, dialingPlanLocalCountryPrefix, dialingPlanExternalPrefix, dialingPlanInternationalPrefix, username, encryptedPassword);
        }

        public System.Collections.ObjectModel.ObservableCollection<string> TWS_GetHiddenItems(string guidDomain) {
            return base.Channel.TWS_GetHiddenItems(guidDomain);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CDevice> TWS_GetDevicesByDomain(string guidDomain) {
            return base.Channel.TWS_GetDevicesByDomain(guidDomain);
        }

        public TWS_Database.CResult<TWS_Database.CDevice> TWS_SaveDevice(TWS_Database.CDevice device) {
            return base.Channel.TWS_SaveDevice(device);
        }

        public string TWS_GenerateLicencesReport() {
            return base.Channel.TWS_GenerateLicencesReport();
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CMiniData> TWS_GetAuthorizedMiniDataBySomeone(
                    TWS_Constants.EGuidType guidWhoType, 
                    string guidWho, 
                    System.Collections.ObjectModel.ObservableCollection<TWS_Constants.EGuidType> guidWhatTypes, 
                    string guidDomain) {
            return base.Channel.TWS_GetAuthorizedMiniDataBySomeone(guidWhoType, guidWho, guidWhatTypes, guidDomain);
        }

        public TWS_Database.CSearchResult TWS_GetUsers(string domainGuid, int page, int count, string sortBy, string sortDirection, string search) {
            return base.Channel.TWS_GetUsers(domainGuid, page, count, sortBy, sortDirection, search);
        }

        public TWS_Database.CResult<TWS_Database.CContact> TWS_GetUser(string domainGuid, string userGuid) {
            return base.Channel.TWS_GetUser(domainGuid, userGuid);
        }

        public TWS_Database.CResult<bool> TWS_CheckUniqueUsername(string userGuid, string username) {
            return base.Channel.TWS_CheckUniqueUsername(userGuid, username);
        }

        public TWS_Database.CResult<bool> TWS_CheckUniqueDeviceNumber(string userGuid, string domainGuid, string number) {
            return base.Channel.TWS_CheckUniqueDeviceNumber(userGuid, domainGuid, number);
        }

        public TWS_Database.CMiniParameter TWS_GetMiniParameter(string parameterName, string userGuid, string domainGuid) {
            return base.Channel.TWS_GetMiniParameter(parameterName, userGuid, domainGuid);
        }

        public string TWS_GetParameterValue(string parameterName, string defaultValue, string guidUserOrDomain, string appShortName) {
            return base.Channel.TWS_GetParameterValue(parameterName, defaultValue, guidUserOrDomain, appShortName);
        }

        public TWS_Database.CResult TWS_SetMiniParameter(string userGuid, TWS_Database.CMiniParameter miniParameter) {
            return base.Channel.TWS_SetMiniParameter(userGuid, miniParameter);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CMiniData> TWS_GetMiniData(TWS_Constants.EGuidType type, System.Collections.ObjectModel.ObservableCollection<string> guids) {
            return base.Channel.TWS_GetMiniData(type, guids);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CMiniData> TWS_GetMiniDataByDomain(System.Collections.ObjectModel.ObservableCollection<TWS_Constants.EGuidType> guidTypes, string guidDomain) {
            return base.Channel.TWS_GetMiniDataByDomain(guidTypes, guidDomain);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CMiniData> TWS_GetDeviceUse(string deviceNumber, string guidDomain) {
            return base.Channel.TWS_GetDeviceUse(deviceNumber, guidDomain);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CAdminUser> TWS_GetAllAdminUsers() {
            return base.Channel.TWS_GetAllAdminUsers();
        }

        public TWS_Database.CAdminUser TWS_CheckAdminUser(string username, string password) {
            return base.Channel.TWS_CheckAdminUser(username, password);
        }

        public TWS_Database.CAdminUser TWS_SaveAdminUser(TWS_Database.CAdminUser adminUser) {
            return base.Channel.TWS_SaveAdminUser(adminUser);
        }

        public int TWS_DeleteAdminUsers(System.Collections.ObjectModel.ObservableCollection<string> guidsAdminUsers) {
            return base.Channel.TWS_DeleteAdminUsers(guidsAdminUsers);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CApplication> TWS_GetAllApplications() {
            return base.Channel.TWS_GetAllApplications();
        }

        public TWS_Database.CApplication TWS_GetApplicationByShortName(string shortName) {
            return base.Channel.TWS_GetApplicationByShortName(shortName);
        }

        public TWS_Database.CApplication TWS_SaveApplication(TWS_Database.CApplication application) {
            return base.Channel.TWS_SaveApplication(application);
        }

        public int TWS_DeleteApplications(System.Collections.ObjectModel.ObservableCollection<string> guidsApplications) {
            return base.Channel.TWS_DeleteApplications(guidsApplications);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CCompany> TWS_GetAllCompanies() {
            return base.Channel.TWS_GetAllCompanies();
        }

        public TWS_Database.CCompany TWS_SaveCompany(TWS_Database.CCompany company) {
            return base.Channel.TWS_SaveCompany(company);
        }

        public int TWS_DeleteCompanies(System.Collections.ObjectModel.ObservableCollection<string> guidsCompanies) {
            return base.Channel.TWS_DeleteCompanies(guidsCompanies);
        }

        public TWS_Database.CCompany TWS_GetCompanyByGuid(string guidCompany) {
            return base.Channel.TWS_GetCompanyByGuid(guidCompany);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CDomain> TWS_GetDomainsByCompany(string guidCompany) {
            return base.Channel.TWS_GetDomainsByCompany(guidCompany);
        }

        public TWS_Database.CDomain TWS_CreateDomain(
                    TWS_Database.CDomain domain, 
                    int dialingPlanInternalLength, 
                    string dialingPlanLocalCountryPrefix, 
                    string dialingPlanExternalPrefix, 
                    string dialingPlanInternationalPrefix) {
            return base.Channel.TWS_CreateDomain(domain, dialingPlanInternalLength, dialingPlanLocalCountryPrefix, dialingPlanExternalPrefix, dialingPlanInternationalPrefix);
        }

        public TWS_Database.CDomain TWS_SaveDomain(TWS_Database.CDomain domain) {
            return base.Channel.TWS_SaveDomain(domain);
        }

        public int TWS_DeleteDomains(System.Collections.ObjectModel.ObservableCollection<string> guidsDomains) {
            return base.Channel.TWS_DeleteDomains(guidsDomains);
        }

        public TWS_Database.CToken TWS_GetTokenByUser(string guidUser) {
            return base.Channel.TWS_GetTokenByUser(guidUser);
        }

        public TWS_Database.CContact TWS_GetUserByDeviceNumber(string deviceNumber, string guidDomain) {
            return base.Channel.TWS_GetUserByDeviceNumber(deviceNumber, guidDomain);
        }

        public TWS_Database.CContact TWS_GetUserByUserName(string userName, string guidDomain) {
            return base.Channel.TWS_GetUserByUserName(userName, guidDomain);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContact> TWS_GetUsersByDomain(string guidDomain) {
            return base.Channel.TWS_GetUsersByDomain(guidDomain);
        }

        public int TWS_CountUsersByDomain(string guidDomain) {
            return base.Channel.TWS_CountUsersByDomain(guidDomain);
        }

        public TWS_Database.CContact TWS_SaveUser(TWS_Database.CContact user) {
            return base.Channel.TWS_SaveUser(user);
        }

        public TWS_Database.CContact TWS_SaveContact(TWS_Database.CContact contact) {
            return base.Channel.TWS_SaveContact(contact);
        }

        public int TWS_DeleteUsers(System.Collections.ObjectModel.ObservableCollection<string> guidsUsers) {
            return base.Channel.TWS_DeleteUsers(guidsUsers);
        }

        public int TWS_DeleteDisabledUsers(string guidDomain) {
            return base.Channel.TWS_DeleteDisabledUsers(guidDomain);
        }

        public int TWS_DisableUsers(string guidDomain) {
            return base.Channel.TWS_DisableUsers(guidDomain);
        }

        public int TWS_EnableUsers(string guidDomain) {
            return base.Channel.TWS_EnableUsers(guidDomain);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CGroup> TWS_GetGroupsByDomain(string guidDomain) {
            return base.Channel.TWS_GetGroupsByDomain(guidDomain);
        }

        public TWS_Database.CGroup TWS_SaveGroup(TWS_Database.CGroup group) {
            return base.Channel.TWS_SaveGroup(group);
        }

        public int TWS_DeleteGroups(System.Collections.ObjectModel.ObservableCollection<string> guidsGroups) {
            return base.Channel.TWS_DeleteGroups(guidsGroups);
        }

        public System.Collections.ObjectModel.ObservableCollection<string> TWS_GetUsersGuidsByGroup(string guidGroup) {
            return base.Channel.TWS_GetUsersGuidsByGroup(guidGroup);
        }

        public System.Collections.ObjectModel.ObservableCollection<string> TWS_GetGroupsGuidsByUser(string guidUser) {
            return base.Channel.TWS_GetGroupsGuidsByUser(guidUser);
        }

        public int TWS_AddUsersToGroup(System.Collections.ObjectModel.ObservableCollection<string> guidsUsers, string guidGroup) {
            return base.Channel.TWS_AddUsersToGroup(guidsUsers, guidGroup);
        }

        public int TWS_AddUserToGroups(string guidUser, System.Collections.ObjectModel.ObservableCollection<string> guidsGroups) {
            return base.Channel.TWS_AddUserToGroups(guidUser, guidsGroups);
        }

        public int TWS_RemoveUsersFromGroup(System.Collections.ObjectModel.ObservableCollection<string> guidsUsers, string guidGroup) {
            return base.Channel.TWS_RemoveUsersFromGroup(guidsUsers, guidGroup);
        }

        public int TWS_RemoveUserFromGroups(string guidUser, System.Collections.ObjectModel.ObservableCollection<string> guidsGroups) {
            return base.Channel.TWS_RemoveUserFromGroups(guidUser, guidsGroups);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CDirectory> TWS_GetUserImportsByDomain(string guidDomain) {
            return base.Channel.TWS_GetUserImportsByDomain(guidDomain);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CDirectory> TWS_GetDirectoriesByDomain(string guidDomain) {
            return base.Channel.TWS_GetDirectoriesByDomain(guidDomain);
        }

        public TWS_Database.CDirectory TWS_GetDirectoryByGuid(string guidDirectory) {
            return base.Channel.TWS_GetDirectoryByGuid(guidDirectory);
        }

        public TWS_Database.CDirectory TWS_SaveDirectory(TWS_Database.CDirectory directory) {
            return base.Channel.TWS_SaveDirectory(directory);
        }

        public TWS_Database.CDirectory TWS_SaveDirectoryWithSource(TWS_Database.CDirectory directory, byte[] dataFile, string fileExtension) {
            return base.Channel.TWS_SaveDirectoryWithSource(directory, dataFile, fileExtension);
        }

        public int TWS_DeleteDirectories(System.Collections.ObjectModel.ObservableCollection<string> guidsDirectories) {
            return base.Channel.TWS_DeleteDirectories(guidsDirectories);
        }

        public TWS_Database.CResult<bool> TWS_GetGoogleAppsFile(string guidDirectory, string domainGuid) {
            return base.Channel.TWS_GetGoogleAppsFile(guidDirectory, domainGuid);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CMiniData> TWS_GetAuthorizedMiniDataBySomething(
                    TWS_Constants.EGuidType guidWhatType, 
                    string guidWhat, 
                    System.Collections.ObjectModel.ObservableCollection<TWS_Constants.EGuidType> guidWhoTypes, 
                    string guidDomain) {
            return base.Channel.TWS_GetAuthorizedMiniDataBySomething(guidWhatType, guidWhat, guidWhoTypes, guidDomain);
        }

        public int TWS_AddAuthorizations(System.Collections.ObjectModel.ObservableCollection<TWS_Database.CAuthorization> authorizations) {
            return base.Channel.TWS_AddAuthorizations(authorizations);
        }

        public int TWS_RemoveAuthorizations(System.Collections.ObjectModel.ObservableCollection<string> guidsWho, string guidWhat, TWS_Constants.EGuidType guidWhatType) {
            return base.Channel.TWS_RemoveAuthorizations(guidsWho, guidWhat, guidWhatType);
        }

        public int TWS_DeleteAuthorizations(System.Collections.ObjectModel.ObservableCollection<string> guidsAuthorizations) {
            return base.Channel.TWS_DeleteAuthorizations(guidsAuthorizations);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CPbxLink> TWS_GetPbxLinksByDomain(string guidDomain) {
            return base.Channel.TWS_GetPbxLinksByDomain(guidDomain);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CPbxLink> TWS_GetPbxLinksByProtocol(string guidDomain, TWS_Constants.EProtocol protocol) {
            return base.Channel.TWS_GetPbxLinksByProtocol(guidDomain, protocol);
        }

        public TWS_Database.CPbxLink TWS_SavePbxLink(TWS_Database.CPbxLink pbxLink) {
            return base.Channel.TWS_SavePbxLink(pbxLink);
        }

        public int TWS_DeletePbxLinks(System.Collections.ObjectModel.ObservableCollection<string> guidsPbxLinks) {
            return base.Channel.TWS_DeletePbxLinks(guidsPbxLinks);
        }

        public System.Collections.ObjectModel.ObservableCollection<string> TWS_GetUsernamesUsedPbxLink(string guidPbxLink) {
            return base.Channel.TWS_GetUsernamesUsedPbxLink(guidPbxLink);
        }

        public TWS_Database.CDialingPlan TWS_GetDialingPlanByDomain(string guidDomain) {
            return base.Channel.TWS_GetDialingPlanByDomain(guidDomain);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CDialingPlan> TWS_GetDialingPlansByDomain(string guidDomain) {
            return base.Channel.TWS_GetDialingPlansByDomain(guidDomain);
        }

        public TWS_Database.CDialingPlan TWS_SaveDialingPlan(TWS_Database.CDialingPlan dialingPlan) {
            return base.Channel.TWS_SaveDialingPlan(dialingPlan);
        }

        public int TWS_DeleteDialingPlans(System.Collections.ObjectModel.ObservableCollection<string> guidsDialingPlans) {
            return base.Channel.TWS_DeleteDialingPlans(guidsDialingPlans);
        }

        public int TWS_ImportDialingPlanRules(string guidDomain, TWS_Constants.EDialingPlanRuleType type, string content) {
            return base.Channel.TWS_ImportDialingPlanRules(guidDomain, type, content);
        }

        public string TWS_NormalizeNumberByDialingPlan(string guidDomain, string guidDialingPlan, string number, TWS_Constants.EDialingPlanRuleType type, TWS_Constants.EDialingPlanRuleDirection direction, bool useCache) {
            return base.Channel.TWS_NormalizeNumberByDialingPlan(guidDomain, guidDialingPlan, number, type, direction, useCache);
        }

        public int TWS_ExportDialingPlanRules(string guidDomain, TWS_Constants.EDialingPlanRuleType type) {
            return base.Channel.TWS_ExportDialingPlanRules(guidDomain, type);
        }

        public TWS_Database.CBotsGroup TWS_GetBotsGroupByApplicationShortName(string applicationShortName, string guidDomain) {
            return base.Channel.TWS_GetBotsGroupByApplicationShortName(applicationShortName, guidDomain);
        }

        public TWS_Database.CBotsGroup TWS_SaveBotsGroup(TWS_Database.CBotsGroup botsGroup) {
            return base.Channel.TWS_SaveBotsGroup(botsGroup);
        }

        public int TWS_DeleteBotsGroups(System.Collections.ObjectModel.ObservableCollection<string> guidsBotsGroups) {
            return base.Channel.TWS_DeleteBotsGroups(guidsBotsGroups);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CCallbackGroup> TWS_GetCallbackGroupsByDomain(string guidDomain) {
            return base.Channel.TWS_GetCallbackGroupsByDomain(guidDomain);
        }

        public TWS_Database.CCallbackGroup TWS_SaveCallbackGroup(TWS_Database.CCallbackGroup callbackGroup) {
            return base.Channel.TWS_SaveCallbackGroup(callbackGroup);
        }

        public int TWS_DeleteCallbackGroups(System.Collections.ObjectModel.ObservableCollection<string> guidsCallbackGroups) {
            return base.Channel.TWS_DeleteCallbackGroups(guidsCallbackGroups);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CCollaborationServer> TWS_GetCollaborationServersByDomain(string guidDomain) {
            return base.Channel.TWS_GetCollaborationServersByDomain(guidDomain);
        }

        public TWS_Database.CCollaborationServer TWS_GetCollaborationServerByGuid(string guidCollaborationServer) {
            return base.Channel.TWS_GetCollaborationServerByGuid(guidCollaborationServer);
        }

        public TWS_Database.CCollaborationServer TWS_SaveCollaborationServer(TWS_Database.CCollaborationServer collaborationServer) {
            return base.Channel.TWS_SaveCollaborationServer(collaborationServer);
        }

        public int TWS_DeleteCollaborationServers(System.Collections.ObjectModel.ObservableCollection<string> guidsCollaborationServers) {
            return base.Channel.TWS_DeleteCollaborationServers(guidsCollaborationServers);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CIntercomGroup> TWS_GetIntercomGroupsByDomain(string guidDomain) {
            return base.Channel.TWS_GetIntercomGroupsByDomain(guidDomain);
        }

        public TWS_Database.CIntercomGroup TWS_SaveIntercomGroup(TWS_Database.CIntercomGroup intercomGroup) {
            return base.Channel.TWS_SaveIntercomGroup(intercomGroup);
        }

        public int TWS_DeleteIntercomGroups(System.Collections.ObjectModel.ObservableCollection<string> guidsIntercomGroups) {
            return base.Channel.TWS_DeleteIntercomGroups(guidsIntercomGroups);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CMailServer> TWS_GetMailServersByDomain(string guidDomain) {
            return base.Channel.TWS_GetMailServersByDomain(guidDomain);
        }

        public TWS_Database.CMailServer TWS_SaveMailServer(TWS_Database.CMailServer mailServer) {
            return base.Channel.TWS_SaveMailServer(mailServer);
        }

        public int TWS_DeleteMailServers(System.Collections.ObjectModel.ObservableCollection<string> guidsMailServers) {
            return base.Channel.TWS_DeleteMailServers(guidsMailServers);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CPhoneQueue> TWS_GetPhoneQueuesByDomain(string guidDomain) {
            return base.Channel.TWS_GetPhoneQueuesByDomain(guidDomain);
        }

        public TWS_Database.CPhoneQueue TWS_SavePhoneQueue(TWS_Database.CPhoneQueue phoneQueue) {
            return base.Channel.TWS_SavePhoneQueue(phoneQueue);
        }

        public int TWS_DeletePhoneQueues(System.Collections.ObjectModel.ObservableCollection<string> guidsPhoneQueues) {
            return base.Channel.TWS_DeletePhoneQueues(guidsPhoneQueues);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CScript> TWS_GetScriptsByDomain(string guidDomain) {
            return base.Channel.TWS_GetScriptsByDomain(guidDomain);
        }

        public TWS_Database.CScript TWS_SaveScript(TWS_Database.CScript script) {
            return base.Channel.TWS_SaveScript(script);
        }

        public int TWS_DeleteScripts(System.Collections.ObjectModel.ObservableCollection<string> guidsScripts) {
            return base.Channel.TWS_DeleteScripts(guidsScripts);
        }

        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CSmsProvider> TWS_GetSmsProvidersByDomain(string guidDomain) {
            return base.Channel.TWS_GetSmsProvidersByDomain(guidDomain);
        }
    }
}
