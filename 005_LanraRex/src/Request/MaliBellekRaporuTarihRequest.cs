/*
 * YoneticiRequest subtype with DateTime bounds IlkTarih and SonTarih, the same pair as
 * EkuIkiTarihSaatReportRequest.
 */
using LanraRex.Extension;
using System;
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class MaliBellekRaporuTarihRequest : YoneticiRequest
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
