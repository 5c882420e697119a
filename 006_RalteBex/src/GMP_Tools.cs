/*
 * Converts between text and raw byte buffers. The two SetEncoding overloads decode bytes through
 * .NET encodings: one uses code page 65001 for a whole array, and the other uses the iso-8859-9
 * name for a slice. GetBytesFromString and GetStringFromBytes instead map chars and bytes one to
 * one through their own matching tables. The first writes a zero-terminated buffer and the second
 * reads one, so a string written by the first reads back through the second up to its terminator.
 * All methods are static and share no state.
 */
using System;
using System.Text;

namespace RalteBex
{
    class GMP_Tools
    {
        public static string SetEncoding(byte[] arr)
        {
	        // Decodes the whole array; a null array makes GetString throw.
	        return System.Text.Encoding.GetEncoding(65001).GetString(arr);
        }

        public static string SetEncoding(byte[] arr, int index, int len)
        {
            // Decodes only len bytes starting at index; a range that falls outside arr makes
            // GetString throw.
            return System.Text.Encoding.GetEncoding("iso-8859-9").GetString(arr, index, len);
        }

        /// <summary>
        /// Converts the passed String into a zero-terminated byte array on a character to character basis.
        /// </summary>
        /// <param name="str">String to convert</param>
        /// <returns>byte array</returns>
        public static byte[] GetBytesFromString(string str)
        {
            // Allocates one byte per char plus one for the terminator, so "Şu" gives three bytes:
            // 0xDE, 0x75, 0. A null str throws here.
            byte[] send = new byte[str.Length + 1];
            int pos = 0;
            foreach (char c in str)
            {
                // Each listed letter gets a fixed byte, and the table must stay mirrored in
                // GetStringFromBytes or text will not read back the same. Any other char up to
                // 0xFF is copied as its own value, and anything above becomes '?', so 'ä' gives
                // 0xE4 while 'ł' gives 0x3F.
                if (c == 'Ğ') send[pos] = 0xD0;
                else if (c == 'Ü') send[pos] = 0xDC;
                else if (c == 'Ş') send[pos] = 0xDE;
                else if (c == 'İ') send[pos] = 0xDD;
                else if (c == 'Ö') send[pos] = 0xD6;
                else if (c == 'Ç') send[pos] = 0xC7;
                else if (c == 'I') send[pos] = 0x49;
                else if (c == 'ğ') send[pos] = 0xF0;
                else if (c == 'ü') send[pos] = 0xFC;
                else if (c == 'ş') send[pos] = 0xFE;
                else if (c == 'i') send[pos] = 0x69;
                else if (c == 'ö') send[pos] = 0xF6;
                else if (c == 'ç') send[pos] = 0xE7;
                else if (c == 'ı') send[pos] = 0xFD;
                else if (c == '€') send[pos] = 0x80;
                else send[pos] = c > 0xFF ? (byte)'?' : Convert.ToByte(c);
                pos++;
            }
            // Writes the terminator that GetStringFromBytes stops at.
            send[pos] = 0;

            return send;
        }

        public static string GetStringFromBytes(byte[] byt)
        {
            string retVal = "";
            // Stops at the first zero byte or at the array end, whichever comes first, so {0xDE,
            // 0x75, 0, 0x41} reads as "Şu" and the 0x41 is never reached.
            for (int i = 0; i < byt.Length && byt[i] != 0; i++)
            {
                // Mirrors the table in GetBytesFromString; any other byte becomes the char with
                // the same numeric value.
                if (byt[i] == 0xD0) retVal += 'Ğ';
                else if (byt[i] == 0xDC) retVal += 'Ü';
                else if (byt[i] == 0xDE) retVal += 'Ş';
                else if (byt[i] == 0xDD) retVal += 'İ';
                else if (byt[i] == 0xD6) retVal += 'Ö';
                else if (byt[i] == 0xC7) retVal += 'Ç';
                else if (byt[i] == 0x49) retVal += 'I';
                else if (byt[i] == 0xF0) retVal += 'ğ';
                else if (byt[i] == 0xFC) retVal += 'ü';
                else if (byt[i] == 0xFE) retVal += 'ş';
                else if (byt[i] == 0x69) retVal += 'i';
                else if (byt[i] == 0xF6) retVal += 'ö';
                else if (byt[i] == 0xE7) retVal += 'ç';
                else if (byt[i] == 0xFD) retVal += 'ı';
                else if (byt[i] == 0x80) retVal += '€';
                else retVal += (char)byt[i];
            }
            return retVal;
        }
    }
}
