/*
 * Response adding a single decimal KasaMevcudu to the ResponseBase fields.
 */
namespace LanraRex.Response
{
    public class KasaMevcuduResponse : ResponseBase
    {
        public decimal KasaMevcudu { get; set; }
    }
}
