/*
 * Response shape that extends the base response with lists of BelgeKdv and BelgeSeriSira entries
 * and the decimal totals Kdv, Toplam and Matrah.
 */
using System.Collections.Generic;
using LanraRex.Model;

namespace LanraRex.Response
{
    public class BelgeKapatAllResponse:ExtendedResponse
    {
        public List<BelgeKdv> KdvList { get; set; }
        public List<BelgeSeriSira> SeriSira { get; set; }
        public decimal Kdv { get; set; }
        public decimal Toplam { get; set; }
        public decimal Matrah { get; set; }
        
    }
}
