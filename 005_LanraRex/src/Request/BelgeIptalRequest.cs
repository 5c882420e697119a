/*
 * Pairs an eIptalTip with LogoSatir lines; the enum defaults to its zero value and the list to
 * null.
 */
using LanraRex.Extension;
using LanraRex.Model;
using LanraRex.Response;
using LanraRex.XmlSerializer;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class BelgeIptalRequest : RequestBase
    {
        public eIptalTip IptalTip { get; set; }

        public List<LogoSatir> BelgeInfo { get; set; }

    }
}
