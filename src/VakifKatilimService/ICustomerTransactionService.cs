namespace IxvoFen.VakifKatilimService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Severity", Namespace="http://schemas.datacontract.org/2004/07/BOA.Integration.Base")]
    public enum Severity : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Warning = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Information = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DebitCreditCode", Namespace="http://schemas.datacontract.org/2004/07/BOA.Integration.Model.CustomerTransaction" +
        "")]
    public enum DebitCreditCode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Debit = 450,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Credit = 950,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://boa.net/BOA.Integration.CustomerTransaction/CustomerTransactionService", ConfigurationName="VakifKatilimService.ICustomerTransactionService")]
    public interface ICustomerTransactionService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://boa.net/BOA.Integration.CustomerTransaction/CustomerTransactionService/I" +
            "CustomerTransactionService/GetCustomerTransactions", ReplyAction="http://boa.net/BOA.Integration.CustomerTransaction/CustomerTransactionService/I" +
            "CustomerTransactionService/GetCustomerTransactionsResponse")]
        ResponseModelBaseOfArrayOfCustomerTransactionResponseModel_P6CyoERI GetCustomerTransactions(CustomerTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://boa.net/BOA.Integration.CustomerTransaction/CustomerTransactionService/I" +
            "CustomerTransactionService/GetCustomerTransactions", ReplyAction="http://boa.net/BOA.Integration.CustomerTransaction/CustomerTransactionService/I" +
            "CustomerTransactionService/GetCustomerTransactionsResponse")]
        System.Threading.Tasks.Task<ResponseModelBaseOfArrayOfCustomerTransactionResponseModel_P6CyoERI> GetCustomerTransactionsAsync(CustomerTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://boa.net/BOA.Integration.CustomerTransaction/CustomerTransactionService/I" +
            "CustomerTransactionService/GetCustomerTransactionDetails", ReplyAction="http://boa.net/BOA.Integration.CustomerTransaction/CustomerTransactionService/I" +
            "CustomerTransactionService/GetCustomerTransactionDetailsResponse")]
        ResponseModelBaseOfArrayOfCustomerTransactionDetailResponseModel_P6CyoERI GetCustomerTransactionDetails(CustomerTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://boa.net/BOA.Integration.CustomerTransaction/CustomerTransactionService/I" +
            "CustomerTransactionService/GetCustomerTransactionDetails", ReplyAction="http://boa.net/BOA.Integration.CustomerTransaction/CustomerTransactionService/I" +
            "CustomerTransactionService/GetCustomerTransactionDetailsResponse")]
        System.Threading.Tasks.Task<ResponseModelBaseOfArrayOfCustomerTransactionDetailResponseModel_P6CyoERI> GetCustomerTransactionDetailsAsync(CustomerTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://boa.net/BOA.Integration.CustomerTransaction/CustomerTransactionService/I" +
            "CustomerTransactionService/GetAccountBalance", ReplyAction="http://boa.net/BOA.Integration.CustomerTransaction/CustomerTransactionService/I" +
            "CustomerTransactionService/GetAccountBalanceResponse")]
        ResponseModelBaseOfAccountBalanceResponseModel_P6CyoERI GetAccountBalance(AccountBalanceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://boa.net/BOA.Integration.CustomerTransaction/CustomerTransactionService/I" +
            "CustomerTransactionService/GetAccountBalance", ReplyAction="http://boa.net/BOA.Integration.CustomerTransaction/CustomerTransactionService/I" +
            "CustomerTransactionService/GetAccountBalanceResponse")]
        System.Threading.Tasks.Task<ResponseModelBaseOfAccountBalanceResponseModel_P6CyoERI> GetAccountBalanceAsync(AccountBalanceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://boa.net/BOA.Integration.CustomerTransaction/CustomerTransactionService/I" +
            "CustomerTransactionService/GetAccountList", ReplyAction="http://boa.net/BOA.Integration.CustomerTransaction/CustomerTransactionService/I" +
            "CustomerTransactionService/GetAccountListResponse")]
        ResponseModelBaseOfArrayOfAccountListResponseModel_P6CyoERI GetAccountList(AccountListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://boa.net/BOA.Integration.CustomerTransaction/CustomerTransactionService/I" +
            "CustomerTransactionService/GetAccountList", ReplyAction="http://boa.net/BOA.Integration.CustomerTransaction/CustomerTransactionService/I" +
            "CustomerTransactionService/GetAccountListResponse")]
        System.Threading.Tasks.Task<ResponseModelBaseOfArrayOfAccountListResponseModel_P6CyoERI> GetAccountListAsync(AccountListRequest request);
    }
}
