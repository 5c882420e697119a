/*
 * Request carrying one CekmecekKontroluYapma flag, false unless set.
 */
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class CekmeceAcRequest : RequestBase
    {
        public bool CekmecekKontroluYapma { get; set; }
    }
}
