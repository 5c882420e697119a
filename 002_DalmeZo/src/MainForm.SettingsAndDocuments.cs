/*
 * Loads the plain-text settings and operation-code files, reads the ERP sale header XML, maps
 * products and payments to device codes, and sends document-level commands to the fiscal printer:
 * start a receipt, an invoice or a collection document, void, clear error, open the drawer and
 * sign in a cashier. Every device call follows one pattern: the Printer reply is wrapped in a
 * CPResponse, its error and status codes go to SonucveCihazDurumuAyarla, and the method then
 * branches on FHataKodu. Settings come first because the receipt limit, the drawer mode and the
 * device code they set steer FaturaFisBilgiAyarla, the header methods and the window title.
 * FaturaMasterBilgileriAl fills the invoice fields FErpBelgeTipi, FErpTCVergiNo, FFaturaEvrakNo
 * and FFaturaTarihi, which BelgeBaslatFatura later sends. Exceptions are caught inside each method
 * and become a false, -1 or empty result, mostly with a message through SonucMesajAyarla.
 */
using System;
using System.Windows.Forms;
using VCLClasses;
using System.Reflection;
using System.IO;
using Hugin.POS.CompactPrinter.FP300;
using System.Xml;
using Microsoft.Win32;
using System.Management;

namespace DalmeZo
{
    public partial class MainForm : Form, IBridge

