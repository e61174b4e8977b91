namespace IxvoFen.FinansService {
    
    
    // Finans.cs fills these by hand from the DataSet of the raw reply; they are not put on the wire.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    public partial class ExtendedDetailAccountInfo {
        
        public decimal accountBalance { get; set; }
        
        public string accountNo { get; set; }
        
        public string accountCurrencyCode { get; set; }
        
        public string iban { get; set; }
        
        public ExtendedDetailTransactionInfo[] transactions { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    public partial class ExtendedDetailTransactionInfo {
        
        public string debitOrCreditCode { get; set; }
        
        public System.Nullable<System.DateTime> transactionDate { get; set; }
        
        public long transactionId { get; set; }
        
        public string muhasebeFisNo { get; set; }
        
        public string transactionDescription { get; set; }
        
        public string processCode { get; set; }
        
        public decimal transactionAmount { get; set; }
        
        public decimal transactionBalance { get; set; }
        
        public string reserveField1 { get; set; }
        
        public string opponentIBAN { get; set; }
        
        public string currencyCode { get; set; }
        
        public string opponentTAXNoPIDNo { get; set; }
    }
    
    // Named by ArtiTanitimServicePortType, which nothing calls (Finans.cs posts the envelope itself).
    [System.ServiceModel.MessageContractAttribute(WrapperName="getTransactionInfo", WrapperNamespace="http://artitanitimekstre.genericekstre.driver.maestro.ibtech.com", IsWrapped=true)]
    public partial class getTransactionInfoRequest {
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="getTransactionInfoResponse", WrapperNamespace="http://artitanitimekstre.genericekstre.driver.maestro.ibtech.com", IsWrapped=true)]
    public partial class getTransactionInfoResponse {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://artitanitimekstre.genericekstre.driver.maestro.ibtech.com")]
    public partial class ArtiTanitimServiceException {
    }
}
