/*
 * Runs the ZiraatBank integration against the seeded database and bank server. The first test runs
 * two rounds and checks the last three days of movements, plus balances and IBAN, for a TRY and a
 * USD account. The account with a wrong password must get only an error log. The second test
 * checks that a no-records reply still stores the live balance and sets EntegrasyonSonTarih.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using IxvoFen.Bankalar;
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
                var hesap = Ortam.DefterHesabi(id);
                var beklenen = hesap.Movements.Where(m => m.Time > DateTime.Now.AddDays(-3)).ToArray();
                Ortam.HareketlerDogru(hesap, beklenen, "yyyy-MM-dd", (m, k) =>
                {
                    Assert.Equal(m.Time.ToString("HH:mm:ss"), k.IslemSaati);
                    Assert.Equal(paraBirimi, k.ParaBirimi);
                    Assert.StartsWith("ZRTB-" + hesap["HesapNo"] + "-", k.ErpEntegrasyonId);
                });
                var canli = Ortam.BakiyeDogru(hesap, (decimal?)hesap.Data["blokeli"] ?? 0m);
                Assert.Equal(hesap["Iban"], canli.IBAN);
            }
            Assert.Contains(Ortam.Loglar(2404), l => l.LogDetay.StartsWith("Kurum kodu veya şifre hatalı."));
            Assert.Empty(Ortam.Hareketler(2404));
            Assert.Null(Ortam.Canli(2404));
        }

        [Fact]
        public async Task KayitYokYanitiTarihiIlerletirVeBakiyeyiYeniler()
        {
            Ortam.Hazirla();
            await new ZiraatBank().HareketleriSorgulaVeAl();

            var hesap = Ortam.DefterHesabi(2403);
            Assert.Empty(Ortam.Hareketler(2403));
            Assert.Equal(hesap.Balance(), Ortam.Canli(2403).Bakiye);
            Assert.Equal("TRY", Ortam.Canli(2403).ParaBirimi);
            // A no-records reply is not handled as a failure: EntegrasyonSonTarih is set even
            // though no movements were stored.
            Assert.NotNull(Ortam.Hesap(2403).EntegrasyonSonTarih);
            Assert.Contains(Ortam.Loglar(2403), l => l.LogDetay.StartsWith("İlgili tarih aralığında kayıt bulunamadı."));
        }
    }
}
