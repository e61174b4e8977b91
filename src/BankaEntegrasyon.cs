/*
 * Runs a Windows service that sets up daily rolling file logs, then drives a background loop of
 * bank integration jobs until it is stopped. OnStart starts MainLoopAsync on the thread pool with
 * a token from _cancellationTokenSource, and OnStop cancels that token. Each pass of the loop
 * checks internet access, then BirTurCalistir offers five keyed jobs with their intervals to the
 * shared JobScheduler, one after another. Log cleanup is further limited to the 01:00 hour, once
 * per day.
 */
using IxvoFen.Services;
using Serilog;
using System;
using System.IO;
using System.Net;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;

namespace IxvoFen
{
    public partial class BankaEntegrasyon : ServiceBase
    {
        /// <summary>
        /// One scheduler instance lives as long as the service, so whatever it keeps about earlier
        /// attempts carries over from round to round.
        /// </summary>
        private readonly JobScheduler _jobScheduler = new JobScheduler();
        private BankaJobRunner _bankaJobRunner;
        private CancellationTokenSource _cancellationTokenSource;
        private Task _mainLoopTask;
        private string _logKlasoru;
        /// <summary>
        /// Null until the first cleanup and held only in memory, so a restart during the 01:00 hour
        /// lets cleanup run again that day.
        /// </summary>
        private DateTime? _sonLogTemizlemeTarihi;

        public BankaEntegrasyon()
        {
            InitializeComponent();
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                // Log klasörünü ayarla
                string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
                _logKlasoru = Path.Combine(baseDirectory, "Logs", "BankaEntegrasyon");
                // CreateDirectory returns normally when the folder already exists. The logger
                // below starts a new file each day and keeps at most 30 of them.
                Directory.CreateDirectory(_logKlasoru);

                // Serilog yapılandırması
                Log.Logger = new LoggerConfiguration()
                    .WriteTo.File(
                        Path.Combine(_logKlasoru, "banka-entegrasyon-.txt"),
                        rollingInterval: RollingInterval.Day,
                        retainedFileCountLimit: 30,
                        outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}")
                    .CreateLogger();

                _bankaJobRunner = new BankaJobRunner();
                
                ServiceHelper.LogYaz($"Banka Entegrasyon Servisi başlatıldı - Sunucu: {Dns.GetHostName()}");
                ServiceHelper.ServisBaslangicLoguYaz();

                _cancellationTokenSource = new CancellationTokenSource();
                // The loop runs on the thread pool so OnStart returns without waiting for it.
                _mainLoopTask = Task.Run(() => MainLoopAsync(_cancellationTokenSource.Token));
                
                ServiceHelper.LogYaz("Servis başarıyla başlatıldı");
            }
            catch (Exception ex)
            {
                ServiceHelper.LogYaz($"HATA: Servis başlatma hatası: {ex.Message}");
                ServiceHelper.SafeFileLog($"Servis başlatma hatası: {ex}");
                // Rethrowing makes the service start fail instead of reporting it as running with
                // half-built state.
                throw;
            }
        }

        protected override void OnStop()
        {
            try
            {
                ServiceHelper.LogYaz("Servis durduruluyor...");
                // Cancelling ends any pending Task.Delay in the loop at once.
                _cancellationTokenSource?.Cancel();

                if (_mainLoopTask != null)
                {
                    // On timeout only a warning is logged; the method still flushes and returns
                    // while the task may keep running.
                    if (!_mainLoopTask.Wait(TimeSpan.FromSeconds(30)))
                    {
                        ServiceHelper.LogYaz("UYARI: Servis 30 saniye içinde durmadı, zorla kapatılıyor");
                    }
                }

                ServiceHelper.LogYaz("Banka Entegrasyon Servisi durduruldu");
                Log.CloseAndFlush();
            }
            catch (Exception ex)
            {
                ServiceHelper.LogYaz($"HATA: Servis durdurma hatası: {ex.Message}");
                ServiceHelper.SafeFileLog($"Servis durdurma hatası: {ex}");
            }
        }

