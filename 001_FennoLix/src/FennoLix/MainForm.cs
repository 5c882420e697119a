/*
 * Runs a Windows Forms window that can hide to the tray, loads its settings from a file, turns the
 * service URL into a RestApiClient and reports every outcome both on screen and in a result file.
 * MainForm_Shown drives startup: it deletes the old result file, switches to comma decimal
 * separators, calls AyarlarDoyasiYukle, then starts timerSatis and fires its first tick at once.
 * Device commands go through ApplyCommand; failures are stored by OKCHataKoduBilgiAyarla and
 * folded into message text by GetSonucMesajiKalibiAyarla. SonucMesajAyarla and KisaMesajAyarla are
 * the single path for messages, and the kontrolSatisIslemiVar and kontrolGenelIslemVar flags stop
 * UygulamaKapat from ending the process during an operation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

using LanraRex.Model;
using LanraRex.Response;
using LanraRex.Request;
using LanraRex.Utility;

using VCLClasses;
using FennoLix.RestApi;

namespace FennoLix
{
    public partial class MainForm : Form
    {
        // Form işlemleri ve Yapılan İşlemler için Kullanılan Bilgiler 
        Stopwatch FWatch = new Stopwatch();
        Stopwatch FWatchTotal = new Stopwatch();
        Belge aktifBelge = new Belge();

        private char FAyracVirgul = ';';
        /// <summary>
        /// Separates the fields of result messages such as "HATA=Ayar Dosyası=...".
        /// SonucMesajAyarla shows only the third field on the label, so every message passed to it
        /// needs at least two of these characters.
        /// </summary>
        private char FAyracEsit = '=';
        private string FUygulamaVersiyonu = string.Empty;
        private string genelBaglantiBaslik = string.Empty;
        private string Gmp3BelgeId = new Guid().ToString().ToUpper();
        XmlDocument XMLERPFatura = new XmlDocument();

        /// <summary>
        /// Holds the result lines that SonucMesajAyarla writes out; the whole list is saved to the
        /// result file after each message, so the file always mirrors this list.
        /// </summary>
        private TStringList MStrIslemSonuc = new TStringList();


        //GENEL KONTROLLER
        private bool kontrolSatisIslemiVar = false;//Onay Formunda İptal - Devam Buttonlarını Kontrol
        /// <summary>
        /// Set while AyarlarDoyasiYukle runs and cleared on each of its exit paths. UygulamaKapat
        /// refuses to exit while this flag or kontrolSatisIslemiVar is true.
        /// </summary>
        private bool kontrolGenelIslemVar = false;//Genel bir olay varsa seçili
        private bool kontrolProgramIlkAcildi = false;//Server program ilk açıldığını kontrol için
        /// <summary>
        /// Read by IslemBeklemeMesaji to end its waiting loop with a success message, and by
        /// FormObjeAyarla to show "Bağlandı" in the status bar.
        /// </summary>
        private bool kontrolBaglantiVar = false;//Cihaz bağlantısı kurulmuş mu yoksa değil mi
        /// <summary>
        /// The second way out of the IslemBeklemeMesaji loop; when it is set without
        /// kontrolBaglantiVar, the wait ends with a connection error.
        /// </summary>
        private bool kontrolBeklemeIsleminiBitir = false;//Cihaz meşgulken bitirme / sıkıntılı url girişlerinde

        /// <summary>
        /// Replaced by the SERVIS_URL setting. ServiceUrlKontrolleri strips one trailing slash from
        /// it before building ServiceClient.
        /// </summary>
        private string FServiceUrl = "http://localhost/EnpGmp/";

        /// <summary>
        /// A value above zero counts as an error and is appended to messages by
        /// GetSonucMesajiKalibiAyarla and IslemBeklemeMesaji.
        /// </summary>
        private int genelHataKodu = 0;//Genel olarak OKC den dönen hata kodu
        private string genelHataKoduSTR = string.Empty;
        /// <summary>
        /// Receives the previous code and text each time OKCHataKoduBilgiAyarla stores a new one,
        /// so only one earlier error is kept.
        /// </summary>
        private int genelOldHataKodu = 0;//Genel olarak OKC den dönen eski hata kodu
        private string genelOldHataKoduSTR = string.Empty;
        /// <summary>
        /// Only true after ServiceUrlKontrolleri has validated the URL and built ServiceClient;
        /// ServiceUrlDurumu also requires ServiceClient to be non-null.
        /// </summary>
        private bool servisUrlAtandi = false;

        private string islemKodu = string.Empty;
        private int islemBelgeTipi = 0;
        private string islemTCKimlikNo = string.Empty;
        private string islemVergiNo = string.Empty;

        //Ayarlar
        private string ayarCihazKodu = "IXLEDEX_YN500";
        /// <summary>
        /// These defaults must match temizleAyarVerileri, which restores them before every settings
        /// load, so that keys missing from the file fall back to the same values.
        /// </summary>
        private int ayarCekmeceDrm = 0;
        private int ayarSifrelemeKullan = 1;
        private int ayarAktifKasiyerNo = 0;
        private string ayarAktifKasiyerPASS = "1234";
        private string ayarAktifKasiyerAdi = "";
        private string ayarYoneticiPASS = "1234";
        private decimal ayarFisLimiti = 1400;
        private string ayarServisBaslik = "SELNETEC IxleDex YN500 Servis";
        private int ayarEFTPosKullan = 2;
        //Ayarlar - son

        //Okc Durum
        private string echoSicilNo = string.Empty;
        /// <summary>
        /// Every echo field is reset and then refilled from each successful echo response by
        /// SetEchoStatusValues; a failed or null response leaves them all blank.
        /// </summary>
        private string echoKasaKonum = string.Empty;
        private string echoServisModu = string.Empty;
        private string echoOkcVersiyon = string.Empty;
        private string echoOkcTarihSaat = string.Empty;
        private string echoProtokolVersiyon = string.Empty;
        /// <summary>
        /// Stays 0 when the echo response carries no cashier name, and FormObjeAyarla then shows
        /// "0: Tanımsız".
        /// </summary>
        private int echoAktifKasiyerKodu = 0;
        private string echoAktifKasiyerAdi = string.Empty;
        //Okc Durum - Son

        //Fatura Master Verileri
        private decimal faturaToplamFIS = 0;
        /// <summary>
        /// temizleFaturaMasterVerileri zeroes this whole group of invoice header values.
        /// </summary>
        private decimal faturaToplamODENECEK = 0;
        private decimal faturaKDVTutari = 0;
        private decimal faturaAraToplamINDTutar = 0;
        private decimal faturaAraToplamINDYuzde = 0;
        private string faturaTCKimlikNo = string.Empty;
        private string faturaVergiNo = string.Empty;
        private string faturaAdiSoyadi = string.Empty;
        private string faturaAdresi = string.Empty;
        private int faturaFaturaKesilsin = 0;
        private int faturaHareketCount = 0;
        /// <summary>
        /// UygulamaKapat passes this to Utility.GetBelgeTipiAciklama to name the operation that
        /// keeps the device busy.
        /// </summary>
        private int faturaBelgeTipi = 0;
        private string faturaNewAdiSoyadi = string.Empty;
        private string faturaNewAdresi = string.Empty;
        private decimal faturaNewFaturaTutari = 0;
        private string faturaNewTCKimlikNo = string.Empty;
        private string faturaNewVergiNo = string.Empty;

        private List<LanraRex.Request.SatisRequest> _UrunListeRequestItems = new List<LanraRex.Request.SatisRequest>();
        private List<LanraRex.Request.OdemeRequest> _OdemeRequestItems = new List<LanraRex.Request.OdemeRequest>();

        private ProgramOkuResponse _OkcProgram;
        private DataTable _EkuReports;
        private ServisKomut LastSelectedEkuRapor;

        //Fatura Hareket Verileri
        private int hareketBLStokKodu = 0;
        private string hareketUrunAdi = string.Empty;
        private string hareketBarkodu = string.Empty;
        private string hareketUrunMesajAdi = string.Empty;
        private string hareketBirim = string.Empty;
        private int hareketDepartmanKodu = 0;
        private decimal hareketBirimFiyat = 0;
        private decimal hareketSatirINDTutar = 0;
        private decimal hareketMiktari = 0;
        private decimal hareketKDVOrani = 0;
        private decimal hareketSatirTutari = 0;
        private decimal hareketUrunToplam = 0;
        private int hareketEklenenUrunSayisi = 0;

        //Ödeme Verileri
        private int odemeErpIslemTuru = 0;
        private long odemeErpBLBankaKodu = 0;
        private string odemeErpPosTanimi = string.Empty;
        private decimal odemeErpIslemOdemeTutari = 0;
        private string odemeERPOdemeAdi = string.Empty;
        private Int32 odemeErpTaksitSayisi = 0;

        //Ödeme Araları - ERP den alınan verileri okc ödeme komutuna hazırlayalım
        private int odemeOKCOdemeKodu = 0;
        private decimal odemeOKCOdemeTutari = 0;
        //Ödeme Araları - ERP den alınan verileri okc ödeme komutuna hazırlayalım - Son

        //Ödeme Kontrollerde Kullanılanlar
        private decimal odemeErpOdemelerToplami = 0;
        private decimal odemeKalanOdemeTutari = 0;
        //Ödeme Kontrollerde Kullanılanlar - Son

        private IContainer components = null;

        public Label labelAciklama;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel StatusLabel0;
        private ToolStripStatusLabel StatusLabel1;
        public System.Windows.Forms.Timer timerSatis;
        private NotifyIcon notifyIconSatis;
        private ContextMenuStrip contextMenuSatis;
        private ToolStripMenuItem ContextFormGoster;
        private ToolStripMenuItem contextFormKapat;
        private Panel panelAyrac1;
        private TabControl pageIslemler;
        private TabPage tabIslemler;
        public RichTextBox textboxLog;
        private Panel panelAyrac2;
        private Panel panelButton;
        private Button btnAyarlariGuncelle;
        private Button BtnTemizle;
        private Button btnGizle;
        private Button btnKapat;
        private TabPage tabGenelRapor;
        private ToolStripStatusLabel StatusLabel2;
        private TabPage tabTanimlar;
        private Panel panel1;
        private Button btnTanimTemizle;
        private Button btnProgramOku;
        private GroupBox grpYonetici;
        private TextBox txtBilgiYonetici;
        private CheckBox chkRapordaYoneticiAktif;
        private Button btnRaporZ;
        private Button btnRaporX;
        private Button btnRaporProgramDokumu;
        private Button btnKasiyerCikisi;
        private TextBox editYoneticiSifresi;
        private Label label1;
        private ComboBox comboKasiyerID;
        private Button btnKasiyerGirisi;
        private Label LabelKasiyerID;
        private Button btnAcikBelgeIptal;
        private TextBox txtBelgeTanim;
        private TabPage tabEkuRapor;
        private TabPage tpEkuRaporUI;
        private Panel pnlEkuHidedControls;
        private NumericUpDown spnEkuZNo;
        private TextBox txtEkuFisBarcode;
        private Label lblEkuZno1;
        private Label lblEkuZno;
        private DateTimePicker dteEkuTarih2;
        private Label lblEkuZno2;
        private DateTimePicker dteEkuTarih1;
        private Label lblEkuTarih;
        private DateTimePicker dteEkuTarih;
        private Label lblEkuTarih1;
        private NumericUpDown spnEkuFisNo2;
        private Label lblEkuTarih2;
        private NumericUpDown spnEkuZNo2;
        private Label lblEkufisNo1;
        private NumericUpDown spnEkuFisNo1;
        private Label lblEkufisNo;
        private NumericUpDown spnEkuZNo1;
        private Label lblEkufisNo2;
        private NumericUpDown spnEkuFisNo;
        private Label lblEkuFisBarcode;
        private Panel panel2;
        private TextBox txtBelgeRapor;
        private Panel panel3;
        private TableLayoutPanel flwEkuReportDynamics;
        private Button btnEkuRaporAl;
        private Panel panel4;
        private ListBox lstEkuReports;

        /// <summary>
        /// Built only in ServiceUrlKontrolleri from FServiceUrl. A later settings load changes
        /// FServiceUrl but not this client until that check runs again.
        /// </summary>
        protected RestApiClient ServiceClient { get; set; }

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Uygulama ilk açılışta 
        /// </summary>
        void MainForm_Load(object sender, EventArgs e)
        {
            // The assembly version is kept for the title bar; AyarlarDoyasiYukle uses it again
            // when it rewrites the title with the configured heading.
            FUygulamaVersiyonu = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            // This fixed heading is only the first title; a settings file that loads successfully
            // replaces it with ayarServisBaslik.
            this.Text = string.Format("{0} (s{1})", "SELNETEC IxleDex ÖKC Servis", FUygulamaVersiyonu);

            //
            this.Width = 375;
            // The size is fixed first because the next line places the window from its size: with
            // a working area ending at right 1920 and bottom 1040, the form lands at (1545, 555)
            // in the bottom-right corner.
            this.Height = 485;

            //Form alta göre aldık
            this.Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - this.Size.Width, Screen.PrimaryScreen.WorkingArea.Bottom - this.Size.Height);

            //Ekü Rapor Barkodu tabu aç
            if (pageIslemler.TabPages.Contains(tpEkuRaporUI))
                pageIslemler.TabPages.Remove(tpEkuRaporUI);

            // The list is bound here so that MainForm_Shown can select its first entry.
            lstEkuReports.DataSource = EkuReportsTable;
        }

        /// <summary>
        /// Uygulama ilk yüklendikten sonra yapılan Form Shown etkinliği
        /// Sistemin sagılı olması gerekn genel ayarların Dosyadan Okunması
        /// </summary>
        void MainForm_Shown(object sender, EventArgs e)
        {
            // Any exception skips every remaining step, including starting timerSatis; the catch
            // only writes the error to the result file and log.
            try
            {
                // Removes the result file from the previous run so that a reader sees only results
                // from this session.
                if (File.Exists(Utility.prjDosyaYollari.dosyaEntegreSonucu))
                    File.Delete(Utility.prjDosyaYollari.dosyaEntegreSonucu);

                string iDecimalSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                string iGroupSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator;
                string iCurrDecimalSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
                string iCurrGroupSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyGroupSeparator;

                // Only a culture whose decimal separator is "." is replaced; cultures that already
                // use "," are left as they are.
                if (iDecimalSeparator == ".")
                {
                    // A culture built with new CultureInfo can be changed, while a cached
                    // read-only one would throw on these assignments. After the swap, calls on
                    // this thread that use the current culture format 1234.5 as "1.234,5" with
                    // "N1" and expect comma decimals when parsing.
                    CultureInfo iCultureInfo = new CultureInfo("en-US");
                    iCultureInfo.NumberFormat.CurrencyDecimalSeparator = ",";
                    iCultureInfo.NumberFormat.CurrencyGroupSeparator = ".";
                    iCultureInfo.NumberFormat.NumberDecimalSeparator = ",";
                    iCultureInfo.NumberFormat.NumberGroupSeparator = ".";
                    // Only the UI thread's culture is replaced; the separators read above are
                    // used only for this check.
                    Thread.CurrentThread.CurrentCulture = iCultureInfo; // Application.CurrentCulture does not reach the thread under Mono
                }

                txtBilgiYonetici.Text =
                    "Yönetici Konumunda yapılabilecek işlemler (X, Z, Ekü ve Mali Bellek Raporları, Programlama vb) İçin;" + "\r\n" + "\r\n" +
                    "Aşağıdaki yöntemlerden biri kullanılabilir;" + "\r\n" + "\r\n" +
                    "Yönetici Konumu Giriş ---> İşlev Komutu ---> Yönetici Konumu Çıkışı" + "\r\n" +
                    "Yönetici Bilgisi ile İşlev Komutu Çalıştırma  (Ökc yönetici konumuna giriş yapıp işlev komutunu çalıştıracak ve yönetici konumunda kendi çıkacaktır)";

                // The return value is ignored; when the settings file is missing or unreadable,
                // the defaults stay in place and the error has already been reported.
                AyarlarDoyasiYukle();
                kontrolProgramIlkAcildi = true;
                pageIslemler.TabPages[0].Select();
                // AyarlarDoyasiYukle only sets the cashier index when the settings file exists, so
                // this fallback picks the first cashier otherwise.
                if (comboKasiyerID.SelectedIndex < 0)
                    comboKasiyerID.SelectedIndex = 0;
                // Setting index 0 throws if the bound report list is empty; the catch below then
                // runs and the timer is never started.
                lstEkuReports.SelectedIndex = 0;

                // The timer then ticks every second, and the direct call runs the first tick at
                // once instead of after one second.
                timerSatis.Interval = 1000;
                timerSatis.Enabled = true;
                timerSatis_Tick(sender, e);
            }
            catch (Exception Ex)
            {
                SonucMesajAyarla(true, true, "HATA =Form Shown=Uygulama başlangiç işlemlerinde hata oluştu. Ex: " + Ex.Message);
            }
        }

        /// <summary>
        /// Form Kapatmaya hazırlık
        /// </summary>
        void MainFormFormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the window never ends the program; it hides to the tray. Only UygulamaKapat,
            // through Environment.Exit, or Windows shutdown and logoff stop the process.
            if (e.CloseReason == CloseReason.WindowsShutDown)
                return;
            e.Cancel = true;
            UygulamaGizleGoster(2);
        }

        /// <summary>
        /// Form Kapatıldı ve uygulmadan çıkılabilir
        /// </summary>
        void MainFormFormClosed(object sender, FormClosedEventArgs e)
        {
            // MainFormFormClosing cancels every close except a Windows shutdown or logoff, so this
            // cleanup only runs on that path. UygulamaKapat does its own cleanup before
            // Environment.Exit.
            SatisSonrasiTemizlik();        // Fatura işleminden dosyaların silinmesi
        }

        /// <summary>
        /// Deletes only the result file, so a new operation starts without the previous outcome.
        /// </summary>
        private void SatisOncesiTemizlik()
        {
            if (File.Exists(Utility.prjDosyaYollari.dosyaEntegreSonucu))
                File.Delete(Utility.prjDosyaYollari.dosyaEntegreSonucu);
        }

        /// <summary>
        /// Deletes the operation-code and invoice files but leaves the result file in place.
        /// </summary>
        private void SatisSonrasiTemizlik()
        {
            if (File.Exists(Utility.prjDosyaYollari.dosyaIslemKodu))
                File.Delete(Utility.prjDosyaYollari.dosyaIslemKodu);

            if (File.Exists(Utility.prjDosyaYollari.dosyaFatura))
                File.Delete(Utility.prjDosyaYollari.dosyaFatura);
        }

        /// <summary>
        /// 1 shows the window and hides the tray icon, 2 does the reverse; any other value does
        /// nothing. The icon is visible only while the window is hidden, so there is always one way
        /// back to the form.
        /// </summary>
        public void UygulamaGizleGoster(int AGizleGoster)
        { 
            //Uygulamayı Görünür yapar
            if (AGizleGoster == 1)
            {
                this.Show();
                notifyIconSatis.Visible = false;
            }
            else if (AGizleGoster == 2)
            {
                //Gizle
                notifyIconSatis.Visible = true;
                this.Hide();
            }
        }

        /// <summary>
        /// Uygulamayı Kapatmak İçin
        /// </summary>
        public void UygulamaKapat()
        {
            // Exit is refused while a sale or a general operation is flagged, because ending the
            // process mid-command would leave device work unfinished.
            if (!kontrolSatisIslemiVar && !kontrolGenelIslemVar)
            { 
                SatisSonrasiTemizlik();
                // Environment.Exit ends the process directly, so the cancelling FormClosing
                // handler is never reached; 2 is the process exit code.
                Environment.Exit(2);
            }
            else
                MessageBox.Show("Cihaz meşgul! " + Utility.GetBelgeTipiAciklama(faturaBelgeTipi, true) + " yapılmakta");
        }

        /// <summary>
        /// Temizle Text Box
        /// </summary>
        private void TextBoxAciklamaTemizle()
        {
            textboxLog.Clear();
            labelAciklama.Text = "";
        }

        #region BUTTON VAR OLAYI
        void btnKapat_Click(object sender, System.EventArgs e)
        {
            UygulamaKapat();
        }

        void btnGizle_Click(object sender, System.EventArgs e)
        {
            UygulamaGizleGoster(2);
        }

        void BtnTemizle_Click(object sender, System.EventArgs e)
        {
            TextBoxAciklamaTemizle();
        }

        void ContextFormGoster_Click(object sender, System.EventArgs e)
        {
            UygulamaGizleGoster(1);
        }

        void contextFormKapat_Click(object sender, System.EventArgs e)
        {
            UygulamaKapat();
        }

        void notifyIconSatis_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            UygulamaGizleGoster(1);
        }
        #endregion

        /// <summary>
        /// SONUÇ dosyası
        /// </summary>
        /// <param name="ATemizle">Dosyayı Temizle</param>
        /// <param name="AGenelEkle">Label AKsiyon</param>
        /// <param name="AMesaj">Yazı Ekle/Uppdate</param>
        public void SonucMesajAyarla(bool ATemizle, bool AGenelEkle, string AMesaj)
        {
            // Clearing first makes the file hold only this message; with false, messages pile up
            // and each call rewrites the whole file. A blank message with true clears the list in
            // memory but leaves the file on disk unchanged until the next save.
            if (ATemizle)
                MStrIslemSonuc.Clear();

            if (AMesaj.Trim() != "")
            {
                // Only the third "="-separated field reaches the label and log, e.g.
                // "HATA=BAGLANTIYOK=Cihazla bağlantı kurulamadı." shows "Cihazla bağlantı
                // kurulamadı.". Any text after a later "=" is dropped from the label, and a
                // message with fewer than two "=" throws here before anything is saved.
                KisaMesajAyarla(true,AGenelEkle,AMesaj.Trim().Split(FAyracEsit)[2]);
                MStrIslemSonuc.Add(AMesaj);
                // The full message, with all of its fields, is what goes to the file.
                MStrIslemSonuc.SaveToFile(Utility.prjDosyaYollari.dosyaEntegreSonucu);
            }          
        }
        /// <summary>
        /// Sadece Genel Servis Log daki Mesaj Alanına Ekleme Yapar. 
        /// Label İçin
        /// </summary>
        /// <param name="AKisaEkle">Label Ekle</param>
        /// <param name="AGenelEkle">Label AKsiyon</param>
        /// <param name="AMesaj">Yazı Ekle/Uppdate</param>
        public void KisaMesajAyarla(bool AKisaEkle, bool AGenelEkle, string AMesaj)
        {
            try
            {
                // Clearing the label makes the equality check below pass, so this message is
                // always logged even when the label already shows it.
                if (AMesaj.Trim() == "Ayarlar yapıldı. Servis başlatıldı.")
                    labelAciklama.Text = string.Empty;

                // A message equal to the current label text is skipped for both the log and the
                // label, which keeps repeated messages from a loop out of the log.
                if (AMesaj.Trim() != "" && AMesaj.Trim() != labelAciklama.Text.Trim())
                {
                    if (AGenelEkle)
                        textboxLog.UIThread(() => textboxLog.AppendText(AMesaj + "\r\n"));   //entegrasyon sonucu
                    if (AKisaEkle)
                        labelAciklama.UIThread(() => labelAciklama.Text = AMesaj);           //label kısmı
                }

                // Once the log holds more than 25 lines it is emptied completely, not trimmed.
                if (textboxLog.Lines.Count() > 25)
                    textboxLog.Clear();

                // Pumping messages here lets the label repaint inside blocking loops such as
                // IslemBeklemeMesaji. Any failure in this method is swallowed, so logging never
                // throws to the caller.
                Application.DoEvents();
            }
            catch (Exception)
            {
                
            }
        }

        private void OKCHataKoduBilgiAyarla(int aHataKodu, string aHataMesaj)
        {
            // The current error is shifted into the old slots before the new one is stored.
            genelOldHataKodu = genelHataKodu;
            genelOldHataKoduSTR = genelHataKoduSTR;
            genelHataKodu = aHataKodu;
            genelHataKoduSTR = aHataMesaj;
        }

        /// <summary>
        /// Komut için uygun metin değerini döndürür
        /// </summary>
        /// <param name="aKomut">Komut No</param>
        /// <returns>Komut için açıklama</returns>
        public string GetKomutAdi(ServisKomut aKomut) => aKomut.GetEnumStr();

        /// <summary>
        /// Bilgi mesajı kalıbından hata mesajı kalabı oluşturma
        /// </summary>
        /// <param name="aMesaj">aMesaj</param>
        /// <returns>mesaj</returns>
        public string GetSonucMesajiKalibiAyarla(string aMesaj)
        {
            // With genelHataKodu 12 and text "X", "Çekmece açma işlemi yapılamadı." becomes
            // "Çekmece açma işlemi yapılamadı. 12: X". The code stays set until the next
            // OKCHataKoduBilgiAyarla call, so it reflects the latest recorded device error.
            string iSonucMesaji = aMesaj;

            if (genelHataKodu > 0)
                iSonucMesaji = aMesaj + " " + genelHataKodu.ToString() + ": " + genelHataKoduSTR;

            return iSonucMesaji;
        }

        private bool CekmeceAcmaIslemi(bool aSistemMsjVer, bool aSonucMsjVer)
        {
            try
            {
                var request = new CekmeceAcRequest
                {
                    CekmecekKontroluYapma = false
                };

                // Messages are produced here instead of inside ApplyCommand, so each outcome below
                // reports its own text.
                var okcResponse = ApplyCommand<ResponseBase>(ServisKomut.cekmeceAc, request, aMesajVer: false);

                // There are three outcomes: no device response returns false with a generic
                // message, an unsuccessful response records the error code and returns false, and
                // anything else returns true.
                if (okcResponse?.OkcResponse != null)
                {
                    if (!okcResponse.Basarili)
                    {
                        OKCHataKoduBilgiAyarla(okcResponse.OkcResponse.Hata_Kodu, okcResponse.OkcResponse.Hata_Mesaji);

                        if (aSistemMsjVer)
                            MessageBox.Show(GetSonucMesajiKalibiAyarla("Çekmece açma işlemi yapılamadı."));

                        string errorMessage = GetSonucMesajiKalibiAyarla("HATA=Çekmece İşlemi=Çekmece açma işlemi yapılamadı.");

                        // aSonucMsjVer chooses between the result file, which is cleared first,
                        // and only the label and log.
                        if (aSonucMsjVer)
                            SonucMesajAyarla(true, true, errorMessage);
                        else
                            KisaMesajAyarla(true, true, errorMessage);

                        return false;
                    }
                }
                else
                {
                    // This path does not update the stored error code and shows no message box,
                    // even when aSistemMsjVer is true.
                    string nullResponseMessage = "HATA=Çekmece İşlemi=Çekmece açma işlemi yapılamadı.";

                    if (aSonucMsjVer)
                        SonucMesajAyarla(true, true, nullResponseMessage);
                    else
                        KisaMesajAyarla(true, true, nullResponseMessage);
                    return false;
                }
                return true;
            }
            catch (Exception Ex)
            {
                SonucMesajAyarla(true, true, "HATA=Çekmece İşlemi=Çekmece açma işlemi yapılırken bir hata oluştu. Ex: " + Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Genel Meşgul Ekranı 
        /// </summary>
        /// <param name="AIslemTipi">Baglanti ise, farklı çıken metin var.</param>
        public void IslemBeklemeMesaji(string AIslemTipi)
        {
            // Blocks the calling thread in 500 ms steps until the end flags are set. For any type
            // other than "BAGLANTI" the message stays empty, so the loop only waits and pumps
            // messages.
            int i = 0;

            string iSonucMesaj = string.Empty;

            // Blank text is dropped by KisaMesajAyarla, so this call only pumps messages and
            // checks the log size.
            KisaMesajAyarla(true, false, iSonucMesaj);

            while (true)
            {
                if (AIslemTipi == "BAGLANTI")
                    iSonucMesaj = genelBaglantiBaslik + " işlemi yapılıyor.";

                // The dot count passed to Utility.GetStringOlustur runs from 1 to 10 and then
                // wraps, so one full cycle takes 5 seconds.
                i++;
                Thread.Sleep(500);

                if (AIslemTipi == "BAGLANTI")
                    KisaMesajAyarla(true, false, iSonucMesaj + Utility.GetStringOlustur(i, "."));
                else
                    KisaMesajAyarla(true, false, iSonucMesaj);

                if (i == 10)
                    i = 0;

                if (AIslemTipi == "BAGLANTI")
                {
                    string iHataMesaji = "Cihazla bağlantı kurulamadı. Lütfen bağlantı ayarlarınızı kontrol ediniz.";

                    if (genelHataKodu > 0)
                        iHataMesaji = "Cihazla bağlantı kurulamadı. " + genelHataKodu.ToString() + ": " + genelHataKoduSTR;

                    // Neither flag is changed inside the loop; code running during the DoEvents
                    // pumping or on another thread must set one, or the loop never ends. The flags
                    // are not reset here either, so the caller must clear them before the next
                    // wait.
                    if (kontrolBaglantiVar || kontrolBeklemeIsleminiBitir)
                    {
                        KisaMesajAyarla(true, true, (kontrolBaglantiVar ? "Cihazla bağlantı kuruldu." : iHataMesaji));

                        // Only a failed connection writes to the result file, under the
                        // "BAGLANTIYOK" field.
                        if (!kontrolBaglantiVar)
                            SonucMesajAyarla(true, false, "HATA=BAGLANTIYOK=" + iHataMesaji);
                        break;
                    }
                }
                else
                {
                    if (kontrolBeklemeIsleminiBitir)
                        break;
                }
            }
        }

        /// <summary>
        /// Servis istemcisinin hazır olup olmadığı
        /// </summary>
        /// <returns></returns>
        private bool ServiceUrlDurumu()
        {
            // Both are needed because servisUrlAtandi is cleared during validation while an
            // earlier ServiceClient instance can still be present.
            if (!servisUrlAtandi || ServiceClient == null)
                return false;
            return true;
        }

        /// <summary>
        /// service için url dogrulama ve yapılandırma
        /// </summary>
        /// <returns></returns>
        private bool ServiceUrlKontrolleri()
        {
            try
            {
                // Sonunda / (slash) varsa sil
                if (FServiceUrl.EndsWith(@"/") & FServiceUrl.Length > 2)
                    FServiceUrl = FServiceUrl.Substring(0, FServiceUrl.Length - 1);

                // Http kodu boşsa; 
                if (FServiceUrl.IsNullOrEmpty())
                {
                    SonucMesajAyarla(true, true, "HATA=KontolServiceUrl=Servis URL boş olamaz");
                    return false;
                }

                // Cleared before validation, so a URL that fails the checks below leaves
                // ServiceUrlDurumu false.
                servisUrlAtandi = false;

                Uri uriResult;
                bool result = Uri.TryCreate(FServiceUrl, UriKind.Absolute, out uriResult)
                    && (uriResult.Scheme == Uri.UriSchemeHttp || uriResult.Scheme == Uri.UriSchemeHttps);

                if (!result)
                {
                    SonucMesajAyarla(true, true, "HATA=KontolServiceUrl=Geçerli bir servis URL belirleyiniz.");
                    return false;
                }

                // Each successful check builds a new client from the trimmed URL.
                ServiceClient = new RestApiClient(FServiceUrl, 150);
                servisUrlAtandi = true;

                return true;
            }
            catch (Exception Ex)
            {
                SonucMesajAyarla(true, true, "HATA=KontolServiceUrl=URL kontrolu yaparken bir hata oluştu. Ex: " + Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Ana Formdaki Yer Alan Tüm Objelerin Açılıştaki Genel Tanımlarının Atanması
        /// </summary>
        public void FormObjeAyarla()
        {
            // The status bar starts from the disconnected, undefined-cashier text and is
            // overridden only by the echo and connection state.
            StatusLabel0.Text = "Kapalı";
            StatusLabel1.Text = string.Format("{0}: {1}", "0", "Tanımsız");

            if (echoAktifKasiyerKodu > 0)
                StatusLabel1.Text = echoAktifKasiyerKodu.ToString() + ": " + echoAktifKasiyerAdi;

            if (kontrolBaglantiVar)
                StatusLabel0.Text = "Bağlandı";

            StatusLabel2.Text = FServiceUrl.ToString();
        }

        /// <summary>
        /// Uygulamanın Çalışmasına gerekli ayarların Okunması
        /// </summary>
        public bool AyarlarDoyasiYukle()
        {
            // Marks the form busy so that UygulamaKapat refuses to exit during the load; every
            // return path clears the flag again.
            kontrolGenelIslemVar = true;

            try
            {
                // Ayar doyası tamam olarak okunursa program çalışır.

                if (File.Exists(Utility.prjDosyaYollari.dosyaAyarlar))
                {
                    // Restoring defaults first means a key missing from this file gets its
                    // default, not a value left from an earlier load.
                    temizleAyarVerileri();

                    TStringList iAyarlarDosyasi = new TStringList();
                    iAyarlarDosyasi.LoadFromFile(Utility.prjDosyaYollari.dosyaAyarlar);

                    string iAyarSatiri = string.Empty;
                    string iDegerAdi = string.Empty;
                    string iDegerBilgi = string.Empty;

                    string iDegerKY1 = string.Empty;
                    string iDegerKY2 = string.Empty;

                    for (int i = 0; i < iAyarlarDosyasi.Count; i++)
                    {
                        iAyarSatiri = iAyarlarDosyasi[i].Trim();
                        // NUL characters are stripped before splitting.
                        iAyarSatiri = iAyarSatiri.Replace("\0", "");

                        // A line with no semicolon splits into itself, so the comparison below
                        // skips it along with blank lines.
                        iDegerAdi = iAyarSatiri.Trim().Split(FAyracVirgul)[0]; // 1 

                        // Only the text up to the next semicolon is taken as the value:
                        // "FIS_LIMITI;1500;x" gives "1500".
                        if (iAyarSatiri != "" && iDegerAdi != iAyarSatiri)
                        {
                            iDegerAdi = iAyarSatiri.Trim().Split(FAyracVirgul)[0]; // 1 
                            iDegerBilgi = iAyarSatiri.Trim().Split(FAyracVirgul)[1]; // SICILNO=123123,

                            // Names must match exactly and unknown names are ignored; when a key
                            // appears twice, the later line wins. The two passwords are only
                            // collected here and decrypted after the loop.
                            if (iDegerAdi == "CIHAZ_KODU")
                                ayarCihazKodu = iDegerBilgi;
                            else if (iDegerAdi == "SIFRELEME_KULLAN")
                                ayarSifrelemeKullan = Utility.StrToIntDef(iDegerBilgi, 1);
                            else if (iDegerAdi == "CEKMECE_DURUMU")
                                ayarCekmeceDrm = Utility.StrToIntDef(iDegerBilgi, 0);
                            else if (iDegerAdi == "KASIYERID")
                                ayarAktifKasiyerNo = Utility.StrToIntDef(iDegerBilgi, 1);
                            else if (iDegerAdi == "KASIYER_SIFRESI")
                                iDegerKY1 = iDegerBilgi;
                            else if (iDegerAdi == "YONETICI_SIFRESI")
                                iDegerKY2 = iDegerBilgi;
                            else if (iDegerAdi == "FIS_LIMITI")
                                ayarFisLimiti = Utility.StrToDecimalDef(iDegerBilgi, 1400);
                            else if (iDegerAdi == "SERVIS_BASLIK")
                                ayarServisBaslik = iDegerBilgi;
                            else if (iDegerAdi == "SERVIS_URL")
                                FServiceUrl = iDegerBilgi;
                            else if (iDegerAdi == "EFTPOS_KULLAN")
                                ayarEFTPosKullan = Utility.StrToIntDef(iDegerBilgi, 2);
                        }
                    }

                    // An empty value such as "SERVIS_URL;" would otherwise leave the URL blank, so
                    // the default is restored.
                    if (FServiceUrl == "")
                        FServiceUrl = @"http://localhost/EnpGmp/";

                    this.Text = string.Format("{0} (s{1})", ayarServisBaslik, FUygulamaVersiyonu);

                    // Passwords are stored encrypted and decrypted only when present; otherwise
                    // the "1234" defaults from temizleAyarVerileri stay.
                    if (iDegerKY1.Trim() != "")
                        ayarAktifKasiyerPASS = Utility.VeriSifreCoz(iDegerKY1);

                    if (iDegerKY2.Trim() != "")
                        ayarYoneticiPASS = Utility.VeriSifreCoz(iDegerKY2);

                    // The cashier number is 1-based, so it is shifted by one to match the 0-based
                    // combo index, and Utility.MaxInteger keeps the result at 0 or above, which
                    // also covers a missing KASIYERID.
                    comboKasiyerID.SelectedIndex = Utility.MaxInteger(ayarAktifKasiyerNo - 1, 0);
                    editYoneticiSifresi.Text = ayarYoneticiPASS;

                    // The busy flag is cleared before returning, as on the other exit paths.
                    kontrolGenelIslemVar = false;

                    return true;
                }
                else
                {
                    kontrolGenelIslemVar = false;
                    SonucMesajAyarla(true, true, "HATA=Ayar Dosyası=Ayarlar dosyası bulunamadı. " + Utility.prjDosyaYollari.dosyaAyarlar);
                    return false;
                }
            }
            catch (Exception)
            {
                // The reported message carries the settings file path, not the exception text.
                kontrolGenelIslemVar = false;
                SonucMesajAyarla(true, true, "HATA=Ayar Dosyası=Ayarlar dosyası okuma hatası. ex: " + Utility.prjDosyaYollari.dosyaAyarlar);
                return false;
            }
        }

        /// <summary>
        /// Echo durumunu temizleme işlemi
        /// </summary>
        private void ClearEchoStatusValues()
        {
            echoSicilNo = string.Empty;
            echoKasaKonum = string.Empty;
            echoServisModu = string.Empty;
            echoOkcVersiyon = string.Empty;
            echoOkcTarihSaat = string.Empty;
            echoProtokolVersiyon = string.Empty;
            echoAktifKasiyerKodu = 0;
            echoAktifKasiyerAdi = string.Empty;
        }
        /// <summary>
        /// Clearing first means a null or unsuccessful response leaves every echo field blank.
        /// </summary>
        private void SetEchoStatusValues(EchoStatusResponse response)
        {
            ClearEchoStatusValues();

            if (response != null && response.Basarili)
            {
                echoSicilNo = response.SicilNo.ToNnString().Trim();
                // Enum.GetName returns the member name of the value, or null when the value is not
                // a defined member.
                echoKasaKonum = Enum.GetName(response.KasaKonumu.GetType(), response.KasaKonumu);
                echoServisModu = Enum.GetName(response.ServisModu.GetType(), response.ServisModu);
                echoOkcVersiyon = response.OkcVersiyon;
                echoOkcTarihSaat = response.OkcTarihSaat.ToString();
                echoProtokolVersiyon = response.ProtocolVersion;

                // The cashier number is taken only together with a non-empty cashier name.
                if (!response.AktifKasiyerAdi.IsNullOrEmpty())
                {
                    echoAktifKasiyerKodu = response.AktifKasiyerNo;
                    echoAktifKasiyerAdi = response.AktifKasiyerAdi;
                }
            }
        }

        /// <summary>
        /// Echo komutu okc ile bağlantı kontrolü
        /// </summary>
        private bool Komut_Echo()
        {
            try
            {
                // The timeout is set to 7 seconds so that an unreachable device fails the echo
                // quickly.
                var request = new EchoStatusRequest { TimeOutSecond = 7 };
                var okcResponse = ApplyCommand<EchoStatusResponse>(ServisKomut.vcKuryeEcho, request, aMesajVer: false);

                if (okcResponse?.OkcResponse != null)
                {
                    // A failed echo records the device error code, and the message includes it.
                    if (!okcResponse.OkcResponse.Basarili)
                    {
                        OKCHataKoduBilgiAyarla(okcResponse.OkcResponse.Hata_Kodu, okcResponse.OkcResponse.Hata_Mesaji);
                        SonucMesajAyarla(true, true, "HATA=Komut_Echo=Echo işlemi yapılamadı. " + genelHataKodu.ToString() + ": " + genelHataKoduSTR);
                        return false;
                    }
                }
                else
                {
                    // A missing response usually means the service could not be reached, so the
                    // message points to the connection settings.
                    SonucMesajAyarla(true, true, "HATA=Komut_Echo=Echo işlemi yapılamadı. Lütfen bağlantı ayarlarını kontrol ediniz.");
                    return false;
                }

                SetEchoStatusValues(okcResponse?.OkcResponse);
                return true;
            }
            catch (Exception Ex)
            {
                SonucMesajAyarla(true, true, "HATA=KontolServiceUrl=Ecko işlemi yaparken bir hata oluştu. Ex: " + Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Genel Bilgiler Içi
        /// </summary>
        #region GENEL BİLGİLER
        private void temizleIslemDosyasıVerileri()
        {
            // Clears the operation code and the document type and identity numbers read for the
            // current operation.
            islemKodu = string.Empty;
            islemBelgeTipi = 0;
            islemTCKimlikNo = string.Empty;
            islemVergiNo = string.Empty;
        }

        /// <summary>
        /// These values must stay equal to the field initializers above, since AyarlarDoyasiYukle
        /// calls this before parsing the file.
        /// </summary>
        private void temizleAyarVerileri()
        {
            //Ayarlar temp atamaları
            ayarCihazKodu = "IXLEDEX_YN500";
            ayarCekmeceDrm = 0;
            ayarSifrelemeKullan = 1;
            ayarAktifKasiyerNo = 0;
            ayarAktifKasiyerPASS = "1234";
            ayarAktifKasiyerAdi = "";
            ayarYoneticiPASS = "1234";
            ayarFisLimiti = 1400;
            ayarServisBaslik = "SELNETEC IxleDex YN500 Servis";
            FServiceUrl = @"http://localhost/EnpGmp/";
            ayarEFTPosKullan = 2;
        }

        private void temizleFaturaMasterVerileri()
        {
            // Resets the invoice totals, customer data and document type, so the next sale starts
            // from zero.
            faturaToplamFIS = 0;
            faturaToplamODENECEK = 0;
            faturaKDVTutari = 0;
            faturaAraToplamINDTutar = 0;
            faturaAraToplamINDYuzde = 0;
            faturaTCKimlikNo = string.Empty;
            faturaVergiNo = string.Empty;
            faturaAdiSoyadi = string.Empty;
            faturaAdresi = string.Empty;
            faturaFaturaKesilsin = 0;
            faturaHareketCount = 0;
            faturaBelgeTipi = 0;
            faturaNewAdiSoyadi = string.Empty;
            faturaNewAdresi = string.Empty;
            faturaNewFaturaTutari = 0;
            faturaNewTCKimlikNo = string.Empty;
            faturaNewVergiNo = string.Empty;
        }

        private void temizleFaturaHareketVerileri()
        {
            // Resets the current line item values and the count of added products.
            hareketBLStokKodu = 0;
            hareketUrunAdi = string.Empty;
            hareketBarkodu = string.Empty;
            hareketUrunMesajAdi = string.Empty;
            hareketDepartmanKodu = 0;
            hareketBirimFiyat = 0;
            hareketSatirINDTutar = 0;
            hareketMiktari = 0;
            hareketKDVOrani = 0;
            hareketSatirTutari = 0;
            hareketUrunToplam = 0;
            hareketEklenenUrunSayisi = 0;
        }

        private void temizleFaturaOdemeVerileri()
        {
            // Resets both the payment values taken from the ERP and the values prepared for the
            // device payment command.
            odemeErpIslemTuru = 0;
            odemeErpBLBankaKodu = 0;
            odemeErpPosTanimi = string.Empty;
            odemeErpIslemOdemeTutari = 0;
            odemeErpTaksitSayisi = 0;
            odemeOKCOdemeKodu = 0;
            odemeOKCOdemeTutari = 0;
        }
        #endregion
    }
}
