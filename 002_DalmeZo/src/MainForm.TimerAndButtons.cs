/*
 * Handles the form's connection to the fiscal printer, a timer that runs an automatic Z report and
 * processes job files, and the buttons for cashier sign-in, payment-code lookup, reports, voiding
 * payments and receipts, device status and the cash drawer. Two busy flags, FIslemVar (set while a
 * timer job runs) and FGenelIslemVar (set around reports and drawer requests), are checked before
 * device work starts, and timerSatis is switched off while a job or report runs. Most printer
 * calls wrap their reply in a CPResponse and pass its error and status codes to
 * SonucveCihazDurumuAyarla. The code then reads FHataKodu and FCihazDrmKodu to decide what to
 * show.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Management;
using Hugin.POS.CompactPrinter.FP300;
using VCLClasses;


namespace DalmeZo
{
    public partial class MainForm : Form, IBridge
    {
        /// <summary>
        /// Runs the connection setup as a chain of steps gated by FKontrol: load settings, reset
        /// the report selection, fill the status bar, check the device serial, then start the
        /// device connection on a background thread.
        /// </summary>
        public void KanalBaglantiIslemi()
        {
            try
            {
                // Starting true lets the first step run; each later step runs only while every
                // step before it returned true.
                FKontrol = true;
                StatusLabel0.Text = "Kapalı";

                // If loading the settings fails, the serial check and the connection thread are
                // skipped. The status labels below are still filled from whatever values the
                // fields already hold.
                if (FKontrol)
                    FKontrol = AyarlarDoyasiYukle();

                // Puts the report panel back on the Z report and lays out its inputs to match.
                radioZRaporu.Checked = true;
                FRaporKodu = (int)RaporKodu.raporZRaporu;
                RaporFormObjeAyarla();
                radioNakitCikis.Checked = true;

                StatusLabel1.Text = String.Format("Cihaz SeriNo : {0}", FCihazSeriNo);
                // TCP/IP is the default label text; the cable case below overwrites it.
                StatusLabel2.Text = String.Format("Bağlantı : {0}", "TCP/IP");

                if (FBaglantiTipi == (int)BaglantiTipi.bttKablo)
                    StatusLabel2.Text = String.Format("Bağlantı : {0}", "Kablo");

                // For TCP/IP the label shows IP and port; the cable case below replaces it with
                // the COM port.
                StatusLabel3.Text = String.Format("IP : {0}:{1}", FIPNo, FPortNo.ToString());

                if (FBaglantiTipi == (int)BaglantiTipi.bttKablo)
                    StatusLabel3.Text = String.Format("ComPort : {0}", FComPort);


                // The serial check runs only after a successful settings load, so it sees the
                // freshly loaded FCihazSeriNo.
                if (FKontrol)
                    FKontrol = SetCihazSeriNoIDKontrol(FCihazSeriNo);

                if (FKontrol)
                {
                    // The thread is started and not joined, so this method returns while
                    // CihazBaglantiAyarlari is still running.
                    Thread fCihazBaglanti = new Thread(this.CihazBaglantiAyarlari);
                    fCihazBaglanti.Start();
                }
            }
            catch (Exception ex)
            {
                // Errors go to SonucMesajAyarla in the same "HATA=area=text" form used by the
                // other messages in this class.
                SonucMesajAyarla(true, true, String.Format("HATA=Baglantı İşlemleri=Form başlangiç işlemlerinde hata oluştu. {0}", ex.Message));
            }
        }

        /// <summary>
        /// Reconnects only when no timer job and no report or drawer request is running. Otherwise
        /// it names the running job when FIslemKoduSTR holds one.
        /// </summary>
        void BtnCihazaBaglanClick(object sender, EventArgs e)
        {
            if (!FIslemVar && !FGenelIslemVar)
            {
                textboxLog.Clear();
                KanalBaglantiIslemi();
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
        /// Each tick has two phases. First it may start the scheduled Z report. Then, if a job file
        /// exists, it loads and dispatches that job while the timer is off.
        /// </summary>
        void TimerSatisTick(object sender, EventArgs e)
        {
            try
            {
                // Per-tick state is reset so values from an earlier tick do not carry into this
                // one.
                this.FKontrol = true;
                this.FTahsilatKodu = 0;
                // Automatic Z reports are considered only when FZRaporDurumu is above 1, the
                // device answers, and nothing else is running.
                if (FZRaporDurumu > 1 && CihazBaglantiTesti() && !FGenelIslemVar && !FIslemVar)
                {
                    bool fGunkontrol = false;


                     // The flag set by the last automatic report is cleared once its minute has
                     // passed, so the report fires again at the next matching time.
                     if (FotoZRaporDrmINT != 0)
                         if (System.DateTime.Now.ToString("HH:mm") != FZRaporZamani)
                             FotoZRaporDrmINT = 0;

                     // FZRaporZamani is the "HH:mm" form of its default "23:59".
                     if (FotoZRaporDrmINT == 0 &&
                     System.DateTime.Now.ToString("HH:mm") == FZRaporZamani)
                     {
                         // The report is attempted only when the device state can be read and the
                         // state code is 1.
                         if (GetYazarkasaDurumu())
                         {
                             if (FCihazDrmKodu == 1)
                             {
                                 fGunkontrol = false;

                                 // Chooses the day rule. The daily mode matches any day, and the
                                 // other three modes match Saturday, Sunday, or either. Any other
                                 // mode value leaves the flag false.
                                 if (FZRaporDurumu == (int)ZRaporDurum.zrdGunlukGun)
                                     fGunkontrol = true;
                                 else if (FZRaporDurumu == (int)ZRaporDurum.zrdCumartesi)
                                     fGunkontrol = (System.DateTime.Now.DayOfWeek == DayOfWeek.Saturday);
                                 else if (FZRaporDurumu == (int)ZRaporDurum.zrdPazar)
                                     fGunkontrol = (System.DateTime.Now.DayOfWeek == DayOfWeek.Sunday);
                                 else if (FZRaporDurumu == (int)ZRaporDurum.zrdCumartesiPazar)
                                     fGunkontrol = (System.DateTime.Now.DayOfWeek == DayOfWeek.Saturday) || (System.DateTime.Now.DayOfWeek == DayOfWeek.Sunday);

                                 // The flag is set before the day test, so later ticks in the same
                                 // minute skip the whole check even when the day did not match.
                                 // With "23:59", ticks at 23:59:10 and 23:59:40 check only once,
                                 // and at 00:00 the flag clears.
                                 FotoZRaporDrmINT = 1;
                                 if (fGunkontrol)
                                 {
                                     radioZRaporu.Checked = true; ///Otomotik olarak Z raporunu ayarladım.
                                     FRaporKodu = (int)RaporKodu.raporZRaporu;  ///Otomotik olarak Z raporunu ayarladım.
                                     // Passing true runs the report without message boxes, so an
                                     // unattended report cannot block the timer waiting for a
                                     // click.
                                     RaporBaslangicIslemleri(FRaporKodu, true);
                                 }
                             }
                         }
                     }
                }

                //Zrapor kontrolü yapıldı
                //Satış Gönderim Alım işlemlerine bakalım

                if (CihazBaglantiTesti() && !FGenelIslemVar && !FIslemVar && File.Exists(prjDosyaYollari.dosyaIslemKodu))
                {

                    try
                    {
                        // Marking the form busy and stopping the timer keeps later ticks and the
                        // buttons from starting other device work while this job runs.
                        FIslemVar = true;
                        timerSatis.Enabled = false;
                        // The job file is loaded only after the cleanup, so FIslemKodu reflects
                        // this job.
                        IslemOncesiTemizlik();
                        if (IslemKoduDoyasiYukle()) //true ise yüklenmiştir
                        {
                            textboxLog.Clear();

                            // The four sale and collection codes share SatisGonderimIslemleri, and
                            // URUNGONDER goes to UrunGonderimIslemleri. Any other non-empty code
                            // goes to KanalDigerGonderimAlimIslemleri, and an empty code
                            // dispatches nothing.
                            if (FIslemKodu == "SATISGONDER")
                                SatisGonderimIslemleri();
                            else if (FIslemKodu == "YEMEKFISI")
                                SatisGonderimIslemleri();
                            else if (FIslemKodu == "FATURATAHSILAT")
                                SatisGonderimIslemleri();
                            else if (FIslemKodu == "CARITAHSILAT")
                                SatisGonderimIslemleri();
                            else if (FIslemKodu == "URUNGONDER")
                                UrunGonderimIslemleri();
                            else if (FIslemKodu != "" && FIslemKodu != "URUNGONDER" && FIslemKodu != "SATISGONDER")
                                KanalDigerGonderimAlimIslemleri();
                        }

                    }
                    finally
                    {
                        // Runs whether the job succeeded or threw. It removes the invoice file
                        // after a sale and the account file after the two collection jobs, then
                        // clears the busy flag and restarts the timer.
                        IslemSonrasiTemizlik();
                        if (FIslemKodu == "SATISGONDER" && File.Exists(prjDosyaYollari.dosyaFatura))
                            File.Delete(prjDosyaYollari.dosyaFatura);  //Fatura dosyasi siliniyor

                        if ((FIslemKodu == "CARITAHSILAT" || FIslemKodu == "FATURATAHSILAT") && File.Exists(prjDosyaYollari.dosyaCariHr)) //FaturaTahsilat ve CariTahsilat diosyasi siliniyor.
                            File.Delete(prjDosyaYollari.dosyaCariHr);

                        FIslemVar = false;
                        timerSatis.Enabled = true;
                    }
                }
                else //işlem yok ise 
                {
                    // When the device does not answer and a result file already exists, the
                    // pending job file is removed.
                    if (!CihazBaglantiTesti() && File.Exists(prjDosyaYollari.dosyaEntegreSonucu)) File.Delete(prjDosyaYollari.dosyaIslemKodu);
                    // A job file waiting while the device is unreachable is reported as a
                    // connection error each tick, as long as the file stays.
                    if (File.Exists(prjDosyaYollari.dosyaIslemKodu) && !FIslemVar && !FGenelIslemVar && !CihazBaglantiTesti()) //Satış gonderim dosyasi var ve işlem yok ise bağlantı hatası verir.
                    {
                        SonucMesajAyarla(true, true, "HATA=BAGLANTIYOK=ÖKC bağlantısı yok.");
                        IslemSonrasiTemizlik();
                    }
                }
            }
	        catch (Exception ex)
	        {
		        // An exception from the job block first passes through its finally and then lands
		        // here, so the cleanup and deletions can run twice. The File.Exists checks keep
		        // the second deletion from failing on a file that is already gone.
		        SonucMesajAyarla(true, true, string.Format("HATA=Timer Satış=Uygulama başlangiç işlemlerinde hata oluştu. {0}", ex.Message));
                IslemSonrasiTemizlik();

                if (FIslemKodu == "SATISGONDER" && File.Exists(prjDosyaYollari.dosyaFatura))
                    File.Delete(prjDosyaYollari.dosyaFatura);  //Fatura dosyasi siliniyor

                if ((FIslemKodu == "CARITAHSILAT" || FIslemKodu == "FATURATAHSILAT") && File.Exists(prjDosyaYollari.dosyaCariHr)) //FaturaTahsilat ve CariTahsilat diosyasi siliniyor.
                    File.Delete(prjDosyaYollari.dosyaCariHr);

                    // Restarts the timer so that one failing tick does not stop polling.
                    timerSatis.Enabled = true;

	        }
        }

        void ContextFormKapatClick(object sender, EventArgs e)
        {
            // Closing from the context menu goes through UygulamaKapat.
            UygulamaKapat();       
        }


        void MainFormLoad(object sender, EventArgs e)
        {

            // The size is set first because the location below is computed from Size. This puts
            // the window flush with the bottom-right corner of the primary screen's working area.
            this.Width = 505;
            this.Height = 644;

            this.Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - Size.Width,
                                      Screen.PrimaryScreen.WorkingArea.Bottom - Size.Height);
        }


        /// <summary>
        /// Signs a cashier in on the device and, on success, remembers the cashier number and
        /// password in FKasiyerID and FKasiyerSifre.
        /// </summary>
        void BtnKasiyerGirisiClick(object sender, EventArgs e)
        {
            CPResponse cpResponse;
            int CashierNo;
            String CashierPassword;

            if (!FIslemVar && FBaglantiDrm)
            {
                try
                {
                    // Only the first character of the combo text is parsed. A non-numeric
                    // character gives 6, and empty text makes Substring throw, which the catch
                    // below reports.
                    CashierNo = StrToIntDef(comboKasiyerID.Text.Substring(0, 1), 6);
                    CashierPassword = editKasiyerSifresi.Text;
                    cpResponse = new CPResponse(Printer.SignInCashier(CashierNo, CashierPassword));
                    // Fills FHataKodu and FHataKoduSTR from the reply, and the next line tests
                    // them.
                    SonucveCihazDurumuAyarla(cpResponse.ErrorCode, cpResponse.StatusCode);

                    if (FHataKodu == (int)Hatalar.htYok)
                    {
                        FKasiyerID = CashierNo;
                        FKasiyerSifre = CashierPassword;
                        MessageBox.Show("Kasiyer giriş işlemi başarılı.");
                    }
                    else
                    {
                        MessageBox.Show(String.Format("Kasiyer girişi yapılamadı. {0}: {1} ", FHataKodu, FHataKoduSTR));
                    }

                    editKasiyerSifresi.Text = "";

                }
                catch (Exception ex)
                {
                    editKasiyerSifresi.Text = "";
                    MessageBox.Show(String.Format("Kasiyer giriş işlemi yapılırken bir hata oluştu. Ex: {0}", ex.Message));
                }
                finally
                {
                    // The password box is cleared on every path, including success, failure and
                    // exceptions.
                    editKasiyerSifresi.Text = "";
                }
            }
            else
                MessageBox.Show("Cihaz meşgul veya bağlantı yok! Daha sonra yeniden deneyiniz.");

        }

        /// <summary>
        /// Turns a zero or negative installment count into 1 when FTaksitBirGonder is 1. For
        /// example, 0 becomes 1 with the setting on and stays 0 with it off, and 3 stays 3.
        /// </summary>
        public int GetTaksitSayisi(int aTaksitSayisi)
        {
            int rTaksitSayisi = aTaksitSayisi;

            if (aTaksitSayisi < 1 && FTaksitBirGonder == 1)
                rTaksitSayisi = 1;

            return rTaksitSayisi;
        }

        /// <summary>
        /// Looks up the device payment codes for the payment type, bank code and POS name entered
        /// on the form. It scans the mapping file for the first matching "07" row and shows the row
        /// and its codes in the two labels.
        /// </summary>
        public void OdemeKoduKontrol()
        {
            try
            {
                if (!FIslemVar)
                {
                    String fSatir = "";
                    String fODEMESEKLI = comboERPOdemeTipi.Text.Trim();

                    // The payment type is the part of the combo text before the first FAyracTire,
                    // parsed with 0 as the fallback.
                    int fERPOdemeTipi = StrToIntDef(fODEMESEKLI.Split(FAyracTire)[0], 0);
                    long fBankaKodu = StrToInt64Def(editBLBankaKodu.Text.Trim(), 0);
                    String fPosBankasiTanimi = editPosTanımı.Text.Trim();

                    int fOdemeTipi = -1;
                    long fBankaKodu1 = 0;
                    String fPosBankasiTanım1 = "";

                    int fOdemeKodu1 = -1;
                    int fOdemeKodu2 = -1;

                    labelAciklama1.Text = "...";
                    labelAciklama1.Text = "...";

                    if (File.Exists(prjDosyaYollari.dosyaEslestirmeler))
                    {
                        TStringList fEslestir = new TStringList();
                        fEslestir.LoadFromFile(prjDosyaYollari.dosyaEslestirmeler);
                        for (int i = 0; i < fEslestir.Count; i++)
                        {
                            fSatir = fEslestir[i];
                            // NUL characters are stripped so that padded lines compare and split
                            // like plain text.
                            fSatir = fSatir.Replace("\0", "");

                            if (fSatir != "")
                            {
                                this.FSatirKodu = fSatir.Trim().Split(FAyracVirgul)[0];

                                // Only rows whose first field is "07" are checked. Within such a
                                // row, fields 2, 6 and 8 are matched against the form, and fields
                                // 3, 4 and 9 give code 1, code 2 and the installment count. A row
                                // with too few fields throws, and the outer catch reports that.
                                if (FSatirKodu == "07")
                                {
                                    fOdemeTipi = StrToIntDef(fSatir.Trim().Split(FAyracVirgul)[2], 0);
                                    fBankaKodu1 = StrToInt64Def(fSatir.Trim().Split(FAyracVirgul)[6], 0);
                                    fPosBankasiTanım1 = fSatir.Trim().Split(FAyracVirgul)[8];

                                    if (fOdemeTipi == fERPOdemeTipi && fBankaKodu1 == fBankaKodu && fPosBankasiTanım1 == fPosBankasiTanimi.Trim())
                                    {

                                        fOdemeKodu1 = StrToIntDef(fSatir.Trim().Split(FAyracVirgul)[3], 0);
                                        fOdemeKodu2 = StrToIntDef(fSatir.Trim().Split(FAyracVirgul)[4], 0);
                                        FTaksitSayisi = StrToIntDef(fSatir.Trim().Split(FAyracVirgul)[9], 0);
                                        // Stores the normalised installment count in
                                        // FTaksitSayisi, so a match changes form state as well as
                                        // the labels.
                                        FTaksitSayisi = GetTaksitSayisi(FTaksitSayisi);

                                        // The second code is kept only when the first code is 1.
                                        // For any other first code it is forced back to -1.
                                        if (fOdemeKodu1 != 1)
                                            fOdemeKodu2 = -1;

                                        labelAciklama1.Text = fSatir;
                                        labelAciklama2.Text = String.Format("OdemeKodu1: {0},  OdemeKodu2: {1},  Taksit: {2} ", fOdemeKodu1.ToString(), fOdemeKodu2.ToString(), FTaksitSayisi.ToString());
                                        // Stops at the first matching row, so later duplicates in
                                        // the file are ignored.
                                        break;
                                    }
                                }
                            }
                        }

                        // -1 is still the starting value here, which means no row matched.
                        if (fOdemeKodu1 == -1)
                        {
                            MessageBox.Show("HATA=ODEMEKODU=Cihaz Ödeme kodu geçersiz. Ödeme eşleştirmesi yapılamadı.");
                            return;
                        }

                        // Code 1 equal to 1 needs a usable second code.
                        if (fOdemeKodu1 == 1 && fOdemeKodu2 == -1)
                        {
                            MessageBox.Show("HATA=ODEMEKODU=Cihaz Kredi kodu geçersiz. Ödeme eşleştirmesi yapılamadı.");
                            return;
                        }

                    }
                    else
                        MessageBox.Show("HATA=ODEMEKODU=Eşleştirmeler dosyası bulunamadı." + prjDosyaYollari.dosyaEslestirmeler);

                    // Nothing is returned. The result is only what the labels, message boxes and
                    // FTaksitSayisi show.
                    return;
                }
                else
                {
                    MessageBox.Show(String.Format("Cihaz meşgul! Daha sonra yeniden deneyiniz."));
                    return;
                }


            }
            catch (Exception ex)
            {
                // Parse or index errors while reading the mapping rows end up here.
                MessageBox.Show("HATA=ODEMEKODU=Ödeme kodu eşleştirmeler dosyası okuma hatası. " + ex.Message);
            }
        }

        /// <summary>
        /// Index 5 enables both the POS name and the bank code, and index 2 enables only the bank
        /// code. Any other index disables both and resets them to "0" and empty.
        /// </summary>
        void ComboERPOdemeTipiSelectedIndexChanged(object sender, EventArgs e)
        {
            editPosTanımı.Enabled = (comboERPOdemeTipi.SelectedIndex == 5);
            editBLBankaKodu.Enabled = (comboERPOdemeTipi.SelectedIndex == 2 || comboERPOdemeTipi.SelectedIndex == 5);
            if (comboERPOdemeTipi.SelectedIndex != 5 && comboERPOdemeTipi.SelectedIndex != 2)
            {
                editBLBankaKodu.Text = "0";
                editPosTanımı.Text = "";
            }

            if(comboERPOdemeTipi.SelectedIndex == 2)
            {
                // The bank-code-only choice also clears any POS name left over from index 5.
                editPosTanımı.Text = "";
            }

        }

        /// <summary>
        /// Builds the print target used by the report calls. Soft alone gives 1, hard alone gives 2
        /// and both give 3. Neither also gives 1, so a report is never sent with target 0.
        /// </summary>
        int GetPrintTarget(bool ASoft, bool AHard)
        {
            int rPrintTarget = 0;

            if (ASoft)
                rPrintTarget++;

            if (AHard)
                rPrintTarget = rPrintTarget + 2;

            if (rPrintTarget == 0)
                rPrintTarget = 1;

            return rPrintTarget;
        }

        /// <summary>
        /// Reads the report code from the sender's Tag, falling back to the Z report when the Tag
        /// does not parse, then re-lays out the report inputs.
        /// </summary>
        void RadioZRaporuCheckedChanged(object sender, EventArgs e)
        {
            RadioButton radio = (RadioButton)sender;
            this.FRaporKodu = StrToIntDef(radio.Tag.ToString(), (int)RaporKodu.raporZRaporu);
            RaporFormObjeAyarla();
        }

        /// <summary>
        /// Gives the display name used in report success and error messages. Codes without a case,
        /// such as the two EJ codes, get the undefined text.
        /// </summary>
        string GetRaporKoduAciklamasi(int ARaporKodu)
        {
            try
            {
                switch (ARaporKodu)
                {
                    case (int)RaporKodu.raporZRaporu: //Z Raporu
                        return "Z Raporu";
                    case (int)RaporKodu.raporMali_Tarih: //Mali Hafıza (İki Tarih Arası) Raporu
                        return "Mali Hafıza (İki Tarih Arası) Raporu";
                    case (int)RaporKodu.raporMali_Z_No: //Mali Hafıza (İki Z No Arası) Raporu
                        return "Mali Hafıza (İki Z No Arası) Raporu";
                    case (int)RaporKodu.raporX_Raporu: //X Raporu
                        return "X Raporu";
                    case (int)RaporKodu.raporX_PluNo: //X Plu (İki Plu No Arası) Raporu
                        return "X Plu (İki Plu No Arası) Raporu";
                    case (int)RaporKodu.raporSistem: //Sistem Bilgisi Raporu
                        return "Sistem Bilgisi Raporu";
                    case (int)RaporKodu.raporFisToplamlari: //Fiş Toplamları Raporu
                        return "Fiş Toplamları Raporu";
                    case (int)RaporKodu.raporGunSonu: //Gün Sonu Raporu
                        return "Gün Sonu Raporu";
                    case (int)RaporKodu.raporZRaporuKopya: //Z Raporu Kopya
                        return "Z Kopya";
                    default:
                        return "Tanımsız rapor açıklaması";
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Names the input that the range checks in RaporBaslangicIslemleri complain about. Only
        /// the date, Z-number and PLU reports have a name here.
        /// </summary>
        public string GetRaporObjeAdi(int ARaporKodu)
        {
            try
            {
                switch (ARaporKodu)
                {
                    case (int)RaporKodu.raporMali_Tarih: //Mali Hafıza (İki Tarih Arası) Raporu
                        return "ZRapor Tarihi";
                    case (int)RaporKodu.raporMali_Z_No: //Mali Hafıza (İki Z No Arası) Raporu
                        return "ZRapor No";
                    case (int)RaporKodu.raporX_PluNo: //X Plu (İki Plu No Arası) Raporu
                        return "Plu No";
                    default:
                        return "Tanımsız rapor obje açıklaması";
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Resets the report panel and then shows only the inputs that FRaporKodu needs. Dates are
        /// for the date-range fiscal report, two numbers for the Z-number, PLU and EJ reports, one
        /// number for the Z copy, and the detail box only for the two fiscal-memory reports.
        /// </summary>
        public void RaporFormObjeAyarla()
        {
            bool fEnable = true;

            groupParametreler.Visible = false;
            grpPrintArea.Visible = false;
            radioZRaporu.Enabled = true;
            radioZMaliTarih.Enabled = fEnable;
            radioZMaliZNo.Enabled = fEnable;

            radioXRaporu.Enabled = true;
            radioXPluNo.Enabled = fEnable;
            radioSistemBilgisi.Enabled = fEnable;
            radioFisToplami.Enabled = fEnable;
            checkDetay.Checked = false;

            // Both numeric inputs go back to 1 each time the report type changes.
            RaporINT1.Value = 1;
            RaporINT2.Value = 1;

            // The date pickers are stacked on the numeric boxes, so whichever is visible appears
            // in the same place.
            RaporTarih1.Left = RaporINT1.Left;
            RaporTarih1.Top = RaporINT1.Top;

            RaporTarih2.Left = RaporINT2.Left;
            RaporTarih2.Top = RaporINT2.Top;

            checkDetay.Visible = (FRaporKodu == (int)RaporKodu.raporMali_Tarih) || (FRaporKodu == (int)RaporKodu.raporMali_Z_No);
            RaporINT1.Visible = ((FRaporKodu == (int)RaporKodu.raporMali_Z_No) || (FRaporKodu == (int)RaporKodu.raporX_PluNo) || (FRaporKodu == (int)RaporKodu.raporZRaporuKopya)) || (FRaporKodu == (int)RaporKodu.raporEJZNoSecili);
            RaporINT2.Visible = ((FRaporKodu == (int)RaporKodu.raporMali_Z_No) || (FRaporKodu == (int)RaporKodu.raporX_PluNo)) || (FRaporKodu == (int)RaporKodu.raporEJZNoSecili);
            RaporTarih1.Visible = (FRaporKodu == (int)RaporKodu.raporMali_Tarih);
            RaporTarih2.Visible = (FRaporKodu == (int)RaporKodu.raporMali_Tarih);
            // The Z copy needs only one number, so the second label is hidden for it alone.
            LabelRapor2.Visible = !(FRaporKodu == (int)RaporKodu.raporZRaporuKopya); 

            checkDetay.Text = "Detaylı Tarih";
            LabelRapor1.Text = "Başl. Tarihi";
            LabelRapor2.Text = "Bitiş Tarihi";

            if (FRaporKodu == (int)RaporKodu.raporMali_Z_No)
            {
                checkDetay.Text = "Detaylı ZNo";
                LabelRapor1.Text = "Başl. ZNo";
                LabelRapor2.Text = "Bitiş Zno";
            }

            if (FRaporKodu == (int)RaporKodu.raporX_PluNo)
            {
                checkDetay.Text = "Detaylı PluNo";
                LabelRapor1.Text = "Başl. PluNo";
                LabelRapor2.Text = "Bitiş Pluno";
            }
            
            if(FRaporKodu == (int)RaporKodu.raporEJZNoSecili)
            {
                LabelRapor1.Text = "Z No";
                LabelRapor2.Text = "Fiş No";
            }

            if(FRaporKodu == (int)RaporKodu.raporZRaporuKopya)
            {
                LabelRapor1.Text = "ZRapor No";
            }

            // The parameter group is shown only for the five report types that take inputs. The Z,
            // X, system, receipt-total and end-of-day reports run with no parameters.
            groupParametreler.Visible = (FRaporKodu == (int)RaporKodu.raporMali_Tarih) || (FRaporKodu == (int)RaporKodu.raporMali_Z_No) ||
                         (FRaporKodu == (int)RaporKodu.raporX_PluNo) || (FRaporKodu == (int)RaporKodu.raporZRaporuKopya) || (FRaporKodu == (int)RaporKodu.raporEJZNoSecili);  //Rapor tipine göre panel tasarlandi
           
        }

        /// <summary>
        /// Sends one report request to the device, choosing the call by ARaporKodu, and returns
        /// true only when the resulting FHataKodu is htYok. The timer is held off for the length of
        /// the call.
        /// </summary>
        public bool RaporAlmaIslemi(int ARaporKodu, bool AotoZRaporu = false)
        {
            bool rSonuc = false;

            try
            {
                // Clearing the device state code means a failed call does not leave the previous
                // state in place.
                FCihazDrmKodu = 0;
                int fErrorCode = 0;
                int fStatusCode = 0;
                int fPrintTarget = GetPrintTarget(cbxSoft.Checked, cbxHard.Checked);

                try
                {
                    this.timerSatis.Enabled = false;
                    CPResponse cpResponse;


                    // A code matching none of the branches makes no printer call and passes 0 and
                    // 0 to SonucveCihazDurumuAyarla.
                    if (ARaporKodu == (int)RaporKodu.raporZRaporu) //Z Raporu
                    {
                        cpResponse = new CPResponse(Printer.PrintZReport());
                        fErrorCode = cpResponse.ErrorCode;
                        fStatusCode = cpResponse.StatusCode;
                    }
                    else if (ARaporKodu == (int)RaporKodu.raporMali_Tarih) //Mali Hafıza (İki Tarih Arası) Raporu
                    {
                        DateTime fTarih1 = RaporTarih1.Value;
                        DateTime fTarih2 = RaporTarih2.Value;
                        cpResponse = new CPResponse(Printer.PrintPeriodicDateReport(fTarih1, fTarih2, fPrintTarget, checkDetay.Checked));
                        fErrorCode = cpResponse.ErrorCode;
                        fStatusCode = cpResponse.StatusCode;
                    }
                    else if (ARaporKodu == (int)RaporKodu.raporMali_Z_No) //Mali Hafıza (İki Z No Arası) Raporu
                    {
                        int fStartZNo = (int)RaporINT1.Value;
                        int fEndZNo = (int)RaporINT2.Value;
                        cpResponse = new CPResponse(Printer.PrintPeriodicZZReport(fStartZNo, fEndZNo, fPrintTarget, checkDetay.Checked));
                        fErrorCode = cpResponse.ErrorCode;
                        fStatusCode = cpResponse.StatusCode;
                    }
                    else if (ARaporKodu == (int)RaporKodu.raporX_Raporu) //X Raporu
                    {
                        cpResponse = new CPResponse(Printer.PrintXReport(fPrintTarget));
                        fErrorCode = cpResponse.ErrorCode;
                        fStatusCode = cpResponse.StatusCode;
                    }
                    else if (ARaporKodu == (int)RaporKodu.raporX_PluNo) //X Plu (İki Plu No Arası) Raporu
                    {
                        int fStartPluNo = (int)RaporINT1.Value;
                        int fEndPluNo = (int)RaporINT2.Value;
                    cpResponse = new CPResponse(Printer.PrintXPluReport(fStartPluNo, fEndPluNo, fPrintTarget));
                    fErrorCode = cpResponse.ErrorCode;
                    fStatusCode = cpResponse.StatusCode;
                    }
                    else if (ARaporKodu == (int)RaporKodu.raporSistem) //Sistem Bilgisi Raporu
                    {
                        cpResponse = new CPResponse(Printer.PrintSystemInfoReport(fPrintTarget));
                        fErrorCode = cpResponse.ErrorCode;
                        fStatusCode = cpResponse.StatusCode;
                    }
                    else if (ARaporKodu == (int)RaporKodu.raporFisToplamlari) //Fiş Toplamları Raporu
                    {
                        cpResponse = new CPResponse(Printer.PrintReceiptTotalReport(fPrintTarget));
                        fErrorCode = cpResponse.ErrorCode;
                        fStatusCode = cpResponse.StatusCode;
                    }
                    else if (ARaporKodu == (int)RaporKodu.raporGunSonu) //Gün Sonu Raporu
                    {
                        cpResponse = new CPResponse(Printer.PrintEndDayReport());
                        fErrorCode = cpResponse.ErrorCode;
                        fStatusCode = cpResponse.StatusCode;
                    }
                    else if (ARaporKodu == (int)RaporKodu.raporZRaporuKopya) //Z Raporu Kopya
                    {
                        int fZRaporKopya = (int)RaporINT1.Value;
                        // The Z copy passes the single Z number as both the first and third
                        // argument, with 0 as the second and fourth.
                        cpResponse = new CPResponse(Printer.PrintEJPeriodic(fZRaporKopya, 0, fZRaporKopya, 0, fPrintTarget));
                        fErrorCode = cpResponse.ErrorCode;
                        fStatusCode = cpResponse.StatusCode;
                    }
                    else if (ARaporKodu == (int)RaporKodu.raporEJAktifZ) //EJ Aktif Z Raporu
                    {
                        cpResponse = new CPResponse(Printer.PrintEJDetail(fPrintTarget));
                        fErrorCode = cpResponse.ErrorCode;
                        fStatusCode = cpResponse.StatusCode;
                    }
                    else if (ARaporKodu == (int)RaporKodu.raporEJZNoSecili) //EJ Z No Belirli
                    {
                        // The selected-EJ case passes the two inputs in the same argument order as
                        // the Z copy, repeated, instead of using zeros.
                        cpResponse = new CPResponse(Printer.PrintEJPeriodic((int)RaporINT1.Value, (int)RaporINT2.Value,((int)RaporINT1.Value), ((int)RaporINT2.Value), fPrintTarget));
                        fErrorCode = cpResponse.ErrorCode;
                        fStatusCode = cpResponse.StatusCode;
                    }

                    SonucveCihazDurumuAyarla(fErrorCode, fStatusCode);

                    if (FHataKodu == (int)Hatalar.htYok)
                    {
                        if (!AotoZRaporu)
                            MessageBox.Show(String.Format("{0} alma işlemi tamamlandı.", GetRaporKoduAciklamasi(ARaporKodu)));
                        else
                            KisaMesajAyarla(true, String.Format("{0} alma işlemi tamamlandı", GetRaporKoduAciklamasi(ARaporKodu)));

                        // Every successful report sets this, manual ones included, and any
                        // non-zero value blocks a new automatic report until the timer sees the
                        // minute has changed.
                        FotoZRaporDrmINT = 2;
                        rSonuc = true;
                    }
                    else 
                    {
                        // Automatic reports fail silently. Only manual ones show the error.
                        if(!AotoZRaporu)
                            MessageBox.Show(String.Format("{0} alma isteği gönderilemedi. {1}: {2}", GetRaporKoduAciklamasi(ARaporKodu), FHataKodu.ToString(), FHataKoduSTR));
                    }
                }
                finally
                {
                    // The timer is restarted here even when the report was started from the timer
                    // itself, which then carries on to its job-file phase in the same tick.
                    this.timerSatis.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                if(!AotoZRaporu)
                    MessageBox.Show(string.Format("{0} alma işlemi hatası. Ex: {1}", GetRaporKoduAciklamasi(ARaporKodu), ex.Message));
                     timerSatis.Enabled = true;
                rSonuc = false;

            }

            return rSonuc;
        }

        /// <summary>
        /// Wraps a report request. It marks the form busy, opens the drawer for manual reports when
        /// FCekmeceDrm is 1, validates the inputs, calls RaporAlmaIslemi, and always resets the
        /// inputs and the busy flag.
        /// </summary>
        public void RaporBaslangicIslemleri(int ARaporKodu, bool AotoZRaporu = false)
        {
            bool fErrorControl = false;
            string fErrorMesaj = "";

            try
            {
                FGenelIslemVar = true;

                if (FCekmeceDrm == 1 && !AotoZRaporu)
                    CekmeceAc();

                //Rapor Kontrolleri
                if (FRaporKodu == (int)RaporKodu.raporMali_Tarih)
                {
                    if (RaporTarih1.Value > RaporTarih2.Value)
                    {
                        fErrorControl = true;
                        fErrorMesaj = String.Format("Başlangıç '{0}' bitiş '{1}' inden büyük olamaz.", GetRaporObjeAdi(FRaporKodu), GetRaporObjeAdi(FRaporKodu));
                    }
                }

                if (FRaporKodu == (int)RaporKodu.raporMali_Z_No || FRaporKodu == (int)RaporKodu.raporX_PluNo)
                {
                    // A start above the end is rejected. For example, Z numbers 5 to 3 stop the
                    // request.
                    if (RaporINT1.Value > RaporINT2.Value)
                    {
                        fErrorControl = true;
                        fErrorMesaj = String.Format("Başlangıç '{0}' bitiş '{1}' sundan büyük olamaz.", GetRaporObjeAdi(FRaporKodu), GetRaporObjeAdi(FRaporKodu));
                    }

                    // This check runs after the order check, so when both fail its message
                    // replaces the earlier one.
                    if (RaporINT1.Value < 0 || RaporINT2.Value < 0)
                    {
                        fErrorControl = true;
                        fErrorMesaj = String.Format("Başlangıç '{0}' ve bitiş '{1}' sıfırdan büyük olmak zorunda.", GetRaporObjeAdi(FRaporKodu), GetRaporObjeAdi(FRaporKodu));
                    }
                }
                //Rapor Kontrolleri

                if (!fErrorControl)
                {
                    RaporAlmaIslemi(ARaporKodu ,AotoZRaporu);
                }
                else
                {
                    // In automatic mode a validation failure shows nothing and no report is sent.
                    if(!AotoZRaporu)
                        MessageBox.Show(fErrorMesaj);
                }

            }
            finally
            {
                // Inputs go back to their defaults even after a successful report, so the next
                // manual report starts from 1 and 1.
                checkDetay.Checked = false;
                RaporINT1.Value = 1;
                RaporINT2.Value = 1;
                FGenelIslemVar = false;
            }

        }

        void BtnRaporAlClick(object sender, EventArgs e)
        {        
           // Uses the report type last chosen through the radio buttons.
           RaporBaslangicIslemleri(FRaporKodu);    
        }

        void CheckEFTIptalCheckedChanged(object sender, EventArgs e)
        {
            // The EFT fields can be edited only while EFT void mode is ticked.
            if (checkEFTIptal.Checked)
                panelEFTIptal.Enabled = true;
            else
                panelEFTIptal.Enabled = false;
            
        }

        /// <summary>
        /// Voids a payment in one of two modes: an EFT void by acquirer, batch and sequence number,
        /// or a void by payment index that first requires device state 4.
        /// </summary>
        void BtnOdemeIptaliClick(object sender, EventArgs e)
        {
            if (FBaglantiDrm && !FIslemVar && !FGenelIslemVar)
            {
                if (checkEFTIptal.Checked)
                {
                    // All three EFT fields must be non-blank. They are parsed with int.Parse
                    // later, so non-numeric text throws and the catch below reports it.
                    if (editAcquierId.Text.Trim() == "" || editBatchNo.Text.Trim() == "" || editSiraNo.Text.Trim() == "")
                    {
                        MessageBox.Show("Lütfen EFT (Pos) bilgilerini eksiksiz giriniz.");
                        return;
                    }
                }


                CPResponse cpResponse = null;

                //CheckEFTIptal seçilmemiş ise
                if (!checkEFTIptal.Checked)
                {
                    // Index mode reads the device state first and refuses unless it is 4, the
                    // state the message describes as waiting for payment with at least one payment
                    // made.
                    if ((int)nmrVoidPayIndex.Value < 0)
                    {
                        MessageBox.Show("Lütfen Ödeme indeksine sıfır veya sıfırden büyük bir değer giriniz.");
                        return;
                    }

                    cpResponse = new CPResponse(Printer.CheckPrinterStatus());
                    SonucveCihazDurumuAyarla(cpResponse.ErrorCode, cpResponse.StatusCode);

                    if (FHataKodu != (int)Hatalar.htYok)
                    {
                        MessageBox.Show(String.Format("Cihaz durumu alınamadı. {0}: {1}", FHataKodu.ToString(), FHataKoduSTR));
                        return;
                    }

                    if (FCihazDrmKodu != 4)
                    {
                        MessageBox.Show("Ödeme iptali yapmak için '4:Ödeme için bekleniyor. (En az bir ödeme yapılmış)' olması gerek. " + String.Format("Mevcut durum --> {0}: {1}", FCihazDrmKodu.ToString(), FCihazDrmKoduSTR));
                        return;
                    }
                }

                try
                {
                    if (checkEFTIptal.Checked)
                    {
                        cpResponse = new CPResponse(Printer.VoidEFTPayment(int.Parse(editAcquierId.Text), int.Parse(editBatchNo.Text), int.Parse(editSiraNo.Text)));
                        // Only the error code is recorded here, and the status is passed as 0.
                        SonucveCihazDurumuAyarla(cpResponse.ErrorCode, 0);
                    }
                    else
                    {
                        // The index entered on the form is one-based and the device gets it one
                        // lower, so 1 is sent as 0.
                        cpResponse = new CPResponse(Printer.VoidPayment((int)nmrVoidPayIndex.Value - 1));
                        SonucveCihazDurumuAyarla(cpResponse.ErrorCode, 0);
                    }


                    // Success is judged from the reply's own error code, not from FHataKodu.
                    if (cpResponse.ErrorCode == (int)Hatalar.htYok)
                    {
                        MessageBox.Show("İlgili ödeme iptali yapıldı.");
                        if (!checkEFTIptal.Checked)
                        {
                            // After an index-mode void the state is read again. If it is still 4,
                            // payments remain on the receipt.
                            cpResponse = new CPResponse(Printer.CheckPrinterStatus());
                            SonucveCihazDurumuAyarla(cpResponse.ErrorCode, cpResponse.StatusCode);
                            if (FCihazDrmKodu == 4)
                                MessageBox.Show("Cihazda ödeme işlemleri mevcut.");
                            else
                                MessageBox.Show("Cihazda ödeme işlemi kalmadı.");
                        }
                    }
                    else
                    {
                        MessageBox.Show(String.Format("Ödeme iptali yapılamadı. {0}: {1}", FHataKodu.ToString(), FHataKoduSTR));
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("Ödeme iptali sırasında bir hata oluştu. Ex: {0}", ex.Message));
                }

            }
            else
                MessageBox.Show("Cihaz meşgul veya bağlantı yok! Daha sonra yeniden deneyiniz.");
        }

        /// <summary>
        /// Voids the open receipt, but only when the device state code read just before is 2, 3, 7
        /// or 13.
        /// </summary>
        void BtnBelgeIptalClick(object sender, EventArgs e)
        {
            if (FBaglantiDrm && !FIslemVar && !FGenelIslemVar)
            {
                try
                {

                    CPResponse cpResponse = null;
                    cpResponse = new CPResponse(Printer.CheckPrinterStatus());
                    SonucveCihazDurumuAyarla(cpResponse.ErrorCode, cpResponse.StatusCode);

                    if (FHataKodu != (int)Hatalar.htYok)
                    {
                        MessageBox.Show(String.Format("Cihaz durumu alınamadı. {0}: {1}", FHataKodu.ToString(), FHataKoduSTR));
                        return;
                    }

                    if (FCihazDrmKodu != 2 &&
                        FCihazDrmKodu != 3 &&
                        FCihazDrmKodu != 7 &&
                        FCihazDrmKodu != 13)
                    {
                        MessageBox.Show(String.Format("Belge iptali için durum uygun değil. {0}: {1}", FCihazDrmKodu.ToString(), FCihazDrmKoduSTR));
                        return;
                    }

                    cpResponse = new CPResponse(Printer.VoidReceipt());
                    SonucveCihazDurumuAyarla(cpResponse.ErrorCode, cpResponse.StatusCode);

                    if (FHataKodu != (int)Hatalar.htYok)
                    {
                        MessageBox.Show(String.Format("Belge iptal edilemedi. {0}: {1}", FHataKodu.ToString(), FHataKoduSTR));
                        return;
                    }

                    // The success message also shows the error code and text, which are the
                    // no-error values at this point.
                    MessageBox.Show(String.Format("Belge iptal edildi. {0}: {1}", FHataKodu.ToString(), FHataKoduSTR));

                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("Belge iptali sırasında bir hata oluştu. Ex: {0}", ex.Message));
                }

            }
            else
                MessageBox.Show("Cihaz meşgul veya bağlantı yok! Daha sonra yeniden deneyiniz.");
        }

        /// <summary>
        /// The label is cleared first so an old state is never shown next to a failed or refused
        /// request.
        /// </summary>
        void BtnCihazDurumuClick(object sender, EventArgs e)
        {
            labelCihazDurumu.Text = "...";
            if (FBaglantiDrm && !FIslemVar && !FGenelIslemVar)
            {
                try
                {
                    CPResponse cpResponse = null;
                    cpResponse = new CPResponse(Printer.CheckPrinterStatus());
                    SonucveCihazDurumuAyarla(cpResponse.ErrorCode, cpResponse.StatusCode);

                    if (FHataKodu != (int)Hatalar.htYok)
                    {
                        MessageBox.Show(String.Format("Cihaz durumu alınamadı. {0}: {1}", FHataKodu.ToString(), FHataKoduSTR));
                        return;
                    }

                    // Shows the state code and its text as set by SonucveCihazDurumuAyarla.
                    labelCihazDurumu.Text = String.Format(" {0} : {1}", FCihazDrmKodu.ToString(), FCihazDrmKoduSTR);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("Cihaz durumu alınırken bir hata oluştu. Ex: {0}", ex.Message));
                }

            }
            else
                MessageBox.Show("Cihaz meşgul veya bağlantı yok! Daha sonra yeniden deneyiniz.");
        }

        /// <summary>
        /// Opens the cash drawer and marks the form busy for the length of the request. The finally
        /// clears the flag on every path.
        /// </summary>
        void BtnCekmeceAcClick(object sender, EventArgs e)
        {
            if (!FIslemVar && !FGenelIslemVar && FBaglantiDrm)
            {
                try
                {
                    FGenelIslemVar = true;
                    // CekmeceAc's result decides the message, and the failure text comes from
                    // FHataKodu and FHataKoduSTR.
                    if (CekmeceAc())
                        MessageBox.Show("Çekmece açma isteği başarılı.");
                    else
                        MessageBox.Show(String.Format("Çekmece açma isteği yapılamadı. {0}: {1} ", FHataKodu, FHataKoduSTR));
                }
                catch (Exception ex)
                {
                    FGenelIslemVar = false;
                    MessageBox.Show(String.Format("Çekmece açma isteği sırasında bir hata oluşdu. {0}", ex.Message));
                }
                finally
                {
                    FGenelIslemVar = false;
                }
            }
            else
            {
                if (FIslemKoduSTR != "")
                    MessageBox.Show(String.Format("Cihaz meşgul veya bağlantı yok! {0} yapılmakta", FIslemKoduSTR));
                else
                    MessageBox.Show("Cihaz meşgul veya bağlantı yok! Daha sonra yeniden deneyiniz.");
            }

        }

    }



}
