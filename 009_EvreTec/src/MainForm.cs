/*
 * Runs as a tray window that turns request files left next to the executable into baskets for a
 * fiscal device, reached through the shared IntegrationHub POSCommunication object. A WinForms
 * timer polls for the operation-code file. When the device is connected and nothing else is
 * running, it reads the code and dispatches: SATISGONDER builds a Basket from fatura.xml items and
 * KAPALIFATURA payments, the two collection codes build one from carihr.xml, and other codes void
 * or restart the basket or dump section and receipt-limit data. Every outcome is written as a
 * "STATUS=title=text" line to the result file, and the request files are deleted when the tick
 * finishes. Device events arrive on other threads through deviceStateCallback, which tracks the
 * connection and caches fiscal info, and serialInCallback, which completes, fails or continues the
 * sent basket; most working data lives in fields shared by these steps rather than being passed
 * between them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using VCLClasses;
using System.IO;
using System.Threading;
using System.Timers;
using System.Globalization;
using System.Runtime.InteropServices;
using IntegrationHub;
using System.Threading.Tasks;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using EvreTec.Models;

using POSCommunication = IntegrationHub.POSCommunication;
namespace EvreTec
{
    /// <summary>
    /// Holds both the window and the whole request pipeline. The callbacks registered in
    /// setUpCallbacks are methods of this instance, so device events write straight into the same
    /// fields that the timer-driven request code reads.
    /// </summary>
    public class MainForm : Form
    {
        private const Int32 MAX_CONNECTION_DURATION = 90;
        private System.Timers.Timer timer;
        /// <summary>
        /// Taken from Program when the form is built, so every device call here (sendBasket,
        /// sendPayment, getFiscalInfo, reConnect, callback registration) goes through that one
        /// shared object.
        /// </summary>
        private POSCommunication communication = Program.communication;
        /// <summary>
        /// Static backup folder for the day, filled by SatisYedekKlasoruOlustur. Each incoming XML
        /// and each outgoing basket or payment JSON is copied here under a timestamp name before it
        /// is sent.
        /// </summary>
        public static String FSatisYedekKlasoru = "";
        public static String FExeDizini = "";
        private String FProjeVersion = "", FDLLVersion = "";
        /// <summary>
        /// One XmlDocument reused for both fatura.xml and carihr.xml. XMLSatisHareketIslemleri and
        /// XMLSatisOdemeIslemleri read the document that FaturaMasterBilgileriAl loaded, so the
        /// master load must run first.
        /// </summary>
        private XmlDocument XMLERPFatura = new XmlDocument();
        private Boolean FProgramci = false;
        /// <summary>
        /// Title placed in cancel-failure messages. BelgeFisFaturaIptal sets it to "Belge İptal",
        /// with a "HATA_SOR;" prefix when the cancel comes from a payment step.
        /// </summary>
        private String FHataKoduOzel = "IPTAL";
        private Decimal FKalanOdemeToplami = 0;
        private String FIslemBeklemeMesaji = "";
        /// <summary>
        /// FIlkAcilis makes the first timer tick run the settings and connection setup.
        /// FKasiyerGirisYap lets the cashier login step run once. FIslemBeklemeBitir ends the
        /// IslemBeklemeMesaji wait loop. FBelgeIptalEdildi stops SatisVerileriToOKC from voiding a
        /// basket twice.
        /// </summary>
        private Boolean FIlkAcilis = true,
                        FKasiyerGirisYap = true,
                        FIslemBeklemeBitir = false,
                        FBelgeIptalEdildi = false,
                        FBelgeIptalEdilemez = false;
        /// <summary>
        /// Device status and error codes. FoldOKCHataKodu keeps the code that was current before
        /// the last OKCHataKoduBilgiAyarla call, so a cancel message can report the error that
        /// caused it.
        /// </summary>
        private int     FOKCDurumKodu = 0,
                        FOKCHataKodu = 0, FoldOKCHataKodu = 0,
                        FOKCSatisKodu = 0;
        /// <summary>
        /// ';' splits settings and matching-file rows into fields. '=' splits result messages,
        /// whose third part is the short text shown on the label.
        /// </summary>
        private char    FAyracVirgul = ';', FAyracEsit = '=';
        private String  FsLineBreak = "\r\n";
        /// <summary>
        /// Busy flags. FSatisIslemVar is set for the whole timer-driven request and FGenelIslemVar
        /// during individual device steps. UygulamaKapat, the reconnect button and the timer all
        /// refuse to act while either one is true.
        /// </summary>
        private Boolean FSatisIslemVar = false, FGenelIslemVar = false;
        /// <summary>
        /// Poll interval of timerSatis in milliseconds, applied in MainFormShown.
        /// </summary>
        private int     FTimerInterval = 100;
        /// <summary>
        /// Result lines written to the integration result file. SonucMesajAyarla is usually called
        /// with clear=true, so the file normally holds just the latest message.
        /// </summary>
        private VCLClasses.TStringList MStrSonuc = new VCLClasses.TStringList();
        private VCLClasses.TStringList MStrGenelListesi = new VCLClasses.TStringList();
        private VCLClasses.TStringList MStrKDVListesi = new VCLClasses.TStringList();
        private VCLClasses.TStringList MStrKisimListesi = new VCLClasses.TStringList();
        /// <summary>
        /// Card payment amounts as text, one entry per card payment line. MStrKKartiPosOdeme turns
        /// each entry into its own PaymentItem.
        /// </summary>
        private VCLClasses.TStringList MStrPosOdemesi = new VCLClasses.TStringList();
        /// <summary>
        /// Operator ids kept parallel to MStrPosOdemesi, matched by index. An entry missing at a
        /// given index is read as 0.
        /// </summary>
        private List<Int32> MStrPosOperator = new List<int>();
        /// <summary>
        /// Timestamped log of one request. It is cleared when a request starts and saved to
        /// _satisLog.txt when the tick ends.
        /// </summary>
        private VCLClasses.TStringList MStrSatisLog = new VCLClasses.TStringList();

        private Stopwatch watch = new System.Diagnostics.Stopwatch();

        private String FOKCDurumKoduSTR = "";
        private String FOKCHataKoduSTR = "", FoldOKCHataKoduSTR = "";
        private String FOKCSatisKoduSTR = "";
        /// <summary>
        /// Connection state written by deviceStateCallback on a pool thread. The timer reads it to
        /// decide whether a request can run or must be rejected with a no-connection error.
        /// </summary>
        private Boolean FBaglantiDrm = false;
        /// <summary>
        /// General success flag. SatisGonderimIslemleri and TahsilatGonderimIslemleri pass their
        /// step results through it, and the timer's dispatch branches require it to be true.
        /// </summary>
        private Boolean FKontrol = true;
        private String  FAnaKlasor = "";
        private String  FIslemKodu = "", FIslemKoduSTR = "";
        private String  FSatirKodu = "", FSatirVerisi = "";
        private int     FCekmeceDrm = 0;
        /// <summary>
        /// The connection defaults below are overwritten by any matching key in okcayarlar.dat.
        /// </summary>
        private String  FCihazSeriNo = "AV0000046452";
        private String  FIPNo = "192.168.0.113";
        private int     FPortNo = 41200;
        private String  FComPort = "COM1";
        private int     FBaudRate = 115200;
        private int     FBaglantiTipi = 2;
        private String  FCihazKodu = "EVRETECTOKEN";
        /// <summary>
        /// Amount at or above which a sale becomes an invoice instead of a receipt.
        /// AyarlarDoyasiYukle raises it to at least 1000.
        /// </summary>
        private Decimal FFisLimiti = 1000;
        private int     FKDVKullanimDrm = 1;
        /// <summary>
        /// Totals from the sale master record. FErpToplamHAREKET is rebuilt from the item lines and
        /// is the figure that payments are checked against.
        /// </summary>
        private Decimal FErpToplamFIS = 0, FErpToplamODENECEK = 0,
                        FErpToplamINDIRIM = 0,
                        FErpToplamHAREKET = 0,
                        FErpKDVTutari = 0;
        private Int64   FErpCariId = 0;
        private String  FErpCariAdi = "", FErpCariUnvani = "";
        /// <summary>
        /// Fallback tax number, used whenever the value from the ERP is empty or its length falls
        /// outside 10 to 12 characters.
        /// </summary>
        private String  FErpTCVergiNo = "11111111111";
        private Int64   FErpBlBankaKodu = 0;
        private String  FErpPosTanimi = "";
        private int     FErpKisimKodu = 0,
                        FErpKasiyerID = 1,
                        FAktifKasiyerID = 0;
        private String  FErpKasiyerAdi = "";
        private String  FErpKasiyerSifresi = "1234";
        private int     FErpYoneticiSifresi = 1234;
        private int     FErpKasiyerDURUMU = 1,
                        FErpTaksitSayisi = 1;
        private String  FAktifKasiyerNAME = "", FAktifKasiyerPASS = "";
        private int     FAktifKasiyerDURUMU = 1;
        /// <summary>
        /// Document kind: 0 is a receipt, 1 an invoice, 2 an e-invoice and 3 an e-archive, as used
        /// by GetBelgeTipiAciklamasi and BasketDocumentType.
        /// </summary>
        private int     FErpBelgeTipi = 0;
        private Decimal FoldErpFisToplami = 0;
        private int     FErpFaturaKesilsin = 0, FFaturaFaturaNo = 0;
        private String  FFaturaFaturaSeri = "";
        private int     FIrsaliyeDurumu = 0, FErpHareketCount = 0;
        private int     FRaporKodu = 0;
        private String  FRaporKoduSTR = "";
        /// <summary>
        /// Per-line working values for the item that XMLSatisHareketIslemleri is currently adding.
        /// They are reset at the start of each HAREKET node.
        /// </summary>
        private int     FOKCBirimKodu = 1,
                        FOKCBelgeFisNo = 0, FOKCSatisReceiptID = 0,
                        FUrunPaketSiraNo = 0, FUrunGenelSayisi = 0,
                        FOKCPluKisimNo = 0;
        private Int64   FOKCBLStokKodu = 0;
        private String  FOKCUrunAdi = "", FOKCBarkodu = "",
                        FOKCUrunBirimi = "";
        private String  FOKCOtvOrani = "", FOKCOtvTutari = "";
        private String  FUrunKisamaMesaj = "";
        /// <summary>
        /// FERPOtvDurumu comes from the item line (0 none, 1 rate, 2 amount). FAyarOtvDurumu comes
        /// from settings; when it is 0, the line's value is forced to 0.
        /// </summary>
        private int     FOKCKdvOrani = 0,
                        FERPOtvDurumu = 0,
                        FAyarOtvDurumu = 0;
        /// <summary>
        /// Decimal amounts in currency units. CihazaUrunEkle scales them to the device's integer
        /// units.
        /// </summary>
        private Decimal FOKCBirimFiyat = 0, FOKCMiktari = 0,
                        FOKCIndTutari = 0, FOKCSatirTutari = 0,
                        FOKCOdenecekTutar = 0,
                        FOKCAraToplamFis = 0, FOKCAraToplamOdeme = 0;
        private int     atopOKCFisNo = 0, atopOKCZNo = 0;
        private Decimal atopOKCKDVToplami = 0, atopOKCNetToplam = 0,
                        atopOKCToplamNakit = 0, atopOKCToplamKupon = 0,
                        atopOKCToplamKKarti = 0, atopOKCToplamDoviz = 0,
                        atopOKCToplamODEME = 0;
        private int     atopOKCUrunSayisi = 0;
        /// <summary>
        /// Payment code in the numbering of GetOdemeKoduAciklamasi. The payment steps overwrite it
        /// repeatedly, so after a failure it holds the code that was being tried.
        /// </summary>
        private int     FOKCOdemeKodu = 1,
                        forjOKCOdemeKodu = 0,
                        FOdemeDovizID = 0;
        /// <summary>
        /// One running total per payment type, filled from KAPALIFATURA lines. Codes 10 and 17 both
        /// add into FErpOdemeAcikHesap.
        /// </summary>
        private Decimal FErpOdemeNakit = 0, FErpOdemeCek = 0,
                        FErpOdemeKKarti = 0, FErpOdemeYemekKarti = 0,
                        FErpOdemeOdemesiz = 0, FErpOdemeIkram = 0,
                        FErpOdemeAcikHesap = 0, FErpOdemePuan = 0,
                        FErpOdemeSanalPos = 0, FErpOdemeMobilOdeme = 0,
                        FErpOdemeSanalPara = 0, FErpOdemeBagis = 0,
                        FErpOdemeBond = 0, FErpOdemeParaTransferi = 0,
                        FErpOdemeUlasimKarti = 0, FErpOdemeHediyeKarti = 0;
        private int     setKisimKodu = 0, setKDVKodu = 0;
        private Decimal setKisimFiyati = 0, setKDVOrani = 0, setKisimLimiti = 0;
        private String  setKisimAdi = "";
        private int     setKisimKDVKodu = 0;
        /// <summary>
        /// Choices returned by the FCihazOdemesi dialog: whether to cancel the receipt, and which
        /// payment code and amount to add instead.
        /// </summary>
        private Boolean FhariciFisIptalEt = false;
        private int     FhariciOdemeKodu = 0;
        private Decimal FhariciOdemeTutari = 0;
        private Boolean FhariciOdemeDegisti = false;

        /// <summary>
        /// Fiscal info cached after each connect. KisimLimitKontrol, GetKisimBilgileriAl and
        /// GetFisLimitiBilgileriAl depend on it and fall back when it is null.
        /// </summary>
        private FiscalInfo LastFiscalInfo;
        /// <summary>
        /// The basket being built or waiting for the device. BasketStart replaces it, and
        /// serialInCallback reads its isVoid and isMultiPayment flags to decide how to react.
        /// </summary>
        private Basket BasketSend;
        private ReceiptInfo BasketResult;
        /// <summary>
        /// Set only when a type 3 result with status 0 arrives. Together with isSentOKC it decides
        /// whether BasketTamamlanmayiBekliyor reports a pending basket.
        /// </summary>
        private Boolean BasketCompleted;

        /// <summary>
        /// Section number and limit of the first section found over its limit. The limit is in
        /// device units, so the error message divides it by 100.
        /// </summary>
        private int LimitAsimKisimNo;
        private int LimitAsimKisimLimiti;
        /// <summary>
        /// Change amount from the master record, added to the cash payment so that the device
        /// receives the tendered amount.
        /// </summary>
        private Decimal FErpOdemeNakitParaUstu = 0;
        private int FTahsilatTuru = 0;
        private Decimal FTahsilatTutari = 0;
        private int FOperatorId = 0;
        private int FYemekKartiOperatorId = 0;
        private String FisNotu = String.Empty;
        /// <summary>
        /// Copy of the payments of a multi-payment basket. Each item is sent on its own from
        /// serialInCallback, with its isSentOKC and isSentError flags tracking progress.
        /// </summary>
        private List<PaymentItem> PaymentList = new List<PaymentItem>();
        private DateTime FTahsilatTarihi = DateTime.Today;
        private String FTahsilatCariAdi = String.Empty;
        private String FTahsilatVergiNo = String.Empty;
        private String FTahsilatBelgeNo = String.Empty;
        private String FTahsilatAboneNo = String.Empty;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelAciklama;
        private System.Windows.Forms.Panel panelAyrac1;
        private System.Windows.Forms.TabControl tabControlAna;
        private System.Windows.Forms.TabPage tabPageLog;
        private System.Windows.Forms.RichTextBox textboxLog;
        private System.Windows.Forms.GroupBox groupKasiyerGirisi;
        private System.Windows.Forms.ComboBox comboKasiyerID;
        private System.Windows.Forms.TextBox editKasiyerSifresi;
        private System.Windows.Forms.Button BtnKasiyerGirisi;
        private System.Windows.Forms.Label LabelKasiyerSifresi;
        private System.Windows.Forms.Label LabelKasiyerID;
        private System.Windows.Forms.TabPage tabRaporlar;
        private System.Windows.Forms.Button btnRaporAl;
        private System.Windows.Forms.GroupBox groupParaMetreler;
        private System.Windows.Forms.DateTimePicker ZRaporTarih2;
        private System.Windows.Forms.DateTimePicker ZRaporTarih1;
        private System.Windows.Forms.NumericUpDown numBasZNo;
        private System.Windows.Forms.Label LabelBitZNo;
        private System.Windows.Forms.NumericUpDown numBitisZNo;
        private System.Windows.Forms.Label LabelBasZNo;
        private System.Windows.Forms.Panel panelRadioRaporlar;
        private System.Windows.Forms.RadioButton radioXRaporu;
        private System.Windows.Forms.RadioButton radioZMaliZNo;
        private System.Windows.Forms.RadioButton radioZMaliTarih;
        private System.Windows.Forms.RadioButton radioZRaporu;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel0;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel3;
        private System.Windows.Forms.NotifyIcon notifyIconSatis;
        private System.Windows.Forms.ContextMenuStrip contextMenuSatis;
        private System.Windows.Forms.ToolStripMenuItem contextFormGoster;
        private System.Windows.Forms.ToolStripMenuItem contextFormKapat;
        public System.Windows.Forms.Timer timerSatis;
        private System.Windows.Forms.Panel panelButton;
        private System.Windows.Forms.Button btnCihazaBaglan;
        private System.Windows.Forms.Button btnGizle;
        private System.Windows.Forms.Button btnKapat;
        private System.Windows.Forms.Panel panelAyrac2;
        private System.Windows.Forms.Button btnHataAciklamasiCikart;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox editFaturaNo;
        private System.Windows.Forms.TextBox editFaturaSerisi;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelSatisDurumuGizli;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label labelCihazDurumuGizli;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox editBelgeTipi;
        private System.Windows.Forms.Label labelEkranMesaji;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button btnFisBilgileri;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button btnZRaporu;
        private System.Windows.Forms.Panel panelProgramci;
        private System.Windows.Forms.ComboBox comboComPort;
        private System.Windows.Forms.Button btnCekmeceAc;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button BtnCihazDurumu;
        private System.Windows.Forms.Button BtnSatisDurumu;
        private System.Windows.Forms.Label labelSatisDurumu;
        private System.Windows.Forms.Label labelCihazDurumu;
        private System.Windows.Forms.Button BtnBelgeFisIptal;
        private System.Windows.Forms.Label labelSatisIptal;
        private System.Windows.Forms.Button BtnTamamlamaIptal;
        private System.Windows.Forms.Button btnTemizle;
        private System.Windows.Forms.Button btnEkranMsjKapat;
        private System.Windows.Forms.Button BtnTestGetFisLimitiBilgileriAl;
        private System.Windows.Forms.Button BtnTestGetKisimBilgileriAl;
        private System.Windows.Forms.Timer timerOdemeKontrol;
        private System.Windows.Forms.Button buttonKontrolluIptal;

        /// <summary>
        /// Fixed paths of every exchange file. All of them sit in the executable's folder, so the
        /// ERP side and this program must share that directory.
        /// </summary>
        public class prjDosyaYollari
        {
            /// <summary>
            /// Parent folder of the running executable, computed once when the class is first used.
            /// </summary>
            private static String prjExeDizini = Directory.GetParent(Application.ExecutablePath).ToString();
            public static String dosyaIslemKodu = prjExeDizini + @"\okcislemkodu.dat";
            public static String dosyaEntegreSonucu = prjExeDizini + @"\entegrasyonsonuc.dat";
            public static String dosyaEslestirmeler = prjExeDizini + @"\okceslestirmeler.dat";
            public static String dosyaFatura = prjExeDizini + @"\fatura.xml";
            public static String dosyaCariHrk = prjExeDizini + @"\carihr.xml";
            public static String dosyaAyarlar = prjExeDizini + @"\okcayarlar.dat";
            public static String dosyaHataKodListesi = prjExeDizini + @"\hatakodListesi.dat";
            public static String dosyaKDVListesi = prjExeDizini + @"\okckdvlistesi.dat";
            public static String dosyaKisimListesi = prjExeDizini + @"\okckisimlistesi.dat";
            public static String dosyaFisLimitiListesi = prjExeDizini + @"\okcfislimitilistesi.dat";
            public static String dosyaGecenSureLog = prjExeDizini + @"\okcgecensurelog.dat";
            public static String dosyaSatisLog = prjExeDizini + @"\_satisLog.txt";
            public static String dosyaOdemeDegisti = prjExeDizini + @"\odemedegisti.dat";
        }

        public MainForm()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Sets the payment-watch timer to 360000 ms (six minutes) and places the window at the
        /// bottom-right of the primary screen's working area. The IntegrationHub version is shown
        /// only when that assembly is already loaded in the AppDomain.
        /// </summary>
        private void MainFormLoad(object sender, EventArgs e)
        {
            timerOdemeKontrol.Interval = 360000;
            FProjeVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.Text = String.Format("{0} (s{1})", "SELNETEC Jaldabex 300TR Token Servis", FProjeVersion);
            this.Width = 510;
            this.Height = 650;
            this.Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - this.Size.Width,
                                      Screen.PrimaryScreen.WorkingArea.Bottom - this.Size.Height);         
            string dllVersion = getDllVersion();


            if (string.IsNullOrWhiteSpace(dllVersion) == false)
            {
                KisaMesajAyarla(true, "DLL Version = " + dllVersion);
            }
        }
        /// <summary>
        /// Adds a timestamped line to the request log. Blank messages add nothing, so the call can
        /// be used only to clear or only to save.
        /// </summary>
        public void SatisLogKaydi(Boolean aTemizle, Boolean aKaydet, String aMesaj)
        {
            if (aTemizle)
            {
                this.MStrSatisLog.Clear();
            }
            if (aMesaj.Trim() != "")
            {
                this.MStrSatisLog.Add(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss ---> ") + aMesaj.Trim());
            }
            if (aKaydet)
            {
                // SaveToFile writes the whole list, so each save replaces _satisLog.txt with the
                // log of the current request.
                this.MStrSatisLog.SaveToFile(prjDosyaYollari.dosyaSatisLog);
            }
        }
        /// <summary>
        /// Builds the daily backup folder path TempSatis\ddMMyyyy under the executable folder and
        /// creates it when needed. Callers run this before each backup so that a request after
        /// midnight goes into the new day's folder.
        /// </summary>
        public void SatisYedekKlasoruOlustur()
        {
            FSatisYedekKlasoru = Directory.GetParent(Application.ExecutablePath).ToString() + String.Format(@"\TempSatis\{0}", this.GetZamanDegeriDate(DateTime.Now));
            if (!Directory.Exists(FSatisYedekKlasoru))
            {
                Directory.CreateDirectory(FSatisYedekKlasoru);
            }
            string satisLogKlasoru = Directory.GetParent(Application.ExecutablePath).ToString() + @"\SatisLog";
            if (!Directory.Exists(satisLogKlasoru))
            {
                Directory.CreateDirectory(satisLogKlasoru);
            }
        }
        /// <summary>
        /// Startup sequence after the window is first shown. It resets flags and leftovers, adjusts
        /// number formatting, then starts the poll timer and runs one tick at once so setup does
        /// not wait for the first interval.
        /// </summary>
        void MainFormShown(object sender, EventArgs e)
        {
            FExeDizini = Directory.GetParent(Application.ExecutablePath).ToString();
            try
            {
                this.SatisYedekKlasoruOlustur();
                this.FKontrol = true;
                this.FIlkAcilis = true;
                this.FKasiyerGirisYap = true;
                this.tabControlAna.TabPages[0].Select();
                this.comboKasiyerID.SelectedIndex = 0;
                this.radioZRaporu.Checked = true;
                this.IslemOncesiTemizlik();
                //millik ayarları
                String localDecSep = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                String localThousSep = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator;
                String localCDecSep = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
                String localCThousSep = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyGroupSeparator;
                // When the culture uses '.' as its decimal separator, it is swapped for an en-US
                // culture with ',' as decimal separator and '.' as group separator. Decimal
                // parsing and ToString in this form follow the current culture, so amounts such as
                // "12,50" are then read as 12.5; a culture that already uses ',' is left alone.
                if (localDecSep == ".")
                {
                    CultureInfo appCurrCulture = new CultureInfo("en-US");
                    appCurrCulture.NumberFormat.CurrencyDecimalSeparator = ",";
                    appCurrCulture.NumberFormat.CurrencyGroupSeparator = ".";
                    appCurrCulture.NumberFormat.NumberDecimalSeparator = ",";
                    appCurrCulture.NumberFormat.NumberGroupSeparator = ".";
                    Application.CurrentCulture = appCurrCulture;
                    Thread.CurrentThread.CurrentCulture = appCurrCulture;
                }

                this.timerSatis.Interval = FTimerInterval;
                this.timerSatis.Enabled = true;
                // Runs the first tick directly, so the FIlkAcilis branch starts loading settings
                // and connecting without waiting for the timer.
                this.TimerSatisTick(sender, e);
            }
            catch (Exception x)
            {
                this.SonucMesajAyarla(true, true, String.Format("HATA=Main Form Shown=Uygulama başlangiç işlemlerinde hata oluştu. ex: {0}", x.Message));
            }
        }
        /// <summary>
        /// Deletes the request inputs (operation code, sale XML, collection XML) and leaves the
        /// result file. Removing the operation-code file is what keeps the next tick from running
        /// the same request again.
        /// </summary>
        private void IslemSonrasiTemizlik()
        {
            if (File.Exists(prjDosyaYollari.dosyaIslemKodu))
            {
                File.Delete(prjDosyaYollari.dosyaIslemKodu);
            }
            if (File.Exists(prjDosyaYollari.dosyaFatura))
            {
                File.Delete(prjDosyaYollari.dosyaFatura);
            }
            if (File.Exists(prjDosyaYollari.dosyaCariHrk))
            {
                File.Delete(prjDosyaYollari.dosyaCariHrk);
            }
        }
        /// <summary>
        /// Deletes the previous result file and resets the per-sale document fields before a new
        /// request. Without this, a stale result could be read as the answer to the new request.
        /// </summary>
        private void IslemOncesiTemizlik()
        {
            if (File.Exists(prjDosyaYollari.dosyaEntegreSonucu))
            {
                File.Delete(prjDosyaYollari.dosyaEntegreSonucu);
            }
            FOKCSatisReceiptID = 0 ;
            FBelgeIptalEdildi = false ; 
            FoldErpFisToplami = 0 ; 
            FErpTaksitSayisi = 1 ; 
            FErpKisimKodu = 0 ; 
            FErpBelgeTipi = 0 ; 
            FErpFaturaKesilsin = 0 ; 
            FFaturaFaturaNo = 0 ; 
            FFaturaFaturaSeri = "" ; 
            FIrsaliyeDurumu = 0 ; 
            FErpHareketCount = 0;
            FOperatorId = 0;
        }
        void BtnKapatClick(object sender, EventArgs e)
        {
            this.UygulamaKapat();
        }
        void BtnGizleClick(object sender, EventArgs e)
        {
            this.UygulamaGizleGoster(2);
        }
        void ContextFormGosterClick(object sender, EventArgs e)
        {
            this.UygulamaGizleGoster(1);
        }
        void ContextFormKapatClick(object sender, EventArgs e)
        {
            this.UygulamaKapat();
        }
        void NotifyIconSatisDoubleClick(object sender, EventArgs e)
        {
            this.UygulamaGizleGoster(1);
        }
        /// <summary>
        /// Closing the window only hides it to the tray. UygulamaKapat, or Windows shutdown and
        /// logoff, end the process.
        /// </summary>
        void MainFormFormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.WindowsShutDown)
                return;
            e.Cancel = true;
            this.UygulamaGizleGoster(2);
        }
        /// <summary>
        /// Timestamp text used in backup file names. The catch falls back to the current time if
        /// formatting the given value throws.
        /// </summary>
        private String GetZamanDegeriDateTime(DateTime ATarih)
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
        private String GetZamanDegeriDate(DateTime ATarih)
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
        /// Rounds to ACarpan decimals and scales by 10^ACarpan, giving the integer units the basket
        /// uses. For example 12.5 with 2 gives 1250, and a quantity of 1.25 with 3 gives 1250. The
        /// work is done in double, and Convert.ToInt64 rounds the scaled result to the nearest
        /// integer.
        /// </summary>
        private long OKCTutarAyarlaInt64(decimal AValue, int ACarpan = 1)
        {
            return Convert.ToInt64(Math.Round((double)AValue, ACarpan) * Math.Pow(10, ACarpan));
        }
        private double DecimalToDouble(Decimal ATutar)
        {
            double dReturn = (double)ATutar;
            try
            {
                return Convert.ToDouble(ATutar);
            }
            catch (Exception)
            {
                return dReturn;
            }
        }
        private Decimal DoubleToDecimal(Double ATutar)
        {
            Decimal dReturn = (Decimal)ATutar;
            try
            {
                return Convert.ToDecimal(ATutar);
            }
            catch (Exception)
            {
                return dReturn;
            }
        }
        /// <summary>
        /// Returns the value when it is positive and 0 for zero or negative input.
        /// </summary>
        private double OKCTutarAyarlaDouble(double AValue)
        {
            double dblFormun = 0;
            if (AValue > 0)
            {
                dblFormun = AValue;
            }
            return dblFormun;
        }
        /// <summary>
        /// Divides positive values by ABolen, treating a divisor below 1 as 1; for example 250 with
        /// 100 gives 2.5. Zero or negative input gives 0.
        /// </summary>
        private Decimal ERPTutarAyarla(Decimal AValue, int ABolen = 1)
        {
            Decimal decFormun = 0;
            if (AValue > 0)
            {
                decFormun = AValue / Math.Max(ABolen, 1);
            }
            return decFormun;
        }
        public int MaxInt(int AValue1, int AValue2)
        {
            if (AValue1 > AValue2)
                return AValue1;
            return AValue2;
        }
        public Int64 MaxInt(Int64 AValue1, Int64 AValue2)
        {
            if (AValue1 > AValue2)
                return AValue1;
            return AValue2;
        }
        public Double AsMaxDouble(Double AValue1, Double AValue2)
        {
            if (AValue1 > AValue2)
                return AValue1;
            return AValue2;
        }
        public Decimal AsMaxDecimal(Decimal AValue1, Decimal AValue2)
        {
            if (AValue1 > AValue2)
                return AValue1;
            return AValue2;
        }
        /// <summary>
        /// TryParse leaves 0 on failure, and any result of 0 or below is replaced by the default.
        /// So "abc", "0" and "-3" with default 2 all return 2, and a setting can never be stored as
        /// 0 through this helper unless the default is 0.
        /// </summary>
        public static int StrToIntDef(String AValue, int ADefault)
        {
            int ANewValue = ADefault;
            int.TryParse(AValue, out ANewValue);
            if (ANewValue <= 0)
            {
                ANewValue = ADefault;
            }
            return ANewValue;
        }
        /// <summary>
        /// Same rule as StrToIntDef for 64-bit values: unparsable, zero or negative input returns
        /// ADefault.
        /// </summary>
        public Int64 StrToInt64Def(String AValue, Int64 ADefault)
        {
            Int64 ANewValue = ADefault;
            Int64.TryParse(AValue, out ANewValue);
            if (ANewValue <= 0)
            {
                ANewValue = ADefault;
            }
            return ANewValue;
        }
        /// <summary>
        /// Same rule for double: unparsable, zero or negative input returns ADefault. Parsing
        /// follows the current culture.
        /// </summary>
        public Double StrToDoubleDef(String AValue, Double ADefault)
        {
            Double ANewValue = ADefault;
            Double.TryParse(AValue, out ANewValue);
            if (ANewValue <= 0)
            {
                ANewValue = ADefault;
            }
            return ANewValue;
        }
        /// <summary>
        /// Same rule for decimal, parsed with the current culture. After the separator swap in
        /// MainFormShown, "12,50" parses as 12.5. A zero or negative amount returns ADefault.
        /// </summary>
        public Decimal StrToDecimalDef(String AValue, Decimal ADefault)
        {
            Decimal ANewValue = ADefault;
            Decimal.TryParse(AValue, out ANewValue);
            if (ANewValue <= 0)
            {
                ANewValue = ADefault;
            }
            return ANewValue;
        }
        /// <summary>
        /// A failed parse leaves DateTime.MinValue, whose year is 1, so it and any date in year
        /// 2000 or earlier return ADefault.
        /// </summary>
        public DateTime StrToDateDef(String AValue, DateTime ADefault)
        {
            DateTime ANewValue = ADefault;
            DateTime.TryParse(AValue, out ANewValue);
            if (ANewValue.Year <= 2000)
            {
                ANewValue = ADefault;
            }
            return ANewValue;
        }
        /// <summary>
        /// Base64 of the ASCII bytes of the text. Characters outside ASCII become '?' before
        /// encoding. The settings file stores passwords in this form.
        /// </summary>
        public String VeriSifrele(String AValue)
        {
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(AValue);
            return System.Convert.ToBase64String(bytes);
        }
        /// <summary>
        /// Reverses VeriSifrele. Input that is not valid Base64 throws FormatException, which
        /// AyarlarDoyasiYukle's catch reports as a settings read error.
        /// </summary>
        public String VeriSifreCoz(String AValue)
        {
            byte[] bytes = System.Convert.FromBase64String(AValue);
            return System.Text.Encoding.ASCII.GetString(bytes);
        }
        /// <summary>
        /// Expects messages shaped "STATUS=title=text". Part [2] goes to the on-screen label, while
        /// the full line goes to the request log and, via MStrSonuc, to the result file. A message
        /// with fewer than two '=' makes the index throw before anything is stored, and text after
        /// a third '=' is cut from the label only.
        /// </summary>
        public void SonucMesajAyarla(Boolean ATemizle, Boolean AGenelEkle, String AMesaj)
        {
            if (ATemizle)
            {
                this.MStrSonuc.Clear();
            }
            if (AMesaj.Trim() != "")
            {
                KisaMesajAyarla(AGenelEkle, AMesaj.Trim().Split(FAyracEsit)[2]);
                MStrSatisLog.Add(AMesaj);
                this.MStrSonuc.Add(AMesaj);
                this.MStrSonuc.SaveToFile(prjDosyaYollari.dosyaEntegreSonucu);
            }
        }
        /// <summary>
        /// Updates the status label, and the visible log when AGenelEkle is true. A message equal
        /// to the current label text is skipped. DoEvents lets the label repaint while the UI
        /// thread is busy, and any exception here is swallowed so a display failure never breaks a
        /// request.
        /// </summary>
        public void KisaMesajAyarla(Boolean AGenelEkle, String AMesaj)
        {
            try
            {
                if (AMesaj.Trim() != "" && AMesaj.Trim() != labelAciklama.Text.Trim())
                {

                    labelAciklama.UIThread(delegate
                    {
                        labelAciklama.Text = AMesaj;
                    }
                    );
                    if (AGenelEkle)
                    {
                        textboxLog.UIThread(delegate
                        {
                            textboxLog.AppendText(AMesaj + "\r\n");

                        }
                        );

                    }
                    Application.DoEvents();
                }
            }
            catch (Exception)
            {
            }
        }
        public Boolean GetCihazBaglantiDurumu()
        {
            if (FBaglantiDrm)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Shows only the inputs of the selected report type. The date pickers are moved onto the
        /// Z-number boxes, so both pairs occupy the same spot and only one pair is visible at a
        /// time.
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
            groupParaMetreler.Visible = (radioZMaliZNo.Checked || radioZMaliTarih.Checked);
        }
        /// <summary>
        /// Concatenates AValue ACount-1 times. For example, 4 gives "..." and 1 or less gives an
        /// empty string; IslemBeklemeMesaji relies on this for its growing dots.
        /// </summary>
        public string GetStringOlustur(Int32 ACount, String AValue)
        {
            string newValue = "";
            for (int i = 1; i < ACount; i++)
            {
                newValue = newValue + AValue;
            }
            return newValue;
        }
        /// <summary>
        /// Reads okcayarlar.dat as "KEY;VALUE" lines into the connection, limit, cashier, drawer,
        /// VAT, excise and note fields. FGenelIslemVar stays set while reading, and every path
        /// clears it before returning.
        /// </summary>
        public Boolean AyarlarDoyasiYukle()
        {
            try
            {
                this.FKontrol = false;
                this.FGenelIslemVar = true;
                FCekmeceDrm = 0;
                FKDVKullanimDrm = 1;
                FAyarOtvDurumu = 0;
                if (File.Exists(prjDosyaYollari.dosyaAyarlar))
                {
                    VCLClasses.TStringList FAyarlar = new VCLClasses.TStringList();
                    FAyarlar.LoadFromFile(prjDosyaYollari.dosyaAyarlar);

                    String FSatir = "";
                    String FkasiyerPassAyar = "";
                    String FyoneticiPassAyar = "";
                    for (int row = 0; row < FAyarlar.Count; row++)
                    {
                        FSatir = FAyarlar[row].Trim();
                        FSatir = FSatir.Replace("\0", "");
                        // A line with no ';' splits into just itself, so comparing the first field
                        // with the whole line skips lines without a separator. Only the second
                        // field is taken as the value, and any later fields are ignored.
                        FSatirKodu = FSatir.Trim().Split(FAyracVirgul)[0];
                        if (FSatir != "" && FSatirKodu != FSatir)
                        {
                            FSatirKodu = FSatir.Trim().Split(FAyracVirgul)[0];
                            FSatirVerisi = FSatir.Trim().Split(FAyracVirgul)[1];
                            if (FSatirKodu == "ANAKLASOR") { FAnaKlasor = FSatirVerisi; }
                            else if (FSatirKodu == "CIHAZSERINO") { FCihazSeriNo = FSatirVerisi; }
                            else if (FSatirKodu == "BAGLANTI_TIPI") { FBaglantiTipi = StrToIntDef(FSatirVerisi, 2); }
                            else if (FSatirKodu == "IPNO") { FIPNo = FSatirVerisi; }
                            else if (FSatirKodu == "PORTNO") { FPortNo = StrToIntDef(FSatirVerisi, 41200); }
                            else if (FSatirKodu == "BAUDRATE") { FBaudRate = StrToIntDef(FSatirVerisi, 115200); }
                            else if (FSatirKodu == "COMPORT") { FComPort = FSatirVerisi; }
                            else if (FSatirKodu == "CIHAZKODU") { FCihazKodu = FSatirVerisi; }
                            else if (FSatirKodu == "FISLIMITI") { FFisLimiti = StrToDecimalDef(FSatirVerisi, 1000); }
                            else if (FSatirKodu == "KASIYERID") { FErpKasiyerID = StrToIntDef(FSatirVerisi, 1); }
                            else if (FSatirKodu == "KASIYERSIFRESI") { FkasiyerPassAyar = FSatirVerisi; }
                            else if (FSatirKodu == "YONETICISIFRESI") { FyoneticiPassAyar = FSatirVerisi; }
                            else if (FSatirKodu == "CEKMECEACMA_SEKLI") { FCekmeceDrm = StrToIntDef(FSatirVerisi, 0); }
                            else if (FSatirKodu == "KDV_KULLANIMDRM") { FKDVKullanimDrm = StrToIntDef(FSatirVerisi, 1); }
                            else if (FSatirKodu == "OTV_KULLANIMDRM") { FAyarOtvDurumu = StrToIntDef(FSatirVerisi, 0); }
                            else if (FSatirKodu == "FISNOTU") { FisNotu = FSatirVerisi; }

                            // This block runs after every line, not once at the end. The limit is
                            // raised to at least 1000 (500 becomes 1000), and both passwords are
                            // rebuilt from whatever encoded values have been read so far, so the
                            // final values reflect the whole file.
                            FFisLimiti = AsMaxDecimal(FFisLimiti, 1000);
                            FErpKasiyerSifresi = "1234";
                            if (FkasiyerPassAyar.Trim() != "")
                            {
                                FErpKasiyerSifresi = VeriSifreCoz(FkasiyerPassAyar);   // sifrelenmiş string çözülür
                            }
                            FErpYoneticiSifresi = 1234;
                            if (FyoneticiPassAyar.Trim() != "")
                            {
                                FErpYoneticiSifresi = StrToIntDef(VeriSifreCoz(FyoneticiPassAyar), 1234);   // sifrelenmiş string çözülür
                            }
                        }
                    }
                    this.FGenelIslemVar = false;
                    return true;
                }
                else
                {
                    this.SonucMesajAyarla(true, true, String.Format("HATA=Eksik Dosya=Ayarlar dosyası bulunamadı. {0}", prjDosyaYollari.dosyaAyarlar));
                    this.FGenelIslemVar = false;
                    return false;
                }
            }
            catch (Exception)
            {
                this.FGenelIslemVar = false;
                this.SonucMesajAyarla(true, true, String.Format("HATA=Dosya Okuma=Ayarlar dosyası okuma hatası. ex: {0}", prjDosyaYollari.dosyaAyarlar));
                return false;
            }
        }
        /// <summary>
        /// 1 shows the window and hides the tray icon, and 2 does the reverse. Any other value
        /// changes nothing.
        /// </summary>
        private void UygulamaGizleGoster(int AGizleGoster)
        {
            if (AGizleGoster == 1)
            {   // Pencereyi Görünür Yap
                this.Show();
                this.notifyIconSatis.Visible = false;
            }
            else if (AGizleGoster == 2)
            {
                this.notifyIconSatis.Visible = true;
                this.Hide();
            }
        }
        /// <summary>
        /// Exits the process with code 1 only when neither busy flag is set. Otherwise it tells the
        /// user which operation is running, when FIslemKoduSTR names one.
        /// </summary>
        private void UygulamaKapat()
        {
            if ((FSatisIslemVar == false) && (FGenelIslemVar == false))
            {
                this.Dispose();
                Environment.Exit(1);
            }
            else
            {
                if (FIslemKoduSTR != "")
                {
                    MessageBox.Show(String.Format("Cihaz meşgul! {0} yapılmakta", FIslemKoduSTR));
                }
                else
                {
                    MessageBox.Show("Cihaz meşgul! Uygulama kapatılamaz.");
                }
            }
        }
        /// <summary>
        /// Blocking wait loop that refreshes the label every 500 ms, so it must run off the UI
        /// thread; FormValuesObjeAyarla starts it in a task. For "BAGLANTI" it shows 0 to 9 growing
        /// dots (the counter resets after 10) and stops once FBaglantiDrm becomes true or
        /// FIslemBeklemeBitir is set. Any other type stops only on FIslemBeklemeBitir.
        /// </summary>
        public void IslemBeklemeMesaji(String AIslemTipi)
        {
            int i = 0;
            this.FIslemBeklemeMesaji = "";
            if (AIslemTipi == "BAGLANTI")
            {
                this.FIslemBeklemeMesaji = "Cihaz bağlantısı bekleniyor.";
            }
            this.KisaMesajAyarla(false, FIslemBeklemeMesaji);
            while (true)
            {
                i++;
                Thread.Sleep(500);
                if (AIslemTipi == "BAGLANTI")
                {
                    this.KisaMesajAyarla(false, FIslemBeklemeMesaji + GetStringOlustur(i, "."));
                }
                else
                {
                    this.KisaMesajAyarla(false, FIslemBeklemeMesaji);
                }
                if (i == 10)
                {
                    i = 0;
                }

                if (AIslemTipi == "BAGLANTI")
                {
                    if ((FBaglantiDrm == false) && (FIslemBeklemeBitir == false))
                    {
                        continue;
                    }
                    // Both outcomes are logged. Only a failed connection also writes a BAGLANTIYOK
                    // result line.
                    this.KisaMesajAyarla(true, ((FBaglantiDrm) ? "Cihazla bağlantı kuruldu." : "Cihazla bağlantı kurulamadı."));
                    if (FBaglantiDrm == false)
                    {
                        this.SonucMesajAyarla(true, false, String.Format("HATA=BAGLANTIYOK=Cihazla bağlantı kurulamadı."));
                    }
                    else
                     this.UIThread(() => this.StatusLabel0.Text = "Bağlı");
                    break;
                }
                else
                {
                    if (FIslemBeklemeBitir)
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// "BASLA" marks a step as running and rearms the wait loop. "BITIR" and "Exception" clear
        /// the busy flag and release IslemBeklemeMesaji. All three set FKontrol to false, so
        /// callers must read their own step result before calling this. Any other text changes
        /// nothing.
        /// </summary>
        public void IslemBaslamaBitirmeAyarlari(String AIslemTipi)
        {
            if (AIslemTipi == "BASLA")
            {
                this.FKontrol = false;
                this.FIslemBeklemeBitir = false;
                this.FGenelIslemVar = true;
            }
            else if (AIslemTipi == "BITIR")
            {
                this.FKontrol = false;
                this.FIslemBeklemeBitir = true;
                this.FGenelIslemVar = false;
              
            }
            else if (AIslemTipi == "Exception")
            {
                this.FKontrol = false;
                this.FIslemBeklemeBitir = true;
                this.FGenelIslemVar = false;
            }
        }
        /// <summary>
        /// A live connection is reset through reConnect. Without one, callback registration runs on
        /// a separate thread, and the connection result then arrives through deviceStateCallback.
        /// </summary>
        public void OKCBaglantiIslemleri()
        {
            try
            {
                if (this.FBaglantiDrm == true)
                {
                    communication.reConnect();
                }
                if (FBaglantiDrm.Equals(false))
                {
                  
                    Thread thread = new Thread(this.setUpCallbacks);
                    thread.Start();
                }
            }
            catch (Exception x)
            {
                this.FBaglantiDrm = false;
                this.FGenelIslemVar = false;
                this.IslemBaslamaBitirmeAyarlari("Exception");
                this.SonucMesajAyarla(true, true, String.Format("HATA=Baglanti=Bağlantı ve eşleştirme ayarlarlama hatası. ex: {0}", x.Message));
            }
        }  
        /// <summary>
        /// Loads settings and, only if that succeeds, starts the connection wait message and the
        /// connection attempt as two parallel tasks. It is used by the first timer tick and by the
        /// reconnect button.
        /// </summary>
        public void FormValuesObjeAyarla()
        {
            try
            {
                this.FKontrol = false;
                if (this.AyarlarDoyasiYukle() == true)
                {
                    this.FKontrol = true;
                }
                if (this.FKontrol)
                {
                    this.StatusLabel0.Text = "Kapalı";

                    this.StatusLabel2.Text = String.Format("Bağlantı : {0}", "Kablo");
                    this.StatusLabel3.Text = String.Format("USB Port");
                    
                    Task.Factory.StartNew(() => { this.IslemBeklemeMesaji("BAGLANTI"); });
                    Task.Factory.StartNew(() => { this.OKCBaglantiIslemleri(); });
                    
                }
            }
            catch (Exception x)
            {
                this.SonucMesajAyarla(true, true, String.Format("HATA=Baglantı İşlemleri=Form başlangiç işlemlerinde hata oluştu. ex: {0}", x.Message));
            }
        }
        /// <summary>
        /// Reconnects only when idle, so the device connection is not reset in the middle of a
        /// request.
        /// </summary>
        void BtnCihazaBaglanClick(object sender, EventArgs e)
        {
            if ((this.FSatisIslemVar == false) && (this.FGenelIslemVar == false))
            {
                this.FormValuesObjeAyarla();
            }
            else
            {
                if (this.FIslemKoduSTR != "")
                {
                    MessageBox.Show(String.Format("Cihaz meşgul! {0} yapılmakta", this.FIslemKoduSTR));
                }
                else
                {
                    MessageBox.Show("Cihaz meşgul! Daha sonra yeniden deneyiniz.");
                }
            }
        }
        /// <summary>
        /// Takes the first line of the operation-code file, trimmed, as FIslemKodu. A missing file
        /// returns false with no message, while an empty code writes an error result. The timer
        /// only calls this after checking that the file exists.
        /// </summary>
        public Boolean IslemKoduDoyasiYukle()
        {
            try
            {
                this.FIslemKodu = "";
                if (File.Exists(prjDosyaYollari.dosyaIslemKodu))
                {
                    VCLClasses.TStringList slIslemKodu = new VCLClasses.TStringList();
                    slIslemKodu.LoadFromFile(prjDosyaYollari.dosyaIslemKodu);
                    if (slIslemKodu.Count > 0)
                    {
                        this.FIslemKodu = slIslemKodu[0].Trim();
                    }
                    if (this.FIslemKodu == "")
                    {
                        this.SonucMesajAyarla(true, true, "HATA=İşlem Kodu=İşlem kodu belirtilmemiş");
                        return false;
                    }
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                this.FIslemKodu = "";
                this.SonucMesajAyarla(true, true, String.Format("HATA=Dosya Okuma=İşlem kodu dosyası okuma hatası. ex: {0}", prjDosyaYollari.dosyaIslemKodu));
                return false;
            }
        }
        public string GetOKCHataDurumuAyarla(int AMesajKodu)
        {
            return string.Empty;
        }
        private string GetCihazDurumu(int AMesajKodu)
        {
            return string.Empty;
        }
        /// <summary>
        /// Maps -1 and 0 to failed and successful sale text; every other value is reported as
        /// undefined.
        /// </summary>
        private string GetOKCSatisDurumu(int AMesajKodu)
        {
            if (AMesajKodu == -1)
            {
                return "Başarısız Satış";
            }
            else if(AMesajKodu == 0)
            {
                return "Başarılı Satış";
            }
            else
            {
                return "Tanımsız ÖKC durumu";
            }
        }
        /// <summary>
        /// Payment codes 4, 5 and 6 have no name here and fall into the default text, as does any
        /// code outside 1 to 20.
        /// </summary>
        private string GetOdemeKoduAciklamasi(int AOdemeKodu)
        {
            switch (AOdemeKodu)
            {
                case 1:
                    return "Nakit";
                case 2:
                    return "Çek";
                case 3:
                    return "Kredi Kartı";
                case 7:
                    return "Yemek Kartı";
                case 8:
                    return "Ödemesiz";
                case 9:
                    return "İkram";
                case 10:
                    return "Veresiye";
                case 11:
                    return "Puan";
                case 12:
                    return "EPOS Ödeme";
                case 13:
                    return "Mobil Ödeme";
                case 14:
                    return "E-Para Ödeme";
                case 15:
                    return "Bağış";
                case 16:
                    return "Bond ile Ödeme";
                case 17:
                    return "Açık Hesap";
                case 18:
                    return "Para Transferi";
                case 19:
                    return "Ulaşım Kartı";
                case 20:
                    return "Hediye Kartı";
                default:
                    return "Tanımsız ödeme kodu";
            }
        }
        /// <summary>
        /// A collection request takes priority over the document kind, so collection texts are
        /// returned whatever ABelgeTipi holds. Unknown kinds read as a receipt.
        /// </summary>
        private string GetBelgeTipiAciklamasi(int ABelgeTipi)
        {

            if (isTahsilat())
            {
                switch (FIslemKodu)
                {
                    case "CARITAHSILAT":
                        return "Cari Tahsilat işlemi";
                    case "FATURATAHSILAT":
                        return "Fatura Tahsilatı işlemi";
                    default:
                        return "Tahsilat işlemi";
                }
            }

            switch (ABelgeTipi)
            {
                case 0:
                    return "Fiş işlemi";
                case 1:
                    return "Fatura işlemi";
                case 2:
                    return "E-Fatura işlemi";
                case 3:
                    return "E-Arşiv işlemi";
                default:
                    return "Fiş işlemi";
            }
        }
        /// <summary>
        /// Prefixes the item name with its excise rate (for example "(% 25 ÖTV) ") or excise
        /// amount, depending on FERPOtvDurumu. With FAyarOtvDurumu off, XMLSatisHareketIslemleri
        /// has already forced that value to 0.
        /// </summary>
        private string GetUrunAdiAyarla(string AUrunAdi)
        {
            switch (this.FERPOtvDurumu)
            {
                case 0:
                    return AUrunAdi;
                case 1:
                    return string.Format("(% {0} ÖTV) {1}", FOKCOtvOrani, AUrunAdi);
                case 2:
                    return string.Format("({0} ÖTV) {1}", FOKCOtvTutari, AUrunAdi);
                default:
                    return AUrunAdi;
            }
        }
        /// <summary>
        /// Shifts the current error code and text into the old fields before storing the new ones,
        /// so BelgeFisFaturaIptal can report the error that came before the cancel.
        /// </summary>
        private void OKCHataKoduBilgiAyarla(int AOKCHataKodu, Boolean DurumKontroluYap)
        {
            this.FoldOKCHataKodu = this.FOKCHataKodu;
            this.FoldOKCHataKoduSTR = this.FOKCHataKoduSTR;
            this.FOKCHataKodu = AOKCHataKodu;
            this.FOKCHataKoduSTR = GetOKCHataDurumuAyarla(AOKCHataKodu);
        }
        private void OKCDurumuKoduBilgiAyarla(int AOKCDurumKodu)
        {
            this.FOKCDurumKodu = AOKCDurumKodu;
            this.FOKCDurumKoduSTR = GetCihazDurumu(AOKCDurumKodu);
        }
        private void OKCSatisKoduBilgiAyarla(int AOKCSatisKodu)
        {
            this.FOKCSatisKodu = AOKCSatisKodu;
            this.FOKCSatisKoduSTR = GetOKCSatisDurumu(AOKCSatisKodu);
        }
        private Boolean OKCCihazDurumuKontrolu(int ASleep)
        {
            return true;
        }
        private Boolean OKCSatisDurumuKontrolu(String AEkMesaj)
        {
            return true;
        }
        private Boolean OKCEkranBilgiMesajiKapat()
        {
            return true;
        }
        /// <summary>
        /// Starts a new document by calling BasketStart, which discards any earlier basket, item
        /// list and payment queue. Items must be added only after this call, because CihazaUrunEkle
        /// appends to the new BasketSend. Kinds 0 to 3 return true; any other kind writes a start
        /// error.
        /// </summary>
        private Boolean BelgeFisFaturaBaslat()
        {
            try
            {
                this.FGenelIslemVar = true;
                this.BasketStart();
                if (FErpBelgeTipi == 0)
                {
                    FGenelIslemVar = false;
                    return true;
                }
                else if (FErpBelgeTipi == 1 || FErpBelgeTipi == 2 || FErpBelgeTipi == 3)
                {
                    FOKCHataKodu = 0;
                    
                    if (FOKCHataKodu == 0)
                    {
                        this.FGenelIslemVar = false;
                        return true;
                    }
                }
                this.OKCHataKoduBilgiAyarla(FOKCHataKodu, true);
                this.SonucMesajAyarla(true, true, String.Format("HATA=Belge Başlatma={0} başlatılamadı. {1}: {2}", this.GetBelgeTipiAciklamasi(FErpBelgeTipi), FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                this.FGenelIslemVar = false;
                return false;
            }
            catch (Exception x)
            {
                this.FGenelIslemVar = false;
                this.SonucMesajAyarla(true, true, String.Format("HATA=Belge Başlatma={0} başlatılırken bir hata oluştu. ex: {1}", this.GetBelgeTipiAciklamasi(FErpBelgeTipi), x.Message));
                return false;
            }
        }
        /// <summary>
        /// Voids the current basket by sending it with isVoid set and its items cleared. Success is
        /// a sendBasket return of 1. The isVoid flag also makes serialInCallback's type 3 branch
        /// simply reset the basket. A null BasketSend throws and is reported through the catch,
        /// which is why buttonKontrolluIptal creates one first.
        /// </summary>
        private Boolean BelgeFisFaturaIptal(Boolean oldMesajVerilsin, Boolean aOdemeIslemi = false)
        {
            try
            {
                this.FBelgeIptalEdildi = false;
                this.FHataKoduOzel = "Belge İptal";
                if (aOdemeIslemi)
                {
                    this.FHataKoduOzel = "HATA_SOR;Belge İptal";
                }
                String baslikIptal = "IPTAL";
                if (aOdemeIslemi)
                {
                    baslikIptal = "HATA_SOR;IPTAL";
                }

                var isSuccess = false;
                BasketSend.isVoid = true;
                BasketSend.items.Clear();
                isSuccess = communication.sendBasket(constructJsonFromBasket(BasketSend)) == 1;
                FOKCHataKodu = isSuccess ? 0 : -1;

                if (FOKCHataKodu == 0)
                {
                    this.OKCEkranBilgiMesajiKapat();
                    // With oldMesajVerilsin the success is written as a HATA result, because here
                    // the cancel is the consequence of an earlier failure. The previous error code
                    // is included when there was one.
                    if (oldMesajVerilsin)
                    {
                        if (FoldOKCHataKodu == 0)
                        {
                            this.SonucMesajAyarla(true, true, String.Format("HATA={0}={1} iptal edildi.", baslikIptal, GetBelgeTipiAciklamasi(FErpBelgeTipi)));
                        }
                        else
                        {
                            this.SonucMesajAyarla(true, true, String.Format("HATA={0}={1} iptal edildi. {2}: {3}", baslikIptal, GetBelgeTipiAciklamasi(FErpBelgeTipi), FoldOKCHataKodu.ToString(), FoldOKCHataKoduSTR));
                        }

                    }
                    this.FBelgeIptalEdildi = true;
                    this.FGenelIslemVar = false;
                    return true;
                }
                if (FOKCHataKodu == 0)
                {
                    this.SonucMesajAyarla(true, true, String.Format("HATA={0}={1} iptal edilemedi.", FHataKoduOzel, GetBelgeTipiAciklamasi(FErpBelgeTipi)));
                }
                else
                {
                    this.SonucMesajAyarla(true, true, String.Format("HATA={0}={1} iptal edilemedi. {2}: {3}", FHataKoduOzel, GetBelgeTipiAciklamasi(FErpBelgeTipi), FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                }
                return false;
            }
            catch (Exception x)
            {
                this.FBelgeIptalEdildi = false;
                this.FGenelIslemVar = false;
                this.SonucMesajAyarla(true, true, String.Format("HATA={0}={1} iptal edilirken bir hata oluştu. ex: {2}", FHataKoduOzel, GetBelgeTipiAciklamasi(FErpBelgeTipi), x.Message));
                return false;
            }
        }
        /// <summary>
        /// Checks that the input files needed by FIslemKodu exist: the sale XML for SATISGONDER,
        /// the matching file for SATISGONDER and AVANSYEMEK, and the customer movement XML for
        /// collections. Each missing file writes its own error result.
        /// </summary>
        public Boolean IslemOncesiKontroller()
        {
            try
            {
                if (this.FIslemKodu == "SATISGONDER")
                {
                    if (File.Exists(prjDosyaYollari.dosyaFatura) == false)
                    {
                        this.SonucMesajAyarla(true, true, String.Format("HATA=EKSIKDOSYA=Satış dosyası bulunamadı. {0}", prjDosyaYollari.dosyaFatura));
                        return false;
                    }
                }
                if (this.FIslemKodu == "SATISGONDER" || this.FIslemKodu == "AVANSYEMEK")
                {
                    if (File.Exists(prjDosyaYollari.dosyaEslestirmeler) == false)
                    {
                        this.SonucMesajAyarla(true, true, String.Format("HATA=EKSIKDOSYA=Eşleştirme dosyası bulunamadı. {0}", prjDosyaYollari.dosyaEslestirmeler));
                        return false;
                    }
                }

                if (isTahsilat())
                {
                    if (File.Exists(prjDosyaYollari.dosyaCariHrk) == false)
                    {
                        this.SonucMesajAyarla(true, true, String.Format("HATA=EKSIKDOSYA=Cari Hareket dosyası bulunamadı. {0}", prjDosyaYollari.dosyaCariHrk));
                        return false;
                    }
                }

                return true;

            }
            catch (Exception x)
            {
                this.SonucMesajAyarla(true, true, String.Format("HATA=GENEL=İşlem öncesi kontroller yapılırken bir hata oluştu. ex: {0}", x.Message));
                return false;
            }
        }
        /// <summary>
        /// Chooses the document kind. A receipt is kept unless the payable total reaches a positive
        /// limit or the ERP asks for an invoice. For example, with a limit of 1000 and a total of
        /// 1500, an ERP e-invoice state of 2 makes the kind 3. The modal FaturaBilgileri dialog
        /// then lets the user confirm the tax number, invoice type, series, number and waybill
        /// flag.
        /// </summary>
        public Boolean FaturaFisBilgiAyarla(int AFaturaDrm)
        {
            try
            {
                this.FErpBelgeTipi = 0;
                if ((this.FErpToplamODENECEK >= this.FFisLimiti && this.FFisLimiti > 0) || FErpFaturaKesilsin == 1)
                {
                    this.FErpBelgeTipi = 1;       // Fatura
                    if (AFaturaDrm > 0)
                    {
                        this.FErpBelgeTipi = AFaturaDrm + 1;     // 2-EFatura, 3-EArşiv
                    }
                    this.FErpFaturaKesilsin = 1;

                    // Only an empty tax number is replaced with the fallback here. A number of the
                    // wrong length is shown to the user unchanged.
                    if (this.FErpTCVergiNo == "" || this.FErpTCVergiNo.Length < 10 || this.FErpTCVergiNo.Length > 12)
                    {
                        if (this.FErpTCVergiNo == "")
                        {
                            this.FErpTCVergiNo = "11111111111";
                        }
                    }
                    FaturaBilgileri FFaturaForm = new FaturaBilgileri();
                    FFaturaForm.edtTCVergiNo.Text = this.FErpTCVergiNo;
                    // The combo is indexed from 0 while kinds start at 1, so kind 1 selects item
                    // 0. The user may change the type only when an e-document was already chosen.
                    FFaturaForm.comboFaturaTipi.SelectedIndex = this.FErpBelgeTipi - 1;
                    FFaturaForm.comboFaturaTipi.Enabled = (this.FErpBelgeTipi > 1);
                    FFaturaForm.checkIrsaliyeDrm.Checked = false;
                    FFaturaForm.ShowDialog();
                    // Only a dialog whose result field reads "TAMAM" is accepted. Closing it any
                    // other way stops the sale with a user-cancelled error.
                    if (FFaturaForm.edtSonuc.Text == "TAMAM")
                    {
                        String FBelgeTipiTemp = FFaturaForm.comboFaturaTipi.Text.Trim();
                        if (FBelgeTipiTemp != "")
                        {
                            // The kind is taken back from the chosen combo item's position plus
                            // one. An empty selection keeps the kind set above.
                            this.FErpBelgeTipi = FFaturaForm.comboFaturaTipi.Items.IndexOf(FBelgeTipiTemp) + 1;
                        }
                        this.FErpTCVergiNo = FFaturaForm.edtTCVergiNo.Text.ToString();
                        this.FFaturaFaturaSeri = FFaturaForm.edtFaturaSerisi.Text.ToString();
                        this.FFaturaFaturaNo = StrToIntDef(FFaturaForm.edtFaturaNo.Text.ToString(), 1);
                        this.FIrsaliyeDurumu = (FFaturaForm.checkIrsaliyeDrm.Checked == true) ? 1 : 0;
                    }
                    else
                    {
                        SonucMesajAyarla(true, true, "HATA=Fatura Bilgisi=Fatura kesim işleminden vazgeçtiniz.");
                        return false;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Resets the master fields, loads fatura.xml, saves a timestamped copy into the daily
        /// backup folder, then reads the first-level fields of each /WFT/FATURA node. The
        /// zero-total check and the document-kind dialog run once per node inside the loop; with no
        /// FATURA node the loop body never runs and the method returns true.
        /// </summary>
        public Boolean FaturaMasterBilgileriAl()
        {
            try
            {
                if (File.Exists(prjDosyaYollari.dosyaFatura))
                {                    
                    FErpToplamFIS = 0;
                    FErpToplamODENECEK = 0;
                    FErpToplamINDIRIM = 0;
                    FErpKDVTutari = 0;
                    FErpCariId = 0;
                    FErpCariAdi = "";
                    FErpCariUnvani = "";
                    FErpTCVergiNo = "";
                    FErpBelgeTipi = 0;
                    FErpFaturaKesilsin = 0;
                    FFaturaFaturaSeri = "";
                    FFaturaFaturaNo = 0;
                    FIrsaliyeDurumu = 0;
                    LimitAsimKisimNo = 0;
                    LimitAsimKisimLimiti = 0;
                    FErpOdemeNakitParaUstu = 0;

                    this.XMLERPFatura.Load(prjDosyaYollari.dosyaFatura);
                    XmlNodeList FFaturaBasList = this.XMLERPFatura.SelectNodes("/WFT/FATURA");
                    SatisYedekKlasoruOlustur();
                    this.XMLERPFatura.Save(FSatisYedekKlasoru + String.Format(@"\{0}.xml", this.GetZamanDegeriDateTime(DateTime.Now)));
                    Int32 tempEfaturaMi = 0;
                    foreach (XmlNode fatBas in FFaturaBasList)
                    {
                        if (fatBas["NOEND_YZK_TOPLAM_FIS"] != null)
                        {
                            this.FErpToplamFIS = this.StrToDecimalDef(fatBas["NOEND_YZK_TOPLAM_FIS"].InnerText.Trim().ToString(), 0);
                        }
                        if (fatBas["NOEND_YZK_TOPLAM_ODENECEK"] != null)
                        {
                            this.FErpToplamODENECEK = this.StrToDecimalDef(fatBas["NOEND_YZK_TOPLAM_ODENECEK"].InnerText.Trim().ToString(), 0);
                        }
                        if (fatBas["NOEND_YZK_TOPLAM_IND"] != null)
                        {
                            this.FErpToplamINDIRIM = this.StrToDecimalDef(fatBas["NOEND_YZK_TOPLAM_IND"].InnerText.Trim().ToString(), 0);
                        }
                        if (fatBas["VERGI_NO"] != null)
                        {
                            this.FErpTCVergiNo = fatBas["VERGI_NO"].InnerText.Trim().ToString();
                        }
                        if (fatBas["NOEND_YZK_FATURAKESILSIN"] != null)
                        {
                            this.FErpFaturaKesilsin = StrToIntDef(fatBas["NOEND_YZK_FATURAKESILSIN"].InnerText.Trim().ToString(), 0);
                        }
                        if (fatBas["NOEND_YZK_EFATURA_DRM"] != null)
                        {
                            tempEfaturaMi = StrToIntDef(fatBas["NOEND_YZK_EFATURA_DRM"].InnerText.Trim().ToString(), 0);
                        }
                        if (fatBas["NOEND_YZK_HAREKET_COUNT"] != null)
                        {
                            this.FErpHareketCount = StrToIntDef(fatBas["NOEND_YZK_HAREKET_COUNT"].InnerText.Trim().ToString(), 0);
                        }
                        if (fatBas["NOEND_YZK_NAKIT_PARAUSTU"] != null)
                        {
                            this.FErpOdemeNakitParaUstu = this.StrToDecimalDef(fatBas["NOEND_YZK_NAKIT_PARAUSTU"].InnerText.Trim().ToString(), 0);
                        }
                        if (fatBas["BLCRKODU"] != null)
                        {
                            this.FErpCariId = StrToIntDef(fatBas["BLCRKODU"].InnerText.Trim().ToString(), 0);
                        }
                        if (fatBas["ADI_SOYADI"] != null)
                        {
                            FErpCariAdi = fatBas["ADI_SOYADI"].InnerText.Trim().ToString();
                        }
                        if (fatBas["TICARI_UNVANI"] != null)
                        {
                            FErpCariUnvani = fatBas["TICARI_UNVANI"].InnerText.Trim().ToString();
                        }
                        // Any empty tax number, or one whose length is outside 10 to 12, becomes
                        // the fallback number. An 11-digit personal ID and a 10-digit tax ID both
                        // pass unchanged.
                        if (FErpTCVergiNo.Trim() == "" || FErpTCVergiNo.Length < 10 || FErpTCVergiNo.Length > 12)
                        {
                            FErpTCVergiNo = "11111111111";
                        }
                        if (FErpToplamODENECEK <= 0)
                        {
                            this.SonucMesajAyarla(true, true, String.Format("HATA=Satış Bilgileri=Satış toplam tutarı sıfır olamaz."));
                            return false;
                        }
                        if (this.FaturaFisBilgiAyarla(tempEfaturaMi) == false)
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else
                {
                    this.SonucMesajAyarla(true, true, String.Format("HATA=EKSIKDOSYA=Satis dosyası bulunamadı. {0}", prjDosyaYollari.dosyaFatura));
                    return false;
                }
            }
            catch (Exception)
            {
                this.SonucMesajAyarla(true, true, String.Format("HATA=DOSYAOKUMA=Satis dosyası okuma hatası. ex: {0}", prjDosyaYollari.dosyaFatura));
                return false;
            }
        }
        void Button7Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Walks every /WFT/FATURAHAREKET/HAREKET node, turns each into an Item on BasketSend and
        /// sums the line totals into FErpToplamHAREKET. It stops at the first bad line; errors and
        /// exceptions are reported as HAREKET results and return false.
        /// </summary>
        public Boolean XMLSatisHareketIslemleri()
        {
            String skod = "";
            Boolean FSonuc = true;
            try
            {
                //Hareketlerin body kismi
                XmlNodeList FFaturaHareketAlan = this.XMLERPFatura.SelectNodes("/WFT/FATURAHAREKET/HAREKET");
                FErpToplamHAREKET = 0;
                FUrunPaketSiraNo = 0;
                FUrunGenelSayisi = 0;
                skod = "";
                // The line count comes from NOEND_YZK_HAREKET_COUNT in the master record. A count
                // of 0 or less rejects the sale even if the XML holds lines.
                if (this.FErpHareketCount <= 0)
                {
                    this.SonucMesajAyarla(true, true, String.Format("HATA=HAREKET=Satis dosyasında hareket kaydı mevcut değil."));
                    return false;
                }
                foreach (XmlNode fatHar in FFaturaHareketAlan)
                {
                    FOKCBirimFiyat = 0;
                    FOKCMiktari = 0;
                    FOKCIndTutari = 0;
                    FOKCSatirTutari = 0;
                    FOKCBirimKodu = 1;      // 1-Adet, 2-Kg
                    FOKCPluKisimNo = -1;
                    FOKCBarkodu = "";
                    FUrunKisamaMesaj = "";
                    FERPOtvDurumu = 0;      // 0-ÖTV Yokmuş, 1-ÖTV Oranlı, 2-ÖTV Tutarlı
                    FOKCOtvOrani = "";
                    FOKCOtvTutari = "";
                    FOKCKdvOrani = 0;               // KDV Oranı
                    // These six child elements are read without a null check. A line missing any
                    // of them throws, and the catch below reports it as a HAREKET error.
                    FOKCUrunAdi = fatHar["STOK_ADI"].InnerText.Trim().ToString();
                    FOKCBLStokKodu = StrToInt64Def(fatHar["BLSTKODU"].InnerText.Trim().ToString(), 0);
                    FOKCUrunBirimi = fatHar["NOEND_YZK_BIRIM_ENG"].InnerText.Trim().ToString();              // Birim Adı
                    FOKCBirimFiyat = StrToDecimalDef(fatHar["NOEND_YZK_TEMEL_FIYAT"].InnerText.Trim().ToString(), 0);         // Birim Fiyat
                    FOKCMiktari = StrToDecimalDef(fatHar["MIKTARI_2"].InnerText.Trim().ToString(), 0);                // Miktar
                    FOKCIndTutari = StrToDecimalDef(fatHar["NOEND_YZK_INDIRIMTUTARI"].InnerText.Trim().ToString(), 0);        // İndirim Tutarı
                    if (fatHar["NOEND_YZK_SATIRTUTARI"] != null)
                    {
                        FOKCSatirTutari = StrToDecimalDef(fatHar["NOEND_YZK_SATIRTUTARI"].InnerText.Trim().ToString(), 0);          // Satır Tutarı
                    }
                    // FErpKisimKodu is not reset per line, so a line without a department keeps
                    // the previous line's value. Convert.ToInt32 throws on non-numeric text.
                    if (fatHar["NOEND_YZK_DEPARTMAN"] != null)
                    {
                        FErpKisimKodu = Convert.ToInt32(fatHar["NOEND_YZK_DEPARTMAN"].InnerText.Trim().ToString());                // Departman Numarası
                    }
                    if (fatHar["BARKODU"] != null)
                    {
                        FOKCBarkodu = fatHar["BARKODU"].InnerText.Trim().Trim().ToString();                       // Barkod
                    }
                    if (fatHar["NOEND_OTV_DURUMU"] != null)
                    {
                        FERPOtvDurumu = StrToIntDef(fatHar["NOEND_OTV_DURUMU"].InnerText.Trim().ToString(), 0);       // 0-ÖTV Yokmuş, 1-ÖTV Oranlı, 2-ÖTV Tutarlı
                    }
                    if (fatHar["NOEND_OTV_ORANI"] != null)
                    {
                        FOKCOtvOrani = fatHar["NOEND_OTV_ORANI"].InnerText.Trim().Trim().ToString();              // ÖTV Oranı
                    }
                    if (fatHar["NOEND_OTV_TUTARI"] != null)
                    {
                        FOKCOtvTutari = fatHar["NOEND_OTV_TUTARI"].InnerText.Trim().Trim().ToString();                // ÖTV Tutarı
                    }
                    if (fatHar["KDV_ORANI"] != null)
                    {
                        FOKCKdvOrani = StrToIntDef(fatHar["KDV_ORANI"].InnerText.Trim().ToString(), 0);           // KDV Oranı
                    }
                    // A barcode starting with "2" switches the unit code to 2, which the comment
                    // above marks as kilograms.
                    if(FOKCBarkodu != "" && FOKCBarkodu.Substring(0, 1) == "2")
                    {
                        FOKCBirimKodu = 2;
                    }

                    // A positive line total from the ERP is used as is. Otherwise price times
                    // quantity minus discount is used, rounded to 2 places; for example 12.50 × 2
                    // − 1 adds 24.00.
                    if (FOKCSatirTutari > 0)
                    {
                        FErpToplamHAREKET += Math.Round(FOKCSatirTutari, 2);
                    }
                    else
                    {
                        FErpToplamHAREKET += Math.Round((FOKCBirimFiyat * FOKCMiktari) - FOKCIndTutari, 2);
                    }
                    FOKCPluKisimNo = FErpKisimKodu;
                    if(FAyarOtvDurumu == 0)
                    {
                        FERPOtvDurumu = 0;
                    }
                    FOKCUrunAdi = GetUrunAdiAyarla(FOKCUrunAdi).Trim();
                    skod = String.Format("{0}-{1}({2})", FOKCBLStokKodu.ToString(), FOKCUrunAdi, FOKCUrunBirimi);
                    FUrunKisamaMesaj = String.Format("Ürün Eklendi : {0}", skod);
                    // The section number must be between 1 and 8. Any other value, including 0 for
                    // a missing department, rejects the sale before the item is added.
                    if (FOKCPluKisimNo < 1 || FOKCPluKisimNo > 8)
                    {
                        this.SonucMesajAyarla(true, true, String.Format("HATA=HAREKET=Kısım bilgisi hatalı. Satışa hareket eklenemedi. {0}", skod));
                        return false;
                    }
                    FUrunGenelSayisi = 0;

                    if (this.CihazaUrunEkle() == false)
                    {
                        this.SonucMesajAyarla(true, true, String.Format("HATA=Ürün Ekleme=Cihaza ürün eklenemedi. {0}. {1}: {2}", skod, FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                        return false;
                    }
                    FUrunPaketSiraNo += 1;

                } // Hareket Foreach sonu
            }
            catch (Exception x)
            {
                this.SonucMesajAyarla(true, true, String.Format("HATA=HAREKET= ex: {0}", x.Message));
                FSonuc = false;
            }
            return FSonuc;
        }
        /// <summary>
        /// Appends the current line to BasketSend in device units: price, VAT rate and net total
        /// times 100, quantity times 1000. For 12.50 × 2 with discount 1 and VAT 18, this gives
        /// price 1250, quantity 2000, netTotal 2400 and taxPercent 1800. The decimal discount is
        /// kept as is for the basket-wide adjust, and a value beyond Int32 range throws and returns
        /// false.
        /// </summary>
        public Boolean CihazaUrunEkle()
        {
            try
            {
                var newItem = new Item()
                {
                    name = FOKCUrunAdi,
                    price = Convert.ToInt32(OKCTutarAyarlaInt64(FOKCBirimFiyat, 2)),
                    sectionNo = FOKCPluKisimNo,
                    taxPercent = Convert.ToInt32(OKCTutarAyarlaInt64((decimal)FOKCKdvOrani, 2)),
                    quantity = Convert.ToInt32(OKCTutarAyarlaInt64(FOKCMiktari, 3)),
                    OKCIndTutari = FOKCIndTutari,
                    netTotal = Convert.ToInt32(OKCTutarAyarlaInt64(FOKCBirimFiyat * FOKCMiktari - FOKCIndTutari, 2))
                };
                BasketSend.items.Add(newItem);
                FOKCHataKodu = 0;
                if (FOKCHataKodu != 0)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns field DataIndex of a ';' separated row, or an empty string when the row has
        /// fewer fields. StrToIntDef then turns the empty string into its default.
        /// </summary>
        private string OdemeKoduOku(string OdemeKoduGccStr, int DataIndex)
        {
            try
            {
                return OdemeKoduGccStr.Trim().Split(FAyracVirgul)[DataIndex];
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }
        /// <summary>
        /// Finds the device payment code for an ERP payment in okceslestirmeler.dat. Only rows
        /// whose first field is "03" are considered: field 2 is the ERP operation, 3 the device
        /// code, 4 the bank code, 6 the POS name, 7 the installment count and 8 the operator. The
        /// first row matching operation, bank and POS name wins. With no match, FOKCOdemeKodu stays
        /// 0 and an error result is written.
        /// </summary>
        public Boolean GetEslestirmeOdemeKodu(int AErpIslemKodu, Int64 AErpBlBankaKodu, String APosTanimi)
        {
            try
            {
                String FSatir = "";
                Int32 erpIslemKodu = -1;
                Int64 erpBankaKodu = 0;
                String erpPosTanimi = "";
                int _erpIslemKodu = AErpIslemKodu;
                Int64 _erpBankaKodu = AErpBlBankaKodu;
                String _erpPosTanimi = APosTanimi;
                FOKCOdemeKodu = 0;
                FErpTaksitSayisi = 1;
                FOperatorId = 0;
                if (File.Exists(prjDosyaYollari.dosyaEslestirmeler))
                {
                    VCLClasses.TStringList FEslestirmeler = new VCLClasses.TStringList();
                    FEslestirmeler.LoadFromFile(prjDosyaYollari.dosyaEslestirmeler);
                    for (int row = 0; row < FEslestirmeler.Count; row++)
                    {
                        FSatir = FEslestirmeler[row];
                        FSatir = FSatir.Replace("\0", "");
                        if (FSatir != "")
                        {
                            FSatirKodu = FSatir.Trim().Split(FAyracVirgul)[0];
                            if (FSatirKodu == "03")
                            {
                                erpIslemKodu = StrToIntDef(FSatir.Trim().Split(FAyracVirgul)[2], 0);
                                erpBankaKodu = StrToInt64Def(FSatir.Trim().Split(FAyracVirgul)[4], 0);
                                erpPosTanimi = FSatir.Trim().Split(FAyracVirgul)[6];
                                // The operator is read from every "03" row before the match test.
                                // After a match it holds that row's operator; without a match it
                                // holds the last such row's operator.
                                FOperatorId = StrToIntDef(OdemeKoduOku(FSatir, 8), 0);
                                if ((erpIslemKodu == _erpIslemKodu) && (erpBankaKodu == _erpBankaKodu) && (erpPosTanimi == _erpPosTanimi.Trim()))
                                {
                                    FOKCOdemeKodu = StrToIntDef(FSatir.Trim().Split(FAyracVirgul)[3], 0);
                                    FErpTaksitSayisi = StrToIntDef(FSatir.Trim().Split(FAyracVirgul)[7], 0);
                                    break;
                                }
                            }
                        }
                    }
                    if (FOKCOdemeKodu == 0)
                    {
                        this.SonucMesajAyarla(true, true, "HATA=ODEMEKODU=Cihaz Ödeme kodu geçersiz. Ödeme eşleştirmesi yapılamadı.");
                        return false;
                    }
                    return true;
                }
                else
                {

                    this.SonucMesajAyarla(true, true, "HATA=ODEMEKODU=Eşleştirmeler dosyası bulunamadı." + prjDosyaYollari.dosyaEslestirmeler);
                    return false;
                }
            }
            catch (Exception x)
            {
                this.SonucMesajAyarla(true, true, "HATA=ODEMEKODU=Eşleştirmeler dosyası okuma hatası. " + x.Message);
                return false;
            }
        }
        /// <summary>
        /// Groups the /WFT/KAPALIFATURA/HAREKET payment lines by device payment code into per-type
        /// totals. Each card line is recorded separately, any shortfall against the item total is
        /// put on account, and a PaymentItem is added to BasketSend for each non-zero type in a
        /// fixed order. An unmatched payment code voids the basket.
        /// </summary>
        public Boolean XMLSatisOdemeIslemleri()
        {
            try
            {
                int erpIslemKodu = 0;
                Decimal topla;
                Boolean islemDrm = true;
                FBelgeIptalEdilemez = false;
                MStrPosOdemesi.Text = "";
                MStrPosOperator = new List<int>();
                //Hareketlerin banka ödeme hareket kısmı

                FOKCAraToplamFis = 0;
                FOKCAraToplamOdeme = 0;
                FOdemeDovizID = 0;
                FErpOdemeNakit = 0;
                FErpOdemeCek = 0;
                FErpOdemeKKarti = 0;
                FErpOdemeYemekKarti = 0;
                FErpOdemeOdemesiz = 0;
                FErpOdemeIkram = 0;
                FErpOdemeAcikHesap = 0;
                FErpOdemePuan = 0;
                FErpOdemeSanalPos = 0;
                FErpOdemeMobilOdeme = 0;
                FErpOdemeSanalPara = 0;
                FErpOdemeBagis = 0;
                FErpOdemeBond = 0;
                FErpOdemeParaTransferi = 0;
                FErpOdemeUlasimKarti = 0;
                FErpOdemeHediyeKarti = 0;
                var odemeler = XMLERPFatura.SelectNodes("/WFT/KAPALIFATURA/HAREKET");
                int i = 0;
                foreach (XmlNode kapFat in odemeler)
                {
                    FErpBlBankaKodu = 0;
                    FErpPosTanimi = "";
                    FOKCOdenecekTutar = 0;
                    FOKCOdemeKodu = 1;
                    // erpIslemKodu is declared outside the loop, so a line without ISLEM_TURU
                    // reuses the previous line's operation type.
                    if (kapFat["ISLEM_TURU"] != null)
                    {
                        erpIslemKodu = StrToIntDef(kapFat["ISLEM_TURU"].InnerText.Trim().ToString(), 0);
                    }
                    if (kapFat["BLBNHSKODU"] != null)
                    {
                        FErpBlBankaKodu = StrToInt64Def(kapFat["BLBNHSKODU"].InnerText.Trim().ToString(), 0);
                    }
                    if (kapFat["POS_DETAY"] != null)
                    {
                        FErpPosTanimi = kapFat["POS_DETAY"].InnerText.Trim().ToString();
                    }
                    if (kapFat["KPB_ATUT"] != null)
                    {
                        FOKCOdenecekTutar = StrToDecimalDef(kapFat["KPB_ATUT"].InnerText.Trim().ToString(), 0);
                    }
                    FOKCOdemeKodu = 1;
                    // Operation 4 is matched with an empty POS name. Operation 3 skips matching
                    // entirely and keeps code 1, so it is counted as cash.
                    if (erpIslemKodu == 4)
                    {
                        FErpPosTanimi = "";
                    }

                    if (erpIslemKodu != 3)
                    {
                        // The return value is ignored. A failed match leaves FOKCOdemeKodu at 0,
                        // and the range check below then voids the basket.
                        GetEslestirmeOdemeKodu(erpIslemKodu, FErpBlBankaKodu, FErpPosTanimi);
                    }

                    switch (FOKCOdemeKodu)
                    {
                        case 1:
                            FErpOdemeNakit += FOKCOdenecekTutar;
                            break;
                        case 2:
                            FErpOdemeCek += FOKCOdenecekTutar;
                            break;
                        case 3:
                            FErpOdemeKKarti += FOKCOdenecekTutar;
                            break;
                        case 7:
                            FErpOdemeYemekKarti += FOKCOdenecekTutar;
                            FYemekKartiOperatorId = FOperatorId;
                            break;
                        case 8:
                            FErpOdemeOdemesiz += FOKCOdenecekTutar;
                            break;
                        case 9:
                            FErpOdemeIkram += FOKCOdenecekTutar;
                            break;
                        case 10:
                            FErpOdemeAcikHesap += FOKCOdenecekTutar;
                            break;
                        case 11:
                            FErpOdemePuan += FOKCOdenecekTutar;
                            break;
                        case 12:
                            FErpOdemeSanalPos += FOKCOdenecekTutar;
                            break;
                        case 13:
                            FErpOdemeMobilOdeme += FOKCOdenecekTutar;
                            break;
                        case 14:
                            FErpOdemeSanalPara += FOKCOdenecekTutar;
                            break;
                        case 15:
                            FErpOdemeBagis += FOKCOdenecekTutar;
                            break;
                        case 16:
                            FErpOdemeBond += FOKCOdenecekTutar;
                            break;
                        case 17:
                            FErpOdemeAcikHesap += FOKCOdenecekTutar;
                            break;
                        case 18:
                            FErpOdemeParaTransferi += FOKCOdenecekTutar;
                            break;
                        case 19:
                            FErpOdemeUlasimKarti += FOKCOdenecekTutar;
                            break;
                        case 20:
                            FErpOdemeHediyeKarti += FOKCOdenecekTutar;
                            break;
                    }
                    // The code is outside 1 to 20, so the basket already holding the items is
                    // voided. The payment error is written only if that void succeeds; otherwise
                    // the user is told to cancel on the device.
                    if ((FOKCOdemeKodu < 1) || (FOKCOdemeKodu > 20))
                    {

                        if (this.BelgeFisFaturaIptal(false, false) == false)
                        {
                            this.SonucMesajAyarla(true, true, "HATA=Ödeme Kodu=Ödeme kodu geçersiz. Fiş iptali yapılamadı. Satışı cihazdan iptal edip, yeniden gönderiniz.");
                            return false;
                        }
                        this.SonucMesajAyarla(true, true, "HATA=ODEMEKODU=Cihaz Ödeme kodu geçersiz. Ödeme eşleştirmesi yapılamadı.");

                        return false;
                    }
                    else
                    {
                        // Each card line gets its own amount and operator entry, so two card lines
                        // produce two separate card PaymentItems.
                        if (FOKCOdemeKodu == 3)
                        {
                            MStrPosOdemesi.Add(String.Format(FOKCOdenecekTutar.ToString()));
                            MStrPosOperator.Add(FOperatorId);
                            i++;
                        }
                    }

                }

                topla = FErpOdemeNakit +
                                FErpOdemeCek +
                                FErpOdemeKKarti +
                                FErpOdemeYemekKarti +
                                FErpOdemeOdemesiz +
                                FErpOdemeIkram +
                                FErpOdemeAcikHesap +
                                FErpOdemePuan +
                                FErpOdemeSanalPos +
                                FErpOdemeMobilOdeme +
                                FErpOdemeSanalPara +
                                FErpOdemeBagis +
                                FErpOdemeBond +
                                FErpOdemeParaTransferi +
                                FErpOdemeUlasimKarti +
                                FErpOdemeHediyeKarti;

                Double toplamHareket = DecimalToDouble(FErpToplamHAREKET);

                // A shortfall is moved onto open account. For example, items of 100 with payments
                // of 80 add 20 to FErpOdemeAcikHesap.
                if (topla > 0 && topla < FErpToplamHAREKET)
                {
                    FErpOdemeAcikHesap += (FErpToplamHAREKET - topla);
                }

                // With no payment lines at all, the whole item total goes on open account (code
                // 17).
                if (topla <= 0)
                {
                    FOKCOdemeKodu = 17;
                    FErpOdemeAcikHesap = FErpToplamHAREKET;
                }

                FOKCAraToplamFis = FErpToplamHAREKET;
                FOKCAraToplamOdeme = 0;

                // Card payments are added first. MStrKKartiPosOdeme also advances
                // FOKCAraToplamOdeme, which the check below compares against the item total.
                if (FErpOdemeKKarti > 0)
                {
                    if ((islemDrm == true))
                    {
                        FOKCOdemeKodu = 3;
                        islemDrm = MStrKKartiPosOdeme();
                    }
                }
                
                // When card payments already cover the item total (for example items 100, card
                // 100), every other payment type is skipped.
                if (FErpToplamHAREKET > FOKCAraToplamOdeme)
                {
                    if (islemDrm == true && FErpOdemeNakit > 0)
                    {
                        FOKCOdemeKodu = 1;
                        // The change amount is added so the device gets the tendered cash; for
                        // example cash 100 with change 20 sends 120.
                        islemDrm = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemeNakit + FErpOdemeNakitParaUstu);
                    }
                    if (islemDrm == true && FErpOdemeCek > 0)
                    {
                        FOKCOdemeKodu = 2;
                        islemDrm = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemeCek);
                    }
                    if (islemDrm == true && FErpOdemeYemekKarti > 0)
                    {
                        FOKCOdemeKodu = 7;
                        // Restores the operator of the matched meal-card row, because FOperatorId
                        // may since have been overwritten by later matching.
                        FOperatorId = FYemekKartiOperatorId;
                        islemDrm = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemeYemekKarti);
                    }
                    if (islemDrm == true && FErpOdemeOdemesiz > 0)
                    {
                        FOKCOdemeKodu = 8; 
                        islemDrm = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemeOdemesiz);
                    }
                    if (islemDrm == true && FErpOdemeIkram > 0)
                    {
                        FOKCOdemeKodu = 9; 
                        islemDrm = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemeIkram);
                    }
                    if (islemDrm == true && FErpOdemeAcikHesap > 0)
                    {
                        FOKCOdemeKodu = 17; 
                        islemDrm = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemeAcikHesap);
                    }
                    if (islemDrm == true && FErpOdemePuan > 0)
                    {
                        FOKCOdemeKodu = 11; 
                        islemDrm = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemePuan);
                    }
                    if (islemDrm == true && FErpOdemeSanalPos > 0)
                    {
                        FOKCOdemeKodu = 12; 
                        islemDrm = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemeSanalPos);
                    }
                    if (islemDrm == true && FErpOdemeMobilOdeme > 0)
                    {
                        FOKCOdemeKodu = 13; 
                        islemDrm = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemeMobilOdeme);
                    }
                    if (islemDrm == true && FErpOdemeSanalPara > 0)
                    {
                        FOKCOdemeKodu = 14; 
                        islemDrm = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemeSanalPara);
                    }
                    if (islemDrm == true && FErpOdemeBagis > 0)
                    {
                        FOKCOdemeKodu = 15; 
                        islemDrm = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemeBagis);
                    }
                    if (islemDrm == true && FErpOdemeBond > 0)
                    {
                        FOKCOdemeKodu = 16; 
                        islemDrm = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemeBond);
                    }
                    if (islemDrm == true && FErpOdemeParaTransferi > 0)
                    {
                        FOKCOdemeKodu = 18; 
                        islemDrm = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemeParaTransferi);
                    }
                    if (islemDrm == true && FErpOdemeUlasimKarti > 0)
                    {
                        FOKCOdemeKodu = 19; 
                        islemDrm = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemeUlasimKarti);
                    }
                    if (islemDrm == true && FErpOdemeHediyeKarti > 0)
                    {
                        FOKCOdemeKodu = 20; 
                        islemDrm = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemeHediyeKarti);
                    }
                }

                // On failure the message names the last payment code tried. The HATA_SOR prefix in
                // the title tells SatisVerileriToOKC's caller chain that the payment step failed.
                if (islemDrm == false)
                {
                    var orjHataMesaji = "";
                    if (this.FOKCHataKodu != 0)
                    {
                        orjHataMesaji = String.Format("{0}: {1}", FOKCHataKodu.ToString(), FOKCHataKoduSTR);
                    }
                    this.SonucMesajAyarla(true, true, String.Format("HATA=HATA_SOR;{0} Ödemesi={1} ödeme işlemi tamamlanamadı. {2}", this.GetOdemeKoduAciklamasi(FOKCOdemeKodu), this.GetOdemeKoduAciklamasi(FOKCOdemeKodu), orjHataMesaji));
                    return false;
                }
                return true;
            }
            catch (Exception x)
            {
                this.SonucMesajAyarla(true, true, String.Format("HATA=HATA_SOR;Ödeme İşlemi=Ödeme işleminde bir sorun meydana geldi. ex: {0}", x.Message));
                return false;
            }
        }
        private Boolean SatisDurumuSorgula()
        {

            return true;

        }
        /// <summary>
        /// Turns each stored card amount into a type 3 PaymentItem in hundredths, attaching the
        /// operator from the same index when it is positive. With BasketSend null, nothing is added
        /// and the paid total is not advanced, yet the method still returns true. An exception
        /// returns false.
        /// </summary>
        public Boolean MStrKKartiPosOdeme()
        {
            try
            {
                var aOdemeKodu = 3;
                Decimal aOdemeTutari = 0;
                forjOKCOdemeKodu = 3;
                
                for (Int32 i = 0; i < MStrPosOdemesi.Count; i++)
                {
                    if (MStrPosOdemesi.Count > 0)
                    {
                        if (MStrPosOdemesi[0].ToString().Trim() != "")
                        {
                            aOdemeKodu = 3;
                            aOdemeTutari = StrToDecimalDef(this.MStrPosOdemesi[i].ToString().Trim(), 0);
                            FOKCHataKodu = this.BasketSend != null ? 0 : -1;
                            if (BasketSend != null)
                            {
                                var pItem = new PaymentItem()
                                {
                                    type = aOdemeKodu,
                                    amount = Convert.ToInt32(OKCTutarAyarlaInt64(aOdemeTutari, 2)),
                                    description = GetOdemeKoduAciklamasi(aOdemeKodu),
                                };
                                Int32 operatorId = 0;
                                try
                                {
                                    operatorId = this.MStrPosOperator[i];
                                }
                                catch (Exception)
                                {
                                    operatorId = 0;
                                }
                                if(operatorId > 0)
                                {
                                    pItem.operatorId = operatorId;
                                }
                                BasketSend.paymentItems.Add(pItem);
                            }
                            this.SatisLogKaydi(false, false, String.Format("FOKCHataKodu: {0}, FOKCSatisKodu: {1}", FOKCHataKodu.ToString(), FOKCSatisKodu.ToString()));

                            if (FOKCHataKodu == 0)
                            {
                                FOKCAraToplamOdeme = FOKCAraToplamOdeme + aOdemeTutari;
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Adds one PaymentItem of the given code and amount in hundredths; only meal-card payments
        /// (code 7) carry an operator. On success the paid total grows and FBelgeIptalEdilemez is
        /// set. A null BasketSend writes an error and returns false.
        /// </summary>
        private Boolean OKCOdemeEkleDiger(int AOdemeKodu, Decimal AOdemeTutari)
        {
            try
            {
                FOKCHataKodu = this.BasketSend != null ? 0 : -1;
                if (BasketSend != null)
                {
                    var pItem = new PaymentItem()
                    {
                        type = AOdemeKodu,
                        amount = Convert.ToInt32(OKCTutarAyarlaInt64(AOdemeTutari, 2)),
                        description = GetOdemeKoduAciklamasi(AOdemeKodu),
                    };
                    if (AOdemeKodu == 7) { if (FOperatorId > 0) { pItem.operatorId = FOperatorId; } }
                    BasketSend.paymentItems.Add(pItem);
                }
                if (FOKCHataKodu != 0)
                {
                    this.SonucMesajAyarla(true, true, String.Format("HATA=HATA_SOR;{0} Ödeme Ekle={1} ödemesi gönderilemedi. {2}: {3}", this.GetOdemeKoduAciklamasi(AOdemeKodu), GetOdemeKoduAciklamasi(AOdemeKodu), FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                    return false;
                }
                else
                {
                    FOKCAraToplamFis = FErpToplamHAREKET;
                    FOKCAraToplamOdeme = FOKCAraToplamOdeme + AOdemeTutari;
                    FBelgeIptalEdilemez = true;
                }
                return true;
            }
            catch (Exception x)
            {
                this.SonucMesajAyarla(true, true, String.Format("HATA=HATA_SOR;{0} Ödeme Ekle={1} ödemesi gönderilirken bir hata oluştu. ex: {2}", GetOdemeKoduAciklamasi(AOdemeKodu), GetOdemeKoduAciklamasi(AOdemeKodu), x.Message));
                return false;
            }
        }
        /// <summary>
        /// Runs a sale in order: start the basket, add items, check section limits, add payments,
        /// then fill invoice data, discount, note and payment split, save a JSON backup, send the
        /// basket and start the payment watch timer. A failure in the item, limit or payment steps
        /// voids the basket unless it was already voided.
        /// </summary>
        public Boolean SatisVerileriToOKC()
        {
            FBelgeIptalEdildi = false;
            FBelgeIptalEdilemez = false;
            FOKCSatisKodu = 0;
            // FOKCSatisKodu was set to 0 just above, so this condition holds and a new basket is
            // started here.
            if ((FOKCSatisKodu == 2) && (FErpFaturaKesilsin == 1) || (FOKCSatisKodu == 0 || FOKCSatisKodu == 1 || FOKCSatisKodu == 5 || FOKCSatisKodu == 6))
            {
                if (this.BelgeFisFaturaBaslat() == false)
                {
                    this.SonucMesajAyarla(true, true, String.Format("HATA=Belge Başlatma={0} başlatılamadı. {1}: {2}", this.GetBelgeTipiAciklamasi(FErpBelgeTipi), FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                    return false;
                }
            }
            if (!XMLSatisHareketIslemleri())
            {
                if(FBelgeIptalEdildi == false)
                {
                    this.BelgeFisFaturaIptal(true, false);
                }
                return false;
            }

            if (!KisimLimitKontrol())
            {
                if (FBelgeIptalEdildi == false)
                {
                    this.BelgeFisFaturaIptal(true);
                }
                // The limit is held in hundredths; for example a limit of 50000 is reported as
                // 500.
                SonucMesajAyarla(true, true, $"HATA=HAREKET={LimitAsimKisimNo.ToString()} nolu Kısım toplam satışı limitin ({(Convert.ToDecimal(LimitAsimKisimLimiti)/100).ToString()}) üzerinde.");
                return false;
            }
            this.SatisLogKaydi(false, false, "Satış hareket işlemleri tamamlandı.");
            if (!XMLSatisOdemeIslemleri())
            {
                if (FBelgeIptalEdildi == false)
                {
                    //Dolar ile ödeme yapılırsa iptal edilemez, fis acık kalır.
                    //Satış devam ettirilebilir.
                    if (FOKCSatisKodu != 4 && FOKCSatisKodu != 5 && FOKCSatisKodu != 6)
                    {
                        this.BelgeFisFaturaIptal(true, true);
                    }
                }
                return false;
            }
            this.SatisLogKaydi(false, false, "Ödeme hareket işlemleri tamamlandı.");
            

            if(BasketSend != null)
            {
                
                // Invoice data is filled only for kinds above 0. The customer name prefers the
                // trade title over the person's name, and the serial number joins series and
                // number, so series "A" with number 12 gives "A12".
                BasketSend.createInvoice = (FErpBelgeTipi > 0);
                BasketSend.documentType = BasketDocumentType(FErpBelgeTipi);
                BasketSend.isWayBill = (FIrsaliyeDurumu > 0);
                if (BasketSend.createInvoice)
                {
                    BasketSend.customerInfo = new CustomerInfo();
                    BasketSend.customerInfo.taxID = FErpTCVergiNo;
                    BasketSend.customerInfo.name = !string.IsNullOrWhiteSpace(FErpCariUnvani) ? FErpCariUnvani : FErpCariAdi;
                    BasketSend.infoReceiptInfo = new InfoReceiptInfo();
                    BasketSend.infoReceiptInfo.serialNo = FFaturaFaturaSeri + FFaturaFaturaNo.ToString();
                    BasketSend.infoReceiptInfo.companyName = BasketSend.customerInfo.name;
                }
                // Line discounts are summed into one basket-wide adjust in hundredths; for example
                // discounts of 1 and 2.5 give 350.
                FErpToplamINDIRIM = BasketSend.items.Sum(item => item.OKCIndTutari);
                if (FErpToplamINDIRIM > 0)
                {
                    BasketSend.adjust = new Adjust()
                    {                       
                        value = Convert.ToInt32(OKCTutarAyarlaInt64(FErpToplamINDIRIM, 2))
                    };
                }

                if (!string.IsNullOrEmpty(FisNotu))
                {
                    BasketSend.note = FisNotu;
                }


                // With more than one payment, the basket goes out without payments and each
                // payment is sent later from serialInCallback. Ordering numbers start at index+1,
                // card payments get 0 and cash gets 100 more. For [card, cash, cheque], this gives
                // card 0, cash 102 and cheque 3, so card goes first and cash last.
                BasketSend.isMultiPayment = BasketSend.paymentItems != null && BasketSend.paymentItems.Count > 1;
                if (BasketSend.isMultiPayment)
                {
                    PaymentList = new List<PaymentItem>(BasketSend.paymentItems);                    
                    BasketSend.paymentItems.Clear();

                    PaymentList.Select((payment, index) => new { payment, index }).ToList().ForEach(item => { item.payment.sirano = item.index + 1; });                    
                    PaymentList.Where(payment => payment.type.Equals(3)).ToList().ForEach(payment => { payment.sirano = 0; });
                    PaymentList.Where(payment => payment.type.Equals(1)).ToList().ForEach(payment => { payment.sirano += 100; });
                    String newJsonPaymentList = JsonConvert.SerializeObject(PaymentList);
                    File.WriteAllText(FSatisYedekKlasoru + String.Format(@"\{0}_payment.json", this.GetZamanDegeriDateTime(DateTime.Now)), newJsonPaymentList);
                }
                // Marked as sent before sendBasket, so BasketTamamlanmayiBekliyor reports the
                // basket as pending until a type 3 success result sets BasketCompleted.
                BasketSend.isSentOKC = true;

                var newJson = constructJsonFromBasket(BasketSend);
                File.WriteAllText(FSatisYedekKlasoru + String.Format(@"\{0}.json", this.GetZamanDegeriDateTime(DateTime.Now)), newJson);
                communication.sendBasket(newJson);
                // Starts the six-minute watch. If no type 3 or type 9 callback disables it first,
                // the tick writes a payment-not-completed error.
                timerOdemeKontrol.Enabled = true;              
            }
                        

            return true;
        }  
        /// <summary>
        /// Wraps a sale between BASLA and BITIR. Missing inputs stop it before anything is sent,
        /// and master-data failure skips SatisVerileriToOKC.
        /// </summary>
        public Boolean SatisGonderimIslemleri()
        {
            try
            {
                this.IslemBaslamaBitirmeAyarlari("BASLA");
                if (!this.IslemOncesiKontroller())
                {
                    return false;
                }
                this.FKontrol = this.FaturaMasterBilgileriAl();
                this.SatisLogKaydi(false, false, "Satış bilgileri ayarlandı.");
                if (FKontrol)
                {
                    FKontrol = SatisVerileriToOKC();
                }
                this.IslemBaslamaBitirmeAyarlari("BITIR");
                return this.FKontrol;
            }
            catch (Exception x)
            {
                this.IslemBaslamaBitirmeAyarlari("BITIR");
                this.SonucMesajAyarla(true, true, String.Format("HATA=Satış Gönderim=Satış gönderim işlemlerinde hata oluştu. ex: {0}", x.Message));
                this.timerSatis.Enabled = true;
                return false;
            }

        }
        private Boolean CekmeceAc()
        {
            return true;
        }
        private Boolean KasiyerGirisIslemleri(int AKasiyerID, String AKasiyerSifre)
        {
            return true;
        }
        private Boolean YoneticiGirisIslemleri(int AYoneticiSifresi)  // YoneticiPassword
        {
            return true;
        }
        public void KasiyerBilgiAyarla()
        {
            FErpKasiyerID = FAktifKasiyerID;
            FErpKasiyerSifresi = FAktifKasiyerPASS;
            FErpKasiyerAdi = FAktifKasiyerNAME;
            FErpKasiyerDURUMU = FAktifKasiyerDURUMU;
            this.StatusLabel1.Text = String.Format("Kasiyer: {0}-{1}", FErpKasiyerID.ToString(), FErpKasiyerAdi);
        }
        public Boolean KontrolluKasiyerGirisIslemi()
        {

            return true;
        }
        /// <summary>
        /// Lets the user finish or cancel a basket that is waiting for payment. It shows the
        /// remaining amount (receipt total minus payments so far) in FCihazOdemesi. A chosen code
        /// and amount replace the basket's items and payments with that single payment and resend
        /// it; any other answer voids the basket. The finally block always clears the busy and
        /// voided flags.
        /// </summary>
        private Boolean KontrolluSatisIptalTamamla()
        {
            this.FGenelIslemVar = true;
            try
            {
                MStrPosOdemesi.Text = "";
                FBelgeIptalEdildi = false;
                if (BasketSend != null)
                {
                    CihazOdemeIslemleriFormu(DoubleToDecimal((double)(FOKCAraToplamFis - FOKCAraToplamOdeme)), FOKCSatisKodu);
                    if (FhariciOdemeKodu > 0 && FhariciOdemeTutari > 0 && FhariciFisIptalEt == false)
                    {
                        BasketSend.items.Clear();
                        BasketSend.paymentItems.Clear();
                        if (FhariciOdemeKodu == 3)
                        {
                            MStrPosOdemesi.Add(String.Format(FhariciOdemeTutari.ToString()));
                            MStrKKartiPosOdeme();
                        }
                        else
                        {
                            OKCOdemeEkleDiger(FhariciOdemeKodu, FhariciOdemeTutari);
                        }
                        timerOdemeKontrol.Enabled = false;
                        BasketSend.isSentOKC = true;
                        communication.sendBasket(constructJsonFromBasket(BasketSend));
                        timerOdemeKontrol.Enabled = true;
                    }
                    else
                    {
                        this.BelgeFisFaturaIptal(false);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception x)
            {
                this.FBelgeIptalEdildi = false;
                this.FGenelIslemVar = false;
                MessageBox.Show(String.Format("Kontrollü satış iptal/tamamla işlemi yapılırken bir hata oluştu. Ex: {0}", x.Message));
                return false;
            }
            finally
            {
                this.FBelgeIptalEdildi = false;
                this.FGenelIslemVar = false;
            }
        }
        /// <summary>
        /// Shows the payment dialog modally over the restored window and copies its choices into
        /// the harici fields. These are reset first, so a dialog closed without OK leaves code 0
        /// and amount 0, which KontrolluSatisIptalTamamla treats as a cancel.
        /// </summary>
        public Boolean CihazOdemeIslemleriFormu(decimal AOdemeToplami, int AOKCSatisKodu)
        {
            FhariciFisIptalEt = false;
            FhariciOdemeKodu = 0;
            FhariciOdemeTutari = 0;
            
            var odemeForm = new FCihazOdemesi();
            odemeForm.OdemeIlkIslemleri(AOdemeToplami, AOKCSatisKodu);

            this.UygulamaGizleGoster(1);
            if (odemeForm.ShowDialog(this) == DialogResult.OK)
            {
                FhariciFisIptalEt = odemeForm.formFisIptalEt;
                FhariciOdemeKodu = odemeForm.formOdemeKodu;
                FhariciOdemeTutari = odemeForm.formOdemeTutari;
                if (FhariciFisIptalEt)
                {
                    this.SonucMesajAyarla(true, true, String.Format("HATA=HATA_SOR;Harici Ödeme=Fiş kullanıcı tarafından iptal edildi."));
                    return false;
                }
            }
            return true;
        }
        private void KontrolDegiskenleriSifirla()
        {
            this.FSatisIslemVar = false;
            this.FGenelIslemVar = false;
        }
        /// <summary>
        /// Poll step and request dispatcher. The first tick runs setup. Later ticks reject a
        /// request when there is no connection; otherwise, when idle, they stop the timer, read the
        /// operation code and run the matching action. The inner finally always deletes the request
        /// files, saves the log, clears busy flags and restarts the timer, including after the
        /// early returns inside.
        /// </summary>
        void TimerSatisTick(object sender, EventArgs e)
        {
            try
            {
                var skod = "";
                if ((this.FIlkAcilis == true) && (this.FSatisIslemVar == false) && (this.FGenelIslemVar == false))
                {
                    
                    this.FIlkAcilis = false;
                    this.FormValuesObjeAyarla();
                }
                else if (File.Exists(prjDosyaYollari.dosyaIslemKodu) && this.GetCihazBaglantiDurumu() == false && (this.FSatisIslemVar == false) && (this.FGenelIslemVar == false))
                {
                    this.SonucMesajAyarla(true, true, "HATA=BAGLANTIYOK=ÖKC bağlantısı mevcut değil.");
                    this.IslemSonrasiTemizlik();
                }
                this.FIlkAcilis = false;
                // Runs only with the device connected, no device step in progress and an
                // operation-code file present. FSatisIslemVar is set and the timer is stopped for
                // the whole request so that ticks never overlap.
                if (this.GetCihazBaglantiDurumu() && this.FGenelIslemVar == false && File.Exists(prjDosyaYollari.dosyaIslemKodu) == true)
                {
                    try
                    {
                        this.FSatisIslemVar = true;
                        timerSatis.Enabled = false;
                        if (this.IslemKoduDoyasiYukle())
                        {
                            this.SatisLogKaydi(true, false, "Satış işlemi başlatıldı.");
                            this.FKontrol = true;

                            if (this.OKCSatisDurumuKontrolu("Satış öncesi") == false)
                            {
                                return;
                            }
                            if (this.FKasiyerGirisYap == true)
                            {
                                this.FKasiyerGirisYap = false;
                                if (FOKCSatisKodu == 0 || FOKCSatisKodu == 1 || FOKCSatisKodu == 3 || FOKCSatisKodu == 5 || FOKCSatisKodu == 6)
                                {
                                    this.KontrolluKasiyerGirisIslemi();
                                }
                            }

                            // When an earlier basket is still waiting for its device result, the
                            // user must resolve it before a new request runs. If it is still
                            // pending afterwards, the request is refused. BELGEIPTAL and
                            // BELGEBASLAT void that basket themselves below.
                            if (FIslemKodu != "BELGEIPTAL" && FIslemKodu != "BELGEBASLAT" && BasketTamamlanmayiBekliyor())
                            {
                                // The info dialog lets the user resolve the previous basket on the
                                // device. Dismissing it, or still having a pending basket
                                // afterwards, ends the tick with an error result, and finally then
                                // deletes the request files.
                                var bilgiForm = new FBilgiEkrani();
                                bilgiForm.IslemTipi = 1;
                                bilgiForm.OdemeIlkIslemleri();
                                this.UygulamaGizleGoster(1);
                                if (bilgiForm.ShowDialog(this) == DialogResult.OK)
                                {
                                    if (OKCSatisDurumuKontrolu("Bilgi ekranı sonrası") == false)
                                    {
                                        return;
                                    }
                                    if (BasketTamamlanmayiBekliyor())
                                    {
                                        skod = "HATA=Bilgi Ekranı=Ödemesi tamamlanmamış satiş mevcut. İşlemi cihazdan tamamlayınız veya iptal ediniz.";
                                        this.SonucMesajAyarla(true, true, skod);
                                        return;
                                    }
                                }
                                else
                                {
                                    this.SonucMesajAyarla(true, true, String.Format("HATA=Bilgi Ekranı=Bilgi ekranı işleminde vazgeçtiniz."));
                                    return;
                                }
                            }
                            this.SatisLogKaydi(false, false, "Cihaz kontrolleri tamamlandı.");
                            this.textboxLog.Clear();
                            // Removes the previous result file and resets document fields, so the
                            // result file now produced belongs only to this request.
                            this.IslemOncesiTemizlik();
                            if (FIslemKodu == "SATISGONDER")
                            {
                                if (FCekmeceDrm == 2)
                                {
                                    this.CekmeceAc();
                                }
                                this.SatisGonderimIslemleri();
                            }
                            else if (FKontrol && FIslemKodu == "BELGEBASLAT")
                            {
                                // A still-pending basket is voided before the new one starts. If
                                // the void fails, the start is refused so that two baskets are
                                // never open.
                                if (BasketTamamlanmayiBekliyor())
                                {
                                    if (BelgeFisFaturaIptal(false, false) == false)
                                    {
                                        skod = "HATA=Belge Başlat=Önceki ödemesi tamamlanmamış satış iptal edilemedi. Satışı cihazdan iptal edip yeniden gönderiniz.";
                                        this.SonucMesajAyarla(true, true, skod);
                                        return;
                                    }
                                    else if (this.OKCSatisDurumuKontrolu("Belge başlatma öncesi") == false)
                                    {
                                        return;
                                    }
                                }
                                if (BelgeFisFaturaBaslat())
                                {
                                    this.SonucMesajAyarla(true, true, String.Format("TAMAM=Belge Başlatma={0}: {1} başlatıldı.", FOKCHataKodu.ToString(), GetBelgeTipiAciklamasi(FErpBelgeTipi)));
                                }
                                else
                                {
                                    this.SonucMesajAyarla(true, true, String.Format("HATA=Belge Başlatma={0} başlatılamadı. {1}: {2}", this.GetBelgeTipiAciklamasi(FErpBelgeTipi), FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                                }
                            }
                            else if (FKontrol && FIslemKodu == "BELGEIPTAL")
                            {
                                if (this.BasketTamamlanmayiBekliyor())
                                {
                                    if (this.BelgeFisFaturaIptal(false, false) == false)
                                    {
                                        this.SonucMesajAyarla(true, true, String.Format("HATA=Belge İptal=Belge iptal edilemedi. {0}: {1}", FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                                    }
                                    else
                                    {
                                        this.SonucMesajAyarla(true, true, String.Format("TAMAM=Belge İptal={0} iptali başarılı.", this.GetBelgeTipiAciklamasi(FErpBelgeTipi)));
                                    }
                                }
                                else
                                {
                                    this.SonucMesajAyarla(true, true, String.Format("TAMAM=Belge İptal=İptal edilecek belge bulunamadı."));
                                }
                            }
                            else if (FKontrol && FIslemKodu == "KDVBILGILERIAL")
                            {
                                GetKDVBilgileriAl();
                            }
                            else if (FKontrol && FIslemKodu == "KISIMBILGILERIAL")
                            {
                                GetKisimBilgileriAl();
                            }
                            else if (FKontrol && FIslemKodu == "KDVBILGILERIGONDER")
                            {
                                SetKDVBilgileri();
                            }
                            else if (FKontrol && FIslemKodu == "KISIMBILGILERIGONDER")
                            {
                                SetKisimBilgileri();
                            }
                            else if (FKontrol && FIslemKodu == "FISLIMITIAL")
                            {
                                GetFisLimitiBilgileriAl();
                            }
                            else if (FKontrol && isTahsilat())
                            {
                                TahsilatGonderimIslemleri();
                            }
                           
                        }
                    }
                    finally
                    {
                        this.IslemSonrasiTemizlik();

                        if (this.MStrSatisLog.Text.Trim() != "")
                        {
                            this.SatisLogKaydi(false, true, "Satış sonrası işlemler tamamlandı.");
                        }
                        if (FIslemKodu == "SATISGONDER")
                        {
                            if (File.Exists(prjDosyaYollari.dosyaFatura))
                            {
                                File.Delete(prjDosyaYollari.dosyaFatura);
                            }
                        }
                        KontrolDegiskenleriSifirla();
                        timerSatis.Enabled = true;
                    }
                }
                else if (File.Exists(prjDosyaYollari.dosyaIslemKodu) && (this.FSatisIslemVar == false) && (this.FGenelIslemVar == false) && FBaglantiDrm == false)
                {
                    this.SonucMesajAyarla(true, true, "HATA=BAGLANTIYOK=ÖKC bağlantısı yok.");
                    this.IslemSonrasiTemizlik();
                    KontrolDegiskenleriSifirla();
                    if (this.MStrSatisLog.Text.Trim() != "")
                    {
                        this.SatisLogKaydi(false, true, "Satış sonrası işlemler tamamlandı.");
                    }
                }

            }
            catch (Exception x)
            {
                this.SonucMesajAyarla(true, true, String.Format("HATA=Timer Satış=Uygulama başlangiç işlemlerinde hata oluştu. ex: {0}", x.Message));
                this.IslemSonrasiTemizlik();
                if (MStrSatisLog.Text.Trim() != "")
                {
                    this.SatisLogKaydi(false, true, String.Format("Satış işlemi bir hata ile karşılaştı. Ex: {0}", x.Message));
                }
                if (FIslemKodu == "SATISGONDER")
                {
                    if (File.Exists(prjDosyaYollari.dosyaFatura))
                    {
                        File.Delete(prjDosyaYollari.dosyaFatura);
                    }
                }
                KontrolDegiskenleriSifirla();
                this.timerSatis.Enabled = true;
            }
        }
        /// <summary>
        /// Uppercases with the tr-TR culture, so 'i' becomes 'İ' and 'ı' becomes 'I', then restores
        /// the thread's previous culture.
        /// </summary>
        private string FixTurkishUpperCase(String text)
        {
            CultureInfo prev = Thread.CurrentThread.CurrentCulture;
            CultureInfo tr = new CultureInfo("tr-TR");
            Thread.CurrentThread.CurrentCulture = tr;
            String turkishUpper = text.ToUpper();
            Thread.CurrentThread.CurrentCulture = prev;
            return turkishUpper;
        }
        /// <summary>
        /// Writes one "sectionNo;name;taxPercent;price;limit" line per section of the cached fiscal
        /// info to okckisimlistesi.dat, using the device units as received. With no fiscal info
        /// cached yet, it reports an error and writes nothing.
        /// </summary>
        private Boolean GetKisimBilgileriAl()
        {
            try
            {
                this.KisaMesajAyarla(false, "Kısım bilgileri alım işlemi yapılıyor.");
                this.IslemBaslamaBitirmeAyarlari("BASLA");
                String sLine = "";
                this.MStrKisimListesi.Text = "";

                if (LastFiscalInfo != null)
                {
                    FOKCHataKodu = 0;
                }
                else
                {
                    FOKCHataKodu = -1;
                }

                if (FOKCHataKodu == 0)
                {

                    for (int i = 0; i < LastFiscalInfo.sections.Count; i++)
                    {
                        sLine = String.Format("{0};{1};{2};{3};{4}", LastFiscalInfo.sections[i].sectionNo.ToString(), LastFiscalInfo.sections[i].name, LastFiscalInfo.sections[i].taxPercent.ToString(), LastFiscalInfo.sections[i].price.ToString(), LastFiscalInfo.sections[i].limit.ToString());
                        this.MStrKisimListesi.Add(sLine);
                    }
                    if (MStrKisimListesi.Count > 0)
                    {
                        this.MStrKisimListesi.SaveToFile(prjDosyaYollari.dosyaKisimListesi);

                    }
                    this.SonucMesajAyarla(true, true, String.Format("TAMAM=Kısım Bilgileri=Kısım tanım bilgileri alındı."));
                    this.IslemBaslamaBitirmeAyarlari("BITIR");
                    return true;
                }
                else
                {
                    this.SonucMesajAyarla(true, true, String.Format("HATA=Kısım Bilgileri=Kısım tanım bilgileri alınamadı. {0}: {1}", FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                    this.IslemBaslamaBitirmeAyarlari("BITIR");
                    return false;

                }
            }
            catch (Exception x)
            {
                this.SonucMesajAyarla(true, true, String.Format("HATA=Kısım Bilgileri=Kısım bilgileri alınırken bir hata oluştu. ex: {0}", x.Message));
                this.IslemBaslamaBitirmeAyarlari("Exception");
                return false;
            }
        }
        private Boolean SetKisimBilgileri()
        {
            return true;
        }
        private Boolean GetKDVBilgileriAl()
        {
            return true;
        }
        /// <summary>
        /// Writes the device receipt limit, converted from hundredths, to okcfislimitilistesi.dat.
        /// For example 100000 is written as 1000. A missing limit is set to 1000 on the cached
        /// object first, which is then written as 10. The number is formatted with the current
        /// culture.
        /// </summary>
        private Boolean GetFisLimitiBilgileriAl()
        {
            try
            {
                this.KisaMesajAyarla(false, "Fiş Limiti bilgileri alım işlemi yapılıyor.");
                this.IslemBaslamaBitirmeAyarlari("BASLA");
                Double _FisLimitiTutari = 0;

                if(LastFiscalInfo != null)
                {
                    FOKCHataKodu = 0;   
                    LastFiscalInfo.receiptLimit= LastFiscalInfo.receiptLimit ?? 1000;
                    _FisLimitiTutari = Convert.ToDouble(LastFiscalInfo.receiptLimit) / 100;
                }
                else
                {
                    FOKCHataKodu = -1;
                }

                this.MStrGenelListesi.Text = "";
                if (FOKCHataKodu == 0)
                {
                    this.MStrGenelListesi.Add(_FisLimitiTutari.ToString());
                    if (MStrGenelListesi.Count > 0)
                    {
                        this.MStrGenelListesi.SaveToFile(prjDosyaYollari.dosyaFisLimitiListesi);
                    }
                    this.SonucMesajAyarla(true, true, String.Format("TAMAM=Fiş Limiti Bilgileri=Fiş Limiti alındı."));
                    this.IslemBaslamaBitirmeAyarlari("BITIR");
                    return true;
                }
                else
                {
                    this.SonucMesajAyarla(true, true, String.Format("HATA=Fiş Limiti Bilgileri=Fiş Limiti alınamadı. {0}: {1}", FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                    this.IslemBaslamaBitirmeAyarlari("BITIR");
                    return false;
                }
            }
            catch (Exception x)
            {
                this.SonucMesajAyarla(true, true, String.Format("HATA=Fiş Limiti Bilgileri=Fiş Limiti alınırken bir hata oluştu. ex: {0}", x.Message));
                this.IslemBaslamaBitirmeAyarlari("Exception");
                return false;
            }
        }
        private Boolean SetKDVBilgileri()
        {
            return true;
        }
        void BtnKasiyerGirisiClick(object sender, EventArgs e)
        {
          
        }
        void RadioZRaporuCheckedChanged(object sender, EventArgs e)
        {
            this.RaporObjeAyarla();
        }
        public Boolean RaporIslemleri()
        {
            return true;
        }
        void BtnRaporAlClick(object sender, EventArgs e)
        {
        }
        void BtnHataAciklamasiCikartClick(object sender, EventArgs e)
        {
        }
        void BtnCihazDurumuClick(object sender, EventArgs e)
        {
        }
        void BtnSatisDurumuClick(object sender, EventArgs e)
        {
        }
        void BtnBelgeFisIptalClick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Test button: starts a basket of the kind typed in the hidden panel, with the fallback
        /// tax number.
        /// </summary>
        void Button1Click(object sender, EventArgs e)
        {
            FErpBelgeTipi = StrToIntDef(editBelgeTipi.Text.Trim(), 0);   // 0-Fis, 1-Fatura
            FErpTCVergiNo = "11111111111";
            BelgeFisFaturaBaslat();
        }
        void Button2Click(object sender, EventArgs e)
        {
        }
        void Button3Click(object sender, EventArgs e)
        {
            this.XMLSatisHareketIslemleri();
        }
        void Button4Click(object sender, EventArgs e)
        {
            this.labelCihazDurumuGizli.Text = "";
            this.OKCCihazDurumuKontrolu(0);
            this.labelCihazDurumuGizli.Text = String.Format("{0}: {1} / {2}: {3}", FOKCDurumKodu.ToString(), FOKCDurumKoduSTR, FOKCHataKodu.ToString(), FOKCHataKoduSTR);
        }
        void Button5Click(object sender, EventArgs e)
        {
            this.labelSatisDurumuGizli.Text = "";
            this.OKCSatisDurumuKontrolu("ÖKC");
            this.labelSatisDurumuGizli.Text = String.Format("{0}: {1} / {2}: {3}", FOKCSatisKodu.ToString(), FOKCSatisKoduSTR, FOKCHataKodu.ToString(), FOKCHataKoduSTR);
        }
        void Button6Click(object sender, EventArgs e)
        {
            this.labelEkranMesaji.Text = "";
            this.OKCEkranBilgiMesajiKapat();
            this.labelEkranMesaji.Text = String.Format("{0} - {1} ", FOKCHataKodu.ToString(), FOKCHataKoduSTR);
        }
        void BtnZRaporuClick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Double-clicking the cashier ID label toggles the hidden test panel and moves it into
        /// view.
        /// </summary>
        void LabelKasiyerIDDoubleClick(object sender, EventArgs e)
        {
            panelProgramci.Left = 4;
            panelProgramci.Top = 250;
            this.FProgramci = !this.FProgramci;
            this.panelProgramci.Visible = this.FProgramci;
        }
        void BtnFisBilgileriClick(object sender, EventArgs e)
        {

        }
        void BtnEkranMsjKapatClick(object sender, EventArgs e)
        {
        }
        void BtnCekmeceAcClick(object sender, EventArgs e)
        {
        }


        void BtnTamamlamaIptalClick(object sender, EventArgs e)
        {
            if ((this.FSatisIslemVar == false) && (this.FGenelIslemVar == false) && (this.FBaglantiDrm == true))
            {
                this.KontrolluSatisIptalTamamla();
            }
            else
            {

                MessageBox.Show("Cihaz meşgul veya bağlantı yok! Daha sonra yeniden deneyiniz.");
            }
        }
        void BtnTemizleClick(object sender, EventArgs e)
        {
            this.labelCihazDurumuGizli.Text = "...";
            this.labelSatisDurumuGizli.Text = "...";
            this.labelEkranMesaji.Text = "...";

        }

        
        /// <summary>
        /// Reads fiscal info as JSON from the device library. A null or empty reply is logged and
        /// returns null, which leaves LastFiscalInfo null until the next connect.
        /// </summary>
        private FiscalInfo getFiscalInfo()
        {
           var fiscalInfo = communication.getFiscalInfo();
            if(fiscalInfo == null || fiscalInfo == "")
            {
                this.KisaMesajAyarla(true, "HATA=TokenDotNet FISCAL INFO IS NULL");
                return null;
            }
            FiscalInfo fi = constructFiscalInfoFromJson(fiscalInfo);
            return fi;
        }

        private FiscalInfo constructFiscalInfoFromJson(string json) { return JsonConvert.DeserializeObject<FiscalInfo>(json); }

        /// <summary>
        /// Called by the device library when the connection changes. The work runs in a task so the
        /// library's thread returns at once. On connect it updates the status and fetches fiscal
        /// info on a separate thread, so LastFiscalInfo is filled shortly after FBaglantiDrm turns
        /// true, not at the same moment.
        /// </summary>
        public void deviceStateCallback(bool isConnected, [MarshalAs(UnmanagedType.BStr), In] string id)
        {
            Task.Run(() => {
                this.FBaglantiDrm = isConnected;
                KisaMesajAyarla(true, "Bağlantı Durumu: " + (isConnected == true ? "Bağlı" : "Kapalı"));
                if (isConnected == true)
                {
                    this.UIThread(() => this.StatusLabel0.Text = "Bağlı");

                    Thread thread = new Thread(() => {
                        LastFiscalInfo = getFiscalInfo();
                    });
                    thread.Start();
                }
                else
                {
                    this.UIThread(() => { this.StatusLabel0.Text = "Kapalı"; });
                }
                 
            });
            
        }
        /// <summary>
        /// Called by the device library with a message type and JSON text. Type 9 with a non-void
        /// basket marks it unsent and resets it. Type 3 is the receipt result: a void basket is
        /// just reset, status 0 sets BasketCompleted, and any other status is reported. Types 1 and
        /// 10 advance a multi-payment basket, and type 10 with a failing status triggers the cancel
        /// button.
        /// </summary>
        public void serialInCallback(int type, [MarshalAs(UnmanagedType.BStr), In] string value)
        {
            Task.Run(() => {
                // Works on a copy of the string handed over by the library, since the body runs
                // later on a pool thread.
                var jsonString = string.Copy(value);

                if (type == 9 && BasketSend != null)
                {
                    if (BasketSend.isVoid.Equals(false))
                    {
                       
                        BasketSend.isSentOKC = false;
                        timerOdemeKontrol.Enabled = false;
                        var Mesaj = "Sepet POS tarafından işlenemedi lütfen POS uygulamasının açık olduğuna emin olup tekrar deneyiniz!";
                        this.SonucMesajAyarla(true, true, String.Format("HATA=Pos İşlemi Başarısız=Pos İşlemi Başarısız. {0}. Type : {1}", Mesaj, type.ToString()));
                        BasketStart();
                    }
                }

                if (type == 3)
                {
                    try
                    {
                        if (BasketSend != null && BasketSend.isVoid)
                        {
                            timerOdemeKontrol.Enabled = false;
                            BasketStart();
                            return;
                        }
                        if (BasketSend != null)
                        {
                            if (BasketSend.isVoid.Equals(false))
                            {
                                
                                BasketResult = constructReceiptInfoFromJson(jsonString);
                                timerOdemeKontrol.Enabled = false;

                                // Status 0 is the only success: BasketCompleted is set before
                                // BasketStart replaces the basket, and a TAMAM result is written.
                                // In both cases a fresh basket is started afterwards.
                                if (BasketResult.status == 0)
                                {
                                    BasketCompleted = true;
                                    this.SonucMesajAyarla(true, true, String.Format("TAMAM=TAMAM={0} tamamlandı.", this.GetBelgeTipiAciklamasi(FErpBelgeTipi)));
                                    BasketStart();
                                }
                                else
                                {
                                    this.SonucMesajAyarla(true, true, String.Format("HATA=Pos Ödeme Başarısız={0}, Pos Ödeme Başarısız, Durum : {1}, Mesaj : {2}", this.GetBelgeTipiAciklamasi(FErpBelgeTipi), BasketResult.status.ToString(), BasketResult.message));
                                    BasketStart();
                                }
                            }
                        }
                    }
                    catch (Exception x)
                    {
                        KisaMesajAyarla(true, "HATA=" + x.Message);
                    }

                }

                if (type == 1 || type == 10)
                {
                    //type 10 ticket print success
                    //type 1 pos  success
                    if (type == 10 && string.IsNullOrEmpty(jsonString) == false)
                    {
                        BasketResult = constructReceiptInfoFromJson(jsonString);
                        if (BasketResult.status != 0)
                        {
                            KisaMesajAyarla(true, "Ödeme Başarısız Fiş İptal Edilecektir, Mesaj : " + BasketResult.message);

                            this.UygulamaGizleGoster(1);
                            Application.DoEvents();
                            // Restores the window and runs the cancel button handler, which voids
                            // the current basket through BelgeFisFaturaIptal.
                            buttonKontrolluIptal.PerformClick();
                            return;
                        }
                    }

                    if (BasketSend.isMultiPayment)
                    {                        
                        // Picks the lowest-numbered payment not yet sent and not failed. Each type
                        // 1 or 10 message sends one more payment until none is left. A sendPayment
                        // return of 0 marks the payment failed so it is not picked again.
                        PaymentItem paymentSend = PaymentList.Where(payment => payment.isSentOKC.Equals(false) && payment.isSentError.Equals(false)).OrderBy(payment => payment.sirano).FirstOrDefault();
                        if(paymentSend != null)
                        {
                            var json = constructJsonFromPayment(paymentSend);
                            if(communication.sendPayment(json) == 0)
                            {
                                paymentSend.isSentError = true;
                                this.SonucMesajAyarla(true, true, String.Format("HATA=Posa Ödeme Gönderilemedi={0}", this.GetBelgeTipiAciklamasi(FErpBelgeTipi)));
                            }
                            else
                            {
                                paymentSend.isSentOKC = true;
                            }
                        }                        
                    }
                    
                }
            });
           
        }
        private ReceiptInfo constructReceiptInfoFromJson(string json) { return JsonConvert.DeserializeObject<ReceiptInfo>(json); }
        /// <summary>
        /// Registers this form's handlers with the device library. Connection results then arrive
        /// through deviceStateCallback.
        /// </summary>
        private void setUpCallbacks()
        {
            communication.setDeviceStateCallback(deviceStateCallback);
            communication.setSerialInCallback(serialInCallback);
        }
        /// <summary>
        /// Returns the version of the IntegrationHub assembly if it is already loaded in the
        /// current AppDomain, otherwise null.
        /// </summary>
        private string getDllVersion()
        {
            string dllName = "IntegrationHub";
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                AssemblyName assemblyName = assembly.GetName();
                if (assemblyName.Name == dllName)
                {
                    return assemblyName.Version.ToString();
                }
            }

            return null;
        }

        private void BtnTestGetFisLimitiBilgileriAl_Click(object sender, EventArgs e)
        {
            GetFisLimitiBilgileriAl();
        }

        private void BtnTestGetKisimBilgileriAl_Click(object sender, EventArgs e)
        {
          
            GetKisimBilgileriAl();
        }

        private string constructJsonFromBasket(Basket basket)
        {
            return JsonConvert.SerializeObject(basket);
        }

        /// <summary>
        /// Maps kinds 1, 2 and 3 to the device document-type values 9005, 9006 and 9007. Receipts
        /// and unknown kinds map to 0.
        /// </summary>
        private Int32 BasketDocumentType(Int32 ERPBelgeTipi)
        {
            try
            {
                switch (ERPBelgeTipi)
                {
                    case 0:
                        return 0;
                    case 1:
                        return 9005;
                    case 2:
                        return 9006;
                    case 3:
                        return 9007;
                    default:
                        return 0;
                }
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Fires every six minutes while enabled and writes a payment-not-completed result each
        /// time, until a device result or a new send changes the timer.
        /// </summary>
        private void timerOdemeKontrol_Tick(object sender, EventArgs e)
        {
            this.SonucMesajAyarla(true, true, String.Format("HATA=İşlem Sonu={0} ödemesi tamamlanamadı.", this.GetBelgeTipiAciklamasi(FErpBelgeTipi)));
        }
        /// <summary>
        /// A basket is pending only while it is marked as sent and no success result has arrived.
        /// BelgeFisFaturaIptal and the BELGEBASLAT path use this to decide whether a void is needed
        /// first.
        /// </summary>
        private bool BasketTamamlanmayiBekliyor()
        {
            return BasketSend != null && BasketSend.isSentOKC && !BasketCompleted;
        }
        /// <summary>
        /// Drops the previous basket, its result and the multi-payment queue, and clears the
        /// completion flag. It runs before each new sale or collection and after every final device
        /// result.
        /// </summary>
        private void BasketStart()
        {
            
            BasketSend = new Basket();
            BasketResult = new ReceiptInfo();
            BasketCompleted = false;
            PaymentList = new List<PaymentItem>();
        }
        /// <summary>
        /// Sums netTotal (hundredths) per section over the basket items and compares each sum with
        /// that section's limit. For example, two section 2 items of 30000 and 25000 give 55000,
        /// which exceeds a limit of 50000 and records section 2. With no fiscal info or no sections
        /// the check passes, as it does for unknown sections or a limit of 0.
        /// </summary>
        bool KisimLimitKontrol()
        {
            if (BasketSend == null) { return true; }
            if (LastFiscalInfo == null || LastFiscalInfo.sectionCount <= 0) { return true; }
            var items = BasketSend.items.GroupBy(i => i.sectionNo).Select(g => new KeyValuePair<int, int>(g.Key, g.Sum(i => i.netTotal))).ToList();
            
            foreach (var item in items)
            {
                var section = LastFiscalInfo.sections.Where(s => s.sectionNo.Equals(item.Key)).FirstOrDefault();
                if(section != null)
                {
                    if(section.limit > 0)
                    {
                        if(item.Value > section.limit)
                        {
                            LimitAsimKisimNo = item.Key;
                            LimitAsimKisimLimiti = section.limit;
                            return false;
                        }
                    }
                }
            }

            return true;
        }
        /// <summary>
        /// The two operation codes that use the customer-movement file instead of the sale XML.
        /// </summary>
        private bool isTahsilat()
        {
            return FIslemKodu == "CARITAHSILAT" || FIslemKodu == "FATURATAHSILAT";
        }
        /// <summary>
        /// Wraps a collection between BASLA and BITIR. Unlike a sale, the new basket is started
        /// here, because the collection path never calls BelgeFisFaturaBaslat.
        /// </summary>
        public Boolean TahsilatGonderimIslemleri()
        {
            try
            {
                this.IslemBaslamaBitirmeAyarlari("BASLA");
                if (!this.IslemOncesiKontroller())
                {
                    return false;
                }
                this.BasketStart();
                this.FKontrol = this.TahsilatMasterBilgileriAl();
                this.SatisLogKaydi(false, false, "Tahsilat bilgileri ayarlandı.");
                if (FKontrol)
                {
                    FKontrol = TahsilatVerileriToOKC();
                }
                this.IslemBaslamaBitirmeAyarlari("BITIR");
                return this.FKontrol;
            }
            catch (Exception x)
            {
                this.IslemBaslamaBitirmeAyarlari("BITIR");
                this.SonucMesajAyarla(true, true, String.Format("HATA=Tahsilat Gönderim=Tahsilat gönderim işlemlerinde hata oluştu. ex: {0}", x.Message));
                this.timerSatis.Enabled = true;
                return false;
            }

        }
        /// <summary>
        /// Loads carihr.xml, saves a timestamped backup and reads each /WCH/CARIHAREKET/HAREKET
        /// node into the collection fields. Later nodes overwrite earlier ones, so the last node's
        /// values are used. The amount must be positive, and the payment type is matched the same
        /// way as sale payments.
        /// </summary>
        public Boolean TahsilatMasterBilgileriAl()
        {
            try
            {
                if (File.Exists(prjDosyaYollari.dosyaCariHrk))
                {
                    FTahsilatTarihi = DateTime.Today;
                    FTahsilatTuru = 0;
                    FTahsilatTutari = 0;
                    FTahsilatCariAdi = String.Empty;
                    FTahsilatVergiNo = String.Empty;
                    FTahsilatBelgeNo = String.Empty;
                    FTahsilatAboneNo = String.Empty;

                    FErpBlBankaKodu = 0;
                    FErpPosTanimi = "";

                    MStrPosOdemesi.Text = "";
                    MStrPosOperator = new List<int>();
                    FErpOdemeKKarti = 0;

                    XMLERPFatura.Load(prjDosyaYollari.dosyaCariHrk);
                    XmlNodeList FFaturaBasList = this.XMLERPFatura.SelectNodes("/WCH/CARIHAREKET/HAREKET");
                    SatisYedekKlasoruOlustur();
                    this.XMLERPFatura.Save(FSatisYedekKlasoru + String.Format(@"\{0}.xml", this.GetZamanDegeriDateTime(DateTime.Now)));
                    foreach (XmlNode item in FFaturaBasList)
                    {
                        if (item["TARIHI"] != null)
                        {
                            this.FTahsilatTarihi = this.StrToDateDef(item["TARIHI"].InnerText.Trim().ToString(), DateTime.Today);
                        }
                        if (item["ISLEM_TURU"] != null)
                        {
                            this.FTahsilatTuru = StrToIntDef(item["ISLEM_TURU"].InnerText.Trim().ToString(), 0);
                        }
                        if (item["KPB_ATUT"] != null)
                        {
                            this.FTahsilatTutari = this.StrToDecimalDef(item["KPB_ATUT"].InnerText.Trim().ToString(), 0);
                        }
                        if (item["KURUM_CARI_ADI"] != null)
                        {
                            this.FTahsilatCariAdi = item["KURUM_CARI_ADI"].InnerText.Trim().ToString();
                        }
                        if (item["TCVERGI_NO"] != null)
                        {
                            this.FTahsilatVergiNo = item["TCVERGI_NO"].InnerText.Trim().ToString();
                        }
                        if (item["BELGE_NO"] != null)
                        {
                            this.FTahsilatBelgeNo = item["BELGE_NO"].InnerText.Trim().ToString();
                        }
                        if (item["ABONE_NO"] != null)
                        {
                            this.FTahsilatAboneNo = item["ABONE_NO"].InnerText.Trim().ToString();
                        }
                        if (item["BLBNHSKODU"] != null)
                        {
                            FErpBlBankaKodu = StrToInt64Def(item["BLBNHSKODU"].InnerText.Trim().ToString(), 0);
                        }
                        if (item["POS_DETAY"] != null)
                        {
                            FErpPosTanimi = item["POS_DETAY"].InnerText.Trim().ToString();
                        }
                    }
                    if (FTahsilatTutari <= 0)
                    {
                        this.SonucMesajAyarla(true, true, String.Format("HATA=Tahsilat Bilgileri=Tahsilat toplam tutarı sıfır olamaz."));
                        return false;
                    }
                    if (FTahsilatTarihi.Date.Year > 0)
                    {
                        FTahsilatTarihi = FTahsilatTarihi.Date;
                    }

                    // As in sale payments, operation 4 is matched with an empty POS name.
                    if (FTahsilatTuru == 4)
                    {
                        FErpPosTanimi = "";
                    }
                    GetEslestirmeOdemeKodu(FTahsilatTuru, FErpBlBankaKodu, FErpPosTanimi);

                    if ((FOKCOdemeKodu < 1) || (FOKCOdemeKodu > 20))
                    {
                        this.SonucMesajAyarla(true, true, "HATA=ODEMEKODU=Cihaz Ödeme kodu geçersiz. Ödeme eşleştirmesi yapılamadı.");
                        return false;
                    }
                    else
                    {
                        // A card collection is recorded as one card entry with its operator, which
                        // MStrKKartiPosOdeme then turns into the basket's payment.
                        if (FOKCOdemeKodu == 3)
                        {
                            FErpOdemeKKarti = FTahsilatTutari;
                            MStrPosOdemesi.Add(String.Format(FTahsilatTutari.ToString()));
                            MStrPosOperator.Add(FOperatorId);
                        }                        
                    }
                    return true;
                }
                else
                {
                    this.SonucMesajAyarla(true, true, String.Format("HATA=EKSIKDOSYA=Tahsilat dosyası bulunamadı. {0}", prjDosyaYollari.dosyaCariHrk));
                    return false;
                }
            }
            catch (Exception)
            {
                this.SonucMesajAyarla(true, true, String.Format("HATA=DOSYAOKUMA=Tahsilat dosyası okuma hatası. ex: {0}", prjDosyaYollari.dosyaCariHrk));
                return false;
            }
        }
        /// <summary>
        /// Builds a collection basket with a single payment and no items. It sets the collection
        /// document type (9002 for CARITAHSILAT, 9001 otherwise), the amount in hundredths as
        /// taxFreeAmount, customer and document details, and the note. It then saves a JSON backup,
        /// sends the basket and starts the payment watch timer.
        /// </summary>
        private Boolean TahsilatVerileriToOKC()
        {
            FBelgeIptalEdildi = false;
            FBelgeIptalEdilemez = false;
            FOKCSatisKodu = 0;

            if (FErpOdemeKKarti > 0)
            {
                MStrKKartiPosOdeme();
            }
            else
            {
                OKCOdemeEkleDiger(FOKCOdemeKodu, FTahsilatTutari);
            }

            this.SatisLogKaydi(false, false, "Tahsilat hareket işlemleri tamamlandı.");


            if (BasketSend != null)
            {
                BasketSend.isTahsilat = true;
                BasketSend.documentType = ((FIslemKodu == "CARITAHSILAT") ? 9002 : 9001);
                BasketSend.taxFreeAmount = Convert.ToInt32(OKCTutarAyarlaInt64(FTahsilatTutari, 2));          

                BasketSend.customerInfo = new CustomerInfo();                                    
                BasketSend.customerInfo.taxID = FTahsilatVergiNo;
                BasketSend.customerInfo.name = FTahsilatCariAdi;
                BasketSend.infoReceiptInfo = new InfoReceiptInfo();                
                BasketSend.infoReceiptInfo.companyName = BasketSend.customerInfo.name;               
                // Document date is sent as dd-MM-yyyy, for example 05-03-2024 for 5 March 2024.
                BasketSend.infoReceiptInfo.documentDate = FTahsilatTarihi.ToString("dd-MM-yyyy");
                BasketSend.infoReceiptInfo.documentNo = FTahsilatBelgeNo;
                BasketSend.infoReceiptInfo.subscriberNo = FTahsilatAboneNo;

                if (!string.IsNullOrEmpty(FisNotu))
                {
                    BasketSend.note = FisNotu;
                }

                BasketSend.isSentOKC = true;

                var newJson = constructJsonFromBasket(BasketSend);
                File.WriteAllText(FSatisYedekKlasoru + String.Format(@"\{0}.json", this.GetZamanDegeriDateTime(DateTime.Now)), newJson);
                communication.sendBasket(newJson);
                timerOdemeKontrol.Enabled = true;
            }

            return true;
        }
        public string constructJsonFromPayment(PaymentItem payment) { return JsonConvert.SerializeObject(payment); }

        /// <summary>
        /// Creates an empty basket when none exists, so the void call always has a basket to send.
        /// serialInCallback also runs this handler through PerformClick when a printed receipt
        /// reports a failed payment.
        /// </summary>
        private void buttonKontrolluIptal_Click(object sender, EventArgs e)
        {
            if(BasketSend == null)
            {
                BasketStart();
            }
            this.BelgeFisFaturaIptal(true, false);
        }

        /// <summary>
        /// Designer layout. It wires the Load, Shown and FormClosing handlers and both timer Tick
        /// handlers that drive startup and polling. The poll timer's interval is set later in
        /// MainFormShown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.labelAciklama = new System.Windows.Forms.Label();
            this.panelAyrac1 = new System.Windows.Forms.Panel();
            this.tabControlAna = new System.Windows.Forms.TabControl();
            this.tabPageLog = new System.Windows.Forms.TabPage();
            this.textboxLog = new System.Windows.Forms.RichTextBox();
            this.tabRaporlar = new System.Windows.Forms.TabPage();
            this.panelProgramci = new System.Windows.Forms.Panel();
            this.BtnTestGetKisimBilgileriAl = new System.Windows.Forms.Button();
            this.BtnTestGetFisLimitiBilgileriAl = new System.Windows.Forms.Button();
            this.btnTemizle = new System.Windows.Forms.Button();
            this.labelSatisDurumuGizli = new System.Windows.Forms.Label();
            this.labelCihazDurumuGizli = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.comboComPort = new System.Windows.Forms.ComboBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.btnHataAciklamasiCikart = new System.Windows.Forms.Button();
            this.labelEkranMesaji = new System.Windows.Forms.Label();
            this.btnFisBilgileri = new System.Windows.Forms.Button();
            this.btnZRaporu = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.editBelgeTipi = new System.Windows.Forms.TextBox();
            this.editFaturaNo = new System.Windows.Forms.TextBox();
            this.editFaturaSerisi = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnEkranMsjKapat = new System.Windows.Forms.Button();
            this.BtnTamamlamaIptal = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelSatisIptal = new System.Windows.Forms.Label();
            this.BtnBelgeFisIptal = new System.Windows.Forms.Button();
            this.labelSatisDurumu = new System.Windows.Forms.Label();
            this.labelCihazDurumu = new System.Windows.Forms.Label();
            this.BtnCihazDurumu = new System.Windows.Forms.Button();
            this.BtnSatisDurumu = new System.Windows.Forms.Button();
            this.btnCekmeceAc = new System.Windows.Forms.Button();
            this.groupKasiyerGirisi = new System.Windows.Forms.GroupBox();
            this.comboKasiyerID = new System.Windows.Forms.ComboBox();
            this.editKasiyerSifresi = new System.Windows.Forms.TextBox();
            this.BtnKasiyerGirisi = new System.Windows.Forms.Button();
            this.LabelKasiyerSifresi = new System.Windows.Forms.Label();
            this.LabelKasiyerID = new System.Windows.Forms.Label();
            this.btnRaporAl = new System.Windows.Forms.Button();
            this.groupParaMetreler = new System.Windows.Forms.GroupBox();
            this.ZRaporTarih2 = new System.Windows.Forms.DateTimePicker();
            this.ZRaporTarih1 = new System.Windows.Forms.DateTimePicker();
            this.numBasZNo = new System.Windows.Forms.NumericUpDown();
            this.LabelBitZNo = new System.Windows.Forms.Label();
            this.numBitisZNo = new System.Windows.Forms.NumericUpDown();
            this.LabelBasZNo = new System.Windows.Forms.Label();
            this.panelRadioRaporlar = new System.Windows.Forms.Panel();
            this.radioXRaporu = new System.Windows.Forms.RadioButton();
            this.radioZMaliZNo = new System.Windows.Forms.RadioButton();
            this.radioZMaliTarih = new System.Windows.Forms.RadioButton();
            this.radioZRaporu = new System.Windows.Forms.RadioButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusLabel0 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.notifyIconSatis = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuSatis = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextFormGoster = new System.Windows.Forms.ToolStripMenuItem();
            this.contextFormKapat = new System.Windows.Forms.ToolStripMenuItem();
            this.timerSatis = new System.Windows.Forms.Timer(this.components);
            this.panelButton = new System.Windows.Forms.Panel();
            this.btnCihazaBaglan = new System.Windows.Forms.Button();
            this.btnGizle = new System.Windows.Forms.Button();
            this.btnKapat = new System.Windows.Forms.Button();
            this.buttonKontrolluIptal = new System.Windows.Forms.Button();
            this.panelAyrac2 = new System.Windows.Forms.Panel();
            this.timerOdemeKontrol = new System.Windows.Forms.Timer(this.components);
            this.tabControlAna.SuspendLayout();
            this.tabPageLog.SuspendLayout();
            this.tabRaporlar.SuspendLayout();
            this.panelProgramci.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupKasiyerGirisi.SuspendLayout();
            this.groupParaMetreler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBasZNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBitisZNo)).BeginInit();
            this.panelRadioRaporlar.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuSatis.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelAciklama
            // 
            this.labelAciklama.BackColor = System.Drawing.Color.White;
            this.labelAciklama.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelAciklama.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelAciklama.Location = new System.Drawing.Point(0, 0);
            this.labelAciklama.Name = "labelAciklama";
            this.labelAciklama.Size = new System.Drawing.Size(1062, 45);
            this.labelAciklama.TabIndex = 27;
            this.labelAciklama.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelAyrac1
            // 
            this.panelAyrac1.BackColor = System.Drawing.Color.Peru;
            this.panelAyrac1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAyrac1.Location = new System.Drawing.Point(0, 45);
            this.panelAyrac1.Name = "panelAyrac1";
            this.panelAyrac1.Size = new System.Drawing.Size(1062, 2);
            this.panelAyrac1.TabIndex = 28;
            // 
            // tabControlAna
            // 
            this.tabControlAna.Controls.Add(this.tabPageLog);
            this.tabControlAna.Controls.Add(this.tabRaporlar);
            this.tabControlAna.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlAna.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.tabControlAna.Location = new System.Drawing.Point(0, 47);
            this.tabControlAna.Name = "tabControlAna";
            this.tabControlAna.SelectedIndex = 0;
            this.tabControlAna.Size = new System.Drawing.Size(1062, 719);
            this.tabControlAna.TabIndex = 29;
            // 
            // tabPageLog
            // 
            this.tabPageLog.Controls.Add(this.textboxLog);
            this.tabPageLog.Location = new System.Drawing.Point(4, 22);
            this.tabPageLog.Name = "tabPageLog";
            this.tabPageLog.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLog.Size = new System.Drawing.Size(1054, 693);
            this.tabPageLog.TabIndex = 0;
            this.tabPageLog.Text = "İşlem Akışı";
            this.tabPageLog.UseVisualStyleBackColor = true;
            // 
            // textboxLog
            // 
            this.textboxLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textboxLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textboxLog.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textboxLog.Location = new System.Drawing.Point(3, 3);
            this.textboxLog.Name = "textboxLog";
            this.textboxLog.Size = new System.Drawing.Size(1048, 687);
            this.textboxLog.TabIndex = 14;
            this.textboxLog.Text = "";
            // 
            // tabRaporlar
            // 
            this.tabRaporlar.Controls.Add(this.panelProgramci);
            this.tabRaporlar.Controls.Add(this.btnEkranMsjKapat);
            this.tabRaporlar.Controls.Add(this.BtnTamamlamaIptal);
            this.tabRaporlar.Controls.Add(this.groupBox1);
            this.tabRaporlar.Controls.Add(this.btnCekmeceAc);
            this.tabRaporlar.Controls.Add(this.groupKasiyerGirisi);
            this.tabRaporlar.Controls.Add(this.btnRaporAl);
            this.tabRaporlar.Controls.Add(this.groupParaMetreler);
            this.tabRaporlar.Controls.Add(this.panelRadioRaporlar);
            this.tabRaporlar.Location = new System.Drawing.Point(4, 22);
            this.tabRaporlar.Name = "tabRaporlar";
            this.tabRaporlar.Padding = new System.Windows.Forms.Padding(3);
            this.tabRaporlar.Size = new System.Drawing.Size(1054, 693);
            this.tabRaporlar.TabIndex = 2;
            this.tabRaporlar.Text = "Kasiyer/Rapor";
            this.tabRaporlar.UseVisualStyleBackColor = true;
            // 
            // panelProgramci
            // 
            this.panelProgramci.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelProgramci.Controls.Add(this.BtnTestGetKisimBilgileriAl);
            this.panelProgramci.Controls.Add(this.BtnTestGetFisLimitiBilgileriAl);
            this.panelProgramci.Controls.Add(this.btnTemizle);
            this.panelProgramci.Controls.Add(this.labelSatisDurumuGizli);
            this.panelProgramci.Controls.Add(this.labelCihazDurumuGizli);
            this.panelProgramci.Controls.Add(this.button4);
            this.panelProgramci.Controls.Add(this.button5);
            this.panelProgramci.Controls.Add(this.comboComPort);
            this.panelProgramci.Controls.Add(this.button2);
            this.panelProgramci.Controls.Add(this.button7);
            this.panelProgramci.Controls.Add(this.btnHataAciklamasiCikart);
            this.panelProgramci.Controls.Add(this.labelEkranMesaji);
            this.panelProgramci.Controls.Add(this.btnFisBilgileri);
            this.panelProgramci.Controls.Add(this.btnZRaporu);
            this.panelProgramci.Controls.Add(this.button6);
            this.panelProgramci.Controls.Add(this.button1);
            this.panelProgramci.Controls.Add(this.button3);
            this.panelProgramci.Controls.Add(this.label3);
            this.panelProgramci.Controls.Add(this.editBelgeTipi);
            this.panelProgramci.Controls.Add(this.editFaturaNo);
            this.panelProgramci.Controls.Add(this.editFaturaSerisi);
            this.panelProgramci.Controls.Add(this.label1);
            this.panelProgramci.Controls.Add(this.label2);
            this.panelProgramci.Location = new System.Drawing.Point(499, 128);
            this.panelProgramci.Name = "panelProgramci";
            this.panelProgramci.Size = new System.Drawing.Size(489, 252);
            this.panelProgramci.TabIndex = 47;
            this.panelProgramci.Visible = false;
            // 
            // BtnTestGetKisimBilgileriAl
            // 
            this.BtnTestGetKisimBilgileriAl.Location = new System.Drawing.Point(150, 216);
            this.BtnTestGetKisimBilgileriAl.Name = "BtnTestGetKisimBilgileriAl";
            this.BtnTestGetKisimBilgileriAl.Size = new System.Drawing.Size(117, 23);
            this.BtnTestGetKisimBilgileriAl.TabIndex = 130;
            this.BtnTestGetKisimBilgileriAl.Text = "GetKisimBilgileriAl";
            this.BtnTestGetKisimBilgileriAl.UseVisualStyleBackColor = true;
            this.BtnTestGetKisimBilgileriAl.Click += new System.EventHandler(this.BtnTestGetKisimBilgileriAl_Click);
            // 
            // BtnTestGetFisLimitiBilgileriAl
            // 
            this.BtnTestGetFisLimitiBilgileriAl.Location = new System.Drawing.Point(7, 216);
            this.BtnTestGetFisLimitiBilgileriAl.Name = "BtnTestGetFisLimitiBilgileriAl";
            this.BtnTestGetFisLimitiBilgileriAl.Size = new System.Drawing.Size(137, 23);
            this.BtnTestGetFisLimitiBilgileriAl.TabIndex = 129;
            this.BtnTestGetFisLimitiBilgileriAl.Text = "GetFisLimitiBilgileriAl";
            this.BtnTestGetFisLimitiBilgileriAl.UseVisualStyleBackColor = true;
            this.BtnTestGetFisLimitiBilgileriAl.Click += new System.EventHandler(this.BtnTestGetFisLimitiBilgileriAl_Click);
            // 
            // btnTemizle
            // 
            this.btnTemizle.Location = new System.Drawing.Point(330, 185);
            this.btnTemizle.Name = "btnTemizle";
            this.btnTemizle.Size = new System.Drawing.Size(139, 22);
            this.btnTemizle.TabIndex = 95;
            this.btnTemizle.Text = "Durumları Temizle";
            this.btnTemizle.UseVisualStyleBackColor = true;
            this.btnTemizle.Click += new System.EventHandler(this.BtnTemizleClick);
            // 
            // labelSatisDurumuGizli
            // 
            this.labelSatisDurumuGizli.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labelSatisDurumuGizli.Location = new System.Drawing.Point(150, 110);
            this.labelSatisDurumuGizli.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSatisDurumuGizli.Name = "labelSatisDurumuGizli";
            this.labelSatisDurumuGizli.Size = new System.Drawing.Size(335, 19);
            this.labelSatisDurumuGizli.TabIndex = 37;
            this.labelSatisDurumuGizli.Text = "...";
            this.labelSatisDurumuGizli.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCihazDurumuGizli
            // 
            this.labelCihazDurumuGizli.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labelCihazDurumuGizli.Location = new System.Drawing.Point(150, 86);
            this.labelCihazDurumuGizli.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCihazDurumuGizli.Name = "labelCihazDurumuGizli";
            this.labelCihazDurumuGizli.Size = new System.Drawing.Size(313, 19);
            this.labelCihazDurumuGizli.TabIndex = 35;
            this.labelCihazDurumuGizli.Text = "...";
            this.labelCihazDurumuGizli.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(7, 84);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(137, 22);
            this.button4.TabIndex = 34;
            this.button4.Text = "Cihaz Durumu";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.Button4Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(7, 108);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(137, 22);
            this.button5.TabIndex = 36;
            this.button5.Text = "Satış Durumu";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.Button5Click);
            // 
            // comboComPort
            // 
            this.comboComPort.FormattingEnabled = true;
            this.comboComPort.Location = new System.Drawing.Point(7, 10);
            this.comboComPort.Margin = new System.Windows.Forms.Padding(2);
            this.comboComPort.Name = "comboComPort";
            this.comboComPort.Size = new System.Drawing.Size(56, 21);
            this.comboComPort.TabIndex = 94;
            this.comboComPort.Visible = false;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(293, 31);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(170, 22);
            this.button2.TabIndex = 11;
            this.button2.Text = "Belge İptal Et";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.Button2Click);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(185, 157);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(139, 22);
            this.button7.TabIndex = 44;
            this.button7.Text = "Örnek Satış İşlemi";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.Button7Click);
            // 
            // btnHataAciklamasiCikart
            // 
            this.btnHataAciklamasiCikart.Location = new System.Drawing.Point(40, 185);
            this.btnHataAciklamasiCikart.Name = "btnHataAciklamasiCikart";
            this.btnHataAciklamasiCikart.Size = new System.Drawing.Size(284, 25);
            this.btnHataAciklamasiCikart.TabIndex = 9;
            this.btnHataAciklamasiCikart.Text = "Hata Kodu Açıklaması Al";
            this.btnHataAciklamasiCikart.UseVisualStyleBackColor = true;
            this.btnHataAciklamasiCikart.Click += new System.EventHandler(this.BtnHataAciklamasiCikartClick);
            // 
            // labelEkranMesaji
            // 
            this.labelEkranMesaji.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labelEkranMesaji.Location = new System.Drawing.Point(150, 134);
            this.labelEkranMesaji.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelEkranMesaji.Name = "labelEkranMesaji";
            this.labelEkranMesaji.Size = new System.Drawing.Size(313, 19);
            this.labelEkranMesaji.TabIndex = 41;
            this.labelEkranMesaji.Text = "...";
            this.labelEkranMesaji.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnFisBilgileri
            // 
            this.btnFisBilgileri.Location = new System.Drawing.Point(40, 157);
            this.btnFisBilgileri.Name = "btnFisBilgileri";
            this.btnFisBilgileri.Size = new System.Drawing.Size(139, 22);
            this.btnFisBilgileri.TabIndex = 42;
            this.btnFisBilgileri.Text = "Fiş Bilgilerini Al";
            this.btnFisBilgileri.UseVisualStyleBackColor = true;
            this.btnFisBilgileri.Click += new System.EventHandler(this.BtnFisBilgileriClick);
            // 
            // btnZRaporu
            // 
            this.btnZRaporu.Location = new System.Drawing.Point(330, 157);
            this.btnZRaporu.Name = "btnZRaporu";
            this.btnZRaporu.Size = new System.Drawing.Size(139, 22);
            this.btnZRaporu.TabIndex = 45;
            this.btnZRaporu.Text = "Z Raporu Aralıklı";
            this.btnZRaporu.UseVisualStyleBackColor = true;
            this.btnZRaporu.Click += new System.EventHandler(this.BtnZRaporuClick);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(7, 132);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(137, 22);
            this.button6.TabIndex = 40;
            this.button6.Text = "Ekran Mesajını Kapat";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.Button6Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(293, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(170, 22);
            this.button1.TabIndex = 10;
            this.button1.Text = "Belge Başlat";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.Button1Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(293, 56);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(170, 22);
            this.button3.TabIndex = 14;
            this.button3.Text = "Ürün Gönder";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.Button3Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(26, 8);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 19);
            this.label3.TabIndex = 39;
            this.label3.Text = "Belge Tipi";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // editBelgeTipi
            // 
            this.editBelgeTipi.Location = new System.Drawing.Point(141, 7);
            this.editBelgeTipi.Name = "editBelgeTipi";
            this.editBelgeTipi.Size = new System.Drawing.Size(139, 21);
            this.editBelgeTipi.TabIndex = 38;
            this.editBelgeTipi.Text = "0";
            // 
            // editFaturaNo
            // 
            this.editFaturaNo.Location = new System.Drawing.Point(141, 57);
            this.editFaturaNo.Name = "editFaturaNo";
            this.editFaturaNo.Size = new System.Drawing.Size(139, 21);
            this.editFaturaNo.TabIndex = 13;
            this.editFaturaNo.Text = "1";
            // 
            // editFaturaSerisi
            // 
            this.editFaturaSerisi.Location = new System.Drawing.Point(141, 32);
            this.editFaturaSerisi.Name = "editFaturaSerisi";
            this.editFaturaSerisi.Size = new System.Drawing.Size(139, 21);
            this.editFaturaSerisi.TabIndex = 12;
            this.editFaturaSerisi.Text = "1";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(26, 33);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 19);
            this.label1.TabIndex = 32;
            this.label1.Text = "Fatura Serisi";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(26, 59);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 19);
            this.label2.TabIndex = 33;
            this.label2.Text = "Fatura No";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnEkranMsjKapat
            // 
            this.btnEkranMsjKapat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEkranMsjKapat.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnEkranMsjKapat.Location = new System.Drawing.Point(98, 282);
            this.btnEkranMsjKapat.Name = "btnEkranMsjKapat";
            this.btnEkranMsjKapat.Size = new System.Drawing.Size(300, 30);
            this.btnEkranMsjKapat.TabIndex = 126;
            this.btnEkranMsjKapat.Text = "Ekran mesajı kapama İsteği Gönder";
            this.btnEkranMsjKapat.UseVisualStyleBackColor = true;
            this.btnEkranMsjKapat.Visible = false;
            this.btnEkranMsjKapat.Click += new System.EventHandler(this.BtnEkranMsjKapatClick);
            // 
            // BtnTamamlamaIptal
            // 
            this.BtnTamamlamaIptal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnTamamlamaIptal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.BtnTamamlamaIptal.Location = new System.Drawing.Point(98, 253);
            this.BtnTamamlamaIptal.Name = "BtnTamamlamaIptal";
            this.BtnTamamlamaIptal.Size = new System.Drawing.Size(300, 30);
            this.BtnTamamlamaIptal.TabIndex = 125;
            this.BtnTamamlamaIptal.Text = "Kontrollü Satış Tamamlama/İptal İşlemi";
            this.BtnTamamlamaIptal.UseVisualStyleBackColor = true;
            this.BtnTamamlamaIptal.Visible = false;
            this.BtnTamamlamaIptal.Click += new System.EventHandler(this.BtnTamamlamaIptalClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelSatisIptal);
            this.groupBox1.Controls.Add(this.BtnBelgeFisIptal);
            this.groupBox1.Controls.Add(this.labelSatisDurumu);
            this.groupBox1.Controls.Add(this.labelCihazDurumu);
            this.groupBox1.Controls.Add(this.BtnCihazDurumu);
            this.groupBox1.Controls.Add(this.BtnSatisDurumu);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.groupBox1.Location = new System.Drawing.Point(521, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(485, 111);
            this.groupBox1.TabIndex = 124;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Cihaz Kontrol İşlemleri";
            this.groupBox1.Visible = false;
            // 
            // labelSatisIptal
            // 
            this.labelSatisIptal.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labelSatisIptal.Location = new System.Drawing.Point(153, 81);
            this.labelSatisIptal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSatisIptal.Name = "labelSatisIptal";
            this.labelSatisIptal.Size = new System.Drawing.Size(313, 19);
            this.labelSatisIptal.TabIndex = 42;
            this.labelSatisIptal.Text = "...";
            this.labelSatisIptal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BtnBelgeFisIptal
            // 
            this.BtnBelgeFisIptal.Location = new System.Drawing.Point(10, 79);
            this.BtnBelgeFisIptal.Name = "BtnBelgeFisIptal";
            this.BtnBelgeFisIptal.Size = new System.Drawing.Size(137, 22);
            this.BtnBelgeFisIptal.TabIndex = 41;
            this.BtnBelgeFisIptal.Text = "Satış İptal Et";
            this.BtnBelgeFisIptal.UseVisualStyleBackColor = true;
            this.BtnBelgeFisIptal.Click += new System.EventHandler(this.BtnBelgeFisIptalClick);
            // 
            // labelSatisDurumu
            // 
            this.labelSatisDurumu.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labelSatisDurumu.Location = new System.Drawing.Point(154, 51);
            this.labelSatisDurumu.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSatisDurumu.Name = "labelSatisDurumu";
            this.labelSatisDurumu.Size = new System.Drawing.Size(313, 19);
            this.labelSatisDurumu.TabIndex = 40;
            this.labelSatisDurumu.Text = "...";
            this.labelSatisDurumu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCihazDurumu
            // 
            this.labelCihazDurumu.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labelCihazDurumu.Location = new System.Drawing.Point(154, 22);
            this.labelCihazDurumu.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCihazDurumu.Name = "labelCihazDurumu";
            this.labelCihazDurumu.Size = new System.Drawing.Size(313, 19);
            this.labelCihazDurumu.TabIndex = 39;
            this.labelCihazDurumu.Text = "...";
            this.labelCihazDurumu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BtnCihazDurumu
            // 
            this.BtnCihazDurumu.Location = new System.Drawing.Point(10, 20);
            this.BtnCihazDurumu.Name = "BtnCihazDurumu";
            this.BtnCihazDurumu.Size = new System.Drawing.Size(137, 22);
            this.BtnCihazDurumu.TabIndex = 37;
            this.BtnCihazDurumu.Text = "Cihaz Durumu Al";
            this.BtnCihazDurumu.UseVisualStyleBackColor = true;
            this.BtnCihazDurumu.Click += new System.EventHandler(this.BtnCihazDurumuClick);
            // 
            // BtnSatisDurumu
            // 
            this.BtnSatisDurumu.Location = new System.Drawing.Point(10, 49);
            this.BtnSatisDurumu.Name = "BtnSatisDurumu";
            this.BtnSatisDurumu.Size = new System.Drawing.Size(137, 22);
            this.BtnSatisDurumu.TabIndex = 38;
            this.BtnSatisDurumu.Text = "Satış Durumu Al";
            this.BtnSatisDurumu.UseVisualStyleBackColor = true;
            this.BtnSatisDurumu.Click += new System.EventHandler(this.BtnSatisDurumuClick);
            // 
            // btnCekmeceAc
            // 
            this.btnCekmeceAc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCekmeceAc.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnCekmeceAc.Location = new System.Drawing.Point(98, 314);
            this.btnCekmeceAc.Name = "btnCekmeceAc";
            this.btnCekmeceAc.Size = new System.Drawing.Size(300, 30);
            this.btnCekmeceAc.TabIndex = 127;
            this.btnCekmeceAc.Text = "Çekmece Açma İsteği Gönder";
            this.btnCekmeceAc.UseVisualStyleBackColor = true;
            this.btnCekmeceAc.Visible = false;
            this.btnCekmeceAc.Click += new System.EventHandler(this.BtnCekmeceAcClick);
            // 
            // groupKasiyerGirisi
            // 
            this.groupKasiyerGirisi.Controls.Add(this.comboKasiyerID);
            this.groupKasiyerGirisi.Controls.Add(this.editKasiyerSifresi);
            this.groupKasiyerGirisi.Controls.Add(this.BtnKasiyerGirisi);
            this.groupKasiyerGirisi.Controls.Add(this.LabelKasiyerSifresi);
            this.groupKasiyerGirisi.Controls.Add(this.LabelKasiyerID);
            this.groupKasiyerGirisi.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.groupKasiyerGirisi.Location = new System.Drawing.Point(3, 167);
            this.groupKasiyerGirisi.Name = "groupKasiyerGirisi";
            this.groupKasiyerGirisi.Size = new System.Drawing.Size(485, 71);
            this.groupKasiyerGirisi.TabIndex = 48;
            this.groupKasiyerGirisi.TabStop = false;
            this.groupKasiyerGirisi.Text = "Kasiyer Giriş İşlemi";
            // 
            // comboKasiyerID
            // 
            this.comboKasiyerID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboKasiyerID.FormattingEnabled = true;
            this.comboKasiyerID.Items.AddRange(new object[] {
            "1. Kasiyer",
            "2. Kasiyer",
            "3. Kasiyer",
            "4. Kasiyer"});
            this.comboKasiyerID.Location = new System.Drawing.Point(153, 16);
            this.comboKasiyerID.Name = "comboKasiyerID";
            this.comboKasiyerID.Size = new System.Drawing.Size(139, 21);
            this.comboKasiyerID.TabIndex = 85;
            // 
            // editKasiyerSifresi
            // 
            this.editKasiyerSifresi.Location = new System.Drawing.Point(153, 42);
            this.editKasiyerSifresi.MaxLength = 4;
            this.editKasiyerSifresi.Name = "editKasiyerSifresi";
            this.editKasiyerSifresi.Size = new System.Drawing.Size(139, 21);
            this.editKasiyerSifresi.TabIndex = 84;
            // 
            // BtnKasiyerGirisi
            // 
            this.BtnKasiyerGirisi.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.BtnKasiyerGirisi.Location = new System.Drawing.Point(315, 26);
            this.BtnKasiyerGirisi.Name = "BtnKasiyerGirisi";
            this.BtnKasiyerGirisi.Size = new System.Drawing.Size(152, 26);
            this.BtnKasiyerGirisi.TabIndex = 31;
            this.BtnKasiyerGirisi.Text = "Kasiyer Girişi Yap";
            this.BtnKasiyerGirisi.UseVisualStyleBackColor = true;
            this.BtnKasiyerGirisi.Visible = false;
            this.BtnKasiyerGirisi.Click += new System.EventHandler(this.BtnKasiyerGirisiClick);
            // 
            // LabelKasiyerSifresi
            // 
            this.LabelKasiyerSifresi.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.LabelKasiyerSifresi.Location = new System.Drawing.Point(19, 42);
            this.LabelKasiyerSifresi.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelKasiyerSifresi.Name = "LabelKasiyerSifresi";
            this.LabelKasiyerSifresi.Size = new System.Drawing.Size(128, 19);
            this.LabelKasiyerSifresi.TabIndex = 28;
            this.LabelKasiyerSifresi.Text = "Kasiyer Şifresi";
            this.LabelKasiyerSifresi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelKasiyerID
            // 
            this.LabelKasiyerID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.LabelKasiyerID.Location = new System.Drawing.Point(19, 16);
            this.LabelKasiyerID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelKasiyerID.Name = "LabelKasiyerID";
            this.LabelKasiyerID.Size = new System.Drawing.Size(128, 19);
            this.LabelKasiyerID.TabIndex = 26;
            this.LabelKasiyerID.Text = "Kasiyer ID";
            this.LabelKasiyerID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LabelKasiyerID.DoubleClick += new System.EventHandler(this.LabelKasiyerIDDoubleClick);
            // 
            // btnRaporAl
            // 
            this.btnRaporAl.Location = new System.Drawing.Point(261, 11);
            this.btnRaporAl.Name = "btnRaporAl";
            this.btnRaporAl.Size = new System.Drawing.Size(227, 46);
            this.btnRaporAl.TabIndex = 2;
            this.btnRaporAl.Text = "Rapor Al";
            this.btnRaporAl.UseVisualStyleBackColor = true;
            this.btnRaporAl.Visible = false;
            this.btnRaporAl.Click += new System.EventHandler(this.BtnRaporAlClick);
            // 
            // groupParaMetreler
            // 
            this.groupParaMetreler.Controls.Add(this.ZRaporTarih2);
            this.groupParaMetreler.Controls.Add(this.ZRaporTarih1);
            this.groupParaMetreler.Controls.Add(this.numBasZNo);
            this.groupParaMetreler.Controls.Add(this.LabelBitZNo);
            this.groupParaMetreler.Controls.Add(this.numBitisZNo);
            this.groupParaMetreler.Controls.Add(this.LabelBasZNo);
            this.groupParaMetreler.Location = new System.Drawing.Point(261, 69);
            this.groupParaMetreler.Name = "groupParaMetreler";
            this.groupParaMetreler.Size = new System.Drawing.Size(227, 81);
            this.groupParaMetreler.TabIndex = 1;
            this.groupParaMetreler.TabStop = false;
            this.groupParaMetreler.Text = "Rapor Parametreleri";
            this.groupParaMetreler.Visible = false;
            // 
            // ZRaporTarih2
            // 
            this.ZRaporTarih2.CustomFormat = "dd-MM-yyyy";
            this.ZRaporTarih2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ZRaporTarih2.Location = new System.Drawing.Point(87, 60);
            this.ZRaporTarih2.Margin = new System.Windows.Forms.Padding(2);
            this.ZRaporTarih2.Name = "ZRaporTarih2";
            this.ZRaporTarih2.Size = new System.Drawing.Size(122, 21);
            this.ZRaporTarih2.TabIndex = 39;
            // 
            // ZRaporTarih1
            // 
            this.ZRaporTarih1.CustomFormat = "dd-MM-yyyy";
            this.ZRaporTarih1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ZRaporTarih1.Location = new System.Drawing.Point(77, 60);
            this.ZRaporTarih1.Margin = new System.Windows.Forms.Padding(2);
            this.ZRaporTarih1.Name = "ZRaporTarih1";
            this.ZRaporTarih1.Size = new System.Drawing.Size(122, 21);
            this.ZRaporTarih1.TabIndex = 38;
            // 
            // numBasZNo
            // 
            this.numBasZNo.Location = new System.Drawing.Point(99, 22);
            this.numBasZNo.Margin = new System.Windows.Forms.Padding(2);
            this.numBasZNo.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.numBasZNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numBasZNo.Name = "numBasZNo";
            this.numBasZNo.Size = new System.Drawing.Size(122, 21);
            this.numBasZNo.TabIndex = 34;
            this.numBasZNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numBasZNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LabelBitZNo
            // 
            this.LabelBitZNo.Location = new System.Drawing.Point(6, 52);
            this.LabelBitZNo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelBitZNo.Name = "LabelBitZNo";
            this.LabelBitZNo.Size = new System.Drawing.Size(89, 19);
            this.LabelBitZNo.TabIndex = 33;
            this.LabelBitZNo.Text = "Bitiş Z-Tarihi";
            this.LabelBitZNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numBitisZNo
            // 
            this.numBitisZNo.Location = new System.Drawing.Point(99, 50);
            this.numBitisZNo.Margin = new System.Windows.Forms.Padding(2);
            this.numBitisZNo.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.numBitisZNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numBitisZNo.Name = "numBitisZNo";
            this.numBitisZNo.Size = new System.Drawing.Size(122, 21);
            this.numBitisZNo.TabIndex = 32;
            this.numBitisZNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numBitisZNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LabelBasZNo
            // 
            this.LabelBasZNo.Location = new System.Drawing.Point(6, 24);
            this.LabelBasZNo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelBasZNo.Name = "LabelBasZNo";
            this.LabelBasZNo.Size = new System.Drawing.Size(89, 19);
            this.LabelBasZNo.TabIndex = 31;
            this.LabelBasZNo.Text = "Başln Z-Tarihi";
            this.LabelBasZNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelRadioRaporlar
            // 
            this.panelRadioRaporlar.Controls.Add(this.radioXRaporu);
            this.panelRadioRaporlar.Controls.Add(this.radioZMaliZNo);
            this.panelRadioRaporlar.Controls.Add(this.radioZMaliTarih);
            this.panelRadioRaporlar.Controls.Add(this.radioZRaporu);
            this.panelRadioRaporlar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.panelRadioRaporlar.Location = new System.Drawing.Point(3, 3);
            this.panelRadioRaporlar.Name = "panelRadioRaporlar";
            this.panelRadioRaporlar.Size = new System.Drawing.Size(251, 147);
            this.panelRadioRaporlar.TabIndex = 0;
            this.panelRadioRaporlar.Visible = false;
            // 
            // radioXRaporu
            // 
            this.radioXRaporu.ForeColor = System.Drawing.Color.MediumBlue;
            this.radioXRaporu.Location = new System.Drawing.Point(8, 114);
            this.radioXRaporu.Name = "radioXRaporu";
            this.radioXRaporu.Size = new System.Drawing.Size(234, 22);
            this.radioXRaporu.TabIndex = 3;
            this.radioXRaporu.TabStop = true;
            this.radioXRaporu.Text = "X Raporu";
            this.radioXRaporu.UseVisualStyleBackColor = true;
            this.radioXRaporu.CheckedChanged += new System.EventHandler(this.RadioZRaporuCheckedChanged);
            // 
            // radioZMaliZNo
            // 
            this.radioZMaliZNo.ForeColor = System.Drawing.Color.MediumBlue;
            this.radioZMaliZNo.Location = new System.Drawing.Point(8, 81);
            this.radioZMaliZNo.Name = "radioZMaliZNo";
            this.radioZMaliZNo.Size = new System.Drawing.Size(233, 22);
            this.radioZMaliZNo.TabIndex = 2;
            this.radioZMaliZNo.TabStop = true;
            this.radioZMaliZNo.Text = "Mali Hafıza Z Raporu (İki Z No Arası)";
            this.radioZMaliZNo.UseVisualStyleBackColor = true;
            this.radioZMaliZNo.CheckedChanged += new System.EventHandler(this.RadioZRaporuCheckedChanged);
            // 
            // radioZMaliTarih
            // 
            this.radioZMaliTarih.ForeColor = System.Drawing.Color.MediumBlue;
            this.radioZMaliTarih.Location = new System.Drawing.Point(8, 48);
            this.radioZMaliTarih.Name = "radioZMaliTarih";
            this.radioZMaliTarih.Size = new System.Drawing.Size(234, 22);
            this.radioZMaliTarih.TabIndex = 1;
            this.radioZMaliTarih.TabStop = true;
            this.radioZMaliTarih.Text = "Mali Hafıza Z Raporu (İki Tarih Arası)";
            this.radioZMaliTarih.UseVisualStyleBackColor = true;
            this.radioZMaliTarih.CheckedChanged += new System.EventHandler(this.RadioZRaporuCheckedChanged);
            // 
            // radioZRaporu
            // 
            this.radioZRaporu.ForeColor = System.Drawing.Color.MediumBlue;
            this.radioZRaporu.Location = new System.Drawing.Point(8, 15);
            this.radioZRaporu.Name = "radioZRaporu";
            this.radioZRaporu.Size = new System.Drawing.Size(233, 22);
            this.radioZRaporu.TabIndex = 0;
            this.radioZRaporu.TabStop = true;
            this.radioZRaporu.Text = "Z Raporu";
            this.radioZRaporu.UseVisualStyleBackColor = true;
            this.radioZRaporu.CheckedChanged += new System.EventHandler(this.RadioZRaporuCheckedChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel0,
            this.StatusLabel1,
            this.StatusLabel2,
            this.StatusLabel3});
            this.statusStrip1.Location = new System.Drawing.Point(0, 743);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1062, 23);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 34;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // StatusLabel0
            // 
            this.StatusLabel0.AutoSize = false;
            this.StatusLabel0.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.StatusLabel0.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.StatusLabel0.ForeColor = System.Drawing.Color.White;
            this.StatusLabel0.Name = "StatusLabel0";
            this.StatusLabel0.Size = new System.Drawing.Size(80, 18);
            this.StatusLabel0.Text = "Kapalı";
            // 
            // StatusLabel1
            // 
            this.StatusLabel1.AutoSize = false;
            this.StatusLabel1.Name = "StatusLabel1";
            this.StatusLabel1.Size = new System.Drawing.Size(160, 18);
            this.StatusLabel1.Text = "Kasiyer ID : 0";
            this.StatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusLabel2
            // 
            this.StatusLabel2.AutoSize = false;
            this.StatusLabel2.Name = "StatusLabel2";
            this.StatusLabel2.Size = new System.Drawing.Size(110, 18);
            this.StatusLabel2.Text = "Bağlantı : Kablo";
            this.StatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusLabel3
            // 
            this.StatusLabel3.AutoSize = false;
            this.StatusLabel3.Name = "StatusLabel3";
            this.StatusLabel3.Size = new System.Drawing.Size(172, 18);
            this.StatusLabel3.Text = "ComPort: COM1:115200";
            this.StatusLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // notifyIconSatis
            // 
            this.notifyIconSatis.ContextMenuStrip = this.contextMenuSatis;
            this.notifyIconSatis.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIconSatis.Icon")));
            this.notifyIconSatis.Text = "SELNETEC Jaldabex 300TR Token Servis";
            this.notifyIconSatis.Visible = true;
            this.notifyIconSatis.DoubleClick += new System.EventHandler(this.NotifyIconSatisDoubleClick);
            // 
            // contextMenuSatis
            // 
            this.contextMenuSatis.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextFormGoster,
            this.contextFormKapat});
            this.contextMenuSatis.Name = "contextMenuStrip1";
            this.contextMenuSatis.Size = new System.Drawing.Size(161, 48);
            // 
            // contextFormGoster
            // 
            this.contextFormGoster.Name = "contextFormGoster";
            this.contextFormGoster.Size = new System.Drawing.Size(160, 22);
            this.contextFormGoster.Text = "Programı Göster";
            this.contextFormGoster.Click += new System.EventHandler(this.ContextFormGosterClick);
            // 
            // contextFormKapat
            // 
            this.contextFormKapat.Name = "contextFormKapat";
            this.contextFormKapat.Size = new System.Drawing.Size(160, 22);
            this.contextFormKapat.Text = "Programı Kapat";
            this.contextFormKapat.Click += new System.EventHandler(this.ContextFormKapatClick);
            // 
            // timerSatis
            // 
            this.timerSatis.Tick += new System.EventHandler(this.TimerSatisTick);
            // 
            // panelButton
            // 
            this.panelButton.Controls.Add(this.btnCihazaBaglan);
            this.panelButton.Controls.Add(this.btnGizle);
            this.panelButton.Controls.Add(this.btnKapat);
            this.panelButton.Controls.Add(this.buttonKontrolluIptal);
            this.panelButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButton.Location = new System.Drawing.Point(0, 703);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(1062, 40);
            this.panelButton.TabIndex = 35;
            // 
            // btnCihazaBaglan
            // 
            this.btnCihazaBaglan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCihazaBaglan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnCihazaBaglan.Location = new System.Drawing.Point(198, 0);
            this.btnCihazaBaglan.Name = "btnCihazaBaglan";
            this.btnCihazaBaglan.Size = new System.Drawing.Size(765, 40);
            this.btnCihazaBaglan.TabIndex = 21;
            this.btnCihazaBaglan.Text = "Yeniden Bağlan";
            this.btnCihazaBaglan.UseVisualStyleBackColor = true;
            this.btnCihazaBaglan.Click += new System.EventHandler(this.BtnCihazaBaglanClick);
            // 
            // btnGizle
            // 
            this.btnGizle.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnGizle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnGizle.Location = new System.Drawing.Point(963, 0);
            this.btnGizle.Name = "btnGizle";
            this.btnGizle.Size = new System.Drawing.Size(99, 40);
            this.btnGizle.TabIndex = 18;
            this.btnGizle.Text = "Gizle";
            this.btnGizle.UseVisualStyleBackColor = true;
            this.btnGizle.Click += new System.EventHandler(this.BtnGizleClick);
            // 
            // btnKapat
            // 
            this.btnKapat.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnKapat.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnKapat.Location = new System.Drawing.Point(99, 0);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(99, 40);
            this.btnKapat.TabIndex = 16;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.UseVisualStyleBackColor = true;
            this.btnKapat.Click += new System.EventHandler(this.BtnKapatClick);
            // 
            // buttonKontrolluIptal
            // 
            this.buttonKontrolluIptal.BackColor = System.Drawing.Color.Red;
            this.buttonKontrolluIptal.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonKontrolluIptal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.buttonKontrolluIptal.Location = new System.Drawing.Point(0, 0);
            this.buttonKontrolluIptal.Name = "buttonKontrolluIptal";
            this.buttonKontrolluIptal.Size = new System.Drawing.Size(99, 40);
            this.buttonKontrolluIptal.TabIndex = 22;
            this.buttonKontrolluIptal.Text = "Fiş İptal";
            this.buttonKontrolluIptal.UseVisualStyleBackColor = false;
            this.buttonKontrolluIptal.Click += new System.EventHandler(this.buttonKontrolluIptal_Click);
            // 
            // panelAyrac2
            // 
            this.panelAyrac2.BackColor = System.Drawing.Color.Peru;
            this.panelAyrac2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelAyrac2.Location = new System.Drawing.Point(0, 701);
            this.panelAyrac2.Name = "panelAyrac2";
            this.panelAyrac2.Size = new System.Drawing.Size(1062, 2);
            this.panelAyrac2.TabIndex = 36;
            // 
            // timerOdemeKontrol
            // 
            this.timerOdemeKontrol.Tick += new System.EventHandler(this.timerOdemeKontrol_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1062, 766);
            this.Controls.Add(this.panelAyrac2);
            this.Controls.Add(this.panelButton);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tabControlAna);
            this.Controls.Add(this.panelAyrac1);
            this.Controls.Add(this.labelAciklama);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.Text = "SELNETEC EvreTec Token Servis";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormFormClosing);
            this.Load += new System.EventHandler(this.MainFormLoad);
            this.Shown += new System.EventHandler(this.MainFormShown);
            this.tabControlAna.ResumeLayout(false);
            this.tabPageLog.ResumeLayout(false);
            this.tabRaporlar.ResumeLayout(false);
            this.panelProgramci.ResumeLayout(false);
            this.panelProgramci.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupKasiyerGirisi.ResumeLayout(false);
            this.groupKasiyerGirisi.PerformLayout();
            this.groupParaMetreler.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numBasZNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBitisZNo)).EndInit();
            this.panelRadioRaporlar.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuSatis.ResumeLayout(false);
            this.panelButton.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
