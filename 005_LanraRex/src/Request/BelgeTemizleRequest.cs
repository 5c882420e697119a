/*
 * Request type that adds nothing to RequestBase and declares no constructor.
 */
using LanraRex.Model;
using LanraRex.XmlSerializer;
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class BelgeTemizleRequest : RequestBase
    {

    }
}
