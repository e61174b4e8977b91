/*
 * Downloads account movements from a bank's SOAP web service and writes balances and movements
 * into the ERP database. HareketleriSorgulaVeAl picks the accounts to process and hands each one
 * to GetHesapHareketleri. That method logs in, requests movements for a date window and returns
 * the matching Hesap element, or null after logging a failure. HareketleriErpKaydet then upserts
 * the account's live balance row, inserts new movements and refreshes known ones, and last
 * advances EntegrasyonSonTarih. That stored date is the state linking runs, since the next window
 * is computed from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using IxvoFen.Data;
using IxvoFen.Services;

namespace IxvoFen.Bankalar
{
    public class BurganBank : Entegrasyon
    {
        /// <summary>
        /// Company code used to find the bank row and to match and stamp every live balance and
        /// movement row written here.
        /// </summary>
        private string sirketkodu = "001";

        public BurganBank()
        {
        }

        /// <summary>
        /// Runs one pass over all eligible accounts one after another, awaiting each download
        /// before saving it. A null result means GetHesapHareketleri already logged the problem, so
        /// that account is skipped and the loop moves on.
        /// </summary>
        public async Task HareketleriSorgulaVeAl()
        {
            using (var erp = new Erp_EntitiyEntities())
            {
                string entegrasyonId = "7";
                // Accounts are filtered on this machine's host name, so each account is processed
                // only by the server named in its EntegrasyonSunucu column.
                string sunucuadi = Dns.GetHostName();
                // This requires a Bankalar row with EntegrasyonId "7" for this company. Without
                // it, reading banka.ID throws.
                var banka = erp.Bankalar.Where(b => b.EntegrasyonId == entegrasyonId && b.SirketKodu == sirketkodu).FirstOrDefault();
                // Only active accounts with a non-empty integration user name and EntegrasyonId,
                // belonging to the bank row found above, are processed.
                List<BankaHesaplari> bankahesaplari = erp.BankaHesaplari
                    .Where(b => b.BankaId == banka.ID && b.EntegrasyonKullaniciAdi != "" && b.EntegrasyonKullaniciAdi != null
                    && b.Aktif == true && b.EntegrasyonSunucu == sunucuadi && b.EntegrasyonId != null && b.EntegrasyonId != "").ToList();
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
        /// Returns the Hesap element for this account, or null. Each failure path (login error,
        /// request error, account not in the reply, or any exception, caught at the outer level)
        /// writes one log entry through Logyaz and returns null.
        /// </summary>
        private async Task<XElement> GetHesapHareketleri(BankaHesaplari item)
        {
            // Captured once, so the date clamp and every log entry from this call share the same
            // timestamp.
            var now = DateTime.Now;
            try
            {
                // The window start is Item1 of the helper's range for the stored date and a span
                // of 7.
                DateTime baslangicTarihi = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7).Item1;

                // The start is never later than three days before now. A start of yesterday
                // becomes three days ago, while a start ten days ago is kept.
                if (baslangicTarihi > now.AddDays(-3))
                {
                    baslangicTarihi = now.AddDays(-3);
                }
                // Both the login call and the movements call post to this configured address and
                // differ only in their SOAPAction header and body.
                var endpoint = System.Configuration.ConfigurationManager.AppSettings["BurganBankAdresi"];
                var soapAction = "http://tempuri.org/Login";
                var soapActionSendRequest = "http://tempuri.org/SendRequest";

                // The user name and password are passed through SecurityElement.Escape, so
                // characters such as < and & become XML entities and cannot break the envelope.
                var soapEnvelope = $@"<?xml version=""1.0"" encoding=""utf-8""?>
                <soap:Envelope xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:soap=""http://schemas.xmlsoap.org/soap/envelope/"">
                  <soap:Body>
                    <Login xmlns=""http://tempuri.org/"">
                      <userName>{SecurityElement.Escape(item.EntegrasyonKullaniciAdi)}</userName>
                      <password>{SecurityElement.Escape(item.EntegrasyonKullaniciSifre)}</password>
                    </Login>
                  </soap:Body>
                </soap:Envelope>";
                using (var client = new HttpClient())
                {
                    // The 15-second limit applies to each of the two posts made with this client.
                    client.Timeout = TimeSpan.FromSeconds(15);
                    var content = new StringContent(soapEnvelope, Encoding.UTF8, "text/xml");
                    content.Headers.Add("SOAPAction", soapAction);
                    var ns = (XNamespace)"http://tempuri.org/";
                    var response = await client.PostAsync(endpoint, content);
                    var responseString = await response.Content.ReadAsStringAsync();
                    // LoginResult lives in the tempuri namespace, but RESULT and errType below it
                    // are matched without a namespace.
                    var tokenerrTypeElement = XDocument.Parse(responseString)
                                            .Descendants(ns + "LoginResult")
                                            .Descendants("RESULT")
                                            .Descendants("errType")
                                            .FirstOrDefault();
                    // Login counts as successful when there is no errType at all or when its value
                    // is "errNone". Any other value stops the account here.
                    if (tokenerrTypeElement != null && tokenerrTypeElement.Value != "errNone")
                    {
                        string errmessagestr = $"Token Hatası:";

                        try
                        {
                            var errmessage = XDocument.Parse(responseString)
                                                    .Descendants(ns + "LoginResult")
                                                    .Descendants("RESULT")
                                                    .Descendants("sourcevalue")
                                                    .Descendants("err")
                                                    .Descendants("value").FirstOrDefault();
                            // If the err/value element is missing, the null access throws into the
                            // empty catch, and the logged text is just the prefix.
                            errmessagestr = errmessagestr + errmessage.Value.Trim();
                        }
                        catch (Exception)
                        {
                        }

                        Logyaz(item.ID, now, "BurganBank Entegrasyonu Hata", errmessagestr);
                        return null;
                    }
                    // Dinamik tarih parametrelerini içeren SOAP zarfı
                    var soapEnvelopeRequest = $@"<?xml version=""1.0"" encoding=""utf-8""?>
                            <soap:Envelope xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:soap=""http://schemas.xmlsoap.org/soap/envelope/"">
                                <soap:Body>
                                <SendRequest xmlns=""http://tempuri.org/"">
                                    <requestXML>
                                        <NETBANKPACKET>
                                            <PACKETTYPE>HesapHareketleri</PACKETTYPE>
                                            <HESAPLAR><HESAPNO>{item.Iban}</HESAPNO></HESAPLAR>
                                            <BASLANGICTARIHI>{baslangicTarihi.ToString("yyyyMMdd")}</BASLANGICTARIHI>
                                            <BITISTARIHI>{ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7).Item2.ToString("yyyyMMdd")}</BITISTARIHI>
                                        </NETBANKPACKET>
                                    </requestXML>
                                </SendRequest>
                                </soap:Body>
                            </soap:Envelope>";
                    // The second post reuses the same client and endpoint. Its envelope sends the
                    // IBAN as HESAPNO and a window running from the clamped start to Item2 of the
                    // same helper call, both formatted as yyyyMMdd.
                    content = new StringContent(soapEnvelopeRequest, Encoding.UTF8, "text/xml");
                    content.Headers.Add("SOAPAction", soapActionSendRequest);
                    var requestResponse = await client.PostAsync(endpoint, content);
                    var requestResponseString = await requestResponse.Content.ReadAsStringAsync();
                    var xdoc = XDocument.Parse(requestResponseString);
                    var errTypeElement = xdoc.Descendants(ns + "SendRequestResult")
                                             .Descendants("RESULT")
                                             .Descendants("errType")
                                             .FirstOrDefault();
                    // For this reply, any errType element under SendRequestResult/RESULT is
                    // treated as failure, whatever its value. This differs from the login check
                    // above.
                    if (errTypeElement != null)
                    {
                        string errmessagestr = $"İstek Hatası:";
                        try
                        {
                            var errmessage = xdoc.Descendants(ns + "SendRequestResult")
                                                        .Descendants("RESULT")
                                                        .Descendants("sourceExp").FirstOrDefault();
                            errmessagestr = errmessagestr + errmessage.Value.Trim();
                        }
                        catch (Exception)
                        {
                        }
                        Logyaz(item.ID, now, "BurganBank Entegrasyonu Hata", errmessagestr);
                        return null;
                    }
                    // If SendRequestResult or HesapHareketleriResult is absent, the following
                    // access throws and the outer catch logs the exception text.
                    var sendRequestResult = xdoc.Descendants(ns + "SendRequestResult").FirstOrDefault();
                    var hesapHareketleriResult = sendRequestResult.Descendants("HesapHareketleriResult").FirstOrDefault();
                    List<XElement> hesaplar = hesapHareketleriResult.Elements("Hesap").ToList();
                    // The reply is matched on the account number (trimmed HesapNo against
                    // item.HesapNo), even though the request was sent by IBAN.
                    var hesap = hesaplar.Where(x => x.Element("HesapNo").Value.Trim() == item.HesapNo).FirstOrDefault();
                    if (hesap == null)
                    {
                        Logyaz(item.ID, now, "BurganBank Entegrasyonu Hata", "Mevcut hesap numarasıyla ilişkilendirilmiş hesap bulunmamaktadır.");
                        return null;
                    }
                    return hesap;
                }
            }
            catch (Exception ex)
            {
                Logyaz(item.ID, now, "BurganBank Entegrasyonu Hata", ex.ToString() ?? "");
                return null;
            }
        }

        /// <summary>
        /// Saves one account's data in three stages, each with its own context: the balance upsert,
        /// then the movements one by one, then the date advance. Exceptions inside the try are
        /// logged with the time taken at entry, and the date advance is then skipped.
        /// </summary>
        private void HareketleriErpKaydet(BankaHesaplari item, XElement hesap)
        {
            int carpan = -1;
            var now = DateTime.Now;
            string bankaAdi = "BURGAN BANK A.Ş.";
            // This value is replaced by the Dovizturleri lookup below. When no row matches
            // item.DovizTuru, parabirimi becomes null and is used that way for matching and
            // storing.
            string parabirimi = hesap.Element("DovizKodu").Value;
            try
            {
                using (var erp = new Erp_EntitiyEntities())
                {
                    parabirimi = erp.Dovizturleri
                        .Where(x => x.DovizTuru == item.DovizTuru)
                        .Select(x => x.MerkezBankasıKodu)
                        .FirstOrDefault();

                    // The live balance row is keyed by currency, account number and company code.
                    // Bakiye and KullanilabilirBakiye are both filled from the same Bakiye
                    // element.
                    var canliHesap = erp.BankaHesaplariCanli.FirstOrDefault(bc =>
                        bc.ParaBirimi == parabirimi &&
                        bc.HesapNo == item.HesapNo &&
                        bc.SirketKodu == sirketkodu);

                    if (canliHesap == null)
                    {
                        canliHesap = new BankaHesaplariCanli();
                        canliHesap.SirketKodu = sirketkodu;
                        canliHesap.HesapNo = item.HesapNo;
                        canliHesap.IBAN = item.Iban;
                        canliHesap.ParaBirimi = parabirimi;
                        canliHesap.BankaAdi = bankaAdi;
                        canliHesap.HesapErpId = item.ID;
                        canliHesap.GuncellemeTarihi = DateTime.Now;
                        canliHesap.Bakiye = FiyatDonustur(hesap.Element("Bakiye").Value);
                        canliHesap.KullanilabilirBakiye = FiyatDonustur(hesap.Element("Bakiye").Value);
                        erp.BankaHesaplariCanli.Add(canliHesap);
                        erp.SaveChanges();
                    }
                    else
                    {
                        canliHesap.GuncellemeTarihi = DateTime.Now;
                        canliHesap.Bakiye = FiyatDonustur(hesap.Element("Bakiye").Value);
                        canliHesap.KullanilabilirBakiye = FiyatDonustur(hesap.Element("Bakiye").Value);
                        erp.SaveChanges();
                    }
                }

                // Counts inserted movements only. Refreshed existing ones are not counted in the
                // final log line.
                int eklenen = 0;
                if (hesap.Descendants("Detay") != null)
                {
                    Logyaz(item.ID, DateTime.Now, "BurganBank Entegrasyonu", hesap.Descendants("Detay").Count().ToString() + "  Adet Hareketi Sorgulandı.");

                    foreach (XElement hareket in hesap.Descendants("Detay"))
                    {
                        // Each movement gets its own context and SaveChanges. If processing stops
                        // midway, the rows already saved stay, and a later run finds them at the
                        // lookup below and only refreshes them.
                        using (var erp = new Erp_EntitiyEntities())
                        {
                            string islemtarihistr = hareket.Element("IslemTarihi").Value;
                            string islemsaati = hareket.Element("IslemSaati").Value;

                            // IslemTarihi is expected as yyyyMMdd and is rewritten to yyyy-MM-dd.
                            // A shorter string makes Substring throw, which ends the whole loop
                            // through the outer catch.
                            string islemtarihiyil = islemtarihistr.Substring(0, 4);
                            string islemtarihiay = islemtarihistr.Substring(4, 2);
                            string islemtarihigun = islemtarihistr.Substring(6, 2);
                            string islemtarihi = islemtarihiyil + "-" + islemtarihiay + "-" + islemtarihigun;

                            // The key is "BRGNB-", the raw yyyyMMdd date, the time and FisNo
                            // joined with dashes. Together with the reformatted date, it
                            // identifies a movement across repeated downloads of overlapping
                            // windows.
                            string hareketno = "BRGNB-" + islemtarihistr + "-" + islemsaati + "-" + hareket.Element("FisNo").Value;

                            var ob = erp.BankaHareketCanliTempOb
                                .Where(h => h.ErpEntegrasyonId == hareketno && h.IslemTarihi == islemtarihi)
                                .FirstOrDefault();

                            // Karşı taraf VKN ve IBAN bilgisi
                            string karsiIban = hareket.Element("KarsıIban")?.Value ?? "";
                            string karsiVkn = hareket.Element("KarsıTCKNVKN")?.Value ?? "";

                            string aciklama = hareket.Element("Aciklama")?.Value ?? "";
                            // Descriptions longer than 250 characters are cut to their first 250.
                            if (aciklama.Length > 250)
                            {
                                aciklama = aciklama.Substring(0, 250);
                            }

                            if (ob == null)
                            {
                                ob = new BankaHareketCanliTempOb();
                                ob.SirketKodu = sirketkodu;
                                // The driver id is the bank row's EntegrasyonId converted to int.
                                // A non-numeric value throws here.
                                ob.BankaDriverId = Convert.ToInt32(erp.Bankalar.Where(c => c.ID == item.BankaId).FirstOrDefault().EntegrasyonId);
                                ob.IslemZamaniDT = Convert.ToDateTime(islemtarihi + " " + islemsaati);
                                // A negative amount is marked "B" and zero or positive is marked
                                // "A". For Tutar "-150", AlacakBorc is "B", TutarEksiArti is -150
                                // and Tutar is 150.
                                ob.AlacakBorc = FiyatDonustur(hareket.Element("Tutar").Value) < 0 ? "B" : "A";
                                ob.Aciklama = aciklama;
                                ob.KarsiHesapIBAN = "";
                                ob.VKN = "";
                                if (!string.IsNullOrWhiteSpace(karsiIban))
                                    ob.KarsiHesapIBAN = karsiIban.Trim();
                                // A counterparty VKN equal to the account's own
                                // EntegrasyonMusteriVkno is not stored, on insert or on update.
                                if (!string.IsNullOrWhiteSpace(karsiVkn) && item.EntegrasyonMusteriVkno != karsiVkn)
                                    ob.VKN = karsiVkn;
                                ob.IslemiYapanSube = hareket.Element("IslemiYapanSube").Value;
                                ob.IslemAciklama = hareket.Element("FonksiyonKodu").Value;
                                ob.TutarEksiArti = FiyatDonustur(hareket.Element("Tutar").Value);
                                // Tutar is always the absolute amount. A negative TutarEksiArti is
                                // multiplied by carpan (-1), and zero stays 0.
                                ob.Tutar = ob.TutarEksiArti > 0 ? ob.TutarEksiArti : ob.TutarEksiArti * carpan;
                                ob.IslemSonrasiBakiye = FiyatDonustur(hareket.Element("SonBakiye").Value);
                                // Bakiye is the balance before the movement. With SonBakiye 850
                                // and TutarEksiArti -150, it is 850 - (-150) = 1000.
                                ob.Bakiye = ob.IslemSonrasiBakiye - ob.TutarEksiArti;
                                ob.IslemTarihi = islemtarihi;
                                ob.IslemSaati = islemsaati;
                                ob.ParaBirimi = parabirimi;
                                // New movements start with Durum "0".
                                ob.Durum = "0";
                                ob.BankaAdi = bankaAdi;
                                ob.HesapNo = item.HesapNo;
                                ob.BankaHesapErpId = item.ID;
                                ob.ErpEntegrasyonId = hareketno;
                                erp.BankaHareketCanliTempOb.Add(ob);
                                erp.SaveChanges();
                                eklenen++;
                            }
                            else
                            {
                                // For an existing movement, only the description and the
                                // counterparty fields are refreshed. Durum keeps its value.
                                ob.Aciklama = aciklama;
                                ob.KarsiHesapIBAN = "";
                                ob.VKN = "";
                                if (!string.IsNullOrWhiteSpace(karsiIban))
                                    ob.KarsiHesapIBAN = karsiIban.Trim();
                                if (!string.IsNullOrWhiteSpace(karsiVkn) && item.EntegrasyonMusteriVkno != karsiVkn)
                                    ob.VKN = karsiVkn.Trim();
                                // A row whose Durum is null gets "0". Any other stored value is
                                // left alone.
                                ob.Durum = ob.Durum ?? "0";
                                erp.SaveChanges();
                            }
                        }
                    }

                    Logyaz(item.ID, DateTime.Now, "BurganBank Entegrasyonu", eklenen.ToString() + " Adet Hareket Kaydedildi.");
                }
                else
                {
                    Logyaz(item.ID, DateTime.Now, "BurganBank Entegrasyonu", "0 Adet Hareket Sorgulandı.");
                }
                using (var erp = new Erp_EntitiyEntities())
                {
                    // The account is re-read in a fresh context. The new date is computed from
                    // item.EntegrasyonSonTarih as read at the start, so it equals the BITISTARIHI
                    // sent in the request.
                    var hesapctx = erp.BankaHesaplari.FirstOrDefault(hs => hs.ID == item.ID);
                    // The stored date moves to the end of this window only after the balance and
                    // every transaction are saved. If a step above throws, the next run fetches the
                    // same window again.
                    hesapctx.EntegrasyonSonTarih = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7).Item2;
                    erp.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                Logyaz(item.ID, now, "BurganBank Entegrasyonu Hata", ex.ToString() ?? "");
            }
        }

        /// <summary>
        /// Converts an amount string to decimal and returns 0 instead of throwing, so every balance
        /// and amount read through it falls back to 0 when missing or unparseable.
        /// </summary>
        private decimal FiyatDonustur(string paraMiktari)
        {
            try
            {
                // Dots become commas and the result is parsed as tr-TR, whose decimal separator
                // is the comma, whatever the server's culture. "1234.56" is parsed as "1234,56". A
                // missing or malformed value yields 0 instead of an exception.
                paraMiktari = paraMiktari.Replace(".", ",");
                return decimal.Parse(paraMiktari, System.Globalization.CultureInfo.GetCultureInfo("tr-TR"));
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
