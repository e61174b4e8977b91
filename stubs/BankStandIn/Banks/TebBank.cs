// Stands in for TEB's HesHarSrv web service (TEBWebSrv, service 874): the HESHARSORGU request arrives as
// CDATA in InputDataXML, and the HAREKETLER reply goes back entity-escaped inside outputDataXML.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace BankStandIn.Banks
{
    public class TebBank : BankHandler
    {
        public override string Path => "tebbank";

        public override Reply Handle(Request req)
        {
            var op = Soap.Operation(req.Body);
            if (op == null || op.Name.LocalName != "TEBWebSrv")
                return Soap.Fault(req, "Unknown operation");
            string user = Soap.Value(op, "UserName"), pass = Soap.Value(op, "Password");
            if (Soap.Value(op, "ServiceID") != "874")
                return Result(req, "02", "");
            var q = XElement.Parse(Soap.Value(op, "InputDataXML").Trim());
            var account = Ledger.AccountsOf("27").FirstOrDefault(a =>
                a["SubeKodu"] == (string)q.Element("SUBENO") && a["HesapNo"] == (string)q.Element("HESNO"));
            if (account == null || account["EntegrasyonKullaniciAdi"] != user || account.BankPassword() != pass)
                return Result(req, "01", "");
            if (account["EntegrasyonKullaniciKey"] != (string)q.Element("FIRMA_ANAHTAR"))
                return Result(req, "03", "");
            // Whole days; the dates come as dd/MM/yyyy.
            DateTime from = Date((string)q.Element("BASTAR")), to = Date((string)q.Element("BITTAR")).AddDays(1).AddTicks(-1);
            decimal balance = account.Balance(), blocked = (decimal?)account.Data["bloke"] ?? 0m;
            string own = account["EntegrasyonMusteriVkno"] ?? "";
            var sb = new StringBuilder("<HAREKETLER>")
                .Append("<SUBENO>").Append(Soap.Esc(account["SubeKodu"])).Append("</SUBENO>")
                .Append("<HESNO>").Append(Soap.Esc(account["HesapNo"])).Append("</HESNO>")
                .Append("<SONBKY>").Append(Soap.Amount(balance)).Append("</SONBKY>")
                .Append("<BLOKEBKY>").Append(Soap.Amount(blocked)).Append("</BLOKEBKY>")
                .Append("<DETAYLAR>");
            foreach (var m in Ledger.Between(account, from, to))
            {
                bool incoming = m.Amount > 0;
                sb.Append("<DETAY>")
                  .Append("<ISLEM_TAR>").Append(m.Time.ToString("dd'/'MM'/'yyyy", CultureInfo.InvariantCulture)).Append("</ISLEM_TAR>")
                  .Append("<ISLEM_TAR_SAAT>").Append(m.Time.ToString("HH:mm:ss", CultureInfo.InvariantCulture)).Append("</ISLEM_TAR_SAAT>")
                  .Append("<HAREKET_KEY>").Append(account.Id * 1000 + m.No).Append("</HAREKET_KEY>")
                  .Append("<BA>").Append(incoming ? "A" : "B").Append("</BA>")
                  .Append("<ISLEM_TUR>").Append(Soap.Esc(m["tur"])).Append("</ISLEM_TUR>")
                  .Append("<DEKONT_NO>").Append(Soap.Esc(m["dekont"])).Append("</DEKONT_NO>")
                  .Append("<ACIKLAMA>").Append(Soap.Esc(m["aciklama"])).Append("</ACIKLAMA>")
                  .Append("<ALACAKLI_VKN>").Append(Soap.Esc(incoming ? own : m["vkn"])).Append("</ALACAKLI_VKN>")
                  .Append("<BORCLU_VKN>").Append(Soap.Esc(incoming ? m["vkn"] : own)).Append("</BORCLU_VKN>")
                  .Append("<TUTAR>").Append(Soap.Amount(Math.Abs(m.Amount))).Append("</TUTAR>")
                  .Append("<ANLIK_BKY>").Append(Soap.Amount(m.BalanceAfter)).Append("</ANLIK_BKY>")
                  .Append("</DETAY>");
            }
            sb.Append("</DETAYLAR></HAREKETLER>");
            return Result(req, "00", "<![CDATA[" + sb + "]]>");
        }

        private static Reply Result(Request req, string code, string output)
            => Soap.Reply(req, "<ns2:TEBWebSrvResponse xmlns:ns2=\"http://prjwebservice/\"><ns2:return>"
                + $"<ns2:errorCode>{code}</ns2:errorCode><ns2:outputDataXML>{Soap.Esc(output)}</ns2:outputDataXML></ns2:return></ns2:TEBWebSrvResponse>");

        private static DateTime Date(string s)
            => DateTime.ParseExact(s.Trim(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
    }
}
