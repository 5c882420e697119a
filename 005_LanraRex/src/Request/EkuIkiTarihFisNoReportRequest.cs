/*
 * EkuRaporRequest subtype with DateTime bounds IlkTarih and SonTarih and UInt16 bounds IlkFisNo
 * and SonFisNo. Being UInt16, each number is limited to 0 through 65535.
 */
using LanraRex.Extension;
using System;
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class EkuIkiTarihFisNoReportRequest : EkuRaporRequest
    {
        public DateTime IlkTarih
        {
            get;
            set;
        }

        public DateTime SonTarih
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
