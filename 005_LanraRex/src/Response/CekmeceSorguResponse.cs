/*
 * Response adding one eCekmeceDurum value to the ResponseBase fields.
 */
using LanraRex.Model;

namespace LanraRex.Response
{
    public class CekmeceSorguResponse : ResponseBase
    {
        public eCekmeceDurum CekmeceDurum { get; set; }
    }
}
