/*
 * Maps one row of the Bankalar set: a code, a name, an Aktif flag, a web site and an
 * EntegrasyonId, with no behavior. A null Aktif is neither true nor false.
 */
namespace IxvoFen.Data
{
    using System;
    
    public partial class Bankalar
    {
        public int ID { get; set; }
        public string SirketKodu { get; set; }
        public string BolumKodu { get; set; }
        public string Kodu { get; set; }
        public string Adi { get; set; }
        public Nullable<bool> Aktif { get; set; }
        public Nullable<int> DevirId { get; set; }
        public string WebSite { get; set; }
        public string EntegrasyonId { get; set; }
    }
}
