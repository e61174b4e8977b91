namespace IxvoFen.YapikrediService {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://intf.service.electronicaccountsummary.eho.hmn.ykb.com/")]
    public class coreDTO : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://intf.service.electronicaccountsummary.eho.hmn.ykb.com/")]
    public class baseResponse : coreDTO {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://intf.service.electronicaccountsummary.eho.hmn.ykb.com/")]
    public class sorgula : object, System.ComponentModel.INotifyPropertyChanged {
        
        private long baslangicTarihiField;

        private long bitisTarihiField;

        private string hesapNoField;

        private string kullaniciAdiField;

        private string sifreField;

        private string subeKoduField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public long baslangicTarihi {
            get {
                return this.baslangicTarihiField;
            }
            set {
                this.baslangicTarihiField = value;
                this.RaisePropertyChanged("baslangicTarihi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public long bitisTarihi {
            get {
                return this.bitisTarihiField;
            }
            set {
                this.bitisTarihiField = value;
                this.RaisePropertyChanged("bitisTarihi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string hesapNo {
            get {
                return this.hesapNoField;
            }
            set {
                this.hesapNoField = value;
                this.RaisePropertyChanged("hesapNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string kullaniciAdi {
            get {
                return this.kullaniciAdiField;
            }
            set {
                this.kullaniciAdiField = value;
                this.RaisePropertyChanged("kullaniciAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string sifre {
            get {
                return this.sifreField;
            }
            set {
                this.sifreField = value;
                this.RaisePropertyChanged("sifre");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string subeKodu {
            get {
                return this.subeKoduField;
            }
            set {
                this.subeKoduField = value;
                this.RaisePropertyChanged("subeKodu");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://intf.service.electronicaccountsummary.eho.hmn.ykb.com/")]
    public class ehoAccountTransactionHareketDTO : coreDTO {
        
        private string aciklamaField;

        private string alacakliVknField;

        private string anlikBakiyeField;

        private string borcAlacakField;

        private string borcluVknField;

        private string dekontNoField;

        private long fizikselIslemTarihiField;

        private string gonderenAdField;

        private string gonderenBankaField;

        private string gonderenIbanNoField;

        private string gonderenSubeField;

        private string hareketKeyField;

        private string islemTipiField;

        private string karsiHesapVNoField;

        private string kontratNoField;

        private long muhasebeTarihiField;

        private string saatField;

        private long siraNoField;

        private string tutarField;

        private long valorField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string aciklama {
            get {
                return this.aciklamaField;
            }
            set {
                this.aciklamaField = value;
                this.RaisePropertyChanged("aciklama");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string alacakliVkn {
            get {
                return this.alacakliVknField;
            }
            set {
                this.alacakliVknField = value;
                this.RaisePropertyChanged("alacakliVkn");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string anlikBakiye {
            get {
                return this.anlikBakiyeField;
            }
            set {
                this.anlikBakiyeField = value;
                this.RaisePropertyChanged("anlikBakiye");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string borcAlacak {
            get {
                return this.borcAlacakField;
            }
            set {
                this.borcAlacakField = value;
                this.RaisePropertyChanged("borcAlacak");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string borcluVkn {
            get {
                return this.borcluVknField;
            }
            set {
                this.borcluVknField = value;
                this.RaisePropertyChanged("borcluVkn");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string dekontNo {
            get {
                return this.dekontNoField;
            }
            set {
                this.dekontNoField = value;
                this.RaisePropertyChanged("dekontNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public long fizikselIslemTarihi {
            get {
                return this.fizikselIslemTarihiField;
            }
            set {
                this.fizikselIslemTarihiField = value;
                this.RaisePropertyChanged("fizikselIslemTarihi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public string gonderenAd {
            get {
                return this.gonderenAdField;
            }
            set {
                this.gonderenAdField = value;
                this.RaisePropertyChanged("gonderenAd");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public string gonderenBanka {
            get {
                return this.gonderenBankaField;
            }
            set {
                this.gonderenBankaField = value;
                this.RaisePropertyChanged("gonderenBanka");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public string gonderenIbanNo {
            get {
                return this.gonderenIbanNoField;
            }
            set {
                this.gonderenIbanNoField = value;
                this.RaisePropertyChanged("gonderenIbanNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public string gonderenSube {
            get {
                return this.gonderenSubeField;
            }
            set {
                this.gonderenSubeField = value;
                this.RaisePropertyChanged("gonderenSube");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
        public string hareketKey {
            get {
                return this.hareketKeyField;
            }
            set {
                this.hareketKeyField = value;
                this.RaisePropertyChanged("hareketKey");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=12)]
        public string islemTipi {
            get {
                return this.islemTipiField;
            }
            set {
                this.islemTipiField = value;
                this.RaisePropertyChanged("islemTipi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=13)]
        public string karsiHesapVNo {
            get {
                return this.karsiHesapVNoField;
            }
            set {
                this.karsiHesapVNoField = value;
                this.RaisePropertyChanged("karsiHesapVNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=14)]
        public string kontratNo {
            get {
                return this.kontratNoField;
            }
            set {
                this.kontratNoField = value;
                this.RaisePropertyChanged("kontratNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=15)]
        public long muhasebeTarihi {
            get {
                return this.muhasebeTarihiField;
            }
            set {
                this.muhasebeTarihiField = value;
                this.RaisePropertyChanged("muhasebeTarihi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=16)]
        public string saat {
            get {
                return this.saatField;
            }
            set {
                this.saatField = value;
                this.RaisePropertyChanged("saat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=17)]
        public long siraNo {
            get {
                return this.siraNoField;
            }
            set {
                this.siraNoField = value;
                this.RaisePropertyChanged("siraNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=18)]
        public string tutar {
            get {
                return this.tutarField;
            }
            set {
                this.tutarField = value;
                this.RaisePropertyChanged("tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=19)]
        public long valor {
            get {
                return this.valorField;
            }
            set {
                this.valorField = value;
                this.RaisePropertyChanged("valor");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://intf.service.electronicaccountsummary.eho.hmn.ykb.com/")]
    public class HmnServiceException : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class sorgula1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://intf.service.electronicaccountsummary.eho.hmn.ykb.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://intf.service.electronicaccountsummary.eho.hmn.ykb.com/")]
        public IxvoFen.YapikrediService.sorgula sorgula;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class sorgulaResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://intf.service.electronicaccountsummary.eho.hmn.ykb.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://intf.service.electronicaccountsummary.eho.hmn.ykb.com/")]
        public IxvoFen.YapikrediService.sorgulaResponse sorgulaResponse;
    }
}
