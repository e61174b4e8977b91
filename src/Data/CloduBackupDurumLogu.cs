/*
 * Logs one run per row for the CloduBackupDurumLogu set, with start and end times, a Basarili flag
 * and free-text DurumLogu, all as plain properties. A null Basarili counts as neither success nor
 * failure.
 */
namespace IxvoFen.Data
{
    using System;
    
    public partial class CloduBackupDurumLogu
    {
        public int Id { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public Nullable<int> MusteriId { get; set; }
        public Nullable<bool> Basarili { get; set; }
        public Nullable<System.DateTime> BaslamaZamani { get; set; }
        public Nullable<System.DateTime> BitisZamani { get; set; }
        public string GorevAdi { get; set; }
        public string ComputerName { get; set; }
        public string UserName { get; set; }
        public string DurumLogu { get; set; }
    }
}
