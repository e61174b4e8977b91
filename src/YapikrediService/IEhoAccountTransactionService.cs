namespace IxvoFen.YapikrediService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://intf.service.electronicaccountsummary.eho.hmn.ykb.com/", ConfigurationName="YapikrediService.IEhoAccountTransactionService")]
    public interface IEhoAccountTransactionService {

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(HmnServiceException), Action="", Name="HmnServiceException")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(sorgulaResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(sorgula))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(coreDTO))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        sorgulaResponse1 sorgula(sorgula1 request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<sorgulaResponse1> sorgulaAsync(sorgula1 request);
    }
}
