namespace IxvoFen.VakifbankService {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoEkstreSorgu", Namespace="http://schemas.datacontract.org/2004/07/Peak.Integration.ExternalInbo" +
        "und.Ekstre.DataTransferObjects")]
    public class DtoEkstreSorgu : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string MusteriNoField;
        
        private string KurumKullaniciField;
        
        private string SifreField;
        
        private string SorguBaslangicTarihiField;
        
        private string SorguBitisTarihiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HesapNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HareketTipiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal EnDusukTutarField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal EnYuksekTutarField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public string KurumKullanici {
            get {
                return this.KurumKullaniciField;
            }
            set {
                if ((object.ReferenceEquals(this.KurumKullaniciField, value) != true)) {
                    this.KurumKullaniciField = value;
                    this.RaisePropertyChanged("KurumKullanici");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string Sifre {
            get {
                return this.SifreField;
            }
            set {
                if ((object.ReferenceEquals(this.SifreField, value) != true)) {
                    this.SifreField = value;
                    this.RaisePropertyChanged("Sifre");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string SorguBaslangicTarihi {
            get {
                return this.SorguBaslangicTarihiField;
            }
            set {
                if ((object.ReferenceEquals(this.SorguBaslangicTarihiField, value) != true)) {
                    this.SorguBaslangicTarihiField = value;
                    this.RaisePropertyChanged("SorguBaslangicTarihi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public string SorguBitisTarihi {
            get {
                return this.SorguBitisTarihiField;
            }
            set {
                if ((object.ReferenceEquals(this.SorguBitisTarihiField, value) != true)) {
                    this.SorguBitisTarihiField = value;
                    this.RaisePropertyChanged("SorguBitisTarihi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string HareketTipi {
            get {
                return this.HareketTipiField;
            }
            set {
                if ((object.ReferenceEquals(this.HareketTipiField, value) != true)) {
                    this.HareketTipiField = value;
                    this.RaisePropertyChanged("HareketTipi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public decimal EnDusukTutar {
            get {
                return this.EnDusukTutarField;
            }
            set {
                if ((this.EnDusukTutarField.Equals(value) != true)) {
                    this.EnDusukTutarField = value;
                    this.RaisePropertyChanged("EnDusukTutar");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public decimal EnYuksekTutar {
            get {
                return this.EnYuksekTutarField;
            }
            set {
                if ((this.EnYuksekTutarField.Equals(value) != true)) {
                    this.EnYuksekTutarField = value;
                    this.RaisePropertyChanged("EnYuksekTutar");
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
