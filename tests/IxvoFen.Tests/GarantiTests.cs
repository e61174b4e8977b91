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
                foreach (var h in erp.BankaHesaplari.Where(h => h.BankaId == 28).ToList())
                    h.EntegrasyonSonTarih = DateTime.Today.AddDays((int)Ortam.Defter.Accounts.First(a => a.Id == h.ID).Data["sontarih"]);
                erp.SaveChanges();
            }
        }

        private static BankaHesaplariCanli Canli(string hesapNo)
        {
            using (var erp = new Erp_EntitiyEntities())
                return erp.BankaHesaplariCanli.Where(c => c.HesapNo == hesapNo).FirstOrDefault();
        }

        [Fact]
        public async Task GunGunPencereHareketleriVeBakiyeYazilirYanlisFirmaKoduLoglanir()
        {
            Ortam.Hazirla();
            SonTarihKur();
            var garanti = new Garanti();
            await garanti.HareketleriSorgulaVeAl();
            await garanti.HareketleriSorgulaVeAl();

            foreach (var a in Ortam.Defter.AccountsOf("28").Where(a => a["sifre"] == null))
            {
                var beklenen = Ledger.Between(a, DateTime.Today.AddDays((int)a.Data["sontarih"]), DateTime.Today).ToArray();
                var satirlar = Ortam.Hareketler(a.Id);
                Assert.NotEmpty(beklenen);
                Assert.Equal(beklenen.Length, satirlar.Length);
                for (int i = 0; i < beklenen.Length; i++)
                {
                    var m = beklenen[i];
                    var r = satirlar[i];
                    Assert.Equal(m.Amount, r.TutarEksiArti);
                    Assert.Equal(Math.Abs(m.Amount), r.Tutar);
                    Assert.Equal(m.Amount < 0 ? "B" : "A", r.AlacakBorc);
                    Assert.Equal(m.BalanceAfter, r.IslemSonrasiBakiye);
                    Assert.Equal(m.BalanceBefore, r.Bakiye);
                    Assert.Equal(m.Time, r.IslemZamaniDT);
                    Assert.Equal(m.Time.ToString("dd.MM.yyyy"), r.IslemTarihi);
                    Assert.StartsWith("GRNT-" + a["HesapNo"] + "-", r.ErpEntegrasyonId);
                    Assert.EndsWith(m.Time.ToString("yyyy-MM-dd-HH.mm.ss.ffffff"), r.ErpEntegrasyonId);
                    Assert.Equal(m["vkn"] == a["EntegrasyonMusteriVkno"] ? null : m["vkn"], r.VKN);
                }
                var canli = Canli(a["HesapNo"]);
                Assert.Equal(a.Balance(), canli.Bakiye);
                Assert.Equal("TRY", canli.ParaBirimi);
                Assert.Equal(a["Iban"], canli.IBAN);
            }

            // The same days fetched again update the rows and add none.
            var sayilar = Ortam.Defter.AccountsOf("28").Select(a => Ortam.Hareketler(a.Id).Length).ToArray();
            SonTarihKur();
            await garanti.HareketleriSorgulaVeAl();
            await garanti.HareketleriSorgulaVeAl();
            Assert.Equal(sayilar, Ortam.Defter.AccountsOf("28").Select(a => Ortam.Hareketler(a.Id).Length).ToArray());

            var yanlis = Ortam.Defter.AccountsOf("28").Single(a => a["sifre"] != null);
            Assert.Empty(Ortam.Hareketler(yanlis.Id));
            Assert.Null(Canli(yanlis["HesapNo"]));
            Assert.Contains(Ortam.Loglar(yanlis.Id), l => l.LogBaslik.EndsWith("Garanti Entegrasyonu Hata") && l.LogDetay.Contains("firma kodu hatalı"));
        }

        [Fact]
        public async Task FirmaListesindeOlmayanHesapLoglanirTarihIlerlemez()
        {
            Ortam.Hazirla();
            SonTarihKur();
            using (var erp = new Erp_EntitiyEntities())
            {
                erp.BankaHesaplari.Where(h => h.ID == 2802).First().HesapNo = "401-0-1111111";
                erp.SaveChanges();
            }
            await new Garanti().HareketleriSorgulaVeAl();

            Assert.Equal(DateTime.Today.AddDays(-2), Ortam.Hesap(2802).EntegrasyonSonTarih);
            Assert.Empty(Ortam.Hareketler(2802));
            Assert.Contains(Ortam.Loglar(2802), l => l.LogBaslik.EndsWith("Garanti Entegrasyonu Hata") && l.LogDetay.StartsWith("Hesap Bulunamadı"));
            Assert.NotEmpty(Ortam.Hareketler(2801));
        }
    }
}
