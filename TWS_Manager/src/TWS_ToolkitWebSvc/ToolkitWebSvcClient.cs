namespace TWS_Manager.TWS_ToolkitWebSvc {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class ToolkitWebSvcClient : System.ServiceModel.ClientBase<IToolkitWebSvc>, IToolkitWebSvc {
        
        public ToolkitWebSvcClient() {
        }
        
        public ToolkitWebSvcClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ToolkitWebSvcClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ToolkitWebSvcClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ToolkitWebSvcClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public int TWS_MakeCall(string tokenGuid, string szDevice, string szTo) {
            return base.Channel.TWS_MakeCall(tokenGuid, szDevice, szTo);
        }
        
        public int TWS_MakeCallByDefaultDevice(string tokenGuid, string szTo) {
            return base.Channel.TWS_MakeCallByDefaultDevice(tokenGuid, szTo);
        }
        
        public int TWS_MakeCallbackByDefaultDevice(string tokenGuid, string szNum1, string szNum2) {
            return base.Channel.TWS_MakeCallbackByDefaultDevice(tokenGuid, szNum1, szNum2);
        }
        
        public int TWS_QueryDevice(string tokenGuid, string userGuid, short f) {
            return base.Channel.TWS_QueryDevice(tokenGuid, userGuid, f);
        }
        
        public TWS_Database.CForwardInfo TWS_QueryDeviceForwardInfo(string tokenGuid, string userGuid) {
            return base.Channel.TWS_QueryDeviceForwardInfo(tokenGuid, userGuid);
        }
        
        public TWS_Database.CForwardInfo TWS_QueryDeviceForwardInfoByDevice(string tokenGuid, string szDevice) {
            return base.Channel.TWS_QueryDeviceForwardInfoByDevice(tokenGuid, szDevice);
        }
        
        public int TWS_SetForwardOn(string tokenGuid, string userGuid, string szTo, short intType) {
            return base.Channel.TWS_SetForwardOn(tokenGuid, userGuid, szTo, intType);
        }
        
        public int TWS_SetForwardOnByDevice(string tokenGuid, string szDevice, string szTo, short intType) {
            return base.Channel.TWS_SetForwardOnByDevice(tokenGuid, szDevice, szTo, intType);
        }
        
        public int TWS_SetForwardOff(string tokenGuid, string userGuid, short intType) {
            return base.Channel.TWS_SetForwardOff(tokenGuid, userGuid, intType);
        }
        
        public int TWS_SetForwardOffByDevice(string tokenGuid, string szDevice, short intType) {
            return base.Channel.TWS_SetForwardOffByDevice(tokenGuid, szDevice, intType);
        }
        
        public TWS_Database.CForwardInfo TWS_SetAllForwards(string tokenGuid, string userGuid, TWS_Database.CForwardInfo fwdToDelete, TWS_Database.CForwardInfo fwdToSet) {
            return base.Channel.TWS_SetAllForwards(tokenGuid, userGuid, fwdToDelete, fwdToSet);
        }
        
        public int TWS_ForwardUpdate(string tokenGuid, string userGuid) {
            return base.Channel.TWS_ForwardUpdate(tokenGuid, userGuid);
        }
        
        public int TWS_SetMessageLight(string tokenGuid, string userGuid, bool bState) {
            return base.Channel.TWS_SetMessageLight(tokenGuid, userGuid, bState);
        }
        
        public int TWS_SnapshotDevice(string tokenGuid, string szDevice) {
            return base.Channel.TWS_SnapshotDevice(tokenGuid, szDevice);
        }
        
        public int TWS_ReconnectCall(string tokenGuid, string szCall, string szDevice, 
                    string szHeldCall, string szHeldDevice) {
            return base.Channel.TWS_ReconnectCall(tokenGuid, szCall, szDevice, szHeldCall, szHeldDevice);
        }
        
        public int TWS_ReconnectCallActive(string tokenGuid, string szDevice) {
            return base.Channel.TWS_ReconnectCallActive(tokenGuid, szDevice);
        }
        
        public int TWS_ReconnectCallActiveByDefaultDevice(string tokenGuid) {
            return base.Channel.TWS_ReconnectCallActiveByDefaultDevice(tokenGuid);
        }
        
        public int TWS_RetrieveCall(string tokenGuid, string szCall, string szDevice) {
            return base.Channel.TWS_RetrieveCall(tokenGuid, szCall, szDevice);
        }
        
        public int TWS_RetrieveCallHeld(string tokenGuid, string szDevice) {
            return base.Channel.TWS_RetrieveCallHeld(tokenGuid, szDevice);
        }
        
        public int TWS_RetrieveCallHeldByDefaultDevice(string tokenGuid) {
            return base.Channel.TWS_RetrieveCallHeldByDefaultDevice(tokenGuid);
        }
        
        public int TWS_SingleStepTrans(string tokenGuid, string szCall, string szDevice, string szTo) {
            return base.Channel.TWS_SingleStepTrans(tokenGuid, szCall, szDevice, szTo);
        }
        
        public int TWS_SingleStepTransActive(string tokenGuid, string szDevice, string szTo) {
            return base.Channel.TWS_SingleStepTransActive(tokenGuid, szDevice, szTo);
        }
        
        public int TWS_SingleStepTransActiveByDefaultDevice(string tokenGuid, string szTo) {
            return base.Channel.TWS_SingleStepTransActiveByDefaultDevice(tokenGuid, szTo);
        }
        
        public int TWS_TransferCall(string tokenGuid, string szCall, string szDevice, 
                    string szHeldCall, string szHeldDev) {
            return base.Channel.TWS_TransferCall(tokenGuid, szCall, szDevice, szHeldCall, szHeldDev);
        }
        
        public int TWS_TransferCallTransActive(string tokenGuid, string szDevice) {
            return base.Channel.TWS_TransferCallTransActive(tokenGuid, szDevice);
        }
        
        public int TWS_TransferCallActiveByDefaultDevice(string tokenGuid) {
            return base.Channel.TWS_TransferCallActiveByDefaultDevice(tokenGuid);
        }
        
        public int TWS_QueryAgentState(string tokenGuid, string szDevice) {
            return base.Channel.TWS_QueryAgentState(tokenGuid, szDevice);
        }
        
        public int TWS_QueryAgentStateByDefaultDevice(string tokenGuid) {
            return base.Channel.TWS_QueryAgentStateByDefaultDevice(tokenGuid);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<Telvirex.TWS.GenericClass.CGenericDeviceSet> TWS_GetMyDeviceSetList(string tokenGuid, string szDevice) {
            return base.Channel.TWS_GetMyDeviceSetList(tokenGuid, szDevice);
        }
        
        public int TWS_SetMyActiveDeviceSet(string tokenGuid, string szDevice, string szId) {
            return base.Channel.TWS_SetMyActiveDeviceSet(tokenGuid, szDevice, szId);
        }
        
        public int TWS_SetMyActiveDeviceSetByName(string tokenGuid, string szDevice, string szName) {
            return base.Channel.TWS_SetMyActiveDeviceSetByName(tokenGuid, szDevice, szName);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CProviderInfos> TWS_GetProvidersState(string domainGuid, TWS_Constants.EProtocol protocol) {
            return base.Channel.TWS_GetProvidersState(domainGuid, protocol);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<TWS_Database.CDeviceInfos> TWS_GetDevicesState(string domainGuid, TWS_Constants.EProtocol protocol, string firstNumber, string lastNumber) {
            return base.Channel.TWS_GetDevicesState(domainGuid, protocol, firstNumber, lastNumber);
        }
        
        public void TWS_SendMessageEvent(string tokenGuid, string _userGuid, string _class, 
                    string _application, string _xmlEvent) {
            base.Channel.TWS_SendMessageEvent(tokenGuid, _userGuid, _class, _application, _xmlEvent);
        }
        
        public int TWS_OpenMakeCallByDefaultDevice(string tokenGuid, string szTo) {
            return base.Channel.TWS_OpenMakeCallByDefaultDevice(tokenGuid, szTo);
        }
        
        public int TWS_OpenMakeCall(string tokenGuid, string szDevice, string szTo) {
            return base.Channel.TWS_OpenMakeCall(tokenGuid, szDevice, szTo);
        }
        
        public int TWS_Make2CallTransferInGroup(string DomainName, string GroupName, string FirstCall, string SecondCall) {
            return base.Channel.TWS_Make2CallTransferInGroup(DomainName, GroupName, FirstCall, SecondCall);
        }
        public string TWS_ConnectToEventService(string tokenGuid) {
            return base.Channel.TWS_ConnectToEventService(tokenGuid);
        }
        
        public int TWS_DisconnectFromEventService(string eventId) {
            return base.Channel.TWS_DisconnectFromEventService(eventId);
        }
        
        public Telvirex.TWS.GenericClass.CTLKGenericEvent TWS_GetEvent(string eventId) {
            return base.Channel.TWS_GetEvent(eventId);
        }
        
        public TWS_Database.CMiniPresence TWS_GetUserPresence(string username_or_email) {
            return base.Channel.TWS_GetUserPresence(username_or_email);
        }
        
        public Telvirex.TWS.GenericClass.CGenericEvent TWs_WaitForGenricEvent() {
            return base.Channel.TWs_WaitForGenricEvent();
        }
        
        public Telvirex.TWS.GenericClass.CGenericConnection TWS_GetCGenericConnectionTest() {
            return base.Channel.TWS_GetCGenericConnectionTest();
        }
        
        public string TWS_GetErrorMsg(int error) {
            return base.Channel.TWS_GetErrorMsg(error);
        }
        
        public bool TWS_IsMyDevice(string tokenGuid, string Device) {
            return base.Channel.TWS_IsMyDevice(tokenGuid, Device);
        }
        
        public TWS_Database.CContact TWS_Resolve(string tokenGuid, string number) {
            return base.Channel.TWS_Resolve(tokenGuid, number);
        }
        
        public TWS_Database.CContact TWS_ResolveForSupervistion(string tokenGuid, string supervisedNumber, string searchNumber) {
            return base.Channel.TWS_ResolveForSupervistion(tokenGuid, supervisedNumber, searchNumber);
        }
        
        public TWS_Database.CContact Resolve(string tokenGuid, string number) {
            return base.Channel.Resolve(tokenGuid, number);
        }
        
        public string TWS_NormalizeNumber(string tokenGuid, string szTo) {
            return base.Channel.TWS_NormalizeNumber(tokenGuid, szTo);
        }
        
        public string TWS_NormalizeSMSNumber(string tokenGuid, string szTo) {
            return base.Channel.TWS_NormalizeSMSNumber(tokenGuid, szTo);
        }
        
        public string TWS_ResolveNumber(string tokenGuid, string szTo) {
            return base.Channel.TWS_ResolveNumber(tokenGuid, szTo);
        }
        
        public string TWS_ResolveNumberByUserGuid(string tokenGuid, string userGuid, string szTo) {
            return base.Channel.TWS_ResolveNumberByUserGuid(tokenGuid, userGuid, szTo);
        }
        
        public void TWS_StartSysLog(string domainGuid, string protocol, string Ip) {
            base.Channel.TWS_StartSysLog(domainGuid, protocol, Ip);
        }
        
        public void TWS_StopSysLog(string domainGuid, string protocol) {
            base.Channel.TWS_StopSysLog(domainGuid, protocol);
        }
        
        public void TWS_StartPduTrace(string domainGuid, string protocol, string device) {
            base.Channel.TWS_StartPduTrace(domainGuid, protocol, device);
        }
        
        public void TWS_StopPduTrace(string domainGuid, string protocol) {
            base.Channel.TWS_StopPduTrace(domainGuid, protocol);
        }
        
        public void TWS_StartRawPduTrace() {
            base.Channel.TWS_StartRawPduTrace();
        }
        
        public void TWS_StopRawPduTrace() {
            base.Channel.TWS_StopRawPduTrace();
        }
        
        public System.Collections.ObjectModel.ObservableCollection<Telvirex.TWS.GenericClass.CGenericCCo> TWS_QueryCCosByDevice(string tokenGuid, string szDevice) {
            return base.Channel.TWS_QueryCCosByDevice(tokenGuid, szDevice);
        }
        
        public string TWS_GetDevicevmNumber(string tokenGuid, string szDevice) {
            return base.Channel.TWS_GetDevicevmNumber(tokenGuid, szDevice);
        }
        
        public bool TWS_SendUdpMessage(string tokenGuid, string szDevice, string szSender, 
                    string szMessage, string szApp) {
            return base.Channel.TWS_SendUdpMessage(tokenGuid, szDevice, szSender, szMessage, szApp);
        }
        
        public int TWS_WebStartMonitor(string tokenGuid, string szApp, string szDevice) {
            return base.Channel.TWS_WebStartMonitor(tokenGuid, szApp, szDevice);
        }
        
        public int TWS_WebStopMonitor(string tokenGuid, string szApp, string szDevice) {
            return base.Channel.TWS_WebStopMonitor(tokenGuid, szApp, szDevice);
        }
        
        public bool TWS_StopMonitor(string tokenGuid, string szDevice) {
            return base.Channel.TWS_StopMonitor(tokenGuid, szDevice);
        }
        
        public int TWS_WebResetDeviceMonitor(string tokenGuid, string szDevice) {
            return base.Channel.TWS_WebResetDeviceMonitor(tokenGuid, szDevice);
        }
        
        public int TWS_WebRegisterVirtualSip(string tokenGuid, string szApp, string szDevice) {
            return base.Channel.TWS_WebRegisterVirtualSip(tokenGuid, szApp, szDevice);
        }
        
        public int TWS_WebUnRegisterVirtualSip(string tokenGuid, string szApp, string szDevice) {
            return base.Channel.TWS_WebUnRegisterVirtualSip(tokenGuid, szApp, szDevice);
        }
        
        public int TWS_ActionSendDTMFActiveCall(string tokenGuid, string szDevice, string szDTMF) {
            return base.Channel.TWS_ActionSendDTMFActiveCall(tokenGuid, szDevice, szDTMF);
        }
        
        public int TWS_AcceptOfferingCall(string tokenGuid, string szCall, string szDevice) {
            return base.Channel.TWS_AcceptOfferingCall(tokenGuid, szCall, szDevice);
        }
        
        public int TWS_AlternateCall(string tokenGuid, string szActiveCall, string szActiveDev, 
                    string szHeldCall, string szHeldDev) {
            return base.Channel.TWS_AlternateCall(tokenGuid, szActiveCall, szActiveDev, szHeldCall, szHeldDev);
        }
        
        public int TWS_AlternateCallActive(string tokenGuid, string szDevice) {
            return base.Channel.TWS_AlternateCallActive(tokenGuid, szDevice);
        }
        
        public int TWS_AlternateCallActiveByDefaultDevice(string tokenGuid) {
            return base.Channel.TWS_AlternateCallActiveByDefaultDevice(tokenGuid);
        }
        
        public string TWS_GetBisNumber(string tokenGuid, string szDevice) {
            return base.Channel.TWS_GetBisNumber(tokenGuid, szDevice);
        }
        
        public int TWS_Bis(string tokenGuid, string szDevice) {
            return base.Channel.TWS_Bis(tokenGuid, szDevice);
        }
        
        public int TWS_BisByDefaultDevice(string tokenGuid) {
            return base.Channel.TWS_BisByDefaultDevice(tokenGuid);
        }
        
        public int TWS_AnswerCall(string tokenGuid, string szCall, string szDevice) {
            return base.Channel.TWS_AnswerCall(tokenGuid, szCall, szDevice);
        }
        
        public int TWS_AnswerCallQueued(string tokenGuid, string szDevice) {
            return base.Channel.TWS_AnswerCallQueued(tokenGuid, szDevice);
        }
        
        public int TWS_AnswerCallQueuedByDefaultDevice(string tokenGuid) {
            return base.Channel.TWS_AnswerCallQueuedByDefaultDevice(tokenGuid);
        }
        
        public int TWS_AutoAnswerCallFrom(string tokenGuid, string szDevice, string szFrom) {
            return base.Channel.TWS_AutoAnswerCallFrom(tokenGuid, szDevice, szFrom);
        }
        
        public int TWS_AutoAnswerCallFromByDefaultDevice(string tokenGuid, string szFrom) {
            return base.Channel.TWS_AutoAnswerCallFromByDefaultDevice(tokenGuid, szFrom);
        }
        
        public int TWS_CallbackConnection(string tokenGuid, string szCall, string szDevice) {
            return base.Channel.TWS_CallbackConnection(tokenGuid, szCall, szDevice);
        }
        
        public int TWS_CallbackConnectionActive(string tokenGuid, string szDevice) {
            return base.Channel.TWS_CallbackConnectionActive(tokenGuid, szDevice);
        }
        
        public int TWS_ClearConnection(string tokenGuid, string szCall, string szDevice) {
            return base.Channel.TWS_ClearConnection(tokenGuid, szCall, szDevice);
        }
        
        public int TWS_ClearConnectionActive(string tokenGuid, string szDevice) {
            return base.Channel.TWS_ClearConnectionActive(tokenGuid, szDevice);
        }
        
        public int TWS_ClearActiveCallByDefaultDevice(string tokenGuid) {
            return base.Channel.TWS_ClearActiveCallByDefaultDevice(tokenGuid);
        }
        
        public int TWS_ClearConnectionActiveByDefaultDevice(string tokenGuid) {
            return base.Channel.TWS_ClearConnectionActiveByDefaultDevice(tokenGuid);
        }
        
        public int TWS_ConferenceCall(string tokenGuid, string szActiveCall, string szActiveDev, 
                    string szHeldCall, string szHeldDev) {
            return base.Channel.TWS_ConferenceCall(tokenGuid, szActiveCall, szActiveDev, szHeldCall, szHeldDev);
        }
        
        public int TWS_ConferenceCallActive(string tokenGuid, string szDevice) {
            return base.Channel.TWS_ConferenceCallActive(tokenGuid, szDevice);
        }
        
        public int TWS_ConferenceCallActiveByDefaultDevice(string tokenGuid) {
            return base.Channel.TWS_ConferenceCallActiveByDefaultDevice(tokenGuid);
        }
        
        public int TWS_ConsultationCall(string tokenGuid, string szCall, string szDevice, string szTo) {
            return base.Channel.TWS_ConsultationCall(tokenGuid, szCall, szDevice, szTo);
        }
        
        public int TWS_ConsultationCallActive(string tokenGuid, string szDevice, string szTo) {
            return base.Channel.TWS_ConsultationCallActive(tokenGuid, szDevice, szTo);
        }
        
        public int TWS_ConsultationCallActiveByDefaultDevice(string tokenGuid, string szTo) {
            return base.Channel.TWS_ConsultationCallActiveByDefaultDevice(tokenGuid, szTo);
        }
        
        public int TWS_DivertCall(string tokenGuid, string szCall, string szDevice, string szTo) {
            return base.Channel.TWS_DivertCall(tokenGuid, szCall, szDevice, szTo);
        }
        
        public int TWS_DivertCallFromQueue(string tokenGuid, string szCall, string szDevice, 
                    string szTo) {
            return base.Channel.TWS_DivertCallFromQueue(tokenGuid, szCall, szDevice, szTo);
        }
        
        public int TWS_DivertCallActive(string tokenGuid, string szDevice, string szTo) {
            return base.Channel.TWS_DivertCallActive(tokenGuid, szDevice, szTo);
        }
        
        public int TWS_DivertCallQueued(string tokenGuid, string szDevice, string szTo) {
            return base.Channel.TWS_DivertCallQueued(tokenGuid, szDevice, szTo);
        }
        
        public int TWS_DivertCallQueuedByDefaultDevice(string tokenGuid, string szTo) {
            return base.Channel.TWS_DivertCallQueuedByDefaultDevice(tokenGuid, szTo);
        }
        
        public int TWS_DivertQueueCall(string tokenGuid, string szCall, string szDevice, string szTo) {
            return base.Channel.TWS_DivertQueueCall(tokenGuid, szCall, szDevice, szTo);
        }
        
        public int TWS_HoldCall(string tokenGuid, string szCall, string szDevice) {
            return base.Channel.TWS_HoldCall(tokenGuid, szCall, szDevice);
        }
        
        public int TWS_HoldCallActive(string tokenGuid, string szDevice) {
            return base.Channel.TWS_HoldCallActive(tokenGuid, szDevice);
        }
        
        public int TWS_HoldCallActiveByDefaultDevice(string tokenGuid) {
            return base.Channel.TWS_HoldCallActiveByDefaultDevice(tokenGuid);
        }
        
        public int TWS_InterceptCall(string tokenGuid, string szDevice, string szTo) {
            return base.Channel.TWS_InterceptCall(tokenGuid, szDevice, szTo);
        }
        
        public int TWS_InterceptCallByDefaultDevice(string tokenGuid, string szTo) {
            return base.Channel.TWS_InterceptCallByDefaultDevice(tokenGuid, szTo);
        }
    }
}
