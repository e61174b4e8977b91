/*
 * Stores one request row for the CloudBackupYedekIstek set. Calisti, CalismaZamani and Logu are
 * separate nullable columns, so nothing here ensures they are filled together.
 */
namespace IxvoFen.Data
{
    using System;
    
    public partial class CloudBackupYedekIstek
    {
        public int Id { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public Nullable<int> MusteriId { get; set; }
        public string ComputerName { get; set; }
        public Nullable<bool> Calisti { get; set; }
        public Nullable<System.DateTime> CalismaZamani { get; set; }
        public string Logu { get; set; }
        public string Isteyen { get; set; }
        public string GorevAdi { get; set; }
    }
}
