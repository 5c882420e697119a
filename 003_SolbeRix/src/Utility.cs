/*
 * Static helpers shared by the program: file paths beside the executable, lookups that turn
 * numeric device, sale, error-detail and document-type codes into Turkish text, date-to-digit
 * formatting, conversion between decimal amounts and scaled integers, and string-to-number parsing
 * that falls back to a default. Every member is static, and only the path fields hold state; they
 * are computed once, when prjDosyaYollari is first used. The code lookups do not pass exceptions
 * to the caller: unknown codes get a fallback text, and the catch blocks return an empty or
 * default string.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;


public class Utility
{
    public class prjDosyaYollari
    {
        /// <summary>
        /// Holds the folder that contains the running executable, taken from
        /// Application.ExecutablePath. Every path below is this folder, a backslash and a fixed
        /// file name, so the current working directory has no effect on where the files are read or
        /// written.
        /// </summary>
        private static string prjExeDizini = Directory.GetParent(Application.ExecutablePath).ToString();

        /// <summary>
        /// These fields are public static but not readonly, so any code can repoint a file. Static
        /// initializers run in textual order, so prjExeDizini is already set when these are built.
        /// </summary>
        public static string dosyaAyarlar = prjExeDizini + "\\ayarlar.dat";
        public static string dosyaEslestirmeler = prjExeDizini + "\\eslestirmeler.dat";
        public static string dosyaIslemKodu = prjExeDizini + "\\okcislemkodu.dat";
        public static string dosyaFatura = prjExeDizini + "\\fatura.xml";
        public static string dosyaEntegreSonucu = prjExeDizini + "\\entegrasyonsonuc.dat";
        public static string dosyaSatisLog = prjExeDizini + "\\satislog.txt";
        public static string dosyaSatisSonucu = prjExeDizini + "\\satissonucu.dat";
        public static string dosyaOdemeSonucu = prjExeDizini + "\\odemesonuc.dat";
        public static string dosyaGenelBilgi = prjExeDizini + "\\genelbilgiler.txt";
    };

    /// <summary>
    /// Each value is fixed explicitly from 0 to 7, so the integers stay stable if they are stored
    /// or exchanged; modNONE is what a default-initialized field of this type holds.
    /// </summary>
    public enum enumMODLAR
    {
        modNONE = 0,
        modSATIS = 1,
        modZRAPORU = 2,
        modXRAPORU = 3,
        modEJMODE = 4,
        modSERVICEMODE = 5,
        modSETMODU = 6,
        modGETSCREEN = 7
    };

    /// <summary>
    /// Maps error-detail codes 0 to 41 to a description. Any other code, including a negative one,
    /// gets the undefined-detail text after the switch, and the catch returns an empty string.
    /// </summary>
    public static string GetHataDetayDurumMesaji(int aMesajKodu)
    {
        try
        {
            // The trailing comments name the constant for each number, but the switch matches only
            // the integer, so renumbering a case changes which text a code gets.
            switch (aMesajKodu)
            {
                case 0:// klcde_HDETAY_YOK
                    return "Hata detay kodu yok";
                case 1:// klcde_HDETAY_ARG_BAS
                    return "Boş argüment başlangıcı";
                case 2:// klcde_HDETAY_BOS_CSERINO
                    return "Boş Cihaz seri no";
                case 3:// klcde_HDETAY_BOS_IP
                    return "Boş IP adresi";
                case 4:// klcde_HDETAY_BOS_CDURUM
                    return "Boş cihaz durumu";
                case 5:// klcde_HDETAY_BOS_SDURUM
                    return "Boş satış durumu";
                case 6:// klcde_HDETAY_BOS_STOPLAM
                    return "Boş satış toplamı";
                case 7:// klcde_HDETAY_BOS_SMAKBUZ
                    return "Boş satış makbuzu";
                case 8:// klcde_HDETAY_BOS_SOGE
                    return "Boş satış öğesi";
                case 9:// klcde_HDETAY_BOS_SOGE
                    return "Boş çoklu satış ögesi";
                case 10:// klcde_HDETAY_BOS_FBILGI
                    return "Boş fatura verisi";
                case 11:// klcde_HDETAY_BOS_ACQIDLIST
                    return "Boş AcquirerIds";
                case 12:// klcde_HDETAY_BOS_ACQIDLIST_S
                    return "Boş AcquirerIds boyutu";
                case 13:// klcde_HDETAY_BOS_ZNO
                    return "Boş Zrapor no";
                case 14:// klcde_HDETAY_BOS_ZMANI
                    return "Boş zaman bilgisi";
                case 15:// klcde_HDETAY_BOS_YTK
                    return "Boş yazıcı metin kodlama";
                case 16:// klcde_HDETAY_BOS_YTEXT
                    return "Boş yazıcı metni";
                case 17:// klcde_HDETAY_BOS_YTYPE
                    return "Boş yazıcı metin biçimi";
                case 18:// klcde_HDETAY_BOS_FISLIMIT
                    return "Boş fiş limiti";
                case 19:// klcde_HDETAY_ARG_SON
                    return "Boş argüment sonu";
                case 20:// klcde_HDETAY_GCSERINO
                    return "Geçersiz argüment başlangıcı";
                case 21:// klcde_HDETAY_GCSERINO
                    return "Geçersiz cihaz seri no";
                case 22:// klcde_HDETAY_GIP
                    return "Geçersiz IP adresi";
                case 23:// klcde_HDETAY_GTCPIP
                    return "Geçersiz Port numarası";
                case 24:// klcde_HDETAY_GMUSTERIID
                    return "Geçersiz müşteri ID";
                case 25:// klcde_HDETAY_GMUSTERIVNO
                    return "Geçersiz müşteri vergi no";
                case 26:// klcde_HDETAY_GBFIYAT
                    return "Geçersiz birim fiyat";
                case 27:// klcde_HDETAY_GBOLUM
                    return "Geçersiz kısım bilgisi";
                case 28:// klcde_HDETAY_GISK_YUZDE
                    return "Geçersiz indirim oranı";
                case 29:// klcde_HDETAY_GISK_TUTAR
                    return "Geçersiz indirim tutarı";
                case 30:// klcde_HDETAY_GBIRIM
                    return "Geçersiz birim";
                case 31:// klcde_HDETAY_GKALEM_SAY
                    return "Geçersiz satış kalemi sayısı";
                case 32:// klcde_HDETAY_GFAT_TIP
                    return "Geçersiz fatura türü";
                case 33:// klcde_HDETAY_GMUSTERI_TIP
                    return "Geçersiz müşteri tipi";
                case 34:// klcde_HDETAY_GSLIP_SAYI
                    return "Geçersiz Slip sayısı";
                case 35:// klcde_HDETAY_GFATURA_NO
                    return "Geçersiz fatura no";
                case 36:// klcde_HDETAY_GMAKBUZ_NO
                    return "Geçersiz makbuz no";
                case 37:// klcde_HDETAY_GZRAPORNO
                    return "Geçersiz Zrapor no";
                case 38:// klcde_HDETAY_GYTK
                    return "Geçersiz yazıcı metin kodlama";
                case 39:// klcde_HDETAY_GODEME_T
                    return "Geçersiz ödeme tutarı";
                case 40:// klcde_HDETAY_GBOS_SAT_SAY
                    return "Geçersiz boş satır sayısı";
                case 41:// klcde_HDETAY_ARG_SON
                    return "Geçersiz argüment sonu";
            }
            // Reached for every code outside 0 to 41. This gives callers a non-empty string
            // instead of null.
            return "Tanımsız hata detayı";
        }
        catch { return ""; }
    }

    /// <summary>
    /// Maps cash-register state codes 0 to 13 to a description. Other codes get the undefined-state
    /// text, and the catch yields an empty string.
    /// </summary>
    public static string GetYazarkasaDurumMesaji(int AMesajKodu)
    {
        try
        {
            switch (AMesajKodu)
            {
                case 0: //pdsdurum_baslangic_konumu:
                    return "Cihaz başlangıç konumunda";
                case 1: //pdsdurum_satis_girisi_konumunda
                    return "Cihaz satış girişi konumunda";
                case 2: //pdsdurum_servis_konumunda:
                    return "Cihaz servis konumunda";
                case 3: //pdsdurum_alinamadi:
                    return "Yazarkasa durumu alınamadı";
                case 4:// pdsdurum_login_konumu
                    return "Cihaz login konumunda";
                case 5: //pdsdurum_satis_konumu:
                    return "Cihaz satış konumunda";
                case 6: //pdsdurum_faturali_konum:
                    return "Cihaz faturalı satış konumunda";
                case 7: //pdsdurum_menu_konumu:
                    return "Cihaz menü konumunda";
                case 8: //pdsdurum_rapor_konumu:
                    return "Cihaz rapor konumunda";
                case 9: //pdsdurum_zraporu_gerekli:
                    return "'Z' Raporu alınması gerekli";
                case 10: //pdsdurum_slip_basiliyor:
                    return "İşyeri slibi basılıyor";
                case 11: //pdsdurum_kart_bekleniyor:
                    return "Kartlı işlem sonrası kartın hala cihaza takılı olup olmadığı kontrol ediliyor";
                case 12: //pdsdurum_kartli_islem_bekleniyor:
                    return "Yazarkasa üzerinde çalışan banka, yemek kartı vb tahsilat uyguması etkin";
                case 13: //pdsdurum_satisparcali_iptal:
                    return "Parçalı ödeme ya da faturalı satışın müşteri ve fatura bilgileri alma aşamasında satış iptal edildi.Cihazdan karttan yapılan çekimi işlemini iptal edilmesi gerek.";
            }
            return "Tanımsız yazarkasa durumu";
        }
        catch { return ""; }
    }

    /// <summary>
    /// Maps sale-state codes 0 to 15 to a description. Codes 7 to 14 report item limits or invalid
    /// item data rather than a waiting state, and anything outside the range gets the
    /// undefined-sale text.
    /// </summary>
    public static string GetSatisDurumMesaji(int aMesajKodu)
    {
        try
        {
            switch (aMesajKodu)
            {
                case 0:// sdurum_bosta
                    return "Satış boşta";
                case 1:// sdurum_giris_bkleniyor
                    return "Satış Giriş Bekleniyor";
                case 2:// sdurum_iptal_bklenmiyor
                    return "Son ürün iptali bekleniliyor";
                case 3:// sdurum_iptal_cevap
                    return "Satış iptal cevabı bekleniyor";
                case 4:// sdurum_bolum_bekleniyor
                    return "Satışı Bölüm Bekleniyor";
                case 5:// sdurum_kimlik_bekleniyor
                    return "Müşteri kimlik bilgileri bekleniyor";
                case 6:// sdurum_tamamlanıyor
                    return "Satışın tamamlanması bekleniliyor";
                case 7:// so_miktar_limit_ugradi
                    return "Son ürünle satış miktarı limit aşıldı!";
                case 8:// so_tutar_limit_ugradi
                    return "Son urunle satiş tutar limiti aşıldı!";
                case 9:// so_hata_urun_isim
                    return "Geçersiz ürün adı";
                case 10:// so_hata_tutar_kisim
                    return "Geçersiz kısım bilgisi";
                case 11:// so_hata_tutar_kdv
                    return "Geçersiz KDV Oranı";
                case 12:// so_hata_tutar_tanimsiz
                    return "Tanımsız kısım bilgisi";
                case 13:// so_hata_kdv_tanimsiz
                    return "Tanımsız KDV Oran";
                case 14:// so_hata_satis_yok
                    return "Geçersiz satış tutarı";
                case 15:// sdurum_kesinlesmis_satis
                    return "Kesinleşmiş satış";
            }
            return "Tanımsız satış durumu";
        }
        catch { return ""; }
    }

    /// <summary>
    /// Builds a string by appending AValue repeatedly to an empty start.
    /// </summary>
    public static string GetStringOlustur(int ACount, string AValue)
    {
        string gecici = string.Empty;

        // Starting at 1 with a strict less-than runs ACount-1 times: ACount 4 with "ab" gives
        // "ababab", while ACount 1, 0 or a negative value gives an empty string. A null AValue
        // adds nothing, because string concatenation treats null as empty.
        for (int i = 1; i < ACount; i++)
        {
            gecici = gecici + AValue;
        }
        return gecici;
    }

    /// <summary>
    /// Gives the day, month and four-digit year as eight digits with no separators. It returns the
    /// same text as GetZamanDegeriDate.
    /// </summary>
    public static string GetFormatDateKlasorAdi(DateTime aTarih)
    {
        try
        {
            return aTarih.ToString("ddMMyyyy");
        }
        catch (Exception)
        {
            // If formatting the given value throws, the current local date is used instead, so the
            // caller always gets an eight-digit string.
            return DateTime.Now.ToString("ddMMyyyy");
        }
    }

    /// <summary>
    /// Gives day, month, four-digit year, 24-hour hour, minutes and seconds as fourteen digits with
    /// no separators. It returns the same text as GetZamanDegeriDateTime.
    /// </summary>
    public static string GetFormatDateFaturaXMLAdi(DateTime aTarih)
    {
        try
        {
            return aTarih.ToString("ddMMyyyyHHmmss");
        }
        catch (Exception)
        {
            return DateTime.Now.ToString("ddMMyyyyHHmmss");
        }
    }
    
    /// <summary>
    /// Maps document-type codes 0 to 4 to a label.
    /// </summary>
    public static string GetBelgeTipiAciklama(int aBelgeTipi)
    {
        try
        {
            switch (aBelgeTipi)
            {
                case 0: // bt_FISSATIS                                
                    return "Fiş işlemi";
                case 1: // bt_FATURA                                                
                    return "Fatura işlemi";
                case 2: // bt_EFATURA                
                    return "E-Fatura işlemi";
                case 3: // bt_EARSIV                
                    return "E-Arşiv işlemi";
                case 4: // bt_YEMEKCEKI                
                    return "Yemek Kartı işlemi";
            }
            // Unknown codes and the catch both fall back to the same label as code 0, so a caller
            // cannot tell an unknown type from a receipt by the text alone.
            return "Fiş işlemi";
        }
        catch { return "Fiş işlemi"; }
    }


    #region " ----------------- DEGER CONVERT ISLEMLERI --------------------- "
    
    /// <summary>
    /// Produces the same fourteen-digit timestamp as GetFormatDateFaturaXMLAdi, including the
    /// fallback to the current time.
    /// </summary>
    public static string GetZamanDegeriDateTime(DateTime aTarih)
    {
        try
        {
            return aTarih.ToString("ddMMyyyyHHmmss");
        }
        catch (Exception)
        {
            return DateTime.Now.ToString("ddMMyyyyHHmmss");
        }
    }

    /// <summary>
    /// Produces the same eight-digit date as GetFormatDateKlasorAdi, including the fallback to the
    /// current date.
    /// </summary>
    public static string GetZamanDegeriDate(DateTime aTarih)
    {
        try
        {
            return aTarih.ToString("ddMMyyyy");
        }
        catch (Exception)
        {
            return DateTime.Now.ToString("ddMMyyyy");
        }
    }

    #endregion " ----------------- DEGER CONVERT ISLEMLERI --------------------- "

    #region " ----------------- CONVERT ISLEMLERI --------------------- "

    
    
    /// <summary>
    /// Turns a scaled integer amount into a decimal by dividing by aBolen. With the default of 100,
    /// a value of 1234 becomes 12.34.
    /// </summary>
    public static decimal ERPTutarAyarla(ulong aValue, int aBolen = 100)
    {
        decimal tDeger = 0;

        // A zero value skips the division, so it returns 0 even when aBolen is 0. Any other value
        // with aBolen 0 throws DivideByZeroException, and a negative aBolen gives a negative
        // result.
        if (aValue != 0)
            tDeger = (decimal)aValue / (decimal)aBolen;

        return tDeger;
    }

    /// <summary>
    /// Scales a decimal amount to an integer. With aCarpan 100, an amount of 12.345 becomes 1234.5,
    /// and the cast truncates it to 1234.
    /// </summary>
    public static ulong CihazTutarAyarla64(decimal aValue, uint aCarpan = 1)
    {
        ulong tDeger = 0;

        // Zero and negative amounts stay 0. Math.Max turns an aCarpan of 0 into 1. A product above
        // ulong's range makes the cast throw OverflowException.
        if (aValue > 0)
            tDeger = (ulong)(aValue * Math.Max(aCarpan, 1));

        return tDeger;
    }

    /// <summary>
    /// Works like CihazTutarAyarla64, but the cast to uint throws OverflowException once the
    /// product exceeds 4,294,967,295.
    /// </summary>
    public static uint CihazTutarAyarla32(decimal aValue, uint aCarpan = 1)
    {
        uint tDeger = 0;

        if (aValue > 0)
            tDeger = (uint)(aValue * Math.Max(aCarpan, 1));

        return tDeger;
    }
    
    #endregion " ----------------- CONVERT ISLEMLERI --------------------- "
    
    #region " ----------------- DEGER CONVERT ISLEMLERI --------------------- "

    /// <summary>
    /// A failed parse and negative values return the default; a parsed zero is returned as is.
    /// </summary>
    public static int StrToIntDef(string aValue, int aDefault)
    {
        int tDeger = aDefault;
        // TryParse sets tDeger to 0 when it fails, which overwrites the initial assignment; the
        // explicit reset is what restores aDefault.
        if (!int.TryParse(aValue, out tDeger) || tDeger < 0)
            tDeger = aDefault;
        return tDeger;
    }

    public static uint StrToUIntDef(string aValue, uint aDefault)
    {
        uint tDeger = aDefault;
        // The TryParse result is ignored. On failure, tDeger becomes 0, so the zero check catches
        // both a failed parse and a parsed 0: null, "abc", "-5" and "0" all return aDefault, while
        // "7" returns 7.
        uint.TryParse(aValue, out tDeger);
        if (tDeger == 0)
            tDeger = aDefault;
        return tDeger;
    }

    public static short StrToInt16Def(string aValue, short aDefault)
    {
        short tDeger = aDefault;
        // Text out of Int16 range, such as "40000", fails to parse and leaves 0. The check then
        // returns aDefault for a failed parse, for zero and for negatives.
        short.TryParse(aValue, out tDeger);
        if (tDeger <= 0)
            tDeger = aDefault;
        return tDeger;
    }

    public static ushort StrToUInt16Def(string aValue, ushort aDefault)
    {
        ushort tDeger = aDefault;
        // For an unsigned type, the <= 0 test equals == 0, so a failed parse and a parsed zero
        // both return aDefault.
        ushort.TryParse(aValue, out tDeger);
        if (tDeger <= 0)
            tDeger = aDefault;
        return tDeger;
    }

    public static int StrToInt32Def(string aValue, int aDefault)
    {
        int tDeger = aDefault;
        // Unlike StrToIntDef, a parsed zero also returns aDefault here, because the test is <= 0.
        int.TryParse(aValue, out tDeger);
        if (tDeger <= 0)
            tDeger = aDefault;
        return tDeger;
    }

    public static uint StrToUInt32Def(string aValue, uint aDefault)
    {
        uint tDeger = aDefault;
        // Same behavior as StrToUIntDef: a failed parse and a parsed zero both become aDefault.
        uint.TryParse(aValue, out tDeger);
        if (tDeger == 0)
            tDeger = aDefault;
        return tDeger;
    }

    public static long StrToInt64Def(string aValue, long aDefault)
    {
        long tDeger = aDefault;
        // A failed parse, zero, a negative value or text outside the Int64 range returns aDefault.
        long.TryParse(aValue, out tDeger);
        if (tDeger <= 0)
            tDeger = aDefault;
        return tDeger;
    }

    public static ulong StrToUInt64Def(string aValue, ulong aDefault)
    {
        ulong tDeger = aDefault;
        // A failed parse, text outside the UInt64 range and a parsed zero all return aDefault.
        ulong.TryParse(aValue, out tDeger);
        if (tDeger == 0)
            tDeger = aDefault;
        return tDeger;
    }
    
    /// <summary>
    /// Returns the larger of two unsigned values; when they are equal, aValue2 is returned, which
    /// has the same value.
    /// </summary>
    public static ulong MaxInt64(ulong aValue1, ulong aValue2)
    {
        if (aValue1 > aValue2) return aValue1;
        return aValue2;
    }

    public static decimal StrToFloatDef(string aValue, decimal aDefault)
    {
        decimal tDeger = aDefault;
        // decimal.TryParse uses the current culture, so the accepted decimal separator follows the
        // machine's regional settings. A failed parse, zero and negatives return aDefault.
        decimal.TryParse(aValue, out tDeger);
        if (tDeger <= 0)
            tDeger = aDefault;
        return tDeger;
    }

    #endregion " ----------------- DEGER CONVERT ISLEMLERI --------------------- "
}
