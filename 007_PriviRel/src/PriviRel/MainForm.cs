/*
 * Runs a tray form that watches for a command file and drives a fiscal device through m_xFloppy:
 * it prints receipts or invoices from an XML sale file, starts documents, or exports department
 * and VAT definitions. TimerSatisTick fires every second; its first run loads settings and
 * connects on background tasks. Later runs, when connected and idle, load the command, switch the
 * device mode, dispatch the command and delete the input files in a finally block. A sale goes
 * through SatisGonderimIslemleri: master data, then start or retype the document, then items and
 * payments, with BelgeIptal cancelling on failure. Device calls are followed by
 * OKCHataKoduBilgiAyarla, which copies the last response into genelSonucKodu and genelSonucKoduSTR
 * for the callers to test. Results go out as "KIND=Source=Text" lines through SonucMesajAyarla.
 * kontrolSatisIslemiVar and kontrolGenelIslemVar keep timers and buttons from overlapping device
 * work.
 */
using System;
using System.IO;
using System.Xml;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Reflection;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using Edata.Floppy;
using Edata.Floppy.DataModel;

using VCLClasses;
using PriviRel.Utility;
using static PriviRel.Utility.Utility;
using PriviRel;

namespace PriviRel
{
    public partial class MainForm : Form
    {

        #region Private Objects

        /// <summary>
        /// Device connection object used by every fiscal call. OKCBaglantiIslemleri replaces it on
        /// each (re)connect, so code outside that method must not cache it.
        /// </summary>
        private Edata.Floppy.Floppy m_xFloppy = null;

        /// <summary>
        /// Buffer of item entries for the next bSaleBatchItems call. XMLSatisHareketIslemleri
        /// clears it at the start and after each batch is sent.
        /// </summary>
        public System.Collections.Generic.List<SoldItemEntry> soldBatchItemSale = new System.Collections.Generic.List<SoldItemEntry>();

        #endregion

        #region Proje Screen Variables
        /// <summary>
        /// Last mode as tracked by this form, not read back from the device on each use.
        /// ModDegistir and GetOKCDurumu set it, and TimerSatisModuTick uses it to decide whether to
        /// return the device to sales mode.
        /// </summary>
        enumMODLAR enumAktifMod = enumMODLAR.modNONE;
        string enumAktifModAdi = string.Empty;
        #endregion

        #region Variables

        /// <summary>
        /// Field separator for the settings, command and mapping files. Each line is split on ';'
        /// and fields are picked by index.
        /// </summary>
        private char FAyracVirgul = ';';
        /// <summary>
        /// Separator inside result messages. SonucMesajAyarla takes field [2] of "KIND=Source=Text"
        /// as the text shown on the label.
        /// </summary>
        private char FAyracEsit = '=';
        private string FUygulamaVersiyonu = string.Empty;
        /// <summary>
        /// Sale document loaded by FaturaMasterBilgileriAl. XMLSatisHareketIslemleri and
        /// XMLSatisOdemeIslemleri later read item and payment nodes from this same instance, so it
        /// must be loaded first.
        /// </summary>
        private XmlDocument XMLERPFatura = new XmlDocument();
        /// <summary>
        /// Lines written to the result file. SonucMesajAyarla saves the whole list after each added
        /// message, so the file holds what is in this list at that moment.
        /// </summary>
        private TStringList MStrIslemSonuc = new TStringList();
        /// <summary>
        /// Source tag placed into BelgeIptal's result messages. BelgeIptal sets it on each call to
        /// "BelgeIptal", or to "HATA_SOR;BelgeIptal" when cancelling from the payment path.
        /// </summary>
        private string FHataKoduOzel = "IPTAL";
        /// <summary>
        /// Document type and subtype to send to the device. oldFaturaFisBilgiAyarla or
        /// FaturaFisBilgiAyarla sets them, and FaturaFisBaslat and BelgeTipiDegistir cast them to
        /// the library enums.
        /// </summary>
        private int okcgonderBelgeTipiAna = 0;
        private int okcgonderBelgeTipiAlt = 0;
        /// <summary>
        /// Totals returned by the last bSubtotal call in GetAraToplamAl; zeroed at the start of
        /// each call, so they read 0 after a failure.
        /// </summary>
        private double aratoplamTutarToplami = 0;
        private double aratoplamKDVToplami = 0;
        #endregion

        #region Ayar Variables
        /// <summary>
        /// Fallback settings used when the settings file lacks a key. temizleAyarVerileri restores
        /// them before each parse. A connection type of 1 means network (IP and port); any other
        /// value is treated as the COM port.
        /// </summary>
        private int ayarBaglantiTipi = 2;
        private string ayarIPNo = "192.168.6.113";
        private int ayarPortNo = 8888;
        private string ayarComPort = "COM1";
        private string ayarCihazSeriNo = "BCJ00015009";
        private string ayarCihazKodu = "MELNETRO_S900";
        /// <summary>
        /// Cash drawer setting: 1 opens the drawer after a completed sale in
        /// SatisGonderimIslemleri; 2 opens it before sending in TimerSatisTick; other values do not
        /// open it.
        /// </summary>
        private int ayarCekmeceDrm = 0;
        private int ayarGMPVersiyonu = 3;
        /// <summary>
        /// 1 turns on the library's encryption flag after activation in OKCBaglantiIslemleri; any
        /// other value turns it off.
        /// </summary>
        private int ayarSifrelemeKullan = 1;
        /// <summary>
        /// Cashier number used for mode changes and lookups. At 0, GetKasiyerBilgisi returns false
        /// without asking the device.
        /// </summary>
        private int ayarAktifKasiyerNo = 0;
        private string ayarAktifKasiyerPASS = "1234";
        private string ayarAktifKasiyerAdi = "";
        private string ayarYoneticiPASS = "4321";
        /// <summary>
        /// Payable total at or above which a sale becomes an invoice (see oldFaturaFisBilgiAyarla).
        /// After loading, AyarlarDoyasiYukle passes it through MaxDouble with 1400.
        /// </summary>
        private double ayarFisLimiti = 1400;
        private string ayarServisBaslik = "SELNETEC Melnetro S900 Servis";
        #endregion

        #region ÖKC Fiş-Belge Bilgileri Variables
        /// <summary>
        /// Outputs of the device's document calls (start, cancel, batch sale, last receipt status).
        /// Several calls write into these same fields through out parameters, so each holds the
        /// value from the most recent call.
        /// </summary>
        private int okcfisKasiyerID = 0;
        private int okcfisZRaporNo = 0;
        private int okcfisBelgeNo = 0;
        private int okcfisEJNo = 0;
        private double okcfisTopTutar = 0;
        private double okcfisTopKDV = 0;
        private double okcfisTopNet = 0;
        private double okcfisTopInd = 0;
        private double okcfisTopYuzdeInd = 0;
        private double okcfisTopYuzdeArt = 0;
        private DateTime okcfisBelgeTarihi = DateTime.Now;
        private int okcfisBelgeTipiAna = 0;
        private int okcfisBelgeTipiAlt = 0;
        /// <summary>
        /// GUID of the last finished document, from bGetLastReceiptStatus.
        /// </summary>
        private string okcfisBelgeGUIDSon = string.Empty;
        /// <summary>
        /// GUID of the currently open document. The start, retype, item, subtotal, payment and
        /// cancel calls all work on it. BelgeIptal clears it after a successful cancel.
        /// </summary>
        private string okcfisBelgeGUIDAcik = string.Empty;
        private int okcfisBelgeDurumu = 0;
        #endregion

        #region Satis_Dosyasi_işlem_Variables
        /// <summary>
        /// Fields from the first line of the command file, "code;type;TC;VKN", filled by
        /// IslemKoduDoyasiYukle. islemKodu picks the branch in TimerSatisTick.
        /// </summary>
        private string islemKodu = string.Empty;
        private int islemBelgeTipi = 0;
        private string islemTCKimlikNo = string.Empty;
        private string islemVergiNo = string.Empty;
        #endregion

        #region Kontrol Variables
        /// <summary>
        /// True while TimerSatisTick is processing a command file. Buttons, UygulamaKapat and both
        /// timers refuse to start device work while it is set.
        /// </summary>
        private Boolean kontrolSatisIslemiVar = false;
        /// <summary>
        /// True while other device work runs: settings load, connection, reports, the cancel button
        /// and VAT export. It is checked alongside kontrolSatisIslemiVar.
        /// </summary>
        private Boolean kontrolGenelIslemVar = false;

        /// <summary>
        /// Set by OKCBaglantiIslemleri only when activation succeeded and the device reports
        /// authorized. TimerSatisTick needs it before running any command.
        /// </summary>
        private Boolean kontrolBaglantiVar = false;
        /// <summary>
        /// Ends the IslemBeklemeMesaji wait loop. OKCBaglantiIslemleri clears it at its start and
        /// sets it when it finishes or fails.
        /// </summary>
        private Boolean kontrolBeklemeIsleminiBitir = false;

        /// <summary>
        /// Set by BelgeIptal when the device answers code 45. TimerSatisTick then re-reads the open
        /// document list.
        /// </summary>
        private Boolean kontrolHicUrunEklenmemis = false;
        /// <summary>
        /// While true, the next idle TimerSatisTick starts the connection instead of processing
        /// commands. The tick clears it before connecting.
        /// </summary>
        private Boolean kontrolProgramIlkAcildi = true;
        /// <summary>
        /// The cashier and supervisor refresh in TimerSatisTick runs only while this is false, and
        /// the tick sets it true so the refresh runs once.
        /// </summary>
        private Boolean kontrolAcilisBilgileriAl = true;
        /// <summary>
        /// Reset to false before a command is dispatched. Any successful cancel sets it true, and
        /// SatisGonderimIslemleri then reports the sale as not completed.
        /// </summary>
        private Boolean kontrolBelgeIptalEdildi = true;

        /// <summary>
        /// Whether the device has a document open, and how many items it held, as read by
        /// GetSonSatisBilgileri or GetAcikBelgeListesi.
        /// </summary>
        private Boolean kontrolAcikBelgeVar = false;
        private int kontrolAcikBelgeUrunAdedi = 0;
        #endregion

        #region Genel Variables
        /// <summary>
        /// Version strings shown in the title after connecting.
        /// </summary>
        private string genelDLLVersiyonu = string.Empty;
        private string genelUygulamaVersiyonu = string.Empty;
        /// <summary>
        /// Code and text of the last device response as kept by OKCHataKoduBilgiAyarla; 0 is
        /// success. Nearly every device method tests genelSonucKodu right after its call.
        /// </summary>
        private int genelSonucKodu = 0;
        private string genelSonucKoduSTR = string.Empty;
        /// <summary>
        /// Previous response code and text, moved here by each OKCHataKoduBilgiAyarla call.
        /// BelgeIptal uses them to report and restore the code seen before its own call.
        /// </summary>
        private int genelOldSonucKodu = 0;
        private string genelOldSonucKoduSTR = string.Empty;
        #endregion

        #region Fatura Variables
        /// <summary>
        /// Master values from the /WFT/FATURA node of the sale file. faturaToplamODENECEK drives
        /// the invoice decision and the payable check.
        /// </summary>
        private double faturaToplamFIS = 0;
        private double faturaToplamODENECEK = 0;
        private double faturaKDVTutari = 0;
        private double faturaAraToplamINDTutar = 0;
        private double faturaAraToplamINDYuzde = 0;
        private string faturaTCKimlikNo = string.Empty;
        private string faturaVergiNo = string.Empty;
        private int faturaFaturaKesilsin = 0;
        private int faturaHareketCount = 0;
        private int faturaBelgeTipi = 0;

        /// <summary>
        /// Invoice details confirmed in the FaturaBilgileri dialog and passed to bStartDocument and
        /// bChangeDocumentType. FaturaIcinVerileriTemizle clears them when the sale goes out as a
        /// plain receipt.
        /// </summary>
        private string faturaNewFaturaSeri = string.Empty;
        private int faturaNewFaturaSiraNo = 0;
        private double faturaNewFaturaTutari = 0;
        private string faturaNewTCKimlikNo = string.Empty;
        private string faturaNewVergiNo = string.Empty;
        #endregion

        #region Hareket Variables
        /// <summary>
        /// Scratch values for one item line. They are cleared once per XMLSatisHareketIslemleri
        /// call, not per node, so a field missing from a node keeps the previous node's value.
        /// </summary>
        private int hareketBLStokKodu = 0;
        private string hareketUrunAdi = string.Empty;
        private string hareketBarkodu = string.Empty;
        private string hareketUrunMesajAdi = string.Empty;
        private int hareketDepartmanKodu = 0;
        private int hareketIslenenSatirSayisi = 0;
        private double hareketBirimFiyat = 0;
        private double hareketSatirINDTutar = 0;
        private double hareketSatirARTTutar = 0;
        private double hareketMiktari = 0;
        private double hareketKDVOrani = 0;
        private double hareketFiyatlimiti = 0;
        private double hareketSatirTutari = 0;
        /// <summary>
        /// Running sum of rounded line totals for all item nodes; the sale is rejected afterwards
        /// if it is not above zero.
        /// </summary>
        private double hareketUrunToplam = 0;
        /// <summary>
        /// Items waiting in soldBatchItemSale; reset to 0 after each sent batch.
        /// </summary>
        private int hareketEklenenUrunSayisi = 0;
        #endregion

        #region Odeme Variables
        /// <summary>
        /// Values for the payment being processed. The Erp fields come from the XML;
        /// odemeOKCOdemeKodu and odemeErpTaksitSayisi come from the mapping file.
        /// </summary>
        private int odemeErpIslemTuru = 0;
        private long odemeErpBLBankaKodu = 0;
        private string odemeErpPosTanimi = string.Empty;
        private double odemeErpIslemOdemeTutari = 0;
        private double odemeErpOdemelerToplami = 0;
        private string odemeERPOdemeAdi = string.Empty;
        private int odemeErpTaksitSayisi = 0;
        private int odemeOKCOdemeKodu = 0;
        private double odemeOKCOdemeTutari = 0;
        private double odemeToplamBelge = 0;
        private double odemeToplamKDV = 0;
        /// <summary>
        /// Remaining amount to pay. It is set from the subtotal after the items are sent and
        /// updated by each bPayment or bCreditPaymentStatus call. A value of 0 at the end marks a
        /// completed sale.
        /// </summary>
        private double odemeToplamKalan = 0;
        private int odemeBelgeNo = 0;
        private int odemeZRaporNo = 0;
        private int odemeEJNo = 0;
        #endregion
        #region Kredi Karti Odeme Variables
        /// <summary>
        /// Card payment details returned by bCreditPaymentStatus. kkartArcode "00" together with a
        /// successful bPayment is what OdemeEkleKKarti treats as approved.
        /// </summary>
        private string kkartNumarasi = string.Empty;
        private int kkartIssuer = 0;
        private int kkartAcquirer = 0;
        private string kkartOnayKodu = string.Empty;
        private int kkartTaksitSayisi = 0;
        private int kkartBatchNo = 0;
        private int kkartSTANNo = 0;
        private string kkartUTNReferenceNo = string.Empty;
        private string kkartErrorMessage = string.Empty;
        private int kkartDiscountAmount = 0;
        private string kkartArcode = string.Empty;
        /// <summary>
        /// Final result of the last card payment: 0 on approval, otherwise the last device code.
        /// </summary>
        private int kkartSonucKodu = 0;
        #endregion

        #region Fatura Fis Baslat Variables
        /// <summary>
        /// Extra parameters for bStartDocument. FaturaFisBaslat clears them, then sets only the
        /// date, so company name and phone go empty and the two amounts go as 0.
        /// </summary>
        private string baslatBelgeTarihi = string.Empty;
        private string baslatSirketAdi = string.Empty;
        private string baslatSirketTelNo = string.Empty;
        private decimal baslatKomisyonTutari = 0;
        private decimal baslatFaturaTutari = 0;
        #endregion

        #region KSAyar ÖKC Satis Variables
        /// <summary>
        /// Values returned by the FCihazOdemesi dialog in CihazOdemeIslemleriFormu.
        /// </summary>
        public int hariciodmIslemTipi = 0;
        public int hariciodmOKCOdemeKodu = 0;
        public decimal hariciodmOKCOdemeTutari = 0;
        #endregion

        public MainForm()
        {
            InitializeComponent();
        }

        #region Temizleme Methods Region

        /// <summary>
        /// Resets every control flag. It sets kontrolProgramIlkAcildi to true, so the next idle
        /// timer tick reconnects. It sets kontrolAcilisBilgileriAl to false, so the next command
        /// refreshes cashier and supervisor data.
        /// </summary>
        void temizleKontrollerToFalse()
        {
            kontrolSatisIslemiVar = false;
            kontrolGenelIslemVar = false;
            kontrolBaglantiVar = false;
            kontrolBeklemeIsleminiBitir = false;

            kontrolHicUrunEklenmemis = false;
            kontrolAcikBelgeVar = false;

            kontrolProgramIlkAcildi = true;
            kontrolAcilisBilgileriAl = false;
            kontrolBelgeIptalEdildi = false;
        }

        /// <summary>
        /// Restores the settings defaults before the settings file is parsed, so a key missing from
        /// the file takes its default rather than the value from the last load.
        /// </summary>
        void temizleAyarVerileri()
        {
            ayarBaglantiTipi = 2;
            ayarIPNo = "192.168.6.113";
            ayarPortNo = 8888;
            ayarComPort = "COM1";
            ayarCihazSeriNo = "BCJ00015009";
            ayarCihazKodu = "MELNETRO_S900";
            ayarCekmeceDrm = 0;
            ayarGMPVersiyonu = 3;
            ayarSifrelemeKullan = 1;

            ayarAktifKasiyerNo = 0;
            ayarAktifKasiyerPASS = "1234";
            ayarAktifKasiyerAdi = "";
            ayarYoneticiPASS = "1234";

            ayarFisLimiti = 1400;
            ayarServisBaslik = "SELNETEC Melnetro S900 Servis";
        }

        /// <summary>
        /// Clears the command-file fields and the send types, so a failed command load leaves
        /// islemKodu empty.
        /// </summary>
        void temizleIslemDosyasıVerileri()
        {
            islemKodu = string.Empty;
            islemBelgeTipi = 0;
            islemTCKimlikNo = string.Empty;
            islemVergiNo = string.Empty;
            okcgonderBelgeTipiAna = 0;
            okcgonderBelgeTipiAlt = 0;
        }

        /// <summary>
        /// Clears the per-document totals and numbers but keeps GUIDs, types and state. BelgeIptal
        /// and each item batch call it before the device writes fresh values.
        /// </summary>
        void temizleOkcSonSatisGenelVerileri()
        {
            okcfisKasiyerID = 0;
            okcfisZRaporNo = 0;
            okcfisBelgeNo = 0;
            okcfisEJNo = 0;
            okcfisTopTutar = 0;
            okcfisTopKDV = 0;
            okcfisTopNet = 0;
            okcfisTopInd = 0;
            okcfisTopYuzdeInd = 0;
            okcfisTopYuzdeArt = 0;
            okcfisBelgeTarihi = DateTime.Now;
        }

        /// <summary>
        /// Full reset of the last-document data: the general fields plus the document types, both
        /// GUIDs and the state.
        /// </summary>
        void temizleOkcSonSatisFisiVerileri()
        {
            temizleOkcSonSatisGenelVerileri();

            okcfisBelgeTipiAna = 0;
            okcfisBelgeTipiAlt = 0;
            okcfisBelgeGUIDAcik = string.Empty;
            okcfisBelgeGUIDSon = string.Empty;
            okcfisBelgeDurumu = 0;
        }

        /// <summary>
        /// Clears the master data and also the send types. For that reason FaturaMasterBilgileriAl
        /// must call this before oldFaturaFisBilgiAyarla sets the send types again.
        /// </summary>
        void temizleFaturaMasterVerileri()
        {
            faturaToplamFIS = 0;
            faturaToplamODENECEK = 0;
            faturaKDVTutari = 0;
            faturaAraToplamINDTutar = 0;
            faturaAraToplamINDYuzde = 0;
            faturaTCKimlikNo = string.Empty;
            faturaVergiNo = string.Empty;
            faturaFaturaKesilsin = 0;
            faturaHareketCount = 0;
            faturaBelgeTipi = 0;
            okcgonderBelgeTipiAna = 0;
            okcgonderBelgeTipiAlt = 0;

            faturaNewFaturaSeri = string.Empty;
            faturaNewFaturaSiraNo = 0;
            faturaNewFaturaTutari = 0;
            faturaNewTCKimlikNo = string.Empty;
            faturaNewVergiNo = string.Empty;
        }

        void temizleFaturaHareketVerileri()
        {
            hareketBLStokKodu = 0;
            hareketUrunAdi = string.Empty;
            hareketBarkodu = string.Empty;
            hareketUrunMesajAdi = string.Empty;
            hareketDepartmanKodu = 0;
            hareketIslenenSatirSayisi = 0;
            hareketBirimFiyat = 0;
            hareketSatirINDTutar = 0;
            hareketSatirARTTutar = 0;
            hareketMiktari = 0;
            hareketKDVOrani = 0;
            hareketFiyatlimiti = 0;
            hareketSatirTutari = 0;
            hareketUrunToplam = 0;
            hareketEklenenUrunSayisi = 0;
        }

        /// <summary>
        /// Clears one payment's values, card data included. XMLSatisOdemeIslemleri calls it before
        /// each payment node.
        /// </summary>
        void temizleFaturaOdemeVerileri()
        {
            odemeErpIslemTuru = 0;
            odemeErpBLBankaKodu = 0;
            odemeErpPosTanimi = string.Empty;
            odemeErpIslemOdemeTutari = 0;

            odemeErpTaksitSayisi = 0;
            odemeOKCOdemeKodu = 0;
            odemeOKCOdemeTutari = 0;
            temizleKKartOdemeVerileri();
        }

