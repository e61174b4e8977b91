/*
 * Declares plain record classes whose members are all auto-implemented get/set properties, with no
 * constructors, methods or validation, so callers can set any value in any order. In every class
 * that has members, the first property is an identifier-like int or long and is the only
 * non-nullable value type. Every other number, date, flag and Guid is nullable, and strings and
 * byte arrays are reference types. A new instance therefore has 0 in its identifier and null
 * everywhere else. Links between classes exist only as matching property names, such as MusteriId
 * or TicketId, and nothing here checks them.
 */
using System;

namespace IxvoFen.Data
{
    /// <summary>
    /// Holds one record with many independent nullable properties; none is derived from another, so
    /// counts, prices and flags must be kept consistent by whatever code fills them.
    /// </summary>
    public class Lisanslar
    {
        public int Id { get; set; }
        public int? UrunId { get; set; }
        /// <summary>
        /// Being Guid?, this separates "not set" (null) from any actual Guid, including Guid.Empty;
        /// comparisons must handle both.
        /// </summary>
        public Guid? LisansKoduUrunSeriNo { get; set; }
        public string LisansAnahtari { get; set; }
        public DateTime? LisanslamaTarihi { get; set; }
        public DateTime? LisansSonYenilemeTarihi { get; set; }
        public DateTime? GarantiSuresi { get; set; }
        public string Aciklama { get; set; }
        /// <summary>
        /// LisansBedeli, Fiyat and Miktar are separate decimal? values, and no computation here
        /// ties one to the others. Arithmetic on them yields null if either operand is null: for
        /// example, 2m * null gives null rather than 0.
        /// </summary>
        public decimal? LisansBedeli { get; set; }
        /// <summary>
        /// The second i of this name is the dotless ı, so it is a different identifier from
        /// MusteriId in the other classes, and any name-based matching must use it exactly as
        /// written.
        /// </summary>
        public int? Musteriıd { get; set; }
        /// <summary>
        /// As a bool? this has three states. `Demo == true` is false for null, while `Demo !=
        /// false` is true for null, so each reader must decide where null falls.
        /// </summary>
        public bool? Demo { get; set; }
        public DateTime? KurulumTarihi { get; set; }
        public string HddNo { get; set; }
        public string CpuNo { get; set; }
        public string SqlName { get; set; }
        public string SqlLCID { get; set; }
        public string SqlProductVersion { get; set; }
        public string UrunAdi { get; set; }
        public string SetTuru { get; set; }
        public decimal? Miktar { get; set; }
        public bool? Onay { get; set; }
        public DateTime? OnayTarihi { get; set; }
        public string Onaylayan { get; set; }
        public decimal? Fiyat { get; set; }
        public bool? Faturanlandi { get; set; }
        public DateTime? FaturaTarihi { get; set; }
        public string Durum { get; set; }
        public string FaturaNo { get; set; }
        public DateTime? LisansTalepTarihi { get; set; }
        public int? KullaniciSayisi { get; set; }
        /// <summary>
        /// The six e-document flags are independent bool? values; setting one does not affect the
        /// others, and each can be null as well as true or false.
        /// </summary>
        public bool? Efatura { get; set; }
        public bool? Earsiv { get; set; }
        public bool? Eirsaliye { get; set; }
        public bool? Emustahsil { get; set; }
        public bool? ESmmakbuz { get; set; }
        public bool? Edefter { get; set; }
        public int? MobilKullaniciSayisi { get; set; }
        /// <summary>
        /// Stored only as a string; nothing here parses or checks its contents, so any text,
        /// including null or empty, is accepted.
        /// </summary>
        public string JsonModulSecimi { get; set; }
        public DateTime? SonOnlineZamani { get; set; }
        /// <summary>
        /// The add and edit user names and their dates are separate properties, and nothing keeps a
        /// name and its date in step.
        /// </summary>
        public string EkleyenKullanici { get; set; }
        public DateTime? EklemeTarihi { get; set; }
        public string DuzenleyenKullanici { get; set; }
        public DateTime? DuzeltmeTarihi { get; set; }
    }
    /// <summary>
    /// Log record whose three bool? flags are independent, so a single instance can have any
    /// combination of them set, unset or null.
    /// </summary>
    public class Loglar
    {
        public int Id { get; set; }
        public string LogAciklama { get; set; }
        public string IpNo { get; set; }
        public string HostName { get; set; }
        public string Aciklama { get; set; }
        public bool? BoolErpLog { get; set; }
        public int? MusteriId { get; set; }
        public string ProgramTuru { get; set; }
        public DateTime? Tarih { get; set; }
        public bool? KullaniciGirisCikisi { get; set; }
        public bool? Hata { get; set; }
    }
    /// <summary>
    /// Location record identified by a long rather than an int, unlike every other class here.
    /// </summary>
    public class MobilKullaniciKonumlari
    {
        public long Id { get; set; }
        /// <summary>
        /// Typed int? while MobilKullanicilar.Id is a non-nullable int; a null here matches no
        /// instance.
        /// </summary>
        public int? MobilKullaniciId { get; set; }
        public DateTime? TarihSaat { get; set; }
        /// <summary>
        /// Coordinates are strings, so turning them into numbers is left to the reader. Parsing
        /// with a culture whose decimal separator is a comma would misread "41.5".
        /// </summary>
        public string KonumLong { get; set; }
        public string KonumLat { get; set; }
        public string Aciklama { get; set; }
    }
    /// <summary>
    /// Mobile user record; its MusteriId and LisansOnayli are nullable and are not checked against
    /// any other class.
    /// </summary>
    public class MobilKullanicilar
    {
        public int Id { get; set; }
        public int? MusteriId { get; set; }
        public string Kodu { get; set; }
        public string Adi { get; set; }
        public string MerkezIp { get; set; }
        public string FirmaAdi { get; set; }
        public DateTime? SonGuncelleme { get; set; }
        public string FirmaVkno { get; set; }
        public bool? LisansOnayli { get; set; }
    }
    /// <summary>
    /// Document record that can also describe a folder. IsFolder and ParentID are plain nullable
    /// values, so a folder may carry a Belge payload and ParentID may name any number or none.
    /// </summary>
    public class MusteriBelgeleri
    {
        public int Id { get; set; }
        public int? ParentID { get; set; }
        public int? CustomerId { get; set; }
        public bool? IsFolder { get; set; }
        public DateTime? LastWriteTime { get; set; }
        /// <summary>
        /// The whole content is held as one byte array. The property stores the array reference it
        /// receives, so later changes to that array are visible through this property.
        /// </summary>
        public byte[] Belge { get; set; }
        public string BelgeTuru { get; set; }
        public string BelgeAdi { get; set; }
    }
    /// <summary>
    /// Session entry keyed by ClientId with the time of the last session; duplicates for the same
    /// ClientId and user are not prevented here.
    /// </summary>
    public class MusteriClientAcikOturumlar
    {
        public int Id { get; set; }
        public int? ClientId { get; set; }
        public string KullaniciAdi { get; set; }
        public DateTime? SonOturumZamani { get; set; }
    }
    /// <summary>
    /// Running-program entry per ClientId; ExeAdi is a free string and SonCalismaZamani is
    /// nullable.
    /// </summary>
    public class MusteriClientCalisanProgramlar
    {
        public int Id { get; set; }
        public int? ClientId { get; set; }
        public string ExeAdi { get; set; }
        public DateTime? SonCalismaZamani { get; set; }
    }
    /// <summary>
    /// Client machine record; hardware fields such as Ram and Hdd are strings, so no unit or
    /// numeric format is imposed.
    /// </summary>
    public class MusteriClientleri
    {
        public int Id { get; set; }
        public int? MusteriID { get; set; }
        public string Kullanici { get; set; }
        public string RdpIp { get; set; }
        public string UserName { get; set; }
        public string UserPass { get; set; }
        public string DestekPrgId1 { get; set; }
        public string DestekPrgParola1 { get; set; }
        public string DestekPrgId2 { get; set; }
        public string DestekPrgParola2 { get; set; }
        /// <summary>
        /// The three previous-user slots use an unsuffixed name, then 1 and 2. Their string names
        /// are spelled with the dotless ı, while the matching date names use a plain i, so each
        /// pair must be addressed by these exact spellings.
        /// </summary>
        public string OncekiKullanıcı { get; set; }
        public DateTime? OncekiKullaniciSonTarihi { get; set; }
        public string OncekiKullanıcı1 { get; set; }
        public DateTime? OncekiKullaniciSonTarihi1 { get; set; }
        public string OncekiKullanıcı2 { get; set; }
        public DateTime? OncekiKullaniciSonTarihi2 { get; set; }
        public string IsletimSistemi { get; set; }
        public string KullanimAmaci { get; set; }
        public string Islemci { get; set; }
        public string Ram { get; set; }
        public string Hdd { get; set; }
        public string Marka { get; set; }
        /// <summary>
        /// A bool?, so a machine can be marked as a server, not a server, or left unknown (null).
        /// </summary>
        public bool? Server { get; set; }
    }

