using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;


public class Utility
{
    public class prjDosyaYollari
    {
        /// <summary>
        /// Paths are built once from the executable's folder, not the working directory, so the
        /// data files are found however the service is started.
        /// </summary>
        private static String prjExeDizini = System.IO.Directory.GetParent(Application.ExecutablePath).ToString();
        public static string dosyaIslemKodu = prjExeDizini + "\\okcislemkodu.dat";        
        public static string dosyaEntegreSonucu = prjExeDizini + "\\entegrasyonsonuc.dat";        
        public static string dosyaAyarlar = prjExeDizini + "\\okcayarlar.dat";
        public static string dosyaFatura = prjExeDizini + "\\fatura.xml"; 
        public static string dosyaEslestirmeler = prjExeDizini + "\\okceslestirmeler.dat"; 
        public static string dosyaKisimListesi = prjExeDizini + "\\okckisimlistesi.dat";  
        public static string dosyaKDVListesi = prjExeDizini + "\\okckdvlistesi.dat"; 
        public static string dosyaIslemSuresi = prjExeDizini + "\\okcislemsureleri.dat"; 

    }

    /// <summary>
    /// The numeric values are explicit, so they can be stored or exchanged as integers; renumbering
    /// would change what stored values mean.
    /// </summary>
    public enum enumMODLAR { modNONE = 0, modSATIS = 1, modZRAPORU = 2, modXRAPORU = 3, modEJMODE = 4, modSERVICEMODE = 5, modSETMODU = 6, modGETSCREEN = 7 };

    /// <summary>
    /// The loop starts at 1, so the result holds ACount - 1 copies: 3 and "-" give "--". A count of
    /// 0 or 1 gives an empty string.
    /// </summary>
    public static string GetStringOlustur(int ACount, string AValue)
    {
        string lsResult = string.Empty;
        // A new string is built on each pass, so the cost grows with the square of the count.
        for (int i = 1; i < ACount; ++i)
        {
            lsResult = lsResult + AValue;
        }
        return lsResult;
    }

    /// <summary>
    /// Codes outside 0..4 fall back to the long receipt text, even when a short name was asked for.
    /// </summary>
    public static string GetERPBelgeTipiAciklama(int aBelgeTipi, bool aKisaAdi)
    {
        try
        {
            switch (aBelgeTipi)
            {
                case 0:  return aKisaAdi ? "Fiş" : "Fiş işlemi";
                case 1:  return aKisaAdi ? "Fatura" : "Fatura işlemi";
                case 2: return aKisaAdi ? "E-Fatura" : "E-Fatura işlemi";
                case 3: return aKisaAdi ? "E-Arşiv" : "E-Arşiv işlemi"; 
                case 4: return aKisaAdi ? "Yemek Kartı" : "Yemek Kartı işlemi"; 
                default: return "Fiş işlemi";
            }
        }
        catch
        {
            return "Fiş işlemi";
        }
    }

    /// <summary>
    /// The long form adds " işlemi" to the name, so 1 gives "Fatura işlemi". Unknown codes already
    /// hold "Fiş işlemi", so the long form gives "Fiş işlemi işlemi".
    /// </summary>
    public static string GetBelgeTipiAciklama(int aBelgeTipi, bool aUzunAdiKullan)
    {
        String lsAciklama = "";
        try
        {
            switch (aBelgeTipi)
            {
                case 0: lsAciklama = "Fiş"; break;
                case 1: lsAciklama = "Fatura"; break;
                case 2: lsAciklama = "Gider Pusulasi"; break;
                case 3: lsAciklama = "Irsaliye"; break;
                case 4: lsAciklama = "Tahsilat Makbuzu"; break;
                case 5: lsAciklama = "Tediye Makbuzu"; break;
                case 6: lsAciklama = "Hediye Degisim Kuponu"; break;
                case 7: lsAciklama = "Mali Olmayan Belge"; break;
                case 8: lsAciklama = "Urun Iade Formu"; break;
                case 9: lsAciklama = "Yemek Çeki-Kartı"; break;
                case 10: lsAciklama = "Manuel Fatura"; break;
                case 11: lsAciklama = "E-Fatura"; break;
                case 12: lsAciklama = "E-Arşiv"; break;
                case 13: lsAciklama = "Avans"; break;
                case 14: lsAciklama = "Oto Park Giris Bilgi Fişi"; break;
                case 15: lsAciklama = "Fatura Tahsilat Belgesi"; break;
                case 16: lsAciklama = "Tadilat Fişi"; break;
                case 17: lsAciklama = "Cari Hesap Tahsilat Fişi"; break;

                default: lsAciklama = "Fiş işlemi"; break;
            }
            if (aUzunAdiKullan)
                return String.Format("{0} {1}", lsAciklama, "işlemi");
            else
                return lsAciklama;
        }
        catch 
        {
            return "Fiş işlemi";
        }
    }

