using System.Collections.Generic;

namespace LanraRex.Model
{
    /// <summary>
    /// An item line sent to the device, with its line discounts.
    /// </summary>
    public class UrunHareket
    {
        public string Birim { get; set; }
        public decimal Kdv { get; set; }
        public string Barkod { get; set; }
        public string StokKodu { get; set; }
        /// <summary>
        /// DepNo is a byte, so department numbers above 255 cannot be sent.
        /// </summary>
        public byte DepNo { get; set; }
        public decimal BirimFiyat { get; set; }
        /// <summary>
        /// Miktar is decimal, so fractional quantities such as 0.75 can be sent.
        /// </summary>
        public decimal Miktar { get; set; }
        public string UrunAdi { get; set; }
        public List<UrunIndirimArtIptalIslem> IndArtIptListesi { get; set; }
    }

    public class UrunIndirimArtIptalIslem
    {
        public eUrunIslemTipi IslemTipi { get; set; }
        public eIndArtTipi InArtTipi { get; set; }
        public decimal YuzdeOran { get; set; }
        public decimal Tutar { get; set; }
    }

    public class BelgeIndirimArtIslem
    {
    }
}
