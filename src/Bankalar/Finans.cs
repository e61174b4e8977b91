/*
 * Pulls recent account movements from a bank's SOAP web service and stores them in the ERP
 * database for each configured account. HareketleriSorgulaVeAl finds the bank and its active
 * accounts assigned to the current machine, then runs each account through GetHesapHareketleri
 * and, when that returns data, HareketleriErpKaydet. GetHesapHareketleri builds and posts the
 * request, logs it, parses the XML reply into DataSet tables and returns only the account matching
 * the configured number, or null after logging an error. HareketleriErpKaydet refreshes the live
 * balance, inserts or refreshes each movement, and then moves the account's stored last
 * integration date forward.
 */
using IxvoFen.Data;
using IxvoFen.FinansService;
using IxvoFen.Services;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace IxvoFen.Bankalar
{
    /// <summary>
    /// Integration for one bank, limited to the company code held in sirketkodu.
    /// </summary>
    public class Finans : Entegrasyon
    {
        /// <summary>
        /// Company code used to filter the bank, balance and movement rows, and written onto every
        /// row this class creates.
        /// </summary>
        string sirketkodu = "001";
        /// <summary>
        /// Accounts are handled one after another, each awaited before the next starts; a failure
        /// in one account is logged inside the called methods and does not stop the others.
        /// </summary>
        public async Task HareketleriSorgulaVeAl()
        {
            using (IxvoFen.Data.Erp_EntitiyEntities erp = new IxvoFen.Data.Erp_EntitiyEntities())
            {
                // Bank integration id that picks this bank's row for the company.
                string entegrasyonId = "20";
                // Only accounts whose EntegrasyonSunucu equals this machine's host name are
                // processed, so several machines can split the accounts between them.
                string sunucuadi = System.Net.Dns.GetHostName();
                Data.Bankalar banka = erp.Bankalar.Where(b => b.EntegrasyonId == entegrasyonId && b.SirketKodu==sirketkodu).FirstOrDefault();
                // Accounts need a non-empty user name and integration id and must be active; if no
                // bank row matched above, banka is null and reading banka.ID throws here.
                List<BankaHesaplari> bankahesaplari = erp.BankaHesaplari.Where(b => b.BankaId == banka.ID && b.EntegrasyonKullaniciAdi != "" && b.EntegrasyonKullaniciAdi != null && b.Aktif == true && b.EntegrasyonSunucu == sunucuadi && b.EntegrasyonId != null && b.EntegrasyonId != "").ToList();
                foreach (BankaHesaplari item in bankahesaplari)
                {
                    ExtendedDetailAccountInfo hesap = await GetHesapHareketleri(item);
                    if (hesap != null)
                    {
                        // Only called with a non-null result, so a failed or empty query leaves
                        // the stored balance, movements and last date unchanged.
                        HareketleriErpKaydet(item, hesap);
                    }
                }
            }
        }
        /// <summary>
        /// Returns the reported account whose number equals item.HesapNo, or null on any error, an
        /// empty reply or no match; each null case writes a log entry first.
        /// </summary>
        private async Task<ExtendedDetailAccountInfo> GetHesapHareketleri(BankaHesaplari item)
        {
            // One timestamp is shared by every log entry this call writes.
            var now = System.DateTime.Now;
            try
            {
                using (var client = new HttpClient())
                {
                    // A request taking longer than 15 seconds throws, which the catch below turns
                    // into a logged null result.
                    client.Timeout = TimeSpan.FromSeconds(15);
                    // Start and end of the query window come from the helper, given the account's
                    // stored last date and 7; HareketleriErpKaydet makes the same call again to
                    // store the end date.
                    var (baslangicTarihiDateTime, bitisTarihiDateTime) = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7);

                    var request = new HttpRequestMessage(HttpMethod.Post, item.EntegrasyonWebServisAdres + "getTransactionInfo");
                    request.Headers.Add("SOAPAction", "urn:getTransactionInfo");
                    // The XML namespace of the operation element is built from the account's
                    // EntegrasyonKullaniciKey, and the placeholders in capitals are filled in
                    // below.
                    string contentstr = @"<?xml version=""1.0"" encoding=""utf-8""?>
<soap:Envelope xmlns:soap=""http://schemas.xmlsoap.org/soap/envelope/"">
  <soap:Body>
    <getTransactionInfo xmlns=""http://"+ item.EntegrasyonKullaniciKey +@".driver.maestro.ibtech.com"">
      <transactionInfo>
<password>PASSWORD</password>
<transactionInfoInputType>
<accountNo>ACCOUNTNO</accountNo>
<endDate>ENDDATE</endDate>
<iban></iban>
<startDate>STARTDATE</startDate>
</transactionInfoInputType>
<userName>USERNAME</userName>
</transactionInfo>
</getTransactionInfo>
</soap:Body>
</soap:Envelope>
";
                    // User name and password are XML-escaped before insertion; account number and
                    // dates are inserted as they are.
                    contentstr = contentstr.Replace("USERNAME", SecurityElement.Escape(item.EntegrasyonKullaniciAdi));
                    contentstr = contentstr.Replace("PASSWORD", SecurityElement.Escape(item.EntegrasyonKullaniciSifre));
                    contentstr = contentstr.Replace("ACCOUNTNO", item.HesapNo);
                    // In this format string the digits and the Z after the seconds are fixed text,
                    // not taken from the date, so every timestamp ends the same way.
                    contentstr = contentstr.Replace("ENDDATE", bitisTarihiDateTime.ToString("yyyy-MM-ddTHH:mm:ss.241Z"));
                    contentstr = contentstr.Replace("STARTDATE", baslangicTarihiDateTime.ToString("yyyy-MM-ddTHH:mm:ss.241Z"));
                    var content = new StringContent(contentstr, null, "text/xml");
                    request.Content = content;
                    // The masking matches the escaped password inside its element exactly, so the
                    // stored request text shows *** in its place.
                    string logcontentstr = contentstr.Replace("<password>" + SecurityElement.Escape(item.EntegrasyonKullaniciSifre) + "</password>", "<password>***</password>");
                    RequestYaz(item.ID, logcontentstr);
                    HttpResponseMessage response = await client.SendAsync(request);
                    // A non-success HTTP status throws here and ends up in the catch, so no
                    // response is logged for it.
                    response.EnsureSuccessStatusCode();

                    string xmlData = await response.Content.ReadAsStringAsync();
                    // The raw response is logged before parsing, so a reply that fails to parse is
                    // still kept.
                    ResponseYaz(item.ID, xmlData);
                    DataSet dataSet = new DataSet();
                    byte[] byteArray = Encoding.UTF8.GetBytes(xmlData);
                    using (MemoryStream stream = new MemoryStream(byteArray))
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        // ReadXml infers one table per nested element level, and the code reads
                        // them by position: 0 body, 1 response, 2 return, 3 account info wrapper,
                        // 4 accounts, 5 transactions.
                        dataSet.ReadXml(reader);
                        DataTable bodydata = dataSet.Tables[0];
                        DataTable gettransactionresponsedata = dataSet.Tables[1];
                        DataTable returndata = dataSet.Tables[2];
                        int tablescount = dataSet.Tables.Count;
                        DataTable accountinforeturntype = tablescount > 3 ? dataSet.Tables[3] : null;
                        DataTable transactionsdata = new DataTable();
                        DataTable accountinfosdata = new DataTable();
                        // Five or more tables means account data came back; exactly six means
                        // transactions came too, while five gives accounts with no transactions.
                        if (tablescount >= 5)
                        {
                            accountinfosdata = dataSet.Tables[4];
                        }
                        if (tablescount == 6)
                        {
                            transactionsdata = dataSet.Tables[5];
                        }
                        if (tablescount >= 5)
                        {
                            List<ExtendedDetailAccountInfo> hesaplar = new List<ExtendedDetailAccountInfo>();
                            // Each account built here gets every row of the transaction table,
                            // since rows are not matched to an account; only the account matching
                            // item.HesapNo is returned below.
                            foreach (DataRow draccount in accountinfosdata.Rows)
                            {
                                ExtendedDetailAccountInfo hesap = new ExtendedDetailAccountInfo()
                                {
                                    accountBalance = FiyatDonustur((draccount["accountBalance"].ToString())),
                                    accountNo = draccount["accountNo"].ToString(),
                                    accountCurrencyCode = draccount["accountCurrencyCode"].ToString(),
                                    iban = draccount["iban"].ToString(),
                                };
                                ExtendedDetailTransactionInfo transaction = new ExtendedDetailTransactionInfo();
                                int i = 0;
                                if (tablescount == 6)
                                {
                                    // The array is sized to the row count and filled through the
                                    // counter i.
                                    hesap.transactions = new ExtendedDetailTransactionInfo[transactionsdata.Rows.Count];
                                    foreach (DataRow drtransaction in transactionsdata.Rows)
                                    {
                                        transaction = new ExtendedDetailTransactionInfo()
                                        {
                                            debitOrCreditCode = drtransaction["debitOrCreditCode"].ToString(),
                                            transactionDate = Convert.ToDateTime(drtransaction["transactionDate"].ToString()),
                                            transactionId = Int64.Parse(drtransaction["transactionId"].ToString()),
                                            muhasebeFisNo = drtransaction["muhasebeFisNo"].ToString(),
                                            transactionDescription = drtransaction["transactionDescription"].ToString(),
                                            processCode = drtransaction["processCode"].ToString(),
                                            transactionAmount = FiyatDonustur((drtransaction["transactionAmount"].ToString())),
                                            transactionBalance = FiyatDonustur((drtransaction["transactionBalance"].ToString())),
                                            reserveField1 = drtransaction["reserveField1"].ToString(),
                                            opponentIBAN = drtransaction["opponentIBAN"].ToString(),
                                            opponentTAXNoPIDNo = drtransaction["opponentTAXNoPIDNo"].ToString(),
                                            currencyCode = drtransaction["currencyCode"].ToString()
                                        };
                                        hesap.transactions[i] = transaction;
                                        i++;
                                    }
                                }
                                hesaplar.Add(hesap);
                            }
                            if (hesaplar != null && hesaplar.Count() > 0)
                            {
                                // The match is an exact string comparison between the reported
                                // account number and the configured HesapNo.
                                ExtendedDetailAccountInfo hesapdata = hesaplar.Where(x => x.accountNo == item.HesapNo).FirstOrDefault();
                                if (hesapdata == null)
                                {
                                    Logyaz(item.ID, now, "Finans Entegrasyonu Hata", "Hesap Bulunamadı.Lütfen hesap numarası veya musteri numarasını kontrol edip tekrar deneyiniz.");
                                    return null;
                                }
                                else
                                {
                                    return hesapdata;
                                }
                            }
                            else
                            {
                                Logyaz(item.ID, now, "Finans Entegrasyonu Hata", "Hiçbir Hesap Verisi Gelmedi.");
                                return null;
                            }
                        }
                        else
                        {
                            // With fewer than five tables the reply is treated as an error, and
                            // the first row of the return table supplies errorDescription for the
                            // log.
                            DataRow dr = returndata.Rows[0];
                            Logyaz(item.ID, now, "Finans Entegrasyonu Hata", dr["errorDescription"].ToString());
                            return null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including timeout, bad status and parse errors, is logged in full
                // and turned into null.
                Logyaz(item.ID, now, "Finans Entegrasyonu Hata", ex.ToString() ?? "");
                return null;
            }
        }
        /// <summary>
        /// Writes in three steps, each with its own database context: live balance, then movements
        /// one by one, then the last integration date.
        /// </summary>
        private void HareketleriErpKaydet(BankaHesaplari item, ExtendedDetailAccountInfo qnbhesap)
        {
            // Multiplier that turns debit amounts negative in TutarEksiArti.
            int bakiyedegisimislemtaraf = -1;
            var now = DateTime.Now;
            try
            {
                // Fixed bank name written onto created balance and movement rows.
                var bankaAdi = "QNB FİNANSBANK A.Ş.";
                // The bank reports Turkish lira as "TL"; it is stored as "TRY" so it matches the
                // currency code used elsewhere. The same rule is used per movement below.
                string parabirimi = qnbhesap.accountCurrencyCode.ToUpper() == "TL" ? "TRY" : qnbhesap.accountCurrencyCode.ToUpper();

                using (IxvoFen.Data.Erp_EntitiyEntities erp = new IxvoFen.Data.Erp_EntitiyEntities())
                {
                    // The live balance row is keyed by account number, currency and company code.
                    BankaHesaplariCanli hesapcanli = erp.BankaHesaplariCanli.Where(bc => bc.HesapNo == item.HesapNo && bc.ParaBirimi == parabirimi && bc.SirketKodu == sirketkodu).FirstOrDefault();
                    if (hesapcanli == null)
                    {
                        hesapcanli = new BankaHesaplariCanli();
                        hesapcanli.SirketKodu = sirketkodu;
                        // The reported number is stored, which equals item.HesapNo because
                        // GetHesapHareketleri only returns a matching account.
                        hesapcanli.HesapNo = qnbhesap.accountNo;
                        hesapcanli.IBAN = qnbhesap.iban;
                        hesapcanli.BankaAdi = bankaAdi;
                        hesapcanli.ParaBirimi = parabirimi;
                        hesapcanli.HesapErpId = item.ID;
                        hesapcanli.ParaBirimi = parabirimi;
                        hesapcanli.GuncellemeTarihi = now;
                        // Both balance fields get the same reported account balance, on create and
                        // on update.
                        hesapcanli.Bakiye = qnbhesap.accountBalance;
                        hesapcanli.KullanilabilirBakiye = qnbhesap.accountBalance;
                        erp.BankaHesaplariCanli.Add(hesapcanli);
                        erp.SaveChanges();
                    }
                    else
                    {
                        hesapcanli.GuncellemeTarihi = now;
                        hesapcanli.Bakiye = qnbhesap.accountBalance;
                        hesapcanli.KullanilabilirBakiye = qnbhesap.accountBalance;
                        erp.SaveChanges();
                    }
                }
                int hareketkayit = 0;
                if (qnbhesap.transactions != null)
                {
                    // The queried count covers every returned movement, while the saved count
                    // logged after the loop covers only new ones.
                    Logyaz(item.ID, now, "FinansBank Entegrasyonu", qnbhesap.transactions.Count().ToString() + " Adet Hareket Sorgulandı.");
                    // Each movement uses a new context and saves right away, so a failure partway
                    // through keeps the movements saved before it.
                    foreach (ExtendedDetailTransactionInfo t in qnbhesap.transactions)
                    {
                        using (IxvoFen.Data.Erp_EntitiyEntities erphareket = new IxvoFen.Data.Erp_EntitiyEntities())
                        {
                            // The date and time are built without zero padding, for example
                            // 5.3.2024 and 9:7:4, and this exact text is part of the look-up below,
                            // so the format must not change.
                            string islemtarihi = t.transactionDate.Value.Day.ToString() + "." + t.transactionDate.Value.Month.ToString() + "." + t.transactionDate.Value.Year.ToString();
                            var islemsaati = t.transactionDate.Value.Hour.ToString() + ":" + t.transactionDate.Value.Minute.ToString() + ":" + t.transactionDate.Value.Second.ToString();
                            // Key for the movement built from a fixed prefix, the account number
                            // and the bank's transaction id, for example QNB-123-456 for account
                            // 123 and transaction 456.
                            string hareketno = "QNB-" + item.HesapNo.ToString() + "-" + t.transactionId.ToString();

                            // A movement counts as existing only if both the key and the date text
                            // match.
                            BankaHareketCanliTempOb bankahareket = erphareket.BankaHareketCanliTempOb.Where(h => h.ErpEntegrasyonId == hareketno && h.IslemTarihi==islemtarihi).FirstOrDefault();
                            if (bankahareket == null)
                            {
                                bankahareket = new BankaHareketCanliTempOb();
                                bankahareket.SirketKodu = sirketkodu;
                                var banka = erphareket.Bankalar.Where(c => c.ID == item.BankaId);
                                // BankaDriverId is the bank row's EntegrasyonId read as an
                                // integer.
                                bankahareket.BankaDriverId = Convert.ToInt32(banka.FirstOrDefault().EntegrasyonId);
                                bankahareket.IslemNo = t.transactionId.ToString();
                                bankahareket.IslemZamaniDT = t.transactionDate;
                                bankahareket.Aciklama = t.transactionDescription;

                                // The counterparty tax number is kept only when it differs from
                                // the account owner's own number; unlike the update branch, a
                                // value of "0" is stored here.
                                if (!string.IsNullOrWhiteSpace(t.opponentTAXNoPIDNo) && item.EntegrasyonMusteriVkno != t.opponentTAXNoPIDNo)
                                {
                                    bankahareket.VKN = t.opponentTAXNoPIDNo.Trim();
                                }
                                if (!string.IsNullOrWhiteSpace(t.opponentIBAN))
                                {
                                    bankahareket.KarsiHesapIBAN = t.opponentIBAN.Trim();
                                }
                                bankahareket.AlacakBorc = t.debitOrCreditCode;
                                bankahareket.IslemAciklama = t.processCode;
                                bankahareket.IslemTarihi = islemtarihi;
                                bankahareket.IslemSaati = islemsaati;
                                // Same TL to TRY rule as the account currency, applied to the
                                // movement's own currency code.
                                bankahareket.ParaBirimi = t.currencyCode.ToUpper() == "TL" ? "TRY" : t.currencyCode.ToUpper();
                                bankahareket.Tutar = t.transactionAmount;
                                bankahareket.TutarEksiArti = bankahareket.Tutar;
                                // Only code "B" is treated as a debit, for example 100 becomes
                                // -100; any other code stays positive.
                                if (t.debitOrCreditCode == "B")
                                {
                                    bankahareket.TutarEksiArti = bankahareket.TutarEksiArti * bakiyedegisimislemtaraf;
                                }
                                // New movements are given status "0"; refreshed ones keep theirs.
                                bankahareket.Durum = "0";
                                bankahareket.IslemSonrasiBakiye = t.transactionBalance;
                                // Balance before the movement: with 900 after a debit of 100,
                                // TutarEksiArti is -100 and Bakiye is 900 - (-100) = 1000; after a
                                // credit of 100 it is 800.
                                bankahareket.Bakiye = t.transactionBalance - bankahareket.TutarEksiArti;
                                bankahareket.BankaAdi = bankaAdi;
                                bankahareket.EkDetay1 = t.reserveField1;
                                bankahareket.HesapNo = item.HesapNo;
                                // This replaces the trimmed value set above: the untrimmed
                                // opponent IBAN is kept, or null when it equals the account's own
                                // IBAN.
                                bankahareket.KarsiHesapIBAN = t.opponentIBAN == item.Iban ? null : t.opponentIBAN;
                                bankahareket.BankaHesapErpId = item.ID;
                                bankahareket.ErpEntegrasyonId = hareketno;
                                erphareket.BankaHareketCanliTempOb.Add(bankahareket);
                                erphareket.SaveChanges();
                                // Only new movements are counted toward the saved total logged
                                // after the loop.
                                hareketkayit++;
                            }
                            else
                            {
                                // For an existing movement only the description, tax number,
                                // counterparty IBAN and a missing status are refreshed; amounts
                                // and balances stay as first stored.
                                bankahareket.Aciklama = t.transactionDescription;
                                if (!string.IsNullOrWhiteSpace(t.opponentTAXNoPIDNo) && t.opponentTAXNoPIDNo != "0" && item.EntegrasyonMusteriVkno != t.opponentTAXNoPIDNo)
                                {
                                    bankahareket.VKN = t.opponentTAXNoPIDNo.Trim();
                                }
                                if (!string.IsNullOrWhiteSpace(t.opponentIBAN))
                                {
                                    bankahareket.KarsiHesapIBAN = t.opponentIBAN.Trim();
                                }
                                bankahareket.Durum = bankahareket.Durum ?? "0";
                                erphareket.SaveChanges();
                            }
                        };
                    }
                    Logyaz(item.ID, now, "FinansBank Entegrasyonu", hareketkayit.ToString() + " Adet Hareket Kaydedildi.");
                }
                else
                {
                    // A reply with no transaction array is logged as zero queried movements, and
                    // the last date below still moves forward.
                    Logyaz(item.ID, now, "FinansBank Entegrasyonu", "0 Adet Hareket Sorgulandı.");
                }
                using (IxvoFen.Data.Erp_EntitiyEntities erp = new IxvoFen.Data.Erp_EntitiyEntities())
                {
                    // Reloaded in a fresh context because item came from the context already
                    // disposed by HareketleriSorgulaVeAl.
                    var entity = erp.BankaHesaplari.Where(hs => hs.ID == item.ID).FirstOrDefault();
                    // The same weekly range as the query is worked out again here from the stored
                    // last date, and its end is saved only after every movement is written, so a
                    // failure above makes the next run fetch the same range again.
                    var (_, bitisTarihiDateTime) = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7);
                    entity.EntegrasyonSonTarih = bitisTarihiDateTime;
                    erp.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the caller goes on to the next account.
                Logyaz(item.ID, now, "Finans Entegrasyonu Hata", ex.ToString() ?? "");
            }
        }
        /// <summary>
        /// The dot is turned into a comma before parsing as tr-TR, so "1234.56" becomes "1234,56"
        /// and gives 1234.56 whatever the machine's number format.
        /// </summary>
        private decimal FiyatDonustur(string str)
        {
            str = str.Replace(".", ",");
            return decimal.Parse(str, System.Globalization.CultureInfo.GetCultureInfo("tr-TR"));
        }
    }
}
