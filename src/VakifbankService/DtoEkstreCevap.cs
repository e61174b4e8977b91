#pragma warning disable 1591

namespace IxvoFen.VakifbankService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoEkstreCevap", Namespace="http://schemas.datacontract.org/2004/07/Peak.Integration.Extern" +
        "alInbound.Ekstre.DataTransferObjects")]
    public partial class DtoEkstreCevap : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankaKoduField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankaAdiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankaVergiDairesiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankaVergiNumarasiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IslemKoduField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IslemAciklamasiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DtoEkstreHesap[] HesaplarField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankaKodu {
            get {
                return this.BankaKoduField;
            }
            set {
                if ((object.ReferenceEquals(this.BankaKoduField, value) != true)) {
                    this.BankaKoduField = value;
                    this.RaisePropertyChanged("BankaKodu");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string BankaAdi {
            get {
                return this.BankaAdiField;
            }
            set {
                if ((object.ReferenceEquals(this.BankaAdiField, value) != true)) {
                    this.BankaAdiField = value;
                    this.RaisePropertyChanged("BankaAdi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string BankaVergiDairesi {
            get {
                return this.BankaVergiDairesiField;
            }
            set {
                if ((object.ReferenceEquals(this.BankaVergiDairesiField, value) != true)) {
                    this.BankaVergiDairesiField = value;
                    this.RaisePropertyChanged("BankaVergiDairesi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string BankaVergiNumarasi {
            get {
                return this.BankaVergiNumarasiField;
            }
            set {
                if ((object.ReferenceEquals(this.BankaVergiNumarasiField, value) != true)) {
                    this.BankaVergiNumarasiField = value;
                    this.RaisePropertyChanged("BankaVergiNumarasi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string IslemKodu {
            get {
                return this.IslemKoduField;
            }
            set {
                if ((object.ReferenceEquals(this.IslemKoduField, value) != true)) {
                    this.IslemKoduField = value;
                    this.RaisePropertyChanged("IslemKodu");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string IslemAciklamasi {
            get {
                return this.IslemAciklamasiField;
            }
            set {
                if ((object.ReferenceEquals(this.IslemAciklamasiField, value) != true)) {
                    this.IslemAciklamasiField = value;
                    this.RaisePropertyChanged("IslemAciklamasi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public DtoEkstreHesap[] Hesaplar {
            get {
                return this.HesaplarField;
            }
            set {
                if ((object.ReferenceEquals(this.HesaplarField, value) != true)) {
                    this.HesaplarField = value;
                    this.RaisePropertyChanged("Hesaplar");
                }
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoEkstreHesap", Namespace="http://schemas.datacontract.org/2004/07/Peak.Integration.Extern" +
        "alInbound.Ekstre.DataTransferObjects")]
    public partial class DtoEkstreHesap : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HesapNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MusteriNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MusteriUnvaniField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubeKoduField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubeAdiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DovizTipiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AcilisBakiyeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CariBakiyeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal KullanilabilirBakiyeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal KrediliBankomatLimitiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal KrediBakiyesiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SonHareketTarihiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VergiKimlikNumarasiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DtoEkstreHareket[] HareketlerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte HesapTipiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VadeBaslangicTarihiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VadeBitisTarihiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal VadeSonuBeklenenBakiyeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal VadeFaizOraniField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal VadeSonuOdenecekBrutFaizTutariField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal VadeSonuOdenecekNetFaizTutariField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HesapNoIbanField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HesapDurumuField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal StopajField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal VadeSonuVergiTutariField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte HesapTemditTuruField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HesapRumuzuField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VadeliHesapVirmanHesapNoField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HesapNo {
            get {
                return this.HesapNoField;
            }
            set {
                if ((object.ReferenceEquals(this.HesapNoField, value) != true)) {
                    this.HesapNoField = value;
                    this.RaisePropertyChanged("HesapNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MusteriNo {
            get {
                return this.MusteriNoField;
            }
            set {
                if ((object.ReferenceEquals(this.MusteriNoField, value) != true)) {
                    this.MusteriNoField = value;
                    this.RaisePropertyChanged("MusteriNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MusteriUnvani {
            get {
                return this.MusteriUnvaniField;
            }
            set {
                if ((object.ReferenceEquals(this.MusteriUnvaniField, value) != true)) {
                    this.MusteriUnvaniField = value;
                    this.RaisePropertyChanged("MusteriUnvani");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubeKodu {
            get {
                return this.SubeKoduField;
            }
            set {
                if ((object.ReferenceEquals(this.SubeKoduField, value) != true)) {
                    this.SubeKoduField = value;
                    this.RaisePropertyChanged("SubeKodu");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string SubeAdi {
            get {
                return this.SubeAdiField;
            }
            set {
                if ((object.ReferenceEquals(this.SubeAdiField, value) != true)) {
                    this.SubeAdiField = value;
                    this.RaisePropertyChanged("SubeAdi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string DovizTipi {
            get {
                return this.DovizTipiField;
            }
            set {
                if ((object.ReferenceEquals(this.DovizTipiField, value) != true)) {
                    this.DovizTipiField = value;
                    this.RaisePropertyChanged("DovizTipi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public decimal AcilisBakiye {
            get {
                return this.AcilisBakiyeField;
            }
            set {
                if ((this.AcilisBakiyeField.Equals(value) != true)) {
                    this.AcilisBakiyeField = value;
                    this.RaisePropertyChanged("AcilisBakiye");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public decimal CariBakiye {
            get {
                return this.CariBakiyeField;
            }
            set {
                if ((this.CariBakiyeField.Equals(value) != true)) {
                    this.CariBakiyeField = value;
                    this.RaisePropertyChanged("CariBakiye");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public decimal KullanilabilirBakiye {
            get {
                return this.KullanilabilirBakiyeField;
            }
            set {
                if ((this.KullanilabilirBakiyeField.Equals(value) != true)) {
                    this.KullanilabilirBakiyeField = value;
                    this.RaisePropertyChanged("KullanilabilirBakiye");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public decimal KrediliBankomatLimiti {
            get {
                return this.KrediliBankomatLimitiField;
            }
            set {
                if ((this.KrediliBankomatLimitiField.Equals(value) != true)) {
                    this.KrediliBankomatLimitiField = value;
                    this.RaisePropertyChanged("KrediliBankomatLimiti");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public decimal KrediBakiyesi {
            get {
                return this.KrediBakiyesiField;
            }
            set {
                if ((this.KrediBakiyesiField.Equals(value) != true)) {
                    this.KrediBakiyesiField = value;
                    this.RaisePropertyChanged("KrediBakiyesi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public string SonHareketTarihi {
            get {
                return this.SonHareketTarihiField;
            }
            set {
                if ((object.ReferenceEquals(this.SonHareketTarihiField, value) != true)) {
                    this.SonHareketTarihiField = value;
                    this.RaisePropertyChanged("SonHareketTarihi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public string VergiKimlikNumarasi {
            get {
                return this.VergiKimlikNumarasiField;
            }
            set {
                if ((object.ReferenceEquals(this.VergiKimlikNumarasiField, value) != true)) {
                    this.VergiKimlikNumarasiField = value;
                    this.RaisePropertyChanged("VergiKimlikNumarasi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public DtoEkstreHareket[] Hareketler {
            get {
                return this.HareketlerField;
            }
            set {
                if ((object.ReferenceEquals(this.HareketlerField, value) != true)) {
                    this.HareketlerField = value;
                    this.RaisePropertyChanged("Hareketler");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public byte HesapTipi {
            get {
                return this.HesapTipiField;
            }
            set {
                if ((this.HesapTipiField.Equals(value) != true)) {
                    this.HesapTipiField = value;
                    this.RaisePropertyChanged("HesapTipi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public string VadeBaslangicTarihi {
            get {
                return this.VadeBaslangicTarihiField;
            }
            set {
                if ((object.ReferenceEquals(this.VadeBaslangicTarihiField, value) != true)) {
                    this.VadeBaslangicTarihiField = value;
                    this.RaisePropertyChanged("VadeBaslangicTarihi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public string VadeBitisTarihi {
            get {
                return this.VadeBitisTarihiField;
            }
            set {
                if ((object.ReferenceEquals(this.VadeBitisTarihiField, value) != true)) {
                    this.VadeBitisTarihiField = value;
                    this.RaisePropertyChanged("VadeBitisTarihi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public decimal VadeSonuBeklenenBakiye {
            get {
                return this.VadeSonuBeklenenBakiyeField;
            }
            set {
                if ((this.VadeSonuBeklenenBakiyeField.Equals(value) != true)) {
                    this.VadeSonuBeklenenBakiyeField = value;
                    this.RaisePropertyChanged("VadeSonuBeklenenBakiye");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=18)]
        public decimal VadeFaizOrani {
            get {
                return this.VadeFaizOraniField;
            }
            set {
                if ((this.VadeFaizOraniField.Equals(value) != true)) {
                    this.VadeFaizOraniField = value;
                    this.RaisePropertyChanged("VadeFaizOrani");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public decimal VadeSonuOdenecekBrutFaizTutari {
            get {
                return this.VadeSonuOdenecekBrutFaizTutariField;
            }
            set {
                if ((this.VadeSonuOdenecekBrutFaizTutariField.Equals(value) != true)) {
                    this.VadeSonuOdenecekBrutFaizTutariField = value;
                    this.RaisePropertyChanged("VadeSonuOdenecekBrutFaizTutari");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public decimal VadeSonuOdenecekNetFaizTutari {
            get {
                return this.VadeSonuOdenecekNetFaizTutariField;
            }
            set {
                if ((this.VadeSonuOdenecekNetFaizTutariField.Equals(value) != true)) {
                    this.VadeSonuOdenecekNetFaizTutariField = value;
                    this.RaisePropertyChanged("VadeSonuOdenecekNetFaizTutari");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=21)]
        public string HesapNoIban {
            get {
                return this.HesapNoIbanField;
            }
            set {
                if ((object.ReferenceEquals(this.HesapNoIbanField, value) != true)) {
                    this.HesapNoIbanField = value;
                    this.RaisePropertyChanged("HesapNoIban");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=22)]
        public bool HesapDurumu {
            get {
                return this.HesapDurumuField;
            }
            set {
                if ((this.HesapDurumuField.Equals(value) != true)) {
                    this.HesapDurumuField = value;
                    this.RaisePropertyChanged("HesapDurumu");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=23)]
        public decimal Stopaj {
            get {
                return this.StopajField;
            }
            set {
                if ((this.StopajField.Equals(value) != true)) {
                    this.StopajField = value;
                    this.RaisePropertyChanged("Stopaj");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=24)]
        public decimal VadeSonuVergiTutari {
            get {
                return this.VadeSonuVergiTutariField;
            }
            set {
                if ((this.VadeSonuVergiTutariField.Equals(value) != true)) {
                    this.VadeSonuVergiTutariField = value;
                    this.RaisePropertyChanged("VadeSonuVergiTutari");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=25)]
        public byte HesapTemditTuru {
            get {
                return this.HesapTemditTuruField;
            }
            set {
                if ((this.HesapTemditTuruField.Equals(value) != true)) {
                    this.HesapTemditTuruField = value;
                    this.RaisePropertyChanged("HesapTemditTuru");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public string HesapRumuzu {
            get {
                return this.HesapRumuzuField;
            }
            set {
                if ((object.ReferenceEquals(this.HesapRumuzuField, value) != true)) {
                    this.HesapRumuzuField = value;
                    this.RaisePropertyChanged("HesapRumuzu");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=27)]
        public string VadeliHesapVirmanHesapNo {
            get {
                return this.VadeliHesapVirmanHesapNoField;
            }
            set {
                if ((object.ReferenceEquals(this.VadeliHesapVirmanHesapNoField, value) != true)) {
                    this.VadeliHesapVirmanHesapNoField = value;
                    this.RaisePropertyChanged("VadeliHesapVirmanHesapNo");
                }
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoEkstreHareket", Namespace="http://schemas.datacontract.org/2004/07/Peak.Integration.Extern" +
        "alInbound.Ekstre.DataTransferObjects")]
    public partial class DtoEkstreHareket : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IslemTarihiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IslemNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IslemAdiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TutarField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BorcAlacakField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AciklamaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal IslemOncesiBakiyeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal IslemSonrasıBakiyeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IslemYeriField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IslemKanalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KartNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IslemKoduField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<string, string> DetaylarField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IslemTarihZamaniField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long IdField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IslemTarihi {
            get {
                return this.IslemTarihiField;
            }
            set {
                if ((object.ReferenceEquals(this.IslemTarihiField, value) != true)) {
                    this.IslemTarihiField = value;
                    this.RaisePropertyChanged("IslemTarihi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string IslemNo {
            get {
                return this.IslemNoField;
            }
            set {
                if ((object.ReferenceEquals(this.IslemNoField, value) != true)) {
                    this.IslemNoField = value;
                    this.RaisePropertyChanged("IslemNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string IslemAdi {
            get {
                return this.IslemAdiField;
            }
            set {
                if ((object.ReferenceEquals(this.IslemAdiField, value) != true)) {
                    this.IslemAdiField = value;
                    this.RaisePropertyChanged("IslemAdi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public decimal Tutar {
            get {
                return this.TutarField;
            }
            set {
                if ((this.TutarField.Equals(value) != true)) {
                    this.TutarField = value;
                    this.RaisePropertyChanged("Tutar");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string BorcAlacak {
            get {
                return this.BorcAlacakField;
            }
            set {
                if ((object.ReferenceEquals(this.BorcAlacakField, value) != true)) {
                    this.BorcAlacakField = value;
                    this.RaisePropertyChanged("BorcAlacak");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string Aciklama {
            get {
                return this.AciklamaField;
            }
            set {
                if ((object.ReferenceEquals(this.AciklamaField, value) != true)) {
                    this.AciklamaField = value;
                    this.RaisePropertyChanged("Aciklama");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public decimal IslemOncesiBakiye {
            get {
                return this.IslemOncesiBakiyeField;
            }
            set {
                if ((this.IslemOncesiBakiyeField.Equals(value) != true)) {
                    this.IslemOncesiBakiyeField = value;
                    this.RaisePropertyChanged("IslemOncesiBakiye");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public decimal IslemSonrasıBakiye {
            get {
                return this.IslemSonrasıBakiyeField;
            }
            set {
                if ((this.IslemSonrasıBakiyeField.Equals(value) != true)) {
                    this.IslemSonrasıBakiyeField = value;
                    this.RaisePropertyChanged("IslemSonrasıBakiye");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string IslemYeri {
            get {
                return this.IslemYeriField;
            }
            set {
                if ((object.ReferenceEquals(this.IslemYeriField, value) != true)) {
                    this.IslemYeriField = value;
                    this.RaisePropertyChanged("IslemYeri");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string IslemKanal {
            get {
                return this.IslemKanalField;
            }
            set {
                if ((object.ReferenceEquals(this.IslemKanalField, value) != true)) {
                    this.IslemKanalField = value;
                    this.RaisePropertyChanged("IslemKanal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string KartNo {
            get {
                return this.KartNoField;
            }
            set {
                if ((object.ReferenceEquals(this.KartNoField, value) != true)) {
                    this.KartNoField = value;
                    this.RaisePropertyChanged("KartNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public string IslemKodu {
            get {
                return this.IslemKoduField;
            }
            set {
                if ((object.ReferenceEquals(this.IslemKoduField, value) != true)) {
                    this.IslemKoduField = value;
                    this.RaisePropertyChanged("IslemKodu");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public System.Collections.Generic.Dictionary<string, string> Detaylar {
            get {
                return this.DetaylarField;
            }
            set {
                if ((object.ReferenceEquals(this.DetaylarField, value) != true)) {
                    this.DetaylarField = value;
                    this.RaisePropertyChanged("Detaylar");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public string IslemTarihZamani {
            get {
                return this.IslemTarihZamaniField;
            }
            set {
                if ((object.ReferenceEquals(this.IslemTarihZamaniField, value) != true)) {
                    this.IslemTarihZamaniField = value;
                    this.RaisePropertyChanged("IslemTarihZamani");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public long Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoEkstreOzetCevap", Namespace="http://schemas.datacontract.org/2004/07/Peak.Integration.Extern" +
        "alInbound.Ekstre.DataTransferObjects")]
    public partial class DtoEkstreOzetCevap : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankaKoduField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankaAdiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankaVergiDairesiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankaVergiNumarasiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IslemKoduField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IslemAciklamasiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DtoEkstreOzetHesap[] HesaplarField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankaKodu {
            get {
                return this.BankaKoduField;
            }
            set {
                if ((object.ReferenceEquals(this.BankaKoduField, value) != true)) {
                    this.BankaKoduField = value;
                    this.RaisePropertyChanged("BankaKodu");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string BankaAdi {
            get {
                return this.BankaAdiField;
            }
            set {
                if ((object.ReferenceEquals(this.BankaAdiField, value) != true)) {
                    this.BankaAdiField = value;
                    this.RaisePropertyChanged("BankaAdi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string BankaVergiDairesi {
            get {
                return this.BankaVergiDairesiField;
            }
            set {
                if ((object.ReferenceEquals(this.BankaVergiDairesiField, value) != true)) {
                    this.BankaVergiDairesiField = value;
                    this.RaisePropertyChanged("BankaVergiDairesi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string BankaVergiNumarasi {
            get {
                return this.BankaVergiNumarasiField;
            }
            set {
                if ((object.ReferenceEquals(this.BankaVergiNumarasiField, value) != true)) {
                    this.BankaVergiNumarasiField = value;
                    this.RaisePropertyChanged("BankaVergiNumarasi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string IslemKodu {
            get {
                return this.IslemKoduField;
            }
            set {
                if ((object.ReferenceEquals(this.IslemKoduField, value) != true)) {
                    this.IslemKoduField = value;
                    this.RaisePropertyChanged("IslemKodu");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string IslemAciklamasi {
            get {
                return this.IslemAciklamasiField;
            }
            set {
                if ((object.ReferenceEquals(this.IslemAciklamasiField, value) != true)) {
                    this.IslemAciklamasiField = value;
                    this.RaisePropertyChanged("IslemAciklamasi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public DtoEkstreOzetHesap[] Hesaplar {
            get {
                return this.HesaplarField;
            }
            set {
                if ((object.ReferenceEquals(this.HesaplarField, value) != true)) {
                    this.HesaplarField = value;
                    this.RaisePropertyChanged("Hesaplar");
                }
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
