using System;
using System.Linq;
using System.Threading.Tasks;
using BankStandIn;
using IxvoFen.Bankalar;
using IxvoFen.Data;
using Xunit;

namespace IxvoFen.Tests
{
    public class YapiKrediTests
    {
        private static BankaHesaplariCanli Canli(string hesapNo)
        {
            using (var erp = new Erp_EntitiyEntities())
                return erp.BankaHesaplariCanli.Where(c => c.HesapNo == hesapNo).FirstOrDefault();
        }

        [Fact]
        public async Task UcGunlukHareketlerVeBakiyeYazilirIkinciTurCogaltmazYanlisSifreLoglanir()
        {
            Ortam.Hazirla();
            await new YapiKredi().HareketleriSorgulaVeAl();
            await new YapiKredi().HareketleriSorgulaVeAl();

            foreach (var a in Ortam.Defter.AccountsOf("67").Where(a => a["sifre"] == null))
            {
                var beklenen = Ledger.Between(a, DateTime.Today.AddDays(-3), DateTime.Now).ToArray();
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
                    Assert.Equal(m.Time.ToString("yyyy-MM-dd"), r.IslemTarihi);
                    Assert.StartsWith("YKB-" + a["HesapNo"] + "-", r.ErpEntegrasyonId);
                    Assert.Equal(string.IsNullOrEmpty(m["vkn"]) ? null : m["vkn"], r.VKN);
                    Assert.Equal(m["iban"], r.KarsiHesapIBAN);
                }
                Assert.Equal(satirlar.Length, satirlar.Select(r => r.ErpEntegrasyonId).Distinct().Count());
                var canli = Canli(a["HesapNo"]);
                Assert.Equal(a.Balance(), canli.Bakiye);
                Assert.Equal(a["SubeKodu"], canli.SubeNo);
                Assert.Equal("TRY", canli.ParaBirimi);
            }

            var yanlis = Ortam.Defter.AccountsOf("67").Single(a => a["sifre"] != null);
            Assert.Empty(Ortam.Hareketler(yanlis.Id));
            Assert.Null(Canli(yanlis["HesapNo"]));
            Assert.Contains(Ortam.Loglar(yanlis.Id), l => l.LogBaslik.EndsWith("Yapı Kredi Entegrasyonu Hata") && l.LogDetay == "Kullanıcı adı veya şifre hatalı.");
        }

        [Fact]
        public async Task BankanınDondurmedigiHesapLoglanirTarihIlerlemez()
        {
            Ortam.Hazirla();
            using (var erp = new Erp_EntitiyEntities())
            {
                erp.BankaHesaplari.Where(h => h.ID == 6702).First().HesapNo = "1042-99999999";
                erp.SaveChanges();
            }
            await new YapiKredi().HareketleriSorgulaVeAl();

            Assert.Null(Ortam.Hesap(6702).EntegrasyonSonTarih);
            Assert.Empty(Ortam.Hareketler(6702));
            Assert.Contains(Ortam.Loglar(6702), l => l.LogBaslik.EndsWith("Yapı Kredi Entegrasyonu Hata") && l.LogDetay.StartsWith("Hesap Bulunamadı"));
            Assert.NotEmpty(Ortam.Hareketler(6701));
        }
    }
}
