namespace IxvoFen.VakifKatilimService {
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CustomerTransactionServiceClient : System.ServiceModel.ClientBase<IxvoFen.VakifKatilimService.ICustomerTransactionService>, IxvoFen.VakifKatilimService.ICustomerTransactionService {
        public CustomerTransactionServiceClient() {
        }
        
        public CustomerTransactionServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public CustomerTransactionServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CustomerTransactionServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CustomerTransactionServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public IxvoFen.VakifKatilimService.ResponseModelBaseOfArrayOfCustomerTransactionResponseModel_P6CyoERI GetCustomerTransactions(IxvoFen.VakifKatilimService.CustomerTransactionRequest request) {
            return base.Channel.GetCustomerTransactions(request);
        }
        
        public System.Threading.Tasks.Task<IxvoFen.VakifKatilimService.ResponseModelBaseOfArrayOfCustomerTransactionResponseModel_P6CyoERI> GetCustomerTransactionsAsync(IxvoFen.VakifKatilimService.CustomerTransactionRequest request) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.GetCustomerTransactions(request));
        }
        
        public IxvoFen.VakifKatilimService.ResponseModelBaseOfArrayOfCustomerTransactionDetailResponseModel_P6CyoERI GetCustomerTransactionDetails(IxvoFen.VakifKatilimService.CustomerTransactionRequest request) {
            return base.Channel.GetCustomerTransactionDetails(request);
        }
        
        public System.Threading.Tasks.Task<IxvoFen.VakifKatilimService.ResponseModelBaseOfArrayOfCustomerTransactionDetailResponseModel_P6CyoERI> GetCustomerTransactionDetailsAsync(IxvoFen.VakifKatilimService.CustomerTransactionRequest request) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.GetCustomerTransactionDetails(request));
        }
        
        public IxvoFen.VakifKatilimService.ResponseModelBaseOfAccountBalanceResponseModel_P6CyoERI GetAccountBalance(IxvoFen.VakifKatilimService.AccountBalanceRequest request) {
            return base.Channel.GetAccountBalance(request);
        }
        
        public System.Threading.Tasks.Task<IxvoFen.VakifKatilimService.ResponseModelBaseOfAccountBalanceResponseModel_P6CyoERI> GetAccountBalanceAsync(IxvoFen.VakifKatilimService.AccountBalanceRequest request) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.GetAccountBalance(request));
        }
        
        public IxvoFen.VakifKatilimService.ResponseModelBaseOfArrayOfAccountListResponseModel_P6CyoERI GetAccountList(IxvoFen.VakifKatilimService.AccountListRequest request) {
            return base.Channel.GetAccountList(request);
        }
        
        public System.Threading.Tasks.Task<IxvoFen.VakifKatilimService.ResponseModelBaseOfArrayOfAccountListResponseModel_P6CyoERI> GetAccountListAsync(IxvoFen.VakifKatilimService.AccountListRequest request) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.GetAccountList(request));
        }
    }
}
