/*
 * EkuRaporRequest subtype with UInt16 bounds IlkZNo and SonZNo, matching EkuZDetayReportRequest
 * member for member.
 */
using LanraRex.Extension;
using System;
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class EkuZDokumReportRequest : EkuRaporRequest
    {
        public UInt16 IlkZNo
        {
            get;
            set;
        }

        public UInt16 SonZNo
        {
            get;
            set;
        }
    }
}
