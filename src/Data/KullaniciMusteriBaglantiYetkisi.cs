/*
 * Pairs a KullaniciAdi with a MusteriId by value only, and nothing here prevents duplicate pairs.
 */
namespace IxvoFen.Data
{
    using System;
    
    public partial class KullaniciMusteriBaglantiYetkisi
    {
        public int Id { get; set; }
        public string KullaniciAdi { get; set; }
        public Nullable<int> MusteriId { get; set; }
    }
}
