// Stands in for QNB Finansbank's account statement web service (getTransactionInfo, SOAP 1.1), posted to the
// account's own EntegrasyonWebServisAdres + "getTransactionInfo".
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace BankStandIn.Banks
{
    public class Finans : BankHandler
    {
        public override string Path => "finans";

        public override Reply Handle(Request req)
        {
            var op = Soap.Operation(req.Body);
            if (op == null || op.Name.LocalName != "getTransactionInfo")
                return Soap.Fault(req, "Unknown operation");
            string ns = op.Name.NamespaceName;
            string user = Soap.Value(op, "userName"), pass = Soap.Value(op, "password"), accountNo = Soap.Value(op, "accountNo");
            var account = Ledger.AccountsOf("20").FirstOrDefault(a => a["HesapNo"] == accountNo);
            if (account == null || account["EntegrasyonKullaniciAdi"] != user || account.BankPassword() != pass
                || ns != "http://" + account["EntegrasyonKullaniciKey"] + ".driver.maestro.ibtech.com")
                return Error(req, ns, "1001", "Kullanıcı adı veya şifre hatalı.");
            // The dates are local times written with a fixed ".241Z" tail.
            DateTime from = Date(Soap.Value(op, "startDate")), to = Date(Soap.Value(op, "endDate"));
            string currency = Ledger.CurrencyCode(account);
            var sb = new StringBuilder();
            sb.Append("<extendedDetailAccountInfo>")
              .Append("<accountBalance>").Append(Soap.Amount(account.Balance(to))).Append("</accountBalance>")
              .Append("<accountNo>").Append(Soap.Esc(account["HesapNo"])).Append("</accountNo>")
              .Append("<accountCurrencyCode>").Append(currency == "TRY" ? "TL" : currency).Append("</accountCurrencyCode>")
              .Append("<iban>").Append(Soap.Esc(account["Iban"])).Append("</iban>");
            foreach (var m in Ledger.Between(account, from, to))
            {
                sb.Append("<transactions>")
                  .Append("<debitOrCreditCode>").Append(m.Amount < 0 ? "B" : "A").Append("</debitOrCreditCode>")
                  .Append("<transactionDate>").Append(m.Time.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)).Append("</transactionDate>")
                  .Append("<transactionId>").Append(account.Id * 1000 + m.No).Append("</transactionId>")
                  .Append(m["fis"] == null ? "" : "<muhasebeFisNo>" + Soap.Esc(m["fis"]) + "</muhasebeFisNo>")
                  .Append("<transactionDescription>").Append(Soap.Esc(m["aciklama"])).Append("</transactionDescription>")
                  .Append("<processCode>").Append(Soap.Esc(m["kod"])).Append("</processCode>")
                  .Append("<transactionAmount>").Append(Soap.Amount(Math.Abs(m.Amount))).Append("</transactionAmount>")
                  .Append("<transactionBalance>").Append(Soap.Amount(m.BalanceAfter)).Append("</transactionBalance>")
                  .Append("<reserveField1>").Append(m.No).Append("</reserveField1>")
                  .Append("<opponentIBAN>").Append(Soap.Esc(m["iban"])).Append("</opponentIBAN>")
                  .Append("<opponentTAXNoPIDNo>").Append(Soap.Esc(m["vkn"])).Append("</opponentTAXNoPIDNo>")
                  .Append("<currencyCode>").Append(currency == "TRY" ? "TL" : currency).Append("</currencyCode>")
                  .Append("</transactions>");
            }
            sb.Append("</extendedDetailAccountInfo>");
            return Soap.Reply(req, $"<ns2:getTransactionInfoResponse xmlns:ns2=\"{ns}\"><return><errorCode>0</errorCode><errorDescription></errorDescription>"
                + "<accountInfoList>" + sb + "</accountInfoList></return></ns2:getTransactionInfoResponse>");
        }

        private static Reply Error(Request req, string ns, string code, string text)
            => Soap.Reply(req, $"<ns2:getTransactionInfoResponse xmlns:ns2=\"{ns}\"><return><errorCode>{code}</errorCode>"
                + $"<errorDescription>{Soap.Esc(text)}</errorDescription><accountInfoList><accountCount>0</accountCount></accountInfoList></return></ns2:getTransactionInfoResponse>");

        private static DateTime Date(string s)
            => DateTime.ParseExact(s.Substring(0, 19), "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
    }
}
