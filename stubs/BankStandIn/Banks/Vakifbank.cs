// Stands in for VakıfBank's online statement web service (SOAP 1.1, SOnlineEkstreServis GetirHareket) that
// IxvoFen.Bankalar.Vakifbank calls: customer number, institution user and password in the request body, one account's
// movements between SorguBaslangicTarihi and SorguBitisTarihi; IslemKodu "VBB0001" when all is well.
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace BankStandIn.Banks
{
    public class Vakifbank : BankHandler
    {
        public const string Code = "31";
        const string Svc = "Peak.Integration.ExternalInbound.Ekstre";
        const string Dto = "http://schemas.datacontract.org/2004/07/Peak.Integration.ExternalInbound.Ekstre.DataTransferObjects";
        const string Arr = "http://schemas.microsoft.com/2003/10/Serialization/Arrays";

        public override string Path => "vakifbank";

        public override Reply Handle(Request req)
        {
            var op = Soap.Operation(req.Body);
            var name = op?.Name.LocalName;
            if (name != "GetirHareket" && name != "GetirHareketAsync")
                return Soap.Fault(req, "Bilinmeyen işlem: " + name);
            var musteri = Soap.Value(op, "MusteriNo");
            var user = Soap.Value(op, "KurumKullanici");
            var pass = Soap.Value(op, "Sifre");
            var hesapNo = Soap.Value(op, "HesapNo");
            var mine = Ledger.AccountsOf(Code)
                .Where(a => a["EntegrasyonMusteriNo"] == musteri && a["EntegrasyonKullaniciAdi"] == user).ToList();
            if (mine.Count == 0 || mine.Any(a => a.BankPassword() != pass))
                return Reply(req, name, "<a:IslemKodu>VBB0013</a:IslemKodu><a:IslemAciklamasi>Kurum kullanıcı adı veya şifresi hatalı.</a:IslemAciklamasi><a:Hesaplar/>");

            var from = Time(Soap.Value(op, "SorguBaslangicTarihi"));
            var to = Time(Soap.Value(op, "SorguBitisTarihi"));
            var body = new StringBuilder("<a:IslemKodu>VBB0001</a:IslemKodu><a:IslemAciklamasi>İşlem başarılı.</a:IslemAciklamasi><a:Hesaplar>");
            foreach (var a in mine.Where(x => string.IsNullOrEmpty(hesapNo) || x["HesapNo"] == hesapNo))
            {
                var moves = Ledger.Between(a, from, to).ToList();
                var doviz = Ledger.CurrencyCode(a);
                body.Append($"<a:DtoEkstreHesap><a:HesapNo>{Soap.Esc(a["HesapNo"])}</a:HesapNo><a:MusteriNo>{Soap.Esc(musteri)}</a:MusteriNo>")
                    .Append($"<a:MusteriUnvani>{Soap.Esc(a["unvan"])}</a:MusteriUnvani><a:SubeKodu>{Soap.Esc(a["SubeKodu"])}</a:SubeKodu>")
                    .Append($"<a:SubeAdi>{Soap.Esc(a["sube"])}</a:SubeAdi><a:DovizTipi>{(doviz == "TRY" ? "TL" : doviz)}</a:DovizTipi>")
                    .Append($"<a:AcilisBakiye>{Soap.Amount(a.Balance(from))}</a:AcilisBakiye><a:CariBakiye>{Soap.Amount(a.Balance())}</a:CariBakiye>")
                    .Append($"<a:KullanilabilirBakiye>{Soap.Amount(a.Balance())}</a:KullanilabilirBakiye><a:Hareketler>");
                foreach (var m in moves)
                {
                    bool gelen = m.Amount > 0;
                    body.Append($"<a:DtoEkstreHareket><a:IslemTarihi>{m.Time:yyyy-MM-dd HH:mm:ss}</a:IslemTarihi><a:IslemNo>{a.Id * 1000 + m.No}</a:IslemNo>")
                        .Append($"<a:IslemAdi>{Soap.Esc(m["tur"])}</a:IslemAdi><a:Tutar>{Soap.Amount(m.Amount)}</a:Tutar><a:BorcAlacak>{(gelen ? "A" : "B")}</a:BorcAlacak>")
                        .Append($"<a:Aciklama>{Soap.Esc(m["aciklama"])}</a:Aciklama><a:IslemOncesiBakiye>{Soap.Amount(m.BalanceBefore)}</a:IslemOncesiBakiye>")
                        .Append($"<a:IslemSonrasıBakiye>{Soap.Amount(m.BalanceAfter)}</a:IslemSonrasıBakiye><a:IslemKodu>{Soap.Esc(m["kod"])}</a:IslemKodu>")
                        .Append($"<a:Detaylar xmlns:b=\"{Arr}\">")
                        .Append(Pair(gelen ? "GonderenIbanKumarasi" : "AliciIbanKumarasi", m["iban"]))
                        .Append(Pair(gelen ? "GonderenKimlikNumarasi" : "AliciKimlikNumarasi", m["vkn"]))
                        .Append(Pair(gelen ? "AliciIbanKumarasi" : "GonderenIbanKumarasi", a["Iban"]))
                        .Append($"</a:Detaylar><a:IslemTarihZamani>{m.Time:yyyy-MM-ddTHH:mm:ss}</a:IslemTarihZamani><a:Id>{a.Id * 10000L + m.No}</a:Id></a:DtoEkstreHareket>");
                }
                body.Append($"</a:Hareketler><a:HesapTipi>1</a:HesapTipi><a:HesapNoIban>{Soap.Esc(a["Iban"])}</a:HesapNoIban><a:HesapDurumu>true</a:HesapDurumu></a:DtoEkstreHesap>");
            }
            return Reply(req, name, body.Append("</a:Hesaplar>").ToString());
        }

        private static string Pair(string key, string value)
            => value == null ? "" : $"<b:KeyValueOfstringstring><b:Key>{key}</b:Key><b:Value>{Soap.Esc(value)}</b:Value></b:KeyValueOfstringstring>";

        private static Reply Reply(Request req, string op, string result)
            => Soap.Reply(req, $"<{op}Response xmlns=\"{Svc}\"><{op}Result xmlns:a=\"{Dto}\" xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\"><a:BankaKodu>0015</a:BankaKodu><a:BankaAdi>TÜRKİYE VAKIFLAR BANKASI T.A.O.</a:BankaAdi>{result}</{op}Result></{op}Response>");

        private static DateTime Time(string s) => DateTime.ParseExact(s, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
    }
}
