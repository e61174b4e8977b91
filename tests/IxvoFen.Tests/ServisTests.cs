/*
 * Drives BankaEntegrasyon and BankaJobRunner as a service host would, then checks console output
 * and the system log rows, which carry account id 0. Console.Out is swapped for a synchronized
 * StringWriter and restored in finally, so later tests write to the real console again. The start
 * test polls the captured text until log cleanup completes or three minutes pass, then stops the
 * service.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using IxvoFen.Data;
using IxvoFen.Services;
using Xunit;

namespace IxvoFen.Tests
{
    /// <summary>The service as mono-service drives it, and its system jobs.</summary>
    public class ServisTests
    {
        /// <summary>Runs the action with the console captured; returns what LogYaz wrote.</summary>
        private static string Yakala(Action is_)
        {
            var eski = Console.Out;
            var yazi = new StringWriter();
            // The synchronized wrapper keeps job-thread writes and the test's reads from
            // interleaving on one StringWriter.
            Console.SetOut(TextWriter.Synchronized(yazi));
            try { is_(); }
            finally { Console.SetOut(eski); }
            return yazi.ToString();
        }

        private static BankaCanliEntegrasyonLoglari[] SistemLoglari() => Ortam.Loglar(0);

        [Fact]
        public void BaslarBirTurCalistirirVeDurur()
        {
            Ortam.Hazirla();
            var servis = new BankaEntegrasyon();
            // OnStart and OnStop are non-public instance methods, so reflection calls them the way
            // the host would.
            var cagir = (Action<string, object[]>)((ad, arg) => typeof(BankaEntegrasyon)
                .GetMethod(ad, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(servis, arg));
            var eski = Console.Out;
            var yazi = new StringWriter();
            Console.SetOut(TextWriter.Synchronized(yazi));
            try
            {
                cagir("OnStart", new object[] { new string[0] });
                var son = DateTime.Now.AddMinutes(3);
                // Waits for the log cleanup job's completion line, for at most three minutes,
                // checking every half second. The asserts below then expect the other four jobs to
                // have finished too.
                while (DateTime.Now < son && !yazi.ToString().Contains("Job tamamlandı: sistem:log-temizleme"))
                    Thread.Sleep(500);
                cagir("OnStop", new object[0]);
            }
            finally { Console.SetOut(eski); }
            var cikti = yazi.ToString();
            Assert.Contains(SistemLoglari(), l => l.LogBaslik.EndsWith("Servis Başladı (JobScheduler)"));
            foreach (var job in new[] { "banka:ana", "banka:garanti", "banka:ozel", "sistem:durum" })
                Assert.Contains("Job tamamlandı: " + job, cikti);
            Assert.Contains("Banka Entegrasyon Servisi durduruldu", cikti);
        }

        [Fact]
        public void SistemDurumuBuSunucununAktifHesaplariniSayar()
        {
            Ortam.Hazirla();
            var host = System.Net.Dns.GetHostName();
            int sayi;
            DateTime enSon = new DateTime(2026, 1, 2, 3, 4, 5);
            using (var erp = new Erp_EntitiyEntities())
            {
                // Only the first added account is active on this host. The other two differ in
                // server name or Aktif, so they must not be counted. The count is read back from
                // the table, so seeded accounts count as well.
                erp.BankaHesaplari.Add(new BankaHesaplari { Aktif = true, EntegrasyonSunucu = host, CanliSonKontrolTarihi = enSon });
                erp.BankaHesaplari.Add(new BankaHesaplari { Aktif = true, EntegrasyonSunucu = "baska-sunucu", CanliSonKontrolTarihi = enSon.AddDays(1) });
                erp.BankaHesaplari.Add(new BankaHesaplari { Aktif = false, EntegrasyonSunucu = host, CanliSonKontrolTarihi = enSon.AddDays(1) });
                erp.SaveChanges();
                sayi = erp.BankaHesaplari.Count(h => h.Aktif == true && h.EntegrasyonSunucu == host);
            }
            var cikti = Yakala(() => new BankaJobRunner().SistemDurumuKontrolAsync(CancellationToken.None).Wait());
            // The expected Son Kontrol is the first added account's time, not the later times on
            // the two excluded rows.
            Assert.Contains($"Sistem Durumu - Aktif Hesap: {sayi}, Son Kontrol: 2026-01-02 03:04:05", cikti);
        }

        [Fact]
        public async Task LogTemizlemeSilerVeOzetYazarBosTablodaYazmaz()
        {
            Ortam.Hazirla();
            var runner = new BankaJobRunner();
            // Two start logs are written as system rows. Cleanup deletes both and leaves only its
            // own summary row, which reports 2.
            ServiceHelper.ServisBaslangicLoguYaz();
            ServiceHelper.ServisBaslangicLoguYaz();
            await runner.GunlukLogTemizlemeAsync(CancellationToken.None);
            var kalan = SistemLoglari().Single();
            Assert.EndsWith("Günlük Log Temizleme", kalan.LogBaslik);
            Assert.StartsWith("2 adet log kaydı temizlendi", kalan.LogDetay);

            using (var erp = new Erp_EntitiyEntities())
                erp.Database.ExecuteSqlCommand("DELETE FROM BankaCanliEntegrasyonLoglari");
            await runner.GunlukLogTemizlemeAsync(CancellationToken.None);
            Assert.Empty(SistemLoglari());
        }

        /// <summary>
        /// Runs inside the other domain. The result comes back through domain data because static
        /// fields are not shared across domains.
        /// </summary>
        private static void InterneteBak() => AppDomain.CurrentDomain.SetData("bagli", ServiceHelper.IsInternetConnect());

        [Fact]
        public void InternetYoksaNetworkProblemsSatiriYazilir()
        {
            Ortam.Hazirla();
            // The ping address is read from the configuration, so the check runs in a domain whose
            // configuration names a host that doesn't resolve.
            var kurulum = AppDomain.CurrentDomain.SetupInformation;
            var dosya = Path.GetTempFileName();
            File.WriteAllText(dosya, File.ReadAllText(kurulum.ConfigurationFile)
                .Replace("key=\"PingAdresi\" value=\"127.0.0.1\"", "key=\"PingAdresi\" value=\"boyle-bir-sunucu-yok.invalid\""));
            var alan = AppDomain.CreateDomain("internetsiz", null, new AppDomainSetup { ApplicationBase = kurulum.ApplicationBase, ConfigurationFile = dosya });
            alan.DoCallBack(InterneteBak);
            Assert.False((bool)alan.GetData("bagli"));
            AppDomain.Unload(alan);
            // The failed check in the other domain still writes a NetworkProblems row to the same
            // database. The test's own domain, with the unedited configuration, still reports a
            // connection.
            Assert.Contains(SistemLoglari(), l => l.LogBaslik.EndsWith(", NetworkProblems"));
            Assert.True(ServiceHelper.IsInternetConnect());
        }
    }
}
