using System;
using System.Linq;
using System.Threading.Tasks;
using BankStandIn;
using IxvoFen.Bankalar;
using IxvoFen.Data;
using Xunit;

namespace IxvoFen.Tests
{
    public class FinansTests
    {
        [Fact]
        public async Task HesaplarVeHareketlerYazilirYanlisSifreLoglanir()
        {
            Ortam.Hazirla();
            var baslangic = DateTime.Now.AddDays(-3);
            await new Finans().HareketleriSorgulaVeAl();
            await new Finans().HareketleriSorgulaVeAl();
            foreach (var a in Banka10.Hesaplar("20"))
                Banka10.Dogrula(a, baslangic, DateTime.Now, 0m, m => $"QNB-{a["HesapNo"]}-{a.Id * 1000 + m.No}", m => $"{m.Time.Day}.{m.Time.Month}.{m.Time.Year}");
            Banka10.HataLoglandi(2003, "Finans Entegrasyonu Hata", "Kullanıcı adı veya şifre hatalı.");
        }
    }

    public class IsBankTests
    {
        [Fact]
        public async Task HesaplarVeHareketlerYazilirYanlisSifreLoglanir()
        {
            Ortam.Hazirla();
            var baslangic = DateTime.Now.AddDays(-7);
            await new IsBank().HareketleriSorgulaVeAl();
            await new IsBank().HareketleriSorgulaVeAl();
            foreach (var a in Banka10.Hesaplar("30"))
                Banka10.Dogrula(a, baslangic, DateTime.Now, 0m, m => $"TIB-{a["HesapNo"]}-{a.Id * 1000 + m.No}-{m["tur"]}", m => m.Time.ToString("dd.MM.yyyy"));
            Banka10.HataLoglandi(3003, "İşbankası Entegrasyonu Hata", "Hatalı kullanıcı kodu veya şifre.");
        }

        [Fact]
        public async Task DonmeyenHesapLoglanir()
        {
            Ortam.Hazirla();
            Banka10.HesapNoDegistir(3002, "1094-0999999");
            await new IsBank().HareketleriSorgulaVeAl();
            Banka10.HataLoglandi(3002, "İşbankası Entegrasyonu Hata", "Hesap Bulunamadı.");
            Assert.NotEmpty(Ortam.Hareketler(3001));
        }
    }

    public class TebBankTests
    {
        [Fact]
        public async Task HesaplarVeHareketlerYazilirYanlisSifreLoglanir()
        {
            Ortam.Hazirla();
            await new TebBank().HareketleriSorgulaVeAl();
            await new TebBank().HareketleriSorgulaVeAl();
            foreach (var a in Banka10.Hesaplar("27"))
                Banka10.Dogrula(a, DateTime.Today.AddDays(-7), DateTime.Now, (decimal?)a.Data["bloke"] ?? 0m,
                    m => $"TEB-{m.Time:dd'/'MM'/'yyyy}-{m.Time:HH:mm:ss}-{a.Id * 1000 + m.No}", m => m.Time.ToString("yyyy-MM-dd"));
            Banka10.HataLoglandi(2703, "Teb Entegrasyonu Hata", "01");
        }
    }

    public class SekerBankTests
    {
        [Fact]
        public async Task HesaplarVeHareketlerYazilirYanlisSifreLoglanir()
        {
            Ortam.Hazirla();
            await new SekerBank().HareketleriSorgulaVeAl();
            await new SekerBank().HareketleriSorgulaVeAl();
            // The fetch asks for one day from three days back: [today-3 00:00, today-2 23:59].
            foreach (var a in Banka10.Hesaplar("23"))
                Banka10.Dogrula(a, DateTime.Today.AddDays(-3), DateTime.Today.AddDays(-1), (decimal?)a.Data["bloke"] ?? 0m,
                    m => $"SKRB-{a["HesapNo"]}-{a.Id * 1000 + m.No}-{m["dekont"]}-{Soap.Amount(Math.Abs(m.Amount))}-{m.Time:yyyy.MM.dd HH:mm:ss}", m => m.Time.ToString("yyyy.MM.dd"));
            Banka10.HataLoglandi(2303, "Şekerbank Entegrasyonu Api Hatası", "Kullanıcı adı veya şifre hatalı.");
        }

        [Fact]
        public async Task DonmeyenHesapLoglanir()
        {
            Ortam.Hazirla();
            Banka10.HesapNoDegistir(2302, "6630999");
            await new SekerBank().HareketleriSorgulaVeAl();
            Banka10.HataLoglandi(2302, "Şekerbank Entegrasyonu Hata", "Lütfen doğru hesap Numarası Giriniz.");
            Assert.NotEmpty(Ortam.Hareketler(2301));
        }
    }

    /// <summary>Checks shared by the Finans, IsBank, TebBank and SekerBank tests, computed from the ledger.</summary>
    internal static class Banka10
    {
        /// <summary>The bank's accounts whose stored password is the bank's ("sifre" marks a stale one).</summary>
        public static Account[] Hesaplar(string banka) => Ortam.Defter.AccountsOf(banka).Where(a => a["sifre"] == null).ToArray();

        public static void Dogrula(Account a, DateTime baslangic, DateTime bitis, decimal bloke, Func<Movement, string> anahtar, Func<Movement, string> tarih)
        {
            BankaHesaplariCanli canli;
            using (var erp = new Erp_EntitiyEntities())
                canli = erp.BankaHesaplariCanli.Where(c => c.HesapErpId == a.Id).ToList().Single();
            Assert.Equal(a.Balance(), canli.Bakiye);
            Assert.Equal(a.Balance() - bloke, canli.KullanilabilirBakiye);
            Assert.Equal(Ortam.Defter.CurrencyCode(a), canli.ParaBirimi);
            var beklenen = Ledger.Between(a, baslangic, bitis).ToArray();
            var satirlar = Ortam.Hareketler(a.Id);
            Assert.NotEmpty(beklenen);
            Assert.Equal(beklenen.Length, satirlar.Length);
            for (int i = 0; i < beklenen.Length; i++)
            {
                var m = beklenen[i];
                var h = satirlar[i];
                Assert.Equal(anahtar(m), h.ErpEntegrasyonId);
                Assert.Equal(tarih(m), h.IslemTarihi);
                Assert.Equal(m.Time, h.IslemZamaniDT);
                Assert.Equal(Math.Abs(m.Amount), h.Tutar);
                Assert.Equal(m.Amount, h.TutarEksiArti);
                Assert.Equal(m.Amount < 0 ? "B" : "A", h.AlacakBorc);
                Assert.Equal(m.BalanceBefore, h.Bakiye);
                Assert.Equal(m.BalanceAfter, h.IslemSonrasiBakiye);
            }
        }

        public static void HesapNoDegistir(int hesapId, string hesapNo)
        {
            using (var erp = new Erp_EntitiyEntities())
            {
                erp.BankaHesaplari.Where(h => h.ID == hesapId).FirstOrDefault().HesapNo = hesapNo;
                erp.SaveChanges();
            }
        }

        public static void HataLoglandi(int hesapId, string baslik, string detay)
        {
            Assert.Contains(Ortam.Loglar(hesapId), l => l.LogBaslik.EndsWith(baslik) && l.LogDetay.StartsWith(detay));
            Assert.Empty(Ortam.Hareketler(hesapId));
        }
    }
}
