/*
 * Two plain data holders made only of string auto-properties, four in Tanimlamalar and ten in
 * Hareket; even Bakiye, Tarih and Miktar stay strings, so parsing, checks and defaults fall to
 * whoever reads them.
 */
namespace isbanknamespace
{
    public class Tanimlamalar
    {
        public string HesapNo { get; set; }

        public string SubeKodu { get; set; }

        public string DovizTuru { get; set; }

        public string Bakiye { get; set; }
    }

    public class Hareket
    {
        public string IslemTuru { get; set; }

        public string HareketSirano { get; set; }

        public string ISL_Id { get; set; }

        public string Tarih { get; set; }

        public string ISL_Saat { get; set; }

        public string Aciklama { get; set; }

        public string KarsiHesSahipAdUnvan { get; set; }

        public string KarsiHesapVKN { get; set; }

        public string Miktar { get; set; }

        public string Bakiye { get; set; }
    }
}
