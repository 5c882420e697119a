/*
 * EkuRaporRequest subtype with four UInt16 values: IlkZNo and SonZNo, then IlkFisNo and SonFisNo.
 * Each ranges from 0 to 65535 and starts at 0.
 */
using System;
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class EkuIkiZNoFisNoReportRequest : EkuRaporRequest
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

        public UInt16 IlkFisNo
        {
            get;
            set;
        }

        public UInt16 SonFisNo
        {
            get;
            set;
        }
    }
}
