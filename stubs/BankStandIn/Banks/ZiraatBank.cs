// Stands in for T.C. Ziraat Bankası's HesapHareketleri web service (SOAP 1.1, operation SorgulaHesapHareket) that
// ZiraatBank (EntegrasyonId "24") calls. Accounts are found by kurumKod + musteriNo + ekNo (HesapNo parts 1 and 2),
// the password is checked ("sifre" key, else the account's EntegrasyonKullaniciSifre), movements are those of the
// requested days (dd/MM/yyyy), balances come from the ledger.
// Ledger keys of its own: account "blokeli" (blocked amount), "subeAdi"; movement "aciklama", "islemTipi", "vkn",
// "iban", "islemAciklama".
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace BankStandIn.Banks
{
    public class ZiraatBank : BankHandler
    {
        public override string Path => "ziraatbank";
        private const string Tempuri = "http://tempuri.org/";
        private const string EmptyWindow = "İlgili tarih aralığında kayıt bulunamadı.";

        public override Reply Handle(Request req)
        {
            var op = Soap.Operation(req.Body);
            if (op == null || op.Name.LocalName != "SorgulaHesapHareket")
                return Soap.Fault(req, "Desteklenmeyen işlem: " + op?.Name.LocalName);
            var kurum = Soap.Value(op, "kurumKod");
            var sifre = Soap.Value(op, "sifre");
            var musteriNo = int.Parse(Soap.Value(op, "musteriNo"));
            var ekNo = int.Parse(Soap.Value(op, "ekNo"));
            var from = Day(Soap.Value(op, "baslangicTr"));
            var to = Day(Soap.Value(op, "bitisTr")).AddDays(1).AddTicks(-1);

            var account = Ledger.AccountsOf("24").FirstOrDefault(a => a["EntegrasyonKullaniciAdi"] == kurum
                && Part(a, 1) == musteriNo && Part(a, 2) == ekNo);
            if (account == null || account.BankPassword() != sifre)
                return Result(req, "12", "Kurum kodu veya şifre hatalı.", null, null, from);
            var moves = Ledger.Between(account, from, to).ToList();
            return moves.Count == 0
                ? Result(req, "01", EmptyWindow, account, null, from)
                : Result(req, "00", "İşlem başarılı.", account, moves, from);
        }

        private static DateTime Day(string s)
            => DateTime.ParseExact(s.Trim(), "dd/MM/yyyy", CultureInfo.InvariantCulture);

        private static int Part(Account a, int i) => int.Parse(a["HesapNo"].Split('/', '-')[i]);

        private Reply Result(Request req, string code, string message, Account a, System.Collections.Generic.List<Movement> moves, DateTime from)
        {
            var sb = new StringBuilder();
            sb.Append($"<SorgulaHesapHareketResponse xmlns=\"{Tempuri}\"><SorgulaHesapHareketResult>");
            sb.Append($"<hataKodu>{code}</hataKodu><hataAck>{Soap.Esc(message)}</hataAck>");
            if (a != null)
            {
                var blocked = (decimal?)a.Data["blokeli"] ?? 0m;
                var currency = Ledger.CurrencyCode(a) == "TRY" ? "TL" : Ledger.CurrencyCode(a);
                sb.Append($"<subeKodu>{Soap.Esc(a["SubeKodu"])}</subeKodu><subeAdi>{Soap.Esc(a["subeAdi"])}</subeAdi>");
                sb.Append($"<hesapNo>{Soap.Esc(a["Iban"])}</hesapNo>");
                sb.Append($"<AcilisBakiye>{Soap.Amount(a.Balance(from.AddTicks(-1)))}</AcilisBakiye>");
                sb.Append($"<CariBakiye>{Soap.Amount(a.Balance())}</CariBakiye>");
                if (moves != null)
                {
                    sb.Append("<hareketdetay>");
                    foreach (var m in moves)
                    {
                        var dekont = (a.Id * 10000 + m.No).ToString(CultureInfo.InvariantCulture);
                        sb.Append("<HareketlerDetay>");
                        sb.Append($"<dekontNo>{dekont}</dekontNo>");
                        sb.Append($"<muhref>{m.Time:yyyyMMdd}{dekont}</muhref>");
                        sb.Append($"<iban>{Soap.Esc(m["iban"])}</iban>");
                        sb.Append($"<tcknVkn>{Soap.Esc(m["vkn"])}</tcknVkn>");
                        sb.Append($"<islemAciklama>{Soap.Esc(m["islemAciklama"] ?? (m.Amount < 0 ? "Giden Havale" : "Gelen Havale"))}</islemAciklama>");
                        sb.Append($"<islemTipi>{Soap.Esc(m["islemTipi"] ?? "HVL")}</islemTipi>");
                        sb.Append($"<timeStamp>{m.Time.ToString("yyyy-MM-dd-HH.mm.ss.ffffff", CultureInfo.InvariantCulture)}</timeStamp>");
                        sb.Append($"<aciklama>{Soap.Esc(m["aciklama"])}</aciklama>");
                        sb.Append($"<borcAlacak>{(m.Amount < 0 ? "B" : "A")}</borcAlacak>");
                        sb.Append($"<tutar>{Soap.Amount(Math.Abs(m.Amount))}</tutar>");
                        sb.Append($"<islemTarihi>{m.Time.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)}</islemTarihi>");
                        sb.Append($"<dovizTipi>{currency}</dovizTipi>");
                        sb.Append("<kayitDurumu>A</kayitDurumu>");
                        sb.Append($"<Bakiye>{Soap.Amount(m.BalanceAfter)}</Bakiye>");
                        sb.Append("</HareketlerDetay>");
                    }
                    sb.Append("</hareketdetay>");
                }
                sb.Append($"<BlokeliBakiye>{Soap.Amount(blocked)}</BlokeliBakiye>");
            }
            sb.Append("</SorgulaHesapHareketResult></SorgulaHesapHareketResponse>");
            return Soap.Reply(req, sb.ToString());
        }
    }
}
