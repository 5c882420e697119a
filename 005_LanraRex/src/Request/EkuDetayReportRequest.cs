/*
 * EkuRaporRequest subtype that adds no members of its own.
 */
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class EkuDetayReportRequest : EkuRaporRequest
    {
    }
}
