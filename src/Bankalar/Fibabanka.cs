/*
 * Pulls a week of statement data from the bank's SOAP statement service for each bank account set
 * up for this machine and writes it into the ERP database. HareketleriSorgulaVeAl picks the
 * accounts. For each one, GetHesapHareketleri calls the service and returns null after logging any
 * error. HareketleriErpKaydet then upserts the account's live balance row, adds or refreshes one
 * row per transaction, and moves the account's stored last date forward. Amounts arrive as text
 * and are parsed by FiyatDonustur.
 */
using Newtonsoft.Json;
using IxvoFen.Data;
using IxvoFen.FibabankaService;
using IxvoFen.Services;
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace IxvoFen.Bankalar
{
    public class Fibabanka : Entegrasyon
    {
        /// <summary>
        /// Company code used to find the bank row and to key the live balance rows.
        /// </summary>
        private string sirketkodu = "001";

        /// <summary>
        /// Runs one pass: accounts are fetched and saved one after another, each awaited before the
        /// next. This context is used only to read the account list.
        /// </summary>
        public async Task HareketleriSorgulaVeAl()
        {
            using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
            {
                // Integration id of this bank in Bankalar, compared as text.
                string entegrasyonId = "11";
                // Only accounts whose EntegrasyonSunucu equals this host name are fetched, so an
                // account is handled only on its configured machine.
                string sunucuadi = System.Net.Dns.GetHostName();
                // If no bank row matches this integration id and company code, banka is null and
                // the next query throws.
                var banka = (from b in erp.Bankalar where b.EntegrasyonId == entegrasyonId && b.SirketKodu == sirketkodu select b).FirstOrDefault();
                // An account whose user key or integration id is null or empty is skipped without
                // a log entry.
                var bankahesaplari = (from b in erp.BankaHesaplari where b.BankaId == banka.ID && b.EntegrasyonKullaniciKey != "" && b.EntegrasyonKullaniciKey != null && b.EntegrasyonSunucu == sunucuadi && b.EntegrasyonId != null && b.EntegrasyonId != "" select b).ToList();
                foreach (var item in bankahesaplari)
                {
                    var data = await GetHesapHareketleri(item);
                    // Null means the call failed and was already logged, so nothing is saved and
                    // the account's last date does not move.
                    if (data != null)
                    {
                        // A failed save is logged for this account, and the next account still runs.
                        try
                        {
                            HareketleriErpKaydet(item, data);
                        }
                        catch (Exception ex)
                        {
                            Logyaz(item.ID, DateTime.Now, "Fibabanka Entegrasyonu Hata", ex.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one request for the window taken from the account's stored last date. It returns
        /// the balances and transaction table, or null after logging a service error code or any
        /// exception.
        /// </summary>
        private async Task<FibabankaData> GetHesapHareketleri(BankaHesaplari item)
        {
            var now = DateTime.Now;
            var corporationCode = item.EntegrasyonMusteriNo; // Corporation
            var accountNo = item.HesapNo; // Account
            var token = item.EntegrasyonKullaniciKey;
            // GetHaftalikTarihAraligi is called with the stored last date and 7; Item1 is the
            // window start and Item2 the end. HareketleriErpKaydet repeats the same call to store
            // Item2 once saving is done.
            var startDateDT = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7).Item1;
            // Dates are sent as eight-digit yyyyMMdd text.
            var startDate = startDateDT.ToString("yyyyMMdd");
            var endDate = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7).Item2.ToString("yyyyMMdd");
            try
            {
                using (var client = new StatementServiceSoapClient())
                {
                    var request = new GetStatementInfoRequest
                    {
                        accountNo = accountNo,
                        corporationCode = corporationCode,
                        startDate = startDate,
                        endDate = endDate,
                        password = token,
                        summary = "0"
                    };

                    var result = await client.GetStatementInfoAsync(request);

                    // Any non-blank errorCode counts as failure, even if other fields came back
                    // filled.
                    if (!string.IsNullOrWhiteSpace(result.errorCode))
                    {
                        Logyaz(item.ID, now, "Fibabanka Entegrasyonu Hata", "Hata Kodu: " + result.errorCode + ", Hata Detay: " + result.errorText);
                        return null;
                    }
                    else
                    {
                        return new FibabankaData()
                        {
                            balance = result.balance,
                            transaction = result.transactionTable,
                            useableBalance = result.usableBalance
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                Logyaz(item.ID, now, "Fibabanka Entegrasyonu Hata", ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// Carries the service result to the save step; balances stay as service text until
        /// FiyatDonustur parses them.
        /// </summary>
        private class FibabankaData
        {
            public string balance { get; set; }
            public string useableBalance { get; set; }
            public transactionTable[] transaction { get; set; }
        }
        /// <summary>
        /// Uses three separate contexts in order: live balance, transactions (a fresh context for
        /// each), then the last date. A throw at any point skips the later steps and reaches the
        /// caller's catch.
        /// </summary>
        private void HareketleriErpKaydet(BankaHesaplari item, FibabankaData fibabankaData)
        {
            var now = DateTime.Now;
            // The lookup below always overwrites this value. It yields null when the account's
            // currency has no Dovizturleri row.
            var pb = "TRY";
            var bankaadi = "FİBABANKA";
            using (Erp_EntitiyEntities ent = new Erp_EntitiyEntities())
            {
                // The live row is matched by account number and company code; the first match is
                // taken.
                var bc = (from bakcanli in ent.BankaHesaplariCanli where bakcanli.HesapNo == item.HesapNo && bakcanli.SirketKodu == sirketkodu select bakcanli).FirstOrDefault();
                pb = (from pbr in ent.Dovizturleri where pbr.DovizTuru == item.DovizTuru select pbr.MerkezBankasıKodu).FirstOrDefault();
                if (bc == null)
                {
                    bc = new Data.BankaHesaplariCanli();
                    bc.SirketKodu = sirketkodu;
                    bc.HesapNo = item.HesapNo;
                    bc.IBAN = item.Iban;
                    bc.BankaAdi = bankaadi;
                    bc.ParaBirimi = pb;
                    bc.HesapErpId = item.ID;
                    bc.GuncellemeTarihi = now;
                    // Both balances are parsed from the service text, so a non-numeric balance
                    // throws before the row is added.
                    bc.Bakiye = FiyatDonustur(fibabankaData.balance);
                    bc.KullanilabilirBakiye = FiyatDonustur(fibabankaData.useableBalance);
                    ent.BankaHesaplariCanli.Add(bc);
                    ent.SaveChanges();
                }
                else
                {
                    bc.GuncellemeTarihi = now;
                    bc.Bakiye = FiyatDonustur(fibabankaData.balance);
                    bc.KullanilabilirBakiye = FiyatDonustur(fibabankaData.useableBalance);
                    ent.SaveChanges();
                }
            }
            // Counts inserted rows only; updated rows are not counted.
            int hareketsayisi = 0;
            if (fibabankaData.transaction != null && fibabankaData.transaction.Count() > 0)
            {
                Logyaz(item.ID, now, "Fibabanka Entegrasyonu", fibabankaData.transaction.Count().ToString() + " Adet Hareket Sorgulandı.");
                foreach (var hareket in fibabankaData.transaction)
                {
                    using (Erp_EntitiyEntities ent = new Erp_EntitiyEntities())
                    {
                        // Rearranges YYYYMMDD into DD-MM-YYYY and, below, HHmmss into HH:mm:ss.
                        // Text shorter than that throws in Substring.
                        var islemtarihi = hareket.transactionDate.Substring(6, 2) + "-" + hareket.transactionDate.Substring(4, 2) + "-" + hareket.transactionDate.Substring(0, 4);
                        var islemsaati = hareket.transactionTime.Substring(0, 2) + ":" + hareket.transactionTime.Substring(2, 2) + ":" + hareket.transactionTime.Substring(4, 2);
                        // Parsed as tr-TR, whose day-month order matches the text above, whatever
                        // the server's culture.
                        var tarih = Convert.ToDateTime(islemtarihi + " " + islemsaati, CultureInfo.GetCultureInfo("tr-TR"));
                        // Builds the key FIBA-customer-account-reference-transactionNo. Together
                        // with the date text it identifies a transaction, so a week fetched again
                        // updates its rows instead of adding duplicates.
                        var hareketno = "FIBA-" + item.EntegrasyonMusteriNo + "-" + item.HesapNo + "-" + hareket.referenceNumber + "-" + hareket.transactionNo;
                        // Both the key and the DD-MM-YYYY date text must match for a row to count
                        // as existing.
                        var br = ent.BankaHareketCanliTempOb.Where(h => h.ErpEntegrasyonId == hareketno && h.IslemTarihi == islemtarihi).FirstOrDefault();
                        if (br == null)
                        {
                            br = new BankaHareketCanliTempOb();
                            br.SirketKodu = item.SirketKodu;
                            var banka = ent.Bankalar.Where(c => c.ID == item.BankaId);
                            // The driver id is the bank row's EntegrasyonId as an int. Selected
                            // accounts belong to the bank matched with "11", so this gives 11.
                            br.BankaDriverId = Convert.ToInt32(banka.FirstOrDefault().EntegrasyonId);
                            br.IslemNo = hareket.referenceNumber.ToString();
                            br.IslemZamaniDT = tarih;
                            br.Aciklama = hareket.accountTransactionExplanation;
                            // On insert an identity of "0" is still stored, unlike on update; the
                            // company's own number is skipped here too.
                            if (!string.IsNullOrWhiteSpace(hareket.identityNo) && item.EntegrasyonMusteriVkno != hareket.identityNo)
                                br.VKN = hareket.identityNo.Trim();
                            if (!string.IsNullOrWhiteSpace(hareket.IBAN))
                                br.KarsiHesapIBAN = hareket.IBAN.Trim();
                            // Only "borc" becomes B; any other value, null included, becomes A.
                            br.AlacakBorc = hareket.transactionType == "borc" ? "B" : "A";
                            // A null MT940 code makes the dictionary lookup throw
                            // ArgumentNullException.
                            br.IslemAciklama = GetMT940Description(hareket.MT940);
                            br.IslemTarihi = islemtarihi;
                            br.IslemSaati = islemsaati;
                            br.ParaBirimi = pb;
                            // Stores the absolute amount, while TutarEksiArti keeps the sign:
                            // "-250.00" gives 250.00 and -250.00.
                            br.Tutar = FiyatDonustur(hareket.transactionAmount) < 0 ? FiyatDonustur(hareket.transactionAmount) * -1 : FiyatDonustur(hareket.transactionAmount);
                            br.TutarEksiArti = FiyatDonustur(hareket.transactionAmount);
                            br.Durum = "0";
                            // The balance before the transaction is the balance after minus the
                            // signed amount. A currentBalance of "1000.00" with an amount of
                            // "-250.00" gives 1250.00.
                            br.Bakiye = FiyatDonustur(hareket.currentBalance) - FiyatDonustur(hareket.transactionAmount);
                            br.IslemSonrasiBakiye = FiyatDonustur(hareket.currentBalance);
                            br.BankaAdi = bankaadi;
                            br.HesapNo = item.HesapNo;
                            br.BankaHesapErpId = item.ID;
                            br.ErpEntegrasyonId = hareketno;
                            ent.BankaHareketCanliTempOb.Add(br);
                            ent.SaveChanges();
                            hareketsayisi++;
                        }
                        else
                        {
                            // An update refreshes only the description, identity, IBAN and a
                            // missing status; amounts, dates and balances keep their first values.
                            br.Aciklama = hareket.accountTransactionExplanation;
                            // On update an identity of "0" or the company's own number is ignored.
                            if (!string.IsNullOrWhiteSpace(hareket.identityNo) && hareket.identityNo != "0" && item.EntegrasyonMusteriVkno != hareket.identityNo)
                                br.VKN = hareket.identityNo.Trim();
                            if (!string.IsNullOrWhiteSpace(hareket.IBAN))
                                br.KarsiHesapIBAN = hareket.IBAN.Trim();
                            // An existing status is kept; only a null status is set to "0".
                            br.Durum = br.Durum ?? "0";
                            ent.SaveChanges();
                        }
                    }
                }
                // Logs inserted rows. This can be lower than the queried count logged above when
                // some rows were updates.
                Logyaz(item.ID, DateTime.Now, "Fibabanka Entegrasyonu", hareketsayisi.ToString() + " Adet Hareket Kaydedildi.");
            }
            else
            {
                Logyaz(item.ID, DateTime.Now, "Fibabanka Entegrasyonu", "0 Adet Hareket Sorgulandı.");
            }
            using (Erp_EntitiyEntities ent = new Erp_EntitiyEntities())
            {
                // Reloads the account in this context, because item belongs to the caller's
                // context.
                var hs = (from hsb in ent.BankaHesaplari where hsb.ID == item.ID select hsb).FirstOrDefault();
                // The stored last date advances to the end of this window only after every
                // transaction is saved, so a failure above makes this week be fetched again.
                hs.EntegrasyonSonTarih = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7).Item2;
                ent.SaveChanges();
            }
        }
        private decimal FiyatDonustur(string paraMiktari)
        {
            // The service sends a dot as the decimal separator; it is swapped for a comma and
            // parsed as tr-TR, so "1234.56" gives 1234.56 whatever the server's culture. A null
            // amount throws here.
            return decimal.Parse(paraMiktari.Trim().Replace(".", ","), CultureInfo.GetCultureInfo("tr-TR"));
        }

        /// <summary>
        /// Builds the case-insensitive code table on each call. An unknown code returns "Bilinmeyen
        /// işlem tipi".
        /// </summary>
        private string GetMT940Description(string code)
        {
            var mt940Dict = new System.Collections.Generic.Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "BND", "Bono Alış/Satış" },
                { "BOE", "Senet Bordro" },
                { "COM", "Komisyonlar (Komisyona bağlı vergiler)" },
                { "CHG", "Vadesiz Hesap/Annual Fee" },
                { "CHK", "Çek" },
                { "EXP", "İhracat Akreditifi" },
                { "IMC", "Mal Mukabili İthalat" },
                { "IMP", "İthalat Akreditif" },
                { "INT", "KMH/Faiz Tahakkuk" },
                { "LDP", "DEK Mortgage Kredisi" },
                { "PRO", "Senet" },
                { "TRF", "Banka içi para transferi / EFT" }
            };

            return mt940Dict.TryGetValue(code, out var description) ? description : "Bilinmeyen işlem tipi";
        }
    }
}
