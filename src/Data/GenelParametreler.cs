/*
 * Holds one GenelParametreler row. Both settings are nullable, so readers must handle null.
 */
namespace IxvoFen.Data
{
    using System;
    
    public partial class GenelParametreler
    {
        public int Id { get; set; }
        public Nullable<bool> TicketSonKullaniciKullanimi { get; set; }
        public string TicketSistemiAdi { get; set; }
    }
}
