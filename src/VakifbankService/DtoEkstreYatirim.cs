/*
 * Declares four serializable data contracts for account statement records exchanged with a remote
 * service: an account record with amounts, dates, identifiers and three arrays of nested records,
 * the two record types those arrays hold, and a result record with text fields and an array of
 * reply records. Each type pairs a private backing field with a public property, and each setter
 * stores a new value and raises PropertyChanged only when the value differs by the comparison used
 * for its type. The DataContract names and namespaces, member names and member order fix the XML
 * shape that DataContractSerializer reads and writes, so renaming or reordering members changes
 * what goes over the wire. Warning 1591, about public members without XML doc comments, is turned
 * off for the whole file and restored at its end.
 */
#pragma warning disable 1591

namespace IxvoFen.VakifbankService {
    
    
    /// <summary>
    /// DtoEkstreYatirimHesap complex type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DtoEkstreYatirimHesap", Namespace="http://schemas.datacontract.org/2004/07/Peak.Integration.ExternalInbound.Ekstre.Da" +
        "taTransferObjects")]
    [global::System.SerializableAttribute()]
    public partial class DtoEkstreYatirimHesap : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Holds any XML elements read during deserialization that match no member of this type, so
        /// they are written back out when the same object is serialized again. NonSerialized keeps
        /// it out of formatters driven by SerializableAttribute, so a binary round trip drops them.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// OptionalField lets a SerializableAttribute-based formatter read a stream that lacks this
        /// field, leaving it at its default. DataContractSerializer ignores it; there, an absent
        /// element also leaves the field at its default because the DataMember is not marked
        /// required.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BakiyeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BlokeMiktariField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DovizCinsiField;
        
        /// <summary>
        /// Stored as a byte, so only 0 to 255 fit; a larger number in the incoming XML fails
        /// deserialization rather than wrapping around.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte DurumKoduField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HesapSubeKoduField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long IdField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal KullanilabilirBakiyeField;
        
        /// <summary>
        /// Shares its element type with TLHareketField, so both movement lists are read with the
        /// same member set and rules.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private DtoEkstreYatirimHareket[] MenkulHareketField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MusteriAdiField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MusteriNoField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MusteriSoyadiField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private DtoEkstreYatirimMusteriPortfoy[] PortfoyField;
        
        /// <summary>
        /// DateTime.MinValue is the default here, so an unset date is left out of the XML and reads
        /// back as MinValue, never as null.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime SonHareketTarihiField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private DtoEkstreYatirimHareket[] TLHareketField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int YatirimHesapNoField;
        
        /// <summary>
        /// Required by IExtensibleDataObject; Browsable(false) hides it from designer property
        /// grids. Unlike the data properties below, its setter raises no PropertyChanged.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// With EmitDefaultValue=false a value of 0 is not written, so a zero balance and a missing
        /// one read back the same. decimal Equals ignores scale: with 1.0 stored, assigning 1.00
        /// counts as equal, the stored 1.0 stays and no event is raised.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public decimal BlokeMiktari {
            get {
                return this.BlokeMiktariField;
            }
            set {
                if ((this.BlokeMiktariField.Equals(value) != true)) {
                    this.BlokeMiktariField = value;
                    this.RaisePropertyChanged("BlokeMiktari");
                }
            }
        }
        
        /// <summary>
        /// Strings are compared by reference, not content: assigning a different string instance
        /// with the same text still stores it and raises PropertyChanged. A null value is omitted
        /// from the XML.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DovizCinsi {
            get {
                return this.DovizCinsiField;
            }
            set {
                if ((object.ReferenceEquals(this.DovizCinsiField, value) != true)) {
                    this.DovizCinsiField = value;
                    this.RaisePropertyChanged("DovizCinsi");
                }
            }
        }
        
        /// <summary>
        /// A code of 0 equals the byte default, so it is not emitted and a receiver cannot tell it
        /// apart from an absent code.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public byte DurumKodu {
            get {
                return this.DurumKoduField;
            }
            set {
                if ((this.DurumKoduField.Equals(value) != true)) {
                    this.DurumKoduField = value;
                    this.RaisePropertyChanged("DurumKodu");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HesapSubeKodu {
            get {
                return this.HesapSubeKoduField;
            }
            set {
                if ((object.ReferenceEquals(this.HesapSubeKoduField, value) != true)) {
                    this.HesapSubeKoduField = value;
                    this.RaisePropertyChanged("HesapSubeKodu");
                }
            }
        }
        
        /// <summary>
        /// A value of 0 is omitted like the other numeric defaults, so 0 cannot be sent as an
        /// explicit identifier.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public long Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public decimal KullanilabilirBakiye {
            get {
                return this.KullanilabilirBakiyeField;
            }
            set {
                if ((this.KullanilabilirBakiyeField.Equals(value) != true)) {
                    this.KullanilabilirBakiyeField = value;
                    this.RaisePropertyChanged("KullanilabilirBakiye");
                }
            }
        }
        
        /// <summary>
        /// Array identity, not contents, drives the change check: replacing an element inside the
        /// existing array raises no PropertyChanged, while assigning a new array with equal
        /// contents does. A null array is omitted and reads back as null, so callers must test for
        /// null before looping; an empty array is still written and reads back empty.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public DtoEkstreYatirimHareket[] MenkulHareket {
            get {
                return this.MenkulHareketField;
            }
            set {
                if ((object.ReferenceEquals(this.MenkulHareketField, value) != true)) {
                    this.MenkulHareketField = value;
                    this.RaisePropertyChanged("MenkulHareket");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string MusteriAdi {
            get {
                return this.MusteriAdiField;
            }
            set {
                if ((object.ReferenceEquals(this.MusteriAdiField, value) != true)) {
                    this.MusteriAdiField = value;
                    this.RaisePropertyChanged("MusteriAdi");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string MusteriSoyadi {
            get {
                return this.MusteriSoyadiField;
            }
            set {
                if ((object.ReferenceEquals(this.MusteriSoyadiField, value) != true)) {
                    this.MusteriSoyadiField = value;
                    this.RaisePropertyChanged("MusteriSoyadi");
                }
            }
        }
        
        /// <summary>
        /// Holds the account's DtoEkstreYatirimMusteriPortfoy records; the same reference-based
        /// change check and null handling as MenkulHareket apply.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public DtoEkstreYatirimMusteriPortfoy[] Portfoy {
            get {
                return this.PortfoyField;
            }
            set {
                if ((object.ReferenceEquals(this.PortfoyField, value) != true)) {
                    this.PortfoyField = value;
                    this.RaisePropertyChanged("Portfoy");
                }
            }
        }
        
        /// <summary>
        /// DateTime.Equals compares ticks only, so assigning the same instant with a different
        /// DateTimeKind counts as equal and the Kind already stored is kept.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
        
        /// <summary>
        /// Members without an Order are written in ordinal name order, so this element follows
        /// SonHareketTarihi and precedes YatirimHesapNo; DataContractSerializer expects that
        /// sequence when reading.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public DtoEkstreYatirimHareket[] TLHareket {
            get {
                return this.TLHareketField;
            }
            set {
                if ((object.ReferenceEquals(this.TLHareketField, value) != true)) {
                    this.TLHareketField = value;
                    this.RaisePropertyChanged("TLHareket");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int YatirimHesapNo {
            get {
                return this.YatirimHesapNoField;
            }
            set {
                if ((this.YatirimHesapNoField.Equals(value) != true)) {
                    this.YatirimHesapNoField = value;
                    this.RaisePropertyChanged("YatirimHesapNo");
                }
            }
        }
        
        /// <summary>
        /// Fired only after a setter has stored the new value, so a handler reading the property
        /// sees the updated value.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Copies the delegate to a local before the null test, so a handler removed on another
        /// thread between the test and the call cannot cause a NullReferenceException. With no
        /// subscribers it does nothing. Being protected, only this class and subclasses can raise
        /// the event.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// DtoEkstreYatirimHareket complex type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DtoEkstreYatirimHareket", Namespace="http://schemas.datacontract.org/2004/07/Peak.Integration.ExternalInbound.Ekstre.Da" +
        "taTransferObjects")]
    [global::System.SerializableAttribute()]
    public partial class DtoEkstreYatirimHareket : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Same round-trip store for unrecognised elements as in DtoEkstreYatirimHesap, likewise
        /// skipped by SerializableAttribute-based formatting.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AciklamaField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AdetField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BakiyeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime BaslangicTarihiField;
        
        /// <summary>
        /// BaslangicTarihiField and BitisTarihiField are set independently; no code here relates
        /// one to the other.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime BitisTarihiField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EPostaAdresiField;
        
        /// <summary>
        /// Any 32-bit value is accepted; no code here limits it to a known set, and 0 is treated as
        /// absent on output.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int HareketTipiField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ISINField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long IdField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime IslemTarihiField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IslemTuruStrField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal IslemTutariField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UrunKisaAdiField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal YeniAdetField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Compared by reference like the other strings; null is left out of the XML.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Aciklama {
            get {
                return this.AciklamaField;
            }
            set {
                if ((object.ReferenceEquals(this.AciklamaField, value) != true)) {
                    this.AciklamaField = value;
                    this.RaisePropertyChanged("Aciklama");
                }
            }
        }
        
        /// <summary>
        /// Adet and YeniAdet use decimal Equals, so 5 and 5.000 are equal and the setter keeps
        /// whichever scale was stored first, raising no event for the second.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public decimal Adet {
            get {
                return this.AdetField;
            }
            set {
                if ((this.AdetField.Equals(value) != true)) {
                    this.AdetField = value;
                    this.RaisePropertyChanged("Adet");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
        
        /// <summary>
        /// An unset date stays at DateTime.MinValue and is omitted from the XML; Kind is ignored by
        /// the equality check, as with SonHareketTarihi.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string EPostaAdresi {
            get {
                return this.EPostaAdresiField;
            }
            set {
                if ((object.ReferenceEquals(this.EPostaAdresiField, value) != true)) {
                    this.EPostaAdresiField = value;
                    this.RaisePropertyChanged("EPostaAdresi");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int HareketTipi {
            get {
                return this.HareketTipiField;
            }
            set {
                if ((this.HareketTipiField.Equals(value) != true)) {
                    this.HareketTipiField = value;
                    this.RaisePropertyChanged("HareketTipi");
                }
            }
        }
        
        /// <summary>
        /// Ordinal sorting puts uppercase before lowercase, so ISIN is written before Id ('S' sorts
        /// before 'd') and Id before IslemTarihi; the declaration order here matches that wire
        /// order.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ISIN {
            get {
                return this.ISINField;
            }
            set {
                if ((object.ReferenceEquals(this.ISINField, value) != true)) {
                    this.ISINField = value;
                    this.RaisePropertyChanged("ISIN");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public long Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string IslemTuruStr {
            get {
                return this.IslemTuruStrField;
            }
            set {
                if ((object.ReferenceEquals(this.IslemTuruStrField, value) != true)) {
                    this.IslemTuruStrField = value;
                    this.RaisePropertyChanged("IslemTuruStr");
                }
            }
        }
        
        /// <summary>
        /// A zero amount is left out of the XML, so a receiver sees the same thing for a
        /// zero-amount movement as for one with no amount.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public decimal IslemTutari {
            get {
                return this.IslemTutariField;
            }
            set {
                if ((this.IslemTutariField.Equals(value) != true)) {
                    this.IslemTutariField = value;
                    this.RaisePropertyChanged("IslemTutari");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string UrunKisaAdi {
            get {
                return this.UrunKisaAdiField;
            }
            set {
                if ((object.ReferenceEquals(this.UrunKisaAdiField, value) != true)) {
                    this.UrunKisaAdiField = value;
                    this.RaisePropertyChanged("UrunKisaAdi");
                }
            }
        }
        
        /// <summary>
        /// Independent of Adet; nothing here derives one from the other or checks that they differ.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public decimal YeniAdet {
            get {
                return this.YeniAdetField;
            }
            set {
                if ((this.YeniAdetField.Equals(value) != true)) {
                    this.YeniAdetField = value;
                    this.RaisePropertyChanged("YeniAdet");
                }
            }
        }
        
        /// <summary>
        /// Fired after the backing field is updated, for any of the data properties of this type.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Same local-copy pattern as in DtoEkstreYatirimHesap: the delegate is read once, tested,
        /// then invoked with this object as sender.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// DtoEkstreYatirimMusteriPortfoy complex type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DtoEkstreYatirimMusteriPortfoy", Namespace="http://schemas.datacontract.org/2004/07/Peak.Integration.ExternalInbound.Ekstre.Da" +
        "taTransferObjects")]
    [global::System.SerializableAttribute()]
    public partial class DtoEkstreYatirimMusteriPortfoy : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Keeps unknown incoming elements so reserialization writes them back; excluded from
        /// SerializableAttribute-based formatting.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AdetField;
        
        /// <summary>
        /// No code here relates BlokeAdediField to AdetField; either may hold any decimal,
        /// including a negative one or one larger than the other.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BlokeAdediField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ISINField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long IdField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UrunAdiField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UrunAileAdiField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UrunGrupAdiField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UrunKisaAdiField;
        
        /// <summary>
        /// Serializer-facing property for the extension store; hidden from designers and silent on
        /// change.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// A zero quantity is not emitted, so an empty holding and a missing quantity read back
        /// alike as 0.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public decimal Adet {
            get {
                return this.AdetField;
            }
            set {
                if ((this.AdetField.Equals(value) != true)) {
                    this.AdetField = value;
                    this.RaisePropertyChanged("Adet");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public decimal BlokeAdedi {
            get {
                return this.BlokeAdediField;
            }
            set {
                if ((this.BlokeAdediField.Equals(value) != true)) {
                    this.BlokeAdediField = value;
                    this.RaisePropertyChanged("BlokeAdedi");
                }
            }
        }
        
        /// <summary>
        /// String identity decides the change check, so reassigning the same instance raises
        /// nothing while an equal copy raises PropertyChanged.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ISIN {
            get {
                return this.ISINField;
            }
            set {
                if ((object.ReferenceEquals(this.ISINField, value) != true)) {
                    this.ISINField = value;
                    this.RaisePropertyChanged("ISIN");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public long Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        /// <summary>
        /// The four Urun members are separate strings, each omitted when null; ordinal ordering
        /// writes UrunAdi, UrunAileAdi, UrunGrupAdi, UrunKisaAdi in that sequence.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string UrunAdi {
            get {
                return this.UrunAdiField;
            }
            set {
                if ((object.ReferenceEquals(this.UrunAdiField, value) != true)) {
                    this.UrunAdiField = value;
                    this.RaisePropertyChanged("UrunAdi");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string UrunAileAdi {
            get {
                return this.UrunAileAdiField;
            }
            set {
                if ((object.ReferenceEquals(this.UrunAileAdiField, value) != true)) {
                    this.UrunAileAdiField = value;
                    this.RaisePropertyChanged("UrunAileAdi");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string UrunGrupAdi {
            get {
                return this.UrunGrupAdiField;
            }
            set {
                if ((object.ReferenceEquals(this.UrunGrupAdiField, value) != true)) {
                    this.UrunGrupAdiField = value;
                    this.RaisePropertyChanged("UrunGrupAdi");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string UrunKisaAdi {
            get {
                return this.UrunKisaAdiField;
            }
            set {
                if ((object.ReferenceEquals(this.UrunKisaAdiField, value) != true)) {
                    this.UrunKisaAdiField = value;
                    this.RaisePropertyChanged("UrunKisaAdi");
                }
            }
        }
        
        /// <summary>
        /// Raised after any setter in this type stores a changed value.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Reads the event into a local once so a concurrent unsubscribe cannot null it between the
        /// check and the call.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// DtoOnlineEkstreUyeIsYeriSonuc complex type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DtoOnlineEkstreUyeIsYeriSonuc", Namespace="http://schemas.datacontract.org/2004/07/Peak.Integration.ExternalInbound.Ekstre.Da" +
        "taTransferObjects")]
    [global::System.SerializableAttribute()]
    public partial class DtoOnlineEkstreUyeIsYeriSonuc : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Captures elements the contract does not declare, so a round trip through this type keeps
        /// them.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankaAdiField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankaKoduField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankaVergiDairesiField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HataKoduField;

        /// <summary>
        /// Declared before BankaVergiNumarasiField, but wire position comes from the Order values
        /// on the properties, not from field order.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HataAciklamasiField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankaVergiNumarasiField;
        
        /// <summary>
        /// Element type of the reply array written last, after every other member.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private DtoOnlineEkstreUyeIsYeriCevap[] UyeIsYeriCevapField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// BankaAdi, BankaKodu, BankaVergiDairesi and HataKodu carry no Order, so they are written
        /// first, sorted by ordinal name, ahead of the members with Order 4, 5 and 6.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string BankaAdi {
            get {
                return this.BankaAdiField;
            }
            set {
                if ((object.ReferenceEquals(this.BankaAdiField, value) != true)) {
                    this.BankaAdiField = value;
                    this.RaisePropertyChanged("BankaAdi");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string BankaKodu {
            get {
                return this.BankaKoduField;
            }
            set {
                if ((object.ReferenceEquals(this.BankaKoduField, value) != true)) {
                    this.BankaKoduField = value;
                    this.RaisePropertyChanged("BankaKodu");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string BankaVergiDairesi {
            get {
                return this.BankaVergiDairesiField;
            }
            set {
                if ((object.ReferenceEquals(this.BankaVergiDairesiField, value) != true)) {
                    this.BankaVergiDairesiField = value;
                    this.RaisePropertyChanged("BankaVergiDairesi");
                }
            }
        }
        
        /// <summary>
        /// Null when absent, since unset strings are omitted; a caller testing for a reported code
        /// should check for null rather than an empty string.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HataKodu {
            get {
                return this.HataKoduField;
            }
            set {
                if ((object.ReferenceEquals(this.HataKoduField, value) != true)) {
                    this.HataKoduField = value;
                    this.RaisePropertyChanged("HataKodu");
                }
            }
        }

        /// <summary>
        /// Order=4 places this after the four unordered members, giving the wire sequence BankaAdi,
        /// BankaKodu, BankaVergiDairesi, HataKodu, HataAciklamasi, BankaVergiNumarasi,
        /// UyeIsYeriCevap. DataContractSerializer reads elements in that sequence, so one arriving
        /// out of place is not assigned to its property; changing an Order value changes the XML
        /// this type writes and expects.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string HataAciklamasi {
            get {
                return this.HataAciklamasiField;
            }
            set {
                if ((object.ReferenceEquals(this.HataAciklamasiField, value) != true)) {
                    this.HataAciklamasiField = value;
                    this.RaisePropertyChanged("HataAciklamasi");
                }
            }
        }

        /// <summary>
        /// Written after HataAciklamasi even though BankaVergiNumarasi would sort earlier by name,
        /// because explicit Order values take precedence over name sorting.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string BankaVergiNumarasi {
            get {
                return this.BankaVergiNumarasiField;
            }
            set {
                if ((object.ReferenceEquals(this.BankaVergiNumarasiField, value) != true)) {
                    this.BankaVergiNumarasiField = value;
                    this.RaisePropertyChanged("BankaVergiNumarasi");
                }
            }
        }
        
        /// <summary>
        /// Order=6 makes this the last element. A null array is omitted and reads back null, so
        /// check for null before iterating; an assigned array is compared by reference in the
        /// setter.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public DtoOnlineEkstreUyeIsYeriCevap[] UyeIsYeriCevap {
            get {
                return this.UyeIsYeriCevapField;
            }
            set {
                if ((object.ReferenceEquals(this.UyeIsYeriCevapField, value) != true)) {
                    this.UyeIsYeriCevapField = value;
                    this.RaisePropertyChanged("UyeIsYeriCevap");
                }
            }
        }
        
        /// <summary>
        /// Raised for any of the seven data properties of this type after its value changes.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Copies the delegate before testing it so the invocation uses the same handler list that
        /// was checked; with no subscribers nothing happens.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

#pragma warning restore 1591
