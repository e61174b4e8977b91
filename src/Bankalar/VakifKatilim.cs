/*
 * Pulls account balances and transactions from the bank's web service and stores them in ERP
 * tables. HareketleriSorgulaVeAl picks the active accounts of the bank whose integration id is
 * "51" that are assigned to this machine. For each one in turn it calls GetHesapHareketleri and,
 * when that returns data, HareketleriErpKaydet. The fetch step logs and returns null on every
 * failure, so nothing is saved for that account and its sync date stays. The save step upserts a
 * live balance row, inserts or refreshes one row per transaction, and finally moves the account's
 * sync date forward.
 */
using Newtonsoft.Json;
using IxvoFen.Data;
using IxvoFen.VakifKatilimService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace IxvoFen.Bankalar
{
    public class VakifKatilim : Entegrasyon
    {
        /// <summary>
        /// Company code stamped on every live balance and transaction row, and used to find an
        /// existing balance row.
        /// </summary>
        string sirketkodu = "001";
        /// <summary>
        /// Accounts are handled one after another: each fetch is awaited and saved before the next
        /// account starts.
        /// </summary>
        public async Task HareketleriSorgulaVeAl()
        {
            using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
            {
                // Only accounts whose EntegrasyonSunucu equals this machine's host name are
                // picked, so each server syncs its own set of accounts.
                string sunucuadi = Dns.GetHostName();
                var entegrasyonId = "51"; //// VAKIF KATILIM
                var banka = erp.Bankalar.Where(b => b.EntegrasyonId == entegrasyonId).FirstOrDefault();
                // An account must be active and have a non-empty integration user name and
                // integration id.
                var bankahesaplari = erp.BankaHesaplari.Where(b => b.BankaId == banka.ID && b.EntegrasyonKullaniciAdi != "" && b.EntegrasyonKullaniciAdi != null && b.EntegrasyonId != null && b.EntegrasyonId != "" && b.Aktif == true && b.EntegrasyonSunucu == sunucuadi).ToList();
                foreach (var item in bankahesaplari)
                {
                    // A null result means the fetch failed or found no account, and that has
                    // already been logged.
                    var hesap = await GetHesapHareketleri(item);
                    if (hesap != null)
                    {
                        HareketleriErpKaydet(item, hesap);
                    }
                }
            }
        }

        /// <summary>
        /// Makes two service calls on one client: the account list, to find the entry matching the
        /// suffix, then the transactions for the date window. Returns the account with its
        /// transactions, or null after writing a log entry on each failure path, including any
        /// exception.
        /// </summary>
        private async Task<VakifKatilimHesap> GetHesapHareketleri(BankaHesaplari item)
        {
            var today = DateTime.Now;
            try
            {
                using (CustomerTransactionServiceClient client = new CustomerTransactionServiceClient())
                {
                    // Sending a call on this client times out after 15 seconds.
                    client.Endpoint.Binding.SendTimeout = TimeSpan.FromSeconds(15);
                    // HesapNo is read as number-suffix: for "12345-1" the account number is 12345
                    // and the suffix is 1. A value with no dash makes the next line throw, and the
                    // catch below logs it.
                    string hesapno = item.HesapNo.Split('-')[0];
                    string hesapek = item.HesapNo.Split('-')[1];
                    // The window start and end come from the shared helper, given the last sync
                    // date and 7. HareketleriErpKaydet calls it the same way to pick the new sync
                    // date.
                    var tarihAraligi = Services.ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7);
                    DateTime baslangicTarihiDateTime = tarihAraligi.baslangic;

                    DateTime bitisTarihiDateTime = tarihAraligi.bitis;
                    // The account list request carries only the account number and credentials, so
                    // the matching suffix is chosen from its results.
                    AccountListRequest reqaccount = new AccountListRequest
                    {
                        AccountNumber = int.Parse(hesapno),
                        ExtUName = item.EntegrasyonKullaniciAdi,
                        ExtUPassword = item.EntegrasyonKullaniciSifre,

                    };
                    // Request and response are logged against the account's id, before and after
                    // the call.
                    RequestYaz(item.ID, reqaccount.ToString());
                    var accountlistres = await client.GetAccountListAsync(reqaccount);
                    ResponseYaz(item.ID, accountlistres.ToString());
                    if (accountlistres.Success)
                    {
                        AccountListResponseModel hesap;
                        // With several suffixes under one number, the first entry whose
                        // AccountSuffix equals the parsed suffix is used. No match leaves hesap
                        // null and ends in the error log further down.
                        if (accountlistres.Value != null)
                            hesap = accountlistres.Value.Where(x => x.AccountSuffix == short.Parse(hesapek)).FirstOrDefault();
                        else
                        {

                            Logyaz(item.ID, DateTime.Now, "VAKIF KATILIM Entegrasyonu Hata", "Hesap Bulunamadı." + "Lütfen hesap numarası,hesap ön ek diğer bilgileri kontrol edip tekrar deneyiniz.");
                            return null;
                        }
                        List<CustomerTransactionDetailResponseModel> detail = new List<CustomerTransactionDetailResponseModel>();
                        VakifKatilimHesap vakifkathesap = new VakifKatilimHesap();
                        CustomerTransactionRequest reqdetail = new CustomerTransactionRequest
                        {

                            AccountNumber = int.Parse(hesapno),
                            AccountSuffix = short.Parse(hesapek),
                            BeginDate = baslangicTarihiDateTime,
                            EndDate = bitisTarihiDateTime,
                            ExtUName = item.EntegrasyonKullaniciAdi,
                            ExtUPassword = item.EntegrasyonKullaniciSifre
                        };
                        // This request carries the suffix and the date window along with the same
                        // credentials as the account list call.
                        var response = await client.GetCustomerTransactionDetailsAsync(reqdetail);
                        if (response.Success)
                        {
                            // The detail list starts empty and only gets rows when the call
                            // succeeds.
                            if (response.Value.Count() > 0)
                            {
                                detail.AddRange(response.Value.ToList());

                            }
                            if (detail != null)
                            {
                                vakifkathesap.detail = detail;
                            }
                        }
                        // The account is returned only when the suffix matched and the transaction
                        // call succeeded, so a failed call does not advance the sync date.
                        if (hesap != null && response.Success)
                        {
                            vakifkathesap.hesap = hesap;

                            return vakifkathesap;
                        }
                        else
                        {
                            // This branch also covers a suffix with no match, so the logged
                            // ErrorMessage may come from a transaction call that succeeded.
                            Logyaz(item.ID, DateTime.Now, "VAKIF KATILIM Entegrasyonu Hata", "Hesap detayı getirme hatası:" + response.ErrorMessage);
                            return null;
                        }
                    }
                    else
                    {
                        // A failed account list reports its error either at the top level or in
                        // the first entry of Results.
                        if (accountlistres.ErrorMessage != null)
                        {
                            Logyaz(item.ID, DateTime.Now, "VAKIF KATILIM Entegrasyonu Hata", accountlistres.ErrorMessage);
                            return null;
                        }
                        else
                        {
                            Logyaz(item.ID, DateTime.Now, "VAKIF KATILIM Entegrasyonu Hata", accountlistres.Results[0].ErrorMessage);
                            return null;
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                Logyaz(item.ID, DateTime.Now, "VAKIF KATILIM Entegrasyonu Hata", ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Writes through three separate contexts: first the live balance row, then one context per
        /// transaction, then the sync date update. Anything saved before an exception stays saved.
        /// </summary>
        private void HareketleriErpKaydet(BankaHesaplari item, VakifKatilimHesap vakifkatilimhesap)
        {
            // Multiplier that turns a negative amount into its absolute value for Tutar.
            int katsayi = -1;
            var today = DateTime.Now;
            try
            {
                ////ACCOUNT INFORMATİON
                var hesap = vakifkatilimhesap.hesap;
                ////TRANSACTION DETAİL
                var hareketler = vakifkatilimhesap.detail;
                ////HESAP TABANINA KAYDET
                using (Erp_EntitiyEntities erpservisBase = new Erp_EntitiyEntities())
                {
                    // The live balance row is keyed on account number and company code. It is
                    // created once, and after that only its balance and update time change.
                    var sonkayit = erpservisBase.BankaHesaplariCanli.Where(bc => bc.HesapNo == item.HesapNo && bc.SirketKodu == sirketkodu).FirstOrDefault();
                    if (sonkayit == null)
                    {
                        sonkayit = new BankaHesaplariCanli();
                        sonkayit.SirketKodu = sirketkodu;
                        sonkayit.HesapNo = item.HesapNo;
                        sonkayit.IBAN = hesap.IBAN;
                        sonkayit.BankaAdi = "VAKIF KATILIM BANKASI A.Ş.";
                        // The service's "TL" currency name is stored as "TRY"; other names are
                        // kept as given.
                        sonkayit.ParaBirimi = hesap.FECName == "TL" ? "TRY" : hesap.FECName;
                        sonkayit.HesapErpId = item.ID;
                        sonkayit.GuncellemeTarihi = DateTime.Now;
                        sonkayit.Bakiye = hesap.Balance;
                        erpservisBase.BankaHesaplariCanli.Add(sonkayit);
                        erpservisBase.SaveChanges();

                    }
                    else
                    {
                        sonkayit.GuncellemeTarihi = today;
                        sonkayit.Bakiye = hesap.Balance;
                        erpservisBase.SaveChanges();

                    }
                }
                ////HAREKETLERİ ALIP ERP TABANINA KAYDET
                int sayac = 0;
                if (hareketler != null && hareketler.Count() > 0)
                {
                    Logyaz(item.ID, DateTime.Now, "VAKIF KATILIM Entegrasyonu", hareketler.Count().ToString() + " Adet Hareket Sorgulandı.");
                    foreach (var hareket in hareketler)
                    {
                        // A fresh context per transaction saves each row on its own, so rows
                        // written before a failure remain.
                        using (Erp_EntitiyEntities erpservisBase = new Erp_EntitiyEntities())
                        {

                            // The key is built from BusinessKey and HesapNo, so BusinessKey 987 on
                            // "12345-1" gives "VK-987-12345-1". A row counts as already stored
                            // only when both this key and SystemDate match.
                            string hareketno = "VK-" + hareket.BusinessKey + "-" + item.HesapNo;
                            var kayit = erpservisBase.BankaHareketCanliTempOb.Where(h => h.ErpEntegrasyonId == hareketno && h.IslemZamaniDT == hareket.SystemDate).FirstOrDefault();
                            if (kayit == null)
                            {
                                kayit = new BankaHareketCanliTempOb();
                                kayit.SirketKodu = sirketkodu;
                                var banka = erpservisBase.Bankalar.Where(c => c.ID == item.BankaId);
                                // The driver id is the bank's EntegrasyonId converted to an
                                // integer.
                                kayit.BankaDriverId = Convert.ToInt32(banka.FirstOrDefault().EntegrasyonId);
                                kayit.IslemNo = hareket.BusinessKey.ToString();
                                kayit.IslemZamaniDT = hareket.SystemDate;
                                kayit.Aciklama = hareket.Comment;
                                if (!string.IsNullOrWhiteSpace(hareket.SenderTaxNumber))
                                {
                                    // The counterparty tax number is recorded only when a sender
                                    // tax number exists and the receiver's tax number differs from
                                    // the customer's own. Incoming amounts take the sender's
                                    // number, outgoing ones the receiver's.
                                    if (item.EntegrasyonMusteriVkno != hareket.ReceiverTaxNumber)//gönderen
                                    {
                                        kayit.VKN = hareket.Amount > 0 ? hareket.SenderTaxNumber : hareket.ReceiverTaxNumber;

                                    }
                                }
                                // Positive amounts are credits (A) and take the sender's account.
                                // Zero and negative amounts are debits (B) and take the receiver's
                                // account.
                                kayit.KarsiHesapIBAN = hareket.Amount > 0 ? hareket.SenderAccountNumber : hareket.ReceiverAccountNumber;
                                kayit.AlacakBorc = hareket.Amount > 0 ? "A" : "B";
                                kayit.IslemAciklama = hareket.TransactionTypeDescription;
                                kayit.IslemTarihi = hareket.SystemDate.ToString("yyyy-MM-dd");
                                kayit.IslemSaati = hareket.SystemDate.ToString("HH:mm:ss");
                                kayit.ParaBirimi = hesap.FECName == "TL" ? "TRY" : hesap.FECName;
                                // Tutar holds the absolute amount and TutarEksiArti the signed
                                // one: -250 gives Tutar 250 and TutarEksiArti -250.
                                kayit.Tutar = hareket.Amount;
                                kayit.TutarEksiArti = hareket.Amount;
                                if (hareket.Amount < 0)
                                {
                                    kayit.Tutar *= katsayi;
                                }
                                kayit.Durum = "0";
                                // Balance1 is treated as the balance after the transaction, so the
                                // balance before is Balance1 minus Amount. Balance1 1000 with
                                // Amount 250 gives 750; with Amount -250 it gives 1250.
                                kayit.Bakiye = hareket.Balance1 - hareket.Amount;
                                kayit.IslemSonrasiBakiye = hareket.Balance1;
                                kayit.BankaAdi = "VAKIF KATILIM BANKASI A.Ş.";
                                kayit.HesapNo = item.HesapNo;
                                kayit.BankaHesapErpId = item.ID;
                                kayit.ErpEntegrasyonId = hareketno;
                                erpservisBase.BankaHareketCanliTempOb.Add(kayit);
                                erpservisBase.SaveChanges();

                                // Only inserted rows are counted, so the saved count logged below
                                // can be lower than the queried count.
                                sayac++;
                            }
                            else
                            {
                                // Existing rows get their counterparty and comment refreshed, but
                                // Durum, amounts and dates are left as stored. VKN is set with the
                                // tax-number checks used on insert.
                                if (!string.IsNullOrWhiteSpace(hareket.SenderTaxNumber) && item.EntegrasyonMusteriVkno != hareket.ReceiverTaxNumber)
                                    kayit.VKN = hareket.Amount > 0 ? hareket.SenderTaxNumber : hareket.ReceiverTaxNumber;
                                kayit.KarsiHesapIBAN = hareket.Amount > 0 ? hareket.SenderAccountNumber : hareket.ReceiverAccountNumber;

                                kayit.Aciklama = hareket.Comment;
                                // Keeps any stored status and sets "0" only when it is null.
                                kayit.Durum = kayit.Durum ?? "0";
                                erpservisBase.SaveChanges();



                            }


                        }
                    }

                    Logyaz(item.ID, DateTime.Now, "VAKIF KATILIM Entegrasyonu", sayac.ToString() + " Adet Hareket Kaydedildi.");
                }
                else
                {
                    Logyaz(item.ID, DateTime.Now, "VAKIF KATILIM Entegrasyonu", "0 Adet Hareket Sorgulandı.");

                }
                using (Erp_EntitiyEntities erpservisBase = new Erp_EntitiyEntities())
                {
                    var bankahesapgnc = erpservisBase.BankaHesaplari.Where(hs => hs.ID == item.ID).FirstOrDefault();
                    // The window is recomputed from the loaded item's EntegrasyonSonTarih, which
                    // is unchanged here and is the same input GetHesapHareketleri used.
                    var tarihAraligi = Services.ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7);
                    // The sync date moves to the end of the window only after every transaction is
                    // written. An exception while saving them leaves it, and the window is fetched
                    // again.
                    bankahesapgnc.EntegrasyonSonTarih = tarihAraligi.bitis;

                    erpservisBase.SaveChanges();
                }

            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so HareketleriSorgulaVeAl goes on to the
                // next account.
                Logyaz(item.ID, DateTime.Now, "VAKIF KATILIM Entegrasyonu Hata:", ex.ToString());
            }
        }
    }
}
