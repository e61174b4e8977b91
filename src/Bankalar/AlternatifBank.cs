/*
 * Pulls account statements from a SOAP service and copies them into ERP tables.
 * HareketleriSorgulaVeAl selects this host's active integrated accounts for the company in
 * sirketkodu. For each account it awaits GetHesapHareketleri, which posts a GetExtreWithParams
 * envelope for a date window based on EntegrasyonSonTarih and returns that account's XML node, or
 * null. A non-null node goes to HareketleriErpKaydet, which upserts the live balance row, inserts
 * new transactions, refreshes known ones and then moves EntegrasyonSonTarih forward. Both
 * per-account methods catch and log every exception, so one failing account does not stop the
 * loop.
 */
using Newtonsoft.Json;
using IxvoFen.Data;
using IxvoFen.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using static System.Net.WebRequestMethods;

namespace IxvoFen.Bankalar
{
    public class AlternatifBank : Entegrasyon
    {
        /// <summary>
        /// Company code used to filter banks, balance rows and new transaction rows, and written
        /// into every row this class creates.
        /// </summary>
        String sirketkodu = "001";
        public async Task HareketleriSorgulaVeAl()
        {
            using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
            {
                string entegrasyonId = "2";

                string sunucuadi = System.Net.Dns.GetHostName();
                // If no bank row matches integration id "2" and this company, banka is null and
                // the next query throws.
                Data.Bankalar banka = erp.Bankalar.Where(b => b.EntegrasyonId == entegrasyonId && b.SirketKodu == sirketkodu).FirstOrDefault();
                // An account is processed only if it belongs to the matched bank, is active, has a
                // non-empty integration user name and integration id, and its EntegrasyonSunucu
                // equals this machine's host name. This lets several hosts split the accounts
                // between them.
                List<Data.BankaHesaplari> bankahesaplari = erp.BankaHesaplari
                    .Where(b => b.BankaId == (banka.ID) && b.EntegrasyonKullaniciAdi != "" && b.EntegrasyonKullaniciAdi != null && b.Aktif == true && b.EntegrasyonSunucu == sunucuadi && b.EntegrasyonId != null && b.EntegrasyonId != "")
                    .ToList();

                // Accounts are handled one after another, and each fetch is awaited before the
                // next starts. A null result, meaning an error already logged, skips saving for
                // that account only.
                foreach (var item in bankahesaplari)
                {
                   
                    var hesap = await GetHesapHareketleri(item);

                    if (hesap != null)
                    {
                        HareketleriErpKaydet(item, hesap);
                    }
                }
            }
        }
        private async Task<XElement> GetHesapHareketleri(Data.BankaHesaplari item)
        {
            // Taken once, so every log entry written for this request shares the same timestamp.
            var logzaman = DateTime.Now;
            try
            {
                // The request window comes from the helper, using the account's last integration
                // date and 7. HareketleriErpKaydet calls the helper again with the same inputs to
                // get the end date it stores.
                var (baslangicTarihi, bitisTarihi) = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7);

                using (HttpClient client = new HttpClient())
                {
                    // A slow service ends the call after 15 seconds. The cancellation exception is
                    // caught below, logged, and the method returns null.
                    client.Timeout = TimeSpan.FromSeconds(15);
                    HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, System.Configuration.ConfigurationManager.AppSettings["AlternatifBankAdresi"]);

                    request.Headers.Add("SOAPAction", "http://tempuri.org/GetExtreWithParams");

                    // Escaping XML special characters lets credentials containing characters such
                    // as & or < be embedded in the envelope without breaking it. The same user
                    // name fills both associationCode and userCode.
                    string kullanici = System.Security.SecurityElement.Escape(item.EntegrasyonKullaniciAdi);
                    string sifre = System.Security.SecurityElement.Escape(item.EntegrasyonKullaniciSifre);
                    string soapEnvelope = $@"<?xml version=""1.0"" encoding=""utf-8""?>
                        <soap:Envelope xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:soap=""http://schemas.xmlsoap.org/soap/envelope/"">
                            <soap:Body>
                                <GetExtreWithParams xmlns=""http://tempuri.org/"">
                                    <associationCode>{kullanici}</associationCode>
                                    <userCode>{kullanici}</userCode>
                                    <password>{sifre}</password>
                                    <startDate>{baslangicTarihi.ToString("yyyy-MM-dd")}</startDate>
                                    <endDate>{bitisTarihi.ToString("yyyy-MM-dd")}</endDate>
                                </GetExtreWithParams>
                            </soap:Body>
                        </soap:Envelope>";

                    var content = new StringContent(soapEnvelope, Encoding.UTF8, "text/xml");
                    request.Content = content;

                    // The request is logged with the escaped password replaced by ***, so the
                    // stored copy does not hold the credential.
                    RequestYaz(item.ID, soapEnvelope.Replace($"<password>{sifre}</password>", "<password>***</password>"));
                    HttpResponseMessage response = await client.SendAsync(request);
                    // A non-success HTTP status throws here and ends in the catch block, which
                    // returns null.
                    response.EnsureSuccessStatusCode();

                    string responseString = await response.Content.ReadAsStringAsync();

                    ResponseYaz(item.ID, responseString);

                    XDocument xmlDoc = XDocument.Parse(responseString);
                    XNamespace soapNs = "http://schemas.xmlsoap.org/soap/envelope/";
                    XNamespace tempuriNs = "http://tempuri.org/";

                    // A SOAP-level error is reported inside the result element's ErrorMessage. The
                    // null-conditional chain turns a missing element into null, and null or empty
                    // means success.
                    string errorMessage = xmlDoc.Descendants(soapNs + "Body")?
                                               .Descendants(tempuriNs + "GetExtreWithParamsResult")?
                                               .FirstOrDefault()?
                                               .Element(tempuriNs + "ErrorMessage")?.Value;

                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        Logyaz(item.ID, logzaman, "Alternatifbank Entegrasyonu Hata", errorMessage);
                        return null;
                    }

