// Stands in for AnadoluBank's OAuth server (aos.anadolubank.com.tr/anadolubanksecurity/oauth/token, password grant
// with the client in Basic auth) and its gateway's statement service (agw.anadolubank.com.tr/inb/nkthes/HesapHareketleri,
// Bearer token, JSON).
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BankStandIn.Banks
{
    public class AnadoluBank : BankHandler
    {
        public override string Path => "anadolubank";

        private readonly ConcurrentDictionary<string, string> _tokens = new ConcurrentDictionary<string, string>();

        public override Reply Handle(Request req)
        {
            if (req.Path.EndsWith("/oauth/token")) return Token(req);
            if (req.Path.EndsWith("/HesapHareketleri")) return Statement(req);
            return Reply.Text("not found", 404);
        }

        private Reply Token(Request req)
        {
            // Parsed here: Mono's System.Web.HttpUtility swaps in the web configuration system, hiding App.config.
            var form = req.Body.Split('&').Select(p => p.Split(new[] { '=' }, 2))
                .ToDictionary(p => Uri.UnescapeDataString(p[0].Replace('+', ' ')), p => p.Length > 1 ? Uri.UnescapeDataString(p[1].Replace('+', ' ')) : "");
            var (clientId, clientSecret) = Soap.Basic(req);
            var accounts = Ledger.AccountsOf("3").ToList();
            if (!accounts.Any(a => a["EntegrasyonClientId"] == clientId && a["EntegrasyonClientSecret"] == clientSecret))
                return OAuthError(401, "invalid_client", "Bad client credentials");
            if (Get(form, "grant_type") != "password")
                return OAuthError(400, "unsupported_grant_type", "Unsupported grant type: " + Get(form, "grant_type"));
            var user = Get(form, "username");
            if (!accounts.Any(a => a["EntegrasyonKullaniciAdi"] == user && a.BankPassword() == Get(form, "password")))
                return OAuthError(400, "invalid_grant", "Bad credentials");
            // This stub never removes or ages a token in _tokens, so it keeps passing Statement
            // after the 299 seconds sent as expires_in, which OAuth 2.0 defines as the token's
            // lifetime. The refresh_token is not stored either, and a refresh_token grant gets
            // unsupported_grant_type, whereas OAuth 2.0 uses that grant to trade a refresh token
            // for a new access token.
            var token = Guid.NewGuid().ToString("N");
            _tokens[token] = user;
            return Reply.Json(new JObject
            {
                ["access_token"] = token, ["token_type"] = "bearer", ["refresh_token"] = Guid.NewGuid().ToString("N"),
                ["expires_in"] = 299, ["scope"] = Get(form, "scope")
            }.ToString(Formatting.None));
        }

        private Reply Statement(Request req)
        {
            var auth = req.Header("Authorization") ?? "";
            if (!auth.StartsWith("Bearer ") || !_tokens.TryGetValue(auth.Substring(7).Trim(), out var user))
                return OAuthError(401, "invalid_token", "Invalid access token");
            var q = JsonConvert.DeserializeObject<JObject>(req.Body, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
            var accounts = Ledger.AccountsOf("3").Where(a => a["EntegrasyonKullaniciAdi"] == user).ToList();
            if (!accounts.Any(a => a["EntegrasyonKullaniciKey"] == (string)q["mobileKey"]))
                return Result(99, "Mobil anahtar geçersiz.", null);
            var from = Parse((string)q["baslangicTarih"]);
            var to = Parse((string)q["bitisTarih"]);
            var iban = (string)q["iban"];
            var mine = accounts.Where(a => a["EntegrasyonMusteriNo"] == (string)q["musteriNo"] && (string.IsNullOrEmpty(iban) || a["Iban"] == iban)).ToList();
            if (mine.Count == 0)
                return Result(12, "Müşteriye ait hesap bulunamadı.", null);
            return Result(0, "İşlem başarılı.", new JArray(mine.Select(a => Ekstre(a, from, to))));
        }

        private JObject Ekstre(Account a, DateTime from, DateTime to)
        {
            var parts = a["HesapNo"].Split('-');
            var moves = Ledger.Between(a, from, to).ToList();
            var balance = a.Balance();
            return new JObject
            {
                ["hesapBilgisi"] = new JObject
                {
                    ["subeKod"] = int.Parse(a["SubeKodu"]), ["subeAdi"] = a["branch"], ["hesapNo"] = int.Parse(parts[0]), ["ekNo"] = int.Parse(parts[1]),
                    ["acilisTarihi"] = "02.01.2020", ["paraBirimi"] = Ledger.CurrencyCode(a), ["hesapTipi"] = "VDS",
                    ["acilisBakiyesi"] = moves.Count > 0 ? moves[0].BalanceBefore : a.Balance(from),
                    ["kapanisBakiyesi"] = moves.Count > 0 ? moves[moves.Count - 1].BalanceAfter : a.Balance(from),
                    ["kullanilabilirBakiye"] = balance, ["blokeTutar"] = 0m, ["bakiye"] = balance, ["iban"] = a["Iban"]
                },
                ["muhasebeKayitlari"] = new JArray(moves.Select((m, i) => new JObject
                {
                    ["sira"] = i + 1,
                    ["muhasebeTarihi"] = m.Time.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture),
                    ["islemSubesi"] = int.Parse(a["SubeKodu"]),
                    ["muhasebeReferansKodu"] = m["mt940"],
                    ["muhasebeReferansNo"] = 700000 + a.Id * 100 + m.No,
                    ["kayitNumarasi"] = m.No,
                    ["aciklama"] = m["desc"],
                    ["borcAlacak"] = m.Amount < 0 ? "B" : "A",
                    ["tutar"] = Math.Abs(m.Amount),
                    ["bakiye"] = m.BalanceAfter,
                    ["gerceklesmeTarihi"] = m.Time.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture),
                    ["gonderenAdSoyad"] = m["sender"],
                    ["gonderenKimlikNo"] = m["senderId"],
                    ["mt940Kodu"] = m["mt940"],
                    ["pk"] = $"{a.Id}{m.Time:yyyyMMdd}{m.No:D4}"
                }))
            };
        }

        private static string Get(System.Collections.Generic.Dictionary<string, string> form, string key)
            => form.TryGetValue(key, out var v) ? v : null;

        private static DateTime Parse(string s) => DateTime.ParseExact(s, "dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);

        private static Reply Result(int code, string text, JArray ekstreler)
            => Reply.Json(new JObject
            {
                ["sonucKodu"] = code, ["sorguId"] = Guid.NewGuid().ToString(), ["sonucKoduAciklama"] = text, ["ekstreler"] = ekstreler
            }.ToString(Formatting.None));

        private static Reply OAuthError(int status, string error, string description)
            => Reply.Json(new JObject { ["error"] = error, ["error_description"] = description }.ToString(Formatting.None), status);
    }
}
