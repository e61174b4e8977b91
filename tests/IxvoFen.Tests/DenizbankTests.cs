/*
 * Tests one bank class. They cover live rows and movements, a signature failure, an account
 * missing from the bank's list, and two failure modes in which the account's date must not
 * advance. Live rows are looked up by account number and compared with the ledger's balance and
 * currency code.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using BankStandIn;
using IxvoFen.Bankalar;
using Xunit;

namespace IxvoFen.Tests
{
    public class DenizbankTests
    {
        [Fact]
        public async Task BakiyeVeHareketlerYazilirImzasiTutmayanHesapHataAlir()
        {
            Ortam.Hazirla();
            await new Denizbank().HareketleriSorgulaVeAl();
            await new Denizbank().HareketleriSorgulaVeAl();

            // Account 903 is skipped because it is the one expected to fail the signature check
            // below.
            foreach (var a in Ortam.Defter.AccountsOf("9").Where(a => a.Id != 903))
            {
                var canli = Ortam.Canli(a["HesapNo"]);
                Assert.Equal(Ortam.Defter.CurrencyCode(a), canli.ParaBirimi);
                Assert.Equal(a.Balance(), canli.Bakiye);
                // The format "yyyy-M-d" has no zero padding. Every row must carry BankaDriverId 9
                // and the "KT-" prefix followed by the account number.
                Ortam.HareketlerDogru(a, Ledger.Between(a, DateTime.Now.AddDays(-3), DateTime.Now), "yyyy-M-d", (m, h) =>
                {
                    Assert.StartsWith("KT-" + a["HesapNo"] + "-", h.ErpEntegrasyonId);
                    Assert.Equal(9, h.BankaDriverId);
                });
            }
            // No live row may exist for this account number, and account 903 must have no
            // movements, only the signature error log.
            Assert.Null(Ortam.Canli("3410-8812002-1"));
            Assert.Empty(Ortam.Hareketler(903));
            Assert.Contains(Ortam.Loglar(903), l => l.LogDetay == "Hesap Bilgisi Getirme Hatası:İmza doğrulanamadı (Signature).");
        }

        [Fact]
        public async Task ListedeOlmayanHesapBulunamadiDiyeLoglanir()
        {
            Ortam.Hazirla();
            // Account 902's number is replaced so that it is absent from the returned list, and
            // account 901 must still be stored.
            Ortam.Degistir(902, h => h.HesapNo = "3410-8812001-7");
            await new Denizbank().HareketleriSorgulaVeAl();
            Assert.Contains(Ortam.Loglar(902), l => l.LogDetay == "Hesabınız Bulunamadı Lütfen Bilgileriniz Kontrol Ediniz.");
            Assert.Empty(Ortam.Hareketler(902));
            Assert.NotEmpty(Ortam.Hareketler(901));
        }

        [Fact]
        public Task KayitHatasindaSonTarihIlerlemez()
            => Ortam.SonTarihKalir(901, () => new Denizbank().HareketleriSorgulaVeAl());

        /// <summary>
        /// Ortam.HareketHatasi receives the log text expected when the movement call fails for
        /// account 901.
        /// </summary>
        [Fact]
        public Task HareketServisiHataVerirseSonTarihIlerlemez()
            => Ortam.HareketHatasi(901, () => new Denizbank().HareketleriSorgulaVeAl(), "Hesap Hareketleri Getirme Hatası:Hareket servisi");
    }
}
