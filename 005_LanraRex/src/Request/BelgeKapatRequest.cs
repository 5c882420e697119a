/*
 * Data-only request with an eIptalTip, LogoSatir lines and PosSlip entries, which is
 * BelgeIptalRequest's shape with a PosSlip list added.
 */
using LanraRex.Extension;
using LanraRex.Model;
using LanraRex.Response;
using LanraRex.XmlSerializer;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class BelgeKapatRequest : RequestBase
    {
        public eIptalTip IptalTip { get; set; }

        public List<LogoSatir> BelgeInfo { get; set; }
        public List<PosSlip> BelgePosSlipInfo { get; set; }
        
        
    }
}
