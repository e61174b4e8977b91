using System;
using System.Linq;
using System.Threading.Tasks;
using IxvoFen.Bankalar;
using IxvoFen.Data;
using Xunit;

namespace IxvoFen.Tests
{
    public class OdeaBankTests
    {
        [Fact]
        public async Task HareketlerVeBakiyelerKaydedilirIkinciTurCiftKayitYapmaz()
        {
            Ortam.Hazirla();
            await new OdeaBank().HareketleriSorgulaVeAl();
            await new OdeaBank().HareketleriSorgulaVeAl();

            foreach (var (id, paraBirimi) in new[] { (1901, "TRY"), (1902, "EUR") })
            {
                var hesap = Ortam.Defter.Accounts.Single(a => a.Id == id);
                var beklenen = hesap.Movements.Where(m => m.Time > DateTime.Now.AddDays(-3)).ToArray();
                var kayitlar = Ortam.Hareketler(id);
                Assert.Equal(beklenen.Length, kayitlar.Length);
                for (int i = 0; i < beklenen.Length; i++)
                {
                    var m = beklenen[i]; var k = kayitlar[i];
                    Assert.Equal(m.Amount, k.TutarEksiArti);
                    Assert.Equal(Math.Abs(m.Amount), k.Tutar);
                    Assert.Equal(m.Amount < 0 ? "B" : "A", k.AlacakBorc);
                    Assert.Equal(m.BalanceBefore, k.Bakiye);
                    Assert.Equal(m.BalanceAfter, k.IslemSonrasiBakiye);
                    Assert.Equal(m.Time.ToString("yyyy-MM-dd"), k.IslemTarihi);
                    Assert.Equal(m.Time.ToString("HH:mm:ss"), k.IslemSaati);
                    Assert.Equal(paraBirimi, k.ParaBirimi);
                    Assert.Equal(m["iban"], k.KarsiHesapIBAN);
                    Assert.StartsWith("ODB-" + m.Time.ToString("yyyy-MM-dd-HH:mm:ss") + "-", k.ErpEntegrasyonId);
                }
                var canli = Canli(id);
                Assert.Equal(hesap.Balance(), canli.Bakiye);
                Assert.Equal(hesap.Balance() - ((decimal?)hesap.Data["blokeli"] ?? 0m), canli.KullanilabilirBakiye);
                Assert.Equal(paraBirimi, canli.ParaBirimi);
            }
            Assert.Contains(Ortam.Loglar(1903), l => l.LogDetay == "Kullanıcı kodu veya şifre hatalı.");
            Assert.Empty(Ortam.Hareketler(1903));
            Assert.Null(Canli(1903));
        }

        [Fact]
        public async Task YanittaOlmayanHesapNumarasiLoglanir()
        {
            Ortam.Hazirla();
            using (var erp = new Erp_EntitiyEntities())
            {
                erp.BankaHesaplari.Where(h => h.ID == 1902).FirstOrDefault().HesapNo = "1002-4455661-9";
                erp.SaveChanges();
            }
            await new OdeaBank().HareketleriSorgulaVeAl();

            Assert.Contains(Ortam.Loglar(1902), l => l.LogDetay == "Mevcut hesap numarasıyla hesap bulunamadı.");
            Assert.Empty(Ortam.Hareketler(1902));
            Assert.NotEmpty(Ortam.Hareketler(1901));
        }

        private static BankaHesaplariCanli Canli(int id)
        {
            using (var erp = new Erp_EntitiyEntities())
                return erp.BankaHesaplariCanli.Where(c => c.HesapErpId == id).ToList().SingleOrDefault();
        }
    }
}
