namespace IxvoFen.OdeaBankService {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class BankaHesaplariClassDetail : object, System.ComponentModel.INotifyPropertyChanged {
        
        private HesapBilgisiDetail[] bankaHesaplariField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public HesapBilgisiDetail[] BankaHesaplari {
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
    public partial class HesapBilgisiDetail : object, System.ComponentModel.INotifyPropertyChanged {
        
        private HesapTanimiClassDetail hesapTanimiField;
        
        private HesapHareketiDetail[] hesapHareketleriField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HesapTanimiClassDetail HesapTanimi {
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
        public HesapHareketiDetail[] HesapHareketleri {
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
    public partial class HesapTanimiClassDetail : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string hesapCinsiField;
        
        private string hesapNumarasiField;
        
        private int subeNumarasiField;
        
        private decimal bakiyeField;
        
        private decimal kullanilabilirBakiyeField;
        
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
        public decimal Bakiye {
            get {
                return this.bakiyeField;
            }
            set {
                this.bakiyeField = value;
                this.RaisePropertyChanged("Bakiye");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public decimal KullanilabilirBakiye {
            get {
                return this.kullanilabilirBakiyeField;
            }
            set {
                this.kullanilabilirBakiyeField = value;
                this.RaisePropertyChanged("KullanilabilirBakiye");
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
    public partial class HesapHareketiDetail : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string tarihField;
        
        private string saatField;
        
        private string islemKoduField;
        
        private string dekontNoField;
        
        private string referansNoField;
        
        private string hareketTutariField;
        
        private decimal sonBakiyeField;
        
        private string aciklamalarField;
        
        private string karsiHesapVKNoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Tarih {
            get {
                return this.tarihField;
            }
            set {
                this.tarihField = value;
                this.RaisePropertyChanged("Tarih");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Saat {
            get {
                return this.saatField;
            }
            set {
                this.saatField = value;
                this.RaisePropertyChanged("Saat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string IslemKodu {
            get {
                return this.islemKoduField;
            }
            set {
                this.islemKoduField = value;
                this.RaisePropertyChanged("IslemKodu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string DekontNo {
            get {
                return this.dekontNoField;
            }
            set {
                this.dekontNoField = value;
                this.RaisePropertyChanged("DekontNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ReferansNo {
            get {
                return this.referansNoField;
            }
            set {
                this.referansNoField = value;
                this.RaisePropertyChanged("ReferansNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string HareketTutari {
            get {
                return this.hareketTutariField;
            }
            set {
                this.hareketTutariField = value;
                this.RaisePropertyChanged("HareketTutari");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public decimal SonBakiye {
            get {
                return this.sonBakiyeField;
            }
            set {
                this.sonBakiyeField = value;
                this.RaisePropertyChanged("SonBakiye");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Aciklamalar {
            get {
                return this.aciklamalarField;
            }
            set {
                this.aciklamalarField = value;
                this.RaisePropertyChanged("Aciklamalar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string KarsiHesapVKNo {
            get {
                return this.karsiHesapVKNoField;
            }
            set {
                this.karsiHesapVKNoField = value;
                this.RaisePropertyChanged("KarsiHesapVKNo");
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
    public partial class HesapHareketiBasic : object {
    }
}
