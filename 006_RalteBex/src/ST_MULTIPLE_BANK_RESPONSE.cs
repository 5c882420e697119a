/*
 * Pairs two short codes, bkmId and rescode, both zero until set.
 */
namespace RalteBex
{
    public class ST_MULTIPLE_BANK_RESPONSE
    {
        public short bkmId;
        public short rescode;

        public ST_MULTIPLE_BANK_RESPONSE()
        {
        }
    }
}
