// Stands in for ING Bank's WSO2 gateway that IngBank (EntegrasyonId "15") calls: the OAuth2 token endpoint
// (POST /ingbank/oauth2/token, password grant) and the ActivityService (SOAP 1.1, GetAccountActivitiesWithToken)
// behind it. The token is issued for the user's client_id/client_secret and username/password ("sifre" key, else
// EntegrasyonKullaniciSifre) and checked on the statement call as "Authorization: Bearer". The statement call finds
// the account by KullaniciKodu (EntegrasyonMusteriNo) and Ilk7/Hestur/Ekno (HesapNo parts 2, 3, 4) and returns its
// movements between BaslangicTarihi and BitisTarihi, balances from the ledger.
// Ledger keys of its own: movement "aciklama", "programKod", "vkn", "iban", "sube".
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;

namespace BankStandIn.Banks
{
    public class IngBank : BankHandler
    {
        public override string Path => "ingbank";
        private const string Nya = "http://schemas.datacontract.org/2004/07/NYAccountActivities";
        private readonly ConcurrentDictionary<string, string> _tokens = new ConcurrentDictionary<string, string>();

        public override Reply Handle(Request req)
            => req.Path.StartsWith("/oauth2/token") ? Token(req) : Activities(req);

        private Reply Token(Request req)
        {
            var form = req.Body.Split('&').Select(p => p.Split(new[] { '=' }, 2))
                .ToDictionary(p => Uri.UnescapeDataString(p[0]), p => p.Length > 1 ? Uri.UnescapeDataString(p[1].Replace('+', ' ')) : "");
            string F(string k) => form.TryGetValue(k, out var v) ? v : null;
            var account = Ledger.AccountsOf("15").FirstOrDefault(a => a["EntegrasyonKullaniciAdi"] == F("username"));
            if (F("grant_type") != "password" || account == null
                || account["EntegrasyonKullaniciKimligi"] != F("client_id") || account["EntegrasyonKullaniciKey"] != F("client_secret"))
                return Reply.Json("{\"error\":\"invalid_client\",\"error_description\":\"Client Authentication failed.\"}", 401);
            if (account.BankPassword() != F("password"))
                return Reply.Json("{\"error\":\"invalid_grant\",\"error_description\":\"Authentication failed for " + F("username") + "\"}", 400);
            var token = Guid.NewGuid().ToString("N");
            // Tokens kept here never expire, even though the reply states expires_in 3600. An
            // OAuth2 server such as the WSO2 gateway rejects a token once that lifetime has
            // passed.
            _tokens[token] = F("username");
            return Reply.Json("{\"access_token\":\"" + token + "\",\"refresh_token\":\"" + Guid.NewGuid().ToString("N")
                + "\",\"scope\":\"" + F("scope") + "\",\"token_type\":\"Bearer\",\"expires_in\":3600}");
        }

