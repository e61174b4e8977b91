/*
 * Records one request per row for the BigDataIstekleri set. IstekBasladi, IstekTamamlandi and the
 * two timestamps are independent nullable columns that nothing here keeps in step.
 */
namespace IxvoFen.Data
{
    using System;
    
    public partial class BigDataIstekleri
    {
        public int Id { get; set; }
        public string Vkno { get; set; }
        public string IstekTuru { get; set; }
        public Nullable<bool> IstekBasladi { get; set; }
        public Nullable<bool> IstekTamamlandi { get; set; }
        public Nullable<System.DateTime> TamamlanmaZamani { get; set; }
        public Nullable<System.DateTime> IStekZamani { get; set; }
    }
}
