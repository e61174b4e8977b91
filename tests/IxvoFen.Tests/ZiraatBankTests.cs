using System;
using System.Linq;
using System.Threading.Tasks;
using IxvoFen.Bankalar;
using IxvoFen.Data;
using Xunit;

namespace IxvoFen.Tests
{
    public class ZiraatBankTests
    {
        [Fact]
        public async Task HareketlerVeBakiyelerKaydedilirIkinciTurCiftKayitYapmaz()
        {
            Ortam.Hazirla();
            await new ZiraatBank().HareketleriSorgulaVeAl();
            await new ZiraatBank().HareketleriSorgulaVeAl();

            foreach (var (id, paraBirimi) in new[] { (2401, "TRY"), (2402, "USD") })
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
                    Assert.StartsWith("ZRTB-" + hesap["HesapNo"] + "-", k.ErpEntegrasyonId);
                }
                var canli = Canli(id);
                Assert.Equal(hesap.Balance(), canli.Bakiye);
                Assert.Equal(hesap.Balance() - ((decimal?)hesap.Data["blokeli"] ?? 0m), canli.KullanilabilirBakiye);
                Assert.Equal(hesap["Iban"], canli.IBAN);
            }
            Assert.Contains(Ortam.Loglar(2404), l => l.LogDetay.StartsWith("Kurum kodu veya şifre hatalı."));
            Assert.Empty(Ortam.Hareketler(2404));
            Assert.Null(Canli(2404));
        }

        [Fact]
        public async Task KayitYokYanitiTarihiIlerletirVeBakiyeyiYeniler()
        {
            Ortam.Hazirla();
            await new ZiraatBank().HareketleriSorgulaVeAl();

            var hesap = Ortam.Defter.Accounts.Single(a => a.Id == 2403);
            Assert.Empty(Ortam.Hareketler(2403));
            Assert.Equal(hesap.Balance(), Canli(2403).Bakiye);
            Assert.Equal("TRY", Canli(2403).ParaBirimi);
            Assert.NotNull(Ortam.Hesap(2403).EntegrasyonSonTarih);
            Assert.Contains(Ortam.Loglar(2403), l => l.LogDetay.StartsWith("İlgili tarih aralığında kayıt bulunamadı."));
        }

        private static BankaHesaplariCanli Canli(int id)
        {
            using (var erp = new Erp_EntitiyEntities())
                return erp.BankaHesaplariCanli.Where(c => c.HesapErpId == id).ToList().SingleOrDefault();
        }
    }
}
