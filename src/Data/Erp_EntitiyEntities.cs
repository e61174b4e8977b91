/*
 * An Entity Framework 6 context that exposes each mapped table as a DbSet of the entity classes in
 * this namespace, opening its connection from a configuration entry. Callers create an instance,
 * query or add through a set, then call SaveChanges to write. The context implements IDisposable
 * and tracks the entities it loads until it is disposed. The model is not built from these
 * classes, because OnModelCreating refuses. Mapping must come from metadata referenced by the
 * connection string.
 */
namespace IxvoFen.Data
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class Erp_EntitiyEntities : DbContext
    {
        /// <summary>
        /// The "name=" form makes Entity Framework look up a connection string called
        /// Erp_EntitiyEntities in the application's configuration. With that prefix there is no
        /// fallback to a default database, so a missing entry raises an exception when the context
        /// first initializes.
        /// </summary>
        public Erp_EntitiyEntities()
            : base("name=Erp_EntitiyEntities")
        {
        }
    
        /// <summary>
        /// Entity Framework calls this only when it must build the model from code. Throwing
        /// UnintentionalCodeFirstException blocks that path, so the context works only when the
        /// connection string supplies model metadata. A plain database connection string fails here
        /// on first use.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// The DbContext base constructor assigns every public DbSet property like these. They are
        /// virtual, so a subclass or a mocking library can replace them. A set whose type the model
        /// metadata does not map fails when it is used.
        /// </summary>
        public virtual DbSet<BankaCanliEntegrasyonLoglari> BankaCanliEntegrasyonLoglari { get; set; }
        public virtual DbSet<BankaHareketCanliTempOb> BankaHareketCanliTempOb { get; set; }
        public virtual DbSet<BankaHareketleri> BankaHareketleri { get; set; }
        public virtual DbSet<BankaHesaplari> BankaHesaplari { get; set; }
        public virtual DbSet<BankaHesaplariCanli> BankaHesaplariCanli { get; set; }
        public virtual DbSet<Bankalar> Bankalar { get; set; }
        public virtual DbSet<BigDataCariler> BigDataCariler { get; set; }
        public virtual DbSet<BigDataIstekleri> BigDataIstekleri { get; set; }
        public virtual DbSet<CloduBackupDurumLogu> CloduBackupDurumLogu { get; set; }
        public virtual DbSet<CloudBackuplar> CloudBackuplar { get; set; }
        public virtual DbSet<CloudBackupYedekIstek> CloudBackupYedekIstek { get; set; }
        public virtual DbSet<DovizKurlari> DovizKurlari { get; set; }
        public virtual DbSet<Dovizturleri> Dovizturleri { get; set; }
        public virtual DbSet<EKontorFiyatlari> EKontorFiyatlari { get; set; }
        public virtual DbSet<FirsatIslemleri> FirsatIslemleri { get; set; }
        public virtual DbSet<Firsatlar> Firsatlar { get; set; }
        public virtual DbSet<GenelParametreler> GenelParametreler { get; set; }
        public virtual DbSet<GuncelVersiyonTakip> GuncelVersiyonTakip { get; set; }
        public virtual DbSet<HataliLisans> HataliLisans { get; set; }
        public virtual DbSet<Kullanicilar> Kullanicilar { get; set; }
        public virtual DbSet<KullanicilarDisProgram> KullanicilarDisProgram { get; set; }
        public virtual DbSet<KullaniciMusteriBaglantiYetkisi> KullaniciMusteriBaglantiYetkisi { get; set; }
        public virtual DbSet<Lisanslar> Lisanslar { get; set; }
        public virtual DbSet<Loglar> Loglar { get; set; }
        public virtual DbSet<MobilKullaniciKonumlari> MobilKullaniciKonumlari { get; set; }
        public virtual DbSet<MobilKullanicilar> MobilKullanicilar { get; set; }
        public virtual DbSet<MusteriBelgeleri> MusteriBelgeleri { get; set; }
        public virtual DbSet<MusteriClientAcikOturumlar> MusteriClientAcikOturumlar { get; set; }
        public virtual DbSet<MusteriClientCalisanProgramlar> MusteriClientCalisanProgramlar { get; set; }
        public virtual DbSet<MusteriClientleri> MusteriClientleri { get; set; }
        public virtual DbSet<MusteriGorusmeKayitlari> MusteriGorusmeKayitlari { get; set; }
        public virtual DbSet<Musteriler> Musteriler { get; set; }
        public virtual DbSet<MusteriOnayliEntegrator> MusteriOnayliEntegrator { get; set; }
        public virtual DbSet<OnlineMutabakatHatalari> OnlineMutabakatHatalari { get; set; }
        public virtual DbSet<OnlineMutabakatlar> OnlineMutabakatlar { get; set; }
        public virtual DbSet<Projeler> Projeler { get; set; }
        public virtual DbSet<Rehber> Rehber { get; set; }
        public virtual DbSet<SorguServisiDisSorgular> SorguServisiDisSorgular { get; set; }
        public virtual DbSet<Talepler> Talepler { get; set; }
        public virtual DbSet<TalepYanitlari> TalepYanitlari { get; set; }
        public virtual DbSet<TicketIslemler> TicketIslemler { get; set; }
        public virtual DbSet<TicketMailSpamAdresler> TicketMailSpamAdresler { get; set; }
        public virtual DbSet<TicketNotlari> TicketNotlari { get; set; }
        public virtual DbSet<TicketParametreleri> TicketParametreleri { get; set; }
        public virtual DbSet<Tickets> Tickets { get; set; }
        public virtual DbSet<TicketsKategori> TicketsKategori { get; set; }
        public virtual DbSet<TicketSlaSureleri> TicketSlaSureleri { get; set; }
        public virtual DbSet<TicketsYazilim> TicketsYazilim { get; set; }
        public virtual DbSet<TicketsYazilimKategori> TicketsYazilimKategori { get; set; }
        public virtual DbSet<TurmobMukellefSorgu> TurmobMukellefSorgu { get; set; }
        public virtual DbSet<Urunler> Urunler { get; set; }
        public virtual DbSet<UrunVersiyonlari> UrunVersiyonlari { get; set; }
        public virtual DbSet<WebBankaUser> WebBankaUser { get; set; }
    }
}
