/*
 * Pulls account movements from a bank's web service for each active account set up on this machine
 * and copies them into ERP tables. For each account row, a password-grant token is fetched over
 * HTTP. A SOAP activity request for a seven-day window based on the account's stored end date is
 * then sent with that token as a bearer header, and the matching account block from the reply goes
 * to the save step. Saving refreshes the account's live balance row, inserts movements not stored
 * yet and updates stored ones, then advances the stored end date. Errors inside one account's
 * fetch or save are logged through Logyaz rather than thrown, so the loop moves on to the next
 * account.
 */
using Newtonsoft.Json;
using IxvoFen.Data;
using IxvoFen.IngBankService;
using IxvoFen.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace IxvoFen.Bankalar
{
	public class IngBank : Entegrasyon
	{
		/// <summary>
		/// Company code used as a filter in every ERP query here and written on every new live
		/// balance and movement row.
		/// </summary>
		string sirketkodu = "001";
		/// <summary>
		/// Maps a movement's ProgramKod to a category text through GetProgramAciklama, using the
		/// default case-sensitive string comparer. Keys that are module names rather than codes
		/// only match a ProgramKod with exactly that text. FIS103 is absent because it is decided
		/// before this lookup.
		/// </summary>
		Dictionary<string, string> programKodlari = new Dictionary<string, string>
		{
		{"SCH102", "Havale Gelen/Giden"},
        {"SCH103", "Havale Gelen/Giden"},
        {"SCH104", "Havale Gelen/Giden"},
        {"NYM102", "Havale Gelen/Giden"},
        {"FAT103", "Havale Gelen/Giden"},
        {"FAT106", "Havale Gelen/Giden"},
        {"YHV102", "Havale Gelen/Giden"},
        {"NET101", "Havale Gelen/Giden"},
        {"SCH101", "Havale Gelen/Giden"},
        {"FIS101", "Hesaplararası Aktarım"},
        {"FIS102", "Havale Gelen/Giden"},
        {"EFT modülü", "EFT Gelen/Giden"},
        {"NYM103", "EFT Gelen/Giden"},
        {"MNK112", "Hazine Bonosu Alış/Satış"},
        {"MNK113", "Hazine Bonosu Alış/Satış"},
        {"FON101", "Yatırım Fonu Alış/Satış"},
        {"FON102", "Yatırım Fonu Alış/Satış"},
        {"BCK108", "Çek Tahsilatı / Çek Ödeme"},
        {"BCK116", "Çek Tahsilatı / Çek Ödeme"},
        {"TAK106", "Çek Tahsilatı / Çek Ödeme"},
        {"TAK145", "Çek Tahsilatı / Çek Ödeme"},
        {"TAK171", "Çek Tahsilatı / Çek Ödeme"},
        {"SEN106", "Senet Tahsilatı / Senet Ödeme"},
        {"HPL101", "Vadeli Mevduat İşlemleri"},
        {"MFZ102", "Vadeli Mevduat İşlemleri"},
        {"KRD111", "Kredi Kullanım/Geri Ödeme"},
        {"KRD112", "Kredi Kullanım/Geri Ödeme"},
        {"KRD118", "Kredi Kullanım/Geri Ödeme"},
        {"BKR104", "Kredi Kullanım/Geri Ödeme"},
        {"BKR105", "Kredi Kullanım/Geri Ödeme"},
        {"BKR106", "Kredi Kullanım/Geri Ödeme"},
        {"BKR107", "Kredi Kullanım/Geri Ödeme"},
        {"BKR108", "Kredi Kullanım/Geri Ödeme"},
        {"KMH102", "Kredi Kullanım/Geri Ödeme"},
        {"KFZ101", "Faiz Gelirleri / Giderleri"},
        {"KFZ102", "Faiz Gelirleri / Giderleri"},
        {"MFZ101", "Faiz Gelirleri / Giderleri"},
        {"MFZ103", "Faiz Gelirleri / Giderleri"},
        {"MFZ105", "Faiz Gelirleri / Giderleri"},
        {"KMH103", "Faiz Gelirleri / Giderleri"},
        {"IHR modülü", "İhracat Tahsilatı"},
        {"ITH104", "İthalat Ödemeleri"},
        {"ITH107", "İthalat Masrafı"},
        {"MNK107", "Repo Açılış/Geridönüş"},
        {"TEM104", "Teminat Mektubu Komisyonu"},
        {"TEM109", "Teminat Mektubu Komisyonu"},
        {"TEM110", "Teminat Mektubu Komisyonu"},
        {"SSK105", "Doğrudan Borçlandırma İşlemleri"},
        {"SSK106", "Doğrudan Borçlandırma İşlemleri"},
        {"SRK", "Doğrudan Borçlandırma İşlemleri"},
        {"VRG Modülü", "Doğrudan Borçlandırma İşlemleri"},
        {"SEN104", "Senet Protesto Masrafı"},
        {"KKR102", "Kredi Kartı İşlemleri"},
        {"KKR103", "Kredi Kartı İşlemleri"},
        {"POS101", "Kredi Kartı İşlemleri"},
        {"POS102", "Kredi Kartı İşlemleri"},
        {"YHV103", "Döviz Alış/Satış"},
        {"DBS103", "Doğrudan Borçlandırma İşlemleri"},
        {"DBS104", "Doğrudan Borçlandırma İşlemleri"},
        {"DBS106", "Doğrudan Borçlandırma İşlemleri"},
        {"MSR101", "İşlem Ücreti Tahsilatı"},
        {"BCK107", "İşlem Ücreti Tahsilatı"},
        {"MF9401", "Faiz Gelirleri / Giderleri"},
        {"MF9402", "Stopaj"},
        {"MF9405", "Vadeli Mevduat İşlemleri"},
        {"EF9401", "EFT Gelen/Giden"},
        {"KR9401", "Kredi Kullanım/Geri Ödeme"},
        {"KR9402", "Faiz Gelirleri / Giderleri"},
        {"KR9403", "Faiz Gelirleri / Giderleri"},
        {"OPR160", "Hesaplararası Aktarım"},
        {"SFS modülü", "Stok Finansmanı"},
        {"Diğer modül ve programlar", "Diğer İşlemler"},
		};

		/// <summary>
		/// Accounts are handled one after another, and each fetch is awaited before the next
		/// account starts.
		/// </summary>
		public async Task HareketleriSorgulaVeAl()
		{
			using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
			{
				// The same bank row's EntegrasyonId is later parsed to an int and stored as
				// BankaDriverId on each new movement.
				string entegrasyonId = "15";

				// Only accounts whose EntegrasyonSunucu equals this machine's host name are
				// picked, so each server processes its own set of accounts.
				string sunucuadi = System.Net.Dns.GetHostName();
				// If no bank row exists for integration id "15" and this company, banka is null
				// and the next query throws.
				var banka = erp.Bankalar.Where(b => b.EntegrasyonId == entegrasyonId && b.SirketKodu == sirketkodu).FirstOrDefault();
				var bankahesaplari = erp.BankaHesaplari.Where(b => b.BankaId == banka.ID && b.EntegrasyonKullaniciAdi != "" && b.EntegrasyonKullaniciAdi != null && b.Aktif == true && b.EntegrasyonSunucu == sunucuadi && b.EntegrasyonId != null && b.EntegrasyonId != "").ToList();
				foreach (var item in bankahesaplari)
				{
					// Null means the fetch failed and was logged, so nothing is saved and the
					// account's stored end date stays unchanged for the next run.
					HesapBilgileriWithToken hesap = await GetHesapHareketleri(item);
					if (hesap != null)
					{
						HareketleriErpKaydet(item, hesap);
					}
				}
			}
		}

		/// <summary>
		/// Returns the reply block whose No equals the stored HesapNo exactly, or null after
		/// logging when the service reports failure, the account is missing, or anything throws.
		/// </summary>
		private async Task<HesapBilgileriWithToken> GetHesapHareketleri(BankaHesaplari item)
		{
			DateTime baslangic = DateTime.Now;
			try
			{
				// Token, network, timeout and account-number parsing errors all land in the catch
				// below.
				var token = await GetToken(item);
				var hesapHareketleri = await CallServerAsync(item, token);
				// A returnsonuc of "0" is treated as success, and any other value logs the
				// service's returnmesaj.
				if (hesapHareketleri.result.returnsonuc == "0")
				{
					// The reply can carry several accounts, so the first whose No matches the
					// stored number is taken.
					var hesap = hesapHareketleri.HesapBilgileri.Where(x => x.No == item.HesapNo).FirstOrDefault();
					if (hesap == null)
					{
						Logyaz(item.ID, DateTime.Now, "IngBank Entegrasyonu Hata", "Bu hesap numarasıyla hesap bulunamadı.");
						return null;
					}
					else
					{
						return hesap;
					}
				}
				else
				{
					Logyaz(item.ID, DateTime.Now, "IngBank Entegrasyonu Hata", hesapHareketleri.result.returnmesaj);
					return null;
				}
			}
			catch (Exception ex)
			{
				Logyaz(item.ID, DateTime.Now, "IngBank Entegrasyonu Hata", ex.ToString());
				return null;
			}

		}
		/// <summary>
		/// Builds the request and returns the service task without awaiting it, so send errors
		/// surface where the caller awaits.
		/// </summary>
		private Task<HesapHareketleriWithToken> CallServerAsync(BankaHesaplari item, string token)
		{
			ActivityServiceClient client = new ActivityServiceClient("BasicHttpsBinding_IActivityService");
			// A send that takes longer than 15 seconds fails and is caught by GetHesapHareketleri.
			client.Endpoint.Binding.SendTimeout = TimeSpan.FromSeconds(15);
			// Header properties set on the current OperationContext inside this scope apply to the
			// call made within it, which places the bearer token in the HTTP Authorization header.
			using (new System.ServiceModel.OperationContextScope(client.InnerChannel))
			{
				var httpRequestProperty = new System.ServiceModel.Channels.HttpRequestMessageProperty();
				httpRequestProperty.Headers.Add("Authorization", "Bearer " + token);
				System.ServiceModel.OperationContext.Current.OutgoingMessageProperties[System.ServiceModel.Channels.HttpRequestMessageProperty.Name] = httpRequestProperty;

				// Item1 is the window start and Item2 the window end. The same helper is called
				// again with the unchanged EntegrasyonSonTarih when saving, so the stored new end
				// date equals the requested one.
				var tarihler = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7);
				var baslangicTarihi = tarihler.Item1;

				// HesapNo must have at least five dash-separated parts. For x-y-1234567-ABC-2,
				// Ilk7 is 1234567, Hestur is ABC and Ekno is 2. Too few parts or a non-numeric
				// part throws, and GetHesapHareketleri catches it.
				AccActWithToken payload = new AccActWithToken
				{
					KullaniciKodu = item.EntegrasyonMusteriNo,
					BaslangicTarihi = baslangicTarihi,
					BitisTarihi = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7).Item2,
					HesapNo = new IngBankService.Hesap
					{
						Ilk7 = int.Parse(item.HesapNo.Split('-')[2]),
						Ekno = int.Parse(item.HesapNo.Split('-')[4]),
						Hestur = item.HesapNo.Split('-')[3]
					},
					Sifre = item.EntegrasyonKullaniciSifre
				};
				return client.GetAccountActivitiesWithTokenAsync(payload);
			}
		}

		/// <summary>
		/// Uses three separate contexts: one for the balance row, one per movement, and one for the
		/// end-date update.
		/// </summary>
		private void HareketleriErpKaydet(BankaHesaplari item, HesapBilgileriWithToken hesap)
		{
			// Multiplier that gives debit movements a negative signed amount.
			Int32 carpan = -1;

			DateTime baslangic = DateTime.Now;
			string bankaadi = "ING BANK A.Ş.";
			string parabirimi = "";
			try
			{
				using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
				{
					// If no currency row matches DovizTuru, parabirimi is null, and the live row
					// lookup and any new row use null.
					parabirimi = erp.Dovizturleri.Where(x => x.DovizTuru == item.DovizTuru).Select(x => x.MerkezBankasıKodu).FirstOrDefault();

					// The live row is keyed by currency, account number and company. It is created
					// once and then only has its balance and update time refreshed.
					var bankahesapcanli = erp.BankaHesaplariCanli.Where(bc => bc.ParaBirimi == parabirimi && bc.HesapNo == item.HesapNo && bc.SirketKodu == sirketkodu).FirstOrDefault();
					if (bankahesapcanli == null)
					{
						bankahesapcanli = new BankaHesaplariCanli();
						bankahesapcanli.SirketKodu = sirketkodu;
						bankahesapcanli.HesapNo = item.HesapNo;
						bankahesapcanli.IBAN = item.Iban;
						bankahesapcanli.ParaBirimi = parabirimi;
						bankahesapcanli.BankaAdi = bankaadi;
						bankahesapcanli.HesapErpId = item.ID;
						bankahesapcanli.GuncellemeTarihi = DateTime.Now;
						// The service's single Bakiye is written as both balance and available
						// balance.
						bankahesapcanli.Bakiye = hesap.Bakiye;
						bankahesapcanli.KullanilabilirBakiye = hesap.Bakiye;
						erp.BankaHesaplariCanli.Add(bankahesapcanli);
						erp.SaveChanges();
					}
					else
					{
						bankahesapcanli.GuncellemeTarihi = DateTime.Now;
						bankahesapcanli.Bakiye = hesap.Bakiye;
						bankahesapcanli.KullanilabilirBakiye = hesap.Bakiye;
						erp.SaveChanges();
					}

				}
				// Counts only newly inserted movements; updated existing ones are not counted.
				int hareketsayisi = 0;
				if (hesap.Hareketler != null)
				{
					Logyaz(item.ID, DateTime.Now, "IngBank Entegrasyonu", hesap.Hareketler.Count().ToString() + "  Adet Hareketi Sorgulandı.");
					foreach (var hareket in hesap.Hareketler)
					{
						// A fresh context per movement saves each one separately. If one throws,
						// earlier ones stay saved, and the next run finds them by key and updates
						// them instead of adding duplicates.
						using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
						{
							string tarih = hareket.IslemTarihi;
							string saat = hareket.IslemSaati;


							// IslemTarihi is expected as D.M.Y with dots and IslemSaati as h:m:s.
							// The date is rebuilt as Y-M-D, and a string with fewer parts throws
							// to the outer catch.
							string yil = tarih.Split('.')[2];
							string ay = tarih.Split('.')[1];
							string gun = tarih.Split('.')[0];

							string saattar = saat.Split(':')[0];
							string saatdak = saat.Split(':')[1];
							string saatsan = saat.Split(':')[2];

							string islemtarihi = yil + "-" + ay + "-" + gun;
							string islemsaati = saattar + ":" + saatdak + ":" + saatsan;

							// The lookup key joins a prefix, the raw date, the raw time and the
							// movement's Anahtar. It is matched together with the rebuilt date.
							string hareketno = "INGB-" + tarih + "-" + saat + "-" + hareket.Anahtar;

							BankaHareketCanliTempOb hareketcanli = erp.BankaHareketCanliTempOb.Where(h => h.ErpEntegrasyonId == hareketno && h.IslemTarihi == islemtarihi).FirstOrDefault();
							if (hareketcanli == null)
							{
								hareketcanli = new BankaHareketCanliTempOb();

								hareketcanli.SirketKodu = sirketkodu;
								var bankalar = erp.Bankalar.Where(c => c.ID == item.BankaId);
								hareketcanli.BankaDriverId = Convert.ToInt32(bankalar.FirstOrDefault().EntegrasyonId);
								// The Y-M-D h:m:s text is parsed with Convert.ToDateTime under the
								// current culture.
								hareketcanli.IslemZamaniDT = Convert.ToDateTime(islemtarihi + " " + islemsaati);
								hareketcanli.Aciklama = hareket.Aciklama1 + " . " + hareket.Aciklama2;

								if (!string.IsNullOrWhiteSpace(hareket.IBAN))
								{
									hareketcanli.KarsiHesapIBAN = hareket.IBAN.Trim();
								}
								// A zero tax number is treated as absent and is not stored.
								if (!string.IsNullOrWhiteSpace(hareket.VKNTCKN.ToString()) && hareket.VKNTCKN != 0)
								{
									hareketcanli.VKN = hareket.VKNTCKN.ToString();
								}
								hareketcanli.IslemiYapanSube = hareket.IslemSube.ToString();
								// Tip is stored as-is, and "B" is the value treated as a debit in
								// the signed amount below.
								hareketcanli.AlacakBorc = hareket.Tip;
								string programaciklama = "";
								try
								{
									// The boolean is true when the account's own tax number differs
									// from the counterparty's, and it only matters for FIS103. A
									// missing or non-numeric EntegrasyonMusteriVkno throws inside
									// this try, so the category is left empty instead of failing
									// the movement.
									programaciklama = GetProgramAciklama(hareket.ProgramKod, long.Parse(item.EntegrasyonMusteriVkno) != hareket.VKNTCKN);
								}
								catch (Exception)
								{

								}
								hareketcanli.IslemAciklama = programaciklama;
								hareketcanli.Tutar = hareket.Tutar;
								// For Tutar 100, Tip "B" gives -100 and any other Tip gives +100.
								hareketcanli.TutarEksiArti = hareket.Tip == "B" ? hareketcanli.Tutar * carpan : hareketcanli.Tutar;
								// The balance before the movement is the after-balance minus the
								// signed amount. An after-balance of 900 with a debit of 100 gives
								// 900 - (-100) = 1000.
								hareketcanli.Bakiye = hareket.Bakiye - hareketcanli.TutarEksiArti;
								hareketcanli.IslemSonrasiBakiye = hareket.Bakiye;
								hareketcanli.IslemTarihi = islemtarihi;
								hareketcanli.IslemSaati = islemsaati;
								hareketcanli.ParaBirimi = parabirimi;
								// New movements start with status "0".
								hareketcanli.Durum = "0";
								hareketcanli.BankaAdi = bankaadi;
								hareketcanli.HesapNo = item.HesapNo;
								hareketcanli.BankaHesapErpId = item.ID;
								hareketcanli.ErpEntegrasyonId = hareketno;
								erp.BankaHareketCanliTempOb.Add(hareketcanli);
								erp.SaveChanges();
								hareketsayisi++;
							}
							else
							{
								// On an existing row only the description and counterparty fields
								// are refreshed; Durum, amounts and balances keep their first
								// stored values.
								hareketcanli.Aciklama = hareket.Aciklama1 + " . " + hareket.Aciklama2;

								if (!string.IsNullOrWhiteSpace(hareket.IBAN))
								{
									hareketcanli.KarsiHesapIBAN = hareket.IBAN.Trim();
								}
								if (!string.IsNullOrWhiteSpace(hareket.VKNTCKN.ToString()) && hareket.VKNTCKN != 0)
								{
									hareketcanli.VKN = hareket.VKNTCKN.ToString();
								}
								// Keeps an existing status and sets "0" only when it is null.
								hareketcanli.Durum = hareketcanli.Durum ?? "0";
								erp.SaveChanges();
							}
						}
					}

					Logyaz(item.ID, DateTime.Now, "IngBank Entegrasyonu", hareketsayisi.ToString() + " Adet Hareket Kaydedildi.");
				}
				else
				{
					Logyaz(item.ID, DateTime.Now, "IngBank Entegrasyonu", "0 Adet Hareket Sorgulandı.");
				}
				// A new context loads the account row again, because item came from the earlier,
				// already disposed context.
				using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
				{
					var bankahesap = erp.BankaHesaplari.Where(hs => hs.ID == item.ID).FirstOrDefault();
					// The stored end date is moved forward only after every movement is saved, so
					// if saving fails the next run fetches this window again.
					var bittarih = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7).Item2;
					bankahesap.EntegrasyonSonTarih = bittarih;
					erp.SaveChanges();
				}
			}
			catch (Exception ex)
			{
				Logyaz(item.ID, DateTime.Now, "IngBank Entegrasyonu Hata", ex.ToString());
			}
		}



		/// <summary>
		/// Posts a password-grant form with the account's user name, password, client id and client
		/// secret to the address in app settings, and returns the reply's access_token field.
		/// </summary>
		private async Task<string> GetToken(BankaHesaplari item)
		{
			var client = new HttpClient();
			var request = new HttpRequestMessage(HttpMethod.Post, System.Configuration.ConfigurationManager.AppSettings["IngBankTokenAdresi"]);
			var collection = new List<KeyValuePair<string, string>>();
			collection.Add(new KeyValuePair<string, string>("grant_type", "password"));
			collection.Add(new KeyValuePair<string, string>("username", item.EntegrasyonKullaniciAdi));
			collection.Add(new KeyValuePair<string, string>("password", item.EntegrasyonKullaniciSifre));
			collection.Add(new KeyValuePair<string, string>("client_id", item.EntegrasyonKullaniciKimligi));
			collection.Add(new KeyValuePair<string, string>("client_secret", item.EntegrasyonKullaniciKey));
			collection.Add(new KeyValuePair<string, string>("scope", "wso2esb"));
			var content = new FormUrlEncodedContent(collection);
			request.Content = content;
			// The send is waited on synchronously, and only reading the body is awaited.
			var response = client.SendAsync(request).Result;
			var contentstr = await response.Content.ReadAsStringAsync();
			var json = JsonConvert.DeserializeObject<TokenResponseClass>(contentstr);
			return json.AccessToken;
		}
		/// <summary>
		/// Returns the category text for a program code, or an empty string when the code is not in
		/// the table.
		/// </summary>
		public string GetProgramAciklama(string programKodu, bool farkliMusteriNolari)
		{

			// For FIS103, differing tax numbers mean a transfer to another party, and equal
			// numbers mean a transfer between the company's own accounts.
			if (programKodu == "FIS103")
			{
				if (farkliMusteriNolari)
				{
					return "Havale Gelen/Giden";
				}
				else
				{
					return "Hesaplararası Aktarım";
				}
			}
			else
			{
				if (programKodlari.TryGetValue(programKodu, out string programAciklama))
				{
					return programAciklama;
				}
				else
				{
					return "";
				}
			}
		}
	}
	/// <summary>
	/// Shape of the token endpoint's JSON reply. Only AccessToken is read, and expires_in is kept
	/// as text.
	/// </summary>
	public class TokenResponseClass
	{
		[JsonProperty("access_token")]
		public string AccessToken { get; set; }

		[JsonProperty("scope")]
		public string Scope { get; set; }

		[JsonProperty("token_type")]
		public string TokenType { get; set; }

		[JsonProperty("expires_in")]
		public string ExpiresIn { get; set; }
	}

}
