/*
 * ExtendedResponse subtype carrying BelgeKdv and BelgeSeriSira lists plus decimal Kdv, Toplam and
 * Matrah; its members match BelgeKapatResponse one for one.
 */
using LanraRex.Model;
using System.Collections.Generic;

namespace LanraRex.Response
{
    public class BelgeKapatAllResponse : ExtendedResponse
    {
        public List<BelgeKdv> KdvList { get; set; }
        public List<BelgeSeriSira> SeriSira { get; set; }
        public decimal Kdv { get; set; }
        public decimal Toplam { get; set; }
        public decimal Matrah { get; set; }
    }
}
