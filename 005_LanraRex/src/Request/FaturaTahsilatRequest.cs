/*
 * Data-only request holding two DateTime values, a FaturaTahsilatFaturaTipi, twelve decimal
 * amounts, four strings and LogoSatir and PosSlip lists. No property computes another, so every
 * amount is stored exactly as the caller sets it. Decimals start at 0 and dates start at
 * DateTime.MinValue.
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
    public class FaturaTahsilatRequest : RequestBase
    {
        public string BelgeId { get; set; }
        public DateTime FaturaTarih { get; set; }
        public FaturaTahsilatFaturaTipi FaturaTipi { get; set; }
        public decimal FaturaTutar { get; set; }
        public decimal NakitTutar { get; set; }
        public decimal KrediTutar { get; set; }
        public decimal FaturaNakitTutar { get; set; }
        public decimal FaturaKrediTutar { get; set; }
        /// <summary>
        /// Stored as given, not summed from FaturaTutar, the cash or credit amounts, or the
        /// commissions.
        /// </summary>
        public decimal ToplamTutar { get; set; }
        public decimal BsmvTutar { get; set; }
        public decimal BsmvMatrahTutar { get; set; }        
        public decimal KomisyonTutarNakit { get; set; }
        public decimal KomisyonTutarKredi { get; set; }
        public decimal KomisyonOran { get; set; }
        public decimal KdvTutar { get; set; }
        public string AboneNo { get; set; }
        public string kurumAdi { get; set; }
        public string FaturaSeriNo { get; set; }
        /// <summary>
        /// Separate from FaturaTarih; each date is set on its own and defaults to
        /// DateTime.MinValue.
        /// </summary>
        public DateTime Tarih { get; set; }
        public List<LogoSatir> BelgeInfo { get; set; }
        public List<PosSlip> BelgePosSlipInfo { get; set; }
 
    }
}
