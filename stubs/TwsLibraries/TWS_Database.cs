// Stand-in for the TWS server's shared data library: the data classes that the TWS client's contracts carry.
// Members are those that the add-on, its TWS client and the stand-in server read; the others stay empty.
using System.Collections.Generic;

namespace TWS_Database
{
    public enum EConnectionType { HTTP, HTTPS }

    public class CResult
    {
        public bool Ok { get; set; }
    }

    public class CResult<T> : CResult
    {
        public T Data { get; set; }
    }

    public class CToken
    {
        public string Guid { get; set; }
    }

    public class CContactInfo
    {
        public string Key { get; set; }
        public string Label { get; set; }
        public TWS_Constants.EContactInfoType Type { get; set; }
        public string Value { get; set; }
        public string RawValue { get; set; }
    }

    public class CDevice
    {
        public string Number { get; set; }
    }

    public class CUserInfos
    {
        public string Username { get; set; }
        public string Culture { get; set; }
    }

    public class CDirectoryInfos
    {
        public string ExternalKey { get; set; }
    }

    public class CMergedInfos
    {
        public List<string> DirectoriesNames { get; set; }
    }

    public class CContact
    {
        public string Guid { get; set; }
        public string PersonGuid { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public string Company { get; set; }
        public string Picture { get; set; }
        public bool IsUser { get; set; }
        public List<CContactInfo> Phones { get; set; }
        public List<CContactInfo> Emails { get; set; }
        public List<CContactInfo> Urls { get; set; }
        public List<CContactInfo> Addresses { get; set; }
        public List<CContactInfo> Customs { get; set; }
        public List<CDevice> Devices { get; set; }
        public CUserInfos UserInfos { get; set; }
        public CDirectoryInfos DirectoryInfos { get; set; }
        public CMergedInfos MergedInfos { get; set; }
    }

    public class CMiniParameter
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class CUserProfile
    {
        public List<string> AuthorizedApplications { get; set; }
        public List<CMiniParameter> Parameters { get; set; }
    }

    public class CSearchResult
    {
        public int Count { get; set; }
        public List<CContact> Results { get; set; }
    }

    public class CUserPhone
    {
        public string Number { get; set; }
    }

    public class CCompany
    {
        public string Guid { get; set; }
        public string Name { get; set; }
    }

    public class CDomain
    {
        public string Guid { get; set; }
        public string Name { get; set; }
    }

    public class CApplication
    {
        public string Guid { get; set; }
        public string ShortName { get; set; }
    }

    public class CMiniData
    {
        public string Guid { get; set; }
        public string Name { get; set; }
    }

    public class CAdminUser
    {
        public string Username { get; set; }
    }

    public class CAuthorization { }
    public class CAutoConnectInfos { }
    public class CBotsGroup { }
    public class CCallbackGroup { }
    public class CCollaborationInfos { }
    public class CCollaborationServer { }
    public class CConfigStandalone { }
    public class CContactPicture { }
    public class CContactsList { }
    public class CDeviceInfos { }
    public class CDialingPlan { }
    public class CDirectory { }
    public class CDirectoryServerA5000 { }
    public class CDirectoryServerIntelligate { }
    public class CDocument { }
    public class CEmailConfiguration { }
    public class CForwardInfo { }
    public class CGroup { }
    public class CIntercomGroup { }
    public class CLicenceInfos { }
    public class CMailServer { }
    public class CMiniPresence { }
    public class CNotification { }
    public class CParameter { }
    public class CPbxLink { }
    public class CPhoneQueue { }
    public class CPresenceInfo { }
    public class CProfile { }
    public class CProviderInfos { }
    public class CQuickConfigResult { }
    public class CRccConnection { }
    public class CScript { }
    public class CSmsProvider { }
    public class CTargetedParameter { }
    public class CTelenorLink { }
    public class CTwsService { }
    public class CUserPresence { }
}

namespace TWS_Database.Artifacts
{
    public class CDevicePbxLink { }
}
