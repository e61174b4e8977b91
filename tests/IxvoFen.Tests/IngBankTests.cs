using System;
using System.Linq;
using System.Threading.Tasks;
using IxvoFen.Bankalar;
using IxvoFen.Data;
using Xunit;

namespace IxvoFen.Tests
{
    public class IngBankTests
    {
        [Fact]
        public async Task TokenAlinirHareketlerVeBakiyelerKaydedilirIkinciTurCiftKayitYapmaz()
        {
            Ortam.Hazirla();
            await new IngBank().HareketleriSorgulaVeAl();
            await new IngBank().HareketleriSorgulaVeAl();

            foreach (var id in new[] { 1501, 1502 })
            {
                var hesap = Ortam.Defter.Accounts.Single(a => a.Id == id);
                var beklenen = hesap.Movements.Where(m => m.Time > DateTime.Now.AddDays(-3)).ToArray();
                var kayitlar = Ortam.Hareketler(id);
                Assert.Equal(beklenen.Length, kayitlar.Length);
                for (int i = 0; i < beklenen.Length; i++)
                {
                    var m = beklenen[i]; var k = kayitlar[i];
                    Assert.Equal(m.Amount, k.TutarEksiArti);
                    Assert.Equal(Math.Abs(m.Amount), k.Tutar);
                    Assert.Equal(m.Amount < 0 ? "B" : "A", k.AlacakBorc);
                    Assert.Equal(m.BalanceBefore, k.Bakiye);
                    Assert.Equal(m.BalanceAfter, k.IslemSonrasiBakiye);
                    Assert.Equal(m.Time.ToString("yyyy-MM-dd"), k.IslemTarihi);
                    Assert.Equal(m.Time.ToString("HH:mm:ss"), k.IslemSaati);
                    Assert.Equal("TRY", k.ParaBirimi);
                    Assert.StartsWith("INGB-" + m.Time.ToString("dd.MM.yyyy-HH:mm:ss") + "-", k.ErpEntegrasyonId);
                    if (m["programKod"] == "FIS103") Assert.Equal("Hesaplararası Aktarım", k.IslemAciklama);
                    if (m["programKod"] == "NYM103") Assert.Equal("EFT Gelen/Giden", k.IslemAciklama);
                }
                var canli = Canli(id);
                Assert.Equal(hesap.Balance(), canli.Bakiye);
                Assert.Equal(hesap["Iban"], canli.IBAN);
            }
            Assert.Contains(Ortam.Loglar(1503), l => l.LogBaslik.EndsWith("IngBank Entegrasyonu Hata") && l.LogDetay.Contains("401"));
            Assert.Empty(Ortam.Hareketler(1503));
            Assert.Null(Canli(1503));
        }

        [Fact]
        public async Task BankaHataSonucuLoglanir()
        {
            Ortam.Hazirla();
            using (var erp = new Erp_EntitiyEntities())
            {
                erp.BankaHesaplari.Where(h => h.ID == 1502).FirstOrDefault().HesapNo = "0120-01-1234567-VDS-9";
                erp.SaveChanges();
            }
            await new IngBank().HareketleriSorgulaVeAl();

            Assert.Contains(Ortam.Loglar(1502), l => l.LogDetay == "Hesap bulunamadı.");
            Assert.Empty(Ortam.Hareketler(1502));
            Assert.NotEmpty(Ortam.Hareketler(1501));
        }

        private static BankaHesaplariCanli Canli(int id)
        {
            using (var erp = new Erp_EntitiyEntities())
                return erp.BankaHesaplariCanli.Where(c => c.HesapErpId == id).ToList().SingleOrDefault();
        }
    }
}
