namespace IxvoFen.VakifbankService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoEkstreOzetHesap", Namespace="http://schemas.datacontract.org/2004/07/Peak.Integration.ExternalInbound.Ekst" +
        "re.DataTransferObjects")]
    public class DtoEkstreOzetHesap : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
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
        private DtoEkstreOzetHareket[] HareketlerField;
        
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
        public DtoEkstreOzetHareket[] Hareketler {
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
}
