/*
 * ExtendedResponse subtype with no members beyond the inherited ones.
 */
namespace LanraRex.Response
{
    public class BelgeIptalResponse : ExtendedResponse
    {
    }
}
