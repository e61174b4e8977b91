/*
 * Plain data classes that describe an account: a HesapTanimi header plus a list of Hareket
 * entries. They have no logic and share their class names with isbanknamespace, so the namespace
 * keeps them apart.
 */
namespace Yapikredinamespace
{
    public class Hesap
    {
        public HesapTanimi HesapTanimi { get; set; }

        public System.Collections.Generic.List<Hareket> Hareketler { get; set; }
    }

    public class HesapTanimi
    {
        public string AcilisBakiyesi { get; set; }

        public string DovizTipi { get; set; }

        public long HesapNo { get; set; }

        public string KapanisBakiyesi { get; set; }

        public string SubeAdi { get; set; }

        public long SubeKodu { get; set; }
    }

    /// <summary>
    /// Amounts and balances are strings, so callers must parse them. FizikselIslemTarihi,
    /// MuhasebeTarihi and Valor are long values whose encoding is not set here.
    /// </summary>
    public class Hareket
    {
        public string Aciklama { get; set; }

        public string AlacakliVkn { get; set; }

        public string AnlikBakiye { get; set; }

        public string BorcAlacak { get; set; }

        public string BorcluVkn { get; set; }

        public string DekontNo { get; set; }

        public long FizikselIslemTarihi { get; set; }

        public string GonderenAd { get; set; }

        public string GonderenBanka { get; set; }

        public string GonderenIbanNo { get; set; }

        public string GonderenSube { get; set; }

        public string HareketKey { get; set; }

        public string IslemTipi { get; set; }

        public string KarsiHesapVNo { get; set; }

        public string KontratNo { get; set; }

        public long MuhasebeTarihi { get; set; }

        public string Saat { get; set; }

        public long SiraNo { get; set; }

        public string Tutar { get; set; }

        public long Valor { get; set; }
    }
}
