/*
 * Holds one FirsatIslemleri row, tied to a Firsatlar row only by the value of the nullable
 * FirsatId.
 */
namespace IxvoFen.Data
{
    using System;
    
    public partial class FirsatIslemleri
    {
        public int Id { get; set; }
        public Nullable<int> FirsatId { get; set; }
        public Nullable<System.DateTime> IslemTarihi { get; set; }
        public string IslemAciklamasi { get; set; }
        public string IslemKonu { get; set; }
    }
}
