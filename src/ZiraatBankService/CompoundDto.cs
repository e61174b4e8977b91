namespace IxvoFen.ZiraatBankService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dHesapHareketDetayHizliC))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dHesapHareketDetayC))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dHesapHareketPdfDekontNoluC))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dHesapEkstreOzetC))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dKurumSorguC))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dHesapHareketC))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dPdfDekontC))]
    public abstract partial class CompoundDto : CompositeBase {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class dPdfDekontDetay : DTOBase {
        
        private System.DateTime muhasebeTarihiField;
        
        private int muhasebeSubeKoduField;
        
        private string muhasebeRefField;
        
        private decimal alacakField;
        
        private decimal borcField;
        
        private int siraNoField;
        
        private byte[] pdfDekontField;
        
        private System.DateTime islemZamaniField;
        
        private string dekontBase64Field;
        
        private string islemKoduField;
        
        private string islemAciklamaField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime MuhasebeTarihi {
            get {
                return this.muhasebeTarihiField;
            }
            set {
                this.muhasebeTarihiField = value;
                this.RaisePropertyChanged("MuhasebeTarihi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int MuhasebeSubeKodu {
            get {
                return this.muhasebeSubeKoduField;
            }
            set {
                this.muhasebeSubeKoduField = value;
                this.RaisePropertyChanged("MuhasebeSubeKodu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string MuhasebeRef {
            get {
                return this.muhasebeRefField;
            }
            set {
                this.muhasebeRefField = value;
                this.RaisePropertyChanged("MuhasebeRef");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public decimal Alacak {
            get {
                return this.alacakField;
            }
            set {
                this.alacakField = value;
                this.RaisePropertyChanged("Alacak");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public decimal Borc {
            get {
                return this.borcField;
            }
            set {
                this.borcField = value;
                this.RaisePropertyChanged("Borc");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int SiraNo {
            get {
                return this.siraNoField;
            }
            set {
                this.siraNoField = value;
                this.RaisePropertyChanged("SiraNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        public byte[] PdfDekont {
            get {
                return this.pdfDekontField;
            }
            set {
                this.pdfDekontField = value;
                this.RaisePropertyChanged("PdfDekont");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public System.DateTime IslemZamani {
            get {
                return this.islemZamaniField;
            }
            set {
                this.islemZamaniField = value;
                this.RaisePropertyChanged("IslemZamani");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string DekontBase64 {
            get {
                return this.dekontBase64Field;
            }
            set {
                this.dekontBase64Field = value;
                this.RaisePropertyChanged("DekontBase64");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string IslemKodu {
            get {
                return this.islemKoduField;
            }
            set {
                this.islemKoduField = value;
                this.RaisePropertyChanged("IslemKodu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string IslemAciklama {
            get {
                return this.islemAciklamaField;
            }
            set {
                this.islemAciklamaField = value;
                this.RaisePropertyChanged("IslemAciklama");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class dHesapEkstreOzetHata : DTOBase {
        
        private string kodField;
        
        private string aciklamaField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
                this.RaisePropertyChanged("Kod");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Aciklama {
            get {
                return this.aciklamaField;
            }
            set {
                this.aciklamaField = value;
                this.RaisePropertyChanged("Aciklama");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class dHesapEkstreOzet : DTOBase {
        
        private System.Nullable<decimal> borcTutarField;
        
        private System.Nullable<decimal> alacakTutarField;
        
        private System.Nullable<System.DateTime> tarihField;
        
        private System.Nullable<decimal> bakiyeField;
        
        private string subeAdField;
        
        private string ibanField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<decimal> BorcTutar {
            get {
                return this.borcTutarField;
            }
            set {
                this.borcTutarField = value;
                this.RaisePropertyChanged("BorcTutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<decimal> AlacakTutar {
            get {
                return this.alacakTutarField;
            }
            set {
                this.alacakTutarField = value;
                this.RaisePropertyChanged("AlacakTutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<System.DateTime> Tarih {
            get {
                return this.tarihField;
            }
            set {
                this.tarihField = value;
                this.RaisePropertyChanged("Tarih");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<decimal> Bakiye {
            get {
                return this.bakiyeField;
            }
            set {
                this.bakiyeField = value;
                this.RaisePropertyChanged("Bakiye");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string SubeAd {
            get {
                return this.subeAdField;
            }
            set {
                this.subeAdField = value;
                this.RaisePropertyChanged("SubeAd");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Iban {
            get {
                return this.ibanField;
            }
            set {
                this.ibanField = value;
                this.RaisePropertyChanged("Iban");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class dKurumSorgu : DTOBase {
        
        private string bankaKoduField;
        
        private string bankaAdiField;
        
        private string bankaVergiDairesiField;
        
        private string bankaVergiNumarasiField;
        
        private string hataKoduField;
        
        private string hataAciklamasiField;
        
        private System.Nullable<int> subeKoduField;
        
        private string subeAdiField;
        
        private string hesapNoField;
        
        private string dovizTipiField;
        
        private string acilisBakiyeField;
        
        private string cariBakiyeField;
        
        private string islemTarihiField;
        
        private string valorField;
        
        private string referansField;
        
        private string aciklamaField;
        
        private string tutarField;
        
        private string borcAlacakField;
        
        private string islemTipiField;
        
        private string timeStampField;
        
        private string musteriVergiNumarasiField;
        
        private System.Nullable<System.DateTime> islemTarField;
        
        private string bakiyeField;
        
        private string islemKoduField;
        
        private string islemAciklamaField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string BankaKodu {
            get {
                return this.bankaKoduField;
            }
            set {
                this.bankaKoduField = value;
                this.RaisePropertyChanged("BankaKodu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string BankaAdi {
            get {
                return this.bankaAdiField;
            }
            set {
                this.bankaAdiField = value;
                this.RaisePropertyChanged("BankaAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string BankaVergiDairesi {
            get {
                return this.bankaVergiDairesiField;
            }
            set {
                this.bankaVergiDairesiField = value;
                this.RaisePropertyChanged("BankaVergiDairesi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string BankaVergiNumarasi {
            get {
                return this.bankaVergiNumarasiField;
            }
            set {
                this.bankaVergiNumarasiField = value;
                this.RaisePropertyChanged("BankaVergiNumarasi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string HataKodu {
            get {
                return this.hataKoduField;
            }
            set {
                this.hataKoduField = value;
                this.RaisePropertyChanged("HataKodu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string HataAciklamasi {
            get {
                return this.hataAciklamasiField;
            }
            set {
                this.hataAciklamasiField = value;
                this.RaisePropertyChanged("HataAciklamasi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<int> SubeKodu {
            get {
                return this.subeKoduField;
            }
            set {
                this.subeKoduField = value;
                this.RaisePropertyChanged("SubeKodu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string SubeAdi {
            get {
                return this.subeAdiField;
            }
            set {
                this.subeAdiField = value;
                this.RaisePropertyChanged("SubeAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string HesapNo {
            get {
                return this.hesapNoField;
            }
            set {
                this.hesapNoField = value;
                this.RaisePropertyChanged("HesapNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string DovizTipi {
            get {
                return this.dovizTipiField;
            }
            set {
                this.dovizTipiField = value;
                this.RaisePropertyChanged("DovizTipi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string AcilisBakiye {
            get {
                return this.acilisBakiyeField;
            }
            set {
                this.acilisBakiyeField = value;
                this.RaisePropertyChanged("AcilisBakiye");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string CariBakiye {
            get {
                return this.cariBakiyeField;
            }
            set {
                this.cariBakiyeField = value;
                this.RaisePropertyChanged("CariBakiye");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string IslemTarihi {
            get {
                return this.islemTarihiField;
            }
            set {
                this.islemTarihiField = value;
                this.RaisePropertyChanged("IslemTarihi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string Valor {
            get {
                return this.valorField;
            }
            set {
                this.valorField = value;
                this.RaisePropertyChanged("Valor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string Referans {
            get {
                return this.referansField;
            }
            set {
                this.referansField = value;
                this.RaisePropertyChanged("Referans");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string Aciklama {
            get {
                return this.aciklamaField;
            }
            set {
                this.aciklamaField = value;
                this.RaisePropertyChanged("Aciklama");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string Tutar {
            get {
                return this.tutarField;
            }
            set {
                this.tutarField = value;
                this.RaisePropertyChanged("Tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string BorcAlacak {
            get {
                return this.borcAlacakField;
            }
            set {
                this.borcAlacakField = value;
                this.RaisePropertyChanged("BorcAlacak");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string IslemTipi {
            get {
                return this.islemTipiField;
            }
            set {
                this.islemTipiField = value;
                this.RaisePropertyChanged("IslemTipi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string TimeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
                this.RaisePropertyChanged("TimeStamp");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string musteriVergiNumarasi {
            get {
                return this.musteriVergiNumarasiField;
            }
            set {
                this.musteriVergiNumarasiField = value;
                this.RaisePropertyChanged("musteriVergiNumarasi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public System.Nullable<System.DateTime> IslemTar {
            get {
                return this.islemTarField;
            }
            set {
                this.islemTarField = value;
                this.RaisePropertyChanged("IslemTar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string Bakiye {
            get {
                return this.bakiyeField;
            }
            set {
                this.bakiyeField = value;
                this.RaisePropertyChanged("Bakiye");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string IslemKodu {
            get {
                return this.islemKoduField;
            }
            set {
                this.islemKoduField = value;
                this.RaisePropertyChanged("IslemKodu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string IslemAciklama {
            get {
                return this.islemAciklamaField;
            }
            set {
                this.islemAciklamaField = value;
                this.RaisePropertyChanged("IslemAciklama");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class dHesapHareket : DTOBase {
        
        private string muhasebeTrField;
        
        private string valorField;
        
        private System.Nullable<int> subeKdField;
        
        private string muhasebeRefField;
        
        private System.Nullable<decimal> borcField;
        
        private System.Nullable<decimal> alacakField;
        
        private System.Nullable<decimal> bakiyeField;
        
        private string aciklamaField;
        
        private System.Nullable<int> muhasebeSubeKdField;
        
        private string siraNoField;
        
        private System.Nullable<System.DateTime> sistemTrField;
        
        private string islemKoduField;
        
        private string islemAciklamaField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string MuhasebeTr {
            get {
                return this.muhasebeTrField;
            }
            set {
                this.muhasebeTrField = value;
                this.RaisePropertyChanged("MuhasebeTr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Valor {
            get {
                return this.valorField;
            }
            set {
                this.valorField = value;
                this.RaisePropertyChanged("Valor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<int> SubeKd {
            get {
                return this.subeKdField;
            }
            set {
                this.subeKdField = value;
                this.RaisePropertyChanged("SubeKd");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string MuhasebeRef {
            get {
                return this.muhasebeRefField;
            }
            set {
                this.muhasebeRefField = value;
                this.RaisePropertyChanged("MuhasebeRef");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<decimal> Borc {
            get {
                return this.borcField;
            }
            set {
                this.borcField = value;
                this.RaisePropertyChanged("Borc");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<decimal> Alacak {
            get {
                return this.alacakField;
            }
            set {
                this.alacakField = value;
                this.RaisePropertyChanged("Alacak");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<decimal> Bakiye {
            get {
                return this.bakiyeField;
            }
            set {
                this.bakiyeField = value;
                this.RaisePropertyChanged("Bakiye");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Aciklama {
            get {
                return this.aciklamaField;
            }
            set {
                this.aciklamaField = value;
                this.RaisePropertyChanged("Aciklama");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<int> MuhasebeSubeKd {
            get {
                return this.muhasebeSubeKdField;
            }
            set {
                this.muhasebeSubeKdField = value;
                this.RaisePropertyChanged("MuhasebeSubeKd");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string SiraNo {
            get {
                return this.siraNoField;
            }
            set {
                this.siraNoField = value;
                this.RaisePropertyChanged("SiraNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<System.DateTime> SistemTr {
            get {
                return this.sistemTrField;
            }
            set {
                this.sistemTrField = value;
                this.RaisePropertyChanged("SistemTr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string IslemKodu {
            get {
                return this.islemKoduField;
            }
            set {
                this.islemKoduField = value;
                this.RaisePropertyChanged("IslemKodu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string IslemAciklama {
            get {
                return this.islemAciklamaField;
            }
            set {
                this.islemAciklamaField = value;
                this.RaisePropertyChanged("IslemAciklama");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class dSube : DTOBase {
        
        private string subeAdField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SubeAd {
            get {
                return this.subeAdField;
            }
            set {
                this.subeAdField = value;
                this.RaisePropertyChanged("SubeAd");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class dHata : DTOBase {
        
        private string hataKoduField;
        
        private string hataAciklamasiField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string HataKodu {
            get {
                return this.hataKoduField;
            }
            set {
                this.hataKoduField = value;
                this.RaisePropertyChanged("HataKodu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string HataAciklamasi {
            get {
                return this.hataAciklamasiField;
            }
            set {
                this.hataAciklamasiField = value;
                this.RaisePropertyChanged("HataAciklamasi");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class dHesapHareketDetayHizliC : CompoundDto {
        
        private dHesapHareketDetayHizli[] hesapHareketDetaylariField;
        
        private string cariBakiyeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public dHesapHareketDetayHizli[] HesapHareketDetaylari {
            get {
                return this.hesapHareketDetaylariField;
            }
            set {
                this.hesapHareketDetaylariField = value;
                this.RaisePropertyChanged("HesapHareketDetaylari");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CariBakiye {
            get {
                return this.cariBakiyeField;
            }
            set {
                this.cariBakiyeField = value;
                this.RaisePropertyChanged("CariBakiye");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class dHesapHareketDetayC : CompoundDto {
        
        private dHesapHareketDetay[] hesapHareketDetaylariField;
        
        private string acilisBakiyeField;
        
        private string cariBakiyeField;
        
        private string blokeliBakiyeField;
        
        private string hesapNoField;
        
        private string subeAdiField;
        
        private System.Nullable<int> subeKoduField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public dHesapHareketDetay[] HesapHareketDetaylari {
            get {
                return this.hesapHareketDetaylariField;
            }
            set {
                this.hesapHareketDetaylariField = value;
                this.RaisePropertyChanged("HesapHareketDetaylari");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string AcilisBakiye {
            get {
                return this.acilisBakiyeField;
            }
            set {
                this.acilisBakiyeField = value;
                this.RaisePropertyChanged("AcilisBakiye");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CariBakiye {
            get {
                return this.cariBakiyeField;
            }
            set {
                this.cariBakiyeField = value;
                this.RaisePropertyChanged("CariBakiye");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string BlokeliBakiye {
            get {
                return this.blokeliBakiyeField;
            }
            set {
                this.blokeliBakiyeField = value;
                this.RaisePropertyChanged("BlokeliBakiye");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string HesapNo {
            get {
                return this.hesapNoField;
            }
            set {
                this.hesapNoField = value;
                this.RaisePropertyChanged("HesapNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string SubeAdi {
            get {
                return this.subeAdiField;
            }
            set {
                this.subeAdiField = value;
                this.RaisePropertyChanged("SubeAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<int> SubeKodu {
            get {
                return this.subeKoduField;
            }
            set {
                this.subeKoduField = value;
                this.RaisePropertyChanged("SubeKodu");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class dHesapHareketPdfDekontNoluC : CompoundDto {
        
        private int cevapKoduField;
        
        private string cevapAciklamaField;
        
        private dPdfDekontHesapHareketi dekontHareketiField;
        
        private dPdfDekont pdfDekontField;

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
        public dPdfDekontHesapHareketi DekontHareketi {
            get {
                return this.dekontHareketiField;
            }
            set {
                this.dekontHareketiField = value;
                this.RaisePropertyChanged("DekontHareketi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public dPdfDekont PdfDekont {
            get {
                return this.pdfDekontField;
            }
            set {
                this.pdfDekontField = value;
                this.RaisePropertyChanged("PdfDekont");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class dHesapEkstreOzetC : CompoundDto {
        
        private dHesapEkstreOzet[] hesapEkstreOzetleriField;
        
        private dHesapEkstreOzetHata[] dHesapEkstreOzetHataField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public dHesapEkstreOzet[] HesapEkstreOzetleri {
            get {
                return this.hesapEkstreOzetleriField;
            }
            set {
                this.hesapEkstreOzetleriField = value;
                this.RaisePropertyChanged("HesapEkstreOzetleri");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public dHesapEkstreOzetHata[] dHesapEkstreOzetHata {
            get {
                return this.dHesapEkstreOzetHataField;
            }
            set {
                this.dHesapEkstreOzetHataField = value;
                this.RaisePropertyChanged("dHesapEkstreOzetHata");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class dKurumSorguC : CompoundDto {
        
        private string hataKoduField;
        
        private string hataAciklamaField;
        
        private string bankaAdiField;
        
        private string bankaKoduField;
        
        private string bankaVergiDairesiField;
        
        private string bankaVergiNumarasiField;
        
        private dKurumSorgu[] hareketlerField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string HataKodu {
            get {
                return this.hataKoduField;
            }
            set {
                this.hataKoduField = value;
                this.RaisePropertyChanged("HataKodu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string HataAciklama {
            get {
                return this.hataAciklamaField;
            }
            set {
                this.hataAciklamaField = value;
                this.RaisePropertyChanged("HataAciklama");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string BankaAdi {
            get {
                return this.bankaAdiField;
            }
            set {
                this.bankaAdiField = value;
                this.RaisePropertyChanged("BankaAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string BankaKodu {
            get {
                return this.bankaKoduField;
            }
            set {
                this.bankaKoduField = value;
                this.RaisePropertyChanged("BankaKodu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string BankaVergiDairesi {
            get {
                return this.bankaVergiDairesiField;
            }
            set {
                this.bankaVergiDairesiField = value;
                this.RaisePropertyChanged("BankaVergiDairesi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string BankaVergiNumarasi {
            get {
                return this.bankaVergiNumarasiField;
            }
            set {
                this.bankaVergiNumarasiField = value;
                this.RaisePropertyChanged("BankaVergiNumarasi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        public dKurumSorgu[] Hareketler {
            get {
                return this.hareketlerField;
            }
            set {
                this.hareketlerField = value;
                this.RaisePropertyChanged("Hareketler");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class dHesapHareketC : CompoundDto {
        
        private dHesapHareket[] hesapHareketField;
        
        private dSube[] subeField;
        
        private dHata[] hataField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public dHesapHareket[] HesapHareket {
            get {
                return this.hesapHareketField;
            }
            set {
                this.hesapHareketField = value;
                this.RaisePropertyChanged("HesapHareket");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public dSube[] Sube {
            get {
                return this.subeField;
            }
            set {
                this.subeField = value;
                this.RaisePropertyChanged("Sube");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public dHata[] Hata {
            get {
                return this.hataField;
            }
            set {
                this.hataField = value;
                this.RaisePropertyChanged("Hata");
            }
        }
    }
}
