/*
 * EkuRaporRequest subtype adding one Barkod string, null unless set.
 */
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class EkuFisBarkodReportRequest : EkuRaporRequest
    {
        public string Barkod { get; set; }
    }
}
