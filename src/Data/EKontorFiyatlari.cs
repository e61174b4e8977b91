/*
 * Maps one package price row. Nothing here combines TutarKdvHaric with KdvOrani.
 */
namespace IxvoFen.Data
{
    using System;
    
    public partial class EKontorFiyatlari
    {
        public int Id { get; set; }
        public string PaketAdi { get; set; }
        public Nullable<int> KontorAdeti { get; set; }
        public Nullable<decimal> TutarKdvHaric { get; set; }
        public Nullable<decimal> KdvOrani { get; set; }
    }
}
