namespace IxvoFen.VakifbankService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoDekontCevap", Namespace="http://schemas.datacontract.org/2004/07/Peak.Integration.ExternalInbound.Ekst" +
        "re.DataTransferObjects")]
    public class DtoDekontCevap : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IslemKoduField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IslemAciklamasiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[][] DekontListesiField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public byte[][] DekontListesi {
            get {
                return this.DekontListesiField;
            }
            set {
                if ((object.ReferenceEquals(this.DekontListesiField, value) != true)) {
                    this.DekontListesiField = value;
                    this.RaisePropertyChanged("DekontListesi");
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
