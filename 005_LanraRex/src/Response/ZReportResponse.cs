/*
 * ReportResponse subtype with the same ZNo, BelgeNo, SicilNo, EKUNo and TarihSaat as
 * ExtendedResponse but no Text, alongside the inherited RaporText.
 */
using LanraRex.Extension;
using System;

namespace LanraRex.Response
{
    public class ZReportResponse : ReportResponse
    {
        public UInt16 ZNo { get; set; }
        public UInt16 BelgeNo { get; set; }
        public string SicilNo { get; set; }
        public UInt16 EKUNo { get; set; }
        public DateTime TarihSaat { get; set; }
    }
}
