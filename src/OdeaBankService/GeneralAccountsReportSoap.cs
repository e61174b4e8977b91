namespace IxvoFen.OdeaBankService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="OdeaBankService.GeneralAccountsReportSoap")]
    public interface GeneralAccountsReportSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GeneralAssociationCodeReportMainProcess", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Accounts GeneralAssociationCodeReportMainProcess(string association, string userCode, string password, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GeneralAssociationCodeReportMainProcess", ReplyAction="*")]
        System.Threading.Tasks.Task<Accounts> GeneralAssociationCodeReportMainProcessAsync(string association, string userCode, string password, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SorgulaOzetWS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Xml.XmlNode SorgulaOzetWS(string userCode, string password, string iban, string startDate, string endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SorgulaOzetWS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Xml.XmlNode> SorgulaOzetWSAsync(string userCode, string password, string iban, string startDate, string endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SorgulaDetayWS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Xml.XmlNode SorgulaDetayWS(string userCode, string password, string iban, string startDate, string endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SorgulaDetayWS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Xml.XmlNode> SorgulaDetayWSAsync(string userCode, string password, string iban, string startDate, string endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSwiftMessage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetSwiftMessage(string associationCode, string userCode, string password, long messageId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSwiftMessage", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetSwiftMessageAsync(string associationCode, string userCode, string password, long messageId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetReceipt", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetReceiptResultMessage GetReceipt(string associationCode, string userCode, string password, System.DateTime date, int branchCode, int refNum, int accountNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetReceipt", ReplyAction="*")]
        System.Threading.Tasks.Task<GetReceiptResultMessage> GetReceiptAsync(string associationCode, string userCode, string password, System.DateTime date, int branchCode, int refNum, int accountNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ResetandGetNewPassWord", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ResetandGetNewPassWord(string associationCode, string userCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ResetandGetNewPassWord", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ResetandGetNewPassWordAsync(string associationCode, string userCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetNewPassWord", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetNewPassWord(string associationCode, string userCode, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetNewPassWord", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetNewPassWordAsync(string associationCode, string userCode, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetNewPassWordMt", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetNewPassWordMt(string associationCode, string userCode, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetNewPassWordMt", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetNewPassWordMtAsync(string associationCode, string userCode, string password);
    }
}
