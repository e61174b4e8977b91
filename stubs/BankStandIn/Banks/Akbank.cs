// Stands in for Akbank's statement web service (SOAP 1.2, http://tempuri.org/ GetExtreWithParams) that
// IxvoFen.Bankalar.Akbank calls: Basic Authorization, one account by hesapNo/subeKodu, movements in the
// yyyyMMddHHmmss… window. The XmlNode result holds a wrapper with exactly one <Hesap>.
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace BankStandIn.Banks
{
    public class Akbank : BankHandler
    {
        public const string Code = "1";
        public override string Path => "akbank";

        public override Reply Handle(Request req)
        {
            var op = Soap.Operation(req.Body);
            if (op?.Name.LocalName != "GetExtreWithParams")
                return Soap.Fault(req, "Bilinmeyen işlem: " + op?.Name.LocalName);
            var (user, pass) = Soap.Basic(req);
            var accounts = Ledger.AccountsOf(Code).ToList();
            if (user == null || !accounts.Any(a => a["EntegrasyonKullaniciAdi"] == user && a.BankPassword() == pass))
                return Soap.Fault(req, "Kullanıcı adı veya şifre hatalı.");

            var hesapNo = Soap.Value(op, "hesapNo");
            var subeKodu = Soap.Value(op, "subeKodu");
            var account = accounts.FirstOrDefault(a => a["EntegrasyonKullaniciAdi"] == user && a["HesapNo"] == hesapNo && a["SubeKodu"] == subeKodu);
            var body = new StringBuilder("<GetExtreWithParamsResponse xmlns=\"http://tempuri.org/\"><GetExtreWithParamsResult>");
            if (account == null)
                body.Append("<W />");
            else
            {
                var from = Time(Soap.Value(op, "baslangicTarihi"), DateTime.MinValue);
                var to = Time(Soap.Value(op, "bitisTarihi"), DateTime.Now);
                var bloke = (decimal?)account.Data["bloke"] ?? 0m;
                body.Append("<W><Hesap>")
                    .Append($"<HesapNo>{Soap.Esc(account["HesapNo"])}</HesapNo><SubeKodu>{Soap.Esc(account["SubeKodu"])}</SubeKodu>")
                    .Append($"<DovizKodu>{Ledger.CurrencyCode(account)}</DovizKodu><IBAN>{Soap.Esc(account["Iban"])}</IBAN>")
                    .Append($"<Bakiye>{Comma(account.Balance())}</Bakiye><BlokeMeblag>{Comma(bloke)}</BlokeMeblag>");
                foreach (var m in Ledger.Between(account, from, to))
                {
                    bool alacak = m.Amount >= 0;
                    body.Append("<Detay>")
                        .Append($"<Tutar>{Comma(Math.Abs(m.Amount))}</Tutar><SonBakiye>{Comma(Math.Abs(m.BalanceAfter))}</SonBakiye>")
                        .Append($"<Aciklama>{Soap.Esc(m["aciklama"])}</Aciklama><VKN>{Soap.Esc(m["vkn"])}</VKN>")
                        .Append($"<TutarBorcAlacak>{(alacak ? "+" : "-")}</TutarBorcAlacak><SonBakiyeBorcAlacak>{(m.BalanceAfter >= 0 ? "+" : "-")}</SonBakiyeBorcAlacak>")
                        .Append($"<FisNo>{m["fis"] ?? m.No.ToString()}</FisNo><FaturaNo>{Soap.Esc(m["fatura"])}</FaturaNo>")
                        .Append($"<DekontBorcAciklama>{(alacak ? "" : Soap.Esc(m["dekont"]))}</DekontBorcAciklama>")
                        .Append($"<DekontAlacakAciklama>{(alacak ? Soap.Esc(m["dekont"]) : "")}</DekontAlacakAciklama>")
                        .Append($"<HareketDurumu>1</HareketDurumu><TimeStamp>{m.Time:yyyyMMddHHmmssffffff}</TimeStamp>")
                        .Append("</Detay>");
                }
                body.Append("</Hesap></W>");
            }
            return Soap.Reply(req, body.Append("</GetExtreWithParamsResult></GetExtreWithParamsResponse>").ToString());
        }

        /// <summary>yyyyMMddHHmmss followed by fractions; the first 14 digits count.</summary>
        private static DateTime Time(string s, DateTime otherwise)
            => s != null && s.Length >= 14 ? DateTime.ParseExact(s.Substring(0, 14), "yyyyMMddHHmmss", CultureInfo.InvariantCulture) : otherwise;

        /// <summary>Amounts with a decimal comma, as in the code's examples ("1000,00").</summary>
        private static string Comma(decimal d) => Soap.Amount(d).Replace('.', ',');
    }
}
