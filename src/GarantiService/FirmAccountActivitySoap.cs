namespace IxvoFen.GarantiService {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://odemeler.garanti.com.tr/", ConfigurationName="GarantiService.FirmAccountActivitySoap")]
    public interface FirmAccountActivitySoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://odemeler.garanti.com.tr/services/FirmAccountActivitySoap", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        IxvoFen.GarantiService.FirmAccountActivityResponse1 FirmAccountActivity(IxvoFen.GarantiService.FirmAccountActivityRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://odemeler.garanti.com.tr/services/FirmAccountActivitySoap", ReplyAction="*")]
        System.Threading.Tasks.Task<IxvoFen.GarantiService.FirmAccountActivityResponse1> FirmAccountActivityAsync(IxvoFen.GarantiService.FirmAccountActivityRequest request);
    }
}
