using IxvoFen.Data;
using IxvoFen.Services;
using IxvoFen.YapikrediService;
using Newtonsoft.Json;
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace IxvoFen.Bankalar
{
    /// <summary>
    /// Pulls the balance and movements of every active Yapı Kredi account on this host from the
    /// bank's electronic account summary service (sorgula), then writes the balance and the
    /// movements to the ERP database.
    /// </summary>
    public class YapiKredi : Entegrasyon
    {
        private string sirketkodu = "001";

        /// <summary>
        /// End of the window asked for the account being processed; HareketleriErpKaydet stores it
        /// as the account's last integration date.
        /// </summary>
        private DateTime bitistarihi;

        public async Task HareketleriSorgulaVeAl()
        {
            using (var erp = new Erp_EntitiyEntities())
            {
                // Yapı Kredi Entegrasyon ID
                string entegrasyonId = "67";
                string sunucuadi = Dns.GetHostName();
                var banka = erp.Bankalar.Where(b => b.EntegrasyonId == entegrasyonId && b.SirketKodu == sirketkodu).FirstOrDefault();
                // Only active accounts with integration credentials and an integration id,
                // assigned to this host name, are processed.
                var bankahesaplari = erp.BankaHesaplari.Where(b => b.BankaId == banka.ID && b.EntegrasyonKullaniciAdi != "" && b.EntegrasyonKullaniciAdi != null && b.Aktif == true && b.EntegrasyonSunucu == sunucuadi && b.EntegrasyonId != null && b.EntegrasyonId != "").ToList();

                foreach (var item in bankahesaplari)
                {
                    Yapikredinamespace.Hesap hesap = await GetHesapHareketleri(item);

                    if (hesap != null)
                    {
                        HareketleriErpKaydet(item, hesap);
                    }
                }
            }
        }

        private async Task<Yapikredinamespace.Hesap> GetHesapHareketleri(BankaHesaplari item)
        {
            // HesapNo is expected as "subeKodu-hesapNo"; part 0 is the branch and part 1 the
            // account number.
            string[] hesapnosplit = item.HesapNo.Split('-');

            try
            {
                var client = new EhoAccountTransactionServiceClient("EhoAccountTransactionService");
                // A short send timeout keeps one slow account from holding up the others; a
                // timeout is caught below and logged.
                client.Endpoint.Binding.SendTimeout = TimeSpan.FromSeconds(15);

                // At most 7 days from the last integration date; both ends go out as yyyyMMdd
                // numbers, e.g. 20240513.
                var (baslangictarihi, bitis) = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7);
                bitistarihi = bitis;

                var req = new sorgula
                {
                    kullaniciAdi = item.EntegrasyonKullaniciAdi,
                    sifre = item.EntegrasyonKullaniciSifre,
                    subeKodu = hesapnosplit[0],
                    hesapNo = hesapnosplit[1],
                    baslangicTarihi = long.Parse(baslangictarihi.ToString("yyyyMMdd", CultureInfo.InvariantCulture)),
                    bitisTarihi = long.Parse(bitistarihi.ToString("yyyyMMdd", CultureInfo.InvariantCulture))
                };

                // The password is left out of the logged request.
                RequestYaz(item.ID, req.subeKodu + "-" + req.hesapNo + "," + req.baslangicTarihi + "," + req.bitisTarihi);

                var resp = await client.sorgulaAsync(new sorgula1 { sorgula = req });
                client.Close();
                var cevap = resp.sorgulaResponse.@return;

                ResponseYaz(item.ID, JsonConvert.SerializeObject(cevap));

                // Any code other than "00" is an error; the bank's text is logged and the
                // account is skipped, so the same window is asked again next run.
                if (cevap.hataKodu != "00")
                {
                    Logyaz(item.ID, DateTime.Now, "Yapı Kredi Entegrasyonu Hata", cevap.hataAciklamasi);
                    return null;
                }

                // The response can list several accounts, so only the one matching this
                // account's branch and account number is used.
                var hesapdto = cevap.hesaplar?.hesap?.Where(x => x != null && x.hesapNo == hesapnosplit[1] && x.subeKodu == hesapnosplit[0]).FirstOrDefault();

                if (hesapdto == null)
                {
                    Logyaz(item.ID, DateTime.Now, "Yapı Kredi Entegrasyonu Hata", "Hesap Bulunamadı.Lütfen hesap numarası veya şube kodunu kontrol edip tekrar deneyiniz.");
                    return null;
                }

                return new Yapikredinamespace.Hesap
                {
                    HesapTanimi = new Yapikredinamespace.HesapTanimi
                    {
                        AcilisBakiyesi = hesapdto.acilisBakiyesi,
                        DovizTipi = hesapdto.dovizTipi,
                        HesapNo = long.Parse(hesapdto.hesapNo),
                        KapanisBakiyesi = hesapdto.kapanisBakiyesi,
                        SubeAdi = hesapdto.subeAdi,
                        SubeKodu = long.Parse(hesapdto.subeKodu)
                    },
                    // A missing hareketler element means no movements; nil entries are skipped.
                    Hareketler = hesapdto.hareketler?.hareket?.Where(h => h != null).Select(h => new Yapikredinamespace.Hareket
                    {
                        Aciklama = h.aciklama,
                        AlacakliVkn = h.alacakliVkn,
                        AnlikBakiye = h.anlikBakiye,
                        BorcAlacak = h.borcAlacak,
                        BorcluVkn = h.borcluVkn,
                        DekontNo = h.dekontNo,
                        FizikselIslemTarihi = h.fizikselIslemTarihi,
                        GonderenAd = h.gonderenAd,
                        GonderenBanka = h.gonderenBanka,
                        GonderenIbanNo = h.gonderenIbanNo,
                        GonderenSube = h.gonderenSube,
                        HareketKey = h.hareketKey,
                        IslemTipi = h.islemTipi,
                        KarsiHesapVNo = h.karsiHesapVNo,
                        KontratNo = h.kontratNo,
                        MuhasebeTarihi = h.muhasebeTarihi,
                        Saat = h.saat,
                        SiraNo = h.siraNo,
                        Tutar = h.tutar,
                        Valor = h.valor
                    }).ToList()
                };
            }
            catch (Exception ex)
            {
                Logyaz(item.ID, DateTime.Now, "Yapı Kredi Entegrasyonu Hata", ex.ToString());
                return null;
            }
        }

        private void HareketleriErpKaydet(BankaHesaplari item, Yapikredinamespace.Hesap ykbhesap)
        {
            DateTime simdi = DateTime.Now;

            try
            {
                // The bank's "TL" is normalised to "TRY" so live balances are keyed by the
                // standard currency code.
                var parabirimi = ykbhesap.HesapTanimi.DovizTipi.Trim().ToUpper() == "TL" ? "TRY" : ykbhesap.HesapTanimi.DovizTipi.Trim().ToUpper();
                var bankaadi = "YAPI VE KREDİ BANKASI A.Ş.";
                var hesapno = item.HesapNo;

                using (var erp = new Erp_EntitiyEntities())
                {
                    // One live balance row per currency, account number and company code. The
                    // service's closing balance is used for the available balance as well.
                    var bankaHesapCanli = erp.BankaHesaplariCanli.Where(bc => bc.ParaBirimi == parabirimi && bc.HesapNo == hesapno && bc.SirketKodu == sirketkodu).FirstOrDefault();

                    if (bankaHesapCanli == null)
                    {
                        bankaHesapCanli = new BankaHesaplariCanli
                        {
                            SirketKodu = sirketkodu,
                            HesapErpId = item.ID,
                            HesapNo = hesapno,
                            IBAN = item.Iban,
                            ParaBirimi = parabirimi,
                            BankaAdi = bankaadi,
                            SubeNo = ykbhesap.HesapTanimi.SubeKodu.ToString(),
                            GuncellemeTarihi = simdi,
                            Bakiye = FiyatDonustur(ykbhesap.HesapTanimi.KapanisBakiyesi),
                            KullanilabilirBakiye = FiyatDonustur(ykbhesap.HesapTanimi.KapanisBakiyesi)
                        };

                        erp.BankaHesaplariCanli.Add(bankaHesapCanli);
                        erp.SaveChanges();
                    }
                    else
                    {
                        bankaHesapCanli.GuncellemeTarihi = simdi;
                        bankaHesapCanli.SubeNo = ykbhesap.HesapTanimi.SubeKodu.ToString();
                        bankaHesapCanli.Bakiye = FiyatDonustur(ykbhesap.HesapTanimi.KapanisBakiyesi);
                        bankaHesapCanli.KullanilabilirBakiye = FiyatDonustur(ykbhesap.HesapTanimi.KapanisBakiyesi);
                        erp.SaveChanges();
                    }
                }

                int hareketsayisi = 0;

                if (ykbhesap.Hareketler != null)
                {
                    Logyaz(item.ID, DateTime.Now, "Yapı Kredi Entegrasyonu", ykbhesap.Hareketler.Count().ToString() + " Adet Hareket Sorgulandı.");

                    foreach (var hareket in ykbhesap.Hareketler)
                    {
                        // A new context per movement keeps each save independent.
                        using (var erp = new Erp_EntitiyEntities())
                        {
                            // FizikselIslemTarihi is a yyyyMMdd number, e.g. 20240513 gives
                            // "2024-05-13"; the time comes from Saat as HH:mm:ss.
                            string islemtarihi = DateTime.ParseExact(hareket.FizikselIslemTarihi.ToString(CultureInfo.InvariantCulture), "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                            string islemsaati = (hareket.Saat ?? "").Trim();
                            // The movement key is the account number and the bank's own movement
                            // key, matched together with date and account, so a movement fetched
                            // again updates its row instead of adding a duplicate.
                            string hareketno = "YKB-" + hesapno + "-" + hareket.HareketKey;
                            var hareketKontrol = erp.BankaHareketCanliTempOb.Where(h => h.ErpEntegrasyonId == hareketno && h.IslemTarihi == islemtarihi && h.HesapNo == hesapno).FirstOrDefault();

                            // "B" is a debit; the counterparty is the creditor of a debit and the
                            // debtor of a credit, unless the bank names it in KarsiHesapVNo.
                            string alacakborc = (hareket.BorcAlacak ?? "").Trim();
                            string karsivkn = !string.IsNullOrWhiteSpace(hareket.KarsiHesapVNo) ? hareket.KarsiHesapVNo : (alacakborc == "B" ? hareket.AlacakliVkn : hareket.BorcluVkn);
                            string karsiiban = !string.IsNullOrWhiteSpace(hareket.GonderenIbanNo) ? hareket.GonderenIbanNo.Trim() : "";

                            if (hareketKontrol == null)
                            {
                                var hareketErpKayit = new BankaHareketCanliTempOb();
                                hareketErpKayit.SirketKodu = sirketkodu;
                                var cariBanka = erp.Bankalar.Where(c => c.ID == item.BankaId);
                                hareketErpKayit.BankaDriverId = Convert.ToInt32(cariBanka.FirstOrDefault().EntegrasyonId);
                                hareketErpKayit.IslemZamaniDT = Convert.ToDateTime(islemtarihi + " " + islemsaati);
                                hareketErpKayit.Aciklama = (hareket.Aciklama?.Trim()) ?? "";

                                // A counterparty tax number equal to the account owner's own
                                // number is not stored.
                                if (!string.IsNullOrWhiteSpace(karsivkn) && item.EntegrasyonMusteriVkno != karsivkn.Trim())
                                {
                                    hareketErpKayit.VKN = karsivkn.Trim();
                                }

                                hareketErpKayit.AlacakliVKN = hareket.AlacakliVkn?.Trim();
                                hareketErpKayit.BorcluVKN = hareket.BorcluVkn?.Trim();
                                hareketErpKayit.KarsiHesapIBAN = karsiiban;
                                hareketErpKayit.AlacakBorc = alacakborc;
                                hareketErpKayit.IslemAciklama = (hareket.IslemTipi?.Trim()) ?? "";
                                hareketErpKayit.DekontNo = hareket.DekontNo?.Trim();
                                hareketErpKayit.IslemNo = hareket.SiraNo.ToString();
                                hareketErpKayit.IslemTarihi = islemtarihi;
                                hareketErpKayit.IslemSaati = islemsaati;
                                hareketErpKayit.ParaBirimi = parabirimi;
                                // Tutar is the magnitude and TutarEksiArti carries the sign from
                                // the debit/credit flag, e.g. a debit of 200.00 gives -200.
                                hareketErpKayit.Tutar = Math.Abs(FiyatDonustur(hareket.Tutar));
                                hareketErpKayit.TutarEksiArti = alacakborc == "B" ? -hareketErpKayit.Tutar : hareketErpKayit.Tutar;
                                // AnlikBakiye is the balance after the movement; the balance
                                // before it is worked back from it.
                                hareketErpKayit.IslemSonrasiBakiye = FiyatDonustur(hareket.AnlikBakiye);
                                hareketErpKayit.Bakiye = hareketErpKayit.IslemSonrasiBakiye - hareketErpKayit.TutarEksiArti;
                                hareketErpKayit.Durum = "0";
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
                                hareketKontrol.Aciklama = (hareket.Aciklama?.Trim()) ?? "";

                                if (!string.IsNullOrWhiteSpace(karsivkn) && item.EntegrasyonMusteriVkno != karsivkn.Trim())
                                {
                                    hareketKontrol.VKN = karsivkn.Trim();
                                }

                                hareketKontrol.KarsiHesapIBAN = karsiiban;
                                hareketKontrol.Durum = hareketKontrol.Durum ?? "0";
                                erp.SaveChanges();
                            }
                        }
                    }

                    Logyaz(item.ID, DateTime.Now, "Yapı Kredi Entegrasyonu", hareketsayisi.ToString() + " Adet Hareket Kaydedildi.");
                }
                else
                {
                    Logyaz(item.ID, DateTime.Now, "Yapı Kredi Entegrasyonu", "0 Adet Hareket Sorgulandı.");
                }
                using (var erp = new Erp_EntitiyEntities())
                {
                    var bankaHesapBilgi = erp.BankaHesaplari.Where(hs => hs.ID == item.ID).FirstOrDefault();
                    // The last fetched date is saved only after the movements are written, so if a
                    // step above throws, the next run fetches this window again.
                    bankaHesapBilgi.EntegrasyonSonTarih = bitistarihi;
                    erp.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                Logyaz(item.ID, DateTime.Now, "Yapı Kredi Entegrasyonu Hata", ex.ToString());
            }
        }

        /// <summary>
        /// Amounts are parsed with the invariant culture so "." is always the decimal separator
        /// regardless of server locale.
        /// </summary>
        private decimal FiyatDonustur(string paraMiktari)
        {
            return decimal.Parse(paraMiktari, CultureInfo.InvariantCulture);
        }
    }
}
