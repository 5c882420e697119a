/*
 * Request type that adds no members to RequestBase; its constructor only chains to base.
 */
namespace LanraRex.Request
{
    public class AcikBelgeSorguRequest : RequestBase
    {
        public AcikBelgeSorguRequest()
    : base()
        {

        }
    }

}
