/*
 * A Windows Forms window that runs as a tray-resident service for a device driven through a shared
 * GMP3Protocol controller. On start it creates working folders, adjusts number formatting and
 * starts a 100 ms timer. It then loads key;value settings, keeps a timestamped sales log, and
 * writes result lines of the form TYPE=CODE=text to a result file that other programs can read.
 * Long operations toggle the FGenelIslemVar and FSatisIslemVar busy flags through
 * IslemBaslamaBitirmeAyarlari, and IslemBeklemeMesaji can block on a wait loop until those flags
 * change. Closing the window only hides it to the tray, and UygulamaKapat refuses to exit while
 * any operation is flagged busy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Xml;
using System.Timers;
using System.Xml.XPath;
using Arcelik.Okc.External;
using VCLClasses;

namespace EvreTec
{
    public partial class MainForm : Form
    {
        const int MAX_CONNECTION_DURATION = 90;
        /// <summary>
        /// Static, so every MainForm instance in the process shares the same controller object.
        /// </summary>
        private static GMP3Protocol controller;
        private ReceiptStatus FSatisStatus;
        private string FProjeVersion = "";
        private string FDLLVersion = "";
        private XmlDocument XMLERPFatura = new XmlDocument();
        private decimal FKalanOdemeToplami = 0;
        private bool FProgramci = false;

        private string FHataKoduOzel = "IPTAL";
        private string FIslemBeklemeMesaji = "";
        /// <summary>
        /// Set by IslemBaslamaBitirmeAyarlari on BITIR or Exception; IslemBeklemeMesaji polls it to
        /// leave its wait loop.
        /// </summary>
        private bool FIslemBeklemeBitir = false;
        /// <summary>
        /// MainFormShown sets this and the next flag to true on every show, before the first timer
        /// tick runs.
        /// </summary>
        private bool FIlkAcilis = true;
        private bool FKasiyerGirisYap = true;
        private bool FBelgeIptalEdildi = false;
        private bool FBelgeIptalEdilemez = false;
        /// <summary>
        /// Separator between key and value in each settings line, e.g. "PORTNO;41200".
        /// </summary>
        private char FAyracVirgul = ';';
        /// <summary>
        /// Separator inside result messages, e.g. "HATA=Eksik Dosya=text"; SonucMesajAyarla shows
        /// the third part.
        /// </summary>
        private char FAyracEsit = '=';
        private String FsLineBreak = "\r\n";
        /// <summary>
        /// Milliseconds between timerSatis ticks; applied in MainFormShown.
        /// </summary>
        private int FTimerInterval = 100;

        /// <summary>
        /// Holds the current result lines; SonucMesajAyarla saves the whole list to
        /// prjDosyaYollari.dosyaEntegreSonucu after each add.
        /// </summary>
        TStringList MStrSonuc = new TStringList();
        TStringList MStrGenelListesi = new TStringList();
        TStringList MStrKDVListesi = new TStringList();
        TStringList MStrKisimListesi = new TStringList();
        TStringList MStrPosOdemesi = new TStringList();
        /// <summary>
        /// Running sales log; every result message is added here too, and the log is shown in
        /// textboxLog and saved by SatisLogKaydi.
        /// </summary>
        TStringList MStrSatisLog = new TStringList();

        private System.Timers.Timer timer;
        private Stopwatch watch = new Stopwatch();

        private Label labelAciklama;
        private Panel panelAyrac1;
        private TabControl tabControlAna;
        private TabPage tabPageLog;
        private RichTextBox textboxLog;
        private GroupBox groupKasiyerGirisi;
        private ComboBox comboKasiyerID;
        private TextBox editKasiyerSifresi;
        private Button BtnKasiyerGirisi;
        private Label LabelKasiyerSifresi;
        private Label LabelKasiyerID;
        private TabPage tabRaporlar;
        private Button btnRaporAl;
        private GroupBox groupParaMetreler;
        private DateTimePicker ZRaporTarih2;
        private DateTimePicker ZRaporTarih1;
        private NumericUpDown numBasZNo;
        private Label LabelBitZNo;
        private NumericUpDown numBitisZNo;
        private Label LabelBasZNo;
        private Panel panelRadioRaporlar;
        private RadioButton radioXRaporu;
        private RadioButton radioZMaliZNo;
        private RadioButton radioZMaliTarih;
        private RadioButton radioZRaporu;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel StatusLabel0;
        private ToolStripStatusLabel StatusLabel1;
        private ToolStripStatusLabel StatusLabel2;
        private ToolStripStatusLabel StatusLabel3;
        private NotifyIcon notifyIconSatis;
        private ContextMenuStrip contextMenuSatis;
        private ToolStripMenuItem contextFormGoster;
        private ToolStripMenuItem contextFormKapat;
        public System.Windows.Forms.Timer timerSatis;
        private Panel panelButton;
        private Button btnCihazaBaglan;
        private Button btnGizle;
        private Button btnKapat;
        private Panel panelAyrac2;
        private Button btnHataAciklamasiCikart;
        private Button button1;
        private Button button2;
        private TextBox editFaturaNo;
        private TextBox editFaturaSerisi;
        private Button button3;
        private Label label2;
        private Label label1;
        private Label labelSatisDurumuGizli;
        private Button button5;
        private Label labelCihazDurumuGizli;
        private Button button4;
        private Label label3;
        private TextBox editBelgeTipi;
        private Label labelEkranMesaji;
        private Button button6;
        private Button btnFisBilgileri;
        private Button button7;
        private Button btnZRaporu;
        private Panel panelProgramci;
        private ComboBox comboComPort;
        private Button btnCekmeceAc;
        private GroupBox groupBox1;
        private Button BtnCihazDurumu;
        private Button BtnSatisDurumu;
        private Label labelSatisDurumu;
        private Label labelCihazDurumu;
        private Button BtnBelgeFisIptal;
        private Label labelSatisIptal;
        private Button BtnTamamlamaIptal;
        private Button btnTemizle;
        private Button btnEkranMsjKapat;

        private int FOKCDurumKodu = 0;
        private string FOKCDurumKoduSTR = "";
        private int FOKCHataKodu = 0;
        private string FOKCHataKoduSTR = "";
        private int FoldOKCHataKodu = 0;
        private string FoldOKCHataKoduSTR = "";
        private int FOKCSatisKodu = 0;
        private string FOKCSatisKoduSTR = "";
        /// <summary>
        /// Busy flags: UygulamaKapat exits only when both this and FGenelIslemVar are false.
        /// </summary>
        private bool FSatisIslemVar = false;
        private bool FGenelIslemVar = false;
        /// <summary>
        /// Cleared by AyarlarDoyasiYukle and by every IslemBaslamaBitirmeAyarlari call;
        /// MainFormShown sets it back to true.
        /// </summary>
        private bool FKontrol = true;
        /// <summary>
        /// Connection state read by GetCihazBaglantiDurumu and by the BAGLANTI wait loop in
        /// IslemBeklemeMesaji.
        /// </summary>
        private bool FBaglantiDrm = false;

        private string FAnaKlasor = "";
        private string FIslemKodu = "";
        private string FIslemKoduSTR = "";
        private string FSatirKodu = "";
        private string FSatirVerisi = "";
        /// <summary>
        /// Connection and device defaults below stay in effect unless a matching key in the
        /// settings file overrides them.
        /// </summary>
        private string FCihazSeriNo = "AT0000058750";
        private string FIPNo = "192.168.0.113";
        private int FPortNo = 41200;
        private string FComPort = "COM1";
        private int FBaudRate = 115200;
        private int FBaglantiTipi = 2;
        private string FCihazKodu = "EVRETEC";
        /// <summary>
        /// AyarlarDoyasiYukle never lets this fall under 1000.
        /// </summary>
        private decimal FFisLimiti = 1000;
        private int FCekmeceDrm = 0;
        private int FKDVKullanimDrm = 1;

        private decimal FErpToplamFIS = 0;
        private decimal FErpToplamODENECEK = 0;
        private decimal FErpToplamINDIRIM = 0;
        private decimal FErpToplamHAREKET = 0;
        private decimal FErpKDVTutari = 0;
        private long FErpCariId = 0;
        private string FErpCariAdi = "";
        private string FErpCariUnvani = "";
        private string FErpTCVergiNo = "11111111111";
        private long FErpBlBankaKodu = 0;
        private string FErpPosTanimi = "";
        private int FErpKasiyerID = 1;
        private string FErpKasiyerAdi = "";
        /// <summary>
        /// Used when the settings file has no KASIYERSIFRESI or YONETICISIFRESI value;
        /// AyarlarDoyasiYukle resets both to these values before applying the file.
        /// </summary>
        private string FErpKasiyerSifresi = "1234";
        private int FErpYoneticiSifresi = 1234;
        private int FErpKasiyerDURUMU = 1;
        private int FErpTaksitSayisi = 1;
        private int FErpKisimKodu = 0;

        private int FAktifKasiyerID = 0;
        private string FAktifKasiyerNAME = "";
        private string FAktifKasiyerPASS = "";
        private int FAktifKasiyerDURUMU = 1;


        private int FErpBelgeTipi = 0;
        private decimal FoldErpFisToplami = 0;
        private int FErpFaturaKesilsin = 0;
        private string FFaturaFaturaSeri = "";
        private int FFaturaFaturaNo = 0;
        private int FIrsaliyeDurumu = 0;
        private int FErpHareketCount = 0;

        private int FRaporKodu = 0;
        private string FRaporKoduSTR = "";

        private int FOKCBelgeFisNo = 0;
        private int FOKCSatisReceiptID = 0;
        private string FUrunKisamaMesaj = "";
        private int FUrunPaketSiraNo = 0;
        private int FUrunGenelSayisi = 0;
        private int FOKCPluKisimNo = 0;
        private int FOKCBirimKodu = 1;
        private string FOKCUrunAdi = "";
        private string FOKCBarkodu = "";
        private long FOKCBLStokKodu = 0;
        private string FOKCUrunBirimi = "";
        private int FERPOtvDurumu = 0;
        private int FAyarOtvDurumu = 0;
        private string FOKCOtvOrani = "";
        private string FOKCOtvTutari = "";

        private decimal FOKCBirimFiyat = 0;
        private decimal FOKCMiktari = 0;
        private decimal FOKCIndTutari = 0;
        private decimal FOKCSatirTutari = 0;
        private decimal FOKCOdenecekTutar = 0;
        private decimal FOKCAraToplamFis = 0;
        private decimal FOKCAraToplamOdeme = 0;

        private int atopOKCFisNo = 0;
        private int atopOKCZNo = 0;
        private decimal atopOKCKDVToplami = 0;
        private decimal atopOKCNetToplam = 0;
        private decimal atopOKCToplamNakit = 0;
        private decimal atopOKCToplamKupon = 0;
        private decimal atopOKCToplamKKarti = 0;
        private decimal atopOKCToplamDoviz = 0;
        private decimal atopOKCToplamODEME = 0;
        private int atopOKCUrunSayisi = 0;
        private int FOKCOdemeKodu = 1;
        private int ForjOKCOdemeKodu = 0;
        private int FOdemeDovizID = 0;

        private decimal FErpOdemeNakit = 0;
        private decimal FErpOdemeCek = 0;
        private decimal FErpOdemeKKarti = 0;
        private decimal FErpOdemeKupon = 0;
        private decimal FErpOdemeDoviz = 0;
        private decimal FErpOdemeDovizTL = 0;
        private decimal FErpOdemeYemekKarti = 0;
        private decimal FErpOdemeOdemesiz = 0;
        private decimal FErpOdemeIkram = 0;
        private decimal FErpOdemeAcikHesap = 0;
        private decimal FErpOdemePuan = 0;
        private decimal FErpOdemeSanalPos = 0;
        private decimal FErpOdemeMobilOdeme = 0;
        private decimal FErpOdemeSanalPara = 0;
        private decimal FErpOdemeYardimKarti = 0;

        private string setKisimAdi = "";
        private int setKisimKodu = 0;
        private decimal setKisimFiyati = 0;
        private int setKisimKDVKodu = 0;
        private decimal setKisimLimiti = 0;
        private int setKDVKodu = 0;
        private decimal setKDVOrani = 0;

        private bool FhariciFisIptalEt = false;
        private int FhariciOdemeKodu = 0;
        private decimal FhariciOdemeTutari = 0;
        private bool FhariciOdemeDegisti = false;

        public MainForm()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }
        

        void MainFormLoad(object sender, EventArgs e)
        {
            // Version of the running assembly, shown in the title bar in parentheses after an "s".
            FProjeVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            Text = string.Format("{0} (s{1})", "SELNETEC EvreTec Servis", FProjeVersion);

            Width = 510;
            Height = 650;

            // Places the window in the bottom-right corner of the primary screen's working area,
            // so it sits just above the taskbar.
            this.Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - this.Size.Width, Screen.PrimaryScreen.WorkingArea.Bottom - this.Size.Height);
        }
        /// <summary>
        /// Optionally clears the log, then appends a trimmed message with a "dd.MM.yyyy HH:mm:ss
        /// ---&gt; " prefix if the message is not blank, then optionally saves the whole log to
        /// prjDosyaYollari.dosyaSatisLog.
        /// </summary>
        public void SatisLogKaydi(bool aTemizle, bool aKaydet, string aMesaj)
        {
            if (aTemizle)
                MStrSatisLog.Clear();
            if (aMesaj.Trim() != "")
                MStrSatisLog.Add(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss ---> ") + aMesaj.Trim());
            if (aKaydet)
                MStrSatisLog.SaveToFile(prjDosyaYollari.dosyaSatisLog);
        }
        /// <summary>
        /// Creates a per-day folder TempSatis\ddMMyyyy and a SatisLog folder next to the
        /// executable; existing folders are left as they are.
        /// </summary>
        public void SatisYedekKlasoruOlustur()
        {
            FSatisYedekKlasoru = Directory.GetParent(Application.ExecutablePath) + string.Format("\\TempSatis\\{0}", GetZamanDegeriDate(DateTime.Now));
            if (!Directory.Exists(FSatisYedekKlasoru))
                Directory.CreateDirectory(FSatisYedekKlasoru);

            string vLogKlasoru = Directory.GetParent(Application.ExecutablePath) + "\\SatisLog";
            if (!Directory.Exists(vLogKlasoru))
                Directory.CreateDirectory(vLogKlasoru);
        }
        
        /// <summary>
        /// Startup sequence: folders, flags, default UI selections, clearing the old result file,
        /// number-format adjustment, and then the sales timer. Any exception is reported as a
        /// result message instead of being thrown.
        /// </summary>
        void MainFormShown(object sender, EventArgs e)
        {
            FExeDizini = Directory.GetParent(Application.ExecutablePath).ToString();
            try
            {
                SatisYedekKlasoruOlustur();

                FKontrol = true;
                FIlkAcilis = true;
                FKasiyerGirisYap = true;

                tabControlAna.TabPages[0].Select();
                comboKasiyerID.SelectedIndex = 0;
                radioZRaporu.Checked = true;

                // Clears the previous result file and per-document state before the timer can
                // start a new operation.
                IslemOncesiTemizlik();
                String vNumberDecimalSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                String vNumberGroupSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator;

                String vCurrencyDecimalSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
                String vCurrencyGroupSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyGroupSeparator;

                // When the culture uses "." for decimals, switches to en-US but with "," as
                // decimal and "." as group separator, so 12.5 is parsed and printed as "12,5" in
                // both currency and number formats.
                if (vNumberDecimalSeparator == ".")
                {
                    Application.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                    Application.CurrentCulture.NumberFormat.CurrencyDecimalSeparator = ",";
                    Application.CurrentCulture.NumberFormat.CurrencyGroupSeparator = ".";

                    Application.CurrentCulture.NumberFormat.NumberDecimalSeparator = ",";
                    Application.CurrentCulture.NumberFormat.NumberGroupSeparator = ".";
                    System.Threading.Thread.CurrentThread.CurrentCulture = Application.CurrentCulture; // Application.CurrentCulture does not reach the thread under Mono
                }
                timerSatis.Interval = FTimerInterval;
                timerSatis.Enabled = true;

                // Runs the first tick at once rather than waiting one interval.
                TimerSatisTick(sender, e);
            }
            catch (Exception ex)
            {
                SonucMesajAyarla(true, true, String.Format("HATA=Main Form Shown=Uygulama başlangiç işlemlerinde hata oluştu. ex: {0}", ex.Message));
            }
        }
        /// <summary>
        /// Removes the operation-code file and the invoice file after an operation, so the same
        /// request is not processed twice.
        /// </summary>
        void IslemSonrasiTemizlik()
        {
            if (File.Exists(prjDosyaYollari.dosyaIslemKodu))
                File.Delete(prjDosyaYollari.dosyaIslemKodu);
            if (File.Exists(prjDosyaYollari.dosyaFatura))
                File.Delete(prjDosyaYollari.dosyaFatura);
        }
        /// <summary>
        /// Deletes the old result file and resets the per-document fields to their starting values
        /// (installment count 1, all others zero or empty) before a new document.
        /// </summary>
        void IslemOncesiTemizlik()
        {
            if (File.Exists(prjDosyaYollari.dosyaEntegreSonucu))
                File.Delete(prjDosyaYollari.dosyaEntegreSonucu);

            FOKCSatisReceiptID = 0;
            FBelgeIptalEdildi = false;
            FoldErpFisToplami = 0;
            FErpTaksitSayisi = 1;
            FErpKisimKodu = 0;
            FErpBelgeTipi = 0;
            FErpFaturaKesilsin = 0;
            FFaturaFaturaNo = 0;
            FFaturaFaturaSeri = "";
            FIrsaliyeDurumu = 0;
            FErpHareketCount = 0;
        }

        void BtnKapatClick(object sender, EventArgs e)
        {
            UygulamaKapat();
        }
        void BtnGizleClick(object sender, EventArgs e)
        {
            UygulamaGizleGoster(2);
        }
        void ContextFormGosterClick(object sender, EventArgs e)
        {
            UygulamaGizleGoster(1);
        }
        void ContextFormKapatClick(object sender, EventArgs e)
        {
            UygulamaKapat();
        }
        void NotifyIconSatisDoubleClick(object sender, EventArgs e)
        {
            UygulamaGizleGoster(1);
        }
        void MainFormFormClosing(object sender, FormClosingEventArgs e)
        {
            // The window's close box never exits the program; it only hides the window to the
            // tray. Exit goes through UygulamaKapat, or Windows shutdown and logoff.
            if (e.CloseReason == CloseReason.WindowsShutDown)
                return;
            e.Cancel = true;
            UygulamaGizleGoster(2);
        }

        /// <summary>
        /// Formats a timestamp as ddMMyyyyHHmmss with no separators, using the current time if
        /// formatting throws.
        /// </summary>
        private string GetZamanDegeriDateTime(DateTime ATarih)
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
        /// Same as GetZamanDegeriDateTime but date only (ddMMyyyy); used for the daily folder name.
        /// </summary>
        private string GetZamanDegeriDate(DateTime ATarih)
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
        /// Scales an amount to an integer for the device. Zero and negative amounts give 0, a
        /// multiplier below 1 counts as 1, and the cast truncates: 12.345 with multiplier 100 gives
        /// 1234.
        /// </summary>
        private Int64 OKCTutarAyarlaInt64(decimal AValue, int ACarpan = 1)
        {
            Int64 vValue = 0;
            if (AValue > 0)
                vValue = (Int64)(AValue * Math.Max(ACarpan, 1));
            return vValue;
        }
        private Double DecimalToDouble(decimal ATutar)
        {
            Double vValue = (Double)ATutar;
            try
            {
                return Convert.ToDouble(ATutar);
            }
            catch (Exception)
            {
                return vValue;
            }
        }
        /// <summary>
        /// Converts double to decimal, returning the cast result if Convert.ToDecimal throws.
        /// </summary>
        private decimal DoubleToDecimal(double ATutar)
        {
            decimal vValue = (decimal)ATutar;
            try
            {
                return Convert.ToDecimal(ATutar);
            }
            catch (Exception)
            {
                return vValue;
            }
        }
        /// <summary>
        /// Clamps an amount at zero: negative values and 0 give 0, positive values pass through.
        /// </summary>
        private Double OKCTutarAyarlaDouble(Double AValue)
        {
            Double vValue = 0;
            if (AValue > 0)
                vValue = AValue;
            return vValue;
        }
        /// <summary>
        /// Reverse of OKCTutarAyarlaInt64: 1234 with divisor 100 gives 12.34. A divisor below 1
        /// counts as 1, and values of zero or less give 0.
        /// </summary>
        private decimal ERPTutarAyarla(decimal AValue, int ABolen = 1)
        {
            decimal vValue = 0;
            if (AValue > 0)
                vValue = AValue / Math.Max(ABolen, 1);
            return vValue;
        }
        public int MaxInt(int AValue1, int AValue2)
        {
            if (AValue1 > AValue2)
                return AValue1;
            else
                return AValue2;
        }
        public Int64 MaxInt(Int64 AValue1, Int64 AValue2)
        {
            if (AValue1 > AValue2)
                return AValue1;
            else
                return AValue2;
        }
        public Double AsMaxDouble(Double AValue1, Double AValue2)
        {
            if (AValue1 > AValue2)
                return AValue1;
            else
                return AValue2;
        }
        public decimal AsMaxDecimal(decimal AValue1, decimal AValue2)
        {
            if (AValue1 > AValue2)
                return AValue1;
            else
                return AValue2;
        }
        /// <summary>
        /// TryParse writes 0 on failure, so unparsable text, "0" and negative numbers all give
        /// ADefault, e.g. ("0", 2) returns 2 and ("-5", 1) returns 1.
        /// </summary>
        public int StrToIntDef(string AValue, int ADefault)
        {
            int value = ADefault;
            Int32.TryParse(AValue, out value);
            if (value <= 0)
                value = ADefault;
            return value;
        }
        /// <summary>
        /// Same rule as StrToIntDef for 64-bit values: anything that is not a positive number gives
        /// ADefault.
        /// </summary>
        public Int64 StrToInt64Def(string AValue, Int64 ADefault)
        {
            Int64 value = ADefault;
            Int64.TryParse(AValue, out value);
            if (value <= 0)
                value = ADefault;
            return value;
        }
        /// <summary>
        /// Same rule for doubles; parsing uses the current culture, so the decimal separator set in
        /// MainFormShown applies.
        /// </summary>
        public Double StrToDoubleDef(string AValue, Double ADefault)
        {
            Double value = ADefault;
            Double.TryParse(AValue, out value);
            if (value <= 0)
                value = ADefault;
            return value;
        }
        /// <summary>
        /// Same rule for decimals, also culture-dependent: with the comma decimal separator, "12,5"
        /// parses as 12.5.
        /// </summary>
        public decimal StrToDecimalDef(string AValue, decimal ADefault)
        {
            decimal value = ADefault;
            decimal.TryParse(AValue, out value);
            if (value <= 0)
                value = ADefault;
            return value;
        }

        /// <summary>
        /// Reversible Base64 encoding of the ASCII bytes; characters outside ASCII become '?'
        /// before encoding. VeriSifreCoz reverses it.
        /// </summary>
        public string VeriSifrele(string AValue)
        {
            byte[] vByteValue = System.Text.Encoding.ASCII.GetBytes(AValue);
            string vEncoded = System.Convert.ToBase64String(vByteValue);
            return vEncoded;
        }
        /// <summary>
        /// Decodes Base64 back to ASCII text; input that is not valid Base64 throws
        /// FormatException.
        /// </summary>
        public string VeriSifreCoz(string AValue)
        {
            byte[] vByteValue = System.Convert.FromBase64String(AValue);
            string vDecoded = System.Text.Encoding.ASCII.GetString(vByteValue);
            return vDecoded;
        }

        /// <summary>
        /// Builds and shows a modal input dialog at screen center. value is the initial text and
        /// receives the typed text, with a maximum length of AMaxLength. value is overwritten
        /// whatever button closes the dialog, so callers must check the returned DialogResult.
        /// </summary>
        public static DialogResult InputBoxOzel(string title, string promptText, int AMaxLength, ref string value)
        {
            Form formInputBox = new Form();
            Label labelPrompt = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            formInputBox.Text = title;
            labelPrompt.Text = promptText;
            textBox.Text = value;
            textBox.MaxLength = AMaxLength;
            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            labelPrompt.SetBounds(9, 20, 372, 13);
            textBox.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);

            labelPrompt.AutoSize = true;
            textBox.Anchor |= AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            formInputBox.ClientSize = new Size(396, 107);
            formInputBox.Controls.AddRange(new Control[] { labelPrompt, textBox, buttonOk, buttonCancel });
            // Widens the dialog to fit a long prompt, but never below 300 pixels of client width.
            formInputBox.ClientSize = new Size(Math.Max(300, labelPrompt.Right + 10), formInputBox.ClientSize.Height);
            formInputBox.FormBorderStyle = FormBorderStyle.FixedDialog;
            formInputBox.StartPosition = FormStartPosition.CenterScreen;
            formInputBox.MinimizeBox = false;
            formInputBox.MaximizeBox = false;
            formInputBox.AcceptButton = buttonOk;
            formInputBox.CancelButton = buttonCancel;

            DialogResult dialogResult = formInputBox.ShowDialog();
            value = textBox.Text;
            return dialogResult;
        }

        /// <summary>
        /// Records a result message of the form TYPE=CODE=text. It optionally clears earlier
        /// results, adds the full message to the sales log and result list, shows the third part on
        /// screen, and saves the result list to the result file.
        /// </summary>
        public void SonucMesajAyarla(bool ATemizle, bool AGenelEkle, string AMesaj)
        {
            if (ATemizle)
                MStrSonuc.Clear();
            if (AMesaj.Trim() != "")
            {
                string[] data = AMesaj.Trim().Split(FAyracEsit);
                // Needs at least two '=' separators in the message; with more, only the third part
                // is shown, e.g. "HATA=X=a=b" shows "a".
                String vKisaMesaj = data[2];

                MStrSatisLog.Add(AMesaj);
                KisaMesajAyarla(AGenelEkle, vKisaMesaj);
                MStrSonuc.Add(AMesaj);
                MStrSonuc.SaveToFile(prjDosyaYollari.dosyaEntegreSonucu);
            }
        }
        /// <summary>
        /// Updates the status label on the UI thread only when the text is not blank and differs
        /// from what is already shown. It optionally refreshes the log box as well. Exceptions are
        /// swallowed so a UI failure cannot stop the caller.
        /// </summary>
        public void KisaMesajAyarla(bool AGenelEkle, string AMesaj)
        {
            try
            {//gönderilen mesaj boş değil ve son gönderilen mesaj değil.
                if (AMesaj.Trim() != "" && AMesaj.Trim() != labelAciklama.Text.Trim())
                {
                    labelAciklama.UIThread(() => { labelAciklama.Text = AMesaj.Trim(); });
                    if (AGenelEkle)
                        textboxLog.UIThread(() => { textboxLog.Lines = MStrSatisLog.ToArray(); });

                    // Lets the form repaint while the caller keeps the UI thread busy, e.g. inside
                    // the IslemBeklemeMesaji loop.
                    Application.DoEvents();
                }
            }
            catch (Exception){}
        }
        public bool GetCihazBaglantiDurumu()
        {
            if (FBaglantiDrm)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Shows the start and end Z-number inputs for the by-number report and the date pickers
        /// for the by-date report. It moves the pickers onto the number boxes' positions, so only
        /// one pair is visible in the same place. The parameter group is hidden for the other
        /// report types.
        /// </summary>
        public void RaporObjeAyarla()
        {
            LabelBasZNo.Text = "Başln Z-No";
            LabelBitZNo.Text = "Bitiş Z-No";
            ZRaporTarih1.Left = numBasZNo.Left;
            ZRaporTarih1.Top = numBasZNo.Top;
            ZRaporTarih2.Left = numBitisZNo.Left;
            ZRaporTarih2.Top = numBitisZNo.Top;

            if (radioZMaliTarih.Checked)
            {
                LabelBasZNo.Text = "Başln Z-Tarihi";
                LabelBitZNo.Text = "Bitiş Z-Tarihi";
            }

            numBasZNo.Visible = radioZMaliZNo.Checked;
            numBitisZNo.Visible = radioZMaliZNo.Checked;
            ZRaporTarih1.Visible = radioZMaliTarih.Checked;
            ZRaporTarih2.Visible = radioZMaliTarih.Checked;
            groupParaMetreler.Visible = radioZMaliZNo.Checked || radioZMaliTarih.Checked;
        }
        /// <summary>
        /// Repeats AValue ACount-1 times, because the loop starts at 1: (3, ".") gives "..", and 0
        /// or 1 gives an empty string.
        /// </summary>
        public string GetStringOlustur(int ACount, string AValue)
        {
            string vStr = "";
            for (int i = 1; i < ACount; i++)
            {
                vStr += AValue;
            }
            return vStr;
        }
        /// <summary>
        /// Reads the settings file line by line as KEY;VALUE pairs and returns true if the file
        /// exists and parses without an exception. A missing file or any exception writes a HATA
        /// result message and returns false. FGenelIslemVar is set while loading and cleared on
        /// every exit path.
        /// </summary>
        public bool AyarlarDoyasiYukle()
        {
            try
            {
                FKontrol = false;
                FGenelIslemVar = true;
                FCekmeceDrm = 0;
                FKDVKullanimDrm = 1;
                FAyarOtvDurumu = 0;
                if (File.Exists(prjDosyaYollari.dosyaAyarlar))
                {
                    TStringList SatirListesi = new TStringList();
                    SatirListesi.LoadFromFile(prjDosyaYollari.dosyaAyarlar);

                    string vLine = "";
                    string vYoneticiSifresi = "";
                    string vKasiyerSifresi = "";
                    for (int i = 0; i < SatirListesi.Count; i++)
                    {
                        vLine = SatirListesi[i].Trim();
                        // Drops NUL characters, which can appear if the file was saved in a wide
                        // encoding and read as single bytes.
                        vLine = vLine.Replace("\0", "");
                        FSatirKodu = vLine.Trim().Split(FAyracVirgul)[0];
                        // A line without ';' splits into itself, so blank lines and lines with no
                        // separator are skipped. Text after a second ';' is ignored.
                        if (vLine != "" && FSatirKodu != vLine)
                        {
                            FSatirKodu = vLine.Trim().Split(FAyracVirgul)[0];
                            FSatirVerisi = vLine.Trim().Split(FAyracVirgul)[1];
                            if (FSatirKodu == "ANAKLASOR")
                                FAnaKlasor = FSatirVerisi;
                            else if (FSatirKodu == "CIHAZSERINO")
                                FCihazSeriNo = FSatirVerisi;
                            else if (FSatirKodu == "BAGLANTI_TIPI")
                                FBaglantiTipi = StrToIntDef(FSatirVerisi, 2);
                            else if (FSatirKodu == "IPNO")
                                FIPNo = FSatirVerisi;
                            else if (FSatirKodu == "PORTNO")
                                FPortNo = StrToIntDef(FSatirVerisi, 41200);
                            else if (FSatirKodu == "BAUDRATE")
                                FBaudRate = StrToIntDef(FSatirVerisi, 115200);
                            else if (FSatirKodu == "COMPORT")
                                FComPort = FSatirVerisi;
                            else if (FSatirKodu == "CIHAZKODU")
                                FCihazKodu = FSatirVerisi;
                            else if (FSatirKodu == "FISLIMITI")
                                FFisLimiti = StrToDecimalDef(FSatirVerisi, 1000);
                            else if (FSatirKodu == "KASIYERID")
                                FErpKasiyerID = StrToIntDef(FSatirVerisi, 1);
                            else if (FSatirKodu == "KASIYERSIFRESI")
                                vKasiyerSifresi = FSatirVerisi;
                            else if (FSatirKodu == "YONETICISIFRESI")
                                vYoneticiSifresi = FSatirVerisi;
                            else if (FSatirKodu == "CEKMECEACMA_SEKLI")
                                FCekmeceDrm = StrToIntDef(FSatirVerisi, 0);
                            else if (FSatirKodu == "KDV_KULLANIMDRM")
                                FKDVKullanimDrm = StrToIntDef(FSatirVerisi, 1);
                            else if (FSatirKodu == "OTV_KULLANIMDRM")
                                FAyarOtvDurumu = StrToIntDef(FSatirVerisi, 0);

                            // Raises the receipt limit to at least 1000, e.g. a configured 500
                            // becomes 1000.
                            FFisLimiti = AsMaxDecimal(FFisLimiti, 1000);

                            // Passwords are recomputed after every parsed line from the last
                            // values seen, so the final result reflects the last KASIYERSIFRESI
                            // and YONETICISIFRESI lines. Invalid Base64 throws and makes the whole
                            // load return false.
                            FErpKasiyerSifresi = "1234";
                            if (vKasiyerSifresi.Trim() != "")            
                                FErpKasiyerSifresi = VeriSifreCoz(vKasiyerSifresi);
                            
                            FErpYoneticiSifresi = 1234;
                            if (vYoneticiSifresi.Trim() != "")
                                FErpYoneticiSifresi = StrToIntDef(VeriSifreCoz(vYoneticiSifresi), 1234);
                        }
                    }
                    FGenelIslemVar = false;
                    return true;
                }
                SonucMesajAyarla(true, true, String.Format("HATA=Eksik Dosya=Ayarlar dosyası bulunamadı. {0}", prjDosyaYollari.dosyaAyarlar));
                FGenelIslemVar = false;
                return false;
            }
            catch (Exception)
            {
                FGenelIslemVar = false;
                SonucMesajAyarla(true, true, String.Format("HATA=Dosya Okuma=Ayarlar dosyası okuma hatası. ex: {0}", prjDosyaYollari.dosyaAyarlar));
                return false;
            }
        }
        /// <summary>
        /// 1 shows the window and hides the tray icon, 2 shows the tray icon and hides the window,
        /// and any other value does nothing.
        /// </summary>
        private void UygulamaGizleGoster(int AGizleGoster)
        {
            if (AGizleGoster == 1)
            {
                Show();
                notifyIconSatis.Visible = false;
            }
            else if (AGizleGoster == 2)
            {
                notifyIconSatis.Visible = true;
                Hide();
            }
        }
        /// <summary>
        /// Exits only when no sale and no general operation is flagged. Otherwise it tells the user
        /// the device is busy, naming the current operation when FIslemKoduSTR is set.
        /// </summary>
        private void UygulamaKapat()
        {

            if (!FSatisIslemVar && !FGenelIslemVar)
            {
                Dispose();
                // Environment.Exit ends the process directly; this is the user's way out because
                // FormClosing cancels user closes.
                Environment.Exit(1);
            }
            else
            {
                if (FIslemKoduSTR != "")
                    MessageBox.Show(String.Format("Cihaz meşgul! {0} yapılmakta", FIslemKoduSTR));
                else
                    MessageBox.Show("Cihaz meşgul! Uygulama kapatılamaz.");
            }
        }
        /// <summary>
        /// Blocks the calling thread, polling every 500 ms until the matching flag changes. For
        /// "BAGLANTI" it leaves once FBaglantiDrm or FIslemBeklemeBitir is true. For any other type
        /// it leaves only when FIslemBeklemeBitir becomes true, so that flag must be set by other
        /// running code, or the loop never ends.
        /// </summary>
        public void IslemBeklemeMesaji(string AIslemTipi)
        {
            int vSayac = 0;
            FIslemBeklemeMesaji = "";
            // For any other type the message stays empty, and KisaMesajAyarla ignores empty text,
            // so nothing is shown while waiting.
            if (AIslemTipi == "BAGLANTI")
                FIslemBeklemeMesaji = "Cihaz bağlantısı bekleniyor.";

            KisaMesajAyarla(false, FIslemBeklemeMesaji);
            while (true)
            {
                vSayac++;
                System.Threading.Thread.Sleep(500);
                if (AIslemTipi == "BAGLANTI")
                    KisaMesajAyarla(false, FIslemBeklemeMesaji + GetStringOlustur(vSayac, "."));
                else
                    KisaMesajAyarla(false, FIslemBeklemeMesaji);

                // The counter runs 1..10 and then restarts, so the dot trail from GetStringOlustur
                // grows from none to nine dots and starts over.
                if (vSayac == 10)
                    vSayac = 0;
                if (AIslemTipi == "BAGLANTI")
                {
                    if (FBaglantiDrm || FIslemBeklemeBitir)
                    {
                        KisaMesajAyarla(true, FBaglantiDrm ? "Cihazla bağlantı kuruldu." : "Cihazla bağlantı kurulamadı.");
                        // Sets the result file to a BAGLANTIYOK error only when the wait ended
                        // without a connection.
                        if (!FBaglantiDrm) SonucMesajAyarla(true, false, String.Format("HATA=BAGLANTIYOK=Cihazla bağlantı kurulamadı."));
                        break;
                    }
                }
                else
                {
                    if (FIslemBeklemeBitir)
                        break;
                }
            }
        }
        /// <summary>
        /// "BASLA" marks a general operation as running and re-arms the wait loop. "BITIR" and
        /// "Exception" have the same effect: they release the wait loop and clear the busy flag so
        /// the application can close. All three clear FKontrol, and any other value changes
        /// nothing.
        /// </summary>
        public void IslemBaslamaBitirmeAyarlari(string AIslemTipi)
        {
            if (AIslemTipi == "BASLA")
            {
                FKontrol = false;
                FIslemBeklemeBitir = false;
                FGenelIslemVar = true;
            }
            else if (AIslemTipi == "BITIR")
            {
                FKontrol = false;
                FIslemBeklemeBitir = true;
                FGenelIslemVar = false;
            }
            else if (AIslemTipi == "Exception")
            {
                FKontrol = false;
                FIslemBeklemeBitir = true;
                FGenelIslemVar = false;
            }
        }
    }
}
