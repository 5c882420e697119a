/*
 * EkuRaporRequest subtype with one DateTime Tarih, which is DateTime.MinValue unless assigned.
 */
using System;
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class EkuTekTarihReportRequest : EkuRaporRequest
    {
        public DateTime Tarih
        {
            get;
            set;
        }
    }
}
