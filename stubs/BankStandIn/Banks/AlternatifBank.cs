// Stands in for Alternatif Bank's getExtre.asmx (SOAP 1.1, http://tempuri.org/ GetExtreWithParams) that
// IxvoFen.Bankalar.AlternatifBank posts by HttpClient. userCode/password must be an account's
// EntegrasyonKullaniciAdi and its password (ledger key "sifre", else EntegrasyonKullaniciSifre); the reply
// lists that user's accounts (HesapBilgisiDetail) with their movements in the startDate..endDate days.
// Wrong credentials get ErrorMessage inside a 200 reply.
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace BankStandIn.Banks
{
    public class AlternatifBank : BankHandler
    {
        public const string Code = "2";
        public override string Path => "alternatif";

        public override Reply Handle(Request req)
        {
            var op = Soap.Operation(req.Body);
            if (op?.Name.LocalName != "GetExtreWithParams")
                return Soap.Fault(req, "Bilinmeyen işlem: " + op?.Name.LocalName);
            string user = Soap.Value(op, "userCode"), pass = Soap.Value(op, "password");
            var accounts = Ledger.AccountsOf(Code).Where(a => a["EntegrasyonKullaniciAdi"] == user).ToList();
            var body = new StringBuilder("<GetExtreWithParamsResponse xmlns=\"http://tempuri.org/\"><GetExtreWithParamsResult>");
            if (accounts.Count == 0 || accounts[0].BankPassword() != pass)
                body.Append("<ErrorMessage>Kullanıcı kodu veya şifre hatalı.</ErrorMessage>");
            else
            {
                var from = Day(Soap.Value(op, "startDate"));
                var to = Day(Soap.Value(op, "endDate")).AddDays(1).AddTicks(-1);
                body.Append("<ErrorMessage /><BankaHesaplari>");
                foreach (var a in accounts)
                {
                    var bloke = (decimal?)a.Data["bloke"] ?? 0m;
                    body.Append("<HesapBilgisiDetail><HesapTanimi>")
                        .Append($"<HesapNumarasi>{Soap.Esc(a["HesapNo"])}</HesapNumarasi><HesapCinsi>{Ledger.CurrencyCode(a)}</HesapCinsi>")
                        .Append($"<SubeNumarasi>{Soap.Esc(a["SubeKodu"])}</SubeNumarasi><Bakiye>{Soap.Amount(a.Balance())}</Bakiye>")
                        .Append($"<KullanilabilirBakiye>{Soap.Amount(a.Balance() - bloke)}</KullanilabilirBakiye>")
                        .Append("</HesapTanimi><HesapHareketleri>");
                    foreach (var m in Ledger.Between(a, from, to))
                        body.Append("<HesapHareketiDetail>")
                            .Append($"<Tarih>{m.Time.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)}</Tarih><Saat>{m.Time:HH:mm:ss}</Saat>")
                            .Append($"<IslemKodu>{Soap.Esc(m["kod"])}</IslemKodu><DekontNo>{m["dekont"] ?? m.No.ToString()}</DekontNo>")
                            .Append($"<HareketTutari>{Soap.Amount(m.Amount)}</HareketTutari><SonBakiye>{Soap.Amount(m.BalanceAfter)}</SonBakiye>")
                            .Append($"<IslemTipi>{Soap.Esc(m["tip"])}</IslemTipi><Aciklamalar>{Soap.Esc(m["aciklama"])}</Aciklamalar>")
                            .Append(m.Amount > 0 ? $"<GonderenIban>{Soap.Esc(m["iban"])}</GonderenIban><AliciIban>{Soap.Esc(a["Iban"])}</AliciIban>"
                                                 : $"<GonderenIban>{Soap.Esc(a["Iban"])}</GonderenIban><AliciIban>{Soap.Esc(m["iban"])}</AliciIban>")
                            .Append($"<KarsiHesapVKNo>{Soap.Esc(m["vkn"])}</KarsiHesapVKNo>")
                            .Append("</HesapHareketiDetail>");
                    body.Append("</HesapHareketleri></HesapBilgisiDetail>");
                }
                body.Append("</BankaHesaplari>");
            }
            return Soap.Reply(req, body.Append("</GetExtreWithParamsResult></GetExtreWithParamsResponse>").ToString());
        }

        private static DateTime Day(string s) => DateTime.ParseExact(s, "yyyy-MM-dd", CultureInfo.InvariantCulture);
    }
}