                    // A response can list several accounts. Only the HesapBilgisiDetail whose
                    // HesapTanimi/HesapNumarasi text equals the account's HesapNo is used. With no
                    // match the account-not-found message is logged and null is returned.
                    XElement[] hesapBilgisiDetails = xmlDoc.Descendants(tempuriNs + "HesapBilgisiDetail").ToArray();
                    XElement hesap = hesapBilgisiDetails
                                    .FirstOrDefault(h => h.Element(tempuriNs + "HesapTanimi")?.Element(tempuriNs + "HesapNumarasi")?.Value == item.HesapNo);

                    if (hesap == null)
                    {
                        Logyaz(item.ID, logzaman, "Alternatifbank Entegrasyonu Hata", "Hesap bulunamadı. Lütfen hesap numarasını kontrol edin.");
                        return null;
                    }

                    return hesap;
                }
            }
            catch (Exception ex)
            {
                Logyaz(item.ID, logzaman, "Alternatifbank Entegrasyonu Hata", ex.ToString());
                return null;
            }
        }
        private void HareketleriErpKaydet(Data.BankaHesaplari item, XElement hesap)
        {
            try
            {
                XNamespace tempuriNs = "http://tempuri.org/";
                string bankaAdi = "Alternatifbank A.Ş.";
                // The account's HesapCinsi value acts as the currency, both to find the balance
                // row and to tag every transaction. If it is absent, the empty string is used.
                string parabirimi = hesap.Element(tempuriNs + "HesapTanimi")?.Element(tempuriNs + "HesapCinsi")?.Value ?? "";
                using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
                {
                    // The account is reloaded in this context so that the EntegrasyonSonTarih
                    // change at the end is tracked and saved. The item argument comes from another
                    // context that has been disposed.
                    Data.BankaHesaplari bankaHesap = erp.BankaHesaplari.Where(x => x.ID == item.ID).FirstOrDefault();
                    var (_, bitisTarihi) = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7);
                    // A live balance row is identified by currency, account number and company.
                    // With no match, one is created from the HesapTanimi fields, using the account
                    // number as its IBAN. Otherwise only the timestamp and the two balances are
                    // rewritten.
                    Data.BankaHesaplariCanli bankaHesapCanli = erp.BankaHesaplariCanli.Where(bc => bc.ParaBirimi == parabirimi && bc.HesapNo == item.HesapNo && bc.SirketKodu == sirketkodu).FirstOrDefault();
                    if (bankaHesapCanli == null)
                    {
                        bankaHesapCanli = new Data.BankaHesaplariCanli();
                        bankaHesapCanli.SirketKodu = sirketkodu;
                        bankaHesapCanli.HesapNo = item.HesapNo;
                        bankaHesapCanli.IBAN = item.HesapNo;
                        bankaHesapCanli.BankaAdi = bankaAdi;
                        bankaHesapCanli.ParaBirimi = parabirimi;
                        bankaHesapCanli.HesapErpId = item.ID;
                        bankaHesapCanli.GuncellemeTarihi = DateTime.Now;
                        bankaHesapCanli.Bakiye = FiyatDonustur(hesap.Element(tempuriNs + "HesapTanimi")?.Element(tempuriNs + "Bakiye")?.Value ?? "0.00");
                        bankaHesapCanli.KullanilabilirBakiye = FiyatDonustur(hesap.Element(tempuriNs + "HesapTanimi")?.Element(tempuriNs + "KullanilabilirBakiye")?.Value ?? "0.00");
                        bankaHesapCanli.SubeNo = hesap.Element(tempuriNs + "HesapTanimi")?.Element(tempuriNs + "SubeNumarasi")?.Value ?? "";
                        erp.BankaHesaplariCanli.Add(bankaHesapCanli);
                        erp.SaveChanges();
                    }
                    else
                    {
                        bankaHesapCanli.GuncellemeTarihi = DateTime.Now;
                        bankaHesapCanli.Bakiye = FiyatDonustur(hesap.Element(tempuriNs + "HesapTanimi")?.Element(tempuriNs + "Bakiye")?.Value ?? "0.00");
                        bankaHesapCanli.KullanilabilirBakiye = FiyatDonustur(hesap.Element(tempuriNs + "HesapTanimi")?.Element(tempuriNs + "KullanilabilirBakiye")?.Value ?? "0.00");
                        erp.SaveChanges();
                    }

                    int hrk = 0;
                    // Descendants never returns null, so the else branch below is not reached. An
                    // account with no transactions logs a count of 0 and a saved count of 0.
                    List<XElement> hareketler = hesap.Descendants(tempuriNs + "HesapHareketiDetail")?.ToList();
                    if (hareketler != null)
                    {
                        Logyaz(item.ID, DateTime.Now, "Alternatifbank Entegrasyonu", hareketler.Count().ToString() + " Adet Hareket Sorgulandı.");
                        foreach (var hareket in hareketler)
                        {
                            // Each transaction gets its own context and its own SaveChanges. Rows
                            // saved before a later transaction throws stay in the database, while
                            // the outer catch skips the date update at the end.
                            using (Erp_EntitiyEntities erp2 = new Erp_EntitiyEntities())
                            {
                                // Tarih is split on '/' and the parts are reversed, so
                                // day/month/year becomes year-month-day. A value with fewer than
                                // three parts throws and aborts the rest of the loop.
                                string[] islemtarihiarray = hareket.Element(tempuriNs + "Tarih").Value.Split('/');
                                string islemtarihi = islemtarihiarray[2] + "-" + islemtarihiarray[1] + "-" + islemtarihiarray[0];
                                string islemsaati = hareket.Element(tempuriNs + "Saat").Value;
                                // The key is built from the account number, the IslemKodu and
                                // DekontNo elements, the reordered date and the time.
                                // XElement.ToString adds the elements' full markup, not only their
                                // text, and a missing element adds an empty segment.
                                string hareketno = "ALTB-" + item.HesapNo.ToString() + "-" + hareket.Element(tempuriNs + "IslemKodu")?.ToString() + "-" + hareket.Element(tempuriNs + "DekontNo")?.ToString() + "-" + islemtarihi + "-" + islemsaati;

                                // A transaction counts as already stored when both the built key
                                // and the date match, which makes repeated runs over overlapping
                                // windows idempotent.
                                var hareketKaydi = erp2.BankaHareketCanliTempOb.Where(h => h.ErpEntegrasyonId == hareketno && h.IslemTarihi == islemtarihi).FirstOrDefault();
                                // HareketTutari is read without a fallback. If the element is
                                // missing, .Value throws.
                                decimal hareketTutar = FiyatDonustur(hareket.Element(tempuriNs + "HareketTutari").Value);
                                if (hareketKaydi == null)
                                {
                                    hareketKaydi = new Data.BankaHareketCanliTempOb();
                                    hareketKaydi.SirketKodu = sirketkodu;
                                    // The bank's EntegrasyonId string is converted to an int for
                                    // BankaDriverId. A non-numeric id throws FormatException.
                                    var banka = erp2.Bankalar.Where(c => c.ID == item.BankaId);
                                    hareketKaydi.BankaDriverId = Convert.ToInt32(banka.FirstOrDefault().EntegrasyonId);
                                    hareketKaydi.IslemNo = hareket.Element(tempuriNs + "IslemKodu").Value;
                                    hareketKaydi.IslemZamaniDT = Convert.ToDateTime(islemtarihi + " " + islemsaati);
                                    hareketKaydi.Aciklama = hareket.Element(tempuriNs + "Aciklamalar")?.Value ?? "";
                                    hareketKaydi.KarsiHesapIBAN = "";
                                    hareketKaydi.VKN = "";
                                    // The sign of the amount selects the counterparty. A positive
                                    // amount takes the sender IBAN and is marked "A". Zero or a
                                    // negative amount takes the receiver IBAN and is marked "B".
                                    string iban = hareketTutar > 0
                                                        ? hareket.Element(tempuriNs + "GonderenIban")?.Value ?? ""
                                                        : hareket.Element(tempuriNs + "AliciIban")?.Value ?? "";
                                    if (!string.IsNullOrWhiteSpace(hareket.Element(tempuriNs + "KarsiHesapVKNo")?.Value ?? ""))
                                    {
                                        hareketKaydi.VKN = hareket.Element(tempuriNs + "KarsiHesapVKNo")?.Value.Trim() ?? "";
                                    }
                                    if (!string.IsNullOrWhiteSpace(iban))
                                    {
                                        hareketKaydi.KarsiHesapIBAN = iban.Trim();
                                    }
                                    hareketKaydi.AlacakBorc = hareketTutar > 0 ? "A" : "B";
                                    hareketKaydi.IslemAciklama = hareket.Element(tempuriNs + "IslemTipi").Value;
                                    hareketKaydi.IslemTarihi = islemtarihi;
                                    hareketKaydi.IslemSaati = islemsaati;
                                    hareketKaydi.ParaBirimi = parabirimi;
                                    // Tutar stores the absolute value, and TutarEksiArti keeps the
                                    // sign. For example, -200.00 gives Tutar 200.00 and
                                    // TutarEksiArti -200.00.
                                    hareketKaydi.Tutar = hareketTutar < 0 ? hareketTutar * -1 : hareketTutar;
                                    hareketKaydi.TutarEksiArti = hareketTutar;
                                    hareketKaydi.Durum = "0";
                                    hareketKaydi.Bakiye = FiyatDonustur(hareket.Element(tempuriNs + "SonBakiye")?.Value ?? "0.00") - hareketTutar;
                                    // Subtracting the signed amount from the closing balance gives
                                    // the balance before this transaction (Bakiye): with SonBakiye
                                    // 1500.00 and an amount of -200.00 it is 1700.00.
                                    hareketKaydi.IslemSonrasiBakiye = FiyatDonustur(hareket.Element(tempuriNs + "SonBakiye")?.Value ?? "0.00");
                                    hareketKaydi.BankaAdi = bankaAdi;
                                    hareketKaydi.HesapNo = item.HesapNo;
                                    hareketKaydi.BankaHesapErpId = item.ID;
                                    hareketKaydi.ErpEntegrasyonId = hareketno;
                                    erp2.BankaHareketCanliTempOb.Add(hareketKaydi);
                                    erp2.SaveChanges();
                                    // hrk counts only newly inserted rows. Updated rows are not
                                    // counted, so the second log line can report fewer than the
                                    // number queried.
                                    hrk++;
                                }
                                else
                                {
                                    // For a transaction that already exists, only the description,
                                    // counterparty IBAN and tax number are refreshed. The amount,
                                    // balances and timestamps stay as first stored.
                                    hareketKaydi.Aciklama = hareket.Element(tempuriNs + "Aciklamalar")?.Value ?? "";
                                    hareketKaydi.KarsiHesapIBAN = "";
                                    hareketKaydi.VKN = "";
                                    string iban = hareketTutar > 0
                                                       ? hareket.Element(tempuriNs + "GonderenIban")?.Value ?? ""
                                                       : hareket.Element(tempuriNs + "AliciIban")?.Value ?? "";
                                    if (!string.IsNullOrWhiteSpace(hareket.Element(tempuriNs + "KarsiHesapVKNo")?.Value ?? ""))
                                    {
                                        hareketKaydi.VKN = hareket.Element(tempuriNs + "KarsiHesapVKNo")?.Value.Trim() ?? "";
                                    }
                                    if (!string.IsNullOrWhiteSpace(iban))
                                    {
                                        hareketKaydi.KarsiHesapIBAN = iban.Trim();
                                    }
                                    // An existing status is kept as it is, and only a null status
                                    // is set to "0".
                                    hareketKaydi.Durum = hareketKaydi.Durum ?? "0";
                                    erp2.SaveChanges();
                                }
                            }
                        }
                        Logyaz(item.ID, DateTime.Now, "Alternatifbank Entegrasyonu", hrk.ToString() + " Adet Hareket Kaydedildi.");
                    }
                    else
                    {
                        Logyaz(item.ID, DateTime.Now, "Alternatifbank Entegrasyonu", "0 Adet Hareket Sorgulandı.");
                    }
                    // The next run's date window is moved forward only after the balance and every
                    // transaction are saved, so an exception above leaves the window in place.
                    bankaHesap.EntegrasyonSonTarih = bitisTarihi;
                    erp.SaveChanges();
                }
            }
            catch (Exception e)
            {
                Logyaz(item.ID, DateTime.Now, "Alternatifbank Entegrasyonu Hata", e.ToString() ?? "");
            }
        }
        /// <summary>
        /// A comma is converted to a dot before an invariant-culture parse, so "1234,56" gives
        /// 1234.56. A value that contains both separators, such as "1.234,56", becomes "1.234.56"
        /// and throws, as does a null argument.
        /// </summary>
        private decimal FiyatDonustur(string str)
        {
            str = str.Replace(",", ".");
            return decimal.Parse(str, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
