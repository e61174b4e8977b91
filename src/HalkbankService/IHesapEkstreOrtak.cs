namespace IxvoFen.HalkbankService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HalkbankService.IHesapEkstreOrtak")]
    public interface IHesapEkstreOrtak {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHesapEkstreOrtak/EkstreSorgulama", ReplyAction="http://tempuri.org/IHesapEkstreOrtak/EkstreSorgulamaResponse")]
        HesapEkstreResponse EkstreSorgulama(HesapEkstreRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHesapEkstreOrtak/EkstreSorgulama", ReplyAction="http://tempuri.org/IHesapEkstreOrtak/EkstreSorgulamaResponse")]
        System.Threading.Tasks.Task<HesapEkstreResponse> EkstreSorgulamaAsync(HesapEkstreRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHesapEkstreOrtak/BagliMusteriEkstreSorgulama", ReplyAction="http://tempuri.org/IHesapEkstreOrtak/BagliMusteriEkstreSorgulamaResponse")]
        HesapEkstreResponse BagliMusteriEkstreSorgulama(BagliHesapEkstreRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHesapEkstreOrtak/BagliMusteriEkstreSorgulama", ReplyAction="http://tempuri.org/IHesapEkstreOrtak/BagliMusteriEkstreSorgulamaResponse")]
        System.Threading.Tasks.Task<HesapEkstreResponse> BagliMusteriEkstreSorgulamaAsync(BagliHesapEkstreRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHesapEkstreOrtak/DekontSorgulama", ReplyAction="http://tempuri.org/IHesapEkstreOrtak/DekontSorgulamaResponse")]
        DekontResponse DekontSorgulama(DekontRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHesapEkstreOrtak/DekontSorgulama", ReplyAction="http://tempuri.org/IHesapEkstreOrtak/DekontSorgulamaResponse")]
        System.Threading.Tasks.Task<DekontResponse> DekontSorgulamaAsync(DekontRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HalkbankService.IHesapEkstreOrtakBasic")]
    public interface IHesapEkstreOrtakBasic {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHesapEkstreOrtakBasic/EkstreSorgulamaBasic", ReplyAction="http://tempuri.org/IHesapEkstreOrtakBasic/EkstreSorgulamaBasicResponse")]
        HesapEkstreResponse EkstreSorgulamaBasic(HesapEkstreRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHesapEkstreOrtakBasic/EkstreSorgulamaBasic", ReplyAction="http://tempuri.org/IHesapEkstreOrtakBasic/EkstreSorgulamaBasicResponse")]
        System.Threading.Tasks.Task<HesapEkstreResponse> EkstreSorgulamaBasicAsync(HesapEkstreRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHesapEkstreOrtakBasic/BagliMusteriEkstreSorgulamaBasic", ReplyAction="http://tempuri.org/IHesapEkstreOrtakBasic/BagliMusteriEkstreSorgulamaBasicResponse")]
        HesapEkstreResponse BagliMusteriEkstreSorgulamaBasic(BagliHesapEkstreRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHesapEkstreOrtakBasic/BagliMusteriEkstreSorgulamaBasic", ReplyAction="http://tempuri.org/IHesapEkstreOrtakBasic/BagliMusteriEkstreSorgulamaBasicResponse")]
        System.Threading.Tasks.Task<HesapEkstreResponse> BagliMusteriEkstreSorgulamaBasicAsync(BagliHesapEkstreRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHesapEkstreOrtakBasic/DekontSorgulamaBasic", ReplyAction="http://tempuri.org/IHesapEkstreOrtakBasic/DekontSorgulamaBasicResponse")]
        DekontResponse DekontSorgulamaBasic(DekontRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHesapEkstreOrtakBasic/DekontSorgulamaBasic", ReplyAction="http://tempuri.org/IHesapEkstreOrtakBasic/DekontSorgulamaBasicResponse")]
        System.Threading.Tasks.Task<DekontResponse> DekontSorgulamaBasicAsync(DekontRequest request);
    }
}
