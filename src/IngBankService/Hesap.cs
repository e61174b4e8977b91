#pragma warning disable 1591

namespace IxvoFen.IngBankService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Hesap", Namespace="http://schemas.datacontract.org/2004/07/NYAccountActivities")]
    public class Hesap : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int EknoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HesturField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int Ilk7Field;
        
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
        public int Ekno {
            get {
                return this.EknoField;
            }
            set {
                if ((this.EknoField.Equals(value) != true)) {
                    this.EknoField = value;
                    this.RaisePropertyChanged("Ekno");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Hestur {
            get {
                return this.HesturField;
            }
            set {
                if ((object.ReferenceEquals(this.HesturField, value) != true)) {
                    this.HesturField = value;
                    this.RaisePropertyChanged("Hestur");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Ilk7 {
            get {
                return this.Ilk7Field;
            }
            set {
                if ((this.Ilk7Field.Equals(value) != true)) {
                    this.Ilk7Field = value;
                    this.RaisePropertyChanged("Ilk7");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Result", Namespace="http://schemas.datacontract.org/2004/07/NYAccountActivities")]
    public class Result : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string returnmesajField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string returnsonucField;
        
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
        public string returnmesaj {
            get {
                return this.returnmesajField;
            }
            set {
                if ((object.ReferenceEquals(this.returnmesajField, value) != true)) {
                    this.returnmesajField = value;
                    this.RaisePropertyChanged("returnmesaj");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string returnsonuc {
            get {
                return this.returnsonucField;
            }
            set {
                if ((object.ReferenceEquals(this.returnsonucField, value) != true)) {
                    this.returnsonucField = value;
                    this.RaisePropertyChanged("returnsonuc");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="HESAPHAREKETLERI", Namespace="http://schemas.datacontract.org/2004/07/NYAccountActivities")]
    public class HESAPHAREKETLERI : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HesapRequest", Namespace="http://schemas.datacontract.org/2004/07/NYAccountActivities")]
    public class HesapRequest : object {
    }
}

#pragma warning restore 1591