    /// <summary>
    /// Call record; SesData holds any audio bytes as one array, and Sure is an int? with no unit
    /// stated in the code.
    /// </summary>
    public class MusteriGorusmeKayitlari
    {
        public int Id { get; set; }
        public int? SantralId { get; set; }
        public string ArayanKaynak { get; set; }
        public string ArananHedef { get; set; }
        public int? Sure { get; set; }
        public DateTime? Tarih { get; set; }
        public byte[] SesData { get; set; }
        public string Durum { get; set; }
        public string DigerRealSrc { get; set; }
        public string DigerUniquid { get; set; }
        public int? RehberId { get; set; }
        public string SirketKodu { get; set; }
        public string GorusulenKonu { get; set; }
        public string GorusulenDetaylar { get; set; }
        public string GorusenKullanici { get; set; }
        public int? MusteriId { get; set; }
    }
    /// <summary>
    /// Central record, identified by MusteriId rather than Id, which the other classes refer to
    /// through same-named int? properties.
    /// </summary>
    public class Musteriler
    {
        public int MusteriId { get; set; }
        public string SirketKodu { get; set; }
        public bool? Aktif { get; set; }
        public short? Turu { get; set; }
        public string Kodu { get; set; }
        public string Adi { get; set; }
        public string Ilgili { get; set; }
        public string GrupKodu { get; set; }
        public string AltGrupKodu { get; set; }
        public string Il { get; set; }
        public string IlKodu { get; set; }
        public string Ilce { get; set; }
        public string IlceKodu { get; set; }
        public string VergiNo { get; set; }
        public string VergiDaire { get; set; }
        public string TckNo { get; set; }
        public string Tel1 { get; set; }
        public string Tel2 { get; set; }
        public string Tel3 { get; set; }
        public string CepTel { get; set; }
        public string Fax { get; set; }
        public string Adres { get; set; }
        /// <summary>
        /// Latide and Longutude are strings, while KonumLatitude and KonumLongitude further down
        /// are decimal?. The two pairs are independent, and updating one pair does not change the
        /// other.
        /// </summary>
        public string Latide { get; set; }
        public string Longutude { get; set; }
        public string Not1 { get; set; }
        public string Not2 { get; set; }
        public string Ozelkod1 { get; set; }
        public string Ozelkod2 { get; set; }
        public string Ozelkod3 { get; set; }
        public string Ozelkod4 { get; set; }
        public string Ozelkod5 { get; set; }
        public decimal? Risklimit { get; set; }
        public decimal? SiparisRiskLimit { get; set; }
        public string TicariTuru { get; set; }
        public string Email { get; set; }
        public string WebSite { get; set; }
        public int? PlasiyerId { get; set; }
        public string Facebook { get; set; }
        public string Twitter { get; set; }
        public decimal? KonumLatitude { get; set; }
        public decimal? KonumLongitude { get; set; }
        public string Ulke { get; set; }
        public string MerkezIp { get; set; }
        public byte[] Resim { get; set; }
        public bool? DemoKuruldu { get; set; }
        public DateTime? DemoKurulumTarihi { get; set; }
        public string Parola { get; set; }
        public string YedeklemeServerKonumu { get; set; }
        /// <summary>
        /// Five numbered backup slots pair a file name with a time. The first slot has no suffix,
        /// the rest run 2 to 5, and nothing here orders or rotates them.
        /// </summary>
        public string SonYedeklemeDosyaAdi { get; set; }
        public DateTime? SonYedeklemeZamani { get; set; }
        public string SonYedeklemeDosyaAdi2 { get; set; }
        public DateTime? SonYedeklemeZamani2 { get; set; }
        public string SonYedeklemeDosyaAdi3 { get; set; }
        public DateTime? SonYedeklemeZamani3 { get; set; }
        public string SonYedeklemeDosyaAdi4 { get; set; }
        public DateTime? SonYedeklemeZamani4 { get; set; }
        public string SonYedeklemeDosyaAdi5 { get; set; }
        public DateTime? SonYedeklemeZamani5 { get; set; }
        public string YedeklemeSifresi { get; set; }
        public DateTime? SonIletisimZamani { get; set; }
        public int? MutabakatMailPort { get; set; }
        public bool? MutabakatMailSsl { get; set; }
        public bool? MutabakatUseDefaultCreadential { get; set; }
        public string MutabakatMailYaziAnaBaBs { get; set; }
        public string MutabakatMailYaziAnaHesapMutabakat { get; set; }
        public string Sifre { get; set; }
        public string MutabakatMailServer { get; set; }
        public string MutabakatMailAdresi { get; set; }
        public string MutabakatMailKullaniciAdi { get; set; }
        public string MutabakatMailParola { get; set; }
        public int? BayiId { get; set; }
        public string SonIletisimNedeni { get; set; }
        public string Notlar { get; set; }
        public string SonIletisimIp { get; set; }
        public DateTime? VersiyonGuncellemeSonu { get; set; }
        /// <summary>
        /// KullaniciSayisi, ErpKullaniciSayisi and LisansKullaniciSayisi are separate int? counts;
        /// no rule here relates them or limits one by another.
        /// </summary>
        public int? KullaniciSayisi { get; set; }
        /// <summary>
        /// Module flags are independent bool? values with a null state, so a check like
        /// `ModulEfatura == true` treats unset the same as false.
        /// </summary>
        public bool? ModulEfatura { get; set; }
        public bool? ModulEarsivFatura { get; set; }
        public bool? ModulZiraatOdasi { get; set; }
        public bool? ModulPersonel { get; set; }
        public bool? ModulDuranVarlik { get; set; }
        public bool? ModulEdefter { get; set; }
        public bool? ModulEIrsaliye { get; set; }
        public bool? ModulEmustahsil { get; set; }
        public bool? ModulGenelMuhasebe { get; set; }
        public bool? ModulCiftlik { get; set; }
        public string SunucuIp { get; set; }
        public DateTime? SonOnlineZamani { get; set; }
        public int? MobilKullaniciSayisi { get; set; }
        public int? ErpKullaniciSayisi { get; set; }
        public string ErisimIp { get; set; }
        public string ErisimLokasyon { get; set; }
        public string ErisimUlke { get; set; }
        public string ErisimIsp { get; set; }
        public string ErisimOrg { get; set; }
        public int? AktifLisansTuru { get; set; }
        public string ErisimHostName { get; set; }
        public string ErisimSunucuAdi { get; set; }
        public string ErisimSehir { get; set; }
        public string MevcutVersiyon { get; set; }
        public string GirisBedeliOdemeLinki { get; set; }
        public decimal? GirisBedeliTutari { get; set; }
        public bool? GirisBedeliOdendi { get; set; }
        public int? MukellefSorguSayisi { get; set; }
        public bool? LisansAktivasyonuOdendi { get; set; }
        public bool? YonetimRaporLisasiVar { get; set; }
        public string YonetimRaporUrl { get; set; }
        public string YonetimRaporIp { get; set; }
        public string MevcutSurumTipi { get; set; }
        public string OzelNot1 { get; set; }
        public string OzelNot2 { get; set; }
        public int? LisansKullaniciSayisi { get; set; }
        public int? LisansMobilKullaniciSayisi { get; set; }
        public DateTime? YedeklemeAnlasmaBitisTarihi { get; set; }
        public int? OnemSeviyesi { get; set; }
        public string EntegratorKullaniciAdi { get; set; }
        public string EntegratorSifre { get; set; }
        /// <summary>
        /// Loaded and spent counts are separate int? values. Their lifted difference is null if
        /// either is null; for example, 100 - 30 gives 70, but 100 - null gives null rather than
        /// 100.
        /// </summary>
        public int? YuklenenKontor { get; set; }
        public int? HarcananKontor { get; set; }
        public DateTime? SonKontorKontrolTarihi { get; set; }
    }
    /// <summary>
    /// Integrator account per MusteriId, with EntegratorTuru held as a bare int? whose values are
    /// not listed here.
    /// </summary>
    public class MusteriOnayliEntegrator
    {
        public int Id { get; set; }
        public int? MusteriId { get; set; }
        public string KullaniciAdi { get; set; }
        public string Parola { get; set; }
        public string Vkno { get; set; }
        public int? EntegratorTuru { get; set; }
        public string KisaUnvan { get; set; }
        public string KisaAdi { get; set; }
        public string KisaSoyadi { get; set; }
    }
    /// <summary>
    /// Error entry that refers to its customer by a free string, Musteri, not by a numeric id.
    /// </summary>
    public class OnlineMutabakatHatalari
    {
        public int Id { get; set; }
        public string Musteri { get; set; }
        public string Hata { get; set; }
        public DateTime? Tarih { get; set; }
    }
    /// <summary>
    /// Each record stores both numeric and text forms of some values, such as Ay with AyYazi and
    /// MutabakatTuru with MutabakatTuruYazi. Nothing keeps the pairs consistent.
    /// </summary>
    public class OnlineMutabakatlar
    {
        public int Id { get; set; }
        public int? MusteriId { get; set; }
        public int? Yil { get; set; }
        public int? Ay { get; set; }
        public string AyYazi { get; set; }
        public DateTime? Tarih { get; set; }
        public int? MutabakatTuru { get; set; }
        public string MutabakatTuruYazi { get; set; }
        /// <summary>
        /// Two amount and count pairs: decimal? totals and int? counts, each nullable on its own.
        /// </summary>
        public decimal? BaTutar { get; set; }
        public int? BaAdet { get; set; }
        public decimal? BsTutar { get; set; }
        public int? BsAdet { get; set; }
        public string Email { get; set; }
        public string VergiNo { get; set; }
        public string CariAdi { get; set; }
        public string CariAdresi { get; set; }
        public string CariIl { get; set; }
        public string CariIlce { get; set; }
        public string Yetkili { get; set; }
        /// <summary>
        /// Mutabikiz and MutabakatTikladi are separate bool? flags, each with its own date, so one
        /// can be set without the other.
        /// </summary>
        public bool? Mutabikiz { get; set; }
        public string MutabikizYapan { get; set; }
        public string MutabikizIp { get; set; }
        public DateTime? MutabakatTarihi { get; set; }
        public bool? MutabakatTikladi { get; set; }
        public DateTime? MutabakatTikTarihi { get; set; }
        public string GlobalGuid { get; set; }
        public decimal? HesapMutabakatTutari { get; set; }
        public DateTime? HesapMutabakatTarihi { get; set; }
        public string Aciklama { get; set; }
        public string MutabakatiIsteyenFirma { get; set; }
        public string MutabakatiIsteyenKisi { get; set; }
        /// <summary>
        /// Three byte-array files each come with a separate name and type string. The payload, name
        /// and type of a file are set independently and may disagree.
        /// </summary>
        public byte[] MutabakatDosya { get; set; }
        public string MutabakatDosyaAdi { get; set; }
        public string MutabakatDosyaTuru { get; set; }
        public bool? Yanitlandi { get; set; }
        public byte[] ExtreDosya { get; set; }
        public string ExtreDosyaAdi { get; set; }
        public string ExtreDosyaTuru { get; set; }
        public byte[] YuklenenMutabakatDosya { get; set; }
        public string YuklenenMutabakatDosyaAdi { get; set; }
        public DateTime? EklemeTarihi { get; set; }
        public string MutabikizNotu { get; set; }
        public string YuklenenMutabakatDosyaTuru { get; set; }
        public DateTime? SonGecerlilikTarihi { get; set; }
        /// <summary>
        /// These two bool? flags are only stored; no code here enforces that a file is present when
        /// either is true.
        /// </summary>
        public bool? MutabakatDosyaZorunlu { get; set; }
        public bool? MutabikDegilseExtreZorunlu { get; set; }
        public int? MailgonderimSayisi { get; set; }
        /// <summary>
        /// The foreign-currency amount and its currency code are separate; a non-null amount with a
        /// null code is accepted.
        /// </summary>
        public decimal? HesapMutabakatDovizTutari { get; set; }
        public string HesapMutabakatDovizTuru { get; set; }
    }
    /// <summary>
    /// Project record identified by ProjeId; Dokuman1 to 5 are paired with DokumanName1 to 5 by
    /// number only.
    /// </summary>
    public class Projeler
    {
        public int ProjeId { get; set; }
        public string Adi { get; set; }
        public string Aciklama { get; set; }
        public int? UrunId { get; set; }
        public string Not1 { get; set; }
        public string Not2 { get; set; }
        public string Not3 { get; set; }
        public DateTime? Baslangic { get; set; }
        public DateTime? Bitis { get; set; }
        public DateTime? KayitTarihi { get; set; }
        public int? MusteriId { get; set; }
        public byte[] Dokuman1 { get; set; }
        public byte[] Dokuman2 { get; set; }
        public byte[] Dokuman3 { get; set; }
        public byte[] Dokuman4 { get; set; }
        public byte[] Dokuman5 { get; set; }
        public string DokumanName1 { get; set; }
        public string DokumanName2 { get; set; }
        public string DokumanName3 { get; set; }
        public string DokumanName4 { get; set; }
        public string DokumanName5 { get; set; }
        public string SirketKodu { get; set; }
    }
    /// <summary>
    /// Contact record identified by RehberId, with an optional MusteriId that is not checked.
    /// </summary>
    public class Rehber
    {
        public int RehberId { get; set; }
        public bool? Aktif { get; set; }
        public string Kodu { get; set; }
        public string Adi { get; set; }
        public string GrupKodu { get; set; }
        public string AltGrupKodu { get; set; }
        public string Il { get; set; }
        public string IlKodu { get; set; }
        public string Ilce { get; set; }
        public string IlceKodu { get; set; }
        public string TckNo { get; set; }
        public string Tel1 { get; set; }
        public string Tel2 { get; set; }
        public string Tel3 { get; set; }
        public string CepTel { get; set; }
        public string Not1 { get; set; }
        public string Not2 { get; set; }
        public int? MusteriId { get; set; }
    }
    /// <summary>
    /// Query record with two independent bool? states, Hazirlandi and Calisiyor, plus a result byte
    /// array. Both flags may be true, false or null at once.
    /// </summary>
    public class SorguServisiDisSorgular
    {
        public int Id { get; set; }
        public string SorguNo { get; set; }
        public string Sorgu { get; set; }
        public bool? Hazirlandi { get; set; }
        public bool? Calisiyor { get; set; }
        public DateTime? CalismaZamani { get; set; }
        public byte[] Sonuc { get; set; }
        public string UserName { get; set; }
        public string Durum { get; set; }
    }

