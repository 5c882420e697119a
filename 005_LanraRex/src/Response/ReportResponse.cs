/*
 * Response adding one RaporText string; ZReportResponse and EkuDetayReportResponse build on it.
 */
namespace LanraRex.Response
{
    public class ReportResponse : ResponseBase
    {
        public string RaporText { get; set; }

    }
}
