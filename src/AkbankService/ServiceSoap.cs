namespace IxvoFen.AkbankService {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="AkbankService.ServiceSoap")]
    public interface ServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetExtre", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Xml.XmlNode GetExtre();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetExtre", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Xml.XmlNode> GetExtreAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetExtreWithParams", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Xml.XmlNode GetExtreWithParams(string urf, string hesapNo, string dovizKodu, string subeKodu, string baslangicTarihi, string bitisTarihi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetExtreWithParams", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Xml.XmlNode> GetExtreWithParamsAsync(string urf, string hesapNo, string dovizKodu, string subeKodu, string baslangicTarihi, string bitisTarihi);
    }
}
