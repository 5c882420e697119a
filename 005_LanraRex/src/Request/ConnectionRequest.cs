/*
 * Request carrying an IpAddress string, an int Port and a XmlDenOku flag.
 */
using System;
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class ConnectionRequest : RequestBase
    {
        public string IpAddress { get; set; }
        public int Port { get; set; }
        public Boolean XmlDenOku { get; set; }

    }
}
