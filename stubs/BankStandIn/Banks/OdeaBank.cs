// Stands in for Odeabank's GeneralAccountsReport web service (SOAP 1.1, operation
// GeneralAssociationCodeReportMainProcess) that OdeaBank (EntegrasyonId "19") calls. No account number is sent: the
// user (userCode, else association) and password are checked ("sifre" key, else EntegrasyonKullaniciSifre) and every
// account of that user comes back, with its movements between startDate and endDate and balances from the ledger.
// SonBakiye is the balance before the movement. Ledger keys of its own: account "blokeli"; movement "aciklama",
// "islemKodu", "vkn", "iban" (sent as ReferansNo, the counterparty IBAN).
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;

namespace BankStandIn.Banks
{
    public class OdeaBank : BankHandler
    {
        public override string Path => "odeabank";

        public override Reply Handle(Request req)
        {
            var op = Soap.Operation(req.Body);
            if (op == null || op.Name.LocalName != "GeneralAssociationCodeReportMainProcess")
                return Soap.Fault(req, "Desteklenmeyen işlem: " + op?.Name.LocalName);
            var user = Soap.Value(op, "userCode") ?? Soap.Value(op, "association");
            var password = Soap.Value(op, "password");
            var from = XmlConvert.ToDateTime(Soap.Value(op, "startDate"), XmlDateTimeSerializationMode.Local);
            var to = XmlConvert.ToDateTime(Soap.Value(op, "endDate"), XmlDateTimeSerializationMode.Local);

            var accounts = Ledger.AccountsOf("19").Where(a => a["EntegrasyonKullaniciAdi"] == user).ToList();
            var sb = new StringBuilder("<GeneralAssociationCodeReportMainProcessResponse xmlns=\"http://tempuri.org/\"><GeneralAssociationCodeReportMainProcessResult>");
            if (accounts.Count == 0 || accounts[0].BankPassword() != password)
                sb.Append("<ErrorMessage>Kullanıcı kodu veya şifre hatalı.</ErrorMessage>");
            else
            {
                sb.Append("<AccountDetail><BankaHesaplariClassDetail><BankaHesaplari>");
                foreach (var a in accounts)
                {
                    var balance = a.Balance();
                    sb.Append("<HesapBilgisiDetail><HesapTanimi>");
                    sb.Append($"<HesapCinsi>{Ledger.CurrencyCode(a)}</HesapCinsi>");
                    sb.Append($"<HesapNumarasi>{Soap.Esc(a["HesapNo"])}</HesapNumarasi>");
                    sb.Append($"<SubeNumarasi>{int.Parse(a["SubeKodu"] ?? "0")}</SubeNumarasi>");
                    sb.Append($"<Bakiye>{Soap.Amount(balance)}</Bakiye>");
                    sb.Append($"<KullanilabilirBakiye>{Soap.Amount(balance - ((decimal?)a.Data["blokeli"] ?? 0m))}</KullanilabilirBakiye>");
                    sb.Append("</HesapTanimi>");
                    var moves = Ledger.Between(a, from, to).ToList();
                    if (moves.Count > 0)
                    {
                        sb.Append("<HesapHareketleri>");
                        foreach (var m in moves)
                        {
                            sb.Append("<HesapHareketiDetail>");
                            sb.Append($"<Tarih>{m.Time.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)}</Tarih>");
                            sb.Append($"<Saat>{m.Time.ToString("HH:mm:ss", CultureInfo.InvariantCulture)}</Saat>");
                            sb.Append($"<IslemKodu>{Soap.Esc(m["islemKodu"] ?? (m.Amount < 0 ? "EFT Giden" : "EFT Gelen"))}</IslemKodu>");
                            sb.Append($"<DekontNo>{a.Id * 10000 + m.No}</DekontNo>");
                            sb.Append($"<ReferansNo>{Soap.Esc(m["iban"])}</ReferansNo>");
                            sb.Append($"<HareketTutari>{Soap.Amount(m.Amount)}</HareketTutari>");
                            sb.Append($"<SonBakiye>{Soap.Amount(m.BalanceBefore)}</SonBakiye>");
                            sb.Append($"<Aciklamalar>{Soap.Esc(m["aciklama"])}</Aciklamalar>");
                            sb.Append($"<KarsiHesapVKNo>{Soap.Esc(m["vkn"])}</KarsiHesapVKNo>");
                            sb.Append("</HesapHareketiDetail>");
                        }
                        sb.Append("</HesapHareketleri>");
                    }
                    sb.Append("</HesapBilgisiDetail>");
                }
                sb.Append("</BankaHesaplari></BankaHesaplariClassDetail></AccountDetail>");
            }
            sb.Append("</GeneralAssociationCodeReportMainProcessResult></GeneralAssociationCodeReportMainProcessResponse>");
            return Soap.Reply(req, sb.ToString());
        }
    }
}
