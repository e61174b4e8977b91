// Stands in for Emlak Katılım's BOA statement web service (SOAP 1.1, IAccountStatementService.GetAccountStatement)
// that IxvoFen.Bankalar.EmlakKatilim calls: credentials in the request body, the account by number and suffix,
// its movements on the days from BeginDate to EndDate (both sent as midnight).
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace BankStandIn.Banks
{
    public class EmlakKatilim : BankHandler
    {
        public const string Code = "49";
        const string Svc = "http://boa.net/BOA.Integration.CoreBanking.Teller/Service";
        const string Model = "http://schemas.datacontract.org/2004/07/BOA.Integration.Model.CoreBanking.Teller";
        const string Base = "http://schemas.datacontract.org/2004/07/BOA.Integration.Base";

        public override string Path => "emlakkatilim";

        public override Reply Handle(Request req)
        {
            var op = Soap.Operation(req.Body);
            if (op?.Name.LocalName != "GetAccountStatement")
                return Soap.Fault(req, "Bilinmeyen işlem: " + op?.Name.LocalName);
            var number = Soap.Value(op, "AccountNumber");
            var suffix = Soap.Value(op, "AccountSuffix");
            var user = Soap.Value(op, "ExtUName");
            var pass = Soap.Value(op, "ExtUPassword");
            var mine = Ledger.AccountsOf(Code).Where(a => a["EntegrasyonKullaniciAdi"] == user).ToList();
            // The bank's password is "sifre" where the ledger gives the account a stale one.
            if (!mine.Any(a => (a["sifre"] ?? a["EntegrasyonKullaniciSifre"]) == pass))
                return Reply(req, $"<a:ErrorMessage>Kullanıcı adı veya şifre hatalı.</a:ErrorMessage><a:Results><a:Result><a:ErrorCode>AUTH</a:ErrorCode><a:ErrorMessage>Kullanıcı adı veya şifre hatalı.</a:ErrorMessage></a:Result></a:Results><a:Success>false</a:Success><a:Value i:nil=\"true\"/>");

            var from = Date(Soap.Value(op, "BeginDate"));
            var to = Date(Soap.Value(op, "EndDate")).AddDays(1).AddTicks(-1);
            var body = new StringBuilder($"<a:ErrorMessage i:nil=\"true\"/><a:Results/><a:Success>true</a:Success><a:Value xmlns:b=\"{Model}\">");
            foreach (var a in mine.Where(a => a["HesapNo"] == number + "-" + suffix))
            {
                body.Append($"<b:AccountContract><b:AccountNumber>{number}</b:AccountNumber><b:AccountSuffix>{suffix}</b:AccountSuffix>")
                    .Append($"<b:Balance>{Soap.Amount(a.Balance())}</b:Balance><b:BranchName>{Soap.Esc(a["sube"])}</b:BranchName><b:Details>");
                foreach (var m in Ledger.Between(a, from, to))
                {
                    bool gelen = m.Amount > 0;
                    body.Append("<b:AccountStatementDetailContract>")
                        .Append($"<b:Amount>{Soap.Amount(m.Amount)}</b:Amount><b:BusinessKey>{a.Id * 10000 + m.No}</b:BusinessKey>")
                        .Append($"<b:Credit>{Soap.Amount(gelen ? 0 : -m.Amount)}</b:Credit><b:CurrentBalance>{Soap.Amount(m.BalanceAfter)}</b:CurrentBalance>")
                        .Append($"<b:Debit>{Soap.Amount(gelen ? m.Amount : 0)}</b:Debit><b:Description>{Soap.Esc(m["aciklama"])}</b:Description>")
                        .Append($"<b:ReceiverIBAN>{Soap.Esc(gelen ? a["Iban"] : m["iban"])}</b:ReceiverIBAN><b:SenderIBAN>{Soap.Esc(gelen ? m["iban"] : a["Iban"])}</b:SenderIBAN>")
                        .Append($"<b:SystemDate>{m.Time:yyyy-MM-ddTHH:mm:ss}</b:SystemDate><b:TranRef>{m.Time:yyyyMMdd}{m.No:D4}</b:TranRef>")
                        .Append("</b:AccountStatementDetailContract>");
                }
                var fec = Ledger.CurrencyCode(a);
                body.Append($"</b:Details><b:FECName>{(fec == "TRY" ? "TL" : fec)}</b:FECName><b:IBAN>{Soap.Esc(a["Iban"])}</b:IBAN></b:AccountContract>");
            }
            return Reply(req, body.Append("</a:Value>").ToString());
        }

        private static Reply Reply(Request req, string result)
            => Soap.Reply(req, $"<GetAccountStatementResponse xmlns=\"{Svc}\"><GetAccountStatementResult xmlns:a=\"{Base}\" xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\">{result}</GetAccountStatementResult></GetAccountStatementResponse>");

        private static DateTime Date(string s) => DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal).Date;
    }
}
