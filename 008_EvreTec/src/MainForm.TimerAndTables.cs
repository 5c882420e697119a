/*
 * Drives a fiscal device through the controller object from a WinForms timer. TimerSatisTick polls
 * for a command file, checks the device link and any open receipt, then dispatches on FIslemKodu
 * to sale sending, document start or cancel, or reading and writing the device's VAT, section and
 * receipt-limit tables. Paying or voiding a pending receipt goes through a modal payment form
 * whose choices come back in the Fharici* fields. FSatisIslemVar and FGenelIslemVar mark work in
 * progress, and a command only starts when FGenelIslemVar is clear. A command run resets both
 * flags in its finally or catch block and switches the timer back on.
 */
using System;
using System.Windows.Forms;
using System.IO;
using VCLClasses;
using System.Globalization;
using System.Threading;
using Arcelik.Okc.External;

namespace EvreTec
{
    public partial class MainForm : Form
    {
        #region ÖKC Özel Fonksiyonlar
        /// <summary>
        /// Logs in as administrator with the given password and keeps the device status in
        /// FOKCHataKodu, where 0 means success. On any other code, OKCHataKoduBilgiAyarla is called
        /// with it and a short message carrying FOKCHataKodu and FOKCHataKoduSTR is shown before
        /// false is returned. An exception also returns false, but with no message.
        /// </summary>
        private bool YoneticiGirisIslemleri(int AYoneticiSifresi)
        {
            try
            {
                ARStatus Ret = controller.loginAdmin(AYoneticiSifresi);
                FOKCHataKodu = (int)Ret;

                if (FOKCHataKodu == 0)
                    return true;

                OKCHataKoduBilgiAyarla(FOKCHataKodu, false);
                KisaMesajAyarla(false, string.Format("Yönetici girişi yapılamadı. {0}: {1}", FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                return false;
            }
            catch (Exception a)
            {
                return false;
            }
        }
        /// <summary>
        /// Copies the active-cashier fields read from the device into the FErp* fields and shows id
        /// and name in the status bar. The FErp* id and password are what
        /// KontrolluKasiyerGirisIslemi uses when it has to retry a login.
        /// </summary>
        public void KasiyerBilgiAyarla()
        {
            FErpKasiyerID = FAktifKasiyerID;
            FErpKasiyerSifresi = FAktifKasiyerPASS;
            FErpKasiyerAdi = FAktifKasiyerNAME;
            FErpKasiyerDURUMU = FAktifKasiyerDURUMU;
            StatusLabel1.Text = string.Format("Kasiyer: {0}-{1}", FErpKasiyerID.ToString(), FErpKasiyerAdi);
        }
        /// <summary>
        /// Makes sure a cashier is active on the device. It first asks for the active cashier; on
        /// success it stores it through KasiyerBilgiAyarla and returns whether the id is above 0.
        /// If that query fails, it tries a login with the stored FErp* id and password, reports a
        /// failed login without stopping, and asks again. Outside the catch the result is always
        /// cashierInfo.id &gt; 0, so an id of 0 counts as no cashier.
        /// </summary>
        public bool KontrolluKasiyerGirisIslemi()
        {
            try
            {
                CashierInfo cashierInfo = default(CashierInfo);
                ARStatus Ret = controller.getActiveCashier(ref cashierInfo);
                FOKCHataKodu = (int)Ret;

                if (FOKCHataKodu != 0)
                    OKCHataKoduBilgiAyarla(FOKCHataKodu, false);

                if (FOKCHataKodu == 0)
                {
                    FAktifKasiyerID = cashierInfo.id;
                    // NUL characters in descr are removed so the stored and displayed name carries
                    // no padding.
                    FAktifKasiyerNAME = cashierInfo.descr.Replace("\0", "");
                    FAktifKasiyerPASS = cashierInfo.password;
                    FAktifKasiyerDURUMU = (int)cashierInfo.status;
                    KasiyerBilgiAyarla();

                    return cashierInfo.id > 0;
                }

                // Reached only when the first query failed. A failed login is reported but does
                // not return, so the second query below still runs and decides the result.
                if (!KasiyerGirisIslemleri(FErpKasiyerID, FErpKasiyerSifresi))
                {
                    SonucMesajAyarla(true, true, string.Format("HATA=Kasiyer Girisi=Kasiyer girişi yapılamadı.{0}: {1}", FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                }

                Ret = controller.getActiveCashier(ref cashierInfo);
                FOKCHataKodu = (int)Ret;

                if (FOKCHataKodu != 0)
                    OKCHataKoduBilgiAyarla(FOKCHataKodu, false);


                if (FOKCHataKodu == 0)
                {
                    FAktifKasiyerID = cashierInfo.id;
                    FAktifKasiyerNAME = cashierInfo.descr.Replace("\0", "");
                    FAktifKasiyerPASS = cashierInfo.password;
                    FAktifKasiyerDURUMU = (int)cashierInfo.status;
                    KasiyerBilgiAyarla();

                    return cashierInfo.id > 0;
                }

                return cashierInfo.id > 0;
            }
            catch (Exception a)
            {
                return false;
            }
        }
        /// <summary>
        /// Writes the payment-changed notice to dosyaOdemeDegisti only when that file is absent, so
        /// repeated calls keep the first notice and never overwrite it.
        /// </summary>
        public void OdemeDegistiIslemleri()
        {
            TStringList aDosyaListe = new TStringList();
            if (!File.Exists(prjDosyaYollari.dosyaOdemeDegisti))
            {
                aDosyaListe.Add("Ödeme işlemlerinde değişiklik yapılmış. Lütfen ERP tarafında da düzenleme yapınız.");
                aDosyaListe.SaveToFile(prjDosyaYollari.dosyaOdemeDegisti);
            }
        }
        #region OKC Ödeme Fonksiyonlar
        /// <summary>
        /// Same flow as KontrolluSatisIptalTamamla, but it does not set FGenelIslemVar first. It
        /// also writes the payment-changed notice when the method differs.
        /// </summary>
        private bool HaricidenOdemeIslemi()
        {
            try
            {
                double toplam = 0;
                bool sonuc = true;
                // MStrPosOdemesi is emptied so it holds only this call's card amount;
                // FBelgeIptalEdildi is reset for the same reason.
                MStrPosOdemesi.Text = "";
                FBelgeIptalEdildi = false;

                // The receipt status goes into FSatisStatus and its statusCode is passed to
                // OKCSatisKoduBilgiAyarla. The checks below read FOKCHataKodu and FOKCSatisKodu,
                // not Ret.
                ARStatus Ret = controller.queryReceiptStatus(FOKCSatisReceiptID, ref FSatisStatus);
                OKCSatisKoduBilgiAyarla(FSatisStatus.statusCode);
                OKCHataKoduBilgiAyarla((int)Ret, true);

                if (FOKCHataKodu != 0)
                {
                    MessageBox.Show(string.Format("Kontrollü satış iptal/tamamla işlemi yapılamadı. {0}: {1}", FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                    return false;
                }

                // Status codes 4 and 5 go to payment; every other code voids the receipt in the
                // else branch.
                if (FOKCSatisKodu == 4 || FOKCSatisKodu == 5)
                {
                    toplam = 0;
                    Ret = controller.receiptSubtotal(FOKCSatisReceiptID, ref toplam, SubtotalType.RECEIPT_SUBTOTAL_NO_UNPAID);

                    // The form fills FhariciOdemeKodu, FhariciOdemeTutari and FhariciFisIptalEt
                    // only on OK, after zeroing them. A closed or cancelled form therefore leaves
                    // code and amount at 0 and lands in the give-up branch below.
                    CihazOdemeIslemleriFormu(DoubleToDecimal(toplam), FOKCSatisKodu);

                    if (FhariciOdemeKodu > 0 && FhariciOdemeTutari > 0 && !FhariciFisIptalEt)
                    {
                        // Payment code 3 goes through MStrKKartiPosOdeme with the amount staged as
                        // text in MStrPosOdemesi; any other positive code goes to
                        // OKCOdemeEkleDiger with the code and amount.
                        if (FhariciOdemeKodu == 3)
                        {
                            MStrPosOdemesi.Add(String.Format(FhariciOdemeTutari.ToString()));
                            sonuc = MStrKKartiPosOdeme();
                        }
                        else
                            sonuc = OKCOdemeEkleDiger(FhariciOdemeKodu, FhariciOdemeTutari);
                            
                        // The notice file is written only after a successful payment whose code
                        // differs from ForjOKCOdemeKodu. Example: ForjOKCOdemeKodu 1 and a form
                        // choice of 3 with a successful payment writes it; a ForjOKCOdemeKodu of 0
                        // never does.
                        if (sonuc && ForjOKCOdemeKodu > 0 && ForjOKCOdemeKodu != FhariciOdemeKodu)
                            OdemeDegistiIslemleri();
                    }
                    else
                    {
                        MessageBox.Show("Ödeme işleminden vazgeçildi. Fiş kapatılamadı.");
                        return false;
                    }
                    if (sonuc)
                    {
                        // CekmeceAc runs here only when FCekmeceDrm is 1; TimerSatisTick calls it
                        // before SATISGONDER when the value is 2.
                        if (FCekmeceDrm == 1)
                            CekmeceAc();

                        OKCEkranBilgiMesajiKapat();
                        MessageBox.Show("Ödeme işlemi tamamlandı. Fiş kapatıldı.");
                    }
                    else
                    {
                        MessageBox.Show("Pos ödeme işlemi tamamlanamadı. Fiş kapatılamadı.");
                        return false;
                    }
                }
                else
                {
                    // Void path: Ret from printReceiptVoid goes through OKCHataKoduBilgiAyarla and
                    // the message below reads FOKCHataKodu. The method returns true either way, so
                    // a failed void is shown to the user but not to the caller.
                    Ret = controller.printReceiptVoid();
                    OKCHataKoduBilgiAyarla((int)Ret, true);

                    OKCEkranBilgiMesajiKapat();
                    if (FOKCHataKodu == 0)
                    {
                        MessageBox.Show("Fiş iptal edildi.");
                    }
                    else
                    {
                        MessageBox.Show(string.Format("Fiş iptal edilemedi. {0}: {1}", FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are shown in a message box and return false. The finally block
                // repeats the reset, so both flags end false on every exit, including the returns
                // above.
                FBelgeIptalEdildi = false;
                FGenelIslemVar = false;
                MessageBox.Show(string.Format("Kontrollü satış iptal/tamamla işlemi yapılırken bir hata oluştu. Ex: {0}", ex.Message));
                return false;
            }
            finally
            {
                FBelgeIptalEdildi = false;
                FGenelIslemVar = false;
            }
        }

        /// <summary>
        /// Settles a receipt left open on the device: codes 4 and 5 are finished through the
        /// payment form, any other code is voided. FGenelIslemVar is set first so TimerSatisTick
        /// does not start a command meanwhile, and the finally block clears it on every exit.
        /// Returns false on a status query error or on a given-up or failed payment; status 5 and
        /// the void path return true, the void even when it failed.
        /// </summary>
        bool KontrolluSatisIptalTamamla()
        {
            FGenelIslemVar = true;
            try
            {
                double toplam = 0;
                bool sonuc = true;
                MStrPosOdemesi.Text = "";
                FBelgeIptalEdildi = false;

                ARStatus Ret = controller.queryReceiptStatus(FOKCSatisReceiptID, ref FSatisStatus);
                OKCSatisKoduBilgiAyarla(FSatisStatus.statusCode);
                OKCHataKoduBilgiAyarla((int)Ret, true);

                if (FOKCHataKodu != 0)
                {
                    MessageBox.Show(string.Format("Kontrollü satış iptal/tamamla işlemi yapılamadı. {0}: {1}", FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                    return false;
                }

                // Codes 4 and 5 are the payment cases; code 5 returns early below, so only code 4
                // reaches the payment form.
                if (FOKCSatisKodu == 4 || FOKCSatisKodu == 5)
                {
                    toplam = 0;

                    // Code 5 skips payment: only a result message is shown, the device message is
                    // closed and true is returned.
                    if (FOKCSatisKodu == 5)
                    {
                        // Only reached when FOKCSatisKodu is 5, so this check is always true;
                        // toplam is the unpaid amount, so nothing left unpaid means completed.
                        if (FOKCSatisKodu != 6 && !FBelgeIptalEdildi)
                        {
                            if (toplam <= 0)
                                MessageBox.Show(String.Format("{0} ödemesi tamamlandı.", GetBelgeTipiAciklamasi(FErpBelgeTipi)));
                            else
                                MessageBox.Show(String.Format("{0} ödemesi tamamlanamadı.", GetBelgeTipiAciklamasi(FErpBelgeTipi)));
                        }
                        OKCEkranBilgiMesajiKapat();
                        return true;
                    }

                    //Genel tutarı alınmalı
                    Ret = controller.receiptSubtotal(FOKCSatisReceiptID, ref toplam, SubtotalType.RECEIPT_SUBTOTAL_NO_UNPAID);

                    CihazOdemeIslemleriFormu(DoubleToDecimal(toplam), FOKCSatisKodu);

                    // Same rule as in HaricidenOdemeIslemi: a code and amount above 0 with no
                    // cancel request lead to payment, and code 3 goes to MStrKKartiPosOdeme. No
                    // payment-changed notice is written here.
                    if (FhariciOdemeKodu > 0 && FhariciOdemeTutari > 0 && !FhariciFisIptalEt)
                    {
                        if (FhariciOdemeKodu == 3)
                        {
                            MStrPosOdemesi.Add(String.Format(FhariciOdemeTutari.ToString()));
                            sonuc = MStrKKartiPosOdeme();
                        }
                        else
                            sonuc = OKCOdemeEkleDiger(FhariciOdemeKodu, FhariciOdemeTutari);
                    }
                    else
                    {
                        MessageBox.Show("Ödeme işleminden vazgeçildi. Fiş kapatılamadı.");
                        return false;
                    }
                    if (sonuc)
                    {
                        if (FCekmeceDrm == 1)
                            CekmeceAc();
                        
                        OKCEkranBilgiMesajiKapat();
                        MessageBox.Show("Ödeme işlemi tamamlandı. Fiş kapatıldı.");
                    }
                    else
                    {
                        MessageBox.Show("Pos ödeme işlemi tamamlanamadı. Fiş kapatılamadı.");
                        return false;
                    }
                }
                else
                {
                    // Unlike HaricidenOdemeIslemi, the device message is closed after the result
                    // box, not before it.
                    Ret = controller.printReceiptVoid();
                    OKCHataKoduBilgiAyarla((int)Ret, true);

                    if (FOKCHataKodu == 0)
                    {
                        MessageBox.Show("Fiş iptal edildi.");
                    }
                    else
                    {
                        MessageBox.Show(string.Format("Fiş iptal edilemedi. {0}: {1}", FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                    }
                    OKCEkranBilgiMesajiKapat();
                }

                return true;
            }
            catch (Exception ex)
            {
                FBelgeIptalEdildi = false;
                FGenelIslemVar = false;
                MessageBox.Show(string.Format("Kontrollü satış iptal/tamamla işlemi yapılırken bir hata oluştu. Ex: {0}", ex.Message));
                return false;
            }
            finally
            {
                FBelgeIptalEdildi = false;
                FGenelIslemVar = false;
            }
        }
        /// <summary>
        /// Shows FCihazOdemesi modally with the amount and status code and returns the user's
        /// choices through FhariciFisIptalEt, FhariciOdemeKodu and FhariciOdemeTutari. The three
        /// fields are reset first, so any dialog result other than OK leaves them at false, 0 and
        /// 0. Returns false only when the form asked to cancel the receipt, after reporting that;
        /// the callers in this file ignore the return value and read the fields.
        /// </summary>
        public bool CihazOdemeIslemleriFormu(decimal AOdemeToplami, int AOKCSatisKodu)
        {
            try
            {
                FhariciFisIptalEt = false;
                FhariciOdemeKodu = 0;
                FhariciOdemeTutari = 0;
                FCihazOdemesi aForm = new FCihazOdemesi();
                aForm.OdemeIlkIslemleri(AOdemeToplami, AOKCSatisKodu);
                UygulamaGizleGoster(1);
                if (aForm.ShowDialog(this) == DialogResult.OK)
                {
                    FhariciFisIptalEt = aForm.formFisIptalEt;
                    FhariciOdemeKodu = aForm.formOdemeKodu;
                    FhariciOdemeTutari = aForm.formOdemeTutari;

                    if (FhariciFisIptalEt)
                    {
                        SonucMesajAyarla(true, true, "HATA=HATA_SOR;Harici Ödeme=Fiş kullanıcı tarafından iptal edildi.");
                        return false;
                    }
                }
                return true;
            }
            finally
            {
            }

        }
        #endregion

        /// <summary>
        /// Clears both busy flags. TimerSatisTick calls it at the end of a command run, in its
        /// finally block, its catch block and its no-connection path, so the next tick can take a
        /// new command file.
        /// </summary>
        void KontrolDegiskenleriSifirla()
        {
            FSatisIslemVar = false;
            FGenelIslemVar = false;
        }

        #region Servistten Gelen İşlemler
        /// <summary>
        /// Timer handler that runs at most one command per tick. The first tick calls
        /// FormValuesObjeAyarla when no work is in progress. With a command file present, the
        /// device connected and FGenelIslemVar clear, it stops the timer, loads the command, checks
        /// and settles the receipt state, and lets FIslemKodu choose the action. The inner finally
        /// cleans up and restarts the timer, so every early return still passes through it.
        /// </summary>
        private void TimerSatisTick(object sender, EventArgs e)
        {
            try
            {
                string sonuc = "";

                if (FIlkAcilis && !FSatisIslemVar && !FGenelIslemVar)
                {
                    FIlkAcilis = false;
                    FormValuesObjeAyarla();
                }
                else
                {
                    // With a command file waiting, no device link and nothing in progress, the
                    // command is answered with a BAGLANTIYOK error and cleaned up at once.
                    if (File.Exists(prjDosyaYollari.dosyaIslemKodu))
                        if (!GetCihazBaglantiDurumu() && !FSatisIslemVar && !FGenelIslemVar)
                        {
                            SonucMesajAyarla(true, true, "HATA=BAGLANTIYOK=ÖKC bağlantısı mevcut değil.");
                            IslemSonrasiTemizlik();
                        }
                }
                // Cleared unconditionally, so FormValuesObjeAyarla gets only the first tick; if
                // work was in progress then, it is not called later.
                FIlkAcilis = false;


                if (GetCihazBaglantiDurumu() && !FGenelIslemVar)
                {
                    if (File.Exists(prjDosyaYollari.dosyaIslemKodu))
                    {

                        try
                        {
                            FSatisIslemVar = true;
                            // The timer is stopped while a command runs so ticks do not overlap;
                            // the finally block below turns it back on.
                            timerSatis.Enabled = false;
                            // When IslemKoduDoyasiYukle returns false nothing is dispatched, but
                            // the finally block still cleans up and restarts the timer.
                            if (IslemKoduDoyasiYukle())
                            {
                                SatisLogKaydi(true, false, "Satış işlemi başlatıldı.");
                                FKontrol = true;
                                //Kontrollü Satış Başlangıcında var olan açık fiş kontrolü yapılmakta
                                if (!OKCSatisDurumuKontrolu("Satış öncesi"))
                                    return;

                                // FKasiyerGirisYap is consumed once per command; the cashier check
                                // runs only for status codes 0, 1, 3, 5 and 6, so not for 2 or 4.
                                if (FKasiyerGirisYap)
                                {
                                    FKasiyerGirisYap = false;
                                    if (FOKCSatisKodu == 0 || FOKCSatisKodu == 1 || FOKCSatisKodu == 3 || FOKCSatisKodu == 5 || FOKCSatisKodu == 6)
                                        KontrolluKasiyerGirisIslemi();
                                }

                                // Code 4 with a subtotal above 0 blocks the command: the info
                                // screen is shown, the status is read again, and the command ends
                                // with HATA if the code is still 4 or with a TAMAM note otherwise.
                                // A subtotal of 0 or less resets the code to 0 so dispatch below
                                // proceeds as for code 0.
                                if (FOKCSatisKodu == 4)
                                {
                                    double toplam = 0;
                                    ARStatus Ret = controller.receiptSubtotal(FOKCSatisReceiptID, ref toplam, SubtotalType.RECEIPT_SUBTOTAL_NO_UNPAID);

                                    if (toplam > 0)
                                    {
                                        FBilgiEkrani aForm = new FBilgiEkrani();
                                        aForm.IslemTipi = 1;
                                        aForm.OdemeIlkIslemleri();
                                        UygulamaGizleGoster(1);
                                        if (aForm.ShowDialog(this) == DialogResult.OK)
                                        {
                                            if (!OKCSatisDurumuKontrolu("Bilgi ekranı sonrası"))
                                                return;

                                            if (FOKCSatisKodu == 4)
                                            {
                                                sonuc = "HATA=Bilgi Ekranı=Ödemesi tamamlanmamış satiş mevcut. İşlemi cihazdan tamamlayınız.";
                                                SonucMesajAyarla(true, true, sonuc);
                                                return;
                                            }
                                            else
                                            {
                                                SonucMesajAyarla(true, true, String.Format("TAMAM=Bilgi Ekranı=Önceki {0} ödemesi tamamlanmış.", GetBelgeTipiAciklamasi(FErpBelgeTipi)));
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            SonucMesajAyarla(true, true, String.Format("HATA=Bilgi Ekranı=Bilgi ekranı işleminde vazgeçtiniz."));
                                            return;
                                        }
                                    }
                                    else
                                        FOKCSatisKodu = 0;
                                }

                                SatisLogKaydi(false, false, "Cihaz kontrolleri tamamlandı.");

                                // Dispatch runs for any non-negative code other than 4; a negative
                                // FOKCSatisKodu skips every action but still goes through the
                                // finally block.
                                if (FOKCSatisKodu >= 0 && FOKCSatisKodu != 4)
                                {
                                    textboxLog.Clear();
                                    IslemOncesiTemizlik();

                                    if (FIslemKodu == "SATISGONDER")
                                    {
                                        // CekmeceAc runs before the sale is sent only when
                                        // FCekmeceDrm is 2.
                                        if (FCekmeceDrm == 2)
                                            CekmeceAc();

                                        SatisGonderimIslemleri();
                                    }
                                    else if (FKontrol && FIslemKodu == "BELGEBASLAT")
                                    {
                                        // For codes 2 and 3 the existing document is cancelled
                                        // first and OKCSatisDurumuKontrolu runs again before the
                                        // 0, 1, 5, 6 test below reads FOKCSatisKodu. A failed
                                        // cancel ends the command with HATA.
                                        if (FOKCSatisKodu == 3 || FOKCSatisKodu == 2)
                                        {
                                            if (!BelgeFisFaturaIptal(false, false))
                                            {
                                                sonuc = "HATA=Belge Başlat=Önceki ödemesi tamamlanmamış satış iptal edilemedi. Satışı cihazdan iptal edip yeniden gönderiniz.";
                                                SonucMesajAyarla(true, true, sonuc);
                                                return;
                                            }
                                            if (!OKCSatisDurumuKontrolu("Belge başlatma öncesi"))
                                                return;
                                        }

                                        // Only codes 0, 1, 5 and 6 start a new document; any other
                                        // code here is answered as already started, with TAMAM
                                        // rather than HATA.
                                        if (FOKCSatisKodu == 0 || FOKCSatisKodu == 1 || FOKCSatisKodu == 5 || FOKCSatisKodu == 6)
                                        {
                                            if (BelgeFisFaturaBaslat())
                                            {
                                                SonucMesajAyarla(true, true, string.Format("TAMAM=Belge Başlatma={0}: {1} başlatıldı.", FOKCHataKodu.ToString(), GetBelgeTipiAciklamasi(FErpBelgeTipi)));
                                                return;
                                            }
                                            else
                                            {
                                                SonucMesajAyarla(true, true, string.Format("HATA=Belge Başlatma={0} başlatılamadı. {1}: {2}", GetBelgeTipiAciklamasi(FErpBelgeTipi), FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            SonucMesajAyarla(true, true, "TAMAM=Belge Başlatma=Belge daha önceden başlatılmış.");
                                            return;
                                        }
                                    }
                                    else if (FKontrol && FIslemKodu == "BELGEIPTAL")
                                    {
                                        // BELGEIPTAL cancels only for codes 2 and 3; any other
                                        // code gets TAMAM with a nothing-to-cancel note.
                                        if (FOKCSatisKodu == 3 || FOKCSatisKodu == 2)
                                        {
                                            if (!BelgeFisFaturaIptal(false, false))
                                            {
                                                SonucMesajAyarla(true, true, string.Format("HATA=Belge İptal=Belge iptal edilemedi. {0}: {1}", FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                                                return;
                                            }
                                            else
                                            {
                                                SonucMesajAyarla(true, true, string.Format("TAMAM=Belge İptal={0} iptali başarılı.", GetBelgeTipiAciklamasi(FErpBelgeTipi)));
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            SonucMesajAyarla(true, true, "TAMAM=Belge İptal=İptal edilecek belge bulunamadı.");
                                            return;
                                        }
                                    }
                                    else if (FKontrol && FIslemKodu == "KDVBILGILERIAL")
                                        GetKDVBilgileriAl();
                                    else if (FKontrol && FIslemKodu == "KISIMBILGILERIAL")
                                        GetKisimBilgileriAl();
                                    else if (FKontrol && FIslemKodu == "KDVBILGILERIGONDER")
                                        SetKDVBilgileri();
                                    else if (FKontrol && FIslemKodu == "KISIMBILGILERIGONDER")
                                        SetKisimBilgileri();
                                    else if (FKontrol && FIslemKodu == "FISLIMITIAL")
                                        GetFisLimitiBilgileriAl();
                                }

                            }
                        }
                        finally
                        {
                            // Runs on every exit from the command block, including the early
                            // returns: cleanup, a closing log entry if anything was logged,
                            // removal of dosyaFatura after SATISGONDER, flag reset and timer
                            // restart.
                            IslemSonrasiTemizlik();
                            if (MStrSatisLog.Text.Trim() != "")
                                SatisLogKaydi(false, true, "Satış sonrası işlemler tamamlandı.");

                            if (FIslemKodu == "SATISGONDER" && File.Exists(prjDosyaYollari.dosyaFatura))
                                File.Delete(prjDosyaYollari.dosyaFatura);

                            KontrolDegiskenleriSifirla();
                            timerSatis.Enabled = true;
                        }

                    }
                }
                else
                {
                    // Device not connected: a waiting command gets a BAGLANTIYOK error only when
                    // nothing is in progress and FBaglantiDrm is false. The timer is not touched
                    // here because this path never stopped it.
                    if (File.Exists(prjDosyaYollari.dosyaIslemKodu) && !FSatisIslemVar && !FGenelIslemVar && !FBaglantiDrm)
                    {
                        SonucMesajAyarla(true, true, "HATA=BAGLANTIYOK=ÖKC bağlantısı yok.");
                        IslemSonrasiTemizlik();
                        KontrolDegiskenleriSifirla();
                        if (MStrSatisLog.Text.Trim() != "")
                            SatisLogKaydi(false, true, "Satış sonrası işlemler tamamlandı.");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception reaches here, including one from inside the command block after
                // its finally has already run; the same cleanup steps then run again, ending with
                // the timer switched on.
                SonucMesajAyarla(true, true, string.Format("HATA=Timer Satış=Uygulama başlangiç işlemlerinde hata oluştu. ex: {0}", ex.Message));
                IslemSonrasiTemizlik();
                if (MStrSatisLog.Text.Trim() != "")
                    SatisLogKaydi(false, true, String.Format("Satış işlemi bir hata ile karşılaştı. Ex: {0}", ex.Message));

                if (FIslemKodu == "SATISGONDER" && File.Exists(prjDosyaYollari.dosyaFatura))
                    File.Delete(prjDosyaYollari.dosyaFatura);

                KontrolDegiskenleriSifirla();
                timerSatis.Enabled = true;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Uppercases text with Turkish casing by switching the thread's CurrentCulture to tr-TR
        /// around ToUpper and restoring the previous culture afterwards. Example: "kisim" becomes
        /// "KİSİM" with a dotted capital I, where invariant casing gives "KISIM".
        /// </summary>
        private string FixTurkishUpperCase(string text)
        {
            CultureInfo culturebackup = Thread.CurrentThread.CurrentCulture;
            CultureInfo newCulture = new CultureInfo("tr-TR");

            Thread.CurrentThread.CurrentCulture = newCulture;
            string upper = text.ToUpper();
            Thread.CurrentThread.CurrentCulture = culturebackup;
            return upper;
        }

        #region KDV KİSİM İŞLEMLERİ
        #region ÖKC'den Liste Get. KDV Kısım
        /// <summary>
        /// Reads the device's section table and writes one line per section to dosyaKisimListesi as
        /// id;descr;vatId;price;limit, with NULs removed from descr and numbers written by their
        /// default ToString. The TAMAM message is sent after a successful read even when no section
        /// came back. A device error or exception reports HATA and returns false.
        /// </summary>
        private bool GetKisimBilgileriAl()
        {
            try
            {
                KisaMesajAyarla(false, string.Format("Kısım bilgileri alım işlemi yapılıyor."));
                IslemBaslamaBitirmeAyarlari("BASLA");


                SectionsTable sectionsTable = default(SectionsTable);
                ARStatus Ret = controller.getSectionsTable(ref sectionsTable);
                OKCHataKoduBilgiAyarla((int)Ret, false);
                
                string aSatir = "";
                MStrKisimListesi.Text = "";
                if (FOKCHataKodu == 0)
                {
                    // section_count sets how many entries of section are read; a count of 0 leaves
                    // the list empty.
                    for (int i = 0; i < sectionsTable.section_count; i++)
                    {
                        aSatir = string.Format("{0};{1};{2};{3};{4}",
                            sectionsTable.section[i].sectionId.ToString(), sectionsTable.section[i].descr.Replace("\0", ""), sectionsTable.section[i].vatId.ToString(),
                            sectionsTable.section[i].price.ToString(), sectionsTable.section[i].limit.ToString());
                        MStrKisimListesi.Add(aSatir);
                    }
                    

                    // Saving only a non-empty list means a device with no sections leaves any
                    // earlier dosyaKisimListesi in place.
                    if (MStrKisimListesi.Count > 0)
                        MStrKisimListesi.SaveToFile(prjDosyaYollari.dosyaKisimListesi);

                    SonucMesajAyarla(true, true, "TAMAM=Kısım Bilgileri=Kısım tanım bilgileri alındı.");
                    IslemBaslamaBitirmeAyarlari("BITIR");
                    return true;
                }
                SonucMesajAyarla(true, true, string.Format("HATA=Kısım Bilgileri=Kısım tanım bilgileri alınamadı. {0}: {1}", FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                IslemBaslamaBitirmeAyarlari("BITIR");
                return false;
            }
            catch (Exception ex)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=Kısım Bilgileri=Kısım bilgileri alınırken bir hata oluştu. ex: {0}", ex.Message));
                IslemBaslamaBitirmeAyarlari("Exception");
                return false;
            }
        }
        #endregion

        #region ÖKC'e Liste Gönder. KDV Kısım
        /// <summary>
        /// Sends section definitions from dosyaEslestirmeler to the device. Each non-empty line
        /// whose first field is "02" is split with FAyracVirgul and read by position: field 2 code,
        /// 3 name, 4 price, 5 VAT code, 6 limit; field 1 is not read. Rows go in file order, and
        /// the first device error stops the run with HATA, leaving earlier rows already sent. A row
        /// with fewer than seven fields throws into the catch.
        /// </summary>
        private bool SetKisimBilgileri()
        {
            try
            {
                KisaMesajAyarla(false, string.Format("Kısım bilgileri gönderim işlemi yapılıyor."));
                IslemBaslamaBitirmeAyarlari("BASLA");
                string aSatir = "";
                string Metin = "";
                if (File.Exists(prjDosyaYollari.dosyaEslestirmeler))
                {
                    TStringList aDosyaListe = new TStringList();
                    aDosyaListe.LoadFromFile(prjDosyaYollari.dosyaEslestirmeler);

                    for (int i = 0; i < aDosyaListe.Count; i++)
                    {
                        aSatir = aDosyaListe[i].Trim();
                        aSatir = aSatir.Replace("\0", "");
                        // A blank line splits into one empty field, so FSatirKodu is empty and the
                        // line is skipped.
                        FSatirKodu = aSatir.Trim().Split(FAyracVirgul)[0];

                        if (aSatir != "" && FSatirKodu == "02")
                        {
                            setKisimKodu = StrToIntDef(aSatir.Trim().Split(FAyracVirgul)[2], 0);
                            setKisimAdi = aSatir.Trim().Split(FAyracVirgul)[3];
                            // StrToIntDef and StrToDecimalDef are called with 0 as their fallback
                            // argument for each numeric field.
                            setKisimFiyati = StrToDecimalDef(aSatir.Trim().Split(FAyracVirgul)[4], 0);
                            setKisimKDVKodu = StrToIntDef(aSatir.Trim().Split(FAyracVirgul)[5], 0);
                            setKisimLimiti = StrToDecimalDef(aSatir.Trim().Split(FAyracVirgul)[6], 0);

                            Metin = string.Format("{0}-{1}", setKisimKodu.ToString(), setKisimAdi);
                            // Price and limit go from decimal back to text with ToString and are
                            // parsed again as double for setSectionTable; the code is cast to
                            // SectionID.
                            ARStatus Ret = controller.setSectionTable(setKisimAdi, (SectionID)setKisimKodu,  StrToDoubleDef(setKisimFiyati.ToString(), 0), setKisimKDVKodu,  StrToDoubleDef(setKisimLimiti.ToString(), 0));
                            OKCHataKoduBilgiAyarla((int)Ret, false);

                            if (FOKCHataKodu != 0)
                            {
                                SonucMesajAyarla(true, true, string.Format("HATA=Kısım Ekle=({0}) Kısım bilgisi eklenemedi. {1}: {2}", Metin, FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    SonucMesajAyarla(true, true, string.Format("HATA=Kısım Ekle=Kısım bilgisi dasyası bulunamadı. {0}", prjDosyaYollari.dosyaEslestirmeler));
                    return false;
                }
                SonucMesajAyarla(true, true, "TAMAM=Kısım Ekle=Kısım bilgileri cihaza eklendi.");
                return true;
            }
            catch (Exception ex)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=Kısım Ekle=Kısım bilgileri ekleninken bir hata oluştu. ex: {0}", ex.Message));
                IslemBaslamaBitirmeAyarlari("Exception");
                return false;
            }
            finally
            {
                // Runs on every exit, so after an exception IslemBaslamaBitirmeAyarlari is called
                // with "Exception" and then with "BITIR".
                IslemBaslamaBitirmeAyarlari("BITIR");
            }
        }
        #endregion

        #region ÖKC'den Liste Getir. KDV Tanım
        /// <summary>
        /// Reads the device's VAT table and writes vatId;vatRate lines to dosyaKDVListesi,
        /// following the same steps as GetKisimBilgileriAl: the file is written only for a
        /// non-empty table, and a device error or exception returns false with a HATA message.
        /// </summary>
        private bool GetKDVBilgileriAl()
        {
            try
            {
                KisaMesajAyarla(false, string.Format("KDV bilgileri alım işlemi yapılıyor."));
                IslemBaslamaBitirmeAyarlari("BASLA");

                VatsTable vatsTable = default(VatsTable);
                ARStatus Ret = controller.getVATsTable(ref vatsTable);
                OKCHataKoduBilgiAyarla((int)Ret, false);
                
                string aSatir = "";
                MStrKDVListesi.Text = "";
                if (FOKCHataKodu == 0)
                {
                    // vat_count sets how many entries of vat are read.
                    for (int i = 0; i < vatsTable.vat_count; i++)
                    {
                        aSatir = string.Format("{0};{1}",
                            vatsTable.vat[i].vatId.ToString(), vatsTable.vat[i].vatRate.ToString());

                        MStrKDVListesi.Add(aSatir);
                    }
                    
                    if (MStrKDVListesi.Count > 0)
                        MStrKDVListesi.SaveToFile(prjDosyaYollari.dosyaKDVListesi);

                    SonucMesajAyarla(true, true, "TAMAM=KDV Bilgileri=KDV tanım bilgileri alındı.");
                    IslemBaslamaBitirmeAyarlari("BITIR");
                    return true;
                }
                SonucMesajAyarla(true, true, string.Format("HATA=KDV Bilgileri=KDV tanım bilgileri alınamadı. {0}: {1}", FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                IslemBaslamaBitirmeAyarlari("BITIR");
                return false;
            }
            catch (Exception ex)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=KDV Bilgileri=KDV bilgileri alınırken bir hata oluştu. ex: {0}", ex.Message));
                IslemBaslamaBitirmeAyarlari("Exception");
                return false;
            }
        }
        #endregion
        #region ÖKC'den Liste Getir. Fiş Limiti
        /// <summary>
        /// Reads the receipt limit from the device and saves it as the only line of
        /// dosyaFisLimitiListesi, emptying MStrGenelListesi first. The double is written with the
        /// current culture, so a limit of 1500.5 becomes "1500,5" under tr-TR.
        /// </summary>
        private bool GetFisLimitiBilgileriAl()
        {
            try
            {
                KisaMesajAyarla(false, string.Format("Fiş Limiti bilgileri alım işlemi yapılıyor."));
                IslemBaslamaBitirmeAyarlari("BASLA");
                double aFisLimiti = 0;

                ARStatus Ret = controller.getReceiptLimit(ref aFisLimiti);
                OKCHataKoduBilgiAyarla((int)Ret, false);

                MStrGenelListesi.Text = "";
                if (FOKCHataKodu == 0)
                {
                    MStrGenelListesi.Add(aFisLimiti.ToString());

                    if (MStrGenelListesi.Count > 0)
                        MStrGenelListesi.SaveToFile(prjDosyaYollari.dosyaFisLimitiListesi);

                    SonucMesajAyarla(true, true, "TAMAM=Fiş Limiti Bilgileri=Fiş Limiti alındı.");
                    IslemBaslamaBitirmeAyarlari("BITIR");
                    return true;
                }
                SonucMesajAyarla(true, true, string.Format("HATA=Fiş Limiti Bilgileri=Fiş Limiti alınamadı. {0}: {1}", FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                IslemBaslamaBitirmeAyarlari("BITIR");
                return false;
            }
            catch (Exception ex)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=Fiş Limiti Bilgileri=Fiş Limiti alınırken bir hata oluştu. ex: {0}", ex.Message));
                IslemBaslamaBitirmeAyarlari("Exception");
                return false;
            }
        }
        #endregion

        #region ÖKC'e Liste Gönder. KDV Tanım
        /// <summary>
        /// Sends VAT rates from dosyaEslestirmeler to the device. Each non-empty line whose first
        /// field is "01" gives the VAT code in field 2 and the rate in field 3. Rows go in file
        /// order and the first device error stops the run with HATA; a missing file returns false,
        /// and the finally block ends every run with BITIR.
        /// </summary>
        private bool SetKDVBilgileri()
        {
            try
            {
                KisaMesajAyarla(false, string.Format("KDV bilgileri gönderim işlemi yapılıyor."));
                IslemBaslamaBitirmeAyarlari("BASLA");
                string aSatir = "";
                string Metin = "";

                if (File.Exists(prjDosyaYollari.dosyaEslestirmeler))
                {
                    TStringList aDosyaListe = new TStringList();
                    aDosyaListe.LoadFromFile(prjDosyaYollari.dosyaEslestirmeler);

                    for (int i = 0; i < aDosyaListe.Count; i++)
                    {
                        aSatir = aDosyaListe[i].Trim();
                        aSatir = aSatir.Replace("\0", "");
                        FSatirKodu = aSatir.Trim().Split(FAyracVirgul)[0];

                        // Lines of other kinds, such as the "02" rows read by SetKisimBilgileri,
                        // are skipped here.
                        if (aSatir != "" && FSatirKodu == "01")
                        {
                            setKDVKodu = StrToIntDef(aSatir.Trim().Split(FAyracVirgul)[2], 0);
                            setKDVOrani = StrToDecimalDef(aSatir.Trim().Split(FAyracVirgul)[3], 0);

                            Metin = string.Format("{0}-{1}", setKDVKodu.ToString(), setKDVOrani.ToString());
                            // The rate goes from decimal back to text and is parsed again as
                            // double for setVATTable; the code is cast to VatID.
                            ARStatus Ret = controller.setVATTable((VatID)setKDVKodu, StrToDoubleDef(setKDVOrani.ToString(), 0));
                            OKCHataKoduBilgiAyarla((int)Ret, false);

                            if (FOKCHataKodu != 0)
                            {
                                SonucMesajAyarla(true, true, string.Format("HATA=KDV Ekle=({0}) KDV bilgisi eklenemedi. {1}: {2}", Metin, FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    SonucMesajAyarla(true, true, string.Format("HATA=KDV Ekle=KDV bilgisi dasyası bulunamadı. {0}", prjDosyaYollari.dosyaEslestirmeler));
                    return false;
                }
                SonucMesajAyarla(true, true, "TAMAM=KDV Ekle=KDV bilgileri cihaza eklendi.");
                return true;
            }
            catch (Exception ex)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=KDV Ekle=KDV bilgileri ekleninken bir hata oluştu. ex: {0}", ex.Message));
                IslemBaslamaBitirmeAyarlari("Exception");
                return false;
            }
            finally
            {
                IslemBaslamaBitirmeAyarlari("BITIR");
            }
        }
        #endregion
        #endregion
    }
}
