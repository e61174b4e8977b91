using System;
using System.Linq;
using System.Threading.Tasks;
using BankStandIn;
using IxvoFen.Bankalar;
using IxvoFen.Data;
using Xunit;

namespace IxvoFen.Tests
{
    public class AkbankTests
    {
        [Fact]
        public async Task HesaplarVeHareketlerYazilirYanlisSifreLoglanir()
        {
            Ortam.Hazirla();
            await new Akbank().HareketleriSorgulaVeAl();
            await new Akbank().HareketleriSorgulaVeAl();
            foreach (var a in Banka5.Hesaplar("1"))
                Banka5.Dogrula(a, DateTime.Now.AddDays(-7), "dd.MM.yyyy",
                    m => $"AK-{a["HesapNo"]}-{m["fis"]}-{m.Time:yyyyMMddHHmmssffffff}");
            Banka5.HataLoglandi(103, "Akbank Entegrasyonu Hata", "Kullanıcı adı veya şifre hatalı.");
        }

        [Fact]
        public async Task BilinmeyenHesapLoglanir()
        {
            Ortam.Hazirla();
            using (var erp = new Erp_EntitiyEntities())
            {
                erp.BankaHesaplari.Where(h => h.ID == 102).FirstOrDefault().SubeKodu = "0999";
                erp.SaveChanges();
            }
            await new Akbank().HareketleriSorgulaVeAl();
            Banka5.HataLoglandi(102, "Akbank Entegrasyonu Hata", "Hesap Numarası veya şubekodu yanlış");
            Assert.NotEmpty(Ortam.Hareketler(101));
        }
    }

    public class AlbarakaTests
    {
        [Fact]
        public async Task HesaplarVeHareketlerYazilirYanlisSifreLoglanir()
        {
            Ortam.Hazirla();
            await new Albaraka().HareketleriSorgulaVeAl();
            await new Albaraka().HareketleriSorgulaVeAl();
            foreach (var a in Banka5.Hesaplar("47"))
            {
                Banka5.Dogrula(a, DateTime.Today.AddDays(-3), "dd.MM.yyyy", m => $"ALB-{a["HesapNo"]}-{m["fis"]}-{m.No}");
                Assert.NotNull(Ortam.Hesap(a.Id).EntegrasyonSonTarih);
            }
            Banka5.HataLoglandi(4703, "Albaraka Entegrasyonu Hata", "Kullanıcı adı veya şifre hatalı.");
        }
    }

    public class FibabankaTests
    {
        [Fact]
        public async Task HesaplarVeHareketlerYazilirYanlisSifreLoglanir()
        {
            Ortam.Hazirla();
            await new Fibabanka().HareketleriSorgulaVeAl();
            await new Fibabanka().HareketleriSorgulaVeAl();
            foreach (var a in Banka5.Hesaplar("11"))
                Banka5.Dogrula(a, DateTime.Today.AddDays(-3), "dd-MM-yyyy",
                    m => $"FIBA-{a["EntegrasyonMusteriNo"]}-{a["HesapNo"]}-{m["ref"]}-{m.No}");
            Banka5.HataLoglandi(1103, "Fibabanka Entegrasyonu Hata", "Hata Kodu: 101");
        }
    }

    /// <summary>Checks shared by the Akbank, Albaraka and Fibabanka tests, computed from the ledger.</summary>
    internal static class Banka5
    {
        /// <summary>The bank's accounts whose stored password is the bank's ("sifre" marks a stale one).</summary>
        public static Account[] Hesaplar(string banka) => Ortam.Defter.AccountsOf(banka).Where(a => a["sifre"] == null).ToArray();

        public static void Dogrula(Account a, DateTime baslangic, string tarihBicimi, Func<Movement, string> anahtar)
        {
            BankaHesaplariCanli canli;
            using (var erp = new Erp_EntitiyEntities())
                canli = erp.BankaHesaplariCanli.Where(c => c.HesapErpId == a.Id).ToArray().Single();
            Assert.Equal(a.Balance(), canli.Bakiye);
            Assert.Equal(a.Balance() - ((decimal?)a.Data["bloke"] ?? 0m), canli.KullanilabilirBakiye);

            var beklenen = a.Movements.Where(m => m.Time >= baslangic).ToArray();
            var satirlar = Ortam.Hareketler(a.Id);
            Assert.NotEmpty(beklenen);
            Assert.Equal(beklenen.Select(anahtar), satirlar.Select(s => s.ErpEntegrasyonId));
            Assert.Equal(beklenen.Select(m => m.Time), satirlar.Select(s => s.IslemZamaniDT.Value));
            Assert.Equal(beklenen.Select(m => m.Time.ToString(tarihBicimi)), satirlar.Select(s => s.IslemTarihi));
            Assert.Equal(beklenen.Select(m => (decimal?)m.Amount), satirlar.Select(s => s.TutarEksiArti));
            Assert.Equal(beklenen.Select(m => (decimal?)Math.Abs(m.Amount)), satirlar.Select(s => s.Tutar));
            Assert.Equal(beklenen.Select(m => m.Amount < 0 ? "B" : "A"), satirlar.Select(s => s.AlacakBorc));
            Assert.Equal(beklenen.Select(m => (decimal?)m.BalanceBefore), satirlar.Select(s => s.Bakiye));
            Assert.Equal(beklenen.Select(m => (decimal?)m.BalanceAfter), satirlar.Select(s => s.IslemSonrasiBakiye));
        }

        public static void HataLoglandi(int hesapId, string baslik, string detay)
        {
            Assert.Contains(Ortam.Loglar(hesapId), l => l.LogBaslik.EndsWith(baslik) && l.LogDetay.Contains(detay));
            Assert.Empty(Ortam.Hareketler(hesapId));
        }
    }
}
