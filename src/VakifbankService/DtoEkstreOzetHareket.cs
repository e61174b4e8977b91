namespace IxvoFen.VakifbankService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoEkstreOzetHareket", Namespace="http://schemas.datacontract.org/2004/07/Peak.Integration.ExternalInbound.Ekst" +
        "re.DataTransferObjects")]
    public class DtoEkstreOzetHareket : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IslemTarihiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal GunBasiBakiyeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal GunSonuBakiyeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ToplamAlacakField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ToplamBorcField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ToplamIslemField;
        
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
        public decimal GunBasiBakiye {
            get {
                return this.GunBasiBakiyeField;
            }
            set {
                if ((this.GunBasiBakiyeField.Equals(value) != true)) {
                    this.GunBasiBakiyeField = value;
                    this.RaisePropertyChanged("GunBasiBakiye");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public decimal GunSonuBakiye {
            get {
                return this.GunSonuBakiyeField;
            }
            set {
                if ((this.GunSonuBakiyeField.Equals(value) != true)) {
                    this.GunSonuBakiyeField = value;
                    this.RaisePropertyChanged("GunSonuBakiye");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public decimal ToplamAlacak {
            get {
                return this.ToplamAlacakField;
            }
            set {
                if ((this.ToplamAlacakField.Equals(value) != true)) {
                    this.ToplamAlacakField = value;
                    this.RaisePropertyChanged("ToplamAlacak");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public decimal ToplamBorc {
            get {
                return this.ToplamBorcField;
            }
            set {
                if ((this.ToplamBorcField.Equals(value) != true)) {
                    this.ToplamBorcField = value;
                    this.RaisePropertyChanged("ToplamBorc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public decimal ToplamIslem {
            get {
                return this.ToplamIslemField;
            }
            set {
                if ((this.ToplamIslemField.Equals(value) != true)) {
                    this.ToplamIslemField = value;
                    this.RaisePropertyChanged("ToplamIslem");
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
