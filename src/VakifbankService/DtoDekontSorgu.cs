namespace IxvoFen.VakifbankService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoDekontSorgu", Namespace="http://schemas.datacontract.org/2004/07/Peak.Integration.ExternalInbound.Ekst" +
        "re.DataTransferObjects")]
    public class DtoDekontSorgu : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string KurumKullaniciField;
        
        private string SifreField;
        
        private string MusteriNoField;
        
        private string IslemNoField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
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

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
