/*
 * ReportResponse subtype, so it also carries RaporText. It adds MaliBellekNo, FisBasligi, four
 * single EkuKayit values, three uint size figures and an EkuKayit array, ZKayit.
 */
using LanraRex.Extension;
using LanraRex.Model;

namespace LanraRex.Response
{
    public class EkuDetayReportResponse : ReportResponse
    {
        /// <summary>
        /// A byte here, whereas the EKUNo on ExtendedResponse is a UInt16.
        /// </summary>
        public byte EKUNo { get; set; }
        public string MaliBellekNo { get; set; }
        public EkuKayit IlkFis { get; set; }
        public EkuKayit Sonfis { get; set; }
        public EkuKayit IlkZ { get; set; }
        public EkuKayit SonZ { get; set; }
        public uint DoluAlan { get; set; }
        public uint BosAlan { get; set; }
        public uint ToplamAlan { get; set; }
        public string FisBasligi { get; set; }

        public EkuKayit[] ZKayit { get; set; }

    }
}
