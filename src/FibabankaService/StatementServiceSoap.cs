namespace IxvoFen.FibabankaService {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://fibabanka.com/", ConfigurationName="FibabankaService.StatementServiceSoap")]
    public interface StatementServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fibabanka.com/GetStatementInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        IxvoFen.FibabankaService.GetStatementInfoResponse GetStatementInfo(IxvoFen.FibabankaService.GetStatementInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fibabanka.com/GetStatementInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<IxvoFen.FibabankaService.GetStatementInfoResponse> GetStatementInfoAsync(IxvoFen.FibabankaService.GetStatementInfoRequest request);
    }
}
