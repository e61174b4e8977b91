/*
 * Holds one KullanicilarDisProgram row: login fields, a Firma name, SonSorguZamani and a
 * SqlConnectionString. All are plain strings apart from the nullable time.
 */
namespace IxvoFen.Data
{
    using System;
    
    public partial class KullanicilarDisProgram
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public string Pass { get; set; }
        public string Firma { get; set; }
        public Nullable<System.DateTime> SonSorguZamani { get; set; }
        public string SqlConnectionString { get; set; }
    }
}