        /// <summary>
        /// Clears the totals and numbers that bPayment returns. Both payment methods call it before
        /// their device call.
        /// </summary>
        void temizleOKCOdemeVerileri()
        {
            odemeToplamBelge = 0;
            odemeToplamKDV = 0;
            odemeToplamKalan = 0;
            odemeBelgeNo = 0;
            odemeZRaporNo = 0;
            odemeEJNo = 0;
        }

        void temizleKKartOdemeVerileri()
        {
            kkartNumarasi = string.Empty;
            kkartIssuer = 0;
            kkartAcquirer = 0;
            kkartOnayKodu = string.Empty;
            kkartTaksitSayisi = 0;
            kkartBatchNo = 0;
            kkartSTANNo = 0;
            kkartUTNReferenceNo = string.Empty;
            kkartArcode = string.Empty;
            kkartErrorMessage = string.Empty;
            kkartDiscountAmount = 0;
            kkartSonucKodu = 0;
        }

        /// <summary>
        /// Empties the extra bStartDocument parameters.
        /// </summary>
        void temizleFaturaFisBaslatVerileri()
        {
            baslatBelgeTarihi = string.Empty;
            baslatSirketAdi = string.Empty;
            baslatSirketTelNo = string.Empty;
            baslatKomisyonTutari = 0;
            baslatFaturaTutari = 0;
        }

        void temizleHariciOdemeVerileri()
        {
            hariciodmIslemTipi = 0;
            hariciodmOKCOdemeKodu = 0;
            hariciodmOKCOdemeTutari = 0;
        }
        #endregion

        #region Tum Islem Genel Methodlar

        /// <summary>
        /// Saves the loaded sale XML into a date-named folder under TempSatis next to the
        /// executable and returns that folder. The save is skipped if the folder could not be
        /// created.
        /// </summary>
        public string SatisDosyasiArsivle()
        {
            string vSatisKlasoru = Directory.GetParent(Application.ExecutablePath).ToString() + string.Format(@"\TempSatis\{0}", Utility.Utility.GetFormatDateKlasorAdi(DateTime.Now));
            if (!Directory.Exists(vSatisKlasoru)) Directory.CreateDirectory(vSatisKlasoru);
            if (Directory.Exists(vSatisKlasoru)) XMLERPFatura.Save(vSatisKlasoru + string.Format(@"\{0}.xml", Utility.Utility.GetFormatDateFaturaXMLAdi(DateTime.Now)));
            return vSatisKlasoru;
        }

        /// <summary>
        /// Logs a result message and writes it to the result file. AMesaj must have at least three
        /// '='-separated fields. For example, "HATA=Ayar Dosyası=Ayarlar dosyası bulunamadı." shows
        /// "Ayarlar dosyası bulunamadı." on the label, while the full line goes to the file. With
        /// ATemizle true, the file then holds only this line.
        /// </summary>
        public void SonucMesajAyarla(bool ATemizle, bool AGenelEkle, string AMesaj)
        {
            if (ATemizle) this.MStrIslemSonuc.Clear();
            if (AMesaj.Trim() != "")
            {
                // Field [2] only; text after a third '=' is dropped from the label but kept in the
                // file. With fewer than three fields this index throws.
                this.KisaMesajAyarla(true, AGenelEkle, AMesaj.Trim().Split(this.FAyracEsit)[2]);
                this.MStrIslemSonuc.Add(AMesaj);
                this.MStrIslemSonuc.SaveToFile(prjDosyaYollari.dosyaEntegreSonucu);
            }
        }

        /// <summary>
        /// Shows a message on the top label and/or appends it to the log box. Empty text, and text
        /// equal to what the label already shows, are ignored. All exceptions are swallowed, so a
        /// display failure never stops device work.
        /// </summary>
        public void KisaMesajAyarla(bool AKisaEkle, bool AGenelEkle, string AMesaj)
        {
            try
            {
                // This text clears the label first, so the next check cannot ignore it as a
                // repeat.
                if (AMesaj.Trim() == "Ayarlar yapıldı. Servis başlatıldı.") labelAciklama.Text = string.Empty;
                // A message equal to the current label is skipped for both outputs. This is why
                // IslemBeklemeMesaji varies the dots on each pass.
                if (AMesaj.Trim() != "" && AMesaj.Trim() != labelAciklama.Text.Trim())
                {
                    if (AGenelEkle)
                    {
                        textboxLog.UIThread(delegate
                        {
                            textboxLog.AppendText(AMesaj + "\r\n");
                        });
                    }

                    if (AKisaEkle)
                    {
                        labelAciklama.UIThread(delegate
                        {
                            labelAciklama.Text = AMesaj;
                        });
                    }
                }

                //Ekranı Temizle
                if (textboxLog.Lines.Count() > 25) textboxLog.Clear();
                // Lets the form repaint while long device calls run on the UI thread. Pending
                // events, timer ticks included, can run here, which is why the busy flags are set
                // before device work.
                Application.DoEvents();

            }
            catch (Exception) { }
        }

        /// <summary>
        /// Updates the first status label or the title suffix by code name. Unknown codes and empty
        /// text are ignored, and errors are swallowed.
        /// </summary>
        public void FormObjeVeriAktar(string AIslemKodu, string AMesaj)
        {
            try
            {
                if (AMesaj.Trim() != "")
                {
                    if (AIslemKodu == "StatusLabel0") this.UIThread(() => StatusLabel0.Text = AMesaj);
                    if (AIslemKodu == "FormBaslik")
                    {
                        this.UIThread(delegate
                        {
                            this.Text = "SELNETEC Melnetro ÖKC Servis" + AMesaj;
                        });
                    }
                }

                Application.DoEvents();

            }
            catch (Exception) { }
        }

        /// <summary>
        /// 1 shows the form; 2 makes the tray icon visible and hides the form; other values do
        /// nothing.
        /// </summary>
        public void UygulamaGizleGoster(int AGizleGoster)
        {
            if (AGizleGoster == 1)
            {
                this.Show();
            }
            else if (AGizleGoster == 2)
            {
                notifyIconSatis.Visible = true;
                this.Hide();
            }
        }

        /// <summary>
        /// Deletes the command and sale files on close, so no leftover command is processed at the
        /// next start.
        /// </summary>
        void MainFormFormClosed(object sender, FormClosedEventArgs e)
        {
            SatisSonrasiTemizlik();
        }

        /// <summary>
        /// Exits only when no command or device work is running. Otherwise it shows a busy message
        /// naming the current document type.
        /// </summary>
        public void UygulamaKapat()
        {
            if (!kontrolSatisIslemiVar && !kontrolGenelIslemVar)
            {
                SatisSonrasiTemizlik();
                // Environment.Exit ends the process directly with code 2, so the FormClosing
                // handler that cancels closes does not stop it.
                Environment.Exit(2);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(string.Format("Cihaz meşgul! {0} yapılmakta", Utility.Utility.GetBelgeTipiAciklama(faturaBelgeTipi)));
            }
        }

        void MainFormFormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the window only hides it to the tray. The process ends through
            // UygulamaKapat, or Windows shutdown and logoff.
            if (e.CloseReason == CloseReason.WindowsShutDown)
                return;
            // Cancelling keeps the form and both timers alive, so the service keeps polling for
            // command files while hidden.
            e.Cancel = true;
            UygulamaGizleGoster(2);
        }

