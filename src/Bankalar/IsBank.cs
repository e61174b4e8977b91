using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using IxvoFen.Data;
using System.Text;
using System.Net.Http;
using System.Xml;
using Newtonsoft.Json;
using System.Linq;
using IxvoFen.Services;
using System.Net;
using System.Threading.Tasks;
using System.Data;
using Serilog;

namespace IxvoFen.Bankalar
{
    /// <summary>
    /// Pulls account balances and movements from the İşbank service for every active, configured
    /// account on this host, then writes the balance and new movements to the ERP database.
    /// </summary>
    public class IsBank: Entegrasyon
    {
        string sirketkodu = "001";
        public async Task HareketleriSorgulaVeAl()
        {
            using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
            {
                // İşbankası Entegrasyon ID
                string entegrasyonId = "30";
                // İşlemi yapan sunucu adı
                string sunucuadi = Dns.GetHostName();
                // If no bank row has this integration id, banka is null and the query below
                // throws.
                Data.Bankalar banka = erp.Bankalar.Where(b => b.EntegrasyonId == entegrasyonId).FirstOrDefault();
                // Entegrasyonda çekilmesi için seçili olan İşbankası hesapları
                List<BankaHesaplari> bankahesaplari = erp.BankaHesaplari
                    .Where(b => b.EntegrasyonId != null && b.EntegrasyonId != "" &&
                                b.Aktif == true && b.EntegrasyonSunucu == sunucuadi &&
                                b.EntegrasyonKullaniciAdi != null && b.EntegrasyonKullaniciAdi != "" &&
                                b.BankaId == banka.ID
                                    ).ToList();
                // Accounts are handled one after another; an account whose fetch fails returns
                // null and is skipped, and the others still go ahead.
                foreach (BankaHesaplari item in bankahesaplari)
                {
                    var hareket = await GetHesapHareketleri((item));
                    // API GET 
                    if (hareket != null)
                    {
                        HareketleriErpKaydet(item, hareket, sirketkodu);
                    }
                }
            }
        }

