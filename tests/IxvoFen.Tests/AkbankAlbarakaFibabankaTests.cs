/*
 * Three test classes each run one bank class's HareketleriSorgulaVeAl job and then compare what
 * was stored with the ledger accounts that Ortam.Hesaplar returns. Most tests first prepare with
 * Ortam.Hazirla. Some then alter one account through Ortam.Degistir. After the job runs, they
 * assert on stored rows, logs or the account's EntegrasyonSonTarih. The expected ErpEntegrasyonId
 * strings are rebuilt here from ledger fields, so any change to an id format in a bank class has
 * to be mirrored in these tests.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using IxvoFen.Bankalar;
using Xunit;

namespace IxvoFen.Tests
{
    public class AkbankTests
    {
        [Fact]
        public async Task HesaplarVeHareketlerYazilirYanlisSifreLoglanir()
        {
            Ortam.Hazirla();
            // The job runs twice, so the checks below apply to the state left after a repeat pass
            // over the same days.
            await new Akbank().HareketleriSorgulaVeAl();
            await new Akbank().HareketleriSorgulaVeAl();
            // Only movements from the last seven days are expected, counted back from the current
            // moment rather than from midnight. The id ends with the movement time down to
            // microseconds. The VKN must be blank when the ledger value is null or equals the
            // account's own EntegrasyonMusteriVkno.
            foreach (var a in Ortam.Hesaplar("1"))
                Ortam.Dogrula(a, a.Movements.Where(m => m.Time >= DateTime.Now.AddDays(-7)), "dd.MM.yyyy",
                    m => $"AK-{a["HesapNo"]}-{m["fis"]}-{m.Time:yyyyMMddHHmmssffffff}",
                    (m, h) => Assert.Equal(m["vkn"] == a["EntegrasyonMusteriVkno"] ? "" : m["vkn"] ?? "", h.VKN));
            // Account 103 is the one expected to fail, and its log must carry the full fault text,
            // exception type included.
            Ortam.HataLoglandi(103, "Akbank Entegrasyonu Hata", "System.ServiceModel.FaultException: Kullanıcı adı veya şifre hatalı.");
        }

        [Fact]
        public async Task BilinmeyenHesapLoglanir()
        {
            Ortam.Hazirla();
            // Only the branch code of account 102 changes, and that must produce a per-account
            // error while account 101 is still stored.
            Ortam.Degistir(102, h => h.SubeKodu = "0999");
            await new Akbank().HareketleriSorgulaVeAl();
            Ortam.HataLoglandi(102, "Akbank Entegrasyonu Hata", "Hesap Numarası veya şubekodu yanlış");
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
            foreach (var a in Ortam.Hesaplar("47"))
            {
                // Here the window starts at midnight three days back, and the id ends with the
                // movement's No instead of a timestamp.
                Ortam.Dogrula(a, a.Movements.Where(m => m.Time >= DateTime.Today.AddDays(-3)), "dd.MM.yyyy",
                    m => $"ALB-{a["HesapNo"]}-{m["fis"]}-{m.No}");
                // Every account this loop visits must have an EntegrasyonSonTarih written after
                // the runs.
                Assert.NotNull(Ortam.Hesap(a.Id).EntegrasyonSonTarih);
            }
            Ortam.HataLoglandi(4703, "Albaraka Entegrasyonu Hata", "Kullanıcı adı veya şifre hatalı.");
        }

        [Fact]
        public async Task HareketsizHaftadaBakiyeYazilirTarihIlerler()
        {
            Ortam.Hazirla();
            // Account 4702 is seeded 25 days back. The expected date of today minus 18 is that
            // start moved on by seven days (-25 + 7 = -18). The balance of 200 must still be
            // written even though no movement is stored.
            Ortam.Degistir(4702, h => h.EntegrasyonSonTarih = DateTime.Today.AddDays(-25));
            await new Albaraka().HareketleriSorgulaVeAl();   // the reply lists only 4701's day -20
            Ortam.BakiyeDogru(Ortam.DefterHesabi(4702), 200m);
            Assert.Equal(DateTime.Today.AddDays(-18), Ortam.Hesap(4702).EntegrasyonSonTarih);
            Assert.Empty(Ortam.Hareketler(4702));
        }

        /// <summary>
        /// Runs the shared Ortam.SonTarihKalir check for account 4701.
        /// </summary>
        [Fact]
        public Task KayitHatasindaSonTarihIlerlemez()
            => Ortam.SonTarihKalir(4701, () => new Albaraka().HareketleriSorgulaVeAl());
    }

    public class FibabankaTests
    {
        [Fact]
        public async Task HesaplarVeHareketlerYazilirYanlisSifreLoglanir()
        {
            Ortam.Hazirla();
            // The first pass runs under en-US culture and the second under the thread's default
            // one, so the same assertions must hold whichever culture was current.
            await Ortam.Kulturde("en-US", () => new Fibabanka().HareketleriSorgulaVeAl());
            await new Fibabanka().HareketleriSorgulaVeAl();
            // Here the dates use dashes, and the id carries the account's EntegrasyonMusteriNo
            // before the account number.
            foreach (var a in Ortam.Hesaplar("11"))
                Ortam.Dogrula(a, a.Movements.Where(m => m.Time >= DateTime.Today.AddDays(-3)), "dd-MM-yyyy",
                    m => $"FIBA-{a["EntegrasyonMusteriNo"]}-{a["HesapNo"]}-{m["ref"]}-{m.No}");
            // For this client, the wrong-password account 1103 is recognised by an error code in
            // the log detail rather than by a message.
            Ortam.HataLoglandi(1103, "Fibabanka Entegrasyonu Hata", "Hata Kodu: 101");
        }

        [Fact]
        public Task KayitHatasindaSonTarihIlerlemez()
            => Ortam.SonTarihKalir(1101, () => new Fibabanka().HareketleriSorgulaVeAl());
    }
}
