/*
 * YoneticiRequest subtype with an int KayitAdedi and a Kumulatif flag.
 */
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class FisOzetKumulatifReportRequest : YoneticiRequest
    {
        public int KayitAdedi { get; set; }
        public bool Kumulatif { get; set; }
    }
}
