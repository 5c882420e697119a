/*
 * Response carrying an eYazarkasaKonumu and an eServisModu, a pair EchoStatusResponse also has.
 */
using LanraRex.Extension;
using LanraRex.Model;

namespace LanraRex.Response
{
    public class KasaKonumResponse : ResponseBase
    {
        public eYazarkasaKonumu KasaKonumu { get; set; }
        public eServisModu ServisModu { get; set; }
    }
}
