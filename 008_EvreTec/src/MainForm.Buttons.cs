/*
 * Connects the form's buttons to the device controller for cashier login, X and Z reports, past
 * fiscal reports, device and receipt status queries, receipt voiding, drawer opening, closing the
 * device screen message, and writing the library's error descriptions to a file. The main
 * operation handlers first require FSatisIslemVar and FGenelIslemVar to be false and FBaglantiDrm
 * to be true; otherwise they show a busy-or-disconnected message. Device calls return a status
 * that is passed to OKCHataKoduBilgiAyarla, and the handlers then read FOKCHataKodu,
 * FOKCHataKoduSTR, FOKCSatisKodu and FOKCDurumKodu to choose what to show. The numbered test
 * buttons, BtnZRaporuClick and BtnFisBilgileriClick call the device without that guard.
 */
using System;
using Arcelik.Okc.External;
using System.Windows.Forms;
using VCLClasses;
using WebServices;
using VCLComponents;

namespace EvreTec
{
    /// <summary>
    /// Description of MainForm.
    /// </summary>
    public partial class MainForm : Form
    {
        #region Kasiyer İşlemleri
		/// <summary>
		/// Logs a cashier in on the device. The ID is the first character of comboKasiyerID passed
		/// through StrToIntDef with 1 as the fallback argument, and the password is the typed text.
		/// </summary>
		void BtnKasiyerGirisiClick(object sender, EventArgs e)
		{
            // All three conditions must hold for the device to be used. The else branch explains
            // the refusal.
            if (!FSatisIslemVar && !FGenelIslemVar && FBaglantiDrm)
            {
                // A query error, or a sale code of 3 or 4, only produces a message here. The login
                // still goes ahead afterwards.
                SatisDurumuSorgula();
                if (FOKCHataKodu != 0)
                {
                    MessageBox.Show(string.Format("{0}", FOKCHataKoduSTR));
                }
                else
                {
                    if ((FOKCSatisKodu == 3) || (FOKCSatisKodu == 4))
                    {
                        MessageBox.Show("Cihaz da satış mevcut. Lütfen daha sonra yeniden deneyiniz.");
                    }
                }
                // An empty password is rejected before IslemBaslamaBitirmeAyarlari is called, so
                // no start or finish step runs on this path.
                if (editKasiyerSifresi.Text.Length == 0) { MessageBox.Show("Lütfen kasiyer şifresini belirtiniz."); return; }

                try
                {
                    IslemBaslamaBitirmeAyarlari("BASLA");
                    // Substring(0, 1) throws on an empty combo text. The catch below handles that
                    // exception, clears the password and calls IslemBaslamaBitirmeAyarlari with
                    // "Exception" instead of "BITIR".
                    KasiyerGirisIslemleri(StrToIntDef(comboKasiyerID.Text.Substring(0, 1), 1), editKasiyerSifresi.Text);

                    if (FOKCHataKodu == 0)
                    {
                        MessageBox.Show("Kasiyer giriş işlemi başarılı.");
                    }
                    else MessageBox.Show(string.Format("Kasiyer girişi yapılamadı. {0}: {1} ", FOKCHataKodu, FOKCHataKoduSTR));

                    // The password box is cleared whatever the login result, and the catch clears
                    // it too.
                    editKasiyerSifresi.Text = "";
                    IslemBaslamaBitirmeAyarlari("BITIR");
                }
                catch (Exception)
                {
                    editKasiyerSifresi.Text = "";
                    IslemBaslamaBitirmeAyarlari("Exception");
                }
            }
            else
            {
                // When FIslemKoduSTR is not empty, it is inserted into the busy message.
                if (FIslemKoduSTR != "")
                    MessageBox.Show(string.Format("Cihaz meşgul veya bağlantı yok! {0} yapılmakta", FIslemKoduSTR));
                else MessageBox.Show("Cihaz meşgul veya bağlantı yok! Daha sonra yeniden deneyiniz.");
            }
		}
		#endregion
		
