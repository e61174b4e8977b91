/*
 * Pulls account data for one bank's integrated accounts from an HTTP JSON service and writes it
 * into ERP tables. HareketleriSorgulaVeAl picks the active accounts assigned to this host and, for
 * each one, GetHesapHareketleri posts a date-range query and turns the reply into a ZRTKhesap, or
 * null on any failure. HareketleriErpKaydet then upserts the live balance row, inserts movements
 * not already stored and finally moves the account's last-queried date forward. Both per-account
 * methods catch and log their own exceptions, so one failing account does not stop the loop.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using IxvoFen.Data;
using IxvoFen.Services;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Serilog;

namespace IxvoFen.Bankalar
{
    public class ZiraatKatilim : Entegrasyon
    {
        /// <summary>
        /// Company code stamped on every balance and movement row written here, and part of the key
        /// used to find an existing balance row.
        /// </summary>
        private string sirketkodu = "001";

        /// <summary>
        /// Entry point. Accounts are handled one after another, and each fetch is awaited before
        /// the next account starts.
        /// </summary>
        public async Task HareketleriSorgulaVeAl()
        {
            using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
            {
                // String key matched against Bankalar.EntegrasyonId to find the bank whose
                // accounts this class handles.
                var entegrasyonId = "52";
                // Only accounts whose EntegrasyonSunucu equals this machine's host name are
                // selected, so each host works only on the accounts assigned to it.
                string sunucuadi = System.Net.Dns.GetHostName();
                // If no bank row has this integration id, banka is null and the account query
                // below throws.
                var banka = erp.Bankalar.Where(b => b.EntegrasyonId == entegrasyonId).FirstOrDefault();

                // An account qualifies only if it is active, belongs to the bank found above and
                // has a non-empty integration id and user name. ToList loads them all before the
                // loop starts.
                List<BankaHesaplari> bankahesaplari = erp.BankaHesaplari.Where(b => b.EntegrasyonId != null && b.EntegrasyonId != "" && b.Aktif == true
                && b.EntegrasyonKullaniciAdi != ""
                && b.EntegrasyonKullaniciAdi != null
                && b.BankaId == banka.ID
                && b.EntegrasyonSunucu == sunucuadi).ToList();

                // GetHesapHareketleri returns null both on errors and when the account is not in
                // the reply; either way nothing is saved for that account.
                foreach (var item in bankahesaplari)
                {
                    ZRTKhesap hesap = await GetHesapHareketleri(item);
                    if (hesap != null)
                    {
                        HareketleriErpKaydet(item, hesap);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a ZRTKhesap only when the reply holds an account whose number matches
        /// item.HesapNo, so a non-null result always has HesapBilgisi set. Every other outcome
        /// returns null, and all but one of them are logged through Logyaz.
        /// </summary>
        private async Task<ZRTKhesap> GetHesapHareketleri(BankaHesaplari item)
        {
            // Captured once, so every log entry from this call carries the same query time.
            var sorgulamaTarihi = DateTime.Now;
            try
            {
                using (var client = new HttpClient())
                {
                    // A request running past 15 seconds throws; the catch at the end logs it and
                    // returns null.
                    client.Timeout = TimeSpan.FromSeconds(15);
                    var url = System.Configuration.ConfigurationManager.AppSettings["ZiraatKatilimHesapServisiAdresi"];

                    // The range is derived from the account's stored last-queried date, the same
                    // way HareketleriErpKaydet derives it before saving the new end date.
                    var (baslangicTarihiDateTime, bitisTarihiDateTime) = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7);

                    DateTime baslangictarihi = baslangicTarihiDateTime;
                    // 604800000 ms is exactly 7 days (7 × 24 × 3600 × 1000). A range longer than
                    // that is cut to the 7 days ending at bitisTarihiDateTime. For example, a range
                    // from the 1st to the 20th becomes the 13th to the 20th.
                    if ((bitisTarihiDateTime - baslangictarihi).TotalMilliseconds > 604800000)
                    {
                        baslangictarihi = bitisTarihiDateTime.AddDays(-7);
                    }

                    var kullaniciadi = item.EntegrasyonKullaniciAdi;
                    var sifre = item.EntegrasyonKullaniciSifre;

                    // Json.NET writes the anonymous type's property names as the JSON keys, and
                    // the two DateTime values in its default ISO 8601 format.
                    var postData = new
                    {
                        accountId = item.EntegrasyonKullaniciKey, // bankanmızdan aldığımız erp dosya no 
                        baslangicTarihi = baslangictarihi,
                        bitisTarihi = bitisTarihiDateTime
                    };

                    string serializerdata = JsonConvert.SerializeObject(postData);

                    // The outgoing body is recorded against the account before it is sent.
                    RequestYaz(item.ID, serializerdata);

                    var content = new StringContent(serializerdata, System.Text.Encoding.UTF8, "application/json");

                    // HTTP Basic scheme: user name and password are joined with a colon, taken as
                    // ASCII bytes and Base64 encoded into the Authorization header.
                    var byteArray = Encoding.ASCII.GetBytes(kullaniciadi + ":" + sifre);

                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(byteArray));

                    HttpResponseMessage response = Task.Run(() => client.PostAsync(url, content)).Result;
                    var responsestr = await response.Content.ReadAsStringAsync();
                    // The raw body is stored before parsing, so even a reply that fails to parse
                    // is kept.
                    ResponseYaz(item.ID, responsestr);
                    // The body is parsed whatever the HTTP status; a non-JSON body makes Parse
                    // throw, and the catch below logs it.
                    JObject jsonObject = JObject.Parse(responsestr);
                    JToken returncode = jsonObject.SelectToken("returnCode");
                    JToken AccountReportV2Response = jsonObject["AccountReportV2Response"];
                    ZRTKhesap hesap = new ZRTKhesap();
                    // Any top-level returnCode, whatever its value, is treated as a failure; its
                    // returnMessage becomes the exception text that the catch logs.
                    if (returncode != null)
                    {
                        throw new Exception(jsonObject.SelectToken("returnMessage").ToString());
                    }
                    if (AccountReportV2Response != null)
                    {
                        // No ErrorMessage means the account data is read; otherwise that message
                        // is logged and null returned.
                        if (jsonObject["AccountReportV2Response"]["AccountReportV2Result"]["ErrorMessage"] == null)
                        {
                            // This node may arrive as an array of accounts or as one account
                            // object. The two blocks below apply the same matching and reading to
                            // each shape.
                            JToken HesapBilgisiDetail = jsonObject["AccountReportV2Response"]["AccountReportV2Result"]["AccountDetail"]["BankaHesaplariClassDetail"]["BankaHesaplari"]["HesapBilgisiDetail"];
                            if (HesapBilgisiDetail.Type == JTokenType.Array)
                            {
                                foreach (JToken child in HesapBilgisiDetail)
                                {
                                    JObject element = (JObject)child;
                                    // Once one element has matched, the rest are skipped, so the
                                    // first account with a matching number wins.
                                    if (hesap.HesapBilgisi == null)
                                    {
                                        string hesapno = element["HesapTanimi"]["HesapNumarasi"].ToString();
                                        // Only the reply's number is trimmed before the exact,
                                        // case-sensitive comparison. For example, "123 " from the
                                        // reply matches a stored "123", but a stored "123 " would
                                        // not match.
                                        if (hesapno.Trim() == item.HesapNo)
                                        {
                                            hesap.HesapBilgisi = element["HesapTanimi"].ToObject<ZRTKhesapTanimi>();
                                            // An empty HesapHareketleri node leaves Hareketler
                                            // null, which later means no movements.
                                            if (element["HesapHareketleri"].HasValues)
                                            {
                                                JToken HesapHareketiDetail = element["HesapHareketleri"]["HesapHareketiDetail"];
                                                // Movements, like accounts, come either as an array
                                                // or as a single object; both shapes are read into
                                                // the same list.
                                                if (HesapHareketiDetail.Type == JTokenType.Array)
                                                {
                                                    foreach (JToken innerchild in HesapHareketiDetail)
                                                    {
                                                        JObject innerelement = (JObject)innerchild;
                                                        // The list is created only when the first movement
                                                        // is read, so Hareketler stays null when none
                                                        // arrived.
                                                        hesap.Hareketler = hesap.Hareketler ?? new List<ZRTKhesapHareketleri>();
                                                        hesap.Hareketler.Add(innerelement.ToObject<ZRTKhesapHareketleri>());
                                                    }
                                                }
                                                if (HesapHareketiDetail.Type == JTokenType.Object)
                                                {
                                                    JObject innerelement = (JObject)HesapHareketiDetail;
                                                    hesap.Hareketler = hesap.Hareketler ?? new List<ZRTKhesapHareketleri>();
                                                    hesap.Hareketler.Add(innerelement.ToObject<ZRTKhesapHareketleri>());
                                                }
                                            }
                                        }

                                    }
                                }
                            }

                            // Same handling as the array case, for a reply holding just one
                            // account.
                            if (HesapBilgisiDetail.Type == JTokenType.Object)
                            {
                                JObject element = (JObject)HesapBilgisiDetail;
                                if (hesap.HesapBilgisi == null)
                                {
                                    string hesapno = element["HesapTanimi"]["HesapNumarasi"].ToString();
                                    if (hesapno.Trim() == item.HesapNo)
                                    {
                                        hesap.HesapBilgisi = element["HesapTanimi"].ToObject<ZRTKhesapTanimi>();
                                        if (element["HesapHareketleri"].HasValues)
                                        {
                                            JToken HesapHareketiDetail = element["HesapHareketleri"]["HesapHareketiDetail"];
                                            if (HesapHareketiDetail.Type == JTokenType.Array)
                                            {
                                                foreach (JToken innerchild in HesapHareketiDetail)
                                                {
                                                    JObject innerelement = (JObject)innerchild;
                                                    hesap.Hareketler = hesap.Hareketler ?? new List<ZRTKhesapHareketleri>();
                                                    hesap.Hareketler.Add(innerelement.ToObject<ZRTKhesapHareketleri>());
                                                }
                                            }
                                            if (HesapHareketiDetail.Type == JTokenType.Object)
                                            {
                                                JObject innerelement = (JObject)HesapHareketiDetail;
                                                hesap.Hareketler = hesap.Hareketler ?? new List<ZRTKhesapHareketleri>();
                                                hesap.Hareketler.Add(innerelement.ToObject<ZRTKhesapHareketleri>());
                                            }
                                        }
                                    }

                                }
                            }
                            // No matching account means nothing is saved for it, and its
                            // last-queried date is not advanced.
                            if (hesap.HesapBilgisi == null)
                            {
                                Logyaz(item.ID, sorgulamaTarihi, "Ziraat Katılım Entegrasyonu Hata", "Hesap Bulunamadı.Lütfen hesap numarası veya musteri numarasını kontrol edip tekrar deneyiniz.");
                                return null;
                            }
                            return hesap;

                        }
                        else
                        {
                            Logyaz(item.ID, sorgulamaTarihi, "Ziraat Katılım Entegrasyonu Hata", jsonObject["AccountReportV2Response"]["AccountReportV2Result"]["ErrorMessage"].ToString());
                            return null;
                        }
                    }
                    else
                    {
                        // A reply with neither returnCode nor AccountReportV2Response returns null
                        // without a log entry.
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Timeouts, parse errors and absent JSON paths all end here; the full exception
                // text is logged and null returned.
                Logyaz(item.ID, sorgulamaTarihi, "Ziraat Katılım Entegrasyonu Hata", ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// Writes in a set order: balance row first, then movements, and the last-queried date only
        /// at the end.
        /// </summary>
        private void HareketleriErpKaydet(BankaHesaplari item, ZRTKhesap hesap)
        {
            // One timestamp is used for the balance update time and for every log entry in this
            // call.
            DateTime simdi = DateTime.Now;
            try
            {
                string parabirimi = "";
                // The currency code is trimmed and uppercased, and "TL" becomes "TRY". For
                // example, " tl" gives "TRY" and "usd " gives "USD".
                if (hesap.HesapBilgisi.HesapCinsi.Trim().ToUpper() == "TL")
                {
                    parabirimi = "TRY";
                }
                else
                {
                    parabirimi = hesap.HesapBilgisi.HesapCinsi.Trim().ToUpper();
                }
                // The same bank name is written to the balance row and to every movement row.
                string bankaadi = "ZİRAAT KATILIM BANKASI A.Ş.";
                using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
                {
                    // A balance row is identified by currency, account number and company code.
                    // Only one is taken, and a missing one is created below.
                    var bankahesapcanli = erp.BankaHesaplariCanli.Where(bc => bc.ParaBirimi == parabirimi
                       && bc.HesapNo == hesap.HesapBilgisi.HesapNumarasi && bc.SirketKodu == sirketkodu).FirstOrDefault();

                    // New rows get the full account description; existing rows only get the update
                    // time and the two balances.
                    if (bankahesapcanli == null)
                    {
                        bankahesapcanli = new BankaHesaplariCanli();
                        bankahesapcanli.SirketKodu = sirketkodu;
                        bankahesapcanli.HesapNo = hesap.HesapBilgisi.HesapNumarasi.Trim();
                        bankahesapcanli.BankaAdi = bankaadi;
                        bankahesapcanli.ParaBirimi = parabirimi;
                        bankahesapcanli.HesapErpId = item.ID;
                        bankahesapcanli.GuncellemeTarihi = simdi;
                        bankahesapcanli.SubeNo = hesap.HesapBilgisi.SubeNumarasi.Trim();
                        bankahesapcanli.Bakiye = FiyatDonustur(hesap.HesapBilgisi.Bakiye);
                        bankahesapcanli.KullanilabilirBakiye = FiyatDonustur(hesap.HesapBilgisi.KullanilabilirBakiye);
                        erp.BankaHesaplariCanli.Add(bankahesapcanli);
                        erp.SaveChanges();
                    }
                    else
                    {
                        bankahesapcanli.GuncellemeTarihi = simdi;
                        bankahesapcanli.Bakiye = FiyatDonustur(hesap.HesapBilgisi.Bakiye);
                        bankahesapcanli.KullanilabilirBakiye = FiyatDonustur(hesap.HesapBilgisi.KullanilabilirBakiye);
                        erp.SaveChanges();
                    }

                }
                // Counts only newly inserted movements, so the "Kaydedildi" count can be smaller
                // than the "Sorgulandı" count when some movements were already stored.
                int hareketsayisi = 0;
                if (hesap.Hareketler != null)
                {
                    Logyaz(item.ID, simdi, "Ziraat Katılım Entegrasyonu", hesap.Hareketler.Count().ToString() + " Adet Hareket Sorgulandı.");
                    foreach (var hareket in hesap.Hareketler)
                    {


                        // Each movement uses its own context and SaveChanges. If one fails, the
                        // earlier ones stay saved, the rest are skipped and the date is not
                        // advanced; the key lookup below stops them from being inserted twice on
                        // the next run.
                        using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
                        {
                            // Every slash in the date becomes a dot, and the result is both stored
                            // and used in the key.
                            string islemtarihi = hareket.Tarih.Trim().Replace("/", ".");
                            string islemsaati = hareket.Saat.Trim();
                            // Composite key built from a prefix, the account number, receipt,
                            // customer and reference numbers, operation code, date and time. For
                            // example, account 100, receipt 7, customer 9, reference 3, code X and
                            // time 10:00 give "ZRTK-100-7-9-3-X-<date>-10:00".
                            string hareketno = "ZRTK-" + item.HesapNo + "-" + hareket.DekontNo + "-" + hareket.MusteriNo + "-" + hareket.ReferansNo.ToString() + "-" + hareket.IslemKodu + "-" + islemtarihi + "-" + islemsaati;
                            // A row matching the key, date and account counts as already stored.
                            // Running the same range again therefore updates rows instead of
                            // adding new ones.
                            var bankahesaphareket = erp.BankaHareketCanliTempOb.Where(h => h.ErpEntegrasyonId == hareketno
                                           && h.IslemTarihi == islemtarihi
                                           && h.HesapNo == item.HesapNo).FirstOrDefault();
                            if (bankahesaphareket == null)
                            {
                                bankahesaphareket = new BankaHareketCanliTempOb();

                                bankahesaphareket.SirketKodu = sirketkodu;

                                IQueryable<Data.Bankalar> banka = erp.Bankalar.Where(c => c.ID == item.BankaId);
                                // The bank's EntegrasyonId string is converted to an int and used
                                // as the driver id.
                                bankahesaphareket.BankaDriverId = Convert.ToInt32(banka.FirstOrDefault().EntegrasyonId);
                                // Date and time are joined with a space and parsed with the tr-TR
                                // culture, in which the day comes before the month.
                                bankahesaphareket.IslemZamaniDT = Convert.ToDateTime(islemtarihi + " " + islemsaati, CultureInfo.GetCultureInfo("tr-TR"));
                                bankahesaphareket.Aciklama = hareket.Aciklamalar.Trim();
                                if (!string.IsNullOrWhiteSpace(hareket.KarsiHesapVKNo))
                                {
                                    bankahesaphareket.VKN = hareket.KarsiHesapVKNo.Trim();
                                }
                                // Operation code and description are joined with no separator
                                // between them.
                                bankahesaphareket.IslemAciklama = hareket.IslemKodu + hareket.Aciklamalar;
                                // Stored as SonBakiye plus HareketTutari. For example, "100.00"
                                // and "-25.50" give 74.50.
                                bankahesaphareket.IslemSonrasiBakiye = FiyatDonustur(hareket.SonBakiye.Trim()) + FiyatDonustur(hareket.HareketTutari.Trim());
                                // A positive amount gives "A", while zero or a negative amount
                                // gives "B". For example, "-25.50" gives "B".
                                bankahesaphareket.AlacakBorc = (Convert.ToDecimal(hareket.HareketTutari) > 0) ? "A" : "B";
                                bankahesaphareket.IslemTarihi = islemtarihi;
                                bankahesaphareket.IslemSaati = islemsaati;
                                bankahesaphareket.ParaBirimi = parabirimi;
                                // Tutar drops the minus sign and TutarEksiArti keeps it. For
                                // example, "-25.50" gives 25.50 and -25.50.
                                bankahesaphareket.Tutar = FiyatDonustur(hareket.HareketTutari.Replace("-", ""));
                                bankahesaphareket.TutarEksiArti = FiyatDonustur(hareket.HareketTutari);
                                bankahesaphareket.DekontNo = hareket.DekontNo.Trim();
                                // New rows always start with status "0".
                                bankahesaphareket.Durum = "0";
                                bankahesaphareket.Bakiye = FiyatDonustur(hareket.SonBakiye);
                                bankahesaphareket.BankaAdi = bankaadi;
                                bankahesaphareket.HesapNo = item.HesapNo.Trim();
                                // Null stays null here, while VKN above is set only for a
                                // non-blank value.
                                bankahesaphareket.AlacakliVKN = hareket.KarsiHesapVKNo?.Trim();
                                bankahesaphareket.BankaHesapErpId = item.ID;
                                bankahesaphareket.ErpEntegrasyonId = hareketno;
                                erp.BankaHareketCanliTempOb.Add(bankahesaphareket);
                                erp.SaveChanges();
                                hareketsayisi++;
                            }
                            else
                            {
                                // Existing rows only get their description and VKN refreshed. Status,
                                // amounts and balances are not touched.
                                bankahesaphareket.Aciklama = hareket.Aciklamalar.Trim();
                                if (!string.IsNullOrWhiteSpace(hareket.KarsiHesapVKNo))
                                {
                                    // On existing rows, VKN is replaced only when the counterparty
                                    // number differs from the account's own customer number,
                                    // compared untrimmed.
                                    if (item.EntegrasyonMusteriVkno != hareket.KarsiHesapVKNo)
                                    {
                                        bankahesaphareket.VKN = hareket.KarsiHesapVKNo.Trim();
                                    }
                                }
                                // An existing status is kept; "0" is filled in only when it is
                                // null.
                                bankahesaphareket.Durum = bankahesaphareket.Durum ?? "0";
                                erp.SaveChanges();
                            }

                        }
                    }
                    Logyaz(item.ID, simdi, "Ziraat Katılım Entegrasyonu", hareketsayisi.ToString() + " Adet Hareket Kaydedildi.");
                }
                else
                {
                    Logyaz(item.ID, simdi, "Ziraat Katılım Entegrasyonu", "0 Adet Hareket Sorgulandı.");
                }
                using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
                {
                    BankaHesaplari hsp = erp.BankaHesaplari.Where(hs => hs.ID == item.ID).FirstOrDefault();
                    // Derives the range again from the same stored date that GetHesapHareketleri
                    // used for the request.
                    var (baslangicTarihiDateTime, bitisTarihiDateTime) = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7);

                    // The last-queried date is moved forward and saved only after the balance and
                    // every movement are written. If a step above throws, the next run fetches the
                    // same range again.
                    hsp.EntegrasyonSonTarih = bitisTarihiDateTime;
                    erp.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // Whatever was saved before the exception, such as the balance row, stays in
                // place.
                Logyaz(item.ID, simdi, "Ziraat Katılım Entegrasyonu Hata:", ex.ToString());
            }

        }

        /// <summary>
        /// With the invariant culture, a dot is the decimal point and a comma is read as a group
        /// separator. For example, "1234.56" and "1,234.56" both give 1234.56. A null input throws
        /// ArgumentNullException and non-numeric text throws FormatException.
        /// </summary>
        private Decimal FiyatDonustur(string paraMiktari)
        {
            return Decimal.Parse(paraMiktari, CultureInfo.InvariantCulture);
        }
    }
    /// <summary>
    /// One movement, filled by Json.NET's ToObject from a HesapHareketiDetail element. All values
    /// stay strings; amounts are parsed later by FiyatDonustur.
    /// </summary>
    public class ZRTKhesapHareketleri
    {
        public string ReferansNo { get; set; }
        public string Saat { get; set; }
        public string DekontNo { get; set; }
        public string Tarih { get; set; }
        public string Aciklamalar { get; set; }
        public string HareketTutari { get; set; }
        public string SonBakiye { get; set; }
        public string EkBilgi3 { get; set; }
        public string EkBilgi4 { get; set; }
        public string MusteriNo { get; set; }
        public string IslemKodu { get; set; }
        public string EkBilgi1 { get; set; }
        public string EkBilgi2 { get; set; }
        public string SiraNo { get; set; }
        public string KarsiHesapVKNo { get; set; }
    }
    /// <summary>
    /// Account description read from the HesapTanimi node. HesapCinsi, HesapNumarasi, SubeNumarasi
    /// and the two balances are what the save step uses.
    /// </summary>
    public class ZRTKhesapTanimi
    {
        public string SubeAdi { get; set; }
        public string AcilisTarihi { get; set; }
        public string Bakiye { get; set; }
        public string KrediliKullanilabilirBakiye { get; set; }
        public string HesapCinsi { get; set; }
        public string KrediLimiti { get; set; }
        public string HesapTuru { get; set; }
        public string HesapAdi { get; set; }
        public string HesapNumarasi { get; set; }
        public string BlokeMeblag { get; set; }
        public string MusteriNo { get; set; }
        public string SubeNumarasi { get; set; }
        public string VadeTarihi { get; set; }
        public string FaizOrani { get; set; }
        public string SonHareketTarihi { get; set; }
        public string KullanilabilirBakiye { get; set; }
    }

    /// <summary>
    /// Result of one account query: HesapBilgisi is set whenever GetHesapHareketleri returns this,
    /// and Hareketler is null when no movement was read.
    /// </summary>
    public class ZRTKhesap
    {
        public ZRTKhesapTanimi HesapBilgisi { get; set; }
        public List<ZRTKhesapHareketleri> Hareketler { get; set; }
    }

}
