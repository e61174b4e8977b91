/*
 * Tests one bank class that also writes live account rows. After two runs, each ledger account's
 * balance, IBAN and branch are compared with the row from Ortam.Canli, and its movements with
 * those from Ledger.Between. A second test breaks one account's key and checks that nothing is
 * written for it and that its EntegrasyonSonTarih stays null.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using BankStandIn;
using IxvoFen.Bankalar;
using Xunit;

namespace IxvoFen.Tests
{
    public class AnadoluBankTests
    {
        [Fact]
        public async Task BakiyeVeHareketlerYazilirSifresiYanlisHesapTokenAlamaz()
        {
            Ortam.Hazirla();
            // Taken before the runs, so the expected window ends at a fixed moment two days after
            // its start.
            var bitti = DateTime.Now;
            await new AnadoluBank().HareketleriSorgulaVeAl();
            await new AnadoluBank().HareketleriSorgulaVeAl();

            foreach (var a in Ortam.Hesaplar("3"))
            {
                var canli = Ortam.Canli(a["HesapNo"]);
                Assert.Equal(a.Balance(), canli.Bakiye);
                Assert.Equal(a["Iban"], canli.IBAN);
                Assert.Equal(a["SubeKodu"], canli.SubeNo);
                Ortam.HareketlerDogru(a, Ledger.Between(a, bitti.AddDays(-2), bitti), "dd.MM.yyyy", (m, h) =>
                {
                    Assert.Equal(m.Time, h.IslemZamaniDT);
                    Assert.StartsWith("ANB-" + a["HesapNo"] + "-", h.ErpEntegrasyonId);
                });
            }
            // Account 303 must get no rows, and its log detail must begin with the token error
            // prefix and contain invalid_grant.
            Assert.Empty(Ortam.Hareketler(303));
            Assert.Contains(Ortam.Loglar(303), l => l.LogDetay.StartsWith("Token alma hatası: ") && l.LogDetay.Contains("invalid_grant"));
        }

        [Fact]
        public async Task SonucKoduHataysaHicbirSeyYazilmazPencereIlerlemez()
        {
            Ortam.Hazirla();
            Ortam.Degistir(302, h => h.EntegrasyonKullaniciKey = "mk-eski");
            await new AnadoluBank().HareketleriSorgulaVeAl();
            Assert.Contains(Ortam.Loglar(302), l => l.LogDetay == "Mobil anahtar geçersiz.");
            Assert.Null(Ortam.Canli("45871-2"));
            // A failed result code must leave EntegrasyonSonTarih unset, while account 301 is
            // still stored.
            Assert.Null(Ortam.Hesap(302).EntegrasyonSonTarih);
            Assert.NotEmpty(Ortam.Hareketler(301));
        }
    }
}
