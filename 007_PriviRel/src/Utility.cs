/*
 * Static helpers for the rest of the program. They turn numeric codes into Turkish display texts,
 * with a fixed fallback text for unknown codes; the codes cover document types, ERP payment kinds,
 * and device payment and error codes. They also format timestamps for file and folder names,
 * convert text to and from Base64, parse strings to numbers with a caller-given default, and scale
 * amounts between decimal and whole numbers. The methods keep no state; the only shared state is
 * prjDosyaYollari's static paths, all built from the executable's folder.
 */
using Edata;
using System;
using System.Linq;
using System.Windows.Forms;

namespace PriviRel.Utility;
public class Utility
{
    public enum enumMODLAR
    {
        modNONE,
        modSATIS,
        modZRAPORU,
        modXRAPORU,
        modEJMODE,
        modSERVICEMODE,
        modSETMODU,
        modGETSCREEN
    }
    /// <summary>
    /// The loop runs from 1 up to but not including ACount, so AValue is appended ACount-1 times:
    /// ACount 3 with "-" gives "--", and an ACount of 1 or less gives an empty string.
    /// </summary>
    public static string GetStringOlustur(int ACount, string AValue)
    {
        string tbOlustur = string.Empty;
        for (int j = 1; j < ACount; j++)
        {
            tbOlustur = tbOlustur + AValue;
        }

        return tbOlustur;
    }
    /// <summary>
    /// Types 0 to 4 have their own texts; any other number gets the same text as type 0, so an
    /// unknown type cannot be told apart from 0 by its text.
    /// </summary>
    public static string GetBelgeTipiAciklama(int aBelgeTipi)
    {
        try
        {
            switch (aBelgeTipi)
            {
                case 0:
                    { return "Fiş işlemi"; }
                case 1:
                    { return "Fatura işlemi"; }
                case 2:
                    { return "E-Fatura işlemi"; }
                case 3:
                    { return "E-Arşiv işlemi"; }
                case 4:
                    { return "Yemek Kartı işlemi"; }
                default:
                    {
                        return "Fiş işlemi";
                    }
            }
        }
        catch (Exception)
        {
            return "Fiş işlemi";
        }
    }
    public static string GetErpOdemeKoduAdi(int aOdemeKodu, string aPosTanimi)
    {
        try
        {
            // A POS sale (6) and its refund (18) both become "Pos (name)" when a name is given, so
            // the refund text below appears only with an empty name. A null name also passes this
            // test and gives "Pos ()" because String.Format writes null as empty.
            if ((aOdemeKodu == 6 || aOdemeKodu == 18) && aPosTanimi != "")
                return String.Format("Pos ({0})", aPosTanimi);

            // Unlisted codes fall to "Tanımsız Ödeme": 0, 11, 20 to 100, and anything above 105.
            switch (aOdemeKodu)
            {
                case 1:
                    {
                        return "Devir";
                    }
                case 2:
                    {
                        return "Evrak";
                    }
                case 3:
                    {
                        return "Nakit";
                    }
                case 4:
                    {
                        return "Dekont";
                    }
                case 5:
                    {
                        return "Kredi Kartı";
                    }
                case 17:
                    {
                        return "Kredi Kartı İade";
                    }
                case 6:
                    {
                        return "Pos";
                    }
                case 18:
                    {
                        return "Pos İade";
                    }
                case 7:
                    {
                        return "Çek";
                    }
                case 8:
                    {
                        return "Senet";
                    }
                case 9:
                    {
                        return "Fatura";
                    }
                case 10:
                    {
                        return "İrsaliye";
                    }
                case 12:
                    {
                        return "Virman";
                    }
                case 13:
                    {
                        return "Tahakkuk";
                    }
                case 14:
                    {
                        return "Bonus";
                    }
                case 15:
                    {
                        return "Servis";
                    }
                case 16:
                    {
                        return "Sipariş";
                    }
                case 19:
                    {
                        return "Taksit Virman";
                    }
                case 101:
                    {
                        return "Özel İşlem 1";
                    }
                case 102:
                    {
                        return "Özel İşlem 2";
                    }
                case 103:
                    {
                        return "Özel İşlem 3";
                    }
                case 104:
                    {
                        return "Özel İşlem 4";
                    }
                case 105:
                    {
                        return "Özel İşlem 5";
                    }
                default:
                    {
                        return "Tanımsız Ödeme";
                    }
            }
        }
        catch (Exception)
        {
            return "Tanımsız Ödeme";
        }
    }
    /// <summary>
    /// Code 0 and every unlisted code give the same "Tanımsız Ödeme" text; 1, 2, 9 and 11 are the
    /// values named in enumODEMESEKLI.
    /// </summary>
    public static string GetOKCOdemeKoduAdi(int aOdemeKodu)
    {
        try
        {
            switch (aOdemeKodu)
            {
                case 0:
                    {
                        return "Tanımsız Ödeme";
                    }
                case 1:
                    {
                        return "Nakit";
                    }
                case 2:
                    {
                        return "Kredi Kartı";
                    }
                case 3:
                    {
                        return "Çek";
                    }
                case 4:
                    {
                        return "Döviz";
                    }
                case 5:
                    {
                        return "E-Ticaret";
                    }
                case 6:
                    {
                        return "Kartsız Ödeme";
                    }
                case 7:
                    {
                        return "Mobil Ödeme";
                    }
                case 8:
                    {
                        return "Tedavi Ödemesi";
                    }
                case 9:
                    {
                        return "NOT_PAID";
                    }
                case 10:
                    {
                        return "Yemek Kartı";
                    }
                case 11:
                    {
                        return "Kredi Kartı2";
                    }
                default:
                    {
                        return "Tanımsız Ödeme";
                    }
            }
        }
        catch (Exception)
        {
            return "Tanımsız Ödeme";
        }
    }
    /// <summary>
    /// Builds a 14-digit stamp with no separators: two-digit day, month, four-digit year, then
    /// 24-hour hour, minutes and seconds. Two stamps are equal only within the same second.
    /// </summary>
    public static string GetFormatDateFaturaXMLAdi(DateTime ATarih)
    {
        try
        {
            return ATarih.ToString("ddMMyyyyHHmmss");
        }
        catch (Exception)
        {
            return DateTime.Now.ToString("ddMMyyyyHHmmss");
        }
    }
    /// <summary>
    /// Uses the same day-month-year digits as GetFormatDateFaturaXMLAdi without the time, so every
    /// call within one day gives one folder name.
    /// </summary>
    public static string GetFormatDateKlasorAdi(DateTime ATarih)
    {
        try
        {
            return ATarih.ToString("ddMMyyyy");
        }
        catch (Exception)
        {
            return DateTime.Now.ToString("ddMMyyyy");
        }
    }
    /// <summary>
    /// Plain Base64 of the ASCII bytes with no key, reversed by VeriSifreCoz; "ab" gives "YWI=".
    /// ASCII encoding turns each non-ASCII character, Turkish letters included, into '?', so such
    /// characters do not survive the round trip.
    /// </summary>
    public static String VeriSifrele(String AValue)
    {
        byte[] bytes = System.Text.Encoding.ASCII.GetBytes(AValue);
        var sonuc = System.Convert.ToBase64String(bytes);
        return sonuc;
    }
    /// <summary>
    /// FromBase64String throws FormatException on text that is not valid Base64, and nothing here
    /// catches it.
    /// </summary>
    public static String VeriSifreCoz(String AValue)
    {
        byte[] data = System.Convert.FromBase64String(AValue);
        var sonuc = System.Text.Encoding.ASCII.GetString(data);
        return sonuc;
    }
    /// <summary>
    /// TryParse writes 0 to vSonuc when it fails, which is why the failure branch puts aDefault
    /// back. "12" gives 12, while "12.5", "abc", null, "" or a number past int's range give
    /// aDefault.
    /// </summary>
    public static int StrToIntDef(string aValue, int aDefault)
    {
        int vSonuc = aDefault;
        if (string.IsNullOrEmpty(aValue))
            vSonuc = aDefault;
        else if (!int.TryParse(aValue, out vSonuc))
            vSonuc = aDefault;

        return vSonuc;
    }
    public static long StrToInt64Def(string aValue, long aDefault)
    {
        long vSonuc = aDefault;
        if (string.IsNullOrEmpty(aValue))
            vSonuc = aDefault;
        else if (!long.TryParse(aValue, out vSonuc))
            vSonuc = aDefault;

        return vSonuc;
    }
    /// <summary>
    /// Unlike StrToDecimalDef, a null AValue gives 0 here because Convert.ToDecimal returns 0 for a
    /// null string. An empty or unparsable string throws FormatException and so gives ADefault.
    /// </summary>
    public static decimal StrToDecimal(string AValue, decimal ADefault)
    {
        try
        {
            return System.Convert.ToDecimal(AValue);
        }
        catch (Exception)
        {
            return ADefault;
        }
    }
    /// <summary>
    /// decimal.TryParse reads the current culture's separators, so the same text can give different
    /// values, or fail, under different cultures.
    /// </summary>
    public static decimal StrToDecimalDef(string aValue, decimal aDefault)
    {
        decimal vSonuc = aDefault;
        if (string.IsNullOrEmpty(aValue))
            vSonuc = aDefault;
        else if (!decimal.TryParse(aValue, out vSonuc))
            vSonuc = aDefault;

        return vSonuc;
    }
    public static double StrToDoubleDef(string aValue, double aDefault)
    {
        double vSonuc = aDefault;
        if (string.IsNullOrEmpty(aValue))
            vSonuc = aDefault;
        else if (!double.TryParse(aValue, out vSonuc))
            vSonuc = aDefault;

        return vSonuc;
    }
    public static Double DecimalToDouble(Decimal ATutar)
    {
        Double sonuc = (Double)ATutar;
        try
        {
            return System.Convert.ToDouble(ATutar);
        }
        catch (Exception)
        {
            return sonuc;
        }
    }
    /// <summary>
    /// The cast runs before the try, so NaN, infinity or a magnitude past decimal's range throws
    /// OverflowException straight to the caller instead of reaching the catch.
    /// </summary>
    public static Decimal DoubleToDecimal(double ATutar)
    {
        Decimal sonuc = (Decimal)ATutar;
        try
        {
            return System.Convert.ToDecimal(ATutar);
        }
        catch (Exception)
        {
            return sonuc;
        }
    }
    /// <summary>
    /// On a tie the second argument wins, which decides the scale returned for equal decimals such
    /// as 1.0 and 1.00.
    /// </summary>
    public static decimal MaxDecimal(decimal AValue1, decimal AValue2)
    {
        if (AValue1 > AValue2)
            return AValue1;
        else
            return AValue2;
    }
    /// <summary>
    /// Any comparison with NaN is false, so MaxDouble(NaN, 3) gives 3 while MaxDouble(3, NaN) gives
    /// NaN.
    /// </summary>
    public static double MaxDouble(double AValue1, double AValue2)
    {
        if (AValue1 > AValue2)
            return AValue1;
        else
            return AValue2;
    }
    public static int MaxInteger(int AValue1, int AValue2)
    {
        if (AValue1 > AValue2)
            return AValue1;
        else
            return AValue2;
    }
    /// <summary>
    /// Zero or negative amounts give 0, a multiplier below 1 counts as 1, and the cast truncates
    /// toward zero: 12.345 with ACarpan 100 is 1234.5, returned as 1234. A product past Int64's
    /// range throws OverflowException.
    /// </summary>
    public static Int64 DecimalToInt64(Decimal AValue, int ACarpan = 1)
    {
        Int64 sonuc = 0;
        if (AValue > 0)
            sonuc = (Int64)(AValue * (decimal)(Math.Max(ACarpan, 1)));

        return sonuc;
    }
    /// <summary>
    /// Same steps as DecimalToInt64, but within Int32's limit: 30,000,000 with ACarpan 100 is
    /// 3,000,000,000, above 2,147,483,647, so the cast throws OverflowException.
    /// </summary>
    public static Int32 DecimalToInt32(Decimal AValue, int ACarpan = 1)
    {
        Int32 sonuc = 0;
        if (AValue > 0)
            sonuc = (Int32)(AValue * (decimal)(Math.Max(ACarpan, 1)));

        return sonuc;
    }
    /// <summary>
    /// Zero or negative values give 0 and a divisor below 1 counts as 1. The decimal division is
    /// exact, so 1234 with ABolen 100 gives 12.34, undoing DecimalToInt64 for positive amounts with
    /// no more decimals than the factor covers.
    /// </summary>
    public static Decimal Int64ToDecimal(Int64 AValue, int ABolen = 1)
    {
        Decimal sonuc = 0;
        if (AValue > 0)
            sonuc = (Decimal)AValue / (Math.Max(ABolen, 1));

        return sonuc;
    }
    /// <summary>
    /// Returns the same texts as GetOKCOdemeKoduAdi for every code except 5, whose text here is
    /// "E-Ticaretı".
    /// </summary>
    public static string GetOKCHataKoduAdi(int aOdemeKodu)
    {
        try
        {
            switch (aOdemeKodu)
            {
                case 0:
                    {
                        return "Tanımsız Ödeme";
                    }
                case 1:
                    {
                        return "Nakit";
                    }
                case 2:
                    {
                        return "Kredi Kartı";
                    }
                case 3:
                    {
                        return "Çek";
                    }
                case 4:
                    {
                        return "Döviz";
                    }
                case 5:
                    {
                        return "E-Ticaretı";
                    }
                case 6:
                    {
                        return "Kartsız Ödeme";
                    }
                case 7:
                    {
                        return "Mobil Ödeme";
                    }
                case 8:
                    {
                        return "Tedavi Ödemesi";
                    }
                case 9:
                    {
                        return "NOT_PAID";
                    }
                case 10:
                    {
                        return "Yemek Kartı";
                    }
                case 11:
                    {
                        return "Kredi Kartı2";
                    }
                default:
                    {
                        return "Tanımsız Ödeme";
                    }
            }
        }
        catch (Exception)
        {
            return "Tanımsız Ödeme";
        }
    }
    /// <summary>
    /// Each path is computed once, when the class is first used, as a file directly inside the
    /// running executable's folder, joined with a backslash. The fields are public and not
    /// readonly, so any code can replace a path.
    /// </summary>
    public class prjDosyaYollari
    {
        /// <summary>
        /// Static initializers run in declaration order, so this field must stay above the ones
        /// that use it. Placed lower, it would still be null when they are built, and String.Concat
        /// would treat it as empty, giving paths like "\okcislemkodu.dat".
        /// </summary>
        static string prjExeDizini = System.IO.Directory.GetParent(Application.ExecutablePath).ToString();
        public static string dosyaIslemKodu = String.Concat(prjExeDizini, "\\okcislemkodu.dat");
        public static string dosyaEntegreSonucu = String.Concat(prjExeDizini, "\\entegrasyonsonuc.dat");
        public static string dosyaAyarlar = String.Concat(prjExeDizini, "\\okcayarlar.dat");
        public static string dosyaFatura = String.Concat(prjExeDizini, "\\fatura.xml");
        public static string dosyaEslestirmeler = String.Concat(prjExeDizini, "\\okceslestirmeler.dat");
        public static string dosyaKisimListesi = String.Concat(prjExeDizini, "\\okckisimlistesi.dat");
        public static string dosyaKDVListesi = String.Concat(prjExeDizini, "\\okckdvlistesi.dat");
        public static string dosyaOKCDLL = String.Concat(prjExeDizini, "\\Edata.Floppy.dll");
        public static string dosyafloppyIni = String.Concat(prjExeDizini, "\\floppy.ini");

    }
}
/// <summary>
/// ERP payment types (ISLEM_TURU) in GetErpOdemeKoduAdi's numbering: 5 is "Kredi Kartı"; 6 is "Pos",
/// the sale type that carries a POS name (18 is its refund), which the company-card line clears.
/// </summary>
public enum enumERPISLEMTURLERI
{
    erpOdemeKrediKarti = 5,
    erpOdemeFirmaKrediKarti = 6
}
/// <summary>
/// Device payment codes in GetOKCOdemeKoduAdi's numbering, cast as they are to ENUM_PAYMENT_TYPE: 1 "Nakit" and
/// 11 "Kredi Kartı2" bound the valid codes, 2 "Kredi Kartı", 9 "NOT_PAID" for the remainder left unpaid.
/// </summary>
public enum enumODEMESEKLI
{
    ENUM_PAYMENT_TYPE_CASH = 1,
    ENUM_PAYMENT_TYPE_OF_CREDIT_CARD = 2,
    ENUM_PAYMENT_TYPE_OF_BROKEN_PAYMENT = 9,
    ENUM_PAYMENT_TYPE_OF_TICKET_2 = 11
}
