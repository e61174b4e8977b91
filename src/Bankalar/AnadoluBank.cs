/*
 * Pulls account movements from the bank's HTTP API and writes them into ERP tables.
 * HareketleriSorgulaVeAl finds the bank record and this machine's active accounts. For each
 * account, GetHesapHareketleri works out a query window from the account's last fetch date, gets a
 * token and posts the movement query. HareketleriErpKaydet then upserts the live balance row,
 * inserts movements not already stored and moves the last fetch date forward. The two methods
 * share the sorguBitis field, so for a given account the save must follow its own query with no
 * other query in between.
 */
using Newtonsoft.Json;
using IxvoFen.Data;
using IxvoFen.Services;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace IxvoFen.Bankalar
{
    public class AnadoluBank : Entegrasyon
    {
        /// <summary>
        /// Both endpoints come from the app settings. A missing key leaves the value null, and the
        /// HTTP call then throws; the exception is caught and logged per account.
        /// </summary>
        private static readonly string TokenUrl = System.Configuration.ConfigurationManager.AppSettings["AnadoluBankTokenAdresi"];
        private static readonly string GatewayUrl = System.Configuration.ConfigurationManager.AppSettings["AnadoluBankHesapHareketleriAdresi"];
        private readonly string sirketkodu = "001";

        // Başlangıç-bitiş arası en fazla 2 gün olmalı.
        private static readonly TimeSpan MaxPencere    = TimeSpan.FromDays(2);
        // Hangi tarihe kadar geriden çekme yapabiliriz. 60 gün max geriye dönüş.
        private static readonly TimeSpan MaxGeriyeDonus = TimeSpan.FromDays(60);
        // The end of the range the last request asked for; the save stores it as the last date.
        private DateTime sorguBitis;

        /// <summary>
        /// Sorgu aralığını hesaplar:
        /// - Başlangıç: DB'deki son çekme tarihi (en fazla 60 gün geriye, en fazla bugün)
        /// - Bitiş     : (Başlangıç + 2 gün) veya now — hangisi ilk dolarsa
        /// - DB'de tarih yoksa 2 gün öncesinden başlanır.
        /// </summary>
        private static (DateTime baslangic, DateTime bitis) GetTarihAraligi(DateTime? entegrasyonSonTarih)
        {
            // Reading the clock once means every clamp and comparison below uses the same instant.
            DateTime now       = DateTime.Now;
            DateTime enSon     = now - MaxGeriyeDonus;

            // With no stored date, the window starts one full window back. For example, if now is
            // day 10 at 12:00, the start is day 8 at 12:00 and the end is now.
            DateTime kaynak    = entegrasyonSonTarih ?? (now - MaxPencere);
            // A stored date 70 days old is raised to exactly 60 days before now. A date in the
            // future is lowered to now, which makes start equal end so the caller skips the
            // account.
            if (kaynak < enSon) kaynak = enSon;
            if (kaynak > now)   kaynak = now; // gelecek bir tarih olmasın

            // For a stored date of day 1 at 00:00 with now at day 10, the end is day 3 at 00:00.
            // Repeated runs therefore walk through a backlog two days at a time.
            DateTime ilk       = kaynak + MaxPencere;   // başlangıçtan 2 gün sonrası
            DateTime bitis     = ilk > now ? now : ilk; // bugünden geçmesin

            return (kaynak, bitis);
        }

        /// <summary>
        /// Entry point for one run. It processes this bank's accounts one after another and returns
        /// early, after logging, when the bank record is missing.
        /// </summary>
        public async Task HareketleriSorgulaVeAl()
        {
            using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
            {
                // Only accounts whose EntegrasyonSunucu equals this machine's host name are
                // processed; accounts assigned to another host are left alone here.
                string sunucuadi = System.Net.Dns.GetHostName();
                var entegrasyonId = "3";
                // If several bank rows share this integration id and company code, whichever one
                // FirstOrDefault returns is used.
                var banka = erp.Bankalar.Where(b => b.EntegrasyonId == entegrasyonId && b.SirketKodu == sirketkodu).FirstOrDefault();
                if (banka == null)
                {
                    ServiceHelper.LogYaz("AnadoluBank: Banka kaydı bulunamadı (EntegrasyonId=" + entegrasyonId + ", SirketKodu=" + sirketkodu + ")");
                    return;
                }

                // Inactive accounts, and accounts of other banks, are excluded before any HTTP
                // call is made.
                List<BankaHesaplari> bankahesaplari = erp.BankaHesaplari.Where(b => b.BankaId == banka.ID && b.Aktif == true && b.EntegrasyonSunucu== sunucuadi).ToList();
                foreach (BankaHesaplari item in bankahesaplari)
                {
                    // Each call is awaited before the next starts. This keeps sorguBitis tied to
                    // the account that is about to be saved.
                    Ekstre response = await GetHesapHareketleri(item);
                    // A null result means the window was empty, a call failed, or no statement
                    // matched the account. Nothing is saved in that case, and the last fetch date
                    // stays put, so the same window is tried again next run.
                    if (response != null)
                    {
                        HareketleriErpKaydet(item, response);
                    }
                }
            }
        }
        /// <summary>
        /// Token reply shape. Newtonsoft maps the JSON fields onto these names, and only
        /// access_token is read.
        /// </summary>
        public class TokenResponse
        {

            public string access_token { get; set; }
            public string token_type { get; set; }
            public int expires_in { get; set; }
            public string refresh_token { get; set; }
        }
        /// <summary>
        /// Movement reply shape. A sonucKodu of 0 is the only value treated as success.
        /// </summary>
        public  class AnadoluBankResponse
        {
            public int sonucKodu { get; set; }
            public string sorguId { get; set; }
            public string sonucKoduAciklama { get; set; }
            public List<Ekstre> ekstreler { get; set; }
        }

        public class Ekstre
        {
            /// <summary>
            /// hesapNo and ekNo here are matched against the two halves of the account's HesapNo to
            /// pick this account's statement.
            /// </summary>
            public HesapBilgisi hesapBilgisi { get; set; }
            public List<MuhasebeKayit> muhasebeKayitlari { get; set; }
        }

        public class HesapBilgisi
        {
            public int subeKod { get; set; }
            public string subeAdi { get; set; }
            public int hesapNo { get; set; }
            public int ekNo { get; set; }
            public string acilisTarihi { get; set; }
            public string paraBirimi { get; set; }
            public string hesapTipi { get; set; }
            public decimal acilisBakiyesi { get; set; }
            public decimal kapanisBakiyesi { get; set; }
            public decimal kullanilabilirBakiye { get; set; }
            public decimal blokeTutar { get; set; }
            public decimal bakiye { get; set; }
            public string iban { get; set; }
        }

        /// <summary>
        /// One ledger line. pk feeds the duplicate key, the two date strings feed TarihParse, and a
        /// borcAlacak value of "B" marks a debit.
        /// </summary>
        public class MuhasebeKayit
        {
            public int sira { get; set; }
            public string muhasebeTarihi { get; set; }
            public int islemSubesi { get; set; }
            public string muhasebeReferansKodu { get; set; }
            public int muhasebeReferansNo { get; set; }
            public int kayitNumarasi { get; set; }
            public string aciklama { get; set; }
            public string borcAlacak { get; set; }
            public decimal tutar { get; set; }
            public decimal bakiye { get; set; }
            public string gerceklesmeTarihi { get; set; }
            public string gonderenAdSoyad { get; set; }
            public string gonderenHesapNo { get; set; }
            public string gonderenKimlikNo { get; set; }
            public string aliciHesapNo { get; set; }
            public string mt940Kodu { get; set; }
            public string mt940Aciklamasi { get; set; }
            public string pk { get; set; }
        }

        /// <summary>
        /// Returns the statement for one account, or null on a skipped window, an HTTP error, a
        /// non-zero result code, no match, or any exception.
        /// </summary>
        private async Task<Ekstre> GetHesapHareketleri(BankaHesaplari item)
        {
            try
            {
                var (baslangicDt, bitisDt) = GetTarihAraligi(item.EntegrasyonSonTarih);
                // sorguBitis is set before the empty-window check, so it holds this account's
                // window end even when the method returns null.
                sorguBitis = bitisDt;

                // Start and end are equal when the stored date is at or after now; there is
                // nothing to ask for.
                if (bitisDt <= baslangicDt)
                {
                    Logyaz(item.ID, DateTime.Now, "AnadoluBank Entegrasyonu",
                        $"Atlandı: sorgu aralığı yok (baslangic={baslangicDt:yyyy-MM-dd HH:mm:ss}, bitis={bitisDt:yyyy-MM-dd HH:mm:ss})");
                    return null;
                }

                // Both ends are sent as day.month.year with 24-hour time, formatted with the
                // Turkish culture.
                string baslangicTarih = baslangicDt.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.GetCultureInfo("tr-TR"));
                string bitisTarih     = bitisDt.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.GetCultureInfo("tr-TR"));

                string clientId     = item.EntegrasyonClientId;
                string clientSecret = item.EntegrasyonClientSecret;
                string username     = item.EntegrasyonKullaniciAdi;
                string password     = item.EntegrasyonKullaniciSifre;
                string scope        = "HesapHareketleri";
                string key          = item.EntegrasyonKullaniciKey;
                string musteriNo    = item.EntegrasyonMusteriNo;
                string iban         = item.Iban;

                // Password-grant body sent form-encoded. The client id and secret go in the Basic
                // header instead.
                var tokenRequest = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("username", username),
                    new KeyValuePair<string, string>("password", password),
                    new KeyValuePair<string, string>("scope", scope),
                    new KeyValuePair<string, string>("grant_type", "password")
                });

                // A new client per account with a 30-second limit. A timeout throws and ends up in
                // the catch below.
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromSeconds(30);

                    // The Basic credential is the base64 of "clientId:clientSecret" and is used
                    // for the token call only.
                    string basicAuth = Convert.ToBase64String(Encoding.UTF8.GetBytes($"{clientId}:{clientSecret}"));
                    client.DefaultRequestHeaders.Remove("Authorization");
                    client.DefaultRequestHeaders.Add("Authorization", "Basic " + basicAuth);

                    // This log line includes the user name and dates but neither the password nor
                    // the client secret.
                    RequestYaz(item.ID,
                        $"TOKEN_REQ scope={scope} user={username} start={baslangicTarih} end={bitisTarih}");

                    HttpResponseMessage tokenResponse  = await client.PostAsync(TokenUrl, tokenRequest);
                    string tokenResponseContent        = await tokenResponse.Content.ReadAsStringAsync();

                    // A non-success status logs the raw body and gives up on this account for this
                    // run.
                    if (!tokenResponse.IsSuccessStatusCode)
                    {
                        ResponseYaz(item.ID, tokenResponseContent);
                        Logyaz(item.ID, DateTime.Now, "AnadoluBank Entegrasyonu Hata",
                            "Token alma hatası: " + tokenResponseContent);
                        return null;
                    }

                    TokenResponse tokenData = JsonConvert.DeserializeObject<TokenResponse>(tokenResponseContent);
                    // A reply that parses but carries no usable access_token is treated the same
                    // as an HTTP failure.
                    if (tokenData == null || string.IsNullOrWhiteSpace(tokenData.access_token))
                    {
                        ResponseYaz(item.ID, tokenResponseContent);
                        Logyaz(item.ID, DateTime.Now, "AnadoluBank Entegrasyonu Hata",
                            "Token parse hatası: access_token boş");
                        return null;
                    }

                    // Clearing the headers removes the Basic value, so the Bearer token is the
                    // only Authorization header on the movement call.
                    client.DefaultRequestHeaders.Clear();
                    client.DefaultRequestHeaders.Add("Authorization", "Bearer " + tokenData.access_token);

                    // The anonymous object's property names become the JSON keys the gateway
                    // receives.
                    var hareketRequest = new
                    {
                        mobileKey = key,
                        baslangicTarih = baslangicTarih,
                        bitisTarih = bitisTarih,
                        musteriNo = musteriNo,
                        iban = iban
                    };
                    string jsonRequest = JsonConvert.SerializeObject(hareketRequest);
                    // The logged copy masks mobileKey and keeps the other fields, so the log shows
                    // the real window and IBAN.
                    RequestYaz(item.ID, JsonConvert.SerializeObject(new
                    {
                        mobileKey = "***",
                        baslangicTarih = baslangicTarih,
                        bitisTarih = bitisTarih,
                        musteriNo = musteriNo,
                        iban = iban
                    }));

                    StringContent content = new StringContent(
                        jsonRequest, Encoding.UTF8, "application/json");

                    HttpResponseMessage hareketResponse = await client.PostAsync(GatewayUrl, content);
                    string hareketResponseContent       = await hareketResponse.Content.ReadAsStringAsync();

                    if (!hareketResponse.IsSuccessStatusCode)
                    {
                        ResponseYaz(item.ID, hareketResponseContent);
                        Logyaz(item.ID, DateTime.Now, "AnadoluBank Entegrasyonu Hata", hareketResponseContent);
                        return null;
                    }

                    // The body is logged on success too, before the result code is checked.
                    ResponseYaz(item.ID, hareketResponseContent);

                    AnadoluBankResponse hareketData = JsonConvert.DeserializeObject<AnadoluBankResponse>(hareketResponseContent);
                    if (hareketData.sonucKodu != 0)
                    {
                        Logyaz(item.ID, DateTime.Now, "AnadoluBank Entegrasyonu Hata", hareketData.sonucKoduAciklama);
                        return null;
                    }

                    // HesapNo must look like "hesapNo-ekNo"; for example "12345-1" gives 12345 and
                    // 1. Without a dash, or with non-numeric parts, an exception is thrown, caught
                    // and logged, and null is returned.
                    string[] hesapnosplit = item.HesapNo.Split('-');
                    int hesapno = int.Parse(hesapnosplit[0]);
                    int ekno = int.Parse(hesapnosplit[1]);
                    // When the reply holds several statements, only the one for this account and
                    // sub-number is returned, or null if none matches.
                    return hareketData.ekstreler.Where(x => x.hesapBilgisi.hesapNo == hesapno && x.hesapBilgisi.ekNo == ekno).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                Logyaz(item.ID, DateTime.Now, "AnadoluBank Entegrasyonu Hata", ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Writes one statement to the ERP. It uses a fresh context for the balance upsert, another
        /// for each movement, and a last one for the date update.
        /// </summary>
        private void HareketleriErpKaydet(BankaHesaplari item, Ekstre ekstre)
        {
            int carpan = -1;
            try
            {
                string paraBirimi = "";
                var hesapbilgisi = ekstre.hesapBilgisi;
                using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
                {
                    // The currency code comes from the account's currency type, taking 1 when that
                    // is null. If no code is found there, the statement's own currency is used.
                    var drv = erp.Dovizturleri.Where(hs => hs.DovizTuru == (item.DovizTuru ?? 1)).FirstOrDefault();
                    paraBirimi = drv != null ? drv.MerkezBankasıKodu : "";
                    if (hesapbilgisi != null && string.IsNullOrWhiteSpace(paraBirimi))
                    {
                        paraBirimi = hesapbilgisi.paraBirimi ?? "";
                    }
                    // The live balance row, keyed by HesapNo and company code, is created or
                    // overwritten only when the statement carries account details.
                    if (hesapbilgisi != null)
                    {
                        string hesapno = item.HesapNo;
                        BankaHesaplariCanli bhc = erp.BankaHesaplariCanli.Where(bc => bc.HesapNo == hesapno && bc.SirketKodu == sirketkodu).FirstOrDefault();
                        if (bhc == null)
                        {
                            bhc = new BankaHesaplariCanli()
                            {
                                SirketKodu = sirketkodu,
                                HesapNo = hesapno,
                                IBAN = hesapbilgisi.iban,
                                BankaAdi = "ANADOLUBANK A.Ş.",
                                ParaBirimi = paraBirimi,
                                HesapErpId = item.ID,
                                GuncellemeTarihi = DateTime.Now,
                                SubeNo = hesapbilgisi.subeKod.ToString(),
                                Bakiye = hesapbilgisi.bakiye,
                                KullanilabilirBakiye = hesapbilgisi.kullanilabilirBakiye
                            };
                            erp.BankaHesaplariCanli.Add(bhc);
                            erp.SaveChanges();
                        }
                        else
                        {
                            bhc.SirketKodu = sirketkodu;
                            bhc.HesapNo = hesapno;
                            bhc.IBAN = hesapbilgisi.iban;
                            bhc.BankaAdi = "ANADOLUBANK A.Ş.";
                            bhc.ParaBirimi = paraBirimi;
                            bhc.HesapErpId = item.ID;
                            bhc.GuncellemeTarihi = DateTime.Now;
                            bhc.SubeNo = hesapbilgisi.subeKod.ToString();
                            bhc.Bakiye = hesapbilgisi.bakiye;
                            bhc.KullanilabilirBakiye = hesapbilgisi.kullanilabilirBakiye;
                            erp.SaveChanges();
                        }
                    }
                }
                int hareketsay = 0;
                // A null movement list skips straight to the "0 movements" log. The last fetch
                // date is still advanced afterwards.
                List<MuhasebeKayit> hareketler = ekstre.muhasebeKayitlari?.ToList();
                if (hareketler != null)
                {
                    Logyaz(item.ID, DateTime.Now, "AnadoluBank Entegrasyonu",
                        hareketler.Count.ToString() + " Adet Hareket Sorgulandı.");
                    foreach (MuhasebeKayit hareket in hareketler)
                    {
                        // Each movement is saved on its own. If one throws, earlier rows stay
                        // saved and the catch skips the date update. The next run repeats the
                        // window, and the duplicate check passes over rows already stored.
                        using (Erp_EntitiyEntities db = new Erp_EntitiyEntities())
                        {
                            // The movement time is the realisation date, then the accounting date,
                            // and only then the current time when neither parses.
                            DateTime islemzamandt = TarihParse(hareket?.gerceklesmeTarihi)
                                                 ?? TarihParse(hareket?.muhasebeTarihi)
                                                 ?? DateTime.Now;

                            string islemtarihi = islemzamandt.ToString("dd.MM.yyyy");
                            string islemsaati  = islemzamandt.ToString("HH:mm:ss");

                            // Duplicate key: for HesapNo "12345-1" and pk "X", the key is
                            // "ANB-12345-1-X".
                            string hareketno   = "ANB-" + item.HesapNo + "-" + hareket.pk.ToString();

                            // A match needs both the key and the day string. The same key arriving
                            // with a different day would be inserted as a new row.
                            var varmi = db.BankaHareketCanliTempOb
                                .Where(h => h.ErpEntegrasyonId == hareketno
                                         && h.IslemTarihi == islemtarihi)
                                .FirstOrDefault();

                            if (varmi == null)
                            {
                                BankaHareketCanliTempOb bhct = new BankaHareketCanliTempOb();

                                // The sender's identity number and name, when present, are
                                // appended to the free-text description.
                                string aciklama = hareket?.aciklama ?? "";
                                if (!string.IsNullOrWhiteSpace(hareket?.gonderenKimlikNo)) aciklama += " KimlikNo:" + hareket.gonderenKimlikNo;
                                if (!string.IsNullOrWhiteSpace(hareket?.gonderenAdSoyad))  aciklama += " Gönderen:" + hareket.gonderenAdSoyad;

                                bhct.SirketKodu     = sirketkodu;
                                // BankaDriverId is filled only when the bank's EntegrasyonId
                                // parses as an integer; otherwise it keeps its default.
                                Data.Bankalar banka = db.Bankalar.Where(c => c.ID == item.BankaId).FirstOrDefault();
                                if(banka != null)
                                {
                                    if (banka.EntegrasyonId != null) { 
                                        if (int.TryParse(banka.EntegrasyonId, out int engbanka))
                                        {
                                            bhct.BankaDriverId = engbanka;
                                        }
                                    }
                                }
                                bhct.IslemNo        = hareket?.muhasebeReferansNo.ToString();
                                bhct.IslemZamaniDT  = islemzamandt;
                                bhct.AlacakBorc     = hareket?.borcAlacak;
                                bhct.Aciklama       = aciklama;
                                // Stored as "mt940Kodu:aciklama".
                                bhct.IslemAciklama  = hareket?.mt940Kodu + ":" + hareket?.aciklama;
                                bhct.IslemTarihi    = islemtarihi;
                                bhct.IslemSaati     = islemsaati;
                                bhct.ParaBirimi     = paraBirimi;
                                bhct.Tutar          = hareket?.tutar ?? 0m;
                                bhct.TutarEksiArti  = bhct.Tutar;

                                // Borç ise işaretini ters çevir
                                if (bhct.AlacakBorc == "B")
                                {
                                    // carpan is -1, so a debit ("B") is stored with a negative signed
                                    // amount, and any other value stays positive.
                                    bhct.TutarEksiArti = bhct.TutarEksiArti * carpan;
                                }

                                // New rows start at state "0".
                                bhct.Durum                  = "0";
                                bhct.IslemSonrasiBakiye     = hareket?.bakiye ?? 0m;
                                // This gives the balance before the movement. With a post-balance
                                // of 1,000, a credit of 100 gives 900, while a debit of 100
                                // (signed -100) gives 1,100.
                                bhct.Bakiye                 = bhct.IslemSonrasiBakiye - bhct.TutarEksiArti;
                                bhct.BankaAdi               = "ANADOLUBANK A.Ş.";
                                bhct.HesapNo                = item.HesapNo;
                                bhct.BankaHesapErpId        = item.ID;
                                bhct.ErpEntegrasyonId       = hareketno;

                                db.BankaHareketCanliTempOb.Add(bhct);
                                db.SaveChanges();
                                hareketsay++;
                            }
                            else
                            {
                                // Zaten kaydedilmiş; Durum'u koru
                                varmi.Durum = varmi.Durum ?? "0";
                                db.SaveChanges();
                            }
                        }
                    }
                }
                else
                {
                    Logyaz(item.ID, DateTime.Now, "AnadoluBank Entegrasyonu",
                        "0 Adet Hareket Sorgulandı.");
                }
                // This counts only newly inserted rows, not the duplicates that were skipped.
                Logyaz(item.ID, DateTime.Now, "AnadoluBank Entegrasyonu",
                    hareketsay.ToString() + " Adet Hareket Kaydedildi.");

                // Son çekme tarihini sorgu aralığının bitişine ilerlet
                using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
                {
                    // The account is read again by id in a new context, because the entity passed
                    // in belongs to a context that has already been disposed.
                    BankaHesaplari bh = erp.BankaHesaplari
                        .Where(hs => hs.ID == item.ID)
                        .FirstOrDefault();
                    if (bh != null)
                    {
                        // Reuses the end that was queried, so nothing between it and this moment
                        // is skipped. Each successful run moves the date forward by at most 2 days,
                        // so a backlog catches up over several runs.
                        bh.EntegrasyonSonTarih = sorguBitis;
                        erp.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged, and the last fetch date keeps its old value.
                Logyaz(item.ID, DateTime.Now, "AnadoluBank Entegrasyonu Hata", ex.ToString());
            }
        }

        /// <summary>
        /// Anadolubank'tan gelen tarih string'ini güvenli şekilde DateTime'a çevirir.
        /// </summary>
        private static DateTime? TarihParse(string s)
        {
            // Returns null for empty input or when neither culture can read the string. Callers
            // then move to the next fallback date.
            if (string.IsNullOrWhiteSpace(s)) return null;

            DateTime dt;
            // The Turkish day-first reading is tried first, and the invariant culture only if that
            // fails. Times without a zone are taken as local.
            if (DateTime.TryParse(s, CultureInfo.GetCultureInfo("tr-TR"), DateTimeStyles.AssumeLocal, out dt))
                return dt;
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out dt))
                return dt;
            return null;
        }
    }
}
