namespace IxvoFen.EmlakKatilimService {
    using System.Runtime.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Severity", Namespace="http://schemas.datacontract.org/2004/07/BOA.Integration.Base")]
    public enum Severity : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Warning = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Information = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessError = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://boa.net/BOA.Integration.CoreBanking.Teller/Service", ConfigurationName="EmlakKatilimService.IAccountStatementService")]
    public interface IAccountStatementService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://boa.net/BOA.Integration.CoreBanking.Teller/Service/IAccountStatementServ" +
            "ice/GetAccountStatement", ReplyAction="http://boa.net/BOA.Integration.CoreBanking.Teller/Service/IAccountStatementServ" +
            "ice/GetAccountStatementResponse")]
        ResponseModelBaseOfArrayOfAccountContractNx15LZU3 GetAccountStatement(AccountStatetmentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://boa.net/BOA.Integration.CoreBanking.Teller/Service/IAccountStatementServ" +
            "ice/GetAccountStatement", ReplyAction="http://boa.net/BOA.Integration.CoreBanking.Teller/Service/IAccountStatementServ" +
            "ice/GetAccountStatementResponse")]
        System.Threading.Tasks.Task<ResponseModelBaseOfArrayOfAccountContractNx15LZU3> GetAccountStatementAsync(AccountStatetmentRequest request);
    }
}