        private Reply Activities(Request req)
        {
            var auth = req.Header("Authorization") ?? "";
            if (!auth.StartsWith("Bearer ") || !_tokens.TryGetValue(auth.Substring(7).Trim(), out var user))
                return Reply.Xml("<ams:fault xmlns:ams=\"http://wso2.org/apimanager/security\"><ams:code>900901</ams:code>"
                    + "<ams:message>Invalid Credentials</ams:message><ams:description>Access failure for API: /ActivityService, version: v1. "
                    + "Make sure your have given the correct access token</ams:description></ams:fault>", "application/xml", 401);
            var op = Soap.Operation(req.Body);
            if (op == null || op.Name.LocalName != "GetAccountActivitiesWithToken")
                return Soap.Fault(req, "Desteklenmeyen işlem: " + op?.Name.LocalName);
            var customer = Soap.Value(op, "KullaniciKodu");
            var password = Soap.Value(op, "Sifre");
            var ilk7 = Soap.Value(op, "Ilk7");
            var hestur = Soap.Value(op, "Hestur");
            var ekno = Soap.Value(op, "Ekno");
            var from = XmlConvert.ToDateTime(Soap.Value(op, "BaslangicTarihi"), XmlDateTimeSerializationMode.Local);
            var to = XmlConvert.ToDateTime(Soap.Value(op, "BitisTarihi"), XmlDateTimeSerializationMode.Local);

            var owned = Ledger.AccountsOf("15").Where(a => a["EntegrasyonKullaniciAdi"] == user && a["EntegrasyonMusteriNo"] == customer).ToList();
            var account = owned.FirstOrDefault(a =>
            {
                var p = a["HesapNo"].Split('-');
                return int.Parse(p[2]) == int.Parse(ilk7) && p[3] == hestur && int.Parse(p[4]) == int.Parse(ekno);
            });
            var sb = new StringBuilder("<GetAccountActivitiesWithTokenResponse xmlns=\"http://tempuri.org/\">"
                + $"<GetAccountActivitiesWithTokenResult xmlns:a=\"{Nya}\" xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\">");
            string result;
            if (owned.Count == 0 || owned[0].BankPassword() != password)
                result = Result("1", "Kullanıcı kodu veya şifre hatalı.");
            else if (account == null)
                result = Result("2", "Hesap bulunamadı.");
            else
            {
                result = Result("0", "İşlem başarılı.");
                var currency = Ledger.CurrencyCode(account);
                sb.Append("<a:HesapBilgileri><a:HesapBilgileriWithToken>");
                sb.Append($"<a:Bakiye>{Soap.Amount(account.Balance())}</a:Bakiye><a:DevamiVarMi>false</a:DevamiVarMi>");
                sb.Append($"<a:GunAcilisBakiye>{Soap.Amount(account.Balance(DateTime.Today.AddTicks(-1)))}</a:GunAcilisBakiye>");
                sb.Append("<a:Hareketler>");
                foreach (var m in Ledger.Between(account, from, to))
                {
                    sb.Append("<a:HareketWithToken>");
                    sb.Append($"<a:Aciklama1>{Soap.Esc(m["aciklama"])}</a:Aciklama1><a:Aciklama2>{Soap.Esc(m["iban"] != null ? "IBAN " + m["iban"] : "")}</a:Aciklama2>");
                    sb.Append($"<a:Anahtar>{ilk7}{int.Parse(ekno):00}{m.Time:yyyyMMdd}{m.No:0000}</a:Anahtar>");
                    sb.Append($"<a:Bakiye>{Soap.Amount(m.BalanceAfter)}</a:Bakiye>");
                    sb.Append($"<a:DekontNo>{account.Id * 10000 + m.No}</a:DekontNo>");
                    sb.Append($"<a:IBAN>{Soap.Esc(m["iban"])}</a:IBAN>");
                    sb.Append($"<a:IslemSaati>{m.Time.ToString("HH:mm:ss", CultureInfo.InvariantCulture)}</a:IslemSaati>");
                    sb.Append($"<a:IslemSube>{Soap.Esc(m["sube"] ?? account["SubeKodu"])}</a:IslemSube>");
                    sb.Append($"<a:IslemTarihi>{m.Time.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture)}</a:IslemTarihi>");
                    sb.Append($"<a:ProgramKod>{Soap.Esc(m["programKod"])}</a:ProgramKod>");
                    sb.Append($"<a:SiraNo>{m.No}</a:SiraNo>");
                    sb.Append($"<a:Tip>{(m.Amount < 0 ? "B" : "A")}</a:Tip>");
                    sb.Append($"<a:Tutar>{Soap.Amount(Math.Abs(m.Amount))}</a:Tutar>");
                    sb.Append($"<a:VKNTCKN>{m["vkn"] ?? "0"}</a:VKNTCKN>");
                    sb.Append("</a:HareketWithToken>");
                }
                sb.Append("</a:Hareketler>");
                sb.Append($"<a:No>{Soap.Esc(account["HesapNo"])}</a:No><a:ParaKod>{currency}</a:ParaKod>");
                sb.Append($"<a:SubeKodu>{int.Parse(account["SubeKodu"] ?? "0")}</a:SubeKodu>");
                sb.Append("</a:HesapBilgileriWithToken></a:HesapBilgileri>");
            }
            sb.Append(result).Append("</GetAccountActivitiesWithTokenResult></GetAccountActivitiesWithTokenResponse>");
            return Soap.Reply(req, sb.ToString());
        }

        private static string Result(string code, string message)
            => $"<a:result><a:returnmesaj>{Soap.Esc(message)}</a:returnmesaj><a:returnsonuc>{code}</a:returnsonuc></a:result>";
    }
}
