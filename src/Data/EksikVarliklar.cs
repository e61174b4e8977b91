namespace IxvoFen.Data
{
    // Entity sets declared by Erp_EntitiyEntities; no job reads their members.
    public class TicketsYazilim { }
    public class TicketsYazilimKategori { }
    public class TurmobMukellefSorgu { }
    public class Urunler { }
    public class UrunVersiyonlari { }
    public class WebBankaUser { }
}
