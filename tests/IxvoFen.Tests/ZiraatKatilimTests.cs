using System;
using System.Linq;
using System.Threading.Tasks;
using BankStandIn;
using IxvoFen.Bankalar;
using IxvoFen.Data;
using Xunit;

namespace IxvoFen.Tests
{
    public class ZiraatKatilimTests
    {
        [Fact]
        public async Task BakiyeVeHareketlerYazilirSifresiYanlisHesapGecitHatasiAlir()
        {
            Ortam.Hazirla();
            await new ZiraatKatilim().HareketleriSorgulaVeAl();
            await new ZiraatKatilim().HareketleriSorgulaVeAl();

            foreach (var a in Ortam.Defter.AccountsOf("52").Where(a => a.Id != 5203))
            {
                var canli = Canli(a["HesapNo"]);
                Assert.Equal("TRY", canli.ParaBirimi);
                Assert.Equal(a.Balance(), canli.Bakiye);
                var beklenen = Ledger.Between(a, DateTime.Now.AddDays(-3), DateTime.Now).ToList();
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
                    Assert.StartsWith("ZRTK-" + a["HesapNo"] + "-", h.ErpEntegrasyonId);
                    Assert.Equal((string)m.Data["vkn"], h.VKN);
                }
                Assert.Contains("\"AccountReportV2Response\"", Ortam.Hesap(a.Id).CanliContentResponse);
            }
            Assert.Empty(Ortam.Hareketler(5203));
            Assert.Contains(Ortam.Loglar(5203), l => l.LogDetay.Contains("Unauthorized: kullanıcı adı veya şifre hatalı."));
        }

        [Fact]
        public async Task ServisHataMesajiLoglanirHesapYazilmaz()
        {
            Ortam.Hazirla();
            using (var erp = new Erp_EntitiyEntities())
            {
                erp.BankaHesaplari.First(h => h.ID == 5202).EntegrasyonKullaniciKey = "4587999";
                erp.SaveChanges();
            }
            await new ZiraatKatilim().HareketleriSorgulaVeAl();
            Assert.Contains(Ortam.Loglar(5202), l => l.LogDetay == "Müşteri bulunamadı: 4587999");
            Assert.Null(Canli("10045872-2"));
            Assert.NotEmpty(Ortam.Hareketler(5201));
        }

        private static BankaHesaplariCanli Canli(string hesapNo)
        {
            using (var erp = new Erp_EntitiyEntities())
                return erp.BankaHesaplariCanli.Where(c => c.HesapNo == hesapNo).FirstOrDefault();
        }
    }
}
