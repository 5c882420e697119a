/*
 * Request carrying an int KasiyerNo, KasiyerAdi and Password strings, and a LogOut flag.
 */
using System.Xml.Serialization;

namespace LanraRex.Request
{
    public class KasiyerLoginRequest : RequestBase
    {
        public int KasiyerNo { get; set; }
        public string KasiyerAdi { get; set; }
        public string Password { get; set; }
        public bool LogOut { get; set; }
    }
}
