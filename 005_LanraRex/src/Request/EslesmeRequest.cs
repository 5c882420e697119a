/*
 * Request carrying five strings, Marka, Model, SeriNo, VersiyonBilgisi and FirmaId, each null
 * until assigned.
 */
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class EslesmeRequest : RequestBase
    {
        public string Marka { get; set; }

        public string Model { get; set; }

        public string SeriNo { get; set; }

        public string VersiyonBilgisi { get; set; }

        public string FirmaId { get; set; }
    }

}
