/*
 * ReportRequest subtype with no members of its own; its constructor only calls base.
 */
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class FrsReportRequest : ReportRequest
    {
        public FrsReportRequest()
            : base()
        {

        }
    }

}
