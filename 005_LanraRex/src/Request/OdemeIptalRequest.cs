/*
 * Not a RequestBase: holds an OdemeIptalTip, an int SiraNo and a ReferansKodu string.
 */
using LanraRex.Model;


namespace LanraRex.Request
{
    public class OdemeIptalRequest
    {
        public OdemeIptalTip IptalTip { get; set; }

        public int SiraNo { get; set; }

        public string ReferansKodu { get; set; }
    }
}
