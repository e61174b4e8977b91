// Stands in for Fibabanka's StatementService (SOAP 1.1, http://fibabanka.com/ GetStatementInfo) that
// IxvoFen.Bankalar.Fibabanka calls: one account by corporationCode/accountNo/password, movements between
// two yyyyMMdd dates as repeated <transactionTable>, a failure as errorCode/errorText.
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace BankStandIn.Banks
{
    public class Fibabanka : BankHandler
    {
        public const string Code = "11";
        public override string Path => "fibabanka";

        public override Reply Handle(Request req)
        {
            var op = Soap.Operation(req.Body);
            if (op?.Name.LocalName != "GetStatementInfo")
                return Soap.Fault(req, "Bilinmeyen işlem: " + op?.Name.LocalName);
            var corporation = Soap.Value(op, "corporationCode");
            var password = Soap.Value(op, "password");
            var accountNo = Soap.Value(op, "accountNo");
            // The bank's password is "sifre" where the ledger gives the account a stale key.
            var corp = Ledger.AccountsOf(Code).Where(a => a["EntegrasyonMusteriNo"] == corporation).ToList();
            var account = corp.FirstOrDefault(a => a["HesapNo"] == accountNo);

            var body = new StringBuilder("<GetStatementInfoResponse xmlns=\"http://fibabanka.com/\">");
            if (corporation == null || !corp.Any(a => (a["sifre"] ?? a["EntegrasyonKullaniciKey"]) == password))
                body.Append("<errorCode>101</errorCode><errorText>Kurum kodu veya şifre hatalı.</errorText>");
            else if (account == null)
                body.Append("<errorCode>102</errorCode><errorText>Hesap bulunamadı.</errorText>");
            else
            {
                var from = Day(Soap.Value(op, "startDate"));
                var to = Day(Soap.Value(op, "endDate")).AddDays(1).AddTicks(-1);
                var bloke = (decimal?)account.Data["bloke"] ?? 0m;
                body.Append($"<errorCode /><errorText /><balance>{Soap.Amount(account.Balance())}</balance>")
                    .Append($"<usableBalance>{Soap.Amount(account.Balance() - bloke)}</usableBalance>");
                foreach (var m in Ledger.Between(account, from, to))
                    body.Append("<transactionTable>")
                        .Append($"<transactionDate>{m.Time:yyyyMMdd}</transactionDate><transactionTime>{m.Time:HHmmss}</transactionTime>")
                        .Append($"<referenceNumber>{Soap.Esc(m["ref"])}</referenceNumber><transactionNo>{m.No}</transactionNo>")
                        .Append($"<accountTransactionExplanation>{Soap.Esc(m["aciklama"])}</accountTransactionExplanation>")
                        .Append($"<identityNo>{Soap.Esc(m["vkn"])}</identityNo><IBAN>{Soap.Esc(m["iban"])}</IBAN>")
                        .Append($"<transactionType>{(m.Amount < 0 ? "borc" : "alacak")}</transactionType><MT940>{Soap.Esc(m["mt940"])}</MT940>")
                        .Append($"<transactionAmount>{Soap.Amount(m.Amount)}</transactionAmount><currentBalance>{Soap.Amount(m.BalanceAfter)}</currentBalance>")
                        .Append("</transactionTable>");
            }
            return Soap.Reply(req, body.Append("</GetStatementInfoResponse>").ToString());
        }

        private static DateTime Day(string yyyyMMdd) => DateTime.ParseExact(yyyyMMdd, "yyyyMMdd", CultureInfo.InvariantCulture);
    }
}
