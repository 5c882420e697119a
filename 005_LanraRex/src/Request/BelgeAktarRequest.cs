/*
 * Data-only request holding BelgeId, an eBelgeTip, a MusteriModel, a KdvDokumu flag, a YmkFirma
 * and LogoSatir lines. Nothing is initialised, so KdvDokumu starts false and the reference members
 * start null.
 */
using LanraRex.Extension;
using LanraRex.Model;
using LanraRex.Response;
using LanraRex.XmlSerializer;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace LanraRex.Request
{
    public class BelgeAktarRequest : RequestBase
    {

        public string BelgeId { get; set; }
        public eBelgeTip BelgeTip { get; set; }
        public MusteriModel Cari { get; set; }
        public bool KdvDokumu { get; set; }
        public YmkFirma YmkFirma { get; set; }
        public List<LogoSatir> BelgeInfo { get; set; }

    }
}
