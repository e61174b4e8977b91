using System;
using System.Linq;
using System.Threading.Tasks;
using BankStandIn;
using IxvoFen.Bankalar;
using IxvoFen.Data;
using Xunit;

namespace IxvoFen.Tests
{
    public class AnadoluBankTests
    {
        [Fact]
        public async Task BakiyeVeHareketlerYazilirSifresiYanlisHesapTokenAlamaz()
        {
            Ortam.Hazirla();
            var bitti = DateTime.Now;
            await new AnadoluBank().HareketleriSorgulaVeAl();
            await new AnadoluBank().HareketleriSorgulaVeAl();

            foreach (var a in Ortam.Defter.AccountsOf("3").Where(a => a.Id != 303))
            {
                var canli = Canli(a["HesapNo"]);
                Assert.Equal(a.Balance(), canli.Bakiye);
                Assert.Equal(a["Iban"], canli.IBAN);
                Assert.Equal(a["SubeKodu"], canli.SubeNo);
                var beklenen = Ledger.Between(a, bitti.AddDays(-2), bitti).ToList();
                var satirlar = Ortam.Hareketler(a.Id);
                Assert.Equal(beklenen.Count, satirlar.Length);
                for (int i = 0; i < beklenen.Count; i++)
                {
                    var m = beklenen[i]; var h = satirlar[i];
                    Assert.Equal(m.Amount, h.TutarEksiArti);
                    Assert.Equal(Math.Abs(m.Amount), h.Tutar);
                    Assert.Equal(m.Amount < 0 ? "B" : "A", h.AlacakBorc);
                    Assert.Equal(m.BalanceBefore, h.Bakiye);
                    Assert.Equal(m.BalanceAfter, h.IslemSonrasiBakiye);
                    Assert.Equal(m.Time, h.IslemZamaniDT);
                    Assert.Equal(m.Time.ToString("dd.MM.yyyy"), h.IslemTarihi);
                    Assert.StartsWith("ANB-" + a["HesapNo"] + "-", h.ErpEntegrasyonId);
                }
            }
            Assert.Empty(Ortam.Hareketler(303));
            Assert.Contains(Ortam.Loglar(303), l => l.LogDetay.StartsWith("Token alma hatası: ") && l.LogDetay.Contains("invalid_grant"));
        }

        [Fact]
        public async Task SonucKoduHataysaHicbirSeyYazilmazPencereIlerlemez()
        {
            Ortam.Hazirla();
            using (var erp = new Erp_EntitiyEntities())
            {
                erp.BankaHesaplari.First(h => h.ID == 302).EntegrasyonKullaniciKey = "mk-eski";
                erp.SaveChanges();
            }
            await new AnadoluBank().HareketleriSorgulaVeAl();
            Assert.Contains(Ortam.Loglar(302), l => l.LogDetay == "Mobil anahtar geçersiz.");
            Assert.Null(Canli("45871-2"));
            Assert.Null(Ortam.Hesap(302).EntegrasyonSonTarih);
            Assert.NotEmpty(Ortam.Hareketler(301));
        }

        private static BankaHesaplariCanli Canli(string hesapNo)
        {
            using (var erp = new Erp_EntitiyEntities())
                return erp.BankaHesaplariCanli.Where(c => c.HesapNo == hesapNo).FirstOrDefault();
        }
    }
}
