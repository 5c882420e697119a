/*
 * Response with no members beyond ResponseBase's error code, message and Basarili.
 */
namespace LanraRex.Response
{
    public class DisplayTextResponse : ResponseBase
    {
        
    }
}
