namespace IxvoFen.IngBankService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IngBankService.IActivityService")]
    public interface IActivityService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActivityService/GetAccountActivities", ReplyAction="http://tempuri.org/IActivityService/GetAccountActivitiesResponse")]
        HESAPHAREKETLERI GetAccountActivities(HesapRequest input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActivityService/GetAccountActivities", ReplyAction="http://tempuri.org/IActivityService/GetAccountActivitiesResponse")]
        System.Threading.Tasks.Task<HESAPHAREKETLERI> GetAccountActivitiesAsync(HesapRequest input);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IActivityService/GetAllAccountActivities", ReplyAction = "http://tempuri.org/IActivityService/GetAllAccountActivitiesResponse")]
        HESAPHAREKETLERI[] GetAllAccountActivities(string userCode, string password, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActivityService/GetAllAccountActivities", ReplyAction="http://tempuri.org/IActivityService/GetAllAccountActivitiesResponse")]
        System.Threading.Tasks.Task<HESAPHAREKETLERI[]> GetAllAccountActivitiesAsync(string userCode, string password, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActivityService/GetAccountActivitiesV2", ReplyAction="http://tempuri.org/IActivityService/GetAccountActivitiesV2Response")]
        HESAPHAREKETLERIV2 GetAccountActivitiesV2(HesapRequest input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActivityService/GetAccountActivitiesV2", ReplyAction="http://tempuri.org/IActivityService/GetAccountActivitiesV2Response")]
        System.Threading.Tasks.Task<HESAPHAREKETLERIV2> GetAccountActivitiesV2Async(HesapRequest input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActivityService/GetAccountActivitiesWithToken", ReplyAction="http://tempuri.org/IActivityService/GetAccountActivitiesWithTokenResponse")]
        HesapHareketleriWithToken GetAccountActivitiesWithToken(AccActWithToken input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActivityService/GetAccountActivitiesWithToken", ReplyAction="http://tempuri.org/IActivityService/GetAccountActivitiesWithTokenResponse")]
        System.Threading.Tasks.Task<HesapHareketleriWithToken> GetAccountActivitiesWithTokenAsync(AccActWithToken input);
    }
}