        // API'YE GET 
        async Task<isbanknamespace.Hesap> GetHesapHareketleri(BankaHesaplari item)
        {
            // Aktif Tarih
            var now = DateTime.Now;
            try
            {
                // Hareketlerin en son sorgulanan tarihten itibaren haftalık aralıklarda kayıt alınması için aralık belirleme
                var (baslangicTarihiDateTime, bitisTarihiDateTime) = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih);
                DateTime begindate = baslangicTarihiDateTime;
                // Herhangi bir sebepten sorgulama çalışmayan durumunda 1 hafta geriye taşırma aralığı olmaması
                if (begindate > now.AddDays(-7))
                {
                    begindate = now.AddDays(-7);
                }
                // Format
                var begindatestr = begindate.ToString("dd.MM.yyyy HH:mm:ss");
                var enddatestr = bitisTarihiDateTime.ToString("dd.MM.yyyy HH:mm:ss");
                // İşbankasi Hesap Sorgulama Api
                var url = System.Configuration.ConfigurationManager.AppSettings["IsBankAuthenticateAdresi"];
                // POST Paramaterler
                var postData = "uid=" + Uri.EscapeDataString(item.EntegrasyonKullaniciAdi) + "&pwd=" + Uri.EscapeDataString(item.EntegrasyonKullaniciSifre) + "&BeginDate=" + begindatestr + "&EndDate=" + enddatestr;
                // The handler limits the connection to TLS 1.2.
                var handler = new HttpClientHandler { SslProtocols = System.Security.Authentication.SslProtocols.Tls12 };
                using (var client = new HttpClient(handler))
                {
                    // API'NİN CEVAP VERMEMESİ DURUMUNDA REQUEST'İN KİLİTLENMEMESİ ADINA YAPILDI
                    client.Timeout = TimeSpan.FromSeconds(15);
                    // İşbankasi Api Content Tipi
                    var content = new StringContent(postData, Encoding.UTF8, "application/x-www-form-urlencoded");
                    // Gönderilen request loglama
                    RequestYaz(item.ID, content.ToString());
                    // İşbankası API'ye Request Gönderimi
                    HttpResponseMessage response = await client.PostAsync(url, content);
                    // Responsenin Alınması
                    string responseText = await response.Content.ReadAsStringAsync();
                    // Çevreden dönen cevabın kontrolü
                    // Burada 2 tane senaryo var:
                    // Response XML tipinde gelmeyebilir.
                    // Bunun sebebi hata alırımız yani body içinde error mesajları ile gelebilir.
                    // Response XML tipinde de gelebilir.
                    // Ama kendi içinde hata mesajı olabilir.
                    if (responseText.Contains("xml"))
                    {
                        // Response'ın Loglanması
                        ResponseYaz(item.ID, responseText);
                        // XML Metodu
                        var doc = new XmlDocument();
                        // Cevap string içinde olduğundan dolayı string aktarılarak document yaratılıyor.
                        doc.LoadXml(responseText.Trim());
                        //Xml decleration bilgileri almıyor.O yüzden siliyorum.
                        var declarations = doc.ChildNodes.OfType<XmlNode>().Where(x => x.NodeType == XmlNodeType.XmlDeclaration).ToList();
                        // The XML declaration is removed before conversion so that it does not
                        // appear as a node in the JSON and upset the model mapping.
                        declarations.ForEach(x => doc.RemoveChild(x));
                        //XML'i JSON Formatına Çeviriyorum
                        string json = JsonConvert.SerializeXmlNode(doc);
                        // JSON'U  Sınıf dosyasına formatına Çeviriyorum.
                        var hesaplar = JsonConvert.DeserializeObject<isbanknamespace.IsbankModel>(json);
                        // Buradan itibaren check ediyorum.
                        if (hesaplar != null && hesaplar.XMLEXBAT != null && hesaplar.XMLEXBAT.Hesaplar != null && hesaplar.XMLEXBAT.Hesaplar.Hesap != null)
                        {
                            // Tüm hesapları alıyorum.
                            var hesaplarobj = hesaplar.XMLEXBAT.Hesaplar.Hesap;
                            // Benim kendi tanımlı hesaplarım ile bunları kıyaslamam gerekiyor.
                            List<isbanknamespace.Hesap> tibhesaplar = new List<isbanknamespace.Hesap>();
                            // Quantum tarafında isbank saf-zaman ayarları ile 5-6 tane hesap varsa eger.
                            // Onlarda tek obje dönüyor tek hesaba baktan dolayı.
                            // Gelen cevapata object tipinde olduğundan dolayı kendi objem tipine çevrilemiyor.
                            // Çünkü aralarında object olaanlar var list olanlar var.
                            if (hesaplarobj.GetType().Name.ToUpper() == "JOBJECT")
                            {
                                var newobj = JsonConvert.DeserializeObject<isbanknamespace.Hesap>(hesaplarobj.ToString());
                                if (newobj != null) tibhesaplar.Add(newobj);
                            }
                            else
                            {
                                var newlist = JsonConvert.DeserializeObject<List<isbanknamespace.Hesap>>(hesaplarobj.ToString());
                                if (newlist != null) tibhesaplar.AddRange(newlist);
                            }

                            // Buradan itibaren herhangi bir sorgum yok sadece gerekli olan işbankası hesaplarımızı getiriyorum.

                            // Banka hesaplarımızın sorgu yapılıp dönen hesabımızın check edilmesi
                            var tibhesap = tibhesaplar.Where(x => x?.Tanimlamalar?.HesapNo == item.HesapNo).FirstOrDefault();
                            // return ediyoruz.
                            if (tibhesap != null)
                            {
                                return tibhesap;
                            }
                            Logyaz(item.ID, now, $"İşbankası Entegrasyonu Hata", $"Hesap Bulunamadı.Lütfen Bilgilerinizi Kontrol Ediniz.");
                            return null;
                        }
                        Logyaz(item.ID, now, $"İşbankası Entegrasyonu Hata", $"Api Response null");
                        return null;
                    }
                    Logyaz(item.ID, now, $"İşbankası Entegrasyonu Hata", $"{responseText}");
                    return null;
                }
            }

