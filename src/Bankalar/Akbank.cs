/*
 * Pulls the last seven days of account activity from a bank SOAP service and copies it into the
 * ERP database. HareketleriSorgulaVeAl picks the active accounts assigned to this machine's host
 * name. For each one, GetHesapHareketleri calls CallServerAsync, strips XML namespaces from the
 * reply with RemoveAllNamespaces and deserializes it into the Hesap and Detay classes.
 * HareketleriErpKaydet then refreshes the account's live balance row and inserts or updates one
 * row per transaction, using FiyatDonustur for amounts and AkbankDurumDonustur for status. Both
 * the fetch and the save step catch exceptions and log them through Logyaz, so one failing account
 * does not stop the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Threading.Tasks;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using System.ServiceModel;
using System.Linq.Expressions;
using System.Xml.Linq;

namespace IxvoFen.Bankalar
{
    /// <summary>
    /// New rows are stamped with sirketkodu, and the bank and account queries filter on it.
    /// </summary>
    public class Akbank : Entegrasyon
    {
        private string sirketkodu = "001";
        /// <summary>
        /// Entry point: it selects accounts with a non-empty integration id and user name, marked
        /// active, bound to the bank row found here and whose EntegrasyonSunucu equals this
        /// machine's DNS host name, so each host only processes its own accounts.
        /// </summary>
        public async Task HareketleriSorgulaVeAl()
        {
            using (var erp = new Data.Erp_EntitiyEntities())
            {
                var entegrasyonId = "1";
                string sunucuadi = System.Net.Dns.GetHostName();
                // If no bank row matches, banka is null and the query on the next line throws.
                var banka = erp.Bankalar.Where(b => b.EntegrasyonId == entegrasyonId && b.SirketKodu == sirketkodu).FirstOrDefault();
                var bankahesaplari = erp.BankaHesaplari.Where(b => b.EntegrasyonId != null && b.EntegrasyonId != "" && b.Aktif == true && b.EntegrasyonSunucu == sunucuadi && b.EntegrasyonKullaniciAdi != null && b.EntegrasyonKullaniciAdi != "" && b.BankaId == banka.ID && b.SirketKodu == sirketkodu).ToList();
                // Accounts are awaited one at a time, so a slow service call delays every later
                // account.
                foreach (var item in bankahesaplari)
                {
                    var hesap = await GetHesapHareketleri(item);
                    // A null result means the fetch failed or came back empty and was already
                    // logged, so nothing is written for that account.
                    if (hesap != null)
                    {
                        HareketleriErpKaydet(item, hesap);
                    }
                }
            }
        }
        /// <summary>
        /// Returns the deserialized statement, or null after logging when the reply body is blank
        /// or any step throws.
        /// </summary>
        private async Task<Hesap> GetHesapHareketleri(Data.BankaHesaplari item)
        {
            try
            {
                var result = await CallServerAsync(item);
                // A blank body is treated as a wrong account number or branch code and logged as
                // such instead of being parsed.
                if (result.InnerXml != null && result.InnerXml.Trim() != "")
                {
                    ResponseYaz(item.ID, result.InnerXml);
                    // The serializer maps the Hesap root with no namespace, so namespaced elements
                    // in the raw reply would not bind until the namespaces are removed.
                    var doc = RemoveAllNamespaces(result.InnerXml);
                    XmlSerializer serializer = new XmlSerializer(typeof(Hesap));
                    using (StringReader reader = new StringReader(doc))
                    {
                        return (Hesap)serializer.Deserialize(reader);
                    }
                }
                Logyaz(item.ID, DateTime.Now, "Akbank Entegrasyonu Hata", "Hesap Numarası veya şubekodu yanlış");
                return null;
            }
            catch (Exception ex)
            {
                // This catch also covers a null reply, malformed XML and deserialization errors,
                // all of which end in a null return.
                Logyaz(item.ID, DateTime.Now, "Akbank Entegrasyonu Hata", ex.ToString() ?? "");
                return null;
            }
        }
        /// <summary>
        /// Builds a client from the endpoint configuration named "ServiceSoap12" and takes the user
        /// name and password from the account row.
        /// </summary>
        private System.Threading.Tasks.Task<System.Xml.XmlNode> CallServerAsync(IxvoFen.Data.BankaHesaplari item)
        {
            var akbank = new AkbankService.ServiceSoapClient("ServiceSoap12");

            akbank.ClientCredentials.UserName.UserName = item.EntegrasyonKullaniciAdi;
            akbank.ClientCredentials.UserName.Password = item.EntegrasyonKullaniciSifre;
            akbank.Endpoint.Binding.SendTimeout = TimeSpan.FromSeconds(15);
            RequestYaz(item.ID, akbank.ToString());
            // The query window starts seven days before now and ends at now.
            var kacgunceki = DateTime.Now.AddDays(-7);
            // The scope makes any outgoing message headers set by BasicAuthEkle apply to the call
            // made inside it.
            using (var scope = new OperationContextScope(akbank.InnerChannel))
            {
                BasicAuthEkle(akbank.ClientCredentials.UserName.UserName, akbank.ClientCredentials.UserName.Password);
                akbank.Endpoint.Binding.SendTimeout = TimeSpan.FromSeconds(10);
                // Both bounds are sent as 20-character strings: 14 date-time digits followed by
                // six fraction-of-second digits.
                return akbank.GetExtreWithParamsAsync(null, item.HesapNo, null, item.SubeKodu, kacgunceki.ToString("yyyyMMddHHmmssffffff"), DateTime.Now.ToString("yyyyMMddHHmmssffffff"));
            }
        }

        /// <summary>
        /// Refreshes the live balance row, then walks each transaction in the statement; every
        /// exception is caught here and logged against the account.
        /// </summary>
        private void HareketleriErpKaydet(Data.BankaHesaplari item, Hesap hesap)
        {
            // Multiplier used to turn amounts marked "-" into negative values.
            int eksi = -1;
            try
            {
                string bankaadi = "AKBANK T.A.Ş.";
                // The currency code is upper-cased and "YTL" is mapped to "TRY"; a null DovizKodu
                // throws before anything is saved.
                string kur = hesap.DovizKodu.ToUpper() == "YTL" ? "TRY" : hesap.DovizKodu.ToUpper();
                using (var erp = new Data.Erp_EntitiyEntities())
                {
                    var hesapGuncelle = erp.BankaHesaplari.Where(x => x.ID == item.ID).FirstOrDefault();
                    // The account's EntegrasyonSonTarih is cleared and saved before the live
                    // balance is touched.
                    hesapGuncelle.EntegrasyonSonTarih = null;
                    erp.SaveChanges();

                    // The live balance row is found by account number alone; when none exists a
                    // new one is filled from both the account row and the statement.
                    var hesaplivegetir = erp.BankaHesaplariCanli.Where(bc => bc.HesapNo == item.HesapNo).FirstOrDefault();
                    if (hesaplivegetir == null)
                    {
                        hesaplivegetir = new Data.BankaHesaplariCanli();
                        hesaplivegetir.SirketKodu = sirketkodu;
                        hesaplivegetir.HesapNo = item.HesapNo;
                        hesaplivegetir.IBAN = item.Iban;
                        hesaplivegetir.BankaAdi = bankaadi;
                        hesaplivegetir.ParaBirimi = kur;
                        hesaplivegetir.HesapErpId = item.ID; 
                        hesaplivegetir.GuncellemeTarihi = DateTime.Now;
                        hesaplivegetir.Bakiye = FiyatDonustur(hesap.Bakiye);
                        // Available balance is balance minus blocked amount, e.g. Bakiye "1000,50"
                        // and BlokeMeblag "200" give 800.50.
                        hesaplivegetir.KullanilabilirBakiye = (FiyatDonustur(hesap.Bakiye) - FiyatDonustur(hesap.BlokeMeblag));
                        hesaplivegetir.SubeNo = hesap.SubeKodu;
                        erp.BankaHesaplariCanli.Add(hesaplivegetir);
                        erp.SaveChanges();
                    }
                    else
                    {
                        hesaplivegetir.GuncellemeTarihi = DateTime.Now;
                        hesaplivegetir.Bakiye = FiyatDonustur(hesap.Bakiye);
                        hesaplivegetir.KullanilabilirBakiye = (FiyatDonustur(hesap.Bakiye) - FiyatDonustur(hesap.BlokeMeblag));
                        erp.SaveChanges();
                    }

                }

                // Counts only newly inserted transactions; updates to existing ones are not
                // included.
                int hareketsayisi = 0;
                if (hesap.Detay != null)
                {
                    Logyaz(item.ID, DateTime.Now, "Akbank Entegrasyonu", hesap.Detay.Count().ToString() + " Adet Hareket Sorgulandı.");
                    foreach (var hareket in hesap.Detay.ToList())
                    {
                        // Each transaction gets its own context and its own SaveChanges, so rows
                        // saved before an exception stay saved while the remaining transactions
                        // are skipped.
                        using (var erp = new Data.Erp_EntitiyEntities())
                        {
                            // TimeStamp is read as yyyyMMddHHmmss in its first 14 characters; a
                            // shorter value throws and ends the loop through the outer catch.
                            var yil = hareket.TimeStamp.Substring(0, 4);
                            var ay = hareket.TimeStamp.Substring(4, 2);
                            var gun = hareket.TimeStamp.Substring(6, 2);
                            var saat = hareket.TimeStamp.Substring(8, 2);
                            var dakika = hareket.TimeStamp.Substring(10, 2);
                            var sn = hareket.TimeStamp.Substring(12, 2);
                            // IslemTarihi is stored as "dd.MM.yyyy" and IslemSaati as "HH:mm:ss".
                            var islemtarihi = gun + "." + ay + "." + yil;
                            var islemsaati = saat + ":" + dakika + ":" + sn;
                            // The duplicate key joins a fixed prefix, the account number, the slip
                            // number and the full TimeStamp, so the same transaction fetched again
                            // in a later seven-day window matches its earlier row.
                            var hareketno = "AK-" + item.HesapNo.ToString() + "-" + hareket.FisNo + "-" + hareket.TimeStamp;
                            // The lookup also requires the same transaction date, so a match needs
                            // both the key and the date.
                            var hareketkaydet = erp.BankaHareketCanliTempOb.Where(h => h.ErpEntegrasyonId == hareketno && h.IslemTarihi == islemtarihi).FirstOrDefault();
                            if (hareketkaydet == null)
                            {
                                hareketkaydet = new Data.BankaHareketCanliTempOb();
                                hareketkaydet.SirketKodu = sirketkodu;
                                var banka = erp.Bankalar.Where(c => c.ID == item.BankaId);
                                // The bank's EntegrasyonId is parsed as an integer; a non-numeric
                                // value throws.
                                hareketkaydet.BankaDriverId = Convert.ToInt32(banka.FirstOrDefault().EntegrasyonId);
                                hareketkaydet.IslemNo = hareket.FaturaNo;
                                hareketkaydet.IslemZamaniDT = Convert.ToDateTime(yil + "- " + ay + "-" + gun + " " + saat + ":" + dakika + ":" + sn + "");
                                // Only "+" gives "A"; any other value, including null, gives "B".
                                hareketkaydet.AlacakBorc = hareket.TutarBorcAlacak == "+" ? "A" : "B";
                                hareketkaydet.Aciklama = hareket.Aciklama;
                                hareketkaydet.KarsiHesapIBAN = "";
                                hareketkaydet.VKN = "";
                                // The counterparty tax number is kept, trimmed, only when it is
                                // non-blank, not "0" and not equal to the account's own customer
                                // tax number; otherwise VKN stays empty.
                                if (!string.IsNullOrWhiteSpace(hareket.VKN) && hareket.VKN.Trim() != "0" && item.EntegrasyonMusteriVkno != hareket.VKN)
                                {
                                    hareketkaydet.VKN = hareket.VKN.Trim();
                                }
                                // The credit description wins unless it is exactly empty; a null
                                // credit description is still chosen over the debit one.
                                hareketkaydet.IslemAciklama = hareket.DekontAlacakAciklama != "" ? hareket.DekontAlacakAciklama : hareket.DekontBorcAciklama;
                                hareketkaydet.IslemTarihi = islemtarihi;
                                hareketkaydet.IslemSaati = islemsaati;
                                hareketkaydet.ParaBirimi = kur;
                                hareketkaydet.Tutar = FiyatDonustur(hareket.Tutar);
                                // TutarEksiArti is negative only when the sign is "-"; any other
                                // sign leaves it positive.
                                hareketkaydet.TutarEksiArti = hareket.TutarBorcAlacak == "-" ? (hareketkaydet.Tutar * eksi) : hareketkaydet.Tutar;
                                hareketkaydet.Durum = AkbankDurumDonustur(hareket.HareketDurumu);
                                hareketkaydet.Bakiye = FiyatDonustur(hareket.SonBakiye);
                                hareketkaydet.Bakiye = hareket.SonBakiyeBorcAlacak == "-" ? (hareketkaydet.Bakiye * eksi) : hareketkaydet.Bakiye;
                                // This yields the balance before the transaction: post balance
                                // 1500 with a "+" amount of 200 gives 1300, while a "-" amount of
                                // 200 gives 1500 - (-200) = 1700.
                                hareketkaydet.Bakiye = (hareketkaydet.Bakiye - hareketkaydet.TutarEksiArti) ;
                                // IslemSonrasiBakiye keeps the signed balance after the
                                // transaction, read from SonBakiye again before the subtraction
                                // above.
                                hareketkaydet.IslemSonrasiBakiye = FiyatDonustur(hareket.SonBakiye);
                                hareketkaydet.IslemSonrasiBakiye = hareket.SonBakiyeBorcAlacak == "-" ? (hareketkaydet.IslemSonrasiBakiye * eksi) : hareketkaydet.IslemSonrasiBakiye;
                                hareketkaydet.BankaAdi = bankaadi;
                                hareketkaydet.HesapNo = item.HesapNo;
                                hareketkaydet.BankaHesapErpId = item.ID;
                                hareketkaydet.ErpEntegrasyonId = hareketno;
                                erp.BankaHareketCanliTempOb.Add(hareketkaydet);
                                erp.SaveChanges();
                                hareketsayisi++;
                            }
                            else
                            {
                                // An existing row only has its descriptions, tax number and status
                                // refreshed; amounts, balances and dates keep their first stored
                                // values.
                                hareketkaydet.Aciklama = hareket.Aciklama;
                                hareketkaydet.KarsiHesapIBAN = "";
                                hareketkaydet.VKN = "";
                                // As on a new row, an update skips the customer's own tax number.
                                if (!string.IsNullOrEmpty(hareket.VKN) && hareket.VKN.Trim() != "0" && item.EntegrasyonMusteriVkno != hareket.VKN)
                                {
                                    hareketkaydet.VKN = hareket.VKN.Trim();
                                }
                                hareketkaydet.Durum = AkbankDurumDonustur(hareket.HareketDurumu);
                                erp.SaveChanges();
                            }
                        }
                    }
                    // Logged after the loop, so an exception partway through skips this count and
                    // only the exception is logged.
                    Logyaz(item.ID, DateTime.Now, "Akbank Entegrasyonu", hareketsayisi.ToString() + " Adet Hareket Kaydedildi.");
                }
                else
                {
                    Logyaz(item.ID, DateTime.Now, "Akbank Entegrasyonu", "0 Adet Hareket Sorgulandı.");
                }
            }
            catch (Exception ex)
            {
                Logyaz(item.ID, DateTime.Now, "Akbank Entegrasyonu Hata", ex.ToString() ?? "");
            }
           
        }
        /// <summary>
        /// Turns a bank amount string into a decimal by changing commas to dots and parsing with
        /// the invariant culture, e.g. "1234,56" becomes 1234.56; a null input throws.
        /// </summary>
        private decimal FiyatDonustur(string str)
        {
            str = str.Replace(",", ".");
            return decimal.Parse(str, System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Swaps "1" and "0", so "1" becomes "0" and "0" becomes "1"; any other value, including
        /// null, also becomes "0".
        /// </summary>
        private string AkbankDurumDonustur(string hareketDurumu)
        {
            if (hareketDurumu == "1")
                return "0";
            else if (hareketDurumu == "0")
                return "1";
            else
                return  "0";
        }
        /// <summary>
        /// Parses the text, rebuilds it without namespaces and returns it as a string for the
        /// serializer.
        /// </summary>
        private string RemoveAllNamespaces(string xmlDocument)
        {
            XElement xmlDocumentWithoutNs = RemoveAllNamespaces(XElement.Parse(xmlDocument));
            return xmlDocumentWithoutNs.ToString();

        }

        //Core recursion function
        private XElement RemoveAllNamespaces(XElement xmlDocument)
        {
            // A leaf element is rebuilt with its local name, text value and attributes.
            if (!xmlDocument.HasElements)
            {
                XElement xElement = new XElement(xmlDocument.Name.LocalName);
                xElement.Value = xmlDocument.Value;

                foreach (XAttribute attribute in xmlDocument.Attributes())
                    xElement.Add(attribute);

                return xElement;
            }
            // An element with children keeps only its local name and rebuilt child elements, so
            // its own attributes and any text mixed between the children are dropped.
            return new XElement(xmlDocument.Name.LocalName, xmlDocument.Elements().Select(el => RemoveAllNamespaces(el)));
        }
    }

    /// <summary>
    /// One transaction line of the statement; every field is kept as text, and amounts and
    /// timestamps are converted later in HareketleriErpKaydet.
    /// </summary>
    [XmlRootAttribute(ElementName = "Detay")]

    public class Detay
    {
        [XmlElementAttribute(ElementName = "ValorTarihi")]
        public string ValorTarihi { get; set; }
        [XmlElementAttribute(ElementName = "IslemTarihi")]
        public string IslemTarihi { get; set; }
        [XmlElementAttribute(ElementName = "ReferansNo")]
        public string ReferansNo { get; set; }
        [XmlElementAttribute(ElementName = "KarsiHesapIBAN")]
        public string KarsiHesapIBAN { get; set; }
        [XmlElementAttribute(ElementName = "Tutar")]
        public string Tutar { get; set; }
        [XmlElementAttribute(ElementName = "SonBakiye")]
        public string SonBakiye { get; set; }
        [XmlElementAttribute(ElementName = "Aciklama")]
        public string Aciklama { get; set; }
        [XmlElementAttribute(ElementName = "VKN")]
        public string VKN { get; set; }
        [XmlElementAttribute(ElementName = "TutarBorcAlacak")]
        public string TutarBorcAlacak { get; set; }
        [XmlElementAttribute(ElementName = "SonBakiyeBorcAlacak")]
        public string SonBakiyeBorcAlacak { get; set; }
        [XmlElementAttribute(ElementName = "FonksiyonKodu")]
        public string FonksiyonKodu { get; set; }
        [XmlElementAttribute(ElementName = "MT940FonksiyonKodu")]
        public string MT940FonksiyonKodu { get; set; }
        [XmlElementAttribute(ElementName = "FisNo")]
        public string FisNo { get; set; }
        [XmlElementAttribute(ElementName = "OzelAlan1")]
        public string OzelAlan1 { get; set; }
        [XmlElementAttribute(ElementName = "OzelAlan2")]
        public string OzelAlan2 { get; set; }
        [XmlElementAttribute(ElementName = "AboneNo")]
        public string AboneNo { get; set; }
        [XmlElementAttribute(ElementName = "FaturaNo")]
        public string FaturaNo { get; set; }
        [XmlElementAttribute(ElementName = "FaturaDonem")]
        public string FaturaDonem { get; set; }
        [XmlElementAttribute(ElementName = "FaturaSonOdemeTarihi")]
        public string FaturaSonOdemeTarihi { get; set; }
        [XmlElementAttribute(ElementName = "LehdarVKN")]
        public string LehdarVKN { get; set; }
        [XmlElementAttribute(ElementName = "LehdarTCKN")]
        public string LehdarTCKN { get; set; }
        [XmlElementAttribute(ElementName = "AmirVKN")]
        public string AmirVKN { get; set; }
        [XmlElementAttribute(ElementName = "AmirTCKN")]
        public string AmirTCKN { get; set; }
        [XmlElementAttribute(ElementName = "BorcluIBAN")]
        public string BorcluIBAN { get; set; }
        [XmlElementAttribute(ElementName = "AlacakliIBAN")]
        public string AlacakliIBAN { get; set; }
        [XmlElementAttribute(ElementName = "DekontBorcAciklama")]
        public string DekontBorcAciklama { get; set; }
        [XmlElementAttribute(ElementName = "DekontAlacakAciklama")]
        public string DekontAlacakAciklama { get; set; }
        [XmlElementAttribute(ElementName = "IslemiYapanSube")]
        public string IslemiYapanSube { get; set; }
        [XmlElementAttribute(ElementName = "HareketDurumu")]
        public string HareketDurumu { get; set; }
        [XmlElementAttribute(ElementName = "TimeStamp")]
        public string TimeStamp { get; set; }
    }

    /// <summary>
    /// Root of the deserialized reply; its name must match the reply's root element once namespaces
    /// are stripped, or Deserialize throws.
    /// </summary>
    [XmlRootAttribute(ElementName = "Hesap")]

    public class Hesap
    {
        [XmlElementAttribute(ElementName = "SqlID")]
        public string SqlID { get; set; }
        [XmlElementAttribute(ElementName = "HesapTuruAdi")]
        public string HesapTuruAdi { get; set; }
        [XmlElementAttribute(ElementName = "HesapNo")]
        public string HesapNo { get; set; }
        [XmlElementAttribute(ElementName = "URF")]
        public string URF { get; set; }
        [XmlElementAttribute(ElementName = "SubeKodu")]
        public string SubeKodu { get; set; }
        [XmlElementAttribute(ElementName = "SubeAdi")]
        public string SubeAdi { get; set; }
        [XmlElementAttribute(ElementName = "DovizKodu")]
        public string DovizKodu { get; set; }
        [XmlElementAttribute(ElementName = "IBAN")]
        public string IBAN { get; set; }
        [XmlElementAttribute(ElementName = "AcilisIlkBakiye")]
        public string AcilisIlkBakiye { get; set; }
        [XmlElementAttribute(ElementName = "AcilisGunBakiye")]
        public string AcilisGunBakiye { get; set; }
        [XmlElementAttribute(ElementName = "CariBakiye")]
        public string CariBakiye { get; set; }
        [XmlElementAttribute(ElementName = "Bakiye")]
        public string Bakiye { get; set; }
        [XmlElementAttribute(ElementName = "BlokeMeblag")]
        public string BlokeMeblag { get; set; }
        [XmlElementAttribute(ElementName = "HesapAcilisTarihi")]
        public string HesapAcilisTarihi { get; set; }
        [XmlElementAttribute(ElementName = "SonHareketTarihi")]
        public string SonHareketTarihi { get; set; }
        [XmlElementAttribute(ElementName = "HesapTuruKodu")]
        public string HesapTuruKodu { get; set; }
        [XmlElementAttribute(ElementName = "LastTmSt")]
        public string LastTmSt { get; set; }
        [XmlElementAttribute(ElementName = "AktifFlag")]
        public string AktifFlag { get; set; }
        [XmlElementAttribute(ElementName = "DetayFlag")]
        public string DetayFlag { get; set; }
        [XmlElementAttribute(ElementName = "DekontBilgiFlag")]
        public string DekontBilgiFlag { get; set; }
        [XmlElementAttribute(ElementName = "VadeliHareketlerIslensin")]
        public string VadeliHareketlerIslensin { get; set; }
        /// <summary>
        /// Binds repeated Detay elements placed directly under Hesap with no wrapper element; when
        /// there are none the list can be null, which HareketleriErpKaydet checks before looping.
        /// </summary>
        [XmlElementAttribute(ElementName = "Detay")]
        public List<Detay> Detay { get; set; }
    }
}
