namespace IxvoFen.VakifbankService {
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SOnlineEkstreServisClient : System.ServiceModel.ClientBase<ISOnlineEkstreServis>, ISOnlineEkstreServis {
        
        public SOnlineEkstreServisClient() {
        }
        
        public SOnlineEkstreServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SOnlineEkstreServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SOnlineEkstreServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SOnlineEkstreServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public DtoEkstreCevap GetirHareket(DtoEkstreSorgu sorgu) {
            return base.Channel.GetirHareket(sorgu);
        }
        
        public System.Threading.Tasks.Task<DtoEkstreCevap> GetirHareketAsync(DtoEkstreSorgu sorgu) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.GetirHareket(sorgu));
        }
        
        public DtoEkstreOzetCevap GetirHareketOzet(DtoEkstreSorgu sorgu) {
            return base.Channel.GetirHareketOzet(sorgu);
        }
        
        public System.Threading.Tasks.Task<DtoEkstreOzetCevap> GetirHareketOzetAsync(DtoEkstreSorgu sorgu) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.GetirHareketOzet(sorgu));
        }
        
        public DtoDekontCevap GetirDekont(DtoDekontSorgu sorgu) {
            return base.Channel.GetirDekont(sorgu);
        }
        
        public System.Threading.Tasks.Task<DtoDekontCevap> GetirDekontAsync(DtoDekontSorgu sorgu) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.GetirDekont(sorgu));
        }
        
        public DtoEkstreYatirimSonuc GetirYatirimHareket(DtoEkstreSorgu sorgu) {
            return base.Channel.GetirYatirimHareket(sorgu);
        }
        
        public System.Threading.Tasks.Task<DtoEkstreYatirimSonuc> GetirYatirimHareketAsync(DtoEkstreSorgu sorgu) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.GetirYatirimHareket(sorgu));
        }
        
        public DtoOnlineEkstreUyeIsYeriSonuc GetirUyeIsyeriHareket(DtoEkstreSorgu sorgu) {
            return base.Channel.GetirUyeIsyeriHareket(sorgu);
        }
        
        public System.Threading.Tasks.Task<DtoOnlineEkstreUyeIsYeriSonuc> GetirUyeIsyeriHareketAsync(DtoEkstreSorgu sorgu) {
            return System.Threading.Tasks.Task.FromResult(base.Channel.GetirUyeIsyeriHareket(sorgu));
        }
    }

    /// <summary>
    /// İşyeri Online Ekstresi cevap dto
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoOnlineEkstreUyeIsYeriCevap", Namespace="http://schemas.datacontract.org/2004/07/Peak.Integration.ExternalInbound.Ekst" +
        "re.DataTransferObjects")]
    [System.SerializableAttribute()]
    public partial class DtoOnlineEkstreUyeIsYeriCevap : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ZincirNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal VakifParaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VadesizHesapNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UyeRefNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UyeNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UyeAdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UTSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransactionIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TaksitSiraField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TaksitSayisiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServisKoduField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PosNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParaCinsiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal OrijinalNetTutarField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal OrijinalKomisyonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal OrijinalIslemTutariField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OnayKoduField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal NetTutarField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal KurBilgisiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal KomisyonOraniField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal KomisyonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KartTipiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KartNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime IslenmeTarihiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IslemTipiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime IslemTarihiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IslemSaatiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime HesabaGecisTarihiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CaprazKurBilgisiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BrutTutarField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BlokeTipiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BlokeSuresiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BayiKoduField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BatchNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AnaIsYeriNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AboneNoField;
        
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
        public string ZincirNo {
            get {
                return this.ZincirNoField;
            }
            set {
                if ((object.ReferenceEquals(this.ZincirNoField, value) != true)) {
                    this.ZincirNoField = value;
                    this.RaisePropertyChanged("ZincirNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public decimal VakifPara {
            get {
                return this.VakifParaField;
            }
            set {
                if ((this.VakifParaField.Equals(value) != true)) {
                    this.VakifParaField = value;
                    this.RaisePropertyChanged("VakifPara");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string VadesizHesapNo {
            get {
                return this.VadesizHesapNoField;
            }
            set {
                if ((object.ReferenceEquals(this.VadesizHesapNoField, value) != true)) {
                    this.VadesizHesapNoField = value;
                    this.RaisePropertyChanged("VadesizHesapNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string UyeRefNo {
            get {
                return this.UyeRefNoField;
            }
            set {
                if ((object.ReferenceEquals(this.UyeRefNoField, value) != true)) {
                    this.UyeRefNoField = value;
                    this.RaisePropertyChanged("UyeRefNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string UyeNo {
            get {
                return this.UyeNoField;
            }
            set {
                if ((object.ReferenceEquals(this.UyeNoField, value) != true)) {
                    this.UyeNoField = value;
                    this.RaisePropertyChanged("UyeNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string UyeAd {
            get {
                return this.UyeAdField;
            }
            set {
                if ((object.ReferenceEquals(this.UyeAdField, value) != true)) {
                    this.UyeAdField = value;
                    this.RaisePropertyChanged("UyeAd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public int UTS {
            get {
                return this.UTSField;
            }
            set {
                if ((this.UTSField.Equals(value) != true)) {
                    this.UTSField = value;
                    this.RaisePropertyChanged("UTS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string TransactionId {
            get {
                return this.TransactionIdField;
            }
            set {
                if ((object.ReferenceEquals(this.TransactionIdField, value) != true)) {
                    this.TransactionIdField = value;
                    this.RaisePropertyChanged("TransactionId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string TaksitSira {
            get {
                return this.TaksitSiraField;
            }
            set {
                if ((object.ReferenceEquals(this.TaksitSiraField, value) != true)) {
                    this.TaksitSiraField = value;
                    this.RaisePropertyChanged("TaksitSira");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public int TaksitSayisi {
            get {
                return this.TaksitSayisiField;
            }
            set {
                if ((this.TaksitSayisiField.Equals(value) != true)) {
                    this.TaksitSayisiField = value;
                    this.RaisePropertyChanged("TaksitSayisi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string ServisKodu {
            get {
                return this.ServisKoduField;
            }
            set {
                if ((object.ReferenceEquals(this.ServisKoduField, value) != true)) {
                    this.ServisKoduField = value;
                    this.RaisePropertyChanged("ServisKodu");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string PosNo {
            get {
                return this.PosNoField;
            }
            set {
                if ((object.ReferenceEquals(this.PosNoField, value) != true)) {
                    this.PosNoField = value;
                    this.RaisePropertyChanged("PosNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string ParaCinsi {
            get {
                return this.ParaCinsiField;
            }
            set {
                if ((object.ReferenceEquals(this.ParaCinsiField, value) != true)) {
                    this.ParaCinsiField = value;
                    this.RaisePropertyChanged("ParaCinsi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public decimal OrijinalNetTutar {
            get {
                return this.OrijinalNetTutarField;
            }
            set {
                if ((this.OrijinalNetTutarField.Equals(value) != true)) {
                    this.OrijinalNetTutarField = value;
                    this.RaisePropertyChanged("OrijinalNetTutar");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public decimal OrijinalKomisyon {
            get {
                return this.OrijinalKomisyonField;
            }
            set {
                if ((this.OrijinalKomisyonField.Equals(value) != true)) {
                    this.OrijinalKomisyonField = value;
                    this.RaisePropertyChanged("OrijinalKomisyon");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public decimal OrijinalIslemTutari {
            get {
                return this.OrijinalIslemTutariField;
            }
            set {
                if ((this.OrijinalIslemTutariField.Equals(value) != true)) {
                    this.OrijinalIslemTutariField = value;
                    this.RaisePropertyChanged("OrijinalIslemTutari");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string OnayKodu {
            get {
                return this.OnayKoduField;
            }
            set {
                if ((object.ReferenceEquals(this.OnayKoduField, value) != true)) {
                    this.OnayKoduField = value;
                    this.RaisePropertyChanged("OnayKodu");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public decimal NetTutar {
            get {
                return this.NetTutarField;
            }
            set {
                if ((this.NetTutarField.Equals(value) != true)) {
                    this.NetTutarField = value;
                    this.RaisePropertyChanged("NetTutar");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public decimal KurBilgisi {
            get {
                return this.KurBilgisiField;
            }
            set {
                if ((this.KurBilgisiField.Equals(value) != true)) {
                    this.KurBilgisiField = value;
                    this.RaisePropertyChanged("KurBilgisi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public decimal KomisyonOrani {
            get {
                return this.KomisyonOraniField;
            }
            set {
                if ((this.KomisyonOraniField.Equals(value) != true)) {
                    this.KomisyonOraniField = value;
                    this.RaisePropertyChanged("KomisyonOrani");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
        public decimal Komisyon {
            get {
                return this.KomisyonField;
            }
            set {
                if ((this.KomisyonField.Equals(value) != true)) {
                    this.KomisyonField = value;
                    this.RaisePropertyChanged("Komisyon");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public string KartTipi {
            get {
                return this.KartTipiField;
            }
            set {
                if ((object.ReferenceEquals(this.KartTipiField, value) != true)) {
                    this.KartTipiField = value;
                    this.RaisePropertyChanged("KartTipi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public string KartNo {
            get {
                return this.KartNoField;
            }
            set {
                if ((object.ReferenceEquals(this.KartNoField, value) != true)) {
                    this.KartNoField = value;
                    this.RaisePropertyChanged("KartNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public System.DateTime IslenmeTarihi {
            get {
                return this.IslenmeTarihiField;
            }
            set {
                if ((this.IslenmeTarihiField.Equals(value) != true)) {
                    this.IslenmeTarihiField = value;
                    this.RaisePropertyChanged("IslenmeTarihi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=24)]
        public string IslemTipi {
            get {
                return this.IslemTipiField;
            }
            set {
                if ((object.ReferenceEquals(this.IslemTipiField, value) != true)) {
                    this.IslemTipiField = value;
                    this.RaisePropertyChanged("IslemTipi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=25)]
        public System.DateTime IslemTarihi {
            get {
                return this.IslemTarihiField;
            }
            set {
                if ((this.IslemTarihiField.Equals(value) != true)) {
                    this.IslemTarihiField = value;
                    this.RaisePropertyChanged("IslemTarihi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=26)]
        public string IslemSaati {
            get {
                return this.IslemSaatiField;
            }
            set {
                if ((object.ReferenceEquals(this.IslemSaatiField, value) != true)) {
                    this.IslemSaatiField = value;
                    this.RaisePropertyChanged("IslemSaati");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=27)]
        public System.DateTime HesabaGecisTarihi {
            get {
                return this.HesabaGecisTarihiField;
            }
            set {
                if ((this.HesabaGecisTarihiField.Equals(value) != true)) {
                    this.HesabaGecisTarihiField = value;
                    this.RaisePropertyChanged("HesabaGecisTarihi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=28)]
        public decimal CaprazKurBilgisi {
            get {
                return this.CaprazKurBilgisiField;
            }
            set {
                if ((this.CaprazKurBilgisiField.Equals(value) != true)) {
                    this.CaprazKurBilgisiField = value;
                    this.RaisePropertyChanged("CaprazKurBilgisi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=29)]
        public decimal BrutTutar {
            get {
                return this.BrutTutarField;
            }
            set {
                if ((this.BrutTutarField.Equals(value) != true)) {
                    this.BrutTutarField = value;
                    this.RaisePropertyChanged("BrutTutar");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=30)]
        public string BlokeTipi {
            get {
                return this.BlokeTipiField;
            }
            set {
                if ((object.ReferenceEquals(this.BlokeTipiField, value) != true)) {
                    this.BlokeTipiField = value;
                    this.RaisePropertyChanged("BlokeTipi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=31)]
        public int BlokeSuresi {
            get {
                return this.BlokeSuresiField;
            }
            set {
                if ((this.BlokeSuresiField.Equals(value) != true)) {
                    this.BlokeSuresiField = value;
                    this.RaisePropertyChanged("BlokeSuresi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=32)]
        public string BayiKodu {
            get {
                return this.BayiKoduField;
            }
            set {
                if ((object.ReferenceEquals(this.BayiKoduField, value) != true)) {
                    this.BayiKoduField = value;
                    this.RaisePropertyChanged("BayiKodu");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=33)]
        public string BatchNo {
            get {
                return this.BatchNoField;
            }
            set {
                if ((object.ReferenceEquals(this.BatchNoField, value) != true)) {
                    this.BatchNoField = value;
                    this.RaisePropertyChanged("BatchNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=34)]
        public string AnaIsYeriNo {
            get {
                return this.AnaIsYeriNoField;
            }
            set {
                if ((object.ReferenceEquals(this.AnaIsYeriNoField, value) != true)) {
                    this.AnaIsYeriNoField = value;
                    this.RaisePropertyChanged("AnaIsYeriNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=35)]
        public string AboneNo {
            get {
                return this.AboneNoField;
            }
            set {
                if ((object.ReferenceEquals(this.AboneNoField, value) != true)) {
                    this.AboneNoField = value;
                    this.RaisePropertyChanged("AboneNo");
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
