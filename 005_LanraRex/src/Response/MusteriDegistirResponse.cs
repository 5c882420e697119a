/*
 * Response with no members beyond the inherited code, message and Basarili.
 */
using LanraRex.Model;

namespace LanraRex.Response
{
    public class MusteriDegistirResponse : ResponseBase
    {
    }
}
