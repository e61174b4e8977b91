// Stands in for Albaraka Türk's HesapBilgileriService (SOAP 1.2, http://services.albaraka.com/) that
// IxvoFen.Bankalar.Albaraka calls: getHesapHareketleri (a customer's account movements between two
// yyyyMMdd dates) and getHesapDetaylari (the customer's accounts and balances). Ledger HesapNo is
// "musteriNo-hesapNo"; a failure is a result/message, on success result carries no message.
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace BankStandIn.Banks
{
    public class Albaraka : BankHandler
    {
        public const string Code = "47";
        public const string Ns = "http://services.albaraka.com/";
        public override string Path => "albaraka";

        public override Reply Handle(Request req)
        {
            var op = Soap.Operation(req.Body);
            var name = op?.Name.LocalName;
            if (name != "getHesapHareketleri" && name != "getHesapDetaylari")
                return Soap.Fault(req, "Bilinmeyen işlem: " + name);
            var user = Soap.Value(op, "kullaniciAdi");
            var pass = Soap.Value(op, "sifre");
            var musteriNo = Soap.Value(op, "musteriNo");
            var accounts = Ledger.AccountsOf(Code).Where(a => a["EntegrasyonKullaniciAdi"] == user).ToList();
            bool ok = user != null && accounts.Any(a => a.BankPassword() == pass);
            var mine = accounts.Where(a => a["HesapNo"].Split('-')[0] == musteriNo).ToList();

            var body = new StringBuilder($"<{name}Response xmlns=\"{Ns}\"><responseData>");
            if (!ok)
                body.Append("<result><message>Kullanıcı adı veya şifre hatalı.</message></result>");
            else if (mine.Count == 0)
                body.Append("<result><message>Müşteri bulunamadı.</message></result>");
            else if (name == "getHesapDetaylari")
            {
                body.Append("<result />");
                foreach (var a in mine)
                    body.Append("<hesapDetaylari>")
                        .Append($"<musteriNo>{Soap.Esc(musteriNo)}</musteriNo><hesapNo>{Soap.Esc(a["HesapNo"].Split('-')[1])}</hesapNo>")
                        .Append($"<iban>{Soap.Esc(a["Iban"])}</iban><sube>{Soap.Esc(a["SubeKodu"])}</sube>")
                        .Append($"<toplamBakiye>{Soap.Amount(a.Balance())}</toplamBakiye>")
                        .Append($"<kullanabilirBakiye>{Soap.Amount(a.Balance() - ((decimal?)a.Data["bloke"] ?? 0m))}</kullanabilirBakiye>")
                        .Append("</hesapDetaylari>");
            }
            else
            {
                var from = Day(Soap.Value(op, "basTarih"));
                var to = Day(Soap.Value(op, "sonTarih")).AddDays(1).AddTicks(-1);
                body.Append("<result />");
                // Every account of the customer with movements in the window; one with none gets no entry at all.
                foreach (var a in mine.Where(a => Ledger.Between(a, from, to).Any()))
                {
                    body.Append($"<hesapHareketleri><musteriNo>{Soap.Esc(musteriNo)}</musteriNo><hesapNo>{Soap.Esc(a["HesapNo"].Split('-')[1])}</hesapNo>");
                    foreach (var m in Ledger.Between(a, from, to))
                        body.Append("<hesapHareket>")
                            .Append($"<tarih>{m.Time:yyyyMMdd}</tarih><saat>{m.Time:HHmmss}</saat>")
                            .Append($"<fisNo>{m["fis"] ?? m.No.ToString()}</fisNo><SeqNumber>{m.No}</SeqNumber><MuhRefNo>{Soap.Esc(m["ref"])}</MuhRefNo>")
                            .Append($"<borcAlacak>{(m.Amount < 0 ? "B" : "A")}</borcAlacak><aciklama>{Soap.Esc(m["aciklama"])}</aciklama>")
                            .Append($"<karsiHesapTcknVkn>{Soap.Esc(m["vkn"])}</karsiHesapTcknVkn><karsiHesapIban>{Soap.Esc(m["iban"])}</karsiHesapIban>")
                            .Append($"<Code>{Soap.Esc(m["kod"])}</Code><islemTutari>{Soap.Amount(Math.Abs(m.Amount))}</islemTutari>")
                            .Append($"<bakiye>{Soap.Amount(m.BalanceBefore)}</bakiye><islemsonrasibakiye>{Soap.Amount(m.BalanceAfter)}</islemsonrasibakiye>")
                            .Append("</hesapHareket>");
                    body.Append("</hesapHareketleri>");
                }
            }
            return Soap.Reply(req, body.Append($"</responseData></{name}Response>").ToString());
        }

        private static DateTime Day(string yyyyMMdd) => DateTime.ParseExact(yyyyMMdd, "yyyyMMdd", CultureInfo.InvariantCulture);
    }
}
