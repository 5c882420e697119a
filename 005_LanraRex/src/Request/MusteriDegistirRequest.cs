/*
 * Request carrying one MusteriModel Cari, which is null until set.
 */
using LanraRex.Model;
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class MusteriDegistirRequest : RequestBase
    {

        public MusteriModel Cari { get; set; }

    }
}
