/*
 * Request with no members of its own; its constructor does nothing beyond calling base.
 */
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class InitializeRequest : RequestBase
    {
        public InitializeRequest()
        : base()
        {
        }

    }
}
