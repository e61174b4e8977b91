namespace IxvoFen.FinansService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://artitanitimekstre.genericekstre.driver.maestro.ibtech.com", ConfigurationName="FinansService.ArtiTanitimServicePortType")]
    public interface ArtiTanitimServicePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:getTransactionInfo", ReplyAction="urn:getTransactionInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(IxvoFen.FinansService.ArtiTanitimServiceException), Action="urn:getTransactionInfoArtiTanitimServiceException", Name="ArtiTanitimServiceException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getTransactionInfoResponse getTransactionInfo(getTransactionInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:getTransactionInfo", ReplyAction="urn:getTransactionInfoResponse")]
        System.Threading.Tasks.Task<getTransactionInfoResponse> getTransactionInfoAsync(getTransactionInfoRequest request);
    }
}
