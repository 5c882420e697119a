/*
 * Request with no members of its own; its constructor only chains to base.
 */
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class CekmeceSorguRequest : RequestBase
    {
        public CekmeceSorguRequest()
        : base()
        {

        }
    }
}
