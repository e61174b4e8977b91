/*
 * Pulls account balances and transactions from a bank SOAP service and stores them in ERP tables.
 * HareketleriSorgulaVeAl picks the accounts assigned to this host. For each one,
 * GetHesapHareketleri fetches a date window of transactions and the account's details and bundles
 * them into an AlbarakaHesap. HareketleriErpKaydet then upserts the live balance row, inserts or
 * updates each transaction, and advances the account's stored last-date so the next run asks for
 * the following window. Accounts are handled one after another, and failures inside the two
 * per-account methods are logged and only skip that account.
 */
using IxvoFen.AlbarakaService;
using IxvoFen.Data;
using IxvoFen.Services;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.ServiceModel;
using System.Data;
using System.Collections.Generic;

namespace IxvoFen.Bankalar
{
    public class Albaraka : Entegrasyon
    {
        /// <summary>
        /// Company code used to pick the bank row and the live balance row, and written into every
        /// inserted row.
        /// </summary>
        string sirketkodu = "001";

        /// <summary>
        /// Loads the bank row by a fixed integration id and the company code, then selects its
        /// active accounts that have an integration user name and an integration id. Each account
        /// is awaited in turn, and is saved only when fetching returned a result.
        /// </summary>
        public async Task HareketleriSorgulaVeAl()
        {
            using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
            {
                // Accounts are filtered by EntegrasyonSunucu equal to this machine's host name, so
                // each host running the job processes only the accounts assigned to it.
                var sunucuadi = System.Net.Dns.GetHostName();
                string entegrasyonId = "47";
                var banka = erp.Bankalar.Where(b => b.EntegrasyonId == entegrasyonId && b.SirketKodu == sirketkodu).FirstOrDefault();
                var bankahesaplari = erp.BankaHesaplari.Where(b => b.BankaId == banka.ID
                && (b.EntegrasyonKullaniciAdi != "" && b.EntegrasyonKullaniciAdi != null)
                && b.Aktif == true
                && b.EntegrasyonSunucu == sunucuadi
                && (b.EntegrasyonId != null && b.EntegrasyonId != "")
                ).ToList();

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
        /// Calls two service operations in order: transactions for the window, then the customer's
        /// account details. It returns null on a service error message, an unmatched account, a
        /// missing transaction list or any exception, so the caller saves nothing for that account.
        /// </summary>
        private async Task<AlbarakaHesap> GetHesapHareketleri(BankaHesaplari item)
        {
            try
            {
                // HesapNo is expected as "customer-account", e.g. "123-456" gives customer "123"
                // and account "456". Without a '-' the index below throws, and the catch logs it
                // and returns null.
                var hesapnosplt = item.HesapNo.Split('-');

                using (var client = new HesapBilgileriServiceSoapClient("HesapBilgileriServiceSoap12"))
                {
                    // The client is built from the named endpoint configuration, and its send
                    // timeout is shortened to 15 seconds per call.
                    client.Endpoint.Binding.SendTimeout = TimeSpan.FromSeconds(15);

                    // The same helper is called again with the same inputs when the last-date is
                    // stored, so the saved end matches the requested window.
                    var (baslangicTarihi, bitisTarihi) = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7);

                    var req = new hesapHareketleriInput
                    {
                        musteriNo = hesapnosplt[0],
                        basTarih = baslangicTarihi.ToString("yyyyMMdd"),
                        sonTarih = bitisTarihi.ToString("yyyyMMdd"),
                        hesapNo = hesapnosplt[1]
                    };

                    RequestYaz(item.ID, req.ToString());

                    var responsedata = (await client.getHesapHareketleriAsync(
                            item.EntegrasyonKullaniciAdi,
                            item.EntegrasyonKullaniciSifre,
                            req
                        )).responseData;

                    var detayreq = new hesapDetaylariInput
                    {
                        musteriNo = hesapnosplt[0]
                    };

                    // Details are queried by customer number only, so the reply may list several
                    // accounts. The right one is picked below by matching the full number.
                    var responsedetay = (await client.getHesapDetaylariAsync(
                            item.EntegrasyonKullaniciAdi,
                            item.EntegrasyonKullaniciSifre,
                            detayreq
                        )).responseData;

                    // A non-null result message is treated as a failure: the response is recorded
                    // and logged, and nothing is returned for this account.
                    if (responsedata.result.message != null)
                    {
                        ResponseYaz(item.ID, responsedata.ToString());
                        Logyaz(item.ID, DateTime.Now, "Albaraka Entegrasyonu Hata", responsedata.result.message);
                        return null;
                    }
                    else
                    {
                        ResponseYaz(item.ID, responsedata.hesapHareketleri?.ToString());

                        var albarakahesap = new AlbarakaHesap();

                        if (responsedata.hesapHareketleri != null)
                        {
                            // Both lists are matched by rebuilding "musteriNo-hesapNo" from
                            // trimmed fields and comparing it with the trimmed stored HesapNo.
                            var hesap = responsedetay.hesapDetaylari.Where(x => $"{x.musteriNo.Trim()}-{x.hesapNo.Trim()}" == item.HesapNo.Trim()).FirstOrDefault();
                            var hareket = responsedata.hesapHareketleri.Where(x => $"{x.musteriNo.Trim()}-{x.hesapNo.Trim()}" == item.HesapNo.Trim()).FirstOrDefault();
                            if (hesap == null)
                            {
                                Logyaz(item.ID, DateTime.Now, "Albaraka Entegrasyonu Hata", "Hesap Bulunamadı.Lütfen hesap numarası veya musteri numarasını kontrol edip tekrar deneyiniz.");
                                return null;
                            }
                            albarakahesap.hesap = hesap;

                            // When no transactions match, hareketliste stays null. The account is
                            // still returned, so its balance is refreshed and the saving step logs
                            // zero transactions.
                            if (hareket?.hesapHareket != null)
                            {
                                albarakahesap.hareketliste = hareket.hesapHareket.ToList();
                            }
                            return albarakahesap;
                        }

                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                Logyaz(item.ID, DateTime.Now, "Albaraka Entegrasyonu Hata", ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// Refreshes the live balance row, inserts new transactions or updates existing ones, then
        /// sets the stored last-date. Any exception is logged and ends the work for this account.
        /// </summary>
        private void HareketleriErpKaydet(BankaHesaplari item, AlbarakaHesap albarakahesap)
        {
            // Multiplier that turns debit amounts negative in TutarEksiArti.
            int carpan = -1;
            try
            {

                var hesap = albarakahesap.hesap;
                // The live row's key is rebuilt from the bank's own fields rather than copied from
                // the stored HesapNo.
                var hesapno = $"{albarakahesap.hesap.musteriNo.Trim()}-{albarakahesap.hesap.hesapNo.Trim()}";
                string paraBirimi;
                using (var erp = new Erp_EntitiyEntities())
                {
                    // A null currency type on the account falls back to type 1. The matching row's
                    // MerkezBankasıKodu becomes the currency code for the balance row and every
                    // transaction.
                    var doviz = erp.Dovizturleri.Where(hs => hs.DovizTuru == (item.DovizTuru ?? 1)).FirstOrDefault();
                    paraBirimi = doviz.MerkezBankasıKodu;

                    // Upsert of the live balance row keyed by account number and company code.
                    // Both branches write the same fields, including the fixed bank name and both
                    // balances parsed by FiyatDonustur.
                    var bankahesapanlik = erp.BankaHesaplariCanli.Where(bc => bc.HesapNo == hesapno && bc.SirketKodu == sirketkodu).FirstOrDefault();
                    if (bankahesapanlik == null)
                    {
                        bankahesapanlik = new BankaHesaplariCanli();
                        bankahesapanlik.SirketKodu = sirketkodu;
                        bankahesapanlik.HesapNo = hesapno;
                        bankahesapanlik.IBAN = hesap.iban;
                        bankahesapanlik.BankaAdi = "ALBARAKA TÜRK KATILIM BANKASI A.Ş.";
                        bankahesapanlik.ParaBirimi = paraBirimi;
                        bankahesapanlik.HesapErpId = item.ID;
                        bankahesapanlik.GuncellemeTarihi = DateTime.Now;
                        bankahesapanlik.SubeNo = hesap.sube;
                        bankahesapanlik.GuncellemeTarihi = DateTime.Now;
                        bankahesapanlik.Bakiye = FiyatDonustur(hesap.toplamBakiye);
                        bankahesapanlik.KullanilabilirBakiye = FiyatDonustur(hesap.kullanabilirBakiye);
                        erp.BankaHesaplariCanli.Add(bankahesapanlik);
                        erp.SaveChanges();
                    }
                    else
                    {
                        bankahesapanlik.SirketKodu = sirketkodu;
                        bankahesapanlik.HesapNo = hesapno;
                        bankahesapanlik.IBAN = hesap.iban;
                        bankahesapanlik.BankaAdi = "ALBARAKA TÜRK KATILIM BANKASI A.Ş.";
                        bankahesapanlik.ParaBirimi = paraBirimi;
                        bankahesapanlik.HesapErpId = item.ID;
                        bankahesapanlik.GuncellemeTarihi = DateTime.Now;
                        bankahesapanlik.SubeNo = hesap.sube;
                        bankahesapanlik.GuncellemeTarihi = DateTime.Now;
                        bankahesapanlik.Bakiye = FiyatDonustur(hesap.toplamBakiye);
                        bankahesapanlik.KullanilabilirBakiye = FiyatDonustur(hesap.kullanabilirBakiye);

                        erp.SaveChanges();
                    }
                }
                int hrk = 0;
                if (albarakahesap.hareketliste != null)
                {
                    Logyaz(item.ID, DateTime.Now, "Albaraka Entegrasyonu", $"{albarakahesap.hareketliste.Count().ToString()} Adet Hareket Sorgulandı.");

                    foreach (var hareket in albarakahesap.hareketliste)
                    {
                        // A new context and a SaveChanges per transaction commit each row on its
                        // own. If a later row fails, the rows already written stay, and because
                        // the last-date is not advanced, the refetch finds and updates them
                        // instead of adding duplicates.
                        using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
                        {
                            // tarih is read as "YYYYMMDD" and saat as "HHmmss". For example,
                            // "YYYYMMDD" becomes "DD.MM.YYYY" for IslemTarihi, saat becomes
                            // "HH:mm:ss", and tarih below becomes "YYYY.MM.DD HH:mm:ss" for
                            // Convert.ToDateTime.
                            string islemtarihi = $"{hareket.tarih.Substring(6, 2)}.{hareket.tarih.Substring(4, 2)}.{hareket.tarih.Substring(0, 4)}";
                            var saat = $"{hareket.saat.Substring(0, 2)}:{hareket.saat.Substring(2, 2)}:{hareket.saat.Substring(4, 2)}";
                            var tarih = $"{hareket.tarih.Substring(0, 4)}.{hareket.tarih.Substring(4, 2)}.{hareket.tarih.Substring(6, 2)} {hareket.saat.Substring(0, 2)}:{hareket.saat.Substring(2, 2)}:{hareket.saat.Substring(4, 2)}";
                            // Dedup key "ALB-{HesapNo}-{fisNo}-{SeqNumber}". The lookup below also
                            // requires the same IslemTarihi, so a row counts as existing only when
                            // both key and date match.
                            var hareketno = $"ALB-{item.HesapNo}-{hareket.fisNo.ToString()}-{hareket.SeqNumber.ToString()}";

                            var bankahareketcanli = erp.BankaHareketCanliTempOb.Where(h => h.ErpEntegrasyonId == hareketno && h.IslemTarihi == islemtarihi).FirstOrDefault();
                            if (bankahareketcanli == null)
                            {
                                bankahareketcanli = new BankaHareketCanliTempOb();
                                bankahareketcanli.SirketKodu = sirketkodu;
                                // The bank's integration id is re-read per inserted row and
                                // converted to an int. A non-numeric value throws and ends this
                                // account's work.
                                bankahareketcanli.BankaDriverId = Convert.ToInt32(erp.Bankalar.Where(c => c.ID == item.BankaId).FirstOrDefault().EntegrasyonId);
                                bankahareketcanli.IslemNo = hareket.MuhRefNo.ToString();
                                bankahareketcanli.IslemZamaniDT = Convert.ToDateTime(tarih);
                                bankahareketcanli.AlacakBorc = hareket.borcAlacak;
                                bankahareketcanli.Aciklama = hareket.aciklama;
                                bankahareketcanli.KarsiHesapIBAN = "";
                                bankahareketcanli.VKN = "";

                                // The counterparty tax id is stored only when it differs from the
                                // account's own EntegrasyonMusteriVkno. That comparison uses the
                                // untrimmed value.
                                if (!string.IsNullOrWhiteSpace(hareket.karsiHesapTcknVkn))
                                {
                                    if (item.EntegrasyonMusteriVkno != hareket.karsiHesapTcknVkn)
                                    {
                                        bankahareketcanli.VKN = hareket.karsiHesapTcknVkn.Trim();
                                    }
                                }

                                if (!string.IsNullOrWhiteSpace(hareket.karsiHesapIban))
                                {
                                    bankahareketcanli.KarsiHesapIBAN = hareket.karsiHesapIban.Trim();
                                }

                                bankahareketcanli.IslemAciklama = hareket.Code + ":" + hareket.aciklama;
                                bankahareketcanli.IslemTarihi = islemtarihi;
                                bankahareketcanli.IslemSaati = saat;
                                bankahareketcanli.ParaBirimi = paraBirimi;
                                bankahareketcanli.Tutar = FiyatDonustur(hareket.islemTutari);
                                // The signed amount mirrors Tutar and is negated for "B" rows. For
                                // example, islemTutari "150,00" gives Tutar 150.00, and
                                // TutarEksiArti is -150.00 when borcAlacak is "B", otherwise
                                // 150.00.
                                bankahareketcanli.TutarEksiArti = bankahareketcanli.Tutar;
                                if (hareket.borcAlacak == "B")
                                {
                                    bankahareketcanli.TutarEksiArti = bankahareketcanli.TutarEksiArti * carpan;
                                }
                                // New rows start with status "0".
                                bankahareketcanli.Durum = "0";
                                bankahareketcanli.Bakiye = FiyatDonustur(hareket.bakiye);
                                bankahareketcanli.IslemSonrasiBakiye = FiyatDonustur(hareket.islemsonrasibakiye);
                                bankahareketcanli.BankaAdi = "ALBARAKA TÜRK KATILIM BANKASI A.Ş.";
                                bankahareketcanli.HesapNo = item.HesapNo;
                                // This recomputes the same counterparty IBAN as above: trimmed
                                // when present, empty otherwise.
                                bankahareketcanli.KarsiHesapIBAN = hareket.karsiHesapIban?.Trim() ?? "";
                                bankahareketcanli.BankaHesapErpId = item.ID;
                                bankahareketcanli.ErpEntegrasyonId = hareketno;
                                erp.BankaHareketCanliTempOb.Add(bankahareketcanli);
                                erp.SaveChanges();
                                // Only inserts are counted, so the final log line reports new
                                // rows, not updates.
                                hrk = hrk + 1;
                            }
                            else
                            {
                                // Updates touch only the description, counterparty fields and
                                // status, with the same own-tax-id rule as on insert. The amount,
                                // date and balances keep their first stored values.
                                bankahareketcanli.Aciklama = hareket.aciklama;
                                // The counterparty fields are cleared first so a value the bank no
                                // longer sends is removed.
                                bankahareketcanli.KarsiHesapIBAN = "";
                                bankahareketcanli.VKN = "";

                                if (!string.IsNullOrWhiteSpace(hareket.karsiHesapTcknVkn) && item.EntegrasyonMusteriVkno != hareket.karsiHesapTcknVkn)
                                {
                                    bankahareketcanli.VKN = hareket.karsiHesapTcknVkn.Trim();
                                }

                                if (!string.IsNullOrWhiteSpace(hareket.karsiHesapIban))
                                {
                                    bankahareketcanli.KarsiHesapIBAN = hareket.karsiHesapIban.Trim();
                                }
                                // An existing status is kept. Only a null status is set to "0".
                                bankahareketcanli.Durum = bankahareketcanli.Durum ?? "0";
                                erp.SaveChanges();
                            }
                        }
                    }
                    // Reached only when every transaction saved without an exception.
                    Logyaz(item.ID, DateTime.Now, "Albaraka Entegrasyonu", $"{hrk.ToString()} Adet Hareket Kaydedildi.");
                }
                else
                {
                    // Also reached when the account matched but had no transaction list.
                    Logyaz(item.ID, DateTime.Now, "Albaraka Entegrasyonu", "0 Adet Hareket Sorgulandı.");
                }
                using (var erp = new Erp_EntitiyEntities())
                {
                    // The account is re-read in a fresh context so only EntegrasyonSonTarih is
                    // changed and saved.
                    var bankahesap = erp.BankaHesaplari.Where(hs => hs.ID == item.ID).FirstOrDefault();
                    var (_, bitisTarihi) = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7);
                    // The last-date is advanced only after every transaction is written, so a
                    // failure above leaves it and the same window is fetched again.
                    bankahesap.EntegrasyonSonTarih = bitisTarihi;
                    erp.SaveChanges();
                }
            }
            catch (Exception ex)
            {

                // Any failure in balance, transaction or last-date saving lands here. The
                // last-date is then unchanged, so the same window is requested again.
                Logyaz(item.ID, DateTime.Now, "Albaraka Entegrasyonu Hata", ex.ToString());
            }
        }
        /// <summary>
        /// Trims, swaps commas for dots and parses with invariant culture. For example, " 1234,50 "
        /// becomes "1234.50" and then 1234.50m. A value with both separators, such as "1.234,50",
        /// becomes "1.234.50" and throws a FormatException, as does null input with a
        /// NullReferenceException. Either one ends the caller's work for the account.
        /// </summary>
        private decimal FiyatDonustur(string paraMiktari)
        {
            paraMiktari = paraMiktari.Trim().Replace(",", ".");
            return decimal.Parse(paraMiktari, System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Carries the matched account details and its transactions from fetching to saving.
        /// hareketliste is null when the bank returned no transactions for the account.
        /// </summary>
        public class AlbarakaHesap
        {
            public hesap hesap { get; set; }
            public List<hesapHareket> hareketliste { get; set; }
        }
    }

}
