// Stands in for Türkiye İş Bankası's account statement page (posmatik Authenticate.aspx): a form post of
// uid, pwd, BeginDate and EndDate, answered with the XMLEXBAT document of all the user's accounts.
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace BankStandIn.Banks
{
    public class IsBank : BankHandler
    {
        public override string Path => "isbank";

        public override Reply Handle(Request req)
        {
            // A url-encoded form: split on '&' and the first '=', then decode each value.
            var form = req.Body.Split('&').Select(p => p.Split(new[] { '=' }, 2))
                .ToDictionary(p => p[0], p => p.Length > 1 ? Uri.UnescapeDataString(p[1].Replace('+', ' ')) : "");
            form.TryGetValue("uid", out var uid);
            form.TryGetValue("pwd", out var pwd);
            var accounts = Ledger.AccountsOf("30").Where(a => a["EntegrasyonKullaniciAdi"] == uid).ToList();
            if (accounts.Count == 0 || accounts.Any(a => a.BankPassword() != pwd))
                return Reply.Text("Hatalı kullanıcı kodu veya şifre. Lütfen bilgilerinizi kontrol ediniz.");
            DateTime from = Date(form, "BeginDate"), to = Date(form, "EndDate");
            var sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><XMLEXBAT><Tarih>")
                .Append(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture)).Append("</Tarih><Hesaplar>");
            foreach (var a in accounts)
            {
                var currency = Ledger.CurrencyCode(a);
                sb.Append("<Hesap><Tanimlamalar>")
                  .Append("<HesapNo>").Append(Soap.Esc(a["HesapNo"])).Append("</HesapNo>")
                  .Append("<SubeKodu>").Append(Soap.Esc(a["SubeKodu"])).Append("</SubeKodu>")
                  .Append("<DovizTuru>").Append(currency == "TRY" ? "TL" : currency).Append("</DovizTuru>")
                  .Append("<Bakiye>").Append(Soap.Amount(a.Balance(to))).Append("</Bakiye>")
                  .Append("</Tanimlamalar><Hareketler>");
                foreach (var m in Ledger.Between(a, from, to))
                {
                    sb.Append("<Hareket>")
                      .Append("<Tarih>").Append(m.Time.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)).Append("</Tarih>")
                      .Append("<ISL_Saat>").Append(m.Time.ToString("HH:mm:ss", CultureInfo.InvariantCulture)).Append("</ISL_Saat>")
                      .Append("<Miktar>").Append(Soap.Amount(m.Amount)).Append("</Miktar>")
                      .Append("<Bakiye>").Append(Soap.Amount(m.BalanceAfter)).Append("</Bakiye>")
                      .Append("<HareketSirano>").Append(a.Id * 1000 + m.No).Append("</HareketSirano>")
                      .Append("<IslemTuru>").Append(Soap.Esc(m["tur"])).Append("</IslemTuru>")
                      .Append("<Aciklama>").Append(Soap.Esc(m["aciklama"])).Append("</Aciklama>")
                      .Append("<KarsiHesSahipAdUnvan>").Append(Soap.Esc(m["ad"])).Append("</KarsiHesSahipAdUnvan>")
                      .Append("<KarsiHesapVKN>").Append(Soap.Esc(m["vkn"])).Append("</KarsiHesapVKN>")
                      .Append("</Hareket>");
                }
                sb.Append("</Hareketler></Hesap>");
            }
            return Reply.Xml(sb.Append("</Hesaplar></XMLEXBAT>").ToString());
        }

        private static DateTime Date(System.Collections.Generic.Dictionary<string, string> form, string key)
            => DateTime.ParseExact(form[key], "dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
    }
}
