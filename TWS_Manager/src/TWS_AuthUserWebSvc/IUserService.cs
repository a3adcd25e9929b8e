namespace TWS_Manager.TWS_AuthUserWebSvc {

    /// <summary>
    /// The user service's contract, as the server serves it with Windows authentication.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TWS_AuthUserWebSvc.IUserService")]
    public interface IUserService : TWS_Manager.TWS_UserWebSvc.IUserService {
    }
}
