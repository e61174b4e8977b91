/*
 * Shared service helpers: a ping check that records failures in the integration log table, a
 * startup log row, a date window for movement queries, and two text loggers. LogYaz writes to
 * Serilog and the console and falls back to SafeFileLog. SafeFileLog appends to a local file and
 * swallows its own errors, so logging failures stay inside these methods.
 */
using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using Serilog;
using IxvoFen.Data;

namespace IxvoFen.Services
{
	/// <summary>
	/// Servis için yardımcı metotlar: bağlantı kontrolü, tarih aralığı, loglama
	/// </summary>
	public static class ServiceHelper
	{
		public static bool IsInternetConnect(Action<string> logYaz = null)
		{
			try
			{
				using (var ping = new Ping())
				{
					var reply = ping.Send(System.Configuration.ConfigurationManager.AppSettings["PingAdresi"], 5000);
					// Only an exception leads to the catch path below; a reply that is not
					// Success, such as a timeout after 5000 ms, returns false without any log line
					// or database row.
					return reply.Status == IPStatus.Success;
				}
			}
			catch (Exception ex)
			{
				// The error text is flattened to one line and cut to 200 characters plus an
				// ellipsis before it is logged.
				var hata = ex.Message?.Replace("\r", "").Replace("\n", " ");
				if (hata?.Length > 200) hata = hata.Substring(0, 200) + "...";
				logYaz?.Invoke("İnternet bağlantısı yok: " + hata);
				
				// Veritabanına internet hatasını kaydet
				try
				{
					var sunucuAdi = Dns.GetHostName();
					
					using (var erp = new Erp_EntitiyEntities())
					{
						var networkLog = new BankaCanliEntegrasyonLoglari
						{
							BankaHesapId = 0, // İnternet hatası tüm hesapları etkiler
							Tarih = DateTime.Now,
							LogBaslik = "Sunucu: " + sunucuAdi + ", NetworkProblems",
							LogDetay = "İnternet Bağlantısı Bulunmamaktadır"
						};
						erp.BankaCanliEntegrasyonLoglari.Add(networkLog);
						// If this database write also fails, the cause goes only to the local
						// file, and the method still returns false.
						erp.SaveChanges();
					}
				}
				catch (Exception dbEx)
				{
					var dbHata = dbEx.Message?.Replace("\r", "").Replace("\n", " ");
					if (dbHata?.Length > 200) dbHata = dbHata.Substring(0, 200) + "...";
					SafeFileLog("Veritabanı log yazma hatası: " + dbHata);
				}
				
				return false;
			}
		}

		public static void ServisBaslangicLoguYaz()
		{
			try
			{
				var sunucuAdi = Dns.GetHostName();
				// The host name is capped at 50 characters before it goes into LogBaslik.
				if (sunucuAdi?.Length > 50) sunucuAdi = sunucuAdi.Substring(0, 50);
				
				using (var erp = new Erp_EntitiyEntities())
				{
					var startLog = new BankaCanliEntegrasyonLoglari
					{
						BankaHesapId = 0,
						Tarih = DateTime.Now,
						LogBaslik = "Sunucu: " + sunucuAdi + ", Servis Başladı (JobScheduler)",
						LogDetay = "Yeni JobScheduler mimarisi ile servis başlatıldı"
					};
					erp.BankaCanliEntegrasyonLoglari.Add(startLog);
					erp.SaveChanges();
				}
			}
			catch (Exception ex)
			{
				var hata = ex.Message?.Replace("\r", "").Replace("\n", " ");
				if (hata?.Length > 200) hata = hata.Substring(0, 200) + "...";
				SafeFileLog("Başlangıç logu yazma hatası: " + hata);
			}
		}

		public static void SafeFileLog(string text)
		{
			try
			{
				if (String.IsNullOrWhiteSpace(text)) return;
				text = text.Replace("\r", "").Replace("\n", " ").Replace("\t", " ");
				if (text.Length > 2000) text = text.Substring(0, 2000) + "... [KESILDI]";
				
				string logPath = "C:\\ServisLog";
				if (!Directory.Exists(logPath))
					Directory.CreateDirectory(logPath);

				string dosyaYolu = Path.Combine(logPath, "fatal.txt");
				// When fatal.txt is over 10 MB, it is renamed with a timestamp, and the append
				// below starts a new file.
				if (File.Exists(dosyaYolu) && new FileInfo(dosyaYolu).Length > 10 * 1024 * 1024) // 10MB
				{
					File.Move(dosyaYolu, Path.Combine(logPath, $"fatal_backup_{DateTime.Now:yyyyMMdd_HHmmss}.txt"));
				}
				
				File.AppendAllText(dosyaYolu, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} - {text}{Environment.NewLine}");
			}
			catch
			{
				// Sessizce geç
			}
		}

		/// <summary>
		/// Returns a window that starts at least three days before now and never ends after now.
		/// With now at day 10 noon: no last date gives day 7 noon to day 10 noon, because day 14 is
		/// clamped to now. A last date of day 1 gives day 1 to day 8. A last date of day 9 is
		/// pulled back to day 7.
		/// </summary>
		public static (DateTime baslangic, DateTime bitis) GetHaftalikTarihAraligi(this DateTime? entegrasyonSonTarih, int ilerlemeGunSayisi = 7)
		{
			var bugun = DateTime.Now;

			// Kural 1: Başlangıç tarihi belirle
			DateTime baslangicTarih;
			if (!entegrasyonSonTarih.HasValue)
			{
				// İlk kez çalışıyorsa: B = T - 3 gün
				baslangicTarih = bugun.AddDays(-3);
			}
			else
			{
				baslangicTarih = entegrasyonSonTarih.Value;
				var maksimumGeriTarih = bugun.AddDays(-3);

				// Kural 1: Başlangıç son 3 gün içindeyse en az 3 gün geriye çek
				if (baslangicTarih > maksimumGeriTarih)
				{
					baslangicTarih = maksimumGeriTarih;
				}
			}

			// Kural 2: Bitiş tarihi hesapla (varsayılan 7 günlük pencere)
			DateTime bitisTarih = baslangicTarih.AddDays(ilerlemeGunSayisi);

			// Kural 2: Bitiş tarih, şu anki tarihi AŞAMAZ
			if (bitisTarih > bugun)
			{
				bitisTarih = bugun;
			}

			return (baslangicTarih, bitisTarih);
		}

		/// <summary>
		/// Serilog tabanlı güvenli loglama + tüm ikinci katman loglar için temel yöntem
		/// </summary>
		/// <param name="mesaj">Loglanacak mesaj</param>
		public static void LogYaz(string mesaj)
		{
			try
			{
				if (String.IsNullOrWhiteSpace(mesaj)) return;
				mesaj = mesaj.Replace("\r", "").Replace("\n", " ").Replace("\t", " ");
				// Blank messages are dropped, and the rest become one line of at most 1000
				// characters plus the cut marker.
				if (mesaj.Length > 1000) mesaj = mesaj.Substring(0, 1000) + "... [KESILDI]";
				
				Log.Information(mesaj);
				Console.WriteLine($"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] {mesaj}");
			}
			catch
			{
				// En kötü durumda fallback
				SafeFileLog("Log yazma hatası: " + mesaj?.Substring(0, Math.Min(mesaj.Length, 100)));
			}
		}
	}
}
