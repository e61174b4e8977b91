/*
 * Maps one user row of the Kullanicilar set as plain properties. These include role text, several
 * nullable flags, an AktifTenantId, and a Token with its date.
 */
namespace IxvoFen.Data
{
    using System;
    
    public partial class Kullanicilar
    {
        public int Id { get; set; }
        public string KullaniciRolleri { get; set; }
        public string UserName { get; set; }
        public string PassKey { get; set; }
        public Nullable<bool> Admin { get; set; }
        public Nullable<int> MusteriId { get; set; }
        public string Email { get; set; }
        public Nullable<bool> Aktif { get; set; }
        public string SirKetNo { get; set; }
        public string EmailGuid { get; set; }
        public Nullable<bool> Bayi { get; set; }
        public Nullable<bool> LisansYetkisi1 { get; set; }
        public string BayiAdi { get; set; }
        public string BayiKodu { get; set; }
        public string HizliGirisLinki { get; set; }
        public Nullable<System.DateTime> SonOnlineZamani { get; set; }
        public Nullable<int> AktifTenantId { get; set; }
        public string Token { get; set; }
        /// <summary>
        /// TokenExtDate is a separate column that nothing here compares with the current time.
        /// Whether Token still counts must be decided by the code that reads both.
        /// </summary>
        public Nullable<System.DateTime> TokenExtDate { get; set; }
    }
}