            catch (Exception ex)
            {
                // Response'ın Loglanması
                Logyaz(item.ID, now, $"İşbankası Entegrasyonu Hata", $"{ex}");
                return null;
            }

        }

        // GELEN VERİNİN ERP'YE  KAYDEDİLMESİ
        void HareketleriErpKaydet(BankaHesaplari item, isbanknamespace.Hesap tibhesap,string sirketkod)
        {
            DateTime now = DateTime.Now;
            try
            {
                // Banka Karttan Gelen Para Birimi TL ise direk kayıt tipi TRY oluyor.
                var parabirimi = tibhesap.Tanimlamalar.DovizTuru.Trim().ToUpper() == "TL" ? "TRY" : tibhesap.Tanimlamalar.DovizTuru.Trim().ToUpper();

                string bankaadi = "TÜRKİYE İŞ BANKASI A.Ş.";

                using (Erp_EntitiyEntities db = new Erp_EntitiyEntities())
                {
                    // Banka Hesaplarının şu anki Bakiyesinin Getirilmesi
                    var bankaHesapBakiyesi = db.BankaHesaplariCanli.Where(bc => bc.ParaBirimi == parabirimi &&
                        bc.HesapNo == tibhesap.Tanimlamalar.HesapNo && bc.SirketKodu == sirketkod).FirstOrDefault();
                    // QuantumDB Banka Bakiye Değeri kontrol etmesi
                    // Quantum DB'sinde fonksiyon olmadığı müddetçe bakiyenin güncellenmesi için ön tarafta bir şekilde işlem yapılması gerekiyor.
                    // EF sayesinde geçici çözüm olarak bu şekilde yapmak zorunda kaldım ve bu yapı içinde köklü bir dönüstürme yapılması gerekiyor.
                    if (bankaHesapBakiyesi == null)
                    {

                        bankaHesapBakiyesi = new BankaHesaplariCanli();
                        bankaHesapBakiyesi.SirketKodu = sirketkod;
                        bankaHesapBakiyesi.SubeNo = tibhesap.Tanimlamalar.SubeKodu.Trim();
                        bankaHesapBakiyesi.HesapNo = tibhesap.Tanimlamalar.HesapNo.Trim();
                        bankaHesapBakiyesi.BankaAdi = bankaadi;
                        bankaHesapBakiyesi.ParaBirimi = parabirimi;
                        bankaHesapBakiyesi.HesapErpId = item.ID;
                        bankaHesapBakiyesi.IBAN = item.Iban;
                        bankaHesapBakiyesi.GuncellemeTarihi = now;
                        bankaHesapBakiyesi.Bakiye = FiyatDonustur(tibhesap.Tanimlamalar.Bakiye);
                        // The service sends one balance figure, so it is used for the available
                        // balance as well.
                        bankaHesapBakiyesi.KullanilabilirBakiye = FiyatDonustur(tibhesap.Tanimlamalar.Bakiye);
                        db.BankaHesaplariCanli.Add(bankaHesapBakiyesi);
                        db.SaveChanges();
                    }
                    else
                    {
                        bankaHesapBakiyesi.GuncellemeTarihi = now;
                        bankaHesapBakiyesi.IBAN = item.Iban;
                        bankaHesapBakiyesi.Bakiye = FiyatDonustur(tibhesap.Tanimlamalar.Bakiye);
                        bankaHesapBakiyesi.KullanilabilirBakiye = FiyatDonustur(tibhesap.Tanimlamalar.Bakiye);
                        db.SaveChanges();
                    }
                }
                var hareket_watcher = tibhesap.Hareketler;
                isbanknamespace.Hareketler hareket = null;
                // The movements node can be a string, a single object or a list depending on how
                // many movements came back, since XML-to-JSON conversion yields an object for one
                // element and an array for several. A string means there are no movements.
                if (hareket_watcher.GetType().Name == "String")
                {
                    hareket = null;
                }
                else if (hareket_watcher.GetType().Name == "JObject")
                {
                    // tek hareket olursa object oluyor
                    try
                    { 
                    // When Hareket holds a single object it does not fit the list-shaped model, so
                    // deserialisation fails and the fallback below wraps that one object in a
                    // list. Both failures are swallowed on purpose.
                    hareket = JsonConvert.DeserializeObject<isbanknamespace.Hareketler>(hareket_watcher.ToString());
                    }
                    catch (Exception) { 
                    
                    }
                    if (hareket == null && HasValue(hareket_watcher.ToString()))
                    {
                        try
                        {
                            var obj = JObject.Parse(hareket_watcher.ToString());
                            
                            var hareketToken = obj["Hareket"];
                            if (hareketToken != null && hareketToken.GetType().Name== "JObject")
                            {
                                var jObj = (JObject)hareketToken;
                                var newObj = jObj.ToObject<isbanknamespace.Hareket>();
                                hareket = new isbanknamespace.Hareketler();
                                hareket.Hareket=new List<isbanknamespace.Hareket>();
                                hareket.Hareket.Add(newObj);
                            }
                           
                        }
                        catch (Exception)
                        {

                        }
                    }

                }

                var say = 0;
                if (hareket != null)
                {
                    Logyaz(item.ID, now, $"İşbankası Entegrasyonu", $"{hareket.Hareket.Count()} Adet Hareket Sorgulandı.");
                    // Her bir hareket için döngü açıyoruz.
                    // İşbankasından gelen alanları bizim tablo yapısına entegre ettiriyoruz.
                    foreach (var bankatemp in hareket.Hareket)
                    {
                        // Each movement gets a fresh context so that no tracked entity carries
                        // over from the previous one.
                        using (Erp_EntitiyEntities db = new Erp_EntitiyEntities())
                        {
                            // Her seferde yeni bir temp kaydı oluşturmak gerekiyor. Atama sonrasında
                            // Referans işlemi bizim tarafımızda olduğu için sorunlu
                            // Bunu engellemek içinde her seferinde oluşturma tablosundan clean oluyor.
                            // Burada DB'yi içeri aldım çünki sıkıntı yaratıyordu.
                            // Banka Driver Id alma

                            var islemturu = bankatemp.IslemTuru != null ? bankatemp.IslemTuru : "";

                            // İşbankası parametre ile hareket no almıyor.
                            // Bunu kendimiz üretiyoruz
                            // Hareket no oluşturma
                            // Hesap No - Banka Api - Sıra No - İşlem Cinsi
                            // Sıra No'dan birşey anlamadığım için Referans id kullandım.
                            // Tarih aralığı geriye doğru 1 hafta giden şekilde olduğu için quantum db hareket referans id unique tutmaz.
                            // Çünkü bazı hareketlerin tarihlerini backend tarafı hesaplayamadığı için null dönüyor.
                            // Bu yüzden trasactionları tarihi bilinenlere göre ayırdığım için unique olmuyor id.
                            // Haftalık süreç daha sağlıklı olduğu için bu şekilde devam ettim.
                            // Eğer tarih aralığı 1 aylık olursa ISL_Id referans refkod olabilir.

                            string hareketsiraid = bankatemp.HareketSirano != null ? bankatemp.HareketSirano : bankatemp.ISL_Id;
                            // If both HareketSirano and ISL_Id are null this throws, and the outer
                            // catch stops processing the remaining movements of this account.
                            hareketsiraid = hareketsiraid.Trim();
                            // The movement key is built here because the service returns none;
                            // e.g. account 1234, sequence 987 and type "EFT" give
                            // "TIB-1234-987-EFT". Together with the date and account it is how
                            // reruns find an existing row instead of inserting a duplicate, so
                            // changing this format makes every old movement look new.
                            string hareketno = "TIB-" + item.HesapNo + "-" + hareketsiraid + "-" + islemturu;

                            // işlem saatinde sıkıntı olduğu için buraya taşıdım.
                            string islemtarihi = bankatemp.Tarih.Replace("/", ".");
                            string islemsaati = bankatemp.ISL_Saat != null ? bankatemp.ISL_Saat : "";
                            // Because each run looks back at least a week, the same movement
                            // arrives again; this lookup turns the repeat into an update of the
                            // existing row.
                            var bankahareket = db.BankaHareketCanliTempOb.Where(h => h.ErpEntegrasyonId == hareketno && h.IslemTarihi == islemtarihi && h.HesapNo == item.HesapNo).FirstOrDefault();
                            if (bankahareket == null)
                            {
                                bankahareket = new Data.BankaHareketCanliTempOb();
                                bankahareket.SirketKodu = sirketkod;
                                // EF kullandım. Quantuma yönlendirmek istedim.
                                var bankalist = db.Bankalar.Where(c => c.ID == item.BankaId);
                                // Açıklama Alanı
                                bankahareket.Aciklama = bankatemp.Aciklama != null ? bankatemp.Aciklama.Trim() : "";
                                // Karşı Hesap Unvan Mantığı
                                if (!string.IsNullOrWhiteSpace(bankatemp.KarsiHesSahipAdUnvan))
                                {
                                    // The counterparty name is added straight after the
                                    // description with no separator.
                                    bankahareket.Aciklama += "Karşı Hesap Unvan:" + bankatemp.KarsiHesSahipAdUnvan.Trim();
                                }
                                // VKN Mantığı
                                if (!string.IsNullOrWhiteSpace(bankatemp.KarsiHesapVKN) && item.EntegrasyonMusteriVkno != bankatemp.KarsiHesapVKN && bankatemp.KarsiHesapVKN.Trim() != "0000000000")
                                {
                                    bankahareket.VKN = bankatemp.KarsiHesapVKN.Trim();
                                }
                                bankahareket.BankaAdi = bankaadi;
                                bankahareket.ParaBirimi = parabirimi;
                                bankahareket.HesapNo = item.HesapNo.Trim();
                                // The driver id is the bank's integration id converted to a
                                // number; it throws if the bank row is missing or the id is not
                                // numeric.
                                bankahareket.BankaDriverId = Convert.ToInt32(bankalist.FirstOrDefault().EntegrasyonId);
                                // Date and time are joined and parsed as tr-TR, so a day-month
                                // date such as "05.03.2022" reads the same on any host.
                                bankahareket.IslemZamaniDT = Convert.ToDateTime($"{islemtarihi.Trim()} {islemsaati.Trim()}", System.Globalization.CultureInfo.GetCultureInfo("tr-TR"));
                                bankahareket.IslemAciklama = islemturu.Trim() + ":" + (bankatemp.Aciklama ?? "").Trim();
                                bankahareket.IslemTarihi = islemtarihi.Trim();
                                bankahareket.IslemSaati = islemsaati.Trim();
                                // Tutar is the unsigned amount, so "-250.00" becomes 250.00, while
                                // TutarEksiArti keeps the sign; the debit/credit flag below
                                // depends on that sign, and zero counts as "B".
                                bankahareket.Tutar = FiyatDonustur(bankatemp.Miktar.Replace("-", ""));
                                bankahareket.TutarEksiArti = FiyatDonustur(bankatemp.Miktar);
                                // The opening balance is worked back from the balance after the
                                // movement, e.g. after-balance 1000.00 with a movement of -250.00
                                // gives 1250.00 before it.
                                bankahareket.Bakiye = FiyatDonustur(bankatemp.Bakiye) - bankahareket.TutarEksiArti;
                                bankahareket.IslemSonrasiBakiye = FiyatDonustur(bankatemp.Bakiye);
                                bankahareket.AlacakBorc = FiyatDonustur(bankatemp.Miktar) > 0 ? "A" : "B";
                                bankahareket.BankaHesapErpId = item.ID;
                                bankahareket.ErpEntegrasyonId = hareketno;
                                bankahareket.Durum = "0";
                                db.BankaHareketCanliTempOb.Add(bankahareket);
                                db.SaveChanges();
                                say++;
                                // Quantum Trigger'da Banka Hareket Canlı tabloya kayıt atıyor.                                
                            }
                            else
                            {
                                // Banka Hareketin Var Olması Durumunda Update Edilenler
                                bankahareket.Aciklama = bankatemp.Aciklama != null ? bankatemp.Aciklama.Trim() : "";
                                // Karşı Hesap Unvan Mantığı
                                if (!string.IsNullOrWhiteSpace(bankatemp.KarsiHesSahipAdUnvan))
                                {
                                    bankahareket.Aciklama += "Karşı Hesap Unvan:" + bankatemp.KarsiHesSahipAdUnvan.Trim();
                                }
                                // As in the insert branch, the company's own VKN and the all-zero
                                // value are not copied.
                                if (!string.IsNullOrWhiteSpace(bankatemp.KarsiHesapVKN) && item.EntegrasyonMusteriVkno != bankatemp.KarsiHesapVKN && bankatemp.KarsiHesapVKN.Trim() != "0000000000")
                                {
                                    bankahareket.VKN = bankatemp.KarsiHesapVKN.Trim();
                                }
                                // Aktif : 0 -> Beklemede
                                // Aktif : 1 -> Atandı
                                // Aktif : 2 -> Fatura Kesildi
                                // Aktif : 3 -> Kasa Hareketi Yazıldı
                                // A status set downstream is kept.
                                bankahareket.Durum = bankahareket.Durum ?? "0";
                                db.SaveChanges();
                            }
                        }
                    }
                    // The count covers only newly inserted movements; updated ones are not
                    // counted.
                    Logyaz(item.ID, now, $"İşbankası Entegrasyonu", $"{say} Adet Hareket Kaydedildi.");
                }
                else
                {
                    Logyaz(item.ID, now, $"İşbankası Entegrasyonu", $"0 Adet Hareket Sorgulandı.");
                }
                using (Erp_EntitiyEntities db = new Erp_EntitiyEntities())
                {
                    var bankahesaplar = db.BankaHesaplari.Where(hs => hs.ID == item.ID).FirstOrDefault();
                    // The weekly window is worked out again from the same last date used for the
                    // request, so the stored end date matches the window that was queried.
                    var (baslangicTarihiDateTime, bitisTarihiDateTime) = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih);
                    // The last-fetched date moves forward only after the balance and movements are
                    // saved; if saving them fails, the next run fetches the same window again.
                    bankahesaplar.EntegrasyonSonTarih = bitisTarihiDateTime;
                    // Kayıt atıldığı zaman hesaptaki bitiş tarihini set ediyorum.
                    db.SaveChanges();
                }
            }
            catch (Exception ex)
            {

                Logyaz(item.ID, now, $"İşbankası Entegrasyonu Hata", $"{ex.ToString()}");
            }

        }

        /// <summary>
        /// Parses with the invariant culture, so "1234.56" gives 1234.56; a comma-decimal value
        /// such as "1234,56" or a null string throws, and the caller's catch logs it and skips the
        /// rest of that account.
        /// </summary>
        decimal FiyatDonustur(string paraMiktari)
        {
            return decimal.Parse(paraMiktari, System.Globalization.CultureInfo.InvariantCulture);
        }
        public bool HasValue(string input) => !string.IsNullOrEmpty(input);
    }

}
