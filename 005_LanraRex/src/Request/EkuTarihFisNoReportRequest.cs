/*
 * EkuRaporRequest subtype pairing a DateTime Tarih with a UInt16 FisNo, which can hold 0 to 65535.
 */
using LanraRex.Extension;
using System;
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class EkuTarihFisNoReportRequest : EkuRaporRequest
    {
        public DateTime Tarih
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
