/*
 * Request with no members of its own; its constructor only chains to base.
 */
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class KasaMevcuduRequest : RequestBase
    {
        public KasaMevcuduRequest()
        : base()
        {

        }
    }
}
