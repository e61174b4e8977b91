namespace IxvoFen.FibabankaService {
    using System.Xml.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetStatementInfo", WrapperNamespace="http://fibabanka.com/", IsWrapped=true)]
    public partial class GetStatementInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fibabanka.com/", Order=0)]
        public string corporationCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fibabanka.com/", Order=1)]
        public string accountNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fibabanka.com/", Order=2)]
        public string startDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fibabanka.com/", Order=3)]
        public string endDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fibabanka.com/", Order=4)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fibabanka.com/", Order=5)]
        public string summary;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetStatementInfoResponse", WrapperNamespace="http://fibabanka.com/", IsWrapped=true)]
    public partial class GetStatementInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fibabanka.com/", Order=0)]
        public string errorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fibabanka.com/", Order=1)]
        public string errorText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fibabanka.com/", Order=2)]
        public string balance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fibabanka.com/", Order=3)]
        public string usableBalance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fibabanka.com/", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute("transactionTable")]
        public IxvoFen.FibabankaService.transactionTable[] transactionTable;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fibabanka.com/")]
    public partial class transactionTable {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string transactionDate { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string transactionTime { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string referenceNumber { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string transactionNo { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string accountTransactionExplanation { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string identityNo { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string IBAN { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string transactionType { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string MT940 { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string transactionAmount { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string currentBalance { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class StatementServiceSoapClient : System.ServiceModel.ClientBase<IxvoFen.FibabankaService.StatementServiceSoap>, IxvoFen.FibabankaService.StatementServiceSoap {
        
        public StatementServiceSoapClient() {
        }
        
        public IxvoFen.FibabankaService.GetStatementInfoResponse GetStatementInfo(IxvoFen.FibabankaService.GetStatementInfoRequest request) {
            return base.Channel.GetStatementInfo(request);
        }
        
        public System.Threading.Tasks.Task<IxvoFen.FibabankaService.GetStatementInfoResponse> GetStatementInfoAsync(IxvoFen.FibabankaService.GetStatementInfoRequest request) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.GetStatementInfo(request));
        }
    }
}
