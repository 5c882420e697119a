/*
 * Response adding one Belge object to the ResponseBase error fields.
 */
using LanraRex.Model;

namespace LanraRex.Response
{
    public class AcikBelgeSorguResponse : ResponseBase
    {
        public Belge Belge { get; set; }
    }
}
