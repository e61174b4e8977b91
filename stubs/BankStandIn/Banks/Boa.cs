// Shared parts of the stand-ins for the BOA core-banking web services (Emlak Katılım, Kuveyt Türk, Vakıf Katılım):
// the result envelope, the wrong-credentials answer, and the GetAccountStatement service of EmlakKatilim and KuveytTurk.
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace BankStandIn.Banks
{
    public static class Boa
    {
        /// <summary>The operation's Response and Result elements around BOA result members.</summary>
        public static Reply Reply(Request req, string svc, string op, string result)
            => Soap.Reply(req, $"<{op}Response xmlns=\"{svc}\"><{op}Result xmlns:a=\"http://schemas.datacontract.org/2004/07/BOA.Integration.Base\" xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\">{result}</{op}Result></{op}Response>");

        /// <summary>The failed result for wrong credentials, with the bank's error code.</summary>
        public static string KimlikHatasi(string errorCode) => Hata(errorCode, "Kullanıcı adı veya şifre hatalı.");

        /// <summary>A failed result with the bank's error code and message.</summary>
        public static string Hata(string errorCode, string message)
            => $"<a:ErrorMessage>{message}</a:ErrorMessage><a:Results><a:Result><a:ErrorCode>{errorCode}</a:ErrorCode><a:ErrorMessage>{message}</a:ErrorMessage></a:Result></a:Results><a:Success>false</a:Success><a:Value i:nil=\"true\"/>";

        /// <summary>The successful result up to the open Value element (the caller closes it).</summary>
        public static StringBuilder Basarili(string model)
            => new StringBuilder($"<a:ErrorMessage i:nil=\"true\"/><a:Results/><a:Success>true</a:Success><a:Value xmlns:b=\"{model}\">");

        public static DateTime Time(string s) => DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal);
    }

    /// <summary>IAccountStatementService.GetAccountStatement (SOAP 1.1): credentials in the request body, the account by
    /// number and suffix, its balance and its movements in the requested window.</summary>
    public abstract class BoaAccountStatement : BankHandler
    {
        const string Svc = "http://boa.net/BOA.Integration.CoreBanking.Teller/Service";
        const string Model = "http://schemas.datacontract.org/2004/07/BOA.Integration.Model.CoreBanking.Teller";

        protected abstract string Code { get; }
        protected abstract string AuthErrorCode { get; }
        /// <summary>The movements' window from the request's BeginDate and EndDate.</summary>
        protected abstract (DateTime from, DateTime to) Window(string begin, string end);
        /// <summary>The bank's own AccountContract elements after Balance.</summary>
        protected virtual string AccountExtra(Account a) => "";
        /// <summary>The bank's own AccountStatementDetailContract elements between Description and TranRef.</summary>
        protected abstract string MovementExtra(Account a, Movement m, bool gelen);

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
            if (!mine.Any(a => a.BankPassword() == pass))
                return Boa.Reply(req, Svc, "GetAccountStatement", Boa.KimlikHatasi(AuthErrorCode));

            var (from, to) = Window(Soap.Value(op, "BeginDate"), Soap.Value(op, "EndDate"));
            var body = Boa.Basarili(Model);
            foreach (var a in mine.Where(a => a["HesapNo"] == number + "-" + suffix))
            {
                body.Append($"<b:AccountContract><b:AccountNumber>{number}</b:AccountNumber><b:AccountSuffix>{Soap.Esc(suffix)}</b:AccountSuffix>")
                    .Append($"<b:Balance>{Soap.Amount(a.Balance())}</b:Balance>{AccountExtra(a)}<b:Details>");
                foreach (var m in Ledger.Between(a, from, to))
                {
                    // Debit is money in and Credit money out, as the banks report them.
                    bool gelen = m.Amount > 0;
                    body.Append("<b:AccountStatementDetailContract>")
                        .Append($"<b:Amount>{Soap.Amount(m.Amount)}</b:Amount><b:BusinessKey>{a.Id * 10000 + m.No}</b:BusinessKey>")
                        .Append($"<b:Credit>{Soap.Amount(gelen ? 0 : -m.Amount)}</b:Credit><b:CurrentBalance>{Soap.Amount(m.BalanceAfter)}</b:CurrentBalance>")
                        .Append($"<b:Debit>{Soap.Amount(gelen ? m.Amount : 0)}</b:Debit><b:Description>{Soap.Esc(m["aciklama"])}</b:Description>")
                        .Append(MovementExtra(a, m, gelen))
                        .Append($"<b:TranRef>{m.Time:yyyyMMdd}{m.No:D4}</b:TranRef></b:AccountStatementDetailContract>");
                }
                var fec = Ledger.CurrencyCode(a);
                body.Append($"</b:Details><b:FECName>{(fec == "TRY" ? "TL" : fec)}</b:FECName><b:IBAN>{Soap.Esc(a["Iban"])}</b:IBAN></b:AccountContract>");
            }
            return Boa.Reply(req, Svc, "GetAccountStatement", body.Append("</a:Value>").ToString());
        }
    }
}
