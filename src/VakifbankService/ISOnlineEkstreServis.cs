namespace IxvoFen.VakifbankService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="Peak.Integration.ExternalInbound.Ekstre", ConfigurationName="VakifbankService.ISOnlineEkstreServis")]
    public interface ISOnlineEkstreServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="Peak.Integration.ExternalInbound.Ekstre/ISOnlineEkstreServis/GetirHareket", ReplyAction="Peak.Integration.ExternalInbound.Ekstre/ISOnlineEkstreServis/GetirHareketResponse")]
        DtoEkstreCevap GetirHareket(DtoEkstreSorgu sorgu);
        
        [System.ServiceModel.OperationContractAttribute(Action="Peak.Integration.ExternalInbound.Ekstre/ISOnlineEkstreServis/GetirHareket", ReplyAction="Peak.Integration.ExternalInbound.Ekstre/ISOnlineEkstreServis/GetirHareketResponse")]
        System.Threading.Tasks.Task<DtoEkstreCevap> GetirHareketAsync(DtoEkstreSorgu sorgu);
        
        [System.ServiceModel.OperationContractAttribute(Action="Peak.Integration.ExternalInbound.Ekstre/ISOnlineEkstreServis/GetirHareketOzet", ReplyAction="Peak.Integration.ExternalInbound.Ekstre/ISOnlineEkstreServis/GetirHareketOzetResponse")]
        DtoEkstreOzetCevap GetirHareketOzet(DtoEkstreSorgu sorgu);
        
        [System.ServiceModel.OperationContractAttribute(Action="Peak.Integration.ExternalInbound.Ekstre/ISOnlineEkstreServis/GetirHareketOzet", ReplyAction="Peak.Integration.ExternalInbound.Ekstre/ISOnlineEkstreServis/GetirHareketOzetResponse")]
        System.Threading.Tasks.Task<DtoEkstreOzetCevap> GetirHareketOzetAsync(DtoEkstreSorgu sorgu);
        
        [System.ServiceModel.OperationContractAttribute(Action="Peak.Integration.ExternalInbound.Ekstre/ISOnlineEkstreServis/GetirDekont", ReplyAction="Peak.Integration.ExternalInbound.Ekstre/ISOnlineEkstreServis/GetirDekontResponse")]
        DtoDekontCevap GetirDekont(DtoDekontSorgu sorgu);
        
        [System.ServiceModel.OperationContractAttribute(Action="Peak.Integration.ExternalInbound.Ekstre/ISOnlineEkstreServis/GetirDekont", ReplyAction="Peak.Integration.ExternalInbound.Ekstre/ISOnlineEkstreServis/GetirDekontResponse")]
        System.Threading.Tasks.Task<DtoDekontCevap> GetirDekontAsync(DtoDekontSorgu sorgu);
        
        [System.ServiceModel.OperationContractAttribute(Action="Peak.Integration.ExternalInbound.Ekstre/ISOnlineEkstreServis/GetirYatirimHareke" +
            "t", ReplyAction="Peak.Integration.ExternalInbound.Ekstre/ISOnlineEkstreServis/GetirYatirimHareketResponse")]
        DtoEkstreYatirimSonuc GetirYatirimHareket(DtoEkstreSorgu sorgu);
        
        [System.ServiceModel.OperationContractAttribute(Action="Peak.Integration.ExternalInbound.Ekstre/ISOnlineEkstreServis/GetirYatirimHareke" +
            "t", ReplyAction="Peak.Integration.ExternalInbound.Ekstre/ISOnlineEkstreServis/GetirYatirimHareketResponse")]
        System.Threading.Tasks.Task<DtoEkstreYatirimSonuc> GetirYatirimHareketAsync(DtoEkstreSorgu sorgu);
        
        [System.ServiceModel.OperationContractAttribute(Action="Peak.Integration.ExternalInbound.Ekstre/ISOnlineEkstreServis/GetirUyeIsyeriHar" +
            "eket", ReplyAction="Peak.Integration.ExternalInbound.Ekstre/ISOnlineEkstreServis/GetirUyeIsyeriHareketResponse")]
        DtoOnlineEkstreUyeIsYeriSonuc GetirUyeIsyeriHareket(DtoEkstreSorgu sorgu);
        
        [System.ServiceModel.OperationContractAttribute(Action="Peak.Integration.ExternalInbound.Ekstre/ISOnlineEkstreServis/GetirUyeIsyeriHar" +
            "eket", ReplyAction="Peak.Integration.ExternalInbound.Ekstre/ISOnlineEkstreServis/GetirUyeIsyeriHareketResponse")]
        System.Threading.Tasks.Task<DtoOnlineEkstreUyeIsYeriSonuc> GetirUyeIsyeriHareketAsync(DtoEkstreSorgu sorgu);
    }
}
