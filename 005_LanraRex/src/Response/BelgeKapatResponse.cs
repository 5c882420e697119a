/*
 * ExtendedResponse subtype with BelgeKdv and BelgeSeriSira lists and decimal Kdv, Toplam and
 * Matrah, each stored as set rather than computed.
 */
using LanraRex.Model;
using System.Collections.Generic;

namespace LanraRex.Response
{
    public class BelgeKapatResponse : ExtendedResponse
    {
        public List<BelgeKdv> KdvList { get; set; }
        public List<BelgeSeriSira> SeriSira { get; set; }
        public decimal Kdv { get; set; }
        public decimal Toplam { get; set; }
        public decimal Matrah { get; set; }
    }
}
