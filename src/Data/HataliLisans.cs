/*
 * Logs one HataliLisans row. The property HatalıLisans uses the dotless ı, so an ASCII spelling
 * does not compile.
 */
namespace IxvoFen.Data
{
    using System;
    
    public partial class HataliLisans
    {
        public int Id { get; set; }
        public string HatalıLisans { get; set; }
        public string IpNo { get; set; }
        public string HostName { get; set; }
        public string Aciklama { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
    }
}
