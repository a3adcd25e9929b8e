namespace TWS_Manager.TWS_ToolkitWebSvc {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TWS_ToolkitWebSvc.IToolkitWebSvc")]
    public interface IToolkitWebSvc {

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_MakeCall", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_MakeCallResponse")]
        int TWS_MakeCall(string tokenGuid, string szDevice, string szTo);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_MakeCallByDefaultDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_MakeCallByDefaultDeviceResponse")]
        int TWS_MakeCallByDefaultDevice(string tokenGuid, string szTo);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_MakeCallbackByDefaultDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_MakeCallbackByDefaultDeviceResponse")]
        int TWS_MakeCallbackByDefaultDevice(string tokenGuid, string szNum1, string szNum2);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_QueryDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_QueryDeviceResponse")]
        int TWS_QueryDevice(string tokenGuid, string userGuid, short f);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_QueryDeviceForwardInfo", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_QueryDeviceForwardInfoResponse")]
        TWS_Database.CForwardInfo TWS_QueryDeviceForwardInfo(string tokenGuid, string userGuid);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_QueryDeviceForwardInfoByDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_QueryDeviceForwardInfoByDeviceResponse")]
        TWS_Database.CForwardInfo TWS_QueryDeviceForwardInfoByDevice(string tokenGuid, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SetForwardOn", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SetForwardOnResponse")]
        int TWS_SetForwardOn(string tokenGuid, string userGuid, string szTo, short intType);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SetForwardOnByDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SetForwardOnByDeviceResponse")]
        int TWS_SetForwardOnByDevice(string tokenGuid, string szDevice, string szTo, short intType);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SetForwardOff", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SetForwardOffResponse")]
        int TWS_SetForwardOff(string tokenGuid, string userGuid, short intType);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SetForwardOffByDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SetForwardOffByDeviceResponse")]
        int TWS_SetForwardOffByDevice(string tokenGuid, string szDevice, short intType);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SetAllForwards", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SetAllForwardsResponse")]
        TWS_Database.CForwardInfo TWS_SetAllForwards(string tokenGuid, string userGuid, TWS_Database.CForwardInfo fwdToDelete, TWS_Database.CForwardInfo fwdToSet);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ForwardUpdate", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ForwardUpdateResponse")]
        int TWS_ForwardUpdate(string tokenGuid, string userGuid);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SetMessageLight", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SetMessageLightResponse")]
        int TWS_SetMessageLight(string tokenGuid, string userGuid, bool bState);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SnapshotDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SnapshotDeviceResponse")]
        int TWS_SnapshotDevice(string tokenGuid, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ReconnectCall", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ReconnectCallResponse")]
        int TWS_ReconnectCall(string tokenGuid, string szCall, string szDevice, string szHeldCall, string szHeldDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ReconnectCallActive", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ReconnectCallActiveResponse")]
        int TWS_ReconnectCallActive(string tokenGuid, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ReconnectCallActiveByDefaultDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ReconnectCallActiveByDefaultDeviceResponse")]
        int TWS_ReconnectCallActiveByDefaultDevice(string tokenGuid);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_RetrieveCall", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_RetrieveCallResponse")]
        int TWS_RetrieveCall(string tokenGuid, string szCall, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_RetrieveCallHeld", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_RetrieveCallHeldResponse")]
        int TWS_RetrieveCallHeld(string tokenGuid, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_RetrieveCallHeldByDefaultDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_RetrieveCallHeldByDefaultDeviceResponse")]
        int TWS_RetrieveCallHeldByDefaultDevice(string tokenGuid);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SingleStepTrans", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SingleStepTransResponse")]
        int TWS_SingleStepTrans(string tokenGuid, string szCall, string szDevice, string szTo);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SingleStepTransActive", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SingleStepTransActiveResponse")]
        int TWS_SingleStepTransActive(string tokenGuid, string szDevice, string szTo);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SingleStepTransActiveByDefaultDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SingleStepTransActiveByDefaultDeviceResponse")]
        int TWS_SingleStepTransActiveByDefaultDevice(string tokenGuid, string szTo);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_TransferCall", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_TransferCallResponse")]
        int TWS_TransferCall(string tokenGuid, string szCall, string szDevice, string szHeldCall, string szHeldDev);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_TransferCallTransActive", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_TransferCallTransActiveResponse")]
        int TWS_TransferCallTransActive(string tokenGuid, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_TransferCallActiveByDefaultDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_TransferCallActiveByDefaultDeviceResponse")]
        int TWS_TransferCallActiveByDefaultDevice(string tokenGuid);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_QueryAgentState", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_QueryAgentStateResponse")]
        int TWS_QueryAgentState(string tokenGuid, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_QueryAgentStateByDefaultDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_QueryAgentStateByDefaultDeviceResponse")]
        int TWS_QueryAgentStateByDefaultDevice(string tokenGuid);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_GetMyDeviceSetList", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_GetMyDeviceSetListResponse")]
        System.Collections.ObjectModel.ObservableCollection<Telvirex.TWS.GenericClass.CGenericDeviceSet> TWS_GetMyDeviceSetList(string tokenGuid, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SetMyActiveDeviceSet", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SetMyActiveDeviceSetResponse")]
        int TWS_SetMyActiveDeviceSet(string tokenGuid, string szDevice, string szId);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SetMyActiveDeviceSetByName", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SetMyActiveDeviceSetByNameResponse")]
        int TWS_SetMyActiveDeviceSetByName(string tokenGuid, string szDevice, string szName);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_GetProvidersState", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_GetProvidersStateResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CProviderInfos> TWS_GetProvidersState(string domainGuid, TWS_Constants.EProtocol protocol);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_GetDevicesState", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_GetDevicesStateResponse")]
        System.Collections.ObjectModel.ObservableCollection<TWS_Database.CDeviceInfos> TWS_GetDevicesState(string domainGuid, TWS_Constants.EProtocol protocol, string firstNumber, string lastNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SendMessageEvent", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SendMessageEventResponse")]
        void TWS_SendMessageEvent(string tokenGuid, string _userGuid, string _class, string _application, string _xmlEvent);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_OpenMakeCallByDefaultDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_OpenMakeCallByDefaultDeviceResponse")]
        int TWS_OpenMakeCallByDefaultDevice(string tokenGuid, string szTo);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_OpenMakeCall", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_OpenMakeCallResponse")]
        int TWS_OpenMakeCall(string tokenGuid, string szDevice, string szTo);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_Make2CallTransferInGroup", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_Make2CallTransferInGroupResponse")]
        int TWS_Make2CallTransferInGroup(string DomainName, string GroupName, string FirstCall, string SecondCall);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ConnectToEventService", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ConnectToEventServiceResponse")]
        string TWS_ConnectToEventService(string tokenGuid);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_DisconnectFromEventService", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_DisconnectFromEventServiceResponse")]
        int TWS_DisconnectFromEventService(string eventId);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_GetEvent", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_GetEventResponse")]
        Telvirex.TWS.GenericClass.CTLKGenericEvent TWS_GetEvent(string eventId);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_GetUserPresence", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_GetUserPresenceResponse")]
        TWS_Database.CMiniPresence TWS_GetUserPresence(string username_or_email);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWs_WaitForGenricEvent", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWs_WaitForGenricEventResponse")]
        Telvirex.TWS.GenericClass.CGenericEvent TWs_WaitForGenricEvent();

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_GetCGenericConnectionTest", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_GetCGenericConnectionTestResponse")]
        Telvirex.TWS.GenericClass.CGenericConnection TWS_GetCGenericConnectionTest();

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_GetErrorMsg", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_GetErrorMsgResponse")]
        string TWS_GetErrorMsg(int error);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_IsMyDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_IsMyDeviceResponse")]
        bool TWS_IsMyDevice(string tokenGuid, string Device);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_Resolve", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ResolveResponse")]
        TWS_Database.CContact TWS_Resolve(string tokenGuid, string number);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ResolveForSupervistion", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ResolveForSupervistionResponse")]
        TWS_Database.CContact TWS_ResolveForSupervistion(string tokenGuid, string supervisedNumber, string searchNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/Resolve", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/ResolveResponse")]
        TWS_Database.CContact Resolve(string tokenGuid, string number);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_NormalizeNumber", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_NormalizeNumberResponse")]
        string TWS_NormalizeNumber(string tokenGuid, string szTo);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_NormalizeSMSNumber", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_NormalizeSMSNumberResponse")]
        string TWS_NormalizeSMSNumber(string tokenGuid, string szTo);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ResolveNumber", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ResolveNumberResponse")]
        string TWS_ResolveNumber(string tokenGuid, string szTo);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ResolveNumberByUserGuid", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ResolveNumberByUserGuidResponse")]
        string TWS_ResolveNumberByUserGuid(string tokenGuid, string userGuid, string szTo);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_StartSysLog", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_StartSysLogResponse")]
        void TWS_StartSysLog(string domainGuid, string protocol, string Ip);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_StopSysLog", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_StopSysLogResponse")]
        void TWS_StopSysLog(string domainGuid, string protocol);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_StartPduTrace", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_StartPduTraceResponse")]
        void TWS_StartPduTrace(string domainGuid, string protocol, string device);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_StopPduTrace", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_StopPduTraceResponse")]
        void TWS_StopPduTrace(string domainGuid, string protocol);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_StartRawPduTrace", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_StartRawPduTraceResponse")]
        void TWS_StartRawPduTrace();

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_StopRawPduTrace", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_StopRawPduTraceResponse")]
        void TWS_StopRawPduTrace();

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_QueryCCosByDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_QueryCCosByDeviceResponse")]
        System.Collections.ObjectModel.ObservableCollection<Telvirex.TWS.GenericClass.CGenericCCo> TWS_QueryCCosByDevice(string tokenGuid, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_GetDevicevmNumber", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_GetDevicevmNumberResponse")]
        string TWS_GetDevicevmNumber(string tokenGuid, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SendUdpMessage", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_SendUdpMessageResponse")]
        bool TWS_SendUdpMessage(string tokenGuid, string szDevice, string szSender, string szMessage, string szApp);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_WebStartMonitor", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_WebStartMonitorResponse")]
        int TWS_WebStartMonitor(string tokenGuid, string szApp, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_WebStopMonitor", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_WebStopMonitorResponse")]
        int TWS_WebStopMonitor(string tokenGuid, string szApp, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_StopMonitor", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_StopMonitorResponse")]
        bool TWS_StopMonitor(string tokenGuid, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_WebResetDeviceMonitor", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_WebResetDeviceMonitorResponse")]
        int TWS_WebResetDeviceMonitor(string tokenGuid, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_WebRegisterVirtualSip", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_WebRegisterVirtualSipResponse")]
        int TWS_WebRegisterVirtualSip(string tokenGuid, string szApp, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_WebUnRegisterVirtualSip", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_WebUnRegisterVirtualSipResponse")]
        int TWS_WebUnRegisterVirtualSip(string tokenGuid, string szApp, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ActionSendDTMFActiveCall", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ActionSendDTMFActiveCallResponse")]
        int TWS_ActionSendDTMFActiveCall(string tokenGuid, string szDevice, string szDTMF);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_AcceptOfferingCall", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_AcceptOfferingCallResponse")]
        int TWS_AcceptOfferingCall(string tokenGuid, string szCall, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_AlternateCall", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_AlternateCallResponse")]
        int TWS_AlternateCall(string tokenGuid, string szActiveCall, string szActiveDev, string szHeldCall, string szHeldDev);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_AlternateCallActive", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_AlternateCallActiveResponse")]
        int TWS_AlternateCallActive(string tokenGuid, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_AlternateCallActiveByDefaultDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_AlternateCallActiveByDefaultDeviceResponse")]
        int TWS_AlternateCallActiveByDefaultDevice(string tokenGuid);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_GetBisNumber", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_GetBisNumberResponse")]
        string TWS_GetBisNumber(string tokenGuid, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_Bis", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_BisResponse")]
        int TWS_Bis(string tokenGuid, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_BisByDefaultDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_BisByDefaultDeviceResponse")]
        int TWS_BisByDefaultDevice(string tokenGuid);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_AnswerCall", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_AnswerCallResponse")]
        int TWS_AnswerCall(string tokenGuid, string szCall, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_AnswerCallQueued", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_AnswerCallQueuedResponse")]
        int TWS_AnswerCallQueued(string tokenGuid, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_AnswerCallQueuedByDefaultDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_AnswerCallQueuedByDefaultDeviceResponse")]
        int TWS_AnswerCallQueuedByDefaultDevice(string tokenGuid);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_AutoAnswerCallFrom", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_AutoAnswerCallFromResponse")]
        int TWS_AutoAnswerCallFrom(string tokenGuid, string szDevice, string szFrom);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_AutoAnswerCallFromByDefaultDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_AutoAnswerCallFromByDefaultDeviceResponse")]
        int TWS_AutoAnswerCallFromByDefaultDevice(string tokenGuid, string szFrom);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_CallbackConnection", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_CallbackConnectionResponse")]
        int TWS_CallbackConnection(string tokenGuid, string szCall, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_CallbackConnectionActive", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_CallbackConnectionActiveResponse")]
        int TWS_CallbackConnectionActive(string tokenGuid, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ClearConnection", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ClearConnectionResponse")]
        int TWS_ClearConnection(string tokenGuid, string szCall, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ClearConnectionActive", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ClearConnectionActiveResponse")]
        int TWS_ClearConnectionActive(string tokenGuid, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ClearActiveCallByDefaultDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ClearActiveCallByDefaultDeviceResponse")]
        int TWS_ClearActiveCallByDefaultDevice(string tokenGuid);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ClearConnectionActiveByDefaultDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ClearConnectionActiveByDefaultDeviceResponse")]
        int TWS_ClearConnectionActiveByDefaultDevice(string tokenGuid);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ConferenceCall", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ConferenceCallResponse")]
        int TWS_ConferenceCall(string tokenGuid, string szActiveCall, string szActiveDev, string szHeldCall, string szHeldDev);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ConferenceCallActive", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ConferenceCallActiveResponse")]
        int TWS_ConferenceCallActive(string tokenGuid, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ConferenceCallActiveByDefaultDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ConferenceCallActiveByDefaultDeviceResponse")]
        int TWS_ConferenceCallActiveByDefaultDevice(string tokenGuid);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ConsultationCall", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ConsultationCallResponse")]
        int TWS_ConsultationCall(string tokenGuid, string szCall, string szDevice, string szTo);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ConsultationCallActive", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ConsultationCallActiveResponse")]
        int TWS_ConsultationCallActive(string tokenGuid, string szDevice, string szTo);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ConsultationCallActiveByDefaultDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_ConsultationCallActiveByDefaultDeviceResponse")]
        int TWS_ConsultationCallActiveByDefaultDevice(string tokenGuid, string szTo);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_DivertCall", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_DivertCallResponse")]
        int TWS_DivertCall(string tokenGuid, string szCall, string szDevice, string szTo);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_DivertCallFromQueue", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_DivertCallFromQueueResponse")]
        int TWS_DivertCallFromQueue(string tokenGuid, string szCall, string szDevice, string szTo);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_DivertCallActive", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_DivertCallActiveResponse")]
        int TWS_DivertCallActive(string tokenGuid, string szDevice, string szTo);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_DivertCallQueued", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_DivertCallQueuedResponse")]
        int TWS_DivertCallQueued(string tokenGuid, string szDevice, string szTo);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_DivertCallQueuedByDefaultDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_DivertCallQueuedByDefaultDeviceResponse")]
        int TWS_DivertCallQueuedByDefaultDevice(string tokenGuid, string szTo);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_DivertQueueCall", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_DivertQueueCallResponse")]
        int TWS_DivertQueueCall(string tokenGuid, string szCall, string szDevice, string szTo);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_HoldCall", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_HoldCallResponse")]
        int TWS_HoldCall(string tokenGuid, string szCall, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_HoldCallActive", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_HoldCallActiveResponse")]
        int TWS_HoldCallActive(string tokenGuid, string szDevice);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_HoldCallActiveByDefaultDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_HoldCallActiveByDefaultDeviceResponse")]
        int TWS_HoldCallActiveByDefaultDevice(string tokenGuid);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_InterceptCall", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_InterceptCallResponse")]
        int TWS_InterceptCall(string tokenGuid, string szDevice, string szTo);

        [System.ServiceModel.OperationContractAttribute(Action="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_InterceptCallByDefaultDevice", ReplyAction="http://toolkitwebsvc.example/IToolkitWebSvc/TWS_InterceptCallByDefaultDeviceResponse")]
        int TWS_InterceptCallByDefaultDevice(string tokenGuid, string szTo);
    }
}
