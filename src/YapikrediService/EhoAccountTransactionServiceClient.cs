namespace IxvoFen.YapikrediService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class EhoAccountTransactionServiceClient : System.ServiceModel.ClientBase<IxvoFen.YapikrediService.IEhoAccountTransactionService> {
        
        public EhoAccountTransactionServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public System.Threading.Tasks.Task<IxvoFen.YapikrediService.sorgulaResponse1> sorgulaAsync(IxvoFen.YapikrediService.sorgula1 request) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.sorgula(request));
        }
    }
}
