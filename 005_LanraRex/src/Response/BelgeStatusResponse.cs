/*
 * Response with a BelgeStatusEnum, short ZNo and FisNo, a DateTime Tarih and a ToplamTutar held as
 * double rather than decimal.
 */
using System;
using LanraRex.Extension;
using LanraRex.Model;

namespace LanraRex.Response
{
    public class BelgeStatusResponse : ResponseBase
    {
        public BelgeStatusEnum BelgeStatus { get; set; }

        public short ZNo { get; set; }
        public short FisNo { get; set; }
        public DateTime Tarih { get; set; }
        public double ToplamTutar { get; set; }
    }

   
}
