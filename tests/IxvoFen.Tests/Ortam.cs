using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity.Core.EntityClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using BankStandIn;
using IxvoFen.Data;
using Npgsql;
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

        /// <summary>The bank's ledger accounts whose stored password is the bank's ("sifre" marks a stale one).</summary>
        public static Account[] Hesaplar(string banka) => Defter.AccountsOf(banka).Where(a => a["sifre"] == null).ToArray();

        public static Account DefterHesabi(int id) => Defter.Accounts.Single(a => a.Id == id);

        public static BankaHesaplariCanli Canli(int hesapId)
        {
            using (var erp = new Erp_EntitiyEntities())
                return erp.BankaHesaplariCanli.Where(c => c.HesapErpId == hesapId).ToList().SingleOrDefault();
        }

        public static BankaHesaplariCanli Canli(string hesapNo)
        {
            using (var erp = new Erp_EntitiyEntities())
                return erp.BankaHesaplariCanli.Where(c => c.HesapNo == hesapNo).FirstOrDefault();
        }

        public static void Degistir(int hesapId, Action<BankaHesaplari> degisiklik)
        {
            using (var erp = new Erp_EntitiyEntities())
            {
                degisiklik(erp.BankaHesaplari.Where(h => h.ID == hesapId).FirstOrDefault());
                erp.SaveChanges();
            }
        }

        /// <summary>Runs the bank while every movement insert fails (a database error): the error is logged and the
        /// account's EntegrasyonSonTarih stays as it was, so the next run fetches the same window again.</summary>
        public static async Task SonTarihKalir(int hesapId, Func<Task> calistir, Action hazirlik = null)
        {
            Hazirla();
            hazirlik?.Invoke();
            var once = Hesap(hesapId).EntegrasyonSonTarih;
            Sql("ALTER TABLE bankahareketcanlitempob ADD CONSTRAINT kayit_hatasi CHECK (false) NOT VALID");
            try { await calistir(); }
            finally { Sql("ALTER TABLE bankahareketcanlitempob DROP CONSTRAINT kayit_hatasi"); }
            Assert.Contains(Loglar(hesapId), l => l.LogBaslik.Contains("Hata"));
            Assert.Equal(once, Hesap(hesapId).EntegrasyonSonTarih);
        }

        /// <summary>Runs the bank while the stand-in answers the account's movement call with an error: the error is
        /// logged and the account's EntegrasyonSonTarih stays as seeded.</summary>
        public static async Task HareketHatasi(int hesapId, Func<Task> calistir, string detay)
        {
            Hazirla();
            var hesap = DefterHesabi(hesapId);
            hesap.Data["hareketHatasi"] = true;
            try { await calistir(); }
            finally { hesap.Data.Remove("hareketHatasi"); }
            Assert.Contains(Loglar(hesapId), l => l.LogDetay.StartsWith(detay));
            Assert.Null(Hesap(hesapId).EntegrasyonSonTarih);
        }

        /// <summary>Runs the bank twice, with the account's stored rows marked as processed downstream (Durum "2")
        /// in between: fetching them again keeps that status.</summary>
        public static async Task DurumKorunur(int hesapId, Func<Task> calistir)
        {
            Hazirla();
            await calistir();
            using (var erp = new Erp_EntitiyEntities())
            {
                foreach (var h in erp.BankaHareketCanliTempOb.Where(h => h.BankaHesapErpId == hesapId).ToList()) h.Durum = "2";
                erp.SaveChanges();
            }
            await calistir();
            Assert.NotEmpty(Hareketler(hesapId));
            Assert.All(Hareketler(hesapId), h => Assert.Equal("2", h.Durum));
        }

        /// <summary>Runs the bank as on a server of another culture, e.g. en-US: dot decimals, month before day.</summary>
        public static async Task Kulturde(string kultur, Func<Task> calistir)
        {
            var (eski, varsayilan) = (CultureInfo.CurrentCulture, CultureInfo.DefaultThreadCurrentCulture);
            CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = new CultureInfo(kultur);
            try { await calistir(); }
            finally { (CultureInfo.CurrentCulture, CultureInfo.DefaultThreadCurrentCulture) = (eski, varsayilan); }
        }

        private static void Sql(string komut)
        {
            using (var baglanti = new NpgsqlConnection(Baglanti))
            {
                baglanti.Open();
                using (var k = new NpgsqlCommand(komut, baglanti)) k.ExecuteNonQuery();
            }
        }

        /// <summary>The account got the bank's error logged under this title and no movements stored.</summary>
        public static void HataLoglandi(int hesapId, string baslik, string detay)
        {
            Assert.Contains(Loglar(hesapId), l => l.LogBaslik.EndsWith(baslik) && l.LogDetay.StartsWith(detay));
            Assert.Empty(Hareketler(hesapId));
        }

        /// <summary>The live row holds the ledger balance, less the blocked amount as usable.</summary>
        public static BankaHesaplariCanli BakiyeDogru(Account a, decimal bloke)
        {
            var canli = Canli(a.Id);
            Assert.Equal(a.Balance(), canli.Bakiye);
            Assert.Equal(a.Balance() - bloke, canli.KullanilabilirBakiye);
            return canli;
        }

        /// <summary>Balances as in <see cref="BakiyeDogru"/> with the ledger's "bloke"; the expected movements (not none)
        /// stored with the bank's keys and times.</summary>
        public static BankaHesaplariCanli Dogrula(Account a, IEnumerable<Movement> beklenen, string tarihBicimi,
            Func<Movement, string> anahtar, Action<Movement, BankaHareketCanliTempOb> dahasi = null)
        {
            var canli = BakiyeDogru(a, (decimal?)a.Data["bloke"] ?? 0m);
            Assert.NotEmpty(beklenen);
            HareketlerDogru(a, beklenen, tarihBicimi, (m, h) =>
            {
                Assert.Equal(anahtar(m), h.ErpEntegrasyonId);
                Assert.Equal(m.Time, h.IslemZamaniDT);
                dahasi?.Invoke(m, h);
            });
            return canli;
        }

        /// <summary>The account's stored rows are the expected movements in order: amounts, signs, balances and
        /// IslemTarihi in the given format (none: not checked); <paramref name="dahasi"/> checks the bank's own columns.</summary>
        public static void HareketlerDogru(Account a, IEnumerable<Movement> beklenen, string tarihBicimi, Action<Movement, BankaHareketCanliTempOb> dahasi = null)
        {
            var b = beklenen.ToArray();
            var satirlar = Hareketler(a.Id);
            Assert.Equal(b.Length, satirlar.Length);
            foreach (var (m, h) in b.Zip(satirlar, (m, h) => (m, h)))
            {
                Assert.Equal(m.Amount, h.TutarEksiArti);
                Assert.Equal(Math.Abs(m.Amount), h.Tutar);
                Assert.Equal(m.Amount < 0 ? "B" : "A", h.AlacakBorc);
                Assert.Equal(m.BalanceBefore, h.Bakiye);
                Assert.Equal(m.BalanceAfter, h.IslemSonrasiBakiye);
                if (tarihBicimi != null) Assert.Equal(m.Time.ToString(tarihBicimi), h.IslemTarihi);
                dahasi?.Invoke(m, h);
            }
        }
    }
}
