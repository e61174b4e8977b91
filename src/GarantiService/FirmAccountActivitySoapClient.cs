namespace IxvoFen.GarantiService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://odemeler.garanti.com.tr/")]
    public partial class FirmAccountActivity {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string AccountNum { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string BranchNum { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string StartDate { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string EndDate { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public SecureToken securetoken { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string FirmCode { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string IBAN { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://odemeler.garanti.com.tr/")]
    public partial class SecureToken {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Encoded { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string UserId { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://odemeler.garanti.com.tr/")]
    public partial class FirmAccountActivityResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ReturnVal { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string MessageText { get; set; }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FirmAccountDetail")]
        public FirmAccountDetail[] FirmAccounts { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://odemeler.garanti.com.tr/")]
    public partial class FirmAccountDetail {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string AccountNum { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string BranchNum { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CurrencyCode { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string IBAN { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Balance { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string AvailableBalance { get; set; }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute("AccountActivityDetail")]
        public AccountActivityDetail[] AccountActivities { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://odemeler.garanti.com.tr/")]
    public partial class AccountActivityDetail {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string TransactionReferenceId { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string TransactionId { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Explanation { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string CorrVKN { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string CorrIBAN { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Amount { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Balance { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class FirmAccountActivityRequest {
        
        // Mono drops MessageBodyMember.Namespace on unwrapped contracts; XmlElement keeps it.
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://odemeler.garanti.com.tr/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://odemeler.garanti.com.tr/")]
        public IxvoFen.GarantiService.FirmAccountActivity FirmAccountActivity;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class FirmAccountActivityResponse1 {
        
        // Mono drops MessageBodyMember.Namespace on unwrapped contracts; XmlElement keeps it.
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://odemeler.garanti.com.tr/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://odemeler.garanti.com.tr/")]
        public IxvoFen.GarantiService.FirmAccountActivityResponse FirmAccountActivityResponse;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class FirmAccountActivitySoapClient : System.ServiceModel.ClientBase<IxvoFen.GarantiService.FirmAccountActivitySoap>, IxvoFen.GarantiService.FirmAccountActivitySoap {
        
        public FirmAccountActivitySoapClient() {
        }
        
        IxvoFen.GarantiService.FirmAccountActivityResponse1 IxvoFen.GarantiService.FirmAccountActivitySoap.FirmAccountActivity(IxvoFen.GarantiService.FirmAccountActivityRequest request) {
            return base.Channel.FirmAccountActivity(request);
        }
        
        System.Threading.Tasks.Task<IxvoFen.GarantiService.FirmAccountActivityResponse1> IxvoFen.GarantiService.FirmAccountActivitySoap.FirmAccountActivityAsync(IxvoFen.GarantiService.FirmAccountActivityRequest request) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.FirmAccountActivity(request));
        }
        
        public System.Threading.Tasks.Task<IxvoFen.GarantiService.FirmAccountActivityResponse1> FirmAccountActivityAsync(IxvoFen.GarantiService.FirmAccountActivity FirmAccountActivity) {
            IxvoFen.GarantiService.FirmAccountActivityRequest inValue = new IxvoFen.GarantiService.FirmAccountActivityRequest();
            inValue.FirmAccountActivity = FirmAccountActivity;
            return ((IxvoFen.GarantiService.FirmAccountActivitySoap)(this)).FirmAccountActivityAsync(inValue);
        }
    }
}
