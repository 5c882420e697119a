/*
 * Request wrapping one OdemeIslem in Odeme; it adds nothing else to RequestBase.
 */
using LanraRex.Model;
using LanraRex.Response;
using LanraRex.Extension;
using LanraRex.XmlSerializer;
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class OdemeRequest : RequestBase
    {
        public OdemeIslem Odeme { get; set; }
    }
}
