/*
 * Response carrying three strings, SessionId, SessionCode and OkcSicilNo, each null until set.
 */
namespace LanraRex.Response
{
    public class YetkiliOturumResponse : ResponseBase
    {
        public string SessionId { get; set; }
        public string SessionCode { get; set; }

        public string OkcSicilNo { get; set; }
    }
}
