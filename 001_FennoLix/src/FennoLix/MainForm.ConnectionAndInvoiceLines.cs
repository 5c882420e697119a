/*
 * Connects the form to the fiscal device service, reads an ERP sale from an XML file, and turns it
 * into sale and payment entries. Every device call goes through ApplyCommand. ApplyCommand records
 * the device error code and message on the form, and on failure it can also show a result message.
 * The connection path runs URL check, Echo and pairing, then cancels any document left open on the
 * device. XMLFaturaMasterIslemleri loads the sale XML into XMLERPFatura and must run before
 * XMLFaturaHareketIslemleri. FaturaHareketEkle and FaturaOdemeEkle append to aktifBelge and to the
 * request lists, which must exist by then.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Net.Http;
using System.Xml;
using System.Threading.Tasks;
using LanraRex.Request;
using System.Net.NetworkInformation;
using FennoLix.RestApi;
using LanraRex.Model;
using LanraRex.Response;
using LanraRex;
using VCLClasses;
 
namespace FennoLix
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Eşleştirme , komutu
        /// </summary>
        private bool Komut_Eslesme(EslesmeRequest request)
        {
            try
            {
                if (request == null)
                {
                    request = new EslesmeRequest()
                    {
                        Marka = "Lorlara IxleDex YN500 Servis",
                        Model = "IxleDexYN500 Servis",
                        SeriNo = "",
                        FirmaId = "FIRMA_ID_PLACEHOLDER",
                        VersiyonBilgisi = System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString()
                    };
                }

                // ApplyCommand is called with aMesajVer left false, so the error messages for this
                // command are shown below rather than inside ApplyCommand.
                var response = ApplyCommand<EslesmeResponse>(ServisKomut.Eslesme, request);
                if ((response != null) && (response.OkcResponse != null))
                {
                    // A response that arrived but has Basarili false means the device or service
                    // refused. The error code is stored first, so the message built next already
                    // reads genelHataKodu and genelHataKoduSTR.
                    if (!response.Basarili)
                    {
                        OKCHataKoduBilgiAyarla(response.OkcResponse.Hata_Kodu, response.OkcResponse.Hata_Mesaji);
                        SonucMesajAyarla(true, true, $"HATA=Komut_Eslesme=Eşleşme işlemi yapılamadı. {genelHataKodu.ToString()}: {genelHataKoduSTR}");
                        return false;
                    }
                }
                else
                {
                    // This branch covers both a null response and a response with no OkcResponse
                    // body, so no device error code is stored.
                    SonucMesajAyarla(true, true, $"HATA=Komut_Eslesme=Eşleşme işlemi yapılamadı.");
                    return false;
                }

                // Eşleştirme işleminden önce okc cihazı açık belge var mı ?
                aktifBelge = null;
                // aktifBelge is cleared before the open-document query. If the query reports
                // success and returns a document, that document is cancelled so the next sale
                // starts on an empty one. Pairing still returns true whatever the cancel returns.
                var acikAdisyonresponse = Komut_AcikBelgeSorgu();
                if (acikAdisyonresponse.Basarili && acikAdisyonresponse.Belge != null)
                    Komut_BelgeIptal();
                return true;

            }
            catch (Exception ex)
            {
                SonucMesajAyarla(true, true, $"HATA=Eşleştirme=Eşleştirme işlemi yaparken bir hata oluştu. Ex: {ex.Message}");
                return false;
            }
        }


        #region Eşleştirme ve Form Ayarları

        #region Ayarlar and Diğer

        private void btnAyarlariGuncelle_Click(object sender, EventArgs e)
        {
            // Reloads the settings file and starts the whole connection sequence again from the
            // button.
            BaglantiVeFormLoadAyarlari();
        }

        /// <summary>
        /// Returns right after starting two tasks that are never awaited. The waiting-message task
        /// and the connection task run alongside each other. The connection result reaches the form
        /// only through the flags and labels that OKCBaglantiIslemleri sets.
        /// </summary>
        public void BaglantiVeFormLoadAyarlari()
        {
            TextBoxAciklamaTemizle();

            try
            {
                bool kontrol = true;

                // If the settings file cannot be loaded, the form objects are not set up and no
                // connection attempt is started.
                if (!AyarlarDoyasiYukle())
                    kontrol = false;

                if (kontrol)
                {

                    FormObjeAyarla();
                    // Both tasks run on the thread pool, so any form work inside them has to be
                    // marshalled to the UI thread, as OKCBaglantiIslemleri does with UIThread.
                    Task TaskBekleme = Task.Factory.StartNew(() => { IslemBeklemeMesaji("BAGLANTI"); });
                    Task TaskOKCIslemleri = Task.Factory.StartNew(() => { OKCBaglantiIslemleri(); });
                }
            }
            catch (Exception ex)
            {
                SonucMesajAyarla(true, true, $"HATA=Bağlantı ve Form Ayarları=Bağlatı form ayarları işlemlerinde bir hata oluştu. Ex: {ex.Message}");
            }
        }

        #endregion Ayarlar and Diğer

        #region OKC Bağlantı İşlemleri

        /// <summary>
        /// Runs the connection steps in a fixed order: URL check, Echo, then pairing. A failing
        /// step skips the later ones because each is guarded by kontrol. genelBaglantiBaslik names
        /// the step in progress, for example "Echo" while Komut_Echo runs. kontrolGenelIslemVar is
        /// true while the steps run, and kontrolBeklemeIsleminiBitir is false until they finish.
        /// </summary>
        public bool OKCBaglantiIslemleri()
        {

            kontrolBeklemeIsleminiBitir = false;
            kontrolGenelIslemVar = true;
            bool kontrol = true;

            try
            {
                genelBaglantiBaslik = "URL Kontrol";
                // The result of the URL check is not stored in kontrol, so Echo is always
                // attempted. ApplyCommand checks the URL state again through ServiceUrlDurumu
                // before each command.
                ServiceUrlKontrolleri();

                // Servis echo (paket bütünlüğü kontrolü)
                if (kontrol)
                {
                    genelBaglantiBaslik = "Echo";
                    kontrol = Komut_Echo();
                }

                // Eşleştirme
                if (kontrol)
                {
                    genelBaglantiBaslik = "Bağlantı";
                    // Passing null makes Komut_Eslesme build its default pairing request.
                    kontrol = Komut_Eslesme(null);
                }

                // The form objects are refreshed on the UI thread before the flags change.
                // kontrolBaglantiVar takes the final result, and kontrolBeklemeIsleminiBitir is
                // set last.
                this.UIThread(FormObjeAyarla);
                kontrolGenelIslemVar = false;
                kontrolBaglantiVar = kontrol;
                kontrolBeklemeIsleminiBitir = true;
                

                // The labels are set on the form's thread, also when this method runs on a pool
                // task started from BaglantiVeFormLoadAyarlari.
                this.UIThread(() =>
                {
                    if (kontrolBaglantiVar)
                        this.StatusLabel0.Text = "Bağlandı";
                    else
                        this.StatusLabel0.Text = "Kapalı";
                });

                return kontrol;
            }
            catch (Exception ex)
            {
                // On an exception the connection is marked as down and both progress flags are
                // released. The status label is not updated on this path, and no message is shown.
                kontrolBaglantiVar = false;
                kontrolGenelIslemVar = false;
                kontrolBeklemeIsleminiBitir = true;
                return false;
            }
        }
        #endregion OKC Bağlantı İşlemleri

        #region Ayar İşlemleri

        /// <summary>
        /// işlem kodu dosyası yükleme
        /// </summary>
        public bool IslemKoduDoyasiYukle(bool aSonucMsjVer)
        {
            try
            {
                // The previous operation-file data is cleared first, so a failed load does not
                // leave an old code in place.
                temizleIslemDosyasıVerileri();
                string prjIslemKoduAdi = Utility.prjDosyaYollari.dosyaIslemKodu;

                if (File.Exists(prjIslemKoduAdi))
                {
                    TStringList sl = new TStringList();
                    string okunanVeri = string.Empty;
                    sl.LoadFromFile(prjIslemKoduAdi);

                    // Only the first line of the file is used, after trimming. Any further lines
                    // are ignored.
                    if (sl.Count > 0)
                        islemKodu = sl[0].Trim();
 
                    // An empty file or a blank first line ends up here. With an empty file,
                    // islemKodu is not assigned in this method and keeps the value left by
                    // temizleIslemDosyasıVerileri.
                    if (islemKodu == "")
                    {
                        if (aSonucMsjVer)
                            SonucMesajAyarla(true, true, "HATA=IslemKoduDoyasiYukle=İşlem kodu belirtilmemiş");

                        return false;
                    }
                    else
                        return true;
                }
                else
                {
                    if (aSonucMsjVer)
                        SonucMesajAyarla(true, true, $"HATA=IslemKoduDoyasiYukle=İşlem kodu dosyası bulunamadı. {prjIslemKoduAdi}");

                    return false;
                }
            }
            catch (Exception ex1)
            {
                // A read error leaves islemKodu empty. The error message is shown even when
                // aSonucMsjVer is false.
                islemKodu = string.Empty;
                SonucMesajAyarla(true, true, $"HATA=IslemKoduDoyasiYukle=İşlem kodu dosyası okuma hatası. Ex: {ex1.Message}");
                return false;
            }
        }
        #endregion Ayar İşlemleri

        #region Satış (Fatura) İşlemleri

        /// <summary>
        /// Satış öncesi bazı kontroller
        /// </summary>
        public bool SatisOncesiKontroller(bool aSonucMsjVer)
        {
            try
            {
                bool kontrol = false;
                string mesaj = string.Empty;

                // The sale file is checked first and the mapping file only when the sale file
                // exists, so the message always names the first missing file.
                kontrol = File.Exists(Utility.prjDosyaYollari.dosyaFatura);

                if (!kontrol)
                    mesaj = $"HATA=SatisOncesiKontroller=Satış dosyası bulunamadı. {Utility.prjDosyaYollari.dosyaFatura}";

                if (kontrol)
                {
                    kontrol = File.Exists(Utility.prjDosyaYollari.dosyaEslestirmeler);
                    if (!kontrol)
                        mesaj = $"HATA=SatisOncesiKontroller=Eşleştirme dosyası bulunamadı. {Utility.prjDosyaYollari.dosyaEslestirmeler}";
                }

                // With aSonucMsjVer false the check is silent and only the return value reports
                // the problem. An exception is reported in every case.
                if (aSonucMsjVer && (!kontrol))
                    SonucMesajAyarla(true, true, mesaj);

                return kontrol;
            }
            catch (Exception ex)
            {
                SonucMesajAyarla(true, true, $"HATA=SatisOncesiKontroller=Satış öncesi kontroller yapılırken bir hata oluştu. Ex: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Saves the loaded XMLERPFatura under TempSatis beside the executable. The folder name
        /// comes from GetFormatDateKlasorAdi and the file name from GetFormatDateFaturaXMLAdi, both
        /// using the current time. The folder is created on first use. XMLFaturaMasterIslemleri
        /// calls this right after loading, so the copy matches the file as read.
        /// </summary>
        private void FaturaSatisXMLYedekle()
        {
            string dir = System.IO.Directory.GetParent(Application.ExecutablePath).ToString() + $"\\TempSatis\\{Utility.GetFormatDateKlasorAdi(DateTime.Now)}";

            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);

            XMLERPFatura.Save(dir + $"\\{Utility.GetFormatDateFaturaXMLAdi(DateTime.Now)}.xml");
        }

        /// <summary>
        /// eşleştirme dosyası içinden banka kodu ve POS tanımına göre eşleşen ödeme kodunu bulma.
        /// </summary>
        public bool GetEslestirmeOdemeKodu(int aErpIslemTuru, long aErpBLBankaKodu, string aErpPosTanimi)
        {
            try
            {
                int _erpIslemTuru = -1;
                long _erpBLBankaKodu = 0;
                string _erpPosTanimi = string.Empty;
                string eslestirmeVeri = string.Empty; 
                string satir = string.Empty;
                string okunanVeri = string.Empty;

                TStringList sl = new TStringList();
                sl.LoadFromFile(Utility.prjDosyaYollari.dosyaEslestirmeler);

                // Each mapping line is trimmed and cleaned of NUL characters, and blank lines are
                // skipped. Only lines whose first field is exactly "01" are compared.
                for (int iSatir = 0; iSatir < sl.Count; iSatir++)
                {
                    satir = sl[iSatir].Trim();
                    satir = satir.Replace("\0", ""); // satır içindeki null karakterleri temizle
                    if (satir != "")
                    { 
                        eslestirmeVeri = satir.Split(FAyracVirgul)[0];
                        if (eslestirmeVeri == "01")
                        {
                            // Field positions in a "01" line: [2] operation type, [3] device
                            // payment code, [4] bank code, [6] POS name, [7] instalment count. A
                            // "01" line with fewer than seven fields throws at [6], and a matching
                            // line with fewer than eight throws at [7]. The catch then turns
                            // either case into false with a message.
                            _erpIslemTuru = Utility.StrToIntDef(satir.Split(FAyracVirgul)[2], 0);
                            _erpBLBankaKodu = Utility.StrToInt64Def(satir.Split(FAyracVirgul)[4], 0);
                            _erpPosTanimi = satir.Split(FAyracVirgul)[6];

                            // All three keys must match: the operation type and bank code as
                            // numbers, and the POS name as exact text against the trimmed
                            // argument. Unparseable numbers become 0, so a line with a bad bank
                            // code matches only a bank code of 0.
                            if ((_erpIslemTuru == aErpIslemTuru) && (_erpBLBankaKodu == aErpBLBankaKodu) && (_erpPosTanimi == aErpPosTanimi.Trim()))
                            {
                                // The first matching line wins because of the break.
                                // odemeOKCOdemeKodu and odemeErpTaksitSayisi are assigned only on
                                // a match.
                                odemeOKCOdemeKodu = Utility.StrToIntDef(satir.Split(FAyracVirgul)[3], 0);
                                odemeErpTaksitSayisi = Utility.StrToIntDef(satir.Split(FAyracVirgul)[7], 0);
                                break;
                            }
                        }
                    }
                }

                // true means the file was read without error, not that a match was found. With no
                // matching line, odemeOKCOdemeKodu keeps its previous value.
                return true;
            }
            catch (Exception ex)
            {
                SonucMesajAyarla(true, true, "HATA=GetEslestirmeOdemeKodu=Eşleştirmeler dosyası okuma hatası. " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Sends one ServisKomut to the service and returns its typed response. When the service
        /// URL is not usable, or the command is not in the list below, no request is sent. A
        /// response is built locally instead, with error code 100 and the command's enum string as
        /// the message. That code is recorded through OKCHataKoduBilgiAyarla, and a message is
        /// shown even when aMesajVer is false.
        /// </summary>
        private IApiResponse<T> ApplyCommand<T>(ServisKomut komut, object request = null, bool aMesajVer = false) where T : ResponseBase, new()
        {
            if (!ServiceUrlDurumu())
            {
                IApiResponse<T> reObj = new RestApiServiceResponse<T>();
                reObj.Api_HataKodu = 100;
                reObj.Api_HataMesaji = komut.GetEnumStr();
                reObj.OkcResponse = new T { Hata_Kodu = reObj.Api_HataKodu, Hata_Mesaji = reObj.Api_HataMesaji };
                OKCHataKoduBilgiAyarla(reObj.OkcResponse.Hata_Kodu, reObj.OkcResponse.Hata_Mesaji);
                SonucMesajAyarla(true, true, $"HATA=ApplyCommand=Genel Komut işlemi yapılamadı. {genelHataKodu.ToString()}: {genelHataKoduSTR}");
                return reObj;
            }

            // Only the commands listed here are forwarded to ServiceClient.Execute. Any other enum
            // value falls to the default branch.
            switch (komut)
            {
                case ServisKomut.Dogrulama:
                case ServisKomut.Eslesme:
                case ServisKomut.Mali_Ozet:
                case ServisKomut.Hareket_GunSonu:
                case ServisKomut.Echo:
                case ServisKomut.Cihaz_Tarihi_Zamani_Oku:
                case ServisKomut.Son_Z_Zaman:
                case ServisKomut.Son_Fis_Zaman:
                case ServisKomut.Nakit_Ekle:
                case ServisKomut.Nakit_Cek:
                case ServisKomut.Mali_Toplamlar_Oku:
                case ServisKomut.IP_Port_Oku:
                case ServisKomut.EKU_DTU_Bilgileri:
                case ServisKomut.PrinterName_Oku:
                case ServisKomut.Belge_Ac:
                case ServisKomut.Belge_Kapat:
                case ServisKomut.HataSorgula:
                case ServisKomut.BelgeKapatAll:
                case ServisKomut.BarkodEkle_Mikro:
                case ServisKomut.BelgeSonlandirmaToplamlariniGetir:
                case ServisKomut.UrunAdiEtiketEkleme:
                case ServisKomut.BakiyeSorgulama:
                case ServisKomut.EkuListeSorgulama:
                case ServisKomut.EkuTanimlama:
                case ServisKomut.AcikBelgeSorgu:
                case ServisKomut.AcikBelgeIptal:
                case ServisKomut.Workaround:
                case ServisKomut.FisBelgeNo_Oku:
                case ServisKomut.Bilgilendirme:
                case ServisKomut.KasaTipi_Oku:
                case ServisKomut.Cihaz_Ayar_Ve_Degerleri_Ekrana_Yaz:
                case ServisKomut.BarkodEkle:
                case ServisKomut.Okc_Slip_Aktif:
                case ServisKomut.UrunIade:
                case ServisKomut.Eku_Oku:
                case ServisKomut.EKU_DTU_Johnson:
                case ServisKomut.TaxFreeIade:
                case ServisKomut.Kasiyer_Oku:
                case ServisKomut.Departman_Oku:
                case ServisKomut.Kdv_Oranlari_Oku:
                case ServisKomut.Fis_Kopya:
                case ServisKomut.Z_Raporu_Oku:
                case ServisKomut.X_Raporu_Oku:
                case ServisKomut.vcKuryeEcho:
                case ServisKomut.BelgeBaslat:
                case ServisKomut.BelgeIptal:
                case ServisKomut.BelgeTemizle:
                case ServisKomut.OdemeIptal:
                case ServisKomut.cekmeceAc:
                case ServisKomut.ProgramOku:
                case ServisKomut.YoneticiLogin:
                case ServisKomut.YoneticiLogout:
                case ServisKomut.Rapor_ProgramDokumu:
                case ServisKomut.Rapor_Z:
                case ServisKomut.Rapor_X:
                case ServisKomut.Eku_RaporETU:
                case ServisKomut.Eku_Rapor_ZDetay:
                case ServisKomut.Eku_Rapor_SonBelge:
                case ServisKomut.Eku_Rapor_IkiTarihFisNo:
                case ServisKomut.Eku_Rapor_IkiTarihSaat:
                case ServisKomut.Eku_Rapor_IkiZNo:
                case ServisKomut.Eku_Rapor_IkiZNoFisNo:
                case ServisKomut.Eku_Rapor_TekTarih:
                case ServisKomut.Eku_Rapor_ZDokum:
                case ServisKomut.Eku_Rapor_FisBarkod:
                case ServisKomut.Eku_Rapor_TarihFisNo:
                case ServisKomut.Eku_Rapor_TarihSaat:
                case ServisKomut.Eku_Rapor_ZNo:
                case ServisKomut.Eku_Rapor_ZNoFisNo:

                    IApiResponse<T> res = ServiceClient.Execute<T>(komut.GetEnumStr(), request);
                    // The combined success flag needs three things: the HTTP/API call succeeded, a
                    // device response body exists, and that body reports success.
                    res.Basarili = res.Api_Basarili && res.OkcResponse != null && res.OkcResponse.Basarili;
                    if ((res != null) && (res.OkcResponse != null))
                    {
                        OKCHataKoduBilgiAyarla(res.OkcResponse.Hata_Kodu, res.OkcResponse.Hata_Mesaji);
                        if (aMesajVer && (!res.Basarili))
                        {
                            // With aMesajVer true, a failed BelgeKapatAll reports the current
                            // document type through GetBelgeTipiAciklama on faturaBelgeTipi. Every
                            // other command reports its name from GetKomutAdi.
                            if (komut == ServisKomut.BelgeKapatAll)
                            {
                                SonucMesajAyarla(true, true, $"HATA=HATA_SOR;BelgeKapatAllResponse='{Utility.GetBelgeTipiAciklama(faturaBelgeTipi, false)}' işlemi yapılamadı. {genelHataKodu}: {genelHataKoduSTR}");
                            }
                            else
                            {
                                SonucMesajAyarla(true, true, $"HATA=IApiResponse='{GetKomutAdi(komut)}' işlemi yapılamadı. {genelHataKodu}: {genelHataKoduSTR}");
                            }
                               
                        }
                    }
                    else
                    {
                        if (aMesajVer)
                            SonucMesajAyarla(true, true, $"HATA=IApiResponse='{GetKomutAdi(komut)}' işlemi yapılamadı.");
                    }
                    
                    return res;
                // Unlisted commands get the same locally built code-100 response as an unreachable
                // service. Callers can therefore check OkcResponse without a null test.
                default:
                    IApiResponse<T> reObj2 = new RestApiServiceResponse<T>();
                    reObj2.Api_HataKodu = 100;
                    reObj2.Api_HataMesaji = komut.GetEnumStr();
                    reObj2.OkcResponse = new T { Hata_Kodu = reObj2.Api_HataKodu, Hata_Mesaji = reObj2.Api_HataMesaji };
                    OKCHataKoduBilgiAyarla(reObj2.OkcResponse.Hata_Kodu, reObj2.OkcResponse.Hata_Mesaji);
                    SonucMesajAyarla(true, true, $"HATA=IApiResponse='{GetKomutAdi(komut)}' işlemi geçerli komut değil. {genelHataKodu}: {genelHataKoduSTR}");
                    return reObj2;
            }
        }

        /// <summary>
        /// Decides whether the sale prints as an invoice and, if so, collects the buyer details in
        /// a modal FaturaBilgileri dialog. faturaBelgeTipi first takes the device document type
        /// mapped from the ERP type by GetERPBelgeTipiToOKCBelgeTipi. Returns false when the buyer
        /// cancels the dialog or when an exception occurs.
        /// </summary>
        public bool FaturaBelgeTipiAyarla (int aERPBelgeTipi, string aTCKimlikNo, string aVergiNo, string aFaturaSeri, string aFaturaSiraNo)
        {
            try
            { 
                faturaBelgeTipi = Utility.GetERPBelgeTipiToOKCBelgeTipi(aERPBelgeTipi);

                // The dialog is opened when the ERP type is 1 to 3, or when faturaFaturaKesilsin
                // is already 1. The first clause, about the total reaching ayarFisLimiti, needs
                // the ERP type below 4 as well. Otherwise the sale stays a plain receipt with type
                // 0.
                if ((faturaToplamODENECEK >= ayarFisLimiti) && (ayarFisLimiti > 0) && ((aERPBelgeTipi < 4)) || ((aERPBelgeTipi > 0) && ((aERPBelgeTipi < 4))) || (faturaFaturaKesilsin == 1))
                {
                    if (faturaBelgeTipi == 0)
                        faturaBelgeTipi = 1;

                    // faturaFaturaKesilsin is set to 1 whenever the dialog path is taken, so later
                    // calls in the same sale take this path again.
                    faturaFaturaKesilsin = 1;

                    if ((faturaVergiNo == "") || (!(faturaVergiNo.Length == 10)))
                        faturaVergiNo = string.Empty;

                    FaturaBilgileri frmFatura = new FaturaBilgileri();

                    // The identity box gets the given number only when it has exactly 11
                    // characters. Anything else, including empty, is replaced by the 11-digit
                    // default. The tax number box is left empty unless exactly 10 characters are
                    // given.
                    if ((aTCKimlikNo == "") || (!(aTCKimlikNo.Length == 11)))
                        frmFatura.edtTCKimlikNo.Text = "11111111111";
                    else
                        frmFatura.edtTCKimlikNo.Text = aTCKimlikNo;

                    if ((aVergiNo == "") || (!(aVergiNo.Length == 10)))
                        frmFatura.edtVergiKimlikNo.Text = string.Empty;
                    else
                        frmFatura.edtVergiKimlikNo.Text = aVergiNo;

                    frmFatura.edtAdiSoyadi.Text = aFaturaSeri;
                    frmFatura.edtAdresi.Text = aFaturaSiraNo;

                    // The combo index follows the device document type: 1 becomes 0, 11 becomes 1
                    // and 12 becomes 2. Any other type leaves the combo's selection untouched, and
                    // type 0 also disables the combo.
                    if (faturaBelgeTipi == 1)
                        frmFatura.comboFaturaTipi.SelectedIndex = 0;
                    else if (faturaBelgeTipi == 11)
                        frmFatura.comboFaturaTipi.SelectedIndex = 1;
                    else if (faturaBelgeTipi == 12)
                        frmFatura.comboFaturaTipi.SelectedIndex = 2;

                    frmFatura.comboFaturaTipi.Enabled = faturaBelgeTipi > 0;
                    // ShowDialog blocks until the dialog closes. The outcome is read from the
                    // dialog's edtSonuc text, not from the DialogResult.
                    frmFatura.ShowDialog();

                    string snc = string.Empty;
                    snc = frmFatura.edtSonuc.Text;

                    if (snc == "TAMAM")
                    {
                        string okcBelgeTipi = frmFatura.comboFaturaTipi.Text.Trim();
                        if (okcBelgeTipi != "")
                            faturaBelgeTipi = frmFatura.comboFaturaTipi.Items.IndexOf(okcBelgeTipi);

                        faturaNewTCKimlikNo = frmFatura.edtTCKimlikNo.Text.ToString();
                        faturaNewVergiNo = frmFatura.edtVergiKimlikNo.Text.ToString();
                        faturaNewAdiSoyadi = frmFatura.edtAdiSoyadi.Text.ToString();
                        faturaNewAdresi = frmFatura.edtAdresi.Text.ToString();
                        faturaNewFaturaTutari = 0;

                        // When the buyer leaves both identity and tax number empty, the 11-digit
                        // default identity is used so the invoice still carries an identity value.
                        if ((faturaNewTCKimlikNo == "") && (faturaNewVergiNo == ""))
                            faturaNewTCKimlikNo = "11111111111";

                        // Combo index back to device type: 0 becomes 1, 1 becomes 11 and 2 becomes
                        // 12. Any other value is left as it is.
                        if (faturaBelgeTipi == 0)
                            faturaBelgeTipi = 1;
                        else if (faturaBelgeTipi == 1)
                            faturaBelgeTipi = 11;
                        else if (faturaBelgeTipi == 2)
                            faturaBelgeTipi = 12;

                        return true;
                    }
                    else
                    {
                        SonucMesajAyarla(true, true, "HATA=Fatura Bilgisi=Fatura kesim işleminden vazgeçtiniz.");
                        return false;
                    }
                }
                else
                {
                    // Type 0 marks a plain receipt, and true lets the sale go on.
                    faturaBelgeTipi = 0;
                    return true;
                }
            }
            catch (Exception ex1)
            {
                return false;
            }
        }

        /// <summary>
        /// Loads the sale file into XMLERPFatura, saves a dated copy, and reads the header totals
        /// and buyer fields from /WFT/FATURA. It then rejects a sale whose payable total is zero or
        /// less and settles the document type through FaturaBelgeTipiAyarla. Must run before
        /// XMLFaturaHareketIslemleri, which selects its rows from the same loaded XMLERPFatura.
        /// </summary>
        public bool XMLFaturaMasterIslemleri()
        {
            try
            {
                if (!File.Exists(Utility.prjDosyaYollari.dosyaFatura))
                {
                    SonucMesajAyarla(true, true, $"HATA=FaturaMasterBilgileriAl=Satış dosyası bulunamadı. {Utility.prjDosyaYollari.dosyaFatura}");
                    return false;
                }

                // With XmlResolver set to null, the loader does not fetch external DTDs or
                // entities that the sale file refers to.
                XMLERPFatura.XmlResolver = null;
                XMLERPFatura.Load(Utility.prjDosyaYollari.dosyaFatura);

                XmlNodeList nodeListFatura = XMLERPFatura.SelectNodes("/WFT/FATURA");

                temizleFaturaMasterVerileri();
                // Header fields are cleared before parsing, so a tag missing from the file leaves
                // its cleared value and not one from the last sale.
                FaturaSatisXMLYedekle();

                // Each tag is read only when present. If several FATURA nodes exist, the last
                // node's values win for every tag it contains. Numbers that fail to parse become
                // 0.
                foreach (XmlNode node1 in nodeListFatura)
                {
                    if (node1["NOEND_YZK_TOPLAM_FIS"] != null)
                        faturaToplamFIS = Utility.StrToDecimalDef(node1["NOEND_YZK_TOPLAM_FIS"].InnerText.Trim().ToString(), 0);

                    if (node1["NOEND_YZK_TOPLAM_ODENECEK"] != null)
                        faturaToplamODENECEK = Utility.StrToDecimalDef(node1["NOEND_YZK_TOPLAM_ODENECEK"].InnerText.Trim().ToString(), 0);

                    if (node1["NOEND_YZK_TOPLAM_IND"] != null)
                        faturaKDVTutari = Utility.StrToDecimalDef(node1["NOEND_YZK_TOPLAM_IND"].InnerText.Trim().ToString(), 0);

                    if (node1["NOEND_TC_KIMLIK_NO"] != null)
                        faturaTCKimlikNo = node1["NOEND_TC_KIMLIK_NO"].InnerText.Trim().ToString();

                    if (node1["NOEND_ADI_SOYADI"] != null)
                        faturaAdiSoyadi = node1["NOEND_ADI_SOYADI"].InnerText.Trim().ToString();

                    if (node1["NOEND_ADRESI"] != null)
                        faturaAdresi = node1["NOEND_ADRESI"].InnerText.Trim().ToString();

                    if (node1["NOEND_VERGI_NO"] != null)
                        faturaVergiNo = node1["NOEND_VERGI_NO"].InnerText.Trim().ToString();

                    if (node1["NOEND_YZK_FATURAKESILSIN"] != null)
                        faturaFaturaKesilsin = Utility.StrToIntDef(node1["NOEND_YZK_FATURAKESILSIN"].InnerText.Trim().ToString(), 0);

                    if (node1["NOEND_YZK_HAREKET_COUNT"] != null)
                        faturaHareketCount = Utility.StrToIntDef(node1["NOEND_YZK_HAREKET_COUNT"].InnerText.Trim().ToString(), 0);

                    if (node1["NOEND_YZK_BELGE_TIPI"] != null)
                        faturaBelgeTipi = Utility.StrToIntDef(node1["NOEND_YZK_BELGE_TIPI"].InnerText.Trim().ToString(), 0);

                    if (node1["NOEND_YZK_KDVSONRASI_IND"] != null)
                        faturaAraToplamINDTutar = Utility.StrToDecimalDef(node1["NOEND_YZK_KDVSONRASI_IND"].InnerText.Trim().ToString(), 0);
                }

                // The payable total also drives the invoice-limit test in FaturaBelgeTipiAyarla
                // and the remaining amount in FaturaOdemeEkle. It must therefore be above zero.
                if (faturaToplamODENECEK <= 0)
                {
                    SonucMesajAyarla(true, true, "HATA=FaturaMasterBilgileriAl=Satış toplam tutarı sıfır olamaz.");
                    return false;
                }


                // A cancelled invoice dialog makes this method return false, which stops the sale.
                if (!FaturaBelgeTipiAyarla(faturaBelgeTipi, faturaTCKimlikNo, faturaVergiNo, "", ""))
                    return false;
                return true;

            }
            catch (Exception ex1)
            {
                SonucMesajAyarla(true, true, $"HATA=FaturaMasterBilgileriAl=Satis bilgileri ayarlanırken bir hata oluştu. Ex: {Utility.prjDosyaYollari.dosyaFatura}");
                return false;
            }
        }


        /// <summary>
        /// Satışın ürün bilgilerini arrya'ya atar.
        /// </summary>
        private List<SatisRequest> UrunListeRequestItems {
            // Lazily creates the list on first read, so callers can always Add without a null
            // check. It is cleared only by setting the backing field.
            get {
                if (_UrunListeRequestItems == null)
                    _UrunListeRequestItems = new List<SatisRequest>();

                return _UrunListeRequestItems;
            }
        }

        /// <summary>
        /// Builds the document-side line from a request line. Tutar is unit price times quantity
        /// before any discount, for example 12.50 × 3 = 37.50.
        /// </summary>
        private SatisHareket Map(UrunHareket hr)
        {
            return new SatisHareket()
            {
                Barkod = hr.Barkod,
                DepNo = hr.DepNo,
                Miktar = hr.Miktar,
                Tutar = (hr.BirimFiyat * hr.Miktar),
                UrunAdi = hr.UrunAdi,
                Kdv = hr.Kdv,
            };
        }

        /// <summary>
        /// Adds one sale line from the hareket* fields set by XMLFaturaHareketIslemleri. The line
        /// goes both to UrunListeRequestItems as a SatisRequest and to aktifBelge.Satislar, keeping
        /// the two lists in step line for line. aktifBelge must already exist when this runs.
        /// </summary>
        private bool FaturaHareketEkle()
        {

            var req = new SatisRequest()
            {
                UrunHareket = new UrunHareket()
                {
                    Birim = hareketBirim,
                    Kdv = hareketKDVOrani,
                    Barkod = hareketBarkodu,
                    StokKodu = hareketBLStokKodu.ToString(),
                    DepNo = (byte)hareketDepartmanKodu,
                    BirimFiyat = hareketBirimFiyat,
                    Miktar = hareketMiktari,
                    UrunAdi = hareketUrunAdi
                }
            };

            UrunListeRequestItems.Add(req);

            if (aktifBelge.Satislar == null)
                aktifBelge.Satislar = new List<SatisHareket>();

            var satisHareket = Map(req.UrunHareket);
            aktifBelge.Satislar.Add(satisHareket);
            // The line count and running total follow every Add, so aktifBelge.HareketAdet always
            // equals the number of lines added.
            aktifBelge.HareketAdet = aktifBelge.Satislar.Count;
            decimal urunTutar = satisHareket.Tutar;
            urunTutar = urunTutar.Round2();
            // The gross line amount goes through Round2 before it is added, for example 2.5 ×
            // 3.333 = 8.3325 before rounding. The line discount below is not subtracted from
            // aktifBelge.Toplam.
            aktifBelge.Toplam += urunTutar;
           
           

            #region Indirim ve Artır 

            // A positive line discount is attached as a fixed-amount entry to the request line
            // just added. The last request item is that line because it was appended above in this
            // same call.
            if (hareketSatirINDTutar > 0)
            {
                UrunIndirimArtIptalIslem tempIndArtIptal = null;

                tempIndArtIptal = new UrunIndirimArtIptalIslem
                {
                    IslemTipi = eUrunIslemTipi.IndArt,
                    InArtTipi = eIndArtTipi.Tutar,
                    YuzdeOran = 0,
                    Tutar = hareketSatirINDTutar
                };

                var lastReqItem = UrunListeRequestItems.LastOrDefault();
                var urunHareket = lastReqItem.UrunHareket;
                var sat = aktifBelge.Satislar.LastOrDefault();

                if (urunHareket.IndArtIptListesi == null)
                    urunHareket.IndArtIptListesi = new List<UrunIndirimArtIptalIslem>();

                // The discount list is created on first use and then holds a single amount-type
                // entry for this line.
                urunHareket.IndArtIptListesi.Add(tempIndArtIptal);
            }
            #endregion

            return true;
        }
        /// <summary>
        /// Reads every /WFT/FATURAHAREKET/HAREKET row from the loaded XMLERPFatura, checks and
        /// shortens its fields, and adds it through FaturaHareketEkle. The hareket* fields are not
        /// reset between rows, so a tag missing in one row keeps the previous row's value.
        /// </summary>
        private bool XMLFaturaHareketIslemleri()
        {
            temizleFaturaHareketVerileri();

            try
            {
                XmlNodeList nodeListFaturaHareketler = XMLERPFatura.SelectNodes("/WFT/FATURAHAREKET/HAREKET");

                // faturaHareketCount comes from the header, not from the number of rows found. A
                // header count of 0 or less stops the sale even if rows exist.
                if (!(faturaHareketCount > 0))
                {
                    SonucMesajAyarla(true, true, "HATA=XMLFaturaHareketIslemleri=Satis dosyasında hareket kaydı mevcut değil.");
                    return false;
                }

                bool kontrol = false;

                // Rows are added one by one. If a later row fails the department check, the
                // earlier rows stay in aktifBelge and in the request list.
                foreach (XmlNode node2 in nodeListFaturaHareketler)
                {
                    if (node2["BLSTKODU"] != null)
                        hareketBLStokKodu = Utility.StrToIntDef(node2["BLSTKODU"].InnerText.Trim().ToString(), 0);

                    if (node2["STOK_ADI"] != null)
                        hareketUrunAdi = node2["STOK_ADI"].InnerText.Trim().ToString();

                    if (node2["BARKODU"] != null)
                        hareketBarkodu = node2["BARKODU"].InnerText.Trim().Trim().ToString();

                    if (node2["NOEND_YZK_BIRIM_ENG"] != null)
                        hareketBirim = node2["NOEND_YZK_BIRIM_ENG"].InnerText.Trim().Trim().ToString();

                    if (node2["NOEND_YZK_DEPARTMAN"] != null)
                        hareketDepartmanKodu = Utility.StrToIntDef(node2["NOEND_YZK_DEPARTMAN"].InnerText.Trim().ToString(), -1);

                    if (node2["KDV_ORANI"] != null)
                        hareketKDVOrani = Utility.StrToDecimalDef(node2["KDV_ORANI"].InnerText.Trim().ToString(), 0);

                    if (node2["MIKTARI_2"] != null)
                        hareketMiktari = Utility.StrToDecimalDef(node2["MIKTARI_2"].InnerText.Trim().ToString(), 0);

                    if (node2["NOEND_YZK_TEMEL_FIYAT"] != null)
                        hareketBirimFiyat = Utility.StrToDecimalDef(node2["NOEND_YZK_TEMEL_FIYAT"].InnerText.Trim().ToString(), 0);

                    if (node2["NOEND_YZK_INDIRIMTUTARI"] != null)
                        hareketSatirINDTutar = Utility.StrToDecimalDef(node2["NOEND_YZK_INDIRIMTUTARI"].InnerText.Trim().ToString(), 0);

                    if (node2["NOEND_YZK_SATIRTUTARI"] != null)
                        hareketSatirTutari = Utility.StrToDecimalDef(node2["NOEND_YZK_SATIRTUTARI"].InnerText.Trim().ToString(), 0);

                    // An empty barcode falls back to the stock code as text, for example stock
                    // code 1045 gives barcode "1045".
                    if (hareketBarkodu.Trim() == "")
                        hareketBarkodu = hareketBLStokKodu.ToString();

                    // The product total prefers the row amount from the file. Otherwise it uses
                    // price × quantity − discount, rounded to two places, for example 12.345 × 2 −
                    // 1 = 23.69.
                    if (hareketSatirTutari > 0)
                        hareketUrunToplam = hareketUrunToplam + Math.Round(hareketSatirTutari, 2);
                    else
                        hareketUrunToplam = hareketUrunToplam + Math.Round(hareketBirimFiyat * hareketMiktari - hareketSatirINDTutar, 2);

                    hareketUrunMesajAdi = $"BLKodu '{hareketBLStokKodu.ToString()}' olan {hareketUrunAdi} adlı ürünün";

                    // Okc cihazındaki depatmanlar bir ile sekiz arasındadır.
                    if ((hareketDepartmanKodu < 1) || (hareketDepartmanKodu > 8))
                    {
                        // An unparseable department becomes -1 and fails here too, because -1 is
                        // below 1.
                        SonucMesajAyarla(true, true, $"HATA=XMLFaturaHareketIslemleri={hareketUrunMesajAdi} departman bilgisi hatalıdır.");
                        return false;
                    }

                    // urun adini ve barkodu OKC sınırlarının dışına çıkarda kesip kullanalım.
                    if (hareketUrunAdi.Length > 23)
                        hareketUrunAdi = hareketUrunAdi.Substring(0, 23).Trim();

                    // After this, a barcode is at most 13 characters, just as the name is at most
                    // 23.
                    if (hareketBarkodu.Length > 13)
                        hareketBarkodu = hareketBarkodu.Substring(0, 13).Trim();


                    // The return value of FaturaHareketEkle is not checked. An exception thrown
                    // inside it is caught by this method's catch.
                    FaturaHareketEkle();
                } 

                return true;
            }
            catch (Exception ex)
            {
                SonucMesajAyarla(true, true, $"HATA=XMLFaturaHareketIslemleri=Hareketlerin ayarlanmasında bir hata oluştu. Ex: {ex.Message}");
                return false;
            }
        }

        #endregion Satış (Fatura) İşlemleri

        #region Ödeme (Eşleştirme) İşlemleri

        /// <summary>
        /// Ödemeleri arrya'ya atar.
        /// </summary>
        private List<OdemeRequest> OdemeRequestItems
        {
            get
            {
                // Same lazy creation as UrunListeRequestItems: the list exists from the first read
                // on.
                if (_OdemeRequestItems == null)
                    _OdemeRequestItems = new List<OdemeRequest>();

                return _OdemeRequestItems;
            }
        }

        /// <summary>
        /// Builds the document-side payment from a payment request. Cash uses key number 0. A
        /// credit payment copies its key number and takes its display name from GetOKCOdemeKoduAdi.
        /// </summary>
        private OdemeHareket Map(OdemeIslem odeme)
        {
            OdemeHareket oh = new OdemeHareket()
            {
                OdemeTipi = odeme.OdemeTipi,
                OdemeAdi = odeme.OdemeTipi.GetEnumStr(),
            };

            switch (odeme.OdemeTipi)
            {
                case OdemeTipi.Nakit:
                    oh.OdemeTutar = odeme.NakitOdeme.OdemeTutar;
                    oh.TusNo = 0;
                    break;

                case OdemeTipi.KrediliPos:
                    oh.OdemeTutar = odeme.KrediliOdeme.OdemeTutar;
                    oh.TusNo = odeme.KrediliOdeme.TusNo;
                    oh.OdemeAdi = Utility.GetOKCOdemeKoduAdi(oh.TusNo);
                    break;

                // Other payment types keep only the type and name, so their OdemeTutar stays at
                // the default of 0 and they add nothing to ToplamOdeme.
                default:
                    break;
            }

            return oh;
        }
        /// <summary>
        /// Adds one payment to OdemeRequestItems and aktifBelge.Odemeler, and updates the paid and
        /// remaining amounts. A positive aOdemeTutari forces a cash payment of that amount.
        /// Otherwise the code and amount already set in odemeOKCOdemeKodu and odemeOKCOdemeTutari
        /// are used, for example a code set by GetEslestirmeOdemeKodu.
        /// </summary>
        private bool FaturaOdemeEkle(decimal aOdemeTutari)
        {
            OdemeIslem odemeIslem = new OdemeIslem();
            bool isEftPosTT = false;

            /// EFT/POS0  : İşlem Tipleri: 4 – 04 İade / 6 – 06 Alım İadesi -> 1 3E Eft/Pos zorunda / diğer işlem tiplerinde 0 normal pos
            if ((odemeErpIslemTuru == 6) || (odemeErpIslemTuru == 4))
                isEftPosTT = true;

            // Forcing the code to 0 here also overwrites any code found earlier in the mapping
            // file.
            if (aOdemeTutari > 0)
            {
                odemeOKCOdemeKodu = 0;
                odemeOKCOdemeTutari = aOdemeTutari;
            }

            // Code 0 gives a cash payment in which the amount taken equals the amount paid, so no
            // change is recorded.
            if (odemeOKCOdemeKodu == 0)
            {
                // Nakit
                odemeIslem = new OdemeIslem()
                {
                    OdemeTipi = LanraRex.Model.OdemeTipi.Nakit,
                    NakitOdeme = new NakitOdeme()
                    {
                        OdemeTutar = odemeOKCOdemeTutari,
                        AlinanTutar = odemeOKCOdemeTutari,
                        OdemeBilgi = new List<string>() { $"{Utility.GetOKCOdemeKoduAdi(odemeOKCOdemeKodu)} ödemesi alındı." }
                    }
                };
            }
            else
            {
                // Kredi kartı
                isEftPosTT = (ayarEFTPosKullan == 1) && (odemeOKCOdemeKodu == 1);

                // The device key number is the payment code cast to byte. EftPosdanAl is true only
                // when ayarEFTPosKullan is 1 and the code is 1, whatever operation type was
                // checked above.
                odemeIslem = new OdemeIslem()
                {
                    OdemeTipi = LanraRex.Model.OdemeTipi.KrediliPos,
                    KrediliOdeme = new KrediliOdeme()
                    {
                        TusNo = (byte)odemeOKCOdemeKodu,
                        OdemeTutar = odemeOKCOdemeTutari,
                        EftPosdanAl = isEftPosTT,
                        OdemeBilgi = new List<string>() { $"{Utility.GetOKCOdemeKoduAdi(odemeOKCOdemeKodu)} ödemesi alındı." }
                    }
                };

            }

            odemeKalanOdemeTutari = aktifBelge.Toplam - aktifBelge.ToplamOdeme;

            var req = new OdemeRequest()
            {
                Odeme = odemeIslem
            };
            var odemeHareket = Map(req.Odeme);
            OdemeRequestItems.Add(req);

            if (aktifBelge.Odemeler == null)
                aktifBelge.Odemeler = new List<OdemeHareket>();

            aktifBelge.Odemeler.Add(odemeHareket);
            aktifBelge.OdemeAdet = aktifBelge.Odemeler.Count; 
            aktifBelge.ToplamOdeme += odemeHareket.OdemeTutar;
            // The remaining amount is measured against the header's faturaToplamODENECEK, for
            // example 100.00 payable − 60.00 paid = 40.00 left.
            odemeKalanOdemeTutari = faturaToplamODENECEK - aktifBelge.ToplamOdeme;

            return true;
        }

        #endregion
        #endregion
    }
}
