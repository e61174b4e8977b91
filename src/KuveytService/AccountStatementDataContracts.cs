namespace IxvoFen.KuveytService {
    using System.Runtime.Serialization;
    
    // Members are declared in alphabetical order, the order DataContractSerializer reads them in.
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountStatetmentRequest", Namespace="http://schemas.datacontract.org/2004/07/BOA.Integration.Model.CoreBanking.Teller")]
    public class AccountStatetmentRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AccountNumber { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountSuffix { get; set; }
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ResponseModelBaseOfArrayOfAccountContractNx15LZU3", Namespace="http://schemas.datacontract.org/2004/07/BOA.Integration.Base")]
    public class ResponseModelBaseOfArrayOfAccountContractNx15LZU3 : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IxvoFen.KuveytService.Result[] Results { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IxvoFen.KuveytService.AccountContract[] Value { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Result", Namespace="http://schemas.datacontract.org/2004/07/BOA.Integration.Base")]
    public class Result : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorCode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorMessage { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountContract", Namespace="http://schemas.datacontract.org/2004/07/BOA.Integration.Model.CoreBanking.Teller")]
    public class AccountContract : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AccountNumber { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountSuffix { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Balance { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IxvoFen.KuveytService.AccountStatementDetailContract[] Details { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FECName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IBAN { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountStatementDetailContract", Namespace="http://schemas.datacontract.org/2004/07/BOA.Integration.Model.CoreBanking.Teller")]
    public class AccountStatementDetailContract : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Amount { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long BusinessKey { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Credit { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CurrentBalance { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Debit { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Iban { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SenderIdentityNumber { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TranDate { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TranRef { get; set; }
    }
}
