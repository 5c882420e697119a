/*
 * ExtendedResponse subtype adding a ZRaporuSaglam flag, false unless set.
 */
namespace LanraRex.Response
{
    public class HediyeDegisimKuponuResponse : ExtendedResponse
    {
        public bool ZRaporuSaglam { get; set; }
    }
}
