/*
 * Tests two bank classes that share one helper, Kaydeder. It runs the job twice, checks accounts
 * kod+1 and kod+2 against the ledger, and then checks the wrong-password log on kod+3. Each caller
 * supplies the date format, a function that rebuilds the expected ErpEntegrasyonId from account
 * and movement, and extra per-row assertions. Further tests break one account's number, make a
 * save fail through Ortam.SonTarihKalir, and pad an account number with spaces.
 */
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
        /// <summary>
        /// With kod 2900 the helper checks accounts 2901 and 2902 and expects the error on 2903.
        /// The id joins the account number, date, time, the movement No and a.Id * 1000 + m.No.
        /// </summary>
        [Fact]
        public Task HalkbankHareketVeBakiyeleriKaydeder()
            => Kaydeder(() => new Halkbank().HareketleriSorgulaVeAl(), 2900, "dd.MM.yyyy",
                (a, m) => $"HLK-{a["HesapNo"]}-{m.Time:ddMMyyyy}-{m.Time:HHmmss}-{m.No}-{a.Id * 1000 + m.No}",
                (m, h) =>
                {
                    // A null "iptal" casts to a null bool?, so it expects "0", the same as false.
                    Assert.Equal((bool?)m.Data["iptal"] == true ? "1" : "0", h.Durum);
                    Assert.Equal(m["iban"] ?? "", h.KarsiHesapIBAN);   // a fee comes without a counterparty IBAN
                },
                "Halkbank Entegrasyonu Hata", "Kullanıcı adı veya şifre hatalı.");

        [Fact]
        public Task VakifbankHareketVeBakiyeleriKaydeder()
            => Kaydeder(() => new Vakifbank().HareketleriSorgulaVeAl(), 3100, "yyyy-MM-dd",
                (a, m) => $"VKF-{a["HesapNo"]}-{a.Id * 10000 + m.No}-{a.Id * 1000 + m.No}-{m.Time:yyyy-MM-ddTHH:mm:ss}",
                (m, h) => Assert.Equal(m["iban"], h.KarsiHesapIBAN),
                "Vakıfbank Entegrasyonu Hata", "Kurum kullanıcı adı veya şifresi hatalı.");

        [Fact]
        public async Task HalkbankHesapNoDonmezseHesapBulunamadiLoglanir()
        {
            Ortam.Hazirla();
            // Account 2901's number is replaced with one the bank does not return. The log must
            // report this, while account 2902 is still stored.
            Ortam.Degistir(2901, h => h.HesapNo = "13009999");
            await new Halkbank().HareketleriSorgulaVeAl();
            Ortam.HataLoglandi(2901, "Halkbank Entegrasyonu Hata", "Hesap bulunamadı.");
            Assert.NotEmpty(Ortam.Hareketler(2902));
        }

        [Fact]
        public async Task VakifbankHesapNoDonmezseHesapBulunamadiLoglanir()
        {
            Ortam.Hazirla();
            Ortam.Degistir(3101, h => h.HesapNo = "00158007306199999");
            await new Vakifbank().HareketleriSorgulaVeAl();
            Ortam.HataLoglandi(3101, "Vakıfbank Entegrasyonu Hata", "Hesap bulunamadı.");
            Assert.NotEmpty(Ortam.Hareketler(3102));
        }

        [Fact]
        public Task KayitHatasindaSonTarihIlerlemezHalkbank()
            => Ortam.SonTarihKalir(2901, () => new Halkbank().HareketleriSorgulaVeAl());

        [Fact]
        public Task KayitHatasindaSonTarihIlerlemezVakifbank()
            => Ortam.SonTarihKalir(3101, () => new Vakifbank().HareketleriSorgulaVeAl());

        [Fact]
        public async Task HalkbankBoslukluHesapNoBulunur()
        {
            Ortam.Hazirla();
            // Leading and trailing spaces in the stored number must not stop account 2902 from
            // getting its movements.
            Ortam.Degistir(2902, h => h.HesapNo = " 13000478 ");
            await new Halkbank().HareketleriSorgulaVeAl();
            Assert.NotEmpty(Ortam.Hareketler(2902));
        }

        /// <summary>Runs the job twice: accounts kod+1 and kod+2 hold the ledger's balances and last three days'
        /// movements, the wrong-password account kod+3 only the bank's error.</summary>
        private static async Task Kaydeder(Func<Task> calistir, int kod, string tarihBicimi, Func<Account, Movement, string> anahtar,
            Action<Movement, BankaHareketCanliTempOb> dahasi, string baslik, string detay)
        {
            Ortam.Hazirla();
            // Taken before the runs, so the expected window runs from three days before this
            // moment to the time of the checks.
            var bas = DateTime.Now.AddDays(-3);
            await calistir();
            await calistir();
            // Ortam.DefterHesabi is used as a method group to turn the two ids into ledger
            // accounts.
            foreach (var a in new[] { kod + 1, kod + 2 }.Select(Ortam.DefterHesabi))
            {
                // Every row's VKN must equal the ledger value before the caller's own checks run
                // through dahasi.
                var canli = Ortam.Dogrula(a, Ledger.Between(a, bas, DateTime.Now), tarihBicimi, m => anahtar(a, m), (m, h) =>
                {
                    Assert.Equal(m["vkn"], h.VKN);
                    dahasi(m, h);
                });
                Assert.Equal(Ortam.Defter.CurrencyCode(a), canli.ParaBirimi);
                Assert.Equal(a["Iban"], canli.IBAN);
            }
            Ortam.HataLoglandi(kod + 3, baslik, detay);
        }
    }
}
