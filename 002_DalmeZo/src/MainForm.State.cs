/*
 * Holds the shared state and helper routines of the main window, which drives a Hugin compact
 * fiscal printer through the FP300 library. Static members keep one printer instance, the credit
 * and currency tables and the validated fiscal register number for every caller. MatchExDevice
 * builds that printer over the Connection and pairs it with a description of this PC. The
 * ...Ayarla setters store result and device-status codes from the printer together with Turkish
 * text, and an out-of-paper code (8) puts the user into a modal loop until the printer reports
 * another code. Messages go to result files and to the window, which hides to the tray on close
 * and exits only when no operation is flagged as running.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Net.Sockets;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Reflection;
using VCLClasses;
using System.Management;
using System.Resources;
using System.Xml.Linq;
using System.Linq;
using System.Data;
using Hugin.POS.CompactPrinter.FP300;
using Hugin.POS.CompactPrinter.FP300.Common;
using Hugin.Common;
using System.Configuration;


namespace DalmeZo
{
	public partial class MainForm : Form, IBridge
  {
    /// <summary>
    /// Returns the shared static printer. MatchExDevice creates it on the first successful pairing,
    /// and OzelKagitDegistirmeIslemi calls through it without a null check.
    /// </summary>
    public ICompactPrinter Printer { get { return printer; } }

    public static string[] Credits { get { return credits; } }
    /// <summary>
    /// Stores a credit name by index with no bounds check, so unlike SetCurrency an id outside the
    /// credits array throws IndexOutOfRangeException.
    /// </summary>
    public static void SetCredit(int id, string creditName)
    {
      credits[id] = creditName;
    }

    public static FCurrency[] Currencies { get { return currencies; } }
    public static void SetCurrency(int id, FCurrency currency)
    {
      // Ids at or past the array length are ignored without notice; a negative id still throws
      // IndexOutOfRangeException.
      if (id < currencies.Length)
      {
        currencies[id] = currency;
      }
    }
    /// <summary>
    /// Read-only view of the fiscal register number that SetCihazSeriNoID has validated.
    /// </summary>
    public static string GetCihazSeriNoID
    {
      get
      {
        return FCihazSeriNoID;
      }
    }
    public static void SetCihazSeriNoID(string ACihazSeriNo)
    {
      // Everything after the first two characters must parse as an int; e.g. "XY00001234" gives
      // 1234 and is accepted. A non-numeric tail throws FormatException, and a string shorter than
      // two characters throws ArgumentOutOfRangeException.
      int fm_number = Int32.Parse(ACihazSeriNo.Substring(2));
      // Zero and anything above eight digits are rejected, so the parsed number must lie in
      // 1..99999999.
      if (fm_number == 0 || fm_number > 99999999)
        throw new Exception("Geçersiz mali numara.");
      else
      {
        FCihazSeriNoID = ACihazSeriNo;
        // Keeps an existing printer in step with the new number; before pairing only the static
        // field is set, and MatchExDevice copies it into the new printer.
        if (printer != null)
          printer.FiscalRegisterNo = FCihazSeriNoID;
      }
    }

    XmlDocument XMLERPFatura = new XmlDocument();

    /// <summary>
    /// Working string lists. MStrSonuc is the one SonucMesajAyarla fills and saves to the result
    /// file after each message.
    /// </summary>
    TStringList MStrOdemeListesi = new TStringList();
    TStringList MStrSonuc = new TStringList();
    TStringList MStrDigerVeriler = new TStringList();
    TStringList MStrUrun = new TStringList();
    TStringList MStrUrunIndex = new TStringList();
    TStringList MStrOdemeGrupla = new TStringList();
    TStringList MStrFisOdemeBilgisi = new TStringList();
    TStringList MStrjsonSatisi = new TStringList();

    #region JsonSatisi actions

    bool FjsonSatisi = true;

    #endregion

    /// <summary>
    /// Separators for key=value style messages. FAyracEsit splits the texts given to
    /// SonucMesajAyarla and OKCBilgiAlimMesajAyarla, and their third field is what the user sees.
    /// </summary>
    public char FAyracVirgul = ';';
    public char FAyracEsit = '=';
    public char FAyracTire = '-';
    public char FAyracOzel = '@';

    public bool FKontrol = false;
    public string FsLineBreak = "\r\n";
    /// <summary>
    /// Static property over the shared seqNumber field, so every instance sees the same sequence
    /// number.
    /// </summary>
    public static int SequenceNumber { get => seqNumber; set => seqNumber = value; }

    string FHataKoduOzel = "IPTAL";

    int FRaporKodu = 1;
  
    int FotoZRaporDrmINT = 0;
    /// <summary>
    /// While either flag is true, UygulamaKapat refuses to exit and reports the device as busy.
    /// </summary>
    bool FIslemVar = false;
    bool FGenelIslemVar = false;
    bool FBaglantiDrm = false;
    
    int FTimerInterval = 1000;

    bool FBaglantiMsjBitir = false;
    int FUrunKaydetSat = 1;
    bool FKasiyerGirisiYap = false;
    bool FIslemBeklemeBitir = false;

    /// <summary>
    /// Current and previous result code with their text. Each setter below copies the current pair
    /// into the Fold... fields before overwriting it, which keeps one step of history.
    /// </summary>
    int FHataKodu = 0;
    String FHataKoduSTR = "";
    int FoldHataKodu = 0;
    String FoldHataKoduSTR = "";
    /// <summary>
    /// Last device-status code and its text. Only positive codes are stored, so a status of 0
    /// leaves the previous one in place.
    /// </summary>
    int FCihazDrmKodu = 0;
    String FCihazDrmKoduSTR = "";
    /// <summary>
    /// Counter that the paper-change loop resets when it starts.
    /// </summary>
    int FIslemSay = 0;
    Boolean FZRaporuGerekli = false;

    /// <summary>
    /// Name of the running operation, shown in the busy message when closing is refused.
    /// </summary>
    String FIslemKoduSTR = "";
    String FAnaKlasor = "";
    String FIslemKodu = "";
    String FKisaMesaj = "";

    String FSatirKodu = "";
    String FSatirVerisi = "";
    int FFisNo = 0;

    string FIPNo = "192.168.0.101";
    /// <summary>
    /// Port number passed to the printer in the DeviceInfo that MatchExDevice builds.
    /// </summary>
    int FPortNo = 4444;
    /// <summary>
    /// MatchExDevice left-pads this with zeros to eight characters to form the terminal number; a
    /// longer value passes unchanged.
    /// </summary>
    string FCihazSeriNo = "FO00015282";
    string FComPort = "COM9";
    int FBaudRate = 115200;
    int FBaglantiTipi = 2;
    /// <summary>
    /// The paper-change loop clears the error log only when this equals "HUGINPOSFP300".
    /// </summary>
    string FCihazKodu = "HUGINPOSVX675";
    decimal FFisLimiti = 9900;
    int FCekmeceDrm = 0;
    decimal FErpFisToplami = 0;
    decimal FErpOdenenToplam = 0;
    decimal FErpToplamInd = 0;
    long FErpCariId = 0;
    string FErpCariAdi = "";
    string FErpCariUnvani = "";
    string FErpTCVergiNo = "11111111111";
    int FErpHareketCount = 0;
    int FErpFaturaKesilsin = 0;
    string FErpTCKimlikNo = "11111111111";
    string FErpVergiNo = "11111111111";
    int FErpBelgeTipi = 0;
    string FFaturaEvrakNo = "";
    DateTime FFaturaTarihi = DateTime.Now;

    int FZRaporDurumu = 1;
    string FZRaporZamani = "23:59";

    int FAktifKasiyerID = 1;
    String FAktifKasiyerSifresi = "1234";
    int FAktifYoneticiID = 9;
    String FAktifYoneticiSifresi = "14710";

    decimal FHareketTop = 0;
    decimal FcihazFisTop = 0;
    decimal FFaturaHareketToplami = 0;

    Boolean FBelgeIptalEdildi = false;
    Boolean FFisIptalEdilir = true;

    int FCihazOdemeKodu1 = 0;
    int FCihazOdemeKodu2 = 0;
    decimal FCihazOdenecek = 0;
    Boolean FKKartiOdemesiVar = false;
    int hariciSonucTipi = 0;
    int hariciKrediKodu = 0;
    decimal hariciOdemeNakit = 0;
    decimal hariciOdemeKKarti = 0;
    decimal hariciOdemeKredi = 0;

    String FKullaniciTipi = "YETKILI";
    long FKullaniciBLKodu = 0;
    int FKasiyerID = 0;
    String FKasiyerSifre = "";
    int FProvisionID = 0;
    decimal FKartOdenen = 0;
    String FBankaBilgisi = "";
    String FKKartNo = "";
    int FTaksitSayisi = 0;
    int FTaksitBirGonder = 0;
    long FErpBlBankaKodu = 0;
    string FPosTanimi = "";
    string FCC_ID = "";
    string FCC_Name = "";
    string FDISCOUNT_ACTIVE = "";
    string FCardNum = "";
    string FCARD_NUMBER = "";
    String FHolderName = "";
    int FbelgeFisNo = 0;
    int FbelgeZRaporNo = 0;
    int FbelgeEJNo = 0;
    int FbelgeBelgeTipi = 0;
    String FbelgeTarihi = "";
    String FbelgeSaati = "";
    int FbelgeTopFisSayisi = 0;
    Double FbelgeTopTutar = 0;
    int FsatisTopFisSayisi = 0;
    Double FsatisTopTutar = 0;
    int FiptalTopFisSayisi = 0;
    Double FiptalTopTutar = 0;
    Double FindTopTutar = 0;
    decimal FAraToplamTOPLAM = 0;
    decimal FAraToplamODENEN = 0;

    decimal FjsonMiktari = 0;
    decimal FjsonTemelFiyat = 0;
    decimal FjsonIndirimTutari = 0;
    string FjsonUrunAdi = "";
    string FjsonBarkodu = "";
    int FjsonPluIndex = 0;
    int FjsonPluKisimNo = 0;
    int FjsonPluTartiliDrm = 1;
    decimal FjsonOKCSatirTutari = 0;
    long FjsonBLStokKodu = 0;
    string FjsonUrunBirimi = "";
    int FjsonErpDepartNo = 0;

    string FtahsilTCVergiNo = "";
    string FtahsilBelgeNo = "";
    decimal FtahsilTutari = 0;
    string FtahsilAboneNo = "";
    string FtahsilKurumCariAdi = "";
    int FtahsilKomisyonDrm = 0;
    decimal FtahsilKomisyonTutari = 0.0M;
    DateTime FtahsilBelgeTarihi = DateTime.Now;
    int FTahsilatKodu = 0;







	  private System.ComponentModel.IContainer components = null;
  	

    public MainForm()
    {
      this.InitializeComponent();

      string myVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

      this.Text = string.Format("{0} (v{1})", "SELNETEC Hugin ÖKC Servis", myVersion.Substring(myVersion.Length - 3));
    }

    /// <summary>
    /// Both MatchExDevice and UygulamaKapat use this connection. MatchExDevice reads conn.IsOpen
    /// without a null check, so the connection must be assigned before pairing.
    /// </summary>
    public IConnection Connection
    {
      get { return conn; }
      set { conn = value; }
    }
    /// <summary>
    /// Hashes the ASCII bytes of input with MD5 and returns 32 uppercase hex characters, two per
    /// byte through "X2". Characters outside ASCII are encoded as '?' before hashing.
    /// </summary>
    public static string CreateMD5(string input)
    {
      // Use input string to calculate MD5 hash
      MD5 md5 = MD5.Create();
      byte[] inputBytes = Encoding.ASCII.GetBytes(input);
      byte[] hashBytes = md5.ComputeHash(inputBytes);

      // Convert the byte array to hexadecimal string
      StringBuilder sb = new StringBuilder();
      for (int i = 0; i < hashBytes.Length; i++)
      {
        sb.Append(hashBytes[i].ToString("X2"));
      }
      return sb.ToString();
    }

    /// <summary>
    /// Queries WMI for Win32_BaseBoard and returns the serial number of the last board listed, or
    /// an empty string when the query returns none. A WMI failure throws to the caller.
    /// </summary>
    private string GetMBId()
    {
      ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
      ManagementObjectCollection information = searcher.Get();
      string m_strBoardID = "";
      foreach (ManagementObject obj in information)
      {
        m_strBoardID = (string)obj["SerialNumber"];
      }
      return m_strBoardID;
    }

    /// <summary>
    /// Pairs this PC with the fiscal printer over the current connection. It re-validates the
    /// register number first, so a bad number throws before any device work starts. With the
    /// connection closed nothing happens. After one successful pairing, later calls only hand the
    /// connection object to the existing printer.
    /// </summary>
    private void MatchExDevice()
    {
      SetCihazSeriNoID(FCihazSeriNoID);
      DeviceInfo cdInfo = new DeviceInfo();

      cdInfo.IP = IPAddress.Parse(GetIPAddress());
      cdInfo.IPProtocol = Hugin.Common.IPProtocol.TCP;
      cdInfo.Brand = "HUGIN";
      cdInfo.Model = "HUGIN COMPACT";
      cdInfo.Port = FPortNo;
      cdInfo.TerminalNo = FCihazSeriNo.PadLeft(8, '0');

      // The version sent to the device is the last-write date of the running assembly file, in the
      // current culture's short date format.
      cdInfo.Version = (new FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location)).LastWriteTime.ToShortDateString();
      try
      {
        // The device serial is the first eight hex characters of the MD5 of the motherboard
        // serial. Any failure in the WMI query or in hashing falls back to a fixed eight-character
        // value.
        cdInfo.SerialNum = CreateMD5((GetMBId())).Substring(0, 8);
      }
      catch
      {
        cdInfo.SerialNum = "ABCD1234";
      }
      if (conn.IsOpen)
      {
        // isMatchedBefore is set only after Connect succeeds, so a failed pairing is attempted in
        // full again on the next call.
        if (isMatchedBefore)
          printer.SetCommObject(conn.ToObject());
        else
        {
          try
          {
            printer = new Hugin.POS.CompactPrinter.FP300.CompactPrinter();
            printer.FiscalRegisterNo = FCihazSeriNoID;

            // The logging settings are optional. A missing or non-numeric LogLevel is swallowed,
            // and because LogDirectory is applied first it stays set even when LogLevel is bad.
            try
            {
              if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["LogDirectory"]))
              {
                printer.LogDirectory = ConfigurationManager.AppSettings["LogDirectory"];

              }
              printer.LogerLevel = int.Parse(ConfigurationManager.AppSettings["LogLevel"]);
            }
            catch
            {

            }

            // A false result from Connect is turned into an exception so it takes the same
            // reporting path as any other pairing error.
            if (!printer.Connect(conn.ToObject(), cdInfo))
            {
              throw new OperationCanceledException("Eşleştirme Yapılamadı.");
            }
            printer.SetCommObject(conn.ToObject());
            isMatchedBefore = true;
          }
          catch (Exception ex)
          {

            // Clears the result list and writes the error to the result file and the window before
            // the exception goes back to the caller.
            SonucMesajAyarla(true, true, "HATA=MatchExDevice=MatchEx Device işlemi yapılırken bir hata oluştu. " + ex.Message);


            throw ex;
          }
          // The response class gets its bridge only after a successful first pairing; a failed
          // attempt leaves it unchanged.
          CPResponse.Bridge = this;
        }
      }
    }

    /// <summary>
    /// Returns the last IPv4 address of this host, or "?" when there is none. MatchExDevice passes
    /// the result to IPAddress.Parse, which throws FormatException on "?".
    /// </summary>
    private string GetIPAddress()
    {
      IPHostEntry host;
      string localIP = "?";
      host = Dns.GetHostEntry(Dns.GetHostName());
      foreach (IPAddress ip in host.AddressList)
      {
        if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
        {
          localIP = ip.ToString();
        }
      }
      return localIP;
    }

    /// <summary>
    /// Formats as day, month, four-digit year, 24-hour hour, minute and second, each zero-padded
    /// with no separators, fourteen characters in all. If formatting throws, the current time is
    /// returned in the same format.
    /// </summary>
    public string GetZamanDegeriDateTime(DateTime ATarih)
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
    /// Date part only, in the same order and padding, eight characters long, with the current date
    /// as fallback.
    /// </summary>
    public string GetZamanDegeriDate(DateTime ATarih)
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
    /// Returns the larger value; on a tie it returns the second argument, which is the same value.
    /// The long, double and decimal overloads below work the same way.
    /// </summary>
    public int MaxInt(int AValue1, int AValue2)
    {
      if (AValue1 > AValue2)
      {
        return AValue1;
      }
      else
      {
        return AValue2;
      }
    }

    public long MaxInt(long AValue1, long AValue2)
    {
      if (AValue1 > AValue2)
      {
        return AValue1;
      }
      else
      {
        return AValue2;
      }
    }

    /// <summary>
    /// If either value is NaN the comparison is false, so AValue2 is returned.
    /// </summary>
    public Double MaxDouble(Double AValue1, Double AValue2)
    {
      if (AValue1 > AValue2)
      {
        return AValue1;
      }
      else
      {
        return AValue2;
      }
    }

    public decimal MaxDecimal(decimal AValue1, decimal AValue2)
    {
      if (AValue1 > AValue2)
      {
        return AValue1;
      }
      else
      {
        return AValue2;
      }
    }

    /// <summary>
    /// TryParse writes 0 on failure, so unparseable text, zero and negative numbers all yield
    /// ADefault. For example, "abc", "0" and "-5" give ADefault, while "12" gives 12.
    /// </summary>
    public int StrToIntDef(String AValue, int ADefault)
    {
      int FTempValue = ADefault;
      Int32.TryParse(AValue, out FTempValue);
      if (FTempValue <= 0)
        FTempValue = ADefault;
      return FTempValue;
    }
    public long StrToInt64Def(String AValue, long ADefault)
    {
      long FTempValue = ADefault;
      Int64.TryParse(AValue, out FTempValue);
      if (FTempValue <= 0)
        FTempValue = ADefault;
      return FTempValue;
    }

    /// <summary>
    /// Parses with the current culture, so the decimal separator follows the machine settings. As
    /// in StrToIntDef, unparseable, zero or negative input yields ADefault.
    /// </summary>
    public Double StrToDoubleDef(String AValue, Double ADefault)
    {
      Double FTempValue = ADefault;
      Double.TryParse(AValue, out FTempValue);
      if (FTempValue <= 0)
        FTempValue = ADefault;
      return FTempValue;
    }
    public decimal StrToDecimalDef(String AValue, decimal ADefault)
    {
      decimal FTempValue = ADefault;
      Decimal.TryParse(AValue, out FTempValue);
      if (FTempValue <= 0)
        FTempValue = ADefault;
      return FTempValue;
    }

    /// <summary>
    /// Base64 of the ASCII bytes; non-ASCII characters become '?' before encoding.
    /// </summary>
    public string VeriSifrele(String AValue)
    {
      byte[] bytes = Encoding.ASCII.GetBytes(AValue);
      string base64String = Convert.ToBase64String(bytes);
      return base64String;
    }

    /// <summary>
    /// Decodes Base64 and reads the bytes as UTF-8. Text that is not valid Base64 throws
    /// FormatException.
    /// </summary>
    public string VeriSifreCoz(String AValue)
    {
      byte[] bytes = Convert.FromBase64String(AValue);
      string base64String = Encoding.UTF8.GetString(bytes);
      return base64String;
    }

    /// <summary>
    /// Maps a printer result code to the Turkish message shown to the user. Codes not listed, such
    /// as 10, give the generic undefined-state text.
    /// </summary>
    private string GetHataDurumu(int AMesajKodu)
    {
      try
      {
        switch (AMesajKodu)
        {
          case 0: return "İşlem başarılı."; // Successful
          case 1: return "Eksik veri.";// Missing data
          case 2: return "Veri değişti. İşlemi tekrarlayın."; // Data changed
          case 3: return "Uygulama durumu uygun değil."; // Application status not suitable
          case 4: return "Geçersiz komut."; // Invalid command
          case 5: return "Geçersiz parametre."; // Invalid parameter
          case 6: return "İşlem başarısız."; // Operation failed
          case 7: return "Geçerli işleme devam etmek için kasiyer onayı gerekli."; // Cashier confirmation required
          case 8: return "Cihaz yazıcısında kağıt yok."; // Out of paper
          case 9: return "PC eşleşmesi için yetkili servis çağırmalısınız.";  // Invalid pc 
          case 11: return "Mali hafıza bilgisi alırken hata oluştu.\u00A0Servis müdahalesi gerekli."; // FM status error
          case 12: return "Mali hafıza bağlı değil.\u00A0Servis müdahalesi gerekli."; // FM not connected
          case 13: return "Mali Bellek uyumsuzluğu.\u00A0Servis müdahalesi gerekli."; // FM mismatch
          case 14: return "Mali hafızayı biçimlendirmek gerekiyor.\u00A0Servis müdahalesi gerekli."; // FM needs to initiallize
          case 15: return "FM düzenlenirken hatayla karşılaşıldı. Servis müdahalesi gerekli.";  // FM configuration error
          case 16: return "FM başlatılamadı. Servis müdahalesi gerekli."; // FM config adjust error
          case 17: return "Günlük Z raporu sayısını aşıldı."; // Max Z reports
          case 18: return "FM dolu.\u00A0Servis müdahalesi gerekli."; // FM Full
          case 19: return "FM biçimlendirilmiş.\u00A0Servis müdahalesi gerekli."; // FM format
          case 20: return "FM kapalı. Cihaza müdahale gerekebilir."; // FM Closed
          case 21: return "Geçersiz FM. Servis müdahalesi gerekli."; // Invalid FM
          case 22: return "SAM kartı sertifikası alınamadı.\u00A0Servis müdahalesi gerekli."; // SAM Card Error
          case 31: return "EJ bilgisi alınamadı. Servis müdahalesi gerekli."; // EJ not detected
          case 32: return "EJ kaldırıldı. Servis müdahalesi gerekli."; // EJ is removed
          case 33: return "EJ uyuşmazlığı."; // EJ mismatch
          case 34: return "Eski EJ (sadece EJ raporu)"; // Old EJ
          case 35: return "Yeni EJ, onay bekliyor."; // New EJ, waiting to be approved
          case 36: return "EJ değiştirilemedi. Z raporu gerekli."; // EJ cannot be changed
          case 37: return "EJ başlatılamadı. Farklı EJ takınız."; // EJ initialization error
          case 38: return "EJ dolu. Z Raporu almalı ve yeni EJ takmalısınız."; // EJ is full
          case 39: return "EJ önce biçimlendirilmiş."; // EJ is formatted first
          case 51: return "Fiş limiti aşıldı."; // Max sales amount exceeded
          case 52: return "Kalem sayısı limiti aşıldı. (max satış sayısı 128 dir)"; // Max number of sales exceeded
          case 53: return "Geçersiz satış tutarı."; // Invalid sales amount
          case 54: return "Geçersiz veya boş işlem."; // Invalid operation (empty)
          case 55: return "Geçersiz düzeltme işlemi.\u00A0Son öğe doğru olmazsa, bu hata oluşur."; // Invalid correction
          case 56: return "Geçersiz % de veya tutar indirimi.\u00A0Örneğin %100 indirim yapılamaz."; // Invalid % DE/TL
          case 57: return "Geçersiz ödeme tipi.(INVALID PAYMENT)"; // Invalid payment type
          case 58: return "Ödeme sınırı aşıldı. Maksimum ödeme sayısı 10 dur."; // Max allowed payment type count exceeded
          case 59: return "Günlük toplam satış tutar limiti aşıldı. Z raporu alınması gerekli. (Limit: 9999999)"; // Daily limit exceeded
          case 71: return "KDV oranı tanımlanmamış.\u00A0Öncelikle KDV oranı tanımlamalısınız."; // VAT % undefined
          case 72: return "Tanımsız kısım (departman) bilgisi."; // Undefined part information
          case 73: return "PLU tanımlanmamış.Öncelikle PLU tanımlamalısınız."; // PLU undefined
          case 74: return "Geçersiz veya eksik kredi ödeme bilgisi. Kredi tanımı yapınız."; // Invalid Credit Information
          case 75: return "Geçersiz veya eksik döviz ödeme bilgisi.\u00A0Döviz tanımı yapınız."; // Invalid Foreign currency information
          case 76: return "EJ de kayıt bulunamadı. Parametreleri kontrol ediniz."; // EJ records not found
          case 77: return "FM de kayıt bulunamadı. Parametreleri kontrol ediniz."; // FM records not found
          case 78: return "Geçersiz alt kategori. Öncelikle alt kategori tanımlamalısınız."; // Invalid Subcategory
          case 79: return "Dosya aramasında sonuç bulunamamıştır. Parametreleri kontrol ediniz."; // Search lookup did not give any result
          case 91: return "Kasiyer yetkisiz. Yetkili kasiyer olarak giriş yapmanız gerekmektedir."; // Cashier not authhorized
          case 92: return "FPU nun satışı var. KDV oranını değiştiremezsiniz. Z raporu almanız gerekli."; // Cannot apply action
          case 93: return "FPU nun satışı var. LOGO yu değiştiremezsiniz. Z raporu almanız gerekli."; // Cannot apply action
          case 94: return "Kasadaki nakit, para üstü vermeye yeterli değil."; // Not enough cash
          case 95: return "Günlük makbuz sınırı aşıldı. Z raporu alınması gerekli."; // Max allowed number of customer receipts
          case 96: return "Günlük toplam limit aşıldı. Z raporu alınması gerekli."; // Max allowed daily sales amount exceeded
          case 97: return "ECR mali değildir. Mali işlem yapmak istiyorsanız, ECR yi malileştirmeniz gerekir."; // ECR is non-fiscal
          case 111: return "Geçersiz tanım uzunluğu (ürün adı, bölüm adı). Parametreleri kontrol ediniz."; // Invalid text length (product name)
          case 112: return "Geçersiz KDV oranı.\u00A0KDV oranı tanımlayın."; // Invalid KDV rate
          case 113: return "Geçersiz Departman numarası.\u00A0Departmanı tanımlayın."; // Invalid dept. no
          case 114: return "Geçersiz PLU numarası.\u00A0PLU tanımlayın."; // Invalid PLU no
          case 115: return "Geçersiz tanım (ürün adı, bölüm adı). Parametreleri kontrol ediniz."; // Invalid text
          case 116: return "Geçersiz barkod\u00A0kontrol parametresi."; // Invalid barcode
          case 117: return "Geçersiz seçenek\u00A0parametresini kontrol ediniz."; // Invalid option
          case 119: return "Geçersiz miktar\u00A0kontrol parametresi."; // Invalid quantity
          case 120: return "Geçersiz miktar\u00A0kontrol parametresi."; // Invalid quantity
          case 131: return "Kapak açıldı.\u00A0Servis müdahalesi gerekli."; // Cabin is open
          case 132: return "FM ağı zarar görmüştür. Servis müdahalesi gerekli."; // FM CAN error
          case 133: return "HUB ağı zarar görmüştür. Servis müdahalesi gerekli."; // HUB CAN error
          case 134: return "Z raporu gerekmektedir."; // Z report required
          case 135: return "Geçersiz EJ. EJ yi takın ve ECR yi yeniden başlatın"; // Invalid EJ
          case 136: return "Sertifikalar yüklenemedi. Servis müdahalesi gerekli."; // Certificate error
          case 137: return "Tarih ve zaman ayarlayınız. Servis müdahalesi gerekli."; // Invalid date and time
          case 138: return "Uyumsuz günlük ve FM. Servis müdahalesi gerekli."; // Daily and memory mismatch
          case 139: return "Veritabanı hatası. Servis müdahalesi gerekli."; // Database error
          case 140: return "Giriş hatası. Servis müdahalesi gerekli."; // Ports error
          case 141: return "SRAM hatası. Servis müdahalesi gerekli."; // SRAM error (ECR)
          case 142: return "Uyumsuz sertifika. Servis müdahalesi gerekli."; // Invalid Certificate
          case 143: return "Sürüm hatası. Servis müdahalesi gerekli."; // Version Error
          case 144: return "Günlük log limiti aşılmıştır. Servis müdahalesi gerekli."; // Daily log limit exceeded
          case 145: return "Cihazı kapatıp açınız."; // Power of ECR
          case 146: return "Günlük yanlış şifre sayısı kasiyer veya servis tarafından aşıldı. 24 saat bekleyin."; // Daily wrong password count
          case 148: return "GIB sunucusuna bağlantı kurulamadı."; // Cannot connect to GIB server
          case 170: return "EFT Bağlantısı yok. EFT-POS bağlantısını kontrol ediniz."; // No connection with EFT-POS terminal
          case 171: return "EFT-POS durumu geçersiz.\u00A0Kontrol edip yeniden deneyin."; // Invalid state of EFT-POS terminal
          case 172: return "Geçersiz kredi kartı."; // Invalid credit card
          case 173: return "Kart bilgisini aldıysanız tutarı değiştiremezsiniz."; // You can not change the amount because Card information read OK
          case 174: return "Provizyon yok."; // No Provision
          case 175: return "Desteklenmeyen taksit."; // Unsupported Installment count
          case 176: return "Geçersiz ödeme."; // Invalid Payment
          default: return "Tanımsız işlem durumu";
        }
      }
      catch
      {
        return "";
      }
    }

    /// <summary>
    /// Maps a device state code from 1 to 14 to Turkish text. Zero and any unlisted code give the
    /// generic undefined text.
    /// </summary>
    private string GetCihazDurumu(int AMesajKodu)
    {
      try
      {
        switch (AMesajKodu)
        {
          case 1: return "ECR'de satış yok.";
          case 2: return "Satışta (En az bir hareket eklenmiş).";
          case 3: return "Ara toplam hesapladı.";
          case 4: return "Ödeme için bekleniyor (En az bir ödeme yapılmış).";
          case 5: return "Satış kapatılmak zorunda. Ödeme yapıldı.";
          case 6: return "Bilgi makbuzu alınıyor.";
          case 7: return "Özel makbuz modu üzerinde.";
          case 8: return "Servis menüsünde.";
          case 9: return "Servis gerekli.";
          case 10: return "Kasiyer girişi yapılmamış.";
          case 11: return "ECR mali değil. (Ör. EJ alınamıyor raporları).";
          case 12: return "Boş için bekleyen bir belge var.";
          case 13: return "Faturada";
          case 14: return "ECR onay bekliyor.";
          default: return "Tanımsız yazarkasa durumu";
        }
      }
      catch
      {
        return "";
      }
    }

    /// <summary>
    /// Stores a result code and a device status. Passing -1 for the result, or a status that is not
    /// positive, leaves that part unchanged. The paper check tests the stored code, so an
    /// out-of-paper code kept from an earlier call also starts the paper-change loop when AHataKodu
    /// is -1.
    /// </summary>
    private void HataKoduCihazDurumuBilgiAyarla(int AHataKodu, int ACihazDrmKodu)
    {
      if (AHataKodu > -1)
      {
        FoldHataKodu = FHataKodu;
        FoldHataKoduSTR = FHataKoduSTR;

        FHataKodu = AHataKodu;
        FHataKoduSTR = GetHataDurumu(FHataKodu);
      }
      if (ACihazDrmKodu > 0)
      {
        FCihazDrmKodu = ACihazDrmKodu;
        FCihazDrmKoduSTR = GetCihazDurumu(FCihazDrmKodu);
      }

      if (FHataKodu == 8)
        OzelKagitDegistirmeIslemi();
    }
    /// <summary>
    /// Same bookkeeping without the out-of-paper handling, so it can be called where entering the
    /// paper-change loop is not wanted.
    /// </summary>
    private void OKCHataKoduBilgiAyarla(int AHataKodu, int ACihazDrmKodu)
    {
      if (AHataKodu > -1)
      {
        FoldHataKodu = FHataKodu;
        FoldHataKoduSTR = FHataKoduSTR;

        FHataKodu = AHataKodu;
        FHataKoduSTR = GetHataDurumu(FHataKodu);
      }
      if (ACihazDrmKodu > 0)
      {
        FCihazDrmKodu = ACihazDrmKodu;
        FCihazDrmKoduSTR = GetCihazDurumu(FCihazDrmKodu);
      }
    }

    /// <summary>
    /// Same as HataKoduCihazDurumuBilgiAyarla, including the paper-change loop on code 8.
    /// </summary>
    private void SonucveCihazDurumuAyarla(int aHataKodu, int aCihazDrmKodu)
    {
      if (aHataKodu > -1)
      {
        FoldHataKodu = FHataKodu;
        FoldHataKoduSTR = FHataKoduSTR;

        FHataKodu = aHataKodu;
        FHataKoduSTR = GetHataDurumu(FHataKodu);
      }
      if (aCihazDrmKodu > 0)
      {
        FCihazDrmKodu = aCihazDrmKodu;
        FCihazDrmKoduSTR = GetCihazDurumu(FCihazDrmKodu);
      }

      if (FHataKodu == 8)
        OzelKagitDegistirmeIslemi();
    }

    /// <summary>
    /// Shows a modal out-of-paper dialog again and again until the printer reports a code other
    /// than 8, then pauses two seconds and returns 0.
    /// </summary>
    private int OzelKagitDegistirmeIslemi()
    {
      FIslemSay = 0;
      do
      {
        FBilgiEkrani FBilgi = new FBilgiEkrani();
        FBilgi.labelAciklamaBaslik.Text = "..... CİHAZDA KAĞIT BİTTİ ..... ";
        FBilgi.labelGenelAciklama.Text = "Lütfen yeni kağıt takın ve ÖKC den 'X' (Kırmızı Tuş) tuşuna basınız. " +
          "ÖKC den normal duruma geldiğini gördükten sonra işleme devam ediniz.";

        FBilgi.ShowDialog();
        int FButonTip = 0;
        FButonTip = FBilgi.newBilgiEkraniSonucu;

        // Button result 2 waits three seconds and resets both codes to 0; if the status query
        // below then throws, the loop ends with the code still 0. Any other result keeps code 8
        // unless the query replaces it, so the dialog comes back.
        if (FButonTip == 2)
        {
          Thread.Sleep(3000);
          FCihazDrmKodu = 0;
          FHataKodu = 0;
          if (FCihazKodu == "HUGINPOSFP300")
          {
            HataKaydiTemizle(false);
          }
        }


        try
        {
          // Uses OKCSonucKoduAyarla rather than the paper-aware setters, which would start this
          // loop again from inside itself.
          var p = new Hugin.POS.CompactPrinter.FP300.CPResponse(Printer.CheckPrinterStatus());
          OKCSonucKoduAyarla(p.ErrorCode, p.StatusCode);
          if (FIslemSay == 10)
          {
            System.Threading.Thread.Sleep(1000);
            FIslemSay++;
          }
        }
        catch (Exception)
        {
        }
      } while (FHataKodu == 8);

      Thread.Sleep(2000);
      return 0;
    }

    private void OKCSonucKoduAyarla(int aHataKodu, int aCihazDrmKodu)
    {
      if (aHataKodu > -1)
      {
        FoldHataKodu = FHataKodu;
        FoldHataKoduSTR = FHataKoduSTR;

        FHataKodu = aHataKodu;
        FHataKoduSTR = GetHataDurumu(FHataKodu);
      }
      if (aCihazDrmKodu > 0)
      {
        FCihazDrmKodu = aCihazDrmKodu;
        FCihazDrmKoduSTR = GetCihazDurumu(FCihazDrmKodu);
      }
    }

    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Closing the window only hides it to the tray. The application exits through UygulamaKapat,
      // or Windows shutdown and logoff.
      if (e.CloseReason == CloseReason.WindowsShutDown)
        return;
      e.Cancel = true;
      UygulamaGizleGoster(2);
    }

    /// <summary>
    /// Closes the connection and exits the process with code 1, but only when neither operation
    /// flag is set. Otherwise it tells the user which operation is running, or gives a generic busy
    /// message when no operation name is set.
    /// </summary>
    private void UygulamaKapat()
    {
      if (!FIslemVar && !FGenelIslemVar)
      {
        if (conn != null)
          conn.Close();

        base.Dispose();
        System.Environment.Exit(1);
      }
      else
      {
        if (FIslemKoduSTR!="")
          System.Windows.Forms.MessageBox.Show(string.Format("Cihaz meşgul! {0} yapılmakta",FIslemKoduSTR));
        else
          System.Windows.Forms.MessageBox.Show("Cihaz meşgul! Uygulama kapatılamaz.");
      }
    }

    /// <summary>
    /// A value of 1 shows the window and hides the tray icon. A value of 2 hides the window and
    /// shows the tray icon, so the window can be restored by double click or the context menu.
    /// Other values do nothing.
    /// </summary>
    private void UygulamaGizleGoster(int AGizleGoster)
    {
      if (AGizleGoster == 1)//GOSTER
      {
        base.Show();
        notifyIconSatis.Visible = false;
      }
      else if (AGizleGoster == 2)//GIZLE
      {
        notifyIconSatis.Visible = true;
        this.Hide();
      }
    }

    private void ContextFormGosterClick(object sender, EventArgs e)
    {
      UygulamaGizleGoster(1);
    }

    private void NotifyIconSatisMouseDoubleClick(object sender, MouseEventArgs e)
    {
      UygulamaGizleGoster(1);
    }

    private void BtnGizleClick(object sender, EventArgs e)
    {
      UygulamaGizleGoster(2);
    }

    private void BtnKapatClick(object sender, EventArgs e)
    {
      UygulamaKapat();
    }

    /// <summary>
    /// Joins AValue ACount - 1 times because the loop starts at 1; e.g. ACount 4 with "-" gives
    /// "---", and an ACount of 1 or less gives an empty string.
    /// </summary>
    public string GetStringOlustur(int ACount, string AValue)
    {
      string FOutValue = "";
      for (int i = 1; i < ACount; i++)
      {
        FOutValue = FOutValue + AValue;
      }
      return FOutValue;
    }

    /// <summary>
    /// ATemizle starts a new result list. Each nonblank message is added and the whole list is
    /// saved to the integration result file, so the file holds every message since the last clear.
    /// </summary>
    public void SonucMesajAyarla(bool ATemizle, bool AGenelEkle, string AMesaj)
    {      
      if (ATemizle)
        MStrSonuc.Clear();

      if (AMesaj.Trim() != "")
      {
        // The message needs at least two '=' separators; its third field, e.g. the text after
        // "HATA=MatchExDevice=", is shown in the window. With fewer separators this throws
        // IndexOutOfRangeException before the message is stored.
        KisaMesajAyarla(AGenelEkle, AMesaj.Trim().Split(FAyracEsit)[2]);
        MStrSonuc.Add(AMesaj);

        MStrSonuc.SaveToFile(MainForm.prjDosyaYollari.dosyaEntegreSonucu); 
      }
    }

    /// <summary>
    /// Builds a fresh list on each call, so only the current message is saved to the device-info
    /// result file. When shown, its third '='-separated field goes to the label but not into the
    /// log box.
    /// </summary>
    public void OKCBilgiAlimMesajAyarla(bool AKisaMsjEkle, string AMesaj)
    {
      TStringList MStrHataLog = new TStringList();
      if (AMesaj.Trim() != "")
      {
        MStrHataLog.Add(AMesaj);
        MStrHataLog.SaveToFile(MainForm.prjDosyaYollari.dosyaOKCBilgiSonuc);
        if (AKisaMsjEkle)
          KisaMesajAyarla(false, AMesaj.Trim().Split(FAyracEsit)[2]);
      }
    }

    public void KisaMesajAyarla(bool AGenelEkle, string AMesaj)
    {
      try
      {
        // A message equal to the text already on the label is skipped, so repeated messages don't
        // pile up. Log entries are put in front, so the newest comes first.
        if (AMesaj.Trim() != "" && AMesaj.Trim() != labelAciklama.Text.Trim())
        {
          if (AGenelEkle)
            textboxLog.UIThread(delegate
            {
              textboxLog.Text = AMesaj.Trim() + FsLineBreak + textboxLog.Text;
            });

          labelAciklama.UIThread(delegate { labelAciklama.Text = AMesaj.Trim(); });
        }
      }
      catch (Exception)
      {
      }
    }
	}
}
