/*
 * Pulls account statements from a WCF statement service and copies each account's balance and
 * transactions into the ERP database. HareketleriSorgulaVeAl selects the active accounts of one
 * bank row that are assigned to this host, then for each one awaits GetHesapHareketleri and passes
 * a non-null result to HareketleriErpKaydet. The request window is derived from the account's
 * EntegrasyonSonTarih, and the end of that window is written back only after balances and
 * transactions are saved, so the next run continues from it. Failures are written through the
 * inherited Logyaz and turned into null results or swallowed, so one failing account does not stop
 * the loop.
 */
using IxvoFen.Data;
using IxvoFen.EmlakKatilimService;
using IxvoFen.Services;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Threading.Tasks;

namespace IxvoFen.Bankalar
{
    /// <summary>
    /// Inherits Logyaz, RequestYaz and ResponseYaz, which write logs and raw request/response text
    /// to the database.
    /// </summary>
    public class EmlakKatilim : Entegrasyon
    {
        /// <summary>
        /// Company code used both to find the bank row and to stamp every balance and transaction
        /// row saved below.
        /// </summary>
        string sirketkodu = "001";
        /// <summary>
        /// Accounts are handled one after another; each is awaited before the next starts.
        /// </summary>
        public async Task HareketleriSorgulaVeAl()
        {
            using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
            {
                // Only accounts whose EntegrasyonSunucu equals this machine's host name are
                // processed; accounts assigned to another host are skipped here.
                string sunucuadi = Dns.GetHostName();
                string entegrasyonId = "49";
                var banka = erp.Bankalar.Where(b => b.EntegrasyonId == entegrasyonId && b.SirketKodu == sirketkodu).FirstOrDefault();
                // An account qualifies only when it is active and has a non-empty integration user
                // name and a non-empty EntegrasyonId.
                var bankahesaplari = erp.BankaHesaplari.Where(b => b.BankaId == banka.ID && b.EntegrasyonKullaniciAdi != "" && b.EntegrasyonKullaniciAdi != null && b.EntegrasyonSunucu == sunucuadi && b.Aktif == true && b.EntegrasyonId != null && b.EntegrasyonId != "").ToList();
                foreach (var item in bankahesaplari)
                {
                    var hesap = await GetHesapHareketleri(item);
                    // Null means the fetch failed or the account was missing from the reply, both
                    // already logged; nothing is saved and EntegrasyonSonTarih stays, so the same
                    // window is requested on the next run.
                    if (hesap != null)
                    {
                        HareketleriErpKaydet(item, sirketkodu, hesap);
                    }
                }
            }
        }
        /// <summary>
        /// Returns the AccountContract matching the stored account number and suffix, or null after
        /// logging when the call, the reply or any parsing fails.
        /// </summary>
        private async Task<AccountContract> GetHesapHareketleri(BankaHesaplari item)
        {
            // Captured once, so every log entry from this call carries the same timestamp.
            DateTime now = DateTime.Now;

            try
            {
                using (var client = new AccountStatementServiceClient())
                {
                    // The 15-second send timeout is set on the binding before Open, while the
                    // channel can still be configured.
                    client.Endpoint.Binding.SendTimeout = TimeSpan.FromSeconds(15);
                    client.Open();

                    // HesapNo is expected as "number-suffix": "123456-1" gives 123456 and 1.
                    // Without a dash, index [1] throws, which the catch below logs.
                    var hesapno = item.HesapNo.Split('-')[0];
                    var ekno = item.HesapNo.Split('-')[1];

                    // Item1 is the window start and Item2 its end; HareketleriErpKaydet later
                    // makes the same call to find the date it stores.
                    var h = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7);
                    DateTime baslangicTarihiDateTime = h.Item1;
                    DateTime bitisTarihiDateTime = h.Item2;

                    // Formatting to "yyyy-MM-dd" and parsing back drops the time of day, so both
                    // dates are sent as midnight.
                    var req = new AccountStatetmentRequest()
                    {
                        AccountNumber = int.Parse(hesapno),
                        AccountSuffix = short.Parse(ekno),
                        BeginDate = DateTime.Parse(baslangicTarihiDateTime.ToString("yyyy-MM-dd")),
                        EndDate = DateTime.Parse(bitisTarihiDateTime.ToString("yyyy-MM-dd")),
                        ExtUName = item.EntegrasyonKullaniciAdi,
                        ExtUPassword = item.EntegrasyonKullaniciSifre,
                    };

                    // Stored before the call, so the request is recorded even when the call
                    // throws.
                    RequestYaz(item.ID, req.ToString());

                    var response = await client.GetAccountStatementAsync(req);

                    ResponseYaz(item.ID, response.ToString());

                    if (!response.Success)
                    {
                        // When the top-level ErrorMessage is null, the first entry of Results
                        // supplies the message that is logged.
                        if (response.ErrorMessage == null)
                            Logyaz(item.ID, now, "Emlak Katilim Entegrasyonu Hata", response.Results[0].ErrorMessage);
                        else
                            Logyaz(item.ID, now, "Emlak Katilim Entegrasyonu Hata", response.ErrorMessage);

                        return null;
                    }

                    // The reply can list several accounts; only the one whose number and suffix
                    // both match the stored HesapNo is used.
                    var hesap = response.Value.Where(x => x.AccountNumber == int.Parse(hesapno) && x.AccountSuffix == short.Parse(ekno)).FirstOrDefault();

                    if (hesap == null)
                    {
                        Logyaz(item.ID, now, "Emlak Katilim Entegrasyonu Hata", "Hesap Bulunamadı.Lütfen hesap numarası ve diğer bilgileri kontrol edip tekrar deneyiniz.");
                        return null;
                    }

                    return hesap;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including timeouts and number parsing failures, is logged with
                // its full text and turned into a null result.
                Logyaz(item.ID, now, "Emlak Katilim Entegrasyonu Hata", ex.ToString() ?? "");

                return null;
            }
        }
        /// <summary>
        /// Saves the live balance, new transactions and then the sync date, each through its own
        /// SaveChanges.
        /// </summary>
        private void HareketleriErpKaydet(BankaHesaplari item, string sirketKodu, AccountContract emlkhesap)
        {
            // One timestamp is shared by the balance update and all log entries of this save.
            DateTime now = DateTime.Now;
            string para = "";

            try
            {
                para = "";
                // Rebuilt from the reply, e.g. AccountNumber 123456 and AccountSuffix 1 give
                // "123456-1"; this is the key of the live balance row and ends each transaction
                // key.
                string hesapno = emlkhesap.AccountNumber.ToString().Trim() + "-" + emlkhesap.AccountSuffix.ToString().Trim();
                string ad = "TÜRKİYE EMLAK KATILIM BANKASI A.Ş.";
                using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
                {

                    para = emlkhesap.FECName;
                    // "TL" in any letter case becomes "TRY"; any other code is only uppercased,
                    // e.g. "usd" becomes "USD".
                    para = (para.ToUpper() == "TL") ? "TRY" : para.ToUpper();

                    // One live balance row per account number and company: created on first sight,
                    // after that only its timestamp and balances change.
                    var b = erp.BankaHesaplariCanli.Where(bc => bc.HesapNo == hesapno && bc.SirketKodu == sirketKodu).FirstOrDefault();
                    if (b == null)
                    {
                        b = new BankaHesaplariCanli();
                        b.SirketKodu = sirketKodu;
                        b.HesapNo = hesapno;
                        b.IBAN = emlkhesap.IBAN;
                        b.BankaAdi = ad;
                        b.ParaBirimi = para;
                        b.HesapErpId = item.ID;
                        b.GuncellemeTarihi = now;
                        b.SubeNo = emlkhesap.BranchName;
                        b.Bakiye = emlkhesap.Balance;
                        // Available balance is filled from the same Balance value as the plain
                        // balance.
                        b.KullanilabilirBakiye = emlkhesap.Balance;
                        erp.BankaHesaplariCanli.Add(b);
                        erp.SaveChanges();
                    }
                    else
                    {
                        b.GuncellemeTarihi = now;
                        b.Bakiye = emlkhesap.Balance;
                        b.KullanilabilirBakiye = emlkhesap.Balance;
                        erp.SaveChanges();
                    }
                }
                int kayitsayisi = 0;
                if (emlkhesap.Details != null)
                {
                    Logyaz(item.ID, now, "Emlak Katilim Entegrasyonu", emlkhesap.Details.Count().ToString() + " Adet Hareket Sorgulandı.");
                    foreach (var t in emlkhesap.Details)
                    {


                        // Each transaction uses its own context and SaveChanges, so rows saved
                        // before a later exception stay saved.
                        using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
                        {
                            var islemtarihi = t.SystemDate.ToString("yyyy-MM-dd");
                            var saat = t.SystemDate.ToString("HH:mm:ss");
                            var aktarimzamani = t.SystemDate.ToString("yyyy-MM-dd HH:mm:ss");
                            // Composite key of the prefix "EMLK-", the stored HesapNo,
                            // BusinessKey, TranRef, the timestamp to the second and the rebuilt
                            // account number; together with IslemTarihi it decides whether a
                            // transaction is already stored, so refetching an overlapping window
                            // does not insert duplicates.
                            string hareketno = "EMLK-" + item.HesapNo + "-" + t.BusinessKey.ToString() + "-" + t.TranRef + "-" + aktarimzamani + "-" + hesapno;
                            var h = erp.BankaHareketCanliTempOb.Where(hr => hr.ErpEntegrasyonId == hareketno && hr.IslemTarihi == islemtarihi).FirstOrDefault();
                            // A positive Amount counts as incoming and takes the sender's IBAN;
                            // zero or negative takes the receiver's.
                            var digerhesapiban = t.Amount > 0 ? t.SenderIBAN : t.ReceiverIBAN;
                            if (h == null)
                            {
                                h = new BankaHareketCanliTempOb();
                                h.SirketKodu = sirketKodu;
                                // The bank row is queried again for every new transaction, and its
                                // EntegrasyonId is converted to an int.
                                h.BankaDriverId = Convert.ToInt32(erp.Bankalar.Where(c => c.ID == item.BankaId).FirstOrDefault().EntegrasyonId);
                                h.IslemNo = t.BusinessKey.ToString();
                                h.IslemZamaniDT = Convert.ToDateTime(aktarimzamani);
                                h.Aciklama = t.Description;

                                // IBAN: boşsa NULL, doluysa trim ile kaydet
                                if (!string.IsNullOrWhiteSpace(digerhesapiban))
                                {
                                    h.KarsiHesapIBAN = digerhesapiban.Trim();
                                }

                                // Zero counts as "B", matching the counterparty choice above.
                                h.AlacakBorc = t.Amount > 0 ? "A" : "B";
                                h.IslemAciklama = t.Description;
                                h.IslemTarihi = islemtarihi;
                                h.IslemSaati = saat;
                                h.ParaBirimi = para;
                                // Debit is used unless it is zero, then Credit: Debit 0 and Credit
                                // 250 give 250. TutarEksiArti keeps the signed Amount.
                                h.Tutar = t.Debit == 0 ? t.Credit : t.Debit;
                                h.TutarEksiArti = t.Amount;
                                h.Durum = "0";
                                // Balance before the transaction is derived: CurrentBalance 1000
                                // and Amount -200 give 1200.
                                h.Bakiye = t.CurrentBalance - t.Amount;
                                h.IslemSonrasiBakiye = t.CurrentBalance;
                                h.BankaAdi = ad;
                                h.HesapNo = item.HesapNo;
                                h.BankaHesapErpId = item.ID;
                                h.ErpEntegrasyonId = hareketno;
                                erp.BankaHareketCanliTempOb.Add(h);
                                erp.SaveChanges();
                                kayitsayisi++;
                            }
                            else
                            {
                                // Existing rows get only their description and counterparty IBAN
                                // refreshed; Durum keeps its value.
                                h.Aciklama = t.Description;

                                if (!string.IsNullOrWhiteSpace(digerhesapiban))
                                {
                                    h.KarsiHesapIBAN = digerhesapiban.Trim();
                                }

                                // A null Durum becomes "0"; any other value is left unchanged.
                                h.Durum = h.Durum ?? "0";
                                erp.SaveChanges();

                            }
                        }
                    }
                    // Counts only inserted rows; refreshed existing rows are not included.
                    Logyaz(item.ID, now, "Emlak Katilim Entegrasyonu", kayitsayisi + " Adet Hareket Kaydedildi.");
                }
                else
                {
                    // A null Details list is logged as zero queried, and the sync date below is
                    // still advanced.
                    Logyaz(item.ID, now, "Emlak Katilim Entegrasyonu", "0 Adet Hareket Sorgulandı.");
                }
                using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
                {
                    var el = erp.BankaHesaplari.Where(hs => hs.ID == item.ID).FirstOrDefault();
                    // Called with the same arguments as in GetHesapHareketleri, and its end date
                    // becomes the stored EntegrasyonSonTarih.
                    var h = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7);


                    el.EntegrasyonSonTarih = h.Item2;
                    // Committed after balances and transactions, so an exception above leaves the
                    // date and the same window is fetched again.
                    erp.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and the remaining steps, including the sync date update,
                // are skipped.
                Logyaz(item.ID, now, "Emlak Katilim Entegrasyonu Hata", ex.ToString() ?? "");

            }
        }
    }
}
