/*
 * Exercises Entegrasyon's log and request/response writers through an Akbank instance against
 * PostgreSQL. Each test reseeds, adds a fresh account with HesapEkle and reads rows back through
 * Ortam. The id 987654 serves as an account with no row.
 */
using System;
using System.Linq;
using System.Net;
using IxvoFen.Bankalar;
using IxvoFen.Data;
using Xunit;

namespace IxvoFen.Tests
{
    /// <summary>Entegrasyon's log writers against PostgreSQL, through a real bank class.</summary>
    public class VeriKatmaniTests
    {
        private readonly Entegrasyon _banka = new Akbank();

        private static int HesapEkle()
        {
            using (var erp = new Erp_EntitiyEntities())
            {
                var hesap = new BankaHesaplari { SirketKodu = "001", HesapNo = "VK-1", Aktif = true };
                erp.BankaHesaplari.Add(hesap);
                erp.SaveChanges();
                // SaveChanges fills in the generated ID, so it is read only after the save.
                return hesap.ID;
            }
        }

        [Fact]
        public void LogyazSatirYazarVeHesabinSonKontrolunuDamgalar()
        {
            Ortam.Hazirla();
            int id = HesapEkle();
            var tarih = new DateTime(2024, 3, 15, 10, 30, 0);
            _banka.Logyaz(id, tarih, "Başlık", "Detay");
            // Logging for an id with no account row still writes the log line, as the Single check
            // below shows.
            _banka.Logyaz(987654, tarih, "Bilinmeyen", "Hesap yok");

            var log = Ortam.Loglar(id).Single();
            // The stored title is prefixed with this server's host name.
            Assert.Equal("Sunucu : " + Dns.GetHostName() + ", Başlık", log.LogBaslik);
            Assert.Equal("Detay", log.LogDetay);
            Assert.Equal(tarih, log.Tarih);
            Assert.NotNull(Ortam.Hesap(id).CanliSonKontrolTarihi);
            Assert.Single(Ortam.Loglar(987654));
        }

        [Fact]
        public void RequestVeResponseSonIcerigiSaklarBilinmeyenHesaptaSessizKalir()
        {
            Ortam.Hazirla();
            int id = HesapEkle();
            _banka.RequestYaz(id, "istek-1");
            _banka.RequestYaz(id, "istek-2");
            _banka.ResponseYaz(id, "yanıt-ığüşöç");
            // Calls for the unknown id change nothing and throw nothing. For the real account each
            // write overwrites the last, so only istek-2 survives.
            _banka.RequestYaz(987654, "kimsenin");
            _banka.ResponseYaz(987654, "kimsenin");

            var hesap = Ortam.Hesap(id);
            Assert.Equal("istek-2", hesap.CanliContentRequest);
            Assert.Equal("yanıt-ığüşöç", hesap.CanliContentResponse);
            Assert.NotNull(hesap.CanliSonKontrolTarihi);
            Assert.Null(Ortam.Hesap(987654));
        }
    }
}
