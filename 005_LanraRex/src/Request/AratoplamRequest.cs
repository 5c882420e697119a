/*
 * Request type with no members of its own; its constructor just calls the base constructor.
 */
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class AratoplamRequest : RequestBase
    {
        public AratoplamRequest()
            : base()
        {
        }
    }
}