    /// <summary>
    /// Maps the ERP codes used by GetERPBelgeTipiAciklama to the codes used by
    /// GetBelgeTipiAciklama: 2 becomes 11 and 3 becomes 12. Unknown codes, including 4, become 0.
    /// </summary>
    public static int GetERPBelgeTipiToOKCBelgeTipi(int aERPBelgeTipi)
    {
       try 
       {   	   
          switch (aERPBelgeTipi)
          {
              case 0: return 0;
              case 1: return 1;
              case 2: return 11;
              case 3: return 12;
              default: return 0;
          }
       }
       catch 
       {            
           return 0;
       }
    }

    public static string GetErpOdemeKoduAdi(int aOdemeKodu,string aPosTanimi)
    {
        try
        {
            // A POS name takes priority for codes 6 and 18, so "Pos (name)" replaces the plain
            // "Pos" and "Pos İade" labels. A null aPosTanimi is not equal to "", so it also takes
            // this path.
            if ((aOdemeKodu == 6 || aOdemeKodu == 18) && aPosTanimi != "")
                return String.Format("Pos ({0})", aPosTanimi);

            switch (aOdemeKodu)
            {
                case 1: return "Devir";
                case 2: return "Evrak";
                case 3: return "Nakit";
                case 4: return "Dekont";
                case 5: return "Kredi Kartı";
                case 17: return "Kredi Kartı İade";
                case 6: return "Pos";
                case 18: return "Pos İade";
                case 7: return "Çek";
                case 8: return "Senet";
                case 9: return "Fatura";
                case 10: return "İrsaliye";                
                case 12: return "Virman";
                case 13: return "Tahakkuk";
                case 14: return "Bonus";
                case 15: return "Servis";
                case 16: return "Sipariş";
                case 19: return "Taksit Virman";
                case 101: return "Özel İşlem 1";
                case 102: return "Özel İşlem 2";
                case 103: return "Özel İşlem 3";                
                case 104: return "Özel İşlem 4";                
                case 105: return "Özel İşlem 5";                
                default: return "Tanımsız Ödeme";
            }
        }
        catch 
        {
            return "Tanımsız Ödeme";
        }
    }

    public static string GetOKCOdemeKoduAdi(int aOdemeKodu)
    {
        try
        {
            switch (aOdemeKodu)
            {
                case 0: return "Nakit";
                case 1: return "EFT/Banka Pos";
                case 2: return "Kredi 2";
                case 81: return "Çek";
                case 92: return "Sodexo(YMK)";               
                default: return "Tanımsız Ödeme";
            }
        }
        catch
        {
            return "Tanımsız Ödeme";
        }
    }

    /// <summary>
    /// Day-first with no separators: 5 March 2024 at 14:07:09 gives "05032024140709".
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
    /// Same day-first order without the time: 5 March 2024 gives "05032024".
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
    /// This is Base64 encoding only, and anyone can reverse it. ASCII encoding turns every
    /// non-ASCII character into '?', so Turkish letters do not survive the round trip.
    /// </summary>
    public static string VeriSifrele(string AValue)
    {
        byte[] raw = Encoding.ASCII.GetBytes(AValue);
        string base64 = Convert.ToBase64String(raw);
        return base64;
    }

    /// <summary>
    /// Throws FormatException on text that is not valid Base64. The caller has to handle it.
    /// </summary>
    public static string VeriSifreCoz(string AValue)
    {
        Byte[] sres = Convert.FromBase64String(AValue);
        string cozsonuc = Encoding.ASCII.GetString(sres);
        return cozsonuc;
    }

    /// <summary>
    /// A failed parse sets lnResult to 0, which then becomes ADefault. Zero and negative input also
    /// give ADefault, so "0" and "-5" both return the default.
    /// </summary>
    public static int StrToIntDef(string AValue, int ADefault)
    {
        int lnResult = ADefault;
        Int32.TryParse(AValue, out lnResult);
        if (lnResult <= 0)
            lnResult = ADefault;
        return lnResult;
    }

