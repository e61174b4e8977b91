// Stands in for Denizbank's API gateway (apigw.denizbank.com/api/v2): GetAccountList and
// GetCorporateAccountTransactionList, JSON over POST, each request signed in its Signature header (RS256 JWS over
// the body's base64 SHA-256), checked with the public key kept in the ledger ("publicKey").
using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Security;

namespace BankStandIn.Banks
{
    public class Denizbank : BankHandler
    {
        public override string Path => "denizbank";

        public override Reply Handle(Request req)
        {
            var body = JsonConvert.DeserializeObject<JObject>(req.Body, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
            var appKey = (string)body["Header"]?["AppKey"];
            var accounts = Ledger.AccountsOf("9").Where(a => a["EntegrasyonKullaniciKey"] == appKey).ToList();
            if (accounts.Count == 0)
                return Error(401, "APIGW-401", "Geçersiz AppKey.");
            if (!SignatureValid(req.Header("Signature"), req.Body, accounts[0]["publicKey"]))
                return Error(401, "APIGW-SIGN", "İmza doğrulanamadı (Signature).");
            var q = (JObject)((JArray)body["Body"])[0];

            if (req.Path.EndsWith("/GetAccountList"))
            {
                var customer = (string)q["CustomerNo"];
                var list = new JArray(accounts.Where(a => Part(a, 1) == customer).Select(a =>
                {
                    var balance = a.Balance();
                    // Every account here is reported with IsClosed false and the same fixed
                    // AccountOpenningDate, whereas the bank gives each account its own closed
                    // state and opening date.
                    return new JObject
                    {
                        ["$type"] = "Intertech.Denizbank.Api.Models.Account",
                        ["AccountSuffix"] = int.Parse(Part(a, 2)),
                        ["BranchCode"] = int.Parse(Part(a, 0)),
                        ["CustomerNo"] = int.Parse(customer),
                        ["CurrencyCode"] = Ledger.CurrencyCode(a),
                        ["AmountOfBalance"] = balance,
                        ["AvailableBalance"] = balance,
                        ["AccountName"] = a["name"],
                        ["IBANNo"] = a["Iban"],
                        ["IsClosed"] = false,
                        ["AccountOpenningDate"] = "2020-01-02T00:00:00"
                    };
                }));
                return Reply.Json(new JObject { ["$type"] = "AccountListResponse", ["Data"] = new JObject { ["$type"] = "AccountListData", ["AccountList"] = list } }.ToString(Formatting.None));
            }

            if (req.Path.EndsWith("/GetCorporateAccountTransactionList"))
            {
                var hesapNo = $"{q["BranchCode"]}-{q["AccountNo"]}-{q["AccountSuffix"]}";
                var a = accounts.FirstOrDefault(x => x["HesapNo"] == hesapNo);
                if (a == null)
                    return Error(200, "ACC-404", "Hesap bulunamadı.");
                if (a["hareketHatasi"] != null)   // a test's bank-side failure of the movement call
                    return Error(200, "TRX-500", "Hareket servisi geçici olarak kullanılamıyor.");
                var from = WallClock((string)q["StartDate"]);
                var to = WallClock((string)q["FinishDate"]);
                var moves = new JArray(Ledger.Between(a, from, to).Select(m => new JObject
                {
                    ["Date"] = m.Time.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture),
                    ["Amount"] = m.Amount,
                    ["BalanceBeforeTransaction"] = m.BalanceBefore,
                    ["BalanceAfterTransaction"] = m.BalanceAfter,
                    ["BankDescription"] = m["desc"],
                    ["DebitCreditType"] = m.Amount < 0 ? "B" : "A",
                    ["TransactionName"] = m["name"],
                    ["IslemDurumu"] = "A",
                    ["ReceiptNumber"] = (200000 + a.Id * 100 + m.No).ToString(),
                    ["SerialNumber"] = m.No.ToString()
                }));
                var account = new JObject
                {
                    ["AccountName"] = a["name"],
                    ["AccountBranchCode"] = Part(a, 0),
                    ["AccountNumber"] = Part(a, 1),
                    ["AccountSuffix"] = Part(a, 2),
                    ["Transactions"] = moves
                };
                return Reply.Json(new JObject { ["Data"] = new JObject { ["Accounts"] = new JArray(account) } }.ToString(Formatting.None));
            }
            return Reply.Text("not found", 404);
        }

        private static string Part(Account a, int i) => a["HesapNo"].Split('-')[i];

        /// <summary>The bank's own clock: the date's wall-clock part, whatever offset it names.</summary>
        private static DateTime WallClock(string s)
            => DateTime.ParseExact(s.Substring(0, 19), "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);

        private static Reply Error(int status, string code, string description)
            => Reply.Json(new JObject { ["Error"] = new JObject { ["Code"] = code, ["Description"] = description } }.ToString(Formatting.None), status);

        /// <summary>A compact RS256 JWS whose payload is the base64 SHA-256 of the body, verified with the public key.</summary>
        private static bool SignatureValid(string jws, string body, string publicKey)
        {
            try
            {
                var parts = jws.Split('.');
                var key = PublicKeyFactory.CreateKey(Convert.FromBase64String(publicKey));
                var signer = SignerUtilities.GetSigner("SHA256withRSA");
                signer.Init(false, key);
                var signed = Encoding.ASCII.GetBytes(parts[0] + "." + parts[1]);
                signer.BlockUpdate(signed, 0, signed.Length);
                if (!signer.VerifySignature(FromBase64Url(parts[2]))) return false;
                var header = JObject.Parse(Encoding.UTF8.GetString(FromBase64Url(parts[0])));
                var payload = Encoding.UTF8.GetString(FromBase64Url(parts[1]));
                using (var sha = SHA256.Create())
                    return (string)header["alg"] == "RS256" && payload == Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(body)));
            }
            catch { return false; }
        }

        private static byte[] FromBase64Url(string s)
        {
            s = s.Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(s.PadRight(s.Length + (4 - s.Length % 4) % 4, '='));
        }
    }
}
