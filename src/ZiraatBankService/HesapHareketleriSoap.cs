#pragma warning disable 1591

namespace IxvoFen.ZiraatBankService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ZiraatBankService.HesapHareketleriSoap")]
    public interface HesapHareketleriSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/MusteriHesapHareket", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet MusteriHesapHareket(string KurumKod, string sifre, int MusteriNo, int EkNo, string SubeKodu, string BaslangicTarihi, string BitisTarihi);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/MusteriHesapHareket", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> MusteriHesapHareketAsync(string KurumKod, string sifre, int MusteriNo, int EkNo, string SubeKodu, string BaslangicTarihi, string BitisTarihi);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/HesapEkstre", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CompositeBase))]
        HareketlerBakiye HesapEkstre(string KurumKod, string Sifre, string HesapNo, string BaslangicTarihi, string BitisTarihi);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/HesapEkstre", ReplyAction="*")]
        System.Threading.Tasks.Task<HareketlerBakiye> HesapEkstreAsync(string KurumKod, string Sifre, string HesapNo, string BaslangicTarihi, string BitisTarihi);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/HesapEkstreZamanIle", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CompositeBase))]
        HareketlerBakiye HesapEkstreZamanIle(string kurumKod, string sifre, string hesapNo, System.DateTime baslangicZamani, System.DateTime bitisZamani);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/HesapEkstreZamanIle", ReplyAction="*")]
        System.Threading.Tasks.Task<HareketlerBakiye> HesapEkstreZamanIleAsync(string kurumKod, string sifre, string hesapNo, System.DateTime baslangicZamani, System.DateTime bitisZamani);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SorgulaDetayWS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CompositeBase))]
        Hareketler SorgulaDetayWS(string kullaniciKod, string sifre, string ibanNo, string baslangicTarihi, string bitisTarihi);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SorgulaDetayWS", ReplyAction="*")]
        System.Threading.Tasks.Task<Hareketler> SorgulaDetayWSAsync(string kullaniciKod, string sifre, string ibanNo, string baslangicTarihi, string bitisTarihi);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SorgulaDetayWSZamanIle", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CompositeBase))]
        Hareketler SorgulaDetayWSZamanIle(string kullaniciKod, string sifre, string ibanNo, System.DateTime baslangicZamani, System.DateTime bitisZamani);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SorgulaDetayWSZamanIle", ReplyAction="*")]
        System.Threading.Tasks.Task<Hareketler> SorgulaDetayWSZamanIleAsync(string kullaniciKod, string sifre, string ibanNo, System.DateTime baslangicZamani, System.DateTime bitisZamani);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SorgulaOzetWS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CompositeBase))]
        Hesap SorgulaOzetWS(string kullaniciKod, string sifre, string ibanNo, string baslangicTarihi, string bitisTarihi);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SorgulaOzetWS", ReplyAction="*")]
        System.Threading.Tasks.Task<Hesap> SorgulaOzetWSAsync(string kullaniciKod, string sifre, string ibanNo, string baslangicTarihi, string bitisTarihi);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SorgulaOzetWSZamanIle", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CompositeBase))]
        Hesap SorgulaOzetWSZamanIle(string kullaniciKod, string sifre, string ibanNo, System.DateTime baslangicZamani, System.DateTime bitisZamani);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SorgulaOzetWSZamanIle", ReplyAction="*")]
        System.Threading.Tasks.Task<Hesap> SorgulaOzetWSZamanIleAsync(string kullaniciKod, string sifre, string ibanNo, System.DateTime baslangicZamani, System.DateTime bitisZamani);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/HareketSorgulaVknIle", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CompositeBase))]
        DetayliEkstre[] HareketSorgulaVknIle(string kullaniciKod, string sifre, string vkn, System.DateTime muhasebeTarihi);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/HareketSorgulaVknIle", ReplyAction="*")]
        System.Threading.Tasks.Task<DetayliEkstre[]> HareketSorgulaVknIleAsync(string kullaniciKod, string sifre, string vkn, System.DateTime muhasebeTarihi);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetirPdfDekont", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CompositeBase))]
        dPdfDekontC GetirPdfDekont(string kurumKod, string sifre, int musteriNo, int ekNo, System.DateTime baslangicTarihi, System.DateTime bitisTarihi, int suAnkiSayfa, int sayfaBoyutu, string dosyaFormati);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetirPdfDekont", ReplyAction="*")]
        System.Threading.Tasks.Task<dPdfDekontC> GetirPdfDekontAsync(string kurumKod, string sifre, int musteriNo, int ekNo, System.DateTime baslangicTarihi, System.DateTime bitisTarihi, int suAnkiSayfa, int sayfaBoyutu, string dosyaFormati);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetirPdfDekontZamanIle", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CompositeBase))]
        dPdfDekontC GetirPdfDekontZamanIle(string kurumKod, string sifre, int musteriNo, int ekNo, System.DateTime baslangicZamani, System.DateTime bitisZamani, int suAnkiSayfa, int sayfaBoyutu, string dosyaFormati);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetirPdfDekontZamanIle", ReplyAction="*")]
        System.Threading.Tasks.Task<dPdfDekontC> GetirPdfDekontZamanIleAsync(string kurumKod, string sifre, int musteriNo, int ekNo, System.DateTime baslangicZamani, System.DateTime bitisZamani, int suAnkiSayfa, int sayfaBoyutu, string dosyaFormati);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetirPdfDekontDekontNoIle", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CompositeBase))]
        DekontCevap GetirPdfDekontDekontNoIle(string kurumKod, string sifre, int musteriNo, int ekNo, string dekontNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetirPdfDekontDekontNoIle", ReplyAction="*")]
        System.Threading.Tasks.Task<DekontCevap> GetirPdfDekontDekontNoIleAsync(string kurumKod, string sifre, int musteriNo, int ekNo, string dekontNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SorgulaHesapHareket", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CompositeBase))]
        HesapHareketCevap SorgulaHesapHareket(int musteriNo, int ekNo, string baslangicTr, string bitisTr, string kurumKod, string sifre);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SorgulaHesapHareket", ReplyAction="*")]
        System.Threading.Tasks.Task<HesapHareketCevap> SorgulaHesapHareketAsync(int musteriNo, int ekNo, string baslangicTr, string bitisTr, string kurumKod, string sifre);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SorgulaHesapHareketZamanIle", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CompositeBase))]
        HesapHareketCevap SorgulaHesapHareketZamanIle(int musteriNo, int ekNo, System.DateTime baslangicZamani, System.DateTime bitisZamani, string kurumKod, string sifre, string iptalFisGetir);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SorgulaHesapHareketZamanIle", ReplyAction="*")]
        System.Threading.Tasks.Task<HesapHareketCevap> SorgulaHesapHareketZamanIleAsync(int musteriNo, int ekNo, System.DateTime baslangicZamani, System.DateTime bitisZamani, string kurumKod, string sifre, string iptalFisGetir);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SorgulaHesapHareketZamanIleHizli", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CompositeBase))]
        HesapHareketHizliCevap SorgulaHesapHareketZamanIleHizli(int musteriNo, int ekNo, System.DateTime baslangicZamani, System.DateTime bitisZamani, string kurumKod, string sifre);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SorgulaHesapHareketZamanIleHizli", ReplyAction="*")]
        System.Threading.Tasks.Task<HesapHareketHizliCevap> SorgulaHesapHareketZamanIleHizliAsync(int musteriNo, int ekNo, System.DateTime baslangicZamani, System.DateTime bitisZamani, string kurumKod, string sifre);
    }
}

#pragma warning restore 1591
