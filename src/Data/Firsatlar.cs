/*
 * Maps one Firsatlar row as plain properties. Onaylandi, OnayTarihi and OnaylananTutar are
 * independent nullable columns, so the three can disagree unless writers set them together.
 */
namespace IxvoFen.Data
{
    using System;
    
    public partial class Firsatlar
    {
        public int Id { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public string Aciklama { get; set; }
        public string Detay { get; set; }
        public Nullable<decimal> ButceTutari { get; set; }
        public Nullable<decimal> OnaylananTutar { get; set; }
        public Nullable<bool> Onaylandi { get; set; }
        public Nullable<System.DateTime> OnayTarihi { get; set; }
        public string OdemeLinki { get; set; }
    }
}