        /// <summary>
        /// Repeats a round followed by a 30-second pause until cancelled. If the internet check
        /// fails, it waits one minute and goes straight to the next check without the 30-second
        /// pause. Errors other than cancellation are logged and the loop keeps going.
        /// </summary>
        private async Task MainLoopAsync(CancellationToken token)
        {
            ServiceHelper.LogYaz("Ana döngü başlatıldı");

            while (!token.IsCancellationRequested)
            {
                try
                {
                    // İnternet bağlantısı kontrolü
                    if (!ServiceHelper.IsInternetConnect(ServiceHelper.LogYaz))
                    {
                        await Task.Delay(TimeSpan.FromMinutes(1), token);
                        continue;
                    }

                    // Her tur önce çalışacak/çalışmayacak işleri scheduler ile filtrele.
                    await BirTurCalistir(token);
                }
                catch (OperationCanceledException)
                {
                    ServiceHelper.LogYaz("Ana döngü iptal edildi");
                    break;
                }
                catch (Exception ex)
                {
                    ServiceHelper.LogYaz($"HATA: Ana döngü hatası: {ex.Message}");
                    ServiceHelper.SafeFileLog($"Ana döngü hatası: {ex}");
                    // Döngüyü kesme; sonraki tura devam et.
                }

                try
                {
                    await Task.Delay(TimeSpan.FromSeconds(30), token);
                }
                catch (OperationCanceledException)
                {
                    break;
                }
            }

            ServiceHelper.LogYaz("Ana döngü sonlandırıldı");
        }

        /// <summary>
        /// The jobs are awaited one by one in this fixed order, and the scheduler decides whether
        /// each runs this round. An exception from any job skips the rest of the round.
        /// </summary>
        private async Task BirTurCalistir(CancellationToken token)
        {
            try
            {
                await _jobScheduler.IsiCalistirmayaDene(
                    "banka:ana",
                    TimeSpan.FromMinutes(3),
                    _bankaJobRunner.AnaBankalarAsync,
                    ServiceHelper.LogYaz,
                    token);

                await _jobScheduler.IsiCalistirmayaDene(
                    "banka:garanti",
                    TimeSpan.FromMinutes(11),
                    _bankaJobRunner.GarantiBankasiAsync,
                    ServiceHelper.LogYaz,
                    token);

                await _jobScheduler.IsiCalistirmayaDene(
                    "banka:ozel",
                    TimeSpan.FromMinutes(40),
                    _bankaJobRunner.OzelBankalarAsync,
                    ServiceHelper.LogYaz,
                    token);

                await _jobScheduler.IsiCalistirmayaDene(
                    "sistem:durum",
                    TimeSpan.FromMinutes(15),
                    _bankaJobRunner.SistemDurumuKontrolAsync,
                    ServiceHelper.LogYaz,
                    token);

                // Günlük log temizleme işi (01:00-02:00 arası, günde bir kez)
                await _jobScheduler.IsiCalistirmayaDene(
                    "sistem:log-temizleme",
                    TimeSpan.FromMinutes(45),
                    LogTemizlemeSaatiKontrolAsync,
                    ServiceHelper.LogYaz,
                    token);
            }
            catch (Exception ex)
            {
                ServiceHelper.LogYaz($"HATA: Tur çalıştırma hatası: {ex.Message}");
                // Cancellation also passes through here and is logged as an error before
                // MainLoopAsync stops on it.
                throw;
            }
        }

        /// <summary>
        /// Log temizleme saatini kontrol eder (01:00-02:00 arası)
        /// </summary>
        private async Task LogTemizlemeSaatiKontrolAsync(CancellationToken token)
        {
            var now = DateTime.Now;
            if (now.Hour == 1) // 01:00-01:59
            {
                var bugun = now.Date;
                var sonTemizlemeTarihi = _sonLogTemizlemeTarihi?.Date;
                
                // Comparing dates gives once per day. If cleanup ran Monday 01:10, a call at 01:40
                // Monday sees the same date and skips, while Tuesday 01:05 runs. A null field
                // never matches, so the first call runs.
                if (sonTemizlemeTarihi != bugun)
                {
                    ServiceHelper.LogYaz("Log temizleme saati geldi (01:00-02:00)");
                    await _bankaJobRunner.GunlukLogTemizlemeAsync(token);
                    // Set only after cleanup completes; if cleanup throws, a later call in the
                    // same hour tries again.
                    _sonLogTemizlemeTarihi = now;
                }
            }
        }
    }
}
