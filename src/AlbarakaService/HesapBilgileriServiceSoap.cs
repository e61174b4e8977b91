namespace IxvoFen.AlbarakaService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://services.albaraka.com/", ConfigurationName="AlbarakaService.HesapBilgileriServiceSoap")]
    public interface HesapBilgileriServiceSoap {
        
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(response))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="responseData")]
        getHesapDetaylariResponse getHesapDetaylari(getHesapDetaylariRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<IxvoFen.AlbarakaService.getHesapDetaylariResponse> getHesapDetaylariAsync(IxvoFen.AlbarakaService.getHesapDetaylariRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(response))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="responseData")]
        getHesapHareketleriResponse getHesapHareketleri(getHesapHareketleriRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<IxvoFen.AlbarakaService.getHesapHareketleriResponse> getHesapHareketleriAsync(IxvoFen.AlbarakaService.getHesapHareketleriRequest request);
    }
}