        #region Rapor İşlemleri
		/// <summary>
		/// CheckedChanged fires both when the option becomes checked and when it becomes unchecked,
		/// so RaporObjeAyarla runs on every change.
		/// </summary>
		void RadioZRaporuCheckedChanged(object sender, EventArgs e)
		{
		    RaporObjeAyarla();
		}

        /// <summary>
        /// Sends the report selected by FRaporKodu and stores the returned status as an int in
        /// FOKCHataKodu; it returns true only when that value is 0. Codes 200, 100, 101 and 102
        /// select X report, Z report, the fiscal report between two dates, and the fiscal report
        /// between two Z numbers. Any other code calls nothing, so the result then depends on
        /// whatever FOKCHataKodu already holds. An exception sets FOKCHataKodu to -1.
        /// </summary>
        public bool RaporIslemleri()
        {
            ARStatus rezStatus;
            try
            {
                if (FRaporKodu == 200)
                {
                    rezStatus = controller.printDailyXReport();
                    FOKCHataKodu = (int)rezStatus;
                }
                else if (FRaporKodu == 100)
                {
                    rezStatus = controller.printDailyZReport();
                    FOKCHataKodu = (int)rezStatus;
                }
                else if (FRaporKodu == 101)
                {
                    // Only the day, month and year of the pickers are passed, so the time part of
                    // each DateTime is dropped.
                    FiscalReportDate fiscalBasDate = new FiscalReportDate(ZRaporTarih1.Value.Day, ZRaporTarih1.Value.Month, ZRaporTarih1.Value.Year);
                    FiscalReportDate fiscalBitisDate = new FiscalReportDate(ZRaporTarih2.Value.Day, ZRaporTarih2.Value.Month, ZRaporTarih2.Value.Year);
                    rezStatus = controller.printPastFiscalReportBetweenDates(fiscalBasDate, fiscalBitisDate);
                    FOKCHataKodu = (int)rezStatus;
                }
                else if (FRaporKodu == 102)
                {
                    // The up-down values are turned into strings and back through StrToIntDef with
                    // 1 as the fallback argument. For example, values 5 and 9 request Z numbers 5
                    // to 9.
                    rezStatus = controller.printPastFiscalReportBetweenZNo(StrToIntDef(numBasZNo.Value.ToString(), 1), StrToIntDef(numBitisZNo.Value.ToString(), 1));
                    FOKCHataKodu = (int)rezStatus;
                }

                if (FOKCHataKodu == 0)
                    return true;
                else return false;
            }
            catch (Exception)
            {
                // Any exception from the device library is reported as a general failure (-1).
                FOKCHataKodu = -1;
                return false;
            }
        }
		
		
		/// <summary>
		/// Validates the inputs of the chosen report and sets FRaporKodu from the radio buttons,
		/// then runs RaporIslemleri. If the status asks for a cashier or manager login, the handler
		/// logs in with the stored ERP credentials and requests the report once more.
		/// </summary>
		void BtnRaporAlClick(object sender, EventArgs e)
		{
		    if (!FSatisIslemVar && !FGenelIslemVar && FBaglantiDrm)
            {
                SatisDurumuSorgula();
                if (FOKCHataKodu != 0)
                {
                    MessageBox.Show(string.Format("{0}", FOKCHataKoduSTR));
                }
                else
                {
                    if ((FOKCSatisKodu == 3) || (FOKCSatisKodu == 4))
                    {
                        MessageBox.Show("Cihaz da satış mevcut. Lütfen daha sonra yeniden deneyiniz.");
                    }
                }

                // A drawer state of 1 or 2 opens the drawer before the report, and the result of
                // CekmeceAc is not checked.
                if ((FCekmeceDrm == 1) || (FCekmeceDrm == 2))
                    CekmeceAc();

                bool hataDrm = false;
                String strHataMesaj = "";

                // Both range checks run one after the other. When the start is both larger than
                // the end and negative, the second message overwrites the first. Equal start and
                // end values pass.
                if (radioZMaliZNo.Checked)
                {
                    if (numBasZNo.Value > numBitisZNo.Value)
                    {
                        hataDrm = true;
                        strHataMesaj = "Başlangıç 'Plu No' bitiş 'Plu No' sundan büyük olamaz.";
                    }

                    if ((numBasZNo.Value < 0) || (numBitisZNo.Value < 0))
                    {
                        hataDrm = true;
                        strHataMesaj = "Başlangıç 'Plu No' ve bitiş 'Plu No' sıfırdan büyük olmak zorunda.";
                    }
                }
                else if (radioZMaliTarih.Checked)
                {
                    // The comparison includes the time of day. Two pickers on the same date can
                    // still fail when the first holds a later time.
                    if (ZRaporTarih1.Value > ZRaporTarih2.Value)
                    {
                        hataDrm = true;
                        strHataMesaj = "Başlangıç 'ZRapor Tarihi' bitiş 'ZRapor Tarihi' inden büyük olamaz.";
                    }
                }

                // The report code and text are reset before the request, so a rejected or failed
                // attempt leaves no earlier report code behind.
                FRaporKodu = 0;
                FRaporKoduSTR = "";
                bool rezIslemDrm;
                if (!hataDrm)
                {
                    try
                    {
                        IslemBaslamaBitirmeAyarlari("BASLA");

                        // 100 is the value kept when none of the four radio buttons is checked.
                        FRaporKodu = 100; // Z Raporu
                        if (radioXRaporu.Checked)
                            FRaporKodu = 200; // Xraporu
                        else if (radioZRaporu.Checked)
                            FRaporKodu = 100; // Zraporu
                        else if (radioZMaliTarih.Checked)
                            FRaporKodu =101;  // ikitarih arasındaki ZMaliRaporu
                        else if (radioZMaliZNo.Checked)
                            FRaporKodu =102;  // ikiznu arasındaki ZMaliRaporu

                        // The description is looked up once and reused in every message below.
                        FRaporKoduSTR = GetRaporKoduAciklamasi(FRaporKodu);
                        rezIslemDrm = RaporIslemleri();
                        OKCHataKoduBilgiAyarla(FOKCHataKodu, false);
                        // On -85 a cashier login with FErpKasiyerID and FErpKasiyerSifresi is
                        // attempted; on -86 a manager login with FErpYoneticiSifresi. In either
                        // case the report is then requested exactly once more, even if the login
                        // failed, and the new status replaces the old one.
                        if (FOKCHataKodu == -85 || FOKCHataKodu == -86)
                        {
                            if (FOKCHataKodu == -85)
                            {
                                if (!KasiyerGirisIslemleri(FErpKasiyerID, FErpKasiyerSifresi))
                                {
                                    MessageBox.Show(string.Format("{0} Raporu isteği başarısızı. Kasiyer girişi yapılamadı.", FRaporKoduSTR));
                                }
                            }

                            if (FOKCHataKodu == -86)
                            {
                                if (!YoneticiGirisIslemleri(FErpYoneticiSifresi))
                                {
                                    MessageBox.Show(string.Format("{0} Raporu isteği başarısızı. Yönetici girişi yapılamadı.", FRaporKoduSTR));
                                }
                            }

                            rezIslemDrm = RaporIslemleri();
                            OKCHataKoduBilgiAyarla(FOKCHataKodu, false);
                        }

                        // -81 counts as success and its description is appended to the message.
                        // Every other non-zero status is reported as a failure with its code and
                        // text.
                        if ((FOKCHataKodu == 0) || (FOKCHataKodu == -81)) // -81 (Kasada rapor alınacak/gidilecek tarih aralığındaki Z raporunda dur belgesi bulunuyor.)
                        {
                            if (FOKCHataKodu == -81)
                                MessageBox.Show(string.Format("{0} Raporu isteği başarılı. {1}", FRaporKoduSTR, FOKCHataKoduSTR));
                            else MessageBox.Show(string.Format("{0} Raporu isteği başarılı.", FRaporKoduSTR));
                        }
                        else MessageBox.Show(string.Format("{0} Raporu isteği başarısız. {1}: {2}", FRaporKoduSTR, FOKCHataKodu, FOKCHataKoduSTR));

                        IslemBaslamaBitirmeAyarlari("BITIR");
                    }
                    catch (Exception)
                    {
                        // On exception the finishing step still runs with "BITIR" and FRaporKodu
                        // is cleared to 0, but no message is shown.
                        IslemBaslamaBitirmeAyarlari("BITIR");
                        FRaporKodu = 0;
                    }
                }
                else
                    MessageBox.Show(strHataMesaj);
            }
            else
            {
                if (FIslemKoduSTR != "")
                    MessageBox.Show(string.Format("Cihaz meşgul veya bağlantı yok! {0} yapılmakta", FIslemKoduSTR));
                else MessageBox.Show("Cihaz meşgul veya bağlantı yok! Daha sonra yeniden deneyiniz.");
            }
		}
		

