namespace IxvoFen.VakifKatilimService {
    using System.Runtime.Serialization;
    
    // Members are declared in alphabetical order, the order DataContractSerializer reads them in.
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountListRequest", Namespace="http://schemas.datacontract.org/2004/07/BOA.Integration.Model.CustomerTransaction" +
        "")]
    public class AccountListRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AccountNumber { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExtUName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExtUPassword { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResponseModelBaseOfArrayOfAccountListResponseModel_P6CyoERI", Namespace="http://schemas.datacontract.org/2004/07/BOA.Integration.Base")]
    public class ResponseModelBaseOfArrayOfAccountListResponseModel_P6CyoERI : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorMessage { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IxvoFen.VakifKatilimService.Result[] Results { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IxvoFen.VakifKatilimService.AccountListResponseModel[] Value { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Result", Namespace="http://schemas.datacontract.org/2004/07/BOA.Integration.Base")]
    public class Result : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorMessage { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountListResponseModel", Namespace="http://schemas.datacontract.org/2004/07/BOA.Integration.Model.CustomerTransaction" +
        "")]
    public class AccountListResponseModel : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short AccountSuffix { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Balance { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FECName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IBAN { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomerTransactionRequest", Namespace="http://schemas.datacontract.org/2004/07/BOA.Integration.Model.CustomerTransaction" +
        "")]
    public class CustomerTransactionRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AccountNumber { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short AccountSuffix { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime BeginDate { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndDate { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExtUName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExtUPassword { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResponseModelBaseOfArrayOfCustomerTransactionDetailResponseModel_P6CyoERI", Namespace="http://schemas.datacontract.org/2004/07/BOA.Integration.Base")]
    public class ResponseModelBaseOfArrayOfCustomerTransactionDetailResponseModel_P6CyoERI : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorMessage { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IxvoFen.VakifKatilimService.CustomerTransactionDetailResponseModel[] Value { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomerTransactionDetailResponseModel", Namespace="http://schemas.datacontract.org/2004/07/BOA.Integration.Model.CustomerTransaction" +
        "")]
    public class CustomerTransactionDetailResponseModel : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Amount { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Balance1 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long BusinessKey { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comment { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReceiverAccountNumber { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReceiverTaxNumber { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SenderAccountNumber { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SenderTaxNumber { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SystemDate { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransactionTypeDescription { get; set; }
    }
    
    // The operations below are never called; their types carry no members.
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResponseModelBaseOfArrayOfCustomerTransactionResponseModel_P6CyoERI", Namespace="http://schemas.datacontract.org/2004/07/BOA.Integration.Base")]
    public class ResponseModelBaseOfArrayOfCustomerTransactionResponseModel_P6CyoERI : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountBalanceRequest", Namespace="http://schemas.datacontract.org/2004/07/BOA.Integration.Model.CustomerTransaction" +
        "")]
    public class AccountBalanceRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResponseModelBaseOfAccountBalanceResponseModel_P6CyoERI", Namespace="http://schemas.datacontract.org/2004/07/BOA.Integration.Base")]
    public class ResponseModelBaseOfAccountBalanceResponseModel_P6CyoERI : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
    }
}
