/*
 * Runs a window that hides to the tray and drives an ECR (electronic cash register) device through
 * the InposExt API, using commands passed in files. A 1-second timer first connects:
 * BaglantiVeFormLoadAyarlari starts a waiting-message task and the connection task. After that the
 * timer watches for the command file, and when its first field is SATISGONDER,
 * SatisGonderimIslemleri reads the XML sale file, checks paper and device state, starts a receipt
 * or invoice sale, sends the lines in batches of up to ten, adds payments and writes a
 * 'HATA=...=...' or 'TAMAM=TAMAM=...' line to the result file. Most device wrappers leave their
 * outcome in the shared genelSonucKodu/genelSonucKoduSTR pair, and later steps read that pair
 * rather than the returned string, so the order of calls decides which result a check sees. The
 * kontrol* flags keep the timer, the buttons and the connection task from running device work at
 * the same time.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using Inpos;
using VCLClasses;

namespace SolbeRix
{
	public partial class MainForm : Form
	{
        #region Alanlar
        /// <summary>
        /// Receipt numbers shared by reference. SatisDurumu passes it to SaleState, FisSatisiBaslat
        /// zeroes its receiptNo and zNo, and SonBelgeDrmSorgula and GetMakbuzBilgileri copy its
        /// numbers into the sonbelge fields.
        /// </summary>
        private InposSaleReceipt receipt;
        /// <summary>
        /// Batch buffer for AddMultipleSaleItems. CokluSatisKalemiEkle fills items[count] and
        /// raises count up to 10. SatisKalemiEkle and a successful SatisIptal set count back to 0.
        /// </summary>
        private InposEcrMultipleSaleItems FCokluSatisItems = new InposEcrMultipleSaleItems(0);
        /// <summary>
        /// Timeout value passed to the InposExt queries and sale commands that take one. Initialize
        /// is given its own value of 700 instead.
        /// </summary>
        private uint FTimeOut = 5000;
        /// <summary>
        /// Last Z report time and device clock, converted by GetZRaporZamani from the Unix-time
        /// integers below. KasiyerGirisiYap and SatisGonderimIslemleri compare them against a
        /// 24-hour window.
        /// </summary>
        private DateTime raporZRaporTarihiDATE;
        /// <summary>
        /// Falls back to DateTime.Now when the device returns no clock value, so the 24-hour
        /// comparison then uses the PC time.
        /// </summary>
        private DateTime raporCihazTarihiDATE;
        /// <summary>
        /// Holds the sale XML loaded by XmlFaturaParse for the whole sale. SatisDosyasiArsivle
        /// saves it, SatisHareketIslemleri reads /WFT/FATURAHAREKET/HAREKET from it and
        /// SatisOdemeEkle reads /WFT/KAPALIFATURA/HAREKET.
        /// </summary>
        private XmlDocument XMLERPFatura = new XmlDocument();
        /// <summary>
        /// Result lines that SonucMesajAyarla saves to the integration result file. Every call in
        /// this form passes true as the first argument, so the list holds one line at a time.
        /// </summary>
        private TStringList MStrIslemSonuc = new TStringList();
        /// <summary>
        /// Log lines collected by SatisLogKaydi and saved to dosyaSatisLog.
        /// </summary>
        private TStringList MStrListLog = new TStringList();
        /// <summary>
        /// Tutar hesaplamaları için çarpan alanındır
        /// </summary>
        public uint FCarpanTutar = 100;
        /// <summary>
        /// Ürün miktarı hesaplamaları için çarpan alanındır
        /// </summary>
        public uint FCarpanMiktar = 1000;
        /// <summary>
        /// Field separator (';') for the command file and the unit-matching file.
        /// </summary>
        char FAyracVirgul = ';';
        /// <summary>
        /// Key/value separator for the settings file and for the result messages split in
        /// SonucMesajAyarla.
        /// </summary>
        char FAyracEsit = '=';
        /// <summary>
        /// Assembly version, filled in MainFormLoad and shown in the window title.
        /// </summary>
        string FUygulamaVersiyonu = string.Empty;
        /// <summary>
        /// Scratch key of the line being parsed. AyarlarDoyasiYukle and GetBirimKodu both write it.
        /// </summary>
        string FSatirKodu = "";
        /// <summary>
        /// Scratch value of the settings line being parsed by AyarlarDoyasiYukle.
        /// </summary>
        string FSatirVerisi = "";
        /// <summary>
        /// Raw sale limit read from the device by GetOKCFisLimiti, before conversion.
        /// </summary>
        ulong FOKC_FisLimiti64 = 0;
        /// <summary>
        /// Device sale limit after ERPTutarAyarla with factor 100. It stays at 6900 when the query
        /// fails, and XmlFaturaParse uses it to raise ayarFisLimiti.
        /// </summary>
        decimal FOKC_FisLimitiDec = 6900;
        /// <summary>
        /// First ';' field of the command file's first line, or empty when no command is loaded.
        /// TimerSatisTick acts only on SATISGONDER.
        /// </summary>
        string FIslemKodu = "";
        /// <summary>
        /// Result string of the last SatisGonderimIslemleri run, written to the result file by
        /// TimerSatisTick.
        /// </summary>
        string FSatisIslemSonucu = "";
        /// <summary>
        /// Set by SatisOdemeEkle when any payment line has ISLEM_TURU 6.
        /// </summary>
        bool FKKartOdemeVar = false;
        /// <summary>
        /// Unix-time integers from LastZDateTime and EcrDateTime. A value of 0 means the device
        /// gave no value, and the Z-report checks are then skipped.
        /// </summary>
        int raporZRaporTarihiINT = 0;
        int raporCihazTarihiINT = 0;
        /// <summary>
        /// Receipt and Z numbers used by SonBelgeDrmSorgula. SatisGonderimIslemleri resets both to
        /// 0 at the start of each sale.
        /// </summary>
        uint aktifFisNoSon = 0;
        uint aktifZNoSon = 0;

        /// <summary>
        /// Busy flag for the sale path in TimerSatisTick. The buttons and UygulamaKapat refuse
        /// device work while it is set.
        /// </summary>
        bool kontrolSatisIslemiVar = false;
        /// <summary>
        /// Busy flag for connecting. The first tick and OKCBaglantiIslemleri set it, and it is
        /// cleared when the connection attempt ends or the settings fail to load.
        /// </summary>
        bool kontrolGenelIslemVar = false;
        /// <summary>
        /// Set from the Initialize result in OKCBaglantiIslemleri. The timer processes commands
        /// only while it is true.
        /// </summary>
        bool kontrolBaglantiVar = false;
        /// <summary>
        /// Tells IslemBeklemeMesaji, which runs on another task, to stop. OKCBaglantiIslemleri sets
        /// it when its attempt finishes, whether it succeeded or not.
        /// </summary>
        bool kontrolBeklemeIsleminiBitir = false;
        /// <summary>
        /// Makes the next timer tick start the connection instead of looking for a command file.
        /// </summary>
        bool kontrolProgramIlkAcildi = true;

        /// <summary>
        /// Shared last-result register. Most device wrappers store the InposExt result code and its
        /// text here, and callers test genelSonucKodu against 0 after them.
        /// </summary>
        int genelSonucKodu = 0;
        string genelSonucKoduSTR = string.Empty;
        /// <summary>
        /// Copies of the sale-state and device-state call results, taken in each round of the
        /// card-payment polling loop in SatisOdemeEkle.
        /// </summary>
        int genelSatisHataKodu = 0;
        string genelSatisHataAdi = string.Empty;
        int genelCihazHataKodu = 0;
        string genelCihazHataAdi = string.Empty;
        /// <summary>
        /// Backup that GetHataDurumMesaji fills before ErrorDetailString, because that call
        /// overwrites genelSonucKodu.
        /// </summary>
        int genelOldSonucKodu = 0;
        string genelOldSonucKoduSTR = string.Empty;
        /// <summary>
        /// Device state from EcrState, filled by YazarkasaDurumu. SatisGonderimIslemleri branches
        /// on its values 4, 5, 6, 7 and 9.
        /// </summary>
        int genelCihazDrmKodu = 0;
        string genelCihazDrmKoduSTR = string.Empty;
        /// <summary>
        /// Sale state from SaleState, filled by SatisDurumu. SatisOdemeEkle tests the values 1, 3
        /// and 6.
        /// </summary>
        int genelSatisDrmKodu = 0;
        string genelSatisDrmKoduSTR = string.Empty;

        /// <summary>
        /// Connection and sale settings. The initializers are the defaults that AyarlarDoyasiYukle
        /// keeps for missing keys and that temizleAyarVerileri restores.
        /// </summary>
        string ayarAnaKlasor = "";
        string ayarCihazSeriNo = "T60000033175";
        ushort ayarPortNo = 59000;
        string ayarIPNo = "192.168.0.113";
        uint ayarUygulamaNo = 25807;
        /// <summary>
        /// Amount above which a sale becomes an invoice. AyarlarDoyasiYukle never lets it drop
        /// below 6900, and XmlFaturaParse raises it to the device limit when that is larger.
        /// </summary>
        decimal ayarFisLimiti = 6900;
        string ayarCihazKodu = "INPOS_M530";
        int ayarAktifKasiyerNo = 0;
        string ayarAktifKasiyerPASS = "1234";
        string ayarAktifKasiyerAdi = "";
        string ayarYoneticiPASS = "4321";
        int ayarCekmeceDrm = 0;
        string ayarServisBaslik = "SELNETEC INPos Servis";

        /// <summary>
        /// Invoice header from XmlFaturaParse and the FaturaBilgileri dialog, consumed by
        /// FaturaSatisiTamamla. When faturaFaturaKesilsin is 1, the sale uses StartSaleWithInvoice
        /// and EndSaleWithInvoice instead of StartSale.
        /// </summary>
        int faturaBelgeTipi = 0;
        int faturaFaturaKesilsin = 0;
        int faturaErpFaturaTipi = 0;
        int faturaTcVergiNoTipi = 0;
        /// <summary>
        /// Slip count, taken from the dialog as the chosen item's index plus one.
        /// </summary>
        int faturaSlipSayisi = 1;
        int faturaIrsaliyeDrm = 0;
        string faturaFaturaNo = "";
        string faturaTcVergiNo = "";
        string faturaFaturaIslemKodu = "";
        string faturaErpFaturaTipiSTR = "";
        string faturaErpCariAdi = "";
        string faturaErpCariUnvani = "";
        decimal faturaErpFisToplami = 0;
        decimal faturaErpOdenenToplam = 0;
        decimal faturaErpKDVTutari = 0;
        decimal faturaErpToplamInd = 0;
        /// <summary>
        /// Line count from NOEND_YZK_HAREKET_COUNT. Each line adds 160 ms to the waits after the
        /// payments.
        /// </summary>
        int faturaFaturaCount = 0;

        /// <summary>
        /// Totals of a finished receipt from ReceiptData, filled by SonBelgeDrmSorgula and
        /// GetMakbuzBilgileri. SatisOdemeEkle compares them with the amounts it sent.
        /// </summary>
        decimal sonbelgeFisToplami = 0;
        decimal sonbelgeKDV = 0;
        int sonbelgeKalemSayisi = 0;
        decimal sonbelgeTahsilat = 0;
        decimal sonbelgeNakit = 0;
        decimal sonbelgeKKarti = 0;
        uint sonbelgeFisNoSon = 0;
        uint sonbelgeZNoSon = 0;

        /// <summary>
        /// Totals of the sale in progress from SaleState, filled by SatisDurumu.
        /// </summary>
        decimal satisFisToplami = 0;
        decimal satisKDV = 0;
        int satisKalemSayisi = 0;
        decimal satisTahsilat = 0;
        decimal satisNakit = 0;
        decimal satisKKarti = 0;
        uint satisFisNoSon = 0;
        uint satisZNoSon = 0;

        /// <summary>
        /// The item being sent, plus the running totals returned by AddSaleItem or
        /// AddMultipleSaleItems. urunHareketTop is the amount the payments must cover.
        /// </summary>
        string urunUrunAdi = "";
        ulong urunFiyati = 0;
        uint urunMiktari = 0;
        int urunIndOrani = 0;
        ulong urunIndTutari = 0;
        ushort urunKisimNo = 0;
        ushort urunBirimNo = 0;
        string urunERPBirimAdi = "ADET";
        decimal urunErpSatirTutari = 0;
        decimal urunFisToplami = 0;
        decimal urunHareketTop = 0;
        decimal urunTahsilat = 0;
        decimal urunFisTopFark = 0;
        decimal urunKDV = 0;
        int urunKalemSayisi = 0;
        decimal urunNakit = 0;
        decimal urunKKarti = 0;
        #endregion

        #region Fonksiyonlar
        public MainForm()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }

        /// <summary>
        /// A value of 1 shows the window and 2 hides it, leaving only the tray icon; any other
        /// value does nothing. The tray double click, the tray menu, the Gizle button and
        /// FormClosing all route here.
        /// </summary>
        public void UygulamaGizleGoster(int AGizleGoster)
        {
            if (AGizleGoster == 1)
            {
                this.Show();
            }
            else
                if (AGizleGoster == 2)
                {
                    notifyIconSatis.Visible = true;
                    this.Hide();
                }
        }

        /// <summary>
        /// Restores the five flags to their start values. With kontrolProgramIlkAcildi true and
        /// both busy flags false, the next TimerSatisTick starts a new connection.
        /// </summary>
        private void temizleKontrollerToFalse()
        {
            kontrolSatisIslemiVar = false;
            kontrolGenelIslemVar = false;
            kontrolBaglantiVar = false;
            kontrolBeklemeIsleminiBitir = false;
            kontrolProgramIlkAcildi = true;
        }

        /// <summary>
        /// Puts every setting back to the same defaults as the field initializers.
        /// </summary>
        private void temizleAyarVerileri()
        {
            ayarAnaKlasor = "";
            ayarCihazSeriNo = "T60000033175";
            ayarPortNo = 59000;
            ayarIPNo = "192.168.0.113";
            ayarUygulamaNo = 25807;
            ayarFisLimiti = 6900;
            ayarCihazKodu = "INPOS_M530";
            ayarAktifKasiyerNo = 0;
            ayarAktifKasiyerPASS = "1234";
            ayarAktifKasiyerAdi = "";
            ayarYoneticiPASS = "4321";
            ayarCekmeceDrm = 0;
            ayarServisBaslik = "SELNETEC INPos Servis";
        }

        /// <summary>
        /// Resets the invoice header. XmlFaturaParse calls it after archiving and before reading
        /// the FATURA node, so optional elements missing from the XML keep these values.
        /// </summary>
        private void temizleFaturaMasterVerileri()
        {
            faturaBelgeTipi = 0;
            faturaFaturaKesilsin = 0;
            faturaErpFaturaTipi = 0;
            faturaTcVergiNoTipi = 0;
            faturaSlipSayisi = 1;
            faturaIrsaliyeDrm = 0;
            faturaFaturaNo = "";
            faturaTcVergiNo = "";
            faturaFaturaIslemKodu = "";
            faturaErpFaturaTipiSTR = "";
            faturaErpCariAdi = "";
            faturaErpCariUnvani = "";
            faturaErpFisToplami = 0;
            faturaErpOdenenToplam = 0;
            faturaErpKDVTutari = 0;
            faturaErpToplamInd = 0;
            faturaFaturaCount = 0;
        }

        /// <summary>
        /// Zeroes the finished-receipt totals before each ReceiptData result is copied in.
        /// </summary>
        private void temizleSonBelgeVerileri()
        {
            sonbelgeFisToplami = 0;
            sonbelgeKDV = 0;
            sonbelgeKalemSayisi = 0;
            sonbelgeTahsilat = 0;
            sonbelgeNakit = 0;
            sonbelgeKKarti = 0;
            sonbelgeFisNoSon = 0;
            sonbelgeZNoSon = 0;
        }

        /// <summary>
        /// Zeroes the current-sale totals. SatisDurumu calls it on every query, so after a failed
        /// SaleState the fields read 0.
        /// </summary>
        private void temizleSatisVerileri()
        {
            satisFisToplami = 0;
            satisKDV = 0;
            satisKalemSayisi = 0;
            satisTahsilat = 0;
            satisNakit = 0;
            satisKKarti = 0;
            satisFisNoSon = 0;
            satisZNoSon = 0;
        }

        /// <summary>
        /// Resets the item fields and running totals. SatisHareketIslemleri calls it before it
        /// sends the first line.
        /// </summary>
        private void temizleFaturaHRVerileri()
        {
            urunUrunAdi = "";
            urunFiyati = 0;
            urunMiktari = 0;
            urunIndOrani = 0;
            urunIndTutari = 0;
            urunKisimNo = 0;
            urunBirimNo = 0;
            urunERPBirimAdi = "ADET";
            urunErpSatirTutari = 0;
            urunFisToplami = 0;
            urunHareketTop = 0;
            urunTahsilat = 0;
            urunFisTopFark = 0;
            urunKDV = 0;
            urunKalemSayisi = 0;
            urunNakit = 0;
            urunKKarti = 0;
        }

        /// <summary>
        /// Deletes the three result files before a command runs, so they hold only the outcome of
        /// this run. SonucMesajAyarla later recreates the integration result file.
        /// </summary>
        private void SatisOncesiTemizlik()
        {
            if (File.Exists(Utility.prjDosyaYollari.dosyaEntegreSonucu)) File.Delete(Utility.prjDosyaYollari.dosyaEntegreSonucu);
            if (File.Exists(Utility.prjDosyaYollari.dosyaSatisSonucu)) File.Delete(Utility.prjDosyaYollari.dosyaSatisSonucu);
            if (File.Exists(Utility.prjDosyaYollari.dosyaOdemeSonucu)) File.Delete(Utility.prjDosyaYollari.dosyaOdemeSonucu);
        }

        /// <summary>
        /// Deletes the command file and the sale XML. TimerSatisTick starts work whenever the
        /// command file exists, so removing it keeps one command from running twice.
        /// </summary>
        private void SatisSonrasiTemizlik()
        {
            if (File.Exists(Utility.prjDosyaYollari.dosyaIslemKodu)) File.Delete(Utility.prjDosyaYollari.dosyaIslemKodu);
            if (File.Exists(Utility.prjDosyaYollari.dosyaFatura)) File.Delete(Utility.prjDosyaYollari.dosyaFatura);
        }

        /// <summary>
        /// Refuses to close while a sale or a connection attempt is running on a live connection.
        /// Otherwise it removes the command and sale files and ends the process with exit code 2.
        /// </summary>
        public void UygulamaKapat()
        {
            if ((kontrolSatisIslemiVar || kontrolGenelIslemVar) && kontrolBaglantiVar)
            {
                // The message names the document type by passing faturaBelgeTipi to
                // Utility.GetBelgeTipiAciklama.
                MessageBox.Show("Cihaz meşgul! " + Utility.GetBelgeTipiAciklama(faturaBelgeTipi) + " yapılmakta");
            }
            else
            {
                SatisSonrasiTemizlik();
                Environment.Exit(2);
            }
        }

        /// <summary>
        /// Saves the loaded sale XML into a dated subfolder of TempSatis under the executable's
        /// directory, creating the folder first. It returns an empty string on success or a HATA
        /// line, which XmlFaturaParse passes up and which stops the sale.
        /// </summary>
        public string SatisDosyasiArsivle()
        {
            string s = "";
            try
            {
                s = Directory.GetParent(Application.ExecutablePath).ToString() + string.Format("\\TempSatis\\{0}", Utility.GetFormatDateKlasorAdi(DateTime.Now));
                if (!Directory.Exists(s)) Directory.CreateDirectory(s);
                if (Directory.Exists(s)) XMLERPFatura.Save(s + string.Format("\\{0}.xml", Utility.GetFormatDateFaturaXMLAdi(DateTime.Now)));
                return "";
            }
            catch (Exception Ex)
            {
                return string.Format("HATA=SatisDosyasiArsivle=Satış dosyası arşivleme işleminde bir hata oluştu. Ex: {0}", Ex.Message);
            }
        }

        /// <summary>
        /// Writes a result line for the file exchange. AMesaj must contain at least two '='
        /// separators, because its third field is shown on the label and in the log:
        /// 'HATA=BAGLANTI=text' shows 'text', and 'HATA=X=a=b' shows only 'a'. With fewer
        /// separators Split(...)[2] throws before the line is added. The list is saved to
        /// dosyaEntegreSonucu after each add.
        /// </summary>
        public void SonucMesajAyarla(bool ATemizle, bool AGenelEkle, string AMesaj)
        {
            if (ATemizle) MStrIslemSonuc.Clear();
            if (AMesaj.Trim() != "")
            {
                KisaMesajAyarla(true, AGenelEkle, AMesaj.Trim().Split(FAyracEsit)[2]);
                MStrIslemSonuc.Add(AMesaj);
                MStrIslemSonuc.SaveToFile(Utility.prjDosyaYollari.dosyaEntegreSonucu);
            }
        }

        /// <summary>
        /// Appends aMesaj trimmed and prefixed with the time in dd.MM.yyyy HH:mm:ss format followed
        /// by ' ---&gt; '. A blank message adds nothing, and the file is written only when aKaydet
        /// is true.
        /// </summary>
        public void SatisLogKaydi(bool aTemizle, bool aKaydet, string aMesaj)
        {
            if (aTemizle) MStrListLog.Clear();
            if (aMesaj.Trim() != "") MStrListLog.Add(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss ---> ") + aMesaj.Trim());

            if (aKaydet) MStrListLog.SaveToFile(Utility.prjDosyaYollari.dosyaSatisLog);
        }

        /// <summary>
        /// Shows a message on the top label, appends it to the log box, or both. A blank message,
        /// or one equal to the label's current text, is skipped, so a repeated progress text does
        /// not stack up. Any exception is swallowed, and callers include the worker tasks started
        /// in BaglantiVeFormLoadAyarlari.
        /// </summary>
        public void KisaMesajAyarla(bool aKisaEkle, bool aGenelEkle, string aMesaj)
        {
            try
            {
                // The start-up message first clears the label, so the equality check below does
                // not drop it as a repeat.
                if (aMesaj.Trim() == "Ayarlar yapıldı. Servis başlatıldı.") labelAciklama.Text = string.Empty;

                if (aMesaj.Trim() != "" && aMesaj.Trim() != labelAciklama.Text.Trim())
                {
                    if (aGenelEkle)
                    {
                        // Updates go through the UIThread extension, because IslemBeklemeMesaji
                        // and OKCBaglantiIslemleri call this method from worker tasks.
                        this.textboxLog.UIThread(() => textboxLog.AppendText(aMesaj + "\r\n"));
                    }
                    if (aKisaEkle)
                    {
                        this.labelAciklama.UIThread(() => labelAciklama.Text = aMesaj);
                    }
                }
                // Once the RichTextBox passes 25 lines, the whole log is cleared, not just the
                // oldest lines.
                if (textboxLog.Lines.Count() > 25)
                {
                    textboxLog.Clear();
                }
                // Lets the window repaint while device calls block the UI thread.
                Application.DoEvents();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Manual reconnect. It turns the timer back on if it was off and reconnects only when no
        /// sale or connection is running. The busy message depends on whether a command code is
        /// loaded.
        /// </summary>
        void BtnAyarlariGuncelleClick(object sender, EventArgs e)
        {
            if (!timerSatis.Enabled)
            {
                timerSatis.Enabled = true;
            }
            if (!kontrolSatisIslemiVar && !kontrolGenelIslemVar)
            {
                BaglantiVeFormLoadAyarlari();
            }
            else
            {
                if (FIslemKodu != "")
                {
                    MessageBox.Show("Cihaz meşgul! " + Utility.GetBelgeTipiAciklama(1) + " yapılmakta");
                }
                else
                {
                    MessageBox.Show("Cihaz meşgul! Daha sonra yeniden deneyiniz.");
                }
            }
        }

        /// <summary>
        /// Removes any leftover command and sale files when the form is really closed.
        /// </summary>
        void MainFormFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            SatisSonrasiTemizlik();
        }

        void MainFormFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Closing the window is cancelled and the form only hides to the tray. UygulamaKapat,
            // or Windows shutdown and logoff, end the process.
            if (e.CloseReason == CloseReason.WindowsShutDown)
                return;
            e.Cancel = true;
            UygulamaGizleGoster(2);
        }

        void NotifyIconSatisMouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            UygulamaGizleGoster(1);
        }

        void BtnKapatClick(object sender, EventArgs e)
        {
            UygulamaKapat();
        }

        void BtnTemizleClick(object sender, EventArgs e)
        {
            TextBoxAciklamaTemizle();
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

        /// <summary>
        /// Puts the version in the title and places the 500 x 600 window at the bottom-right of the
        /// primary screen's working area. For example, a 1920 x 1040 working area puts it at (1420,
        /// 440).
        /// </summary>
        void MainFormLoad(object sender, EventArgs e)
        {
            FUygulamaVersiyonu = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.Text = string.Format("{0} (s{1})", "SELNETEC InPos ÖKC Servis", FUygulamaVersiyonu);
            this.Width = 500;
            this.Height = 600;
            this.Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - this.Size.Width, Screen.PrimaryScreen.WorkingArea.Bottom - this.Size.Height);
        }

        /// <summary>
        /// Reads KEY=VALUE lines from dosyaAyarlar into the ayar fields. The known keys are
        /// ANAKLASOR, CIHAZSERINO, PORT, PCIP, UYGULAMANO and FISLIMITI; other keys are ignored,
        /// and numbers that fail to parse fall back to the defaults passed to the Utility parsers.
        /// It returns false, with a HATA result line, when the file is missing or a line cannot be
        /// split.
        /// </summary>
        private bool AyarlarDoyasiYukle()
        {
            if (File.Exists(Utility.prjDosyaYollari.dosyaAyarlar))
            {
                try
                {
                    var TS = new TStringList();
                    TS.LoadFromFile(Utility.prjDosyaYollari.dosyaAyarlar);
                    string s = "";
                    for (int i = 0; i < TS.Count; i++)
                    {
                        s = TS[i];
                        // NUL characters are stripped before the blank check, so a line made only
                        // of NULs is skipped.
                        s = s.Replace("\0", "");
                        if (s != "")
                        {
                            // A non-blank line without '=' makes [1] throw, which ends the whole
                            // load in the catch below. A value that contains '=' keeps only the
                            // text up to its first '='.
                            this.FSatirKodu = s.Trim().Split(FAyracEsit)[0];
                            this.FSatirVerisi = s.Trim().Split(FAyracEsit)[1];
                            if (FSatirKodu == "ANAKLASOR")
                                this.ayarAnaKlasor = FSatirVerisi.Trim();
                            else
                                if (FSatirKodu == "CIHAZSERINO")
                                this.ayarCihazSeriNo = FSatirVerisi.Trim();
                            else
                                    if (FSatirKodu == "PORT")
                                this.ayarPortNo = Utility.StrToUInt16Def(FSatirVerisi, 59000);
                            else
                                        if (FSatirKodu == "PCIP")
                                this.ayarIPNo = FSatirVerisi.Trim();
                            else
                                            if (FSatirKodu == ("UYGULAMANO"))
                                this.ayarUygulamaNo = Utility.StrToUIntDef(FSatirVerisi, 25807);
                            else
                                                if (FSatirKodu == "FISLIMITI")
                                this.ayarFisLimiti = Utility.StrToFloatDef(FSatirVerisi, 6900);
                        }
                        // Runs for every line, so the limit ends at 6900 or more: FISLIMITI=5000
                        // gives 6900, and FISLIMITI=8000 stays 8000.
                        this.ayarFisLimiti = Math.Max(ayarFisLimiti, 6900);
                    }
                    return true;
                }
                catch (Exception Ex)
                {
                    SonucMesajAyarla(true, true, string.Format("HATA=AyarlarDoyasiYukle=Ayarlar dosyası bilgileri olunurken bir hata oluştu. Ex: {0}", Ex.Message));
                    return false;
                }
                finally
                {
                }
            }
            else
                SonucMesajAyarla(true, true, string.Format("HATA=AyarlarDoyasiYukle=Ayarlar dosyası bulunamadı. {0}", Utility.prjDosyaYollari.dosyaAyarlar));
            return false;
        }

        /// <summary>
        /// Start-up after the window is first shown. It removes an old result file, adjusts the
        /// number format, reads the settings, starts the 1-second timer, and runs one tick at once
        /// so that connecting begins without waiting for the first interval.
        /// </summary>
        void MainFormShown(object sender, EventArgs e)
        {
            string ANokta = "";
            string ABinlik = "";
            string ANoktaPB = "";
            string ABinlikPB = "";
            try
            {
                if (File.Exists(Utility.prjDosyaYollari.dosyaEntegreSonucu))
                    File.Delete(Utility.prjDosyaYollari.dosyaEntegreSonucu);

                //Sayı ve para biçimini belirler
                ANokta = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                ABinlik = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator;
                ANoktaPB = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
                ABinlikPB = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyGroupSeparator;

                // On a culture whose decimal separator is '.', this switches to en-US with ',' as
                // the decimal and '.' as the group separator, for numbers and currency alike.
                // Cultures that already use another separator are left unchanged.
                if (ANokta == ".")
                {
                    Application.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                    Application.CurrentCulture.NumberFormat.CurrencyDecimalSeparator = ",";
                    Application.CurrentCulture.NumberFormat.CurrencyGroupSeparator = ".";
                    Application.CurrentCulture.NumberFormat.NumberDecimalSeparator = ",";
                    Application.CurrentCulture.NumberFormat.NumberGroupSeparator = ".";
                    System.Threading.Thread.CurrentThread.CurrentCulture = Application.CurrentCulture; // Application.CurrentCulture does not reach the thread under Mono
                }

                // The result is not checked here. BaglantiVeFormLoadAyarlari reads the file again
                // on the first tick and stops if that read fails.
                AyarlarDoyasiYukle();

                this.kontrolProgramIlkAcildi = true;
                this.tabControlAna.TabPages[0].Select();
                timerSatis.Interval = 1000;
                timerSatis.Enabled = true;
                TimerSatisTick(sender, e);
            }
            catch (Exception Ex)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=MainFormShown=Uygulama başlangiç işlemlerinde hata oluştu. Ex: {0}", Ex.Message));
            }
        }

        /// <summary>
        /// Asks the device whether paper is present. Code 9 opens the paper-change dialog and then
        /// returns an empty string whatever the dialog ends with; any other non-zero code returns a
        /// HATA line. Afterwards genelSonucKodu holds either the last paper check or the code
        /// restored by the dialog.
        /// </summary>
        public string KagitKontrolu()
        {
            try
            {
                genelSonucKodu = (int)InposExt.CheckPrinterPaper(FTimeOut);
                genelSonucKoduSTR = GetHataDurumMesaji(genelSonucKodu);
                if (genelSonucKodu == 9)
                {
                    OzelKagitDegistirmeIslemi();
                }
                else
                    if (genelSonucKodu != 0)
                {
                    return string.Format("HATA=Kagit Kontrolu={0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR);
                }
                return "";
            }
            catch (Exception Ex)
            {
                return string.Format("HATA=Kagit Kontrolu=Kağıt kontrolu yapılırken bir hata oluştu. " + Ex.Message);
            }
        }

        /// <summary>
        /// Reads the library's error detail. It returns true, and overwrites genelSonucKodu and
        /// genelSonucKoduSTR, only when a detail other than noError exists; any exception counts as
        /// no detail.
        /// </summary>
        public bool ErrorDetailString()
        {
            try
            {
                InposExtErrorDetail AHataKod = (Inpos.InposExtErrorDetail)Inpos.InposExt.ErrorDetail();
                if (AHataKod == InposExtErrorDetail.noError) return false;
                genelSonucKodu = (int)AHataKod;
                genelSonucKoduSTR = Utility.GetHataDetayDurumMesaji((int)AHataKod);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Turns an InposExt result code into text. For example, 2 becomes the connection-error
        /// text followed by the detail in parentheses with no space between them, 55 falls to the
        /// default text, and 0 gives the success text without any detail. Each lookup also queries
        /// ErrorDetail, and an exception makes it return an empty string.
        /// </summary>
        public string GetHataDurumMesaji(int AMesajKodu)
        {
            string s = "";
            genelOldSonucKodu = genelSonucKodu;
            genelOldSonucKoduSTR = genelSonucKoduSTR;
            try
            {
				// A detail code adds its text in parentheses to every message except code 0; the
				// saved code and text are then put back.
				if (ErrorDetailString()) s = string.Format("({0})",Utility.GetHataDetayDurumMesaji(genelSonucKodu));
				genelSonucKodu = genelOldSonucKodu;
				genelSonucKoduSTR = genelOldSonucKoduSTR;
                switch (AMesajKodu)
                {
                    case 0: return "İşlem başarılı";
                    case 1: return ("İşlem başlatılamadı" + s).Trim();
                    case 2: return ("Cihaz bağlantı hatası" + s).Trim();
                    case 3: return ("Eksik bilgi" + s).Trim();
                    case 4: return ("Geçersiz değişken bilgisi" + s).Trim();
                    case 5: return ("Mesaj ayrıştırma hatası" + s).Trim();
                    case 6: return ("Aktif konumda bu komut kullanılmaz" + s).Trim();
                    case 7: return ("Geçersiz satış durumu" + s).Trim();
                    case 8: return ("Geçersiz işlem hatası" + s).Trim();
                    case 9: return ("Yazıcı kağıdı yok hatası" + s).Trim();
                    case 10: return ("Gmp3 Eşleştirme hatası" + s).Trim();
                    case 11: return ("Gmp3 Eşleştirme dosya şifreleme hatası" + s).Trim();
                    case 12: return ("Gmp3 Eşleştirme dosya paket hatası" + s).Trim();
                    case 13: return ("Gmp3 uygulama Hash hatası" + s).Trim();
                    case 14: return ("Harici Yazıcı Hatası" + s).Trim();
                    case 15: return ("Rapor Yazdırma Hatası" + s).Trim();
                    case 16: return ("Pay yük Boyutu Hatası" + s).Trim();
                    case 17: return ("Tsm Bağlantı Hatası" + s).Trim();
                    case 18: return ("Harici Hata Sonu" + s).Trim();
                    case 100: return ("İşlem Zaman Aşımı Hatası" + s).Trim();
                    case 101: return ("Satışı Bitmedi Hatası" + s).Trim();
                    default: return ("Diğer hata durumu" + s).Trim();
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Clears the log box and the top label. It runs before each connection and each sale.
        /// </summary>
        private void TextBoxAciklamaTemizle()
        {
            textboxLog.Clear();
            labelAciklama.Text = "";
        }

        /// <summary>
        /// Refreshes the status bar: 'Kapalı' unless kontrolBaglantiVar is set, then the cashier
        /// number, then the IP and port in use. OKCBaglantiIslemleri calls it through UIThread
        /// because it runs on a task.
        /// </summary>
        public void FormObjeAyarla()
        {
            StatusLabel0.Text = "Kapalı";
            StatusLabel1.Text = string.Format("Kasiyer: {0}/{1}", ayarAktifKasiyerNo.ToString(), "Yönetici");
            if (kontrolBaglantiVar) StatusLabel0.Text = "Bağlandı";
            StatusLabel2.Text = string.Format("Bağlantı: {0} ({1})", ayarIPNo, ayarPortNo.ToString());
        }

        /// <summary>
        /// Animates a waiting text on the top label every 500 ms. For BAGLANTI the text gets 1 to
        /// 10 dots and then starts again at 1, until OKCBaglantiIslemleri sets
        /// kontrolBeklemeIsleminiBitir or kontrolBaglantiVar; it then shows the connected or failed
        /// message, and a failure is also written as a HATA=BAGLANTI result. Any other type shows
        /// nothing and only waits for kontrolBeklemeIsleminiBitir.
        /// </summary>
        public void IslemBeklemeMesaji(string AIslemTipi)
        {
            int i = 0;
            string s = string.Empty;
            if (AIslemTipi == "BAGLANTI") s = "Cihaz bağlantısı bekleniyor.";

            KisaMesajAyarla(true, false, s);
            while (true)
            {
                i++;
                Thread.Sleep(500);
                if (AIslemTipi == "BAGLANTI")
                    KisaMesajAyarla(true, false, s + Utility.GetStringOlustur(i, "."));
                else
                    KisaMesajAyarla(true, false, s);
                if (i == 10) i = 0;
                if (AIslemTipi == "BAGLANTI")
                {
                    string s2 = string.Format("Cihazla bağlantı kurulamadı. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR);
                    // The flags are checked once per round, so the loop ends at most about 500 ms
                    // after the connection task finishes.
                    if (kontrolBaglantiVar || kontrolBeklemeIsleminiBitir)
                    {
                        KisaMesajAyarla(true, true, kontrolBaglantiVar ? "Cihazla bağlantı kuruldu." : s2);
                        if (!kontrolBaglantiVar) SonucMesajAyarla(true, true, string.Format("HATA=BAGLANTI={0}", s2));
                        return;
                    }
                }
                else
                {
                    if (kontrolBeklemeIsleminiBitir) return;
                }
            }
        }

        /// <summary>
        /// Reads the last Z report time and, only when that call succeeds, the device clock. It
        /// returns true only if the device reported a Z time.
        /// </summary>
        private bool GetZRaporZamani()
        {
            raporZRaporTarihiINT = 0; raporCihazTarihiINT = 0;
            InposExtError hataKodu = InposExt.LastZDateTime(FTimeOut, ref raporZRaporTarihiINT);
            if (hataKodu == InposExtError.noError)
            {
                if (raporZRaporTarihiINT > 0) raporZRaporTarihiDATE = InposExt.FromUnixTime(raporZRaporTarihiINT);
                hataKodu = InposExt.EcrDateTime(FTimeOut, ref raporCihazTarihiINT);
                if (raporCihazTarihiINT > 0) raporCihazTarihiDATE = InposExt.FromUnixTime(raporCihazTarihiINT); else raporCihazTarihiDATE = DateTime.Now;
            }
            return raporZRaporTarihiINT > 0;
        }

        /// <summary>
        /// Reads the device's sale limit after a successful connection, passes it through
        /// Utility.MaxInt64 with 100000, and converts it with factor 100 into FOKC_FisLimitiDec. On
        /// success it continues with GetZRaporZamani and returns that result; on failure it returns
        /// false and the limit stays at 6900.
        /// </summary>
        private bool GetOKCFisLimiti()
        {
            FOKC_FisLimiti64 = 0; FOKC_FisLimitiDec = 6900;
            InposExtError hataKodu = InposExt.SaleLimit(FTimeOut, ref FOKC_FisLimiti64);
            genelSonucKodu = (int)hataKodu;
            genelSonucKoduSTR = GetHataDurumMesaji(genelSonucKodu);
            if (hataKodu == InposExtError.noError)
            {
                FOKC_FisLimiti64 = Utility.MaxInt64(FOKC_FisLimiti64, 100000);
                FOKC_FisLimitiDec = Utility.ERPTutarAyarla(FOKC_FisLimiti64, 100);
                return GetZRaporZamani();
            }
            return false;
        }

        /// <summary>
        /// Connection task started by BaglantiVeFormLoadAyarlari. It closes any old session, then
        /// calls Initialize in a loop until it succeeds or 101 attempts have returned a non-zero
        /// code. Connection errors are retried silently, while other errors write a HATA result
        /// line on each attempt. At the end it sets kontrolBaglantiVar, clears kontrolGenelIslemVar
        /// and sets kontrolBeklemeIsleminiBitir, which stops the waiting-message task.
        /// </summary>
        public void OKCBaglantiIslemleri()
        {
            this.kontrolBeklemeIsleminiBitir = false;
            this.kontrolGenelIslemVar = true;
            try
            {
                InposExt.Close();
                int i = 0;
                string strLog = "";
                while (true)
                {
                    strLog = string.Format("{0}-{1}-{2}-{3}", ayarUygulamaNo.ToString(), ayarCihazSeriNo.ToUpper(), ayarIPNo.Replace(" ", ""), ayarPortNo.ToString());
                    InposExtError sonuc = (Inpos.InposExtError)Inpos.InposExt.Initialize(ayarUygulamaNo, ayarCihazSeriNo.ToUpper(), ayarIPNo.Replace(" ", ""), ayarPortNo, 700);
                    genelSonucKodu = (int)sonuc;
                    genelSonucKoduSTR = GetHataDurumMesaji(genelSonucKodu);
                    if (sonuc == InposExtError.noError)
                    {
                        break;
                    }
                    else
                    {
                        if (sonuc != InposExtError.connectionError)
                        {
                            SonucMesajAyarla(true, true, string.Format("HATA=OKCBaglantiIslemleri={0}:{1} ({2})", genelSonucKodu.ToString(), genelSonucKoduSTR, strLog));
                        }
                        if (genelSonucKodu != 0)
                        {
                            i++;
                            if (i > 100)
                            {
                                SonucMesajAyarla(true, true, string.Format("HATA=OKCBaglantiIslemleri=Bağlantı zaman aşımı! Bağlantı kurulamadı."));
                                break;
                            }
                        }
                        else
                            i = 0;
                    }
                    // Keeps window messages flowing between attempts. The loop has no other delay
                    // apart from the time Initialize itself takes.
                    Application.DoEvents();
                }
                kontrolBaglantiVar = genelSonucKodu == 0 ? true : false;
                kontrolGenelIslemVar = false;
                this.kontrolBeklemeIsleminiBitir = true;
                // On success it shows the serial number read from the device, refreshes the status
                // bar on the UI thread, and reads the sale limit and Z dates.
                if (genelSonucKodu == 0)
                {
                    string se = "";
                    InposExt.EcrSerialNo(ref se);
                    KisaMesajAyarla(true, true, string.Format("Cihaza bağlanıldı. (Cihaz No: {0})", se.ToString()));
                    this.UIThread(FormObjeAyarla);
                    GetOKCFisLimiti();
                }
                else
                {
                    KisaMesajAyarla(true, true, string.Format("Cihaza bağlantısı kurulamadı. (Cihaz No: {0})", ayarCihazSeriNo));
                }

            }
            catch (Exception Ex)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=OKCBaglantiIslemleri=Cihaz bağlantı işleminde bir hata oluştu. Ex: {0}", Ex.Message));
                kontrolBaglantiVar = false;
                kontrolGenelIslemVar = false;
                this.kontrolBeklemeIsleminiBitir = true;
            }
        }

        /// <summary>
        /// Reloads the settings and, if they load, starts two tasks: the waiting animation and the
        /// connection. It returns at once without waiting for either, and the busy flags later tell
        /// the timer when the connection is done. If the settings fail, kontrolGenelIslemVar is
        /// cleared so the timer is not blocked.
        /// </summary>
        public void BaglantiVeFormLoadAyarlari()
        {
            bool ok;
            Task B, O;
            TextBoxAciklamaTemizle();
            try
            {
                ok = true;
                if (!AyarlarDoyasiYukle())
                {
                    kontrolGenelIslemVar = false;
                    ok = false;
                }
                if (ok)
                {
                    FormObjeAyarla();
                    B = Task.Factory.StartNew(() => IslemBeklemeMesaji("BAGLANTI"));
                    O = Task.Factory.StartNew(() => OKCBaglantiIslemleri());
                }
            }
            catch (Exception Ex)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=BaglantiVeFormLoadAyarlari=Bağlatı form ayarları işlemlerinde bir hata oluştu. Ex: {0}", Ex.Message));
            }
        }

        /// <summary>
        /// Reads the first line of the command file and keeps its first ';' field in FIslemKodu;
        /// for example, 'SATISGONDER;...' gives SATISGONDER. It returns false when the file is
        /// missing or empty or the field is blank, writing a HATA result only if aSonucMsjVer is
        /// true. Read errors always write a result line.
        /// </summary>
        public bool IslemKoduDoyasiYukle(bool aSonucMsjVer)
        {
            string aIslemKoduDosyasi = "";
            try
            {
                FIslemKodu = "";
                aIslemKoduDosyasi = Utility.prjDosyaYollari.dosyaIslemKodu;
                if (File.Exists(aIslemKoduDosyasi))
                {
                    var TSIsle = new TStringList();
                    string s = string.Empty;
                    TSIsle.LoadFromFile(aIslemKoduDosyasi);
                    if (TSIsle.Count > 0)
                    {
                        s = TSIsle[0].Trim();
                        FIslemKodu = s.Split(FAyracVirgul)[0];
                    }
                    if (FIslemKodu == "")
                    {
                        if (aSonucMsjVer) SonucMesajAyarla(true, true, "HATA=IslemKoduDoyasiYukle=İşlem kodu belirtilmemiş");
                        return false;
                    }
                    return true;
                }
                else
                {
                    if (aSonucMsjVer) SonucMesajAyarla(true, true, string.Format("HATA=IslemKoduDoyasiYukle=İşlem kodu dosyası bulunamadı. {0}", aIslemKoduDosyasi));
                    return false;
                }
            }
            catch (Exception Ex)
            {
                FIslemKodu = string.Empty;
                SonucMesajAyarla(true, true, string.Format("HATA=IslemKoduDoyasiYukle=İşlem kodu dosyası okuma hatası. Ex: {0}", Ex.Message));
                return false;
            }
        }

        /// <summary>
        /// States 1, 5, 6 and 7 count as approved. SatisGonderimIslemleri starts a sale only inside
        /// this set, while KasiyerGirisiYap returns an error string as soon as the device reaches
        /// one of them.
        /// </summary>
        private bool GetKasaDurumKontrolOnayi(int aYKasaDurumu)
        {
            return
                aYKasaDurumu == 1 ||
                aYKasaDurumu == 5 ||
                aYKasaDurumu == 6 ||
                aYKasaDurumu == 7;
        }

        /// <summary>
        /// Sends the Z report command. It returns empty on noError or a HATA line with the code and
        /// text.
        /// </summary>
        private string ZRaporuAl()
        {
            try
            {
                InposExtError hataKodu = InposExt.ZReport();
                genelSonucKodu = (int)hataKodu;
                genelSonucKoduSTR = GetHataDurumMesaji(genelSonucKodu);
                if (hataKodu == InposExtError.noError)
                {
                    return "";
                }
                else
                {
                    return string.Format("HATA=ZRaporu=ZRaporu komutu gönderme başarısız. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR);
                }

            }
            catch (Exception Ex)
            {
                return "HATA=ZRaporu=ZRaporu alma işleminde hata oluştu. ZRaporunu cihazdan alınız." + Ex.Message;
            }
        }

        /// <summary>
        /// Logs the cashier in. When the Z time read at connection is less than 24 hours older than
        /// the device clock, it then polls YazarkasaDurumu(300) until the state is 1, 5, 6 or 7 and
        /// returns an error string at that point; otherwise it times out after 51 polls. The first
        /// 5 polls take about 300 ms each and the rest 800 ms, about 38.3 s in total plus device
        /// time. SatisGonderimIslemleri stops on this string only when genelSonucKodu is non-zero.
        /// </summary>
        private string KasiyerGirisiYap()
        {
            InposExtError hataKodu = InposExt.Login(FTimeOut);
            genelSonucKodu = (int)hataKodu;
            genelSonucKoduSTR = GetHataDurumMesaji(genelSonucKodu);
            int sayac = 0;
            if (hataKodu == InposExtError.noError)
            {
                if (raporZRaporTarihiINT > 0 && raporZRaporTarihiDATE.AddHours(1 * 24) > raporCihazTarihiDATE)
                {
                    while (true)
                    {
                        YazarkasaDurumu(300);
                        if (GetKasaDurumKontrolOnayi(genelCihazDrmKodu))
                        {
                            return "HATA=Kasiyer Girişi=" + string.Format("Bu işlem için cihaz uygun konumda değil. " + "{0}: {1}", genelCihazDrmKodu.ToString(), genelCihazDrmKoduSTR);
                        }
                        sayac++;
                        if (sayac > 5) Thread.Sleep(500);
                        if (sayac > 50)
                        {
                            return "HATA=Kasiyer Girişi=Kasiyer giriş işlemi zaman aşımına uğradı.";
                        }
                    }
                }
                return "";
            }
            else
                return string.Format("HATA=Kasiyer Girişi=Kasiyer hesap girişi yapılamadı. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR);
        }

        /// <summary>
        /// Re-initializes the connection without closing it first, retrying until it succeeds or 11
        /// attempts have returned a non-zero code. On giving up it shows and returns a message that
        /// names aKomutYeri; an empty result means the connection was re-established.
        /// YazarkasaDurumu and SatisDurumu call it when a query hits a connection error.
        /// </summary>
        public string OKCBaglantiYenile(string aKomutYeri)
        {
            try
            {
                int sayac = 0;
                bool ok = false;
                int TSonucKodu = 0;
                string TSonucMesaji = string.Empty;
                string aMesaj = string.Empty;
                while (!ok)
                {
                    InposExtError aBaglantiSonucu = (Inpos.InposExtError)Inpos.InposExt.Initialize(ayarUygulamaNo, ayarCihazSeriNo.ToUpper(), ayarIPNo.Replace(" ", ""), ayarPortNo, 700);
                    TSonucKodu = (int)aBaglantiSonucu;
                    TSonucMesaji = GetHataDurumMesaji(TSonucKodu);
                    if (aBaglantiSonucu == InposExtError.noError)
                    {
                        ok = true;
                        break;
                    }
                    else
                    {
                        if (TSonucKodu != 0)
                        {
                            sayac++;
                            if (sayac > 10)
                            {
                                aMesaj = string.Format("{0} sorgulama sırasında bağlantı koptu. Yeniden bağlantı sağlanamadı.", aKomutYeri);
                                KisaMesajAyarla(true, true, aMesaj);
                                return aMesaj;
                            }
                        }
                        else
                            sayac = 0;
                    }
                    Application.DoEvents();
                }
                return "";
            }
            catch (Exception Ex)
            {
                return string.Format("{0} sorgulama sırasında bağlantı koptu. Yeniden bağlantı sağlanamadı. Ex: {1}", aKomutYeri, Ex.Message);
            }
        }

        /// <summary>
        /// Reads the device state after an optional sleep of aSleep ms. A connection error or the
        /// none state triggers one reconnect and one retry. The state goes to genelCihazDrmKodu and
        /// the call result to genelSonucKodu. The returned string is a HATA line even on success,
        /// when it carries the state text, so callers decide by genelSonucKodu, as in 'sonuc != ""
        /// &amp;&amp; genelSonucKodu != 0'.
        /// </summary>
        private string YazarkasaDurumu(int aSleep)
        {
            try
            {
                if (aSleep > 0) Thread.Sleep(aSleep);
                InposEcrState ayKasaDurumu;
                InposExtError hataKodu = InposExt.EcrState(FTimeOut, out ayKasaDurumu);
                string aMesajCevap = "";

                if (hataKodu == InposExtError.connectionError || ayKasaDurumu == InposEcrState.none)
                {
                    aMesajCevap = OKCBaglantiYenile("Yazarkasa Durumu");
                    if (aMesajCevap == "") hataKodu = InposExt.EcrState(FTimeOut, out ayKasaDurumu);
                }
                genelCihazDrmKodu = (int)ayKasaDurumu;
                genelCihazDrmKoduSTR = Utility.GetYazarkasaDurumMesaji(genelCihazDrmKodu);

                genelSonucKodu = (int)hataKodu;
                genelSonucKoduSTR = GetHataDurumMesaji(genelSonucKodu);

                if (hataKodu == InposExtError.noError)
                {
                    return string.Format("HATA=YazarkasaDurumu={0}: {1}", genelCihazDrmKodu.ToString(), genelCihazDrmKoduSTR);
                }
                else
                    if (genelSonucKodu != 0) return string.Format("HATA=YazarkasaDurumu={0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR);
                return "";

            }
            catch (Exception Ex)
            {
                return string.Format("HATA=YazarkasaDurumu=Yazarkasa durumu alınamadı. Ex: {0}", Ex.Message);
            }
        }

        /// <summary>
        /// Reads the open sale's state and totals, retrying once after a reconnect on a connection
        /// error. The satis fields are cleared first and filled only on success, with amounts
        /// passed through ERPTutarAyarla with factor 100. The receipt and Z numbers come from the
        /// shared receipt field.
        /// </summary>
        private string SatisDurumu()
        {
            try
            {
                InposEcrSaleState aySatisDurumu;
                InposEcrSaleTotals aTotals = new InposEcrSaleTotals();
                InposExtError hataKodu = Inpos.InposExt.SaleState(FTimeOut, out aySatisDurumu, ref aTotals, ref receipt);
                string aMesajCevap = "";

                if (hataKodu == InposExtError.connectionError)
                {
                    aMesajCevap = OKCBaglantiYenile("Satış Durumu");
                    if (aMesajCevap == "") hataKodu = InposExt.SaleState(FTimeOut, out aySatisDurumu, ref aTotals, ref receipt);
                }
                genelSatisDrmKodu = (int)aySatisDurumu;
                genelSatisDrmKoduSTR = Utility.GetSatisDurumMesaji(genelSatisDrmKodu);
                genelSonucKodu = (int)hataKodu;
                genelSonucKoduSTR = GetHataDurumMesaji(genelSonucKodu);

                temizleSatisVerileri();
                if (hataKodu == InposExtError.noError)
                {
                    satisFisToplami = Utility.ERPTutarAyarla(aTotals.totalAmount, 100);
                    satisKDV = Utility.ERPTutarAyarla(aTotals.totalVat, 100);
                    satisKalemSayisi = (int)aTotals.itemCount;
                    satisTahsilat = Utility.ERPTutarAyarla(aTotals.amountToPay, 100);
                    satisNakit = Utility.ERPTutarAyarla(aTotals.cashPaymentAmount, 100);
                    satisKKarti = Utility.ERPTutarAyarla(aTotals.creditCardPaymentAmount, 100);
                    satisFisNoSon = receipt.receiptNo;
                    satisZNoSon = receipt.zNo;
                    return "";
                }
                else return string.Format("HATA=SatisDurumu=Satış durumu alınamadı. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR);
            }
            catch (Exception Ex)
            {
                return string.Format("HATA=SatisDurumu=Satış durumu alınırken bir hata oluştu. Ex: {0}", Ex.Message);
            }
        }

        /// <summary>
        /// Reads the totals of the receipt given by aktifFisNoSon and aktifZNoSon. The sonbelge
        /// totals are copied from aTotals before the result is checked, and the receipt and Z
        /// numbers are copied from the receipt field.
        /// </summary>
        private string SonBelgeDrmSorgula()
        {
            try
            {
                InposSaleReceipt aReceipt = new InposSaleReceipt(aktifFisNoSon, aktifZNoSon, 0, 0);
                InposEcrSaleTotals aTotals = new InposEcrSaleTotals();
                InposExtError hataKodu = InposExt.ReceiptData(FTimeOut, ref aReceipt, ref aTotals);

                genelSonucKodu = (int)hataKodu;
                genelSonucKoduSTR = GetHataDurumMesaji(genelSonucKodu);

                temizleSonBelgeVerileri();

                sonbelgeFisToplami = Utility.ERPTutarAyarla(aTotals.totalAmount, 100);
                sonbelgeKDV = Utility.ERPTutarAyarla(aTotals.totalVat, 100);
                sonbelgeKalemSayisi = (int)aTotals.itemCount;
                sonbelgeTahsilat = Utility.ERPTutarAyarla(aTotals.amountToPay, 100);
                sonbelgeNakit = Utility.ERPTutarAyarla(aTotals.cashPaymentAmount, 100);
                sonbelgeKKarti = Utility.ERPTutarAyarla(aTotals.creditCardPaymentAmount, 100);
                sonbelgeFisNoSon = receipt.receiptNo;
                sonbelgeZNoSon = receipt.zNo;
                if (hataKodu == InposExtError.noError) return "";
                return string.Format("HATA=SonBelgeDrmSorgula=Son belge durumu sorgulanamadı. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR);

            }
            catch (Exception Ex)
            {
                return string.Format("HATA=SonBelgeDrmSorgula=Son belge durumu sorgulanırken bir hata oluştu. Ex: {0}", Ex.Message);
            }
        }

        /// <summary>
        /// Loads the sale XML, archives it, and reads the header from each /WFT/FATURA node; when
        /// there are several nodes, the last one wins. The three total elements are required,
        /// because a missing one throws and the catch returns a HATA line; the others are optional.
        /// It then chooses between receipt and invoice and, for an invoice, asks the operator for
        /// the details.
        /// </summary>
        private string XmlFaturaParse()
        {
            try
            {
                string sonuc = "";
                XMLERPFatura.Load(Utility.prjDosyaYollari.dosyaFatura);
                XmlNodeList ABaslik = XMLERPFatura.SelectNodes("/WFT/FATURA");
                sonuc = SatisDosyasiArsivle();
                if (sonuc != "") return sonuc;
                temizleFaturaMasterVerileri();
                foreach (XmlNode ANode in ABaslik)
                {
                    faturaErpFisToplami = Utility.StrToFloatDef(ANode["NOEND_YZK_TOPLAM_FIS"].InnerText.ToString(), 0);
                    faturaErpOdenenToplam = Utility.StrToFloatDef(ANode["NOEND_YZK_TOPLAM_ODENECEK"].InnerText.ToString(), 0);
                    faturaErpKDVTutari = Utility.StrToFloatDef(ANode["NOEND_YZK_TOPLAM_IND"].InnerText.ToString(), 0);
                    if (ANode["ADI_SOYADI"] != null)
                        faturaErpCariAdi = ANode["ADI_SOYADI"].InnerText.ToString();
                    if (ANode["TICARI_UNVANI"] != null)
                        faturaErpCariUnvani = ANode["TICARI_UNVANI"].InnerText.ToString();

                    if (ANode["VERGI_NO"] != null)
                        faturaTcVergiNo = ANode["VERGI_NO"].InnerText.ToString();
                    if (ANode["NOEND_YZK_EFATURA_DRM"] != null)
                        faturaErpFaturaTipi = Utility.StrToIntDef(ANode["NOEND_YZK_EFATURA_DRM"].InnerText.ToString(), 0);
                    if (ANode["NOEND_YZK_FATURAKESILSIN"] != null)
                        faturaFaturaKesilsin = Utility.StrToIntDef(ANode["NOEND_YZK_FATURAKESILSIN"].InnerText.ToString(), 0);
                    if (ANode["NOEND_YZK_HAREKET_COUNT"] != null)
                        faturaFaturaCount = Utility.StrToIntDef(ANode["NOEND_YZK_HAREKET_COUNT"].InnerText.ToString(), 0);
                }
                faturaErpFaturaTipiSTR = "Fiş";
                // The device's limit replaces the configured one only when it is larger; for
                // example, a device limit of 10000 and a setting of 6900 give 10000.
                if (FOKC_FisLimitiDec != ayarFisLimiti)
                    if (FOKC_FisLimitiDec > ayarFisLimiti) ayarFisLimiti = FOKC_FisLimitiDec;


                #region Fatura bilgilerini parametreye gore ayarlar
                // The sale becomes an invoice when the total exceeds the limit or the XML asks for
                // one; for example, 7500 against 6900 is an invoice, while a total equal to the
                // limit stays a receipt.
                if (faturaErpFisToplami > ayarFisLimiti || faturaFaturaKesilsin == 1)
                {
                    #region parametre
                    faturaErpFaturaTipiSTR = "Fatura";
                    faturaFaturaKesilsin = 1;
                    faturaTcVergiNoTipi = 0;
                    // An empty tax number is replaced by a fixed 11-digit value. A 10-digit number
                    // sets type 1, and any other length gives type 0.
                    if (faturaTcVergiNo.Trim() == "") faturaTcVergiNo = "11111111111";
                    if (faturaTcVergiNo.Length == 10) faturaTcVergiNoTipi = 1;

                    FaturaBilgileri AFaturaBilgileri = new FaturaBilgileri();
                    AFaturaBilgileri.edtTCVergiNo.Text = faturaTcVergiNo;
                    AFaturaBilgileri.comboFaturaTipi.SelectedIndex = faturaErpFaturaTipi;
                    // The invoice type combo is editable only when the XML gave a type above 0.
                    AFaturaBilgileri.comboFaturaTipi.Enabled = faturaErpFaturaTipi > 0;
                    AFaturaBilgileri.comboFisSayisi.SelectedIndex = 0;
                    AFaturaBilgileri.checkIrsaliyeDrm.Checked = false;
                    AFaturaBilgileri.labelFaturaBaslik.Text = "FATURA BİLGİLERİ";

                    // Modal dialog. edtSonuc holds TAMAM only when the operator confirmed; any
                    // other value cancels the sale.
                    AFaturaBilgileri.ShowDialog();

                    faturaFaturaIslemKodu = AFaturaBilgileri.edtSonuc.Text;
                    // Cleared before the dialog's values are read, so no tax number is left over
                    // after a cancel.
                    faturaTcVergiNo = "";
                    if (faturaFaturaIslemKodu == "TAMAM")
                    {
                        faturaErpFaturaTipiSTR = AFaturaBilgileri.comboFaturaTipi.Text.Trim();
                        // IndexOf returns -1 when the chosen text is not one of the combo's items.
                        if (faturaErpFaturaTipiSTR != "")
                            faturaErpFaturaTipi = AFaturaBilgileri.comboFaturaTipi.Items.IndexOf(faturaErpFaturaTipiSTR);

                        faturaTcVergiNo = AFaturaBilgileri.edtTCVergiNo.Text.ToString();

                        faturaTcVergiNoTipi = 0;
                        if (faturaTcVergiNo.Length == 10) faturaTcVergiNoTipi = 1;

                        faturaFaturaNo = AFaturaBilgileri.edtFaturaNo.Text.ToString();
                        // For types above 0, the entered invoice number is replaced by a fixed
                        // value.
                        if (faturaErpFaturaTipi > 0) faturaFaturaNo = "123456";

                        // The slip count is the chosen item's position plus one: the second item
                        // gives 2, and text that is not in the list gives 0.
                        faturaSlipSayisi = AFaturaBilgileri.comboFisSayisi.Items.IndexOf(AFaturaBilgileri.comboFisSayisi.Text.ToString()) + 1;
                        faturaIrsaliyeDrm = AFaturaBilgileri.checkIrsaliyeDrm.Checked ? 1 : 0;
                    }
                    else return "HATA=XmlFaturaParse=Faturalı satış işlemini iptal ettiniz.";
                    #endregion
                }
                #endregion


                return "";

            }
            catch (Exception Ex)
            {
                return "HATA=XmlFaturaParse=Satiş dosyası bilgileri okunurken bir hata oluştu." + Ex.Message;
            }
            finally
            { }
        }

        /// <summary>
        /// Starts an invoice sale. It returns empty on success or a HATA line with the code and
        /// text.
        /// </summary>
        private string FaturaSatisiBaslat()
        {
            try
            {
                InposExtError hataKodu = InposExt.StartSaleWithInvoice(FTimeOut);

                genelSonucKodu = (int)hataKodu;
                genelSonucKoduSTR = GetHataDurumMesaji(genelSonucKodu);

                if (hataKodu != InposExtError.noError) return string.Format("HATA=FaturaSatisiBaslat=Fatura işlemi başlatılamadı. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR);
                return "";
            }
            catch (Exception Ex)
            {
                return string.Format("HATA=FaturaSatisiBaslat=Faturalı işlemi başbaşlatılırken bir hata oluştu. Ex: {0}", Ex.Message);
            }
        }

        /// <summary>
        /// Zeroes the shared receipt numbers, then starts a receipt sale.
        /// </summary>
        private string FisSatisiBaslat()
        {
            receipt.receiptNo = 0;
            receipt.zNo = 0;
            try
            {
                InposExtError hataKodu = InposExt.StartSale(FTimeOut);

                genelSonucKodu = (int)hataKodu;
                genelSonucKoduSTR = GetHataDurumMesaji(genelSonucKodu);

                if (hataKodu != InposExtError.noError) return string.Format("HATA=FisSatisiBaslat=Fiş işlemi başlatılamadı. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR);
                return "";
            }
            catch (Exception Ex)
            {
                return string.Format("HATA=FisSatisiBaslat=Fiş işlemi başbaşlatılırken bir hata oluştu. Ex: {0}", Ex.Message);
            }
        }

        /// <summary>
        /// Adds one payment of aOdemeTutari in device units; aOdemeKodu is cast to PaymentType, and
        /// this form uses 0 for card, 1 for the other payment lines and 4 when the XML has none. On
        /// failure the whole sale is cancelled. The result then contains the cancel error plus the
        /// payment error if cancelling also failed, or a HATA_SOR line otherwise.
        /// </summary>
        private string OdemeKalemiEkle(ushort aOdemeKodu, ulong aOdemeTutari)
        {
            string aSatisIptalMesaj = "";
            string aSatisIptalMesaj2 = "";
            try
            {
                InposExtError hataKodu = InposExt.AddPayment((Inpos.PaymentType)aOdemeKodu, aOdemeTutari);

                genelSonucKodu = (int)hataKodu;
                genelSonucKoduSTR = GetHataDurumMesaji(genelSonucKodu);

                if (hataKodu != InposExtError.noError)
                {
                    aSatisIptalMesaj2 = string.Format("Ödeme işlemi yapılamadı. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR);

                    aSatisIptalMesaj = SatisIptal();
                    if (aSatisIptalMesaj != "") return aSatisIptalMesaj + " " + aSatisIptalMesaj2;
                    return string.Format("HATA=HATA_SOR;OdemeKalemiEkle={0}", aSatisIptalMesaj2);
                }
                return "";
            }
            catch (Exception Ex)
            {
                return string.Format("HATA=HATA_SOR;OdemeKalemiEkle=Ödeme ekleme işleminde bir hata oluştu. Ex: {0}", Ex.Message);
            }
        }

        /// <summary>
        /// Looks up the device unit for an ERP unit name in dosyaEslestirmeler. A ';'-separated
        /// line whose field 0 is '04' and field 3 equals aERPBirim gives field 1 as the unit code,
        /// so '04;3;x;KG' matches 'KG'. It returns 0 when no line matches or the file is missing.
        /// Every non-blank line needs at least four fields, otherwise the exception reaches the
        /// catch in SatisHareketIslemleri.
        /// </summary>
        public ushort GetBirimKodu(string aERPBirim)
        {
            urunBirimNo = 0;
            string aSatir = "";
            ushort Sonuc = 0;
            if (File.Exists(Utility.prjDosyaYollari.dosyaEslestirmeler))
            {
                TStringList ATSbirim = new TStringList();
                ATSbirim.LoadFromFile(Utility.prjDosyaYollari.dosyaEslestirmeler);
                string s = "";
                for (int i = 0; i < ATSbirim.Count; i++)
                {
                    aSatir = ATSbirim[i];
                    aSatir = aSatir.Replace("\0", "");
                    if (aSatir != "")
                    {
                        this.FSatirKodu = aSatir.Trim().Split(FAyracVirgul)[0];
                        s = aSatir.Trim().Split(FAyracVirgul)[3];
                        if (FSatirKodu == "04" && s == aERPBirim)
                        {
                            Sonuc = Utility.StrToUInt16Def(aSatir.Trim().Split(FAyracVirgul)[1], 0);
                            if (aERPBirim == aSatir.Trim().Split(FAyracVirgul)[3]) return Sonuc;
                        }
                    }
                }
            }
            urunBirimNo = Sonuc;
            return Sonuc;
        }

        /// <summary>
        /// Appends the current urun fields to the batch at position count. When the batch already
        /// holds 10 items, nothing is added and the result is still empty, so the caller has to
        /// flush at 10, as SatisHareketIslemleri does.
        /// </summary>
        public string CokluSatisKalemiEkle()
        {
            try
            {
                if (FCokluSatisItems.count < 10)
                {
                    ushort indx = FCokluSatisItems.count;
                    FCokluSatisItems.items[indx].name = urunUrunAdi;
                    FCokluSatisItems.items[indx].unitPrice = urunFiyati;
                    FCokluSatisItems.items[indx].multiplier = urunMiktari;
                    FCokluSatisItems.items[indx].discountRate = urunIndOrani;
                    FCokluSatisItems.items[indx].discountAmount = urunIndTutari;
                    FCokluSatisItems.items[indx].section = (byte)urunKisimNo;
                    FCokluSatisItems.items[indx].unit = (Unit)urunBirimNo;
                    FCokluSatisItems.count++;
                    return "";
                }
                return "";
            }
            catch (Exception Ex)
            {
                return string.Format("HATA=CokluSatisKalemiEkle=Çoklu ürün ekleme işleminde bir hata meydana geldi. Ex: {0}", Ex.Message);
            }
        }

        /// <summary>
        /// Sends the batch with AddMultipleSaleItems, or the current urun fields alone with
        /// AddSaleItem when the batch is empty. On success the running totals come from the
        /// device's reply, and urunHareketTop is set to the receipt total. The batch count is reset
        /// on every path, including failures and exceptions.
        /// </summary>
        public string SatisKalemiEkle()
        {
            try
            {
                InposExtError hataKodu = InposExtError.noError;
                InposEcrSaleTotals aSatisTotaliTotals = new InposEcrSaleTotals();
                if (FCokluSatisItems.count == 0)
                {
                    InposEcrSaleItem aSaleItems;
                    aSaleItems.name = urunUrunAdi;
                    aSaleItems.unitPrice = urunFiyati;
                    aSaleItems.multiplier = urunMiktari;
                    aSaleItems.discountRate = urunIndOrani;
                    aSaleItems.discountAmount = urunIndTutari;
                    aSaleItems.section = (byte)urunKisimNo;
                    aSaleItems.unit = (Unit)urunBirimNo;
                    hataKodu = InposExt.AddSaleItem(FTimeOut, ref aSaleItems, ref aSatisTotaliTotals);
                }
                else
                    hataKodu = InposExt.AddMultipleSaleItems(FTimeOut, ref FCokluSatisItems, ref aSatisTotaliTotals);
                genelSonucKodu = (int)hataKodu;
                genelSonucKoduSTR = GetHataDurumMesaji(genelSonucKodu);

                if (hataKodu == InposExtError.noError)
                {
                    urunFisToplami = Utility.ERPTutarAyarla(aSatisTotaliTotals.totalAmount, 100);
                    urunKDV = Utility.ERPTutarAyarla(aSatisTotaliTotals.totalVat, 100);
                    urunTahsilat = Utility.ERPTutarAyarla(aSatisTotaliTotals.amountToPay, 100);
                    urunNakit = Utility.ERPTutarAyarla(aSatisTotaliTotals.cashPaymentAmount, 100);
                    urunKKarti = Utility.ERPTutarAyarla(aSatisTotaliTotals.creditCardPaymentAmount, 100);
                    urunKalemSayisi = (int)aSatisTotaliTotals.itemCount;
                    urunHareketTop = Utility.ERPTutarAyarla(aSatisTotaliTotals.totalAmount, 100);
                    FCokluSatisItems.count = 0;
                    return "";
                }
                FCokluSatisItems.count = 0;
                return string.Format("HATA=SatisKalemiEkle={0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR);
            }
            catch (Exception Ex)
            {
                FCokluSatisItems.count = 0;
                return string.Format("HATA=SatisKalemiEkle=Satiş ürün ekleme işleminde bir hata meydana geldi. Ex: {0}", Ex.Message);
            }
        }

        /// <summary>
        /// Sends every /WFT/FATURAHAREKET/HAREKET line of the loaded XML. Each line needs a
        /// department from 1 to 8 (-1 or empty is rejected); its name is cut to 25 characters, its
        /// price and discount are scaled by FCarpanTutar, its quantity by FCarpanMiktar, and its
        /// unit is mapped by GetBirimKodu. Lines go out in batches of 10, so 23 lines send two full
        /// batches inside the loop and the last 3 after it. The first failure returns its message,
        /// and the caller then cancels the sale.
        /// </summary>
        public string SatisHareketIslemleri()
        {
            try
            {
                XmlNodeList ABaslik = XMLERPFatura.SelectNodes("/WFT/FATURAHAREKET/HAREKET");
                decimal dDEG = 0;
                string AOdemeMesaj = "";

                string aKisimNo = "";
                temizleFaturaHRVerileri();
                foreach (XmlNode ANode in ABaslik)
                {
                    urunUrunAdi = ANode["STOK_ADI"].InnerText.ToString().Trim();
                    aKisimNo = ANode["NOEND_YZK_DEPARTMAN"].InnerText.ToString().Trim();
                    if (aKisimNo == "-1" || aKisimNo == "")
                    {
                        return string.Format("HATA=SatisHareketEkle=Kısım kodu eşleştirme hatası. {0}", urunUrunAdi);
                    }
                    urunKisimNo = Utility.StrToUInt16Def(aKisimNo, 0);
                    if (urunKisimNo < 1 || urunKisimNo > 8)
                    {
                        return string.Format("HATA=SatisHareketEkle=Kısım kodu eşleştirme hatası. {0}", urunUrunAdi);
                    }

                    urunERPBirimAdi = ANode["BIRIMI_2"].InnerText.ToString();
                    if (urunUrunAdi.Length > 25) urunUrunAdi = urunUrunAdi.Substring(0, 25);
                    dDEG = Utility.StrToFloatDef(ANode["NOEND_YZK_TEMEL_FIYAT"].InnerText.ToString(), 0);
                    urunFiyati = Utility.CihazTutarAyarla64(dDEG, FCarpanTutar);
                    dDEG = Utility.StrToFloatDef(ANode["MIKTARI_2"].InnerText.ToString(), 0);
                    urunMiktari = Utility.CihazTutarAyarla32(dDEG, FCarpanMiktar);
                    dDEG = Utility.StrToFloatDef(ANode["NOEND_YZK_INDIRIMTUTARI"].InnerText.ToString(), 0);
                    urunIndTutari = Utility.CihazTutarAyarla64(dDEG, FCarpanTutar);
                    if (ANode["NOEND_YZK_SATIRTUTARI"] != null)
                        urunErpSatirTutari = Utility.StrToFloatDef(ANode["NOEND_YZK_SATIRTUTARI"].InnerText.Trim().ToString(), 0);
                    urunBirimNo = GetBirimKodu(urunERPBirimAdi);
                    AOdemeMesaj = CokluSatisKalemiEkle();
                    if (AOdemeMesaj != "") return AOdemeMesaj;
                    if (FCokluSatisItems.count == 10)
                    {
                        AOdemeMesaj = SatisKalemiEkle();
                        if (AOdemeMesaj != "") return AOdemeMesaj;
                    }
                }
                if (FCokluSatisItems.count > 0)
                {
                    AOdemeMesaj = SatisKalemiEkle();
                    if (AOdemeMesaj != "") return AOdemeMesaj;
                }

                // Refreshes the sale state so that SatisOdemeEkle starts with this receipt's
                // satisFisNoSon and satisZNoSon. Its result is not checked.
                SatisDurumu();
                if (urunFisToplami > 0)
                    if (urunHareketTop != urunFisToplami) urunHareketTop = urunFisToplami;

                return "";

            }
            catch (Exception Ex)
            {
                return string.Format("HATA=SatisHareketEkle=Satış hareket işleminde bir hata meydana geldi. Ex: {0}", Ex.Message);
            }
        }

        /// <summary>
        /// Cancels the sale on the device and, on success, also empties the item batch.
        /// </summary>
        private string SatisIptal()
        {
            try
            {
                InposExtError hataKodu = InposExt.CancelSale(FTimeOut);

                genelSonucKodu = (int)hataKodu;
                genelSonucKoduSTR = GetHataDurumMesaji(genelSonucKodu);

                if (hataKodu == InposExtError.noError)
                {
                    FCokluSatisItems.count = 0;
                    return "";
                }
                return string.Format("HATA=SatisIptal={0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR);
            }
            catch (Exception Ex)
            {
                return string.Format("HATA=SatisIptal=Satış iptal işlemi yapılırken bir hata oluştu. Ex: {0}", Ex.Message);
            }
        }

        /// <summary>
        /// Ends an invoice sale with the header gathered by XmlFaturaParse or
        /// FaturaCariBilgileriAyarla; the int fields are cast to the library's enums. When
        /// aSadeceMesaj is true, only 'code: text' is returned, which suits the retry loop in
        /// SatisOdemeEkle.
        /// </summary>
        private string FaturaSatisiTamamla(bool aSadeceMesaj)
        {
            try
            {
                InposInvoiceData aInvoice;
                aInvoice.invoiceType = (InvoiceType)faturaErpFaturaTipi;
                aInvoice.noType = (CustomerNoType)faturaTcVergiNoTipi;
                aInvoice.slipCount = (uint)faturaSlipSayisi;
                aInvoice.printDeliveryNote = (uint)faturaIrsaliyeDrm;
                aInvoice.invoiceNo = faturaFaturaNo;
                aInvoice.customerNo = faturaTcVergiNo;

                InposExtError hataKodu = InposExt.EndSaleWithInvoice(ref aInvoice);
                genelSonucKodu = (int)hataKodu;
                genelSonucKoduSTR = GetHataDurumMesaji(genelSonucKodu);
                if (hataKodu == InposExtError.noError)
                {
                    return "";
                }
                else if (aSadeceMesaj)
                    return string.Format("{0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR);
                else
                    return string.Format("HATA=FaturaSatisiTamamla=Satış tamamlama işlemi yapılamadı. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR);
            }
            catch (Exception Ex)
            {
                if (aSadeceMesaj)
                    return string.Format("Ex: {0}", Ex.Message);
                else
                    return string.Format("HATA=FaturaSatisiTamamla=Satış tamamlama işlemi yapılırken bir hata oluştu. Ex: {0}", Ex.Message);
            }
        }

        /// <summary>
        /// Ends the invoice sale. If that fails, it waits while the device is in state 6, polling
        /// every 850 ms (1350 ms after the fifth poll) for at most 51 polls, and then checks the
        /// finished receipt. It returns TAMAM when cash plus card equals a positive total, an IPTAL
        /// line when the total is 0 or less, a HATA_SOR line on other errors, and an empty string
        /// when the last call succeeded but the amounts differ.
        /// </summary>
        public string FaturaliSatisKontrol()
        {
            int sayac = 0;
            string sonuc = "";
            try
            {
                sonuc = FaturaSatisiTamamla(false);
                if (sonuc == "") return "";
                while (genelCihazDrmKodu == 6)
                {
                    YazarkasaDurumu(850);
                    sayac++;
                    if (sayac > 5) Thread.Sleep(500);
                    if (sayac > 50)
                    {
                        return "HATA=FaturaliSatisKontrol=Faturalı satış kontrol işlemi zaman aşımına uğradı.";
                    }
                }
                sonuc = SonBelgeDrmSorgula();
                if (sonuc != "") return sonuc;
                if (sonbelgeNakit + sonbelgeKKarti == sonbelgeFisToplami && sonbelgeFisToplami > 0)
                {
                    return string.Format("TAMAM=TAMAM=OK - {0} satış işlemi tamamlandı.", faturaErpFaturaTipiSTR);
                }
                else
                    if (genelSonucKodu != 0)
                {
                    if (sonbelgeFisToplami <= 0)
                        return string.Format("HATA=IPTAL=IPTAL - {0} satış işlemi iptal edildi.", faturaErpFaturaTipiSTR);
                    else
                    {
                        return string.Format("HATA=HATA_SOR;FaturaliSatisKontrol=Satış işlemi yapılamadı. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR);
                    }
                }
                return "";
            }
            catch (Exception Ex)
            {
                return string.Format("HATA=HATA_SOR;FaturaliSatisKontrol=Faturalı satış kontrolu yapılırken bir hata oluştu. Ex: {0}", Ex.Message);
            }
        }

        /// <summary>
        /// Blocks with the paper dialog until the paper check stops returning 9 or the operator
        /// gives up. Any other dialog result re-checks the paper and waits 500 ms, and an exception
        /// during the check restores the earlier codes, which keeps the loop going if they were 9.
        /// It returns 0 after a final 2-second wait.
        /// </summary>
        private int OzelKagitDegistirmeIslemi()
        {
            int totSonucKodu = genelSonucKodu;
            string totSonucMesaji = genelSonucKoduSTR;

            do
            {
                FBilgiEkrani AYeniBilgiEkrani = new FBilgiEkrani();
                AYeniBilgiEkrani.labelAciklamaBaslik.Text = "..... CİHAZDA KAĞIT BİTTİ ..... ";
                AYeniBilgiEkrani.labelGenelAciklama.Text = "Lütfen cihaz üzerinden kağıt değiştirme işlemini tamamlayın ve 'Kontrollü İşleme Devam Et' butonuna basın. Sistem kağıt kontrolunu yenileyecek ve sorun giderimiş ise işleminize devam edilecektir. Kağıt sorunu giderilmemiş ise aynı ekran yine karşınıza çıkacaktır. 'Vazgeç' derseniz işleminiz mevcut durumuyla devam edecektir.";
                AYeniBilgiEkrani.ShowDialog();

                int newSonuc = 0;
                newSonuc = AYeniBilgiEkrani.newBilgiEkraniSonucu;
                // 9 is the dialog's give-up result. The codes from before the dialog are restored
                // and the caller continues as it was.
                if (newSonuc == 9)
                {
                    Thread.Sleep(3000);
                    genelSonucKodu = totSonucKodu;
                    genelSonucKoduSTR = totSonucMesaji;
                    return 99;
                }
                else
                {
                    try
                    {
                        InposExtError hataKodu = InposExt.CheckPrinterPaper(FTimeOut);
                        genelSonucKodu = (int)hataKodu;
                        genelSonucKoduSTR = GetHataDurumMesaji(genelSonucKodu);
                        Thread.Sleep(500);
                    }
                    catch (Exception)
                    {
                        genelSonucKodu = totSonucKodu;
                        genelSonucKoduSTR = totSonucMesaji;
                    }
                }
            } while (genelSonucKodu == 9);
            Thread.Sleep(2000);
            return 0;
        }

        /// <summary>
        /// Same query as SonBelgeDrmSorgula, but for the given receipt and Z number; SatisOdemeEkle
        /// uses it. Its messages have no HATA prefix, and the caller only tests them for emptiness.
        /// </summary>
        private string GetMakbuzBilgileri(uint aReceiptNo, uint aZNo)
        {
            try
            {
                InposSaleReceipt aReceipt = new InposSaleReceipt(aReceiptNo, aZNo, 0, 0);
                InposEcrSaleTotals aTotals = new InposEcrSaleTotals();
                InposExtError hataKodu = InposExt.ReceiptData(FTimeOut, ref aReceipt, ref aTotals);

                genelSonucKodu = (int)hataKodu;
                genelSonucKoduSTR = GetHataDurumMesaji(genelSonucKodu);

                temizleSonBelgeVerileri();

                sonbelgeFisToplami = Utility.ERPTutarAyarla(aTotals.totalAmount, 100);
                sonbelgeKDV = Utility.ERPTutarAyarla(aTotals.totalVat, 100);
                sonbelgeKalemSayisi = (int)aTotals.itemCount;
                sonbelgeTahsilat = Utility.ERPTutarAyarla(aTotals.amountToPay, 100);
                sonbelgeNakit = Utility.ERPTutarAyarla(aTotals.cashPaymentAmount, 100);
                sonbelgeKKarti = Utility.ERPTutarAyarla(aTotals.creditCardPaymentAmount, 100);
                sonbelgeFisNoSon = receipt.receiptNo;
                sonbelgeZNoSon = receipt.zNo;
                if (hataKodu == InposExtError.noError) return "";
                return string.Format("Belge durumu sorgulanamadı. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR);
            }
            catch (Exception Ex)
            {
                return string.Format("Belge durumu sorgulanırken bir hata oluştu. Ex: {0}", Ex.Message);
            }
        }
        #endregion

        #region Fatura söz konusu ise Tüm buttonlar
        /// <summary>
        /// Opens the invoice dialog with the current header, using aFaturaBaslik as the title when
        /// it is not empty. It returns TAMAM and stores the entered values, or VAZGEC on cancel.
        /// Before the dialog it marks the sale as an invoice and fills an empty tax number with a
        /// fixed 11-digit value, which remains after a cancel.
        /// </summary>
        public string FaturaCariBilgileriAyarla(string aFaturaBaslik)
        {
            faturaErpFaturaTipiSTR = "Fatura";
            faturaFaturaKesilsin = 1;
            faturaTcVergiNoTipi = 0;
            if (faturaTcVergiNo.Trim() == "") faturaTcVergiNo = "11111111111";
            if (faturaTcVergiNo.Length == 10) faturaTcVergiNoTipi = 1;

            FaturaBilgileri AFaturaBilgileri = new FaturaBilgileri();
            AFaturaBilgileri.edtTCVergiNo.Text = faturaTcVergiNo;
            AFaturaBilgileri.comboFaturaTipi.SelectedIndex = faturaErpFaturaTipi;
            AFaturaBilgileri.comboFaturaTipi.Enabled = faturaErpFaturaTipi > 0;
            AFaturaBilgileri.comboFisSayisi.SelectedIndex = 0;
            AFaturaBilgileri.checkIrsaliyeDrm.Checked = false;
            AFaturaBilgileri.labelFaturaBaslik.Text = "FATURA BİLGİLERİ";
            if (aFaturaBaslik != "") AFaturaBilgileri.labelFaturaBaslik.Text = aFaturaBaslik;
            AFaturaBilgileri.ShowDialog();

            faturaFaturaIslemKodu = AFaturaBilgileri.edtSonuc.Text;
            if (faturaFaturaIslemKodu == "TAMAM")
            {
                faturaErpFaturaTipiSTR = AFaturaBilgileri.comboFaturaTipi.Text.Trim();
                if (faturaErpFaturaTipiSTR != "")
                    faturaErpFaturaTipi = AFaturaBilgileri.comboFaturaTipi.Items.IndexOf(faturaErpFaturaTipiSTR);

                faturaTcVergiNo = AFaturaBilgileri.edtTCVergiNo.Text.ToString();
                faturaTcVergiNoTipi = 0;
                if (faturaTcVergiNo.Length == 10) faturaTcVergiNoTipi = 1;

                faturaFaturaNo = AFaturaBilgileri.edtFaturaNo.Text.ToString();
                if (faturaErpFaturaTipi > 0) faturaFaturaNo = "123456";
                faturaSlipSayisi = AFaturaBilgileri.comboFisSayisi.Items.IndexOf(AFaturaBilgileri.comboFisSayisi.Text.ToString()) + 1;
                faturaIrsaliyeDrm = AFaturaBilgileri.checkIrsaliyeDrm.Checked ? 1 : 0;
            }
            else return "VAZGEC";
            return "TAMAM";
        }

        /// <summary>
        /// Adds the payments from /WFT/KAPALIFATURA/HAREKET and checks them against the receipt.
        /// ISLEM_TURU 6 becomes a card payment (type 0) followed by polling, and every other code
        /// is sent as type 1; ISLEM_TURU and KPB_ATUT keep the previous node's values when absent.
        /// With no payment nodes, one type-4 payment of urunHareketTop is added. It then waits,
        /// rereads the receipt and returns empty when the paid amount covers the total, after
        /// finishing an invoice if one is due.
        /// </summary>
        public string SatisOdemeEkle()
        {
            try
            {
                XmlNodeList ABaslik = XMLERPFatura.SelectNodes("/WFT/KAPALIFATURA/HAREKET");

                FKKartOdemeVar = false;
                ushort dOdemeKodu = 0;
                ulong dBlBankaKodu = 0;
                string s = "";
                decimal dDEG = 0;
                string aOdemeMesaj = "";

                bool aTamamBul = false;
                bool aDeviceSaleState = false;
                bool aDevicePrinting = false;
                bool aHabericerdi = false;
                bool aIslemHatasi = false;

                urunFisTopFark = 0;
                bool aOdemeTamEkleme = false;
                decimal aOdenenTutar = faturaErpOdenenToplam;
                decimal aToplamOdeme = 0;
                uint aReceiptNo = 0;
                uint aZNo = 0;

                // Receipt and Z numbers of this sale, filled by the SatisDurumu call at the end of
                // SatisHareketIslemleri.
                aReceiptNo = satisFisNoSon;
                aZNo = satisZNoSon;

                foreach (XmlNode ANode in ABaslik)
                {
                    dBlBankaKodu = 0; s = "";
                    aOdemeTamEkleme = true;
                    if (ANode["ISLEM_TURU"] != null) dOdemeKodu = Utility.StrToUInt16Def(ANode["ISLEM_TURU"].InnerText.ToString(), 0);
                    if (ANode["BLBNHSKODU"] != null) dBlBankaKodu = Utility.StrToUInt64Def(ANode["BLBNHSKODU"].InnerText.ToString(), 0);
                    if (ANode["POS_DETAY"] != null) s = ANode["POS_DETAY"].InnerText.ToString();
                    if (ANode["KPB_ATUT"] != null) dDEG = Utility.StrToFloatDef(ANode["KPB_ATUT"].InnerText.ToString(), 0);

                    // Running sum of the amounts sent so far. It is compared with the receipt's
                    // cash plus card to see whether the device has taken them.
                    aToplamOdeme += dDEG;

                    if (dOdemeKodu == 6)
                        FKKartOdemeVar = true;
                    // Refreshes the sale totals and numbers before each payment is added.
                    SatisDurumu();
                    #region Nakit veya Kredi Kartı ödemesini yapar
                    if (dOdemeKodu != 6)
                    {
                        aOdemeMesaj = OdemeKalemiEkle(1, Utility.CihazTutarAyarla64(dDEG, FCarpanTutar));
                    }
                    else
                    {
                        aOdemeMesaj = OdemeKalemiEkle(0, Utility.CihazTutarAyarla64(dDEG, FCarpanTutar));
                        // Polls after a card payment while the device is still in a sale,
                        // printing, error or disconnected state. It leaves as soon as the paid
                        // total matches or the device reaches state 7 or another state, and
                        // after 50 polls, the last 45 with another 500 ms each.
                        int sayac = 0;
                        while (true)
                        {
                            // The receipt totals are reread each round, and the loop ends as soon
                            // as the device's cash plus card equals everything sent; for example,
                            // payments of 40 and 60 end it once the receipt shows 100.
                            aOdemeMesaj = GetMakbuzBilgileri(aReceiptNo, satisZNoSon);
                            if (aToplamOdeme == sonbelgeNakit + sonbelgeKKarti) break;
                            SatisDurumu();
                            genelSatisHataKodu = genelSonucKodu;
                            genelSatisHataAdi = genelSonucKoduSTR;

                            YazarkasaDurumu(200);

                            genelCihazHataKodu = genelSonucKodu;
                            genelCihazHataAdi = genelSonucKoduSTR;

                            aHabericerdi = (satisNakit + satisKKarti >= urunHareketTop && satisFisToplami > 0);
                            // Conditions that keep the loop polling: device state 5 or 6 with sale
                            // state 1, 3 or 6, device state 10, or code 2 from the state query.
                            aDeviceSaleState = (genelCihazDrmKodu == 5 || genelCihazDrmKodu == 6) && (genelSatisDrmKodu == 1 || genelSatisDrmKodu == 3);
                            aDevicePrinting = (genelCihazDrmKodu == 5 || genelCihazDrmKodu == 6) && genelSatisDrmKodu == 6;
                            aIslemHatasi = genelCihazDrmKodu == 10;
                            aTamamBul = false;
                            if (genelCihazDrmKodu == 7) break;
                            if (aDeviceSaleState || aDevicePrinting || aIslemHatasi || (genelCihazHataKodu == 2)) aTamamBul = true;
                            if (!aTamamBul) break;
                            sayac++;
                            if (sayac > 5) Thread.Sleep(500);
                            if (sayac > 50) break;
                        }
                        // If the device has taken less than was sent but is in state 5, 6 or 7,
                        // the remaining payment lines are skipped.
                        if (aToplamOdeme > sonbelgeNakit + sonbelgeKKarti &&
                            (genelCihazDrmKodu == 7 || genelCihazDrmKodu == 5 || genelCihazDrmKodu == 6))
                        {
                            break;
                        }
                    }
                    #endregion
                }
                // Every loop pass sets aOdemeTamEkleme, so it is false only when the XML had no
                // payment nodes.
                if (!aOdemeTamEkleme)
                {
                    aOdemeMesaj = OdemeKalemiEkle(4, Utility.CihazTutarAyarla64(urunHareketTop, FCarpanTutar));
                }
                Thread.Sleep(2000);
                // Waits 2 s plus 160 ms per line before reading the receipt; for example, 10 lines
                // give 2000 + 1600 = 3600 ms.
                int aBekleme = faturaFaturaCount * 160;
                Thread.Sleep(aBekleme);
                aOdemeMesaj = GetMakbuzBilgileri(aReceiptNo, aZNo);
                if (aOdemeMesaj == "")
                {
                    // The payment is accepted when cash plus card, or the amount to pay, reaches
                    // the line total and the receipt total is positive.
                    if ((sonbelgeNakit + sonbelgeKKarti >= urunHareketTop || sonbelgeTahsilat >= urunHareketTop) && sonbelgeFisToplami > 0)
                    {
                        if (faturaFaturaKesilsin == 1)
                        {
                            // Retries EndSaleWithInvoice until it succeeds or leaves
                            // genelSonucKodu at 0. After a failure the tax number is cleared, so
                            // the next pass reopens the dialog; the dialog refills an empty
                            // number, so a cancel leads to another completion attempt with that
                            // value.
                            while (true)
                            {
                                aOdemeMesaj = "";
                                if (faturaTcVergiNo == "") aOdemeMesaj = FaturaCariBilgileriAyarla("Hatalı fatura bilgisi. Lütfen doğru bilgi girişi yapınız.");
                                else
                                    aOdemeMesaj = "TAMAM";
                                if (aOdemeMesaj == "TAMAM")
                                {
                                    s = FaturaSatisiTamamla(true);
                                    if (s != "" && genelSonucKodu != 0)
                                    {
                                        faturaTcVergiNo = "";
                                    }
                                    else
                                        break; // While
                                }
                            } // While sonu...
                        }
                        return "";
                    }
                    else
                        return string.Format("HATA=HATA_SOR;Satiş İşlemleri=Ödeme işlemi gerçekleşmedi.");
                }
                else
                    if ((genelCihazDrmKodu == 5 || genelCihazDrmKodu == 6) && ((sonbelgeNakit + sonbelgeKKarti) > 0))
                {
                    aOdemeMesaj = SatisIptal();
                    if (aOdemeMesaj != "" && genelSonucKodu != 0) return string.Format("HATA=HATA_SOR;OdemeKalemiEkle=Ödeme işlemi tamamlanamadı. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR);
                }
                else
                {
                    // Code 8 with sale state 3 is reported as a cancelled sale without the
                    // HATA_SOR tag, while code 8 with any other sale state keeps the tag.
                    if (genelSonucKodu == 8 && genelSatisDrmKodu == 3)
                    {
                        return "HATA=OdemeKalemiEkle=Satış işlemi iptal edildi.";
                    }
                    else
                        if (genelSonucKodu == 8)
                        return "HATA=HATA_SOR;OdemeKalemiEkle=Ödeme işlemi tamamlanamadı.";
                }

                return string.Format("HATA=HATA_SOR;Satiş İşlemleri=Ödeme işlemi gereçekleşmedi.");

            }
            catch (Exception Ex)
            {
                return string.Format("HATA=HATA_SOR;OdemeKalemiEkle=Ödeme ekleme işleminde bir hata oluştu. Ex: {0}", Ex.Message);
            }
        }

        /// <summary>
        /// Runs one SATISGONDER command end to end and returns its result line. The steps, in
        /// order: parse and archive the XML, check paper, read the device state, cancel a sale left
        /// in state 5 or 6, log the cashier in at state 4, demand a Z report at state 9 when the
        /// last one is 24 hours old or more, then in states 1, 5, 6 or 7 start a receipt or invoice
        /// sale, send the lines and add the payments. A step's string counts as an error only when
        /// genelSonucKodu is non-zero, except for the parse, paper, Z report and line steps, which
        /// stop on any non-empty string.
        /// </summary>
        public string SatisGonderimIslemleri()
        {
            if (!File.Exists(Utility.prjDosyaYollari.dosyaFatura))
                return "HATA=Genel=Eksik Dosya. " + Utility.prjDosyaYollari.dosyaFatura;
            else
            {

                string sonuc = "";
                TextBoxAciklamaTemizle();

                #region Değerleri Default değerlere ayarla
                aktifFisNoSon = 0;
                aktifZNoSon = 0;
                #endregion
                try
                {
                    #region İlk Satış Dosyasını okur
                    sonuc = XmlFaturaParse();
                    if (sonuc != "") return sonuc;
                    #endregion


                    #region Kağıt Kontrolü
                    sonuc = KagitKontrolu();
                    if (sonuc != "") return sonuc;
                    #endregion


                    sonuc = YazarkasaDurumu(100);
                    if (sonuc != "" && genelSonucKodu != 0) return sonuc;

                    if (genelCihazDrmKodu == 5 || genelCihazDrmKodu == 6)
                    {
                        sonuc = SatisIptal();
                        if (sonuc != "" && genelSonucKodu != 0) return sonuc;
                        sonuc = YazarkasaDurumu(100);
                        if (sonuc != "" && genelSonucKodu != 0) return sonuc;
                    }

                    if (genelSonucKodu == 0 && genelCihazDrmKodu == 4)
                    {
                        sonuc = KasiyerGirisiYap();
                        if (sonuc != "" && genelSonucKodu != 0) return sonuc;
                        sonuc = YazarkasaDurumu(100);
                        if (sonuc != "" && genelSonucKodu != 0) return sonuc;
                    }

                    if (genelCihazDrmKodu == 9)
                    {
                        GetZRaporZamani();
                        // For example, a last Z at 10:00 and a device clock at 11:00 the next day
                        // is 25 hours, so a Z report is requested and this sale is refused. State
                        // 9 with a younger Z report ends in the last else with the state code.
                        if (raporZRaporTarihiINT > 0 && raporZRaporTarihiDATE.AddHours(1 * 24) <= raporCihazTarihiDATE)
                        {
                            sonuc = ZRaporuAl();
                            if (sonuc != "") return sonuc;
                            return "HATA=ZRaporuAl=ZRaporu alınmadan satış işlemi yapılamaz. Cihaza ZRaporu alma isteği gönderilmiştir. Lütfen cihaz üzerindeki işlemleri tamamlayınız.";
                        }
                    }

                    // Only states 1, 5, 6 and 7 can start a sale. Any other state, including 4
                    // after a login that left it unchanged, ends in the last else with the call or
                    // state code.
                    if (genelCihazDrmKodu == 1 || genelCihazDrmKodu == 5 || genelCihazDrmKodu == 6 || genelCihazDrmKodu == 7)
                    {
                        if (!GetKasaDurumKontrolOnayi(genelCihazDrmKodu))
                        {
                            return "HATA=SatisGonderimIslemleri=" + string.Format("Bu işlem için cihaz uygun konumda değil. " + "{0}: {1}", genelCihazDrmKodu.ToString(), genelCihazDrmKoduSTR);
                        }
                        #region Fiş tipine göre işlem tamamlanır
                        if (faturaFaturaKesilsin == 1)
                        {
                            sonuc = FaturaSatisiBaslat();
                            // A half-second pause follows the invoice start before the state is
                            // read.
                            Thread.Sleep(500);
                        }
                        else
                        {
                            sonuc = FisSatisiBaslat();
                        }
                        if (sonuc != "" && genelSonucKodu != 0) return sonuc;
                        sonuc = YazarkasaDurumu(100);
                        if (sonuc != "" && genelSonucKodu != 0) return sonuc;
                        #endregion

                        // After the start, the device must be in state 5 or 6 to take lines;
                        // otherwise the call error or the state error is returned.
                        if (genelCihazDrmKodu == 5 || genelCihazDrmKodu == 6)
                        {
                            #region Satış hareketlerini Ekle
                            sonuc = SatisHareketIslemleri();
                            if (sonuc != "")
                            {
                                // A failed line step cancels the sale, and both messages are
                                // returned if the cancel fails too.
                                string s1 = SatisIptal();
                                if (s1 != "") return sonuc + " " + s1;
                                return sonuc;
                            }
                            #endregion
                            #region Ödemesi yapılır
                            FKKartOdemeVar = false;
                            string s2 = SatisOdemeEkle();
                            if (s2.Trim() == "")
                            {
                                // Waits 160 ms per line, at least 1 s, before checking paper: 3
                                // lines give 480, raised to 1000, while 12 lines give 1920.
                                int aBekleme = faturaFaturaCount * 160;
                                if (aBekleme < 1000) aBekleme = 1000;
                                Thread.Sleep(aBekleme);
                                sonuc = KagitKontrolu();
                                // A paper-out found after printing shows the window and the paper
                                // dialog, but the sale is still reported as done.
                                if (genelSonucKodu == 9)
                                {
                                    UygulamaGizleGoster(1);
                                    OzelKagitDegistirmeIslemi();
                                }
                                return string.Format("TAMAM=TAMAM={0} satış işlemi tamamlandı.", faturaErpFaturaTipiSTR);
                            }
                            else
                            {
                                // After a failed payment step, a receipt sale (not an invoice)
                                // that already holds payments is cancelled.
                                if ((sonbelgeNakit + sonbelgeKKarti) > 0)
                                    if (faturaFaturaKesilsin != 1)
                                    {
                                        string aIptal = SatisIptal();
                                        if (aIptal != "") return s2 + " " + string.Format("Hatalı ödeme iptal işlemi yapılamadı. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR);
                                    }
                                return s2;
                            } // s <> ''
                            #endregion
                        }
                        else
                        {
                            if (genelSonucKodu != 0) return string.Format("HATA=SatisGonderimIslemleri= {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR);
                            return string.Format("HATA=SatisGonderimIslemleri=Yazarkasada işlem mevcut. {0}: {1}", genelCihazDrmKodu.ToString(), genelCihazDrmKoduSTR);
                        }
                    }
                    else
                    {
                        if (genelSonucKodu != 0) return string.Format("HATA=SatisGonderimIslemleri={0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR);
                        return string.Format("HATA=SatisGonderimIslemleri={0}: {1}", genelCihazDrmKodu.ToString(), genelCihazDrmKoduSTR);
                    }
                }
                catch (Exception Ex)
                {
                    return string.Format("HATA=Satış İşlemi=Ex: {0}", Ex.Message);
                }
                finally
                { }
            }
        }
        #endregion

        #region Timer'i kullanarak işlem
        /// <summary>
        /// Runs every second on the UI thread and drives the service. The first tick after start-up
        /// connects. Later ticks, when connected and idle, look for the command file; the timer is
        /// stopped while a command runs, and the files are removed afterwards so the command is not
        /// taken again. A tick that finds no connection while idle writes a BAGLANTIYOK result,
        /// once per tick.
        /// </summary>
        void TimerSatisTick(object sender, EventArgs e)
        {
            try
            {
                if (kontrolProgramIlkAcildi && !kontrolSatisIslemiVar && !kontrolGenelIslemVar)
                {
                    // The flags are set before BaglantiVeFormLoadAyarlari, so the next tick does
                    // not start a second connection while the task runs; the connection task
                    // clears kontrolGenelIslemVar when it finishes.
                    kontrolProgramIlkAcildi = false;
                    kontrolGenelIslemVar = true;
                    BaglantiVeFormLoadAyarlari();
                }
                else
                {
                    if (kontrolBaglantiVar && File.Exists(Utility.prjDosyaYollari.dosyaIslemKodu) && !kontrolSatisIslemiVar && !kontrolGenelIslemVar)
                    {
                        kontrolSatisIslemiVar = true;
                        timerSatis.Enabled = false;
                        TextBoxAciklamaTemizle();
                        if (IslemKoduDoyasiYukle(true))
                        {
                            textboxLog.Clear();
                            SatisOncesiTemizlik();
                            try
                            {
                                // Only SATISGONDER is acted on. Any other command code is removed
                                // in the finally block without a result line.
                                if (FIslemKodu == "SATISGONDER")
                                {
                                    // An empty result is replaced by a HATA line before it is
                                    // written.
                                    FSatisIslemSonucu = SatisGonderimIslemleri();
                                    if (FSatisIslemSonucu != "")
                                        SonucMesajAyarla(true, true, FSatisIslemSonucu);
                                    else
                                        SonucMesajAyarla(true, true, "HATA=TimerSatisTick=Satış işlem sonuc bilgisi alınamadı.");
                                }
                            }
                            finally
                            {
                                SatisSonrasiTemizlik();
                                if (FIslemKodu == "SATISGONDER")
                                    if (File.Exists(Utility.prjDosyaYollari.dosyaFatura)) File.Delete(Utility.prjDosyaYollari.dosyaFatura);
                                kontrolSatisIslemiVar = false;
                                timerSatis.Enabled = true;
                            }
                        }
                        // The busy flags and the timer are reset here as well, which also covers
                        // the path where the command file could not be loaded.
                        kontrolSatisIslemiVar = false;
                        kontrolGenelIslemVar = false;
                        timerSatis.Enabled = true;
                    }
                }
                // kontrolProgramIlkAcildi has to be false here, so no message is written before
                // the first connection attempt has started.
                if (!kontrolBaglantiVar && !kontrolSatisIslemiVar && !kontrolGenelIslemVar && !kontrolProgramIlkAcildi)
                {
                    SatisSonrasiTemizlik();
                    kontrolSatisIslemiVar = false;
                    kontrolGenelIslemVar = false;
                    kontrolProgramIlkAcildi = false;
                    timerSatis.Enabled = true;
                    SonucMesajAyarla(true, true, "HATA=BAGLANTIYOK=ÖKC bağlantısı mevcut değil.");
                }
            }
            catch (Exception)
            {
                // On an exception, the command file is removed and all flags are cleared. With
                // kontrolProgramIlkAcildi false, the next tick does not reconnect but reports
                // BAGLANTIYOK if there is no connection.
                SatisSonrasiTemizlik();
                if (FIslemKodu == "FATURAFIS_GONDER")
                    if (File.Exists(Utility.prjDosyaYollari.dosyaFatura)) File.Delete(Utility.prjDosyaYollari.dosyaFatura);

                kontrolSatisIslemiVar = false;
                kontrolGenelIslemVar = false;
                kontrolProgramIlkAcildi = false;
                timerSatis.Enabled = true;
            }
        }
        #endregion

        #region Kontroller ekranı

        /// <summary>
        /// Shows the state query result on the Kontroller tab. YazarkasaDurumu returns a non-empty
        /// string on success too, so the genelSonucKodu test picks the branch, and a non-zero code
        /// fills only the error label.
        /// </summary>
        void BtnYazarkasaDrmClick(object sender, EventArgs e)
        {
            string aMesaj = "";
            labelYKasaHataDrm.Text = "";
            labelYazarkasaDrm.Text = "";
            aMesaj = YazarkasaDurumu(100);
            if (aMesaj != "" && genelSonucKodu != 0) labelYKasaHataDrm.Text = string.Format("{0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR);
            else
            {
                labelYKasaHataDrm.Text = string.Format("{0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR);
                labelYazarkasaDrm.Text = string.Format("{0}: {1}", genelCihazDrmKodu.ToString(), genelCihazDrmKoduSTR);
            }
        }

        /// <summary>
        /// Same pattern for SaleState. The amounts are shown in the current culture's number
        /// format.
        /// </summary>
        void BtnSatisDrmClick(object sender, EventArgs e)
        {
            string aMesaj = "";
            labelSatisHataDrm.Text = "";
            labelSatisDrm.Text = "";
            labelFisToplami.Text = "";
            labelTahsilat.Text = "";
            labelNakit.Text = "";
            labelKrediKarti.Text = "";
            aMesaj = SatisDurumu();
            if (aMesaj != "" && genelSonucKodu != 0) labelSatisHataDrm.Text = string.Format("{0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR);
            else
            {
                labelSatisHataDrm.Text = string.Format("{0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR);
                labelSatisDrm.Text = string.Format("{0}: {1}", genelSatisDrmKodu.ToString(), genelSatisDrmKoduSTR);
                labelFisToplami.Text = satisFisToplami.ToString();
                labelTahsilat.Text = satisTahsilat.ToString();
                labelNakit.Text = satisNakit.ToString();
                labelKrediKarti.Text = satisKKarti.ToString();
            }
        }

        /// <summary>
        /// Same pattern for the finished-receipt query of SonBelgeDrmSorgula.
        /// </summary>
        void BtnSonBelgeDrmClick(object sender, EventArgs e)
        {
            string aMesaj = "";
            labelSonBelgeHataDrm.Text = "";
            labelSonBelgeFisTop.Text = "";
            labelSonBelgeTahsilat.Text = "";
            labelSonBelgeNakit.Text = "";
            labelSonBelgeKKarti.Text = "";
            aMesaj = SonBelgeDrmSorgula();
            if (aMesaj != "" && genelSonucKodu != 0) labelSonBelgeHataDrm.Text = string.Format("{0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR);
            else
            {
                labelSonBelgeHataDrm.Text = string.Format("{0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR);
                labelSonBelgeFisTop.Text = sonbelgeFisToplami.ToString();
                labelSonBelgeTahsilat.Text = sonbelgeTahsilat.ToString();
                labelSonBelgeNakit.Text = sonbelgeNakit.ToString();
                labelSonBelgeKKarti.Text = sonbelgeKKarti.ToString();
            }
        }


        /// <summary>
        /// Shows the code, its text and the returned message together. A paper-out opens the change
        /// dialog before the label is set.
        /// </summary>
        void BtnKagitKontrolClick(object sender, EventArgs e)
        {
            string aMesaj = "";
            labelKagitHataDrm.Text = "";
            aMesaj = KagitKontrolu();
            labelKagitHataDrm.Text = string.Format("{0}: {1} - {2}", genelSonucKodu.ToString(), genelSonucKoduSTR, aMesaj);
        }

        /// <summary>
        /// Locks the device keys only when connected and idle, calling BlockEcrKeys on the UI
        /// thread; otherwise it tells the user which condition failed.
        /// </summary>
        void BtnTuslariKilitleClick(object sender, EventArgs e)
        {
            if (kontrolBaglantiVar && !kontrolSatisIslemiVar && !kontrolGenelIslemVar)
            {
                try
                {
                    InposExtError hataKodu = InposExtError.noError;
                    hataKodu = InposExt.BlockEcrKeys();

                    genelSonucKodu = (int)hataKodu;
                    genelSonucKoduSTR = GetHataDurumMesaji(genelSonucKodu);

                    if (hataKodu == InposExtError.noError)
                        MessageBox.Show("Cihaz tuşları kilitlendi.");
                    else
                        MessageBox.Show(string.Format("Cihaz tuş kilitleme işlemi yapılamadı. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR));
                }
                catch (Exception Ex)
                {
                    MessageBox.Show("Cihaz tuş kilitleme işlemi yapılırken bir hata oluştu. Ex: " + Ex.Message);
                }
            }
            else
            {
                if (kontrolSatisIslemiVar || kontrolGenelIslemVar)
                    MessageBox.Show("Cihaz meşgül lütfen daha sonra tekrar deneyiniz.");
                else
                    if (!kontrolBaglantiVar)
                    MessageBox.Show("Cihaz bağlantısı yok. Lütfen öncelikle bağlantı sağlayınız.");
            }
        }

        /// <summary>
        /// Mirror of BtnTuslariKilitleClick that calls UnblockEcrKeys under the same conditions.
        /// </summary>
        void BtnTusKilidiAcClick(object sender, EventArgs e)
        {
            if (kontrolBaglantiVar && !kontrolSatisIslemiVar && !kontrolGenelIslemVar)
            {
                try
                {
                    InposExtError hataKodu = InposExtError.noError;
                    hataKodu = InposExt.UnblockEcrKeys();

                    genelSonucKodu = (int)hataKodu;
                    genelSonucKoduSTR = GetHataDurumMesaji(genelSonucKodu);

                    if (hataKodu == InposExtError.noError)
                        MessageBox.Show("Cihaz tuş kilidi açıldı.");
                    else
                        MessageBox.Show(string.Format("Cihaz tuş kilidi açma işlemi yapılamadı. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR));
                }
                catch (Exception Ex)
                {
                    MessageBox.Show("Cihaz tuş kilidi açma işlemi yapılırken bir hata oluştu. Ex: " + Ex.Message);
                }
            }
            else
            {
                if (kontrolSatisIslemiVar || kontrolGenelIslemVar)
                    MessageBox.Show("Cihaz meşgül lütfen daha sonra tekrar deneyiniz.");
                else
                    if (!kontrolBaglantiVar)
                    MessageBox.Show("Cihaz bağlantısı yok. Lütfen öncelikle bağlantı sağlayınız.");
            }
        }
        #endregion
    }
}
