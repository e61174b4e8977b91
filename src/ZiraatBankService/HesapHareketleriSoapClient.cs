namespace IxvoFen.ZiraatBankService {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class HesapHareketleriSoapClient : System.ServiceModel.ClientBase<HesapHareketleriSoap>, HesapHareketleriSoap {
        
        public HesapHareketleriSoapClient() {
        }
        
        public HesapHareketleriSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public HesapHareketleriSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HesapHareketleriSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HesapHareketleriSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Data.DataSet MusteriHesapHareket(string KurumKod, string sifre, int MusteriNo, int EkNo, string SubeKodu, string BaslangicTarihi, string BitisTarihi) {
            return base.Channel.MusteriHesapHareket(KurumKod, sifre, MusteriNo, EkNo, SubeKodu, BaslangicTarihi, BitisTarihi);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> MusteriHesapHareketAsync(string KurumKod, string sifre, int MusteriNo, int EkNo, string SubeKodu, string BaslangicTarihi, string BitisTarihi) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.MusteriHesapHareket(KurumKod, sifre, MusteriNo, EkNo, SubeKodu, BaslangicTarihi, BitisTarihi));
        }
        
        public HareketlerBakiye HesapEkstre(string KurumKod, string Sifre, string HesapNo, string BaslangicTarihi, string BitisTarihi) {
            return base.Channel.HesapEkstre(KurumKod, Sifre, HesapNo, BaslangicTarihi, BitisTarihi);
        }
        
        public System.Threading.Tasks.Task<HareketlerBakiye> HesapEkstreAsync(string KurumKod, string Sifre, string HesapNo, string BaslangicTarihi, string BitisTarihi) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.HesapEkstre(KurumKod, Sifre, HesapNo, BaslangicTarihi, BitisTarihi));
        }
        
        public HareketlerBakiye HesapEkstreZamanIle(string kurumKod, string sifre, string hesapNo, System.DateTime baslangicZamani, System.DateTime bitisZamani) {
            return base.Channel.HesapEkstreZamanIle(kurumKod, sifre, hesapNo, baslangicZamani, bitisZamani);
        }
        
        public System.Threading.Tasks.Task<HareketlerBakiye> HesapEkstreZamanIleAsync(string kurumKod, string sifre, string hesapNo, System.DateTime baslangicZamani, System.DateTime bitisZamani) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.HesapEkstreZamanIle(kurumKod, sifre, hesapNo, baslangicZamani, bitisZamani));
        }
        
        public Hareketler SorgulaDetayWS(string kullaniciKod, string sifre, string ibanNo, string baslangicTarihi, string bitisTarihi) {
            return base.Channel.SorgulaDetayWS(kullaniciKod, sifre, ibanNo, baslangicTarihi, bitisTarihi);
        }
        
        public System.Threading.Tasks.Task<Hareketler> SorgulaDetayWSAsync(string kullaniciKod, string sifre, string ibanNo, string baslangicTarihi, string bitisTarihi) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.SorgulaDetayWS(kullaniciKod, sifre, ibanNo, baslangicTarihi, bitisTarihi));
        }
        
        public Hareketler SorgulaDetayWSZamanIle(string kullaniciKod, string sifre, string ibanNo, System.DateTime baslangicZamani, System.DateTime bitisZamani) {
            return base.Channel.SorgulaDetayWSZamanIle(kullaniciKod, sifre, ibanNo, baslangicZamani, bitisZamani);
        }
        
        public System.Threading.Tasks.Task<Hareketler> SorgulaDetayWSZamanIleAsync(string kullaniciKod, string sifre, string ibanNo, System.DateTime baslangicZamani, System.DateTime bitisZamani) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.SorgulaDetayWSZamanIle(kullaniciKod, sifre, ibanNo, baslangicZamani, bitisZamani));
        }
        
        public Hesap SorgulaOzetWS(string kullaniciKod, string sifre, string ibanNo, string baslangicTarihi, string bitisTarihi) {
            return base.Channel.SorgulaOzetWS(kullaniciKod, sifre, ibanNo, baslangicTarihi, bitisTarihi);
        }
        
        public System.Threading.Tasks.Task<Hesap> SorgulaOzetWSAsync(string kullaniciKod, string sifre, string ibanNo, string baslangicTarihi, string bitisTarihi) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.SorgulaOzetWS(kullaniciKod, sifre, ibanNo, baslangicTarihi, bitisTarihi));
        }
        
        public Hesap SorgulaOzetWSZamanIle(string kullaniciKod, string sifre, string ibanNo, System.DateTime baslangicZamani, System.DateTime bitisZamani) {
            return base.Channel.SorgulaOzetWSZamanIle(kullaniciKod, sifre, ibanNo, baslangicZamani, bitisZamani);
        }
        
        public System.Threading.Tasks.Task<Hesap> SorgulaOzetWSZamanIleAsync(string kullaniciKod, string sifre, string ibanNo, System.DateTime baslangicZamani, System.DateTime bitisZamani) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.SorgulaOzetWSZamanIle(kullaniciKod, sifre, ibanNo, baslangicZamani, bitisZamani));
        }
        
        public DetayliEkstre[] HareketSorgulaVknIle(string kullaniciKod, string sifre, string vkn, System.DateTime muhasebeTarihi) {
            return base.Channel.HareketSorgulaVknIle(kullaniciKod, sifre, vkn, muhasebeTarihi);
        }
        
        public System.Threading.Tasks.Task<DetayliEkstre[]> HareketSorgulaVknIleAsync(string kullaniciKod, string sifre, string vkn, System.DateTime muhasebeTarihi) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.HareketSorgulaVknIle(kullaniciKod, sifre, vkn, muhasebeTarihi));
        }
        
        public dPdfDekontC GetirPdfDekont(string kurumKod, string sifre, int musteriNo, int ekNo, System.DateTime baslangicTarihi, System.DateTime bitisTarihi, int suAnkiSayfa, int sayfaBoyutu, string dosyaFormati) {
            return base.Channel.GetirPdfDekont(kurumKod, sifre, musteriNo, ekNo, baslangicTarihi, bitisTarihi, suAnkiSayfa, sayfaBoyutu, dosyaFormati);
        }
        
        public System.Threading.Tasks.Task<dPdfDekontC> GetirPdfDekontAsync(string kurumKod, string sifre, int musteriNo, int ekNo, System.DateTime baslangicTarihi, System.DateTime bitisTarihi, int suAnkiSayfa, int sayfaBoyutu, string dosyaFormati) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.GetirPdfDekont(kurumKod, sifre, musteriNo, ekNo, baslangicTarihi, bitisTarihi, suAnkiSayfa, sayfaBoyutu, dosyaFormati));
        }
        
        public dPdfDekontC GetirPdfDekontZamanIle(string kurumKod, string sifre, int musteriNo, int ekNo, System.DateTime baslangicZamani, System.DateTime bitisZamani, int suAnkiSayfa, int sayfaBoyutu, string dosyaFormati) {
            return base.Channel.GetirPdfDekontZamanIle(kurumKod, sifre, musteriNo, ekNo, baslangicZamani, bitisZamani, suAnkiSayfa, sayfaBoyutu, dosyaFormati);
        }
        
        public System.Threading.Tasks.Task<dPdfDekontC> GetirPdfDekontZamanIleAsync(string kurumKod, string sifre, int musteriNo, int ekNo, System.DateTime baslangicZamani, System.DateTime bitisZamani, int suAnkiSayfa, int sayfaBoyutu, string dosyaFormati) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.GetirPdfDekontZamanIle(kurumKod, sifre, musteriNo, ekNo, baslangicZamani, bitisZamani, suAnkiSayfa, sayfaBoyutu, dosyaFormati));
        }
        
        public DekontCevap GetirPdfDekontDekontNoIle(string kurumKod, string sifre, int musteriNo, int ekNo, string dekontNo) {
            return base.Channel.GetirPdfDekontDekontNoIle(kurumKod, sifre, musteriNo, ekNo, dekontNo);
        }
        
        public System.Threading.Tasks.Task<DekontCevap> GetirPdfDekontDekontNoIleAsync(string kurumKod, string sifre, int musteriNo, int ekNo, string dekontNo) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.GetirPdfDekontDekontNoIle(kurumKod, sifre, musteriNo, ekNo, dekontNo));
        }
        
        public HesapHareketCevap SorgulaHesapHareket(int musteriNo, int ekNo, string baslangicTr, string bitisTr, string kurumKod, string sifre) {
            return base.Channel.SorgulaHesapHareket(musteriNo, ekNo, baslangicTr, bitisTr, kurumKod, sifre);
        }
        
        public System.Threading.Tasks.Task<HesapHareketCevap> SorgulaHesapHareketAsync(int musteriNo, int ekNo, string baslangicTr, string bitisTr, string kurumKod, string sifre) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.SorgulaHesapHareket(musteriNo, ekNo, baslangicTr, bitisTr, kurumKod, sifre));
        }
        
        public HesapHareketCevap SorgulaHesapHareketZamanIle(int musteriNo, int ekNo, System.DateTime baslangicZamani, System.DateTime bitisZamani, string kurumKod, string sifre, string iptalFisGetir) {
            return base.Channel.SorgulaHesapHareketZamanIle(musteriNo, ekNo, baslangicZamani, bitisZamani, kurumKod, sifre, iptalFisGetir);
        }
        
        public System.Threading.Tasks.Task<HesapHareketCevap> SorgulaHesapHareketZamanIleAsync(int musteriNo, int ekNo, System.DateTime baslangicZamani, System.DateTime bitisZamani, string kurumKod, string sifre, string iptalFisGetir) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.SorgulaHesapHareketZamanIle(musteriNo, ekNo, baslangicZamani, bitisZamani, kurumKod, sifre, iptalFisGetir));
        }
        
        public HesapHareketHizliCevap SorgulaHesapHareketZamanIleHizli(int musteriNo, int ekNo, System.DateTime baslangicZamani, System.DateTime bitisZamani, string kurumKod, string sifre) {
            return base.Channel.SorgulaHesapHareketZamanIleHizli(musteriNo, ekNo, baslangicZamani, bitisZamani, kurumKod, sifre);
        }
        
        public System.Threading.Tasks.Task<HesapHareketHizliCevap> SorgulaHesapHareketZamanIleHizliAsync(int musteriNo, int ekNo, System.DateTime baslangicZamani, System.DateTime bitisZamani, string kurumKod, string sifre) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.SorgulaHesapHareketZamanIleHizli(musteriNo, ekNo, baslangicZamani, bitisZamani, kurumKod, sifre));
        }
    }
}