    /// <summary>
    /// Same rule as StrToIntDef: unparsable, zero or negative input gives ADefault.
    /// </summary>
    public static long StrToInt64Def(string AValue, long ADefault)
    {
        long lnResult = ADefault;
        Int64.TryParse(AValue, out lnResult);
        if (lnResult <= 0)
            lnResult = ADefault;
        return lnResult;
    }

    /// <summary>
    /// Unlike StrToDecimalDef, this keeps zero and negative values. Any conversion failure gives
    /// ADefault. Parsing uses the current culture's decimal separator.
    /// </summary>
    public static decimal StrToDecimal(string AValue, Decimal ADefault)
    {
        try
        {
            return Convert.ToDecimal(AValue);
        }
        catch (Exception)
        {
            return ADefault;
        }
    }
    
    /// <summary>
    /// Unparsable, zero or negative input gives ADefault. Parsing uses the current culture, so
    /// "1,5" and "1.5" can give different results.
    /// </summary>
    public static decimal StrToDecimalDef(string AValue, Decimal ADefault)
    {
        decimal liResult = ADefault;
        Decimal.TryParse(AValue, out liResult);
        if (liResult <= 0)
            liResult = ADefault;
        return liResult;
    }

    /// <summary>
    /// Same rule as StrToDecimalDef: unparsable, zero or negative input gives ADefault.
    /// </summary>
    public static double StrToDoubleDef(string AValue, double ADefault)
    {
        double liResult = ADefault;
        Double.TryParse(AValue, out liResult);
        if (liResult <= 0)
            liResult = ADefault;
        return liResult;
    }

    public static double DecimalToDouble(decimal ATutar)
    {
        double primitiveVariable = (double)ATutar;
        try
        {
            return Convert.ToDouble(ATutar);
        }
        catch (Exception)
        {
            return primitiveVariable;
        }
    }
    
    /// <summary>
    /// The explicit cast runs before the try, so a NaN, infinity or out-of-range double throws
    /// OverflowException here and never reaches the catch.
    /// </summary>
    public static decimal DoubleToDecimal(double ATutar)
    {
        decimal primitiveVariable = (decimal)ATutar;
        try
        {
            return Convert.ToDecimal(ATutar);
        }
        catch (Exception)
        {
            return primitiveVariable;
        }
    }

    /// <summary>
    /// On equal values the second argument is returned.
    /// </summary>
    public static decimal MaxDecimal(decimal AValue1, decimal AValue2)
    {
        if (AValue1 > AValue2)
            return AValue1;
        else
            return AValue2;
    }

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
    /// Zero and negative values give 0. Multipliers below 1 count as 1. The cast truncates toward
    /// zero: 12.345 with 100 gives 1234.
    /// </summary>
    public static long DecimalToInt64(decimal AValue, int ACarpan = 1)
    {
        long lnResult = 0;
        if (AValue > 0) lnResult = (long)(AValue * Math.Max(ACarpan, 1));
        return lnResult;
    }

    /// <summary>
    /// Same rule as DecimalToInt64. A product above Int32.MaxValue throws OverflowException.
    /// </summary>
    public static int DecimalToInt32(decimal AValue, int ACarpan = 1)
    {
        int lnResult = 0;
        if (AValue > 0) lnResult = (int)(AValue * Math.Max(ACarpan, 1));
        return lnResult;
    }

    /// <summary>
    /// Reverses the scaling: 1234 with 100 gives 12.34. Zero and negative values give 0, and
    /// divisors below 1 count as 1.
    /// </summary>
    public static decimal Int64ToDecimal(long AValue, int ABolen = 1)
    {
        decimal lnResult = 0;
        if (AValue > 0) lnResult = ((decimal)AValue / Math.Max(ABolen, 1));
        return lnResult;
    }

    /// <summary>
    /// Returns the same names as GetOKCOdemeKoduAdi for the same codes.
    /// </summary>
    public static string GetOKCHataKoduAdi(int aOdemeKodu)
    {
        try
        {
            switch (aOdemeKodu)
            {
                case 0: return "Nakit";
                case 1: return "EFT/Banka Pos";
                case 2: return "Kredi 2";
                case 81: return "Çek";
                case 92: return "Sodexo(YMK)"; 
                default: return "Tanımsız Ödeme";
            }
        }
        catch
        {
            return "Tanımsız Ödeme";
        }
    }
}
