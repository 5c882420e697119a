/*
 * Empty YoneticiRequest subtype that every Eku*ReportRequest here extends.
 */
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class EkuRaporRequest : YoneticiRequest
    {
    }
}
