/*
 * Holds one record of the BigDataCariler set, tagged with the source company through
 * KaynakSirketVkno and KaynakSirketAdi. All members are plain get/set properties with no logic,
 * and nearly all of them are nullable strings.
 */
namespace IxvoFen.Data
{
    public partial class BigDataCariler
    {
        public int Id { get; set; }
        public string KaynakSirketVkno { get; set; }
        public string KaynakSirketAdi { get; set; }
        /// <summary>
        /// Non-nullable, like Turu below, so a fresh instance holds 0 here rather than null until a
        /// value is set.
        /// </summary>
        public int ErpCariIdsi { get; set; }
        public string VergiNo { get; set; }
        public string TckNo { get; set; }
        public string TicariTuru { get; set; }
        public short Turu { get; set; }
        public string Kodu { get; set; }
        public string Adi { get; set; }
        public string Ilgili { get; set; }
        public string GrupKodu { get; set; }
        public string AltGrupKodu { get; set; }
        public string Il { get; set; }
        public string Ilce { get; set; }
        public string VergiDaire { get; set; }
        public string Tel1 { get; set; }
        public string Tel2 { get; set; }
        public string Tel3 { get; set; }
        public string CepTel { get; set; }
        public string Fax { get; set; }
        public string Adres { get; set; }
        /// <summary>
        /// Latide and Longutude are strings, not numbers. Any numeric comparison needs parsing that
        /// copes with null or non-numeric text.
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
        public string Email { get; set; }
        public string WebSite { get; set; }
        public string PlasiyerAdi { get; set; }
        public string Email2 { get; set; }
    }
}
