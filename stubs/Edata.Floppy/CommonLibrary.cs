// Stand-in for the device maker's SDK (Edata.CommonLibrary), written from PriviRel's call sites; no real device or library behind it.
using System.Text;

namespace Edata.CommonLibrary
{
    /// <summary>Library-wide switches the program sets around its connection.</summary>
    public class FloppyKeys
    {
        private static readonly FloppyKeys FInstance = new FloppyKeys();

        public static FloppyKeys xGetInstance()
        {
            return FInstance;
        }

        public bool bUseEncryption { get; set; }
        public bool bInsertLog { get; set; }
        public int iScreenMode { get; set; }
    }

    public static class Converter
    {
        /// <summary>"4142" gives "AB": every two hex digits are one character.</summary>
        public static string strHexStringToStr(string AHex)
        {
            StringBuilder vSonuc = new StringBuilder();
            for (int i = 0; i + 1 < (AHex ?? "").Length; i += 2)
                vSonuc.Append((char)System.Convert.ToByte(AHex.Substring(i, 2), 16));
            return vSonuc.ToString();
        }

        internal static string strStrToHexString(string AText)
        {
            StringBuilder vSonuc = new StringBuilder();
            foreach (char c in AText)
                vSonuc.Append(((int)c).ToString("X2"));
            return vSonuc.ToString();
        }
    }
}
