/*
 * Pulls account statements from a bank's SOAP service and writes the balances and transactions
 * into ERP tables. HareketleriSorgulaVeAl loads the bank row with integration id "29", selects the
 * active accounts assigned to this machine's host name and handles them one at a time. For each
 * account, GetHesapHareketleri posts a WS-Security request for a date window that starts at the
 * account's EntegrasyonSonTarih, turns each returned XML account into JSON and deserializes it
 * into a Hesap, keeping only the one with a matching number. HareketleriErpKaydet then upserts the
 * live balance row, inserts new transactions or refreshes existing ones by a composite key, and
 * moves EntegrasyonSonTarih to the window's end. Errors are caught per account, logged through the
 * inherited Logyaz, and turn into a null result or an early exit.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.ServiceProcess;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace IxvoFen.Bankalar
{
    /// <summary>
    /// Subclass of Entegrasyon that uses the inherited Logyaz, RequestYaz and ResponseYaz for its
    /// logging.
    /// </summary>
    public class Halkbank : Entegrasyon
    {
        /// <summary>
        /// Company code stamped on every live balance and transaction row this class writes; it
        /// reaches HareketleriErpKaydet as sirketkod.
        /// </summary>
        string sirketkodu = "001";

        /// <summary>
        /// Processes every selected account in turn, awaiting each fetch before starting the next,
        /// so only one request is in flight at a time.
        /// </summary>
        public async System.Threading.Tasks.Task HareketleriSorgulaVeAl()
        {
            using (Data.Erp_EntitiyEntities erp = new Data.Erp_EntitiyEntities())
            {
                // EntegrasyonSunucu is compared with this host name, so each server only polls the
                // accounts assigned to it.
                string sunucuadi = System.Net.Dns.GetHostName();
                string entegrasyonId = "29";

                // A bank row with this integration id is expected. With none, reading banka.ID in
                // the next query throws, and nothing in this method catches it.
                var banka = erp.Bankalar
                    .Where(b=>b.EntegrasyonId==entegrasyonId)
                    .FirstOrDefault();

                // An account qualifies only if it has a non-empty user name and integration id,
                // belongs to this bank and this host, and is active.
                var bankahesaplari = erp.BankaHesaplari
                    .Where(b => b.BankaId == banka.ID
                             && b.EntegrasyonKullaniciAdi != ""
                             && b.EntegrasyonKullaniciAdi != null
                             && b.EntegrasyonSunucu == sunucuadi
                             && b.Aktif == true
                             && b.EntegrasyonId != "" && b.EntegrasyonId != null).ToList();

                // When the fetch returns null, nothing is saved and EntegrasyonSonTarih is
                // unchanged, so the next run asks for the same window again.
                foreach (var item in bankahesaplari)
                {
                    var hesap = await GetHesapHareketleri(item);

                    if (hesap != null)
                    {
                        HareketleriErpKaydet(item, hesap, sirketkodu);
                    }
                }

            }
        }

        private async System.Threading.Tasks.Task<HalkbankService.Hesap> GetHesapHareketleri(Data.BankaHesaplari item)
        {

            DateTime date = DateTime.Now;
            // Queries run only between 07:00 and 23:59:59 local time, because hour 23 is included.
            // Outside that span the method returns null without logging.
            if(date.Hour >= 7 && date.Hour <= 23)
            {
                try
                {
                    string url = System.Configuration.ConfigurationManager.AppSettings["HalkbankAdresi"];

                    using (HttpClient client = new HttpClient())
                    {
                        // A timeout after 15 seconds surfaces as an exception, which the catch
                        // below logs as the account's error.
                        client.Timeout = TimeSpan.FromSeconds(15);

                        var request = new HttpRequestMessage(HttpMethod.Post, url);
                        // SOAP 1.1 takes the operation name from this quoted SOAPAction header.
                        request.Headers.Add("SOAPAction", "\"http://tempuri.org/IHesapEkstreOrtak/EkstreSorgulama\"");

                        // The window comes from the last saved query date and 7.
                        // HareketleriErpKaydet calls the same helper with the same arguments to
                        // get the end date it stores.
                        var (baslangicTarihiDateTime, bitisTarihiDateTime) = Services.ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7);

                        // The "zzz" specifier appends the local UTC offset, such as +03:00, and
                        // the literal T separates date from time.
                        string baslangictarihi = baslangicTarihiDateTime.ToString("yyyy-MM-ddTHH:mm:sszzz");
                        string bitistarihi = bitisTarihiDateTime.ToString("yyyy-MM-ddTHH:mm:sszzz");

                        // SecurityElement.Escape replaces &, <, >, quotes and apostrophes in the
                        // credentials, so they cannot break the envelope's XML.
                        var content = new StringContent(
                            $@"<s:Envelope xmlns:s=""http://schemas.xmlsoap.org/soap/envelope/"" 
            xmlns:u=""http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd"">
    <s:Header>
        <o:Security xmlns:o=""http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd"">
                <o:UsernameToken>
                    <o:Username>{System.Security.SecurityElement.Escape(item.EntegrasyonKullaniciAdi)}</o:Username>
                    <o:Password>{System.Security.SecurityElement.Escape(item.EntegrasyonKullaniciSifre)}</o:Password>
                </o:UsernameToken>
        </o:Security>
    </s:Header>
    <s:Body>
        <EkstreSorgulama xmlns=""http://tempuri.org/"">
            <request xmlns:a=""http://schemas.datacontract.org/2004/07/HesapEkstreOrtakWS.Request"" 
                    xmlns:i=""http://www.w3.org/2001/XMLSchema-instance"">
                <a:BaslangicTarihi>{baslangictarihi}</a:BaslangicTarihi>
                <a:BitisTarihi>{bitistarihi}</a:BitisTarihi>
            </request>
        </EkstreSorgulama>
    </s:Body>
</s:Envelope>",
                            Encoding.UTF8, "text/xml");


                        request.Content = content;

                        // The request is logged under the account's id before sending, and the
                        // response is logged after it.
                        RequestYaz(item.ID, content.ToString());

                        HttpResponseMessage response = await client.SendAsync(request);

                        ResponseYaz(item.ID, response.ToString());

                        // EnsureSuccessStatusCode throws for any non-2xx status, and the catch
                        // below logs it. A 2xx status other than 200 goes to the else branch
                        // instead.
                        HttpStatusCode status = response.EnsureSuccessStatusCode().StatusCode;
                        if (status == HttpStatusCode.OK)
                        {

                            string responsestr = await response.Content.ReadAsStringAsync();

                            // Malformed XML makes Parse throw, and the catch logs it.
                            XDocument doc = XDocument.Parse(responsestr);

                            XNamespace nsTemp = "http://tempuri.org/";
                            // If the result element is missing, the Element calls below throw on
                            // null, and that error is also caught and logged.
                            var ekstreSorgulamaResult = doc.Descendants(nsTemp + "EkstreSorgulamaResult").FirstOrDefault();

                            XNamespace nsData = "http://schemas.datacontract.org/2004/07/HesapEkstreOrtakWS.Response";
                            // The account and movement elements sit in this namespace, not in the
                            // result's data-contract namespace, so both are needed.
                            XNamespace nsB = "https://webservice.halkbank.com.tr";

                            var hataAciklama = ekstreSorgulamaResult.Element(nsData + "HataAciklama").Value;
                            var hataKodu = ekstreSorgulamaResult.Element(nsData + "HataKodu").Value;

                            List<HalkbankService.Hesap> hesaplar = new List<HalkbankService.Hesap>();

                            // An error code of "0" means success. Any other code logs the
                            // service's own description and returns null.
                            if (hataKodu == "0")
                            {

                                XElement hesaplarElement = ekstreSorgulamaResult.Element(nsData + "Hesaplar");

                                if (hesaplarElement != null)
                                {
                                    // Each Hesap element is flattened into a JObject with one
                                    // string property per child's local name; for example a
                                    // HesapNo child with text 123 becomes {"HesapNo":"123"}.
                                    // Json.NET then maps these properties onto Hesap by name.
                                    foreach (XElement hesapElement in hesaplarElement.Elements(nsB + "Hesap"))
                                    {
                                        JObject jsonHesap = new JObject();

                                        foreach (XElement element in hesapElement.Elements())
                                        {
                                            if (element.Name.LocalName == "Hareketler")
                                            {
                                                if (element != null)
                                                {
                                                    JArray hareketList = new JArray();

                                                    // Only Hareket children in the same namespace become
                                                    // array entries, and each one is flattened the same
                                                    // way as the account.
                                                    foreach (XElement hareketElement in element.Elements(nsB + "Hareket"))
                                                    {
                                                        JObject jsonHareket = new JObject();

                                                        foreach (XElement hareketProperty in hareketElement.Elements())
                                                        {
                                                            // If a movement has two children with the same local
                                                            // name, the later value replaces the earlier one.
                                                            jsonHareket[hareketProperty.Name.LocalName] = hareketProperty.Value;
                                                        }

                                                        hareketList.Add(jsonHareket);
                                                    }

                                                    jsonHesap["Hareketler"] = hareketList;
                                                }

                                            }
                                            else
                                            {
                                                // A nested element other than Hareketler is stored
                                                // as its concatenated text.
                                                jsonHesap[element.Name.LocalName] = element.Value;
                                            }
                                        }

                                        string jsonstr = jsonHesap.ToString();

                                        HalkbankService.Hesap hesap = JsonConvert.DeserializeObject<HalkbankService.Hesap>(jsonstr);

                                        // The response can list several accounts, and only the one
                                        // whose trimmed number equals this account row's is kept.
                                        // A null HesapNo on either side throws and is logged.
                                        if (hesap.HesapNo.Trim() == item.HesapNo.Trim())
                                        {
                                            hesaplar.Add(hesap);
                                        }


                                    }

                                }

                                if (hesaplar == null || hesaplar.Count == 0)
                                {
                                    // When no account matched, or none was returned, a not-found
                                    // message is logged and the caller saves nothing.
                                    Logyaz(item.ID, DateTime.Now, "Halkbank Entegrasyonu Hata", "Hesap bulunamadı.Hesap numarası yanlış veya mevcut hesap numarasıyla hesap bulunmamaktadır.");
                                    return null;
                                }

                                // Trimmed as in the filter above, so a number with padding is found.
                                return hesaplar.Where(x => x.HesapNo.Trim() == item.HesapNo.Trim()).FirstOrDefault();

                            }
                            else
                            {
                                Logyaz(item.ID, DateTime.Now, "Halkbank Entegrasyonu Hata", hataAciklama);
                                return null;
                            }

                        }
                        else
                        {
                            Logyaz(item.ID, DateTime.Now, "Halkbank Entegrasyonu Hata", "500 Server Error");
                            return null;
                        }

                    }




                }
                catch (Exception ex)
                {
                    // ToString logs the exception's type, message and stack trace.
                    Logyaz(item.ID, DateTime.Now, "Halkbank Entegrasyonu Hata", ex.ToString());
                    return null;
                }

            }


            // Reached only outside the allowed hours.
            return null;


        }

        /// <summary>
        /// Uses separate contexts: one for the balance, a new one for each transaction, and one for
        /// the date update, and each SaveChanges commits on its own. Rows saved before a failure
        /// stay saved, but the last-query date advances only when everything before it succeeded.
        /// </summary>
        private void HareketleriErpKaydet(Data.BankaHesaplari item, HalkbankService.Hesap hlkhesap, string sirketkod)
        {

            try
            {
                // "TL" becomes "TRY" and other codes are upper-cased, so "usd" becomes "USD". A
                // null HesapCinsi throws, and the catch logs it.
                string paracinsi = hlkhesap.HesapCinsi.ToUpper() == "TL" ? "TRY" : hlkhesap.HesapCinsi.ToUpper();
                string bankaadi = "TÜRKİYE HALK BANKASI A.Ş.";

                using (Data.Erp_EntitiyEntities erp = new Data.Erp_EntitiyEntities())
                {
                    // The live balance row is found by the bank's currency code, trimmed account
                    // number and company code, the values a new row is stored with, and exactly
                    // one is kept per combination.
                    var canlihesap = erp.BankaHesaplariCanli
                        .Where(bc => bc.ParaBirimi == paracinsi
                                  && bc.HesapNo == hlkhesap.HesapNo.Trim()
                                  && bc.SirketKodu == sirketkod)
                        .FirstOrDefault();

                    // A new row gets all identifying fields, while an existing row only gets fresh
                    // balances and a new update time.
                    if (canlihesap == null)
                    {
                        canlihesap = new Data.BankaHesaplariCanli();
                        canlihesap.SirketKodu = sirketkod;
                        canlihesap.HesapNo = hlkhesap.HesapNo.Trim();
                        canlihesap.IBAN = hlkhesap.IbanNo.Trim();
                        canlihesap.ParaBirimi = paracinsi;
                        canlihesap.BankaAdi = bankaadi;
                        canlihesap.HesapErpId = item.ID;
                        canlihesap.GuncellemeTarihi = DateTime.Now;
                        canlihesap.Bakiye = FiyatDonustur(hlkhesap.Bakiye);
                        canlihesap.KullanilabilirBakiye = FiyatDonustur(hlkhesap.KullanilabilirBakiye);
                        erp.BankaHesaplariCanli.Add(canlihesap);
                        erp.SaveChanges();
                    }
                    else
                    {
                        canlihesap.GuncellemeTarihi = DateTime.Now;
                        canlihesap.Bakiye = FiyatDonustur(hlkhesap.Bakiye);
                        canlihesap.KullanilabilirBakiye = FiyatDonustur(hlkhesap.KullanilabilirBakiye);
                        erp.SaveChanges();
                    }
                }


                // Counts inserted transactions only, so updated ones do not appear in the logged
                // total.
                int hareketsayisi = 0;

                if (hlkhesap.Hareketler != null)
                {
                    // Logs how many movements the service returned, before any are stored.
                    Logyaz(item.ID, DateTime.Now, "Halkbank Entegrasyonu", hlkhesap.Hareketler.Count().ToString() + " Adet Hareket Sorgulandı.");

                    foreach (var hareket in hlkhesap.Hareketler)
                    {
                        // A fresh context per movement means a failing SaveChanges leaves the
                        // earlier rows committed and jumps to the outer catch, which skips the
                        // remaining movements and the date update.
                        using (Data.Erp_EntitiyEntities erp2 = new Data.Erp_EntitiyEntities())
                        {

                            // Slashes become dots, which is the form stored in IslemTarihi and
                            // parsed with tr-TR below.
                            string islemtarihi = hareket.Tarih.Replace("/", ".");
                            string islemsaati = hareket.Saat;
                            // Builds the duplicate key from the untrimmed account number, the date
                            // with dots removed, the time with colons removed, the sequence number
                            // and the receipt number. For example, a Saat of "14:05:09"
                            // contributes "140509".
                            string hareketno = "HLK-" + hlkhesap.HesapNo + "-" + islemtarihi.Replace(".", "") + "-" + islemsaati.Replace(":", "") + "-" + hareket.Sirano + "-" + hareket.DekontNo;

                            // Looking up by key and date lets a re-fetched, overlapping window
                            // update rows instead of inserting them twice.
                            var sonhareket = erp2.BankaHareketCanliTempOb
                                .Where(h => h.ErpEntegrasyonId == hareketno && h.IslemTarihi == islemtarihi)
                                .FirstOrDefault();



                            if (sonhareket == null)
                            {


                                Data.BankaHareketCanliTempOb bnkhareket = new Data.BankaHareketCanliTempOb();
                                bnkhareket.SirketKodu = sirketkod;
                                var banka = erp2.Bankalar.Where(c => c.ID == item.BankaId);
                                // The bank's integration id must be numeric, or Convert.ToInt32
                                // throws. The bank row is queried again for every new movement.
                                bnkhareket.BankaDriverId = Convert.ToInt32(banka.FirstOrDefault().EntegrasyonId);
                                // Convert.ToDateTime parses "dd.MM.yyyy HH:mm:ss" as tr-TR, so the
                                // server's culture does not change how dates are read.
                                bnkhareket.IslemZamaniDT = Convert.ToDateTime(islemtarihi + " " + islemsaati, System.Globalization.CultureInfo.GetCultureInfo("tr-TR"));
                                bnkhareket.Aciklama = hareket.EkstreAciklama?.Trim() ?? "";
                                // The counterparty's name, when present, is appended to the
                                // statement description.
                                if (!string.IsNullOrWhiteSpace(hareket.KarsiAdSoyad))
                                {
                                    bnkhareket.Aciklama += " Karşı Hesap Ad Soyad: " + hareket.KarsiAdSoyad;
                                }
                                if (!string.IsNullOrWhiteSpace(hareket.KarsiKimlikNo))
                                {
                                    // The counterparty id is stored as VKN only when it differs
                                    // from the account owner's EntegrasyonMusteriVkno. That
                                    // comparison uses the untrimmed value.
                                    if (item.EntegrasyonMusteriVkno != hareket.KarsiKimlikNo)
                                    {
                                        bnkhareket.VKN = hareket.KarsiKimlikNo.Trim();
                                    }
                                }
                                if (!string.IsNullOrWhiteSpace(hareket.KarsiHesapIBAN))
                                {
                                    bnkhareket.KarsiHesapIBAN = hareket.KarsiHesapIBAN.Trim();
                                }
                                // The sign of the amount decides the side. "-250,00" parses to
                                // -250 and gives "B", a positive amount gives "A", and zero also
                                // gives "B".
                                bnkhareket.AlacakBorc = (FiyatDonustur(hareket.HareketTutari) > 0 ? "A" : "B");
                                bnkhareket.IslemAciklama = hareket.Aciklama;
                                bnkhareket.IslemSonrasiBakiye = FiyatDonustur(hareket.Bakiye);

                                bnkhareket.IslemTarihi = islemtarihi;
                                bnkhareket.IslemSaati = islemsaati;
                                bnkhareket.ParaBirimi = (hlkhesap.HesapCinsi.ToUpper() == "TL" ? "TRY" : hlkhesap.HesapCinsi.ToUpper());
                                // Tutar holds the amount without its minus sign, while
                                // TutarEksiArti keeps the sign.
                                bnkhareket.Tutar = FiyatDonustur(hareket.HareketTutari.Replace("-", ""));
                                bnkhareket.TutarEksiArti = FiyatDonustur(hareket.HareketTutari);
                                // An Iptal value of "H" gives Durum "0". Any other value, null
                                // included, gives "1".
                                bnkhareket.Durum = (hareket.Iptal == "H" ? "0" : "1");
                                // Derives the balance before the transaction: a post balance of
                                // 1000 with an amount of -250 gives 1000 - (-250) = 1250.
                                bnkhareket.Bakiye = bnkhareket.IslemSonrasiBakiye - bnkhareket.TutarEksiArti;

                                bnkhareket.BankaAdi = bankaadi;
                                bnkhareket.HesapNo = hlkhesap.HesapNo;
                                // The trimmed IBAN upper-cased; a missing one, such as a fee's, is
                                // stored empty.
                                bnkhareket.KarsiHesapIBAN = (hareket.KarsiHesapIBAN ?? "").Trim().ToUpper();
                                bnkhareket.BankaHesapErpId = item.ID;
                                bnkhareket.ErpEntegrasyonId = hareketno;
                                erp2.BankaHareketCanliTempOb.Add(bnkhareket);
                                erp2.SaveChanges();

                                hareketsayisi++;


                            }
                            else
                            {
                                // For an existing row, only the description, VKN, IBAN and status
                                // are refreshed. Amounts, balances and times keep the values from
                                // the first insert.
                                sonhareket.Aciklama = hareket.EkstreAciklama?.Trim() ?? "";
                                if (!string.IsNullOrWhiteSpace(hareket.KarsiAdSoyad))
                                {
                                    sonhareket.Aciklama += " Karşı Hesap Ad Soyad: " + hareket.KarsiAdSoyad;
                                }
                                if (!string.IsNullOrWhiteSpace(hareket.KarsiKimlikNo) && item.EntegrasyonMusteriVkno != hareket.KarsiKimlikNo)
                                {
                                    sonhareket.VKN = hareket.KarsiKimlikNo.Trim();
                                }
                                if (!string.IsNullOrWhiteSpace(hareket.KarsiHesapIBAN))
                                {
                                    sonhareket.KarsiHesapIBAN = hareket.KarsiHesapIBAN.Trim();
                                }
                                sonhareket.Durum = (hareket.Iptal == "H" ? "0" : "1");
                                erp2.SaveChanges();
                            }

                        }//using bitiş
                    } // foreach bitiş

                    // Reports only the number of newly inserted rows.
                    Logyaz(item.ID, DateTime.Now, "Halkbank Entegrasyonu", hareketsayisi.ToString() + " Adet Hareket Kaydedildi.");

                }
                else
                {

                    // Logged when the account came back without a Hareketler list.
                    Logyaz(item.ID, DateTime.Now, "Halkbank Entegrasyonu", "0 Adet Hareket Sorgulandı.");
                }
                using (Data.Erp_EntitiyEntities erp = new Data.Erp_EntitiyEntities())
                {
                    // The row is re-read in a fresh context. If it no longer exists, assigning to
                    // it throws, the catch logs the error, and the date stays unchanged.
                    var yenibankahesapbilgileri = erp.BankaHesaplari
                        .Where(hs => hs.ID == item.ID).FirstOrDefault();

                    DateTime endDate = Services.ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7).Item2;

                    // The last-query date is saved only after every transaction is stored. If
                    // saving one fails, the next run fetches the same range again.
                    yenibankahesapbilgileri.EntegrasyonSonTarih = endDate;

                    erp.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                Logyaz(item.ID, DateTime.Now, "Halkbank Entegrasyonu Hata", ex.Message);
            }

        }

        /// <summary>
        /// tr-TR uses "." for thousands and "," for decimals, so "1.234,56" parses to 1234.56 and
        /// "-250,00" to -250.
        /// </summary>
        private decimal FiyatDonustur(string paraMiktari)
        {
            // decimal.Parse uses tr-TR, the culture whose separators the bank sends, whatever the
            // server culture. A null or malformed amount throws, and the outer catch logs it.
            return decimal.Parse(paraMiktari, System.Globalization.CultureInfo.GetCultureInfo("tr-TR"));
        }

    }
}
