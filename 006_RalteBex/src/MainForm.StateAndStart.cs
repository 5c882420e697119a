/*
 * Runs the startup, settings and device-connection groundwork of the main form, and holds the
 * form-wide state that the rest of the class reads and writes. On load it creates the log folder,
 * checks the fiscal device library's version, lists the device interfaces and records one of them
 * as the current one. When the form is shown it cleans up first, adjusts the thread culture,
 * connects and then starts the sales timer. A plain-text settings file feeds the connection,
 * cashier and receipt fields, and OKCAyarlariYukle writes some of those values into the library's
 * own parameters. The result code of most device calls lands in FSonucKodu, and OKCPing keeps the
 * connection state in FCihazDrmKodu.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;


using VCLClasses;
using VCLClassInterface;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
namespace RalteBex
{
    public partial class MainForm : Form
    {
        #region Request data parameters
        private bool FBagimsizFisIptali = false;
        private Stopwatch watch = new Stopwatch();      // Stopwatch nesnesi
        private XmlDocument XMLERPFatura = new XmlDocument();

        /// <summary>
        /// Shared string lists used as scratch or result buffers by other parts of the form; they
        /// are created once with the form and live as long as it does.
        /// </summary>
        VCLClasses.TStringList MStrSonuc = new VCLClasses.TStringList();
        VCLClasses.TStringList MStrKDVListesi = new VCLClasses.TStringList();
        VCLClasses.TStringList MStrKisimListesi = new VCLClasses.TStringList();
        VCLClasses.TStringList MStrBankaListesi = new VCLClasses.TStringList();


        VCLClasses.TStringList MStrPosOdemesi = new VCLClasses.TStringList();
        string FstrPosOdemesiSatir = "";
        private int FTest_ResetOdemesiz = 0;
        private int FTest_ResetKartOdemeli = 0;
        private int FTest_FisBittiPrintMFOnce = 0;

        private string FIslemKodu = "";
        /// <summary>
        /// Separator between key and value in each settings-file line. AyarlarDoyasiYukle splits on
        /// it and uses only the first two pieces, so anything after a second separator is dropped.
        /// </summary>
        private char FAyracVirgul = ';';
        private char FAyracEsit = '=';
        private string FsLineBreak = "\r\n";
        /// <summary>
        /// Copied into timerSatis.Interval in MainFormShown, so the WinForms timer ticks every 1000
        /// milliseconds unless this changes first.
        /// </summary>
        private int FTimerInterval = 1000;
        private bool FKontrol = false;
        private bool FGenelEkle = false;
        private string FKisaMesaj = "";
        private string FIslemMsjKodu = "";
        /// <summary>
        /// Together with FGenelIslemVar this gates UygulamaKapat, which exits only while both flags
        /// are false, so a running sale or general operation blocks closing.
        /// </summary>
        private bool FSatisIslemVar = false;
        private bool FGenelIslemVar = false;
        // connection Parameters

        private string FIslemKoduSTR = "";
        private bool FEslestirmeDrm = false;
        private string FRaporHataMesaji = "";

        private bool FBaglantiKoptu = false;
        /// <summary>
        /// Result code of the most recent library call. Zero means success at every check in this
        /// file, and each new call overwrites the previous value.
        /// </summary>
        private uint FSonucKodu = 0;
        private string FSonucKoduSTR = "";
        public string FSonucKoduING = "";
        private uint FoldSonucKodu = 0;
        private string FoldSonucKoduSTR = "";

        /// <summary>
        /// Connection state set by OKCPing: 0 connected, 1 connecting, 2 not connected, 3 any other
        /// ping result; FCihazDrmKoduSTR holds the matching Turkish text.
        /// </summary>
        private uint FCihazDrmKodu = 0;
        private string FCihazDrmKoduSTR = "";

        private string FIslemBeklemeMesaji = "";
        private bool FIslemBeklemeBitir = false;
        private bool FBelgeIptalEdildi = false;
        private bool FBelgeTamamlandi = false;
        private int FnewBtnFaturaDurumu = 0;

        private int FerpYemekCekiDrm = 0;
        private ushort FycekiBankBkmId = 0;
        private int FErpBelgeTipi = 0;
        private int FErpFaturaKesilsin = 0;
        private string FFaturaEvrakNo = "";
        private int FIrsaliyeDurumu = 0;
        private decimal FErpToplamFIS = 0;
        private decimal FErpToplamODENECEK = 0;
        private decimal FErpKDVTutari = 0;
        private int FHareketCount = 0;
        private string FErpTCKimlikNo = "";
        private string FErpVergiNo = "";
        private int FDiplomatikSatis = 0;
        private int FnewKisimKodu = 0;
        private int FErpKisimKodu = 0;
        private decimal FErpKDVOrani = 0;
        private decimal FErpSatirTutari = 0;
        private int FErpTaksitSayisi = 0;
        private decimal FErpToplamHAREKET = 0;
        private int FErpBankaBkmID = 0;
        private Int64 FErpBlBankaKodu = 0;
        private string FErpPosTanimi = "";
        private int FOKCOdemeKodu = 0;
        private int FCekmeceDrm = 0;
        private string FSatirKodu = "";
        private string FSatirVerisi = "";

        // Ayar Parameters
        private string FAnaKlasor = "";
        /// <summary>
        /// Connection type from the BAGLANTI_TIPI setting: 1 is TCP/IP using FIPNo and FPortNo, 2
        /// is a serial cable using FComPort and FBaudRate. 2 is the default here and also the
        /// fallback for a value that won't parse.
        /// </summary>
        private int FBaglantiTipi = 2;
        private string FBaglantiTipiSTR = "";
        private string FIPNo = "192.168.0.101";
        private uint FPortNo = 41200;
        private uint FBaudRate = 115200;
        private string FComPort = "COM1";
        private string FCihazKodu = "SYBENO_iWE280";
        /// <summary>
        /// Receipt limit read from FISLIMITI, with 6900 when the value won't parse;
        /// AyarlarDoyasiYukle copies it into FOKCFisLimiti.
        /// </summary>
        private decimal FERPFisLimiti = 6900;
        private decimal FOKCFisLimiti = 6900;
        private int FErpKasiyerID = 0;
        private string FErpKasiyerSifre = "";
        /// <summary>
        /// Holds the VeriSifreCoz result for FErpKasiyerSifre whenever the stored value is
        /// non-blank, and keeps "0000" otherwise; FErpYoneticiSifreNormal follows the same rule.
        /// </summary>
        private string FErpKasiyerSifreNormal = "0000";
        private string FErpYoneticiSifre = "";
        private string FErpYoneticiSifreNormal = "0000";
        private string FErpFisSonuMesaji1 = "Teşekkür Ederiz";
        private string FErpFisSonuMesaji2 = "";
        private string FLogPath = "";
        private int FKisimKullanimTipi = 0;
        /// <summary>
        /// The starting value is 10, but AyarlarDoyasiYukle resets it to 15 before reading the
        /// file, so after any load the effective default is 15.
        /// </summary>
        private int FPaketLimiti = 10;

        private ushort FToplamHareket = 0;
        private ushort FToplamUrunSay = 0;
        private ushort FUrunIndexi = 0;
        private ushort FSatirSayisiToplam = 0;
        private ushort FSatirSayisiUrun = 0;
        private ushort FSatirSayisiIndex = 0;

        private int FOKCPluKisimNo = 0;
        private int FOKCBirimKodu = 0;
        private ushort FOKCParaBirimi = 949;
        private string FOKCUrunAdi = "";
        private string FOKCBarkodu = "";
        private Int64 FOKCBLStokKodu = 0;
        private string FOKCBirimAdi = "";
        private int FOKCBirimFiyat = 0;
        private int FOKCMiktari = 0;
        private int FOKCUrunTutari = 0;
        private int FOKCIndTutari = 0;
        private decimal FOKCOdenecekTutar = 0;
        private decimal FOKCAraToplamFis = 0;
        private decimal FOKCAraToplamOdeme = 0;
        private decimal FOKCAraToplamKalan = 0;
        private decimal FOKCOdemeFarki = 0;

        private int FDakikaSay = 0;

        private decimal FOdemeNakit = 0;
        private decimal FOdemePos = 0;
        private decimal FOdemeNakitDvz = 0;
        private decimal FOdemeYemekCeki = 0;
        private decimal FOdemeMobil = 0;
        private decimal FOdemeHediyeCeki = 0;
        private decimal FOdemeIkram = 0;
        private decimal FOdemeOdemesiz = 0;
        private decimal FOdemeKapora = 0;
        private decimal FOdemePuan = 0;
        private decimal FOdemeGiderPusulasi = 0;
        private decimal FOdemeBankaTransferi = 0;
        private decimal FOdemeCek = 0;
        private decimal FOdemeAcikHesap = 0;

        private bool FhariciFisIptalEt = false;
        private int FhariciOdemeKodu = 0;
        private decimal FhariciOdemeTutari = 0;
        private string FOKCEntegreTuru = "";

        /// <summary>
        /// Buffer that GMP_GetDllVersion fills in MainFormLoad; it is cleared before the call and
        /// decoded with GMP_Tools.SetEncoding for the version comparison.
        /// </summary>
        public byte[] m_dllVersion = new byte[24];
        private bool FDLLDurumu = false;
        private bool FLoadDurumu = false;
        /// <summary>
        /// Fixed-size arrays, 8 tax-rate entries and 12 department entries; the Count fields below
        /// track how many slots hold data.
        /// </summary>
        private ST_TAX_RATE[] stKDVListesi = new ST_TAX_RATE[8];
        private ST_DEPARTMENT[] stKisimlistesi = new ST_DEPARTMENT[12];
        private int FKDVListesiCount = 0;
        private int FKisimlistesiCount = 0;

        private string FSonZNoStr = "";
        private int FSonZNoInt = 0;

        // SYSTEM RESPONSE PARAMETERS
        private int FUcakModu = 0;
        private string FHataKoduOzel = "IPTAL";

        public string FDLLVersion = ""; // version_number[24]; //[in] Memory to be filled with the DLL version. This must be a length 24+ bytes.

        public uint FRetCode;	//[out] Negotiation result. If RetCode != MP_OK, all other fields of structure Exchange will be zero.
        public int FMTUSize;		//[out] Maximum packet length accepted by the payment cartridge.

        public uint FStatus = 0;




        public string FKeyCheckVal = "";	// [out] A 17-byte string with the key check value returned by the payment 				



        public int FCihazModuInt = 0;
        public string FCihazModuStr = "";

        public string FCihazTarihi = "";

        public string FCihazSaati = "";

        public string FECRSWVersion = "";
        public int FKasiyerID = -1;
        public string FKasiyerAdi = "";
        public uint FKasiyerFlag = 0;
        public uint FErrorCode = 0;

        public string FCihazMarkasi = "";
        public string FCihazModeli = "";
        public string FCihazSeriNo = "";
        public string FCihazVersionNo = "";

        private string FUNIQUEID = "";
        private string FTICKETTYPE = "";
        private string FZNO = "";
        private string FFNO = "";
        private string FEJNO = "";
        private string FTRANSACTION_FLAG = "";
        private decimal FTopBelge = 0;
        private decimal FTopKatkiPayi = 0;
        private decimal FTopKDV = 0;
        private decimal FTopIptalKDV = 0;
        private string FOPTION_FLAG = "";
        private string FIslemTarihi = "";
        private string FIslemSaati = "";
        private decimal FTopIndirim = 0;
        private decimal FTopArtirim = 0;
        private decimal FTopIptal = 0;
        private decimal FTopAvans = 0;

        private decimal FTopKasaOdeme = 0;
        private decimal FNakitPara = 0;
        private decimal FTopFatura = 0;
        private decimal FTopFreeKDV = 0;
        private decimal FTopFreeIadeKDV = 0;
        private decimal FTopIade = 0;

        private decimal FTaksitAdedi = 0;

        private decimal FTopOdeme = 0;
        private uint FTopOdemeSayisi = 0;
        private uint FTopMaddeSayisi = 0;

        private int FFonksIslemKodu = 0;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the designer controls first, then starts with an empty map from transaction
        /// number to unique-ID bytes and isBackground set to 0.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            TransactionUniqueIdList = new Dictionary<uint, byte[]>();
            isBackground = 0;
        }

        /// <summary>
        /// Casts the integer to EPaymentSubtypes and returns that member's name as text; any value
        /// without a listed case, including values outside the enum, yields
        /// PAYMENT_SUBTYPE_UNDEFINED.
        /// </summary>
        public string GetPaymentSubtypeName(int subtypeOfPayment)
        {
            switch ((EPaymentSubtypes)subtypeOfPayment)
            {
                case EPaymentSubtypes.PAYMENT_SUBTYPE_PROCESS_ON_POS: return "PAYMENT_SUBTYPE_PROCESS_ON_POS";
                case EPaymentSubtypes.PAYMENT_SUBTYPE_SALE: return "PAYMENT_SUBTYPE_SALE";
                case EPaymentSubtypes.PAYMENT_SUBTYPE_INSTALMENT_SALE: return "PAYMENT_SUBTYPE_INSTALMENT_SALE";
                case EPaymentSubtypes.PAYMENT_SUBTYPE_LOYALTY_PUAN: return "PAYMENT_SUBTYPE_LOYALTY_PUAN";
                case EPaymentSubtypes.PAYMENT_SUBTYPE_ADVANCE_REFUND: return "PAYMENT_SUBTYPE_ADVANCE_REFUND";
                case EPaymentSubtypes.PAYMENT_SUBTYPE_INSTALLMENT_REFUND: return "PAYMENT_SUBTYPE_INSTALLMENT_REFUND";
                case EPaymentSubtypes.PAYMENT_SUBTYPE_REFERENCED_REFUND: return "PAYMENT_SUBTYPE_REFERENCED_REFUND";
                case EPaymentSubtypes.PAYMENT_SUBTYPE_REFERENCED_REFUND_WITH_CARD: return "PAYMENT_SUBTYPE_REFERENCED_REFUND_WITH_CARD";
                case EPaymentSubtypes.PAYMENT_SUBTYPE_REFERENCED_REFUND_WITHOUT_CARD: return "PAYMENT_SUBTYPE_REFERENCED_REFUND_WITHOUT_CARD";
                default: return "PAYMENT_SUBTYPE_UNDEFINED";
            }
        }
        #endregion

        /// <summary>
        /// Treats AAmount as a count of hundredths. Integer division gives the whole part and the
        /// remainder gives two padded digits, e.g. 12345 with CURRENCY_TL gives "123.45 TL" and 5
        /// gives "0.05". The dot is literal format text, so it doesn't change with the culture.
        /// </summary>
        public string formatAmount(uint AAmount, ECurrency ACurrency)
        {
            string sSonuc = "";

            sSonuc = string.Format("{0}.{1:00}", AAmount / 100, AAmount % 100);
            switch (ACurrency)
            {
                case ECurrency.CURRENCY_NONE:
                    break;
                case ECurrency.CURRENCY_DOLAR:
                    sSonuc += " $";
                    break;
                case ECurrency.CURRENCY_EU:
                    sSonuc += " €";
                    break;
                case ECurrency.CURRENCY_TL:
                    sSonuc += " TL";
                    break;
                default:
                    // A currency value outside the listed cases still returns the amount, followed
                    // by " ?".
                    sSonuc += " ?";
                    break;
            }
            return sSonuc;
        }

        /// <summary>
        /// 1 shows the form and hides the tray icon, 2 shows the tray icon and hides the form; any
        /// other value does nothing. The icon is the only way back while the form is hidden, which
        /// is why the two steps always go together.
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

        private void UygulamaKapat()
        {
            // Exits only while no sale or general operation is flagged. Otherwise it shows a busy
            // message, naming the operation from FIslemKoduSTR when that is set, and keeps
            // running.
            if (FSatisIslemVar == false && FGenelIslemVar == false)
            {
                // The form is disposed before Environment.Exit ends the process with exit code 1.
                Dispose();
                Environment.Exit(1);
            }
            else
            {
                if (FIslemKoduSTR != "")
                    MessageBox.Show(
                        		string.Format("Uygulama meşgul! {0} yapılmakta", FIslemKoduSTR));
                else
                    MessageBox.Show("Uygulama meşgul daha sonra tekrar deneyiniz.");
            }
        }

        /// <summary>
        /// Closing the window never ends the program; it only hides the form to the tray. The real
        /// exit paths are UygulamaKapat and Windows shutdown or logoff.
        /// </summary>
        void MainFormFormClosing(object sender, FormClosingEventArgs e)
        {
            // During Windows shutdown the close is left uncancelled so the session can end; every
            // other close reason is turned into hiding.
            if (e.CloseReason == CloseReason.WindowsShutDown)
                return;
            e.Cancel = true;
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

        void BtnKapatClick(object sender, EventArgs e)
        {
            UygulamaKapat();
        }

        void BtnGizleClick(object sender, EventArgs e)
        {
            UygulamaGizleGoster(2);
        }

        void NotifyIconSatisMouseDoubleClick(object sender, MouseEventArgs e)
        {
            UygulamaGizleGoster(1);
        }

        /// <summary>
        /// The pairing button runs the same connection routine that MainFormShown calls at startup.
        /// </summary>
        void BtnCihazEslesmeYapClick(object sender, EventArgs e)
        {
            BaglantiIslemleri();
        }

        void MainFormLoad(object sender, EventArgs e)
        {
            string logPath;
            logPath = System.Windows.Forms.Application.ExecutablePath.ToString() + "SybenoOKCLog";

            // Creates the log folder before any step below can report an error.
            if (!Directory.Exists(prjDosyaYollari.dosyaLogDizini))
                Directory.CreateDirectory(prjDosyaYollari.dosyaLogDizini);

            // Both flags start as true and are cleared only when a step fails: the version checks
            // clear FDLLDurumu and the catch clears FLoadDurumu. Even so, loading goes on after a
            // version failure.
            FDLLDurumu = true;
            FLoadDurumu = true;
            this.Width = 470;
            this.Height = 625;
            // Puts the window in the bottom-right corner of the primary screen's working area. For
            // example, with a 1920×1040 working area and the 470×625 size set just above, the
            // top-left corner lands at (1450, 415).
            Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - Size.Width, Screen.PrimaryScreen.WorkingArea.Bottom - Size.Height);
            try
            {
                string sInterface = string.Format("SELNETEC {0} Servis", FCihazKodu.Replace("SYBENO_", "Sybeno ").Trim());
                Text = string.Format("{0} (s{1})", sInterface, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
                Control.CheckForIllegalCrossThreadCalls = false;
                ZRaporTarih1.Format = DateTimePickerFormat.Custom;
                ZRaporTarih1.CustomFormat = "dd/MM/yyyy HH:mm:ss";
                ZRaporTarih2.Format = DateTimePickerFormat.Custom;
                ZRaporTarih2.CustomFormat = "dd/MM/yyyy HH:mm:ss";
                parsClass = new ParserClass();
                dispClass = new DisplayClass();
                errClass = new ErrorClass();
                //
                DisplayClass.dispCls = this;
                ParserClass.MainControls = this;
                ErrorClass.errCls = this;
                Array.Clear(m_dllVersion, 0, m_dllVersion.Length);
                string sProgramPath = prjDosyaYollari.dosyaProgramDizini;
                // Gives the library the program folder for its ini file before any other library
                // call reads its settings.
                GMPSmartDLL.SetIniFilePath(sProgramPath);
                string sDLLVersion = "";

                FSonucKodu = GMPSmartDLL.GMP_GetDllVersion(m_dllVersion);
                // A non-zero result means the version couldn't be read. The code is decoded into
                // FSonucKoduSTR, device use is marked unavailable and an error message is raised.
                if (FSonucKodu != 0)
                {
                    HataKoduDurumuAyarla(FSonucKodu, false);
                    FDLLDurumu = false;
                    sDLLVersion = "Uncompatible DLL Version.\nDll Version Expected (minimum): 1602030800\nDll Version Found : " + GMP_Tools.SetEncoding(m_dllVersion);
                    SonucMesajAyarla(true, true, string.Format("HATA=DLL Versiyon={0}. {1}: {2}", sDLLVersion, FSonucKodu.ToString(), FSonucKoduSTR));
                }
                else if (string.Compare(GMP_Tools.SetEncoding(m_dllVersion), "1602030800") < 0)
                {
                    FDLLDurumu = false;
                    sDLLVersion = "Uncompatible DLL Version.\nDll Version Expected (minimum): 1602030800\nDll Version Found : " + GMP_Tools.SetEncoding(m_dllVersion);
                    SonucMesajAyarla(true, true, "HATA=DLL Versiyon=" + sDLLVersion);
                }
                // Room for up to 20 interface handles; the call returns how many it actually
                // filled, and the loop reads only that many.
                uint[] handles = new uint[20];
                byte[] szId = new byte[64];
                uint dwNumberOfHandles;
                uint i;
                dwNumberOfHandles = GMPSmartDLL.FP3_GetInterfaceHandleList(handles, (uint)handles.Length);
                for (i = 0; i < dwNumberOfHandles; i++)
                {
                    GMPSmartDLL.FP3_GetInterfaceID(handles[i], szId, (uint)szId.Length);

                    // The label is the handle as 8 hex digits plus the decoded ID, e.g. handle 26
                    // gives "0000001A-" followed by the ID text.
                    string sText = handles[i].ToString("X8") + "-" + GMP_Tools.SetEncoding(szId);
                    TreeNode NodePos = new TreeNode(sText);
                    NodePos.Tag = handles[i];
                    // Each pass overwrites CurrentInterface, so after the loop it holds the last
                    // handle in the list. If the list is empty it keeps whatever value it already
                    // had.
                    CurrentInterface = handles[i];
                }
            }
            catch (Exception err)
            {
                // Any exception in the load steps is reported and marks loading as failed; the
                // form still opens.
                SonucMesajAyarla(true, true, string.Format("HATA=Form Load=Form load işlemlerinde bir hata oluştu. {0}", err.Message));
                FLoadDurumu = false;
            }
        }

        void MainFormShown(object sender, EventArgs e)
        {
            // Stores the folder that holds the executable for other code to use.
            FExeDizini = System.IO.Directory.GetParent(Application.ExecutablePath).ToString();
            try
            {
                FKontrol = true;
                tabControlAna.SelectedTab = tabPageLog;
                radioButton02.Checked = true;

                // Clears the state left by any earlier operation before the connection and first
                // tick run.
                IslemOncesiTemizlik();

                string DecimalSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                string GroupSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator;
                string DecimalCSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
                string GroupCSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyGroupSeparator;

                // When the current culture uses "." as the decimal separator, it switches to an
                // en-US culture with "," as decimal and "." as group separator, for both numbers
                // and currency. This runs before the connection and the first tick, so the number
                // formatting and parsing they do on this thread uses the swapped separators.
                if (DecimalSeparator == ".")
                {
                    CultureInfo customCulture = new CultureInfo("en-US");
                    customCulture.NumberFormat.CurrencyDecimalSeparator = ",";
                    customCulture.NumberFormat.CurrencyGroupSeparator = ".";
                    customCulture.NumberFormat.NumberDecimalSeparator = ",";
                    customCulture.NumberFormat.NumberGroupSeparator = ".";
                    System.Threading.Thread.CurrentThread.CurrentCulture = customCulture;
                }

                // The connection is set up before the timer is enabled, so the first tick already
                // finds a connection attempt made.
                timerSatis.Interval = FTimerInterval;
                BaglantiIslemleri();

                timerSatis.Enabled = true;
                TimerSatisTick(sender, e);//ilk başlatılıyorsa hemen atsın

                // In KIOSK mode the form goes straight to the tray after startup.
                if (FOKCEntegreTuru == "KIOSK") UygulamaGizleGoster(2);
            }
            catch (Exception Err)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=Uygulama Başlangıcı=Uygulama başlangiç işlemlerinde hata oluştu. ex: {0}", Err.Message));
            }
        }

        void MainFormFormClosed(object sender, FormClosedEventArgs e)
        {
            IslemSonrasiTemizlik();
        }

        public void SatisYedekKlasoruOlustur()
        {
            // The backup folder is TempSatis under the executable's folder, plus a subfolder named
            // by GetZamanDegeriDate for the current time. It is created only if it doesn't exist.
            FSatisYedekKlasoru = Directory.GetParent(Application.ExecutablePath).ToString() +
                string.Format("\\TempSatis\\{0}", GetZamanDegeriDate(DateTime.Now));
            if (!Directory.Exists(FSatisYedekKlasoru)) Directory.CreateDirectory(FSatisYedekKlasoru);
        }
        /// <summary>
        /// Rereads the settings file on each call and returns true when the file was found and
        /// read. It returns false, after raising an error message, when the file is missing or
        /// reading throws.
        /// </summary>
        public bool AyarlarDoyasiYukle()
        {
            //Ayarlar Dosyasında yapılan değişiklikleri otomatik okumak için

            try
            {
                // Resets these fields to their defaults before parsing, so a key removed from the
                // file falls back to the default instead of keeping an older value.
                FKontrol = false;
                FErpFisSonuMesaji1 = "Teşekkür Ederiz";
                FErpFisSonuMesaji2 = "";
                FCekmeceDrm = 0;
                StatusLabel0.Text = "Kapalı";

                FKisimKullanimTipi = 0;
                FPaketLimiti = 15;

                FTest_ResetOdemesiz = 0;
                FTest_ResetKartOdemeli = 0;
                FTest_FisBittiPrintMFOnce = 0;

                if (File.Exists(prjDosyaYollari.dosyaAyarlar))
                {
                    TStringList fStrListe = new TStringList();
                    fStrListe.LoadFromFile(prjDosyaYollari.dosyaAyarlar);
                    string sSatir = "";
                    for (int i = 0; i < fStrListe.Count; i++)
                    {
                        // Each line is trimmed and stripped of NUL characters before it is split.
                        sSatir = fStrListe[i].Trim();
                        sSatir = sSatir.Replace("\0", "");
                        FSatirKodu = sSatir.Trim().Split(FAyracVirgul)[0];
                        if (sSatir != "" && FSatirKodu != sSatir)
                        {
                            FSatirKodu = sSatir.Trim().Split(FAyracVirgul)[0];
                            FSatirVerisi = sSatir.Trim().Split(FAyracVirgul)[1];

                            if (FSatirKodu == "ANAKLASOR") FAnaKlasor = FSatirVerisi;
                            else if (FSatirKodu == "LOGPATH") FLogPath = FSatirVerisi;

                            else if (FSatirKodu == "BAGLANTI_TIPI") FBaglantiTipi = StrToIntDef(FSatirVerisi, 2);
                            else if (FSatirKodu == "IPNO") FIPNo = FSatirVerisi;
                            else if (FSatirKodu == "PORTNO") FPortNo = StrToUIntDef(FSatirVerisi, (uint)41200);
                            else if (FSatirKodu == "BAUDRATE") FBaudRate = StrToUIntDef(FSatirVerisi, (uint)115200);
                            else if (FSatirKodu == "COMPORT") FComPort = FSatirVerisi;


                            else if (FSatirKodu == "CIHAZKODU") FCihazKodu = FSatirVerisi;
                            else if (FSatirKodu == "FISLIMITI") FERPFisLimiti = StrToDecimalDef(FSatirVerisi, (decimal)6900);
                            else if (FSatirKodu == "KASIYERID") FErpKasiyerID = StrToIntDef(FSatirVerisi, 0);
                            else if (FSatirKodu == "KASIYERSIFRE") FErpKasiyerSifre = FSatirVerisi;
                            else if (FSatirKodu == "FISSONU_MESAJI1" && FSatirVerisi.Trim() != "") FErpFisSonuMesaji1 = FSatirVerisi.Trim();
                            else if (FSatirKodu == "FISSONU_MESAJI2") FErpFisSonuMesaji2 = FSatirVerisi.Trim();
                            else if (FSatirKodu == "CEKMECEACMA_SEKLI") FCekmeceDrm = StrToIntDef(FSatirVerisi, 0);
                            else if (FSatirKodu == "YONETICISIFRESI") FErpYoneticiSifre = FSatirVerisi;
                            else if (FSatirKodu == "KISIMKULLANIM_TIPI") FKisimKullanimTipi = StrToIntDef(FSatirVerisi, 0);


                            else if (FSatirKodu == "Test_ResetOdemesiz") FTest_ResetOdemesiz = StrToIntDef(FSatirVerisi, 0);
                            else if (FSatirKodu == "Test_ResetKartOdemeli") FTest_ResetKartOdemeli = StrToIntDef(FSatirVerisi, 0);
                            else if (FSatirKodu == "Test_FisBittiPrintMFOnce") FTest_FisBittiPrintMFOnce = StrToIntDef(FSatirVerisi, 0);

                            else if (FSatirKodu == "PAKET_LIMITI") FPaketLimiti = StrToIntDef(FSatirVerisi, 15);
                            else if (FSatirKodu == "ENTEGRE_TURU") FOKCEntegreTuru = FSatirVerisi;

                            // These three steps run for every line that has the separator, so the
                            // limit copy and password decoding always reflect the values read so
                            // far. The stored passwords pass through VeriSifreCoz only when they
                            // are non-blank.
                            FOKCFisLimiti = FERPFisLimiti;
                            if (FErpKasiyerSifre.Trim() != "")
                                FErpKasiyerSifreNormal = VeriSifreCoz(FErpKasiyerSifre);
                            if (FErpYoneticiSifre.Trim() != "")
                                FErpYoneticiSifreNormal = VeriSifreCoz(FErpYoneticiSifre);
                        }
                    }
                    StatusLabel1.Text = string.Format("Kasiyer: {0}", "Yok");
                    // Only types 1 and 2 update the connection status labels; any other value
                    // leaves them unchanged.
                    if (FBaglantiTipi == 2)
                    {
                        StatusLabel2.Text = string.Format("Bağlantı : {0}", "Kablo");
                        StatusLabel3.Text = string.Format("ComPort : {0}:{1}", FComPort, FBaudRate.ToString());
                    }
                    else if (FBaglantiTipi == 1)
                    {
                        StatusLabel2.Text = string.Format("Bağlantı : {0}", "TCP/IP");
                        StatusLabel3.Text = string.Format("IP: {0}:{1}", FIPNo, FPortNo.ToString());
                    }
                    FBaglantiTipiSTR = string.Format("{0}:{1}", FComPort, FBaudRate.ToString());
                    if (FBaglantiTipi == 1) FBaglantiTipiSTR = String.Format("{0}:{1}", FIPNo, FPortNo.ToString());
                    return true;
                }
                else
                {
                    SonucMesajAyarla(true, true, string.Format("HATA=Ayar Yükle İşlemi=Ayarlar dosyası bulunamadı. {0}", prjDosyaYollari.dosyaAyarlar));
                    return false;
                }
            }
            catch (Exception)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=Ayar Yükle İşlemi=Ayarlar dosyası okuma hatası. {0}", prjDosyaYollari.dosyaAyarlar));
                return false;
            }

        }
        /// <summary>
        /// Pings the current interface and turns the raw result into FCihazDrmKodu and its text.
        /// The raw code is returned unchanged, and it goes to HataKoduDurumuAyarla only when the
        /// caller asks for that.
        /// </summary>
        private uint OKCPing(bool AHataKoduAyarlama = false)
        {
            uint pingRes = GMPSmartDLL.FP3_Ping(CurrentInterface, (uint)1100);
            if (AHataKoduAyarlama) HataKoduDurumuAyarla(pingRes, false);

            switch (pingRes)
            {
                case 0: // E2E_IPR_CONN_OK: // Bağlantı var
                    FCihazDrmKodu = 0;
                    FCihazDrmKoduSTR = "Bağlantı mevcut";
                    break;
                case 61468: // E2E_IPR_CONN_CONNECTING: // Bağlantı oluşturuluyor
                    FCihazDrmKodu = 1;
                    FCihazDrmKoduSTR = "Bağlantı yok. Bağlantı oluşturuluyor";
                    break;
                case 61443: // E2E_IPR_CONN_NOT_CONN:  // Bağlantı yok
                    FCihazDrmKodu = 2;
                    FCihazDrmKoduSTR = "Bağlantı yok";
                    break;
                default:
                    FCihazDrmKodu = 3;
                    FCihazDrmKoduSTR = "Bağlantı hatası. Cihaz bağlantı yok.";
                    break;
            }

            return pingRes;
        }

        /// <summary>
        /// Returns true when OKCPing's raw result is 0 or 1 and false for any other code. An
        /// exception during the ping also gives false.
        /// </summary>
        private bool CihazBaglantiDurumuVar()
        {
            try
            {
                uint pingRes = OKCPing();
                return (pingRes == 0 || pingRes == 1);
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Sends an echo to the current interface with the shared wait timeout. On success the
        /// returned structure goes to ParserClass.EchoStructParser and a short message is set. On
        /// failure, or an exception, it raises an error message and returns false.
        /// </summary>
        private bool OKCST_ECHO()
        {
            try
            {
                ST_ECHO echoVal = new ST_ECHO();

                FSonucKodu = Json_GMPSmartDLL.FP3_Echo(CurrentInterface, ref echoVal, Globals.WAIT_TIMEOUT);

                if (FSonucKodu == 0)
                {
                    ParserClass.EchoStructParser(echoVal);
                    KisaMesajAyarla(false, "ECHO işlemi başarılı bir şekilde yapıldı.");
                    return true;
                }
                else
                {
                    HataKoduDurumuAyarla(FSonucKodu, false);
                    SonucMesajAyarla(true, true, String
                                     .Format("HATA=Eşleştirme ECHO=Eşleştirme ECHO işlemi yapılamadı. {0}: {1}", FSonucKodu.ToString(), FSonucKoduSTR));
                    return false;
                }
            }
            catch (Exception Err)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=Eşleştirme ECHO=Eşleştirme ECHO işlemi sırasında bir hata oluşdu. {0}", Err.Message));
                return false;
            }
        }
        /// <summary>
        /// Reads the library's current parameters, builds a copy that keeps every field, and writes
        /// it back. Only baud rate, IP, port, log path and port name are replaced, and only when
        /// the setting is present (non-zero or non-empty) and differs from the stored value.
        /// </summary>
        private void OKCAyarlariYukle()
        {
            try
            {
                try
                {
                    ST_INI_PARAM iniParams = new ST_INI_PARAM();
                    // FSonucKodu takes the read result here and is then overwritten by the write
                    // result below, so after this method it reflects only the write.
                    FSonucKodu = Json_GMPSmartDLL.GetIniParameters(ref iniParams);

                    // START PARAMETERS TO BE CHANGED
                    ST_INI_PARAM pass_iniParams = new ST_INI_PARAM();

                    pass_iniParams.AckTimeOut = iniParams.AckTimeOut;
                    if (FBaudRate > 0 && FBaudRate != iniParams.BaudRate) pass_iniParams.BaudRate = FBaudRate;
                    else pass_iniParams.BaudRate = iniParams.BaudRate;
                    pass_iniParams.ByteSize = iniParams.ByteSize;
                    pass_iniParams.CommTimeOut = iniParams.CommTimeOut;
                    pass_iniParams.fParity = iniParams.fParity;
                    pass_iniParams.InterCharacterTimeOut = iniParams.InterCharacterTimeOut;
                    if (FIPNo.Trim() != "" && FIPNo.Trim() != iniParams.IP) pass_iniParams.IP = FIPNo;
                    else pass_iniParams.IP = iniParams.IP;
                    pass_iniParams.IpRetryCount = iniParams.IpRetryCount;
                    pass_iniParams.IsCheckStructVersion = iniParams.IsCheckStructVersion;
                    pass_iniParams.IsTcpConnection = iniParams.IsTcpConnection;
                    pass_iniParams.LogCommOpen = iniParams.LogCommOpen;
                    pass_iniParams.LogExtDevOpen = iniParams.LogExtDevOpen;
                    pass_iniParams.LogFunctionOpen = iniParams.LogFunctionOpen;
                    pass_iniParams.LogGeneralOpen = iniParams.LogGeneralOpen;
                    pass_iniParams.LogGmp3TagsOpen = iniParams.LogGmp3TagsOpen;
                    pass_iniParams.LogJsonDataOpen = iniParams.LogJsonDataOpen;
                    pass_iniParams.LogJsonOpen = iniParams.LogJsonOpen;
                    if (FLogPath != "" && FLogPath != iniParams.LogPath) pass_iniParams.LogPath = FLogPath;
                    else pass_iniParams.LogPath = iniParams.LogPath;
                    pass_iniParams.LogPrintDateOpen = iniParams.LogPrintDateOpen;
                    pass_iniParams.LogPrintSerialNumOpen = iniParams.LogPrintSerialNumOpen;
                    pass_iniParams.LogPrintSourceFileOpen = iniParams.LogPrintSourceFileOpen;
                    pass_iniParams.LogPrintSourceLineOpen = iniParams.LogPrintSourceLineOpen;
                    pass_iniParams.LogPrintTimeOpen = iniParams.LogPrintTimeOpen;
                    pass_iniParams.LogPrintToConsoleOpen = iniParams.LogPrintToConsoleOpen;
                    pass_iniParams.LogPrintToFileOpen = iniParams.LogPrintToFileOpen;
                    pass_iniParams.LogPrintTypeOpen = iniParams.LogPrintTypeOpen;
                    pass_iniParams.LogPrintVersionOpen = iniParams.LogPrintVersionOpen;
                    pass_iniParams.LogPrivateSecurityOpen = iniParams.LogPrivateSecurityOpen;
                    pass_iniParams.LogSecurityOpen = iniParams.LogSecurityOpen;
                    pass_iniParams.Parity = iniParams.Parity;
                    if (FPortNo > 0 && FPortNo != iniParams.Port) pass_iniParams.Port = FPortNo;
                    else pass_iniParams.Port = iniParams.Port;
                    // The Windows device-path prefix is always added, e.g. COM3 becomes \\.\COM3.
                    // So the PortName choice depends only on whether that text differs from the
                    // stored name.
                    string sCom = string.Format("\\\\.\\{0}", FComPort.Trim());
                    if (sCom != "" && sCom != iniParams.PortName) pass_iniParams.PortName = sCom;
                    else pass_iniParams.PortName = iniParams.PortName;
                    pass_iniParams.RetryCounter = iniParams.RetryCounter;
                    pass_iniParams.StopBit = iniParams.StopBit;
                    //END PARAMETERS TO BE CHANGED

                    FSonucKodu = Json_GMPSmartDLL.SetIniParameter(pass_iniParams);
                }
                catch (Exception) { }
            }
            finally { }
        }
    }
}
