/*
 * Holds static state shared across the MainForm partial class, plus a nested class of file and
 * folder paths. Each path in prjDosyaYollari is built by appending a fixed name to the folder that
 * holds the running executable, and is resolved once when that nested type is first used.
 */
using System.Windows.Forms;
using System.IO;

namespace RalteBex
{
    public partial class MainForm
    {
        public static string
            FSatisYedekKlasoru = "";

        public static string
            FExeDizini = "";

        public static uint
            CurrentInterface = 0;

        public static ulong
            ActiveTransactionHandle = 0;



        public class prjDosyaYollari
        {
            public prjDosyaYollari()
            {
            } //constructor

            /// <summary>
            /// Static initializers run in textual order, so this field must stay above the paths
            /// built from it; placed below them, it would still be null and each path would be only
            /// its backslash-prefixed name.
            /// </summary>
            private static string prjExeDizini = Directory.GetParent(Application.ExecutablePath).ToString();
            public static string
                dosyaIslemKodu = prjExeDizini + "\\okcislemkodu.dat";
            public static string
                dosyaEntegreSonucu = prjExeDizini + "\\entegrasyonsonuc.dat";
            public static string
                dosyaEslestirmeler = prjExeDizini + "\\okceslestirmeler.dat";
            public static string
                dosyaFatura = prjExeDizini + "\\fatura.xml";
            public static string
                dosyaAyarlar = prjExeDizini + "\\okcayarlar.dat";
            public static string
                dosyaKDVListesi = prjExeDizini + "\\okckdvlistesi.dat";
            public static string
                dosyaKisimListesi = prjExeDizini + "\\okckisimlistesi.dat";
            public static string
                dosyaBankaListesi = prjExeDizini + "\\okcbankalistesi.dat";
            public static string
                dosyaYKartiListesi = prjExeDizini + "\\okcykartilistesi.dat";
            public static string
                dosyaGMPXMLDosyasi = prjExeDizini + "\\GMP.XML";
            /// <summary>
            /// Same value as the base folder, with no trailing backslash, so callers must add one
            /// before a file name.
            /// </summary>
            public static string
                dosyaProgramDizini = prjExeDizini;
            public static string
                dosyaLogDizini = prjExeDizini + "\\SybenoOKCLog";

        }
    }
}
