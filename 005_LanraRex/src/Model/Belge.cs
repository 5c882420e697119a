using System;
using System.Collections.Generic;

namespace LanraRex.Model
{
    /// <summary>
    /// A document as the program keeps it, and as the device reports its open document.
    /// </summary>
    public class Belge
    {
        public string BelgeId { get; set; }
        public eBelgeTip BelgeTip { get; set; }
        public DateTime BelgeTarih { get; set; }
        public List<SatisHareket> Satislar { get; set; }
        public List<OdemeHareket> Odemeler { get; set; }
        public int HareketAdet { get; set; }
        public int OdemeAdet { get; set; }
        public decimal Toplam { get; set; }
        public decimal ToplamOdeme { get; set; }
        public int ZNo { get; set; }
        public int BelgeNo { get; set; }
        public int EkuNo { get; set; }
        public decimal Matrah { get; set; }
        public decimal Kdv { get; set; }
        public List<BelgeKdv> KdvList { get; set; }
        public bool IptalEdilebilir { get; set; }
        public bool Gmp3 { get; set; }
    }

    public class SatisHareket
    {
        public string Barkod { get; set; }
        public byte DepNo { get; set; }
        public decimal Miktar { get; set; }
        public decimal Tutar { get; set; }
        public string UrunAdi { get; set; }
        public decimal Kdv { get; set; }
    }

    public class OdemeHareket
    {
        public OdemeTipi OdemeTipi { get; set; }
        public string OdemeAdi { get; set; }
        public decimal OdemeTutar { get; set; }
        public byte TusNo { get; set; }
    }

    /// <summary>
    /// VAT of one rate on a closed document.
    /// </summary>
    public class BelgeKdv
    {
        public decimal KdvOrani { get; set; }
        public decimal Matrah { get; set; }
        public decimal Kdv { get; set; }
    }

    public class BelgeSeriSira
    {
    }
}
