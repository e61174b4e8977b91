/*
 * Tests one bank class. Two runs must store movements and live balances for accounts 1501 and
 * 1502, while account 1503 gets only a log and neither rows nor a live row. Further tests cover a
 * bank error result for one account and a failed save.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using IxvoFen.Bankalar;
using Xunit;

namespace IxvoFen.Tests
{
    public class IngBankTests
    {
        [Fact]
        public async Task TokenAlinirHareketlerVeBakiyelerKaydedilirIkinciTurCiftKayitYapmaz()
        {
            Ortam.Hazirla();
            await new IngBank().HareketleriSorgulaVeAl();
            await new IngBank().HareketleriSorgulaVeAl();

            foreach (var id in new[] { 1501, 1502 })
            {
                var hesap = Ortam.DefterHesabi(id);
                // This window is strict: only movements later than three days before the current
                // moment count.
                var beklenen = hesap.Movements.Where(m => m.Time > DateTime.Now.AddDays(-3)).ToArray();
                Ortam.HareketlerDogru(hesap, beklenen, "yyyy-MM-dd", (m, k) =>
                {
                    // IslemSaati holds the time as "HH:mm:ss", and the currency is always "TRY".
                    // The id starts with the date and time in "dd.MM.yyyy-HH:mm:ss" form.
                    Assert.Equal(m.Time.ToString("HH:mm:ss"), k.IslemSaati);
                    Assert.Equal("TRY", k.ParaBirimi);
                    Assert.StartsWith("INGB-" + m.Time.ToString("dd.MM.yyyy-HH:mm:ss") + "-", k.ErpEntegrasyonId);
                    // Two "programKod" values must map to fixed descriptions; rows with any other
                    // code skip this check.
                    if (m["programKod"] == "FIS103") Assert.Equal("Hesaplararası Aktarım", k.IslemAciklama);
                    if (m["programKod"] == "NYM103") Assert.Equal("EFT Gelen/Giden", k.IslemAciklama);
                });
                var canli = Ortam.Canli(id);
                Assert.Equal(hesap.Balance(), canli.Bakiye);
                Assert.Equal(hesap["Iban"], canli.IBAN);
            }
            // The log title must end with the given text and the detail must contain "401".
            Assert.Contains(Ortam.Loglar(1503), l => l.LogBaslik.EndsWith("IngBank Entegrasyonu Hata") && l.LogDetay.Contains("401"));
            Assert.Empty(Ortam.Hareketler(1503));
            Assert.Null(Ortam.Canli(1503));
        }

        [Fact]
        public async Task BankaHataSonucuLoglanir()
        {
            Ortam.Hazirla();
            // Account 1502's number is changed so the bank answers with an error result. Its log
            // detail is matched exactly, and account 1501 must still be stored.
            Ortam.Degistir(1502, h => h.HesapNo = "0120-01-1234567-VDS-9");
            await new IngBank().HareketleriSorgulaVeAl();

            Assert.Contains(Ortam.Loglar(1502), l => l.LogDetay == "Hesap bulunamadı.");
            Assert.Empty(Ortam.Hareketler(1502));
            Assert.NotEmpty(Ortam.Hareketler(1501));
        }

        [Fact]
        public Task KayitHatasindaSonTarihIlerlemez()
            => Ortam.SonTarihKalir(1501, () => new IngBank().HareketleriSorgulaVeAl());
    }
}
