/*
 * Response with EslesmeResponse's four strings plus EslesmeAktif and BilinmeyenIstemci flags. The
 * constructor sets the strings to string.Empty and both flags stay false.
 */
namespace LanraRex.Response
{
    public class EslesmeStatusResponse : ResponseBase
    {
        public string Marka { get; set; }
        public string Model { get; set; }
        public string SeriNo { get; set; }
        public string Versiyon { get; set; }
        public bool EslesmeAktif { get; set; }
        public bool BilinmeyenIstemci { get; set; }

        public EslesmeStatusResponse()
        {
            Marka = string.Empty;
            Model = string.Empty;
            SeriNo = string.Empty;
            Versiyon = string.Empty;
        }

    }
}
