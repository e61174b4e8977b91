/*
 * Fetches account movements from the Odea Bank SOAP report for each active bank account assigned
 * to this host, and writes balances and movements into the ERP database. HareketleriSorgulaVeAl
 * selects the accounts and awaits GetHesapHareketleri for each one, one after another.
 * GetHesapHareketleri queries a date range derived from the account's last integration date and
 * returns the matching account's data, or null after logging a problem. A non-null result goes to
 * HareketleriErpKaydet, which upserts a live balance row, inserts new movements or refreshes known
 * ones, and then advances the account's last integration date.
 */
using System;
using System.Linq;
using IxvoFen.Data;
using IxvoFen.OdeaBankService;
using System.Net;
using System.Threading.Tasks;
using System.Collections.Generic;
using IxvoFen.Services;

namespace IxvoFen.Bankalar
{
    public class OdeaBank : Entegrasyon
    {

        /// <summary>
        /// Company code used to filter banks, accounts and live balance rows, and stamped on every
        /// row this class creates.
        /// </summary>
        private string sirketkodu = "001";
        public async Task HareketleriSorgulaVeAl()
        {
            using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
            {

                // The bank row is found by this integration id together with the company code.
                string entegrasyonId = "19";
                // Accounts whose EntegrasyonSunucu differs from this machine's host name are
                // skipped.
                string sunucuadi = Dns.GetHostName();
                Data.Bankalar banka = erp.Bankalar.Where(b => b.EntegrasyonId == entegrasyonId && b.SirketKodu == sirketkodu).FirstOrDefault();
                // An account is processed only if it is active, belongs to the found bank and
                // company, and has a non-empty integration id and user name.
                List<BankaHesaplari> bankahesaplari = erp.BankaHesaplari.Where(b => b.EntegrasyonId != null && b.EntegrasyonId != "" && b.Aktif == true && b.EntegrasyonSunucu == sunucuadi && b.EntegrasyonKullaniciAdi != null && b.EntegrasyonKullaniciAdi != "" && b.BankaId == banka.ID && b.SirketKodu == sirketkodu).ToList();

                foreach (BankaHesaplari item in bankahesaplari)
                {
                    // Each account is awaited before the next starts, and a null result skips
                    // saving for that account alone.
                    HesapBilgisiDetail hesap = await GetHesapHareketleri(item);
                    if (hesap != null)
                    {
                        HareketleriErpKaydet(item, hesap);
                    }
                }
            }
        }

        private async Task<HesapBilgisiDetail> GetHesapHareketleri(BankaHesaplari item)
        {
            DateTime islemBaslangicZamani = DateTime.Now;
            try
            {
                // GetHaftalikTarihAraligi is called with the last integration date and 7; Item1 is
                // the query start here, and Item2 of the same call gives the end below.
                // HareketleriErpKaydet calls it again with the same arguments and stores that
                // Item2 as the new last date.
                DateTime baslangictarihi = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7).Item1;
                
                // Binding and address come from the client endpoint configuration named
                // "GeneralAccountsReportSoap".
                GeneralAccountsReportSoapClient client = new IxvoFen.OdeaBankService.GeneralAccountsReportSoapClient("GeneralAccountsReportSoap");
                // The 15 second send timeout is set before the call; a timeout ends in the catch
                // below.
                client.Endpoint.Binding.SendTimeout = TimeSpan.FromSeconds(15);
                
                IxvoFen.OdeaBankService.Accounts result = await client.GeneralAssociationCodeReportMainProcessAsync(item.EntegrasyonKullaniciAdi, item.EntegrasyonKullaniciAdi, item.EntegrasyonKullaniciSifre, baslangictarihi, ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih,7).Item2);

