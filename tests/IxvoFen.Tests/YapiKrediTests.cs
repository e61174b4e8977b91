/*
 * Runs the YapiKredi integration against the seeded database and bank server. It checks stored
 * movements and live balances for bank "67" ledger accounts whose stored password is correct. The
 * first test runs twice, so the second round must add no rows or keys. The account with a stale
 * password must get its error logged and no live row. The others cover an account number the bank
 * does not return and a failing insert.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using BankStandIn;
using IxvoFen.Bankalar;
using Xunit;

namespace IxvoFen.Tests
{
    public class YapiKrediTests
    {
        [Fact]
        public async Task UcGunlukHareketlerVeBakiyeYazilirIkinciTurCogaltmazYanlisSifreLoglanir()
        {
            Ortam.Hazirla();
            await new YapiKredi().HareketleriSorgulaVeAl();
            await new YapiKredi().HareketleriSorgulaVeAl();

            foreach (var a in Ortam.Hesaplar("67"))
            {
                // The expected window starts at midnight three days back, not three days before
                // the current time.
                var beklenen = Ledger.Between(a, DateTime.Today.AddDays(-3), DateTime.Now).ToArray();
                Assert.NotEmpty(beklenen);
                Ortam.HareketlerDogru(a, beklenen, "yyyy-MM-dd", (m, r) =>
                {
                    Assert.Equal(m.Time, r.IslemZamaniDT);
                    Assert.StartsWith("YKB-" + a["HesapNo"] + "-", r.ErpEntegrasyonId);
                    // An empty ledger vkn must be stored as null.
                    Assert.Equal(string.IsNullOrEmpty(m["vkn"]) ? null : m["vkn"], r.VKN);
                    Assert.Equal(m["iban"], r.KarsiHesapIBAN);
                });
                var satirlar = Ortam.Hareketler(a.Id);
                // Keys must be distinct within the account, so a second round may not store a key
                // twice.
                Assert.Equal(satirlar.Length, satirlar.Select(r => r.ErpEntegrasyonId).Distinct().Count());
                var canli = Ortam.Canli(a["HesapNo"]);
                Assert.Equal(a.Balance(), canli.Bakiye);
                Assert.Equal(a["SubeKodu"], canli.SubeNo);
                Assert.Equal("TRY", canli.ParaBirimi);
            }

            var yanlis = Ortam.Defter.AccountsOf("67").Single(a => a["sifre"] != null);
            Ortam.HataLoglandi(yanlis.Id, "Yapı Kredi Entegrasyonu Hata", "Kullanıcı adı veya şifre hatalı.");
            Assert.Null(Ortam.Canli(yanlis["HesapNo"]));
        }

        [Fact]
        public async Task BankanınDondurmedigiHesapLoglanirTarihIlerlemez()
        {
            Ortam.Hazirla();
            // Changes the account number to one the bank does not return. Account 6701 must still
            // be processed and stored.
            Ortam.Degistir(6702, h => h.HesapNo = "1042-99999999");
            await new YapiKredi().HareketleriSorgulaVeAl();

            Assert.Null(Ortam.Hesap(6702).EntegrasyonSonTarih);
            Ortam.HataLoglandi(6702, "Yapı Kredi Entegrasyonu Hata", "Hesap Bulunamadı");
            Assert.NotEmpty(Ortam.Hareketler(6701));
        }

        [Fact]
        public Task KayitHatasindaSonTarihIlerlemez()
            => Ortam.SonTarihKalir(6701, () => new YapiKredi().HareketleriSorgulaVeAl());
    }
}
