/*
 * Data-only request that adds BelgeId, a MusteriModel Cari, two decimal amounts, LogoSatir lines
 * and PosSlip entries to RequestBase. It sets no defaults, so the decimals start at 0 and the
 * reference members start at null until assigned.
 */
using LanraRex.Extension;
using LanraRex.Model;
using LanraRex.Response;
using LanraRex.XmlSerializer;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class AvansRequest : RequestBase
    {

        public string BelgeId { get; set; }
        public MusteriModel Cari { get; set; }
        public decimal NakitTutar { get; set; }
        public decimal KrediTutar { get; set; }
        public List<LogoSatir> BelgeInfo { get; set; }
        public List<PosSlip> BelgePosSlipInfo { get; set; }
    }
}
