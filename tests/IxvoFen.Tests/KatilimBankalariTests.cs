using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using BankStandIn;
using IxvoFen.Bankalar;
using IxvoFen.Data;
using Xunit;

namespace IxvoFen.Tests
{
    /// <summary>EmlakKatilim, KuveytTurk and VakifKatilim against their BOA stand-ins (issue 7).</summary>
    public class KatilimBankalariTests
    {
        private static readonly CultureInfo Tr = new CultureInfo("tr-TR");

        [Fact]
        public async Task EmlakKatilimHareketVeBakiyeleriKaydeder()
        {
            Ortam.Hazirla();
            var bas = DateTime.Now.AddDays(-3).Date;   // the window goes out cut to midnight
            await new EmlakKatilim().HareketleriSorgulaVeAl();
            await new EmlakKatilim().HareketleriSorgulaVeAl();
            foreach (var id in new[] { 4901, 4902 })
            {
                var a = Hesap(id);
                var canli = Canli(id);
                Assert.Equal(a.Balance(), canli.Bakiye);
                Assert.Equal(a.Balance(), canli.KullanilabilirBakiye);
                Assert.Equal(Ortam.Defter.CurrencyCode(a), canli.ParaBirimi);
                Assert.Equal(a["sube"], canli.SubeNo);
                var beklenen = Ledger.Between(a, bas, DateTime.Now).ToList();
                var satirlar = Ortam.Hareketler(id);
                Assert.NotEmpty(beklenen);
                Assert.Equal(beklenen.Count, satirlar.Length);
                foreach (var (m, h) in beklenen.Zip(satirlar, (m, h) => (m, h)))
                {
                    Assert.Equal($"EMLK-{a["HesapNo"]}-{a.Id * 10000 + m.No}-{m.Time:yyyyMMdd}{m.No:D4}-{m.Time:yyyy-MM-dd HH:mm:ss}-{a["HesapNo"]}", h.ErpEntegrasyonId);
                    Assert.Equal(m.Amount > 0 ? "A" : "B", h.AlacakBorc);
                    Assert.Equal(m.Amount, h.TutarEksiArti);
                    Assert.Equal(Math.Abs(m.Amount), h.Tutar);
                    Assert.Equal(m.BalanceBefore, h.Bakiye);
                    Assert.Equal(m.BalanceAfter, h.IslemSonrasiBakiye);
                    Assert.Equal(m.Time, h.IslemZamaniDT);
                    Assert.Equal(m.Time.ToString("yyyy-MM-dd"), h.IslemTarihi);
                    Assert.Equal(string.IsNullOrEmpty(m["iban"]) ? null : m["iban"], h.KarsiHesapIBAN);
                }
            }
            YanlisSifreLoglanir(4903, "Emlak Katilim Entegrasyonu Hata", "Kullanıcı adı veya şifre hatalı.");
        }

