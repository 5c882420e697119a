/*
 * EkuRaporRequest subtype with one UInt16 ZNo, which is 0 unless set.
 */
using System;
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class EkuZNoReportRequest : EkuRaporRequest
    {
        public UInt16 ZNo
        {
            get;
            set;
        }

    }
}
