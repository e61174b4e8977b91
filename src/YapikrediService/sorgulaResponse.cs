namespace IxvoFen.YapikrediService {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://intf.service.electronicaccountsummary.eho.hmn.ykb.com/")]
    public class sorgulaResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private responseEhoAccountTransaction returnField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public responseEhoAccountTransaction @return
        {
            get
            {
                return this.returnField;
            }
            set
            {
                this.returnField = value;
                this.RaisePropertyChanged("return");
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
    public class responseEhoAccountTransaction : baseResponse {
        
        private string bankaAdiField;

        private string bankaKoduField;

        private string bankaVergiDairesiField;

        private string bankaVergiNumarasiField;

        private string hataAciklamasiField;

        private string hataKoduField;

        private ehoAccountTransactionHesaplarDTO hesaplarField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string bankaAdi {
            get {
                return this.bankaAdiField;
            }
            set {
                this.bankaAdiField = value;
                this.RaisePropertyChanged("bankaAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string bankaKodu {
            get {
                return this.bankaKoduField;
            }
            set {
                this.bankaKoduField = value;
                this.RaisePropertyChanged("bankaKodu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string bankaVergiDairesi {
            get {
                return this.bankaVergiDairesiField;
            }
            set {
                this.bankaVergiDairesiField = value;
                this.RaisePropertyChanged("bankaVergiDairesi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string bankaVergiNumarasi {
            get {
                return this.bankaVergiNumarasiField;
            }
            set {
                this.bankaVergiNumarasiField = value;
                this.RaisePropertyChanged("bankaVergiNumarasi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string hataAciklamasi {
            get {
                return this.hataAciklamasiField;
            }
            set {
                this.hataAciklamasiField = value;
                this.RaisePropertyChanged("hataAciklamasi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string hataKodu {
            get {
                return this.hataKoduField;
            }
            set {
                this.hataKoduField = value;
                this.RaisePropertyChanged("hataKodu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public ehoAccountTransactionHesaplarDTO hesaplar {
            get {
                return this.hesaplarField;
            }
            set {
                this.hesaplarField = value;
                this.RaisePropertyChanged("hesaplar");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://intf.service.electronicaccountsummary.eho.hmn.ykb.com/")]
    public class ehoAccountTransactionHesaplarDTO : coreDTO {
        
        private ehoAccountTransactionHesapDTO[] hesapField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hesap", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=0)]
        public ehoAccountTransactionHesapDTO[] hesap {
            get {
                return this.hesapField;
            }
            set {
                this.hesapField = value;
                this.RaisePropertyChanged("hesap");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://intf.service.electronicaccountsummary.eho.hmn.ykb.com/")]
    public class ehoAccountTransactionHesapDTO : coreDTO {
        
        private string acilisBakiyesiField;

        private decimal bekleyenIslemTutarıField;

        private bool bekleyenIslemTutarıFieldSpecified;

        private decimal blokeliTutarField;

        private bool blokeliTutarFieldSpecified;

        private string dovizTipiField;

        private decimal esnekHesapLimitiField;

        private bool esnekHesapLimitiFieldSpecified;

        private ehoAccountTransactionHareketlerDTO hareketlerField;

        private string hesapNoField;

        private string kapanisBakiyesiField;

        private decimal kullanilabilirBakiyeField;

        private bool kullanilabilirBakiyeFieldSpecified;

        private decimal kullanilabilirEsnekHesapLimitiField;

        private bool kullanilabilirEsnekHesapLimitiFieldSpecified;

        private string sonBakiyeField;

        private string subeAdiField;

        private string subeKoduField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string acilisBakiyesi {
            get {
                return this.acilisBakiyesiField;
            }
            set {
                this.acilisBakiyesiField = value;
                this.RaisePropertyChanged("acilisBakiyesi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public decimal bekleyenIslemTutarı {
            get {
                return this.bekleyenIslemTutarıField;
            }
            set {
                this.bekleyenIslemTutarıField = value;
                this.RaisePropertyChanged("bekleyenIslemTutarı");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bekleyenIslemTutarıSpecified {
            get {
                return this.bekleyenIslemTutarıFieldSpecified;
            }
            set {
                this.bekleyenIslemTutarıFieldSpecified = value;
                this.RaisePropertyChanged("bekleyenIslemTutarıSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public decimal blokeliTutar {
            get {
                return this.blokeliTutarField;
            }
            set {
                this.blokeliTutarField = value;
                this.RaisePropertyChanged("blokeliTutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blokeliTutarSpecified {
            get {
                return this.blokeliTutarFieldSpecified;
            }
            set {
                this.blokeliTutarFieldSpecified = value;
                this.RaisePropertyChanged("blokeliTutarSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string dovizTipi {
            get {
                return this.dovizTipiField;
            }
            set {
                this.dovizTipiField = value;
                this.RaisePropertyChanged("dovizTipi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public decimal esnekHesapLimiti {
            get {
                return this.esnekHesapLimitiField;
            }
            set {
                this.esnekHesapLimitiField = value;
                this.RaisePropertyChanged("esnekHesapLimiti");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool esnekHesapLimitiSpecified {
            get {
                return this.esnekHesapLimitiFieldSpecified;
            }
            set {
                this.esnekHesapLimitiFieldSpecified = value;
                this.RaisePropertyChanged("esnekHesapLimitiSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public ehoAccountTransactionHareketlerDTO hareketler {
            get {
                return this.hareketlerField;
            }
            set {
                this.hareketlerField = value;
                this.RaisePropertyChanged("hareketler");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public string kapanisBakiyesi {
            get {
                return this.kapanisBakiyesiField;
            }
            set {
                this.kapanisBakiyesiField = value;
                this.RaisePropertyChanged("kapanisBakiyesi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public decimal kullanilabilirBakiye {
            get {
                return this.kullanilabilirBakiyeField;
            }
            set {
                this.kullanilabilirBakiyeField = value;
                this.RaisePropertyChanged("kullanilabilirBakiye");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kullanilabilirBakiyeSpecified {
            get {
                return this.kullanilabilirBakiyeFieldSpecified;
            }
            set {
                this.kullanilabilirBakiyeFieldSpecified = value;
                this.RaisePropertyChanged("kullanilabilirBakiyeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public decimal kullanilabilirEsnekHesapLimiti {
            get {
                return this.kullanilabilirEsnekHesapLimitiField;
            }
            set {
                this.kullanilabilirEsnekHesapLimitiField = value;
                this.RaisePropertyChanged("kullanilabilirEsnekHesapLimiti");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kullanilabilirEsnekHesapLimitiSpecified {
            get {
                return this.kullanilabilirEsnekHesapLimitiFieldSpecified;
            }
            set {
                this.kullanilabilirEsnekHesapLimitiFieldSpecified = value;
                this.RaisePropertyChanged("kullanilabilirEsnekHesapLimitiSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public string sonBakiye {
            get {
                return this.sonBakiyeField;
            }
            set {
                this.sonBakiyeField = value;
                this.RaisePropertyChanged("sonBakiye");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
        public string subeAdi {
            get {
                return this.subeAdiField;
            }
            set {
                this.subeAdiField = value;
                this.RaisePropertyChanged("subeAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=12)]
        public string subeKodu {
            get {
                return this.subeKoduField;
            }
            set {
                this.subeKoduField = value;
                this.RaisePropertyChanged("subeKodu");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://intf.service.electronicaccountsummary.eho.hmn.ykb.com/")]
    public class ehoAccountTransactionHareketlerDTO : coreDTO {
        
        private ehoAccountTransactionHareketDTO[] hareketField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hareket", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=0)]
        public ehoAccountTransactionHareketDTO[] hareket {
            get {
                return this.hareketField;
            }
            set {
                this.hareketField = value;
                this.RaisePropertyChanged("hareket");
            }
        }
    }
}
