/*
 * Holds one GuncelVersiyonTakip row for a MusteriId. It has the same Onaylandi, OnayTarihi and
 * OnaylananTutar columns as Firsatlar, plus IslemTarihi and IslemYapanKullanici. Nothing here
 * fills or checks any of them.
 */
namespace IxvoFen.Data
{
    using System;
    
    public partial class GuncelVersiyonTakip
    {
        public int Id { get; set; }
        public Nullable<int> MusteriId { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public string Aciklama { get; set; }
        public string Detay { get; set; }
        public Nullable<decimal> OnaylananTutar { get; set; }
        public Nullable<bool> Onaylandi { get; set; }
        public Nullable<System.DateTime> OnayTarihi { get; set; }
        public string OdemeLinki { get; set; }
        public Nullable<System.DateTime> IslemTarihi { get; set; }
        public string IslemYapanKullanici { get; set; }
    }
}
