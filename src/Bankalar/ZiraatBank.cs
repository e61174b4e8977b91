/*
 * Pulls account movements and balances from a bank's SOAP service and writes them into the ERP
 * database. HareketleriSorgulaVeAl picks the active accounts tied to this server and handles them
 * one at a time. For each account, GetHesapHareketleri queries one date window and returns the
 * response, or null on any error. HareketleriErpKaydet then inserts new movements, updates known
 * ones, moves the account's last-synced date to the window end and refreshes its live balance row.
 * Each step opens its own Erp_EntitiyEntities context and saves right away, so work saved before a
 * failure stays saved.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.ServiceModel;
using Newtonsoft.Json;
using System.Net;
using IxvoFen.Data;
using IxvoFen.ZiraatBankService;
using IxvoFen.Services;

namespace IxvoFen.Bankalar
{
    /// <summary>
    /// Relies on Logyaz, RequestYaz and ResponseYaz from Entegrasyon, each called with the
    /// account's ERP ID as its first argument.
    /// </summary>
    public class ZiraatBank : Entegrasyon
    {
        /// <summary>
        /// Company code written into every live balance and movement row this class creates, and
        /// used to match existing balance rows.
        /// </summary>
        private string sirketkodu = "001";

        /// <summary>
        /// Entry point for one sync run. Accounts are processed in turn, each awaited before the
        /// next, so one slow account delays the rest.
        /// </summary>
        public async Task HareketleriSorgulaVeAl()
        {
            using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
            {
                // The host name is matched against EntegrasyonSunucu below, so each server only
                // syncs the accounts assigned to it.
                var sunucuadi = Dns.GetHostName();
                var entegrasyonId = "24";
                var banka = erp.Bankalar.Where(b => b.EntegrasyonId == entegrasyonId).FirstOrDefault();
                // An account qualifies only if it is active, has a non-empty EntegrasyonId and
                // user name, belongs to the bank found above, and is assigned to this host.
                var bankahesaplari = erp.BankaHesaplari.Where(b => (b.EntegrasyonId != null && b.EntegrasyonId != "" && (b.Aktif == true) && (b.EntegrasyonKullaniciAdi != null && b.EntegrasyonKullaniciAdi != "") && (b.BankaId == banka.ID) && (b.EntegrasyonSunucu == sunucuadi))).ToList();

                foreach (BankaHesaplari item in bankahesaplari)
                {
                    var hesap = await GetHesapHareketleri(item);
                    // A null result means an error code or an exception, which GetHesapHareketleri
                    // has already logged, so the account is skipped.
                    if (hesap != null)
                    {
                        HareketleriErpKaydet(item, hesap);
                    }
                }
            }
        }
        /// <summary>
        /// Never throws: every failure is logged and returns null, and only a response with code
        /// "00" is returned to the caller.
        /// </summary>
        private async Task<HesapHareketCevap> GetHesapHareketleri(BankaHesaplari item)
        {
            try
            {
                // The binding is read from the endpoint configuration named
                // "HesapHareketleriSoap". A send longer than 15 seconds fails and ends in the
                // catch below.
                HesapHareketleriSoapClient client = new HesapHareketleriSoapClient("HesapHareketleriSoap");
                client.Endpoint.Binding.SendTimeout = TimeSpan.FromSeconds(15);
                // The account number is split on both '/' and '-'. For example "A/12-345" gives
                // ["A","12","345"], and 12 and 345 are sent below. A number with fewer than three
                // parts, or non-numeric parts, throws into the catch.
                var hesapnopart = item.HesapNo.Split('/', '-');
                // The window is derived from the account's last-synced date. Item1 is sent as the
                // start and Item2 as the end, and Item2 is what the last-synced date advances to.
                var tarihAraligi = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7);
                DateTime baslangicTarihiDateTime = tarihAraligi.Item1;
                DateTime bitisTarihiDateTime = tarihAraligi.Item2;
                // The invariant culture keeps '/' as a literal separator, so both dates go out as
                // day/month/year whatever the server culture is.
                var sontarih = baslangicTarihiDateTime.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                var mevcuttarih = bitisTarihiDateTime.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                // The logged request joins the parts back with '/', so "A/12-345" is logged as
                // "A/12/345".
                RequestYaz(item.ID, string.Join("/", hesapnopart) + "," + sontarih + "," + mevcuttarih);
                var hesap = await client.SorgulaHesapHareketAsync(int.Parse(hesapnopart[1]), int.Parse(hesapnopart[2]), sontarih, mevcuttarih, item.EntegrasyonKullaniciAdi, item.EntegrasyonKullaniciSifre);
                ResponseYaz(item.ID, JsonConvert.SerializeObject(hesap));
                if (hesap.hataKodu != "00")
                {
                    // The message says no records were found in the date range. It is treated as
                    // an empty window: the window is marked as synced and the balance from this
                    // response is still stored. Any other error leaves the last-synced date as it
                    // was, so the same window is queried again on the next run.
                    if (hesap.hataAck?.Trim() == "İlgili tarih aralığında kayıt bulunamadı.")
                    {
                        using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
                        {
                            var bankaHesabi = erp.BankaHesaplari.Where(x => x.ID == item.ID).FirstOrDefault();
                            // If the account row cannot be reloaded, this throws and the catch
                            // logs it.
                            bankaHesabi.EntegrasyonSonTarih = bitisTarihiDateTime;
                            erp.SaveChanges();

                            var canliHesabi = erp.BankaHesaplariCanli.Where(x => x.HesapErpId == item.ID).FirstOrDefault();
                            if (canliHesabi != null)
                            {
                                canliHesabi.GuncellemeTarihi = DateTime.Now;
                                canliHesabi.Bakiye = FiyatDonustur(hesap.CariBakiye);
                                // Available balance is current balance minus blocked balance, for
                                // example 1000.00 and 150.00 give 850.
                                canliHesabi.KullanilabilirBakiye = FiyatDonustur(hesap.CariBakiye) - FiyatDonustur(hesap.BlokeliBakiye);
                                erp.SaveChanges();
                            }
                            else
                            {
                                // The live row stores the central bank code of the account's
                                // currency, looked up by DovizTuru. It stays null if no currency
                                // row matches.
                                var parabirimi = erp.Dovizturleri.Where(x => x.DovizTuru == item.DovizTuru).Select(x => x.MerkezBankasıKodu).FirstOrDefault();
                                canliHesabi = new BankaHesaplariCanli();
                                canliHesabi.SirketKodu = sirketkodu;
                                canliHesabi.HesapNo = item.HesapNo;
                                canliHesabi.IBAN = item.Iban;
                                canliHesabi.ParaBirimi = parabirimi;
                                canliHesabi.BankaAdi = "T.C. ZİRAAT BANKASI A.Ş.";
                                canliHesabi.HesapErpId = item.ID;
                                canliHesabi.Bakiye = FiyatDonustur(hesap.CariBakiye);
                                canliHesabi.KullanilabilirBakiye = FiyatDonustur(hesap.CariBakiye) - FiyatDonustur(hesap.BlokeliBakiye);
                                canliHesabi.GuncellemeTarihi = DateTime.Now;
                                canliHesabi.SubeNo = hesap.subeKodu;
                                erp.BankaHesaplariCanli.Add(canliHesabi);
                                erp.SaveChanges();
                            }
                        }
                    }
                    // Logged for every non-"00" code, including the empty-window case above.
                    Logyaz(item.ID, DateTime.Now, "Ziraat Bankası Entegrasyonu Hata", hesap.hataAck + JsonConvert.SerializeObject(hesap));
                    return null;
                }
                return hesap;
            }
            catch (Exception ex)
            {
                Logyaz(item.ID, DateTime.Now, "Ziraat Bankası Entegrasyonu Hata", ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// Any exception is logged and swallowed. Movements saved before the failure remain, but
        /// the last-synced date is not advanced, so the window is fetched again and the lookup by
        /// hareketno keeps those movements from being inserted twice.
        /// </summary>
        private void HareketleriErpKaydet(BankaHesaplari item, HesapHareketCevap hesap)
        {
            // Multiplier that turns debit amounts negative in TutarEksiArti.
            int carpan = -1;
            string parabirimi = "";
            var bankaAdi = "T.C. ZİRAAT BANKASI A.Ş.";
            // Counts only newly inserted movements. Updates to existing ones are not counted in
            // the log line.
            int sayac = 0;
            try
            {
                if (hesap.hareketdetay != null)
                {
                    foreach (var hareket in hesap.hareketdetay)
                    {
                        // A new context per movement, saved at the end of the loop body, so each
                        // movement is committed on its own.
                        using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
                        {
                            // The timestamp is formatted once and split on the space into a
                            // "yyyy-MM-dd" date and an "HH:mm:ss" time, which are stored as
                            // separate strings.
                            var tarih = hareket.islemTarihi.ToString("yyyy-MM-dd HH:mm:ss");
                            string islemtarihi = tarih.Split(' ')[0];
                            string islemsaati = tarih.Split(' ')[1];
                            // "TL" is mapped to "TRY", and any other code is stored trimmed and
                            // upper-cased.
                            parabirimi = hareket.dovizTipi.Trim().ToUpper() == "TL" ? "TRY" : hareket.dovizTipi.Trim().ToUpper();
                            // Movement key built from the account number, receipt number,
                            // transaction type and the service timestamp. Together with the date
                            // and account number, it is how a movement already stored is
                            // recognised.
                            var hareketno = "ZRTB-" + item.HesapNo + "-" + hareket.dekontNo + "-" + hareket.islemTipi + "-" + hareket.timeStamp;
                            var hareketcanli = erp.BankaHareketCanliTempOb.Where(h => h.ErpEntegrasyonId == hareketno && h.IslemTarihi == islemtarihi && h.HesapNo == item.HesapNo).FirstOrDefault();
                            if (hareketcanli == null)
                            {
                                hareketcanli = new BankaHareketCanliTempOb();

                                hareketcanli.SirketKodu = sirketkodu;
                                var banka = erp.Bankalar.Where(c => c.ID == item.BankaId);
                                // BankaDriverId is the bank's EntegrasyonId parsed as an integer.
                                hareketcanli.BankaDriverId = Convert.ToInt32(banka.FirstOrDefault().EntegrasyonId);
                                hareketcanli.IslemZamaniDT = Convert.ToDateTime(islemtarihi + " " + islemsaati);
                                hareketcanli.Aciklama = (hareket.aciklama?.Trim()) ?? "";
                                hareketcanli.IslemNo = (hareket.muhref?.Trim()) ?? "";
                                hareketcanli.DekontNo = hareket.dekontNo.Trim();

                                // VKN tesbiti
                                if (!string.IsNullOrWhiteSpace(hareket.tcknVkn))
                                {
                                    // The counterparty tax number is kept only when it differs
                                    // from the account owner's own number. AlacakliVKN below
                                    // receives it either way.
                                    if (item.EntegrasyonMusteriVkno != hareket.tcknVkn)
                                    {
                                        hareketcanli.VKN = hareket.tcknVkn.Trim();
                                    }
                                }

                                // IBAN
                                if (!string.IsNullOrWhiteSpace(hareket.iban))
                                {
                                    hareketcanli.KarsiHesapIBAN = hareket.iban.Trim();
                                }

                                hareketcanli.IslemAciklama = "İslem Aciklama:" + hareket.islemAciklama + " İslem Tipi:" + hareket.islemTipi;
                                hareketcanli.AlacakBorc = hareket.borcAlacak;
                                hareketcanli.IslemTarihi = islemtarihi;
                                hareketcanli.IslemSaati = islemsaati;
                                hareketcanli.ParaBirimi = parabirimi;
                                hareketcanli.Tutar = FiyatDonustur(hareket.tutar);
                                hareketcanli.TutarEksiArti = hareketcanli.Tutar;
                                // A "B" marker makes the signed amount negative: an amount of
                                // 200.00 marked "B" gives -200, and any other marker keeps +200.
                                if (hareketcanli.AlacakBorc.Trim() == "B")
                                {
                                    hareketcanli.TutarEksiArti = hareketcanli.TutarEksiArti * carpan;
                                }
                                // A record status of "A" is stored as "0", and every other value
                                // as "1".
                                hareketcanli.Durum = hareket.kayitDurumu == "A" ? "0" : "1";
                                // The balance before the movement is the post-movement balance
                                // minus the signed amount. For example, balance "1000.00" and a
                                // debit of "200.00" give 1200.
                                hareketcanli.Bakiye = FiyatDonustur(hareket.Bakiye) - hareketcanli.TutarEksiArti;
                                hareketcanli.IslemSonrasiBakiye = FiyatDonustur(hareket.Bakiye);
                                hareketcanli.BankaAdi = bankaAdi;
                                hareketcanli.HesapNo = item.HesapNo.Trim();
                                hareketcanli.AlacakliVKN = hareket.tcknVkn?.Trim();
                                hareketcanli.BankaHesapErpId = item.ID;
                                hareketcanli.ErpEntegrasyonId = hareketno;

                                erp.BankaHareketCanliTempOb.Add(hareketcanli);
                                erp.SaveChanges();
                                sayac++;
                            }
                            else
                            {
                                // For a movement already stored, only these descriptive fields,
                                // the status, the counterparty tax number and the IBAN are
                                // refreshed. Amounts, balances and dates keep their first values.
                                hareketcanli.IslemNo = (hareket.muhref?.Trim()) ?? "";
                                hareketcanli.DekontNo = hareket.dekontNo;
                                hareketcanli.Aciklama = (hareket.aciklama?.Trim()) ?? "";
                                hareketcanli.Durum = hareket.kayitDurumu == "A" ? "0" : "1";

                                if (!string.IsNullOrWhiteSpace(hareket.tcknVkn))
                                {
                                    if (item.EntegrasyonMusteriVkno != hareket.tcknVkn)
                                    {
                                        hareketcanli.VKN = hareket.tcknVkn.Trim();
                                    }
                                }

                                if (!string.IsNullOrWhiteSpace(hareket.iban))
                                {
                                    hareketcanli.KarsiHesapIBAN = hareket.iban.Trim();
                                }

                                erp.SaveChanges();
                            }
                        }
                    }
                }
                // Runs even when hareketdetay is null, and then logs a count of 0.
                Logyaz(item.ID, DateTime.Now, "Ziraat Bankası Entegrasyonu", sayac.ToString() + " Adet Hareket Kaydedildi.");

                using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
                {
                    var bankahesabi = erp.BankaHesaplari.Where(x => x.ID == item.ID).FirstOrDefault();
                    // The window is derived from the in-memory item's last-synced date, which is
                    // the same value GetHesapHareketleri passed to the helper, since item is not
                    // reloaded here.
                    var tarihAraligi = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7);
                    var bitisTarihiDateTime = tarihAraligi.Item2;
                    bankahesabi.EntegrasyonSonTarih = bitisTarihiDateTime;
                    erp.SaveChanges();

                    // The live row is looked up by IBAN against the response's hesapNo and by
                    // company code. The empty-window path in GetHesapHareketleri looks it up by
                    // HesapErpId instead.
                    var bankaHesapCanli = erp.BankaHesaplariCanli.Where(x => x.IBAN.Trim() == hesap.hesapNo.Trim() && x.SirketKodu.Trim() == sirketkodu.Trim()).FirstOrDefault();
                    if (bankaHesapCanli == null)
                    {
                        bankaHesapCanli = new BankaHesaplariCanli();
                        bankaHesapCanli.SirketKodu = sirketkodu;
                        bankaHesapCanli.HesapNo = item.HesapNo;
                        bankaHesapCanli.IBAN = hesap.hesapNo;
                        // parabirimi holds the currency of the last movement processed. It stays
                        // empty when there were no movements, and then an existing currency value
                        // is kept.
                        if (!string.IsNullOrEmpty(parabirimi))
                        {
                            bankaHesapCanli.ParaBirimi = parabirimi;
                        }
                        bankaHesapCanli.BankaAdi = bankaAdi;
                        bankaHesapCanli.HesapErpId = item.ID;
                        bankaHesapCanli.GuncellemeTarihi = DateTime.Now;
                        bankaHesapCanli.SubeNo = hesap.subeKodu;
                        bankaHesapCanli.Bakiye = FiyatDonustur(hesap.CariBakiye);
                        bankaHesapCanli.KullanilabilirBakiye = FiyatDonustur(hesap.CariBakiye) - FiyatDonustur(hesap.BlokeliBakiye);
                        erp.BankaHesaplariCanli.Add(bankaHesapCanli);
                        erp.SaveChanges();
                    }
                    else
                    {
                        // The whole row is overwritten from the latest response, so the balance
                        // always reflects this run, and the currency is set only when at least one
                        // movement was processed.
                        bankaHesapCanli.SirketKodu = sirketkodu;
                        bankaHesapCanli.IBAN = hesap.hesapNo;
                        bankaHesapCanli.HesapNo = item.HesapNo;
                        bankaHesapCanli.BankaAdi = bankaAdi;
                        bankaHesapCanli.HesapErpId = item.ID;
                        if (!string.IsNullOrEmpty(parabirimi))
                        {
                            bankaHesapCanli.ParaBirimi = parabirimi;
                        }
                        bankaHesapCanli.GuncellemeTarihi = DateTime.Now;
                        bankaHesapCanli.SubeNo = hesap.subeKodu;
                        bankaHesapCanli.Bakiye = FiyatDonustur(hesap.CariBakiye);
                        bankaHesapCanli.KullanilabilirBakiye = FiyatDonustur(hesap.CariBakiye) - FiyatDonustur(hesap.BlokeliBakiye);
                        erp.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                Logyaz(item.ID, DateTime.Now, "Ziraat Bankası Entegrasyonu Hata", ex.ToString());
            }
        }
        /// <summary>
        /// Used for every amount and balance string in the service response.
        /// </summary>
        private decimal FiyatDonustur(string fiyat)
        {
            // Swaps '.' for ',' and parses as tr-TR, which uses ',' as the decimal separator, so
            // "1250.75" becomes "1250,75" and parses as 1250.75 on any server. A null or
            // unparsable amount throws and ends up in the caller's catch.
            return decimal.Parse(fiyat.Trim().Replace('.', ','), System.Globalization.CultureInfo.GetCultureInfo("tr-TR"));
        }
    }
}