    {
    /// <summary>
    /// Returns true only when the settings file exists and the whole read finishes. A missing file
    /// gives an error message and false, and any exception gives a read-error message and false.
    /// </summary>
    public bool AyarlarDoyasiYukle()
        {
            FKontrol = false;
            try
            {
                // These defaults are set before the file is read, so keys missing from the file
                // still leave drawer mode 0, installment sending 0, Z report state 1 and Z report
                // time 23:59. Every other field keeps whatever value it held before this call.
                FCekmeceDrm = 0;
                FTaksitBirGonder = 0;
                FZRaporDurumu = 1;
                FZRaporZamani = "23:59";

                if (System.IO.File.Exists(prjDosyaYollari.dosyaAyarlar))
                {

                    TStringList ini_list = new TStringList();
                    ini_list.LoadFromFile(prjDosyaYollari.dosyaAyarlar);

                    string flSatir = "";
                    if (ini_list.Count > 0)
                    {

                        // Only the first line decides the format. If it starts with
                        // BAGLANTI_TIPI=, the whole text is treated as KEY=value, and each listed
                        // KEY= prefix is rewritten to KEY; before the split loop below. Keys not
                        // in this list are not rewritten.
                        flSatir = ini_list[0].Trim();

                        if (flSatir.ToString().StartsWith("BAGLANTI_TIPI="))
                        {
                            ini_list.Text = ini_list.Text.Replace("BAGLANTI_TIPI=", "BAGLANTI_TIPI;");
                            ini_list.Text = ini_list.Text.Replace("IPNO=", "IPNO;");
                            ini_list.Text = ini_list.Text.Replace("PORTNO=", "PORTNO;");
                            ini_list.Text = ini_list.Text.Replace("COMPORT=", "COMPORT;");
                            ini_list.Text = ini_list.Text.Replace("BAUDRATE=", "BAUDRATE;");
                            ini_list.Text = ini_list.Text.Replace("CIHAZSERINO=", "CIHAZSERINO;");
                            ini_list.Text = ini_list.Text.Replace("CIHAZKODU=", "CIHAZKODU;");
                            ini_list.Text = ini_list.Text.Replace("FISLIMITI=", "FISLIMITI;");
                            ini_list.Text = ini_list.Text.Replace("URUN_KAYDET_SAT=", "URUN_KAYDET_SAT;");
                            ini_list.Text = ini_list.Text.Replace("KASIYERID=", "KASIYERID;");
                            ini_list.Text = ini_list.Text.Replace("KASIYERSIFRESI=", "KASIYERSIFRESI;");
                            ini_list.Text = ini_list.Text.Replace("YONETICISIFRESI=", "YONETICISIFRESI;");
                            ini_list.Text = ini_list.Text.Replace("ZRAPOR_DURUMU=", "ZRAPOR_DURUMU;");
                            ini_list.Text = ini_list.Text.Replace("ZRAPOR_ZAMANI=", "ZRAPOR_ZAMANI;");
                            ini_list.Text = ini_list.Text.Replace("CEKMECE_DURUMU=", "CEKMECE_DURUMU;");
                            ini_list.Text = ini_list.Text.Replace("ANAKLASOR=", "ANAKLASOR;");
                            ini_list.Text = ini_list.Text.Replace("CEKMECEACMA_SEKLI=", "CEKMECEACMA_SEKLI;");
                        }
                    }

                    flSatir = "";
                    string flKasiyerSifre = "";
                    string flYoneticiSifre = "";
                    string flDeger;

                    for (int i = 0; i < ini_list.Count; i++)
                    {
                        flSatir = ini_list[i].Trim();
                        // Embedded NUL characters are removed so that padded lines still compare
                        // equal to the key names.
                        flSatir = flSatir.Replace("\0", "");
                        FSatirKodu = flSatir.Trim().Split(FAyracVirgul)[0];

                        // A line without the separator splits into one part equal to the whole
                        // line, so this test skips it. The same test guarantees that index 1
                        // exists on the next lines.
                        if (flSatir != "" && FSatirKodu != flSatir)
                        {
                            FSatirKodu = flSatir.Trim().Split(FAyracVirgul)[0];
                            FSatirVerisi = flSatir.Trim().Split(FAyracVirgul)[1];

                            // Unknown keys are ignored. Numeric values that do not parse fall back
                            // to the second argument of the Def helper; for example, PORTNO with
                            // the text abc gives 9001. An empty ZRAPOR_ZAMANI keeps the 23:59
                            // default.
                            if (FSatirKodu == "ANAKLASOR") FAnaKlasor = FSatirVerisi;
                            else if (FSatirKodu == "BAGLANTI_TIPI") FBaglantiTipi = StrToIntDef(FSatirVerisi, 1);
                            else if (FSatirKodu == "IPNO") FIPNo = FSatirVerisi;
                            else if (FSatirKodu == "PORTNO") FPortNo = StrToIntDef(FSatirVerisi, 9001);
                            else if (FSatirKodu == "COMPORT") FComPort = FSatirVerisi;
                            else if (FSatirKodu == "BAUDRATE") FBaudRate = StrToIntDef(FSatirVerisi, 1);
                            else if (FSatirKodu == "CIHAZSERINO") FCihazSeriNo = FSatirVerisi;
                            else if (FSatirKodu == "CIHAZKODU") FCihazKodu = FSatirVerisi;
                            else if (FSatirKodu == "FISLIMITI") FFisLimiti = StrToDecimalDef(FSatirVerisi, 9900);
                            else if (FSatirKodu == "URUN_KAYDET_SAT") FUrunKaydetSat = StrToIntDef(FSatirVerisi, 0);
                            else if (FSatirKodu == "KASIYERID") FAktifKasiyerID = StrToIntDef(FSatirVerisi, 0);
                            else if (FSatirKodu == "KASIYERSIFRESI") flKasiyerSifre = FSatirVerisi;
                            else if (FSatirKodu == "YONETICISIFRESI") flYoneticiSifre = FSatirVerisi;
                            else if (FSatirKodu == "CEKMECEACMA_SEKLI") FCekmeceDrm = StrToIntDef(FSatirVerisi, 0);
                            else if (FSatirKodu == "ZRAPOR_DURUMU") FZRaporDurumu = StrToIntDef(FSatirVerisi, 1);
                            else if (FSatirKodu == "ZRAPOR_ZAMANI" && FSatirVerisi.ToString().Trim() != "") FZRaporZamani = FSatirVerisi;
                            else if (FSatirKodu == "TAKSIT_BIRGONDER") FTaksitBirGonder = StrToIntDef(FSatirVerisi, 0);
                        }
                    }

                    // The receipt limit is capped at 9900, so a file value of 15000 becomes 9900.
                    // A zero or negative limit passes through unchanged, and FaturaFisBilgiAyarla
                    // then never switches to an invoice on the total alone. A cashier ID of zero
                    // or less, which includes a missing or unparsable KASIYERID, falls back to 9.
                    if (FFisLimiti > 9900) FFisLimiti = 9900;
                    if (FAktifKasiyerID <= 0) FAktifKasiyerID = 9;

                    // Both passwords start from the fixed value on these lines. Each is replaced
                    // only when the file holds a non-empty value, and that value is passed through
                    // VeriSifreCoz first.
                    FAktifKasiyerSifresi = "14710";
                    if (flKasiyerSifre.Trim() != "")
                        FAktifKasiyerSifresi = VeriSifreCoz(flKasiyerSifre.Trim());
                    FAktifYoneticiSifresi = "14710";
                    if (flYoneticiSifre.Trim() != "")
                        FAktifYoneticiSifresi = VeriSifreCoz(flYoneticiSifre.Trim());

                    // URUN_KAYDET_SAT equal to 1 turns FjsonSatisi on, and any other value leaves
                    // it off. The title starts from a generic label and is narrowed by the device
                    // code; an unknown code keeps the generic label.
                    FjsonSatisi = (FUrunKaydetSat == 1);
                    flDeger = "SELNETEC Hugin FT202/VX675/FP300/T300 Servis";
                    if (FCihazKodu == "HUGINPOSFT202") flDeger = "SELNETEC Hugin FT202 Servis";
                    else if (FCihazKodu == "HUGINPOSVX675") flDeger = "SELNETEC Hugin VX675 Servis";
                    else if (FCihazKodu == "HUGINPOSFP300") flDeger = "SELNETEC Hugin FP300 Servis";
                    else if (FCihazKodu == "HUGINPOSFT300") flDeger = "SELNETEC Hugin T300 Servis";

                    flSatir = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    this.Text = string.Format("{0} (v{1})", flDeger, flSatir.Substring(flSatir.Length - 3));

                    // The drawer button is hidden for the device code HUGINPOSVX675 and shown for
                    // every other code.
                    btnCekmeceAc.Visible = FCihazKodu != "HUGINPOSVX675";

                    return true;
                }
                else
                {
                    SonucMesajAyarla(true, true, string.Format("HATA=EKSIKDOSYA=Ayarlar dosyası bulunamadı. {0}", prjDosyaYollari.dosyaAyarlar));
                }
            }
            catch (System.Exception ex)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=DOSYAOKUMA=Ayarlar dosyası okuma hatası. {0}, {1}", prjDosyaYollari.dosyaAyarlar, ex.Message));
                return false;
            }

