/*
 * Request carrying three strings, KasiyerSatir1, KasiyerSatir2 and MusteriSatir, each null until
 * set.
 */
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class DisplayTextRequest : RequestBase
    {
     
        public string KasiyerSatir1 { get; set; }
        public string KasiyerSatir2 { get; set; }
        public string MusteriSatir { get; set; }

    }
}
