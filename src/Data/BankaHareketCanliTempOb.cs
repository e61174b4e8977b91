/*
 * Holds one bank-movement row for the BankaHareketCanliTempOb set of Erp_EntitiyEntities as
 * get/set properties, with no logic, validation or navigation properties. Links to other rows,
 * such as HareketId, HesapId or EslenenBankaHareketId, are plain nullable ints, so any relation
 * rests only on the values that code stores. Nullable<T> members read as null when the column is
 * NULL, and string members can be null too.
 */
namespace IxvoFen.Data
{
    using System;
    
    public partial class BankaHareketCanliTempOb
    {
        /// <summary>
        /// Non-nullable, so a new instance holds 0 here until code or the database sets it.
        /// </summary>
        public int Id { get; set; }
        public string SirketKodu { get; set; }
        public Nullable<int> HareketId { get; set; }
        public Nullable<int> FirmaId { get; set; }
        public Nullable<int> BankaDriverId { get; set; }
        public Nullable<int> HesapId { get; set; }
        public string IslemNo { get; set; }
        /// <summary>
        /// The time is stored as a DateTime, while IslemTarihi and IslemSaati keep date and time as
        /// strings. Nothing here derives one from the other, so they agree only if the code that
        /// fills them keeps them in step.
        /// </summary>
        public Nullable<System.DateTime> IslemZamaniDT { get; set; }
        public string Aciklama { get; set; }
        public string AlacakBorc { get; set; }
        public string AlacakliVKN { get; set; }
        public string AmirVKN { get; set; }
        public string IslemAciklama { get; set; }
        public string BorcluVKN { get; set; }
        public string DekontNo { get; set; }
        public Nullable<decimal> IslemSonrasiBakiye { get; set; }
        public string IslemTarihi { get; set; }
        public string IslemSaati { get; set; }
        public Nullable<decimal> KullanilabilirBakiye { get; set; }
        public string LehdarTCKN { get; set; }
        public string ResponseHesapNo { get; set; }
        public string MakbuzNo { get; set; }
        public string ParaBirimi { get; set; }
        /// <summary>
        /// Lifted arithmetic makes any sum with a null operand null, for example 250m + null is
        /// null, so totals over Tutar or TutarEksiArti need ?? 0m or a null filter.
        /// </summary>
        public Nullable<decimal> Tutar { get; set; }
        public Nullable<decimal> TutarEksiArti { get; set; }
        public string VKN { get; set; }
        public string Durum { get; set; }
        public Nullable<int> HareketTabloId { get; set; }
        public string AboneNo { get; set; }
        public Nullable<decimal> Bakiye { get; set; }
        public string AliciBankaAdi { get; set; }
        public string AliciBankaKodu { get; set; }
        public string AliciSubeAdi { get; set; }
        public string BankaAdi { get; set; }
        public string Bsmv { get; set; }
        public string DekontAlacakAciklama { get; set; }
        public string EftIadeId { get; set; }
        public string EftIlgiliSorguNumarasi { get; set; }
        public string EftSorguNumarasi { get; set; }
        public string EkDetay1 { get; set; }
        public string Faiz { get; set; }
        public string FaturaDonem { get; set; }
        public string HesapNo { get; set; }
        public string IslemiYapanSube { get; set; }
        public string MusteriRef { get; set; }
        public string Valor { get; set; }
        public string YanitDurumu { get; set; }
        public string KarsiHesapIBAN { get; set; }
        /// <summary>
        /// Eslendi, the Eslenen* ids, EsleyenKullanici and EslemeTarihi are independent columns, so
        /// a row can hold Eslendi true with null ids, or the reverse.
        /// </summary>
        public Nullable<bool> Eslendi { get; set; }
        public Nullable<int> EslenenBankaFisId { get; set; }
        public Nullable<int> EslenenBankaHareketId { get; set; }
        public string EsleyenKullanici { get; set; }
        public Nullable<System.DateTime> EslemeTarihi { get; set; }
        public Nullable<int> BankaHesapErpId { get; set; }
        public Nullable<int> EslemeTuru { get; set; }
        public string ErpEntegrasyonId { get; set; }
        public string KullaniciNot { get; set; }
    }
}