            return false;
        }
        /// <summary>
        /// The number is taken from the serial after its first two characters and must be from 1 to
        /// 99999999. Only then is the serial stored and passed to the printer, if a printer exists.
        /// Example: XX00001234 parses to 1234 and is accepted, while XX00000000 gives 0 and is
        /// rejected. A serial shorter than two characters, or with non-numeric text after them,
        /// throws inside the try and returns false with a message.
        /// </summary>
        public bool SetCihazSeriNoIDKontrol(string ACihazSeriNo)
        {
            try
            {
                int flMaliNo = int.Parse(ACihazSeriNo.Substring(2));
                if (flMaliNo == 0 || flMaliNo > 99999999)
                {
                    SonucMesajAyarla(true, true, "HATA=Cihaz Seri No=Geçersiz mali numara");
                    return false;
                }

                FCihazSeriNoID = ACihazSeriNo;
                if (printer != null)
                    printer.FiscalRegisterNo = FCihazSeriNoID;
                return true;
            }
            catch (System.Exception ex)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=GENEL=ÖKC seri numarası kontrol hatası. Ex: {0}", ex.Message));
            }

            return false;
        }
        /// <summary>
        /// Reads the requested operation from the first line of the operation-code file into
        /// FIslemKodu and sets a readable label in FIslemKoduSTR. A missing file returns false with
        /// no message. An empty file or an empty first line returns false with an error. A code not
        /// in the list still returns true but leaves FIslemKoduSTR as it was.
        /// </summary>
        public bool IslemKoduDoyasiYukle()
        {
            try
            {
                FIslemKodu = "";
                if (System.IO.File.Exists(prjDosyaYollari.dosyaIslemKodu))
                {
                    TStringList ini_list = new TStringList();
                    ini_list.LoadFromFile(prjDosyaYollari.dosyaIslemKodu);

                    if (ini_list.Count > 0)
                        FIslemKodu = ini_list[0].Trim();

                    if (FIslemKodu == "")
                    {
                        SonucMesajAyarla(true, true, "HATA=ISLEMKODU=İşlem kodu belirtilmemiş");
                        return false;
                    }

                    if (FIslemKodu == "SATISGONDER") FIslemKoduSTR = "Satış işlemi";
                    else if (FIslemKodu == "TEST") FIslemKoduSTR = "Test işlemi";
                    else if (FIslemKodu == "URUNGONDER") FIslemKoduSTR = "Ürün gönderim işlemi";
                    else if (FIslemKodu == "DIGERVERILER") FIslemKoduSTR = "Diğer veri gönderim işlemi";
                    else if (FIslemKodu == "CARITAHSILAT") FIslemKoduSTR = "Cari tahsilat işlemi";
                    else if (FIslemKodu == "FATURATAHSILAT") FIslemKoduSTR = "Fatura tahsilat işlemi";

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                // The code is cleared on failure, so callers see an empty operation rather than a
                // value read before the error.
                FIslemKodu = "";
                SonucMesajAyarla(true, true, string.Format("HATA=DOSYAOKUMA=İşlem kodu dosyası okuma hatası. {0}, {1}", prjDosyaYollari.dosyaIslemKodu, ex.Message));
                return false;
            }
        }
        /// <summary>
        /// Sends the drawer-open command and judges the outcome by FHataKodu after
        /// SonucveCihazDurumuAyarla has received the reply codes. Success and refusal are both
        /// shown as short messages; only an exception goes through SonucMesajAyarla.
        /// </summary>
        public bool CekmeceAc()
        {
            try
            {
                CPResponse cpResponse = new CPResponse(Printer.OpenDrawer());
                SonucveCihazDurumuAyarla(cpResponse.ErrorCode, cpResponse.StatusCode);
                if (FHataKodu == 0)
                {
                    KisaMesajAyarla(true, "Çekmece açma isteği gönderildi.");
                    return true;
                }
                else
                {
                    KisaMesajAyarla(true, string.Format("Çekmece açma isteği yapılamadı. {0}: {1}", FHataKodu.ToString(), FHataKoduSTR));
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=Çekmece Aç=Çekmece açma isteği gönderilirken bir hata oluştu. Ex: {0}", ex.Message));
                return false;
            }
        }
        /// <summary>
        /// The clear-error command is sent only when FBaglantiDrm is set and neither FIslemVar nor
        /// FGenelIslemVar is set. aMesajVer chooses between a modal MessageBox and the short or
        /// result message.
        /// </summary>
        public bool HataKaydiTemizle(bool aMesajVer)
        {
            if (FBaglantiDrm && !FIslemVar && !FGenelIslemVar)
            {
                try
                {
                    CPResponse cpResponse = new CPResponse(Printer.ClearError());
                    SonucveCihazDurumuAyarla(cpResponse.ErrorCode, cpResponse.StatusCode);
                    if (FHataKodu == 0)
                    {
                        if (aMesajVer)
                            MessageBox.Show("Hata durum temizleme işlemi yapıldı.");
                        else
                            KisaMesajAyarla(true, "Hata durum temizleme işlemi yapıldı.");
                        return true;
                    }
                    else
                    {
                        if (aMesajVer)
                            MessageBox.Show("Hata durum temizleme işlemi yapılamadı.");
                        else
                            KisaMesajAyarla(true, string.Format("Hata durum temizleme işlemi yapılamadı. {0}: {1}", FHataKodu.ToString(), FHataKoduSTR));
                        return false;
                    }
                }
                catch (System.Exception ex)
                {
                    if (aMesajVer)
                        MessageBox.Show(string.Format("HATA=Hata durum temizleme işlemi yapılırken bir hata oluştu. Ex: {0}", ex.Message));
                    else
                        SonucMesajAyarla(true, true, string.Format("HATA=Hata Temizle=Hata durum temizleme işlemi yapılırken bir hata oluştu. Ex: {0}", ex.Message));
                    return false;
                }
            }
            else
            {
                // This busy-or-disconnected refusal always uses a MessageBox, whatever aMesajVer
                // is.
                MessageBox.Show("Cihaz meşgul veya bağlantı yok! Daha sonra yeniden deneyiniz.");
                return false;
            }
        }
        /// <summary>
        /// Signs a cashier in only when the ID is positive and the password is non-empty. On
        /// success the ID and password are kept in FKasiyerID and FKasiyerSifre, except for ID 9,
        /// which is signed in but not stored. The method returns true unless an exception occurs,
        /// so a device refusal shows only in FHataKodu. When nothing is sent, FHataKodu keeps its
        /// earlier value.
        /// </summary>
        public bool KasiyerGirisi(int AKasiyerID, string AKasiyerSifre)
        {
            try
            {
                if ((AKasiyerID > 0) && (AKasiyerSifre != ""))
                {
                    CPResponse cpResponse = new CPResponse(Printer.SignInCashier(AKasiyerID, AKasiyerSifre));
                    SonucveCihazDurumuAyarla(cpResponse.ErrorCode, cpResponse.StatusCode);

                    if (FHataKodu == 0)
                    {
                        if (AKasiyerID != 9)
                        {
                            FKasiyerID = AKasiyerID;
                            FKasiyerSifre = AKasiyerSifre;
                        }
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=Kasiyer Girişi=Kasiyer giriş sırasında bir hata oluştu. ex: {0}", ex.Message));
                return false;
            }
        }
        /// <summary>
        /// Maps a document type to its label: 0 receipt, 1 invoice, 2 e-invoice and 3 e-archive.
        /// Any other value, including a negative one, gets the receipt label.
        /// </summary>
        private string GetBelgeTipiAciklamasi(int ABelgeTipi)
        {
            try
            {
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
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Decides whether the current sale becomes an invoice and, if so, collects the invoice
        /// details through a dialog. FErpBelgeTipi stays 0 (receipt) unless the ERP total reaches a
        /// positive FFisLimiti or FErpFaturaKesilsin is already 1. A plain receipt returns true
        /// with no dialog; false means the user cancelled or an exception occurred.
        /// </summary>
        public bool FaturaFisBilgiAyarla(int AFaturaDrm)
        {
            try
            {
                FErpBelgeTipi = 0;

                if (((FErpFisToplami >= FFisLimiti) && (FFisLimiti > 0)) || (FErpFaturaKesilsin == 1))
                {

                    //ERP den faturalı veya e-irsaliye faturalı kesilmek isteniyor.
                    FErpBelgeTipi = AFaturaDrm + 1;
                    // The type is AFaturaDrm plus one, clamped to the range 1 to 3. For example, 0
                    // gives 1, 1 gives 2 and 5 gives 3, while -3 gives -2, which the next check
                    // turns into 1.
                    if (FErpBelgeTipi > 3) FErpBelgeTipi = 3;
                    if (FErpBelgeTipi < 0) FErpBelgeTipi = 1;

                    // The flag is set to 1 even when only the receipt limit triggered the invoice.
                    FErpFaturaKesilsin = 1;
                    // Of these length checks, only the empty case changes anything: an empty
                    // number becomes the fixed placeholder. A number of the wrong length is kept
                    // as it is and shown in the dialog.
                    if (FErpTCVergiNo == "" || FErpTCVergiNo.Length < 10 || FErpTCVergiNo.Length > 11)
                    {
                        if (FErpTCVergiNo == "") FErpTCVergiNo =  "11111111111";
                    }

                    FaturaBilgileri Frm = new FaturaBilgileri();
                    // The combo index is the type minus one, so type 1 selects item 0. The box is
                    // enabled only when the starting type is 2 or 3; with type 1 the user cannot
                    // change the document type.
                    Frm.comboFaturaTipi.SelectedIndex = FErpBelgeTipi - 1;
                    Frm.comboFaturaTipi.Enabled = ((FErpBelgeTipi - 1) > 0);
                    Frm.edtTCVergiNo.Text = FErpTCVergiNo;

                    // The dialog reports its outcome through the text of edtSonuc. Only the exact
                    // text TAMAM accepts the entries; any other text is treated as cancelling.
                    Frm.ShowDialog();
                    String flSonuc = "";
                    flSonuc = Frm.edtSonuc.Text;
                    if (flSonuc == "TAMAM")
                    {
                        // On acceptance, the chosen type, tax number, invoice series and date
                        // overwrite the fields that BelgeBaslatFatura sends. If no combo item is
                        // selected, the earlier type is kept.
                        if (Frm.comboFaturaTipi.SelectedIndex > -1) FErpBelgeTipi = Frm.comboFaturaTipi.SelectedIndex + 1;
                        FErpTCVergiNo = Frm.edtTCVergiNo.Text.ToString();
                        FFaturaEvrakNo = Frm.edtFaturaSerisi.Text.ToString();
                        FFaturaTarihi = Frm.FaturaTarihi.Value;
                    }
                    else
                    {
                        SonucMesajAyarla(true, true, "HATA=Fatura Bilgisi=Fatura kesim işleminden vazgeçtiniz.");
                        return false;
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=FATURA=Fatura tipi ayarlanırken bir hata oluştu. Ex: {0}", ex.Message));
                return false;
            }
        }
        /// <summary>
        /// Reads the ERP sale header XML, saves a timestamped copy, and copies the fields of each
        /// FATURA element into the ERP state. Each element is passed to FaturaFisBilgiAyarla, so
        /// with several elements the dialog can run more than once and the last element's values
        /// win. Returns true only when the receipt total read is above zero. A missing file, a zero
        /// total, a cancelled dialog or an exception returns false.
        /// </summary>
        public bool FaturaMasterBilgileriAl()
        {
            try
            {
                int flEFaturaDrm;
                XmlNodeList flErpFaturaNodes;
                if (System.IO.File.Exists(prjDosyaYollari.dosyaFatura))
                {
                    // The header fields are reset before each read so values from an earlier sale
                    // do not leak into this one. FErpToplamInd and FErpHareketCount are not reset
                    // here.
                    FKullaniciTipi = "YETKILI";
                    FKullaniciBLKodu = 0;
                    FErpFisToplami = 0;
                    FErpOdenenToplam = 0;
                    FErpCariId = 0;
                    FErpCariAdi = "";
                    FErpCariUnvani = "";
                    FErpTCVergiNo = "";
                    FErpTCKimlikNo = "";
                    FErpVergiNo = "";
                    FErpFaturaKesilsin = 0;
                    FErpBelgeTipi = 0;

                    XMLERPFatura.Load(prjDosyaYollari.dosyaFatura);
                    flErpFaturaNodes = XMLERPFatura.SelectNodes("/WFT/FATURA");
                    // The backup folder is prepared before the save. The copy is written before
                    // any field is parsed, so a file whose contents later fail is still kept,
                    // named by the current time value.
                    SatisYedekKlasoruOlustur();
                    XMLERPFatura.Save(FSatisYedekKlasoru + string.Format(@"\{0}.xml", GetZamanDegeriDateTime(DateTime.Now)));
                    flEFaturaDrm = 0;
                    foreach (XmlNode itemNode in flErpFaturaNodes)
                    {
                        // Each field is read only when its element exists, so a missing element
                        // leaves the reset value from above. Non-numeric amounts become 0 through
                        // the Def helpers.
                        if (itemNode["NOEND_YZK_TOPLAM_FIS"] != null) FErpFisToplami = StrToDecimalDef(itemNode["NOEND_YZK_TOPLAM_FIS"].InnerText.Trim().ToString(), 0);
                        if (itemNode["NOEND_YZK_TOPLAM_ODENECEK"] != null) FErpOdenenToplam = StrToDecimalDef(itemNode["NOEND_YZK_TOPLAM_ODENECEK"].InnerText.Trim().ToString(), 0);
                        if (itemNode["NOEND_YZK_TOPLAM_IND"] != null) FErpToplamInd = StrToDecimalDef(itemNode["NOEND_YZK_TOPLAM_IND"].InnerText.Trim().ToString(), 0);
                        if (itemNode["BLCRKODU"] != null) FErpCariId = StrToIntDef(itemNode["BLCRKODU"].InnerText.Trim().ToString(), 0);
                        if (itemNode["ADI_SOYADI"] != null) FErpCariAdi = itemNode["ADI_SOYADI"].InnerText.Trim().ToString();
                        if (itemNode["TICARI_UNVANI"] != null) FErpCariUnvani = itemNode["TICARI_UNVANI"].InnerText.Trim().ToString();
                        if (itemNode["VERGI_NO"] != null) FErpTCVergiNo = itemNode["VERGI_NO"].InnerText.Trim().ToString();
                        if (itemNode["NOEND_YZK_KULLANICI_TIPI"] != null) FKullaniciTipi = itemNode["NOEND_YZK_KULLANICI_TIPI"].InnerText.Trim().ToString();
                        if (itemNode["NOEND_YZK_KULLANICI_BLKODU"] != null) FKullaniciBLKodu = StrToInt64Def(itemNode["NOEND_YZK_KULLANICI_BLKODU"].InnerText.Trim().ToString(), 0);
                        if (itemNode["NOEND_YZK_FATURAKESILSIN"] != null) FErpFaturaKesilsin = StrToIntDef(itemNode["NOEND_YZK_FATURAKESILSIN"].InnerText.Trim().ToString(), 0);
                        if (itemNode["NOEND_YZK_EFATURA_DRM"] != null) flEFaturaDrm = StrToIntDef(itemNode["NOEND_YZK_EFATURA_DRM"].InnerText.Trim().ToString(), 0);

                        if (itemNode["NOEND_YZK_HAREKET_COUNT"] != null) FErpHareketCount = StrToIntDef(itemNode["NOEND_YZK_HAREKET_COUNT"].InnerText.Trim().ToString(), 0);
                        if (itemNode["NOEND_TC_KIMLIK_NO"] != null) FErpTCKimlikNo = itemNode["NOEND_TC_KIMLIK_NO"].InnerText.Trim().ToString();
                        if (itemNode["NOEND_VERGI_NO"] != null) FErpVergiNo = itemNode["NOEND_VERGI_NO"].InnerText.Trim().ToString();

                        // The tax number is chosen in this order: NOEND_VERGI_NO, then
                        // NOEND_TC_KIMLIK_NO, then VERGI_NO, and the fixed placeholder when all
                        // three are empty. Example: with only VERGI_NO and NOEND_TC_KIMLIK_NO
                        // present, the NOEND_TC_KIMLIK_NO value is used.
                        if (FErpVergiNo != "")
                            FErpTCVergiNo = FErpVergiNo;
                        else if (FErpTCKimlikNo != "")
                            FErpTCVergiNo = FErpTCKimlikNo;
                        else if (FErpTCVergiNo == "")
                            FErpTCVergiNo = "11111111111";


                        // A cancelled dialog stops the loop at once, and the whole read fails.
                        if (!FaturaFisBilgiAyarla(flEFaturaDrm))
                            return false;
                    }

                    if (FErpFisToplami > 0)
                        return true;
                    else
                        SonucMesajAyarla(true, true, "HATA=FATURA=Fatura genel bilgileri alınamadı.");
                }
                else
                {
                    SonucMesajAyarla(true, true, string.Format("HATA=Fiş Dosyası=Satis dosyası bulunamadı. {0}", prjDosyaYollari.dosyaFatura));
                }
            }
            catch (System.Exception ex)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=Fiş Dosyası=Fiş bilgileri dosyası okunurken bir hata oluştu. Ex: {0}", ex.Message));
            }

            return false;
        }
        public int GetUrunIndexNo(long ABLSTKodu, string ABirimi)
        {
            try
            {
                int flIndexNo = -1;
                if (System.IO.File.Exists(prjDosyaYollari.dosyaUrunIndex) && (ABLSTKodu > 0))
                {

                    // The file is reloaded into MStrUrunIndex on every call, so changes to it take
                    // effect on the next lookup.
                    MStrUrunIndex.LoadFromFile(prjDosyaYollari.dosyaUrunIndex);
                    flIndexNo = MStrUrunIndex.IndexOf(ABLSTKodu.ToString() + ';' + ABirimi.ToString());
                    if (flIndexNo >= 0)
                        flIndexNo++;
                    else
                        SonucMesajAyarla(true, true, "HATA=GECERSIZURUN=" + ABLSTKodu.ToString() + " BLKodlu ürün cihazda bulunamadı.");
                }
                else
                    SonucMesajAyarla(true, true, "HATA=EKSIKDOSYA=Ürün index dosyası bulunamadı." + prjDosyaYollari.dosyaUrunIndex);
                return flIndexNo;
            }
            catch (System.Exception ex)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=Ürün Index=Ürün index dosyası okunurken bir hata oluştu. Ex: {0}", ex.Message));
                return -1;
            }
        }
        /// <summary>
        /// Looks up the device payment codes for an ERP payment in the matching file. Only lines
        /// whose first field is 07 are checked. Their fields are: 1 operation name, 2 ERP operation
        /// code, 3 and 4 the two device codes, 6 bank code, 8 POS name and 9 installment count. The
        /// first line matching the ERP code, bank code and POS name sets FCihazOdemeKodu1,
        /// FCihazOdemeKodu2 and FTaksitSayisi and ends the search.
        /// </summary>
        public bool GetEslestirmeOdemeKodu(int AErpIslemKodu,long AErpBlBankaKodu, string APosTanimi)
        {
            try
            {
                string flSatir;
                int flErpIslemKoduOku;
                long flErpBlBankaKoduOku;
                string flErpPosTanimOku;
                string flIslem;

                int flErpIslemKodu = AErpIslemKodu;
                long flErpBlBankaKodu = AErpBlBankaKodu;
                string flErpPosTanim = APosTanimi;
                flIslem = "";
                // Both codes start at -1 so that a file with no matching line can be detected
                // after the loop.
                FCihazOdemeKodu1 = -1;
                FCihazOdemeKodu2 = -1;
                if (System.IO.File.Exists(prjDosyaYollari.dosyaEslestirmeler))
                {

                    TStringList flini_list = new TStringList();
                    flini_list.LoadFromFile(prjDosyaYollari.dosyaEslestirmeler);

                    for (int i = 0; i < flini_list.Count; i++)
                    {
                        flSatir = flini_list[i];
                        flSatir = flSatir.Replace("\0", "");
                        if (flSatir != "")
                        {
                            FSatirKodu = flSatir.Trim().Split(FAyracVirgul)[0];
                            if (FSatirKodu == "07")
                            {
                                // A 07 line with fewer than ten fields throws an index error,
                                // which the catch turns into false with the read-error message.
                                flIslem = flSatir.Trim().Split(FAyracVirgul)[1];
                                flErpIslemKoduOku = StrToIntDef(flSatir.Trim().Split(FAyracVirgul)[2], 0);
                                flErpBlBankaKoduOku = StrToInt64Def(flSatir.Trim().Split(FAyracVirgul)[6], 0);
                                flErpPosTanimOku = flSatir.Trim().Split(FAyracVirgul)[8];
                                flErpPosTanimOku = flErpPosTanimOku.Trim();
                                // For an ODEME line while the requested ERP code is 4, the bank
                                // code and POS name to match are cleared. Such a payment therefore
                                // matches only a line with bank code 0 and an empty POS name. The
                                // cleared values stay cleared for the remaining lines of this
                                // call.
                                if ((flIslem == "ODEME") && (flErpIslemKodu == 4))
                                {
                                    flErpBlBankaKodu = 0;
                                    flErpPosTanim = "";
                                }
                                if ((flErpIslemKoduOku == flErpIslemKodu) && (flErpBlBankaKoduOku == flErpBlBankaKodu) && (flErpPosTanimOku.Trim() == flErpPosTanim.Trim()))
                                {
                                    FCihazOdemeKodu1 = StrToIntDef(flSatir.Trim().Split(FAyracVirgul)[3], 0);
                                    FCihazOdemeKodu2 = StrToIntDef(flSatir.Trim().Split(FAyracVirgul)[4], 0);
                                    FTaksitSayisi = StrToIntDef(flSatir.Trim().Split(FAyracVirgul)[9], 0);
                                    FTaksitSayisi = GetTaksitSayisi(FTaksitSayisi);
                                    // The second code is kept only when the first code is 1. For
                                    // any other first code it is set back to -1, so the second
                                    // code matters only with code 1.
                                    if (FCihazOdemeKodu1 != 1)
                                        FCihazOdemeKodu2 = -1;
                                    break;
                                }
                            }
                        }
                    }
                    // No match leaves the first code at -1 and fails. A first code of 1 with a
                    // second code of -1 also fails; because fields that do not parse give 0, this
                    // happens only when the file holds -1 in that field.
                    if (FCihazOdemeKodu1 == -1)
                    {
                        SonucMesajAyarla(true, true, "HATA=ODEMEKODU=Cihaz Ödeme kodu geçersiz. Ödeme eşleştirmesi yapılamadı.");
                        return false;
                    }
                    else if (FCihazOdemeKodu1 == 1 && FCihazOdemeKodu2 == -1)
                    {
                        SonucMesajAyarla(true, true, "HATA=ODEMEKODU=Cihaz Kredi kodu geçersiz. Ödeme eşleştirmesi yapılamadı.");
                        return false;
                    }
                    return true;
                }
                else
                {
                    SonucMesajAyarla(true, true, "HATA=ODEMEKODU=Eşleştirmeler dosyası bulunamadı." + prjDosyaYollari.dosyaEslestirmeler);
                }
            }
            catch (System.Exception ex)
            {
                SonucMesajAyarla(true, true, "HATA=ODEMEKODU=Ödeme eşleştirmeler dosyası okuma hatası. " + ex.Message);
            }

            return false;
        }
        /// <summary>
        /// Voids the open document with a temporary timeout: ATimeOut when positive, otherwise
        /// 15000. FHataKoduOzel becomes the tag in the error message: HATA_SOR;IPTAL for payment
        /// operations and IPTAL otherwise.
        /// </summary>
        public bool BelgeFisFaturaIptalEt(int ATimeOut, bool AHataMsjVerilsin, bool aOdemeIslemi = false)
        {
            try
            {
                FHataKoduOzel = "IPTAL";
                if (aOdemeIslemi) FHataKoduOzel = "HATA_SOR" + ";" + "IPTAL";
                int flTimeOut = 15000;
                if (ATimeOut > 0) flTimeOut = ATimeOut;
                Connection.FPUTimeout = flTimeOut;
                CPResponse cpResponse = new CPResponse(Printer.VoidReceipt());
                SonucveCihazDurumuAyarla(cpResponse.ErrorCode, cpResponse.StatusCode);
                // Success is judged here by the reply's own ErrorCode rather than by FHataKodu.
                if (cpResponse.ErrorCode == 0)
                {
                    FBelgeIptalEdildi = true;
                    // After a successful void, FHataKodu and FHataKoduSTR are set back from
                    // FoldHataKodu and FoldHataKoduSTR. The stored error and the message therefore
                    // report those saved values rather than the void's own result.
                    FHataKodu = FoldHataKodu;
                    FHataKoduSTR = FoldHataKoduSTR;
                    FCihazOdenecek = 0;
                    FHareketTop = 0;
                    if (AHataMsjVerilsin) SonucMesajAyarla(true, true, string.Format("HATA={0}" + "=Belge iptal edildi. {1}: {2}", FHataKoduOzel, FoldHataKodu.ToString(), FoldHataKoduSTR));
                    return true;
                }
                SonucMesajAyarla(true, true, string.Format("HATA={0}" + "=Belge iptal edilemedi. Lütfen cihazdan iptal ediniz. {1}: {2}", FHataKoduOzel, FHataKodu.ToString(), FHataKoduSTR));
                return false;
            }
            catch (System.Exception ex)
            {
                FBelgeIptalEdildi = false;
                // After an exception, the document counts as voided only when hariciSonucTipi is
                // 3. The amounts are zeroed in either case.
                if (hariciSonucTipi == 3)
                    FBelgeIptalEdildi = true;
                FCihazOdenecek = 0;
                FHareketTop = 0;
                SonucMesajAyarla(true, true, string.Format("HATA={0}" + "=Belge iptal edilirken bir sorun meydana geldi. Belgeyi cihazdan iptal ediniz. {1}", FHataKoduOzel, ex.Message));
                return false;
            }
            finally
            {
                // The finally block restores 15000 whatever happened, so a custom ATimeOut applies
                // only within this call.
                Connection.FPUTimeout = 15000;
            }
        }
        /// <summary>
        /// Starts a bill collection document from the Ftahsil fields and stores the document number
        /// from the reply's next parameter in FFisNo, or 0 if it is not numeric. When FHataKodu is
        /// 3, the message shows the device status code and text instead of the error code. Each
        /// failure message here carries the HATA_SOR tag.
        /// </summary>
        private bool BelgeFaturaTahsilati()
        {
            try
            {
                CPResponse cpResponse = new CPResponse(Printer.PrintCollectionDocumentHeader(FtahsilBelgeNo, FtahsilBelgeTarihi, FtahsilTutari, FtahsilAboneNo, FtahsilKurumCariAdi,FtahsilKomisyonTutari));
                SonucveCihazDurumuAyarla(cpResponse.ErrorCode, cpResponse.StatusCode);
                if (FHataKodu == 0)
                {
                    FFisNo = StrToIntDef(cpResponse.GetNextParam(), 0);
                    return true;
                }
                else if (FHataKodu == 3)
                    SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;Fatura Tahsilat=Fatura tahsilat işlemi başlatılamadı. {0}: {1}", FCihazDrmKodu.ToString(), FCihazDrmKoduSTR));
                else
                    SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;Fatura Tahsilat=Fatura tahsilat işlemi başlatılamadı. {0}: {1}", FHataKodu.ToString(), FHataKoduSTR));

                return false;
            }
            catch (System.Exception ex)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;Fatura Tahsilat=Fatura tahsilat işlemi başlatılırken bir hata oluştu. Ex: {0}", ex.Message));
                return false;
            }
        }
        /// <summary>
        /// Starts a current-account collection document from the tax number, name, document number,
        /// date and amount in the Ftahsil fields. The reply is handled as for the bill collection,
        /// with two differences: on success the drawer opens first when FCekmeceDrm is 2, and the
        /// messages have no HATA_SOR tag.
        /// </summary>
        private bool BelgeCariTahsilati()
        {
            try
            {
                CPResponse cpResponse = new CPResponse(Printer.PrintCurrentAccountCollectionDocumentHeader(FtahsilTCVergiNo, FtahsilKurumCariAdi, FtahsilBelgeNo, FtahsilBelgeTarihi, FtahsilTutari));
                SonucveCihazDurumuAyarla(cpResponse.ErrorCode, cpResponse.StatusCode);
                if (FHataKodu == 0)
                {
                    if (FCekmeceDrm == 2) CekmeceAc();
                    FFisNo = StrToIntDef(cpResponse.GetNextParam(), 0);
                    return true;
                }
                else if (FHataKodu == 3)
                    SonucMesajAyarla(true, true, string.Format("HATA=Cari Tahsilat=Cari tahsilat işlemi başlatılamadı. {0}: {1}", FCihazDrmKodu.ToString(), FCihazDrmKoduSTR));
                else
                    SonucMesajAyarla(true, true, string.Format("HATA=Cari Tahsilat=Cari tahsilat işlemi başlatılamadı. {0}: {1}", FHataKodu.ToString(), FHataKoduSTR));

                return false;
            }
            catch (System.Exception ex)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=Cari Tahsilat=Cari tahsilat işlemi başlatılırken bir hata oluştu. Ex: {0}", ex.Message));
                return false;
            }
        }
        /// <summary>
        /// Starts an invoice-type fiscal document from FErpBelgeTipi, FErpTCVergiNo, FFaturaEvrakNo
        /// and FFaturaTarihi, as set by FaturaFisBilgiAyarla. With FCekmeceDrm equal to 2, the
        /// drawer opens right after the header is accepted, and a drawer failure does not change
        /// the true result. FFisNo takes the document number from the reply, or 0 if it is not
        /// numeric.
        /// </summary>
        public bool BelgeBaslatFatura()
        {
            try
            {
                CPResponse cpResponse = new CPResponse(Printer.PrintDocumentHeader(FErpBelgeTipi, FErpTCVergiNo, FFaturaEvrakNo, FFaturaTarihi));
                SonucveCihazDurumuAyarla(cpResponse.ErrorCode, cpResponse.StatusCode);
                if (FHataKodu == 0)
                {
                    if (FCekmeceDrm == 2) CekmeceAc();
                    FFisNo = StrToIntDef(cpResponse.GetNextParam(), 0);
                    return true;
                }
                else if (FHataKodu == 3)
                    SonucMesajAyarla(true, true, string.Format("HATA=SATIS=Fatura başlatılamadı. {0}: {1}", FCihazDrmKodu.ToString(), FCihazDrmKoduSTR));
                else
                    SonucMesajAyarla(true, true, string.Format("HATA=SATIS=Fatura başlatılamadı. {0}: {1}", FHataKodu.ToString(), FHataKoduSTR));
                return false;
            }
            catch (System.Exception ex)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=SATIS=Faturalı mali fiş işlemi başlatılırken bir hata oluştu. {0}", ex.Message));
            }

            return false;

        }
        /// <summary>
        /// Starts a plain receipt with no header parameters. Drawer opening, FFisNo and the
        /// status-code message for FHataKodu 3 work as in BelgeBaslatFatura.
        /// </summary>
        public bool BelgeBaslatFis()
        {
            try
            {
                CPResponse cpResponse = new CPResponse(Printer.PrintDocumentHeader());
                SonucveCihazDurumuAyarla(cpResponse.ErrorCode, cpResponse.StatusCode);
                if (FHataKodu == 0)
                {
                    if (FCekmeceDrm == 2) CekmeceAc();
                    FFisNo = StrToIntDef(cpResponse.GetNextParam(), 0);
                    return true;
                }
                else if (FHataKodu == 3)
                    SonucMesajAyarla(true, true, string.Format("HATA=SATIS=Fiş başlatılamadı. {0}: {1}", FCihazDrmKodu.ToString(), FCihazDrmKoduSTR));
                else
                    SonucMesajAyarla(true, true, string.Format("HATA=SATIS=Fiş başlatılamadı. {0}: {1}", FHataKodu.ToString(), FHataKoduSTR));
                return false;
            }
            catch (System.Exception ex)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=SATIS=Mali fiş işlemi başlatılırken bir hata oluştu. {0}", ex.Message));
            }

            return false;
        }
    }
}
