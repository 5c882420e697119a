/*
 * Request carrying a single BelgeID string, which is null unless set.
 */
namespace LanraRex.Request
{
    public class BelgeStatusRequest : RequestBase
    {
        public string BelgeID { get; set; }
    }

}
