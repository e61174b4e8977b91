/*
 * Tests one bank class whose accounts are fetched from a per-account start date. SonTarihKur
 * writes each account's EntegrasyonSonTarih in the database from the ledger's "sontarih" offset.
 * The job then runs, and the stored movements, live balances and logs are compared with the
 * ledger. One instance is reused: it runs twice after seeding, then twice more after reseeding, to
 * show that row counts stay the same. The failure tests check that an unknown account is logged
 * while its date stays put, and that a failed save leaves the date unchanged as well.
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
    public class GarantiTests
    {
        /// <summary>Sets each Garanti account's EntegrasyonSonTarih to its ledger "sontarih" (days from today).</summary>
        private static void SonTarihKur()
        {
            using (var erp = new Erp_EntitiyEntities())
            {
                // Only rows with BankaId 28 change. First throws if a row has no ledger account
                // with its ID, and the (int) cast throws when that account has no "sontarih". A
                // "sontarih" of -4, for example, gives midnight four days ago.
                foreach (var h in erp.BankaHesaplari.Where(h => h.BankaId == 28).ToList())
                    h.EntegrasyonSonTarih = DateTime.Today.AddDays((int)Ortam.Defter.Accounts.First(a => a.Id == h.ID).Data["sontarih"]);
                erp.SaveChanges();
            }
        }

        [Fact]
        public async Task GunGunPencereHareketleriVeBakiyeYazilirYanlisFirmaKoduLoglanir()
        {
            Ortam.Hazirla();
            SonTarihKur();
            var garanti = new Garanti();
            await Ortam.Kulturde("en-US", () => garanti.HareketleriSorgulaVeAl());
            await garanti.HareketleriSorgulaVeAl();

            foreach (var a in Ortam.Hesaplar("28"))
            {
                // Expected movements run from the seeded start day to today. NotEmpty stops the
                // check from passing on an empty window.
                var beklenen = Ledger.Between(a, DateTime.Today.AddDays((int)a.Data["sontarih"]), DateTime.Today).ToArray();
                Assert.NotEmpty(beklenen);
                Ortam.HareketlerDogru(a, beklenen, "dd.MM.yyyy", (m, r) =>
                {
                    // The id must end with the movement time to microseconds in
                    // "yyyy-MM-dd-HH.mm.ss.ffffff" form. The VKN must be null when the ledger
                    // value equals the account's own.
                    Assert.Equal(m.Time, r.IslemZamaniDT);
                    Assert.StartsWith("GRNT-" + a["HesapNo"] + "-", r.ErpEntegrasyonId);
                    Assert.EndsWith(m.Time.ToString("yyyy-MM-dd-HH.mm.ss.ffffff"), r.ErpEntegrasyonId);
                    Assert.Equal(m["vkn"] == a["EntegrasyonMusteriVkno"] ? null : m["vkn"], r.VKN);
                });
                var canli = Ortam.Canli(a["HesapNo"]);
                Assert.Equal(a.Balance(), canli.Bakiye);
                Assert.Equal("TRY", canli.ParaBirimi);
                Assert.Equal(a["Iban"], canli.IBAN);
            }

            // The same days fetched again update the rows and add none.
            var sayilar = Ortam.Defter.AccountsOf("28").Select(a => Ortam.Hareketler(a.Id).Length).ToArray();
            // Reseeding puts every date back to its start, so the two further runs fetch the same
            // days again, and the counts taken just before must be unchanged afterwards.
            SonTarihKur();
            await garanti.HareketleriSorgulaVeAl();
            await garanti.HareketleriSorgulaVeAl();
            Assert.Equal(sayilar, Ortam.Defter.AccountsOf("28").Select(a => Ortam.Hareketler(a.Id).Length).ToArray());

            // Single picks the one ledger account that has a "sifre" entry and throws if there are
            // none or several. That account must have the log and no live row.
            var yanlis = Ortam.Defter.AccountsOf("28").Single(a => a["sifre"] != null);
            Ortam.HataLoglandi(yanlis.Id, "Garanti Entegrasyonu Hata", "Kullanıcı kodu veya firma kodu hatalı.");
            Assert.Null(Ortam.Canli(yanlis["HesapNo"]));
        }

        [Fact]
        public async Task FirmaListesindeOlmayanHesapLoglanirTarihIlerlemez()
        {
            Ortam.Hazirla();
            SonTarihKur();
            Ortam.Degistir(2802, h => h.HesapNo = "401-0-1111111");
            await new Garanti().HareketleriSorgulaVeAl();

            // The failed account's date must still be today minus two after the run, and account
            // 2801 must still be stored.
            Assert.Equal(DateTime.Today.AddDays(-2), Ortam.Hesap(2802).EntegrasyonSonTarih);
            Ortam.HataLoglandi(2802, "Garanti Entegrasyonu Hata", "Hesap Bulunamadı");
            Assert.NotEmpty(Ortam.Hareketler(2801));
        }

        [Fact]
        public Task KayitHatasindaSonTarihIlerlemez()
            => Ortam.SonTarihKalir(2801, () => new Garanti().HareketleriSorgulaVeAl(), SonTarihKur);
    }
}
