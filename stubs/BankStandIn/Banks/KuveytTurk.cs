// Stands in for Kuveyt Türk's BOA statement web service (SOAP 1.1, IAccountStatementService.GetAccountStatement)
// that IxvoFen.Bankalar.KuveytTurk calls: credentials in the request body, the account by number and suffix,
// its movements from BeginDate to EndDate; errors come as Results[0].ErrorCode/ErrorMessage.
using System;

namespace BankStandIn.Banks
{
    public class KuveytTurk : BoaAccountStatement
    {
        protected override string Code => "48";
        protected override string AuthErrorCode => "KT-AUTH-01";

        public override string Path => "kuveytturk";

        protected override (DateTime from, DateTime to) Window(string begin, string end) => (Boa.Time(begin), Boa.Time(end));

        protected override string MovementExtra(Account a, Movement m, bool gelen)
            => $"<b:Iban>{Soap.Esc(m["iban"])}</b:Iban><b:SenderIdentityNumber>{Soap.Esc(gelen ? m["vkn"] : a["EntegrasyonMusteriVkno"])}</b:SenderIdentityNumber>"
                + $"<b:TranDate>{m.Time:yyyy-MM-ddTHH:mm:ss}</b:TranDate>";
    }
}
