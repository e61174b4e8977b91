// Stands in for Şekerbank's cash management web service (CashManagement.asmx,
// GetTransactionsByTransactionDate, SOAP 1.1): Account elements with their HesapHareketleri, or a Hata element.
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace BankStandIn.Banks
{
    public class SekerBank : BankHandler
    {
        public override string Path => "sekerbank";

        public override Reply Handle(Request req)
        {
            var op = Soap.Operation(req.Body);
            if (op == null || op.Name.LocalName != "GetTransactionsByTransactionDate")
                return Soap.Fault(req, "Unknown operation");
            string user = Soap.Value(op, "userName"), pass = Soap.Value(op, "password"),
                customer = Soap.Value(op, "customerNo"), accountNo = Soap.Value(op, "accountNo");
            var accounts = Ledger.AccountsOf("23").Where(a => a["EntegrasyonKullaniciAdi"] == user).ToList();
            if (accounts.Count == 0 || accounts.Any(a => a.BankPassword() != pass))
                return Result(req, "<Hata xmlns=\"\"><HataKodu>101</HataKodu><HataDetay>Kullanıcı adı veya şifre hatalı.</HataDetay></Hata>");
            if (customer != user)
                return Result(req, "<Hata xmlns=\"\"><HataKodu>102</HataKodu><HataDetay>Müşteri numarası hatalı.</HataDetay></Hata>");
            // "yyyy.MM.dd 00:00" to "yyyy.MM.dd 23:59", whole minutes.
            DateTime from = Date(Soap.Value(op, "startDate")), to = Date(Soap.Value(op, "endDate")).AddSeconds(59);
            var sb = new StringBuilder();
            foreach (var a in accounts.Where(a => string.IsNullOrEmpty(accountNo) || a["HesapNo"] == accountNo))
            {
                string currency = Ledger.CurrencyCode(a);
                sb.Append("<Account xmlns=\"\">")
                  .Append("<MusteriAdi>").Append(Soap.Esc(a["name"])).Append("</MusteriAdi>")
                  .Append("<IBAN>").Append(Soap.Esc(a["Iban"])).Append("</IBAN>")
                  .Append("<MusteriNo>").Append(Soap.Esc(user)).Append("</MusteriNo>")
                  .Append("<HesapNo>").Append(Soap.Esc(a["HesapNo"])).Append("</HesapNo>")
                  .Append("<SubeNo>").Append(Soap.Esc(a["SubeKodu"])).Append("</SubeNo>")
                  .Append("<SubeAdi>").Append(Soap.Esc(a["branch"])).Append("</SubeAdi>")
                  .Append("<BlokeTutari>").Append(Soap.Amount((decimal?)a.Data["bloke"] ?? 0m)).Append("</BlokeTutari>")
                  .Append("<Bakiye>").Append(Soap.Amount(a.Balance())).Append("</Bakiye>");
                foreach (var m in Ledger.Between(a, from, to))
                {
                    sb.Append("<HesapHareketleri>")
                      .Append("<HareketTarihi>").Append(m["tarihsiz"] != null ? "" : m.Time.ToString("yyyy.MM.dd", CultureInfo.InvariantCulture)).Append("</HareketTarihi>")
                      .Append("<HareketSaati>").Append(m.Time.ToString("HH:mm:ss", CultureInfo.InvariantCulture)).Append("</HareketSaati>")
                      .Append("<HareketTutari>").Append(Soap.Amount(Math.Abs(m.Amount))).Append("</HareketTutari>")
                      .Append("<DovizKodu>").Append(currency).Append("</DovizKodu>")
                      .Append("<BorcAlacak>").Append(m.Amount < 0 ? "D" : "C").Append("</BorcAlacak>")
                      .Append("<Aciklama>").Append(Soap.Esc(m["aciklama"])).Append("</Aciklama>")
                      .Append("<AcilisBakiye>").Append(Soap.Amount(m.BalanceBefore)).Append("</AcilisBakiye>")
                      .Append("<KapanisBakiye>").Append(Soap.Amount(m.BalanceAfter)).Append("</KapanisBakiye>")
                      .Append("<IslemID>").Append(a.Id * 1000 + m.No).Append("</IslemID>")
                      .Append("<IslemAdi>").Append(Soap.Esc(m["islemAdi"])).Append("</IslemAdi>")
                      .Append("<KarsiHesapVKNTCKN>").Append(Soap.Esc(m["vkn"])).Append("</KarsiHesapVKNTCKN>")
                      .Append("<DekontNo>").Append(Soap.Esc(m["dekont"])).Append("</DekontNo>")
                      .Append("<EkDetay1>").Append(Soap.Esc(m["not"])).Append("</EkDetay1><EkDetay2 /><EkDetay3 /><EkDetay4 />")
                      .Append("<GonderenAdSoyad></GonderenAdSoyad>")
                      .Append("</HesapHareketleri>");
                }
                sb.Append("</Account>");
            }
            return Result(req, sb.ToString());
        }

        private static Reply Result(Request req, string inner)
            => Soap.Reply(req, "<GetTransactionsByTransactionDateResponse xmlns=\"http://tempuri.org/\"><GetTransactionsByTransactionDateResult>"
                + inner + "</GetTransactionsByTransactionDateResult></GetTransactionsByTransactionDateResponse>");

        private static DateTime Date(string s)
            => DateTime.ParseExact(s.Trim(), "yyyy.MM.dd HH:mm", CultureInfo.InvariantCulture);
    }
}
