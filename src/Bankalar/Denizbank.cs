/*
 * Fetches balances and transactions for bank accounts from the bank's HTTP API and writes them
 * into ERP tables. HareketleriSorgulaVeAl picks the accounts assigned to this machine and, one at
 * a time, awaits GetHesapHareketleri. It passes every non-null result to HareketleriErpKaydet.
 * GetHesapHareketleri makes two signed POST calls on one HttpClient: an account list call that
 * finds the account and its balances, then a transactions call for a date window built from
 * EntegrasyonSonTarih. HareketleriErpKaydet upserts the live balance row and inserts or updates
 * each transaction, then writes the window's end back into EntegrasyonSonTarih, the value the next
 * run's window is built from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Jose;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using IxvoFen.Data;
using IxvoFen.Services;

namespace IxvoFen.Bankalar
{
    public class Denizbank : Entegrasyon
    {
        /// <summary>
        /// Company code used to find the bank row, to key the live balance row and to stamp every
        /// new transaction row.
        /// </summary>
        string sirketkodu = "001";
        /// <summary>
        /// Accounts run one after another, each awaited before the next starts, so a slow account
        /// delays the rest.
        /// </summary>
        public async Task HareketleriSorgulaVeAl()
        {
            using (var erp = new Erp_EntitiyEntities())
            {
                // Compared as a string with Bankalar.EntegrasyonId; together with sirketkodu it
                // selects the single bank row used below.
                var entegrasyonId = "9";
                // Only accounts whose EntegrasyonSunucu equals this machine's host name are
                // processed, so each machine handles only the accounts assigned to its name.
                var sunucuadi = System.Net.Dns.GetHostName();
                // If no bank row matches, banka is null and the next query throws when it reads
                // banka.ID.
                var banka = erp.Bankalar.Where(b => b.EntegrasyonId == entegrasyonId && b.SirketKodu == sirketkodu).FirstOrDefault();
                // Keeps only active accounts of that bank that have both an app key and an
                // EntegrasyonId; ToList loads them all before any HTTP call starts.
                List<global::IxvoFen.Data.BankaHesaplari> bankahesaplari = erp.BankaHesaplari.Where(b=> b.BankaId == banka.ID && string.IsNullOrEmpty(b.EntegrasyonKullaniciKey) == false  && b.Aktif == true && b.EntegrasyonSunucu == sunucuadi && string.IsNullOrEmpty(b.EntegrasyonId) == false).ToList();
               
                foreach (var item in bankahesaplari)
                {
                    var hesap = await GetHesapHareketleri(item);
                    // A null result means an error was already logged or the account was not
                    // found, so no balance or transaction is written and EntegrasyonSonTarih stays
                    // as it was.
                    if (hesap != null)
                    {
                        HareketleriErpKaydet(item, hesap);
                    }
                }
            }
        }
        private async Task<DenizBankHesap> GetHesapHareketleri(global::IxvoFen.Data.BankaHesaplari item)
        {
            DateTime now = DateTime.Now;

            try
            {
                var apiUrl = System.Configuration.ConfigurationManager.AppSettings["DenizbankHesapListesiAdresi"];
                // Local time with a literal "+03:00" suffix; the offset text is fixed and not
                // derived from the machine's time zone. Both requests send this same value in
                // their headers.
                var reqDate = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss+03:00");
                var appKey = item.EntegrasyonKullaniciKey;
                string channelInfo = "API";
                string channelSessionId = System.Guid.NewGuid().ToString();
                string channelRequestId = System.Guid.NewGuid().ToString();
                // HesapNo must have the form branch-customer-suffix. For example,
                // "1234-5678901-350" gives branchno "1234", customerNo "5678901" and accountsuffix
                // "350". With fewer than three parts, the indexing below throws, and the catch at
                // the end logs it.
                var hesapnosplt = item.HesapNo.Split('-');
                var customerNo = hesapnosplt[1];
                var accountsuffix = hesapnosplt[2];
                var branchno = hesapnosplt[0];

                // The start and end come from the helper, called with the stored
                // EntegrasyonSonTarih and 7. Only the transactions request uses them.
                var (baslangicTarihiDateTime, bitisTarihiDateTime) = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7);

                

                using (var client = new HttpClient())
                {
                    // Applies to each SendAsync. A timeout throws, and the outer catch logs it and
                    // returns null.
                    client.Timeout = TimeSpan.FromSeconds(15);

                    var uri = new Uri(apiUrl);

                    var request = new HttpRequestMessage(HttpMethod.Post, uri);
                    

                    // The account list request carries only the customer number. Each call gets
                    // fresh session and request GUIDs.
                    var requestBody = new
                    {
                        Header = new
                        {
                            AppKey = appKey,
                            ChannelInfo = channelInfo,
                            ChannelSessionId = channelSessionId,
                            ChannelRequestId = channelRequestId,
                            ReqDate = reqDate
                        },
                        Body = new[]
                        {
                            new
                            {
                                CustomerNo = customerNo
                            }
                        }
                    };
                    

                    // The signature is computed over this exact string, and the content is sent
                    // from it unchanged; serializing the object again could change the bytes and
                    // break the signature.
                    var jsonBody = JsonConvert.SerializeObject(requestBody);
                    
                    request.Content = new StringContent(jsonBody, Encoding.UTF8, "application/json");

                    using (SHA256 sha = SHA256.Create())
                    {
                        // SHA-256 of the body's UTF-8 bytes, Base64-encoded. This text becomes the
                        // JWT payload.
                        string hashBase64 = Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(jsonBody)));
                        
                        // The stored key is Base64 text that may contain spaces and line breaks.
                        // They are removed so Convert.FromBase64String accepts it.
                        string privateKey = item.EntegrasyonPrivateKey.Replace(" ", "").Replace("\n", "").Replace("\r", "");
                        
                        byte[] privateKeyBytes = Convert.FromBase64String(privateKey);



                        // BouncyCastle parses the DER-encoded private key. The cast requires an
                        // RSA key with CRT parameters, and any other key type throws
                        // InvalidCastException, which is caught below.
                        AsymmetricKeyParameter asymmetricKeyParameter = PrivateKeyFactory.CreateKey(privateKeyBytes);
                        RsaPrivateCrtKeyParameters rsaPrivateKey = (RsaPrivateCrtKeyParameters)asymmetricKeyParameter;

                        // Maps BouncyCastle's fields to .NET names. BouncyCastle's Exponent is the
                        // private exponent and goes to D, while PublicExponent goes to Exponent.
                        // ToByteArrayUnsigned yields big-endian bytes without a sign byte, as
                        // RSAParameters expects.
                        RSAParameters rsaParameters = new RSAParameters
                        {
                            Modulus = rsaPrivateKey.Modulus.ToByteArrayUnsigned(),
                            Exponent = rsaPrivateKey.PublicExponent.ToByteArrayUnsigned(),
                            D = rsaPrivateKey.Exponent.ToByteArrayUnsigned(),
                            P = rsaPrivateKey.P.ToByteArrayUnsigned(),
                            Q = rsaPrivateKey.Q.ToByteArrayUnsigned(),
                            DP = rsaPrivateKey.DP.ToByteArrayUnsigned(),
                            DQ = rsaPrivateKey.DQ.ToByteArrayUnsigned(),
                            InverseQ = rsaPrivateKey.QInv.ToByteArrayUnsigned()
                        };


                        RSACryptoServiceProvider rsaCSP = new RSACryptoServiceProvider(2048);
                        rsaCSP.ImportParameters(rsaParameters);

                        // Produces a compact RS256 JWS whose payload is the Base64 hash text. It
                        // travels in the Signature header, separate from the JSON body.
                        var jwtToken = JWT.Encode(hashBase64, rsaCSP, JwsAlgorithm.RS256);
                        request.Headers.Add("Signature", jwtToken);
                    }

                    // The HTTP status code is not checked. Success or failure is read from the
                    // body's Data and Error fields.
                    var response = await client.SendAsync(request);
                   
                    var responseBody = await response.Content.ReadAsStringAsync();
                    var hesapRoot = JsonConvert.DeserializeObject<HesapRoot>(responseBody);


                    // A missing Data field counts as a failure and sends control to the else
                    // branch, which reads Error.Description.
                    if (hesapRoot.Data != null)
                    {
                        // Matches on trimmed string forms of suffix, customer number and branch
                        // code against the HesapNo parts. The comparison is exact, so "0350" and
                        // "350" do not match.
                        var hesabım = hesapRoot.Data.AccountList.Where(x => x.AccountSuffix.ToString().Trim() == accountsuffix && x.CustomerNo.ToString().Trim() == customerNo && x.BranchCode.ToString().Trim() == branchno).FirstOrDefault();

                        if (hesabım == null)
                        {
                            Logyaz(item.ID, DateTime.Now, "Denizbank Entegrasyonu Hata", "Hesabınız Bulunamadı Lütfen Bilgileriniz Kontrol Ediniz.");
                            return null;
                        }

                        // Carries the matched account, whose currency and balances
                        // HareketleriErpKaydet uses, plus the transactions added below. Hareketler
                        // stays null when no account in the second response matches.
                        DenizBankHesap denizBankhesap = new DenizBankHesap();
                        denizBankhesap.Hesaplar = hesabım;


                        // Second endpoint, called on the same client. It gets new GUIDs, but the
                        // app key and ReqDate are the same as in the first call.
                        var apiUrl2 = System.Configuration.ConfigurationManager.AppSettings["DenizbankHesapHareketleriAdresi"];
                        string channelSessionId2 = System.Guid.NewGuid().ToString();
                        string channelRequestId2 = System.Guid.NewGuid().ToString();

                        var uri2 = new Uri(apiUrl2);

                        var request2 = new HttpRequestMessage(HttpMethod.Post, uri2);


                        var requestBody2 = new
                        {
                            Header = new
                            {
                                AppKey = appKey,
                                ChannelInfo = channelInfo,
                                ChannelSessionId = channelSessionId2,
                                ChannelRequestId = channelRequestId2,
                                ReqDate = reqDate
                            },
                            Body = new[]
                            {
                        new
                        {
                            // AccountNo is filled with the customer number part of HesapNo. The
                            // window dates use the same format and literal offset as ReqDate.
                            BranchCode = branchno,
                            AccountNo =  customerNo,
                            AccountSuffix = accountsuffix,
                            SerialNumber = "",
                            StartDate = baslangicTarihiDateTime.ToString("yyyy-MM-ddTHH:mm:ss+03:00"),
                            FinishDate = bitisTarihiDateTime.ToString("yyyy-MM-ddTHH:mm:ss+03:00"),
                            Doviz = 0
                        }
                    }
                        };


                        var jsonBody2 = JsonConvert.SerializeObject(requestBody2);

                        request2.Content = new StringContent(jsonBody2, Encoding.UTF8, "application/json");

                        // Same signing steps as the first request, but over jsonBody2. The key is
                        // decoded and parsed again.
                        using (SHA256 sha = SHA256.Create())
                        {
                            string hashBase64 = Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(jsonBody2)));

                            string privateKey = item.EntegrasyonPrivateKey.Replace(" ", "").Replace("\n", "").Replace("\r", "");

                            byte[] privateKeyBytes = Convert.FromBase64String(privateKey);

                            AsymmetricKeyParameter asymmetricKeyParameter = PrivateKeyFactory.CreateKey(privateKeyBytes);
                            RsaPrivateCrtKeyParameters rsaPrivateKey = (RsaPrivateCrtKeyParameters)asymmetricKeyParameter;

                            RSAParameters rsaParameters = new RSAParameters
                            {
                                Modulus = rsaPrivateKey.Modulus.ToByteArrayUnsigned(),
                                Exponent = rsaPrivateKey.PublicExponent.ToByteArrayUnsigned(),
                                D = rsaPrivateKey.Exponent.ToByteArrayUnsigned(),
                                P = rsaPrivateKey.P.ToByteArrayUnsigned(),
                                Q = rsaPrivateKey.Q.ToByteArrayUnsigned(),
                                DP = rsaPrivateKey.DP.ToByteArrayUnsigned(),
                                DQ = rsaPrivateKey.DQ.ToByteArrayUnsigned(),
                                InverseQ = rsaPrivateKey.QInv.ToByteArrayUnsigned()
                            };


                            RSACryptoServiceProvider rsaCSP = new RSACryptoServiceProvider(2048);
                            rsaCSP.ImportParameters(rsaParameters);

                            var jwtToken = JWT.Encode(hashBase64, rsaCSP, JwsAlgorithm.RS256);
                            request2.Headers.Add("Signature", jwtToken);
                        }

                        var response2 = await client.SendAsync(request2);

                        var responseBody2 = await response2.Content.ReadAsStringAsync();

                        // Read as an untyped JObject, which is checked first for Error and then
                        // for Data.Accounts.
                        JObject jsonObject2 = JObject.Parse(responseBody2);

                        var error = jsonObject2["Error"];

                        // When the response has an Error field, it is logged and the account is
                        // skipped, so the window is not advanced without its transactions.
                        if (error != null)
                        {
                            Logyaz(item.ID, DateTime.Now, "Denizbank Entegrasyonu Hata", "Hesap Hareketleri Getirme Hatası:" + error["Description"]);
                            return null;
                        }
                        else
                        {
                            // If the response has no Data field, indexing it for Accounts throws,
                            // and the outer catch logs the exception.
                            dynamic accounts = jsonObject2["Data"]["Accounts"];

                            if (accounts != null && accounts.Count > 0)
                            {
                                foreach (var account in accounts)
                                {
                                    Console.WriteLine(string.Format("AccountName: {0}", account["AccountName"]));
                                    var AccountNumber = ((string)account["AccountNumber"]).Trim();
                                    var AccountSuffix = ((string)account["AccountSuffix"]).Trim();
                                    var AccountBranchCode = ((string)account["AccountBranchCode"]).Trim();
                                    // Rebuilds branch-number-suffix from the trimmed fields and
                                    // compares it exactly with HesapNo. If several accounts match,
                                    // the last one's transactions are kept.
                                    if (AccountBranchCode + "-" + AccountNumber + "-" + AccountSuffix == item.HesapNo)
                                    {
                                        // The Transactions token is turned back into JSON text and
                                        // then deserialized into the typed Transaction list.
                                        var transactionstr = account["Transactions"].ToString();

                                        denizBankhesap.Hareketler = JsonConvert.DeserializeObject<List<Transaction>>(transactionstr);
                                    }
                                }
                            }
                        }
                        // Returned even when no transactions matched, so balances are still saved
                        // and the window still moves forward.
                        return denizBankhesap;
                    }
                    else
                    {
                        JObject jsonObject = JObject.Parse(responseBody);
                        // If the response has no Error object either, this line throws, and the
                        // outer catch logs the exception text instead.
                        var errorObject = jsonObject["Error"]["Description"].ToString();
                        Logyaz(item.ID, DateTime.Now, "Denizbank Entegrasyonu Hata", "Hesap Bilgisi Getirme Hatası:" + errorObject);
                        
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in either call ends here. The full exception text is logged, and
                // null means nothing is saved for this account in this run.
                Logyaz(item.ID, DateTime.Now, "Denizbank Entegrasyonu Hata", ex.ToString());
                
                return null;
            }
        }

        private void HareketleriErpKaydet(global::IxvoFen.Data.BankaHesaplari item, DenizBankHesap hesap)
        {
            DateTime now = DateTime.Now;
            var bankadi = "DENİZBANK A.Ş.";
            var hesapno = item.HesapNo;
            var ibanadres = item.Iban;
            // Currency comes from the account list response. Together with HesapNo and sirketkodu,
            // it identifies the live balance row.
            string parabirimi = hesap.Hesaplar.CurrencyCode;
            try
            {
                using (var erp = new Erp_EntitiyEntities())
                {
                    // There is one live row per currency, account and company: it is created on
                    // first sight and only its time and balances are refreshed later.
                    var bankahesabicanli = erp.BankaHesaplariCanli.FirstOrDefault(bc => bc.ParaBirimi == parabirimi && bc.HesapNo == hesapno && bc.SirketKodu == sirketkodu);
                    if (bankahesabicanli == null)
                    {
                        bankahesabicanli = new global::IxvoFen.Data.BankaHesaplariCanli();
                        bankahesabicanli.SirketKodu = sirketkodu;
                        bankahesabicanli.HesapNo = hesapno;
                        bankahesabicanli.IBAN = ibanadres;
                        bankahesabicanli.ParaBirimi = parabirimi;
                        bankahesabicanli.BankaAdi = bankadi;
                        bankahesabicanli.HesapErpId = item.ID;
                        bankahesabicanli.GuncellemeTarihi = DateTime.Now;
                        bankahesabicanli.Bakiye = Convert.ToDecimal(hesap.Hesaplar.AvailableBalance);
                        bankahesabicanli.KullanilabilirBakiye = Convert.ToDecimal(hesap.Hesaplar.AmountOfBalance);
                        erp.BankaHesaplariCanli.Add(bankahesabicanli);
                        erp.SaveChanges();
                    }
                    else
                    {
                        bankahesabicanli.GuncellemeTarihi = DateTime.Now;
                        bankahesabicanli.Bakiye = Convert.ToDecimal(hesap.Hesaplar.AvailableBalance);
                        bankahesabicanli.KullanilabilirBakiye = Convert.ToDecimal(hesap.Hesaplar.AmountOfBalance);
                        erp.SaveChanges();
                    }
                }
                    
                // Counts only newly inserted transactions. Updated ones are not counted, so the
                // second log line can be lower than the first.
                int hareketsayisi = 0;
                if (hesap.Hareketler != null)
                {

                    Logyaz(item.ID, DateTime.Now, "Denizbank Entegrasyonu", hesap.Hareketler.Count().ToString() + "  Adet Hareketi Sorgulandı.");

                    foreach (var hareket in hesap.Hareketler)
                    {
                        // Each transaction uses its own context and SaveChanges call. If one
                        // fails, the earlier ones stay saved, the window is not advanced, and the
                        // next run finds them by key and updates them instead.
                        using (var erps = new Erp_EntitiyEntities())
                        {
                            // Date and time parts are not zero-padded; month 3 and day 5 give "3"
                            // and "5". IslemTarihi is part of the duplicate lookup, so changing
                            // this format would stop existing rows from matching.
                            var islemtarihi = hareket.Date.Year.ToString() + "-" + hareket.Date.Month.ToString() + "-" + hareket.Date.Day.ToString();
                            var islemsaati = hareket.Date.Hour.ToString() + ":" + hareket.Date.Minute.ToString() + ":" + hareket.Date.Second.ToString();
                            // Receipt and serial numbers under the account, prefixed with "KT-".
                            // Together with IslemTarihi, this value identifies a stored
                            // transaction.
                            var hareketno = "KT-" + hesapno + "-" + hareket.ReceiptNumber.ToString() + "-" + hareket.SerialNumber.ToString();
                            var hareketKaydi = erps.BankaHareketCanliTempOb.Where(h => h.ErpEntegrasyonId == hareketno && h.IslemTarihi == islemtarihi).FirstOrDefault();

                            if (hareketKaydi == null)
                            {
                                hareketKaydi = new BankaHareketCanliTempOb();
                                hareketKaydi.SirketKodu = sirketkodu;
                                // Looks up the bank row for every new transaction and converts its
                                // EntegrasyonId to an int. If the row is missing or the id is not
                                // numeric, the insert throws.
                                var banka = erps.Bankalar.Where(c => c.ID == item.BankaId);
                                hareketKaydi.BankaDriverId = Convert.ToInt32(banka.FirstOrDefault().EntegrasyonId);
                                hareketKaydi.IslemZamaniDT = hareket.Date;
                                hareketKaydi.Aciklama = hareket.BankDescription; //açıklama buralara yazılabilir.
                                hareketKaydi.AlacakBorc = hareket.DebitCreditType;
                                hareketKaydi.IslemAciklama = hareket.TransactionName;
                                hareketKaydi.IslemSonrasiBakiye = Convert.ToDecimal(hareket.BalanceAfterTransaction);
                                hareketKaydi.IslemTarihi = islemtarihi;
                                hareketKaydi.IslemSaati = islemsaati;
                                hareketKaydi.ParaBirimi = parabirimi;
                                // Tutar stores the absolute amount and TutarEksiArti keeps the
                                // sign; -150 gives Tutar 150 and TutarEksiArti -150.
                                hareketKaydi.Tutar = hareket.Amount > 0 ? Convert.ToDecimal(hareket.Amount) : Convert.ToDecimal(hareket.Amount) * -1;
                                hareketKaydi.TutarEksiArti = Convert.ToDecimal(hareket.Amount);
                                // Only status "A" maps to "0". Any other value, including null,
                                // maps to "1".
                                hareketKaydi.Durum = hareket.IslemDurumu == "A" ? "0" : "1";
                                // Bakiye holds the balance before the transaction, while
                                // IslemSonrasiBakiye above holds the balance after it.
                                hareketKaydi.Bakiye = Convert.ToDecimal(hareket.BalanceBeforeTransaction);
                                hareketKaydi.BankaAdi = bankadi;
                                hareketKaydi.HesapNo = hesapno;
                                hareketKaydi.BankaHesapErpId = item.ID;
                                hareketKaydi.ErpEntegrasyonId = hareketno;
                                erps.BankaHareketCanliTempOb.Add(hareketKaydi);
                                erps.SaveChanges();
                                hareketsayisi++;
                            }
                            else
                            {
                                // For a transaction already stored, only the description and
                                // status are refreshed; amounts, balances and times keep their
                                // first values.
                                hareketKaydi.Aciklama = hareket.BankDescription;
                                hareketKaydi.Durum = hareket.IslemDurumu == "A" ? "0" : "1";
                                erps.SaveChanges();
                            }
                        }

                    }
                    Logyaz(item.ID, DateTime.Now, "Denizbank Entegrasyonu", hareketsayisi.ToString() + " Adet Hareket Kaydedildi.");
                }
                else
                {
                    Logyaz(item.ID, DateTime.Now, "Denizbank Entegrasyonu", "0 Adet Hareket Sorgulandı.");
                }
                using (var erp = new Erp_EntitiyEntities())
                {
                    //sorgu saatini değiştiriyoruz
                    var bankaHesap = erp.BankaHesaplari.FirstOrDefault(hs => hs.ID == item.ID);
                    
                    // Calls the helper again with the same stored EntegrasyonSonTarih and 7 that
                    // GetHesapHareketleri used, and takes the second item, the value sent as
                    // FinishDate.
                    var bitisTarihiDateTime = ServiceHelper.GetHaftalikTarihAraligi(item.EntegrasyonSonTarih, 7).Item2;

                    // The window advances only after every transaction is written, so if an insert
                    // throws, the next run fetches the same window again.
                    bankaHesap.EntegrasyonSonTarih = bitisTarihiDateTime;
                    erp.SaveChanges();
                }

            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so HareketleriSorgulaVeAl goes on to
                // the next account.
                Logyaz(item.ID, DateTime.Now, "Denizbank Entegrasyonu Hata", ex.ToString());
                
            }
        }
    }
} 