    /// <summary>
    /// Request record; Durum is a byte?, so it holds 0 to 255 or null, and its meaning is not
    /// defined here.
    /// </summary>
    public class Talepler
    {
        public int TalepId { get; set; }
        public string TalepNo { get; set; }
        public string Konu { get; set; }
        public string Aciklama { get; set; }
        public byte[] EkliDosya1 { get; set; }
        public byte[] EkliDosya2 { get; set; }
        public byte[] EkliDosya3 { get; set; }
        public byte[] EkliDosya4 { get; set; }
        public byte[] EkliDosya5 { get; set; }
        /// <summary>
        /// KayıtEden and KayıtYontemi are spelled with the dotless ı and must be referenced exactly
        /// so.
        /// </summary>
        public string KayıtEden { get; set; }
        public string Eposta { get; set; }
        public string Tel { get; set; }
        public string KayıtYontemi { get; set; }
        public byte? Durum { get; set; }
        public int? UrunId { get; set; }
        public DateTime? OkunmaZamani { get; set; }
        public DateTime? Tarih { get; set; }
        public string SirketKodu { get; set; }
    }
    /// <summary>
    /// Reply record; TalepId is int? while Talepler.TalepId is a non-nullable int, and nothing
    /// enforces the match.
    /// </summary>
    public class TalepYanitlari
    {
        public int Id { get; set; }
        public int? TalepId { get; set; }
        public DateTime? Tarih { get; set; }
        public string YapilanIslem { get; set; }
        public string Aciklama { get; set; }
        public byte[] Dokuman1 { get; set; }
        public byte[] Dokuman2 { get; set; }
        public byte[] Dokuman3 { get; set; }
        public string DokumanName1 { get; set; }
        public string DokumanName2 { get; set; }
        public string DokumanName3 { get; set; }
        public string IslemiYapan { get; set; }
        public byte? OkunmaDurumu { get; set; }
        public string SirketKodu { get; set; }
    }
    /// <summary>
    /// Action entry per TicketId, which also carries a TicketMailUId string with the same name as a
    /// property of Tickets.
    /// </summary>
    public class TicketIslemler
    {
        public int Id { get; set; }
        public DateTime? Tarih { get; set; }
        public int? TicketId { get; set; }
        public string Kullanici { get; set; }
        public string Aciklama { get; set; }
        public string TicketMailUId { get; set; }
    }
    /// <summary>
    /// One stored mail address per record; duplicates and empty strings are not rejected here.
    /// </summary>
    public class TicketMailSpamAdresler
    {
        public int Id { get; set; }
        public string SpamMail { get; set; }
    }
    public class TicketNotlari
    {
        public int Id { get; set; }
        public DateTime? Tarih { get; set; }
        public int? TicketId { get; set; }
        public string Kullanici { get; set; }
        public string Konu { get; set; }
        public string Detay { get; set; }
        public int? Turu { get; set; }
    }
    /// <summary>
    /// Mail settings record; MailPort is int? with no range check, so 0, negative or values above
    /// 65535 are accepted as stored.
    /// </summary>
    public class TicketParametreleri
    {
        public int Id { get; set; }
        public string MailServer { get; set; }
        public int? MailPort { get; set; }
        public bool? MailSsl { get; set; }
        public bool? UseDefaultCreadential { get; set; }
        public string MailKullaniciAdi { get; set; }
        public string MailAdresi { get; set; }
        public string MailParola { get; set; }
        public string GizliCCMail { get; set; }
        public string TicketSistemiAdi { get; set; }
        public string TicketMailLogoYolu { get; set; }
        public string TicketSiteAdress { get; set; }
        public string TicketMailLinkImageYolu { get; set; }
    }
    /// <summary>
    /// Main ticket record. The text fields that sit beside an id, such as KategoriAciklamasi beside
    /// KategoriId and SlaAciklamasi beside SlaId, are stored copies and are not looked up from
    /// those ids.
    /// </summary>
    public class Tickets
    {
        public int Id { get; set; }
        public DateTime? Tarih { get; set; }
        public int? MusteriId { get; set; }
        /// <summary>
        /// A string named Guid. Inside Tickets the simple name Guid binds to this property, so any
        /// member added here would need System.Guid to reach the type.
        /// </summary>
        public string Guid { get; set; }
        public string SorumluKullanici { get; set; }
        public string SorumluDepartman { get; set; }
        public string IlgiliKisi { get; set; }
        public string Konu { get; set; }
        public string Detaylar { get; set; }
        public bool? Kapatildi { get; set; }
        public int? DurumKodu { get; set; }
        public string DurumYazi { get; set; }
        public string IslemYapan { get; set; }
        public DateTime? BaslangicTarihi { get; set; }
        public DateTime? BitisTarihi { get; set; }
        /// <summary>
        /// ToplamSaat is stored, not computed from BaslangicTarihi and BitisTarihi, so it can
        /// differ from their span.
        /// </summary>
        public decimal? ToplamSaat { get; set; }
        public int? KategoriId { get; set; }
        public string KategoriAciklamasi { get; set; }
        public string IpNo { get; set; }
        public string PcAdi { get; set; }
        public string IletisimMailAdresi { get; set; }
        public string OncelikDurumu { get; set; }
        public bool? BayiOnay { get; set; }
        public string BayiNot { get; set; }
        public bool? TicketOtoMail { get; set; }
        public string TicketMailUId { get; set; }
        public int? SlaId { get; set; }
        public string SlaAciklamasi { get; set; }
        public bool? YazilimTicketOlusturuldu { get; set; }
        public int? YazilimTicketId { get; set; }
        /// <summary>
        /// The three rating values are short? with no range limits in this code; any short or null
        /// is accepted.
        /// </summary>
        public short? SorunGiderilmeMemnuniyeti { get; set; }
        public short? GenelProgramMemnuniyeti { get; set; }
        public short? Destekpersonelimemmnuniyeti { get; set; }
        public string GenelMemnuniyetNotlari { get; set; }
        public string AnketGuidId { get; set; }
    }
    /// <summary>
    /// Category record with three int? values RenkR, RenkG and RenkB that are not limited to any
    /// range here.
    /// </summary>
    public class TicketsKategori
    {
        public int Id { get; set; }
        public string KategoriAdi { get; set; }
        public int? RenkR { get; set; }
        public int? RenkG { get; set; }
        public int? RenkB { get; set; }
    }
    public class TicketSlaSureleri
    {
        public int Id { get; set; }
        public string Adi { get; set; }
        /// <summary>
        /// Minimum and maximum are independent int? values; nothing prevents a minimum of 8 with a
        /// maximum of 4.
        /// </summary>
        public int? SureMinSaat { get; set; }
        public int? SureMaxSaat { get; set; }
    }
    // Entity sets declared by Erp_EntitiyEntities; no job reads their members.
    public class TicketsYazilim { }
    /// <summary>
    /// These classes have no members, so an instance carries nothing beyond its object identity.
    /// </summary>
    public class TicketsYazilimKategori { }
    public class TurmobMukellefSorgu { }
    public class Urunler { }
    public class UrunVersiyonlari { }
    public class WebBankaUser { }
}