        [Fact]
        public async Task KuveytTurkHareketVeBakiyeleriKaydeder()
        {
            Ortam.Hazirla();
            var bas = DateTime.Now.AddDays(-3);
            await new KuveytTurk().HareketleriSorgulaVeAl();
            await new KuveytTurk().HareketleriSorgulaVeAl();
            foreach (var id in new[] { 4801, 4802 })
            {
                var a = Hesap(id);
                var canli = Canli(id);
                Assert.Equal(a["HesapNo"], canli.HesapNo);
                Assert.Equal(a.Balance(), canli.Bakiye);
                Assert.Equal(Ortam.Defter.CurrencyCode(a), canli.ParaBirimi);
                var beklenen = Ledger.Between(a, bas, DateTime.Now).ToList();
                var satirlar = Ortam.Hareketler(id);
                Assert.NotEmpty(beklenen);
                Assert.Equal(beklenen.Count, satirlar.Length);
                foreach (var (m, h) in beklenen.Zip(satirlar, (m, h) => (m, h)))
                {
                    Assert.Equal($"KT-{a["HesapNo"]}-{a.Id * 10000 + m.No}-{m.Time:yyyyMMdd}{m.No:D4}-{m.Amount.ToString("0.00", Tr)}", h.ErpEntegrasyonId);
                    Assert.Equal(m.Amount > 0 ? "A" : "B", h.AlacakBorc);
                    Assert.Equal(m.Amount, h.TutarEksiArti);
                    Assert.Equal(Math.Abs(m.Amount), h.Tutar);
                    Assert.Equal(m.BalanceBefore, h.Bakiye);
                    Assert.Equal(m.BalanceAfter, h.IslemSonrasiBakiye);
                    Assert.Equal($"{m.Time:d.M.yyyy}", h.IslemTarihi);
                    Assert.Equal($"{m.Time:H:m:s}", h.IslemSaati);
                    Assert.Equal(m["iban"], h.KarsiHesapIBAN);
                }
            }
            YanlisSifreLoglanir(4803, "KuveytTürk Entegrasyonu Hata", "Başarısız:Kullanıcı adı veya şifre hatalı.");
        }

        [Fact]
        public async Task VakifKatilimHareketVeBakiyeleriKaydeder()
        {
            Ortam.Hazirla();
            var bas = DateTime.Now.AddDays(-3);
            await new VakifKatilim().HareketleriSorgulaVeAl();
            await new VakifKatilim().HareketleriSorgulaVeAl();
            foreach (var id in new[] { 5101, 5102 })
            {
                var a = Hesap(id);
                var canli = Canli(id);
                Assert.Equal(a["HesapNo"], canli.HesapNo);
                Assert.Equal(a.Balance(), canli.Bakiye);
                Assert.Equal(Ortam.Defter.CurrencyCode(a), canli.ParaBirimi);
                var beklenen = Ledger.Between(a, bas, DateTime.Now).ToList();
                var satirlar = Ortam.Hareketler(id);
                Assert.NotEmpty(beklenen);
                Assert.Equal(beklenen.Count, satirlar.Length);
                foreach (var (m, h) in beklenen.Zip(satirlar, (m, h) => (m, h)))
                {
                    Assert.Equal($"VK-{a.Id * 10000 + m.No}-{a["HesapNo"]}", h.ErpEntegrasyonId);
                    Assert.Equal(m.Amount > 0 ? "A" : "B", h.AlacakBorc);
                    Assert.Equal(m.Amount, h.TutarEksiArti);
                    Assert.Equal(Math.Abs(m.Amount), h.Tutar);
                    Assert.Equal(m.BalanceBefore, h.Bakiye);
                    Assert.Equal(m.BalanceAfter, h.IslemSonrasiBakiye);
                    Assert.Equal(m.Time, h.IslemZamaniDT);
                    Assert.Equal(m["iban"], h.KarsiHesapIBAN);
                }
            }
            YanlisSifreLoglanir(5103, "VAKIF KATILIM Entegrasyonu Hata", "Kullanıcı adı veya şifre hatalı.");
        }

        private static Account Hesap(int id) => Ortam.Defter.Accounts.Single(a => a.Id == id);

        private static BankaHesaplariCanli Canli(int id)
        {
            using (var erp = new Erp_EntitiyEntities())
                return erp.BankaHesaplariCanli.Where(c => c.HesapErpId == id).ToList().Single();
        }

        /// <summary>The wrong-password account gets the bank's error logged and nothing stored.</summary>
        private static void YanlisSifreLoglanir(int id, string baslik, string detay)
        {
            Assert.Contains(Ortam.Loglar(id), l => l.LogBaslik.EndsWith(baslik) && l.LogDetay == detay);
            Assert.Empty(Ortam.Hareketler(id));
            using (var erp = new Erp_EntitiyEntities())
                Assert.False(erp.BankaHesaplariCanli.Where(c => c.HesapErpId == id).Any());
        }
    }
}
