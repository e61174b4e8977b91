#pragma warning disable 1591

namespace IxvoFen.ZiraatBankService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class dPdfDekontC : CompoundDto {
        
        private int cevapKoduField;
        
        private string cevapAciklamaField;
        
        private int toplamSayfaField;
        
        private dPdfDekontDetay[] dekontDetaylariField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int CevapKodu {
            get {
                return this.cevapKoduField;
            }
            set {
                this.cevapKoduField = value;
                this.RaisePropertyChanged("CevapKodu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CevapAciklama {
            get {
                return this.cevapAciklamaField;
            }
            set {
                this.cevapAciklamaField = value;
                this.RaisePropertyChanged("CevapAciklama");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int ToplamSayfa {
            get {
                return this.toplamSayfaField;
            }
            set {
                this.toplamSayfaField = value;
                this.RaisePropertyChanged("ToplamSayfa");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        public dPdfDekontDetay[] DekontDetaylari {
            get {
                return this.dekontDetaylariField;
            }
            set {
                this.dekontDetaylariField = value;
                this.RaisePropertyChanged("DekontDetaylari");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class KarsiHesap : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string tcknVknField;
        
        private decimal tutarField;
        
        private string borcAlacakBilgisiField;
        
        private string aciklamaField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string tcknVkn {
            get {
                return this.tcknVknField;
            }
            set {
                this.tcknVknField = value;
                this.RaisePropertyChanged("tcknVkn");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public decimal tutar {
            get {
                return this.tutarField;
            }
            set {
                this.tutarField = value;
                this.RaisePropertyChanged("tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string borcAlacakBilgisi {
            get {
                return this.borcAlacakBilgisiField;
            }
            set {
                this.borcAlacakBilgisiField = value;
                this.RaisePropertyChanged("borcAlacakBilgisi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string aciklama {
            get {
                return this.aciklamaField;
            }
            set {
                this.aciklamaField = value;
                this.RaisePropertyChanged("aciklama");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class HareketSB : object, System.ComponentModel.INotifyPropertyChanged {
        
        private KarsiHesap[] karsiHesaplarField;
        
        private System.DateTime islemTarihiField;
        
        private string islemAciklamaField;
        
        private decimal islemTutariField;
        
        private string borcAlacakBilgisiField;
        
        private int muhasebeSubeKoduField;
        
        private string muhasebeReferansiField;
        
        private System.DateTime muhasebeTarihiField;
        
        private string islemTipiField;
        
        private System.DateTime islemZamaniField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public KarsiHesap[] karsiHesaplar {
            get {
                return this.karsiHesaplarField;
            }
            set {
                this.karsiHesaplarField = value;
                this.RaisePropertyChanged("karsiHesaplar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime islemTarihi {
            get {
                return this.islemTarihiField;
            }
            set {
                this.islemTarihiField = value;
                this.RaisePropertyChanged("islemTarihi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string islemAciklama {
            get {
                return this.islemAciklamaField;
            }
            set {
                this.islemAciklamaField = value;
                this.RaisePropertyChanged("islemAciklama");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public decimal islemTutari {
            get {
                return this.islemTutariField;
            }
            set {
                this.islemTutariField = value;
                this.RaisePropertyChanged("islemTutari");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string borcAlacakBilgisi {
            get {
                return this.borcAlacakBilgisiField;
            }
            set {
                this.borcAlacakBilgisiField = value;
                this.RaisePropertyChanged("borcAlacakBilgisi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int muhasebeSubeKodu {
            get {
                return this.muhasebeSubeKoduField;
            }
            set {
                this.muhasebeSubeKoduField = value;
                this.RaisePropertyChanged("muhasebeSubeKodu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string muhasebeReferansi {
            get {
                return this.muhasebeReferansiField;
            }
            set {
                this.muhasebeReferansiField = value;
                this.RaisePropertyChanged("muhasebeReferansi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public System.DateTime muhasebeTarihi {
            get {
                return this.muhasebeTarihiField;
            }
            set {
                this.muhasebeTarihiField = value;
                this.RaisePropertyChanged("muhasebeTarihi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string islemTipi {
            get {
                return this.islemTipiField;
            }
            set {
                this.islemTipiField = value;
                this.RaisePropertyChanged("islemTipi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public System.DateTime islemZamani {
            get {
                return this.islemZamaniField;
            }
            set {
                this.islemZamaniField = value;
                this.RaisePropertyChanged("islemZamani");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class DetayliHesap : object, System.ComponentModel.INotifyPropertyChanged {
        
        private HareketSB[] hareketlerField;
        
        private string iBANField;
        
        private int ekNoField;
        
        private string subeAdiField;
        
        private string subeKodField;
        
        private int hesapTuruField;
        
        private decimal faizOraniField;
        
        private System.DateTime vadeBaslangicTarihiField;
        
        private System.DateTime vadeBitisTarihiField;
        
        private int vadeGunSayisiField;
        
        private string paraCinsiField;

        private decimal toplamBakiyeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public HareketSB[] hareketler {
            get {
                return this.hareketlerField;
            }
            set {
                this.hareketlerField = value;
                this.RaisePropertyChanged("hareketler");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string IBAN {
            get {
                return this.iBANField;
            }
            set {
                this.iBANField = value;
                this.RaisePropertyChanged("IBAN");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int ekNo {
            get {
                return this.ekNoField;
            }
            set {
                this.ekNoField = value;
                this.RaisePropertyChanged("ekNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string subeAdi {
            get {
                return this.subeAdiField;
            }
            set {
                this.subeAdiField = value;
                this.RaisePropertyChanged("subeAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string subeKod {
            get {
                return this.subeKodField;
            }
            set {
                this.subeKodField = value;
                this.RaisePropertyChanged("subeKod");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int hesapTuru {
            get {
                return this.hesapTuruField;
            }
            set {
                this.hesapTuruField = value;
                this.RaisePropertyChanged("hesapTuru");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public decimal faizOrani {
            get {
                return this.faizOraniField;
            }
            set {
                this.faizOraniField = value;
                this.RaisePropertyChanged("faizOrani");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public System.DateTime vadeBaslangicTarihi {
            get {
                return this.vadeBaslangicTarihiField;
            }
            set {
                this.vadeBaslangicTarihiField = value;
                this.RaisePropertyChanged("vadeBaslangicTarihi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public System.DateTime vadeBitisTarihi {
            get {
                return this.vadeBitisTarihiField;
            }
            set {
                this.vadeBitisTarihiField = value;
                this.RaisePropertyChanged("vadeBitisTarihi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int vadeGunSayisi {
            get {
                return this.vadeGunSayisiField;
            }
            set {
                this.vadeGunSayisiField = value;
                this.RaisePropertyChanged("vadeGunSayisi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string paraCinsi {
            get {
                return this.paraCinsiField;
            }
            set {
                this.paraCinsiField = value;
                this.RaisePropertyChanged("paraCinsi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public decimal toplamBakiye {
            get {
                return this.toplamBakiyeField;
            }
            set {
                this.toplamBakiyeField = value;
                this.RaisePropertyChanged("toplamBakiye");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class DetayliEkstre : object, System.ComponentModel.INotifyPropertyChanged {
        
        private DetayliHesap[] hesaplarField;
        
        private int responseCodeField;
        
        private string responseAciklamaField;
        
        private string vKNField;
        
        private int musteriNoField;
        
        private string kurumAdiField;
        
        private string ilKoduField;
        
        private decimal toplamAcilisBakiyeTryField;
        
        private decimal toplamKapanisBakiyeTryField;
        
        private decimal toplamGuniciAlacakTryField;
        
        private decimal toplamGuniciBorcTryField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public DetayliHesap[] hesaplar {
            get {
                return this.hesaplarField;
            }
            set {
                this.hesaplarField = value;
                this.RaisePropertyChanged("hesaplar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int responseCode {
            get {
                return this.responseCodeField;
            }
            set {
                this.responseCodeField = value;
                this.RaisePropertyChanged("responseCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string responseAciklama {
            get {
                return this.responseAciklamaField;
            }
            set {
                this.responseAciklamaField = value;
                this.RaisePropertyChanged("responseAciklama");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string VKN {
            get {
                return this.vKNField;
            }
            set {
                this.vKNField = value;
                this.RaisePropertyChanged("VKN");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int musteriNo {
            get {
                return this.musteriNoField;
            }
            set {
                this.musteriNoField = value;
                this.RaisePropertyChanged("musteriNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string kurumAdi {
            get {
                return this.kurumAdiField;
            }
            set {
                this.kurumAdiField = value;
                this.RaisePropertyChanged("kurumAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string ilKodu {
            get {
                return this.ilKoduField;
            }
            set {
                this.ilKoduField = value;
                this.RaisePropertyChanged("ilKodu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public decimal toplamAcilisBakiyeTry {
            get {
                return this.toplamAcilisBakiyeTryField;
            }
            set {
                this.toplamAcilisBakiyeTryField = value;
                this.RaisePropertyChanged("toplamAcilisBakiyeTry");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public decimal toplamKapanisBakiyeTry {
            get {
                return this.toplamKapanisBakiyeTryField;
            }
            set {
                this.toplamKapanisBakiyeTryField = value;
                this.RaisePropertyChanged("toplamKapanisBakiyeTry");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public decimal toplamGuniciAlacakTry {
            get {
                return this.toplamGuniciAlacakTryField;
            }
            set {
                this.toplamGuniciAlacakTryField = value;
                this.RaisePropertyChanged("toplamGuniciAlacakTry");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public decimal toplamGuniciBorcTry {
            get {
                return this.toplamGuniciBorcTryField;
            }
            set {
                this.toplamGuniciBorcTryField = value;
                this.RaisePropertyChanged("toplamGuniciBorcTry");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class GunlukHareket : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string islemTarihiField;
        
        private string borcTutarField;
        
        private string alacakTutarField;
        
        private string bakiyeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string islemTarihi {
            get {
                return this.islemTarihiField;
            }
            set {
                this.islemTarihiField = value;
                this.RaisePropertyChanged("islemTarihi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string borcTutar {
            get {
                return this.borcTutarField;
            }
            set {
                this.borcTutarField = value;
                this.RaisePropertyChanged("borcTutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string alacakTutar {
            get {
                return this.alacakTutarField;
            }
            set {
                this.alacakTutarField = value;
                this.RaisePropertyChanged("alacakTutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string bakiye {
            get {
                return this.bakiyeField;
            }
            set {
                this.bakiyeField = value;
                this.RaisePropertyChanged("bakiye");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Hesap : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string iBANField;
        
        private string subeAdiField;
        
        private string hataKoduField;
        
        private string hataAciklamaField;
        
        private GunlukHareket[] gunlukHareketField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string IBAN {
            get {
                return this.iBANField;
            }
            set {
                this.iBANField = value;
                this.RaisePropertyChanged("IBAN");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string subeAdi {
            get {
                return this.subeAdiField;
            }
            set {
                this.subeAdiField = value;
                this.RaisePropertyChanged("subeAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string hataKodu {
            get {
                return this.hataKoduField;
            }
            set {
                this.hataKoduField = value;
                this.RaisePropertyChanged("hataKodu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string hataAciklama {
            get {
                return this.hataAciklamaField;
            }
            set {
                this.hataAciklamaField = value;
                this.RaisePropertyChanged("hataAciklama");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        public GunlukHareket[] gunlukHareket {
            get {
                return this.gunlukHareketField;
            }
            set {
                this.gunlukHareketField = value;
                this.RaisePropertyChanged("gunlukHareket");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Hareket : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string islemTarihiField;
        
        private string aciklamaField;
        
        private string tutarField;
        
        private string kalanBakiyeField;
        
        private System.DateTime islemZamaniField;
        
        private string islemKoduField;
        
        private string islemAciklamaField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string islemTarihi {
            get {
                return this.islemTarihiField;
            }
            set {
                this.islemTarihiField = value;
                this.RaisePropertyChanged("islemTarihi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string aciklama {
            get {
                return this.aciklamaField;
            }
            set {
                this.aciklamaField = value;
                this.RaisePropertyChanged("aciklama");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string tutar {
            get {
                return this.tutarField;
            }
            set {
                this.tutarField = value;
                this.RaisePropertyChanged("tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string kalanBakiye {
            get {
                return this.kalanBakiyeField;
            }
            set {
                this.kalanBakiyeField = value;
                this.RaisePropertyChanged("kalanBakiye");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime islemZamani {
            get {
                return this.islemZamaniField;
            }
            set {
                this.islemZamaniField = value;
                this.RaisePropertyChanged("islemZamani");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string islemKodu {
            get {
                return this.islemKoduField;
            }
            set {
                this.islemKoduField = value;
                this.RaisePropertyChanged("islemKodu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string islemAciklama {
            get {
                return this.islemAciklamaField;
            }
            set {
                this.islemAciklamaField = value;
                this.RaisePropertyChanged("islemAciklama");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Hareketler : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string hataKoduField;
        
        private string hataAciklamaField;
        
        private string iBANField;
        
        private string subeAdiField;
        
        private Hareket[] hareketField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string hataKodu {
            get {
                return this.hataKoduField;
            }
            set {
                this.hataKoduField = value;
                this.RaisePropertyChanged("hataKodu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string hataAciklama {
            get {
                return this.hataAciklamaField;
            }
            set {
                this.hataAciklamaField = value;
                this.RaisePropertyChanged("hataAciklama");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string IBAN {
            get {
                return this.iBANField;
            }
            set {
                this.iBANField = value;
                this.RaisePropertyChanged("IBAN");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string subeAdi {
            get {
                return this.subeAdiField;
            }
            set {
                this.subeAdiField = value;
                this.RaisePropertyChanged("subeAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        public Hareket[] hareket {
            get {
                return this.hareketField;
            }
            set {
                this.hareketField = value;
                this.RaisePropertyChanged("hareket");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

#pragma warning restore 1591
