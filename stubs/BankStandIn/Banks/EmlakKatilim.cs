// Stands in for Emlak Katılım's BOA statement web service (SOAP 1.1, IAccountStatementService.GetAccountStatement)
// that IxvoFen.Bankalar.EmlakKatilim calls: credentials in the request body, the account by number and suffix,
// its movements on the days from BeginDate to EndDate (both sent as midnight).
using System;

namespace BankStandIn.Banks
{
    public class EmlakKatilim : BoaAccountStatement
    {
        protected override string Code => "49";
        protected override string AuthErrorCode => "AUTH";

        public override string Path => "emlakkatilim";

        protected override (DateTime from, DateTime to) Window(string begin, string end)
            => (Boa.Time(begin).Date, Boa.Time(end).Date.AddDays(1).AddTicks(-1));

        protected override string AccountExtra(Account a) => $"<b:BranchName>{Soap.Esc(a["sube"])}</b:BranchName>";

        protected override string MovementExtra(Account a, Movement m, bool gelen)
            => $"<b:ReceiverIBAN>{Soap.Esc(gelen ? a["Iban"] : m["iban"])}</b:ReceiverIBAN><b:SenderIBAN>{Soap.Esc(gelen ? m["iban"] : a["Iban"])}</b:SenderIBAN>"
                + $"<b:SystemDate>{m.Time:yyyy-MM-ddTHH:mm:ss}</b:SystemDate>";
    }
}
