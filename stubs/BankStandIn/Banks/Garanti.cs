// Stands in for Garanti BBVA's FirmAccountActivity SOAP 1.1 service (odemeler.garanti.com.tr), which
// Bankalar/Garanti.cs calls through GarantiService.FirmAccountActivitySoap.
// The secure token must be Base64(MD5(caller's IP + the password literal in Garanti.cs)); UserId and FirmCode
// must be an account's EntegrasyonKullaniciAdi and its real firm code (ledger key "sifre", else
// EntegrasyonKullaniciSifre). The reply lists that firm's accounts with their movements in [StartDate, EndDate].
using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace BankStandIn.Banks
{
    public class Garanti : BankHandler
    {
        private const string Ns = "http://odemeler.garanti.com.tr/";
        private const string Parola = "<secure-password>";
        private const string Tarih = "yyyy-MM-dd-HH.mm.ss.ffffff";

        public override string Path => "garanti";

        public override Reply Handle(Request req)
        {
            var op = Soap.Operation(req.Body);
            if (op == null || op.Name.LocalName != "FirmAccountActivity") return Soap.Fault(req, "Bilinmeyen işlem");
            string user = Soap.Value(op, "UserId"), firm = Soap.Value(op, "FirmCode");

            string token;
            using (var md5 = MD5.Create())
                token = Convert.ToBase64String(md5.ComputeHash(Encoding.UTF8.GetBytes(req.RemoteIp + Parola)));
            if (Soap.Value(op, "Encoded") != token) return Cevap(req, "01", "Güvenlik anahtarı (token) geçersiz.", "");

            var hesaplar = Ledger.AccountsOf("28")
                .Where(a => a["EntegrasyonKullaniciAdi"] == user && a.BankPassword() == firm).ToList();
            if (hesaplar.Count == 0) return Cevap(req, "02", "Kullanıcı kodu veya firma kodu hatalı.", "");

            var bas = DateTime.ParseExact(Soap.Value(op, "StartDate"), Tarih, CultureInfo.InvariantCulture);
            var bit = DateTime.ParseExact(Soap.Value(op, "EndDate"), Tarih, CultureInfo.InvariantCulture);
            var sb = new StringBuilder();
            foreach (var a in hesaplar)
            {
                var no = a["HesapNo"].Split('-');
                sb.Append("<FirmAccountDetail>")
                  .Append($"<AccountNum>{Soap.Esc(no[2])}</AccountNum><BranchNum>{Soap.Esc(no[0])}</BranchNum>")
                  .Append($"<CurrencyCode>{(Ledger.CurrencyCode(a) == "TRY" ? "TL" : Ledger.CurrencyCode(a))}</CurrencyCode>")
                  .Append($"<IBAN>{Soap.Esc(a["Iban"])}</IBAN>")
                  .Append($"<Balance>{Soap.Amount(a.Balance())}</Balance><AvailableBalance>{Soap.Amount(a.Balance())}</AvailableBalance>")
                  .Append("<AccountActivities>");
                foreach (var m in Ledger.Between(a, bas, bit))
                    sb.Append("<AccountActivityDetail>")
                      .Append($"<TransactionReferenceId>{m.Time.ToString(Tarih, CultureInfo.InvariantCulture)}</TransactionReferenceId>")
                      .Append($"<TransactionId>{a.Id}{m.No:D4}</TransactionId>")
                      .Append($"<Explanation>{Soap.Esc(m["aciklama"])}</Explanation>")
                      .Append($"<CorrVKN>{Soap.Esc(m["vkn"])}</CorrVKN><CorrIBAN>{Soap.Esc(m["iban"])}</CorrIBAN>")
                      .Append($"<Amount>{Soap.Amount(m.Amount)}</Amount><Balance>{Soap.Amount(m.BalanceAfter)}</Balance>")
                      .Append("</AccountActivityDetail>");
                sb.Append("</AccountActivities></FirmAccountDetail>");
            }
            return Cevap(req, "00", "İşlem başarılı.", sb.ToString());
        }

        private static Reply Cevap(Request req, string kod, string mesaj, string hesaplar)
            => Soap.Reply(req, $"<FirmAccountActivityResponse xmlns=\"{Ns}\"><ReturnVal>{kod}</ReturnVal>"
                + $"<MessageText>{Soap.Esc(mesaj)}</MessageText><FirmAccounts>{hesaplar}</FirmAccounts></FirmAccountActivityResponse>");
    }
}
