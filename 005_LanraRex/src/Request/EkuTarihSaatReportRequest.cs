/*
 * EkuRaporRequest subtype with a single DateTime TarihSaat, which is DateTime.MinValue if unset.
 */
using LanraRex.Extension;
using System;
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class EkuTarihSaatReportRequest : EkuRaporRequest
    {
        public DateTime TarihSaat
        {
            get;
            set;
        }
    }
}
