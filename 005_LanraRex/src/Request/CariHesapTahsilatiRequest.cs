/*
 * Data-only request with BelgeId, a DateTime BelgeTarih, a MusteriModel, two decimal amounts and
 * lists of LogoSatir, BelgeSeriSira and PosSlip entries. BelgeTarih stays DateTime.MinValue if
 * never set.
 */
using LanraRex.Model;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class CariHesapTahsilatiRequest : RequestBase
    {

        public string BelgeId { get; set; }
        public DateTime BelgeTarih { get; set; }
        public MusteriModel Cari { get; set; }
        public decimal NakitTutar { get; set; }
        public decimal KrediTutar { get; set; }
        public List<LogoSatir> BelgeInfo { get; set; }
        public List<BelgeSeriSira> SeriSiraList { get; set; }
        public List<PosSlip> BelgePosSlipInfo { get; set; }
        
    }
}
