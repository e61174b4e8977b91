/*
 * Pulls account statements from the Kuveyt Türk statement service for each active bank account
 * assigned to this server and writes the live balance and new transactions into ERP tables.
 * HareketleriSorgulaVeAl selects the accounts and awaits GetHesapHareketleri for one account at a
 * time, passing any non-null result to HareketleriErpKaydet. The request window is derived from
 * the account's EntegrasyonSonTarih, and the save step moves that date forward only after its
 * writes succeed. Both per-account methods catch every exception, log it through Logyaz and return
 * nothing usable, so the loop goes on to the next account.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Threading.Tasks;
using IxvoFen.Data;
using IxvoFen.Services;
using IxvoFen.KuveytService;

namespace IxvoFen.Bankalar
{
    public class KuveytTurk : Entegrasyon
    {
        /// <summary>
        /// Company code used to find the bank row and the live balance row, and stamped on every
        /// inserted balance and transaction row.
        /// </summary>
        private string sirketkodu = "001";

        public async Task HareketleriSorgulaVeAl()
        {
            using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
            {
                // The bank row is chosen by this integration id together with the company code;
                // its ID then limits the account query below.
                string entegrasyonId = "48";
                // The host name is compared with EntegrasyonSunucu, so each server processes only
                // the accounts assigned to it.
                string sunucuadi = System.Net.Dns.GetHostName();
                var banka = erp.Bankalar.Where(b => b.EntegrasyonId == entegrasyonId && b.SirketKodu == sirketkodu).FirstOrDefault();
                // Accounts qualify only when they have an integration id, belong to this bank,
                // have a non-empty integration user name, are active and are assigned to this
                // host.
                List<BankaHesaplari> bankahesaplari = erp.BankaHesaplari.Where(b => b.EntegrasyonId != null && b.BankaId == banka.ID && b.EntegrasyonKullaniciAdi != "" && b.Aktif == true && b.EntegrasyonSunucu == sunucuadi).ToList();
                foreach (BankaHesaplari item in bankahesaplari)
                {
                    // A null result means the call was skipped or failed and was already logged,
                    // so nothing is saved for that account.
                    AccountContract hesap = await GetHesapHareketleri(item);
                    if (hesap != null)
                    {
                        HareketleriErpKaydet(item, hesap);
                    }
                }
            }
        }

        // Hesap hareketlerini çekme işlemi
        private async Task<AccountContract> GetHesapHareketleri(BankaHesaplari item)
        {
            // 06:00 - 22:00 Dışında Kuveyt Türk Erişim Olmuyor
            DateTime currentTime = DateTime.Now;
            // Hours 6 through 21 pass this check; a call at 05:59 or 22:00 returns null, and the
            // account is skipped without any log entry.
            if (currentTime.Hour < 6 || currentTime.Hour >= 22)
            {
                return null;
            }

            try
            {
                // The client is disposed when the using block ends, on both success and early
                // return.
                using (var client = new AccountStatementServiceClient())
                {
                    // Timeout Süreleri Arttırıldı
                    client.Endpoint.Binding.SendTimeout = TimeSpan.FromSeconds(15);
                    client.Open();

                    // HesapNo is expected as "number-suffix"; for example "1234567-1" gives number
                    // 1234567 and suffix "1". A value with no dash or a non-numeric number throws
                    // here or at Convert.ToInt32, and the catch below logs it.
                    string[] hesapnosplt = item.HesapNo.Split('-');
                    string hesapno = hesapnosplt[0];
                    string hesapek = hesapnosplt[1];
                    // The same call on the same stored date is repeated in HareketleriErpKaydet to
                    // get the end date that becomes the next sync point.
                    var (baslangicTarihiDateTime, bitisTarihiDateTime) = item.EntegrasyonSonTarih.GetHaftalikTarihAraligi(7);
                    List<AccountContract> hesaplar = new List<AccountContract>();

                    // Formatting and parsing back with the invariant culture drops fractions of a
                    // second and returns a DateTime whose Kind is Unspecified.
                    AccountStatetmentRequest req = new AccountStatetmentRequest()
                    {
                        BeginDate = DateTime.ParseExact(baslangicTarihiDateTime.ToString("yyyy-MM-dd HH:mm:ss"), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                        EndDate = DateTime.ParseExact(bitisTarihiDateTime.ToString("yyyy-MM-dd HH:mm:ss"), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                        AccountNumber = Convert.ToInt32(hesapno),
                        AccountSuffix = hesapek,
                        ExtUName = item.EntegrasyonKullaniciAdi,
                        ExtUPassword = item.EntegrasyonKullaniciSifre
                    };
                    // The request is logged before the call and the response extension data after
                    // it, under the account's ID.
                    RequestYaz(item.ID, req.ToString());
                    ResponseModelBaseOfArrayOfAccountContractNx15LZU3 responsedata = await client.GetAccountStatementAsync(req);

                    ResponseYaz(item.ID, responsedata.ExtensionData.ToString());
                    // The response counts as a success when Results is empty or its first entry
                    // has no ErrorCode; any other case logs the first ErrorMessage.
                    if (responsedata.Results.Length == 0 || responsedata.Results[0].ErrorCode == null)
                    {
                        if (responsedata.Value == null)
                        {
                            Logyaz(item.ID, DateTime.Now, "KuveytTürk Entegrasyonu Hata", "API'den boş sonuç geldi (Value null).");
                            return null;
                        }
                        else
                        {
                            hesaplar = responsedata.Value.ToList();
                            // Only the account number is compared, not the suffix, so when several
                            // contracts share the number the first one returned is used.
                            AccountContract hesap = hesaplar.Where(x => x.AccountNumber == Convert.ToInt32(hesapno)).FirstOrDefault();
                            if (hesap == null)
                            {
                                Logyaz(item.ID, DateTime.Now, "KuveytTürk Entegrasyonu Hata", "Hesap Bulunamadı.Lütfen hesap numarası veya musteri numarasını kontrol edip tekrar deneyiniz.");
                                return null;
                            }
                            return hesap;
                        }
                    }
                    else
                    {
                        Logyaz(item.ID, DateTime.Now, "KuveytTürk Entegrasyonu Hata", "Başarısız:" + responsedata.Results[0].ErrorMessage);
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Timeouts, service faults and malformed account numbers all end here; the full
                // exception text is logged and the account is skipped.
                Logyaz(item.ID, DateTime.Now, "KuveytTürk Entegrasyonu Hata", ex.ToString());
                return null;
            }
        }

        // Veritabanı işlemleri için ayrı metot
        private void HareketleriErpKaydet(BankaHesaplari item, AccountContract kthesap)
        {
            try
            {
                // The service's "TL" is stored as "TRY"; any other currency name is only
                // uppercased. This value is part of the live balance row's lookup key.
                string parabirimi = kthesap.FECName.ToUpper() == "TL" ? "TRY" : kthesap.FECName.ToUpper();

                string bankaadi = "KUVEYT TÜRK KATILIM BANKASI A.Ş.";
                // Rebuilds "number-suffix" from the response. It is the key of the live balance
                // row and part of every transaction key.
                string hesapno = kthesap.AccountNumber.ToString().Trim() + "-" + kthesap.AccountSuffix.ToString();

                // ERP'ye kaydetme işlemi
                using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
                {
                    // One live balance row exists per currency, account number and company code;
                    // it is created on first sight and later only has its balance and timestamp
                    // updated.
                    BankaHesaplariCanli hesapcanli = erp.BankaHesaplariCanli.Where(bc => bc.ParaBirimi == parabirimi && bc.HesapNo == hesapno && bc.SirketKodu == sirketkodu).FirstOrDefault();
                    if (hesapcanli == null)
                    {
                        hesapcanli = new BankaHesaplariCanli();
                        hesapcanli.SirketKodu = sirketkodu;
                        hesapcanli.HesapNo = hesapno;
                        hesapcanli.IBAN = kthesap.IBAN;
                        hesapcanli.ParaBirimi = parabirimi;
                        hesapcanli.BankaAdi = bankaadi;
                        hesapcanli.HesapErpId = item.ID;
                        hesapcanli.GuncellemeTarihi = DateTime.Now;
                        hesapcanli.Bakiye = kthesap.Balance;
                        // Available balance is set to the same Balance value, both when the row is
                        // created and when it is updated.
                        hesapcanli.KullanilabilirBakiye = kthesap.Balance;
                        erp.BankaHesaplariCanli.Add(hesapcanli);
                        erp.SaveChanges();
                    }
                    else
                    {
                        hesapcanli.GuncellemeTarihi = DateTime.Now;
                        hesapcanli.Bakiye = kthesap.Balance;
                        hesapcanli.KullanilabilirBakiye = kthesap.Balance;
                        erp.SaveChanges();
                    }
                }

                // Banka Hareketleri ERP Ye Kaydet
                if (kthesap.Details != null)
                {
                    int yenikayit = 0;

                    Logyaz(item.ID, DateTime.Now, "KuveytTürk Entegrasyonu", kthesap.Details.Count().ToString() + "  Adet Hesap Hareketi Sorgulandı.");
                    foreach (var row in kthesap.Details)
                    {
                        // A fresh context and SaveChanges for each transaction means rows written
                        // before a failure stay stored. The exception then skips the sync date
                        // update, and the duplicate check lets the rerun pass over them.
                        using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
                        {
                            // Otomatik Nesneleri Bul Ve Uygun Datayı Yerleştir
                            string islemtarihi = row.TranDate.Day.ToString() + "." + row.TranDate.Month.ToString() + "." + row.TranDate.Year.ToString();
                            string islemsaati = row.TranDate.Hour.ToString() + ":" + row.TranDate.Minute.ToString() + ":" + row.TranDate.Second.ToString();
                            // The key combines the account, BusinessKey, TranRef and Amount;
                            // Amount.ToString follows the current culture, so the same amount can
                            // format differently on servers with different culture settings.
                            string hareketno = "KT-" + hesapno + "-" + row.BusinessKey.ToString() + "-" + row.TranRef.ToString() + "-" + row.Amount.ToString();
                            // A row counts as already stored only when both the key and the date
                            // string match.
                            var hareketvarmi = erp.BankaHareketCanliTempOb.Where(h => h.ErpEntegrasyonId == hareketno && h.IslemTarihi == islemtarihi).FirstOrDefault();
                            if (hareketvarmi == null)
                            {
                                var yenihareket = new BankaHareketCanliTempOb();
                                yenihareket.SirketKodu = sirketkodu;
                                var bankabul = erp.Bankalar.Where(c => c.ID == item.BankaId);
                                // The driver id is the bank's EntegrasyonId converted to an
                                // integer.
                                yenihareket.BankaDriverId = Convert.ToInt32(bankabul.FirstOrDefault().EntegrasyonId);
                                yenihareket.IslemZamaniDT = row.TranDate;
                                yenihareket.Aciklama = row.Description;
                                // On insert and on update, the sender identity is stored only when
                                // it differs from the customer's own number.
                                if (!string.IsNullOrWhiteSpace(row.SenderIdentityNumber) && item.EntegrasyonMusteriVkno != row.SenderIdentityNumber)
                                {
                                    yenihareket.VKN = row.SenderIdentityNumber.Trim();
                                }
                                if (!string.IsNullOrWhiteSpace(row.Iban))
                                {
                                    yenihareket.KarsiHesapIBAN = row.Iban.Trim();
                                }
                                // Any positive Debit marks the row "A"; a row with Debit zero is
                                // "B".
                                yenihareket.AlacakBorc = row.Debit > 0 ? "A" : "B";
                                yenihareket.IslemAciklama = row.Description;
                                yenihareket.IslemSonrasiBakiye = row.CurrentBalance;
                                yenihareket.IslemTarihi = islemtarihi;
                                yenihareket.IslemSaati = islemsaati;
                                yenihareket.ParaBirimi = kthesap.FECName.ToUpper() == "TL" ? "TRY" : kthesap.FECName.ToUpper();
                                yenihareket.Tutar = row.Credit > 0 ? row.Credit : row.Debit;
                                yenihareket.TutarEksiArti = row.Debit - row.Credit;
                                yenihareket.Durum = "0";
                                // Worked example: Debit 100, Credit 0, CurrentBalance 1500 gives
                                // Tutar 100, TutarEksiArti 100 and Bakiye 1400, the balance before
                                // this transaction.
                                yenihareket.Bakiye = yenihareket.IslemSonrasiBakiye - yenihareket.TutarEksiArti;
                                yenihareket.BankaAdi = bankaadi;
                                yenihareket.HesapNo = hesapno;
                                yenihareket.BankaHesapErpId = item.ID;
                                yenihareket.ErpEntegrasyonId = hareketno;
                                erp.BankaHareketCanliTempOb.Add(yenihareket);
                                erp.SaveChanges();
                                // Counts only inserts; updated rows are not included in the logged
                                // total.
                                yenikayit++;
                            }
                            else
                            {
                                // For a known transaction, only the description, the counterparty
                                // identity (with the insert's own-number rule) and IBAN are
                                // refreshed. Durum, amounts and balances stay as first stored.
                                hareketvarmi.Aciklama = row.Description;
                                if (!string.IsNullOrWhiteSpace(row.SenderIdentityNumber) && item.EntegrasyonMusteriVkno != row.SenderIdentityNumber)
                                {
                                    hareketvarmi.VKN = row.SenderIdentityNumber.Trim();
                                }
                                if (!string.IsNullOrWhiteSpace(row.Iban))
                                {
                                    hareketvarmi.KarsiHesapIBAN = row.Iban.Trim();
                                }
                                // A null status is filled with "0"; any other stored status is
                                // left unchanged.
                                hareketvarmi.Durum = hareketvarmi.Durum ?? "0";
                                erp.SaveChanges();
                            }
                        }
                    }
                    Logyaz(item.ID, DateTime.Now, "KuveytTürk Entegrasyonu", yenikayit.ToString() + " Adet Hareket Kaydedildi.");
                }
                else
                {
                    // With no Details the sync date is still moved forward below.
                    Logyaz(item.ID, DateTime.Now, "KuveytTürk Entegrasyonu", "0 Adet Hareket Sorgulandı.");
                }
                using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
                {
                    // Banka Tablosu Update EntegrasyonSonTarih
                    var bankahesapupdate = erp.BankaHesaplari.Where(hs => hs.ID == item.ID).FirstOrDefault();
                    // Recomputed from the in-memory EntegrasyonSonTarih, which is the value the
                    // fetch used, so the stored end matches the window just requested.
                    var (_, bitisTarihiDateTime) = item.EntegrasyonSonTarih.GetHaftalikTarihAraligi(7);
                    // The sync date moves forward only after the balance and every transaction are
                    // written. If a step above throws, the next run fetches the same window again.
                    bankahesapupdate.EntegrasyonSonTarih = bitisTarihiDateTime;
                    erp.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // Reached when any balance, transaction or date write throws; the error is logged
                // and EntegrasyonSonTarih keeps its old value.
                Logyaz(item.ID, DateTime.Now, "KuveytTürk Entegrasyonu Hata", ex.ToString());
            }
        }
    }
}
