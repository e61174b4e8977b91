namespace IxvoFen.AlbarakaService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.albaraka.com/")]
    public partial class hesapHareketleriInput {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string musteriNo { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string basTarih { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string sonTarih { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string hesapNo { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.albaraka.com/")]
    public partial class hesapDetaylariInput {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string musteriNo { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.albaraka.com/")]
    public partial class result {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string message { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.albaraka.com/")]
    public partial class response {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public result result { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.albaraka.com/")]
    public partial class hesapHareketleriOutput : response {
        
        [System.Xml.Serialization.XmlElementAttribute("hesapHareketleri", Order=0)]
        public hesapHareketleri[] hesapHareketleri { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.albaraka.com/")]
    public partial class hesapHareketleri {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string musteriNo { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string hesapNo { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("hesapHareket", Order=2)]
        public hesapHareket[] hesapHareket { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.albaraka.com/")]
    public partial class hesapHareket {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string tarih { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string saat { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string fisNo { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string SeqNumber { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string MuhRefNo { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string borcAlacak { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string aciklama { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string karsiHesapTcknVkn { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string karsiHesapIban { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string Code { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string islemTutari { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string bakiye { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string islemsonrasibakiye { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.albaraka.com/")]
    public partial class hesapDetaylariOutput : response {
        
        [System.Xml.Serialization.XmlElementAttribute("hesapDetaylari", Order=0)]
        public hesap[] hesapDetaylari { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.albaraka.com/")]
    public partial class hesap {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string musteriNo { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string hesapNo { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string iban { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string sube { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string toplamBakiye { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string kullanabilirBakiye { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getHesapHareketleri", WrapperNamespace="http://services.albaraka.com/", IsWrapped=true)]
    public partial class getHesapHareketleriRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.albaraka.com/", Order=0)]
        public string kullaniciAdi;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.albaraka.com/", Order=1)]
        public string sifre;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.albaraka.com/", Order=2)]
        public IxvoFen.AlbarakaService.hesapHareketleriInput input;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getHesapHareketleriResponse", WrapperNamespace="http://services.albaraka.com/", IsWrapped=true)]
    public partial class getHesapHareketleriResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.albaraka.com/", Order=0)]
        public IxvoFen.AlbarakaService.hesapHareketleriOutput responseData;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getHesapDetaylari", WrapperNamespace="http://services.albaraka.com/", IsWrapped=true)]
    public partial class getHesapDetaylariRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.albaraka.com/", Order=0)]
        public string kullaniciAdi;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.albaraka.com/", Order=1)]
        public string sifre;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.albaraka.com/", Order=2)]
        public IxvoFen.AlbarakaService.hesapDetaylariInput input;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getHesapDetaylariResponse", WrapperNamespace="http://services.albaraka.com/", IsWrapped=true)]
    public partial class getHesapDetaylariResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.albaraka.com/", Order=0)]
        public IxvoFen.AlbarakaService.hesapDetaylariOutput responseData;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class HesapBilgileriServiceSoapClient : System.ServiceModel.ClientBase<IxvoFen.AlbarakaService.HesapBilgileriServiceSoap>, IxvoFen.AlbarakaService.HesapBilgileriServiceSoap {
        
        public HesapBilgileriServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        IxvoFen.AlbarakaService.getHesapDetaylariResponse IxvoFen.AlbarakaService.HesapBilgileriServiceSoap.getHesapDetaylari(IxvoFen.AlbarakaService.getHesapDetaylariRequest request) {
            return base.Channel.getHesapDetaylari(request);
        }
        
        System.Threading.Tasks.Task<IxvoFen.AlbarakaService.getHesapDetaylariResponse> IxvoFen.AlbarakaService.HesapBilgileriServiceSoap.getHesapDetaylariAsync(IxvoFen.AlbarakaService.getHesapDetaylariRequest request) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.getHesapDetaylari(request));
        }
        
        public System.Threading.Tasks.Task<IxvoFen.AlbarakaService.getHesapDetaylariResponse> getHesapDetaylariAsync(string kullaniciAdi, string sifre, IxvoFen.AlbarakaService.hesapDetaylariInput input) {
            IxvoFen.AlbarakaService.getHesapDetaylariRequest inValue = new IxvoFen.AlbarakaService.getHesapDetaylariRequest();
            inValue.kullaniciAdi = kullaniciAdi;
            inValue.sifre = sifre;
            inValue.input = input;
            return ((IxvoFen.AlbarakaService.HesapBilgileriServiceSoap)(this)).getHesapDetaylariAsync(inValue);
        }
        
        IxvoFen.AlbarakaService.getHesapHareketleriResponse IxvoFen.AlbarakaService.HesapBilgileriServiceSoap.getHesapHareketleri(IxvoFen.AlbarakaService.getHesapHareketleriRequest request) {
            return base.Channel.getHesapHareketleri(request);
        }
        
        System.Threading.Tasks.Task<IxvoFen.AlbarakaService.getHesapHareketleriResponse> IxvoFen.AlbarakaService.HesapBilgileriServiceSoap.getHesapHareketleriAsync(IxvoFen.AlbarakaService.getHesapHareketleriRequest request) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.getHesapHareketleri(request));
        }
        
        public System.Threading.Tasks.Task<IxvoFen.AlbarakaService.getHesapHareketleriResponse> getHesapHareketleriAsync(string kullaniciAdi, string sifre, IxvoFen.AlbarakaService.hesapHareketleriInput input) {
            IxvoFen.AlbarakaService.getHesapHareketleriRequest inValue = new IxvoFen.AlbarakaService.getHesapHareketleriRequest();
            inValue.kullaniciAdi = kullaniciAdi;
            inValue.sifre = sifre;
            inValue.input = input;
            return ((IxvoFen.AlbarakaService.HesapBilgileriServiceSoap)(this)).getHesapHareketleriAsync(inValue);
        }
    }
}
