/*
 * Request with no members of its own; its constructor only calls base.
 */
namespace LanraRex.Request
{
    public class BelgeNumaralariRequest : RequestBase
    {
        public BelgeNumaralariRequest()
            : base()
        {

        }
    }

}
