/*
 * Holds a snapshot of one account's balances for the BankaHesaplariCanli set, with
 * GuncellemeTarihi stamping it. HesapErpId is a plain nullable int, so any link to a
 * BankaHesaplari row rests on its value alone.
 */
namespace IxvoFen.Data
{
    using System;
    
    public partial class BankaHesaplariCanli
    {
        public int Id { get; set; }
        public string SirketKodu { get; set; }
        public string BankaAdi { get; set; }
        public string SubeNo { get; set; }
        public string HesapNo { get; set; }
        public string IBAN { get; set; }
        public string ParaBirimi { get; set; }
        public Nullable<decimal> Bakiye { get; set; }
        public Nullable<decimal> KullanilabilirBakiye { get; set; }
        public Nullable<System.DateTime> GuncellemeTarihi { get; set; }
        public Nullable<int> HesapErpId { get; set; }
    }
}
