/*
 * Data-only request that bundles a BelgeTip, an OtoSiraNumarasiOlustur flag and five lists:
 * LogoSatir, UrunHareket, BelgeIndirimArtIslem, OdemeIslem and PosSlip. Every list stays null
 * until assigned.
 */
using LanraRex.Extension;
using LanraRex.Model;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

namespace LanraRex.Request
{
    public class BelgeKapatAllRequest : RequestBase
    {
        public eBelgeTip BelgeTip { get; set; }
        public bool OtoSiraNumarasiOlustur { get; set; }

        public List<LogoSatir> BelgeInfo { get; set; }        
        public List<UrunHareket> UrunHareketList { get; set; }        
        public List<BelgeIndirimArtIslem> IndirimListesi { get; set; }
        public List<OdemeIslem> OdemeListesi { get; set; }
        public List<PosSlip> BelgePosSlipInfo { get; set; }
        /// <summary>
        /// DefaultValue(false) is only metadata; the property starts false because bool already
        /// defaults to false.
        /// </summary>
        [DefaultValue(false)]
        public bool UrunKdvDepNoKdvOrandanAtansin { get; set; }
    }
}