		#endregion
		
        #region Hata Açıklaması Çıkart
        /// <summary>
        /// Walks status codes 0 to 1499 and 0 to -1499 and asks controller.strerror for each one.
        /// Descriptions that are not blank and not the fixed undefined text are saved to
        /// prjDosyaYollari.dosyaHataKodListesi as lines of the form number=enum name=description.
        /// Code 0 is visited by both loops, so its line can appear twice.
        /// </summary>
        void BtnHataAciklamasiCikartClick(object sender, EventArgs e)
		{
		    String strHataAciklama = "";
            ARStatus intHataKodu = 0;
            TStringList StrHata = new TStringList();
            for (int i = 0; i < 1500; i++)
            {
                intHataKodu = (ARStatus)i;
                strHataAciklama = controller.strerror(intHataKodu);
                // Line breaks are turned into spaces so each entry stays on one saved line. The
                // "\n " pair is replaced first, so a break followed by a space becomes one space
                // rather than two.
                strHataAciklama = strHataAciklama.Replace("\n ", " ");
                strHataAciklama = strHataAciklama.Replace("\n", " ");
                // For a value with no named ARStatus member, the enum's ToString gives the number
                // itself. For example, 1234 would be saved as "1234=1234=text".
                if (strHataAciklama.Trim() != "Tanımsız Hata" && strHataAciklama.Trim() != "") StrHata.Add(string.Format("{0}={1}={2}", ((int)intHataKodu).ToString(), intHataKodu.ToString(), strHataAciklama));
            }
            for (int i = 0; i < 1500; i++)
            {
                // i*-1 yields 0, -1, … -1499, covering the negative side of the code range.
                intHataKodu = (ARStatus)(i*-1);
                strHataAciklama = controller.strerror(intHataKodu);
                strHataAciklama = strHataAciklama.Replace("\n ", " ");
                strHataAciklama = strHataAciklama.Replace("\n", " ");
                if (strHataAciklama.Trim() != "Tanımsız Hata" && strHataAciklama.Trim() != "") StrHata.Add(string.Format("{0}={1}={2}", ((int)intHataKodu).ToString(), intHataKodu.ToString(), strHataAciklama));
            }

            // The file is saved even when no line was added.
            StrHata.SaveToFile(prjDosyaYollari.dosyaHataKodListesi);
            MessageBox.Show("İşlem Tamam");
		}
		#endregion Hata Açıklaması Çıkart
		
