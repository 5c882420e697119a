/*
 * Pairs a stored IsSucceed flag, which is not derived from Basarili, with a ResponseBase.
 */
namespace LanraRex.Response
{
    public class SuccessResponse
    {
        public bool IsSucceed { get; set; }
        public ResponseBase ResponseBase { get; set; }
    }
}
