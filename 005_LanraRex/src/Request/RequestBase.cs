using LanraRex.Model;

namespace LanraRex.Request
{
    /// <summary>
    /// Base of the requests; it adds nothing to the JSON a request is sent as.
    /// </summary>
    public class RequestBase
    {
        public RequestBase()
        {
        }
    }

    /// <summary>
    /// A request that may carry the manager credentials.
    /// </summary>
    public class YoneticiRequest : RequestBase
    {
        public Yonetici Yonetici { get; set; }
    }

    public class ReportRequest : RequestBase
    {
        public ReportRequest()
            : base()
        {
        }
    }

    public class ZReportRequest : YoneticiRequest
    {
    }

    public class XReportRequest : YoneticiRequest
    {
    }

    public class XReportOptRequest : YoneticiRequest
    {
    }

    public class YoneticiLoginRequest : RequestBase
    {
        public int YoneticiKodu { get; set; }
        public string Sifre { get; set; }
    }

    /// <summary>
    /// One item line of a sale.
    /// </summary>
    public class SatisRequest : RequestBase
    {
        public UrunHareket UrunHareket { get; set; }
    }
}
