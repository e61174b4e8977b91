/*
 * Pulls account movements from a bank SOAP service for each configured account and copies balances
 * and movements into ERP tables. HareketleriSorgulaVeAl picks the accounts assigned to this
 * machine, awaits GetHesapHareketleri for one account at a time, and passes each non-null result
 * to HareketleriErpKaydet. GetHesapHareketleri posts one query per account for a date window
 * derived from the account's EntegrasyonSonTarih. It returns the matching HAREKETLER element, or
 * null after logging the failure. HareketleriErpKaydet upserts the live balance row, inserts new
 * movements or refreshes known ones, and only then moves EntegrasyonSonTarih forward, while the
 * sirketkodu field scopes the bank lookup, the live balance lookup and each new row.
 */
using IxvoFen.Data;
using IxvoFen.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace IxvoFen.Bankalar
{
    /// <summary>
    /// Bank-specific integration built on Entegrasyon; Logyaz, called for every log entry here, is
    /// not declared in this class and so comes from that base.
    /// </summary>
    public class TebBank : Entegrasyon
    {

        /// <summary>
        /// Entry point for one run. Accounts are handled one after another, never in parallel, so a
        /// slow account (up to the 15-second HTTP timeout) delays the rest. A null fetch result
        /// means the fetch already logged its own error, so nothing is saved for that account and
        /// its EntegrasyonSonTarih stays as it was.
        /// </summary>
        public async Task HareketleriSorgulaVeAl()
        {

            // This context only reads the bank and account rows. Saving happens in
            // HareketleriErpKaydet through contexts of its own, so the account objects passed on
            // are used just for their values.
            using (var erp = new Erp_EntitiyEntities())
            {
                // Matched as text against Bankalar.EntegrasyonId, together with the company code,
                // to find the bank row this class serves; FirstOrDefault takes the first if
                // several match.
                string entegrasyonId = "27";
                // An account is picked up only when its EntegrasyonSunucu equals this host name
                // exactly; accounts with any other server name are skipped in this process.
                string sunucuadi = Dns.GetHostName();

                var banka = erp.Bankalar.Where(b => b.EntegrasyonId == entegrasyonId && b.SirketKodu == sirketkodu).FirstOrDefault();
                // If no bank row matches, banka is null and reading banka.ID throws. There is
                // no catch here, so nothing is queried.
                var bankahesaplari = erp.BankaHesaplari.Where(b => b.BankaId == banka.ID && b.EntegrasyonKullaniciAdi != "" && b.EntegrasyonKullaniciAdi != null && b.Aktif == true && b.EntegrasyonSunucu == sunucuadi && b.EntegrasyonId != null && b.EntegrasyonId != "").ToList();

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

        /// <summary>
        /// Builds and posts one SOAP query for the account and returns the HAREKETLER element whose
        /// SUBENO and HESNO match it, or null. Each failure path logs through Logyaz with the
        /// account ID before returning null: a non-"00" errorCode, no matching element, and any
        /// exception, including timeouts, unparsable XML and missing response elements.
        /// </summary>
        private async Task<XElement> GetHesapHareketleri(BankaHesaplari item)
        {
            // One timestamp serves both as the reference for the seven-day clamp and as the time
            // stamped on every log entry written by this call.
            var simdikitarih = DateTime.Now;

            // The helper turns the last stored end date into a start and an end for this query;
            // the end is used as returned, while the start may be moved back below.
            var hesapsorgutarihi = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7);

            var bitisTarihiDateTime = hesapsorgutarihi.bitis;

            var baslangictarihi = hesapsorgutarihi.baslangic;

            // The start is never later than seven days before now. Example: if the helper returns
            // a start two days ago, it becomes seven days ago, so the query covers at least the
            // last week and overlaps earlier runs; movements seen before are found again by their
            // ERP key and refreshed rather than inserted twice.
            if (baslangictarihi > simdikitarih.AddDays(-7))
            {
                baslangictarihi = simdikitarih.AddDays(-7);
            }

            try
            {
                // A new client is created and disposed for each account's call.
                using (HttpClient client = new HttpClient())
                {
                    // ServicePointManager.SecurityProtocol is a process-wide setting, so this
                    // assignment affects every connection the process opens afterwards, not just
                    // this client. It is set before SendAsync so this request negotiates TLS 1.1
                    // or 1.2.
                    System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    // When the service does not answer within 15 seconds, SendAsync throws a
                    // TaskCanceledException, which the catch below logs before returning null.
                    client.Timeout = TimeSpan.FromSeconds(15);
                    // The endpoint URL is read from the TebBankHesHarAdresi app setting on every
                    // call.
                    var request = new HttpRequestMessage(HttpMethod.Post, System.Configuration.ConfigurationManager.AppSettings["TebBankHesHarAdresi"]);

                    // The outer envelope carries the account's service credentials, while the
                    // query itself sits inside InputDataXML as a CDATA block, so its tags reach
                    // the service as text. The window dates are written as dd/MM/yyyy with the
                    // invariant culture, so the day comes first whatever the server's culture; for
                    // example the fifth day of the eleventh month is written 05/11 followed by the
                    // four-digit year.
                    string xmlstr = @"<env:Envelope xmlns:env=""http://schemas.xmlsoap.org/soap/envelope/"">
                        <env:Header/>
                        <env:Body>
                            <TEBWebSrv xmlns=""http://prjwebservice/"">
                                <UserName>" + item.EntegrasyonKullaniciAdi + @"</UserName>
                                <Password>" + item.EntegrasyonKullaniciSifre + @"</Password>
                                <ServiceID>874</ServiceID>
                                <Environment>P</Environment>
                                <InputDataXML >
                                    <![CDATA[
                                    <HESHARSORGU>
                                        <FIRMA_AD>" + item.EntegrasyonKullaniciKimligi + @"</FIRMA_AD>
                                        <FIRMA_ANAHTAR>" + item.EntegrasyonKullaniciKey + @"</FIRMA_ANAHTAR>
                                        <SUBENO>" + item.SubeKodu + @"</SUBENO>
                                        <HESNO>" + item.HesapNo + @"</HESNO>
                                        <BASTAR>" + baslangictarihi.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + @"</BASTAR>
                                        <BITTAR>" + bitisTarihiDateTime.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + @"</BITTAR>
                                        <GON_IBAN_EH>E</GON_IBAN_EH>
                                        <SON_BKY_EH>E</SON_BKY_EH>
                                        <DEKONTNO_EH>E</DEKONTNO_EH>
                                        <BLOKE_BKY_EH>E</BLOKE_BKY_EH>
                                        <SON_HAREKET_KEY></SON_HAREKET_KEY>
                                        <ALICI_IBAN_EH>E</ALICI_IBAN_EH>
                                    </HESHARSORGU>
                                    ]]>
                                </InputDataXML>
                            </TEBWebSrv>
                        </env:Body>
                    </env:Envelope>";

                    // The envelope is sent as UTF-8 with content type application/soap+xml.
                    request.Content = new StringContent(xmlstr, Encoding.UTF8, "application/soap+xml");
                    // The body is read and parsed whatever the HTTP status; a body that is not XML
                    // makes XDocument.Parse throw, which the catch logs.
                    var response = await client.SendAsync(request);
                    var rescontent = await response.Content.ReadAsStringAsync();

                    // Descendants matches on namespace plus local name, so response elements must
                    // carry exactly these namespaces to be found.
                    XNamespace env = "http://schemas.xmlsoap.org/soap/envelope/";
                    XNamespace m = "http://prjwebservice/";
                    var xmlparsed = XDocument.Parse(rescontent);
                   
                    // Success is only the exact string "00". If errorCode is absent,
                    // FirstOrDefault gives null and reading Value throws a NullReferenceException,
                    // which the catch below logs.
                    var errcode = xmlparsed.Descendants(env + "Body").Descendants(m + "TEBWebSrvResponse").Descendants(m + "return").Descendants(m + "errorCode").FirstOrDefault().Value;

                    if (errcode != "00")
                    {
                        // Reads the same errorCode element again, so the log message is the code
                        // exactly as the service sent it.
                        var hatakodu = xmlparsed.Descendants(env + "Body").Descendants(m + "TEBWebSrvResponse").Descendants(m + "return").Descendants(m + "errorCode").FirstOrDefault().Value;
                        // Returning null here, without throwing, makes HareketleriSorgulaVeAl skip
                        // saving for this account.
                        Logyaz(item.ID, simdikitarih, "Teb Entegrasyonu Hata", hatakodu);
                        return null;
                    }

                    // If outputDataXML is missing, outputDataXmlElement is null and the next line
                    // throws into the catch.
                    XElement outputDataXmlElement = xmlparsed.Descendants(env + "Body").Descendants(m + "TEBWebSrvResponse").Descendants(m + "return").Descendants(m + "outputDataXML").FirstOrDefault();

                    // Trim drops surrounding whitespace; the code expects the CDATA markers to
                    // appear as literal characters in this text, which is why they are cut out by
                    // position below.
                    var cdataContent = outputDataXmlElement.Value.Trim();

                    // CDATA bloğunu çıkararak içeriği almak
                    string toText = cdataContent.Substring(cdataContent.IndexOf("<![CDATA[") + "<![CDATA[".Length);
                    // Example: text "<![CDATA[<HAREKETLER>...</HAREKETLER>]]>" keeps everything
                    // after the opening marker, then everything before the first "]]>", leaving
                    // "<HAREKETLER>...</HAREKETLER>". If "]]>" is not found, IndexOf returns -1
                    // and Remove throws, which ends in the catch.
                    toText = toText.Remove(toText.IndexOf("]]>"));
                    // XDocument.Parse needs one root element, so the text left between the markers
                    // must be a single well-formed document.
                    XDocument doc = XDocument.Parse(toText);

                    // belirli bilgilere göre hesap hareketlerini belirleme kısmı
                    var hesap = doc.Elements("HAREKETLER").Where(x => x.Element("SUBENO").Value == item.SubeKodu && x.Element("HESNO").Value == item.HesapNo).FirstOrDefault();
                    // doc.Elements looks only at the document's root, so the root itself must be
                    // named HAREKETLER and its SUBENO and HESNO children must equal the account's
                    // SubeKodu and HesapNo as exact strings with no trimming. If either child is
                    // missing, reading Value throws and the catch logs that instead of this
                    // message.
                    if (hesap == null)
                    {
                        Logyaz(item.ID, simdikitarih, "Teb Entegrasyonunda Hata", "Bu hesap numarası veya şube koduyla hesap bulunamadı.");
                        return null;
                    }

                    // The returned element is the whole HAREKETLER root, which
                    // HareketleriErpKaydet reads for SONBKY, BLOKEBKY and the DETAYLAR list.
                    return hesap;
                }
            }
            catch (Exception ex)
            {
                Logyaz(item.ID, simdikitarih, "Teb Entegrasyonunda Hata", ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Writes one fetched result in three steps, each with its own context and SaveChanges: the
        /// live balance row, then each movement in a fresh context, then the account's new
        /// EntegrasyonSonTarih. Because each step saves on its own, an exception part way leaves
        /// earlier saves in place; the catch at the end logs it and the later steps are skipped.
        /// </summary>
        private void HareketleriErpKaydet(BankaHesaplari item, XElement hesap)
        {
            // Multiplier applied to "B" movements to give them a negative sign in TutarEksiArti.
            int carpan = -1;

            var simdikitarih = DateTime.Now;

            // Fixed name written to BankaAdi on a newly created live balance row and on every new
            // movement row.
            string BankaAdi = "TÜRK EKONOMİ BANKASI A.Ş.";

            // Filled once from the currency table and reused for the balance lookup and every new
            // movement, so all rows written by this call carry the same currency code.
            string parabirimi = "";

            try
            {
                using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
                {
                    // Maps the account's DovizTuru to MerkezBankasıKodu; with no matching currency
                    // row the value is null, and new rows store it that way.
                    parabirimi = erp.Dovizturleri.Where(x => x.DovizTuru == item.DovizTuru).Select(x => x.MerkezBankasıKodu).FirstOrDefault();

                    //satırın bankalar canlı tabloya aktarılması.
                    var HesapBilgisi = erp.BankaHesaplariCanli.Where(bc => bc.ParaBirimi == parabirimi && bc.HesapNo == item.HesapNo && bc.SirketKodu == sirketkodu).FirstOrDefault();
                    // The live balance row is found by currency code, account number and company
                    // code, not by the account ID, so a new row is created only when no row with
                    // those three values exists yet.
                    if (HesapBilgisi == null)
                    {
                        HesapBilgisi = new BankaHesaplariCanli();
                        HesapBilgisi.SirketKodu = sirketkodu;
                        HesapBilgisi.HesapNo = item.HesapNo;
                        HesapBilgisi.IBAN = item.Iban;
                        HesapBilgisi.ParaBirimi = parabirimi;
                        HesapBilgisi.BankaAdi = BankaAdi;
                        HesapBilgisi.HesapErpId = item.ID;
                        HesapBilgisi.SubeNo = item.SubeKodu;
                        HesapBilgisi.GuncellemeTarihi = DateTime.Now;
                        // Bakiye comes from SONBKY; a missing element makes .Value throw, while an
                        // amount FiyatDonustur cannot read becomes 0.
                        HesapBilgisi.Bakiye = FiyatDonustur(hesap.Element("SONBKY").Value);
                        // Available balance is the balance minus the blocked amount. Example:
                        // SONBKY "1500.75" and BLOKEBKY "200.00" give Bakiye 1500,75 and
                        // KullanilabilirBakiye 1300,75.
                        HesapBilgisi.KullanilabilirBakiye = HesapBilgisi.Bakiye - FiyatDonustur(hesap.Element("BLOKEBKY").Value);
                        erp.BankaHesaplariCanli.Add(HesapBilgisi);
                        // Saved before any movement is read, so the balance is stored even when a
                        // movement fails later.
                        erp.SaveChanges();
                    }
                    else
                    {
                        // An existing row keeps its IBAN, currency, bank name and HesapErpId; only
                        // the update time, both balances and the branch number are refreshed.
                        HesapBilgisi.GuncellemeTarihi = DateTime.Now;
                        HesapBilgisi.Bakiye = FiyatDonustur(hesap.Element("SONBKY").Value);
                        HesapBilgisi.SubeNo = item.SubeKodu;
                        HesapBilgisi.KullanilabilirBakiye = HesapBilgisi.Bakiye - FiyatDonustur(hesap.Element("BLOKEBKY").Value);
                        // Saved before the movements, as on the insert path.
                        erp.SaveChanges();
                    }
                }

                int hareketsayisi = 0;
                // Elements returns an empty sequence rather than null, so with no DETAY children
                // the logged count is 0 and the loop does nothing. If DETAYLAR itself is missing,
                // Element returns null and calling Elements on it throws into the catch.
                if (hesap.Element("DETAYLAR").Elements("DETAY") != null)
                {
                    // Logs how many movements the bank returned, before any are saved; the number
                    // actually inserted is logged after the loop.
                    Logyaz(item.ID, DateTime.Now, "Teb Entegrasyonu", hesap.Element("DETAYLAR").Elements("DETAY").Count().ToString() + "  Adet Hareketi Sorgulandı.");
                    // ToArray fixes the list of movements first. Each movement gets its own
                    // context, so every SaveChanges commits one row; if one throws, the rows saved
                    // before it stay, and on a later run they are found by their key and take the
                    // update path.
                    foreach (var islem in hesap.Element("DETAYLAR").Elements("DETAY").ToArray())
                    {
                        using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
                        {
                            // ISLEM_TAR is expected as day/month/year with slashes and is rebuilt
                            // as year-month-day text, e.g. 05/11/YYYY becomes YYYY-11-05. A value
                            // with fewer than three parts makes index [2] throw into the catch.
                            string guntarihistr = islem.Element("ISLEM_TAR").Value;
                            var parseryear = guntarihistr.Split('/')[2];
                            var parsermont = guntarihistr.Split('/')[1];
                            var parserday = guntarihistr.Split('/')[0];
                            var islemtarihi = parseryear + "-" + parsermont + "-" + parserday;

                            var islemzamani = islem.Element("ISLEM_TAR_SAAT").Value;

                            // The ERP key joins a fixed prefix, the raw date, the time text and
                            // HAREKET_KEY, e.g. date 05/11/YYYY, time 14:30:00 and key K1 give
                            // "TEB-05/11/YYYY-14:30:00-K1". The same movement fetched again
                            // therefore yields the same key.
                            var hareketno = "TEB-"+guntarihistr+ "-" + islemzamani +"-" + islem.Element("HAREKET_KEY").Value;  
                          

                            // A stored row must match both the key and the rebuilt IslemTarihi;
                            // this lookup alone decides between insert and refresh.
                            var hareketcanli = erp.BankaHareketCanliTempOb.Where(h => h.ErpEntegrasyonId == hareketno && h.IslemTarihi == islemtarihi).FirstOrDefault();

                           // Both VKNs use null-conditional access, so a missing element gives
                           // null here instead of throwing; they serve only to choose VKN below.
                           var borcluvkn = islem.Element("BORCLU_VKN")?.Value?.Trim();
                            var alacakvkn = islem.Element("ALACAKLI_VKN")?.Value?.Trim();
                         
                            if (hareketcanli == null)
                            {
                                hareketcanli = new BankaHareketCanliTempOb();
                                hareketcanli.SirketKodu = sirketkodu;
                                // The bank row is read again for each new movement. Since the
                                // accounts were selected by this bank's ID in
                                // HareketleriSorgulaVeAl, its EntegrasyonId is "27", and
                                // Convert.ToInt32 makes BankaDriverId 27.
                                var banka = erp.Bankalar.Where(c => c.ID == item.BankaId);
                                hareketcanli.BankaDriverId =   Convert.ToInt32(banka.FirstOrDefault().EntegrasyonId);
                                // The time text is appended to the rebuilt date and parsed with
                                // Convert.ToDateTime; text it cannot parse throws into the catch.
                                hareketcanli.IslemZamaniDT = Convert.ToDateTime(islemtarihi + " " + islemzamani);
                                hareketcanli.AlacakBorc = islem.Element("BA").Value.Trim();
                                // A missing ISLEM_TUR becomes 0, which IslemAciklamaGetir maps to
                                // its default text; a non-numeric value makes int.Parse throw.
                                hareketcanli.IslemAciklama = IslemAciklamaGetir(int.Parse(islem.Element("ISLEM_TUR")?.Value ?? "0"));
                                hareketcanli.DekontNo = islem.Element("DEKONT_NO").Value.Trim();
                                hareketcanli.Aciklama = islem.Element("ACIKLAMA").Value.Trim();
                                hareketcanli.VKN = "";
                                // For an "A" movement VKN takes BORCLU_VKN, for a "B" movement
                                // ALACAKLI_VKN, and it stays empty when that value is blank or
                                // equals the account's EntegrasyonMusteriVkno. Example: BA "A",
                                // BORCLU_VKN "1111111111" and own VKN "2222222222" give VKN
                                // "1111111111"; with BORCLU_VKN "2222222222" VKN stays empty.
                                if (hareketcanli.AlacakBorc == "A" && !string.IsNullOrWhiteSpace(borcluvkn) && item.EntegrasyonMusteriVkno != borcluvkn)
                                {
                                    hareketcanli.VKN = borcluvkn.Trim();
                                }
                                if (hareketcanli.AlacakBorc == "B" && !string.IsNullOrWhiteSpace(alacakvkn) && item.EntegrasyonMusteriVkno != alacakvkn)
                                {
                                    hareketcanli.VKN = alacakvkn.Trim();
                                }
                                // Unlike the reads above, these take Value directly, so a movement
                                // without ALACAKLI_VKN or BORCLU_VKN throws here. Both are stored
                                // as sent, whichever one VKN picked.
                                hareketcanli.AlacakliVKN = islem.Element("ALACAKLI_VKN").Value.Trim();
                                hareketcanli.BorcluVKN = islem.Element("BORCLU_VKN").Value.Trim();
                                hareketcanli.Tutar = FiyatDonustur(islem.Element("TUTAR").Value);
                                // carpan is -1, so a "B" (borç) movement becomes negative
                                // and an "A" movement stays positive. For example TUTAR 150,00
                                // with BA "B" gives -150,00.
                                hareketcanli.TutarEksiArti = hareketcanli.AlacakBorc == "B" ? hareketcanli.Tutar * carpan : hareketcanli.Tutar;
                                // ANLIK_BKY is stored as IslemSonrasiBakiye, and Bakiye is worked
                                // back by removing the signed amount. Example: ANLIK_BKY 1000,00
                                // with a "B" amount of 150,00 gives TutarEksiArti -150,00 and
                                // Bakiye 1150,00; with "A" it gives 850,00.
                                hareketcanli.IslemSonrasiBakiye = FiyatDonustur(islem.Element("ANLIK_BKY").Value);
                                hareketcanli.Bakiye = hareketcanli.IslemSonrasiBakiye - hareketcanli.TutarEksiArti;
                                hareketcanli.IslemTarihi = islemtarihi;
                                hareketcanli.IslemSaati = islemzamani;
                                hareketcanli.ParaBirimi = parabirimi;
                                // New rows start with Durum "0", the same value the refresh path
                                // falls back to when Durum is null.
                                hareketcanli.Durum = "0";
                                hareketcanli.BankaAdi = BankaAdi;
                                hareketcanli.HesapNo = item.HesapNo;
                                hareketcanli.BankaHesapErpId = item.ID;
                                hareketcanli.ErpEntegrasyonId = hareketno;
                                erp.BankaHareketCanliTempOb.Add(hareketcanli);
                                // Each insert is saved and counted at once; only inserts count
                                // toward hareketsayisi, refreshed rows do not.
                                erp.SaveChanges();
                                hareketsayisi++;
                            }
                            else
                            {
                                // A refresh updates only Aciklama, VKN and Durum; amounts, dates
                                // and balances stay as first stored.
                                hareketcanli.Aciklama = islem.Element("ACIKLAMA").Value.Trim();
                                hareketcanli.VKN = "";
                                // As on the insert path, these refresh rules exclude the company's
                                // own VKN.
                                if (hareketcanli.AlacakBorc == "A" && !string.IsNullOrWhiteSpace(borcluvkn) && item.EntegrasyonMusteriVkno != borcluvkn)
                                {
                                    hareketcanli.VKN = borcluvkn.Trim();
                                }
                                if (hareketcanli.AlacakBorc == "B" && !string.IsNullOrWhiteSpace(alacakvkn) && item.EntegrasyonMusteriVkno != alacakvkn)
                                {
                                    hareketcanli.VKN = alacakvkn.Trim();
                                }
                                // Durum keeps its value on a refresh, so an already processed row
                                // is not marked for processing again when it reappears.
                                hareketcanli.Durum = hareketcanli.Durum ?? "0"; 
                                erp.SaveChanges();
                            }
                        }
                    }
                    // Reports rows inserted in this call, which is lower than the fetched count
                    // when some movements were already stored.
                    Logyaz(item.ID, DateTime.Now, "Teb Entegrasyonu", hareketsayisi.ToString() + " Adet Hareket Kaydedildi.");
                }
                else
                {
                    Logyaz(item.ID, DateTime.Now, "Teb Entegrasyonu", "0 Adet Hareket Sorgulandı.");
                }
                using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
                {
                    // Read in a fresh context; if the account row no longer exists, hsp is null
                    // and the assignment below throws into the catch.
                    var hsp = erp.BankaHesaplari.Where(hs => hs.ID == item.ID).FirstOrDefault();
                    // The stored end date is advanced only after every movement is saved. If
                    // saving one fails, the next run fetches the same window again.
                    var bitis = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7).bitis;
                    // Computed from the same EntegrasyonSonTarih and day count that the fetch
                    // passed to the helper, so the stored date is taken from the window just
                    // queried.
                    hsp.EntegrasyonSonTarih = bitis;

                    erp.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the three steps ends here. It is logged with the call's start
                // time and not rethrown, so HareketleriSorgulaVeAl goes on to the next account.
                Logyaz(item.ID, simdikitarih, "Teb Entegrasyonu Hata",ex.ToString()??"");
            }
        }
        /// <summary>
        /// Turns a bank amount string into a decimal. Every '.' is replaced with ',' and then the
        /// text is parsed as tr-TR, whatever the server's culture. Null, empty or unparsable input
        /// returns 0, so a missing amount is stored as zero rather than failing the transaction.
        /// </summary>
        private decimal FiyatDonustur(string paraMiktari)
        {
            try
            {
                // tr-TR uses ',' for decimals, so the swapped text reads the same on any server.
                paraMiktari = paraMiktari.Replace(".", ",");
                // Example: "1234.56" becomes "1234,56" and parses as 1234,56.
                return decimal.Parse(paraMiktari, System.Globalization.CultureInfo.GetCultureInfo("tr-TR"));
            }
            catch (Exception)
            {
                return 0;
            }
        }
        /// <summary>
        /// Maps a numeric ISLEM_TUR code to a fixed Turkish description stored in IslemAciklama. It
        /// reads no fields, so it gives the same text for the same code on every call.
        /// </summary>
        public string IslemAciklamaGetir(int islemTuru)
        {
            switch (islemTuru)
            {
                case 4:
                    return "Müşteri Hesabına Para Yatırma";
                case 5:
                    return "Müşteri Hesabından Para Çekme";
                case 10:
                    return "Vadeli Mevduat Hesabı Açmak";
                case 12:
                    return "TL Çek Ödeme";
                case 14:
                    return "Provizyonla TL Çek Ödeme";
                case 15:
                    return "Provizyonla YP Çek Ödeme";
                case 20:
                    return "Vadeli Mevduat Hesabını Kapatma";
                case 22:
                    return "TL Havale (Şubelerarası)";
                case 23:
                    return "YP Havale (Şubelerarası)";
                case 24:
                    return "EFT ile TL Havale (Yurtiçi Bankaya)";
                case 25:
                    return "Adrese Gelen Havale Ödemesi";
                case 27:
                    return "Teminat Mektubu Devre Kom.Tahsili";
                case 28:
                    return "Müşteri Hesapları Arasında Virman";
                case 34:
                    return "Serbest İşlem Kaydı Yaratmak";
                case 37:
                    return "Müşteri Hesabından Provizyon İle Para Çekme";
                case 41:
                    return "Müşteri Hesabından Provizyon İle Hesaba Para Yatırmak";
                case 45:
                    return "YP Hesaptan TL Hesaba Döviz Alışı";
                case 46:
                    return "TL Hesaptan YP Hesaba Döviz Satışı";
                case 47:
                    return "İki YP Hesap Arasında Arbitraj";
                case 49:
                    return "Vadeli Hesaba Para Yatırma/Çekme";
                case 53:
                    return "Müşteriden Masraf/Komisyon Tahsil Etmek";
                case 54:
                    return "TL Nakdi Kredi Kullandırmak";
                case 56:
                    return "Günsonu vadeli hesap temditlerini yapmak";
                case 58:
                    return "Damga Vergisi Gelir Vergisi Tahsili";
                case 60:
                    return "Başka Bankaya TL Havale Göndermek";
                case 61:
                    return "Döviz Satışı Yaparak Başka Bankaya Havale Göndermek";
                case 63:
                    return "YP Hesaptan Başka Bankaya Havale Göndermek";
                case 64:
                    return "Gayri Nakdi Kredi Kullandırmak";
                case 66:
                    return "Blokeli Çek Düzenleme";
                case 68:
                    return "Kredi Karşılığı Verilen Teminat Mektubunu Kaydetmek";
                case 71:
                    return "Vade Ortasında Hesaba Para Yatırma/Çekme";
                case 82:
                    return "Senet Tahsilatını Yapmak";
                case 92:
                    return "Tahsil ve Teminat için verilen bankamız çeklerini tahsil etmek";
                case 102:
                    return "Kurum fatura/kredi kartı ödemelerini yapmak";
                case 108:
                    return "EFT ile gelen havaleyi kaydetmek";
                case 110:
                    return "Senedi İade Etmek";
                case 117:
                    return "TL Nakdi Kredi Geri Ödemesi";
                case 119:
                    return "Hazine Bonosu Kesin Alış/Satışı";
                case 120:
                    return "TEBINFON Alış/Satışı";
                case 130:
                    return "Senet protesto masrafını tahsil etmek";
                case 132:
                    return "Tek Hesap Temditini yapmak";
                case 134:
                    return "Tüketici Kredisi Kullandırımı";
                case 135:
                    return "Tüketici Kredisi Taksit Ödemesi Yapmak";
                case 136:
                    return "Kredi Devre Sonu Faiz Tahakkuku";
                case 137:
                    return "Tüketici Kredisini Vadesinden Önce Kapatmak";
                case 151:
                    return "Akreditif İthalat Dosyası Açmak";
                case 152:
                    return "Muhabir masrafı tahsilatını yapmak";
                case 157:
                    return "Döviz kredisi açma ve kullandırma";
                case 159:
                    return "İthalat Transferi";
                case 164:
                    return "Kredi Kartı TL Borcunu Hesaptan Ödeme";
                case 166:
                    return "Kredi Kartı USD Borcunu DTH.dan Ödeme";
                case 181:
                    return "Akreditif Dosya Değişikliği";
                case 192:
                    return "Döviz Kredisi Tasfiyesi";
                case 195:
                    return "İhracat Nedeni ile Gelen Havale Ödemesi";
                case 208:
                    return "İthalat Dosya Tutar İptali";
                case 210:
                    return "Fatura Tahsilatı";
                case 224:
                    return "Nyb de Şube takasını kapatma";
                case 227:
                    return "EFT Merkezinden Gelen Havaleyi Kaydetmek";
                case 232:
                    return "Tahsil ve Teminata verilen bn. çeklerinin tahsili-NYB-Alacak geç. şube arası-";
                case 239:
                    return "Toplu olarak kredili mevduat hesapların faiz tahsilatını yapmak";
                case 251:
                    return "Vergi Tahsilatı(Hesaptan, Kasadan)";
                case 260:
                    return "Kurum Ödemeleri-Havale";
                case 277:
                    return "Düzenli Ödeme-TL Havale(Şubelerarası)";
                case 278:
                    return "Düzenli Ödeme-YP Havale(Şubelerarası)";
                case 279:
                    return "Düzenli Ödeme-Virman";
                case 282:
                    return "Şube Forward Emirlerinin Geri Dönüşünü Yapmak";
                case 285:
                    return "Takastan Çıkan Bankamız Çeklerini Tahsil Etmek";
                case 292:
                    return "Bankamız çek masrafı işlemi";
                case 302:
                    return "Hesap transfer işlemi";
                case 306:
                    return "Exim bank kredisi açma ve kullandırma";
                case 307:
                    return "Eximbank Geri ödeme";
                case 322:
                    return "TEBe ait YP çek tahsilatı";
                case 323:
                    return "Karşılıksız çıkan TEB çekinin ödenmesi";
                case 329:
                    return "muhabir geçici masraf hesabını kapatmak";
                case 331:
                    return "Vadesiz hesap bakiye transferi";
                case 340:
                    return "Gümrük Vergi Tahsilatı";
                case 364:
                    return "Senet bordro girişinde vergi fişi";
                case 371:
                    return "Geçici Borçlu hesaplara Virman";
                case 386:
                    return "EFT Masraf Tahsilatı";
                case 387:
                    return "Portföy Çeklerinin Masraf Tahsilatı";
                case 388:
                    return "YP Takas Kapama İşlemi";
                case 397:
                    return "Tüketici kredisi bayi hesabına Virman";
                case 398:
                    return "Tüketici kredisi bayi hesabına Havale(Şb.)";
                case 403:
                    return "Birleştirilmiş ithalat işlemi";
                case 418:
                    return "Gelen Havaleyi Kaydetme(Hesaba)";
                case 419:
                    return "Fon Alış/Satış (Tebis2)";
                case 426:
                    return "Toplu Muhabir masrafı tahsilatını yapmak";
                case 428:
                    return "Harici Garanti girişi";
                case 433:
                    return "Harici Garanti Teminat Mektubu Devre Kom.Tahsili";
                case 435:
                    return "İhracat vesaik iskonto alışları";
                case 436:
                    return "Takastan Çıkan Bankamız YP Çeklerini Tahsil Etmek";
                case 452:
                    return "Tüketici kredisi distribütör hesabından komisyon tahsilatı";
                case 484:
                    return "Senet Protesto Masrafı Farkı Tahsili";
                case 504:
                    return "Gelir İadesi Yapmak";
                case 515:
                    return "Dış İşlemler otomatik masraf tahsilatı";
                case 526:
                    return "Referans Mektubu Masraf Tahsili";
                case 534:
                    return "Tahsis Masrafı";
                case 580:
                    return "HGS Satış/Yükleme İşlemi";
                case 601:
                    return "ATM ve Hesap Farklı Şubelerin ise Para Çekme İşlemi";
                case 602:
                    return "ATM Başka Banka Para Çekme İşlemi";
                case 605:
                    return "ATM ve Hesap Farklı Şubelerinse Para Çekme İşl.İptal";
                case 616:
                    return "POS İşlemi";
                case 624:
                    return "FET sisteminden Yapılan Virman İşlemi";
                case 626:
                    return "FET sisteminden Yapılan Havale İşlemi";
                case 627:
                    return "Fatura Tahsilatlarının Kurum Hesabına Devri";
                case 631:
                    return "ATM aynı şube para transferi";
                case 632:
                    return "ATM farklı şube para transferi";
                case 633:
                    return "Kurum Ödemeleri-Virman";
                case 639:
                    return "Döv. Endeks. Krd. Geri Ödemesi";
                case 669:
                    return "GM-Şubeler arası on-line işlemler";
                case 674:
                    return "Kurum Ödemeleri-EFT ile TL Havale";
                case 682:
                    return "FET fatura ödemeleri";
                case 683:
                    return "FET Kredi kartı TL Borcunu ödeme";
                case 684:
                    return "FET Kredi Kartı USD Borcunu Ödeme";
                case 685:
                    return "Dövize Endeksli Kredi Kullandırmak";
                case 688:
                    return "FET sisteminden Yapılan YP Havale İşlemi";
                case 689:
                    return "FET sisteminden Yapılan YP Virman İşlemi";
                case 691:
                    return "TEB Debit Kartı ile POS İşlemi";
                case 692:
                    return "Yurtiçi Debit Kartı ile POS İşlemi";
                case 693:
                    return "Yurtdışı Debit Kartı ile POS İşlemi";
                case 694:
                    return "TEB Kredi Kartı ile POS İşlemi";
                case 695:
                    return "Yurtiçi Kredi Kartı ile POS İşlemi";
                case 696:
                    return "Yurtdışı Kredi Kartı ile POS İşlemi";
                case 700:
                    return "TEB Kredi Kartı ile POS İade";
                case 701:
                    return "Yurtiçi Kredi Kartı ile POS İade";
                case 702:
                    return "Yurtdışı Kredi Kartı ile POS İade";
                case 704:
                    return "Kayıp çek tanımlama masraf tahsili";
                case 710:
                    return "FET Sisteminde EFT ile havale (Yurtiçi Bankaya)";
                case 711:
                    return "Hesap kullanım ücreti tahsil";
                case 717:
                    return "Hisse senedi işlemlerinin muhasebeleştirilmesi";
                case 720:
                    return "Bankamız Fatura Ödemeleri";
                case 723:
                    return "İleri Tarihli Bankamız Fatura Ödemeleri";
                case 742:
                    return "Bireysel Bankacılık-Erken Bloke Çözme İşlemi";
                case 751:
                    return "Kiralık kasa masraf tahsilatı";
                case 758:
                    return "TEB Erişim Sistemin den Döviz Alış";
                case 759:
                    return "TEB Erişim Sistemin den Döviz Satış";
                case 761:
                    return "Vadeli Hesaptan Provizyon İle Para Çekme";
                case 762:
                    return "Bankamız kira sözleşmeleri (Havale)";
                case 766:
                    return "Kurum Ödemeleri - Toplu Virman";
                case 788:
                    return "Dış kaynaklı kredi ihtiyacı kaydetme";
                case 789:
                    return "Dış kaynaklı kredi geri ödeme";
                case 828:
                    return "Kurum tahsilatlarının devri";
                case 837:
                    return "Karttan karta/hesaba virman";
                case 857:
                    return "Anında HGS yükleme işlemi";
                case 870:
                    return "ATMden Zarfsız Para Yatırma";
                case 900:
                    return "Toplu İşlem Yaratma";
                case 970:
                    return "ATM Kasa Fazlası Kapama";
                case 985:
                    return "MVZ müşteri işlemleri para yatırma";
                case 1005:
                    return "CC TL Havale";
                case 1006:
                    return "Call Center Hesaplar arası işlem(Döviz Alışı)";
                case 1007:
                    return "Call Center Hesaplar arası işlem(Döviz Satışı)";
                case 1009:
                    return "Call Center Vezne Tahsilatı";
                case 1021:
                    return "Call Center Hesaplar arası İşlem (Virman 3.sahıs)";
                case 1022:
                    return "Call Center Şubelerarası 3.Şahısa havale gönderme(YP)";
                case 1023:
                    return "Call Center Şubelerarası 3.Şahısa havale gönderme(TL)";
                case 1030:
                    return "Sanal POS bedeli";
                case 1031:
                    return "Kayıp-Pert POS bedeli";
                case 1037:
                    return "ATM den Fatura Tahsilatı";
                case 1041:
                    return "Mobil POS Telefon masraf tahsilatı";
                case 1043:
                    return "Inaktif POS kullanım ücreti tahsilatı";
                case 1044:
                    return "Mobil POS kullanım ücreti tahsilatı";
                case 1069:
                    return "ÖKC Aktivasyon Bedeli";
                case 1070:
                    return "ÖKC Hizmet Bedeli";
                case 1072:
                    return "Sabit Ücretli Bonus POS(Aylık Ücreti)";
                case 1073:
                    return "Sabit Ücretli Bonus POS(Geçiş Ücreti)";
                case 1081:
                    return "Masraf İade Takibi Toplu";
                case 1207:
                    return "DBS Tahsilatı";
                case 1208:
                    return "FANKRE/KURTAH Kredi Geri Ödemesi";
                case 1212:
                    return "Pratik Hesap Bakiyesi Yaratma";
                case 1213:
                    return "FANKRE Komisyon Tahsilatı (srvkod_ipt=9315)";
                case 1218:
                    return "Pratik Hesap Fon Al-Sat";
                case 1219:
                    return "Eşleştirme İşlemleri";
                case 1228:
                    return "Opsiyon-Geri Dönüşü FXTL";
                case 1231:
                    return "Sigorta Prim Tahsilatı";
                case 1250:
                    return "Opsiyon Nakit Takas Geri Dönüş(FXTL)";
                case 1269:
                    return "Teminat Çeki Blokesi İle Kredi Geri Ödemesi";
                case 1271:
                    return "Opsiyon-Prim Vade İşlemi";
                case 1272:
                    return "İskonto Krediler Çek/Senet Faiz/Kom İadeleri";
                case 1280:
                    return "MKK Ücret Tahsilatı";
                case 1399:
                    return "Ekspertiz masraf";
                case 1456:
                    return "FAST Ödeme";
                case 1610:
                    return "Takas Vade Ertelemesi için masraf alma";
                case 1633:
                    return "Kurum Ödemeleri-Personel-Virman";
                case 1699:
                    return "SGK/Bağkur prim tahsilatı";
                case 2031:
                    return "Dönemsel Hizmet Komisyonu İşlemi";
                case 2054:
                    return "O/N Kredi Kullandırımı";
                case 2064:
                    return "Aval Kredi Kullandırmak";
                case 2117:
                    return "O/N Temdit Geri Ödemesi";
                case 2711:
                    return "kobi,kobi+,işletme,tarım portföyü müşterileri için ekstre masraf yapısının farklılaştırılması";
                case 2713:
                    return "POS Ekstre Bedeli";
                case 2714:
                    return "ADSL POS Bedeli";
                case 2732:
                    return "Kasadan TL Havale (Şubelerarası)";
                case 2733:
                    return "Kasadan YP Havale (Şubelerarası)";
                case 2734:
                    return "Hesaptan TL Havale (Şubelerarası)";
                case 2735:
                    return "Hesaptan YP Havale (Şubelerarası)";
                case 3246:
                    return "Bordro yaratma sırasında masraf tahsilat";
                // Reached for 0, which the caller passes when ISLEM_TUR is missing, and for any
                // code without a case.
                default:
                    return "Bilinmeyen işlem numarası";
            }
        }

        /// <summary>
        /// Company code used to pick the bank row, to find the live balance row and to stamp new
        /// balance and movement rows.
        /// </summary>
        string sirketkodu = "001";

    }
}
