namespace IxvoFen.VakifbankService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoEkstreYatirimSonuc", Namespace="http://schemas.datacontract.org/2004/07/Peak.Integration.ExternalInbound.Ekst" +
        "re.DataTransferObjects")]
    public class DtoEkstreYatirimSonuc : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankaAdiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankaKoduField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankaVergiDairesiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HataKoduField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HataAciklamasiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DtoEkstreYatirimHesap[] HesaplarField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HataKodu {
            get {
                return this.HataKoduField;
            }
            set {
                if ((object.ReferenceEquals(this.HataKoduField, value) != true)) {
                    this.HataKoduField = value;
                    this.RaisePropertyChanged("HataKodu");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string HataAciklamasi {
            get {
                return this.HataAciklamasiField;
            }
            set {
                if ((object.ReferenceEquals(this.HataAciklamasiField, value) != true)) {
                    this.HataAciklamasiField = value;
                    this.RaisePropertyChanged("HataAciklamasi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public DtoEkstreYatirimHesap[] Hesaplar {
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
