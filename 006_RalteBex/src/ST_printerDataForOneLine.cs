/*
 * Holds one printer line with its flag and length byte; line starts empty.
 */
namespace RalteBex
{
    public class ST_printerDataForOneLine
    {
        public uint Flag;
        public byte lineLen;
        public string line;

        public ST_printerDataForOneLine()
        {
            this.line = "";
        }
    }
}
