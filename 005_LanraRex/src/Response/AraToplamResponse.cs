/*
 * Response adding a single decimal Tutar to the ResponseBase fields.
 */
namespace LanraRex.Response
{
    public class AraToplamResponse : ResponseBase
    {
        public decimal Tutar { get; set; }
    }
}
