/*
 * Data-only request with the same eight members as CariHesapTahsilatiRequest, except that its date
 * is named FaturaTarih rather than BelgeTarih. Amounts default to 0, the date to
 * DateTime.MinValue, and the lists and Cari to null.
 */
using LanraRex.Extension;
using LanraRex.Model;
using LanraRex.Response;
using LanraRex.XmlSerializer;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class ManuelFaturaRequest : RequestBase
    {

        public string BelgeId { get; set; }
        public DateTime FaturaTarih { get; set; }
        public MusteriModel Cari { get; set; }
        public decimal NakitTutar { get; set; }
        public decimal KrediTutar { get; set; }
        public List<LogoSatir> BelgeInfo { get; set; }
        public List<BelgeSeriSira> SeriSiraList { get; set; }
        public List<PosSlip> BelgePosSlipInfo { get; set; }
    }
}