        void NotifyIconSatisMouseDoubleClick(object sender, MouseEventArgs e)
        {
            UygulamaGizleGoster(1);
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
        /// Sets the title with the assembly version, replaces the designer's date formats with ones
        /// that include time, and places the window at the bottom-right of the primary screen's
        /// working area.
        /// </summary>
        void MainFormLoad(object sender, EventArgs e)
        {
            this.FUygulamaVersiyonu = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.Text = string.Format("{0} (s{1})", "SELNETEC Melnetro ÖKC Servis", FUygulamaVersiyonu);

            //Kriter Ayarları
            numStartTarihi.Format = DateTimePickerFormat.Custom;
            // The report date range sends these picker values, time included, to
            // bFiscalMemorySummaryReport.
            numStartTarihi.CustomFormat = "dd.MM.yyyy - hh:mm:ss";
            numFinishTarihi.Format = DateTimePickerFormat.Custom;
            numFinishTarihi.CustomFormat = "dd.MM.yyyy - hh:mm:ss";

            //Form ayarlarını belirle
            this.Width = 450; this.Height = 625;
            // Right and bottom edges of the working area minus the form size put the form flush
            // with the corner, above the taskbar.
            this.Location = new Point(
                Screen.PrimaryScreen.WorkingArea.Right - this.Size.Width,
                Screen.PrimaryScreen.WorkingArea.Bottom - this.Size.Height
            );
        }

        /// <summary>
        /// Startup that runs once the form is visible. It removes an old result file and sets the
        /// number culture. It loads settings, sets form defaults and starts timerSatis. The first
        /// tick runs at once, so connecting begins without a one-second delay.
        /// </summary>
        void MainFormShown(object sender, EventArgs e)
        {
            try
            {
                // An old result file would otherwise be taken as the outcome of a new command.
                if (File.Exists(prjDosyaYollari.dosyaEntegreSonucu)) File.Delete(prjDosyaYollari.dosyaEntegreSonucu);
                string vAyraciDOUBLE = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                string vBinlikAyraciDOUBLE = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator;
                string vAyraciCurr = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
                string vBinlikAyraciCurr = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyGroupSeparator;

                // When the culture uses '.' as the decimal separator, the thread gets an en-US
                // culture with ',' as decimal and '.' as group separator. Number text parsed and
                // formatted on this thread then reads as in "1.234,50". Other threads keep their
                // own culture.
                if (vAyraciDOUBLE == ".")
                {
                    System.Globalization.CultureInfo vEnUSCulture = new System.Globalization.CultureInfo("en-US");
                    vEnUSCulture.NumberFormat.CurrencyDecimalSeparator = ",";
                    vEnUSCulture.NumberFormat.CurrencyGroupSeparator = ".";
                    vEnUSCulture.NumberFormat.NumberDecimalSeparator = ",";
                    vEnUSCulture.NumberFormat.NumberGroupSeparator = ".";
                    Thread.CurrentThread.CurrentCulture = vEnUSCulture; // Application.CurrentCulture does not reach the thread under Mono
                }

                // Loads settings now so the title and the defaults are set before the first tick,
                // which loads them again inside BaglantiVeFormLoadAyarlari.
                AyarlarDoyasiYukle();
                kontrolProgramIlkAcildi = true;
                tabControlAna.TabPages[0].Select();
                comboKasiyerID.SelectedIndex = 0;
                // Checking this radio raises RadioZRaporuCheckedChanged, which lays out the report
                // parameter controls.
                radioZRaporu.Checked = true;
                timerSatis.Interval = 1000;
                timerSatis.Enabled = true;
                // Runs the first tick at once; since kontrolProgramIlkAcildi is true, that tick
                // starts the connection.
                TimerSatisTick(sender, e);

            }
            catch (Exception ex)
            {
                this.SonucMesajAyarla(true, true, string.Format("HATA=Form Shown=Uygulama başlangiç işlemlerinde hata oluştu. Ex: {0}", ex.Message));
            }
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
        #endregion

        #region Ayarlar ve Bağlantı Methodlar

        /// <summary>
        /// Parses "NAME;VALUE" lines from the settings file into the ayar fields. Lines without
        /// ';', and unknown names, are ignored. Fields after the second ';' are dropped. Numbers
        /// fall back to the second argument of StrToIntDef or StrToDoubleDef, as in "PORTNO;abc",
        /// which keeps 8888. Returns false, with a result message, when the file is missing or
        /// unreadable.
        /// </summary>
        public Boolean AyarlarDoyasiYukle()
        {
            // Marks general work busy for the parse, so the timer and buttons wait. Each exit path
            // below clears it.
            kontrolGenelIslemVar = true;
            try
            {
                if (System.IO.File.Exists(prjDosyaYollari.dosyaAyarlar))
                {
                    // Defaults are restored only when the file exists, so a missing file leaves
                    // the previous values in place.
                    temizleAyarVerileri();
                    TStringList vStrListAyar = new TStringList();
                    vStrListAyar.LoadFromFile(prjDosyaYollari.dosyaAyarlar);
                    string vAyarSatiri = string.Empty;
                    string vOkunanKontrolAdi = string.Empty;
                    string vOkunanKontrolDegeri = string.Empty;
                    string aAktifKasiyerSifresi = string.Empty;
                    string aYoneticiSifresi = string.Empty;

                    for (int i = 0; i < vStrListAyar.Count; i++)
                    {
                        vAyarSatiri = vStrListAyar[i].Trim();
                        // Strips NUL characters, which would otherwise stay inside names and
                        // values and break the comparisons below.
                        vAyarSatiri = vAyarSatiri.Replace("\0", "");
                        vOkunanKontrolAdi = vAyarSatiri.Trim().Split(this.FAyracVirgul)[0];

                        // Split()[0] equals the whole line only when there is no ';', so this
                        // skips separator-less lines and keeps the [1] index below safe.
                        if (vAyarSatiri != "" && vOkunanKontrolAdi != vAyarSatiri)
                        {
                            vOkunanKontrolAdi = vAyarSatiri.Trim().Split(this.FAyracVirgul)[0];
                            vOkunanKontrolDegeri = vAyarSatiri.Trim().Split(this.FAyracVirgul)[1];

                            // Only the first matching branch runs per line; if a name repeats, the
                            // later line wins.
                            if (vOkunanKontrolAdi == "BAGLANTI_TIPI") ayarBaglantiTipi = Utility.Utility.StrToIntDef(vOkunanKontrolDegeri, 2);
                            else if (vOkunanKontrolAdi == "IPNO") ayarIPNo = vOkunanKontrolDegeri;
                            else if (vOkunanKontrolAdi == "PORTNO") ayarPortNo = Utility.Utility.StrToIntDef(vOkunanKontrolDegeri, 8888);
                            else if (vOkunanKontrolAdi == "COMPORT") ayarComPort = vOkunanKontrolDegeri;

                            else if (vOkunanKontrolAdi == "CIHAZ_SERINO") ayarCihazSeriNo = vOkunanKontrolDegeri;
                            else if (vOkunanKontrolAdi == "CIHAZ_KODU") ayarCihazKodu = vOkunanKontrolDegeri;
                            else if (vOkunanKontrolAdi == "GMP_VERSIYONU") ayarGMPVersiyonu = Utility.Utility.StrToIntDef(vOkunanKontrolDegeri, 3);
                            else if (vOkunanKontrolAdi == "SIFRELEME_KULLAN") ayarSifrelemeKullan = Utility.Utility.StrToIntDef(vOkunanKontrolDegeri, 1);
                            else if (vOkunanKontrolAdi == "CEKMECE_DURUMU") ayarCekmeceDrm = Utility.Utility.StrToIntDef(vOkunanKontrolDegeri, 0);

                            else if (vOkunanKontrolAdi == "KASIYERID") ayarAktifKasiyerNo = Utility.Utility.StrToIntDef(vOkunanKontrolDegeri, 1);
                            else if (vOkunanKontrolAdi == "KASIYER_SIFRESI") aAktifKasiyerSifresi = vOkunanKontrolDegeri;
                            else if (vOkunanKontrolAdi == "YONETICI_SIFRESI") aYoneticiSifresi = vOkunanKontrolDegeri;

                            else if (vOkunanKontrolAdi == "FIS_LIMITI") ayarFisLimiti = Utility.Utility.StrToDoubleDef(vOkunanKontrolDegeri, 1400);
                            else if (vOkunanKontrolAdi == "SERVIS_BASLIK") ayarServisBaslik = vOkunanKontrolDegeri;
                        }
                    }
                    this.Text = string.Format("{0} (s{1})", ayarServisBaslik, FUygulamaVersiyonu);

                    // The limit is applied here after the loop, so a FIS_LIMITI line does not
                    // bypass it.
                    ayarFisLimiti = Utility.Utility.MaxDouble(ayarFisLimiti, 1400);

                    // Passwords in the file pass through VeriSifreCoz. Empty values leave the
                    // defaults restored above.
                    if (aAktifKasiyerSifresi.Trim() != "") ayarAktifKasiyerPASS = Utility.Utility.VeriSifreCoz(aAktifKasiyerSifresi);
                    if (aYoneticiSifresi.Trim() != "") ayarYoneticiPASS = Utility.Utility.VeriSifreCoz(aYoneticiSifresi);
                    kontrolGenelIslemVar = false;
                    return true;
                }
                else
                {
                    kontrolGenelIslemVar = false;
                    this.SonucMesajAyarla(true, true, string.Format("HATA=Ayar Dosyası=Ayarlar dosyası bulunamadı. {0}", prjDosyaYollari.dosyaAyarlar));
                    return false;
                }
            }
            catch (Exception)
            {
                kontrolGenelIslemVar = false;
                this.SonucMesajAyarla(true, true, string.Format("HATA=Ayar Dosyası=Ayarlar dosyası okuma hatası. ex: {0}", prjDosyaYollari.dosyaAyarlar));
                return false;
            }
        }

        /// <summary>
        /// Animates a waiting message on the label every 500 ms until the wait ends. It blocks its
        /// thread, so BaglantiVeFormLoadAyarlari runs it on a Task. For "BAGLANTI" it ends when the
        /// device connects or the connection attempt finishes. For other types the text is empty
        /// and the loop ends on kontrolBeklemeIsleminiBitir only.
        /// </summary>
        public void IslemBeklemeMesaji(string AIslemTipi)
        {
            int i = 0;
            string vMsj = string.Empty;
            if (AIslemTipi == "BAGLANTI") vMsj = "Cihaz bağlantısı bekleniyor.";
            this.KisaMesajAyarla(true, false, vMsj);

            while (true)
            {
                i++;
                System.Threading.Thread.Sleep(500);
                // The dot count grows from 1 to 10 and starts over. Each pass shows different
                // text, which gets past KisaMesajAyarla's repeat check.
                if (AIslemTipi == "BAGLANTI") this.KisaMesajAyarla(true, false, vMsj + Utility.Utility.GetStringOlustur(i, "."));
                else this.KisaMesajAyarla(true, false, vMsj);
                if (i == 10) i = 0;

                if (AIslemTipi == "BAGLANTI")
                {
                    //Önce Bağlantı kurulamadı mesajını oluştururuyoruz.
                    string vMsjBaglantiHata = string.Format("Cihazla bağlantı kurulamadı. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR);
                    // kontrolBaglantiVar is set before OKCBaglantiIslemleri sleeps, so the success
                    // message appears without waiting for that pause to end.
                    if (kontrolBaglantiVar || kontrolBeklemeIsleminiBitir)
                    {
                        KisaMesajAyarla(true, true, kontrolBaglantiVar ? "Cihazla bağlantı kuruldu." : vMsjBaglantiHata);
                        // A failed connection is also written to the result file as
                        // "HATA=BAGLANTIYOK=...", so the failure is reported to the file as well
                        // as the label.
                        if (!kontrolBaglantiVar) this.SonucMesajAyarla(true, false, string.Format("{0}={1}", "HATA=BAGLANTIYOK", vMsjBaglantiHata));
                        break;
                    }
                }
                else
                {
                    // For non-connection waits only the finish flag ends the loop.
                    if (kontrolBeklemeIsleminiBitir) break;
                }
            }
        }

        public string GetKasiyerAdi()
        {
            string vStr = "Yok";
            if (ayarAktifKasiyerAdi.Trim() != "") vStr = ayarAktifKasiyerAdi;
            return vStr;
        }

        /// <summary>
        /// Returns true only when an ICMP echo to the address succeeds. A failed reply or any
        /// exception gives false.
        /// </summary>
        public bool OKCPing(string aIPAdresi)
        {
            try
            {
                Ping vPing = new Ping();
                PingReply vPingCevabi = vPing.Send(aIPAdresi);
                if ((vPingCevabi.Status.ToString()) == "Success") { return true; } else { return false; }
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Clears the log, reloads settings and, if they loaded, updates the status bar and starts
        /// two tasks: the wait animation and the connection. It returns at once. The result arrives
        /// later through kontrolBaglantiVar and kontrolBeklemeIsleminiBitir.
        /// </summary>
        public void BaglantiVeFormLoadAyarlari()
        {
            TextBoxAciklamaTemizle();
            try
            {
                Boolean vAyarlarOk = true;
                if (!AyarlarDoyasiYukle()) vAyarlarOk = false;
                if (vAyarlarOk)
                {
                    //FORM AYARLARRINI YAPILANDIRIYORUZ.
                    FormObjeAyarla();

                    //Bu kısımda İlk önce mesajları verebilmek için thread olarak islemlere başlıyoruz.
                    Task.Factory.StartNew(() =>
                    {
                        // The animation gets its own task so the label can update while the
                        // connection task blocks on device calls.
                        IslemBeklemeMesaji("BAGLANTI");
                    });

                    //Daha sonraki kısımda bağlantı işlemlerini yapıyoruz.
                    Task.Factory.StartNew(() =>
                    {
                        OKCBaglantiIslemleri();
                    });
                }
            }
            catch (Exception ex)
            {
                this.SonucMesajAyarla(true, true, string.Format("HATA=Form ayarları=Bağlatı form ayarları işlemlerinde bir hata oluştu. Ex: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Disposes the existing device object and builds one from the ini file path. It does
        /// nothing when no object exists yet.
        /// </summary>
        void OKCRestart()
        {
            if (m_xFloppy != null)
            {
                m_xFloppy.Dispose();
                m_xFloppy = null;

                string vStrPathFloppy = prjDosyaYollari.dosyafloppyIni;
                m_xFloppy = new Floppy("TEST12345678", null, vStrPathFloppy);
            }
        }

        /// <summary>
        /// Builds the device object, activates it, and marks the link live only when activation
        /// returned true and the library reports authorized. On success it reads the screen mode,
        /// cashier and supervisor password. Any exception ends with the link marked down and a
        /// result message, and the wait loop is released either way.
        /// </summary>
        public void OKCBaglantiIslemleri()
        {
            // Clears the finish flag first, so the wait loop started next to this task does not
            // end early. Setting general work busy keeps ticks and buttons from using the device
            // while it is rebuilt.
            this.kontrolBeklemeIsleminiBitir = false;
            this.kontrolGenelIslemVar = true;
            OKCRestart();

            try
            {
                FloppySettingsEntry fse = new FloppySettingsEntry();

                m_xFloppy = new Floppy(fse);

                Boolean Temp_AyracEncryption = Edata.CommonLibrary.FloppyKeys.xGetInstance().bUseEncryption;
                Edata.CommonLibrary.FloppyKeys.xGetInstance().bInsertLog = true;

                string vComPort = m_xFloppy.strComPort;
                 
                // The library version comes from the file on disk, not from the loaded assembly.
                System.Diagnostics.FileVersionInfo vFleVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(prjDosyaYollari.dosyaOKCDLL);
                genelUygulamaVersiyonu = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                genelDLLVersiyonu = vFleVersionInfo.ProductVersion;
                string vBaslikMsg = string.Format(" v{0} - DLL v{1}", genelUygulamaVersiyonu, genelDLLVersiyonu);
                if (m_xFloppy.bIsFloppyARGEVersion) vBaslikMsg = vBaslikMsg + " [R&D]";
                if (m_xFloppy.bIsFloppyTubitakVersion) vBaslikMsg = vBaslikMsg + " [Tübitak]";

                FormObjeVeriAktar("FormBaslik", vBaslikMsg);

                string v_product_center = string.Empty;
                string v_account_number = string.Empty;
                string v_expire_date = string.Empty;
                string v_beta_expire_date = string.Empty;
                string v_status = string.Empty;

                FormObjeVeriAktar("StatusLabel0", "Kapalı");
                this.kontrolBaglantiVar = false;

                // The out values are filled by the library and not used after the call; only the
                // boolean and the authorization flag decide the link state.
                Boolean vCihazToBaglan = m_xFloppy.bActivating(
                    "MELNETRO", "FLOPPY", 
                    "123456789", "1234567890123412345678901234",
                    out v_product_center, out v_account_number, out v_expire_date, out v_beta_expire_date, out v_status);
                OKCHataKoduBilgiAyarla();

                // Both checks are needed: an activation returning true while the library is not
                // authorized still leaves the link down.
                if (m_xFloppy.bIsAuthorized && vCihazToBaglan)
                {
                    FormObjeVeriAktar("StatusLabel0", "Bağlandı");
                    this.kontrolBaglantiVar = true;
                }

                // The encryption choice is applied after activation, so activation itself runs
                // with whatever the library had before.
                if (ayarSifrelemeKullan == 1) Edata.CommonLibrary.FloppyKeys.xGetInstance().bUseEncryption = true;
                else Edata.CommonLibrary.FloppyKeys.xGetInstance().bUseEncryption = false;

                //Merkez Bankası kurallarına dikkat edilecek. Hata olduğu zaman burası çalışmamalı
                if (kontrolBaglantiVar)
                {
                    // Cashier and supervisor data are read only after the device answers the
                    // screen query, so a device stuck in a mode that refuses queries does not get
                    // further commands here.
                    if (GetOKCDurumu())
                    {
                        GetKasiyerBilgisi(ayarAktifKasiyerNo);
                        GetYoneticiBilgisi();
                    }
                }

                // The 5-second pause keeps kontrolGenelIslemVar set, so timer ticks and buttons
                // stay off the device for that time after a successful activation.
                if (vCihazToBaglan) System.Threading.Thread.Sleep(5000);
                this.kontrolGenelIslemVar = false;
                this.kontrolBeklemeIsleminiBitir = true;

            }
            catch (Exception ex)
            {
                this.kontrolBaglantiVar = false;
                this.kontrolGenelIslemVar = false;
                this.kontrolBeklemeIsleminiBitir = true;
                this.SonucMesajAyarla(true, true, string.Format("HATA=Baglanti=Cihaz bağlatısı yapılırken bir hata oluştu. Ex: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Reconnect button. It runs only when idle; otherwise it shows a busy message, naming a
        /// document type when a command is loaded.
        /// </summary>
        void BtnAyarlariGuncelleClick(object sender, EventArgs e)
        {
            if (!kontrolSatisIslemiVar && !kontrolGenelIslemVar)
            {
                this.BaglantiVeFormLoadAyarlari();
            }
            else
            {
                if (this.islemKodu != "") System.Windows.Forms.MessageBox.Show(string.Format("Cihaz meşgul! {0} yapılmakta", Utility.Utility.GetBelgeTipiAciklama(1)));
                else System.Windows.Forms.MessageBox.Show("Cihaz meşgul! Daha sonra yeniden deneyiniz.");
            }
        }
        #endregion

        #region Okc Get-Set Informations

        /// <summary>
        /// Shows link state, cashier "number/name" and connection target. Type 1 shows "IP (port)";
        /// other types show the COM port.
        /// </summary>
        public void FormObjeAyarla()
        {
            StatusLabel0.Text = "Kapalı";
            StatusLabel1.Text = string.Format("Kasiyer: {0}/{1}", this.ayarAktifKasiyerNo, this.GetKasiyerAdi());
            if (kontrolBaglantiVar) StatusLabel0.Text = "Bağlandı";
            StatusLabel2.Text = string.Format("Bağlantı: {0}", ayarComPort);
            if (ayarBaglantiTipi == 1) StatusLabel2.Text = string.Format("Bağlantı: {0} ({1})", ayarIPNo, ayarPortNo.ToString());
        }

        /// <summary>
        /// Reads the receipt limit from the device and returns 1400 when the call fails, the
        /// response code is not 0, or an exception occurs.
        /// </summary>
        double GetFisLimiti()
        {

            try
            {
                double vFisLimiti = 1400;
                Boolean bGA_0003 = m_xFloppy.bGetReceiptLimit(out vFisLimiti);
                OKCHataKoduBilgiAyarla(); // Get response information of the last command sent.
                if ((bGA_0003 == false) || (genelSonucKodu != 0)) return 1400;
                return vFisLimiti;
            }
            catch (Exception)
            {
                return 1400;
            }
        }

        /// <summary>
        /// Maps a device screen value to a short name for display; unlisted values give "Yok".
        /// </summary>
        string GetOKCDurumuAdi(ENUM_SCREEN aEnumMOD)
        {
            switch (aEnumMOD)
            {
                case ENUM_SCREEN.ENUM_SCREEN_NONE:
                    return "Yok";
                case ENUM_SCREEN.ENUM_SCREEN_SALES:
                    return "Satış";
                case ENUM_SCREEN.ENUM_SCREEN_Z_REPORT:
                    return "ZRapor";
                case ENUM_SCREEN.ENUM_SCREEN_X_REPORT:
                    return "XRapor";
                case ENUM_SCREEN.ENUM_SCREEN_EJ_MODE:
                    return "EJModu";
                case ENUM_SCREEN.ENUM_SCREEN_SERVICE:
                    return "Servis";
                case ENUM_SCREEN.ENUM_SCREEN_SET_MODE:
                    return "SetModu";
                case ENUM_SCREEN.ENUM_SCREEN_GET_MODE:
                    return "GetModu";
                default:
                    return "Yok";
            }
        }

        /// <summary>
        /// Maps a document type to its name; unlisted types give "Tanımsız". Three meal-voucher
        /// types share one name.
        /// </summary>
        string GetBelgeTuruAdi(ENUM_DOCUMENT_TYPE aEnumBelgeTuru)
        {
            switch (aEnumBelgeTuru)
            {
                case ENUM_DOCUMENT_TYPE.RECEIPT_DOCUMENT_TYPE:
                    return "Mali Fiş";
                case ENUM_DOCUMENT_TYPE.NON_FISCAL_DOCUMENT_TYPE:
                    return "Mali Olmayan Fiş";
                case ENUM_DOCUMENT_TYPE.INVOICE_DOCUMENT_TYPE:
                    return "Fatura Bilgi Fişleri";
                case ENUM_DOCUMENT_TYPE.DISPATCH_DOCUMENT_TYPE:
                    return "İrsaliye Bilgi Fişleri";
                case ENUM_DOCUMENT_TYPE.ADVANCE_DOCUMENT_TYPE:
                    return "Avans Bilgi Fişi";
                case ENUM_DOCUMENT_TYPE.MEAL_VOUCHER_8_ATTENDED_DOCUMENT_TYPE:
                    return "Yemek Kartı/Çeki Bilgi Fiş %8";
                case ENUM_DOCUMENT_TYPE.MEAL_VOUCHER_8_UNATTENDED_DOCUMENT_TYPE:
                    return "Yemek Kartı/Çeki Bilgi Fiş %8-%18";
                case ENUM_DOCUMENT_TYPE.MEAL_VOUCHER_18_ATTENDED_DOCUMENT_TYPE:
                    return "Yemek Kartı/Çeki Bilgi Fiş %8-%18";
                case ENUM_DOCUMENT_TYPE.MEAL_VOUCHER_UNATTENDED_DOCUMENT_TYPE:
                    return "Yemek Kartı/Çeki Bilgi Fiş %8-%18";
                default:
                    return "Tanımsız";
            }
        }

        string GetAltBelgeTuruAdi(ENUM_SUB_DOCUMENT_TYPE aEnumAltBelgeTuru)
        {
            switch (aEnumAltBelgeTuru)
            {
                case ENUM_SUB_DOCUMENT_TYPE.INVOICE_SUB_DOCUMENT_TYPE:
                    return "Fatura";
                case ENUM_SUB_DOCUMENT_TYPE.EINVOICE_SUB_DOCUMENT_TYPE:
                    return "E-Fatura";
                case ENUM_SUB_DOCUMENT_TYPE.EARCHIVE_SUB_DOCUMENT_TYPE:
                    return "E-Arşiv";
                case ENUM_SUB_DOCUMENT_TYPE.INVOICE_PAYMENT_SUB_DOCUMENT_TYPE:
                    return "Fatura Tahsilatı";
                default:
                    return "Tanımsız";
            }
        }

        /// <summary>
        /// Shows the information dialog in paper-change mode, with the last device message as extra
        /// text. The main form is shown first so the dialog has a visible owner. Returns true only
        /// when the dialog ends with OK.
        /// </summary>
        public Boolean KagitDegistirmeIslemi()
        {
            try
            {
                FBilgiEkrani fbilgi = new FBilgiEkrani();
                fbilgi.IslemTipi = 2; //Kağıt değiştirme işlemi yapılır
                fbilgi.EkMesaj = genelSonucKoduSTR;
                fbilgi.OdemeIlkIslemleri();

                this.UygulamaGizleGoster(1);
                if (fbilgi.ShowDialog(this) == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the device's last response into genelSonucKodu and genelSonucKoduSTR and keeps
        /// the previous pair in the genelOld fields. Callers must call it right after the device
        /// call they want to check.
        /// </summary>
        private void OKCHataKoduBilgiAyarla()
        {
            int GetLastCodeResponse = m_xFloppy.iGetLastResponseCode();
            string GetLastResponseDesc = m_xFloppy.strGetLastResponseDescription();

            //test sonunda sonuc eger ayni olursa kontrol bilgileri degismediği icin, msj vermiyor.bu nedenle bu bilgiyi kaydediyorum.
            this.genelOldSonucKodu = this.genelSonucKodu;
            this.genelOldSonucKoduSTR = this.genelSonucKoduSTR;
            // The pair is replaced only when the code changes. When the same code repeats, the
            // text from its first occurrence stays, and after the call the old pair equals the
            // current one.
            if (this.genelSonucKodu != GetLastCodeResponse)
            {
                this.genelSonucKodu = GetLastCodeResponse;
                this.genelSonucKoduSTR = GetLastResponseDesc;

                //Bu hata alındığında ÖKC yi portundan çıkarıp takma uyarısı için aşağıdaki testi yapıyoruz.
                if (this.genelSonucKodu == (int)EN_MESSAGE_RESPONSE.VALUE_ERROR_COM_CABLE_DISCONNECTED || this.genelSonucKodu == (int)EN_MESSAGE_RESPONSE.VALUE_ERROR_COM_TIMEOUT)
                {
                    // On a cable or timeout error over the network, a failed ping replaces the
                    // text and returns without showing the form. If the ping succeeds, the
                    // device's own text is kept and the form is shown below.
                    if (ayarBaglantiTipi == 1)
                    {
                        if (!OKCPing(ayarIPNo))
                        {
                            this.genelSonucKoduSTR = "Cihaz iletişim hatası. Lütfen bağlantı bileşenlerini kontrol edip bağlantı işlemini yenileyiniz.";
                            return;
                        }
                    }
                    else
                    {
                        this.genelSonucKoduSTR = string.Format("Cihaz iletişim hatası. Lütfen bağlantı bileşenlerini kontrol edip bağlantı işlemini yenileyiniz.");
                    }

                    // Brings the hidden form up so the operator sees the communication error.
                    this.UygulamaGizleGoster(1);
                }
            }

        }

        /// <summary>
        /// Leaves every mode. enumAktifMod is set to modNONE even when the device refuses. On
        /// refusal, the library's own screen mode is reset to 0. Returns the device call's boolean;
        /// it does not check the response code.
        /// </summary>
        private bool ModlardanCik()
        {
            try
            {
                bool bBcm_0005 = m_xFloppy.bSwitchNoMode();
                OKCHataKoduBilgiAyarla(); // Get response information of the last command sent.

                // Resets the library's screen mode so it matches "no mode" after a refused exit.
                if ((bBcm_0005 == false) || (genelSonucKodu != 0))
                {
                    Edata.CommonLibrary.FloppyKeys.xGetInstance().iScreenMode = 0;
                }

                enumAktifMod = enumMODLAR.modNONE;
                return bBcm_0005;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the device's current screen into enumAktifMod and enumAktifModAdi. If the device
        /// answers with the EJ-mode code or 882, it enters the EJ screen with the stored cashier
        /// and supervisor passwords and asks once more.
        /// </summary>
        private Boolean GetOKCDurumu()
        {
            ENUM_SCREEN aDurum;
            try
            {
                Boolean vGOK_0001 = false;
                vGOK_0001 = m_xFloppy.bGetScreen(out aDurum);
                OKCHataKoduBilgiAyarla();

                // These two codes mean the query was refused in the present mode. The retry runs
                // only if entering the EJ screen succeeds; otherwise the method returns false.
                if (genelSonucKodu == (int)Edata.Floppy.EN_MESSAGE_RESPONSE.VALUE_ERROR_TERMINAL_IS_IN_EJ_MODE ||
                    genelSonucKodu == (int)Edata.Floppy.EN_MESSAGE_RESPONSE.VALUE_ERROR_MESSAGE_RESPONSE_CODE_IS_882
                    )
                {
                    if (!m_xFloppy.bEnterEjScreen(ayarAktifKasiyerNo, ayarAktifKasiyerPASS, ayarYoneticiPASS)) return false;
                    vGOK_0001 = m_xFloppy.bGetScreen(out aDurum);
                    OKCHataKoduBilgiAyarla();
                }

                // The cast relies on enumMODLAR sharing numeric values with ENUM_SCREEN. The mode
                // is stored only on a clean answer.
                if (vGOK_0001 && genelSonucKodu == 0)
                {
                    enumAktifMod = (enumMODLAR)aDurum;
                    enumAktifModAdi = GetOKCDurumuAdi(aDurum);
                }
                // Returns the query's boolean alone, so true can come back with a nonzero response
                // code; ModDegistir's pre-check relies on enumAktifMod, which was updated only on
                // a clean answer.
                return vGOK_0001;
            }
            catch (Exception ex)
            {
                this.SonucMesajAyarla(true, true, string.Format("HATA=GetOKCDurumu=ÖKC durumu alınırken bir hata oluştu. Ex: {0}", ex.Message));
                return false;
            }
        }
        #endregion

        #region Olivetti Fiş İşlemleri

        /// <summary>
        /// Puts the device into the requested mode with the stored credentials and records it in
        /// enumAktifMod on success. With aModKontroluYap, it first reads the screen and returns
        /// true at once when the device is already in that mode. On failure it returns false and,
        /// if aSonucMsjVer, writes a result message with the device code.
        /// </summary>
        private bool ModDegistir(enumMODLAR aEnumMod, bool aSonucMsjVer, bool aModKontroluYap = false)
        {
            string vStrModAdi = "Yok";
            bool vSonucModDegistir = true;

            if (aModKontroluYap)
            {
                if (GetOKCDurumu())
                {
                    // A failed screen read does not stop the switch; it just skips the shortcut.
                    if (enumAktifMod == aEnumMod) return true;
                }
            }

            ENUM_SCREEN vAktifMod;
            try
            {
                if (vSonucModDegistir)
                {
                    vSonucModDegistir = false;
                    // Each mode has its own device call. A mode without a branch leaves the result
                    // false and is reported with an empty mode name.
                    if (aEnumMod == enumMODLAR.modSATIS)
                    {
                        vStrModAdi = "Satış";
                        vSonucModDegistir = m_xFloppy.bEnterSalesScreen(ayarAktifKasiyerNo, ayarAktifKasiyerPASS);
                    }
                    else if (aEnumMod == enumMODLAR.modXRAPORU)
                    {
                        vStrModAdi = "XRaporu";
                        vSonucModDegistir = m_xFloppy.bEnterXScreen(ayarAktifKasiyerNo, ayarAktifKasiyerPASS, ayarYoneticiPASS);
                    }
                    else if (aEnumMod == enumMODLAR.modZRAPORU)
                    {
                        vStrModAdi = "ZRaporu";
                        vSonucModDegistir = m_xFloppy.bEnterZScreen(ayarAktifKasiyerNo, ayarAktifKasiyerPASS, ayarYoneticiPASS);
                    }
                    else if (aEnumMod == enumMODLAR.modGETSCREEN)
                    {
                        vStrModAdi = "Screen";
                        vSonucModDegistir = m_xFloppy.bGetScreen(out vAktifMod);
                    }
                    else if (aEnumMod == enumMODLAR.modEJMODE)
                    {
                        vStrModAdi = "EJModu";
                        vSonucModDegistir = m_xFloppy.bEnterEjScreen(ayarAktifKasiyerNo, ayarAktifKasiyerPASS, ayarYoneticiPASS);
                    }
                    else if (aEnumMod == enumMODLAR.modNONE)
                    {
                        vStrModAdi = "AnaMenu";
                        vSonucModDegistir = ModlardanCik();
                    }

                    OKCHataKoduBilgiAyarla();
                    // Both the boolean and the response code must be clean. A call returning true
                    // with a nonzero code still counts as failure.
                    if ((vSonucModDegistir == false) || (genelSonucKodu != 0))
                    {
                        if (vStrModAdi == "Yok") vStrModAdi = string.Empty;
                        if (aSonucMsjVer) this.SonucMesajAyarla(true, true, string.Format("HATA=Modu=ÖKC {0} moduna geçemedi.{1}: {2}", vStrModAdi, genelSonucKodu.ToString(), genelSonucKoduSTR));
                        return false;
                    }
                    // Recorded only after a clean switch, so TimerSatisModuTick sees the real last
                    // mode.
                    enumAktifMod = aEnumMod;
                    return true;
                }
                else return true;

            }
            catch (Exception ex)
            {
                this.SonucMesajAyarla(true, true, string.Format("HATA=ModDegistir=Mod değiştirirken bir hata oluştu. Ex: {0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Cancels the open document given by GUID. The device's totals and numbers land in the
        /// okcfis fields. A clean cancel clears the open-document state and returns true. Code 45
        /// from the device is also treated as cancelled and returns true. Any other failure returns
        /// false, with a message only when aSonucMsjVer is set.
        /// </summary>
        private bool BelgeIptal(string aAcikBelgeGUID, bool aSonucMsjVer, bool aOdemeIslemi = false)
        {
            try
            {
                temizleOkcSonSatisGenelVerileri();
                string vMusteriAdi = string.Empty;
                // Resets the general receipt fields first, so a failed call does not leave the
                // previous document's numbers in them.
                Boolean vCancelR = m_xFloppy.bCancelReceipt(aAcikBelgeGUID, out vMusteriAdi, out okcfisBelgeNo, out okcfisZRaporNo, out okcfisEJNo, out okcfisTopTutar, out okcfisTopKDV);
                OKCHataKoduBilgiAyarla();
                // Stays true after the 45 path returns, so TimerSatisTick can re-read the open
                // document list; a clean cancel resets it below.
                kontrolHicUrunEklenmemis = (genelSonucKodu == 45); //Hiç ürün eklenmemiş hatasıdır aslında... ama firma kabul edilebilir görmüyor.. bunu belge iptal etti şeklinde ayarlıyor.
                FHataKoduOzel = "BelgeIptal";
                // The tag becomes the Source field, e.g. "HATA=HATA_SOR;BelgeIptal=Belge İptal
                // Edilemedi. ...", so payment-time cancels are told apart in the result file.
                if (aOdemeIslemi) FHataKoduOzel = "HATA_SOR;BelgeIptal"; //ödeme ile ilgili işlemlerin hatasını listede farklı göstermek için yapılıyor.

                if ((vCancelR == false) || (genelSonucKodu != 0))
                {
                    if (aSonucMsjVer)
                    {
                        // For code 45 the message shows the previous code and text, since
                        // OKCHataKoduBilgiAyarla has just moved them into the genelOld fields.
                        if (genelSonucKodu == 45) //Hiç ürün eklenmemiş genel islemler olarak büyük üsteki sonuç sonra palaşıyor mesajı değiştiği için...
                        {
                            this.SonucMesajAyarla(true, true, string.Format("HATA={0}=Belge İptal Edilemedi. {1}({2}): {3})", FHataKoduOzel, genelOldSonucKodu.ToString(), genelSonucKodu.ToString(), genelOldSonucKoduSTR));
                        }
                        else
                        {
                            this.SonucMesajAyarla(true, true, string.Format("HATA={0}=Belge İptal Edilemedi. {1}: {2}", FHataKoduOzel, genelSonucKodu.ToString(), genelSonucKoduSTR));
                        }
                    }

                    // After treating 45 as a cancel, the earlier response is restored, so callers
                    // testing genelSonucKodu see the code from before the cancel attempt.
                    if (genelSonucKodu == 45) //Satır boş hatasını vs iptal edilmiş kabul ediyoruz.
                    {
                        this.kontrolBelgeIptalEdildi = true;
                        genelSonucKodu = genelOldSonucKodu;
                        genelSonucKoduSTR = genelOldSonucKoduSTR;
                        return true;
                    }
                    return false;
                }

                // Clean cancel: the document is gone, so its GUID is emptied and the open flags
                // are cleared.
                this.kontrolBelgeIptalEdildi = true;
                this.kontrolAcikBelgeVar = false;
                this.kontrolHicUrunEklenmemis = false;
                this.okcfisBelgeGUIDAcik = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                this.SonucMesajAyarla(true, true, string.Format("HATA={0}=Belge İptal edilirken bir hata oluştu. Ex: {1}", FHataKoduOzel, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Reads the device's last-receipt status: the open and last GUIDs, cashier, Z, document
        /// and EJ numbers, totals and sold items. It sets kontrolAcikBelgeVar and
        /// kontrolAcikBelgeUrunAdedi from the open GUID and the item list. Returns false on a
        /// failed call or nonzero code, after clearing those values first.
        /// </summary>
        private bool GetSonSatisBilgileri(bool aSonucMsjVer)
        {
            try
            {
                temizleOkcSonSatisFisiVerileri();
                kontrolHicUrunEklenmemis = false;
                kontrolAcikBelgeVar = false;
                List<PaymentItemEntry> vPaymentGenel = new List<PaymentItemEntry>();
                List<SoldItemEntry> vSoldItemGenel = new List<SoldItemEntry>();
                vSoldItemGenel.Clear();

                int vResponseCode = 0;
                int vSummaryStatus = 0;
                string vAdditionalInformation = string.Empty;
                string vMusteriAdi = string.Empty;
                int vNotCanceledLastReceiptNumber = 0;
                int vCanceledLastReceiptNumber = 0;
                string vXmlRawAnswer = string.Empty;
                string vXmlRawRequest = string.Empty;

                temizleOkcSonSatisGenelVerileri();
                // An empty GUID asks for the latest status; the outputs write straight into the
                // okcfis fields.
                Boolean vSonucSonSatis = m_xFloppy.bGetLastReceiptStatus(
                    string.Empty, out vResponseCode, out vSummaryStatus, out okcfisBelgeGUIDAcik,
                    out vNotCanceledLastReceiptNumber, out vCanceledLastReceiptNumber, out okcfisBelgeGUIDSon,
                    out okcfisKasiyerID, out okcfisZRaporNo, out okcfisBelgeNo, out okcfisEJNo, out okcfisTopTutar,
                    out okcfisTopKDV, out okcfisTopNet, out okcfisTopInd, out okcfisTopYuzdeInd, out okcfisTopYuzdeArt,
                    out vSoldItemGenel, out vPaymentGenel, out okcfisBelgeTarihi);
                OKCHataKoduBilgiAyarla();

                // Reset before the result check, so a failed call leaves the item count at 0.
                kontrolAcikBelgeUrunAdedi = 0;
                if ((vSonucSonSatis == false) || (genelSonucKodu != 0))
                {
                    if (aSonucMsjVer) this.SonucMesajAyarla(true, true, string.Format("HATA=GetSonSatisBilgileri=Son satiş bilgisi alınamadı. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR));
                    return false;
                }

                //Önce kontrol sonucları -----------------
                okcfisBelgeGUIDAcik = Edata.CommonLibrary.Converter.strHexStringToStr(okcfisBelgeGUIDAcik);
                kontrolAcikBelgeVar = (okcfisBelgeGUIDAcik != "" && okcfisBelgeGUIDAcik != "00000000000000000000000000000000");
                if (kontrolAcikBelgeVar) kontrolAcikBelgeUrunAdedi = vSoldItemGenel.Count();
                //-----------------------------------------

                return true;
            }
            catch (Exception ex)
            {
                this.SonucMesajAyarla(true, true, string.Format("HATA=GetSonSatisBilgileri=Satış durumu alınırken bir hata oluştu. Ex: {0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Lists all open documents on the device and loads the first one's GUID, type, subtype and
        /// state into the okcfis fields. With an empty list, those fields are reset,
        /// kontrolAcikBelgeVar becomes false and the method still returns true. It returns false
        /// only on a failed call or an exception.
        /// </summary>
        private bool GetAcikBelgeListesi(bool aSonucMsjVer)
        {
            try
            {
                List<DocumentEntry> vApiAcikBelgeler = new List<DocumentEntry>();
                int vCountResult = 0;
                ENUM_DOCUMENT_TYPE vBelgeTuru = (ENUM_DOCUMENT_TYPE)0;
                ENUM_SUB_DOCUMENT_TYPE vAltBelgeTuru = (ENUM_SUB_DOCUMENT_TYPE)0;
                ENUM_DOCUMENT_STATES vBelgeDurumu = (ENUM_DOCUMENT_STATES)0;

                Boolean vSonucAcikBelge = m_xFloppy.bGetAllOpenDocuments(out vApiAcikBelgeler);
                OKCHataKoduBilgiAyarla();

                if ((vSonucAcikBelge == false) || (genelSonucKodu != 0))
                {
                    if (aSonucMsjVer)
                    {
                        this.SonucMesajAyarla(true, true, string.Format("HATA=GetBelgeListesi=Belge listesi alınamadı. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR));
                    }
                    return false;
                }

                vCountResult = vApiAcikBelgeler.Count();
                // Unlike GetSonSatisBilgileri, the open flag here depends only on the list length.
                kontrolAcikBelgeVar = vApiAcikBelgeler.Count() > 0;

                okcfisBelgeGUIDAcik = string.Empty;
                okcfisBelgeTipiAna = 0;
                okcfisBelgeTipiAlt = 0;
                okcfisBelgeDurumu = 0;
                // Only the first entry is used; the loop returns on it.
                foreach (DocumentEntry vDocItem in vApiAcikBelgeler)
                {
                    okcfisBelgeGUIDAcik = Edata.CommonLibrary.Converter.strHexStringToStr(vDocItem.strDocumentGUID);
                    okcfisBelgeTipiAna = vDocItem.iDocumentType;
                    okcfisBelgeTipiAlt = vDocItem.iDocumentSubType;
                    okcfisBelgeDurumu = vDocItem.iDocumentState;
                    return true;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (aSonucMsjVer) this.SonucMesajAyarla(true, true, string.Format("HATA=GetBelgeListesi=Belge Listesi alınırken bir hata oluştu. Ex: {0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Loads the first line of the command file as "code;type;TC;VKN". For example,
        /// "FATURAFIS_GONDER;1;;" gives code FATURAFIS_GONDER, type 1 and empty ids, and a
        /// non-numeric type becomes 0. Returns false when the file is missing or the code is empty.
        /// </summary>
        public bool IslemKoduDoyasiYukle(Boolean aSonucMsjVer)
        {
            try
            {
                temizleIslemDosyasıVerileri();
                string vDosyaAdi = prjDosyaYollari.dosyaIslemKodu;

                if (System.IO.File.Exists(vDosyaAdi))
                {
                    TStringList vStrListIslemKodu = new TStringList();
                    string vIslemKodu = string.Empty;

                    vStrListIslemKodu.LoadFromFile(vDosyaAdi);
                    if (vStrListIslemKodu.Count > 0)
                    {
                        // All four fields must be present. A line with fewer fields throws here,
                        // and the catch empties islemKodu and reports a read error even when
                        // aSonucMsjVer is false.
                        vIslemKodu = vStrListIslemKodu[0].Trim();
                        this.islemKodu = vIslemKodu.Split(FAyracVirgul)[0];
                        this.islemBelgeTipi = Utility.Utility.StrToIntDef(vIslemKodu.Split(FAyracVirgul)[1], 0);
                        this.islemTCKimlikNo = vIslemKodu.Split(FAyracVirgul)[2];
                        this.islemVergiNo = vIslemKodu.Split(FAyracVirgul)[3];
                    }

                    // An empty file leaves islemKodu empty from temizleIslemDosyasıVerileri, which
                    // takes this branch.
                    if (this.islemKodu == "")
                    {
                        if (aSonucMsjVer) this.SonucMesajAyarla(true, true, string.Format("HATA=IslemKoduDoyasiYukle=İşlem kodu belirtilmemiş"));
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    if (aSonucMsjVer) this.SonucMesajAyarla(true, true, string.Format("HATA=IslemKoduDoyasiYukle=İşlem kodu dosyası bulunamadı. {0}", vDosyaAdi));
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Emptied so TimerSatisTick's finally block does not treat a half-read command as
                // a sale.
                this.islemKodu = string.Empty;
                this.SonucMesajAyarla(true, true, string.Format("HATA=IslemKoduDoyasiYukle=İşlem kodu dosyası okuma hatası. Ex: {0}", ex.Message));
                return false;
            }
        }

        public bool GetOKCBaglantiDurumu()
        {
            if (kontrolBaglantiVar) return true;
            return false;
        }

        /// <summary>
        /// Checks that the sale file and then the payment mapping file exist. The first missing
        /// file sets the message, which is written only when aSonucMsjVer is set.
        /// </summary>
        public bool SatisOncesiKontroller(Boolean aSonucMsjVer)
        {
            try
            {
                bool vSonuc = false;
                string vSonucStr = string.Empty;
                vSonuc = System.IO.File.Exists(prjDosyaYollari.dosyaFatura);
                if (!vSonuc) vSonucStr = string.Format("HATA=SatisOncesiKontroller=Satış dosyası bulunamadı. {0}", prjDosyaYollari.dosyaFatura);
                if (vSonuc)
                {
                    vSonuc = System.IO.File.Exists(prjDosyaYollari.dosyaEslestirmeler);
                    if (!vSonuc) vSonucStr = string.Format("HATA=SatisOncesiKontroller=Eşleştirme dosyası bulunamadı. {0}", prjDosyaYollari.dosyaEslestirmeler);
                }

                if (aSonucMsjVer && !vSonuc) this.SonucMesajAyarla(true, true, vSonucStr);
                return vSonuc;
            }
            catch (Exception ex)
            {
                this.SonucMesajAyarla(true, true, string.Format("HATA=SatisOncesiKontroller=Satış öncesi kontroller yapılırken bir hata oluştu. Ex: {0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Deletes the result file and both definition exports before a command runs, so a leftover
        /// file from an earlier command is not taken as this command's output.
        /// </summary>
        void SatisOncesiTemizlik()
        {
            if (System.IO.File.Exists(prjDosyaYollari.dosyaEntegreSonucu)) System.IO.File.Delete(prjDosyaYollari.dosyaEntegreSonucu);
            if (System.IO.File.Exists(prjDosyaYollari.dosyaKisimListesi)) System.IO.File.Delete(prjDosyaYollari.dosyaKisimListesi);
            if (System.IO.File.Exists(prjDosyaYollari.dosyaKDVListesi)) System.IO.File.Delete(prjDosyaYollari.dosyaKDVListesi);
        }

        /// <summary>
        /// Deletes the command and sale files. Removing the command file stops the timer from
        /// picking up the same command again.
        /// </summary>
        void SatisSonrasiTemizlik()
        {
            if (System.IO.File.Exists(prjDosyaYollari.dosyaIslemKodu)) System.IO.File.Delete(prjDosyaYollari.dosyaIslemKodu);
            if (System.IO.File.Exists(prjDosyaYollari.dosyaFatura)) System.IO.File.Delete(prjDosyaYollari.dosyaFatura);
        }

        /// <summary>
        /// Saves the loaded sale XML into the date-named TempSatis folder next to the executable,
        /// creating the folder when needed.
        /// </summary>
        private void FaturaSatisXMLYedekle()
        {
            string vSatisKlasoru = Directory.GetParent(Application.ExecutablePath).ToString() + string.Format(@"\TempSatis\{0}", Utility.Utility.GetFormatDateKlasorAdi(DateTime.Now));
            if (!Directory.Exists(vSatisKlasoru)) Directory.CreateDirectory(vSatisKlasoru);
            XMLERPFatura.Save(vSatisKlasoru + string.Format(@"\{0}.xml", Utility.Utility.GetFormatDateFaturaXMLAdi(DateTime.Now)));
        }

        /// <summary>
        /// Clears the confirmed invoice details, so a receipt does not go to the device with ids
        /// left from an earlier invoice.
        /// </summary>
        public void FaturaIcinVerileriTemizle()
        {
            this.faturaNewTCKimlikNo = string.Empty;
            this.faturaNewVergiNo = string.Empty;
            this.faturaNewFaturaSeri = string.Empty;
            this.faturaNewFaturaSiraNo = 0;
            this.faturaNewFaturaTutari = 0;
        }

        /// <summary>
        /// Chooses invoice or receipt without a dialog. The document is an invoice when the payable
        /// total reaches a positive limit and the type is below 4, or when the type is 1 to 3. For
        /// example, with limit 1400: total 2000 and type 0 gives an invoice with subtype 0. Total
        /// 500 and type 2 gives an invoice with subtype 2. Total 500 and type 0 gives a receipt.
        /// Type 5 always gives a receipt.
        /// </summary>
        public void oldFaturaFisBilgiAyarla(int aBelgeTipi)
        {
            if ((faturaToplamODENECEK >= ayarFisLimiti && ayarFisLimiti > 0 && aBelgeTipi < 4) || (aBelgeTipi > 0 && aBelgeTipi < 4))
            {
                faturaBelgeTipi = aBelgeTipi;

                this.okcgonderBelgeTipiAna = (int)ENUM_DOCUMENT_TYPE.INVOICE_DOCUMENT_TYPE;
                this.okcgonderBelgeTipiAlt = aBelgeTipi;
            }
            else
            {
                faturaBelgeTipi = 0;
                this.okcgonderBelgeTipiAna = (int)ENUM_DOCUMENT_TYPE.RECEIPT_DOCUMENT_TYPE;
                this.okcgonderBelgeTipiAlt = (int)ENUM_SUB_DOCUMENT_TYPE.NO_USE_SUB_DOCUMENT_TYPE;
            }
        }

        /// <summary>
        /// Applies the same invoice-or-receipt test as oldFaturaFisBilgiAyarla. For an invoice it
        /// opens the FaturaBilgileri dialog so the operator confirms type, ids, serial and number,
        /// and returns false if the operator leaves it. For a receipt it sets receipt types, clears
        /// invoice details and returns true. Any exception returns false.
        /// </summary>
        public bool FaturaFisBilgiAyarla(int aBelgeTipi, string aTCKimlikNo, string aVergiNo, string aFaturaSeri, string aFaturaSiraNo)
        {
            try
            {
                if ((faturaToplamODENECEK >= ayarFisLimiti && ayarFisLimiti > 0 && aBelgeTipi < 4) || (aBelgeTipi > 0 && aBelgeTipi < 4))
                {
                    faturaBelgeTipi = aBelgeTipi;

                    this.okcgonderBelgeTipiAna = (int)ENUM_DOCUMENT_TYPE.INVOICE_DOCUMENT_TYPE;
                    this.okcgonderBelgeTipiAlt = aBelgeTipi;
                }
                else
                {
                    faturaBelgeTipi = 0;
                    // The receipt types set here are set again by the receipt paths at the end of
                    // the method, which also clear the invoice details.
                    if (aVergiNo == "" || aVergiNo.Length != 10) this.okcgonderBelgeTipiAna = (int)ENUM_DOCUMENT_TYPE.RECEIPT_DOCUMENT_TYPE;
                    this.okcgonderBelgeTipiAlt = (int)ENUM_SUB_DOCUMENT_TYPE.NO_USE_SUB_DOCUMENT_TYPE;
                }

                // The test repeats the one above, so this block runs exactly when the first branch
                // chose an invoice.
                if ((faturaToplamODENECEK >= ayarFisLimiti && ayarFisLimiti > 0 && aBelgeTipi < 4) || (aBelgeTipi > 0 && aBelgeTipi < 4))
                {
                    faturaBelgeTipi = aBelgeTipi;
                    faturaFaturaKesilsin = 1; //cari kart seçilse de seçilmese de kullanacaksak tc veya vg no yu göndermeyi unutmayalım
                    // A tax number must be 10 characters; anything else is blanked.
                    if (faturaVergiNo == "" || faturaVergiNo.Length != 10) faturaVergiNo = string.Empty;

                    FaturaBilgileri ffb = new FaturaBilgileri();
                    
                    // A TC id must be 11 characters; otherwise the dialog is filled with the fixed
                    // 11-digit default.
                    if (aTCKimlikNo == "" || aTCKimlikNo.Length != 11)
                        ffb.edtTCKimlikNo.Text = "11111111111";
                    else
                        ffb.edtTCKimlikNo.Text = aTCKimlikNo;

                    if (aVergiNo == "" || aVergiNo.Length != 10) ffb.edtVergiKimlikNo.Text = string.Empty;
                    else
                        ffb.edtVergiKimlikNo.Text = aVergiNo;

                    ffb.edtFaturaSerisi.Text = aFaturaSeri;
                    ffb.edtFaturaSiraNo.Text = aFaturaSiraNo;
                    // Type 1 to 3 selects the matching row. Type 0, reached through the limit
                    // rule, gives index -1, which leaves the combo empty.
                    ffb.comboFaturaTipi.SelectedIndex = faturaBelgeTipi - 1;
                    ffb.ShowDialog();

                    string vFaturaSonucu = string.Empty;
                    vFaturaSonucu = ffb.edtSonuc.Text;
                    // The dialog writes "TAMAM" into edtSonuc to confirm. Any other value,
                    // including closing the dialog, counts as cancelled.
                    if (vFaturaSonucu == "TAMAM")
                    {
                        string vFaturaTipiAciklama = ffb.comboFaturaTipi.Text.Trim();
                        // The chosen row is read back as a 1-based type, e.g. the second row gives
                        // 2, so the operator can change the type.
                        if (vFaturaTipiAciklama != "") faturaBelgeTipi = ffb.comboFaturaTipi.Items.IndexOf(vFaturaTipiAciklama) + 1;
                        faturaNewTCKimlikNo = ffb.edtTCKimlikNo.Text.ToString();
                        faturaNewVergiNo = ffb.edtVergiKimlikNo.Text.ToString();
                        faturaNewFaturaSeri = ffb.edtFaturaSerisi.Text.ToString();
                        faturaNewFaturaSiraNo = Utility.Utility.StrToIntDef(ffb.edtFaturaSiraNo.Text.ToString(), 0);
                        faturaNewFaturaTutari = 0;

                        // At least one id must go to the device, so both empty falls back to the
                        // default TC id.
                        if (faturaNewTCKimlikNo == "" && faturaNewVergiNo == "") faturaNewTCKimlikNo = "11111111111"; //verigi No boş gidiyor. Hata önlemi alıp Tc veriyorum...
                        this.okcgonderBelgeTipiAna = (int)ENUM_DOCUMENT_TYPE.INVOICE_DOCUMENT_TYPE;
                        this.okcgonderBelgeTipiAlt = faturaBelgeTipi;
                        return true;
                    }
                    SonucMesajAyarla(true, true, "HATA=Fatura Bilgisi=Fatura kesim işleminden vazgeçtiniz.");
                    return false;
                }

                // This and the final block both produce a plain receipt, for type 0 and for every
                // other type that failed the invoice test.
                if (aBelgeTipi == 0)
                {
                    faturaBelgeTipi = 0;
                    this.okcgonderBelgeTipiAna = (int)ENUM_DOCUMENT_TYPE.RECEIPT_DOCUMENT_TYPE;
                    this.okcgonderBelgeTipiAlt = (int)ENUM_SUB_DOCUMENT_TYPE.NO_USE_SUB_DOCUMENT_TYPE;
                    FaturaIcinVerileriTemizle();
                    return true;
                }

                faturaBelgeTipi = 0;
                this.okcgonderBelgeTipiAna = (int)ENUM_DOCUMENT_TYPE.RECEIPT_DOCUMENT_TYPE;
                this.okcgonderBelgeTipiAlt = (int)ENUM_SUB_DOCUMENT_TYPE.NO_USE_SUB_DOCUMENT_TYPE;
                FaturaIcinVerileriTemizle();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Loads the sale XML from the sale file, backs it up and reads the /WFT/FATURA totals,
        /// ids, type and line count into the fatura fields. It rejects a payable total of 0 or
        /// less, then sets the send types through oldFaturaFisBilgiAyarla. It must run before the
        /// item and payment steps, which read the same loaded document.
        /// </summary>
        public bool FaturaMasterBilgileriAl()
        {
            try
            {
                //Dosya Var mı
                if (!System.IO.File.Exists(prjDosyaYollari.dosyaFatura))
                {
                    this.SonucMesajAyarla(true, true, string.Format("HATA=FaturaMasterBilgileriAl=Satış dosyası bulunamadı. {0}", prjDosyaYollari.dosyaFatura));
                    return false;
                }

                // A malformed file throws here and ends in the catch, which reports the file path.
                XMLERPFatura.Load(prjDosyaYollari.dosyaFatura);

                XmlNodeList XMLFaturaTopBilgileri = XMLERPFatura.SelectNodes("/WFT/FATURA");
                // Clearing comes after the load and before parsing, so every element missing from
                // the file reads as 0 or empty.
                temizleFaturaMasterVerileri();
                FaturaSatisXMLYedekle();

                // If several FATURA nodes exist, each overwrites the fields, so the last node's
                // values remain.
                foreach (XmlNode node in XMLFaturaTopBilgileri)
                {
                    if (node["NOEND_YZK_TOPLAM_FIS"] != null) faturaToplamFIS = Utility.Utility.StrToDoubleDef(node["NOEND_YZK_TOPLAM_FIS"].InnerText.Trim().ToString(), 0);
                    if (node["NOEND_YZK_TOPLAM_ODENECEK"] != null) faturaToplamODENECEK = Utility.Utility.StrToDoubleDef(node["NOEND_YZK_TOPLAM_ODENECEK"].InnerText.Trim().ToString(), 0);
                    if (node["NOEND_YZK_TOPLAM_IND"] != null) faturaKDVTutari = Utility.Utility.StrToDoubleDef(node["NOEND_YZK_TOPLAM_IND"].InnerText.Trim().ToString(), 0);
                    if (node["NOEND_TC_KIMLIK_NO"] != null) faturaTCKimlikNo = node["NOEND_TC_KIMLIK_NO"].InnerText.Trim().ToString();
                    if (node["NOEND_VERGI_NO"] != null) faturaVergiNo = node["NOEND_VERGI_NO"].InnerText.Trim().ToString();
                    if (node["NOEND_YZK_FATURAKESILSIN"] != null) faturaFaturaKesilsin = Utility.Utility.StrToIntDef(node["NOEND_YZK_FATURAKESILSIN"].InnerText.Trim().ToString(), 0);
                    if (node["NOEND_YZK_HAREKET_COUNT"] != null) faturaHareketCount = Utility.Utility.StrToIntDef(node["NOEND_YZK_HAREKET_COUNT"].InnerText.Trim().ToString(), 0);
                    if (node["NOEND_YZK_BELGE_TIPI"] != null) faturaBelgeTipi = Utility.Utility.StrToIntDef(node["NOEND_YZK_BELGE_TIPI"].InnerText.Trim().ToString(), 0);
                    if (node["NOEND_YZK_KDVSONRASI_IND"] != null) faturaAraToplamINDTutar = Utility.Utility.StrToDoubleDef(node["NOEND_YZK_KDVSONRASI_IND"].InnerText.Trim().ToString(), 0);
                }

                if (faturaToplamODENECEK <= 0)
                {
                    SonucMesajAyarla(true, true, string.Format("HATA=Satış Bilgileri=Satış toplam tutarı sıfır olamaz."));
                    return false;
                }

                // The type from the file decides the send types here. FaturaFisBilgiAyarla may
                // change them again when the document is started.
                oldFaturaFisBilgiAyarla(faturaBelgeTipi);
                return true;
            }
            catch (Exception)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=FaturaMasterBilgileriAl=Satis bilgileri ayarlanırken bir hata oluştu. Ex: {0}", prjDosyaYollari.dosyaFatura));
                return false;
            }
        }

        /// <summary>
        /// Starts a new document on the device. It decides the type through FaturaFisBilgiAyarla,
        /// which may show the invoice dialog, then calls bStartDocument. The new GUID and numbers
        /// go into the okcfis fields. Returns false when the type step is cancelled or the device
        /// refuses.
        /// </summary>
        private bool FaturaFisBaslat(bool aSonucMsjVer, int aBelgeTipi, string aTCKimlikNo, string aVergiNo, string aFaturaSeri, string aFaturaSiraNo)
        {
            temizleFaturaFisBaslatVerileri();
            // The document date is sent as six digits: day, month and two-digit year.
            baslatBelgeTarihi = DateTime.Now.ToString("ddMMyy");

            try
            {
                if (!this.FaturaFisBilgiAyarla(aBelgeTipi, aTCKimlikNo, aVergiNo, aFaturaSeri, aFaturaSiraNo))
                {
                    SonucMesajAyarla(true, true, string.Format("HATA=FaturaFisBaslat=Belge tipi ayarlama işlemi yapılamadı."));
                    return false;
                }

                ENUM_DOCUMENT_TYPE vDokumanTipi = (ENUM_DOCUMENT_TYPE)okcgonderBelgeTipiAna;
                ENUM_SUB_DOCUMENT_TYPE vDokumanAltTipi = (ENUM_SUB_DOCUMENT_TYPE)okcgonderBelgeTipiAlt;
                // The sequence number goes as text, so an unset number is sent as "0".
                Boolean vSonucStartD = m_xFloppy.bStartDocument(vDokumanTipi, vDokumanAltTipi, faturaNewTCKimlikNo, faturaNewVergiNo,
                    faturaNewFaturaSeri, faturaNewFaturaSiraNo.ToString(), baslatBelgeTarihi, baslatSirketAdi, baslatSirketTelNo,
                    baslatKomisyonTutari, baslatFaturaTutari, out okcfisBelgeGUIDAcik, out okcfisBelgeNo, out okcfisZRaporNo, out okcfisEJNo);
                OKCHataKoduBilgiAyarla();

                if ((vSonucStartD == false) || (genelSonucKodu != 0))
                {
                    if (aSonucMsjVer) this.SonucMesajAyarla(true, true, string.Format("HATA=FaturaFisBaslat={0} başlatılamadı. {1}: {2}", Utility.Utility.GetBelgeTipiAciklama(aBelgeTipi), genelSonucKodu.ToString(), genelSonucKoduSTR));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                this.SonucMesajAyarla(true, true, string.Format("HATA=FaturaFisBaslat=Fatura fiş başlatma işleminde bir hata oluştu. Ex: {0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Changes the type of the already open document instead of starting a new one. It uses the
        /// same type decision as FaturaFisBaslat and sends bChangeDocumentType with the current
        /// okcfisBelgeGUIDAcik. Returns false when the decision is cancelled or the device refuses.
        /// </summary>
        private bool BelgeTipiDegistir(bool aSonucMsjVer, int aBelgeTipi, string aTCKimlikNo, string aVergiNo, string aFaturaSeri, string aFaturaSiraNo)
        {
            try
            {
                if (!this.FaturaFisBilgiAyarla(aBelgeTipi, aTCKimlikNo, aVergiNo, aFaturaSeri, aFaturaSiraNo))
                {
                    SonucMesajAyarla(true, true, string.Format("HATA=BelgeTipiDegistir=Belge tipi ayarlama işlemi yapılamadı."));
                    return false;
                }

                ENUM_DOCUMENT_TYPE vDokumanTipi = (ENUM_DOCUMENT_TYPE)okcgonderBelgeTipiAna;
                ENUM_SUB_DOCUMENT_TYPE vDokumanAltTipi = (ENUM_SUB_DOCUMENT_TYPE)okcgonderBelgeTipiAlt;
                // The device returns new document, Z and EJ numbers for the retyped document into
                // the okcfis fields.
                Boolean vSonucStartD = m_xFloppy.bChangeDocumentType(vDokumanTipi, vDokumanAltTipi, faturaNewFaturaSeri, faturaNewFaturaSiraNo.ToString(),
                    faturaNewTCKimlikNo, faturaNewVergiNo, okcfisBelgeGUIDAcik, out okcfisBelgeNo, out okcfisZRaporNo, out okcfisEJNo);
                OKCHataKoduBilgiAyarla();

                if ((vSonucStartD == false) || (genelSonucKodu != 0))
                {
                    if (aSonucMsjVer) this.SonucMesajAyarla(true, true, string.Format("HATA=BelgeTipiDegistir=Belge tipi değiştirilemedi. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                this.SonucMesajAyarla(true, true, string.Format("HATA=BelgeTipiDegistir=Belge tipi değiştirilirken bir hata oluştu. Ex: {0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Opens the cash drawer. On failure it optionally shows a message box, then writes either
        /// a result-file message or, when aSonucMsjVer is false, only a label and log message.
        /// Returns false on failure.
        /// </summary>
        private bool CekmeceAcmaIslemi(bool aSistemMsjVer, bool aSonucMsjVer)
        {
            //Satış bitiminde çekmece işlemi yapılacaksa ....
            try
            {
                Boolean vCekmeAcmaR = m_xFloppy.bOpenCashDrawer();
                OKCHataKoduBilgiAyarla();

                if ((vCekmeAcmaR == false) || (genelSonucKodu != 0))
                {
                    if (aSistemMsjVer) System.Windows.Forms.MessageBox.Show(string.Format("Çekme açma işlemi yapılamadı. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR));

                    // The drawer failure goes to the result file only when asked. The callers
                    // shown pass false, so a drawer problem does not replace the sale's outcome in
                    // the file.
                    if (aSonucMsjVer)
                    {
                        this.SonucMesajAyarla(true, true, string.Format("{0}=Çekmece İşlemi={1} {2}: {3}", "HATA", "Çekme açma işlemi yapılamadı.", genelSonucKodu.ToString(), genelSonucKoduSTR));
                    }
                    else
                    {
                        this.KisaMesajAyarla(true, true, string.Format("{0}=Çekmece İşlemi={1} {2}: {3}", "HATA", "Çekme açma işlemi yapılamadı.", genelSonucKodu.ToString(), genelSonucKoduSTR));
                    }

                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                this.SonucMesajAyarla(true, true, string.Format("HATA=Çekmece İşlemi=Çekmece açma işlemi yaparken bir hata oluştu. Ex: {0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Asks the device for the open document's subtotal and stores the total and VAT in the
        /// aratoplam fields. Returns false on a failed call or nonzero code.
        /// </summary>
        private bool GetAraToplamAl(string aAcikBelgeGUID, bool aSonucMsjVer)
        {
            try
            {
                aratoplamTutarToplami = 0;
                aratoplamKDVToplami = 0;
                int vBelgeNo;
                int vZRaporNo;
                int vEJNo;
                Boolean vSonucST = m_xFloppy.bSubtotal(aAcikBelgeGUID, out vBelgeNo, out vZRaporNo, out vEJNo, out aratoplamTutarToplami, out aratoplamKDVToplami);
                OKCHataKoduBilgiAyarla();

                if ((vSonucST == false) || (genelSonucKodu != 0))
                {
                    if (aSonucMsjVer) this.SonucMesajAyarla(true, true, string.Format("HATA=GetAraToplamAl=Ara toplam alınamadı. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                this.SonucMesajAyarla(true, true, string.Format("HATA=GetAraToplamAl=Ara toplamı alınırken bir hata oluştu. Ex: {0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Sends the item nodes of /WFT/FATURAHAREKET to the open document in batches of at most
        /// 100, then stores the device subtotal in odemeToplamKalan. Returns 0 on success and 1 for
        /// data errors. It returns 2 when the device refuses a batch, 3 when the first item of a
        /// batch is rejected, and 99 on an exception. SatisGonderimIslemleri cancels the document
        /// only for codes other than 1 and 3.
        /// </summary>
        private int XMLSatisHareketIslemleri(string aAcikBelgeGUID, Boolean aSonucMsjVer)
        {
            soldBatchItemSale.Clear();
            temizleFaturaHareketVerileri();
            try
            {
                XmlNodeList XMLFaturaHareketBilgileri = XMLERPFatura.SelectNodes("/WFT/FATURAHAREKET/HAREKET");

                // The line count from the master node must be positive; it is also what marks the
                // last batch below.
                if (!(faturaHareketCount > 0))
                {
                    this.SonucMesajAyarla(true, true, string.Format("HATA=HAREKET=Satis dosyasında hareket kaydı mevcut değil."));
                    return 1;
                }

                bool vSonucSH = false;
                foreach (XmlNode node in XMLFaturaHareketBilgileri)
                {
                    //geçici alanlar
                    if (node["BLSTKODU"] != null) hareketBLStokKodu = Utility.Utility.StrToIntDef(node["BLSTKODU"].InnerText.Trim().ToString(), 0);
                    if (node["STOK_ADI"] != null) hareketUrunAdi = node["STOK_ADI"].InnerText.Trim().ToString();
                    if (node["BARKODU"] != null) hareketBarkodu = node["BARKODU"].InnerText.Trim().Trim().ToString();
                    if (node["NOEND_YZK_DEPARTMAN"] != null) hareketDepartmanKodu = Utility.Utility.StrToIntDef(node["NOEND_YZK_DEPARTMAN"].InnerText.Trim().ToString(), -1);

                    if (node["KDV_ORANI"] != null) hareketKDVOrani = Utility.Utility.StrToDoubleDef(node["KDV_ORANI"].InnerText.Trim().ToString(), 0);
                    if (node["MIKTARI_2"] != null) hareketMiktari = Utility.Utility.StrToDoubleDef(node["MIKTARI_2"].InnerText.Trim().ToString(), 0);
                    if (node["NOEND_YZK_TEMEL_FIYAT"] != null) hareketBirimFiyat = Utility.Utility.StrToDoubleDef(node["NOEND_YZK_TEMEL_FIYAT"].InnerText.Trim().ToString(), 0);
                    if (node["NOEND_YZK_INDIRIMTUTARI"] != null) hareketSatirINDTutar = Utility.Utility.StrToDoubleDef(node["NOEND_YZK_INDIRIMTUTARI"].InnerText.Trim().ToString(), 0);

                    if (node["NOEND_YZK_SATIRTUTARI"] != null) hareketSatirTutari = Utility.Utility.StrToDoubleDef(node["NOEND_YZK_SATIRTUTARI"].InnerText.Trim().ToString(), 0);

                    // Without a barcode, the stock code is used as the barcode text.
                    if (hareketBarkodu.Trim() == "") hareketBarkodu = hareketBLStokKodu.ToString();
                    // A positive line total from the file is used as is. Otherwise price ×
                    // quantity − discount is used, each rounded to 2 decimals. For example, price
                    // 12.50, quantity 3 and discount 2.75 give 37.50 − 2.75 = 34.75.
                    if (hareketSatirTutari > 0) hareketUrunToplam += Math.Round(hareketSatirTutari, 2);
                    else hareketUrunToplam += Math.Round((hareketBirimFiyat * hareketMiktari) - hareketSatirINDTutar, 2);

                    hareketUrunMesajAdi = string.Format("BLKodu '{0}' olan {1} adlı ürünün", hareketBLStokKodu.ToString(), hareketUrunAdi);
                    // Departments must be 1 to 8. An element that does not parse becomes -1 and
                    // fails here; items already sent in earlier batches stay on the document.
                    if (hareketDepartmanKodu < 1 || hareketDepartmanKodu > 8)
                    {
                        this.SonucMesajAyarla(true, true, string.Format("HATA=XMLSatisHareketIslemleri={0} departman bilgisi hatalıdır.", hareketUrunMesajAdi));
                        return 1;
                    }

                    // Names are cut to 23 characters and barcodes to 13, then trimmed.
                    if (hareketUrunAdi.Length > 23) hareketUrunAdi = hareketUrunAdi.Substring(0, 23).Trim();
                    if (hareketBarkodu.Length > 13) hareketBarkodu = hareketBarkodu.Substring(0, 13).Trim();
                    hareketIslenenSatirSayisi += 1;
                    SoldItemEntry vSoldItemEntry = new SoldItemEntry();

                    // Every item goes with barcode "0", PLU 999999, no price limit and VAT rate 0.
                    // It is identified by department, name, price, quantity and discount.
                    vSoldItemEntry.strBarcode = "0";

                    vSoldItemEntry.iDepartmentId = hareketDepartmanKodu;

                    vSoldItemEntry.decDiscountAmount = hareketSatirINDTutar;
                    vSoldItemEntry.decPercentDiscountSurcharge = 0;

                    vSoldItemEntry.iPluId = 999999;
                    vSoldItemEntry.strName = hareketUrunAdi;
                    vSoldItemEntry.decUnitPrice = hareketBirimFiyat;

                    vSoldItemEntry.decQuantityOfProduct = hareketMiktari;
                    vSoldItemEntry.decPriceLimitation = 0;
                    vSoldItemEntry.decVatRate = 0;

                    soldBatchItemSale.Add(vSoldItemEntry);
                    hareketEklenenUrunSayisi += 1;

                    if (hareketEklenenUrunSayisi == 100 || (faturaHareketCount > 0 && faturaHareketCount == hareketIslenenSatirSayisi))
                    {
                        temizleOkcSonSatisGenelVerileri();
                        // -1 marks the numbers as not yet returned for this batch.
                        okcfisBelgeNo = -1;
                        okcfisZRaporNo = -1;
                        okcfisEJNo = -1;

                        List<ResponseMessageEntry> xResponseMsg = new List<ResponseMessageEntry>();
                        vSonucSH = m_xFloppy.bSaleBatchItems(okcfisBelgeGUIDAcik,
                            soldBatchItemSale, faturaAraToplamINDTutar, faturaAraToplamINDYuzde,
                            out okcfisBelgeNo, out okcfisZRaporNo, out okcfisEJNo, out okcfisTopTutar,
                            out okcfisTopKDV, out xResponseMsg);
                        OKCHataKoduBilgiAyarla();

                        int vResponseCode = 0;
                        string vResponseRawXML = "";
                        // The first non-OK entry in the per-item responses replaces the general
                        // code and text with its own.
                        foreach (ResponseMessageEntry item in xResponseMsg)
                        {
                            vResponseCode = item.iResponseCode;
                            if (vResponseCode != (int)EN_MESSAGE_RESPONSE.VALUE_OK)
                            {
                                vResponseRawXML = item.strResponseMessage;
                                genelSonucKodu = vResponseCode;
                                genelSonucKoduSTR = vResponseRawXML;
                                // A rejected first item returns 3 at once; the reported item
                                // number is index + 1, which is 1 here.
                                if (item.iMessageIndex == 0)
                                {
                                    if (aSonucMsjVer) this.SonucMesajAyarla(true, true, string.Format("HATA=XMLSatisHareketIslemleri={0} numaralı stok hatalı. Lütfen stok bilgilerini kontrol ediniz. {1}: {2}", (item.iMessageIndex + 1).ToString(), genelSonucKodu.ToString(), genelSonucKoduSTR));
                                    return 3;
                                }
                                break;
                            }
                        }

                        // A rejection at a later index leaves a nonzero code, which fails this
                        // check and returns 2.
                        if ((vSonucSH == false) || (genelSonucKodu != 0))
                        {
                            if (aSonucMsjVer) this.SonucMesajAyarla(true, true, string.Format("HATA=XMLSatisHareketIslemleri=Hareket kaydı ayarlanırken hata oluştu. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR));
                            return 2;
                        }
                        // Batch accepted; the buffer starts empty for the next one.
                        hareketEklenenUrunSayisi = 0;
                        soldBatchItemSale.Clear();
                        soldBatchItemSale.Clear();
                    }
                }

                // Runs after the items are on the device, so a non-positive total returns 1 with
                // those items still on the open document.
                if (hareketUrunToplam <= 0)
                {
                    this.SonucMesajAyarla(true, true, string.Format("HATA=XMLSatisHareketIslemleri=Hareket toplamı sıfırdan büyük olmalıdır."));
                    return 1;
                }

                //Mod sonu gelen ürünlerin bitimi için
                if (hareketEklenenUrunSayisi > 0 && soldBatchItemSale.Count() > 0)
                {
                    // Sends the items left after the loop, when the file's line count did not
                    // match the nodes actually read.
                    temizleOkcSonSatisGenelVerileri();
                    okcfisBelgeNo = -1;
                    okcfisZRaporNo = -1;
                    okcfisEJNo = -1;

                    List<ResponseMessageEntry> xResponseMsg = new List<ResponseMessageEntry>();
                    vSonucSH = m_xFloppy.bSaleBatchItems(okcfisBelgeGUIDAcik,
                        soldBatchItemSale, faturaAraToplamINDTutar, faturaAraToplamINDYuzde,
                        out okcfisBelgeNo, out okcfisZRaporNo, out okcfisEJNo, out okcfisTopTutar,
                        out okcfisTopKDV, out xResponseMsg);
                    OKCHataKoduBilgiAyarla();

                    if ((vSonucSH == false) || (genelSonucKodu != 0))
                    {
                        if (aSonucMsjVer) this.SonucMesajAyarla(true, true, string.Format("HATA=XMLSatisHareketIslemleri=Hareket kaydı ayarlanırken hata oluştu. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR));
                        return 2;
                    }
                    hareketEklenenUrunSayisi = 0;
                }

                // The subtotal becomes the amount still to pay. If this call fails, both totals
                // stay 0, and SatisGonderimIslemleri reports that the items were not sent.
                this.GetAraToplamAl(aAcikBelgeGUID, false);
                odemeToplamKalan = aratoplamTutarToplami;

                return 0;
            }
            catch (Exception ex)
            {
                this.SonucMesajAyarla(true, true, string.Format("HATA=XMLSatisHareketIslemleri=Hareketlerin ayarlanmasında bir hata oluştu. Ex: {0}", ex.Message));
                return 99;
            }
        }

        /// <summary>
        /// Looks up the device payment code and installment count for an ERP payment in the mapping
        /// file. Only lines whose first field is "01" take part. Fields [2], [4] and [6] must match
        /// type, bank code and POS name. Fields [3] and [7] are then taken, and the first match
        /// wins. For example, "01;x;3;1;12345;y;POS A;0" gives payment code 1 and 0 installments
        /// for type 3, bank 12345 and POS "POS A".
        /// </summary>
        public bool GetEslestirmeOdemeKodu(int aErpIslemTuru, long aErpBLBankaKodu, string aErpPosTanimi)
        {
            try
            {
                int vErpIslemTuru = -1;
                long vErpBLBankaKodu = 0;
                string vErpPosTanimi = string.Empty;
                string vOkunanSatir = string.Empty;
                string vOkunanKodcAlani = string.Empty;

                TStringList vStrListEslestirme = new TStringList();
                vStrListEslestirme.LoadFromFile(prjDosyaYollari.dosyaEslestirmeler);

                // Returns true even when nothing matches; the payment code then stays as the
                // caller set it, and XMLSatisOdemeIslemleri checks its range.
                for (int i = 0; i < vStrListEslestirme.Count; i++)
                {
                    vOkunanSatir = vStrListEslestirme[i].Trim();
                    vOkunanSatir = vOkunanSatir.Replace("\0", "");

                    if (vOkunanSatir != "")
                    {
                        vOkunanKodcAlani = vOkunanSatir.Split(FAyracVirgul)[0];
                        // A "01" line with fewer than eight fields throws, and the catch returns
                        // false with a read-error message.
                        if (vOkunanKodcAlani == "01")
                        {
                            vErpIslemTuru = Utility.Utility.StrToIntDef(vOkunanSatir.Split(FAyracVirgul)[2], 0);
                            vErpBLBankaKodu = Utility.Utility.StrToInt64Def(vOkunanSatir.Split(FAyracVirgul)[4], 0);
                            vErpPosTanimi = vOkunanSatir.Split(FAyracVirgul)[6];

                            // Only the caller's POS name is trimmed; the file's field is compared
                            // as written.
                            if (vErpIslemTuru == aErpIslemTuru && vErpBLBankaKodu == aErpBLBankaKodu && vErpPosTanimi == aErpPosTanimi.Trim())
                            {
                                odemeOKCOdemeKodu = Utility.Utility.StrToIntDef(vOkunanSatir.Split(FAyracVirgul)[3], 0);
                                odemeErpTaksitSayisi = Utility.Utility.StrToIntDef(vOkunanSatir.Split(FAyracVirgul)[7], 0);
                                break;
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                SonucMesajAyarla(true, true, "HATA=GetEslestirmeOdemeKodu=Eşleştirmeler dosyası okuma hatası. " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Adds one non-card payment of odemeOKCOdemeTutari with the given payment code and no
        /// installments. The device's totals and remaining amount land in the odeme fields. Returns
        /// false on a failed call or nonzero code, with a "HATA_SOR" result message when asked.
        /// </summary>
        public bool OdemeEkleGenel(string aAcikBelgeGUID, int aOKCOdemeKodu, bool aSonucMsjVer)
        {
            try
            {
                List<OrderEntry> vApiAlinanSiparisler = new List<OrderEntry>();

                temizleOKCOdemeVerileri();
                // The remaining amount returned here updates odemeToplamKalan, which
                // SatisGonderimIslemleri tests to decide completion.
                Boolean vSonucOdemeNakit = m_xFloppy.bPayment(aAcikBelgeGUID, (ENUM_PAYMENT_TYPE)aOKCOdemeKodu,
                    odemeOKCOdemeTutari, -1,
                    0,
                    vApiAlinanSiparisler, out odemeBelgeNo, out odemeZRaporNo,
                    out odemeEJNo, out odemeToplamBelge, out odemeToplamKDV, out odemeToplamKalan);
                OKCHataKoduBilgiAyarla();

                //Başarısız olursa iptal etmek için dönüyoruz...
                if ((vSonucOdemeNakit == false) || (genelSonucKodu != 0))
                {
                    if (aSonucMsjVer)
                    {
                        this.SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;OdemeEkleGenel={0} ödeme işlemi yapılamadı. {1}: {2}", odemeERPOdemeAdi, genelSonucKodu.ToString(), genelSonucKoduSTR));
                    }
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                this.SonucMesajAyarla(true, true, "HATA=HATA_SOR;OdemeEkleGenel=Ödeme işlemi sırasında bir hata oluştu. " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Starts a card payment, then polls bCreditPaymentStatus until the device reports an
        /// outcome. It returns true only when bPayment succeeded and the approval code is "00". A
        /// timeout, decline or exception returns false and records the last code in kkartSonucKodu.
        /// </summary>
        public bool OdemeEkleKKarti(string aAcikBelgeGUID, int aOKCOdemeKodu, bool aSonucMsjVer)
        {
            try
            {
                List<OrderEntry> vApiAlinanSiparisler = new List<OrderEntry>();

                temizleOKCOdemeVerileri();
                temizleKKartOdemeVerileri();

                // The installment count comes from the mapping file; 0 is sent when the file gives
                // none.
                Boolean vSonucOdemeNakit = m_xFloppy.bPayment(aAcikBelgeGUID, (ENUM_PAYMENT_TYPE)aOKCOdemeKodu,
                    odemeOKCOdemeTutari, -1,
                    odemeErpTaksitSayisi, vApiAlinanSiparisler, out odemeBelgeNo, out odemeZRaporNo, 
                    out odemeEJNo, out odemeToplamBelge, out odemeToplamKDV, out odemeToplamKalan);
                OKCHataKoduBilgiAyarla();

                temizleKKartOdemeVerileri();
                bool is_ended = false;
                int countCreditStatus = 0;
                // Each failed poll sleeps 250 ms. After 4000 such polls, about 1000 seconds of
                // waiting, it gives up.
                do
                {
                    if (countCreditStatus == 4000)
                    {
                        //Zaman aşımı tekrar denenebilir değil.
                        kkartSonucKodu = genelSonucKodu;
                        if (aSonucMsjVer)
                        {
                            this.SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;OdemeEkleKKarti={0} ödeme işlemi zaman aşımına uğradı. {1}: {2}", odemeERPOdemeAdi, genelSonucKodu.ToString(), genelSonucKoduSTR));
                        }
                        return false;
                    }

                    is_ended = m_xFloppy.bCreditPaymentStatus(aAcikBelgeGUID, out odemeBelgeNo, 
                        out odemeZRaporNo, out odemeEJNo, out odemeToplamBelge, out odemeToplamKDV,
                        out odemeToplamKalan, out kkartNumarasi, out kkartIssuer, out kkartAcquirer,
                        out kkartOnayKodu, out kkartTaksitSayisi, out kkartBatchNo, out kkartSTANNo,
                        out kkartUTNReferenceNo, out kkartArcode, out kkartErrorMessage, out kkartDiscountAmount);
                    OKCHataKoduBilgiAyarla();

                    // Approval ends the loop at once, whatever the response code.
                    if (vSonucOdemeNakit == true && kkartArcode == "00") break;
                    // The sleep and counter apply only to non-OK answers. An OK answer without
                    // approval leaves the loop through the condition below and counts as a
                    // failure.
                    if (genelSonucKodu != (int)EN_MESSAGE_RESPONSE.VALUE_OK)
                    {
                        System.Threading.Thread.Sleep(250);
                        countCreditStatus++;

                        Application.DoEvents();
                    }
                } while (
                                genelSonucKodu == (int)EN_MESSAGE_RESPONSE.VALUE_EJ_CREDIT_CARD_IN_PROCESS
                                || genelSonucKodu == (int)EN_MESSAGE_RESPONSE.VALUE_ERROR_COM_CABLE_DISCONNECTED
                                || genelSonucKodu == (int)EN_MESSAGE_RESPONSE.VALUE_ERROR_COM_TIMEOUT_RECOVERABLE
                                || genelSonucKodu == (int)EN_MESSAGE_RESPONSE.VALUE_EJ_CREDIT_CARD_RETRY
                    );

                // The same approval test as inside the loop decides the result.
                if (vSonucOdemeNakit == true && kkartArcode == "00")
                {
                    kkartSonucKodu = 0;
                    return true;
                }

                kkartSonucKodu = genelSonucKodu;
                if (aSonucMsjVer)
                {
                    this.SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;OdemeEkleKKarti={0} ödeme işlemi yapılamadı. {1}: {2}", odemeERPOdemeAdi, genelSonucKodu.ToString(), genelSonucKoduSTR));
                }
                return false;
            }
            catch (Exception ex)
            {
                this.SonucMesajAyarla(true, true, "HATA=HATA_SOR;OdemeEkleKKarti=Ödeme işlemi sırasında bir hata oluştu. " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Asks the operator for an external payment through the FCihazOdemesi dialog, showing the
        /// amount and the device error. It returns true only when the dialog returns OK with
        /// operation type 1, a positive payment code and a positive amount. Type 9 means the
        /// operator cancelled and writes a cancel message. Any other outcome returns false.
        /// </summary>
        public Boolean CihazOdemeIslemleriFormu(double aOdenecekTutar, int aOdemeKodu, string aOKCHataMesaji)
        {
            try
            {
                int vEskiSonucKodu = genelSonucKodu;
                string vEskiSonucMesaji = genelSonucKoduSTR;

                // The dialog takes the amount as decimal, converted from the double total.
                decimal vOdenecekTutar = Utility.Utility.DoubleToDecimal(aOdenecekTutar);
                this.temizleHariciOdemeVerileri();
                FCihazOdemesi dFS = new FCihazOdemesi();
                dFS.OdemeIlkIslemleri(vOdenecekTutar, aOdemeKodu, aOKCHataMesaji);

                this.UygulamaGizleGoster(1);
                if (dFS.ShowDialog(this) == DialogResult.OK)
                {
                    //işlem sonuçlarına göre odememiz ayarlanacak...
                    hariciodmIslemTipi = dFS.formodmIslemTipi;
                    hariciodmOKCOdemeKodu = dFS.formodmOKCOdemeKodu;
                    hariciodmOKCOdemeTutari = dFS.formodmOKCOdemeTutari;
                    dFS.Close();

                    // The failure message is written before checking for type 9, so the cancel
                    // message below replaces it in the result file.
                    if (hariciodmIslemTipi == 1 && hariciodmOKCOdemeKodu > 0 && hariciodmOKCOdemeTutari > 0) return true;
                    SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;Harici Ödeme=Harici ödeme işlem verilerinde sorun oluştu."));

                    if (hariciodmIslemTipi == 9)
                    {
                        SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;Harici Ödeme={0} kullanıcı tarafından iptal edildi.", Utility.Utility.GetBelgeTipiAciklama(faturaBelgeTipi)));
                        return false;
                    }

                    return false;
                }
                return false;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Sends the payment nodes of /WFT/KAPALIFATURA/HAREKET to the open document in file order.
        /// Returns 0 on success and 1 when mapping fails or a failed payment could not be
        /// cancelled. It returns 9 when a payment failed and the document was cancelled, and 99 on
        /// an exception. When the payment amounts add up to 0, the whole remaining amount is paid
        /// with the broken-payment type.
        /// </summary>
        public int XMLSatisOdemeIslemleri(string aAcikBelgeGUID, Boolean aSonucMsjVer)
        {
            try
            {
                temizleFaturaOdemeVerileri();
                odemeErpOdemelerToplami = 0;

                string vResultSTR = string.Empty;
                Boolean vKKSonuc = false;
                Boolean vIptalIslemiYapilabilir = false;
                string vIptalIslemiAdi = "";

                // Each node is a separate payment; the first failing one stops the loop.
                XmlNodeList XMLFaturaOdemeBilgileri = XMLERPFatura.SelectNodes("/WFT/KAPALIFATURA/HAREKET");
                foreach (XmlNode node in XMLFaturaOdemeBilgileri)
                {
                    temizleFaturaOdemeVerileri();

                    if (node["ISLEM_TURU"] != null) odemeErpIslemTuru = Utility.Utility.StrToIntDef(node["ISLEM_TURU"].InnerText.Trim().ToString(), 0);
                    if (node["BLBNHSKODU"] != null) odemeErpBLBankaKodu = Utility.Utility.StrToInt64Def(node["BLBNHSKODU"].InnerText.Trim().ToString(), 0);
                    if (node["POS_DETAY"] != null) odemeErpPosTanimi = node["POS_DETAY"].InnerText.Trim().ToString();
                    if (node["KPB_ATUT"] != null) odemeErpIslemOdemeTutari = Utility.Utility.StrToDoubleDef(node["KPB_ATUT"].InnerText.Trim().ToString(), 0);
                    odemeOKCOdemeKodu = 0;
                    odemeErpTaksitSayisi = 0;

                    //Eğer ödeme toplam sıfır ise en son bu işlem yapılır !!!
                    odemeErpOdemelerToplami += odemeErpIslemOdemeTutari;

                    // The display name for messages comes from the ERP type and POS name.
                    odemeERPOdemeAdi = Utility.Utility.GetErpOdemeKoduAdi(odemeErpIslemTuru, odemeErpPosTanimi);

                    if (odemeErpIslemTuru != (int)enumERPISLEMTURLERI.erpOdemeKrediKarti)
                    {
                        // Company-card payments match mapping lines by type and bank code with an
                        // empty POS name.
                        if (odemeErpIslemTuru == (int)enumERPISLEMTURLERI.erpOdemeFirmaKrediKarti) odemeErpPosTanimi = string.Empty; //Firma Kredi Kartı sonucu her zaman 1 (Nakit) alınır.

                        // Only a read error in the mapping file fails here; a missing match is
                        // caught by the range check below.
                        if (!GetEslestirmeOdemeKodu(odemeErpIslemTuru, odemeErpBLBankaKodu, odemeErpPosTanimi.Trim()))
                        {
                            if (aSonucMsjVer) SonucMesajAyarla(true, true, string.Format("HATA=XMLSatisOdemeIslemleri={0} Ödeme eşleştirmesi yapılamadı.", odemeERPOdemeAdi));
                            return 1; //Bu sonuç için ödeme iptal edilerek, kullanıcı uyarılacak...
                        }
                    }

                    // An ERP credit-card payment skips the mapping file and goes to the device as
                    // cash.
                    if (odemeErpIslemTuru == (int)enumERPISLEMTURLERI.erpOdemeKrediKarti) odemeOKCOdemeKodu = (int)enumODEMESEKLI.ENUM_PAYMENT_TYPE_CASH;
                    // The code must lie between the cash and second-ticket payment types, which
                    // rejects the 0 left when no mapping line matched.
                    if (odemeOKCOdemeKodu < (int)enumODEMESEKLI.ENUM_PAYMENT_TYPE_CASH || odemeOKCOdemeKodu > (int)enumODEMESEKLI.ENUM_PAYMENT_TYPE_OF_TICKET_2)
                    {
                        if (aSonucMsjVer) SonucMesajAyarla(true, true, string.Format("HATA=XMLSatisOdemeIslemleri={0} ÖKC ödeme kodu geçersiz.", odemeERPOdemeAdi));
                        return 1; //Bu sonuç için ödeme iptal edilerek, kullanıcı uyarılacak...
                    }

                    odemeOKCOdemeTutari = odemeErpIslemOdemeTutari;

                    vIptalIslemiYapilabilir = false;
                    vKKSonuc = false;

                    // Credit-card and second-ticket payments go through the polling card path; all
                    // others are single calls.
                    if (odemeOKCOdemeKodu != (int)enumODEMESEKLI.ENUM_PAYMENT_TYPE_OF_CREDIT_CARD &&
                        odemeOKCOdemeKodu != (int)enumODEMESEKLI.ENUM_PAYMENT_TYPE_OF_TICKET_2)
                    {
                        vKKSonuc = this.OdemeEkleGenel(aAcikBelgeGUID, odemeOKCOdemeKodu, aSonucMsjVer);
                    }
                    else
                    {
                        vKKSonuc = this.OdemeEkleKKarti(aAcikBelgeGUID, odemeOKCOdemeKodu, aSonucMsjVer);
                    }

                    vIptalIslemiAdi = "";
                    // A failed payment cancels the whole open document. The cancel's own message
                    // is suppressed, so the payment's failure message stays in the result file.
                    if (!vKKSonuc)
                    {
                        int vSonucHatasi = genelSonucKodu;
                        string vSonucHatasiMsj = genelSonucKoduSTR;
                        // The failing code and text are saved first, because BelgeIptal overwrites
                        // genelSonucKodu.
                        if (!BelgeIptal(okcfisBelgeGUIDAcik, false, true))
                        {
                            if (!vKKSonuc)
                            {
                                this.SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;XMLSatisOdemeIslemleri=Kullanıcı tarafından iptal işlemi isteği yapılamadı.{0}: {1} ", genelSonucKodu.ToString(), genelSonucKoduSTR));
                            }
                            else
                            {
                                this.SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;XMLSatisOdemeIslemleri={4} Ödemesi yapılamadığı için iptal işlemi yapılamadı.{0}: {1} / {2}: {3}. ", vSonucHatasi.ToString(), vSonucHatasiMsj, genelSonucKodu.ToString(), genelSonucKoduSTR, odemeERPOdemeAdi));
                            }
                            return 1;
                        }
                        // 9 tells the caller the document was cancelled; SatisGonderimIslemleri
                        // then issues BelgeIptal with the payment tag once more.
                        return 9;
                    }
                }

                //Ana uygulatmada ödeme toplam sıfır gelir ise, hepsini bu ödeme ile verecek....
                if (odemeErpOdemelerToplami == 0)
                {
                    // Zero ERP payments mean the remaining device amount is paid in one go. For
                    // example, with no payment nodes and 34.75 remaining, a single 34.75 payment
                    // is sent.
                    odemeOKCOdemeKodu = (int)enumODEMESEKLI.ENUM_PAYMENT_TYPE_OF_BROKEN_PAYMENT;
                    odemeOKCOdemeTutari = odemeToplamKalan;

                    // Failure here follows the same cancel path as a failed node payment.
                    if (!OdemeEkleGenel(aAcikBelgeGUID, odemeOKCOdemeKodu, aSonucMsjVer))
                    {
                        int vSonucHatasi = genelSonucKodu;
                        string vSonucHatasiMsj = genelSonucKoduSTR;
                        if (!BelgeIptal(okcfisBelgeGUIDAcik, false,false))
                        {
                            //Ödeme eklenmediği için, Programı cikmasin diye hata mesajını true yaptım ama, ödeme ekranına hata mesajını vermediğimiz için ekranda sonuc bilgilisi bunlar olmadı.
                            this.SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;XMLSatisOdemeIslemleri={4} Ödemesi yapılamadığı için iptal işlemi yapılamadı.{0}: {1} / {2}: {3}. ", vSonucHatasi.ToString(), vSonucHatasiMsj, genelSonucKodu.ToString(), genelSonucKoduSTR, Utility.Utility.GetOKCOdemeKoduAdi(odemeOKCOdemeKodu)));
                            return 1;
                        }
                        return 9;
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;Ödeme İşlemi=Ödeme işleminde bir sorun meydana geldi. ex: {0}", ex.Message));
                return 99;
            }
        }
        #endregion

        #region Olivetti Fatura Satis Systems
        /// <summary>
        /// Runs a whole FATURAFIS_GONDER sale on the open document or a new one. The steps are:
        /// file checks, master data, document start or retype, items, payments. It then writes a
        /// TAMAM result when nothing remains to pay and nothing was cancelled. TimerSatisTick must
        /// have switched to sales mode and set kontrolAcikBelgeVar and the okcfis type fields
        /// first.
        /// </summary>
        public bool SatisGonderimIslemleri()
        {
            try
            {
                bool vSonuc = true;

                // Missing files end the sale here with their own message.
                if (!this.SatisOncesiKontroller(true)) return false;

                if (!this.FaturaMasterBilgileriAl()) vSonuc = false;
                if (vSonuc)
                {
                    // An open document of the same plain-receipt type is reused as is. A different
                    // type, or an open invoice, dispatch or advance document, is retyped first.
                    if (kontrolAcikBelgeVar) //Açık belge var ise 
                    {
                        //Belge tipi aynı ise gönderilecek belgenin aynı olup olmadığı !!!
                        if (okcfisBelgeTipiAna != okcgonderBelgeTipiAna || okcfisBelgeTipiAlt != okcgonderBelgeTipiAlt || (okcfisBelgeTipiAna == (int)Edata.Floppy.DataModel.ENUM_DOCUMENT_TYPE.INVOICE_DOCUMENT_TYPE || okcfisBelgeTipiAna == (int)Edata.Floppy.DataModel.ENUM_DOCUMENT_TYPE.DISPATCH_DOCUMENT_TYPE || okcfisBelgeTipiAna == (int)Edata.Floppy.DataModel.ENUM_DOCUMENT_TYPE.ADVANCE_DOCUMENT_TYPE))
                        {
                            //Belge tipi başka ise tipini değiştirmeye çalışıyorum
                            if (!BelgeTipiDegistir(false, faturaBelgeTipi, faturaTCKimlikNo, faturaVergiNo, "", ""))
                            {
                                //Mod değiştirmede hata olmuş ise
                                int vEskiSonucKodu = genelSonucKodu;
                                // The retype error is saved, so the message can show both it and
                                // the cancel error.
                                string vEskiSonucMesaji = genelSonucKoduSTR;

                                if (!this.BelgeIptal(okcfisBelgeGUIDAcik, false))
                                {
                                    this.SonucMesajAyarla(true, true, string.Format("HATA=SatisGonderimIslemleri=Belge tipi değiştirilemediği için iptal işlemi yapılamadı.{0}: {1} / {2}: {3}. ", vEskiSonucKodu.ToString(), vEskiSonucMesaji, genelSonucKodu.ToString(), genelSonucKoduSTR));
                                    return false;
                                }

                                // After cancelling the document that could not be retyped, a fresh
                                // one is started with the sale's own type and ids.
                                if (!FaturaFisBaslat(true, faturaBelgeTipi, faturaTCKimlikNo, faturaVergiNo, "", ""))
                                {
                                    SonucMesajAyarla(true, true, string.Format("HATA=SatisGonderimIslemleri={0} başlatılamadı.", Utility.Utility.GetBelgeTipiAciklama(islemBelgeTipi)));
                                    return false;
                                }
                                kontrolBelgeIptalEdildi = false; // that cancel was of the document left open before this sale
                            }
                        }
                    }
                    else
                    {
                        //Belge başlatmada hata olmuş ise
                        if (!FaturaFisBaslat(true, faturaBelgeTipi, faturaTCKimlikNo, faturaVergiNo, "", ""))
                        {
                            // Failure to start a new document when none was open.
                            SonucMesajAyarla(true, true, string.Format("HATA=SatisGonderimIslemleri={0} başlatılamadı.", Utility.Utility.GetBelgeTipiAciklama(islemBelgeTipi)));
                            return false;
                        }
                    }
                }
                // Set to the payable total for now; the item step replaces it with the device
                // subtotal.
                odemeToplamKalan = faturaToplamODENECEK;

                if (vSonuc)
                {
                    // Items are sent to the GUID that the start, retype or open-document read left
                    // in okcfisBelgeGUIDAcik.
                    int iHareketOk = this.XMLSatisHareketIslemleri(okcfisBelgeGUIDAcik, true);
                    if (iHareketOk > 0)
                    {
                        // Codes 1 and 3 end without a cancel; codes 2 and 99 cancel the document
                        // before returning.
                        if (iHareketOk != 1 && iHareketOk != 3)
                        {
                            if (!this.BelgeIptal(okcfisBelgeGUIDAcik, false))
                            {
                                return false;
                            }
                        }
                        return false;
                    }

                    // A zero subtotal means the device holds nothing payable, so payments are not
                    // attempted.
                    if (odemeToplamKalan <= 0)
                    {
                        this.SonucMesajAyarla(true, true, string.Format("HATA=SatisGonderimIslemleri=Ürün kalemleri cihaza gönderilemedi."));
                        return false;
                    }

                    // The same variable now carries the payment step's code.
                    iHareketOk = this.XMLSatisOdemeIslemleri(okcfisBelgeGUIDAcik, true);
                    if (iHareketOk > 0)
                    {
                        // For 9 the document was already cancelled inside XMLSatisOdemeIslemleri;
                        // this cancel carries the payment tag.
                        if (iHareketOk == 9) //kullanıcı tarafından iptal edilmiş olma durumu....
                        {
                            if (this.BelgeIptal(okcfisBelgeGUIDAcik, false, true) == false)
                            {
                                return false;
                            }
                        }
                        return false;
                    }
                }

                // Completed only when nothing remains, no step failed and no cancel ran during
                // this sale.
                if (odemeToplamKalan == 0 && vSonuc != false && !kontrolBelgeIptalEdildi)
                {
                    this.SonucMesajAyarla(true, true, string.Format("TAMAM=TAMAM={0} tamamlandı.", Utility.Utility.GetBelgeTipiAciklama(faturaBelgeTipi)));
                    // Drawer setting 1 opens the drawer only after a completed sale.
                    if (ayarCekmeceDrm == 1) CekmeceAcmaIslemi(false, false);
                }
                else
                {
                    //Konrol için boyle bir tasarım yaptık dosya halen var ise... demekki gönderilemedi demektir.
                    if (!System.IO.File.Exists(prjDosyaYollari.dosyaEntegreSonucu))
                    {
                        // An existing result file means a step already wrote the reason, so this
                        // generic failure is written only when nothing was written.
                        this.SonucMesajAyarla(true, true, string.Format("HATA=SatisGonderimIslemleri={0} tamamlanamadı.", Utility.Utility.GetBelgeTipiAciklama(faturaBelgeTipi)));
                    }
                }

                return vSonuc;
            }
            catch (Exception ex)
            {
                this.SonucMesajAyarla(true, true, string.Format("HATA=Satış Gönderim=Satış gönderim işlemlerinde hata oluştu. ex: {0}", ex.Message));
                // Re-enables the poll timer after an unexpected error; TimerSatisTick's finally
                // block also does this.
                this.timerSatis.Enabled = true;
                return false;
            }
        }
        #endregion

        #region Timer Satis
        /// <summary>
        /// Main poll, every second. The first idle tick starts the connection. Later, when
        /// connected and idle with a command file present, it marks a command busy, stops the timer
        /// and loads the command. It then switches modes and dispatches FATURAFIS_GONDER,
        /// BELGE_BASLAT, BILGILERIAL_KISIM or BILGILERIAL_KDV. The finally block deletes the input
        /// files and restarts the timer. A command file found while not connected is dropped with
        /// an error result.
        /// </summary>
        void TimerSatisTick(object sender, EventArgs e)
        {
            try
            {
                // The mode-reset timer is started on the first tick and kept on.
                if (!timerSatisModu.Enabled) timerSatisModu.Enabled = true;
                // The connection starts only when nothing else is running; clearing the flag first
                // keeps later ticks from reconnecting.
                if (kontrolProgramIlkAcildi && !kontrolSatisIslemiVar && !kontrolGenelIslemVar)
                {
                    kontrolProgramIlkAcildi = false;
                    this.BaglantiVeFormLoadAyarlari();
                }
                else if (
                            this.GetOKCBaglantiDurumu() && System.IO.File.Exists(prjDosyaYollari.dosyaIslemKodu)
                            && !kontrolSatisIslemiVar && !kontrolGenelIslemVar
                    )
                {
                    try
                    {
                        // Both steps stop re-entry: DoEvents calls inside the device methods let
                        // other ticks run, and those ticks see the busy flag.
                        kontrolSatisIslemiVar = true;
                        this.timerSatis.Enabled = false;
                        TextBoxAciklamaTemizle();

                        // A command file that fails to load writes its own error; the finally
                        // block still deletes it.
                        if (this.IslemKoduDoyasiYukle(true))
                        {
                            //Satış dosyası var ise onu işlememiz lazım...

                            //Eski ekranı temizle
                            textboxLog.Clear();

                            //Satış zamanı bilinen hataları bu dosya üzerinde daha önceden gözlemlediğimiz için aşağıdaki işlemi yaptık.
                            SatisOncesiTemizlik();

                            // Runs once after a reset flag, to refresh the cashier password and
                            // name and the supervisor password.
                            if (!kontrolAcilisBilgileriAl)
                            {
                                kontrolAcilisBilgileriAl = true;
                                this.GetKasiyerBilgisi(ayarAktifKasiyerNo);
                                this.GetYoneticiBilgisi();
                            }

                            //Satış ise, aşağıdaki işlemlerimiz...
                            if (this.islemKodu == "FATURAFIS_GONDER" || this.islemKodu == "BELGE_BASLAT")
                            {
                                //mod değiştir işlemi yapılıyor...
                                if (!this.ModDegistir(enumMODLAR.modSATIS, true)) return; //Hata= Mod değiştirilemedi.
                            }

                            // For a sale, the document left open on the device decides what
                            // happens next.
                            if (this.islemKodu == "FATURAFIS_GONDER")
                            {
                                kontrolAcikBelgeUrunAdedi = 0;
                                // A failed status read ends the command with its error already
                                // written.
                                if (this.GetSonSatisBilgileri(true)) //Kasiyer no bunda
                                {
                                    // Set true here whatever the status read found; the branches
                                    // below settle the real state.
                                    kontrolAcikBelgeVar = true;
                                    // An open document with items is cancelled before the new sale
                                    // is sent.
                                    if (this.kontrolAcikBelgeVar && kontrolAcikBelgeUrunAdedi > 0)
                                    {
                                        //Satış açık belgeyi iptal et! 
                                        if (!this.BelgeIptal(okcfisBelgeGUIDAcik, false))
                                        {
                                            this.SonucMesajAyarla(true, true, string.Format("HATA=BelgeIptal=Enaz bir ürün eklenmiş olan fatura/fiş işlemi iptal edilemedi. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR));
                                            return;
                                        }

                                        // Code 45 on cancel means the device kept a document open,
                                        // so its GUID and type are read again.
                                        if (kontrolHicUrunEklenmemis)
                                        {
                                            //Hiç ürün eklenmemiş belgeden son hataya bakarak her belge akabinde kategoriye göre mi ayarlanıyor? İptal edilmiş +Belge veriliyor.
                                            if (this.GetAcikBelgeListesi(false))
                                            {
                                                //iptal sonrası faturayı seçer...
                                            }
                                            else
                                            {
                                                this.SonucMesajAyarla(true, true, string.Format("HATA=TimerSatisTick=Açık belge bilgileri (GUID numarası) alınamadı.", genelSonucKodu.ToString(), genelSonucKoduSTR));
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //Modda iptal edilmiş bir açık belge var ise o işlem üzerinden devam ettireceğiz
                                        if (this.GetAcikBelgeListesi(false))
                                        {
                                            //iptal sonrası faturayı seçer...
                                        }
                                        else
                                        {
                                            this.SonucMesajAyarla(true, true, string.Format("HATA=TimerSatisTick=Açık belge bilgileri (GUID numarası) alınamadı.", genelSonucKodu.ToString(), genelSonucKoduSTR));
                                            return;
                                        }
                                    }
                                }
                                else return; //Hata= Açık Belge Sonuçları Alınamadı
                            }

                            // Cleared so any cancel that happens during the dispatch below marks
                            // the sale as not completed.
                            kontrolBelgeIptalEdildi = false;
                            if (this.islemKodu == "FATURAFIS_GONDER")
                            {
                                // Drawer setting 2 opens the drawer before the sale is sent.
                                if (ayarCekmeceDrm == 2) CekmeceAcmaIslemi(false, false);
                                this.SatisGonderimIslemleri();
                            }
                            else if (this.islemKodu == "BELGE_BASLAT")
                            {
                                // The open document and the asked type are read now, not left from the last command.
                                this.GetAcikBelgeListesi(false);
                                // The send types are set from the command file's type without the
                                // dialog, for the comparison below.
                                this.oldFaturaFisBilgiAyarla(this.islemBelgeTipi);
                                // An open document of the same type and subtype is reported as
                                // already started. A different type is retyped. If retyping fails,
                                // it is cancelled and a new document is started.
                                if (this.kontrolAcikBelgeVar)
                                {
                                    //Açık belgeyi kontrol et...
                                    if (this.okcfisBelgeTipiAna == this.okcgonderBelgeTipiAna && this.okcfisBelgeTipiAlt == this.okcgonderBelgeTipiAlt)
                                    {
                                        this.SonucMesajAyarla(true, true, string.Format("TAMAM=BELGEBASLAT={0} daha önceden başlatılmış.", Utility.Utility.GetBelgeTipiAciklama(this.faturaBelgeTipi)));
                                        return;
                                    }
                                    else
                                    {
                                        //Açık belgenin üstüne bir farklı belge ile devam edilebilir mi ???
                                        if (this.BelgeTipiDegistir(false, this.islemBelgeTipi, this.islemTCKimlikNo, this.islemVergiNo, "", ""))
                                        {
                                            this.SonucMesajAyarla(true, true, string.Format("TAMAM=BELGEBASLAT={0} başlatıldı.", Utility.Utility.GetBelgeTipiAciklama(this.islemBelgeTipi)));
                                            return;
                                        }
                                        else
                                        {
                                            // The retype error is kept for the message in case the
                                            // cancel also fails.
                                            int vEskiSonucKodu = this.genelSonucKodu;
                                            string vEskiSonucMesaji = this.genelSonucKoduSTR;
                                            if (!this.BelgeIptal(this.okcfisBelgeGUIDAcik, false))
                                            {
                                                this.SonucMesajAyarla(true, true, string.Format("HATA=BelgeTipiDegistir=Belge tipi değiştirilemediği için iptal işlemi yapılamadı.{0}: {1} / {2}: {3}. ", vEskiSonucKodu.ToString(), vEskiSonucMesaji, genelSonucKodu.ToString(), genelSonucKoduSTR));
                                                return;
                                            }
                                            else
                                            {
                                                //Mod değiştirmede hata olmuş ise
                                                if (this.FaturaFisBaslat(true, this.islemBelgeTipi, this.islemTCKimlikNo, this.islemVergiNo, "", ""))
                                                {
                                                    this.SonucMesajAyarla(true, true, string.Format("TAMAM=BELGEBASLAT={0} başlatıldı.", Utility.Utility.GetBelgeTipiAciklama(islemBelgeTipi)));
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // No open document: a new one is started. A failure has
                                    // already written its own message.
                                    if (this.FaturaFisBaslat(true, this.islemBelgeTipi, this.islemTCKimlikNo, this.islemVergiNo, "", ""))
                                    {
                                        this.SonucMesajAyarla(true, true, string.Format("TAMAM=BELGEBASLAT={0} başlatıldı.", Utility.Utility.GetBelgeTipiAciklama(islemBelgeTipi)));
                                        return;
                                    }
                                }
                            }
                            else if (this.islemKodu == "BILGILERIAL_KISIM")
                            {
                                //Departman lar alınacak...
                                if (!this.GetKisimBilgileriAl(true, false, true)) return;
                            }
                            else if (this.islemKodu == "BILGILERIAL_KDV")
                            {
                                if (!this.GetKDVBilgileriAl(true, false, true)) return;
                            }
                        }
                    }
                    finally
                    {
                        // Runs even after the returns above, so a command is processed once
                        // whatever its outcome.
                        this.SatisSonrasiTemizlik();

                        //Satış bağlı olarak işlem buradan çıkılıyor, bu nedenle aşağıdaki işlemi ekledim.
                        if (this.islemKodu == "FATURAFIS_GONDER" && System.IO.File.Exists(prjDosyaYollari.dosyaFatura)) System.IO.File.Delete(prjDosyaYollari.dosyaFatura);
                        // Releases the busy flag and restarts polling for the next command file.
                        kontrolSatisIslemiVar = false;
                        this.timerSatis.Enabled = true;
                    }
                }
                else
                {
                    // A command file arriving while disconnected is deleted, so it does not wait
                    // for the connection. The error is written only after the first connection
                    // attempt has been made.
                    if (
                            System.IO.File.Exists(prjDosyaYollari.dosyaIslemKodu) && !kontrolBaglantiVar
                            && !kontrolSatisIslemiVar && !kontrolGenelIslemVar
                        )
                    {
                        //Satış var ama bağlantı yok
                        if (!this.GetOKCBaglantiDurumu() && !kontrolProgramIlkAcildi) this.SonucMesajAyarla(true, true, string.Format("HATA=BAGLANTIYOK=ÖKC bağlantısı mevcut değil."));
                        this.SatisSonrasiTemizlik();
                    }
                }
            }
            catch (Exception)
            {
                // On an unexpected error every flag is cleared and polling restarts, so one bad
                // command does not stop the service.
                this.SatisSonrasiTemizlik();
                //Satış bağlı olarak işlem buradan çıkılıyor, bu nedenle aşağıdaki işlemi ekledim.
                if (this.islemKodu == "FATURAFIS_GONDER" && System.IO.File.Exists(prjDosyaYollari.dosyaFatura)) System.IO.File.Delete(prjDosyaYollari.dosyaFatura);
                kontrolSatisIslemiVar = false;
                kontrolGenelIslemVar = false;
                kontrolProgramIlkAcildi = false;
                this.timerSatis.Enabled = true;
            }
        }
        #endregion

        #region Get Method Information

        /// <summary>
        /// Switches the device to EJ mode and exports all department definitions to the department
        /// list file. Each line is "id;name;vatId;vatRate;price;limit", e.g. "3;GIDA;2;8;0;100".
        /// With aIslemKontrolYok, it runs even while a command is busy, which is how TimerSatisTick
        /// calls it.
        /// </summary>
        private bool GetKisimBilgileriAl(bool aIslemKontrolYok, Boolean aMessageBoxVer, Boolean aSonucMsjVer)
        {
            bool vGetKisimSonuc = false;
            List<DepartmentEntry> vApiAlinanKisimlar;
            TStringList vStrListKisim = new TStringList();
            string vGetKisimAciklama = "Kısım";
            try
            {
                // Without the override, it refuses while any command or general work is running.
                if (!kontrolSatisIslemiVar && !kontrolGenelIslemVar || aIslemKontrolYok)
                {
                    // Definitions are read in EJ mode; TimerSatisModuTick later returns the device
                    // to sales mode.
                    vGetKisimSonuc = ModDegistir(enumMODLAR.modEJMODE, false);
                    if (!vGetKisimSonuc)
                    {
                        if (aSonucMsjVer) this.SonucMesajAyarla(true, true, string.Format("HATA={2} Bilgileri=Mod değiştirme işlemi yapılamadı. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR, vGetKisimAciklama));
                        if (aMessageBoxVer) System.Windows.Forms.MessageBox.Show(string.Format("Mod değiştirme işlemi yapılamadı. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR));
                        return false;
                    }
                }
                else
                {
                    if (aSonucMsjVer) this.SonucMesajAyarla(true, true, string.Format("HATA={0} Bilgileri=Cihaz meşgul! Daha sonra yeniden deneyiniz.", vGetKisimAciklama));
                    if (aMessageBoxVer) System.Windows.Forms.MessageBox.Show("Cihaz meşgul! Daha sonra yeniden deneyiniz.");
                    return false;
                }

                KisaMesajAyarla(false, false, string.Format("{0} bilgileri alım işlemi başlatıldı.", vGetKisimAciklama));
                // The department list is read only after the mode switch succeeded.
                vGetKisimSonuc = m_xFloppy.bGetAllDepartments(out vApiAlinanKisimlar);
                OKCHataKoduBilgiAyarla();

                string vKisimMsgRaw = "";
                vStrListKisim.Text = "";
                if (vGetKisimSonuc && genelSonucKodu == (int)EN_MESSAGE_RESPONSE.VALUE_OK)
                {
                    foreach (DepartmentEntry vApiKisimItem in vApiAlinanKisimlar)
                    {
                        // Names are stripped of NUL padding. Numbers are formatted with the
                        // thread's culture, so after MainFormShown's change, decimals use ','.
                        vKisimMsgRaw = string.Format("{0};{1};{2};{3};{4};{5}"
                            , vApiKisimItem.iDepartmentId.ToString(), vApiKisimItem.strName.Replace("\0", ""),
                            vApiKisimItem.iVatId.ToString(), vApiKisimItem.iVatRate.ToString(),
                            vApiKisimItem.decPrice.ToString(), vApiKisimItem.decPriceLimitation.ToString());
                        vStrListKisim.Add(vKisimMsgRaw);
                    }
                    // An empty list writes no file, and the file was deleted before the command,
                    // so no file means no departments.
                    if (vStrListKisim.Count > 0) vStrListKisim.SaveToFile(prjDosyaYollari.dosyaKisimListesi);

                    if (aSonucMsjVer) this.SonucMesajAyarla(true, true, string.Format("TAMAM={0} Bilgileri={0} tanım bilgileri alındı.", vGetKisimAciklama, vGetKisimAciklama)); 
                    if (aMessageBoxVer) System.Windows.Forms.MessageBox.Show(string.Format("{0} tanım bilgileri alındı.", vGetKisimAciklama));
                    if (!aMessageBoxVer) KisaMesajAyarla(false, false, string.Format("{0} tanım bilgileri alındı.", vGetKisimAciklama));
                    return true;
                }

                if (aSonucMsjVer) this.SonucMesajAyarla(true, true, string.Format("HATA={0} Bilgileri={1} tanım bilgileri alınamadı. {2}: {3}", vGetKisimAciklama, vGetKisimAciklama, genelSonucKodu.ToString(), genelSonucKoduSTR));
                if (aMessageBoxVer) System.Windows.Forms.MessageBox.Show(string.Format("{0} tanım bilgileri alınamadı. {1}: {2}", vGetKisimAciklama, genelSonucKodu.ToString(), genelSonucKoduSTR));
                if (!aMessageBoxVer) KisaMesajAyarla(false, false, string.Format("{0} tanım bilgileri alınamadı. {1}: {2}", vGetKisimAciklama, genelSonucKodu.ToString(), genelSonucKoduSTR));
                // Cleared on every exit; the finally block below does it too.
                this.kontrolGenelIslemVar = false;
                return false;
            }
            catch (Exception ex)
            {
                if (aSonucMsjVer) this.SonucMesajAyarla(true, true, string.Format("HATA={0} Bilgileri={1} bilgileri alınırken bir hata oluştu. Ex: {2}", vGetKisimAciklama, vGetKisimAciklama, ex.Message));
                if (aMessageBoxVer) System.Windows.Forms.MessageBox.Show(string.Format("{0} bilgileri alınırken bir hata oluştu. Ex: {1}", vGetKisimAciklama, ex.Message));
                if (!aMessageBoxVer) KisaMesajAyarla(false, false, string.Format("{0} bilgileri alınırken bir hata oluştu. Ex: {1}", vGetKisimAciklama, ex.Message));
                this.kontrolGenelIslemVar = false;
                return false;
            }
            finally
            {
                this.kontrolGenelIslemVar = false;
            }
        }

        /// <summary>
        /// Same flow as GetKisimBilgileriAl for VAT rates. The VAT list file gets one "id;rate"
        /// line per rate, e.g. "2;8".
        /// </summary>
        private bool GetKDVBilgileriAl(bool aIslemKontrolYok, Boolean aMessageBoxVer, Boolean aSonucMsjVer)
        {
            bool vGetKDVSonuc = false;
            List<VatEntry> vApiAlinanKDVler = new List<VatEntry>();
            TStringList vStrListKDV = new TStringList();
            string vGetKDVAciklama = "KDV";

            try
            {
                // With the flag set just above, only aIslemKontrolYok lets the call go on past the
                // check below.
                kontrolGenelIslemVar = true;
                if (!kontrolSatisIslemiVar && !kontrolGenelIslemVar || aIslemKontrolYok)
                {
                    vGetKDVSonuc = ModDegistir(enumMODLAR.modEJMODE, false);
                    if (!vGetKDVSonuc)
                    {
                        if (aSonucMsjVer) this.SonucMesajAyarla(true, true, string.Format("HATA={2} Bilgileri=Mod değiştirme işlemi yapılamadı. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR, vGetKDVAciklama));
                        if (aMessageBoxVer) System.Windows.Forms.MessageBox.Show(string.Format("Mod değiştirme işlemi yapılamadı. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR));
                        return false;
                    }
                }
                else
                {
                    if (aSonucMsjVer) this.SonucMesajAyarla(true, true, string.Format("HATA={0} Bilgileri=Cihaz meşgul! Daha sonra yeniden deneyiniz.", vGetKDVAciklama));
                    if (aMessageBoxVer) System.Windows.Forms.MessageBox.Show("Cihaz meşgul! Daha sonra yeniden deneyiniz.");
                    return false;
                }

                KisaMesajAyarla(false, false, string.Format("{0} bilgileri alım işlemi başlatıldı.", vGetKDVAciklama));
                vGetKDVSonuc = m_xFloppy.bGetAllVats(out vApiAlinanKDVler);
                OKCHataKoduBilgiAyarla();

                string vKDVMsgRaw = "";
                vStrListKDV.Text = "";
                if (vGetKDVSonuc && genelSonucKodu == (int)EN_MESSAGE_RESPONSE.VALUE_OK)
                {
                    foreach (VatEntry vApiKDVItem in vApiAlinanKDVler)
                    {
                        // The rate is formatted with the thread's culture, like the department
                        // export.
                        vKDVMsgRaw = string.Format("{0};{1}", vApiKDVItem.iVatId.ToString(), vApiKDVItem.decVatRate.ToString());
                        vStrListKDV.Add(vKDVMsgRaw);
                    }
                    if (vStrListKDV.Count > 0) vStrListKDV.SaveToFile(prjDosyaYollari.dosyaKDVListesi);

                    if (aSonucMsjVer) this.SonucMesajAyarla(true, true, string.Format("TAMAM={0} Bilgileri={0} tanım bilgileri alındı.", vGetKDVAciklama, vGetKDVAciklama));
                    if (aMessageBoxVer) System.Windows.Forms.MessageBox.Show(string.Format("{0} tanım bilgileri alındı.", vGetKDVAciklama));
                    if (!aMessageBoxVer) KisaMesajAyarla(false, false, string.Format("{0} tanım bilgileri alındı.", vGetKDVAciklama));
                    return true;
                }

                if (aSonucMsjVer) this.SonucMesajAyarla(true, true, string.Format("HATA={0} Bilgileri={1} tanım bilgileri alınamadı. {2}: {3}", vGetKDVAciklama, vGetKDVAciklama, genelSonucKodu.ToString(), genelSonucKoduSTR));
                if (aMessageBoxVer) System.Windows.Forms.MessageBox.Show(string.Format("{0} tanım bilgileri alınamadı. {1}: {2}", vGetKDVAciklama, genelSonucKodu.ToString(), genelSonucKoduSTR));
                if (!aMessageBoxVer) KisaMesajAyarla(false, false, string.Format("{0} tanım bilgileri alınamadı. {1}: {2}", vGetKDVAciklama, genelSonucKodu.ToString(), genelSonucKoduSTR));
                kontrolGenelIslemVar = false;
                return false;
            }
            catch (Exception ex)
            {
                if (aSonucMsjVer) this.SonucMesajAyarla(true, true, string.Format("HATA={0} Bilgileri={1} bilgileri alınırken bir hata oluştu. Ex: {2}", vGetKDVAciklama, vGetKDVAciklama, ex.Message));
                if (aMessageBoxVer) System.Windows.Forms.MessageBox.Show(string.Format("{0} bilgileri alınırken bir hata oluştu. Ex: {1}", vGetKDVAciklama, ex.Message));
                if (!aMessageBoxVer) KisaMesajAyarla(false, false, string.Format("{0} bilgileri alınırken bir hata oluştu. Ex: {1}", vGetKDVAciklama, ex.Message));
                kontrolGenelIslemVar = false;
                return false;
            }
            finally
            {
                kontrolGenelIslemVar = false;
            }
        }
        #endregion

        #region Form Control
        /// <summary>
        /// Reads the cashier's password and name from the device and stores them as the active
        /// cashier, then refreshes the status bar. It needs a positive id and a device that answers
        /// the screen query. Like GetOKCDurumu, it retries once through the EJ screen when the
        /// device refuses with the EJ-mode code or 882.
        /// </summary>
        private bool GetKasiyerBilgisi(int aKasiyerID)
        {
            try
            {
                bool aSonuc = false;
                if (aKasiyerID > 0)
                {
                    aSonuc = GetOKCDurumu();
                    if (aSonuc)
                    {
                        CashierEntry vCurrCashier;
                        aSonuc = m_xFloppy.bGetCashier(aKasiyerID, out vCurrCashier);
                        OKCHataKoduBilgiAyarla();

                        // The retry stops with false if the EJ screen cannot be entered.
                        if (genelSonucKodu == (int)EN_MESSAGE_RESPONSE.VALUE_ERROR_TERMINAL_IS_IN_EJ_MODE ||
                            genelSonucKodu == (int)EN_MESSAGE_RESPONSE.VALUE_ERROR_MESSAGE_RESPONSE_CODE_IS_882
                            )
                        {
                            if (!m_xFloppy.bEnterEjScreen(ayarAktifKasiyerNo, ayarAktifKasiyerPASS, ayarYoneticiPASS)) return false;
                            aSonuc = m_xFloppy.bGetCashier(aKasiyerID, out vCurrCashier);
                            OKCHataKoduBilgiAyarla();
                        }

                        if (aSonuc && genelSonucKodu == (int)EN_MESSAGE_RESPONSE.VALUE_OK)
                        {
                            // The password from the device replaces the one from the settings file
                            // for later mode changes.
                            ayarAktifKasiyerPASS = vCurrCashier.strCashierPassword;
                            ayarAktifKasiyerAdi = vCurrCashier.strCashierName;
                            this.FormObjeAyarla();
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the supervisor password from the device, stores it for mode changes and shows it
        /// in the supervisor password box. It uses the same single EJ-screen retry as
        /// GetKasiyerBilgisi.
        /// </summary>
        private bool GetYoneticiBilgisi()
        {
            try
            {
                bool aSonuc = false;
                string vPassword = string.Empty;
                aSonuc = GetOKCDurumu();
                if (aSonuc)
                {
                    aSonuc = m_xFloppy.bGetSupervisorPassword(out vPassword);
                    OKCHataKoduBilgiAyarla();

                    if (genelSonucKodu == (int)EN_MESSAGE_RESPONSE.VALUE_ERROR_TERMINAL_IS_IN_EJ_MODE ||
                            genelSonucKodu == (int)EN_MESSAGE_RESPONSE.VALUE_ERROR_MESSAGE_RESPONSE_CODE_IS_882
                            )
                    {
                        if (!m_xFloppy.bEnterEjScreen(ayarAktifKasiyerNo, ayarAktifKasiyerPASS, ayarYoneticiPASS)) return false;
                        aSonuc = m_xFloppy.bGetSupervisorPassword(out vPassword);
                        OKCHataKoduBilgiAyarla();
                    }

                    if (aSonuc && genelSonucKodu == (int)EN_MESSAGE_RESPONSE.VALUE_OK)
                    {
                        // Also filled into the box, so the cashier login form starts with it.
                        this.ayarYoneticiPASS = vPassword;
                        this.editYoneticiSifresi.Text = vPassword;
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Cashier login button. It checks that both passwords were typed, enters set mode for the
        /// selected cashier and then switches to sales mode. On success it refreshes the cashier
        /// data. The password boxes are emptied afterwards, whether the login worked or failed.
        /// </summary>
        void BtnKasiyerGirisiClick(object sender, EventArgs e)
        {
            bool vSonuc = false;
            TextBoxAciklamaTemizle();

            if (!this.kontrolSatisIslemiVar && !this.kontrolGenelIslemVar && this.kontrolBaglantiVar)
            {
                // Both boxes must be non-empty; the designer limits each to 4 characters.
                if (this.editKasiyerSifresi.Text.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Lütfen kasiyer şifresini belirtiniz.");
                }
                else if (this.editYoneticiSifresi.Text.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Lütfen yönetici şifresini belirtiniz.");
                }
                else
                {
                    try
                    {
                        // The combo index is zero-based, so "3. Kasiyer" at index 2 gives cashier
                        // 3. The floor of 1 covers index -1 when nothing is selected.
                        int kasiyerid = Utility.Utility.MaxInteger(((this.comboKasiyerID.SelectedIndex) + 1), 1);
                        vSonuc = m_xFloppy.bEnterSetMode(kasiyerid, this.editKasiyerSifresi.Text, this.editYoneticiSifresi.Text);
                        OKCHataKoduBilgiAyarla();
                        // Sales mode is tried only after set mode was accepted.
                        if (vSonuc) vSonuc = ModDegistir(enumMODLAR.modSATIS, true);
                        if (vSonuc && genelSonucKodu == (int)EN_MESSAGE_RESPONSE.VALUE_OK)
                        {
                            // The refresh uses ayarAktifKasiyerNo from the settings, not the
                            // cashier picked in the combo.
                            this.GetKasiyerBilgisi(this.ayarAktifKasiyerNo);
                            System.Windows.Forms.MessageBox.Show("Satış Modu/Kasiyer giriş işlemi başarılı.");
                        }
                        else System.Windows.Forms.MessageBox.Show(string.Format("Satış Modu/Kasiyer girişi yapılamadı. {0}: {1} ", genelSonucKodu.ToString(), genelSonucKoduSTR));

                        this.editKasiyerSifresi.Text = "";
                        this.editYoneticiSifresi.Text = "";
                    }
                    catch
                    {
                        this.editKasiyerSifresi.Text = "";
                        this.editYoneticiSifresi.Text = "";
                    }
                }
            }
            else
            {
                if (!kontrolBaglantiVar) System.Windows.Forms.MessageBox.Show("Cihaz bağlantısı yok! Öncelikle cihazla bağlantı yapınız.");
                else System.Windows.Forms.MessageBox.Show("Cihaz meşgul! Daha sonra yeniden deneyiniz.");
            }
        }

        /// <summary>
        /// Manual cancel button: switches to sales mode, reads the last-receipt status and cancels
        /// the open document if there is one. It runs only when connected and idle.
        /// </summary>
        void BtnSatisTamamlaIptalClick(object sender, EventArgs e)
        {
            TextBoxAciklamaTemizle();

            if (!this.kontrolSatisIslemiVar && !this.kontrolGenelIslemVar && this.kontrolBaglantiVar)
            {
                if (!ModDegistir(enumMODLAR.modSATIS, false))
                {
                    System.Windows.Forms.MessageBox.Show("Mod değiştirme işlemi yapılamadı.");
                    return;
                }
            }
            else
            {
                if (!kontrolBaglantiVar) System.Windows.Forms.MessageBox.Show("Cihaz bağlantısı yok! Öncelikle cihazla bağlantı yapınız.");
                else System.Windows.Forms.MessageBox.Show("Cihaz meşgul! Daha sonra yeniden deneyiniz.");
                return;
            }

            try
            {
                // Marks general work busy while the status read and cancel run; the finally block
                // clears it.
                this.kontrolGenelIslemVar = true;
                if (this.GetSonSatisBilgileri(false))
                {
                    // Any open document is cancelled here, whatever its item count.
                    if (this.kontrolAcikBelgeVar) //Açık belgeyi kontrol et...
                    {
                        if (!this.BelgeIptal(okcfisBelgeGUIDAcik, false))
                        {
                            System.Windows.Forms.MessageBox.Show(string.Format("En az bir ürün eklenmiş olan fatura/fiş iptal işlemi yapılamadı.. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR));
                            return;
                        }
                    }
                }
                else System.Windows.Forms.MessageBox.Show(string.Format("Son satiş bilgisi alınamadı. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR));

                this.kontrolGenelIslemVar = false;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("Fatura/Fiş iptal işleminde bir hata oluştu. {0}", ex.Message));
                kontrolGenelIslemVar = false;
                return;
            }
            finally
            {
                this.kontrolGenelIslemVar = false;
            }
        }

        /// <summary>
        /// Lays out the report parameter box for the selected report. The date pickers are moved
        /// onto the number boxes' positions so the two pairs share one place. Labels, visibility
        /// and the print checkbox follow the radio choice. Plain X and Z reports hide the parameter
        /// box.
        /// </summary>
        public void RaporObjeAyarla()
        {
            this.LabelStart.Text = "Başlangıç Z-No";
            this.LabelFinish.Text = "Bitiş Z-No";
            // Overlays the pickers on the number boxes; only one pair is visible at a time.
            this.numStartTarihi.Left = this.numStartNo.Left;
            this.numStartTarihi.Top = this.numStartNo.Top;

            this.numFinishTarihi.Left = this.numFinishNo.Left;
            this.numFinishTarihi.Top = this.numFinishNo.Top;



            if (radioZRaporTarih.Checked)
            {
                this.LabelStart.Text = "Başlangıç Z-Tarihi";
                this.LabelFinish.Text = "Bitiş Z-Tarihi";
            }
            if (radioXRaporPluNo.Checked)
            {
                this.LabelStart.Text = "Başlangıç Plu No";
                this.LabelFinish.Text = "Bitiş Plu No";
            }

            // Number boxes are shown only for the PLU reports, whose radios the designer leaves
            // hidden and disabled.
            this.numStartNo.Visible = this.radioZRaporPluNo.Checked || this.radioXRaporPluNo.Checked;
            numFinishNo.Visible = radioZRaporPluNo.Checked || this.radioXRaporPluNo.Checked;

            this.numStartTarihi.Visible = this.radioZRaporTarih.Checked;
            this.numFinishTarihi.Visible = this.radioZRaporTarih.Checked;

            this.checkRaporYazdir.Visible = !this.radioZRaporTarih.Checked;
            // The date range report hides the print checkbox but shows the box for its two dates.
            this.groupParaMetreler.Visible = radioZRaporPluNo.Checked || this.radioZRaporTarih.Checked || this.radioXRaporPluNo.Checked;
        }

        /// <summary>
        /// Shared by several report radios; it runs for both the unchecked and the checked radio,
        /// and the layout depends only on the final state.
        /// </summary>
        void RadioZRaporuCheckedChanged(object sender, EventArgs e)
        {
            RaporObjeAyarla();
        }

        /// <summary>
        /// Empties the log and the top label before a new action, so old text is not taken for its
        /// result.
        /// </summary>
        private void TextBoxAciklamaTemizle()
        {
            textboxLog.Clear();
            labelAciklama.Text = "";
        }

        /// <summary>
        /// Sends the selected report request. It switches to X mode for the X reports and to Z mode
        /// for the others. It checks the ranges, calls the matching device report and shows whether
        /// the request was accepted. It runs only when connected and idle, and marks general work
        /// busy until the finally block.
        /// </summary>
        void BtnRaporAlClick(object sender, EventArgs e)
        {
            bool vSonuc = false;
            string vHataMesaji = string.Empty;
            string vBaslikMesaji = string.Empty;
            TextBoxAciklamaTemizle();
            try
            {
                // The busy flag is set after the idle check, so the flag test cannot pass while
                // another action is already running.
                if (!this.kontrolSatisIslemiVar && !this.kontrolGenelIslemVar && this.kontrolBaglantiVar)
                {
                    kontrolGenelIslemVar = true;
                    // X and X-PLU reports need X mode; all other choices use Z mode.
                    if (radioXRaporu.Checked || radioXRaporPluNo.Checked)
                        vSonuc = ModDegistir(enumMODLAR.modXRAPORU, false);
                    else
                        vSonuc = ModDegistir(enumMODLAR.modZRAPORU, false);

                    if (!vSonuc)
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format("Mod değiştirme işlemi yapılamadı. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR));
                        return;
                    }
                }
                else
                {
                    if (!kontrolBaglantiVar) System.Windows.Forms.MessageBox.Show("Cihaz bağlantısı yok! Öncelikle cihazla bağlantı yapınız.");
                    else System.Windows.Forms.MessageBox.Show("Cihaz meşgul! Daha sonra yeniden deneyiniz.");
                    return;
                }

                DailyMemoryEntry xDailyRaporResponseData;
                FiscalMemoryEntry xFiscalMemoryEntryRaportResponseData = new FiscalMemoryEntry();
                int retEJCopyNumber;
                int retZReportNumberStart;
                int retZReportNumberFinish;
                int startZReportNumber = 1;
                int finishZReportNumber = 1;
                DateTime startZTarih = DateTime.MinValue;
                DateTime finishZTarih = DateTime.MinValue;
                List<PluEntry> xPluEntriesReportResponseData;

                // From here vSonuc marks a validation error until the report call reuses it for
                // the device result.
                vSonuc = false;
                
                vBaslikMesaji = "Z-Raporu";
                // PLU ranges must not be reversed; equal start and finish are allowed.
                if (radioZRaporPluNo.Checked || radioXRaporPluNo.Checked)
                {
                    if (this.numStartNo.Value < 0 || this.numFinishNo.Value < 0)
                    {
                        vSonuc = true;
                        vHataMesaji = string.Format("{0} ve bitiş {1} sıfırdan büyük olmak zorunda.", LabelStart.Text, LabelFinish.Text);
                    }

                    if (this.numStartNo.Value > this.numFinishNo.Value)
                    {
                        vSonuc = true;
                        vHataMesaji = string.Format("{0}  {1}sundan büyük olamaz.", LabelStart.Text, LabelFinish.Text);
                    }
                    vBaslikMesaji = "Z Plu Raporu";
                    if (radioXRaporPluNo.Checked) vBaslikMesaji = "X Plu Raporu";
                    if (radioZRaporTarih.Checked) vBaslikMesaji = "Z Raporu Tarih";
                }
                else if (radioZRaporTarih.Checked)
                {
                    vBaslikMesaji = "Z Plu Raporu";
                    if (numStartTarihi.Value < DateTime.MinValue || numFinishTarihi.Value < DateTime.MinValue)
                    {
                        vSonuc = true;
                        vHataMesaji = string.Format("{0} ve bitiş {1} alanları boş geçilemez.", LabelStart.Text, LabelFinish.Text);
                    }

                    // Date ranges must run forward; a start after the finish is rejected.
                    if (numStartTarihi.Value > numFinishTarihi.Value)
                    {
                        vSonuc = true;
                        vHataMesaji = string.Format("{0}  {1}inden büyük olamaz.", LabelStart.Text, LabelFinish.Text);
                    }
                    // Equal dates are also rejected, so a date range needs a start strictly before
                    // its finish.
                    if (numStartTarihi.Value == numFinishTarihi.Value)
                    {
                        vSonuc = true;
                        vHataMesaji = string.Format("{0}  {1}inden küçük olmalıdır.", LabelStart.Text, LabelFinish.Text);
                    }
                }

                // The last failing check sets the message shown.
                if (vSonuc)
                {
                    System.Windows.Forms.MessageBox.Show(vHataMesaji);
                    return;
                }

                // One device report call per radio. The report data returned is not used; only the
                // boolean is.
                if (radioZRaporu.Checked)
                    vSonuc = m_xFloppy.bZReport(out xDailyRaporResponseData, out retZReportNumberStart, out retZReportNumberFinish);
                else if (radioXRaporu.Checked)
                    vSonuc = m_xFloppy.bXReport(out xDailyRaporResponseData, out retZReportNumberStart, out retZReportNumberFinish);
                else if (radioZRaporPluNo.Checked)
                {
                    // PLU reports send the start and finish values from the numeric boxes. The
                    // print flag goes in as 0 or 1.
                    startZReportNumber = (int)this.numStartNo.Value;
                    finishZReportNumber = (int)this.numFinishNo.Value;
                    vSonuc = m_xFloppy.bZPluReport(startZReportNumber, finishZReportNumber, Convert.ToInt32(this.checkRaporYazdir.Checked), out retZReportNumberStart, out retZReportNumberFinish, out retEJCopyNumber, out xPluEntriesReportResponseData);
                }
                else if (radioZRaporTarih.Checked)
                {
                    // The picker values include the time part set by MainFormLoad's format.
                    startZTarih = this.numStartTarihi.Value;
                    finishZTarih = this.numFinishTarihi.Value;
                    vSonuc = m_xFloppy.bFiscalMemorySummaryReport(startZTarih, finishZTarih, out retZReportNumberStart, out retZReportNumberFinish, out retEJCopyNumber, out xFiscalMemoryEntryRaportResponseData);
                }
                else if (radioXRaporPluNo.Checked)
                {
                    startZReportNumber = (int)this.numStartNo.Value;
                    finishZReportNumber = (int)this.numFinishNo.Value;
                    vSonuc = m_xFloppy.bXPluReport(startZReportNumber, finishZReportNumber, Convert.ToInt32(this.checkRaporYazdir.Checked), out retZReportNumberStart, out retZReportNumberFinish, out retEJCopyNumber, out xPluEntriesReportResponseData);
                }

                // The response is recorded so a refused request shows its code and text.
                OKCHataKoduBilgiAyarla();
                if (!vSonuc)
                    System.Windows.Forms.MessageBox.Show(string.Format("Rapor alma İsteği yapılamadı. {0}: {1}", genelSonucKodu.ToString(), genelSonucKoduSTR));
                else
                    System.Windows.Forms.MessageBox.Show("Rapor alma İsteği gönderildi.");

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("Rapor işleminde bir hata oluştu. {0}", ex.Message));
                kontrolGenelIslemVar = false;
                return;
            }
            finally
            {
                // Clears the busy flag on every exit, including the early returns above.
                kontrolGenelIslemVar = false;
            }
        }

        /// <summary>
        /// Every two seconds, when connected and idle, returns the device to sales mode if the last
        /// tracked mode is a report, EJ or other non-sales mode.
        /// </summary>
        void TimerSatisModuTick(object sender, EventArgs e)
        {
            if (!kontrolSatisIslemiVar && !kontrolGenelIslemVar && kontrolBaglantiVar)
            {
                // Uses the tracked mode rather than querying the device. A mode changed on the
                // device itself is not seen until something updates enumAktifMod.
                if (this.enumAktifMod != enumMODLAR.modNONE && this.enumAktifMod != enumMODLAR.modSATIS)
                {
                    ModDegistir(enumMODLAR.modSATIS, false);
                }
            }
        }
        #endregion

    }
}
