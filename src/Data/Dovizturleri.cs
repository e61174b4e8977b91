/*
 * Maps one Dovizturleri row. The property MerkezBankasıKodu is spelled with the dotless ı.
 */
namespace IxvoFen.Data
{
    public partial class Dovizturleri
    {
        public int ID { get; set; }
        public short DovizTuru { get; set; }
        public string Aciklama { get; set; }
        public string MerkezBankasıKodu { get; set; }
    }
}
