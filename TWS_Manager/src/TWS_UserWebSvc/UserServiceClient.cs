namespace TWS_Manager.TWS_UserWebSvc {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class UserServiceClient : System.ServiceModel.ClientBase<IUserService>, IUserService {
        
        public UserServiceClient() {
        }
        
        public UserServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UserServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string TWS_Test(string username) {
            return base.Channel.TWS_Test(username);
        }
        
        public TWS_Database.CAutoConnectInfos TWS_GetAutoConnectInfos(string username) {
            return base.Channel.TWS_GetAutoConnectInfos(username);
        }
        
        public TWS_Database.CToken TWS_GetMyToken(string username, string password) {
            return base.Channel.TWS_GetMyToken(username, password);
        }
        
        public TWS_Database.CResult<TWS_Database.CToken> TWS_GetMyToken2(string apiKey, string username, string password) {
            return base.Channel.TWS_GetMyToken2(apiKey, username, password);
        }
        
        public TWS_Database.CResult<TWS_Database.CToken> TWS_GetMyTokenAdmin(string apiKey, string adminUsername, string adminPassword, string username) {
            return base.Channel.TWS_GetMyTokenAdmin(apiKey, adminUsername, adminPassword, username);
        }
        
        public TWS_Database.CUserProfile TWS_GetMyProfile(string guidToken) {
            return base.Channel.TWS_GetMyProfile(guidToken);
        }
        
        public TWS_Database.CUserProfile TWS_GetMyPorfileLite(string guidToken) {
            return base.Channel.TWS_GetMyPorfileLite(guidToken);
        }
        
        public TWS_Database.CContact TWS_GetMyUser(string guidToken) {
            return base.Channel.TWS_GetMyUser(guidToken);
        }
        
        public string TWS_KeepAlive() {
            return base.Channel.TWS_KeepAlive();
        }
        
        public string TWS_GetMyApplicationPages(string guidToken) {
            return base.Channel.TWS_GetMyApplicationPages(guidToken);
        }
        
        public int TWS_SetParametersForUser(string guidToken, System.Collections.ObjectModel.ObservableCollection<TWS_Database.CMiniParameter> miniParameters) {
            return base.Channel.TWS_SetParametersForUser(guidToken, miniParameters);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContactsList> TWS_GetMyContactsLists(string guidToken) {
            return base.Channel.TWS_GetMyContactsLists(guidToken);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContact> TWS_GetMyPeople(string guidToken) {
            return base.Channel.TWS_GetMyPeople(guidToken);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CDirectory> TWS_GetMyDirectories(string guidToken) {
            return base.Channel.TWS_GetMyDirectories(guidToken);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CCollaborationServer> TWS_GetMyCollaborations(string guidToken) {
            return base.Channel.TWS_GetMyCollaborations(guidToken);
        }
        
        public string TWS_GetMyAlerter(string guidToken) {
            return base.Channel.TWS_GetMyAlerter(guidToken);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CProfile> TWS_GetProfiles(string guidToken) {
            return base.Channel.TWS_GetProfiles(guidToken);
        }
        
        public TWS_Database.CResult TWS_SetActiveProfile(string guidToken, string guidProfile) {
            return base.Channel.TWS_SetActiveProfile(guidToken, guidProfile);
        }
        
        public TWS_Database.CResult<TWS_Database.CProfile> TWS_SaveProfile(string guidToken, TWS_Database.CProfile profile) {
            return base.Channel.TWS_SaveProfile(guidToken, profile);
        }
        
        public TWS_Database.CResult TWS_DeleteProfile(string guidToken, string guidProfile) {
            return base.Channel.TWS_DeleteProfile(guidToken, guidProfile);
        }
        
        public TWS_Database.CResult<TWS_Database.CContact> TWS_SaveContact(string guidToken, TWS_Database.CContact contact) {
            return base.Channel.TWS_SaveContact(guidToken, contact);
        }
        
        public TWS_Database.CResult TWS_DeleteContact(string guidToken, string guidContact) {
            return base.Channel.TWS_DeleteContact(guidToken, guidContact);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContact> TWS_GetContactsByDirectory(string guidToken, string guidDirectory) {
            return base.Channel.TWS_GetContactsByDirectory(guidToken, guidDirectory);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContact> TWS_GetPeopleByDirectory(string guidToken, string guidDirectory) {
            return base.Channel.TWS_GetPeopleByDirectory(guidToken, guidDirectory);
        }
        
        public TWS_Database.CResult TWS_SetUserCulture(string guidToken, string newCulture) {
            return base.Channel.TWS_SetUserCulture(guidToken, newCulture);
        }
        
        public TWS_Database.CResult TWS_SetUserDevicePassword(string guidToken, string deviceNumber, string newPassword) {
            return base.Channel.TWS_SetUserDevicePassword(guidToken, deviceNumber, newPassword);
        }
        
        public TWS_Database.CResult<TWS_Database.CDeviceInfos> TWS_GetUserDevicePassword(string guidToken, string deviceNumber, string newPassword) {
            return base.Channel.TWS_GetUserDevicePassword(guidToken, deviceNumber, newPassword);
        }
        
        public TWS_Database.Artifacts.CDevicePbxLink TWS_GetDevicePbxLink(string guidToken) {
            return base.Channel.TWS_GetDevicePbxLink(guidToken);
        }
        
        public TWS_Database.CResult TWS_SetUserPassword(string guidToken, string newPassword) {
            return base.Channel.TWS_SetUserPassword(guidToken, newPassword);
        }
        
        public TWS_Database.CResult TWS_GenerateUserPassword(string username) {
            return base.Channel.TWS_GenerateUserPassword(username);
        }
        
        public TWS_Database.CResult TWS_SetUserVoicemailPassword(string guidToken, string newVoiceMailPassword) {
            return base.Channel.TWS_SetUserVoicemailPassword(guidToken, newVoiceMailPassword);
        }
        
        public TWS_Database.CResult TWS_SetUserPresence(string guidToken, TWS_Database.CPresenceInfo presence) {
            return base.Channel.TWS_SetUserPresence(guidToken, presence);
        }
        
        public string TWS_SetUserPicture2(string guidToken, TWS_Database.CContactPicture picture) {
            return base.Channel.TWS_SetUserPicture2(guidToken, picture);
        }
        
        public string TWS_SetUserPicture(string guidToken, byte[] picture) {
            return base.Channel.TWS_SetUserPicture(guidToken, picture);
        }
        
        public string TWS_SetContactPicture(string guidToken, string guidContact, byte[] pictureData, string format) {
            return base.Channel.TWS_SetContactPicture(guidToken, guidContact, pictureData, format);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContactPicture> TWS_GetPictures(string guidToken, string guidPerson) {
            return base.Channel.TWS_GetPictures(guidToken, guidPerson);
        }
        
        public TWS_Database.CResult TWS_SetDefaultPhone(string guidToken, string guidPerson, string defaultPhoneKey) {
            return base.Channel.TWS_SetDefaultPhone(guidToken, guidPerson, defaultPhoneKey);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CCollaborationInfos> TWS_GetCollaborationInfos(string guidToken) {
            return base.Channel.TWS_GetCollaborationInfos(guidToken);
        }
        
        public TWS_Database.CResult TWS_SetCollaborationInfos(string guidToken, TWS_Database.CCollaborationInfos collaborationInfos) {
            return base.Channel.TWS_SetCollaborationInfos(guidToken, collaborationInfos);
        }
        
        public TWS_Database.CContactsList TWS_SaveContactsList(string guidToken, TWS_Database.CContactsList contactsList) {
            return base.Channel.TWS_SaveContactsList(guidToken, contactsList);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContactsList> TWS_SaveContactsLists(string guidToken, System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContactsList> contactsLists) {
            return base.Channel.TWS_SaveContactsLists(guidToken, contactsLists);
        }
        
        public TWS_Database.CResult TWS_DeleteContactsLists(string guidToken, System.Collections.ObjectModel.ObservableCollection<string> guidsContactsLists) {
            return base.Channel.TWS_DeleteContactsLists(guidToken, guidsContactsLists);
        }
        
        public TWS_Database.CResult TWS_SetContactsListsPositions(string guidToken, System.Collections.ObjectModel.ObservableCollection<string> orderedGuidsContactsLists) {
            return base.Channel.TWS_SetContactsListsPositions(guidToken, orderedGuidsContactsLists);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContactsList> TWS_GetPublicContactsLists(string guidToken) {
            return base.Channel.TWS_GetPublicContactsLists(guidToken);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContact> TWS_GetPeopleByContactsList(string guidToken, string guidContactsList) {
            return base.Channel.TWS_GetPeopleByContactsList(guidToken, guidContactsList);
        }
        
        public TWS_Database.CContact TWS_AddPersonToContactsList(string guidToken, string guidContactsList, string guidPerson) {
            return base.Channel.TWS_AddPersonToContactsList(guidToken, guidContactsList, guidPerson);
        }
        
        public TWS_Database.CContact TWS_SetPersonContactsLists(string guidToken, System.Collections.ObjectModel.ObservableCollection<string> guidContactsLists, string guidPerson) {
            return base.Channel.TWS_SetPersonContactsLists(guidToken, guidContactsLists, guidPerson);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContact> TWS_SetPersonsContactsLists(string guidToken, System.Collections.ObjectModel.ObservableCollection<string> guidContactsLists, System.Collections.ObjectModel.ObservableCollection<string> guidPersons) {
            return base.Channel.TWS_SetPersonsContactsLists(guidToken, guidContactsLists, guidPersons);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContact> TWS_AddPersonsInContactsLists(string guidToken, System.Collections.ObjectModel.ObservableCollection<string> guidContactsLists, System.Collections.ObjectModel.ObservableCollection<string> guidPersons) {
            return base.Channel.TWS_AddPersonsInContactsLists(guidToken, guidContactsLists, guidPersons);
        }
        
        public int TWS_RemovePersonFromContactsList(string guidToken, string guidContactsList, string guidPerson) {
            return base.Channel.TWS_RemovePersonFromContactsList(guidToken, guidContactsList, guidPerson);
        }
        
        public int TWS_SavePersonDefaultPhone(string guidToken, string guidPerson, string defaultPhone) {
            return base.Channel.TWS_SavePersonDefaultPhone(guidToken, guidPerson, defaultPhone);
        }
        
        public int TWS_SavePersonDisplayName(string guidToken, string guidPerson, string displayName) {
            return base.Channel.TWS_SavePersonDisplayName(guidToken, guidPerson, displayName);
        }
        
        public TWS_Database.CSearchResult TWS_SearchPeople(string guidToken, string search) {
            return base.Channel.TWS_SearchPeople(guidToken, search);
        }

        public TWS_Database.CSearchResult TWS_SearchPeopleShrinked(string guidToken, string search, System.Collections.ObjectModel.ObservableCollection<string> keepProperties)
        {
            return base.Channel.TWS_SearchPeopleShrinked(guidToken, search, keepProperties);
        }
        
        public TWS_Database.CSearchResult TWS_SearchPeopleAdvanced(string guidToken, string search, System.Collections.ObjectModel.ObservableCollection<string> guidsDirectories) {
            return base.Channel.TWS_SearchPeopleAdvanced(guidToken, search, guidsDirectories);
        }
        
        public TWS_Database.CContact TWS_GetPerson(string guidToken, string guidPerson) {
            return base.Channel.TWS_GetPerson(guidToken, guidPerson);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContact> TWS_GetPeople(string guidToken, System.Collections.ObjectModel.ObservableCollection<string> guidsPeople) {
            return base.Channel.TWS_GetPeople(guidToken, guidsPeople);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContact> TWS_GetContactsByPerson(string guidToken, string guidPerson) {
            return base.Channel.TWS_GetContactsByPerson(guidToken, guidPerson);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CUserPhone> TWS_GetUserPhones(string guidToken) {
            return base.Channel.TWS_GetUserPhones(guidToken);
        }
        
        public TWS_Database.CResult<TWS_Database.CUserPhone> TWS_SaveUserPhone(string guidToken, TWS_Database.CUserPhone userPhone) {
            return base.Channel.TWS_SaveUserPhone(guidToken, userPhone);
        }
        
        public TWS_Database.CResult TWS_DeleteUserPhone(string guidToken, string guidUserPhone) {
            return base.Channel.TWS_DeleteUserPhone(guidToken, guidUserPhone);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CNotification> TWS_GetMyNotifications(string guidToken) {
            return base.Channel.TWS_GetMyNotifications(guidToken);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CDocument> TWS_GetNewDocuments(string guidToken) {
            return base.Channel.TWS_GetNewDocuments(guidToken);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CNotification> TWS_GetNotificationViews(string guidToken) {
            return base.Channel.TWS_GetNotificationViews(guidToken);
        }
        
        public TWS_Database.CResult TWS_AcknowledgeNotifications(string guidToken, System.Collections.ObjectModel.ObservableCollection<string> guidsNotifications) {
            return base.Channel.TWS_AcknowledgeNotifications(guidToken, guidsNotifications);
        }
        
        public TWS_Database.CResult TWS_SendNotification(string guidToken, TWS_Database.CNotification notification, bool includeOwner) {
            return base.Channel.TWS_SendNotification(guidToken, notification, includeOwner);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CUserPresence> TWS_GetUserPresences(string guidToken) {
            return base.Channel.TWS_GetUserPresences(guidToken);
        }
        
        public TWS_Database.CResult<TWS_Database.CUserPresence> TWS_SaveUserPresence(string guidToken, TWS_Database.CUserPresence userPresence) {
            return base.Channel.TWS_SaveUserPresence(guidToken, userPresence);
        }
        
        public TWS_Database.CResult TWS_DeleteUserPresences(string guidToken, System.Collections.ObjectModel.ObservableCollection<string> guidsUserPresences) {
            return base.Channel.TWS_DeleteUserPresences(guidToken, guidsUserPresences);
        }
        
        public bool TWS_IsUserAuthorizedToCallLog(string guidUserRequester, string guidPerson) {
            return base.Channel.TWS_IsUserAuthorizedToCallLog(guidUserRequester, guidPerson);
        }
        
        public TWS_Database.CResult<TWS_Database.CConfigStandalone> TWS_SaveConfigStandalone(TWS_Database.CConfigStandalone config) {
            return base.Channel.TWS_SaveConfigStandalone(config);
        }
        
        public TWS_Database.CConfigStandalone TWS_GetConfigStandalone() {
            return base.Channel.TWS_GetConfigStandalone();
        }

        public TWS_Database.CResult TWS_StoreFile(string guid, string filePath)
        {
            return base.Channel.TWS_StoreFile(guid, filePath);
        }

        public TWS_Database.CResult<string> TWS_GetFile(string guid)
        {
            return base.Channel.TWS_GetFile(guid);
        }

        public TWS_Database.CResult<TWS_Database.CPbxLink> TWS_GetPbxLinkByGuid(string pbxLinkGuid)
        {
            return base.Channel.TWS_GetPbxLinkByGuid(pbxLinkGuid);
        }

        public TWS_Database.CResult TWS_SetDeviceAdminInfo(string guidToken, string deviceNumber, string adminUsername, string adminPassword)
        {
            return base.Channel.TWS_SetDeviceAdminInfo(guidToken, deviceNumber, adminUsername, adminPassword);
        }

        public TWS_Database.CResult TWS_SetDeviceIp(string guidToken, string deviceNumber, string ip)
        {
            return base.Channel.TWS_SetDeviceIp(guidToken, deviceNumber, ip);
        }
    }
}
