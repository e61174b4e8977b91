/*
 * Runs bank movement queries in three groups and two housekeeping jobs, and every method catches
 * its own exceptions and reports them through ServiceHelper.LogYaz instead of throwing to the
 * caller. AnaBankalarAsync and OzelBankalarAsync start one Task.Run per bank client and wait for
 * all of them. GarantiBankasiAsync runs a single client alone. The remaining methods read or purge
 * the integration tables through a fresh Erp_EntitiyEntities context per call. The bank clients
 * are fields, so repeated runs on one BankaJobRunner share the same instances.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using IxvoFen.Bankalar;
using IxvoFen.Data;

namespace IxvoFen.Services
{
    /// <summary>
    /// Banka hareket sorgulama işlerini gruplar halinde çalıştırır.
    /// </summary>
    public class BankaJobRunner
    {
        private readonly string _sirketKodu = "001";

        // Banka sınıfları
        private readonly Akbank _akbank = new Akbank();
        /// <summary>
        /// One client per bank, built with the runner and reused on every call; Garanti is used
        /// only by GarantiBankasiAsync, and Halkbank, Vakifbank and KuveytTurk only by
        /// OzelBankalarAsync.
        /// </summary>
        private readonly Albaraka _albaraka = new Albaraka();
        private readonly Finans _finans = new Finans();
        private readonly Garanti _garanti = new Garanti();
        private readonly IsBank _isbank = new IsBank();
        private readonly KuveytTurk _kuveytturk = new KuveytTurk();
        private readonly ZiraatKatilim _ziraatKatilim = new ZiraatKatilim();
        private readonly Vakifbank _vakifbank = new Vakifbank();
        private readonly EmlakKatilim _emlakkatilim = new EmlakKatilim();
        private readonly Halkbank _halkbank = new Halkbank();
        private readonly VakifKatilim _vakifKatilim = new VakifKatilim();
        private readonly ZiraatBank _ziraatbank = new ZiraatBank();
        private readonly YapiKredi _yapikredibank = new YapiKredi();
        private readonly Denizbank _denizbank = new Denizbank();
        private readonly AlternatifBank _alternatifbank = new AlternatifBank();
        private readonly BurganBank _burganbank = new BurganBank();
        private readonly IngBank _ingbank = new IngBank();
        private readonly TebBank _tebbank = new TebBank();
        private readonly Fibabanka _fibabanka = new Fibabanka();
        private readonly OdeaBank _odeaBank = new OdeaBank();
        private readonly SekerBank _sekerBank = new SekerBank();
        private readonly AnadoluBank _anadoluBank = new AnadoluBank();

        public BankaJobRunner()
        {
        }

        public async Task AnaBankalarAsync(CancellationToken ct)
        {
            try
            {
                ServiceHelper.LogYaz("Ana bankalar başlatıldı - Sunucu: " + Dns.GetHostName());

                // The token goes only to Task.Run, so it can stop a bank call that has not started
                // yet but never reaches HareketleriSorgulaVeAl, which takes no arguments; a
                // started call runs to its own end.
                var tasks = new[]
                {
                    Task.Run(() => _akbank.HareketleriSorgulaVeAl(), ct),
                    Task.Run(() => _albaraka.HareketleriSorgulaVeAl(), ct),
                    Task.Run(() => _finans.HareketleriSorgulaVeAl(), ct),
                    Task.Run(() => _isbank.HareketleriSorgulaVeAl(), ct),
                    Task.Run(() => _anadoluBank.HareketleriSorgulaVeAl(), ct),
                    Task.Run(() => _ziraatKatilim.HareketleriSorgulaVeAl(), ct),
                    Task.Run(() => _emlakkatilim.HareketleriSorgulaVeAl(), ct),
                    Task.Run(() => _vakifKatilim.HareketleriSorgulaVeAl(), ct),
                    Task.Run(() => _ziraatbank.HareketleriSorgulaVeAl(), ct),
                    Task.Run(() => _yapikredibank.HareketleriSorgulaVeAl(), ct),
                    Task.Run(() => _denizbank.HareketleriSorgulaVeAl(), ct),
                    Task.Run(() => _alternatifbank.HareketleriSorgulaVeAl(), ct),
                    Task.Run(() => _burganbank.HareketleriSorgulaVeAl(), ct),
                    Task.Run(() => _ingbank.HareketleriSorgulaVeAl(), ct),
                    Task.Run(() => _tebbank.HareketleriSorgulaVeAl(), ct),
                    Task.Run(() => _fibabanka.HareketleriSorgulaVeAl(), ct),
                    Task.Run(() => _odeaBank.HareketleriSorgulaVeAl(), ct),
                    Task.Run(() => _sekerBank.HareketleriSorgulaVeAl(), ct)
                };

                // WhenAll waits for every bank task to finish even when some fail, so one bank's
                // error does not stop the others; await then rethrows only the first failure, so
                // the catch logs just that one message.
                await Task.WhenAll(tasks);
                ServiceHelper.LogYaz("Ana bankalar tamamlandı (17 banka)");
            }
            catch (Exception ex)
            {
                ServiceHelper.LogYaz("Ana bankalar hatası: " + ex.Message);
            }
        }

        public async Task GarantiBankasiAsync(CancellationToken ct)
        {
            try
            {
                ServiceHelper.LogYaz("Garanti bankası başlatıldı - Sunucu: " + Dns.GetHostName());
                await Task.Run(() => _garanti.HareketleriSorgulaVeAl(), ct);
                ServiceHelper.LogYaz("Garanti bankası tamamlandı");
            }
            catch (Exception ex)
            {
                ServiceHelper.LogYaz("Garanti bankası hatası: " + ex.Message);
            }
        }

        public async Task OzelBankalarAsync(CancellationToken ct)
        {
            try
            {
                ServiceHelper.LogYaz("Özel bankalar başlatıldı - Sunucu: " + Dns.GetHostName());

                var tasks = new[]
                {
                    Task.Run(() => _halkbank.HareketleriSorgulaVeAl(), ct),
                    Task.Run(() => _vakifbank.HareketleriSorgulaVeAl(), ct),
                    Task.Run(() => _kuveytturk.HareketleriSorgulaVeAl(), ct)
                };

                // As above, all three banks finish before the completion line, and the first
                // failure, if any, replaces that line with the error line.
                await Task.WhenAll(tasks);
                ServiceHelper.LogYaz("Özel bankalar tamamlandı (3 banka)");
            }
            catch (Exception ex)
            {
                ServiceHelper.LogYaz("Özel bankalar hatası: " + ex.Message);
            }
        }

        /// <summary>
        /// Günlük sistem durumu kontrolü yapar
        /// </summary>
        public async Task SistemDurumuKontrolAsync(CancellationToken ct)
        {
            try
            {
                using (var erp = new Erp_EntitiyEntities())
                {
                    var sunucuAdi = Dns.GetHostName();
                    // Counts only active accounts whose EntegrasyonSunucu equals this machine's
                    // host name, so each server reports just the accounts assigned to it.
                    var aktifHesapSayisi = await erp.BankaHesaplari.CountAsync(x => x.Aktif == true && x.EntegrasyonSunucu == sunucuAdi);
                    // Fetches the whole account row with the latest CanliSonKontrolTarihi among
                    // those accounts, or null when none has a date.
                    var sonKontrolTarihi = await erp.BankaHesaplari
                        .Where(x => x.Aktif == true && x.EntegrasyonSunucu == sunucuAdi && x.CanliSonKontrolTarihi.HasValue)
                        .OrderByDescending(x => x.CanliSonKontrolTarihi)
                        .FirstOrDefaultAsync();

                    // Falls back to Bilinmiyor when no row qualified; for example, zero active
                    // accounts logs Aktif Hesap: 0, Son Kontrol: Bilinmiyor.
                    var sonKontrol = sonKontrolTarihi?.CanliSonKontrolTarihi?.ToString("yyyy-MM-dd HH:mm:ss") ?? "Bilinmiyor";

                    ServiceHelper.LogYaz($"Sistem Durumu - Aktif Hesap: {aktifHesapSayisi}, Son Kontrol: {sonKontrol}");
                }
            }
            catch (Exception ex)
            {
                ServiceHelper.LogYaz("Sistem durumu kontrol hatası: " + ex.Message);
            }
        }

        /// <summary>
        /// Günlük log temizleme işi
        /// </summary>
        public async Task GunlukLogTemizlemeAsync(CancellationToken ct)
        {
            try
            {
                ServiceHelper.LogYaz("Günlük log temizleme başlatıldı");

                using (var erp = new Erp_EntitiyEntities())
                {
                    // Mevcut log sayısını al
                    int logSayisi = await erp.BankaCanliEntegrasyonLoglari.CountAsync();
                    
                    // The count is read first so that the purge and its marker row happen only
                    // when rows exist. The delete then runs as raw SQL directly on the database,
                    // outside the context's change tracking, and removes every row whatever its
                    // server or account.
                    if (logSayisi > 0)
                    {
                        // Tüm logları temizle
                        erp.Database.ExecuteSqlCommand("DELETE FROM BankaCanliEntegrasyonLoglari");
                        
                        // The number reported is the count taken before the delete, not the rows
                        // the SQL statement affected.
                        ServiceHelper.LogYaz($"Günlük log temizleme tamamlandı - {logSayisi} adet log silindi");
                        
                        // Temizleme işlemini logla
                        var temizlemeLog = new BankaCanliEntegrasyonLoglari
                        {
                            BankaHesapId = 0,
                            Tarih = DateTime.Now,
                            LogBaslik = $"Sunucu: {Dns.GetHostName()}, Günlük Log Temizleme",
                            LogDetay = $"{logSayisi} adet log kaydı temizlendi - {DateTime.Now:yyyy-MM-dd HH:mm:ss}"
                        };
                        // The marker row, with BankaHesapId 0, is written after the purge, so the
                        // table then holds a record of when and on which server it was cleared.
                        erp.BankaCanliEntegrasyonLoglari.Add(temizlemeLog);
                        // This save writes only the marker, because ExecuteSqlCommand has already
                        // applied the delete; a failure here leaves the table emptied and without
                        // a marker.
                        await erp.SaveChangesAsync();
                    }
                    else
                    {
                        ServiceHelper.LogYaz("Günlük log temizleme - Temizlenecek log bulunamadı");
                    }
                }
            }
            catch (Exception ex)
            {
                ServiceHelper.LogYaz("Günlük log temizleme hatası: " + ex.Message);
                // The file log receives the full exception text, including the stack trace, which
                // SafeFileLog flattens to one line and cuts at 2000 characters.
                ServiceHelper.SafeFileLog($"Log temizleme hatası: {ex}");
            }
        }
    }
}
