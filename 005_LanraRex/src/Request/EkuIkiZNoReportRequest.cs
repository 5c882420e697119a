/*
 * EkuRaporRequest subtype with two UInt16 values, IlkZNo and SonZNo, each ranging from 0 to 65535.
 */
using System;
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class EkuIkiZNoReportRequest : EkuRaporRequest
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
