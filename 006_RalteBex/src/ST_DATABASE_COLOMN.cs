/*
 * Pairs a data string with an int type code; data starts null.
 */
namespace RalteBex
{
    public class ST_DATABASE_COLOMN
    {
        public int typeOfData;
        public string data;

        public ST_DATABASE_COLOMN()
        {
        }
    }
}
