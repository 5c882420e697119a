/*
 * Request with no members of its own; its constructor just calls base.
 */
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class EmptyRequestCommand : RequestBase
    {
        public EmptyRequestCommand()
        : base()
        {

        }
    }

}
