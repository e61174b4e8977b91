/*
 * Runs the ZiraatKatilim integration against the seeded database and bank server, checking live
 * balances and movements for bank "52" ledger accounts whose stored password is correct. The first
 * round runs under en-US and the second under the default culture. Dot decimals and month-first
 * dates must not corrupt stored values, and the second round must add no duplicates. Other tests
 * cover a service error message and a failing insert.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using BankStandIn;
using IxvoFen.Bankalar;
using Xunit;

namespace IxvoFen.Tests
{
    public class ZiraatKatilimTests
    {
        [Fact]
        public async Task BakiyeVeHareketlerYazilirSifresiYanlisHesapGecitHatasiAlir()
        {
            Ortam.Hazirla();
            await Ortam.Kulturde("en-US", () => new ZiraatKatilim().HareketleriSorgulaVeAl());
            await new ZiraatKatilim().HareketleriSorgulaVeAl();

            foreach (var a in Ortam.Hesaplar("52"))
            {
                var canli = Ortam.Canli(a["HesapNo"]);
                Assert.Equal("TRY", canli.ParaBirimi);
                Assert.Equal(a.Balance(), canli.Bakiye);
                Ortam.HareketlerDogru(a, Ledger.Between(a, DateTime.Now.AddDays(-3), DateTime.Now), "dd.MM.yyyy", (m, h) =>
                {
                    Assert.Equal(m.Time, h.IslemZamaniDT);
                    Assert.StartsWith("ZRTK-" + a["HesapNo"] + "-", h.ErpEntegrasyonId);
                    Assert.Equal((string)m.Data["vkn"], h.VKN);
                });
                // The raw response last saved on the account must be the report call's.
                Assert.Contains("\"AccountReportV2Response\"", Ortam.Hesap(a.Id).CanliContentResponse);
            }
            Assert.Empty(Ortam.Hareketler(5203));
            Assert.Contains(Ortam.Loglar(5203), l => l.LogDetay.Contains("Unauthorized: kullanıcı adı veya şifre hatalı."));
        }

        [Fact]
        public async Task ServisHataMesajiLoglanirHesapYazilmaz()
        {
            Ortam.Hazirla();
            // With another customer key, the bank's error message is logged verbatim, while
            // account 5201 is still processed.
            Ortam.Degistir(5202, h => h.EntegrasyonKullaniciKey = "4587999");
            await new ZiraatKatilim().HareketleriSorgulaVeAl();
            Assert.Contains(Ortam.Loglar(5202), l => l.LogDetay == "Müşteri bulunamadı: 4587999");
            Assert.Null(Ortam.Canli("10045872-2"));
            Assert.NotEmpty(Ortam.Hareketler(5201));
        }

        [Fact]
        public Task KayitHatasindaSonTarihIlerlemez()
            => Ortam.SonTarihKalir(5201, () => new ZiraatKatilim().HareketleriSorgulaVeAl());
    }
}
