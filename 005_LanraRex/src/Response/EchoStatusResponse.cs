/*
 * Response with eYazarkasaKonumu and eServisModu values, the same pair KasaKonumResponse has, plus
 * SicilNo, OkcVersiyon, AktifKasiyerAdi, a short AktifKasiyerNo, OkcTarihSaat and a
 * ProtocolVersion string.
 */
using System;
using LanraRex.Extension;
using LanraRex.Model;

namespace LanraRex.Response
{
    public class EchoStatusResponse : ResponseBase
    {
        public eYazarkasaKonumu KasaKonumu { get; set; }
        public eServisModu ServisModu { get; set; }
        public string SicilNo { get; set; }
        public string OkcVersiyon { get; set; }
        public string AktifKasiyerAdi { get; set; }
        public short AktifKasiyerNo { get; set; }
        public DateTime OkcTarihSaat { get; set; }
        public string  ProtocolVersion{ get; set; }
    }
}
