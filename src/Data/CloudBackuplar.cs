/*
 * Holds backup status for one MusteriId in the CloudBackuplar set, as plain properties. It covers
 * notification, expiry, last-success and last-contact times, drive information and sizes. Nothing
 * here relates the timestamps to one another.
 */
namespace IxvoFen.Data
{
    using System;
    
    public partial class CloudBackuplar
    {
        public int Id { get; set; }
        public Nullable<int> MusteriId { get; set; }
        public Nullable<System.DateTime> SonYedeklemeBildirimZamani { get; set; }
        public Nullable<System.DateTime> YedeklemeSonaErmeZamani { get; set; }
        public Nullable<System.DateTime> SonBasariliYedeklemeZamani { get; set; }
        /// <summary>
        /// Ten fixed file-name columns rather than a list. Code that walks them must read each
        /// property in turn, and unused slots are simply null.
        /// </summary>
        public string YedeklemeDosyaAdi1 { get; set; }
        public string YedeklemeDosyaAdi2 { get; set; }
        public string YedeklemeDosyaAdi3 { get; set; }
        public string YedeklemeDosyaAdi4 { get; set; }
        public string YedeklemeDosyaAdi5 { get; set; }
        public string YedeklemeDosyaAdi6 { get; set; }
        public string YedeklemeDosyaAdi7 { get; set; }
        public string YedeklemeDosyaAdi8 { get; set; }
        public string YedeklemeDosyaAdi9 { get; set; }
        public string YedeklemeDosyaAdi10 { get; set; }
        public string Konu { get; set; }
        public string Aciklama { get; set; }
        public Nullable<System.DateTime> ProgramSonIletisimZamani { get; set; }
        public string SurucuBilgisi { get; set; }
        /// <summary>
        /// Both sizes are nullable decimals that nothing here converts or checks.
        /// </summary>
        public Nullable<decimal> SurucudekiBosAlanMb { get; set; }
        public Nullable<decimal> ToplamYedeklemeBoyutuMb { get; set; }
        public string IpAdresi { get; set; }
    }
}
