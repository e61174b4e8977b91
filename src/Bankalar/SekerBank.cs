/*
 * Pulls account balances and movements from the bank's SOAP cash-management service and writes
 * them into the ERP database. HareketleriSorgulaVeAl picks this server's active accounts for the
 * bank. For each one it calls GetHesapHareketleri, which posts a dated request, parses the reply
 * with ParseXmlMultipleAccounts and returns the matching account with its dated movements.
 * HareketleriErpKaydet then upserts the account's live balance row, inserts movements not yet
 * stored, and moves the account's EntegrasyonSonTarih forward so the next run asks for the next
 * window. FiyatDonustur turns the reply's amount strings into decimals.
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
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Xml.Linq;

namespace IxvoFen.Bankalar
{
    public class SekerBank : Entegrasyon
    {
        /// <summary>
        /// Runs one pass over the qualifying accounts, one at a time. Each fetch is awaited before
        /// the next starts, so a slow bank call delays the rest by up to the 15-second timeout.
        /// </summary>
        public async Task HareketleriSorgulaVeAl()
        {
            using (var erp = new Erp_EntitiyEntities())
            {
                // The bank row is found by this integration id together with the company code held
                // in sirketkodu.
                string entegrasyonId = "23";
                // Accounts are bound to a machine: only those whose EntegrasyonSunucu equals this
                // host name are processed here, so each server handles its own set.
                string sunucuadi = Dns.GetHostName();

                Data.Bankalar banka = erp.Bankalar.Where(b => b.EntegrasyonId == entegrasyonId && b.SirketKodu == sirketkodu).FirstOrDefault();

                // An account qualifies only if it is active and has both an integration user name
                // and an integration id; accounts missing either are skipped without a log entry.
                List<BankaHesaplari> bankahesaplari = erp.BankaHesaplari.Where(b => b.BankaId == banka.ID && string.IsNullOrEmpty(b.EntegrasyonKullaniciAdi) == false && b.Aktif == true && b.EntegrasyonSunucu == sunucuadi && string.IsNullOrEmpty(b.EntegrasyonId) == false).ToList();

                foreach (var item in bankahesaplari)
                {
                    // A null result means the fetch has already logged its problem. Nothing is
                    // saved for that account and its stored date stays put, so the next run asks
                    // for the same window again.
                    SekerBankHesaplar hesap = await GetHesapHareketleri(item);
                    if (hesap != null)
                    {
                        // A failed save is logged for this account, and the next account still runs.
                        try
                        {
                            HareketleriErpKaydet(item, hesap);
                        }
                        catch (Exception ex)
                        {
                            Logyaz(item.ID, DateTime.Now, "Şekerbank Entegrasyonu Hata", ex.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Company code used to pick the bank row and written into, and matched against, the live
        /// balance and movement rows.
        /// </summary>
        private string sirketkodu = "001";

        /// <summary>
        /// Returns the account summary plus its dated movements for one weekly window. After
        /// logging, it returns null when the call fails, the reply holds a Hata element, or the
        /// account number is not in the reply. Every exception is caught and logged here, so
        /// callers only ever see null.
        /// </summary>
        public async Task<SekerBankHesaplar> GetHesapHareketleri(BankaHesaplari item)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    // Fifteen seconds caps each request; a timeout throws and ends in the catch
                    // below.
                    client.Timeout = TimeSpan.FromSeconds(15);
                    SekerBankHesaplar hesap = new SekerBankHesaplar();
                    hesap.Hareketler = new List<HesapHareketi>();

                    //Örnek 2025.05.07 00:00
                    var (baslangicTarih, bitisTarih) = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7);
                    // The window from GetHaftalikTarihAraligi, built from the stored
                    // EntegrasyonSonTarih and a 7-day span, is sent as whole days: the start at
                    // 00:00 and the end at 23:59, so both boundary days are covered in full. If
                    // the range ran from 7 to 13 May 2025, the bank would get 2025.05.07 00:00 and
                    // 2025.05.13 23:59.
                    string startDate = baslangicTarih.Date.ToString("yyyy.MM.dd 00:00");
                    string endDate = bitisTarih.Date.ToString("yyyy.MM.dd 23:59");

                    // The endpoint comes from the SekerBankCashManagementAdresi app setting. The
                    // SOAPAction header names the operation and must agree with the operation
                    // element in the body.
                    var request = new HttpRequestMessage(HttpMethod.Post, System.Configuration.ConfigurationManager.AppSettings["SekerBankCashManagementAdresi"]);
                    request.Headers.Add("SOAPAction", "http://tempuri.org/GetTransactionsByTransactionDate");

                    // The credential fields go through SecurityElement.Escape so characters such
                    // as & or < are sent as XML entities; the account number and dates are
                    // inserted as they are.
                    string soapEnvelope = $@"<?xml version=""1.0"" encoding=""utf-8""?>
                        <soap:Envelope xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:soap=""http://schemas.xmlsoap.org/soap/envelope/"">
                            <soap:Body>
                                <GetTransactionsByTransactionDate xmlns=""http://tempuri.org/"">
                                    <userName>{System.Security.SecurityElement.Escape(item.EntegrasyonKullaniciAdi)}</userName>
                                    <password>{System.Security.SecurityElement.Escape(item.EntegrasyonKullaniciSifre)}</password>
                                    <customerNo>{System.Security.SecurityElement.Escape(item.EntegrasyonKullaniciAdi)}</customerNo>
                                    <accountNo>{item.HesapNo}</accountNo>
                                    <startDate>{startDate}</startDate>
                                    <endDate>{endDate}</endDate>
                                </GetTransactionsByTransactionDate>
                            </soap:Body>
                        </soap:Envelope>";
                    var content = new StringContent(soapEnvelope, Encoding.UTF8, "text/xml");
                    request.Content = content;
                    var response = await client.SendAsync(request);
                    // A non-success status throws here and is logged by the catch block.
                    response.EnsureSuccessStatusCode();
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        string xmlTxt = response.Content.ReadAsStringAsync().Result;
                        // The raw reply is stored through ResponseYaz before any parsing, so a
                        // reply that later fails to parse is still kept.
                        ResponseYaz(item.ID, xmlTxt);
                        XDocument doc = XDocument.Parse(xmlTxt);

                        // The error element is found by local name anywhere in the tree, so any
                        // namespace on it is ignored. Its HataDetay child is looked up without a
                        // namespace, and when none is found a fixed message is logged instead.
                        XElement hataElement = doc.Descendants().FirstOrDefault(e => e.Name.LocalName == "Hata");
                        if (hataElement != null)
                        {
                            string hataDetay = hataElement.Element("HataDetay")?.Value ?? "Bilinmeyen hata";
                            Logyaz(item.ID, DateTime.Now, "Şekerbank Entegrasyonu Api Hatası", hataDetay);
                            return null;
                        }

                        // The reply can list several accounts, so the one whose HesapNo equals
                        // this account's number is chosen by exact string comparison.
                        List<SekerBankHesaplar> hesaplar = ParseXmlMultipleAccounts(xmlTxt);
                        SekerBankHesaplar data = hesaplar.Where(x => x.Hesap.HesapNo == item.HesapNo).FirstOrDefault();

                        if (data == null)
                        {
                            Logyaz(item.ID, DateTime.Now, "Şekerbank Entegrasyonu Hata", "Lütfen doğru hesap Numarası Giriniz.");
                            return null;
                        }

                        // Only the summary and the filtered movements are copied into the fresh
                        // hesap object, whose list starts empty. An account with no movements
                        // still returns its summary with an empty list.
                        hesap.Hesap = data.Hesap;
                        //Tarihi olmayan hareket alınmaz.
                        if (data.Hareketler != null && data.Hareketler.Count > 0)
                        {
                            // Movements without a date are left out; the dated ones are kept.
                            data.Hareketler = data.Hareketler.Where(x => !string.IsNullOrWhiteSpace(x.HareketTarihi)).ToList();

                            hesap.Hareketler.AddRange(data.Hareketler);
                        }

                        if (hesap != null && hesap.Hesap != null)
                        {
                            return hesap;
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {
                        Logyaz(item.ID, DateTime.Now, "Şekerbank Entegrasyonu Api Hatası", response.Content.ReadAsStringAsync().Result);
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                Logyaz(item.ID, DateTime.Now, "Şekerbank Entegrasyonu Hata", ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Saves one account's fetched data in three steps on one context: upsert the live balance
        /// row, insert new movements, then advance the stored date. Each step calls SaveChanges on
        /// its own, so a failure part-way leaves the earlier rows saved; the caller logs the
        /// exception.
        /// </summary>
        public void HareketleriErpKaydet(Data.BankaHesaplari item, SekerBankHesaplar hesap)
        {
            // Multiplier that turns debit amounts negative in TutarEksiArti.
            int carpan = -1;
            string bankaadi = "ŞEKERBANK T.A.Ş.";
            using (var db = new Erp_EntitiyEntities())
            {
                // The currency row is matched on the account's DovizTuru, with 1 used when it is
                // null. Its MerkezBankasıKodu becomes ParaBirimi on the balance row and on each
                // inserted movement.
                Dovizturleri dovizturu = db.Dovizturleri.Where(hs => hs.DovizTuru == (item.DovizTuru == null ? (short)1 : item.DovizTuru)).FirstOrDefault();

                // The live balance row is keyed by account number and company code. It is created
                // on the first run and overwritten with the same fields on later runs.
                BankaHesaplariCanli hesapcanli = db.BankaHesaplariCanli.Where(bc => bc.HesapNo == item.HesapNo && bc.SirketKodu == sirketkodu).FirstOrDefault();
                if (hesapcanli == null)
                {
                    hesapcanli = new BankaHesaplariCanli();
                    hesapcanli.SirketKodu = sirketkodu;
                    hesapcanli.HesapNo = item.HesapNo;
                    hesapcanli.IBAN = item.Iban;
                    hesapcanli.BankaAdi = bankaadi;
                    hesapcanli.ParaBirimi = dovizturu.MerkezBankasıKodu;
                    hesapcanli.HesapErpId = item.ID;
                    hesapcanli.GuncellemeTarihi = DateTime.Now;
                    hesapcanli.SubeNo = item.Sube;
                    hesapcanli.GuncellemeTarihi = DateTime.Now;
                    hesapcanli.Bakiye = FiyatDonustur(hesap.Hesap.Bakiye);
                    // Available balance is the balance minus the blocked amount: Bakiye "1500.00"
                    // with BlokeTutari "200.00" gives 1300.00. A missing blocked amount parses to
                    // 0, so the whole balance counts as available.
                    hesapcanli.KullanilabilirBakiye = FiyatDonustur(hesap.Hesap.Bakiye) - FiyatDonustur(hesap.Hesap.BlokeTutari);
                    db.BankaHesaplariCanli.Add(hesapcanli);
                    db.SaveChanges();
                }
                else
                {
                    hesapcanli.SirketKodu = sirketkodu;
                    hesapcanli.HesapNo = item.HesapNo;
                    hesapcanli.IBAN = item.Iban;
                    hesapcanli.BankaAdi = bankaadi;
                    hesapcanli.ParaBirimi = dovizturu.MerkezBankasıKodu;
                    hesapcanli.HesapErpId = item.ID;
                    hesapcanli.GuncellemeTarihi = DateTime.Now;
                    hesapcanli.SubeNo = item.Sube;
                    hesapcanli.GuncellemeTarihi = DateTime.Now;
                    hesapcanli.Bakiye = FiyatDonustur(hesap.Hesap.Bakiye);
                    hesapcanli.KullanilabilirBakiye =FiyatDonustur(hesap.Hesap.Bakiye) - FiyatDonustur(hesap.Hesap.BlokeTutari);
                    db.SaveChanges();
                }

                // Counts only newly inserted movements for the closing log line; movements already
                // stored are not counted.
                int eklenecek = 0;

                    if(hesap.Hareketler != null && hesap.Hareketler.Count > 0)
                    {
                        Logyaz(item.ID, DateTime.Now, "Şekerbank Entegrasyonu", hesap.Hareketler.Count.ToString() + " Adet Hareket Sorgulandı.");
                        foreach (var hareket in hesap.Hareketler)
                        {
                            // Slashes in the date become dots, so 07/05/2025 turns into
                            // 07.05.2025. This dotted form is stored as IslemTarihi and is part of
                            // the duplicate lookup.
                            string islemtarihi = hareket.HareketTarihi.Replace("/", ".");
                            string islemsaati = hareket.HareketSaati;
                            string islemzamani = islemtarihi + " " + islemsaati;
                            // Builds the key that tells whether a movement is already stored:
                            // prefix, account number, transaction id, receipt number if any, raw
                            // amount text, reference number if any, then date and time. Account
                            // 123, IslemID 9, no receipt, amount 50.00 and reference R1 at
                            // 07.05.2025 10:15 give SKRB-123-9-50.00-R1-07.05.2025 10:15.
                            string hareketno = "SKRB-" + item.HesapNo + "-" + hareket.IslemID;
                            if (!string.IsNullOrEmpty(hareket.DekontNo))
                                hareketno += "-" + hareket.DekontNo;
                            hareketno += "-" + hareket.HareketTutari;
                            if (!string.IsNullOrEmpty(hareket.ReferansNo))
                                hareketno += "-" + hareket.ReferansNo;
                            hareketno += "-" + islemzamani;

                            // A movement counts as already stored only when both the key and the
                            // dotted date match an existing row. A match skips the insert, so
                            // rerunning an overlapping window adds nothing twice.
                            var hareketcanli = db.BankaHareketCanliTempOb.Where(h => h.ErpEntegrasyonId == hareketno && h.IslemTarihi == islemtarihi).FirstOrDefault();
                            if (hareketcanli == null)
                            {
                                var banka = db.Bankalar.Where(c => c.ID == item.BankaId);

                                hareketcanli = new BankaHareketCanliTempOb();
                                hareketcanli.Aciklama = hareket.Aciklama;
                                hareketcanli.SirketKodu = sirketkodu;
                                if (!string.IsNullOrEmpty(hareket.EkDetay1))
                                    hareketcanli.Aciklama += " Not: " + hareket.EkDetay1;
                                hareketcanli.BankaDriverId = Convert.ToInt32(banka.FirstOrDefault().EntegrasyonId);
                                hareketcanli.IslemNo = hareket.IslemID;
                                // Convert.ToDateTime reads the joined date and time with the
                                // current culture. A string it cannot read throws, which ends the
                                // save for this account.
                                hareketcanli.IslemZamaniDT = Convert.ToDateTime(islemzamani);
                                // A BorcAlacak value of D becomes B; any other value, including
                                // null, becomes A.
                                hareketcanli.AlacakBorc = (hareket.BorcAlacak == "D") ? "B" : "A";
                                hareketcanli.IslemAciklama = hareket.IslemAdi;
                                hareketcanli.IslemTarihi = islemtarihi;
                                hareketcanli.IslemSaati = islemsaati;
                                hareketcanli.ParaBirimi = dovizturu.MerkezBankasıKodu;
                                hareketcanli.Tutar = FiyatDonustur(hareket.HareketTutari);
                                // TutarEksiArti is the signed amount: it equals Tutar for A rows
                                // and is multiplied by carpan for B rows, so a B movement of 50.00
                                // is stored as -50.00.
                                hareketcanli.TutarEksiArti = hareketcanli.Tutar;
                                if (hareketcanli.AlacakBorc == "B")
                                    hareketcanli.TutarEksiArti = hareketcanli.TutarEksiArti * carpan;
                                hareketcanli.Durum = "0";
                                // Opening and closing balances come straight from the movement;
                                // values that fail to parse become 0 in FiyatDonustur.
                                hareketcanli.Bakiye = FiyatDonustur(hareket.AcilisBakiye);
                                hareketcanli.IslemSonrasiBakiye = FiyatDonustur(hareket.KapanisBakiye);
                                hareketcanli.BankaAdi = bankaadi;
                                hareketcanli.HesapNo = item.HesapNo;

                                // The counterparty tax number is kept only when it is present and
                                // differs from the owner's number in EntegrasyonMusteriVkno. When
                                // the two are equal, VKN stays unset.
                                if (!string.IsNullOrWhiteSpace(hareket.KarsiHesapVKNTCKN) && item.EntegrasyonMusteriVkno != hareket.KarsiHesapVKNTCKN)
                                {
                                    hareketcanli.VKN = hareket.KarsiHesapVKNTCKN;
                                }

                                hareketcanli.BankaHesapErpId = item.ID;
                                hareketcanli.ErpEntegrasyonId = hareketno;
                                db.BankaHareketCanliTempOb.Add(hareketcanli);
                                db.SaveChanges();
                                eklenecek++;
                            }
                            else
                            {
                                //Hareket varsa tekrar 1 de yapmayacak
                                hareketcanli.Durum = hareketcanli.Durum ?? "0";
                                db.SaveChanges();
                            }
                        }
                        // Both the queried and the inserted counts are logged, so their difference
                        // shows how many movements were already stored.
                        Logyaz(item.ID, DateTime.Now, "Şekerbank Entegrasyonu", eklenecek.ToString() + " Adet Hareket Kaydedildi.");
                    }
                    else
                    {
                        Logyaz(item.ID, DateTime.Now, "Şekerbank Entegrasyonu", "0 Adet Hareket Sorgulandı.");
                    }

                // The stored date is moved on only after every row is written. If writing a
                // movement fails, the next run fetches the same days again.
                var bankahesabi = db.BankaHesaplari.FirstOrDefault(hs => hs.ID == item.ID);
                if (bankahesabi.EntegrasyonSonTarih!=null)
                {
                    // The same 7-day range as the fetch. The new start is one day after this
                    // range's end, capped at today so it never points into the future.
                    var (baslangicTarih, bitisTarih) = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7);
                    // If this range ended on 13 May and today were 20 May, the next start would be
                    // 14 May. If today were 13 May, it would be capped to 13 May.
                    bankahesabi.EntegrasyonSonTarih = bitisTarih.AddDays(1);
                    if (bankahesabi.EntegrasyonSonTarih > DateTime.Now.Date)bankahesabi.EntegrasyonSonTarih = DateTime.Now.Date;
                }
                else
                {
                    // An account with no stored date gets today's date, and the next run computes
                    // its window from there.
                    bankahesabi.EntegrasyonSonTarih = DateTime.Now.Date;
                }
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Result of one fetch: the account summary and its movements, all kept as the strings read
        /// from the reply.
        /// </summary>
        public class SekerBankHesaplar
        {
            public HesapBilgisi Hesap { get; set; }
            public List<HesapHareketi> Hareketler { get; set; }
        }

        /// <summary>
        /// Account summary fields as text; FiyatDonustur parses Bakiye and BlokeTutari only when
        /// they are saved.
        /// </summary>
        public class HesapBilgisi
        {
            public string MusteriAdi { get; set; }
            public string IBAN { get; set; }
            public string MusteriNo { get; set; }
            public string HesapNo { get; set; }
            public string SubeNo { get; set; }
            public string SubeAdi { get; set; }
            public string BlokeTutari { get; set; }
            public string Bakiye { get; set; }
        }

        /// <summary>
        /// One movement as read from the reply; each field holds the element's text, or null when
        /// that element is missing.
        /// </summary>
        public class HesapHareketi
        {
            public string HareketTarihi { get; set; }
            public string HareketSaati { get; set; }
            public string HareketTutari { get; set; }
            public string DovizKodu { get; set; }
            public string BorcAlacak { get; set; }
            public string Aciklama { get; set; }
            public string AcilisBakiye { get; set; }
            public string KapanisBakiye { get; set; }
            public string IslemID { get; set; }
            public string IslemAdi { get; set; }
            public string KarsiHesapVKNTCKN { get; set; }
            public string DekontNo { get; set; }
            public string ReferansNo { get; set; }
            public string EkDetay1 { get; set; }
            public string EkDetay2 { get; set; }
            public string EkDetay3 { get; set; }
            public string EkDetay4 { get; set; }
            public string GonderenAdSoyad { get; set; }
        }

        /// <summary>
        /// Builds one SekerBankHesaplar per Account element, found by local name at any depth so
        /// the SOAP namespace is ignored. Child fields are read with names that carry no namespace,
        /// so a child that has one reads as null. An account with no movement elements still
        /// appears, with an empty list.
        /// </summary>
        public List<SekerBankHesaplar> ParseXmlMultipleAccounts(string xml)
        {
            XDocument doc = XDocument.Parse(xml);

            List<SekerBankHesaplar> hesaplar = new List<SekerBankHesaplar>();

            var accountElements = doc.Descendants().Where(e => e.Name.LocalName == "Account");

            foreach (var accountElement in accountElements)
            {
                var hesap = new HesapBilgisi
                {
                    MusteriAdi = accountElement.Element("MusteriAdi")?.Value,
                    IBAN = accountElement.Element("IBAN")?.Value,
                    MusteriNo = accountElement.Element("MusteriNo")?.Value,
                    HesapNo = accountElement.Element("HesapNo")?.Value,
                    SubeNo = accountElement.Element("SubeNo")?.Value,
                    SubeAdi = accountElement.Element("SubeAdi")?.Value,
                    BlokeTutari = accountElement.Element("BlokeTutari")?.Value,
                    Bakiye = accountElement.Element("Bakiye")?.Value
                };

                var hareketler = new List<HesapHareketi>();
                // Movements are the direct HesapHareketleri children of the account element, one
                // element per movement.
                var hareketElements = accountElement.Elements("HesapHareketleri");

                foreach (var hareketElement in hareketElements)
                {
                    var hareket = new HesapHareketi
                    {
                        HareketTarihi = hareketElement.Element("HareketTarihi")?.Value,
                        HareketSaati = hareketElement.Element("HareketSaati")?.Value,
                        HareketTutari = hareketElement.Element("HareketTutari")?.Value,
                        DovizKodu = hareketElement.Element("DovizKodu")?.Value,
                        BorcAlacak = hareketElement.Element("BorcAlacak")?.Value,
                        Aciklama = hareketElement.Element("Aciklama")?.Value,
                        AcilisBakiye = hareketElement.Element("AcilisBakiye")?.Value,
                        KapanisBakiye = hareketElement.Element("KapanisBakiye")?.Value,
                        IslemID = hareketElement.Element("IslemID")?.Value,
                        IslemAdi = hareketElement.Element("IslemAdi")?.Value,
                        KarsiHesapVKNTCKN = hareketElement.Element("KarsiHesapVKNTCKN")?.Value,
                        DekontNo = hareketElement.Element("DekontNo")?.Value,
                        EkDetay1 = hareketElement.Element("EkDetay1")?.Value,
                        EkDetay2 = hareketElement.Element("EkDetay2")?.Value,
                        EkDetay3 = hareketElement.Element("EkDetay3")?.Value,
                        EkDetay4 = hareketElement.Element("EkDetay4")?.Value,
                        GonderenAdSoyad = hareketElement.Element("GonderenAdSoyad")?.Value,
                    };

                    // A movement is dropped only when it has no date, no amount and no transaction
                    // id; a date or an amount, or an id alone, keeps it. Rows kept here without a
                    // date are removed later in GetHesapHareketleri.
                    if (!(string.IsNullOrEmpty(hareket.HareketTarihi) && 
                        string.IsNullOrEmpty(hareket.HareketTutari)) || 
                        !string.IsNullOrEmpty(hareket.IslemID))
                    {
                        hareketler.Add(hareket);
                    }
                }

                hesaplar.Add(new SekerBankHesaplar
                {
                    Hesap = hesap,
                    Hareketler = hareketler
                });
            }

            return hesaplar;
        }

        /// <summary>
        /// Every amount written to the live tables passes through here: balance, blocked amount,
        /// movement amount, and the opening and closing balances.
        /// </summary>
        private decimal FiyatDonustur(string fiyat)
        {
            decimal fiyatd = 0;
            try
            {
                // The dot is swapped for a comma before parsing as tr-TR, so "1234.56" becomes
                // "1234,56" and reads as 1234.56 whatever the server's culture. Null or
                // unparseable input yields 0.
                fiyatd = Decimal.Parse(fiyat.Replace(".", ","), System.Globalization.CultureInfo.GetCultureInfo("tr-TR"));
            }
            catch
            {
                fiyatd = 0;
            }
            return fiyatd;
        }
    }
}
