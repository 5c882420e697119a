namespace LanraRex.Model
{
    /// <summary>
    /// The tables of the device program, as ProgramOkuResponse lists them.
    /// </summary>
    public class KdvKisimItem
    {
        public int No { get; set; }
        public decimal Kdv { get; set; }
    }

    public class KdvDepartmanItem
    {
        public int No { get; set; }
        public string Adi { get; set; }
        public int KisimNo { get; set; }
    }

    public class KrediItem
    {
        public int No { get; set; }
        public string Adi { get; set; }
        public bool YemekCekiKartiTusu { get; set; }
    }

    public class DovizItem
    {
        public int No { get; set; }
        public string Doviz { get; set; }
        /// <summary>
        /// Kur is decimal, so rates keep exact decimal digits instead of binary floating-point
        /// rounding.
        /// </summary>
        public decimal Kur { get; set; }
    }

    public class DipnotSatirItem
    {
        public int SatirNo { get; set; }
        public string Metin { get; set; }
    }

    public class FirmaBilgileriItem
    {
        /// <summary>
        /// VergiNo and MersisNo are strings, so leading zeros survive.
        /// </summary>
        public string VergiNo { get; set; }
        public string VergiDairesi { get; set; }
        public string MersisNo { get; set; }
        public string WebAdres { get; set; }
    }

    public class FisBaslikItem
    {
        public int No { get; set; }
        public string Satir { get; set; }
    }
}
