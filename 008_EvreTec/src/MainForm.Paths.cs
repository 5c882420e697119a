using System;
using System.IO;
using System.Windows.Forms;

namespace EvreTec
{
    public partial class MainForm : Form
    {
        public static String FSatisYedekKlasoru = "";
        public static String FExeDizini = "";

        /// <summary>
        /// All paths below are fixed on first use of this class and point into the executable's
        /// folder, whatever the working directory is.
        /// </summary>
        public class prjDosyaYollari
        {
            /// <summary>
            /// Static initializers run in the order written, so this must stay above the paths
            /// built from it.
            /// </summary>
            private static String prjExeDizini = Directory.GetParent(Application.ExecutablePath).ToString();
            public static String dosyaIslemKodu = prjExeDizini + @"\okcislemkodu.dat";
            public static String dosyaEntegreSonucu = prjExeDizini + @"\entegrasyonsonuc.dat";
            public static String dosyaEslestirmeler = prjExeDizini + @"\okceslestirmeler.dat";
            public static String dosyaFatura = prjExeDizini + @"\fatura.xml";
            public static String dosyaAyarlar = prjExeDizini + @"\okcayarlar.dat";
            public static String dosyaHataKodListesi = prjExeDizini + @"\hatakodListesi.dat";
            public static String dosyaKDVListesi = prjExeDizini + @"\okckdvlistesi.dat";
            public static String dosyaKisimListesi = prjExeDizini + @"\okckisimlistesi.dat";
            public static String dosyaFisLimitiListesi = prjExeDizini + @"\okcfislimitilistesi.dat";
            public static String dosyaSatisLog = prjExeDizini + @"\_satisLog.txt";
            public static String dosyaOdemeDegisti = prjExeDizini + @"\odemedegisti.dat";
        }
    }
}
