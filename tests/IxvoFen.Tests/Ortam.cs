using System.Configuration;
using System.Data.Entity.Core.EntityClient;
using System.Linq;
using BankStandIn;
using IxvoFen.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxvoFen.Tests
{
    /// <summary>The test environment: the seeded database and the stand-in banks on 127.0.0.1.</summary>
    public static class Ortam
    {
        private static Server _server;
        public static Ledger Defter { get; private set; }

        public static string Baglanti => new EntityConnectionStringBuilder(
            ConfigurationManager.ConnectionStrings["Erp_EntitiyEntities"].ConnectionString).ProviderConnectionString;

        /// <summary>Seeds the database anew from the ledger and makes sure the stand-in listens.</summary>
        public static void Hazirla()
        {
            lock (typeof(Ortam))
            {
                if (_server == null)
                {
                    Defter = Ledger.Load();
                    _server = Server.Start(Server.DefaultPrefix, Defter);
                }
                Seed.Run(Baglanti, Defter);
            }
        }

        public static BankaHesaplari Hesap(int id)
        {
            using (var erp = new Erp_EntitiyEntities())
                return erp.BankaHesaplari.Where(h => h.ID == id).FirstOrDefault();
        }

        public static BankaHareketCanliTempOb[] Hareketler(int hesapId)
        {
            using (var erp = new Erp_EntitiyEntities())
                return erp.BankaHareketCanliTempOb.Where(h => h.BankaHesapErpId == hesapId).ToList().OrderBy(h => h.IslemZamaniDT).ToArray();
        }

        public static BankaCanliEntegrasyonLoglari[] Loglar(int hesapId)
        {
            using (var erp = new Erp_EntitiyEntities())
                return erp.BankaCanliEntegrasyonLoglari.Where(l => l.BankaHesapId == hesapId).ToArray();
        }
    }
}
