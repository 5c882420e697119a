/*
 * Drives a fiscal device through GMPSmartDLL for three jobs: a button that cancels the open
 * receipt, two builders of bank payment requests (refund and cancel), and a timer that polls for a
 * command file and dispatches the command it names. The flags FGenelIslemVar, FSatisIslemVar and
 * FBagimsizFisIptali are shared by the button and the timer so that only one device job runs at a
 * time. Each entry point sets its busy flag before talking to the device and clears it in a
 * finally block. The timer also disables itself while it works and re-enables itself on every exit
 * path.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Text;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;

namespace RalteBex
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Cancels whatever receipt is open on the device, only when the DLL and device load
        /// succeeded and no sale or general operation is running. Otherwise it shows why it
        /// refused.
        /// </summary>
        private void BtnSatisIptalClick(object sender, EventArgs e)
        {
            if (FDLLDurumu && FLoadDurumu && !FSatisIslemVar && !FGenelIslemVar)
            {
                try
                {
                    // FBagimsizFisIptali is raised here and the timer checks it before dispatching
                    // commands, so the timer stays idle for the whole cancel.
                    FGenelIslemVar = true;
                    FBaglantiKoptu = false;
                    textboxLog.Clear();
                    FBelgeIptalEdildi = false;
                    FBagimsizFisIptali = true;

                    FSonucKodu = 0;

                    // FP3_Start fills this handle by reference, and it becomes
                    // ActiveTransactionHandle once the start is not aborted for a lost connection.
                    UInt64 pTransactionHandle = 0;
                    // Start a new transaction
                    FSonucKodu = GMPSmartDLL.FP3_Start(CurrentInterface, ref pTransactionHandle, isBackground, GetUniqueIdByInterface(CurrentInterface),
                          0x18, null, 0, null, 0, Globals.WAIT_TIMEOUT);
                    // FBaglantiKoptu was cleared just before FP3_Start, so only a disconnect
                    // flagged during that call aborts here. Like the other returns in this try, it
                    // still runs the finally block, which clears the busy flags.
                    if (FBaglantiKoptu)
                    {
                        HataKoduDurumuAyarla(FSonucKodu, true);
                        MessageBox.Show(String.Format("Fiş iptal işlemi başlatılamadı. {0}: {1}", FSonucKodu.ToString(), FSonucKoduSTR));
                        return;
                    }

                    ActiveTransactionHandle = pTransactionHandle;
                    // Only these two result codes lead to cancelling a receipt through
                    // OdemeVarkenFisIptali. Any other code, including 0, takes the else branch,
                    // which closes the transaction and reports that there is no receipt to cancel.
                    if (FSonucKodu == 2080u || FSonucKodu == 2317u)
                    {
                        if (!OdemeVarkenFisIptali(false))
                        {
                            HataKoduDurumuAyarla(FSonucKodu, true);
                            MessageBox.Show(String.Format("Fiş iptal işlemi yapılamadı. {0}: {1}", FSonucKodu.ToString(), FSonucKoduSTR));
                            return;
                        }

                        TutarObjeTemizle();
                        if (panelTutarBilgileri.Visible) panelTutarBilgileri.Visible = false;
                        MessageBox.Show("Fiş iptal işlemi tamamlandı.");
                    }
                    else
                    {
                        // The handle is read again from the interface rather than reusing the
                        // value FP3_Start returned.
                        pTransactionHandle = GetTransactionHandle(CurrentInterface);

                        FSonucKodu = GMPSmartDLL.FP3_Close(CurrentInterface, pTransactionHandle, Globals.WAIT_TIMEOUT);
                        if (FSonucKodu != 0)
                        {
                            HataKoduDurumuAyarla(FSonucKodu, false);
                            MessageBox.Show(String.Format("HATA=Hata=Kontrollü Satış Tamamlama/İptal İşlemi yapılamadı. {0}: {1}", FSonucKodu.ToString(), FSonucKoduSTR));
                            return;
                        }
                        // The active handle is zeroed only after FP3_Close returned 0; a failed
                        // close returns earlier and keeps the handle.
                        ActiveTransactionHandle = 0;
                        MessageBox.Show(String.Format("HATA=Hata=Kontrollü Satış Tamamlama/İptal İşlemi yapılacak fiş yok. {0}: {1}", FSonucKodu.ToString(), FSonucKoduSTR));
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("Satış iptal işleminde bir hata oluştu. {0}", ex.Message));
                    FBagimsizFisIptali = false;
                    FBelgeIptalEdildi = false;
                    FGenelIslemVar = false;
                }
                finally
                {
                    FBagimsizFisIptali = false;
                    FBelgeIptalEdildi = false;
                    FGenelIslemVar = false;
                }
            }
            else
            {
                // The checks run in a fixed order: load failure first, then DLL failure, then the
                // busy message. When FIslemKoduSTR is non-empty, the busy message names the
                // running operation.
                if (!FLoadDurumu)
                    MessageBox.Show("Cihaz load işleminde sorun meyadana gelmiş. Lütfen Uygulamayı kapatıp açınız.");
                else if (!FDLLDurumu)
                    MessageBox.Show("Cihaz DLL yüklemesinde sorun meyadana gelmiş. Lütfen Uygulamayı kapatıp açınız.");
                else if (FIslemKoduSTR != "")
                    MessageBox.Show(String.Format("Cihaz meşgul! {0} yapılmakta", FIslemKoduSTR));
                else
                    MessageBox.Show("Cihaz meşgul! Daha sonra yeniden deneyiniz.");
            }
        }

        /// <summary>
        /// Only prepares a refund request; unlike BankaIptalIslemi, it makes no refund call to the
        /// device. On any failure it returns false with the reason in FRaporHataMesaji. On success
        /// the request carries the chosen bank, the payment type and the converted amount.
        /// </summary>
        private bool BankaIadeIslemi(ref ST_PAYMENT_REQUEST AStPaymentRequest)
        {
            Byte pNumberOfPaymentAppInfo = 0;
            Byte pNumberOfFoundPaymentApps = 0;
            // The array size matches the maximum count of 24 passed to
            // FP3_GetPaymentApplicationInfo below.
            ST_PAYMENT_APPLICATION_INFO[] pPaymentApp = new ST_PAYMENT_APPLICATION_INFO[24];

            if (nmrKKartTutari.Value <= 0)
            {
                FRaporHataMesaji = "Lütfen işlem tutarı belirtiniz.";
                return false;
            }

            FSonucKodu = Json_GMPSmartDLL.FP3_GetPaymentApplicationInfo(CurrentInterface, ref pNumberOfPaymentAppInfo, ref pNumberOfFoundPaymentApps, ref pPaymentApp, 24);
            if (FSonucKodu != 0)
            {
                HataKoduDurumuAyarla(FSonucKodu, false);
                FRaporHataMesaji = String.Format("iade işlemi yapılamadı. {0}: {1}", FSonucKodu.ToString(), FSonucKoduSTR);
                return false;
            }
            // A successful call can still report zero applications, and that case is refused
            // separately.
            if (pNumberOfFoundPaymentApps == 0)
            {
                FRaporHataMesaji = "ÖKC üzerinde ödeme uygulaması bulunamadı.";
                return false;
            }

            DialogResult DlgResult;
            PaymentAppForm frmDialog = new PaymentAppForm(pNumberOfFoundPaymentApps, pPaymentApp);
            DlgResult = frmDialog.ShowDialog();
            // Closing the dialog without OK and pressing OK with no selection give different
            // messages.
            if (DlgResult != DialogResult.OK)
            {
                FRaporHataMesaji = "Banka seçimi yapılmadan işleme davam edilemez.";
                return false;
            }

            if (frmDialog.pstPaymentApplicationInfoSelected == null)
            {
                FRaporHataMesaji = "Öncelikle bir banka seçiniz.";
                return false;
            }

            if (frmDialog.pstPaymentApplicationInfoSelected.u16BKMId.Equals(null))
                AStPaymentRequest.bankBkmId = 0;
            else
                AStPaymentRequest.bankBkmId = frmDialog.pstPaymentApplicationInfoSelected.u16BKMId;

            AStPaymentRequest.typeOfPayment = 17u;
            // The form amount is converted by OKCTutarAyarlaUINT with a factor of 100 and then
            // narrowed to UInt32 for the request.
            AStPaymentRequest.payAmount = (UInt32)OKCTutarAyarlaUINT(nmrKKartTutari.Value, 100);
            AStPaymentRequest.payAmountCurrencyCode = 949;

            return true;
        }

        /// <summary>
        /// Validates the form fields, builds a cancel request and sends it at once with
        /// FP3_FunctionBankingRefund. It returns true only when the device result is 0.
        /// </summary>
        private bool BankaIptalIslemi(ref ST_PAYMENT_REQUEST AStPaymentRequest)
        {
            // Checks run in order (amount, terminal ID, batch, STAN), and the first empty field is
            // the only one reported.
            if (nmrKKartTutari.Value <= 0)
            {
                FRaporHataMesaji = "Lütfen işlem tutarı belirtiniz.";
                return false;
            }
            if (editTerminalID.Text.Length == 0)
            {
                FRaporHataMesaji = "Lütfen Terminal ID belirtiniz.";
                return false;
            }
            if (editBatchNo.Text.Length == 0)
            {
                FRaporHataMesaji = "Lütfen Batch No belirtiniz.";
                return false;
            }
            if (editStanNo.Text.Length == 0)
            {
                FRaporHataMesaji = "Lütfen Stan No belirtiniz.";
                return false;
            }

            AStPaymentRequest.typeOfPayment = 28u;
            AStPaymentRequest.subtypeOfPayment = 0u;
            AStPaymentRequest.payAmount = (UInt32)OKCTutarAyarlaUINT(nmrKKartTutari.Value, 100);
            AStPaymentRequest.payAmountCurrencyCode = 949;
            AStPaymentRequest.bankBkmId = 0;
            // The bank id is the text before the first '-' of the combo entry, so "62-Bank" yields
            // 62. An empty combo leaves the 0 set on the line above, and 0 is also the default
            // passed to the parser.
            if (ComboBankaList.Text.Length > 0) AStPaymentRequest.bankBkmId = StrToUInt16Def(ComboBankaList.Text.Trim().Split('-')[0], 0);
            AStPaymentRequest.terminalId = Encoding.Default.GetBytes(editTerminalID.Text);
            AStPaymentRequest.batchNo = StrToUIntDef(editBatchNo.Text, 0);
            AStPaymentRequest.stanNo = StrToUIntDef(editStanNo.Text, 0);
            AStPaymentRequest.rawData = Encoding.Default.GetBytes("RawData from external application for the payment application");
            // The length is the byte count of the encoded rawData, not the character count of the
            // source string, so both fields stay consistent.
            AStPaymentRequest.rawDataLen = (UInt16)AStPaymentRequest.rawData.Length;
            // The request is passed by reference with a 120000 timeout argument, so the caller's
            // struct is the one the DLL sees.
            FSonucKodu = Json_GMPSmartDLL.FP3_FunctionBankingRefund(CurrentInterface, ref AStPaymentRequest, 120000);
            if (FSonucKodu == 0) return true;

            HataKoduDurumuAyarla(FSonucKodu, false);
            FRaporHataMesaji = FSonucKodu.ToString() + ": " + FSonucKoduSTR;
            return false;

        }

        /// <summary>
        /// Polls for a command file written by another program, loads it and runs the requested
        /// device command. A tick does work only when no independent cancel or general operation is
        /// running, the device is connected and the command file exists.
        /// </summary>
        private void TimerSatisTick(object sender, EventArgs e)
        {
            try
            {
                FKontrol = true;
                if (!FBagimsizFisIptali && GetCihazBaglantiDurumu() && !FGenelIslemVar && File.Exists(prjDosyaYollari.dosyaIslemKodu))
                {
                    try
                    {
                        FBaglantiKoptu = false;
                        FSatisIslemVar = true;
                        FBelgeIptalEdildi = false;
                        FBagimsizFisIptali = false;
                        // The timer is switched off while a command runs so that no further tick
                        // starts a second command on the device. The finally block below turns it
                        // back on.
                        timerSatis.Enabled = false;
                        // When the command file cannot be loaded, nothing runs, but the finally
                        // block still cleans up and restarts the timer.
                        if (IslemKoduDoyasiYukle())
                        {
                            IslemOncesiTemizlik();

                            TutarObjeTemizle();
                            textboxLog.Clear();

                            FOKCAraToplamFis = 0;

                            FnewBtnFaturaDurumu = 1;

                            FOKCAraToplamFis = 0;
                            // Reads the open receipt's state into FOKCAraToplamFis and
                            // FOKCAraToplamOdeme. If the receipt total is positive and fully paid,
                            // it is finished first. For example, total 50 with 50 paid is
                            // completed, while total 50 with 20 paid is left open.
                            Boolean Baslangic = GetAktifFisBilgileriAyarla(0, 0);
                            if (FOKCAraToplamFis > 0 && FOKCAraToplamFis == FOKCAraToplamOdeme)
                            {
                                if (BelgeFisFaturaTamamla(true)) TutarObjeTemizle();
                            }

                            if (Baslangic)
                            {
                                // A receipt whose total is still above zero here is cancelled with
                                // its payments before the new command runs, so each command starts
                                // from an empty receipt.
                                if (FOKCAraToplamFis > 0)
                                {
                                    if (!OdemeVarkenFisIptali(false))
                                    {
                                        SonucMesajAyarla(true, true, "HATA=Belge İptal=En az bir ödemesi yapılmış satış ipal edilemedi.");
                                        // Returning here, like every return inside this try, still
                                        // runs the finally block, which re-enables the timer.
                                        return;
                                    }
                                    IslemOncesiTemizlik();
                                }
                                FSonucKodu = 0;
                                FBelgeIptalEdildi = false;
                                if (FKontrol && FIslemKodu == "SATISGONDER") //satış gönder
                                {
                                    // The cash drawer is opened before sending the sale only when
                                    // FCekmeceDrm is 2.
                                    if (FCekmeceDrm == 2) CekmeceAc();
                                    SatisGonderimIslemleri();
                                }
                                else if (FKontrol && FIslemKodu == "BELGEBASLAT") //tüm belge tipleri
                                {
                                    if (BelgeFisFaturaBaslat(0))
                                    {
                                        SonucMesajAyarla(true, true, String.Format("TAMAM=Belge Başlatma={0}: {1} başlatıldı.", FSonucKodu.ToString(), GetBelgeTipiAciklama(FErpBelgeTipi)));
                                        return;
                                    }
                                    else
                                    {
                                        SonucMesajAyarla(true, true, String.Format("HATA=Belge Başlatma={0} başlatılamadı. {1}: {2}", GetBelgeTipiAciklama(FErpBelgeTipi), FSonucKodu.ToString(), FSonucKoduSTR));
                                    }

                                }
                                else if (FKontrol && FIslemKodu == "BELGEIPTAL") //tüm belge tipleri
                                {
                                    if (BelgeFisFaturaIptal(false, false, 0, false))
                                    {
                                        SonucMesajAyarla(true, true, String.Format("TAMAM=Belge İptal={0}: {1} iptali başarılı.", FoldSonucKodu.ToString(), GetBelgeTipiAciklama(FErpBelgeTipi)));
                                        // FGenelIslemVar is cleared here and again in the finally
                                        // block, so it is false whichever way the branch leaves.
                                        FGenelIslemVar = false;
                                        return;
                                    }
                                    else
                                    {
                                        SonucMesajAyarla(true, true, String.Format("HATA=Belge İptal={0} iptal edilemedi veya iptal edilecek belge yok. {1}: {2}", GetBelgeTipiAciklama(FErpBelgeTipi), FSonucKodu.ToString(), FSonucKoduSTR));
                                        FGenelIslemVar = false;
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
                                else if (FKontrol && FIslemKodu == "BANKABILGILERIAL")
                                {
                                    GetBankaBilgileriAl();
                                }
                                else if (FKontrol && FIslemKodu == "YKARTILISTESIAL")
                                {
                                    GetYKartiBilgileriAl();
                                }
                                else if (FKontrol && FIslemKodu.Length >= 12 && FIslemKodu.Substring(0, 12) == "FATURABASLAT") //fatura
                                {
                                    int i = 0;

                                    FErpFaturaKesilsin = 1;

                                    // The command text is split on FAyracVirgul, and fields 1 to 3
                                    // are read by position. "FATURABASLAT,3,A,B" gives i = 3,
                                    // identity number A and tax number B. A code with fewer than
                                    // four fields throws, and the outer catch handles it.
                                    i = StrToIntDef(FIslemKodu.Trim().Split(FAyracVirgul)[1], 0);
                                    FErpTCKimlikNo = FIslemKodu.Trim().Split(FAyracVirgul)[2];
                                    FErpVergiNo = FIslemKodu.Trim().Split(FAyracVirgul)[3];

                                    // When FaturaFisBilgiAyarla fails, no result message is
                                    // written in this branch, but the finally block still runs.
                                    if (!FaturaFisBilgiAyarla(i)) return;
                                    if (BelgeFisFaturaBaslat(0))
                                    {
                                        SonucMesajAyarla(true, true, String.Format("TAMAM=Belge Başlatma={0}: {1} başlatıldı.", FSonucKodu.ToString(), GetBelgeTipiAciklama(FErpBelgeTipi)));
                                        return;
                                    }
                                    else
                                    {
                                        SonucMesajAyarla(true, true, String.Format("HATA=Belge Başlatma={0} başlatılamadı. {1}: {2}", GetBelgeTipiAciklama(FErpBelgeTipi), FSonucKodu.ToString(), FSonucKoduSTR));
                                    }
                                }
                            }
                            else
                                SonucMesajAyarla(true, true, String.Format("HATA=Belge Bilgileri=Belge bilgileri alınamad. {0}: {1}", FSonucKodu.ToString(), FSonucKoduSTR));
                        }
                    }
                    finally
                    {
                        // Runs after every path through the inner try. After a SATISGONDER command
                        // it removes the invoice file, then clears both busy flags and restarts
                        // polling.
                        IslemSonrasiTemizlik();
                        if (FIslemKodu == "SATISGONDER" && File.Exists(prjDosyaYollari.dosyaFatura)) File.Delete(prjDosyaYollari.dosyaFatura);
                        FSatisIslemVar = false;
                        FGenelIslemVar = false;
                        timerSatis.Enabled = true;
                    }
                }
                else
                {
                    // When the device is not connected and a result file already exists, the
                    // pending command file is deleted.
                    if (!GetCihazBaglantiDurumu() && File.Exists(prjDosyaYollari.dosyaEntegreSonucu)) File.Delete(prjDosyaYollari.dosyaIslemKodu);
                    //Oncedenbeirbelgevarmi, iptal ve bitişlerde timer durdugundan dolayı timerı çağırmaama duumunda sonuc yazmaz
                    if (File.Exists(prjDosyaYollari.dosyaIslemKodu) && !FSatisIslemVar && !FGenelIslemVar && !GetCihazBaglantiDurumu())
                    {
                        // A command file that is still waiting while the device is disconnected
                        // gets a no-connection result, so the program that wrote it is not left
                        // without an answer.
                        SonucMesajAyarla(true, true, "HATA=BAGLANTIYOK=ÖKC bağlantısı yok.");
                        IslemSonrasiTemizlik();
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from the inner block reaches this catch only after the inner
                // finally has run. The cleanup is repeated here so that errors thrown before the
                // inner try also leave the timer running and the flags cleared.
                SonucMesajAyarla(true, true, String.Format("HATA=Timer Satış=Uygulama başlangiç işlemlerinde hata oluştu. {0}", ex.Message));
                IslemSonrasiTemizlik();
                if (FIslemKodu == "SATISGONDER" && File.Exists(prjDosyaYollari.dosyaFatura)) File.Delete(prjDosyaYollari.dosyaFatura);
                timerSatis.Enabled = true;
                FSatisIslemVar = false;
                FGenelIslemVar = false;
            }
        }

        //**********************************************************************
        // Disposal region
        //**********************************************************************
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only when disposing is true, that is, on an explicit
            // Dispose call and not during finalization. The base class always runs afterwards.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
