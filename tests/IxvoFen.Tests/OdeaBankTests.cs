/*
 * Runs the OdeaBank integration against the seeded database and the bank server that Ortam.Hazirla
 * starts, then checks the ERP tables. Each test reseeds first, so no state carries over. The first
 * test runs two rounds and compares stored rows with the ledger's last three days; a duplicate
 * from the second round would fail the row count in HareketlerDogru. The others cover an account
 * number missing from the bank's reply and a failing insert that must leave EntegrasyonSonTarih
 * unchanged.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using IxvoFen.Bankalar;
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
                var hesap = Ortam.DefterHesabi(id);
                var beklenen = hesap.Movements.Where(m => m.Time > DateTime.Now.AddDays(-3)).ToArray();
                Ortam.HareketlerDogru(hesap, beklenen, "yyyy-MM-dd", (m, k) =>
                {
                    Assert.Equal(m.Time.ToString("HH:mm:ss"), k.IslemSaati);
                    Assert.Equal(paraBirimi, k.ParaBirimi);
                    Assert.Equal(m["iban"], k.KarsiHesapIBAN);
                    Assert.StartsWith("ODB-" + m.Time.ToString("yyyy-MM-dd-HH:mm:ss") + "-", k.ErpEntegrasyonId);
                });
                // Usable balance is the ledger balance less the account's "blokeli" value, taken
                // as zero when the ledger has none.
                var canli = Ortam.BakiyeDogru(hesap, (decimal?)hesap.Data["blokeli"] ?? 0m);
                Assert.Equal(paraBirimi, canli.ParaBirimi);
            }
            Assert.Contains(Ortam.Loglar(1903), l => l.LogDetay == "Kullanıcı kodu veya şifre hatalı.");
            Assert.Empty(Ortam.Hareketler(1903));
            Assert.Null(Ortam.Canli(1903));
        }

        [Fact]
        public async Task YanittaOlmayanHesapNumarasiLoglanir()
        {
            Ortam.Hazirla();
            Ortam.Degistir(1902, h => h.HesapNo = "1002-4455661-9");
            await new OdeaBank().HareketleriSorgulaVeAl();

            Assert.Contains(Ortam.Loglar(1902), l => l.LogDetay == "Mevcut hesap numarasıyla hesap bulunamadı.");
            Assert.Empty(Ortam.Hareketler(1902));
            Assert.NotEmpty(Ortam.Hareketler(1901));
        }

        [Fact]
        public Task KayitHatasindaSonTarihIlerlemez()
            => Ortam.SonTarihKalir(1901, () => new OdeaBank().HareketleriSorgulaVeAl());
    }
}
