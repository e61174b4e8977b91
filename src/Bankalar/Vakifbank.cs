/*
 * Fetches account statements from the Vakifbank online statement service and writes balances and
 * transactions into ERP tables. HareketleriSorgulaVeAl picks the accounts to process and handles
 * them one at a time. GetHesapHareketleri queries the service for one account and returns that
 * account's data, or null on any failure or outside the allowed hours. HareketleriErpKaydet writes
 * a non-null result: it upserts the live balance row, inserts new transactions or refreshes known
 * ones, and then advances the account's EntegrasyonSonTarih. That stored date sets the next query
 * window, and the sirketkodu field scopes every read and write to one company.
 */
using IxvoFen.Data;
using IxvoFen.Services;
using IxvoFen.VakifbankService;
using Serilog;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace IxvoFen.Bankalar
{
    public class Vakifbank : Entegrasyon
    {
        /// <summary>
        /// Company code used to filter the bank, its accounts and the live balance rows, and
        /// stamped on every transaction row this class writes.
        /// </summary>
        private string sirketkodu = "001";
        /// <summary>
        /// Accounts are processed one after another, each awaited before the next. Both helper
        /// methods catch their own exceptions, so one failing account does not stop the others.
        /// </summary>
        public async Task HareketleriSorgulaVeAl()
        {
            using (var erp = new Erp_EntitiyEntities())
            {
                // Integration id matched against Bankalar.EntegrasyonId to find this bank's row.
                string entegrasyonId = "31";
                // Only accounts whose EntegrasyonSunucu equals this machine's host name are
                // selected, so each server handles just the accounts assigned to it.
                var sunucuadi = System.Net.Dns.GetHostName();
                // Assumes the bank row for integration "31" exists for this company; if not,
                // banka is null and the query throws.
                Data.Bankalar banka = erp.Bankalar.Where(b => b.EntegrasyonId == entegrasyonId && b.SirketKodu == sirketkodu).FirstOrDefault();
                // Accounts without an integration id or user name, or with Aktif false, are
                // skipped because the service request needs those values.
                var bankahesaplari = erp.BankaHesaplari.Where(b => b.EntegrasyonId != null && b.EntegrasyonId != "" && b.Aktif == true && b.EntegrasyonKullaniciAdi != null && b.EntegrasyonKullaniciAdi != "" && b.BankaId == banka.ID && b.SirketKodu == sirketkodu && b.EntegrasyonSunucu == sunucuadi).ToList();
                foreach (var item in bankahesaplari)
                {
                    DtoEkstreHesap hesap = await GetHesapHareketleri(item);
                    if (hesap != null)
                    {
                        HareketleriErpKaydet(item, hesap, sirketkodu);
                    }
                }
            }
        }
        /// <summary>
        /// Returns null without any logging between 22:00 and 06:59 local time. Otherwise it
        /// returns null only after logging why: a non-matching result code, an absent account, or
        /// an exception.
        /// </summary>
        private async Task<DtoEkstreHesap> GetHesapHareketleri(BankaHesaplari item)
        {
            DateTime baslangic = DateTime.Now;
            // The hour check is inclusive at both ends, so the window runs from 07:00 to 21:59.
            // For example, a call at 21:45 proceeds and one at 22:05 returns null.
            if (baslangic.Hour >= 7 && baslangic.Hour <= 21)
            {

                try
                {
                    using (SOnlineEkstreServisClient client = new SOnlineEkstreServisClient())
                    {
                        // The send timeout is set on the binding before Open so that it applies to
                        // this call.
                        client.Endpoint.Binding.SendTimeout = TimeSpan.FromSeconds(15);
                        client.Open();
                        DtoEkstreSorgu requestdata = new DtoEkstreSorgu();
                        // The query range is derived from the account's stored last date with a
                        // span argument of 7. HareketleriErpKaydet calls the helper again with the
                        // same inputs to get the end date it stores.
                        var (baslangicTarihiDateTime, bitisTarihiDateTime) = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7);
                        requestdata.SorguBaslangicTarihi = baslangicTarihiDateTime.ToString("yyyy-MM-dd HH:mm:ss"); //Format "yyyy-MM-dd HH:mm:ss"
                        requestdata.SorguBitisTarihi = bitisTarihiDateTime.ToString("yyyy-MM-dd HH:mm:ss"); //Format "yyyy-MM-dd HH:mm:ss"                  
                        requestdata.HesapNo = item.HesapNo;
                        requestdata.MusteriNo = item.EntegrasyonMusteriNo;
                        requestdata.KurumKullanici = item.EntegrasyonKullaniciAdi;
                        requestdata.Sifre = item.EntegrasyonKullaniciSifre;
                        // The request is logged before the call and the response after it, so a
                        // call that throws still leaves its request on record.
                        RequestYaz(item.ID, requestdata.ToString());
                        DtoEkstreCevap responsedata = await client.GetirHareketAsync(requestdata);
                        ResponseYaz(item.ID, responsedata.ToString());
                        // Any IslemKodu other than this one is treated as failure, and the
                        // service's own description is logged.
                        if (responsedata.IslemKodu.Trim() != "VBB0001")
                        {
                            Logyaz(item.ID, baslangic, "Vakıfbank Entegrasyonu Hata", responsedata.IslemAciklamasi.Trim());
                            return null;
                        }
                        // The response can list several accounts, and only the one whose number
                        // equals the configured HesapNo is used.
                        var hesap = responsedata.Hesaplar.Where(x => x.HesapNo == item.HesapNo).FirstOrDefault();
                        if (hesap == null)
                        {
                            Logyaz(item.ID, baslangic, "Vakıfbank Entegrasyonu Hata", "Hesap bulunamadı.Hesap numarası yanlış veya mevcut hesap numarasıyla hesap bulunmamaktadır.");
                            return null;
                        }
                        return hesap;
                    }
                }
                catch (Exception ex)
                {
                    Logyaz(item.ID, baslangic, "Vakıfbank Entegrasyonu Hata", ex.ToString());
                    return null;
                }
            }
            return null;
        }
        /// <summary>
        /// Runs in three stages, each with its own database context: the balance upsert, the
        /// per-transaction loop, and the end-date update. Any exception skips the remaining stages
        /// and is logged by the catch at the end.
        /// </summary>
        private void HareketleriErpKaydet(BankaHesaplari item, DtoEkstreHesap vkfhesap, string sirketkod)
        {
            var erpKayitZamani = DateTime.Now;
            try
            {
                var parabirimi = vkfhesap.DovizTipi.ToUpper() == "TL" ? "TRY" : vkfhesap.DovizTipi.ToUpper();
                var bankaadi = "TÜRKİYE VAKIFLAR BANKASI T.A.O.";
                var hesapno = vkfhesap.HesapNo.ToString();
                using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
                {
                    // The live balance row is keyed by currency, account number and company. A new
                    // row gets the IBAN, bank name and ERP account id, while an existing row has
                    // only its timestamp and balances refreshed.
                    var bankahesapcanli = erp.BankaHesaplariCanli.Where(bc => bc.ParaBirimi == parabirimi && bc.HesapNo == hesapno && bc.SirketKodu == sirketkod).FirstOrDefault();
                    if (bankahesapcanli == null)
                    {
                        bankahesapcanli = new BankaHesaplariCanli();
                        bankahesapcanli.SirketKodu = sirketkod;
                        bankahesapcanli.HesapNo = hesapno;
                        bankahesapcanli.IBAN = vkfhesap.HesapNoIban;
                        bankahesapcanli.ParaBirimi = parabirimi;
                        bankahesapcanli.BankaAdi = bankaadi;
                        bankahesapcanli.HesapErpId = item.ID;
                        bankahesapcanli.GuncellemeTarihi = erpKayitZamani;
                        bankahesapcanli.Bakiye = vkfhesap.CariBakiye;
                        bankahesapcanli.KullanilabilirBakiye = vkfhesap.KullanilabilirBakiye;
                        erp.BankaHesaplariCanli.Add(bankahesapcanli);
                        erp.SaveChanges();
                    }
                    else
                    {
                        bankahesapcanli.GuncellemeTarihi = erpKayitZamani;
                        bankahesapcanli.Bakiye = vkfhesap.CariBakiye;
                        bankahesapcanli.KullanilabilirBakiye = vkfhesap.KullanilabilirBakiye;
                        erp.SaveChanges();
                    }
                }
                // Counts inserted transactions only, not refreshed ones. It feeds the "Kaydedildi"
                // log line.
                int sayac = 0;
                if (vkfhesap.Hareketler != null)
                {
                    Logyaz(item.ID, erpKayitZamani, "VakıfBank Entegrasyonu", vkfhesap.Hareketler.Count().ToString() + " Adet Hareket Sorgulandı.");
                    foreach (var hareket in vkfhesap.Hareketler)
                    {
                        // A fresh context and a SaveChanges for each transaction mean rows saved
                        // before a later failure stay saved.
                        using (Erp_EntitiyEntities db = new Erp_EntitiyEntities())
                        {

                            // Expects IslemTarihi to hold a date and a time separated by a space.
                            // The first part goes to IslemTarihi and the second to IslemSaati.
                            var islemtarihi = hareket.IslemTarihi.Split(' ')[0];
                            var islemsaati = hareket.IslemTarihi.Split(' ')[1];
                            // The duplicate-detection key joins a "VKF-" prefix with the account
                            // number, transaction Id, IslemNo and IslemTarihZamani. For account
                            // 123, Id 5 and IslemNo 9, it starts "VKF-123-5-9-" followed by the
                            // timestamp value.
                            var hareketno = "VKF-" + hesapno + "-" + hareket.Id.ToString() + "-" + hareket.IslemNo + "-" + hareket.IslemTarihZamani;
                            // A transaction counts as already stored when both the built key and
                            // the date part match.
                            var hrktkontrol = db.BankaHareketCanliTempOb.Where(h => h.ErpEntegrasyonId == hareketno && h.IslemTarihi == islemtarihi).FirstOrDefault();
                            if (hrktkontrol == null)
                            {
                                hrktkontrol = new BankaHareketCanliTempOb();
                                hrktkontrol.SirketKodu = sirketkod;
                                var bankabilgi = db.Bankalar.Where(c => c.ID == item.BankaId);
                                // BankaDriverId is the bank's EntegrasyonId converted to an int,
                                // read from the bank row linked to the account.
                                hrktkontrol.BankaDriverId = Convert.ToInt32(bankabilgi.FirstOrDefault().EntegrasyonId);
                                hrktkontrol.IslemZamaniDT = Convert.ToDateTime(hareket.IslemTarihi);
                                hrktkontrol.Aciklama = hareket.Aciklama;
                                // For credits ("A") the counterparty comes from the sender keys in
                                // Detaylar, and for everything else from the receiver keys.
                                if (hareket.BorcAlacak == "A")
                                {
                                    if (hareket.Detaylar != null)
                                    {
                                        // A missing key yields an empty string. The blank checks
                                        // below then leave VKN and KarsiHesapIBAN unset instead of
                                        // writing empty values.
                                        var ibanno = hareket.Detaylar.Where(x => x.Key == "GonderenIbanKumarasi").Any() ? hareket.Detaylar.Where(x => x.Key == "GonderenIbanKumarasi").SingleOrDefault().Value.ToString() : "";
                                        var vknno = hareket.Detaylar.Where(x => x.Key == "GonderenKimlikNumarasi").Any() ? hareket.Detaylar.Where(x => x.Key == "GonderenKimlikNumarasi").SingleOrDefault().Value.ToString() : "";
                                        if (!string.IsNullOrWhiteSpace(vknno))
                                        {
                                            hrktkontrol.VKN = vknno.Trim();
                                        }
                                        if (!string.IsNullOrWhiteSpace(ibanno))
                                        {
                                            hrktkontrol.KarsiHesapIBAN = ibanno.Trim();
                                        }
                                    }
                                }
                                else
                                {
                                    if (hareket.Detaylar != null)
                                    {
                                        var ibanno = hareket.Detaylar.Where(x => x.Key == "AliciIbanKumarasi").Any() ? hareket.Detaylar.Where(x => x.Key == "AliciIbanKumarasi").SingleOrDefault().Value.ToString() : "";
                                        var vknno = hareket.Detaylar.Where(x => x.Key == "AliciKimlikNumarasi").Any() ? hareket.Detaylar.Where(x => x.Key == "AliciKimlikNumarasi").SingleOrDefault().Value.ToString() : "";
                                        if (!string.IsNullOrWhiteSpace(vknno))
                                        {
                                            hrktkontrol.VKN = vknno.Trim();
                                        }
                                        if (!string.IsNullOrWhiteSpace(ibanno))
                                        {
                                            hrktkontrol.KarsiHesapIBAN = ibanno.Trim();
                                        }
                                    }
                                }
                                hrktkontrol.AlacakBorc = hareket.BorcAlacak;
                                hrktkontrol.IslemAciklama = hareket.IslemAdi;
                                hrktkontrol.IslemSonrasiBakiye = hareket.IslemSonrasıBakiye;
                                hrktkontrol.IslemTarihi = islemtarihi;
                                hrktkontrol.IslemSaati = islemsaati;
                                hrktkontrol.IslemNo = hareket.IslemNo;
                                hrktkontrol.ParaBirimi = vkfhesap.DovizTipi.ToUpper() == "TL" ? "TRY" : vkfhesap.DovizTipi.ToUpper();
                                // Tutar is stored as an absolute value, and the signed amount goes
                                // to TutarEksiArti. For example, -150 gives Tutar 150 and
                                // TutarEksiArti -150.
                                hrktkontrol.Tutar = hareket.Tutar < 0 ? hareket.Tutar * (-1) : hareket.Tutar;
                                hrktkontrol.TutarEksiArti = hareket.Tutar;
                                // Status is "0" on insert; an update keeps the status, so a
                                // re-fetched transaction is not processed again downstream.
                                hrktkontrol.Durum = "0";
                                // Derives the balance before the transaction. With 1000 after a
                                // -150 movement, Bakiye is 1000 - (-150) = 1150.
                                hrktkontrol.Bakiye = hrktkontrol.IslemSonrasiBakiye - hrktkontrol.TutarEksiArti;
                                hrktkontrol.BankaAdi = bankaadi;
                                hrktkontrol.HesapNo = hesapno;
                                hrktkontrol.BankaHesapErpId = item.ID;
                                hrktkontrol.ErpEntegrasyonId = hareketno;
                                db.BankaHareketCanliTempOb.Add(hrktkontrol);
                                db.SaveChanges();
                                sayac += 1;
                            }
                            else
                            {
                                // For a known transaction, only the description and counterparty
                                // fields are refreshed. Amounts, dates and balances keep their
                                // stored values.
                                hrktkontrol.Aciklama = hareket.Aciklama;
                                if (hareket.BorcAlacak == "A")
                                {
                                    if (hareket.Detaylar != null)
                                    {
                                        var ibanno = hareket.Detaylar.Where(x => x.Key == "GonderenIbanKumarasi").Any() ? hareket.Detaylar.Where(x => x.Key == "GonderenIbanKumarasi").SingleOrDefault().Value.ToString() : "";
                                        var vknno = hareket.Detaylar.Where(x => x.Key == "GonderenKimlikNumarasi").Any() ? hareket.Detaylar.Where(x => x.Key == "GonderenKimlikNumarasi").SingleOrDefault().Value.ToString() : "";
                                        if (!string.IsNullOrWhiteSpace(vknno))
                                        {
                                            hrktkontrol.VKN = vknno.Trim();
                                        }
                                        if (!string.IsNullOrWhiteSpace(ibanno))
                                        {
                                            hrktkontrol.KarsiHesapIBAN = ibanno.Trim();
                                        }
                                    }
                                }
                                else
                                {
                                    if (hareket.Detaylar != null)
                                    {
                                        var ibanno = hareket.Detaylar.Where(x => x.Key == "AliciIbanKumarasi").Any() ? hareket.Detaylar.Where(x => x.Key == "AliciIbanKumarasi").SingleOrDefault().Value.ToString() : "";
                                        var vknno = hareket.Detaylar.Where(x => x.Key == "AliciKimlikNumarasi").Any() ? hareket.Detaylar.Where(x => x.Key == "AliciKimlikNumarasi").SingleOrDefault().Value.ToString() : "";
                                        if (!string.IsNullOrWhiteSpace(vknno))
                                        {
                                            hrktkontrol.VKN = vknno.Trim();
                                        }
                                        if (!string.IsNullOrWhiteSpace(ibanno))
                                        {
                                            hrktkontrol.KarsiHesapIBAN = ibanno.Trim();
                                        }
                                    }
                                }
                                hrktkontrol.Durum = hrktkontrol.Durum ?? "0";
                                db.SaveChanges();
                            }
                        }
                    }
                    // Reports the inserted count, which can be lower than the queried count logged
                    // before the loop when some transactions already existed.
                    Logyaz(item.ID, erpKayitZamani, "VakıfBank Entegrasyonu", sayac.ToString() + " Adet Hareket Kaydedildi.");
                }
                else
                {
                    // A null transaction list is logged as zero queried. The end date below is
                    // still advanced.
                    Logyaz(item.ID, erpKayitZamani, "VakıfBank Entegrasyonu", "0 Adet Hareket Sorgulandı.");
                }
                using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
                {
                    // The account row is reloaded in a new context because the item passed in
                    // belongs to the caller's context.
                    var bankahesabi = erp.BankaHesaplari.Where(hs => hs.ID == item.ID).FirstOrDefault();
                    var sorgu = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7);
                    var bitisTarihiDateTime = sorgu.Item2;
                    // The stored end date is advanced only after the live balance and every
                    // transaction are written, so if a save above throws, this window is fetched
                    // again on the next run.
                    bankahesabi.EntegrasyonSonTarih = bitisTarihiDateTime;
                    erp.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged here, unlike GetHesapHareketleri, which
                // logs the full exception text.
                Logyaz(item.ID, erpKayitZamani, "VakıfBank Entegrasyonu Hata", ex.Message);
            }
        }
    }
}
