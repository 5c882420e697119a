/*
 * EkuRaporRequest subtype with two DateTime values, IlkTarih and SonTarih, both DateTime.MinValue
 * until assigned.
 */
using LanraRex.Extension;
using System;
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class EkuIkiTarihSaatReportRequest : EkuRaporRequest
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
    }
}
