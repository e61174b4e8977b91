/*
 * Nested data classes: IsbankModel holds XMLEXBAT, which holds Hesaplar and then Hesap.
 */
using System.Collections.Generic;

namespace isbanknamespace
{
    public class Hesap
    {
        public Tanimlamalar Tanimlamalar { get; set; }

        /// <summary>
        /// Typed object, so a deserializer may fill it with any shape.
        /// </summary>
        public object Hareketler { get; set; }
    }

    public class Hareketler
    {
        public List<Hareket> Hareket { get; set; }
    }

    public class Hesaplar
    {
        public object Hesap { get; set; }
    }

    public class IsbankModel
    {
        public XMLEXBAT XMLEXBAT { get; set; }
    }

    public class XMLEXBAT
    {
        public string Tarih { get; set; }

        public Hesaplar Hesaplar { get; set; }
    }
}
