/*
 * YoneticiRequest subtype with a single int KayitAdedi, which is 0 unless set.
 */
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class FisOzetReportRequest : YoneticiRequest
    {
        public int KayitAdedi { get; set; }
    }
}
