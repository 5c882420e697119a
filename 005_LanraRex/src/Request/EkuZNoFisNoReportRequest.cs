/*
 * EkuRaporRequest subtype pairing a UInt16 ZNo with a UInt16 FisNo, both 0 until set.
 */
using System;
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class EkuZNoFisNoReportRequest : EkuRaporRequest
    {
        public UInt16 ZNo
        {
            get;
            set;
        }

        public UInt16 FisNo
        {
            get;
            set;
        }
    }
}
