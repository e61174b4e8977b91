// Stands in for Ziraat Katılım's API gateway account service (zkapigw.ziraatkatilim.com.tr:8443/api/accountService):
// JSON over POST with Basic auth; the gateway answers bad credentials with a top-level returnCode, the service
// answers with AccountReportV2Response.
using System;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BankStandIn.Banks
{
    public class ZiraatKatilim : BankHandler
    {
        public override string Path => "ziraatkatilim";

        public override Reply Handle(Request req)
        {
            if (!req.Path.EndsWith("/api/accountService")) return Reply.Text("not found", 404);
            var (user, pass) = Soap.Basic(req);
            var mine = Ledger.AccountsOf("52")
                .Where(a => a["EntegrasyonKullaniciAdi"] == user && a.BankPassword() == pass).ToList();
            if (user == null || mine.Count == 0)
                return Reply.Json(new JObject
                {
                    ["returnCode"] = "401", ["returnMessage"] = "Unauthorized: kullanıcı adı veya şifre hatalı."
                }.ToString(Formatting.None), 401);

            var q = JsonConvert.DeserializeObject<JObject>(req.Body, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
            var accountId = (string)q["accountId"];
            var from = WallClock(q["baslangicTarihi"]);
            var to = WallClock(q["bitisTarihi"]);
            mine = mine.Where(a => a["EntegrasyonKullaniciKey"] == accountId).ToList();
            var result = mine.Count == 0
                ? new JObject { ["ErrorMessage"] = "Müşteri bulunamadı: " + accountId }
                : new JObject
                {
                    ["AccountDetail"] = new JObject
                    {
                        ["BankaHesaplariClassDetail"] = new JObject
                        {
                            ["BankaHesaplari"] = new JObject
                            {
                                ["HesapBilgisiDetail"] = mine.Count == 1 ? (JToken)Hesap(mine[0], from, to) : new JArray(mine.Select(a => Hesap(a, from, to)))
                            }
                        }
                    }
                };
            return Reply.Json(new JObject { ["AccountReportV2Response"] = new JObject { ["AccountReportV2Result"] = result } }.ToString(Formatting.None));
        }

        private JObject Hesap(Account a, DateTime from, DateTime to)
        {
            var moves = Ledger.Between(a, from, to).ToList();
            var balance = Soap.Amount(a.Balance());
            var code = Ledger.CurrencyCode(a);
            var details = moves.Select(m => new JObject
            {
                ["ReferansNo"] = (900000 + m.No).ToString(),
                ["Saat"] = m.Time.ToString("HH:mm:ss", CultureInfo.InvariantCulture),
                ["DekontNo"] = (5000000 + a.Id * 100 + m.No).ToString(),
                ["Tarih"] = m.Time.ToString("dd'/'MM'/'yyyy", CultureInfo.InvariantCulture),
                ["Aciklamalar"] = m["desc"] ?? "",
                ["HareketTutari"] = Soap.Amount(m.Amount),
                // The balance before the movement (the class stores it as Bakiye and adds the amount for the balance after).
                ["SonBakiye"] = Soap.Amount(m.BalanceBefore),
                ["MusteriNo"] = a["EntegrasyonMusteriNo"],
                ["IslemKodu"] = m["code"] ?? (m.Amount < 0 ? "EFT-GDN" : "EFT-GLN"),
                ["SiraNo"] = m.No.ToString(),
                ["KarsiHesapVKNo"] = m["vkn"]
            }).ToList();
            // Every account gets the same fixed opening date and a zero blocked amount here, while
            // the bank reports each account's own values.
            return new JObject
            {
                ["HesapTanimi"] = new JObject
                {
                    ["SubeAdi"] = a["branch"], ["AcilisTarihi"] = "02/01/2020", ["Bakiye"] = balance, ["KrediliKullanilabilirBakiye"] = balance,
                    ["HesapCinsi"] = code == "TRY" ? "TL" : code, ["HesapTuru"] = "Cari", ["HesapAdi"] = a["name"],
                    ["HesapNumarasi"] = a["HesapNo"], ["BlokeMeblag"] = "0.00", ["MusteriNo"] = a["EntegrasyonMusteriNo"],
                    ["SubeNumarasi"] = a["SubeKodu"], ["KullanilabilirBakiye"] = balance
                },
                ["HesapHareketleri"] = details.Count == 0 ? new JObject()
                    : new JObject { ["HesapHareketiDetail"] = details.Count == 1 ? (JToken)details[0] : new JArray(details) }
            };
        }

        /// <summary>The bank's own clock: the date's wall-clock part, whatever offset it carries.</summary>
        private static DateTime WallClock(JToken t)
            => DateTimeOffset.Parse((string)t, CultureInfo.InvariantCulture).DateTime;
    }
}
