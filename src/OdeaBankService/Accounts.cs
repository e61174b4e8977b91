namespace IxvoFen.OdeaBankService {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Accounts : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string errorMessageField;
        
        private BankaHesaplariClassBasic[] accountBasicField;
        
        private BankaHesaplariClassDetail[] accountDetailField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
                this.RaisePropertyChanged("ErrorMessage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public BankaHesaplariClassBasic[] AccountBasic {
            get {
                return this.accountBasicField;
            }
            set {
                this.accountBasicField = value;
                this.RaisePropertyChanged("AccountBasic");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public BankaHesaplariClassDetail[] AccountDetail {
            get {
                return this.accountDetailField;
            }
            set {
                this.accountDetailField = value;
                this.RaisePropertyChanged("AccountDetail");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class BankaHesaplariClassBasic : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string sysTarihField;
        
        private string sysSaatField;
        
        private string hataKoduField;
        
        private string hataAciklamaField;
        
        private HesapBilgisiBasic[] bankaHesaplariField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SysTarih {
            get {
                return this.sysTarihField;
            }
            set {
                this.sysTarihField = value;
                this.RaisePropertyChanged("SysTarih");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string SysSaat {
            get {
                return this.sysSaatField;
            }
            set {
                this.sysSaatField = value;
                this.RaisePropertyChanged("SysSaat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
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
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        public HesapBilgisiBasic[] BankaHesaplari {
            get {
                return this.bankaHesaplariField;
            }
            set {
                this.bankaHesaplariField = value;
                this.RaisePropertyChanged("BankaHesaplari");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class HesapBilgisiBasic : object, System.ComponentModel.INotifyPropertyChanged {
        
        private HesapTanimiClassBasic hesapTanimiField;
        
        private HesapHareketiBasic[] hesapHareketleriField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HesapTanimiClassBasic HesapTanimi {
            get {
                return this.hesapTanimiField;
            }
            set {
                this.hesapTanimiField = value;
                this.RaisePropertyChanged("HesapTanimi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public HesapHareketiBasic[] HesapHareketleri {
            get {
                return this.hesapHareketleriField;
            }
            set {
                this.hesapHareketleriField = value;
                this.RaisePropertyChanged("HesapHareketleri");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class HesapTanimiClassBasic : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string hesapCinsiField;
        
        private string hesapNumarasiField;
        
        private int subeNumarasiField;
        
        private string subeAdiField;
        
        private string acilisTarihiField;
        
        private string sonHareketTarihiField;
        
        private decimal bakiyeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string HesapCinsi {
            get {
                return this.hesapCinsiField;
            }
            set {
                this.hesapCinsiField = value;
                this.RaisePropertyChanged("HesapCinsi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string HesapNumarasi {
            get {
                return this.hesapNumarasiField;
            }
            set {
                this.hesapNumarasiField = value;
                this.RaisePropertyChanged("HesapNumarasi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int SubeNumarasi {
            get {
                return this.subeNumarasiField;
            }
            set {
                this.subeNumarasiField = value;
                this.RaisePropertyChanged("SubeNumarasi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string AcilisTarihi {
            get {
                return this.acilisTarihiField;
            }
            set {
                this.acilisTarihiField = value;
                this.RaisePropertyChanged("AcilisTarihi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string SonHareketTarihi {
            get {
                return this.sonHareketTarihiField;
            }
            set {
                this.sonHareketTarihiField = value;
                this.RaisePropertyChanged("SonHareketTarihi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public decimal Bakiye {
            get {
                return this.bakiyeField;
            }
            set {
                this.bakiyeField = value;
                this.RaisePropertyChanged("Bakiye");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class GetReceiptResultMessage : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string errorCodeField;
        
        private string messageField;
        
        private string errorMessageField;
        
        private string tranCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
                this.RaisePropertyChanged("ErrorCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
                this.RaisePropertyChanged("Message");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
                this.RaisePropertyChanged("ErrorMessage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string TranCode {
            get {
                return this.tranCodeField;
            }
            set {
                this.tranCodeField = value;
                this.RaisePropertyChanged("TranCode");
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