		#region Cihaz Durumu Alma Butonu
		
		/// <summary>
		/// Reads the device status, and values 1 to 5 are treated as a status code. Codes 1, 3 and
		/// 5 are reported as unsuitable, while 2 and 4 show no message. Any value outside 1 to 5 is
		/// passed to OKCHataKoduBilgiAyarla as an error code and shown as a failure.
		/// </summary>
		void BtnCihazDurumuClick(object sender, EventArgs e)
		{
            if (!FSatisIslemVar && !FGenelIslemVar && FBaglantiDrm)
            {
                try
                {
                    labelCihazDurumu.Text = "";
                    DeviceStatus arStatus = controller.getDeviceStatus();
                    OKCDurumuKoduBilgiAyarla((int)arStatus);
                    if ((FOKCDurumKodu >= 1) && (FOKCDurumKodu <= 5))
                    {
                        if ((FOKCDurumKodu == 1) || (FOKCDurumKodu == 3) || (FOKCDurumKodu == 5))
                            MessageBox.Show(string.Format("Cihaz durumu uygun değil. {0}: {1}", FOKCDurumKodu.ToString(), FOKCDurumKoduSTR));
                    }
                    else
                    {
                        OKCHataKoduBilgiAyarla((int)arStatus, false);
                        MessageBox.Show(string.Format("Cihaz durumu alınamadı. {0}: {1}", FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                    }
                    // The label is written in both branches, so after a failure it shows whatever
                    // FOKCDurumKodu and FOKCDurumKoduSTR hold at that point.
                    labelCihazDurumu.Text = string.Format("{0} - {1} ", FOKCDurumKodu.ToString(), FOKCDurumKoduSTR);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("Cihaz durumu alınırken bir hata oluştu. ex: {0}", ex.Message));
                }
            }
            else
            {
                if (FIslemKoduSTR != "")
                    MessageBox.Show(string.Format("Cihaz meşgul veya bağlantı yok! {0} yapılmakta", FIslemKoduSTR));
                else MessageBox.Show("Cihaz meşgul veya bağlantı yok! Daha sonra yeniden deneyiniz.");
            }
		}
		#endregion
		
		#region Satış Durumu Alma Butonu
		
		/// <summary>
		/// Queries receipt 0 and fills FSatisStatus by ref. The sale code comes from its statusCode
		/// field and the error code from the returned status. The label is updated even when the
		/// query reports an error.
		/// </summary>
		void BtnSatisDurumuClick(object sender, EventArgs e)
		{
            if (!FSatisIslemVar && !FGenelIslemVar && FBaglantiDrm)
            {
                try
                {
                    labelSatisDurumu.Text = "";
                    ARStatus arStatus = controller.queryReceiptStatus(0, ref FSatisStatus);
                    OKCSatisKoduBilgiAyarla(FSatisStatus.statusCode);
                    OKCHataKoduBilgiAyarla((int)arStatus, false);
                    if (FOKCHataKodu != 0)
                    {
                        MessageBox.Show(string.Format("Satış durumu alınamadı.{0}: {1}", FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                    }
                    labelSatisDurumu.Text = string.Format("{0} - {1} ", FOKCSatisKodu.ToString(), FOKCSatisKoduSTR);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("Satış durumu alınırken bir hata oluştu. ex: {0}", ex.Message));
                }
            }
            else
            {
                if (FIslemKoduSTR != "")
                    MessageBox.Show(string.Format("Cihaz meşgul veya bağlantı yok! {0} yapılmakta", FIslemKoduSTR));
                else MessageBox.Show("Cihaz meşgul veya bağlantı yok! Daha sonra yeniden deneyiniz.");
            }
		}
		
		#endregion
		
        #region Satış İptal butonu işlemleri
		
		/// <summary>
		/// Voids the current receipt when the sale code for FOKCSatisReceiptID is 3 or 2. For code
		/// 2 the status is queried again afterwards with receipt 0, and a sale code of 6 from that
		/// second query counts as success even if the void call returned a non-zero status. Every
		/// outcome is written to labelSatisIptal and then shown in a message box.
		/// </summary>
		void BtnBelgeFisIptalClick(object sender, EventArgs e)
		{
            if (!FSatisIslemVar && !FGenelIslemVar && FBaglantiDrm)
            {
                try
                {
                    labelSatisIptal.Text = "";
                    FBelgeIptalEdildi = false;

                    ARStatus arStatus = controller.queryReceiptStatus(FOKCSatisReceiptID, ref FSatisStatus);
                    OKCSatisKoduBilgiAyarla(FSatisStatus.statusCode);
                    // This error code is overwritten by the void call below, so it only remains
                    // when no void is attempted.
                    OKCHataKoduBilgiAyarla((int)arStatus, false);

                    if ((FOKCSatisKodu == 3) || (FOKCSatisKodu == 2))
                    {
                        arStatus = controller.printReceiptVoid();
                        OKCHataKoduBilgiAyarla((int)arStatus, false);
                        if (FOKCSatisKodu == 2)
                        {
                            arStatus = controller.queryReceiptStatus(0, ref FSatisStatus);
                            OKCSatisKoduBilgiAyarla(FSatisStatus.statusCode);
                            OKCHataKoduBilgiAyarla((int)arStatus, false);
                        }

                        // For sale code 3 no second query runs, so FOKCSatisKodu stays 3 and
                        // success depends on the void status alone.
                        if ((FOKCHataKodu == 0) || (FOKCSatisKodu == 6))
                            labelSatisIptal.Text = "Cihazdaki mevcut satış iptal edildi.";
                        else
                            labelSatisIptal.Text = "Cihazdaki mevcut satış iptal edilemedi.";
                    }
                    else
                        labelSatisIptal.Text = "Cihazda iptal edilecek satış yok.";

                    MessageBox.Show(labelSatisIptal.Text);
                }
                catch (Exception ex)
                {
                    labelSatisIptal.Text = string.Format("Satış iptal edilirken bir hata oluştu. ex: {0}", ex.Message);
                    MessageBox.Show(labelSatisIptal.Text);
                }
            }
            else
            {
                if (FIslemKoduSTR != "")
                    MessageBox.Show(string.Format("Cihaz meşgul veya bağlantı yok! {0} yapılmakta", FIslemKoduSTR));
                else MessageBox.Show("Cihaz meşgul veya bağlantı yok! Daha sonra yeniden deneyiniz.");
            }
		}
		
		/// <summary>
		/// Starts a receipt through BelgeFisFaturaBaslat without the busy or connection checks. The
		/// document type comes from editBelgeTipi, with 0 as StrToIntDef's fallback argument, and
		/// the tax number is a fixed value.
		/// </summary>
		void Button1Click(object sender, EventArgs e)
		{
            FErpBelgeTipi = StrToIntDef(editBelgeTipi.Text.Trim(), 0);
            FErpTCVergiNo = "11111111111";

            BelgeFisFaturaBaslat();
		}

		/// <summary>
		/// Unguarded form of the void logic, and nothing is shown to the user. It queries receipt 0
		/// and voids when the sale code is 3 or 2, or when the query itself returned -9.
		/// </summary>
		void Button2Click(object sender, EventArgs e)
		{
            ARStatus arStatus = controller.queryReceiptStatus(0, ref FSatisStatus);
            OKCSatisKoduBilgiAyarla(FSatisStatus.statusCode);
            OKCHataKoduBilgiAyarla((int)arStatus, false);

            if (FOKCSatisKodu == 3 || FOKCSatisKodu == 2 || FOKCHataKodu == -9)
            {
                arStatus = controller.printReceiptVoid();
                OKCHataKoduBilgiAyarla((int)arStatus, false);
            }
		}

        void Button3Click(object sender, EventArgs e)
        {
            // Runs XMLSatisHareketIslemleri directly, without the busy or connection checks.
            XMLSatisHareketIslemleri();
        }

        /// <summary>
        /// Runs the device status check with argument 0. The resulting status and error fields are
        /// shown together on the hidden label as status: text / error: text.
        /// </summary>
        void Button4Click(object sender, EventArgs e)
        {
            labelCihazDurumuGizli.Text = "";
            OKCCihazDurumuKontrolu(0);
            labelCihazDurumuGizli.Text = string.Format("{0}: {1} / {2}: {3}", FOKCDurumKodu.ToString(), FOKCDurumKoduSTR, FOKCHataKodu.ToString(), FOKCHataKoduSTR);
        }

        /// <summary>
        /// Same pattern for the sale status check, called with the string "ÖKC".
        /// </summary>
        void Button5Click(object sender, EventArgs e)
        {
            labelSatisDurumuGizli.Text = "";
            OKCSatisDurumuKontrolu("ÖKC");
            labelSatisDurumuGizli.Text = string.Format("{0}: {1} / {2}: {3}", FOKCSatisKodu.ToString(), FOKCSatisKoduSTR, FOKCHataKodu.ToString(), FOKCHataKoduSTR);
        }

        /// <summary>
        /// Closes the device screen message without the guard. Its boolean result is not read here,
        /// so the label shows only the error fields.
        /// </summary>
        void Button6Click(object sender, EventArgs e)
        {
            labelEkranMesaji.Text = "";
            OKCEkranBilgiMesajiKapat();
            labelEkranMesaji.Text = string.Format("{0} - {1} ", FOKCHataKodu.ToString(), FOKCHataKoduSTR);

        }

        /// <summary>
        /// Z Raporu Al butonu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BtnZRaporuClick(object sender, EventArgs e)
        {
                // Requests the past fiscal report for the fixed Z number range 1 to 14.
                ARStatus rezStatus = controller.printPastFiscalReportBetweenZNo(1, 14);
                string strHataAciklama = controller.strerror(rezStatus);
        }

        /// <summary>
        ///  Programcı Seçeneği: Avansve panelin ekrandan gözükmemesini sağlar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void LabelKasiyerIDDoubleClick(object sender, EventArgs e)
        {
            // Each double click moves the programmer panel to a fixed position and flips its
            // visibility, so a second double click hides it again.
            panelProgramci.Left = 4;
            panelProgramci.Top = 250;
            FProgramci = !FProgramci;
            panelProgramci.Visible = FProgramci;
        }

        void BtnFisBilgileriClick(object sender, EventArgs e)
        {
            // Fetches the last sale's details with no busy or connection check.
            SonSatisIslemiBilgileriAl();
        }


        #endregion Satış İptal butonu işlemleri
		
        #region Ekran Mesajı Kapatm Butonu
        /// <summary>
        /// Ekran Mesajı Kapatma Butonu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		void BtnEkranMsjKapatClick(object sender, EventArgs e)
		{
            if (!FSatisIslemVar && !FGenelIslemVar && FBaglantiDrm)
            {
                // As in the other guarded handlers, a query error or a sale code of 3 or 4 only
                // triggers a message, and the request still proceeds.
                SatisDurumuSorgula();
                if (FOKCHataKodu != 0)
                {
                    MessageBox.Show(string.Format("{0}", FOKCHataKoduSTR));
                }
                else
                {
                    if ((FOKCSatisKodu == 3) || (FOKCSatisKodu == 4))
                    {
                        MessageBox.Show("Cihaz da satış mevcut. Lütfen daha sonra yeniden deneyiniz.");
                    }
                }
                try
                {
                    // FGenelIslemVar is set during the call so the guarded handlers refuse to
                    // start meanwhile. The finally block clears it on every path, which repeats
                    // the reset done in catch.
                    FGenelIslemVar = true;
                    // The boolean result picks the message. On failure the message shows the code
                    // and text left in FOKCHataKodu and FOKCHataKoduSTR.
                    if(OKCEkranBilgiMesajiKapat())
                    MessageBox.Show("Ekran mesajı kapama isteği başarılı.");
                    else MessageBox.Show(string.Format("Ekran mesajı kapama isteği yapılamadı. {0}: {1} ", FOKCHataKodu, FOKCHataKoduSTR));
                }
                catch (Exception ex)
                {
                    FGenelIslemVar = false;
                    MessageBox.Show(string.Format("Ekran mesajı kapama isteği sırasında bir hata oluşdu. {0}", ex.Message));
                }
                finally
                {
                    FGenelIslemVar = false;
                }
            }
            else
            {
                if (FIslemKoduSTR != "")
                    MessageBox.Show(string.Format("Cihaz meşgul veya bağlantı yok! {0} yapılmakta", FIslemKoduSTR));
                else MessageBox.Show("Cihaz meşgul veya bağlantı yok! Daha sonra yeniden deneyiniz.");
            }
		}
		#endregion Ekran Mesajı Kapatm Butonu
		
        #region Cekmece Acma
		void BtnCekmeceAcClick(object sender, EventArgs e)
		{
            if (!FSatisIslemVar && !FGenelIslemVar && FBaglantiDrm)
            {
                SatisDurumuSorgula();
                if (FOKCHataKodu != 0)
                {
                    MessageBox.Show(string.Format("{0}", FOKCHataKoduSTR));
                }
                else
                {
                    if ((FOKCSatisKodu == 3) || (FOKCSatisKodu == 4))
                    {
                        MessageBox.Show("Cihaz da satış mevcut. Lütfen daha sonra yeniden deneyiniz.");
                    }
                }
                try
                {
                    // Same FGenelIslemVar bracketing as the screen-message handler, and the
                    // boolean result of CekmeceAc picks the message.
                    FGenelIslemVar = true;
                    if (CekmeceAc()) MessageBox.Show("Çekmece açma isteği başarılı.");
                    else MessageBox.Show(string.Format("Çekmece açma isteği yapılamadı. {0}: {1} ", FOKCHataKodu, FOKCHataKoduSTR));
                }
                catch (Exception ex)
                {
                    FGenelIslemVar = false;
                    MessageBox.Show(string.Format("Çekmece açma isteği sırasında bir hata oluşdu. {0}", ex.Message));
                }
                finally
                {
                    FGenelIslemVar = false;
                }
            }
            else
            {
                if (FIslemKoduSTR != "")
                    MessageBox.Show(string.Format("Cihaz meşgul veya bağlantı yok! {0} yapılmakta", FIslemKoduSTR));
                else MessageBox.Show("Cihaz meşgul veya bağlantı yok! Daha sonra yeniden deneyiniz.");
            }
		}
		#endregion
		#region Tamalama ve iptal.
		void BtnTamamlamaIptalClick(object sender, EventArgs e)
		{
            // The guarded work is handed to KontrolluSatisIptalTamamla. Unlike the other handlers,
            // the busy message here never includes FIslemKoduSTR.
            if (!FSatisIslemVar && !FGenelIslemVar && FBaglantiDrm)
                KontrolluSatisIptalTamamla();
            else MessageBox.Show("Cihaz meşgul veya bağlantı yok! Daha sonra yeniden deneyiniz.");
		}
		#endregion

        #region BtnTemizleClick
		void BtnTemizleClick(object sender, EventArgs e)
		{
            // Resets the three hidden diagnostic labels to "...".
            labelCihazDurumuGizli.Text = "...";
            labelSatisDurumuGizli.Text = "...";
            labelEkranMesaji.Text = "...";
		}
		#endregion

        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components are released only when disposing is true, while
            // base.Dispose runs in both cases.
            if (disposing)
            {
            	if (components != null) {
            		components.Dispose();
            	}
            }
            base.Dispose(disposing);
        }
    }
}
