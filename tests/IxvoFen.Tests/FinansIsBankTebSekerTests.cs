/*
 * Four test classes check stored rows through Ortam.Dogrula, which returns an object whose
 * ParaBirimi each main test compares with the ledger's currency code. All four main tests build
 * expected ids from a.Id * 1000 + m.No. Each runs the job twice before checking, and two of them
 * run the first pass under en-US culture. Further tests cover a missing account, a failed save
 * (Ortam.SonTarihKalir) and keeping the state of a movement that was already processed
 * (Ortam.DurumKorunur).
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using BankStandIn;
using IxvoFen.Bankalar;
using Xunit;

namespace IxvoFen.Tests
{
    public class FinansTests
    {
        [Fact]
        public async Task HesaplarVeHareketlerYazilirYanlisSifreLoglanir()
        {
            Ortam.Hazirla();
            // Taken before the runs, so the expected window runs from three days before this
            // moment to the time of the checks.
            var baslangic = DateTime.Now.AddDays(-3);
            await Ortam.Kulturde("en-US", () => new Finans().HareketleriSorgulaVeAl());
            await new Finans().HareketleriSorgulaVeAl();
            // For account 2001 and movement No 7 the expected id ends in 2001007. The format
            // "d.M.yyyy" drops leading zeros, and the VKN must equal the ledger value unchanged.
            foreach (var a in Ortam.Hesaplar("20"))
                Assert.Equal(Ortam.Defter.CurrencyCode(a), Ortam.Dogrula(a, Ledger.Between(a, baslangic, DateTime.Now), "d.M.yyyy",
                    m => $"QNB-{a["HesapNo"]}-{a.Id * 1000 + m.No}", (m, h) => Assert.Equal(m["vkn"], h.VKN)).ParaBirimi);
            Ortam.HataLoglandi(2003, "Finans Entegrasyonu Hata", "Kullanıcı adı veya şifre hatalı.");
        }

        [Fact]
        public Task KayitHatasindaSonTarihIlerlemez()
            => Ortam.SonTarihKalir(2001, () => new Finans().HareketleriSorgulaVeAl());
    }

    public class IsBankTests
    {
        [Fact]
        public async Task HesaplarVeHareketlerYazilirYanlisSifreLoglanir()
        {
            Ortam.Hazirla();
            // Here the window starts seven days back from the current moment.
            var baslangic = DateTime.Now.AddDays(-7);
            await Ortam.Kulturde("en-US", () => new IsBank().HareketleriSorgulaVeAl());
            await new IsBank().HareketleriSorgulaVeAl();
            // The id adds the movement's "tur" value after the number. If the ledger VKN is null
            // or any of the three listed values (one is the account's own EntegrasyonMusteriVkno),
            // the stored VKN must be null; otherwise it must be the ledger value.
            foreach (var a in Ortam.Hesaplar("30"))
                Assert.Equal(Ortam.Defter.CurrencyCode(a), Ortam.Dogrula(a, Ledger.Between(a, baslangic, DateTime.Now), "dd.MM.yyyy",
                    m => $"TIB-{a["HesapNo"]}-{a.Id * 1000 + m.No}-{m["tur"]}",
                    (m, h) => Assert.Equal(new[] { "", "0000000000", a["EntegrasyonMusteriVkno"] }.Contains(m["vkn"] ?? "") ? null : m["vkn"], h.VKN)).ParaBirimi);
            Ortam.HataLoglandi(3003, "İşbankası Entegrasyonu Hata", "Hatalı kullanıcı kodu veya şifre.");
        }

        [Fact]
        public async Task DonmeyenHesapLoglanir()
        {
            Ortam.Hazirla();
            // Account 3002 gets a number the bank does not return, and account 3001 must still be
            // stored.
            Ortam.Degistir(3002, h => h.HesapNo = "1094-0999999");
            await new IsBank().HareketleriSorgulaVeAl();
            Ortam.HataLoglandi(3002, "İşbankası Entegrasyonu Hata", "Hesap Bulunamadı.");
            Assert.NotEmpty(Ortam.Hareketler(3001));
        }

        [Fact]
        public Task IslenmisHareketinDurumuKorunur() => Ortam.DurumKorunur(3001, () => new IsBank().HareketleriSorgulaVeAl());
    }

    public class TebBankTests
    {
        [Fact]
        public async Task HesaplarVeHareketlerYazilirYanlisSifreLoglanir()
        {
            Ortam.Hazirla();
            await new TebBank().HareketleriSorgulaVeAl();
            await new TebBank().HareketleriSorgulaVeAl();
            // The window starts at midnight seven days back. The slashes in the id are quoted so
            // they stay literal rather than becoming the current culture's date separator. The VKN
            // is blank when the ledger value is null or equals the account's own.
            foreach (var a in Ortam.Hesaplar("27"))
                Assert.Equal(Ortam.Defter.CurrencyCode(a), Ortam.Dogrula(a, Ledger.Between(a, DateTime.Today.AddDays(-7), DateTime.Now), "yyyy-MM-dd",
                    m => $"TEB-{m.Time:dd'/'MM'/'yyyy}-{m.Time:HH:mm:ss}-{a.Id * 1000 + m.No}",
                    (m, h) => Assert.Equal(m["vkn"] == a["EntegrasyonMusteriVkno"] ? "" : m["vkn"] ?? "", h.VKN)).ParaBirimi);
            // The wrong-password account 2703 is recognised by the code "01" alone in the log
            // detail.
            Ortam.HataLoglandi(2703, "Teb Entegrasyonu Hata", "01");
        }

        [Fact]
        public Task KayitHatasindaSonTarihIlerlemez()
            => Ortam.SonTarihKalir(2701, () => new TebBank().HareketleriSorgulaVeAl());

        [Fact]
        public Task IslenmisHareketinDurumuKorunur() => Ortam.DurumKorunur(2701, () => new TebBank().HareketleriSorgulaVeAl());
    }

    public class SekerBankTests
    {
        [Fact]
        public async Task HesaplarVeHareketlerYazilirYanlisSifreLoglanir()
        {
            Ortam.Hazirla();
            await new SekerBank().HareketleriSorgulaVeAl();
            // In the expected id below, Math.Abs makes the amount positive, so a debit and a
            // credit of the same size format alike through Soap.Amount. The time is appended as
            // "yyyy.MM.dd HH:mm:ss".
            await new SekerBank().HareketleriSorgulaVeAl();
            // The fetch asks for seven days from three days back, up to today: [today-3 00:00, today 23:59]; a
            // movement without its date is left out.
            foreach (var a in Ortam.Hesaplar("23"))
                Assert.Equal(Ortam.Defter.CurrencyCode(a), Ortam.Dogrula(a, Ledger.Between(a, DateTime.Today.AddDays(-3), DateTime.Now).Where(m => m["tarihsiz"] == null), "yyyy.MM.dd",
                    m => $"SKRB-{a["HesapNo"]}-{a.Id * 1000 + m.No}-{m["dekont"]}-{Soap.Amount(Math.Abs(m.Amount))}-{m.Time:yyyy.MM.dd HH:mm:ss}").ParaBirimi);
            // The wrong-password error is logged under a title ending in "Api Hatası", whereas the
            // missing-account error below uses the plain "Hata" title.
            Ortam.HataLoglandi(2303, "Şekerbank Entegrasyonu Api Hatası", "Kullanıcı adı veya şifre hatalı.");
        }

        [Fact]
        public async Task DonmeyenHesapLoglanir()
        {
            Ortam.Hazirla();
            // Account 2302 gets a number the bank does not know, and account 2301 must still be
            // stored.
            Ortam.Degistir(2302, h => h.HesapNo = "6630999");
            await new SekerBank().HareketleriSorgulaVeAl();
            Ortam.HataLoglandi(2302, "Şekerbank Entegrasyonu Hata", "Lütfen doğru hesap Numarası Giriniz.");
            Assert.NotEmpty(Ortam.Hareketler(2301));
        }

        [Fact]
        public async Task KayitHatasindaSonTarihIlerlemez()
        {
            // The shared check runs first on account 2301, and only afterwards is the live row of
            // account 2302 checked.
            await Ortam.SonTarihKalir(2301, () => new SekerBank().HareketleriSorgulaVeAl());
            Assert.NotNull(Ortam.Canli(2302));   // the failure did not stop the next account
        }
    }
}
