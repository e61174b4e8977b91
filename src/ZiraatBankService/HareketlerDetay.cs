namespace IxvoFen.ZiraatBankService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class HareketlerDetay : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string dekontNoField;
        
        private string muhrefField;
        
        private string ibanField;
        
        private string tcknVknField;
        
        private string islemAciklamaField;
        
        private string islemTipiField;
        
        private string timeStampField;
        
        private string aciklamaField;
        
        private string borcAlacakField;
        
        private string tutarField;
        
        private System.DateTime islemTarihiField;
        
        private string dovizTipiField;
        
        private string kayitDurumuField;
        
        private string bakiyeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string dekontNo {
            get {
                return this.dekontNoField;
            }
            set {
                this.dekontNoField = value;
                this.RaisePropertyChanged("dekontNo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string muhref {
            get {
                return this.muhrefField;
            }
            set {
                this.muhrefField = value;
                this.RaisePropertyChanged("muhref");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string iban {
            get {
                return this.ibanField;
            }
            set {
                this.ibanField = value;
                this.RaisePropertyChanged("iban");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string tcknVkn {
            get {
                return this.tcknVknField;
            }
            set {
                this.tcknVknField = value;
                this.RaisePropertyChanged("tcknVkn");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string islemAciklama {
            get {
                return this.islemAciklamaField;
            }
            set {
                this.islemAciklamaField = value;
                this.RaisePropertyChanged("islemAciklama");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string islemTipi {
            get {
                return this.islemTipiField;
            }
            set {
                this.islemTipiField = value;
                this.RaisePropertyChanged("islemTipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string timeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
                this.RaisePropertyChanged("timeStamp");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string aciklama {
            get {
                return this.aciklamaField;
            }
            set {
                this.aciklamaField = value;
                this.RaisePropertyChanged("aciklama");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string borcAlacak {
            get {
                return this.borcAlacakField;
            }
            set {
                this.borcAlacakField = value;
                this.RaisePropertyChanged("borcAlacak");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string tutar {
            get {
                return this.tutarField;
            }
            set {
                this.tutarField = value;
                this.RaisePropertyChanged("tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public System.DateTime islemTarihi {
            get {
                return this.islemTarihiField;
            }
            set {
                this.islemTarihiField = value;
                this.RaisePropertyChanged("islemTarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string dovizTipi {
            get {
                return this.dovizTipiField;
            }
            set {
                this.dovizTipiField = value;
                this.RaisePropertyChanged("dovizTipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string kayitDurumu {
            get {
                return this.kayitDurumuField;
            }
            set {
                this.kayitDurumuField = value;
                this.RaisePropertyChanged("kayitDurumu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string Bakiye {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class HareketlerBakiye : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class HesapHareketHizliCevap : object {
    }
}
