/*
 * Holds one row of the BankaHareketleri set of Erp_EntitiyEntities as plain get/set properties,
 * with no computation between them. Many members are ids of other records, such as CariId, KasaId,
 * BankaFisId, KrediId and MuhasebeFisId. They are kept as nullable ints without navigation
 * properties, so joins must be written against these values. Borc, Alacak and Tutar are separate
 * columns, and the class does not require them to agree.
 */
namespace IxvoFen.Data
{
    using System;
    
    public partial class BankaHareketleri
    {
        public int ID { get; set; }
        public string SirketKodu { get; set; }
        public string BolumKodu { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public string No { get; set; }
        public Nullable<int> BankaId { get; set; }
        public Nullable<short> Turu { get; set; }
        public Nullable<short> HareketModul { get; set; }
        public Nullable<int> HareketBelgeId { get; set; }
        public Nullable<int> CariId { get; set; }
        public Nullable<int> KasaId { get; set; }
        public Nullable<int> BankaFisId { get; set; }
        public Nullable<int> VisaPosId { get; set; }
        public Nullable<short> GirisCikisKodu { get; set; }
        /// <summary>
        /// Tutar, DovizTutar and DovizKuru are stored as given. Nothing here checks that Tutar
        /// equals DovizTutar × DovizKuru, and a null in either factor makes that product null.
        /// </summary>
        public Nullable<decimal> Tutar { get; set; }
        public Nullable<decimal> DovizTutar { get; set; }
        public Nullable<short> DovizTuru { get; set; }
        public Nullable<decimal> DovizKuru { get; set; }
        public Nullable<decimal> Borc { get; set; }
        public Nullable<decimal> Alacak { get; set; }
        public string Aciklama { get; set; }
        public Nullable<int> PlasiyerId { get; set; }
        public Nullable<int> GirisBankaId { get; set; }
        public string CariHesapNo { get; set; }
        public string CariIban { get; set; }
        public Nullable<decimal> Komisyon { get; set; }
        public Nullable<System.DateTime> KayitTarihi { get; set; }
        public Nullable<bool> VirmanSatirHareketi { get; set; }
        public Nullable<bool> VisaPosCozuldu { get; set; }
        public Nullable<System.DateTime> BlokeCozulmeZamani { get; set; }
        public Nullable<int> PersonelFisId { get; set; }
        public Nullable<int> PersonelFisHareketId { get; set; }
        public Nullable<int> VisaPosVirmanFisId { get; set; }
        public Nullable<int> ProjeId { get; set; }
        public Nullable<int> KrediKartiHarcamaFisId { get; set; }
        public Nullable<bool> GizliBelge { get; set; }
        public Nullable<int> KrediKartiId { get; set; }
        /// <summary>
        /// The identifier contains the dotless ı, so code must spell KrediOdemePlanıd with that
        /// character; an ASCII i names a different member that is not declared.
        /// </summary>
        public Nullable<int> KrediOdemePlanıd { get; set; }
        public Nullable<int> KrediId { get; set; }
        public Nullable<decimal> GirisBankaDovizTutar { get; set; }
        public Nullable<short> GirisBankaDovizTuru { get; set; }
        public Nullable<decimal> GirisBankaDovizKuru { get; set; }
        public Nullable<int> IslemFisiMuhasebeHesapId { get; set; }
        public Nullable<int> KrediMasrafOdemeFaturasi { get; set; }
        public Nullable<int> SozlesmeOdemePlaniId { get; set; }
        public Nullable<int> SozlesmeId { get; set; }
        public Nullable<bool> SozlesmePesinatOdemesi { get; set; }
        public Nullable<int> MuhasebeHesapId { get; set; }
        public Nullable<int> MuhasebeHesapId2 { get; set; }
        /// <summary>
        /// Nullable bool, so a filter such as Muhasebelesti == true skips rows holding null as well
        /// as rows holding false.
        /// </summary>
        public Nullable<bool> Muhasebelesti { get; set; }
        public Nullable<int> MuhasebeFisId { get; set; }
        public Nullable<int> MuhasebeHesapId3 { get; set; }
        public Nullable<int> CanliHareketId { get; set; }
    }
}
