/*
 * Maps one bank account row for the BankaHesaplari set of Erp_EntitiyEntities. It covers account
 * identity, currency, accounting codes, audit stamps, a cached live balance and integration
 * settings, all as plain get/set properties. No member validates or computes anything. Links such
 * as BankaId and DevirId are bare nullable ints.
 */
namespace IxvoFen.Data
{
    using System;
    
    public partial class BankaHesaplari
    {
        public int ID { get; set; }
        public string SirketKodu { get; set; }
        public string BolumKodu { get; set; }
        public Nullable<int> BankaId { get; set; }
        public Nullable<short> HesapTuru { get; set; }
        public string HesapKodu { get; set; }
        public string HesapAdi { get; set; }
        public string Iban { get; set; }
        public string Sube { get; set; }
        public string SubeKodu { get; set; }
        public string HesapNo { get; set; }
        public Nullable<short> DovizTuru { get; set; }
        public Nullable<decimal> KrediLimiti { get; set; }
        public Nullable<decimal> TeminatTutari { get; set; }
        public string Il { get; set; }
        public string Ilce { get; set; }
        /// <summary>
        /// Three-state flag: Aktif == true excludes both false and null rows, while Aktif != false
        /// keeps the null ones.
        /// </summary>
        public Nullable<bool> Aktif { get; set; }
        public string OzelKodu { get; set; }
        public Nullable<int> DevirId { get; set; }
        public string MuhasebeKoduNakit { get; set; }
        public string MuhasebeKoduCek { get; set; }
        public string MuhasebeKoduSenet { get; set; }
        public string MuhasebeKoduVisa { get; set; }
        public string MuhasebeKoduKredi { get; set; }
        public string MuhasebeKoduKesilenCek { get; set; }
        public string EkleyenKullaniciAdiSoyadi { get; set; }
        public Nullable<int> EkleyenKullaniciId { get; set; }
        public Nullable<System.DateTime> EklemeZamani { get; set; }
        public string DuzeltenKullaniciAdiSoyadi { get; set; }
        public Nullable<int> DuzeltenKullaniciId { get; set; }
        public Nullable<System.DateTime> DuzeltmeZamani { get; set; }
        /// <summary>
        /// CanliBakiye and CanliBakiyeTarihi are separate columns. The class does not stamp the
        /// date when the balance changes, so whatever writes the balance must set both for the date
        /// to describe it.
        /// </summary>
        public Nullable<decimal> CanliBakiye { get; set; }
        public Nullable<System.DateTime> CanliBakiyeTarihi { get; set; }
        public string EntegrasyonId { get; set; }
        public string MuhasebeKoduMasraf { get; set; }
        public string EntegrasyonMusteriNo { get; set; }
        public string EntegrasyonKullaniciAdi { get; set; }
        public string EntegrasyonKullaniciKimligi { get; set; }
        public string EntegrasyonKullaniciSifre { get; set; }
        public string EntegrasyonKullaniciKey { get; set; }
        public Nullable<System.DateTime> EntegrasyonSonTarih { get; set; }
        public string EntegrasyonWebServisAdres { get; set; }
        /// <summary>
        /// The tax numbers sit in five separate columns, EntegrasyonMusteriVkno through
        /// EntegrasyonMusteriVkno5. A check against all of them has to read each property, and any
        /// of them may be null.
        /// </summary>
        public string EntegrasyonMusteriVkno { get; set; }
        public string EntegrasyonSunucu { get; set; }
        public string YetkiKodu { get; set; }
        public string CanliContentResponse { get; set; }
        public string CanliContentRequest { get; set; }
        public Nullable<System.DateTime> CanliSonKontrolTarihi { get; set; }
        public string EntegrasyonPrivateKey { get; set; }
        public string EntegrasyonMusteriVkno2 { get; set; }
        public string EntegrasyonMusteriVkno3 { get; set; }
        public string EntegrasyonMusteriVkno4 { get; set; }
        public string EntegrasyonMusteriVkno5 { get; set; }
        public string EntegrasyonClientId { get; set; }
        public string EntegrasyonClientSecret { get; set; }
    }
}
