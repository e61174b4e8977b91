namespace IxvoFen.KuveytService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AccountStatementServiceClient : System.ServiceModel.ClientBase<IxvoFen.KuveytService.IAccountStatementService>, IxvoFen.KuveytService.IAccountStatementService {
        
        public AccountStatementServiceClient() {
        }
        
        public IxvoFen.KuveytService.ResponseModelBaseOfArrayOfAccountContractNx15LZU3 GetAccountStatement(IxvoFen.KuveytService.AccountStatetmentRequest request) {
            return base.Channel.GetAccountStatement(request);
        }
        
        public System.Threading.Tasks.Task<IxvoFen.KuveytService.ResponseModelBaseOfArrayOfAccountContractNx15LZU3> GetAccountStatementAsync(IxvoFen.KuveytService.AccountStatetmentRequest request) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.GetAccountStatement(request));
        }
    }
}
