using System;
using System.Linq;
using System.Threading.Tasks;
using BankStandIn;
using IxvoFen.Bankalar;
using IxvoFen.Data;
using Xunit;

namespace IxvoFen.Tests
{
    public class AlternatifBankTests
    {
        [Fact]
        public async Task HesaplarVeHareketlerYazilirYanlisSifreLoglanir()
        {
            Ortam.Hazirla();
            await new AlternatifBank().HareketleriSorgulaVeAl();
            await new AlternatifBank().HareketleriSorgulaVeAl();
            const string ns = " xmlns=\"http://tempuri.org/\"";
            foreach (var a in Banka5.Hesaplar("2"))
                Banka5.Dogrula(a, Banka12.Baslangic(a), "yyyy-MM-dd",
                    m => $"ALTB-{a["HesapNo"]}-<IslemKodu{ns}>{m["kod"]}</IslemKodu>-<DekontNo{ns}>{m["dekont"]}</DekontNo>-{m.Time:yyyy-MM-dd}-{m.Time:HH:mm:ss}");
            Banka5.HataLoglandi(203, "Alternatifbank Entegrasyonu Hata", "Kullanıcı kodu veya şifre hatalı.");
        }

        [Fact]
        public async Task BilinmeyenHesapLoglanir()
        {
            Ortam.Hazirla();
            Banka12.Degistir(202, h => h.HesapNo = "0351-9999999");
            await new AlternatifBank().HareketleriSorgulaVeAl();
            Banka5.HataLoglandi(202, "Alternatifbank Entegrasyonu Hata", "Hesap bulunamadı.");
            Assert.NotEmpty(Ortam.Hareketler(201));
        }
    }

    public class BurganBankTests
    {
        [Fact]
        public async Task HesaplarVeHareketlerYazilirYanlisSifreLoglanir()
        {
            Ortam.Hazirla();
            await new BurganBank().HareketleriSorgulaVeAl();
            await new BurganBank().HareketleriSorgulaVeAl();
            foreach (var a in Banka5.Hesaplar("7"))
            {
                Banka5.Dogrula(a, Banka12.Baslangic(a), "yyyy-MM-dd", m => $"BRGNB-{m.Time:yyyyMMdd}-{m.Time:HH:mm:ss}-{m["fis"]}");
                var beklenen = a.Movements.Where(m => m.Time >= Banka12.Baslangic(a)).ToArray();
                var satirlar = Ortam.Hareketler(a.Id);
                Assert.Equal(beklenen.Select(m => m["iban"] ?? ""), satirlar.Select(s => s.KarsiHesapIBAN));
                Assert.Equal(beklenen.Select(m => m["vkn"] ?? ""), satirlar.Select(s => s.VKN));
                Assert.All(satirlar, s => Assert.Equal(Ortam.Defter.CurrencyCode(a), s.ParaBirimi));
            }
            Banka5.HataLoglandi(703, "BurganBank Entegrasyonu Hata", "Token Hatası:Kullanıcı adı veya şifre hatalı.");
        }

        [Fact]
        public async Task BilinmeyenIbanVeHesapNoLoglanir()
        {
            Ortam.Hazirla();
            Banka12.Degistir(701, h => h.Iban = "TR000012500100100000999999");
            Banka12.Degistir(702, h => h.HesapNo = "1001-0099999");
            await new BurganBank().HareketleriSorgulaVeAl();
            Banka5.HataLoglandi(701, "BurganBank Entegrasyonu Hata", "İstek Hatası:Hesap bulunamadı");
            Banka5.HataLoglandi(702, "BurganBank Entegrasyonu Hata", "Mevcut hesap numarasıyla ilişkilendirilmiş hesap bulunmamaktadır.");
        }
    }

    internal static class Banka12
    {
        /// <summary>First day of the window: the seeded EntegrasyonSonTarih, or three days back.</summary>
        public static DateTime Baslangic(Account a) => DateTime.Today.AddDays((int?)a.Data["sontarih"] ?? -3);

        public static void Degistir(int id, Action<BankaHesaplari> degisiklik)
        {
            using (var erp = new Erp_EntitiyEntities())
            {
                degisiklik(erp.BankaHesaplari.Where(h => h.ID == id).FirstOrDefault());
                erp.SaveChanges();
            }
        }
    }
}
