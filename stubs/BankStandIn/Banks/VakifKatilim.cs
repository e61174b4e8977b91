// Stands in for Vakıf Katılım's BOA customer transaction web service (SOAP 1.1, ICustomerTransactionService:
// GetAccountList and GetCustomerTransactionDetails) that IxvoFen.Bankalar.VakifKatilim calls: credentials in the
// request body, the customer's accounts by customer number, an account's movements from BeginDate to EndDate.
using System.Linq;

namespace BankStandIn.Banks
{
    public class VakifKatilim : BankHandler
    {
        public const string Code = "51";
        const string Svc = "http://boa.net/BOA.Integration.CustomerTransaction/CustomerTransactionService";
        const string Model = "http://schemas.datacontract.org/2004/07/BOA.Integration.Model.CustomerTransaction";

        public override string Path => "vakifkatilim";

        public override Reply Handle(Request req)
        {
            var op = Soap.Operation(req.Body);
            var name = op?.Name.LocalName;
            if (name != "GetAccountList" && name != "GetCustomerTransactionDetails")
                return Soap.Fault(req, "Bilinmeyen işlem: " + name);
            var number = Soap.Value(op, "AccountNumber");
            var user = Soap.Value(op, "ExtUName");
            var pass = Soap.Value(op, "ExtUPassword");
            var mine = Ledger.AccountsOf(Code)
                .Where(a => a["EntegrasyonKullaniciAdi"] == user && a["HesapNo"].Split('-')[0] == number).ToList();
            if (!mine.Any(a => a.BankPassword() == pass))
                return Boa.Reply(req, Svc, name, Boa.KimlikHatasi("AUTH"));

            var body = Boa.Basarili(Model);
            if (name == "GetAccountList")
                foreach (var a in mine)
                {
                    var fec = Ledger.CurrencyCode(a);
                    body.Append($"<b:AccountListResponseModel><b:AccountSuffix>{a["HesapNo"].Split('-')[1]}</b:AccountSuffix>")
                        .Append($"<b:Balance>{Soap.Amount(a.Balance())}</b:Balance><b:FECName>{(fec == "TRY" ? "TL" : fec)}</b:FECName>")
                        .Append($"<b:IBAN>{Soap.Esc(a["Iban"])}</b:IBAN></b:AccountListResponseModel>");
                }
            else
            {
                var from = Boa.Time(Soap.Value(op, "BeginDate"));
                var to = Boa.Time(Soap.Value(op, "EndDate"));
                var a = mine.FirstOrDefault(x => x["HesapNo"] == number + "-" + Soap.Value(op, "AccountSuffix"));
                if (a?["hareketHatasi"] != null)   // a test's bank-side failure of the movement call
                    return Boa.Reply(req, Svc, name, Boa.Hata("TRX", "Hareket servisi geçici olarak kullanılamıyor."));
                foreach (var m in a == null ? Enumerable.Empty<Movement>() : Ledger.Between(a, from, to))
                {
                    bool gelen = m.Amount > 0;
                    body.Append("<b:CustomerTransactionDetailResponseModel>")
                        .Append($"<b:Amount>{Soap.Amount(m.Amount)}</b:Amount><b:Balance1>{Soap.Amount(m.BalanceAfter)}</b:Balance1>")
                        .Append($"<b:BusinessKey>{a.Id * 10000 + m.No}</b:BusinessKey><b:Comment>{Soap.Esc(m["aciklama"])}</b:Comment>")
                        .Append($"<b:ReceiverAccountNumber>{Soap.Esc(gelen ? a["Iban"] : m["iban"])}</b:ReceiverAccountNumber>")
                        .Append($"<b:ReceiverTaxNumber>{Soap.Esc(gelen ? a["EntegrasyonMusteriVkno"] : m["vkn"])}</b:ReceiverTaxNumber>")
                        .Append($"<b:SenderAccountNumber>{Soap.Esc(gelen ? m["iban"] : a["Iban"])}</b:SenderAccountNumber>")
                        .Append($"<b:SenderTaxNumber>{Soap.Esc(gelen ? m["vkn"] : a["EntegrasyonMusteriVkno"])}</b:SenderTaxNumber>")
                        .Append($"<b:SystemDate>{m.Time:yyyy-MM-ddTHH:mm:ss}</b:SystemDate><b:TransactionTypeDescription>{Soap.Esc(m["tur"])}</b:TransactionTypeDescription>")
                        .Append("</b:CustomerTransactionDetailResponseModel>");
                }
            }
            return Boa.Reply(req, Svc, name, body.Append("</a:Value>").ToString());
        }
    }
}
