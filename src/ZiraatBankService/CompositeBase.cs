namespace IxvoFen.ZiraatBankService {
    
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DTOBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dIbanBilgi))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dHesapHareketDetayHizli))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dHesapHareketDetay))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dPdfDekont))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dPdfDekontHesapHareketi))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dPdfDekontDetay))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dHesapEkstreOzetHata))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dHesapEkstreOzet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dKurumSorgu))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dHesapHareket))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dSube))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dHata))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CompoundDto))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dHesapHareketDetayHizliC))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dHesapHareketDetayC))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dHesapHareketPdfDekontNoluC))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dHesapEkstreOzetC))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dKurumSorguC))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dHesapHareketC))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dPdfDekontC))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class CompositeBase : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string properytNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ProperytName {
            get {
                return this.properytNameField;
            }
            set {
                this.properytNameField = value;
                this.RaisePropertyChanged("ProperytName");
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
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dIbanBilgi))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dHesapHareketDetayHizli))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dHesapHareketDetay))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dPdfDekont))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dPdfDekontHesapHareketi))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dPdfDekontDetay))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dHesapEkstreOzetHata))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dHesapEkstreOzet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dKurumSorgu))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dHesapHareket))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dSube))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dHata))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public abstract class DTOBase : CompositeBase {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class dIbanBilgi : DTOBase {
        
        private bool? ibanCozulduField;
        
        private int? subeNoField;
        
        private int? musteriNoField;
        
        private int? ekNoField;

        private int? bankaKoduField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public bool? IbanCozuldu {
            get {
                return this.ibanCozulduField;
            }
            set {
                this.ibanCozulduField = value;
                this.RaisePropertyChanged("IbanCozuldu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public int? SubeNo {
            get {
                return this.subeNoField;
            }
            set {
                this.subeNoField = value;
                this.RaisePropertyChanged("SubeNo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public int? MusteriNo {
            get {
                return this.musteriNoField;
            }
            set {
                this.musteriNoField = value;
                this.RaisePropertyChanged("MusteriNo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public int? EkNo {
            get {
                return this.ekNoField;
            }
            set {
                this.ekNoField = value;
                this.RaisePropertyChanged("EkNo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public int? BankaKodu {
            get {
                return this.bankaKoduField;
            }
            set {
                this.bankaKoduField = value;
                this.RaisePropertyChanged("BankaKodu");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class dHesapHareketDetayHizli : DTOBase {
        
        private string programKodField;
        
        private string iBANField;
        
        private string aDUNVANField;
        
        private string tCKNVKNField;
        
        private string aciklamaField;
        
        private string borcAlacakField;
        
        private string tutarField;
        
        private System.DateTime islemTarihiField;
        
        private string dovizTipiField;
        
        private int nkyHesHarField;
        
        private string islemKoduField;
        
        private string islemAciklamaField;
        
        private string dekontNoField;

        private string timeStampField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ProgramKod {
            get {
                return this.programKodField;
            }
            set {
                this.programKodField = value;
                this.RaisePropertyChanged("ProgramKod");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ADUNVAN {
            get {
                return this.aDUNVANField;
            }
            set {
                this.aDUNVANField = value;
                this.RaisePropertyChanged("ADUNVAN");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string TCKNVKN {
            get {
                return this.tCKNVKNField;
            }
            set {
                this.tCKNVKNField = value;
                this.RaisePropertyChanged("TCKNVKN");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Aciklama {
            get {
                return this.aciklamaField;
            }
            set {
                this.aciklamaField = value;
                this.RaisePropertyChanged("Aciklama");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string BorcAlacak {
            get {
                return this.borcAlacakField;
            }
            set {
                this.borcAlacakField = value;
                this.RaisePropertyChanged("BorcAlacak");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Tutar {
            get {
                return this.tutarField;
            }
            set {
                this.tutarField = value;
                this.RaisePropertyChanged("Tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public System.DateTime IslemTarihi {
            get {
                return this.islemTarihiField;
            }
            set {
                this.islemTarihiField = value;
                this.RaisePropertyChanged("IslemTarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string DovizTipi {
            get {
                return this.dovizTipiField;
            }
            set {
                this.dovizTipiField = value;
                this.RaisePropertyChanged("DovizTipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int NkyHesHar {
            get {
                return this.nkyHesHarField;
            }
            set {
                this.nkyHesHarField = value;
                this.RaisePropertyChanged("NkyHesHar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string IslemKodu {
            get {
                return this.islemKoduField;
            }
            set {
                this.islemKoduField = value;
                this.RaisePropertyChanged("IslemKodu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string IslemAciklama {
            get {
                return this.islemAciklamaField;
            }
            set {
                this.islemAciklamaField = value;
                this.RaisePropertyChanged("IslemAciklama");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string DekontNo {
            get {
                return this.dekontNoField;
            }
            set {
                this.dekontNoField = value;
                this.RaisePropertyChanged("DekontNo");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string TimeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
                this.RaisePropertyChanged("TimeStamp");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class dHesapHareketDetay : DTOBase {
        
        private string dekontNoField;
        
        private string programKodField;
        
        private string muhRefField;
        
        private string iBANField;
        
        private string aDUNVANField;
        
        private string tCKNVKNField;
        
        private string islemAciklamaField;
        
        private string islemTipiField;

        private string timeStampField;
        private System.Nullable<System.DateTime> muhasebeTarihiField;
        
        private string aciklamaField;
        
        private string borcAlacakField;
        
        private string tutarField;
        
        private System.Nullable<System.DateTime> islemTarihiField;
        
        private string dovizTipiField;
        
        private System.Nullable<System.DateTime> valorTarihiField;
        
        private System.Nullable<int> nkyhesharField;
        
        private string kayitDurumuField;
        
        private System.Nullable<System.DateTime> iptalZamaniField;
        
        private string bakiyeField;
        
        private string islemKoduField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DekontNo {
            get {
                return this.dekontNoField;
            }
            set {
                this.dekontNoField = value;
                this.RaisePropertyChanged("DekontNo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ProgramKod {
            get {
                return this.programKodField;
            }
            set {
                this.programKodField = value;
                this.RaisePropertyChanged("ProgramKod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string MuhRef {
            get {
                return this.muhRefField;
            }
            set {
                this.muhRefField = value;
                this.RaisePropertyChanged("MuhRef");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string IBAN {
            get {
                return this.iBANField;
            }
            set {
                this.iBANField = value;
                this.RaisePropertyChanged("IBAN");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ADUNVAN {
            get {
                return this.aDUNVANField;
            }
            set {
                this.aDUNVANField = value;
                this.RaisePropertyChanged("ADUNVAN");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string TCKNVKN {
            get {
                return this.tCKNVKNField;
            }
            set {
                this.tCKNVKNField = value;
                this.RaisePropertyChanged("TCKNVKN");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string IslemAciklama {
            get {
                return this.islemAciklamaField;
            }
            set {
                this.islemAciklamaField = value;
                this.RaisePropertyChanged("IslemAciklama");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string IslemTipi {
            get {
                return this.islemTipiField;
            }
            set {
                this.islemTipiField = value;
                this.RaisePropertyChanged("IslemTipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string TimeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
                this.RaisePropertyChanged("TimeStamp");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<System.DateTime> MuhasebeTarihi {
            get {
                return this.muhasebeTarihiField;
            }
            set {
                this.muhasebeTarihiField = value;
                this.RaisePropertyChanged("MuhasebeTarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string Aciklama {
            get {
                return this.aciklamaField;
            }
            set {
                this.aciklamaField = value;
                this.RaisePropertyChanged("Aciklama");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string BorcAlacak {
            get {
                return this.borcAlacakField;
            }
            set {
                this.borcAlacakField = value;
                this.RaisePropertyChanged("BorcAlacak");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string Tutar {
            get {
                return this.tutarField;
            }
            set {
                this.tutarField = value;
                this.RaisePropertyChanged("Tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public System.Nullable<System.DateTime> IslemTarihi {
            get {
                return this.islemTarihiField;
            }
            set {
                this.islemTarihiField = value;
                this.RaisePropertyChanged("IslemTarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string DovizTipi {
            get {
                return this.dovizTipiField;
            }
            set {
                this.dovizTipiField = value;
                this.RaisePropertyChanged("DovizTipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<System.DateTime> ValorTarihi {
            get {
                return this.valorTarihiField;
            }
            set {
                this.valorTarihiField = value;
                this.RaisePropertyChanged("ValorTarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<int> Nkyheshar {
            get {
                return this.nkyhesharField;
            }
            set {
                this.nkyhesharField = value;
                this.RaisePropertyChanged("Nkyheshar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string KayitDurumu {
            get {
                return this.kayitDurumuField;
            }
            set {
                this.kayitDurumuField = value;
                this.RaisePropertyChanged("KayitDurumu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<System.DateTime> IptalZamani {
            get {
                return this.iptalZamaniField;
            }
            set {
                this.iptalZamaniField = value;
                this.RaisePropertyChanged("IptalZamani");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string Bakiye {
            get {
                return this.bakiyeField;
            }
            set {
                this.bakiyeField = value;
                this.RaisePropertyChanged("Bakiye");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string IslemKodu {
            get {
                return this.islemKoduField;
            }
            set {
                this.islemKoduField = value;
                this.RaisePropertyChanged("IslemKodu");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class dPdfDekont : DTOBase {
        
        private string dekontFormatiField;
        
        private bool zipliField;
        
        private System.DateTime muhasebeTarihiField;
        
        private int muhasebeSubeKoduField;

        private string muhasebeReferansiField;

        private byte[] dekontByteListesiField;
        
        private string dekontBase64Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DekontFormati {
            get {
                return this.dekontFormatiField;
            }
            set {
                this.dekontFormatiField = value;
                this.RaisePropertyChanged("DekontFormati");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool Zipli {
            get {
                return this.zipliField;
            }
            set {
                this.zipliField = value;
                this.RaisePropertyChanged("Zipli");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime MuhasebeTarihi {
            get {
                return this.muhasebeTarihiField;
            }
            set {
                this.muhasebeTarihiField = value;
                this.RaisePropertyChanged("MuhasebeTarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int MuhasebeSubeKodu {
            get {
                return this.muhasebeSubeKoduField;
            }
            set {
                this.muhasebeSubeKoduField = value;
                this.RaisePropertyChanged("MuhasebeSubeKodu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string MuhasebeReferansi {
            get {
                return this.muhasebeReferansiField;
            }
            set {
                this.muhasebeReferansiField = value;
                this.RaisePropertyChanged("MuhasebeReferansi");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        public byte[] DekontByteListesi {
            get {
                return this.dekontByteListesiField;
            }
            set {
                this.dekontByteListesiField = value;
                this.RaisePropertyChanged("DekontByteListesi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string DekontBase64 {
            get {
                return this.dekontBase64Field;
            }
            set {
                this.dekontBase64Field = value;
                this.RaisePropertyChanged("DekontBase64");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class dPdfDekontHesapHareketi : DTOBase {
        
        private System.DateTime muhasebeTarihiField;
        
        private int muhasebeSubeKoduField;
        
        private string muhasebeRefField;
        
        private decimal borcField;
        
        private decimal alacakField;
        
        private int siraNoField;
        
        private System.DateTime islemZamaniField;
        
        private string islemKoduField;
        
        private string islemAciklamaField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public decimal Borc {
            get {
                return this.borcField;
            }
            set {
                this.borcField = value;
                this.RaisePropertyChanged("Borc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public decimal Alacak {
            get {
                return this.alacakField;
            }
            set {
                this.alacakField = value;
                this.RaisePropertyChanged("Alacak");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public System.DateTime IslemZamani {
            get {
                return this.islemZamaniField;
            }
            set {
                this.islemZamaniField = value;
                this.RaisePropertyChanged("IslemZamani");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string IslemKodu {
            get {
                return this.islemKoduField;
            }
            set {
                this.islemKoduField = value;
                this.RaisePropertyChanged("IslemKodu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class HesapHareketCevap : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string hataKoduField;
        
        private string hataAckField;
        
        private string subeKoduField;
        
        private string subeAdiField;
        
        private string hesapNoField;
        
        private string acilisBakiyeField;
        
        private string cariBakiyeField;
        
        private HareketlerDetay[] hareketdetayField;

        private string blokeliBakiyeField;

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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string hataAck {
            get {
                return this.hataAckField;
            }
            set {
                this.hataAckField = value;
                this.RaisePropertyChanged("hataAck");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string subeKodu {
            get {
                return this.subeKoduField;
            }
            set {
                this.subeKoduField = value;
                this.RaisePropertyChanged("subeKodu");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string hesapNo {
            get {
                return this.hesapNoField;
            }
            set {
                this.hesapNoField = value;
                this.RaisePropertyChanged("hesapNo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string AcilisBakiye {
            get {
                return this.acilisBakiyeField;
            }
            set {
                this.acilisBakiyeField = value;
                this.RaisePropertyChanged("AcilisBakiye");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string CariBakiye {
            get {
                return this.cariBakiyeField;
            }
            set {
                this.cariBakiyeField = value;
                this.RaisePropertyChanged("CariBakiye");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        public HareketlerDetay[] hareketdetay {
            get {
                return this.hareketdetayField;
            }
            set {
                this.hareketdetayField = value;
                this.RaisePropertyChanged("hareketdetay");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string BlokeliBakiye {
            get {
                return this.blokeliBakiyeField;
            }
            set {
                this.blokeliBakiyeField = value;
                this.RaisePropertyChanged("BlokeliBakiye");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class DekontDetay : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime muhasebeTarihiField;
        
        private int muhasebeSubeKoduField;
        
        private string muhasebeRefField;
        
        private decimal borcField;
        
        private decimal alacakField;
        
        private int siraNoField;
        
        private System.DateTime islemZamaniField;
        
        private string islemKoduField;
        
        private string islemAciklamaField;
        
        private string pdfDekontField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public decimal Borc {
            get {
                return this.borcField;
            }
            set {
                this.borcField = value;
                this.RaisePropertyChanged("Borc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public decimal Alacak {
            get {
                return this.alacakField;
            }
            set {
                this.alacakField = value;
                this.RaisePropertyChanged("Alacak");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public System.DateTime IslemZamani {
            get {
                return this.islemZamaniField;
            }
            set {
                this.islemZamaniField = value;
                this.RaisePropertyChanged("IslemZamani");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string IslemKodu {
            get {
                return this.islemKoduField;
            }
            set {
                this.islemKoduField = value;
                this.RaisePropertyChanged("IslemKodu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string IslemAciklama {
            get {
                return this.islemAciklamaField;
            }
            set {
                this.islemAciklamaField = value;
                this.RaisePropertyChanged("IslemAciklama");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string PdfDekont {
            get {
                return this.pdfDekontField;
            }
            set {
                this.pdfDekontField = value;
                this.RaisePropertyChanged("PdfDekont");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class DekontCevap : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int cevapKoduField;
        
        private string cevapAciklamaField;
        
        private DekontDetay dekontDetayiField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public DekontDetay DekontDetayi {
            get {
                return this.dekontDetayiField;
            }
            set {
                this.dekontDetayiField = value;
                this.RaisePropertyChanged("DekontDetayi");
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
