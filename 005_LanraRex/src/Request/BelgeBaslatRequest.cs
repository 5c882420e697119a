/*
 * Data-only request with the same members as BelgeAktarRequest plus AskidaFlag and AskiBelgeTutar.
 * Both flags default to false and AskiBelgeTutar to 0. The strings, objects and list stay null
 * until a caller sets them.
 */
using LanraRex.Extension;
using LanraRex.Model;
using LanraRex.Response;
using LanraRex.XmlSerializer;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace LanraRex.Request
{
    public class BelgeBaslatRequest : RequestBase
    {
        public string BelgeId { get; set; }
        public eBelgeTip BelgeTip { get; set; }
        public MusteriModel Cari { get; set; }
        public bool KdvDokumu { get; set; }
        public bool AskidaFlag { get; set; }
        public decimal AskiBelgeTutar { get; set; }
        public YmkFirma YmkFirma { get; set; }
        public List<LogoSatir> BelgeInfo { get; set; }

    }
}
