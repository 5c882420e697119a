using System.Collections.Generic;

namespace LanraRex.Model
{
    /// <summary>
    /// A payment sent to the device: cash or a credit key, by OdemeTipi.
    /// </summary>
    public class OdemeIslem
    {
        public OdemeTipi OdemeTipi { get; set; }
        public NakitOdeme NakitOdeme { get; set; }
        public KrediliOdeme KrediliOdeme { get; set; }
    }

    public class NakitOdeme
    {
        public decimal OdemeTutar { get; set; }
        public decimal AlinanTutar { get; set; }
        public List<string> OdemeBilgi { get; set; }
    }

    public class KrediliOdeme
    {
        public byte TusNo { get; set; }
        public decimal OdemeTutar { get; set; }
        public bool EftPosdanAl { get; set; }
        public List<string> OdemeBilgi { get; set; }
    }

    public class PosSlip
    {
    }
}
