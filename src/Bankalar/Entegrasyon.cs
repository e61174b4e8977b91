/*
 * Base class for bank integrations that writes integration logs and raw request and response text
 * to the ERP database and adds small helpers for Basic authentication, MD5 hex digests, hex
 * parsing and public IP lookup. Each database helper opens its own context and saves at once, so
 * its writes do not depend on any caller's context.
 */
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Text.RegularExpressions;
using IxvoFen.Data;


namespace IxvoFen.Bankalar
{
    public abstract class Entegrasyon
    {
        /// <summary>
        /// Prefixes the title with the host name and, when the account row exists, also stamps its
        /// CanliSonKontrolTarihi; both changes go out in one SaveChanges. Unlike RequestYaz and
        /// ResponseYaz, this method does not catch database errors, so they reach the caller.
        /// </summary>
        public void Logyaz(int hesapid, System.DateTime tarih, string baslik, string detay)
        {
            using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
            {
                string sunucuadi = System.Net.Dns.GetHostName();
                var log = new BankaCanliEntegrasyonLoglari()
                {
                    BankaHesapId = hesapid,
                    Tarih = tarih,
                    LogBaslik = "Sunucu : " + sunucuadi + ", " + baslik,
                    LogDetay = detay
                };
                var bankahesap = erp.BankaHesaplari.Where(c => c.ID == hesapid).FirstOrDefault();
                if (bankahesap != null)
                {
                    try
                    {
                        bankahesap.CanliSonKontrolTarihi = System.DateTime.Now;
                    }
                    catch
                    {
                    }
                }
                erp.BankaCanliEntegrasyonLoglari.Add(log);
                erp.SaveChanges();

            }
        }
        /// <summary>
        /// Any failure, including an unknown account id whose row is null, is swallowed, so
        /// recording a response never interrupts the caller.
        /// </summary>
        public void ResponseYaz(int hesapid, string Response)
        {
            try
            {
                using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
                {
                    BankaHesaplari hesap = erp.BankaHesaplari.Where(b => b.ID == hesapid).FirstOrDefault();
                    hesap.CanliContentResponse = Response;
                    hesap.CanliSonKontrolTarihi = System.DateTime.Now;
                    erp.SaveChanges();
                }
            }
            catch { }
        }
        /// <summary>
        /// Same pattern as ResponseYaz, filling CanliContentRequest instead.
        /// </summary>
        public void RequestYaz(int hesapid, string Request)
        {

            try
            {
                using (Erp_EntitiyEntities erp = new Erp_EntitiyEntities())
                {

                    BankaHesaplari hesap = erp.BankaHesaplari.Where(b => b.ID == hesapid).FirstOrDefault();
                    hesap.CanliContentRequest = Request;
                    hesap.CanliSonKontrolTarihi = System.DateTime.Now;
                    erp.SaveChanges();

                }
            }
            catch { }
        }
        /// <summary>
        /// Builds "user:password" as Base64 using Encoding.Default, the machine's code page.
        /// OperationContext.Current must be non-null, i.e. the call has to run inside an operation
        /// context scope, and the new property replaces any earlier HTTP request property on the
        /// outgoing message.
        /// </summary>
        public void BasicAuthEkle(string username, string password)
        {
            string authInfo = username + ":" + password;
            authInfo = System.Convert.ToBase64String(Encoding.Default.GetBytes(authInfo));

            HttpRequestMessageProperty requestMessage = new HttpRequestMessageProperty();
            requestMessage.Headers.Add("Authorization", "Basic " + authInfo);
            OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = requestMessage;
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of text and returns 32 lowercase hex characters, two per byte of
        /// the 16-byte digest; a byte 0x0A becomes "0a".
        /// </summary>
        public string MD5Hash(string text)
        {

            System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            //compute hash from the bytes of text
            byte[] value = System.Text.Encoding.UTF8.GetBytes(text);
            value = md5.ComputeHash(value);
            //get hash result after compute it
            StringBuilder strBuilder = new StringBuilder();

            for (int i = 0; i < value.Length; ++i)
            {
                //change it into 2 hexadecimal digits
                //for each byte
                strBuilder.Append(value[i].ToString("x2"));
            }

            return strBuilder.ToString();
        }

        /// <summary>
        /// Dashes are removed first, so "0A-FF" gives {0x0A, 0xFF}; integer division ignores a
        /// trailing odd character, so "ABC" gives {0xAB}, and any non-hex pair throws a
        /// FormatException.
        /// </summary>
        public byte[] ConvertFromHexToBytes(string inputHex)
        {
            inputHex = inputHex.Replace("-", "");
            byte[] res = new byte[inputHex.Length / 2];
            for (int i = 0; i < res.Length; ++i)
            {
                res[i] = System.Convert.ToByte(inputHex.Substring(i * 2, 2), 16);
            }
            return res;
        }

        /// <summary>
        /// Downloads text from the address in the IpSorguAdresi app setting and returns the first
        /// dotted group of four 1-to-3-digit numbers, or an empty string when nothing matches.
        /// </summary>
        public string IpGetir()
        {
            WebClient client = new WebClient();
            string ip = client.DownloadString(System.Configuration.ConfigurationManager.AppSettings["IpSorguAdresi"]);
            ip = new Regex(@"\b\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}\b").Match(ip).Value;
            client.Dispose();
            return ip;
        }
    }
}
