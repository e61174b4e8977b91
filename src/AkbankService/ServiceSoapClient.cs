namespace IxvoFen.AkbankService {
    using System.Xml.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServiceSoapClient : System.ServiceModel.ClientBase<IxvoFen.AkbankService.ServiceSoap>, IxvoFen.AkbankService.ServiceSoap {
        
        public ServiceSoapClient() {
        }
        
        public ServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public System.Xml.XmlNode GetExtre() {
            return base.Channel.GetExtre();
        }
        
        public System.Threading.Tasks.Task<System.Xml.XmlNode> GetExtreAsync() {
            return System.Threading.Tasks.Task.FromResult(base.Channel.GetExtre());
        }
        
        public System.Xml.XmlNode GetExtreWithParams(string urf, string hesapNo, string dovizKodu, string subeKodu, string baslangicTarihi, string bitisTarihi) {
            return base.Channel.GetExtreWithParams(urf, hesapNo, dovizKodu, subeKodu, baslangicTarihi, bitisTarihi);
        }
        
        public System.Threading.Tasks.Task<System.Xml.XmlNode> GetExtreWithParamsAsync(string urf, string hesapNo, string dovizKodu, string subeKodu, string baslangicTarihi, string bitisTarihi) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.GetExtreWithParams(urf, hesapNo, dovizKodu, subeKodu, baslangicTarihi, bitisTarihi));
        }
    }
}
