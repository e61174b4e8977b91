// Stands in for Burgan Bank's BurganBankCashManagement.asmx (SOAP 1.1, http://tempuri.org/ Login and
// SendRequest) that IxvoFen.Bankalar.BurganBank posts by HttpClient. Login checks userName/password against
// an account's EntegrasyonKullaniciAdi and its password (ledger key "sifre", else EntegrasyonKullaniciSifre)
// and opens a session for the caller; SendRequest's inline NETBANKPACKET names the account by IBAN and the
// days BASLANGICTARIHI..BITISTARIHI (yyyyMMdd). Result parts below LoginResult/SendRequestResult carry no
// namespace; errors are RESULT/errType replies inside 200.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Text;

namespace BankStandIn.Banks
{
    public class BurganBank : BankHandler
    {
        public const string Code = "7";
        public override string Path => "burgan";

        /// <summary>The user last logged in from each caller address (the bank's session).</summary>
        private readonly ConcurrentDictionary<string, string> _sessions = new ConcurrentDictionary<string, string>();

        public override Reply Handle(Request req)
        {
            var op = Soap.Operation(req.Body);
            switch (op?.Name.LocalName)
            {
                case "Login":
                    string user = Soap.Value(op, "userName"), pass = Soap.Value(op, "password");
                    var own = Ledger.AccountsOf(Code).FirstOrDefault(a => a["EntegrasyonKullaniciAdi"] == user);
                    if (own == null || own.BankPassword() != pass)
                    {
                        _sessions.TryRemove(req.RemoteIp, out _);
                        return Result(req, "Login", "<RESULT xmlns=\"\"><errType>errLogin</errType><sourcevalue><err><value>Kullanıcı adı veya şifre hatalı.</value></err></sourcevalue></RESULT>");
                    }
                    _sessions[req.RemoteIp] = user;
                    return Result(req, "Login", "<RESULT xmlns=\"\"><errType>errNone</errType></RESULT>");
                case "SendRequest":
                    if (!_sessions.TryGetValue(req.RemoteIp, out var sessionUser))
                        return Error(req, "Oturum açılmamış.");
                    var iban = Soap.Value(op, "HESAPNO")?.Trim();
                    var account = Ledger.AccountsOf(Code).FirstOrDefault(a => a["EntegrasyonKullaniciAdi"] == sessionUser && a["Iban"] == iban);
                    if (Soap.Value(op, "PACKETTYPE") != "HesapHareketleri" || account == null)
                        return Error(req, "Hesap bulunamadı: " + iban);
                    var from = Day(Soap.Value(op, "BASLANGICTARIHI"));
                    var to = Day(Soap.Value(op, "BITISTARIHI")).AddDays(1).AddTicks(-1);
                    var body = new StringBuilder("<HesapHareketleriResult xmlns=\"\"><Hesap>")
                        .Append($"<HesapNo>{Soap.Esc(account["HesapNo"])}</HesapNo><Iban>{Soap.Esc(iban)}</Iban>")
                        .Append($"<DovizKodu>{Ledger.CurrencyCode(account)}</DovizKodu><Bakiye>{Soap.Amount(account.Balance())}</Bakiye><Hareketler>");
                    foreach (var m in Ledger.Between(account, from, to))
                        body.Append("<Detay>")
                            .Append($"<IslemTarihi>{m.Time:yyyyMMdd}</IslemTarihi><IslemSaati>{m.Time:HH:mm:ss}</IslemSaati><FisNo>{m["fis"] ?? m.No.ToString()}</FisNo>")
                            .Append($"<Tutar>{Soap.Amount(m.Amount)}</Tutar><SonBakiye>{Soap.Amount(m.BalanceAfter)}</SonBakiye>")
                            .Append($"<IslemiYapanSube>{Soap.Esc(m["sube"] ?? account["SubeKodu"])}</IslemiYapanSube><FonksiyonKodu>{Soap.Esc(m["kod"])}</FonksiyonKodu>")
                            .Append($"<Aciklama>{Soap.Esc(m["aciklama"])}</Aciklama><KarsıIban>{Soap.Esc(m["iban"])}</KarsıIban><KarsıTCKNVKN>{Soap.Esc(m["vkn"])}</KarsıTCKNVKN>")
                            .Append("</Detay>");
                    return Result(req, "SendRequest", body.Append("</Hareketler></Hesap></HesapHareketleriResult>").ToString());
                default:
                    return Soap.Fault(req, "Bilinmeyen işlem: " + op?.Name.LocalName);
            }
        }

        private static Reply Result(Request req, string op, string inner)
            => Soap.Reply(req, $"<{op}Response xmlns=\"http://tempuri.org/\"><{op}Result>{inner}</{op}Result></{op}Response>");

        private static Reply Error(Request req, string message)
            => Result(req, "SendRequest", $"<RESULT xmlns=\"\"><errType>errSource</errType><sourceExp>{Soap.Esc(message)}</sourceExp></RESULT>");

        private static DateTime Day(string s) => DateTime.ParseExact(s, "yyyyMMdd", CultureInfo.InvariantCulture);
    }
}
