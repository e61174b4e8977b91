using System;
using System.Linq;
using System.Threading.Tasks;
using BankStandIn;
using IxvoFen.Bankalar;
using IxvoFen.Data;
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

            foreach (var a in Ortam.Defter.AccountsOf("9").Where(a => a.Id != 903))
            {
                var canli = Canli(a["HesapNo"]);
                Assert.Equal(Ortam.Defter.CurrencyCode(a), canli.ParaBirimi);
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
                    Assert.Equal($"{m.Time.Year}-{m.Time.Month}-{m.Time.Day}", h.IslemTarihi);
                    Assert.StartsWith("KT-" + a["HesapNo"] + "-", h.ErpEntegrasyonId);
                    Assert.Equal(9, h.BankaDriverId);
                }
            }
            Assert.Null(Canli("3410-8812002-1"));
            Assert.Empty(Ortam.Hareketler(903));
            Assert.Contains(Ortam.Loglar(903), l => l.LogDetay == "Hesap Bilgisi Getirme Hatası:İmza doğrulanamadı (Signature).");
        }

        [Fact]
        public async Task ListedeOlmayanHesapBulunamadiDiyeLoglanir()
        {
            Ortam.Hazirla();
            using (var erp = new Erp_EntitiyEntities())
            {
                erp.BankaHesaplari.First(h => h.ID == 902).HesapNo = "3410-8812001-7";
                erp.SaveChanges();
            }
            await new Denizbank().HareketleriSorgulaVeAl();
            Assert.Contains(Ortam.Loglar(902), l => l.LogDetay == "Hesabınız Bulunamadı Lütfen Bilgileriniz Kontrol Ediniz.");
            Assert.Empty(Ortam.Hareketler(902));
            Assert.NotEmpty(Ortam.Hareketler(901));
        }

        private static BankaHesaplariCanli Canli(string hesapNo)
        {
            using (var erp = new Erp_EntitiyEntities())
                return erp.BankaHesaplariCanli.Where(c => c.HesapNo == hesapNo).FirstOrDefault();
        }
    }
}
