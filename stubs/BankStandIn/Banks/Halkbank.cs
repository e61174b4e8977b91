// Stands in for Halkbank's HesapEkstreOrtak web service (SOAP 1.1, EkstreSorgulama on .../HesapEkstreOrtak.svc/Basic)
// that IxvoFen.Bankalar.Halkbank calls: the user in the WS-Security UsernameToken header, a date window in the body,
// and no account number, so every account of that user comes back with its movements in the window.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace BankStandIn.Banks
{
    public class Halkbank : BankHandler
    {
        public const string Code = "29";
        const string Tem = "http://tempuri.org/";
        const string Res = "http://schemas.datacontract.org/2004/07/HesapEkstreOrtakWS.Response";
        const string Hlk = "https://webservice.halkbank.com.tr";
        static readonly CultureInfo Tr = new CultureInfo("tr-TR");

        public override string Path => "halkbank";

        public override Reply Handle(Request req)
        {
            var op = Soap.Operation(req.Body);
            if (op?.Name != XName.Get("EkstreSorgulama", Tem))
                return Soap.Fault(req, "Bilinmeyen işlem: " + op?.Name.LocalName);
            var security = XDocument.Parse(req.Body).Descendants().First(e => e.Name.LocalName == "Header");
            var user = Soap.Value(security, "Username");
            var pass = Soap.Value(security, "Password");
            var mine = Ledger.AccountsOf(Code).Where(a => a["EntegrasyonKullaniciAdi"] == user).ToList();
            if (mine.Count == 0 || mine.Any(a => a.BankPassword() != pass))
                return Result(req, "<a:HataAciklama>Kullanıcı adı veya şifre hatalı.</a:HataAciklama><a:HataKodu>401</a:HataKodu><a:Hesaplar i:nil=\"true\"/>");

            var from = DateTimeOffset.Parse(Soap.Value(op, "BaslangicTarihi"), CultureInfo.InvariantCulture).LocalDateTime;
            var to = DateTimeOffset.Parse(Soap.Value(op, "BitisTarihi"), CultureInfo.InvariantCulture).LocalDateTime;
            var body = new StringBuilder($"<a:HataAciklama/><a:HataKodu>0</a:HataKodu><a:Hesaplar xmlns:b=\"{Hlk}\">");
            foreach (var a in mine)
            {
                var moves = Ledger.Between(a, from, to).ToList();
                var cins = Ledger.CurrencyCode(a);
                body.Append($"<b:Hesap><b:Bakiye>{Tl(a.Balance())}</b:Bakiye><b:BlokeMeblag>{Tl(0)}</b:BlokeMeblag><b:Hareketler>");
                foreach (var m in moves)
                    body.Append("<b:Hareket>")
                        .Append($"<b:Aciklama>{Soap.Esc(m["tur"])}</b:Aciklama><b:Bakiye>{Tl(m.BalanceAfter)}</b:Bakiye>")
                        .Append($"<b:DekontNo>{a.Id * 1000 + m.No}</b:DekontNo><b:EkstreAciklama>{Soap.Esc(m["aciklama"])}</b:EkstreAciklama>")
                        .Append($"<b:HareketTutari>{Tl(m.Amount)}</b:HareketTutari><b:Iptal>{((bool?)m.Data["iptal"] == true ? "E" : "H")}</b:Iptal>")
                        .Append($"<b:IslemKod>{Soap.Esc(m["kod"])}</b:IslemKod><b:KarsiAdSoyad>{Soap.Esc(m["ad"])}</b:KarsiAdSoyad>")
                        .Append(m["iban"] == null ? "" : $"<b:KarsiHesapIBAN>{Soap.Esc(m["iban"])}</b:KarsiHesapIBAN>")
                        .Append($"<b:KarsiKimlikNo>{Soap.Esc(m["vkn"])}</b:KarsiKimlikNo>")
                        .Append($"<b:Saat>{m.Time:HH:mm:ss}</b:Saat><b:Sirano>{m.No}</b:Sirano><b:Tarih>{m.Time.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)}</b:Tarih>")
                        .Append("</b:Hareket>");
                body.Append($"</b:Hareketler><b:HesapAdi>{Soap.Esc(a["name"])}</b:HesapAdi><b:HesapCinsi>{(cins == "TRY" ? "TL" : cins)}</b:HesapCinsi>")
                    .Append($"<b:HesapNo>{Soap.Esc(a["HesapNo"])}</b:HesapNo><b:HesapTuru>VADESİZ</b:HesapTuru><b:IbanNo>{Soap.Esc(a["Iban"])}</b:IbanNo>")
                    .Append($"<b:KullanilabilirBakiye>{Tl(a.Balance())}</b:KullanilabilirBakiye><b:MusteriNo>{Soap.Esc(a["EntegrasyonMusteriNo"])}</b:MusteriNo>")
                    .Append($"<b:SonHareketTarihi>{a.Movements.LastOrDefault(m => m.Time <= DateTime.Now)?.Time.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)}</b:SonHareketTarihi>")
                    .Append($"<b:SubeAdi>{Soap.Esc(a["sube"])}</b:SubeAdi><b:SubeKodu>{Soap.Esc(a["SubeKodu"])}</b:SubeKodu></b:Hesap>");
            }
            return Result(req, body.Append("</a:Hesaplar>").ToString());
        }

        private static Reply Result(Request req, string result)
            => Soap.Reply(req, $"<EkstreSorgulamaResponse xmlns=\"{Tem}\"><EkstreSorgulamaResult xmlns:a=\"{Res}\" xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\">{result}</EkstreSorgulamaResult></EkstreSorgulamaResponse>");

        /// <summary>Amounts as the bank writes them: Turkish decimal comma, no thousands separator.</summary>
        private static string Tl(decimal d) => d.ToString("0.00", Tr);
    }
}
