/*
 * Two test classes follow the same pattern: prepare Ortam, run the job twice, compare the stored
 * rows with the ledger, and check per-account error logs. Both take their expected movements from
 * Banka12.Hareketler, whose window follows each ledger account's seeded "sontarih" value. The
 * failure tests break one account through Ortam.Degistir. They then assert that its error is
 * logged and, where it is checked, that a sibling account was still stored.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using BankStandIn;
using IxvoFen.Bankalar;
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
            // The expected id embeds the IslemKodu and DekontNo elements as raw XML with this
            // namespace attribute, so the id holds element markup and not just the values.
            const string ns = " xmlns=\"http://tempuri.org/\"";
            foreach (var a in Ortam.Hesaplar("2"))
                Ortam.Dogrula(a, Banka12.Hareketler(a), "yyyy-MM-dd",
                    m => $"ALTB-{a["HesapNo"]}-<IslemKodu{ns}>{m["kod"]}</IslemKodu>-<DekontNo{ns}>{m["dekont"]}</DekontNo>-{m.Time:yyyy-MM-dd}-{m.Time:HH:mm:ss}");
            Ortam.HataLoglandi(203, "Alternatifbank Entegrasyonu Hata", "Kullanıcı kodu veya şifre hatalı.");
        }

        [Fact]
        public async Task BilinmeyenHesapLoglanir()
        {
            Ortam.Hazirla();
            // Account 202's number is replaced with one the bank side does not list, which must
            // log "Hesap bulunamadı." while account 201 still gets rows.
            Ortam.Degistir(202, h => h.HesapNo = "0351-9999999");
            await new AlternatifBank().HareketleriSorgulaVeAl();
            Ortam.HataLoglandi(202, "Alternatifbank Entegrasyonu Hata", "Hesap bulunamadı.");
            Assert.NotEmpty(Ortam.Hareketler(201));
        }

        [Fact]
        public Task KayitHatasindaSonTarihIlerlemez()
            => Ortam.SonTarihKalir(201, () => new AlternatifBank().HareketleriSorgulaVeAl());
    }

    public class BurganBankTests
    {
        [Fact]
        public async Task HesaplarVeHareketlerYazilirYanlisSifreLoglanir()
        {
            Ortam.Hazirla();
            await new BurganBank().HareketleriSorgulaVeAl();
            await new BurganBank().HareketleriSorgulaVeAl();
            // This id carries no account number, only the date, the time and the fis value.
            // Counterparty IBAN and VKN fall back to empty strings when the ledger has none, and
            // the currency must match the ledger's code.
            foreach (var a in Ortam.Hesaplar("7"))
                Ortam.Dogrula(a, Banka12.Hareketler(a), "yyyy-MM-dd", m => $"BRGNB-{m.Time:yyyyMMdd}-{m.Time:HH:mm:ss}-{m["fis"]}", (m, h) =>
                {
                    Assert.Equal(m["iban"] ?? "", h.KarsiHesapIBAN);
                    Assert.Equal(m["vkn"] ?? "", h.VKN);
                    Assert.Equal(Ortam.Defter.CurrencyCode(a), h.ParaBirimi);
                });
            Ortam.HataLoglandi(703, "BurganBank Entegrasyonu Hata", "Token Hatası:Kullanıcı adı veya şifre hatalı.");
        }

        [Fact]
        public async Task BilinmeyenIbanVeHesapNoLoglanir()
        {
            Ortam.Hazirla();
            // Two accounts fail in different ways in one run, one with a wrong IBAN and one with a
            // wrong account number, and each must log its own message.
            Ortam.Degistir(701, h => h.Iban = "TR000012500100100000999999");
            Ortam.Degistir(702, h => h.HesapNo = "1001-0099999");
            await new BurganBank().HareketleriSorgulaVeAl();
            Ortam.HataLoglandi(701, "BurganBank Entegrasyonu Hata", "İstek Hatası:Hesap bulunamadı");
            Ortam.HataLoglandi(702, "BurganBank Entegrasyonu Hata", "Mevcut hesap numarasıyla ilişkilendirilmiş hesap bulunmamaktadır.");
        }

        [Fact]
        public Task KayitHatasindaSonTarihIlerlemez()
            => Ortam.SonTarihKalir(701, () => new BurganBank().HareketleriSorgulaVeAl());
    }

    /// <summary>
    /// Used by both classes above. With a "sontarih" of -5 the window starts at midnight five days
    /// back. When "sontarih" is null, the cast yields null and the ?? falls back to -3.
    /// </summary>
    internal static class Banka12
    {
        /// <summary>The movements from the first day of the window: the seeded EntegrasyonSonTarih, or three days back.</summary>
        public static Movement[] Hareketler(Account a) => a.Movements.Where(m => m.Time >= DateTime.Today.AddDays((int?)a.Data["sontarih"] ?? -3)).ToArray();
    }
}
