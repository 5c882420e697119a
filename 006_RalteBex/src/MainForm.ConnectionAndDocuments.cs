/*
 * Connects the form to the fiscal device through GMPSmartDLL and opens, starts and voids receipts
 * and invoices on it, keeping all progress in MainForm fields shared across threads.
 * BaglantiIslemleri checks the busy flags, then starts two threads: EslestirmeIslemleri echoes,
 * pairs, reads device settings and opens and closes a probe transaction, while IslemBeklemeMesaji
 * shows a waiting message until FEslestirmeDrm or FIslemBeklemeBitir is set. A document starts
 * through BelgeFisFaturaBaslat, which picks BelgeFaturaBaslat or BelgeFisBaslat, both relying on
 * HandleAc for the transaction handle. OdemeVarkenFisIptali and BelgeFisFaturaIptal void documents
 * on the device. Device result codes go through HataKoduDurumuAyarla, which records the code and
 * sets FBaglantiKoptu on connection errors.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using VCLClasses;
using OKCLIB;
using CommonLib;

namespace RalteBex
{
   public partial class MainForm : System.Windows.Forms.Form
   {
    /// <summary>
    /// Runs on a background thread started by BaglantiIslemleri. Every exit, including the early
    /// returns, passes through the finally block, so FIslemBeklemeBitir always ends up true and the
    /// waiting loop in IslemBeklemeMesaji can stop.
    /// </summary>
    private void EslestirmeIslemleri()
    {
        try
        {
            // Starts from a disconnected state, so a failure at any later step leaves the status
            // label closed and FEslestirmeDrm false.
            StatusLabel0.Text = "Kapalı";
            FEslestirmeDrm = false;
            bool EslestirmeDrm = false;
            ActiveTransactionHandle = 0;
            // If the device does not answer the echo, nothing else is tried; the finally block
            // still releases the busy state.
            if (!OKCST_ECHO())
            {
                FGenelIslemVar = false;
                return;
            }

            // The pairing request is built from fixed identifying strings; only a zero result is
            // passed on to the parser.
            ST_GMP_PAIR PairingInfoIN = new ST_GMP_PAIR();
            PairingInfoIN.szExternalDeviceBrand = "SYBENO";
            PairingInfoIN.szExternalDeviceModel = "IWE280";
            PairingInfoIN.szExternalDeviceSerialNumber = "12344567";
            PairingInfoIN.szEcrSerialNumber = "JHWE20000079";
            PairingInfoIN.szProcOrderNumber = "000001";
            ST_GMP_PAIR_RESP PairingInfoOUT = new ST_GMP_PAIR_RESP();
            FSonucKodu = Json_GMPSmartDLL.FP3_StartPairingInit(CurrentInterface, ref PairingInfoIN, ref PairingInfoOUT, Globals.WAIT_TIMEOUT);
            // Any nonzero result is reported, but only 0xF000 stops the sequence; other pairing
            // errors let the reads below continue.
            if (FSonucKodu != 0)
            {
                HataKoduDurumuAyarla(FSonucKodu, true);
                if (FSonucKodu == 0xF000)
                {
                    FGenelIslemVar = false;
                    return;
                }
            }
            if (FSonucKodu == 0)
                ParserClass.PairingStructParser(PairingInfoOUT);
            Thread.Sleep(100);
            // Pairing counts as done from here even when the pairing result was a non-fatal error;
            // the flag is copied to FEslestirmeDrm only after the transaction start below.
            EslestirmeDrm = true;

            if (EslestirmeDrm)
                BankaListesiComboDoldur();
            FonksiyonIslemleriObjeTemizle();

            byte[] LastTotalAmResp = new byte[100];
            short LastTotalAmLen = 0;
            // Each TLV read below follows the same pattern: a nonzero result is reported with a
            // message, and only 0xF000 ends the method.
            FSonucKodu = GMPSmartDLL.FP3_GetTlvData(CurrentInterface, 0xDFED06, LastTotalAmResp, (short)LastTotalAmResp.Length, ref LastTotalAmLen);
            if (FSonucKodu != 0)
            {
                HataKoduDurumuAyarla(FSonucKodu, true);
                if (FSonucKodu == 0xF000)
                {
                    FGenelIslemVar = false;
                    return;
                }
            }
            // Each returned byte is appended as two hex digits after a leading "0". For example,
            // bytes 0x00 0x12 give "00012" and FSonZNoInt 12. A zero length gives "0" and 0. A
            // byte with digits A–F makes Convert.ToInt32 throw, which lands in the catch and
            // leaves FEslestirmeDrm false.
            FSonZNoStr = "0";
            for (int i = 0; i < LastTotalAmLen; i++)
            {
                FSonZNoStr += LastTotalAmResp[i].ToString("X2");
            }
            FSonZNoInt = Convert.ToInt32(FSonZNoStr);

            byte[] OptionFlagsResp = new byte[1];
            short OptionFlagsLen = 0;
            // Reads a single byte; FUcakModu keeps its reset value 0 unless this read succeeds.
            FSonucKodu = GMPSmartDLL.FP3_GetTlvData(CurrentInterface, 0xDFEE69, OptionFlagsResp, (short)OptionFlagsResp.Length, ref OptionFlagsLen);
            if (FSonucKodu != 0)
            {
                HataKoduDurumuAyarla(FSonucKodu, true);
                if (FSonucKodu == 0xF000)
                {
                    FGenelIslemVar = false;
                    return;
                }
            }
            FUcakModu = 0;
            if (FSonucKodu == 0) FUcakModu = OptionFlagsResp[0];

            byte[] KisimBilgileriResp = new byte[100];
            short KisimBilgileriLen = 0;
            // A failed read that is not 0xF000 still falls through, so the limit below is computed
            // from whatever is in the zero-initialised buffer.
            FSonucKodu = GMPSmartDLL.FP3_GetTlvData(CurrentInterface, 0xDFED54, KisimBilgileriResp, (short)KisimBilgileriResp.Length, ref KisimBilgileriLen);
            if (FSonucKodu != 0)
            {
                HataKoduDurumuAyarla(FSonucKodu, true);
                if (FSonucKodu == 0xF000)
                {
                    FGenelIslemVar = false;
                    return;
                }
            }
            // Byte 4 is printed in decimal, parsed, then printed in hex and appended to byte 3
            // printed in decimal. For example, byte 3 = 1 and byte 4 = 32 give "32" → 32 → "20",
            // then "1" + "20" = "120", so 120.
            int FisLimiti = StrToIntDef(KisimBilgileriResp[4].ToString(), 0);
            string FisLimitiStr = FisLimiti.ToString("X");
            decimal OKCFisLimitiInt = StrToDecimalDef(KisimBilgileriResp[3].ToString() + FisLimitiStr.ToString(), 0);
            // The stored limit is only ever raised here, never lowered, so a larger value set
            // earlier survives a smaller device value.
            if (OKCFisLimitiInt > FOKCFisLimiti) FOKCFisLimiti = OKCFisLimitiInt;

            byte[] TerminalCfgFlags = new byte[100];
            TerminalCfgFlags[0] = 0;
            TerminalCfgFlags[1] = 0;
            TerminalCfgFlags[2] = 0x10;
            TerminalCfgFlags[3] = 0;
            TerminalCfgFlags[4] = 0x10;
            TerminalCfgFlags[5] = 0;
            UInt16 TermConfigFlagsLen = 6;

            byte[] KisimBilgileriTerminalCapResp = new byte[100];
            short KisimBilgileriTerminalCapLen = 0;
            FSonucKodu = GMPSmartDLL.FP3_GetTlvData(CurrentInterface, 0xDFED54, KisimBilgileriTerminalCapResp, (short)KisimBilgileriTerminalCapResp.Length, ref KisimBilgileriTerminalCapLen);
            if (FSonucKodu != 0)
            {
                HataKoduDurumuAyarla(FSonucKodu, true);
                if (FSonucKodu == 0xF000)
                {
                    FGenelIslemVar = false;
                    return;
                }
            }

            // The KDV information is loaded only when FKisimKullanimTipi is 0. On failure the
            // current FSonucKodu is reported without a popup and the method returns, leaving
            // FEslestirmeDrm false.
            if (FKisimKullanimTipi == 0)
            {
                if (!KisimKDVBilgileriYukle())
                {
                    HataKoduDurumuAyarla(FSonucKodu);
                    return;
                }
            }
            // The 24-byte identifier passed to FP3_Start is filled with 0xFF; HandleAc passes the
            // same length when it uses GetUniqueIdByInterface.
            byte[] MessageBuffer = new byte[24];
            for (int i = 0; i < MessageBuffer.Length; i++)
                MessageBuffer[i] = 0xFF;
            UInt64 Handle = 0;
            FSonucKodu = GMPSmartDLL.FP3_Start(CurrentInterface, ref Handle, isBackground, MessageBuffer, MessageBuffer.Length, null, 0, null, 0, Globals.WAIT_TIMEOUT);
            if (FSonucKodu != 0)
            {
                HataKoduDurumuAyarla(FSonucKodu, true);
                if (FSonucKodu == 0xF000)
                {
                    FGenelIslemVar = false;
                    return;
                }
            }
            // The handle and the connected state are recorded even when the start returned a
            // nonzero code other than 0xF000.
            ActiveTransactionHandle = Handle;
            StatusLabel0.Text = "Bağlandı";
            FEslestirmeDrm = EslestirmeDrm;
            // With 0x820 the device already holds a document, which OdemeVarkenFisIptali tries to
            // clear. Otherwise the probe transaction opened above is closed at once, and its
            // unique id and the active handle are cleared.
            if (FSonucKodu == 0x820)
                OdemeVarkenFisIptali();
            else
            {
                UInt64 TransHandle = GetTransactionHandle(CurrentInterface);
                FSonucKodu = GMPSmartDLL.FP3_Close(CurrentInterface, TransHandle, Globals.WAIT_TIMEOUT);
                ClearTransactionUniqueId(CurrentInterface);
                ActiveTransactionHandle = 0;
            }

        }
        catch (Exception EX)
        {
            IslemBasiSonuTemelAyarlar("BITIR");
            FEslestirmeDrm = false;
        }
        finally
        {
            // Also runs after the catch, so a thrown exception ends with BITIR applied twice,
            // which only sets the same two flags again.
            IslemBasiSonuTemelAyarlar("BITIR");
        }
    }

    /// <summary>
    /// Repeatedly asks OdemeIslemiIptali for the document state and voids the document once no
    /// payment total remains. It returns true when a void succeeded or payments were handled, and
    /// false on a lost connection, a state of 9, or a state of 2. The amount panel is shown for the
    /// duration and hidden in the finally block.
    /// </summary>
    public bool OdemeVarkenFisIptali(bool aOdemeIslemi = false)
    {
        if (!panelTutarBilgileri.Visible)
            panelTutarBilgileri.Visible = true;
        try
        {
            int fisDrm;
            bool OdemeYapildi = false;
            // The loop repeats only while FOKCAraToplamOdeme is positive. If it is already zero,
            // the body runs once, and any state other than the handled ones leads to the failure
            // branch below.
            do
            {
                fisDrm = OdemeIslemiIptali(0);
                if (FBaglantiKoptu) return false;
                // State 1 marks that a payment existed. If the void after payments are cleared
                // fails, the loop condition is false and the method still returns true through
                // OdemeYapildi.
                if (fisDrm == 1)
                {
                    OdemeYapildi = true;
                    if (FBaglantiKoptu) return false;
                    if (FOKCAraToplamOdeme <= 0)
                    {
                        if (BelgeFisFaturaIptal(false, false))
                            return true;
                    }
                }
                else if (fisDrm == 2)
                {
                    OdemeYapildi = false;
                    break;
                }
                else if (fisDrm == 4)
                {
                    // State 4 waits 750 ms and voids with a 1500 ms pause before the close. If
                    // that void fails, the loop continues only while a payment total remains.
                    if (FBaglantiKoptu) return false;
                    Thread.Sleep(750);
                    if (BelgeFisFaturaIptal(false, false, 1500, false))
                        return true;
                }
                else if (fisDrm == 9)
                    return false;
                else if (fisDrm == 11)
                    return true;
            } while (FOKCAraToplamOdeme > 0);
            // Reached after state 2 or when the loop ended without a state 1. The message is
            // suppressed when FBagimsizFisIptali is set, and the HATA_SOR form is used when the
            // call comes from a payment operation.
            if (!OdemeYapildi)
            {
                if (!FBagimsizFisIptali)
                {
                    if (aOdemeIslemi)
                        SonucMesajAyarla(true, true, "HATA=HATA_SOR;Cihazdaki Satış=En az bir ödemesi yapılmış satış ipal edilemedi.");
                    else
                        SonucMesajAyarla(true, true, "HATA=Cihazdaki Satış=En az bir ödemesi yapılmış satış ipal edilemedi.");
                    IslemBasiSonuTemelAyarlar("BITIR");
                }
                return false;
            }
            return true;
        }
        finally
        {
            // Runs on every return path, including the early returns on a lost connection.
            if (panelTutarBilgileri.Visible)
                panelTutarBilgileri.Visible = false;
        }
    }

    /// <summary>
    /// Runs on its own thread as a polling loop with a 500 ms tick. It ends only when
    /// FEslestirmeDrm or FIslemBeklemeBitir becomes true, so whoever starts it must later call
    /// IslemBasiSonuTemelAyarlar("BITIR") or set pairing as done.
    /// </summary>
    public void IslemBeklemeMesaji()
    {
        int DakikaSayi = 0;
        FIslemBeklemeMesaji = "";
        // FIslemMsjKodu is consumed: it is copied locally and cleared, so a later start without
        // setting it again waits without a message.
        string IslemKodu = FIslemMsjKodu;
        FIslemMsjKodu = "";
        if (IslemKodu == "BAGLANTI")
            FIslemBeklemeMesaji = "Cihaz eşleştirmesi bekleniyor.";
        KisaMesajAyarla(false, FIslemBeklemeMesaji);
        while (true)
        {
            // The counter goes 1..10 and wraps to 0 after reaching 10, so the animated suffix
            // built by GetStringOlustur follows a cycle of about five seconds.
            DakikaSayi++;
            Thread.Sleep(500);
            if (IslemKodu == "BAGLANTI")
                KisaMesajAyarla(false, FIslemBeklemeMesaji + GetStringOlustur(DakikaSayi, "."));
            else
                KisaMesajAyarla(false, FIslemBeklemeMesaji);
            if (DakikaSayi == 10) DakikaSayi = 0;

            if (IslemKodu == "BAGLANTI")
            {
                // Pairing success is checked first, so when both flags are set the success text is
                // shown. A failure also sets the result message for the caller.
                if (FEslestirmeDrm || (FIslemBeklemeBitir))
                {
                    KisaMesajAyarla(true, (FEslestirmeDrm ? "Cihaz eşleştirmesi yapıldı." : "Cihaz eşleştirmesi yapılamadı."));
                    Thread.Sleep(200);
                    if (!FEslestirmeDrm) SonucMesajAyarla(true, false, "HATA=Eşleştirme Durumu=Cihaz eşleştirmesi yapılamadı.");
                    return;
                }
            }
            else if (FIslemBeklemeBitir)
                return;
        }
    }

    /// <summary>
    /// Sets the two shared flags as a pair: BASLA marks the device busy and keeps the waiting loop
    /// running, while BITIR releases the device and ends the waiting loop. Any other string changes
    /// nothing.
    /// </summary>
    public void IslemBasiSonuTemelAyarlar(string AIslemTipi)
    {
        if (AIslemTipi == "BASLA")
        {
            FGenelIslemVar = true;
            FIslemBeklemeBitir = false;
        }
        else if (AIslemTipi == "BITIR")
        {
            FGenelIslemVar = false;
            FIslemBeklemeBitir = true;
        }
    }

    /// <summary>
    /// Starts the connection sequence and returns without waiting for it. A true result only means
    /// the threads were started or the settings load failed quietly; the pairing outcome arrives
    /// later in FEslestirmeDrm.
    /// </summary>
    public bool BaglantiIslemleri()
    {
        // All four conditions must hold. Otherwise the messages below pick the first reason in
        // order: load state, DLL state, named operation in progress, then a general busy message.
        if (FDLLDurumu && FLoadDurumu && !FSatisIslemVar && !FGenelIslemVar)
        {
            try
            {
                // Taken before the threads start, so a second call during pairing is refused until
                // EslestirmeIslemleri applies BITIR.
                FGenelIslemVar = true;

                FEslestirmeDrm = false;
                FIslemBeklemeBitir = false;
                FBaglantiKoptu = false;
                TutarObjeTemizle();
                if (!FLoadDurumu)
                {
                    SonucMesajAyarla(true, true, "HATA=Bağlantı Işlemleri=Form load işlemi hatalı yapılmı.");
                    IslemBasiSonuTemelAyarlar("BITIR");
                    return false;
                }
                if (!FDLLDurumu)
                {
                    SonucMesajAyarla(true, true, "HATA=Bağlantı Işlemleri=DLL yükleme işlemi gerçekleşmemiş.");
                    IslemBasiSonuTemelAyarlar("BITIR");
                    return false;
                }
                // If the settings file fails to load, no threads start and the busy flag is
                // released; true is still returned.
                if (AyarlarDoyasiYukle())
                {
                    // The code must be set before the waiting thread starts, because
                    // IslemBeklemeMesaji reads and clears it on entry.
                    FIslemMsjKodu = "BAGLANTI";
                    Thread BeklemeMesaji = new Thread(IslemBeklemeMesaji);
                    BeklemeMesaji.Start();

                    Thread TEslestirmeIslemleri = new Thread(EslestirmeIslemleri);
                    TEslestirmeIslemleri.Start();
                }
                else
                    IslemBasiSonuTemelAyarlar("BITIR");
                return true;
            }
            catch (Exception EX)
            {
                IslemBasiSonuTemelAyarlar("BITIR");
                FEslestirmeDrm = false;
                FGenelIslemVar = false;
                return false;
            }
            finally
            {
            }
        }

        if (!FLoadDurumu)
            MessageBox.Show("Cihaz load işleminde sorun meyadana gelmiş. Lütfen Uygulamayı kapatıp açınız.");
        else if (!FDLLDurumu)
            MessageBox.Show("Cihaz DLL yüklemesinde sorun meyadana gelmiş. Lütfen Uygulamayı kapatıp açınız.");
        else if (FIslemKoduSTR != "")
            MessageBox.Show(String.Format("Cihaz meşgul! {0} yapılmakta", FIslemKoduSTR));
        else
            MessageBox.Show("Cihaz meşgul! Daha sonra yeniden deneyiniz.");
        return false;
    }

    /// <summary>
    /// Checks only the files needed by the current FIslemKodu. SATISGONDER needs both the invoice
    /// file and the matching file, AVANSYEMEK needs only the matching file, and other codes pass.
    /// </summary>
    public bool IslemOncesiKontroller()
    {
        try
        {
            if (FIslemKodu == "SATISGONDER" && !File.Exists(prjDosyaYollari.dosyaFatura))
            {
                SonucMesajAyarla(true, true, "HATA=İşlem Öncesi Kontroller=Satış dosyası bulunamadı. " + prjDosyaYollari.dosyaFatura);
                return false;
            }
            if ((FIslemKodu == "SATISGONDER" || FIslemKodu == "AVANSYEMEK") && !File.Exists(prjDosyaYollari.dosyaEslestirmeler))
            {
                SonucMesajAyarla(true, true, "HATA=İşlem Öncesi Kontroller=Eşleştirme dosyası bulunamadı. " + prjDosyaYollari.dosyaEslestirmeler);
                return false;
            }
            return true;
        }
        catch (Exception EX)
        {
            SonucMesajAyarla(true, true, "HATA=İşlem Öncesi Kontroller=İşlem öncesi kontroller yapılırken bir hata oluştu. " + EX.Message);
            return false;
        }
    }

    /// <summary>
    /// Prepares for a new operation by clearing the log and description, deleting the previous
    /// result file, and resetting every per-document field. The codes, totals and tax fields reset
    /// to 0 or empty, except the three section and rate fields.
    /// </summary>
    private void IslemOncesiTemizlik()
    {
        textboxLog.Clear();
        labelAciklama.Text = "";
        panelTutarBilgileri.Visible = false;
        if (File.Exists(prjDosyaYollari.dosyaEntegreSonucu))
            File.Delete(prjDosyaYollari.dosyaEntegreSonucu);
        FBelgeIptalEdildi = false;
        FBelgeTamamlandi = false;
        FErpBelgeTipi = 0;
        FErpFaturaKesilsin = 0;
        FFaturaEvrakNo = "";
        FIrsaliyeDurumu = 0;
        FerpYemekCekiDrm = 0;
        FycekiBankBkmId = 0;
        FoldSonucKodu = 0;
        FoldSonucKoduSTR = "";
        FSonucKodu = 0;
        FSonucKoduSTR = "";
        FCihazDrmKodu = 0;
        FCihazDrmKoduSTR = "";
        FErpToplamFIS = 0;
        FErpToplamODENECEK = 0;
        FErpToplamHAREKET = 0;
        FErpKDVTutari = 0;
        FErpBlBankaKodu = 0;
        FErpPosTanimi = "";
        FErpTaksitSayisi = 0;
        FErpTCKimlikNo = "";
        FErpVergiNo = "";
        // These three use -1 rather than 0 as their unset value.
        FErpKisimKodu = -1;
        FnewKisimKodu = -1;
        FErpKDVOrani = -1;
        FOKCPluKisimNo = 0;
        FOKCBirimKodu = 0;
        FOKCUrunAdi = "";
        FOKCBarkodu = "";
        FOKCBLStokKodu = 0;
        FOKCBirimFiyat = 0;
        FOKCMiktari = 0;
        FOKCUrunTutari = 0;
        FOKCIndTutari = 0;
        FOKCOdenecekTutar = 0;
        FOKCAraToplamFis = 0;
        FOKCAraToplamOdeme = 0;
        FOKCBirimFiyat = 0;
        FOKCMiktari = 0;
        FOKCUrunTutari = 0;
        FOKCIndTutari = 0;
        FOKCOdenecekTutar = 0;
        FOKCAraToplamFis = 0;
        FOKCAraToplamOdeme = 0;
        FOKCAraToplamKalan = 0;
        FOKCOdemeFarki = 0;
        FDakikaSay = 0;
        FhariciFisIptalEt = false;
        FhariciOdemeKodu = 0;
        FhariciOdemeTutari = 0;
        if (panelTutarBilgileri.Visible)
            KalanTutarMesajAyarla();
    }

    /// <summary>
    /// Deletes the operation code and invoice input files so the same request is not picked up
    /// again, then zeroes the totals.
    /// </summary>
    private void IslemSonrasiTemizlik()
    {
        if (File.Exists(prjDosyaYollari.dosyaIslemKodu))
            File.Delete(prjDosyaYollari.dosyaIslemKodu);

        if (File.Exists(prjDosyaYollari.dosyaFatura))
            File.Delete(prjDosyaYollari.dosyaFatura);

        TutarObjeTemizle();
    }

    /// <summary>
    /// Reads the operation code from the first line of the code file, trimmed. A missing file
    /// returns false with no message, a present but blank file returns false with an error message,
    /// and a read exception clears the code and reports it.
    /// </summary>
    public bool IslemKoduDoyasiYukle()
    {
        try
        {
            FIslemKodu = "";
            if (File.Exists(prjDosyaYollari.dosyaIslemKodu))
            {
                TStringList IslemKoduStrings = new TStringList();
                IslemKoduStrings.LoadFromFile(prjDosyaYollari.dosyaIslemKodu);
                if (IslemKoduStrings.Count > 0) FIslemKodu = IslemKoduStrings[0].Trim();
                if (FIslemKodu == "")
                {
                    SonucMesajAyarla(true, true, "HATA=İşlem Kodu Yükleme=İşlem kodu belirtilmemiş");
                    return false;
                }
                return true;
            }
            return false;
        }
        catch (Exception EX)
        {
            FIslemKodu = "";
            SonucMesajAyarla(true, true, "HATA=İşlem Kodu Yükleme=İşlem kodu dosyası okuma hatası. " + prjDosyaYollari.dosyaIslemKodu);
            return false;
        }
    }

    /// <summary>
    /// Central handler for device result codes. It saves the previous code and text, stores the new
    /// code with its text from GetHataDurumu, passes it to ErrorClass, and returns it so callers
    /// can chain the call.
    /// </summary>
    private uint HataKoduDurumuAyarla(uint AHataKodu, bool AMesajAyarla = false)
    {
        // Cleared on every call, so FBaglantiKoptu reflects only the most recent code.
        FBaglantiKoptu = false;
        FoldSonucKodu = FSonucKodu;
        FoldSonucKoduSTR = FSonucKoduSTR;
        FSonucKodu = AHataKodu;
        FSonucKoduSTR = GetHataDurumu(FSonucKodu);
        // For 0x805 the cashier fields are reset and the status bar shows no cashier.
        if (FSonucKodu == 0x805)
        {
            FKasiyerID = -1; FKasiyerAdi = ""; FKasiyerFlag = 0;
            StatusLabel1.Text = String.Format("Kasiyer: {0}", "Yok");
        }
        ErrorClass.DisplayErrorMessage(FSonucKodu);
        // 0xF000 and 0xF01C are treated as lost connection. The user-facing text replaces
        // FSonucKoduSTR only when AMesajAyarla is true, but FBaglantiKoptu is set either way.
        if (FSonucKodu == 0xF000 || FSonucKodu == 0xF01C)
        {
            if (AMesajAyarla)
            {
                FSonucKoduSTR = "Port açılamadı. ÖKC ile bağlantı sorunu oluştu. Bağlantılarınızı kontrol ediniz.";
                if (FSonucKodu == 0xF01C)
                    FSonucKoduSTR = "Terminal Meşgul. ÖKC meşgül lütfen cihazınızı kontrol ediniz.";
                SonucMesajAyarla(true, true, String.Format("HATA=HATA={0}", FSonucKoduSTR));
            }
            FBaglantiKoptu = true;
        }
        return FSonucKodu;
    }

    /// <summary>
    /// Returns 0 on failure, 1 when a new transaction was started, and 2 when a transaction handle
    /// already exists. Callers treat 2 as a document already in progress and skip the header.
    /// </summary>
    private int HandleAc()
    {
        try
        {
            FSonucKodu = 0;
            UInt64 Handle = 0;
            UInt64 extOptionFlags = 0;
            // A nonzero handle from GetTransactionHandle means a transaction is already open, and
            // it is reused.
            UInt64 TransHandle = GetTransactionHandle(CurrentInterface);
            if (TransHandle == 0)
            {
                FSonucKodu = GMPSmartDLL.FP3_Start(CurrentInterface, ref Handle, isBackground, GetUniqueIdByInterface(CurrentInterface), 24, null, 0, null, 0, Globals.WAIT_TIMEOUT);
                ActiveTransactionHandle = Handle;
                // Any result other than success or an open receipt with payments fails the start.
                if (FSonucKodu != 0 && FSonucKodu != 0x820 && FSonucKodu != 0x90D)
                {
                    HataKoduDurumuAyarla(FSonucKodu);
                    SonucMesajAyarla(true, true, String.Format("HATA=Handle Aç=Fiş işlemi başlatılamadı. {0}: {1}", FSonucKodu.ToString(), FSonucKoduSTR));
                    return 0;
                }
                // For these two codes the pending document is cleared through
                // OdemeVarkenFisIptali, then the start is tried once more; this time only a zero
                // result is accepted.
                if (FSonucKodu == 0x820 || FSonucKodu == 0x90D)
                {
                    if (!OdemeVarkenFisIptali())
                    {
                        SonucMesajAyarla(true, true, "HATA=Belge İptal=En az bir ödemesi yapılmış satış ipal edilemedi.");
                        return 0;
                    }
                    FSonucKodu = GMPSmartDLL.FP3_Start(CurrentInterface, ref Handle, isBackground, GetUniqueIdByInterface(CurrentInterface), 24, null, 0, null, 0, Globals.WAIT_TIMEOUT);
                    ActiveTransactionHandle = Handle;
                    if (FSonucKodu != 0)
                    {
                        HataKoduDurumuAyarla(FSonucKodu);
                        SonucMesajAyarla(true, true, String.Format("HATA=Handle Aç=Fiş işlemi başlatılamadı. {0}: {1}", FSonucKodu.ToString(), FSonucKoduSTR));
                        return 0;
                    }
                }
                return 1;
            }
            else
            {
                if (FSonucKodu != 0)
                {
                    TransHandle = GetTransactionHandle(CurrentInterface);
                    FSonucKodu = GMPSmartDLL.FP3_Close(CurrentInterface, TransHandle, Globals.WAIT_TIMEOUT);
                    if (FSonucKodu != 0)
                    {
                        HataKoduDurumuAyarla(FSonucKodu);
                        SonucMesajAyarla(true, true, String.Format("HATA=Handle Aç=Fiş işlemi başlatılamadı. {0}: {1}", FSonucKodu.ToString(), FSonucKoduSTR));
                        return 0;
                    }
                }
                // FSonucKodu was set to 0 at entry, so this path returns 2 without calling
                // FP3_Close.
                return 2;
            }
        }
        catch (Exception EX)
        {
            SonucMesajAyarla(true, true, "HATA=Handle Aç=Fiş işlemi başlatılırken bir hata oluştu. ex: " + EX.Message);
            return 0;
        }
        finally
        {
        }
    }

    /// <summary>
    /// Makes sure a transaction exists before an invoice is set, by starting one and setting option
    /// flags 0x7 on it when none is open. Only 0xF000 makes it return false; other errors are
    /// reported and treated as success.
    /// </summary>
    private bool GetTransactionHandleAyarla()
    {
        try
        {
            UInt64 extOptionFlags = 0;
            UInt64 TransHandle = GetTransactionHandle(CurrentInterface);
            if (TransHandle == 0)
            {
                UInt64 Handle = 0;
                FSonucKodu = GMPSmartDLL.FP3_Start(CurrentInterface, ref Handle, isBackground, GetUniqueIdByInterface(CurrentInterface), 24, null, 0, null, 0, Globals.WAIT_TIMEOUT);
                if (FSonucKodu != 0)
                {
                    HataKoduDurumuAyarla(FSonucKodu, true);
                    if (FSonucKodu == 0xF000)
                        return false;
                }
                ActiveTransactionHandle = Handle;
                FSonucKodu = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref extOptionFlags, 0x7, 0, Globals.WAIT_TIMEOUT);
                if (FSonucKodu != 0)
                {
                    HataKoduDurumuAyarla(FSonucKodu, true);
                    if (FSonucKodu == 0xF000)
                        return false;
                }
            }
            return true;
        }
        catch (Exception EX)
        {
            return false;
        }
        finally
        {
        }
    }

    /// <summary>
    /// Starts an invoice: gets a handle, fills ST_INVIOCE_INFO from the ERP fields, sends it with
    /// FP3_SetInvoice, then prints the invoice header.
    /// </summary>
    private bool BelgeFaturaBaslat()
    {
        try
        {
            // A handle state of 2 returns true at once, so an already open document is continued
            // without a new invoice block or header.
            int AHandleDurum = HandleAc();
            if (AHandleDurum == 0)
                return false;
            else if (AHandleDurum == 2)
                return true;

            ST_TICKET OKCCevap = new ST_TICKET();
            ST_INVIOCE_INFO Fatura = new ST_INVIOCE_INFO();

            // A negative document type is clamped to 0 before the narrowing cast to Byte.
            Fatura.source = (Byte)Math.Max(FErpBelgeTipi, 0);
            Fatura.amount = 0; // UInt64
            Fatura.currency = 949;
            Fatura.no = new byte[25];
            // The document number and ID numbers are written into fixed-size zeroed byte arrays by
            // ConvertAscToBcdArray.
            ConvertAscToBcdArray(FFaturaEvrakNo, ref Fatura.no, Fatura.no.Length);

            string TCKno = "";
            string VergiNo = "";
            // Only an 11-character identity number or a 10-character tax number is used; any other
            // length is dropped. When neither is usable, an identity number of eleven 1s is sent.
            if (FErpTCKimlikNo.Length == 11)
                TCKno = FErpTCKimlikNo;
            if (FErpVergiNo.Length == 10)
                VergiNo = FErpVergiNo;
            if (TCKno == "" && VergiNo == "")
                TCKno = "11111111111";
            Fatura.tck_no = new byte[12];
            ConvertAscToBcdArray(TCKno, ref Fatura.tck_no, Fatura.tck_no.Length);

            Fatura.vk_no = new byte[12];
            ConvertAscToBcdArray(VergiNo, ref Fatura.vk_no, Fatura.vk_no.Length);

            Fatura.date = new byte[3];
            // Builds a six-character day, month and two-digit year string, each part padded to two
            // digits. It is converted into the three date bytes, and their order is then reversed
            // in place.
            string FormattedDateTime = DateTime.Now.Day.ToString().PadLeft(2, '0') +
                                        DateTime.Now.Month.ToString().PadLeft(2, '0') +
                                        DateTime.Now.Year.ToString().Substring(2, 2).PadLeft(2, '0');
            ConvertStringToHexArray(FormattedDateTime, ref Fatura.date, 3);
            Array.Reverse(Fatura.date);

            // Bit 0 of the flag field is set only when FIrsaliyeDurumu is 1.
            if (FIrsaliyeDurumu == 1)
                Fatura.flag |= 1u;

            GetTransactionHandleAyarla();


            FSonucKodu = Json_GMPSmartDLL.FP3_SetInvoice(CurrentInterface, GetTransactionHandle(CurrentInterface), ref Fatura, ref OKCCevap, Globals.WAIT_TIMEOUT);

            if (FSonucKodu != 0)
            {
                HataKoduDurumuAyarla(FSonucKodu);
                SonucMesajAyarla(true, true, string.Format("HATA=Fatura Başlat={0} başlatılamadı. {1}: {2}", GetBelgeTipiAciklama(FErpBelgeTipi), FSonucKodu.ToString(), FSonucKoduSTR));
                return false;
            }

            FSonucKodu = GMPSmartDLL.FP3_TicketHeader(CurrentInterface, GetTransactionHandle(CurrentInterface), TTicketType.TInvoice, Globals.WAIT_TIMEOUT);

            // 0x81E from the header call is accepted as success, the same as 0.
            if (FSonucKodu == 0 || FSonucKodu == 0x81E) return true;

            if (FSonucKodu != 0 && FSonucKodu != 0x81E)
            {
                HataKoduDurumuAyarla(FSonucKodu);
                SonucMesajAyarla(true, true, string.Format("HATA=Fatura Başlat={0} başlatılamadı. {1}: {2}", GetBelgeTipiAciklama(FErpBelgeTipi), FSonucKodu.ToString(), FSonucKoduSTR));
                return false;
            }

            FBelgeIptalEdildi = false;
            FBelgeTamamlandi = false;

            return true;
        }
        catch (Exception EX)
        {
            SonucMesajAyarla(true, true, string.Format("HATA=Fatura Başlat={0} başlatılırken bir hata oluştu. ex: {1}", GetBelgeTipiAciklama(FErpBelgeTipi), EX.Message));
            return false;
        }
        finally
        {
        }
    }

    /// <summary>
    /// Starts a receipt: gets a handle through HandleAc and prints the ticket header with the type
    /// chosen here.
    /// </summary>
    private bool BelgeFisBaslat()
    {
        try
        {
            int AHandleDurum = HandleAc();
            if (AHandleDurum == 0)
                return false;
            else if (AHandleDurum == 2)
                return true;

            // The header type is 1, or 16 when FerpYemekCekiDrm is 1, cast straight to
            // TTicketType.
            int ayirmaNo = 1;
            if (FerpYemekCekiDrm == 1)
                ayirmaNo = 16;

            // When FiscalPrinter_GetHandle returns 0, the method reports success without printing
            // a header.
            if (GMPSmartDLL.FiscalPrinter_GetHandle() == 0)
                return true;

            FSonucKodu = GMPSmartDLL.FP3_TicketHeader(CurrentInterface, GetTransactionHandle(CurrentInterface), (TTicketType)ayirmaNo, Globals.WAIT_TIMEOUT);

            if (FSonucKodu == 0 || FSonucKodu == 0x81E) return true;

            HataKoduDurumuAyarla(FSonucKodu);
            SonucMesajAyarla(true, true, String.Format("HATA=Fiş Başlat=Fiş işlemi başlatılamadı. {0}: {1}", FSonucKodu.ToString(), FSonucKoduSTR));
            return false;
        }
        catch (Exception EX)
        {
            SonucMesajAyarla(true, true, string.Format("HATA=Fiş Başlat=Fiş işlemi başlatılırken bir hata oluştu. ex: {0}", EX.Message));
            return false;
        }
        finally
        {
        }
    }

    /// <summary>
    /// Chooses invoice or receipt start from FErpFaturaKesilsin. FGenelIslemVar is held only while
    /// the start runs and is set to false afterwards, whatever its value was before the call.
    /// </summary>
    private bool BelgeFisFaturaBaslat(int AFErpBelgeTipi = 0)
    {
        try
        {
            FGenelIslemVar = true;
            bool SonucDurum = false;

            if (FErpFaturaKesilsin == 1)
                SonucDurum = BelgeFaturaBaslat();
            else
                SonucDurum = BelgeFisBaslat();
            FGenelIslemVar = false;
            return SonucDurum;
        }
        catch (Exception EX)
        {
            SonucMesajAyarla(true, true, String.Format("HATA=Belge Başlatma={0} başlatılırken bir hata oluştu. ex: {1}", GetBelgeTipiAciklama(FErpBelgeTipi), EX.Message));
            FGenelIslemVar = false;
            return false;
        }
        finally
        {
        }
    }

    /// <summary>
    /// Zeroes the four running totals and refreshes the amount panel only when it is visible.
    /// </summary>
    public void TutarObjeTemizle()
    {
        FOKCAraToplamFis = 0;
        FOKCAraToplamOdeme = 0;
        FOKCAraToplamKalan = 0;
        FOKCOdemeFarki = 0;
        if (panelTutarBilgileri.Visible)
            KalanTutarMesajAyarla();
    }

    /// <summary>
    /// Voids every line of the current document, then closes the transaction and clears its unique
    /// id and the active handle. It returns true on a successful void, and false when the device
    /// refuses, the connection is lost, or there is no document to void.
    /// </summary>
    private bool BelgeFisFaturaIptal(bool oldMesajVerilsin, bool ASonucMesajOlussun, int ASleep = 0, bool aOdemeIslemi = false)
    {
        try
        {
            FBelgeIptalEdildi = false;
            // FHataKoduOzel becomes the tag in every error message below; the payment variant adds
            // HATA_SOR.
            FHataKoduOzel = "IPTAL";
            if (aOdemeIslemi)
                FHataKoduOzel = "HATA_SOR;IPTAL;han";
            ST_TICKET OKCCevap = new ST_TICKET();
            FSonucKodu = Json_GMPSmartDLL.FP3_VoidAll(CurrentInterface, GetTransactionHandle(CurrentInterface), ref OKCCevap, Globals.WAIT_TIMEOUT);
            // For 0xF007 the device is pinged every 500 ms while FCihazDrmKodu is 1, 2 or 3. The
            // count check runs at the top, so at most six pings happen before a seventh pass
            // returns false. Application.DoEvents keeps the form's message queue moving during the
            // wait.
            if (FSonucKodu == 0xF007)
            {
                int fIptalCount = 0;
                do
                {
                    if (fIptalCount > 5) return false;
                    OKCPing(true);
                    Thread.Sleep(500);
                    fIptalCount++;
                    Application.DoEvents();
                } while (FCihazDrmKodu == 1 || FCihazDrmKodu == 2 || FCihazDrmKodu == 3);
            }
            // These codes end the void before the close, so the transaction handle and unique id
            // stay as they were.
            if (FSonucKodu == 0x815 || FSonucKodu == 0xF000)
            {
                HataKoduDurumuAyarla(FSonucKodu);
                if (!FBagimsizFisIptali)
                {
                    SonucMesajAyarla(true, true, String.Format("HATA={0}={1} iptal edilemedi. {2}: {3}", FHataKoduOzel, GetBelgeTipiAciklama(FErpBelgeTipi), FSonucKodu.ToString(), FSonucKoduSTR));
                }
                return false;
            }

            // ASleep gives the device a pause between the void and the close; OdemeVarkenFisIptali
            // passes 1500 ms.
            if (ASleep > 0)
                Thread.Sleep(ASleep);
            UInt64 TransHandle = GetTransactionHandle(CurrentInterface);
            FSonucKodu = GMPSmartDLL.FP3_Close(CurrentInterface, TransHandle, Globals.WAIT_TIMEOUT);
            // The unique id and active handle are cleared whatever the close returned, so a
            // following HandleAc starts a fresh transaction.
            ClearTransactionUniqueId(CurrentInterface);
            ActiveTransactionHandle = 0;

            if (FSonucKodu == 0xF000)
                return false;
            // Only a close result of 0 marks the document as voided and clears the totals. 0x925
            // reports that there was nothing to void and returns false.
            if (FSonucKodu == 0 || FSonucKodu == 0x925)
            {
                if (FSonucKodu == 0x925)
                {
                    if (!FBagimsizFisIptali)
                    {
                        SonucMesajAyarla(true, true, String.Format("HATA={0}=İptal edilecek bir fiş bulunamadı.", FHataKoduOzel));
                    }
                    return false;
                }

                FBelgeIptalEdildi = true;
                TutarObjeTemizle();
                return true;
            }
            // Any other close result except 0xF000 still returns true, but FBelgeIptalEdildi stays
            // false.
            return true;
        }
        catch (Exception EX)
        {
            FBelgeIptalEdildi = false;
            if (!FBagimsizFisIptali)
            {
                SonucMesajAyarla(true, true, String.Format("HATA={0}={1} iptal edilirken bir hata oluştu. ex: {2}", FHataKoduOzel, GetBelgeTipiAciklama(FErpBelgeTipi), EX.Message));
            }
            return false;
        }
        finally
        {
        }
    }

    /// <summary>
    /// Decides whether the current sale becomes an invoice and, if so, collects the invoice details
    /// in a modal FaturaBilgileri dialog. It returns false only when the dialog is not confirmed or
    /// an exception occurs; when no invoice is needed it returns true with FErpBelgeTipi set to 0.
    /// </summary>
    public bool FaturaFisBilgiAyarla(int AFaturaDrm)
    {
        try
        {
            FErpBelgeTipi = 0;
            // An invoice is required when a positive device limit is reached or exceeded, or when
            // FErpFaturaKesilsin is already 1. For example, with a limit of 5000 a total of 5000
            // forces an invoice, while a limit of 0 never does on its own.
            if ((FErpToplamFIS >= FOKCFisLimiti && FOKCFisLimiti > 0) || FErpFaturaKesilsin == 1)
            {
                FErpBelgeTipi = AFaturaDrm;
                FErpFaturaKesilsin = 1;
                // Uses the same eleven-1s fallback as BelgeFaturaBaslat when neither number has a
                // valid length.
                if (FErpTCKimlikNo.Length != 11 && FErpVergiNo.Length != 10)
                    FErpTCKimlikNo = "11111111111";
                FaturaBilgileri FaturaBilgiForm = new FaturaBilgileri();
                FaturaBilgiForm.edtTCKimlikNo.Text = FErpTCKimlikNo;
                FaturaBilgiForm.edtVergiNo.Text = FErpVergiNo;
                FaturaBilgiForm.comboFaturaTipi.SelectedIndex = FErpBelgeTipi;
                FaturaBilgiForm.checkIrsaliyeDrm.Checked = false;
                if (FErpBelgeTipi == 0)
                    FaturaBilgiForm.edtFaturaNo.Text = "FSD";
                FaturaBilgiForm.edtFaturaNo.Enabled = FaturaBilgiForm.comboFaturaTipi.SelectedIndex == 0;
                FaturaBilgiForm.checkIrsaliyeDrm.Enabled = FaturaBilgiForm.comboFaturaTipi.SelectedIndex > 0;
                // The dialog's outcome is read from its edtSonuc text after it closes; only
                // "TAMAM" counts as confirmation.
                FaturaBilgiForm.ShowDialog();
                string FaturaBilgiSonuc = "";
                FaturaBilgiSonuc = FaturaBilgiForm.edtSonuc.Text;
                if (FaturaBilgiSonuc == "TAMAM")
                {
                    // The type index is found from the combo text; text that is not in the items
                    // list gives -1, which BelgeFaturaBaslat later clamps to 0.
                    if (FaturaBilgiForm.comboFaturaTipi.Text.Trim() != "")
                        FErpBelgeTipi = FaturaBilgiForm.comboFaturaTipi.Items.IndexOf(FaturaBilgiForm.comboFaturaTipi.Text.Trim());
                    FErpTCKimlikNo = FaturaBilgiForm.edtTCKimlikNo.Text.ToString();
                    FErpVergiNo = FaturaBilgiForm.edtVergiNo.Text.ToString();
                    FFaturaEvrakNo = FaturaBilgiForm.edtFaturaNo.Text.ToString();
                    FIrsaliyeDurumu = FaturaBilgiForm.checkIrsaliyeDrm.Checked ? 1 : 0;
                }
                else
                {
                    SonucMesajAyarla(true, true, "HATA=Fatura Bilgisi=Fatura kesim işleminden vazgeçtiniz.");
                    return false;
                }
            }
            return true;
        }
        catch (Exception EX)
        {
            // Exceptions return false without setting a result message.
            return false;
        }
    }
   }
}
