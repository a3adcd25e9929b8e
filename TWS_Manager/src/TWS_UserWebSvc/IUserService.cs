namespace TWS_Manager.TWS_UserWebSvc {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TWS_UserWebSvc.IUserService")]
    public interface IUserService {

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_Test", ReplyAction="http://userservice.example/IUserService/TWS_TestResponse")]
        string TWS_Test(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetAutoConnectInfos", ReplyAction="http://userservice.example/IUserService/TWS_GetAutoConnectInfosResponse")]
        TWS_Database.CAutoConnectInfos TWS_GetAutoConnectInfos(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetMyToken", ReplyAction="http://userservice.example/IUserService/TWS_GetMyTokenResponse")]
        TWS_Database.CToken TWS_GetMyToken(string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetMyToken2", ReplyAction="http://userservice.example/IUserService/TWS_GetMyToken2Response")]
        TWS_Database.CResult<TWS_Database.CToken> TWS_GetMyToken2(string apiKey, string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetMyTokenAdmin", ReplyAction="http://userservice.example/IUserService/TWS_GetMyTokenAdminResponse")]
        TWS_Database.CResult<TWS_Database.CToken> TWS_GetMyTokenAdmin(string apiKey, string adminUsername, string adminPassword, string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetMyProfile", ReplyAction="http://userservice.example/IUserService/TWS_GetMyProfileResponse")]
        TWS_Database.CUserProfile TWS_GetMyProfile(string guidToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetMyPorfileLite", ReplyAction="http://userservice.example/IUserService/TWS_GetMyPorfileLiteResponse")]
        TWS_Database.CUserProfile TWS_GetMyPorfileLite(string guidToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetMyUser", ReplyAction="http://userservice.example/IUserService/TWS_GetMyUserResponse")]
        TWS_Database.CContact TWS_GetMyUser(string guidToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_KeepAlive", ReplyAction="http://userservice.example/IUserService/TWS_KeepAliveResponse")]
        string TWS_KeepAlive();

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetMyApplicationPages", ReplyAction="http://userservice.example/IUserService/TWS_GetMyApplicationPagesResponse")]
        string TWS_GetMyApplicationPages(string guidToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SetParametersForUser", ReplyAction="http://userservice.example/IUserService/TWS_SetParametersForUserResponse")]
        int TWS_SetParametersForUser(string guidToken, System.Collections.ObjectModel.ObservableCollection<TWS_Database.CMiniParameter> miniParameters);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetMyContactsLists", ReplyAction="http://userservice.example/IUserService/TWS_GetMyContactsListsResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContactsList> TWS_GetMyContactsLists(string guidToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetMyPeople", ReplyAction="http://userservice.example/IUserService/TWS_GetMyPeopleResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContact> TWS_GetMyPeople(string guidToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetMyDirectories", ReplyAction="http://userservice.example/IUserService/TWS_GetMyDirectoriesResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CDirectory> TWS_GetMyDirectories(string guidToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetMyCollaborations", ReplyAction="http://userservice.example/IUserService/TWS_GetMyCollaborationsResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CCollaborationServer> TWS_GetMyCollaborations(string guidToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetMyAlerter", ReplyAction="http://userservice.example/IUserService/TWS_GetMyAlerterResponse")]
        string TWS_GetMyAlerter(string guidToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetProfiles", ReplyAction="http://userservice.example/IUserService/TWS_GetProfilesResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CProfile> TWS_GetProfiles(string guidToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SetActiveProfile", ReplyAction="http://userservice.example/IUserService/TWS_SetActiveProfileResponse")]
        TWS_Database.CResult TWS_SetActiveProfile(string guidToken, string guidProfile);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SaveProfile", ReplyAction="http://userservice.example/IUserService/TWS_SaveProfileResponse")]
        TWS_Database.CResult<TWS_Database.CProfile> TWS_SaveProfile(string guidToken, TWS_Database.CProfile profile);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_DeleteProfile", ReplyAction="http://userservice.example/IUserService/TWS_DeleteProfileResponse")]
        TWS_Database.CResult TWS_DeleteProfile(string guidToken, string guidProfile);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SaveContact", ReplyAction="http://userservice.example/IUserService/TWS_SaveContactResponse")]
        TWS_Database.CResult<TWS_Database.CContact> TWS_SaveContact(string guidToken, TWS_Database.CContact contact);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_DeleteContact", ReplyAction="http://userservice.example/IUserService/TWS_DeleteContactResponse")]
        TWS_Database.CResult TWS_DeleteContact(string guidToken, string guidContact);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetContactsByDirectory", ReplyAction="http://userservice.example/IUserService/TWS_GetContactsByDirectoryResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContact> TWS_GetContactsByDirectory(string guidToken, string guidDirectory);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetPeopleByDirectory", ReplyAction="http://userservice.example/IUserService/TWS_GetPeopleByDirectoryResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContact> TWS_GetPeopleByDirectory(string guidToken, string guidDirectory);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SetUserCulture", ReplyAction="http://userservice.example/IUserService/TWS_SetUserCultureResponse")]
        TWS_Database.CResult TWS_SetUserCulture(string guidToken, string newCulture);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SetUserDevicePassword", ReplyAction="http://userservice.example/IUserService/TWS_SetUserDevicePasswordResponse")]
        TWS_Database.CResult TWS_SetUserDevicePassword(string guidToken, string deviceNumber, string newPassword);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetUserDevicePassword", ReplyAction="http://userservice.example/IUserService/TWS_GetUserDevicePasswordResponse")]
        TWS_Database.CResult<TWS_Database.CDeviceInfos> TWS_GetUserDevicePassword(string guidToken, string deviceNumber, string newPassword);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetDevicePbxLink", ReplyAction="http://userservice.example/IUserService/TWS_GetDevicePbxLinkResponse")]
        TWS_Database.Artifacts.CDevicePbxLink TWS_GetDevicePbxLink(string guidToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SetUserPassword", ReplyAction="http://userservice.example/IUserService/TWS_SetUserPasswordResponse")]
        TWS_Database.CResult TWS_SetUserPassword(string guidToken, string newPassword);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GenerateUserPassword", ReplyAction="http://userservice.example/IUserService/TWS_GenerateUserPasswordResponse")]
        TWS_Database.CResult TWS_GenerateUserPassword(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SetUserVoicemailPassword", ReplyAction="http://userservice.example/IUserService/TWS_SetUserVoicemailPasswordResponse")]
        TWS_Database.CResult TWS_SetUserVoicemailPassword(string guidToken, string newVoiceMailPassword);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SetUserPresence", ReplyAction="http://userservice.example/IUserService/TWS_SetUserPresenceResponse")]
        TWS_Database.CResult TWS_SetUserPresence(string guidToken, TWS_Database.CPresenceInfo presence);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SetUserPicture2", ReplyAction="http://userservice.example/IUserService/TWS_SetUserPicture2Response")]
        string TWS_SetUserPicture2(string guidToken, TWS_Database.CContactPicture picture);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SetUserPicture", ReplyAction="http://userservice.example/IUserService/TWS_SetUserPictureResponse")]
        string TWS_SetUserPicture(string guidToken, byte[] picture);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SetContactPicture", ReplyAction="http://userservice.example/IUserService/TWS_SetContactPictureResponse")]
        string TWS_SetContactPicture(string guidToken, string guidContact, byte[] pictureData, string format);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetPictures", ReplyAction="http://userservice.example/IUserService/TWS_GetPicturesResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContactPicture> TWS_GetPictures(string guidToken, string guidPerson);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SetDefaultPhone", ReplyAction="http://userservice.example/IUserService/TWS_SetDefaultPhoneResponse")]
        TWS_Database.CResult TWS_SetDefaultPhone(string guidToken, string guidPerson, string defaultPhoneKey);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetCollaborationInfos", ReplyAction="http://userservice.example/IUserService/TWS_GetCollaborationInfosResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CCollaborationInfos> TWS_GetCollaborationInfos(string guidToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SetCollaborationInfos", ReplyAction="http://userservice.example/IUserService/TWS_SetCollaborationInfosResponse")]
        TWS_Database.CResult TWS_SetCollaborationInfos(string guidToken, TWS_Database.CCollaborationInfos collaborationInfos);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SaveContactsList", ReplyAction="http://userservice.example/IUserService/TWS_SaveContactsListResponse")]
        TWS_Database.CContactsList TWS_SaveContactsList(string guidToken, TWS_Database.CContactsList contactsList);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SaveContactsLists", ReplyAction="http://userservice.example/IUserService/TWS_SaveContactsListsResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContactsList> TWS_SaveContactsLists(string guidToken, System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContactsList> contactsLists);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_DeleteContactsLists", ReplyAction="http://userservice.example/IUserService/TWS_DeleteContactsListsResponse")]
        TWS_Database.CResult TWS_DeleteContactsLists(string guidToken, System.Collections.ObjectModel.ObservableCollection<string> guidsContactsLists);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SetContactsListsPositions", ReplyAction="http://userservice.example/IUserService/TWS_SetContactsListsPositionsResponse")]
        TWS_Database.CResult TWS_SetContactsListsPositions(string guidToken, System.Collections.ObjectModel.ObservableCollection<string> orderedGuidsContactsLists);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetPublicContactsLists", ReplyAction="http://userservice.example/IUserService/TWS_GetPublicContactsListsResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContactsList> TWS_GetPublicContactsLists(string guidToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetPeopleByContactsList", ReplyAction="http://userservice.example/IUserService/TWS_GetPeopleByContactsListResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContact> TWS_GetPeopleByContactsList(string guidToken, string guidContactsList);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_AddPersonToContactsList", ReplyAction="http://userservice.example/IUserService/TWS_AddPersonToContactsListResponse")]
        TWS_Database.CContact TWS_AddPersonToContactsList(string guidToken, string guidContactsList, string guidPerson);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SetPersonContactsLists", ReplyAction="http://userservice.example/IUserService/TWS_SetPersonContactsListsResponse")]
        TWS_Database.CContact TWS_SetPersonContactsLists(string guidToken, System.Collections.ObjectModel.ObservableCollection<string> guidContactsLists, string guidPerson);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SetPersonsContactsLists", ReplyAction="http://userservice.example/IUserService/TWS_SetPersonsContactsListsResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContact> TWS_SetPersonsContactsLists(string guidToken, System.Collections.ObjectModel.ObservableCollection<string> guidContactsLists, System.Collections.ObjectModel.ObservableCollection<string> guidPersons);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_AddPersonsInContactsLists", ReplyAction="http://userservice.example/IUserService/TWS_AddPersonsInContactsListsResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContact> TWS_AddPersonsInContactsLists(string guidToken, System.Collections.ObjectModel.ObservableCollection<string> guidContactsLists, System.Collections.ObjectModel.ObservableCollection<string> guidPersons);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_RemovePersonFromContactsList", ReplyAction="http://userservice.example/IUserService/TWS_RemovePersonFromContactsListResponse")]
        int TWS_RemovePersonFromContactsList(string guidToken, string guidContactsList, string guidPerson);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SavePersonDefaultPhone", ReplyAction="http://userservice.example/IUserService/TWS_SavePersonDefaultPhoneResponse")]
        int TWS_SavePersonDefaultPhone(string guidToken, string guidPerson, string defaultPhone);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SavePersonDisplayName", ReplyAction="http://userservice.example/IUserService/TWS_SavePersonDisplayNameResponse")]
        int TWS_SavePersonDisplayName(string guidToken, string guidPerson, string displayName);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SearchPeople", ReplyAction="http://userservice.example/IUserService/TWS_SearchPeopleResponse")]
        TWS_Database.CSearchResult TWS_SearchPeople(string guidToken, string search);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SearchPeopleShrinked", ReplyAction="http://userservice.example/IUserService/TWS_SearchPeopleShrinkedResponse")]
        TWS_Database.CSearchResult TWS_SearchPeopleShrinked(string guidToken, string search, System.Collections.ObjectModel.ObservableCollection<string> keepProperties);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SearchPeopleAdvanced", ReplyAction="http://userservice.example/IUserService/TWS_SearchPeopleAdvancedResponse")]
        TWS_Database.CSearchResult TWS_SearchPeopleAdvanced(string guidToken, string search, System.Collections.ObjectModel.ObservableCollection<string> guidsDirectories);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetPerson", ReplyAction="http://userservice.example/IUserService/TWS_GetPersonResponse")]
        TWS_Database.CContact TWS_GetPerson(string guidToken, string guidPerson);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetPeople", ReplyAction="http://userservice.example/IUserService/TWS_GetPeopleResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContact> TWS_GetPeople(string guidToken, System.Collections.ObjectModel.ObservableCollection<string> guidsPeople);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetContactsByPerson", ReplyAction="http://userservice.example/IUserService/TWS_GetContactsByPersonResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CContact> TWS_GetContactsByPerson(string guidToken, string guidPerson);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetUserPhones", ReplyAction="http://userservice.example/IUserService/TWS_GetUserPhonesResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CUserPhone> TWS_GetUserPhones(string guidToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SaveUserPhone", ReplyAction="http://userservice.example/IUserService/TWS_SaveUserPhoneResponse")]
        TWS_Database.CResult<TWS_Database.CUserPhone> TWS_SaveUserPhone(string guidToken, TWS_Database.CUserPhone userPhone);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_DeleteUserPhone", ReplyAction="http://userservice.example/IUserService/TWS_DeleteUserPhoneResponse")]
        TWS_Database.CResult TWS_DeleteUserPhone(string guidToken, string guidUserPhone);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetMyNotifications", ReplyAction="http://userservice.example/IUserService/TWS_GetMyNotificationsResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CNotification> TWS_GetMyNotifications(string guidToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetNewDocuments", ReplyAction="http://userservice.example/IUserService/TWS_GetNewDocumentsResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CDocument> TWS_GetNewDocuments(string guidToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetNotificationViews", ReplyAction="http://userservice.example/IUserService/TWS_GetNotificationViewsResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CNotification> TWS_GetNotificationViews(string guidToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_AcknowledgeNotifications", ReplyAction="http://userservice.example/IUserService/TWS_AcknowledgeNotificationsResponse")]
        TWS_Database.CResult TWS_AcknowledgeNotifications(string guidToken, System.Collections.ObjectModel.ObservableCollection<string> guidsNotifications);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SendNotification", ReplyAction="http://userservice.example/IUserService/TWS_SendNotificationResponse")]
        TWS_Database.CResult TWS_SendNotification(string guidToken, TWS_Database.CNotification notification, bool includeOwner);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetUserPresences", ReplyAction="http://userservice.example/IUserService/TWS_GetUserPresencesResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CUserPresence> TWS_GetUserPresences(string guidToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SaveUserPresence", ReplyAction="http://userservice.example/IUserService/TWS_SaveUserPresenceResponse")]
        TWS_Database.CResult<TWS_Database.CUserPresence> TWS_SaveUserPresence(string guidToken, TWS_Database.CUserPresence userPresence);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_DeleteUserPresences", ReplyAction="http://userservice.example/IUserService/TWS_DeleteUserPresencesResponse")]
        TWS_Database.CResult TWS_DeleteUserPresences(string guidToken, System.Collections.ObjectModel.ObservableCollection<string> guidsUserPresences);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_IsUserAuthorizedToCallLog", ReplyAction="http://userservice.example/IUserService/TWS_IsUserAuthorizedToCallLogResponse")]
        bool TWS_IsUserAuthorizedToCallLog(string guidUserRequester, string guidPerson);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SaveConfigStandalone", ReplyAction="http://userservice.example/IUserService/TWS_SaveConfigStandaloneResponse")]
        TWS_Database.CResult<TWS_Database.CConfigStandalone> TWS_SaveConfigStandalone(TWS_Database.CConfigStandalone config);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetConfigStandalone", ReplyAction="http://userservice.example/IUserService/TWS_GetConfigStandaloneResponse")]
        TWS_Database.CConfigStandalone TWS_GetConfigStandalone();

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_StoreFile", ReplyAction="http://userservice.example/IUserService/TWS_StoreFileResponse")]
        TWS_Database.CResult TWS_StoreFile(string guid, string filePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetFile", ReplyAction="http://userservice.example/IUserService/TWS_GetFileResponse")]
        TWS_Database.CResult<string> TWS_GetFile(string guid);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_GetPbxLinkByGuid", ReplyAction="http://userservice.example/IUserService/TWS_GetPbxLinkByGuidResponse")]
        TWS_Database.CResult<TWS_Database.CPbxLink> TWS_GetPbxLinkByGuid(string pbxLinkGuid);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SetDeviceAdminInfo", ReplyAction="http://userservice.example/IUserService/TWS_SetDeviceAdminInfoResponse")]
        TWS_Database.CResult TWS_SetDeviceAdminInfo(string guidToken, string deviceNumber, string adminUsername, string adminPassword);

        [System.ServiceModel.OperationContractAttribute(Action="http://userservice.example/IUserService/TWS_SetDeviceIp", ReplyAction="http://userservice.example/IUserService/TWS_SetDeviceIpResponse")]
        TWS_Database.CResult TWS_SetDeviceIp(string guidToken, string deviceNumber, string ip);
    }
}
