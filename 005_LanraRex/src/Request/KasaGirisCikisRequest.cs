/*
 * Request holding an eKasaIslemtip, LogoSatir lines, an int IslemNo and a decimal Tutar, with no
 * range rule on either number.
 */
using LanraRex.Extension;
using LanraRex.Model;
using LanraRex.Response;
using LanraRex.XmlSerializer;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace LanraRex.Request
{
    public class KasaGirisCikisRequest : RequestBase
    {
        public eKasaIslemtip Islemtip { get; set; }
        public List<LogoSatir> BelgeInfo { get; set; }
        public int IslemNo { get; set; }
        public decimal Tutar { get; set; }
    }
}
