#pragma warning disable 1591

namespace IxvoFen.IngBankService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Hareket", Namespace="http://schemas.datacontract.org/2004/07/NYAccountActivities")]
    public class Hareket : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Aciklama1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Aciklama2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AnahtarField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BakiyeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BankaKoduField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DekontNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FisnoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IBANField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IslemSaatiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IslemSicilField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IslemSubeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IslemTarihiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProgramKodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RefNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SiraNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SubeKoduField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TutarField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long VKNTCKNField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ValorField;
        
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
        public string Aciklama1 {
            get {
                return this.Aciklama1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Aciklama1Field, value) != true)) {
                    this.Aciklama1Field = value;
                    this.RaisePropertyChanged("Aciklama1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Aciklama2 {
            get {
                return this.Aciklama2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Aciklama2Field, value) != true)) {
                    this.Aciklama2Field = value;
                    this.RaisePropertyChanged("Aciklama2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Anahtar {
            get {
                return this.AnahtarField;
            }
            set {
                if ((object.ReferenceEquals(this.AnahtarField, value) != true)) {
                    this.AnahtarField = value;
                    this.RaisePropertyChanged("Anahtar");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Bakiye {
            get {
                return this.BakiyeField;
            }
            set {
                if ((this.BakiyeField.Equals(value) != true)) {
                    this.BakiyeField = value;
                    this.RaisePropertyChanged("Bakiye");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BankaKodu {
            get {
                return this.BankaKoduField;
            }
            set {
                if ((this.BankaKoduField.Equals(value) != true)) {
                    this.BankaKoduField = value;
                    this.RaisePropertyChanged("BankaKodu");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DekontNo {
            get {
                return this.DekontNoField;
            }
            set {
                if ((this.DekontNoField.Equals(value) != true)) {
                    this.DekontNoField = value;
                    this.RaisePropertyChanged("DekontNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fisno {
            get {
                return this.FisnoField;
            }
            set {
                if ((object.ReferenceEquals(this.FisnoField, value) != true)) {
                    this.FisnoField = value;
                    this.RaisePropertyChanged("Fisno");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IBAN {
            get {
                return this.IBANField;
            }
            set {
                if ((object.ReferenceEquals(this.IBANField, value) != true)) {
                    this.IBANField = value;
                    this.RaisePropertyChanged("IBAN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IslemSicil {
            get {
                return this.IslemSicilField;
            }
            set {
                if ((object.ReferenceEquals(this.IslemSicilField, value) != true)) {
                    this.IslemSicilField = value;
                    this.RaisePropertyChanged("IslemSicil");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IslemSube {
            get {
                return this.IslemSubeField;
            }
            set {
                if ((object.ReferenceEquals(this.IslemSubeField, value) != true)) {
                    this.IslemSubeField = value;
                    this.RaisePropertyChanged("IslemSube");
                }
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProgramKod {
            get {
                return this.ProgramKodField;
            }
            set {
                if ((object.ReferenceEquals(this.ProgramKodField, value) != true)) {
                    this.ProgramKodField = value;
                    this.RaisePropertyChanged("ProgramKod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RefNo {
            get {
                return this.RefNoField;
            }
            set {
                if ((object.ReferenceEquals(this.RefNoField, value) != true)) {
                    this.RefNoField = value;
                    this.RaisePropertyChanged("RefNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SiraNo {
            get {
                return this.SiraNoField;
            }
            set {
                if ((this.SiraNoField.Equals(value) != true)) {
                    this.SiraNoField = value;
                    this.RaisePropertyChanged("SiraNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SubeKodu {
            get {
                return this.SubeKoduField;
            }
            set {
                if ((this.SubeKoduField.Equals(value) != true)) {
                    this.SubeKoduField = value;
                    this.RaisePropertyChanged("SubeKodu");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Tip {
            get {
                return this.TipField;
            }
            set {
                if ((object.ReferenceEquals(this.TipField, value) != true)) {
                    this.TipField = value;
                    this.RaisePropertyChanged("Tip");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Tutar {
            get {
                return this.TutarField;
            }
            set {
                if ((this.TutarField.Equals(value) != true)) {
                    this.TutarField = value;
                    this.RaisePropertyChanged("Tutar");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long VKNTCKN {
            get {
                return this.VKNTCKNField;
            }
            set {
                if ((this.VKNTCKNField.Equals(value) != true)) {
                    this.VKNTCKNField = value;
                    this.RaisePropertyChanged("VKNTCKN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Valor {
            get {
                return this.ValorField;
            }
            set {
                if ((this.ValorField.Equals(value) != true)) {
                    this.ValorField = value;
                    this.RaisePropertyChanged("Valor");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="HESAPHAREKETLERIV2", Namespace="http://schemas.datacontract.org/2004/07/NYAccountActivities")]
    public class HESAPHAREKETLERIV2 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private HesapBilgileri HesapBilgileriField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Result ResultField;
        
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
        public HesapBilgileri HesapBilgileri {
            get {
                return this.HesapBilgileriField;
            }
            set {
                if ((object.ReferenceEquals(this.HesapBilgileriField, value) != true)) {
                    this.HesapBilgileriField = value;
                    this.RaisePropertyChanged("HesapBilgileri");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Result Result {
            get {
                return this.ResultField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultField, value) != true)) {
                    this.ResultField = value;
                    this.RaisePropertyChanged("Result");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="HesapBilgileri", Namespace="http://schemas.datacontract.org/2004/07/NYAccountActivities")]
    public class HesapBilgileri : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BakiyeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DevamiVarMiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal GunAcilisBakiyeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private HareketV2[] HareketlerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HesapAcilisTarihiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MusteriNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParaKodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime SonHareketTarihiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubeAdiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SubeKoduField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TurField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VKNTCKNField;
        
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
        public string Ad {
            get {
                return this.AdField;
            }
            set {
                if ((object.ReferenceEquals(this.AdField, value) != true)) {
                    this.AdField = value;
                    this.RaisePropertyChanged("Ad");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Bakiye {
            get {
                return this.BakiyeField;
            }
            set {
                if ((this.BakiyeField.Equals(value) != true)) {
                    this.BakiyeField = value;
                    this.RaisePropertyChanged("Bakiye");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DevamiVarMi {
            get {
                return this.DevamiVarMiField;
            }
            set {
                if ((this.DevamiVarMiField.Equals(value) != true)) {
                    this.DevamiVarMiField = value;
                    this.RaisePropertyChanged("DevamiVarMi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GunAcilisBakiye {
            get {
                return this.GunAcilisBakiyeField;
            }
            set {
                if ((this.GunAcilisBakiyeField.Equals(value) != true)) {
                    this.GunAcilisBakiyeField = value;
                    this.RaisePropertyChanged("GunAcilisBakiye");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HareketV2[] Hareketler {
            get {
                return this.HareketlerField;
            }
            set {
                if ((object.ReferenceEquals(this.HareketlerField, value) != true)) {
                    this.HareketlerField = value;
                    this.RaisePropertyChanged("Hareketler");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HesapAcilisTarihi {
            get {
                return this.HesapAcilisTarihiField;
            }
            set {
                if ((object.ReferenceEquals(this.HesapAcilisTarihiField, value) != true)) {
                    this.HesapAcilisTarihiField = value;
                    this.RaisePropertyChanged("HesapAcilisTarihi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MusteriNo {
            get {
                return this.MusteriNoField;
            }
            set {
                if ((this.MusteriNoField.Equals(value) != true)) {
                    this.MusteriNoField = value;
                    this.RaisePropertyChanged("MusteriNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string No {
            get {
                return this.NoField;
            }
            set {
                if ((object.ReferenceEquals(this.NoField, value) != true)) {
                    this.NoField = value;
                    this.RaisePropertyChanged("No");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParaKod {
            get {
                return this.ParaKodField;
            }
            set {
                if ((object.ReferenceEquals(this.ParaKodField, value) != true)) {
                    this.ParaKodField = value;
                    this.RaisePropertyChanged("ParaKod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SonHareketTarihi {
            get {
                return this.SonHareketTarihiField;
            }
            set {
                if ((this.SonHareketTarihiField.Equals(value) != true)) {
                    this.SonHareketTarihiField = value;
                    this.RaisePropertyChanged("SonHareketTarihi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubeAdi {
            get {
                return this.SubeAdiField;
            }
            set {
                if ((object.ReferenceEquals(this.SubeAdiField, value) != true)) {
                    this.SubeAdiField = value;
                    this.RaisePropertyChanged("SubeAdi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SubeKodu {
            get {
                return this.SubeKoduField;
            }
            set {
                if ((this.SubeKoduField.Equals(value) != true)) {
                    this.SubeKoduField = value;
                    this.RaisePropertyChanged("SubeKodu");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Tur {
            get {
                return this.TurField;
            }
            set {
                if ((object.ReferenceEquals(this.TurField, value) != true)) {
                    this.TurField = value;
                    this.RaisePropertyChanged("Tur");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VKNTCKN {
            get {
                return this.VKNTCKNField;
            }
            set {
                if ((object.ReferenceEquals(this.VKNTCKNField, value) != true)) {
                    this.VKNTCKNField = value;
                    this.RaisePropertyChanged("VKNTCKN");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="HareketV2", Namespace="http://schemas.datacontract.org/2004/07/NYAccountActivities")]
    public class HareketV2 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Aciklama1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Aciklama2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AnahtarField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BakiyeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BankaKoduField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BsmvField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DekontNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EftIadeIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EftIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal FaizField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FisnoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal GecikmeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal GecikmeBsmvField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IBANField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IslemSaatiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IslemSicilField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IslemSubeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IslemTarihiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProgramKodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SiraNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SubeKoduField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TutarField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long VKNTCKNField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ValorField;
        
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
        public string Aciklama1 {
            get {
                return this.Aciklama1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Aciklama1Field, value) != true)) {
                    this.Aciklama1Field = value;
                    this.RaisePropertyChanged("Aciklama1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Aciklama2 {
            get {
                return this.Aciklama2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Aciklama2Field, value) != true)) {
                    this.Aciklama2Field = value;
                    this.RaisePropertyChanged("Aciklama2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Anahtar {
            get {
                return this.AnahtarField;
            }
            set {
                if ((object.ReferenceEquals(this.AnahtarField, value) != true)) {
                    this.AnahtarField = value;
                    this.RaisePropertyChanged("Anahtar");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Bakiye {
            get {
                return this.BakiyeField;
            }
            set {
                if ((this.BakiyeField.Equals(value) != true)) {
                    this.BakiyeField = value;
                    this.RaisePropertyChanged("Bakiye");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BankaKodu {
            get {
                return this.BankaKoduField;
            }
            set {
                if ((this.BankaKoduField.Equals(value) != true)) {
                    this.BankaKoduField = value;
                    this.RaisePropertyChanged("BankaKodu");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Bsmv {
            get {
                return this.BsmvField;
            }
            set {
                if ((this.BsmvField.Equals(value) != true)) {
                    this.BsmvField = value;
                    this.RaisePropertyChanged("Bsmv");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DekontNo {
            get {
                return this.DekontNoField;
            }
            set {
                if ((this.DekontNoField.Equals(value) != true)) {
                    this.DekontNoField = value;
                    this.RaisePropertyChanged("DekontNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EftIadeId {
            get {
                return this.EftIadeIdField;
            }
            set {
                if ((object.ReferenceEquals(this.EftIadeIdField, value) != true)) {
                    this.EftIadeIdField = value;
                    this.RaisePropertyChanged("EftIadeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EftId {
            get {
                return this.EftIdField;
            }
            set {
                if ((object.ReferenceEquals(this.EftIdField, value) != true)) {
                    this.EftIdField = value;
                    this.RaisePropertyChanged("EftId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Faiz {
            get {
                return this.FaizField;
            }
            set {
                if ((this.FaizField.Equals(value) != true)) {
                    this.FaizField = value;
                    this.RaisePropertyChanged("Faiz");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fisno {
            get {
                return this.FisnoField;
            }
            set {
                if ((object.ReferenceEquals(this.FisnoField, value) != true)) {
                    this.FisnoField = value;
                    this.RaisePropertyChanged("Fisno");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Gecikme {
            get {
                return this.GecikmeField;
            }
            set {
                if ((this.GecikmeField.Equals(value) != true)) {
                    this.GecikmeField = value;
                    this.RaisePropertyChanged("Gecikme");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GecikmeBsmv {
            get {
                return this.GecikmeBsmvField;
            }
            set {
                if ((this.GecikmeBsmvField.Equals(value) != true)) {
                    this.GecikmeBsmvField = value;
                    this.RaisePropertyChanged("GecikmeBsmv");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IBAN {
            get {
                return this.IBANField;
            }
            set {
                if ((object.ReferenceEquals(this.IBANField, value) != true)) {
                    this.IBANField = value;
                    this.RaisePropertyChanged("IBAN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IslemSicil {
            get {
                return this.IslemSicilField;
            }
            set {
                if ((object.ReferenceEquals(this.IslemSicilField, value) != true)) {
                    this.IslemSicilField = value;
                    this.RaisePropertyChanged("IslemSicil");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IslemSube {
            get {
                return this.IslemSubeField;
            }
            set {
                if ((object.ReferenceEquals(this.IslemSubeField, value) != true)) {
                    this.IslemSubeField = value;
                    this.RaisePropertyChanged("IslemSube");
                }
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProgramKod {
            get {
                return this.ProgramKodField;
            }
            set {
                if ((object.ReferenceEquals(this.ProgramKodField, value) != true)) {
                    this.ProgramKodField = value;
                    this.RaisePropertyChanged("ProgramKod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SiraNo {
            get {
                return this.SiraNoField;
            }
            set {
                if ((this.SiraNoField.Equals(value) != true)) {
                    this.SiraNoField = value;
                    this.RaisePropertyChanged("SiraNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SubeKodu {
            get {
                return this.SubeKoduField;
            }
            set {
                if ((this.SubeKoduField.Equals(value) != true)) {
                    this.SubeKoduField = value;
                    this.RaisePropertyChanged("SubeKodu");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Tip {
            get {
                return this.TipField;
            }
            set {
                if ((object.ReferenceEquals(this.TipField, value) != true)) {
                    this.TipField = value;
                    this.RaisePropertyChanged("Tip");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Tutar {
            get {
                return this.TutarField;
            }
            set {
                if ((this.TutarField.Equals(value) != true)) {
                    this.TutarField = value;
                    this.RaisePropertyChanged("Tutar");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long VKNTCKN {
            get {
                return this.VKNTCKNField;
            }
            set {
                if ((this.VKNTCKNField.Equals(value) != true)) {
                    this.VKNTCKNField = value;
                    this.RaisePropertyChanged("VKNTCKN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Valor {
            get {
                return this.ValorField;
            }
            set {
                if ((this.ValorField.Equals(value) != true)) {
                    this.ValorField = value;
                    this.RaisePropertyChanged("Valor");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="AccActWithToken", Namespace="http://schemas.datacontract.org/2004/07/NYAccountActivities")]
    public class AccActWithToken : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime BaslangicTarihiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime BitisTarihiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Hesap HesapNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KullaniciKoduField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SifreField;
        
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
        public System.DateTime BaslangicTarihi {
            get {
                return this.BaslangicTarihiField;
            }
            set {
                if ((this.BaslangicTarihiField.Equals(value) != true)) {
                    this.BaslangicTarihiField = value;
                    this.RaisePropertyChanged("BaslangicTarihi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime BitisTarihi {
            get {
                return this.BitisTarihiField;
            }
            set {
                if ((this.BitisTarihiField.Equals(value) != true)) {
                    this.BitisTarihiField = value;
                    this.RaisePropertyChanged("BitisTarihi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Hesap HesapNo {
            get {
                return this.HesapNoField;
            }
            set {
                if ((object.ReferenceEquals(this.HesapNoField, value) != true)) {
                    this.HesapNoField = value;
                    this.RaisePropertyChanged("HesapNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KullaniciKodu {
            get {
                return this.KullaniciKoduField;
            }
            set {
                if ((object.ReferenceEquals(this.KullaniciKoduField, value) != true)) {
                    this.KullaniciKoduField = value;
                    this.RaisePropertyChanged("KullaniciKodu");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

#pragma warning restore 1591
