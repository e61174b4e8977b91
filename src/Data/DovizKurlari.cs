/*
 * Holds one row of the DovizKurlari set: a Tarih, a DovizTuru code, four nullable rate columns and
 * a GuncellemeZamani stamp.
 */
namespace IxvoFen.Data
{
    using System;
    
    public partial class DovizKurlari
    {
        public int ID { get; set; }
        public string SirketKodu { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        /// <summary>
        /// A short code that matches Dovizturleri.DovizTuru by value only.
        /// </summary>
        public Nullable<short> DovizTuru { get; set; }
        public Nullable<decimal> AlisKuru { get; set; }
        public Nullable<decimal> SatisKuru { get; set; }
        public Nullable<decimal> EfektAlis { get; set; }
        public Nullable<decimal> EfektSatis { get; set; }
        public string MerkezBankasiKodu { get; set; }
        public Nullable<System.DateTime> GuncellemeZamani { get; set; }
    }
}
