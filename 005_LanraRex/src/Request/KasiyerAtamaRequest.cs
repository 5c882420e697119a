/*
 * Request carrying a list of Kasiyer entries, which stays null until a caller assigns it.
 */
using LanraRex.Extension;
using LanraRex.Model;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class KasiyerAtamaRequest : RequestBase
    {
        public List<Kasiyer> Kasiyerler { get; set; }
    }
}
