// Stands in for Yapı Kredi's electronic account summary SOAP 1.1 service (EhoAccountTransactionService,
// operation sorgula), which Bankalar/YapiKredi.cs calls through YapikrediService.IEhoAccountTransactionService.
// kullaniciAdi/sifre must be an account's EntegrasyonKullaniciAdi and its real password (ledger key "sifre",
// else EntegrasyonKullaniciSifre); HesapNo is "subeKodu-hesapNo". The reply lists that user's account(s) asked
// for, with the movements of the days baslangicTarihi..bitisTarihi (yyyyMMdd, inclusive).
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace BankStandIn.Banks
{
    public class YapiKredi : BankHandler
    {
        private const string Ns = "http://intf.service.electronicaccountsummary.eho.hmn.ykb.com/";

        public override string Path => "yapikredi";

        public override Reply Handle(Request req)
        {
            var op = Soap.Operation(req.Body);
            if (op == null || op.Name.LocalName != "sorgula") return Soap.Fault(req, "Bilinmeyen işlem");
            string user = Soap.Value(op, "kullaniciAdi"), sifre = Soap.Value(op, "sifre");
            string hesapNo = Soap.Value(op, "subeKodu") + "-" + Soap.Value(op, "hesapNo");

            var hesaplar = Ledger.AccountsOf("67")
                .Where(a => a["EntegrasyonKullaniciAdi"] == user && a.BankPassword() == sifre).ToList();
            if (hesaplar.Count == 0) return Cevap(req, "99", "Kullanıcı adı veya şifre hatalı.", "");

            var bas = Gun(Soap.Value(op, "baslangicTarihi"));
            var bit = Gun(Soap.Value(op, "bitisTarihi")).AddDays(1).AddTicks(-1);
            var sb = new StringBuilder();
            foreach (var a in hesaplar.Where(a => a["HesapNo"] == hesapNo))
            {
                var no = a["HesapNo"].Split('-');
                string doviz = Ledger.CurrencyCode(a) == "TRY" ? "TL" : Ledger.CurrencyCode(a);
                var kapanis = a.Balance(bit < DateTime.Now ? bit : (DateTime?)null);
                sb.Append("<hesap>")
                  .Append($"<acilisBakiyesi>{Soap.Amount(a.Balance(bas))}</acilisBakiyesi><dovizTipi>{doviz}</dovizTipi><hareketler>");
                foreach (var m in Ledger.Between(a, bas, bit))
                {
                    bool borc = m.Amount < 0;
                    string karsi = Soap.Esc(m["vkn"]), kendi = Soap.Esc(a["EntegrasyonMusteriVkno"]);
                    string gun = m.Time.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                    sb.Append("<hareket>")
                      .Append($"<aciklama>{Soap.Esc(m["aciklama"])}</aciklama>")
                      .Append($"<alacakliVkn>{(borc ? karsi : kendi)}</alacakliVkn>")
                      .Append($"<anlikBakiye>{Soap.Amount(m.BalanceAfter)}</anlikBakiye>")
                      .Append($"<borcAlacak>{(borc ? "B" : "A")}</borcAlacak>")
                      .Append($"<borcluVkn>{(borc ? kendi : karsi)}</borcluVkn>")
                      .Append($"<dekontNo>{a.Id}{m.No:D5}</dekontNo>")
                      .Append($"<fizikselIslemTarihi>{gun}</fizikselIslemTarihi>")
                      .Append($"<gonderenAd>{Soap.Esc(m["ad"])}</gonderenAd><gonderenBanka/>")
                      .Append($"<gonderenIbanNo>{Soap.Esc(m["iban"])}</gonderenIbanNo><gonderenSube/>")
                      .Append($"<hareketKey>{gun}{a.Id}{m.No:D5}</hareketKey>")
                      .Append($"<islemTipi>{(borc ? "GİDEN EFT" : "GELEN EFT")}</islemTipi>")
                      .Append("<karsiHesapVNo/><kontratNo/>")
                      .Append($"<muhasebeTarihi>{gun}</muhasebeTarihi>")
                      .Append($"<saat>{m.Time:HH:mm:ss}</saat>")
                      .Append($"<siraNo>{m.No}</siraNo>")
                      .Append($"<tutar>{Soap.Amount(Math.Abs(m.Amount))}</tutar>")
                      .Append($"<valor>{gun}</valor>")
                      .Append("</hareket>");
                }
                sb.Append("</hareketler>")
                  .Append($"<hesapNo>{Soap.Esc(no[1])}</hesapNo><kapanisBakiyesi>{Soap.Amount(kapanis)}</kapanisBakiyesi>")
                  .Append($"<kullanilabilirBakiye>{Soap.Amount(kapanis)}</kullanilabilirBakiye>")
                  .Append($"<sonBakiye>{Soap.Amount(a.Balance())}</sonBakiye><subeAdi>{Soap.Esc(a["Sube"])}</subeAdi>")
                  .Append($"<subeKodu>{Soap.Esc(no[0])}</subeKodu></hesap>");
            }
            return Cevap(req, "00", "", "<hesaplar>" + sb + "</hesaplar>");
        }

        private static DateTime Gun(string yyyyMMdd)
            => DateTime.ParseExact(yyyyMMdd, "yyyyMMdd", CultureInfo.InvariantCulture);

        private static Reply Cevap(Request req, string kod, string mesaj, string hesaplar)
            => Soap.Reply(req, $"<ns:sorgulaResponse xmlns:ns=\"{Ns}\"><return><bankaAdi>YAPI VE KREDİ BANKASI A.Ş.</bankaAdi>"
                + $"<bankaKodu>0067</bankaKodu><hataAciklamasi>{Soap.Esc(mesaj)}</hataAciklamasi><hataKodu>{kod}</hataKodu>{hesaplar}</return></ns:sorgulaResponse>");
    }
}
