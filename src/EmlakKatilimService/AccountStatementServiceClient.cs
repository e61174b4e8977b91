namespace IxvoFen.EmlakKatilimService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AccountStatementServiceClient : System.ServiceModel.ClientBase<IxvoFen.EmlakKatilimService.IAccountStatementService>, IxvoFen.EmlakKatilimService.IAccountStatementService {
        
        public AccountStatementServiceClient() {
        }
        
        public IxvoFen.EmlakKatilimService.ResponseModelBaseOfArrayOfAccountContractNx15LZU3 GetAccountStatement(IxvoFen.EmlakKatilimService.AccountStatetmentRequest request) {
            return base.Channel.GetAccountStatement(request);
        }
        
        public System.Threading.Tasks.Task<IxvoFen.EmlakKatilimService.ResponseModelBaseOfArrayOfAccountContractNx15LZU3> GetAccountStatementAsync(IxvoFen.EmlakKatilimService.AccountStatetmentRequest request) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.GetAccountStatement(request));
        }
    }
}
