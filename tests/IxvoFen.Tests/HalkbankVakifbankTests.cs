using System;
using System.Linq;
using System.Threading.Tasks;
using BankStandIn;
using IxvoFen.Bankalar;
using IxvoFen.Data;
using Xunit;

namespace IxvoFen.Tests
{
    /// <summary>Halkbank and Vakifbank (job banka:ozel) against their stand-ins (issue 8).</summary>
    public class HalkbankVakifbankTests
    {
        [Fact]
        public async Task HalkbankHareketVeBakiyeleriKaydeder()
        {
            Ortam.Hazirla();
            var bas = DateTime.Now.AddDays(-3);
            await new Halkbank().HareketleriSorgulaVeAl();
            await new Halkbank().HareketleriSorgulaVeAl();
            foreach (var id in new[] { 2901, 2902 })
            {
                var a = Hesap(id);
                var canli = Canli(id);
                Assert.Equal(a.Balance(), canli.Bakiye);
                Assert.Equal(a.Balance(), canli.KullanilabilirBakiye);
                Assert.Equal(Ortam.Defter.CurrencyCode(a), canli.ParaBirimi);
                Assert.Equal(a["Iban"], canli.IBAN);
                var beklenen = Ledger.Between(a, bas, DateTime.Now).ToList();
                var satirlar = Ortam.Hareketler(id);
                Assert.NotEmpty(beklenen);
                Assert.Equal(beklenen.Count, satirlar.Length);
                foreach (var (m, h) in beklenen.Zip(satirlar, (m, h) => (m, h)))
                {
                    Assert.Equal($"HLK-{a["HesapNo"]}-{m.Time:ddMMyyyy}-{m.Time:HHmmss}-{m.No}-{a.Id * 1000 + m.No}", h.ErpEntegrasyonId);
                    Assert.Equal(m.Amount > 0 ? "A" : "B", h.AlacakBorc);
                    Assert.Equal(m.Amount, h.TutarEksiArti);
                    Assert.Equal(Math.Abs(m.Amount), h.Tutar);
                    Assert.Equal(m.BalanceBefore, h.Bakiye);
                    Assert.Equal(m.BalanceAfter, h.IslemSonrasiBakiye);
                    Assert.Equal(m.Time, h.IslemZamaniDT);
                    Assert.Equal($"{m.Time:dd.MM.yyyy}", h.IslemTarihi);
                    Assert.Equal((bool?)m.Data["iptal"] == true ? "1" : "0", h.Durum);
                    Assert.Equal(m["iban"], h.KarsiHesapIBAN);
                    Assert.Equal(m["vkn"], h.VKN);
                }
            }
            YanlisSifreLoglanir(2903, "Halkbank Entegrasyonu Hata", "Kullanıcı adı veya şifre hatalı.");
        }

        [Fact]
        public async Task VakifbankHareketVeBakiyeleriKaydeder()
        {
            Ortam.Hazirla();
            var bas = DateTime.Now.AddDays(-3);
            await new Vakifbank().HareketleriSorgulaVeAl();
            await new Vakifbank().HareketleriSorgulaVeAl();
            foreach (var id in new[] { 3101, 3102 })
            {
                var a = Hesap(id);
                var canli = Canli(id);
                Assert.Equal(a.Balance(), canli.Bakiye);
                Assert.Equal(a.Balance(), canli.KullanilabilirBakiye);
                Assert.Equal(Ortam.Defter.CurrencyCode(a), canli.ParaBirimi);
                Assert.Equal(a["Iban"], canli.IBAN);
                var beklenen = Ledger.Between(a, bas, DateTime.Now).ToList();
                var satirlar = Ortam.Hareketler(id);
                Assert.NotEmpty(beklenen);
                Assert.Equal(beklenen.Count, satirlar.Length);
                foreach (var (m, h) in beklenen.Zip(satirlar, (m, h) => (m, h)))
                {
                    Assert.Equal($"VKF-{a["HesapNo"]}-{a.Id * 10000 + m.No}-{a.Id * 1000 + m.No}-{m.Time:yyyy-MM-ddTHH:mm:ss}", h.ErpEntegrasyonId);
                    Assert.Equal(m.Amount > 0 ? "A" : "B", h.AlacakBorc);
                    Assert.Equal(m.Amount, h.TutarEksiArti);
                    Assert.Equal(Math.Abs(m.Amount), h.Tutar);
                    Assert.Equal(m.BalanceBefore, h.Bakiye);
                    Assert.Equal(m.BalanceAfter, h.IslemSonrasiBakiye);
                    Assert.Equal(m.Time, h.IslemZamaniDT);
                    Assert.Equal($"{m.Time:yyyy-MM-dd}", h.IslemTarihi);
                    Assert.Equal(m["iban"], h.KarsiHesapIBAN);
                    Assert.Equal(m["vkn"], h.VKN);
                }
            }
            YanlisSifreLoglanir(3103, "Vakıfbank Entegrasyonu Hata", "Kurum kullanıcı adı veya şifresi hatalı.");
        }

        [Fact]
        public async Task HalkbankHesapNoDonmezseHesapBulunamadiLoglanir()
        {
            Ortam.Hazirla();
            HesapNoDegistir(2901, "13009999");
            await new Halkbank().HareketleriSorgulaVeAl();
            HesapBulunamadi(2901, "Halkbank Entegrasyonu Hata");
            Assert.NotEmpty(Ortam.Hareketler(2902));
        }

        [Fact]
        public async Task VakifbankHesapNoDonmezseHesapBulunamadiLoglanir()
        {
            Ortam.Hazirla();
            HesapNoDegistir(3101, "00158007306199999");
            await new Vakifbank().HareketleriSorgulaVeAl();
            HesapBulunamadi(3101, "Vakıfbank Entegrasyonu Hata");
            Assert.NotEmpty(Ortam.Hareketler(3102));
        }

        private static Account Hesap(int id) => Ortam.Defter.Accounts.Single(a => a.Id == id);

        private static BankaHesaplariCanli Canli(int id)
        {
            using (var erp = new Erp_EntitiyEntities())
                return erp.BankaHesaplariCanli.Where(c => c.HesapErpId == id).ToList().Single();
        }

        private static void HesapNoDegistir(int id, string hesapNo)
        {
            using (var erp = new Erp_EntitiyEntities())
            {
                erp.BankaHesaplari.Where(h => h.ID == id).FirstOrDefault().HesapNo = hesapNo;
                erp.SaveChanges();
            }
        }

        private static void HesapBulunamadi(int id, string baslik)
        {
            Assert.Empty(Ortam.Hareketler(id));
            Assert.Contains(Ortam.Loglar(id), l => l.LogBaslik.EndsWith(baslik) && l.LogDetay.StartsWith("Hesap bulunamadı."));
        }

        private static void YanlisSifreLoglanir(int id, string baslik, string detay)
        {
            Assert.Empty(Ortam.Hareketler(id));
            Assert.Contains(Ortam.Loglar(id), l => l.LogBaslik.EndsWith(baslik) && l.LogDetay == detay);
        }
    }
}
