namespace IxvoFen.OdeaBankService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GeneralAccountsReportSoapClient : System.ServiceModel.ClientBase<IxvoFen.OdeaBankService.GeneralAccountsReportSoap> {
        
        public GeneralAccountsReportSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public System.Threading.Tasks.Task<IxvoFen.OdeaBankService.Accounts> GeneralAssociationCodeReportMainProcessAsync(string association, string userCode, string password, System.DateTime startDate, System.DateTime endDate) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.GeneralAssociationCodeReportMainProcess(association, userCode, password, startDate, endDate));
        }
    }
}