                // An empty ErrorMessage counts as success; any text is logged and the account is
                // skipped.
                if (string.IsNullOrEmpty(result.ErrorMessage))
                {
                    // Only the first AccountDetail entry is searched, matching HesapNumarasi
                    // against the stored HesapNo; an empty AccountDetail throws and is logged by
                    // the catch.
                    HesapBilgisiDetail hesap = result.AccountDetail[0].BankaHesaplari.Where(x => x.HesapTanimi.HesapNumarasi == item.HesapNo).FirstOrDefault();

                    if (hesap != null)
                    {
                        return hesap;
                    }
                    else
                    {
                        Logyaz(item.ID, DateTime.Now,"OdeaBank Entegrasyonu Hata", "Mevcut hesap numarasıyla hesap bulunamadı.");
                        return null;
                    }
                }
                else
                {
                    Logyaz(item.ID,DateTime.Now, "OdeaBank Entegrasyonu Hata", result.ErrorMessage);
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged in full and null is returned, so nothing is saved and
                // the last integration date stays as it was.
                Logyaz(item.ID, DateTime.Now,"OdeaBank Entegrasyonu Hata", ex.ToString());
                return null;
            }
        }
        private void HareketleriErpKaydet(BankaHesaplari item, HesapBilgisiDetail hesap)
        {
            // Multiplying a negative signed amount by this turns it into the positive Tutar.
            int hareketcarpan = -1;

            DateTime islembaslangiczamani;
            islembaslangiczamani = DateTime.Now;

            string banka;
            banka = "ODEA BANK A.Ş.";
            string parabirimi;
            parabirimi = hesap.HesapTanimi.HesapCinsi;
            try
            {
                int inserthareketsayisi;

                using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
                {
                    // The currency code is replaced by the MerkezBankasıKodu of the account's
                    // DovizTuru row, or null if no row matches.
                    parabirimi = erp.Dovizturleri.Where(x => x.DovizTuru == item.DovizTuru).Select(x => x.MerkezBankasıKodu).FirstOrDefault();

                    // One live balance row per currency, account number and company: it is created
                    // on the first run, and later runs only refresh branch, balances and update
                    // time.
                    BankaHesaplariCanli bankaCanli = erp.BankaHesaplariCanli.Where(bc => bc.ParaBirimi == parabirimi && bc.HesapNo == item.HesapNo && bc.SirketKodu == sirketkodu).FirstOrDefault();
                    if (bankaCanli == null)
                    {
                        bankaCanli = new BankaHesaplariCanli();
                        bankaCanli.SirketKodu = sirketkodu;
                        bankaCanli.HesapNo = item.HesapNo;
                        bankaCanli.IBAN = item.Iban;
                        bankaCanli.ParaBirimi = parabirimi;
                        bankaCanli.BankaAdi = banka;
                        bankaCanli.HesapErpId = item.ID;
                        bankaCanli.SubeNo = hesap.HesapTanimi.SubeNumarasi.ToString();
                        bankaCanli.GuncellemeTarihi = DateTime.Now;
                        bankaCanli.Bakiye = hesap.HesapTanimi.Bakiye;
                        bankaCanli.KullanilabilirBakiye = hesap.HesapTanimi.KullanilabilirBakiye;
                        erp.BankaHesaplariCanli.Add(bankaCanli);
                        erp.SaveChanges();
                    }
                    else
                    {
                        bankaCanli.SubeNo = hesap.HesapTanimi.SubeNumarasi.ToString();
                        bankaCanli.GuncellemeTarihi = DateTime.Now;
                        bankaCanli.Bakiye = hesap.HesapTanimi.Bakiye;
                        bankaCanli.KullanilabilirBakiye = hesap.HesapTanimi.KullanilabilirBakiye;
                        erp.SaveChanges();
                    }
                }

                // Counts only newly inserted movements; refreshed ones are not counted.
                inserthareketsayisi = 0;

                // A null movement list logs zero movements and still advances the last integration
                // date.
                if (hesap.HesapHareketleri != null)
                {
                    Logyaz(item.ID, DateTime.Now, "OdeaBank Entegrasyonu", hesap.HesapHareketleri.Count().ToString() + "  Adet Hareketi Sorgulandı.");
                    foreach (HesapHareketiDetail hesap_hareket in hesap.HesapHareketleri)
                    {
                        // A fresh context per movement means each SaveChanges commits that
                        // movement alone, so movements saved before a failure stay stored even
                        // though the catch skips the date update.
                        using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
                        {
                            string hareketTarihi = hesap_hareket.Tarih;
                            string hareketSaati = hesap_hareket.Saat;
                            string islemtarihi;
                            // Reorders the three slash-separated parts of dd/MM/yyyy text into
                            // yyyy-MM-dd; text with fewer than three parts throws and aborts the
                            // remaining movements.
                            islemtarihi = hareketTarihi.Split('/')[2] + "-" + hareketTarihi.Split('/')[1] + "-" + hareketTarihi.Split('/')[0];
                            // Dash-joined key of the prefix, rebuilt date, time, reference,
                            // receipt number and raw amount text, so any change in these fields
                            // makes a new key.
                            string hareketno = "ODB-" + islemtarihi + "-" + hareketSaati + "-" + hesap_hareket.ReferansNo + "-" + hesap_hareket.DekontNo + "-" + hesap_hareket.HareketTutari;

                            // Movements already stored are matched on this key plus the rebuilt
                            // date. A match refreshes only the description and the VKN.
                            BankaHareketCanliTempOb varbankhareket = erp.BankaHareketCanliTempOb.Where(h => h.ErpEntegrasyonId == hareketno && h.IslemTarihi == islemtarihi).FirstOrDefault();
                            if (varbankhareket == null)
                            {
                                varbankhareket = new BankaHareketCanliTempOb();
                                varbankhareket.SirketKodu = sirketkodu;
                                var banka2 = erp.Bankalar.Where(c => c.ID == item.BankaId);

                                // BankaDriverId is the bank row's EntegrasyonId parsed to an
                                // integer.
                                varbankhareket.BankaDriverId = Convert.ToInt32(banka2.FirstOrDefault().EntegrasyonId);

                                // The rebuilt date and the raw time are parsed with the server's
                                // current culture.
                                varbankhareket.IslemZamaniDT = Convert.ToDateTime(islemtarihi + " " + hareketSaati);
                                // A negative amount gives "B"; zero or positive gives "A".
                                varbankhareket.AlacakBorc = FiyatDonustur(hesap_hareket.HareketTutari) < 0 ? "B" : "A";
                                varbankhareket.Aciklama = hesap_hareket.Aciklamalar;

                                // VKN is stored only when present and different from the account
                                // owner's own VKN.
                                if (!string.IsNullOrWhiteSpace(hesap_hareket.KarsiHesapVKNo) && (item.EntegrasyonMusteriVkno != hesap_hareket.KarsiHesapVKNo))
                                {
                                    varbankhareket.VKN = hesap_hareket.KarsiHesapVKNo.Trim();
                                }

                                varbankhareket.IslemAciklama = hesap_hareket.IslemKodu;
                                varbankhareket.TutarEksiArti = FiyatDonustur(hesap_hareket.HareketTutari);
                                // Tutar is the absolute value: -150.25 times -1 gives 150.25, and
                                // a positive amount is kept as is.
                                varbankhareket.Tutar = varbankhareket.TutarEksiArti > 0 ? (varbankhareket.TutarEksiArti) : (varbankhareket.TutarEksiArti * hareketcarpan);
                                varbankhareket.Bakiye = hesap_hareket.SonBakiye;
                                // Adds the signed amount to the reported balance: 1000 plus
                                // -150.25 gives 849.75.
                                varbankhareket.IslemSonrasiBakiye = varbankhareket.Bakiye + varbankhareket.TutarEksiArti;
                                varbankhareket.DekontNo = hesap_hareket.DekontNo;

                                if (!string.IsNullOrWhiteSpace(hesap_hareket.KarsiHesapVKNo) && (item.EntegrasyonMusteriVkno != hesap_hareket.KarsiHesapVKNo))
                                {
                                    varbankhareket.VKN = hesap_hareket.KarsiHesapVKNo.Trim();
                                }

                                // A non-blank reference overrides the description set above with
                                // an IBAN label: a positive amount gives the sender label, zero or
                                // negative gives the recipient label.
                                if (hesap_hareket.ReferansNo != null && hesap_hareket.ReferansNo.Trim() != "")
                                {
                                    varbankhareket.Aciklama = varbankhareket.TutarEksiArti > 0 ? ("Gönderen Iban:" + hesap_hareket.ReferansNo) : ("Alıcı Iban:" + hesap_hareket.ReferansNo);
                                    varbankhareket.KarsiHesapIBAN = hesap_hareket.ReferansNo;
                                }

                                varbankhareket.IslemTarihi = islemtarihi;
                                varbankhareket.IslemSaati = hareketSaati;
                                varbankhareket.ParaBirimi = parabirimi;
                                // New movements start with Durum "0".
                                varbankhareket.Durum = "0";
                                varbankhareket.BankaAdi = banka;
                                varbankhareket.HesapNo = item.HesapNo;

                                varbankhareket.BankaHesapErpId = item.ID;
                                varbankhareket.ErpEntegrasyonId = hareketno;

                                erp.BankaHareketCanliTempOb.Add(varbankhareket);
                                erp.SaveChanges();
                                inserthareketsayisi += 1;
                            }
                            else
                            {
                                // On a match, amounts, balances and a non-null Durum are kept, and
                                // the description goes back to the raw bank text even where the
                                // insert had written an IBAN label.
                                varbankhareket.Aciklama = hesap_hareket.Aciklamalar;

                                if (!string.IsNullOrWhiteSpace(hesap_hareket.KarsiHesapVKNo) && (item.EntegrasyonMusteriVkno != hesap_hareket.KarsiHesapVKNo))
                                {
                                    varbankhareket.VKN = hesap_hareket.KarsiHesapVKNo.Trim();
                                }

                                // Only a null Durum is reset to "0".
                                varbankhareket.Durum = varbankhareket.Durum ?? "0";
                                erp.SaveChanges();
                            }

                        }
                    }
                    // Logs the number of newly inserted movements.
                    Logyaz(item.ID, DateTime.Now,"OdeaBank Entegrasyonu", inserthareketsayisi.ToString() + " Adet Hareket Kaydedildi.");
                }
                else
                {
                    Logyaz(item.ID, DateTime.Now,"OdeaBank Entegrasyonu", "0 Adet Hareket Sorgulandı.");
                }
                using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
                {
                    // The account is reloaded in a fresh context so that only EntegrasyonSonTarih
                    // is written; the passed-in item is left unchanged.
                    BankaHesaplari bankahesap = erp.BankaHesaplari.Where(hs => hs.ID == item.ID).FirstOrDefault();

                    var haftalıkTarihAraligi = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7);
                    DateTime bitisTarihi = haftalıkTarihAraligi.Item2;
                    // The account's last integration date moves to the end of the queried range
                    // only after every movement is stored. If saving one fails, the next run
                    // fetches the same range again.
                    bankahesap.EntegrasyonSonTarih = bitisTarihi;
                    erp.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // Logs with the time the method started rather than the time of the failure.
                Logyaz(item.ID, islembaslangiczamani, "OdeaBank Entegrasyonu Hata", ex.ToString() ?? "");
            }
        }

        /// <summary>
        /// Dots become commas before parsing as tr-TR, a comma-decimal culture, so "-150.25"
        /// becomes "-150,25" and parses to -150.25 on any server. Null or unparsable text yields
        /// 0.
        /// </summary>
        private decimal FiyatDonustur(string paraMiktari)
        {
            try
            {
                paraMiktari = paraMiktari.Replace(".", ",");
                return Decimal.Parse(paraMiktari, System.Globalization.CultureInfo.GetCultureInfo("tr-TR"));
            }
            catch (Exception)
            {
                return 0;
            }
        }


    }
}
