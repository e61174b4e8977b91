/*
 * Pulls account activity for the configured bank accounts from a SOAP service and stores each
 * account's balance and transactions in ERP tables through Entity Framework.
 * HareketleriSorgulaVeAl picks the accounts assigned to this host, then for each one in turn calls
 * GetHesapHareketleri to fetch a date window and HareketleriErpKaydet to save the result. The
 * shared sontarih field carries the window's end date from the fetch step to the save step, so the
 * two must run in that order for the same account. An account's saved last date moves forward only
 * after its transactions are stored, so a run that fails is retried over the same window next
 * time.
 */
using IxvoFen.Data;
using IxvoFen.GarantiService;
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace IxvoFen.Bankalar
{
    public class Garanti : Entegrasyon
    {
        /// <summary>
        /// Base64 token sent with every request; it is computed once in the constructor and reused
        /// for all accounts.
        /// </summary>
        public string garantitoken { get; set; }
        /// <summary>
        /// End of the window most recently requested, set by GetHesapHareketleri and written back
        /// as the account's last date by HareketleriErpKaydet.
        /// </summary>
        public DateTime sontarih { get; set; }

        /// <summary>
        /// Company code that scopes the bank lookup, the live balance lookup and every row this
        /// class inserts.
        /// </summary>
        private string sirketkodu = "001";

        /// <summary>
        /// Builds the token from the inherited helpers: MD5Hash runs over the IP text followed by
        /// the password, its hex result is turned into bytes, and those bytes are Base64-encoded.
        /// </summary>
        public Garanti()
        {
            var pwd = "<secure-password>";
            var ip = IpGetir();
            var md5 = MD5Hash(ip + pwd);
            byte[] hex = ConvertFromHexToBytes(md5);
            garantitoken = Convert.ToBase64String(hex);
        }

        public async Task HareketleriSorgulaVeAl()
        {
            using (var erp = new Erp_EntitiyEntities())
            {
                string entegrasyonId = "28";
                string sunucuadi = Dns.GetHostName();
                var banka = erp.Bankalar.Where(b => b.EntegrasyonId == entegrasyonId && b.SirketKodu == sirketkodu).FirstOrDefault();
                // Keeps only active accounts of that bank whose integration user name and id are
                // filled in and whose EntegrasyonSunucu matches this machine's host name, so each
                // server handles only its own accounts.
                var bankahesaplari = erp.BankaHesaplari.Where(b => b.BankaId == banka.ID && b.EntegrasyonKullaniciAdi != "" && b.EntegrasyonKullaniciAdi != null && b.Aktif == true && b.EntegrasyonSunucu == sunucuadi && b.EntegrasyonId != null && b.EntegrasyonId != "").ToList();

                foreach (var item in bankahesaplari)
                {
                    // Accounts are fetched and saved one after another, and a null result means
                    // the error was already logged, so that account is skipped.
                    FirmAccountDetail hesap = await GetHesapHareketleri(item);

                    if (hesap != null)
                    {
                        HareketleriErpKaydet(item, hesap);
                    }
                }
            }
        }

        private async Task<FirmAccountDetail> GetHesapHareketleri(BankaHesaplari item)
        {
            // HesapNo is expected as three dash-separated parts: part 0 is sent as the branch,
            // part 2 as the account number, and part 1 is not used.
            string[] hesapnosplit = item.HesapNo.Split('-');
            DateTime bugun = DateTime.Now;

            try
            {
                using (var client = new FirmAccountActivitySoapClient())
                {
                    client.Endpoint.Binding.SendTimeout = TimeSpan.FromSeconds(15);

                    // The window starts at the saved last date, or at midnight on January 1 of the
                    // current year if none is saved. It ends one day later but never after now, so
                    // one run covers at most a day. For example, a saved date of yesterday at
                    // 10:00 gives an end of today at 10:00, capped at the current time if that is
                    // earlier.
                    DateTime baslangictarihi = item.EntegrasyonSonTarih.HasValue ? item.EntegrasyonSonTarih.Value : new DateTime(bugun.Year, 1, 1, 0, 0, 0);
                    sontarih = baslangictarihi.AddDays(1);

                    if (sontarih > bugun)
                    {
                        sontarih = bugun;
                    }

                    // Both dates are sent with minute precision in the yyyy-MM-dd-HH.mm form, with
                    // a fixed ".00.000001" seconds suffix appended.
                    var req = new FirmAccountActivity
                    {
                        AccountNum = hesapnosplit[2],
                        BranchNum = hesapnosplit[0],
                        StartDate = baslangictarihi.ToString("yyyy-MM-dd-HH.mm") + ".00.000001",
                        EndDate = sontarih.ToString("yyyy-MM-dd-HH.mm") + ".00.000001",
                        securetoken = new SecureToken
                        {
                            Encoded = garantitoken,
                            UserId = item.EntegrasyonKullaniciAdi
                        },
                        FirmCode = item.EntegrasyonKullaniciSifre,
                        IBAN = item.Iban
                    };

                    RequestYaz(item.ID, req.ToString());

                    var resp = await client.FirmAccountActivityAsync(req);
                    var hesaplar = resp.FirmAccountActivityResponse;

                    ResponseYaz(item.ID, hesaplar.ToString());

                    // Only a ReturnVal of "00" is treated as success; any other value logs the
                    // service's message and gives no result.
                    if (hesaplar.ReturnVal != "00")
                    {
                        Logyaz(item.ID, DateTime.Now, "Garanti Entegrasyonu Hata", hesaplar.MessageText);
                        return null;
                    }
                    else
                    {
                        // The response can list several accounts, so the first one whose account
                        // and branch numbers match parts 2 and 0 of HesapNo is chosen.
                        var firmAccountDetails = hesaplar.FirmAccounts.Where(x => x.AccountNum == hesapnosplit[2] && x.BranchNum == hesapnosplit[0]).FirstOrDefault();

                        if (firmAccountDetails != null)
                        {
                            return firmAccountDetails;
                        }
                        else
                        {
                            Logyaz(item.ID, DateTime.Now, "Garanti Entegrasyonu Hata", "Hesap Bulunamadı.Lütfen hesap numarası veya musteri numarasını kontrol edip tekrar deneyiniz.");
                            return null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Timeouts, SOAP faults and any other exception are logged and turned into null,
                // so nothing is saved and the last date stays where it was.
                Logyaz(item.ID, DateTime.Now, "Garanti Entegrasyonu Hata", ex.ToString());
                return null;
            }
        }

        private void HareketleriErpKaydet(BankaHesaplari item, FirmAccountDetail grnthesap)
        {
            DateTime now = DateTime.Now;

            try
            {
                // A "TL" currency code is stored as "TRY", and any other code is trimmed and
                // upper-cased.
                var parabirimi = grnthesap.CurrencyCode.Trim().ToUpper() == "TL" ? "TRY" : grnthesap.CurrencyCode.Trim().ToUpper();
                var bankaadi = "TÜRKİYE GARANTİ BANKASI A.Ş.";
                var hesapno = item.HesapNo;
                BankaHesaplari bankaHesapBilgi;
                BankaHesaplariCanli bankaHesapErpKayitCanli;

                using (var erp = new Erp_EntitiyEntities())
                {
                    // One live balance row is kept per currency, account number and company code.
                    // It is inserted the first time and afterwards only has its balances and
                    // update time overwritten.
                    bankaHesapErpKayitCanli = erp.BankaHesaplariCanli.Where(bc => bc.ParaBirimi == parabirimi && bc.HesapNo == hesapno && bc.SirketKodu == sirketkodu).FirstOrDefault();

                    if (bankaHesapErpKayitCanli == null)
                    {
                        bankaHesapErpKayitCanli = new BankaHesaplariCanli
                        {
                            SirketKodu = sirketkodu,
                            HesapErpId = item.ID,
                            HesapNo = hesapno,
                            IBAN = grnthesap.IBAN.ToString(),
                            ParaBirimi = parabirimi,
                            BankaAdi = bankaadi,
                            GuncellemeTarihi = now,
                            Bakiye = FiyatDonustur(grnthesap.Balance),
                            KullanilabilirBakiye = FiyatDonustur(grnthesap.AvailableBalance)
                        };

                        erp.BankaHesaplariCanli.Add(bankaHesapErpKayitCanli);
                        erp.SaveChanges();
                    }
                    else
                    {
                        bankaHesapErpKayitCanli.GuncellemeTarihi = now;
                        bankaHesapErpKayitCanli.Bakiye = FiyatDonustur(grnthesap.Balance);
                        bankaHesapErpKayitCanli.KullanilabilirBakiye = FiyatDonustur(grnthesap.AvailableBalance);
                        erp.SaveChanges();
                    }
                }

                int hareketsayisi = 0;

                if (grnthesap.AccountActivities != null)
                {
                    Logyaz(item.ID, DateTime.Now, "Garanti Entegrasyonu", grnthesap.AccountActivities.Count().ToString() + " Adet Hareket Sorgulandı.");

                    foreach (AccountActivityDetail hesaphareket in grnthesap.AccountActivities)
                    {
                        // Each transaction gets its own context and save, so rows written before a
                        // later failure stay in the table. A retry then finds them through the
                        // duplicate check and updates them instead of inserting them again.
                        using (var erp = new Erp_EntitiyEntities())
                        {
                            string[] hesapreferans = hesaphareket.TransactionReferenceId.Split('-');
                            // Part 3 of the reference holds the time as dot-separated fields, and
                            // its first three fields become "HH:mm:ss".
                            string[] icsaatformat = hesapreferans[3].Split('.');
                            // The first three reference parts are reordered into day.month.year;
                            // e.g. parts "2024", "03", "05" give "05.03.2024", which is parsed as
                            // tr-TR below whatever the server's culture.
                            string islemtarihi = hesapreferans[2] + "." + hesapreferans[1] + "." + hesapreferans[0];
                            string hareketsaati = icsaatformat[0] + ":" + icsaatformat[1] + ":" + icsaatformat[2];
                            // The duplicate key joins a fixed prefix, the account number, the
                            // transaction id and the full reference, and it is matched together
                            // with the transaction date.
                            string hareketno = "GRNT-" + hesapno + "-" + hesaphareket.TransactionId.ToString() + "-" + hesaphareket.TransactionReferenceId;
                            var hareketKontrol = erp.BankaHareketCanliTempOb.Where(h => h.ErpEntegrasyonId == hareketno && h.IslemTarihi == islemtarihi).FirstOrDefault();

                            if (hareketKontrol == null)
                            {
                                var hareketErpKayit = new BankaHareketCanliTempOb();
                                hareketErpKayit.SirketKodu = sirketkodu;
                                var cariBanka = erp.Bankalar.Where(c => c.ID == item.BankaId);
                                // The driver id is the bank row's EntegrasyonId parsed as an
                                // integer.
                                hareketErpKayit.BankaDriverId = Convert.ToInt32(cariBanka.FirstOrDefault().EntegrasyonId);
                                hareketErpKayit.IslemZamaniDT = Convert.ToDateTime(islemtarihi + " " + hareketsaati, CultureInfo.GetCultureInfo("tr-TR"));
                                hareketErpKayit.Aciklama = hesaphareket.Explanation;

                                // The counterparty tax number is stored only when it is not blank
                                // and differs from the account owner's own number.
                                if (!string.IsNullOrWhiteSpace(hesaphareket.CorrVKN) && item.EntegrasyonMusteriVkno != hesaphareket.CorrVKN)
                                {
                                    hareketErpKayit.VKN = hesaphareket.CorrVKN.Trim();
                                }

                                hareketErpKayit.KarsiHesapIBAN = !string.IsNullOrWhiteSpace(hesaphareket.CorrIBAN) ? hesaphareket.CorrIBAN.Trim() : "";

                                decimal hareketTutarFormat = FiyatDonustur(hesaphareket.Amount);
                                // A negative amount is marked "B" and zero or positive is marked
                                // "A", so a zero amount counts as "A".
                                hareketErpKayit.AlacakBorc = hareketTutarFormat < 0 ? "B" : "A";
                                hareketErpKayit.IslemAciklama = hesaphareket.Explanation;
                                hareketErpKayit.IslemSonrasiBakiye = FiyatDonustur(hesaphareket.Balance);
                                hareketErpKayit.IslemTarihi = islemtarihi;
                                hareketErpKayit.IslemSaati = hareketsaati;
                                hareketErpKayit.ParaBirimi = parabirimi;
                                // Tutar holds the absolute amount, made by removing the minus sign
                                // from the text form. For example, -125.50 becomes 125.50.
                                hareketErpKayit.Tutar = Convert.ToDecimal(hareketTutarFormat.ToString().Replace("-", ""));
                                hareketErpKayit.TutarEksiArti = hareketTutarFormat;
                                hareketErpKayit.Durum = "0";
                                // Subtracting the signed amount from the balance after the
                                // transaction gives the balance before it. For example, a balance
                                // of 1500 after an amount of -200 gives 1700.
                                hareketErpKayit.Bakiye = hareketErpKayit.IslemSonrasiBakiye - hareketErpKayit.TutarEksiArti;
                                hareketErpKayit.BankaAdi = bankaadi;
                                hareketErpKayit.HesapNo = hesapno;
                                hareketErpKayit.BankaHesapErpId = item.ID;
                                hareketErpKayit.ErpEntegrasyonId = hareketno;
                                erp.BankaHareketCanliTempOb.Add(hareketErpKayit);
                                erp.SaveChanges();
                                hareketsayisi++;
                            }
                            else
                            {
                                // Existing rows only get their description and counterparty fields
                                // refreshed; status, amounts and balances stay as first recorded.
                                hareketKontrol.Aciklama = hesaphareket.Explanation;

                                // As on new rows, a counterparty tax number equal to the owner's
                                // is not stored.
                                if (!string.IsNullOrWhiteSpace(hesaphareket.CorrVKN) && item.EntegrasyonMusteriVkno != hesaphareket.CorrVKN)
                                {
                                    hareketKontrol.VKN = hesaphareket.CorrVKN.Trim();
                                }
                                else
                                {
                                    hareketKontrol.VKN = "";
                                }

                                hareketKontrol.KarsiHesapIBAN = !string.IsNullOrWhiteSpace(hesaphareket.CorrIBAN) ? hesaphareket.CorrIBAN.Trim() : "";

                                // A status that is already set is kept, and only a missing one is
                                // reset to "0".
                                hareketKontrol.Durum = hareketKontrol.Durum ?? "0";
                                erp.SaveChanges();
                            }
                        }
                    }

                    // This count includes only newly inserted rows, not updated ones.
                    Logyaz(item.ID, DateTime.Now, "Garanti Entegrasyonu", hareketsayisi.ToString() + " Adet Hareket Kaydedildi.");
                }
                else
                {
                    Logyaz(item.ID, DateTime.Now, "Garanti Entegrasyonu", "0 Adet Hareket Sorgulandı.");
                }
                // A fresh context reloads the account row so the new last date is saved on its
                // own.
                using (var erp = new Erp_EntitiyEntities())
                {
                    bankaHesapBilgi = erp.BankaHesaplari.Where(hs => hs.ID == item.ID).FirstOrDefault();
                    // The last fetched date is saved only after the transactions are written, so if
                    // a step above throws, the next run repeats this window.
                    bankaHesapBilgi.EntegrasyonSonTarih = sontarih;
                    erp.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                Logyaz(item.ID, DateTime.Now, "Garanti Entegrasyonu Hata", ex.ToString());
            }
        }

        /// <summary>
        /// Parsing uses the invariant culture, so "." is the decimal separator whatever the
        /// server's culture. For example, "1234.56" gives 1234.56.
        /// </summary>
        private decimal FiyatDonustur(string paraMiktari)
        {
            return decimal.Parse(paraMiktari, CultureInfo.InvariantCulture);
        }
    }
}
