/*
 * Tests three bank classes. Each runs the job twice and then compares the ledger with stored
 * movements and live rows for two accounts. A third account must hold only the wrong-password log
 * and no live row. Two of the classes use the private Hesap helper, which finds the live row by
 * account id and checks movements from three days back. The third checks its rows through
 * Ortam.Dogrula. Separate tests run Ortam.SonTarihKalir for each class and Ortam.HareketHatasi for
 * one.
 */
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
        /// <summary>
        /// Used only to format amounts in expected ids. tr-TR uses a comma as the decimal
        /// separator, so 12.5 with "0.00" becomes "12,50".
        /// </summary>
        private static readonly CultureInfo Tr = new CultureInfo("tr-TR");

        [Fact]
        public async Task EmlakKatilimHareketVeBakiyeleriKaydeder()
        {
            Ortam.Hazirla();
            var bas = DateTime.Now.AddDays(-3).Date;   // the window goes out cut to midnight
            await new EmlakKatilim().HareketleriSorgulaVeAl();
            await new EmlakKatilim().HareketleriSorgulaVeAl();
            foreach (var a in new[] { 4901, 4902 }.Select(Ortam.DefterHesabi))
            {
                // The id repeats the account number at both ends. {m.No:D4} pads the number to
                // four digits, so No 7 gives "0007" after the date. An empty or null ledger IBAN
                // must be stored as null.
                var canli = Ortam.Dogrula(a, Ledger.Between(a, bas, DateTime.Now), "yyyy-MM-dd",
                    m => $"EMLK-{a["HesapNo"]}-{a.Id * 10000 + m.No}-{m.Time:yyyyMMdd}{m.No:D4}-{m.Time:yyyy-MM-dd HH:mm:ss}-{a["HesapNo"]}",
                    (m, h) => Assert.Equal(string.IsNullOrEmpty(m["iban"]) ? null : m["iban"], h.KarsiHesapIBAN));
                Assert.Equal(Ortam.Defter.CurrencyCode(a), canli.ParaBirimi);
                Assert.Equal(a["sube"], canli.SubeNo);
            }
            Ortam.HataLoglandi(4903, "Emlak Katilim Entegrasyonu Hata", "Kullanıcı adı veya şifre hatalı.");
            Assert.Null(Ortam.Canli(4903));
        }

        [Fact]
        public async Task KuveytTurkHareketVeBakiyeleriKaydeder()
        {
            Ortam.Hazirla();
            var bas = DateTime.Now.AddDays(-3);
            await new KuveytTurk().HareketleriSorgulaVeAl();
            await new KuveytTurk().HareketleriSorgulaVeAl();
            foreach (var a in new[] { 4801, 4802 }.Select(Ortam.DefterHesabi))
                Hesap(a, bas, "d.M.yyyy", (m, h) =>
                {
                    // The id ends with the amount in tr-TR form. IslemSaati uses "H:m:s" without
                    // padding, so 9:05:03 must appear as "9:5:3".
                    Assert.Equal($"KT-{a["HesapNo"]}-{a.Id * 10000 + m.No}-{m.Time:yyyyMMdd}{m.No:D4}-{m.Amount.ToString("0.00", Tr)}", h.ErpEntegrasyonId);
                    Assert.Equal($"{m.Time:H:m:s}", h.IslemSaati);
                    Assert.Equal(m["iban"], h.KarsiHesapIBAN);
                });
            Ortam.HataLoglandi(4803, "KuveytTürk Entegrasyonu Hata", "Başarısız:Kullanıcı adı veya şifre hatalı.");
            Assert.Null(Ortam.Canli(4803));
        }

        [Fact]
        public async Task VakifKatilimHareketVeBakiyeleriKaydeder()
        {
            Ortam.Hazirla();
            var bas = DateTime.Now.AddDays(-3);
            await new VakifKatilim().HareketleriSorgulaVeAl();
            await new VakifKatilim().HareketleriSorgulaVeAl();
            foreach (var a in new[] { 5101, 5102 }.Select(Ortam.DefterHesabi))
                Hesap(a, bas, null, (m, h) =>
                {
                    // The id starts with a.Id * 10000 + m.No, which is 51010003 for account 5101
                    // and No 3. The stored time must equal the ledger time exactly.
                    Assert.Equal($"VK-{a.Id * 10000 + m.No}-{a["HesapNo"]}", h.ErpEntegrasyonId);
                    Assert.Equal(m.Time, h.IslemZamaniDT);
                    Assert.Equal(m["iban"], h.KarsiHesapIBAN);
                });
            Ortam.HataLoglandi(5103, "VAKIF KATILIM Entegrasyonu Hata", "Kullanıcı adı veya şifre hatalı.");
            Assert.Null(Ortam.Canli(5103));
        }

        [Fact]
        public Task KayitHatasindaSonTarihIlerlemezEmlakKatilim()
            => Ortam.SonTarihKalir(4901, () => new EmlakKatilim().HareketleriSorgulaVeAl());

        [Fact]
        public Task KayitHatasindaSonTarihIlerlemezKuveytTurk()
            => Ortam.SonTarihKalir(4801, () => new KuveytTurk().HareketleriSorgulaVeAl());

        [Fact]
        public Task KayitHatasindaSonTarihIlerlemezVakifKatilim()
            => Ortam.SonTarihKalir(5101, () => new VakifKatilim().HareketleriSorgulaVeAl());

        [Fact]
        public Task VakifKatilimHareketServisiHataVerirseSonTarihIlerlemez()
            => Ortam.HareketHatasi(5101, () => new VakifKatilim().HareketleriSorgulaVeAl(), "Hesap detayı getirme hatası:Hareket servisi");

        /// <summary>A Kuveyt Türk or Vakıf Katılım account's live row and its rows of the ledger's movements since <paramref name="bas"/>.</summary>
        private static void Hesap(Account a, DateTime bas, string tarihBicimi, Action<Movement, BankaHareketCanliTempOb> dahasi)
        {
            // The live row is looked up by account id and must carry the ledger's number, balance
            // and currency code.
            var canli = Ortam.Canli(a.Id);
            Assert.Equal(a["HesapNo"], canli.HesapNo);
            Assert.Equal(a.Balance(), canli.Bakiye);
            Assert.Equal(Ortam.Defter.CurrencyCode(a), canli.ParaBirimi);
            var beklenen = Ledger.Between(a, bas, DateTime.Now).ToList();
            // Guards against a vacuous pass: without it, an empty window since bas would leave the
            // movement check nothing to compare.
            Assert.NotEmpty(beklenen);
            Ortam.HareketlerDogru(a, beklenen, tarihBicimi, dahasi);
        }
    }
}
