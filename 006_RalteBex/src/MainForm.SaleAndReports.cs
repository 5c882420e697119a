/*
 * Drives the OKC through GMPSmartDLL and Json_GMPSmartDLL calls: it closes an open receipt or
 * invoice with a fixed print-then-close sequence, starts a sale send, logs the cashier in, reads
 * payment application, Y.Kartı, tax rate and department lists into string lists saved to files,
 * runs report functions, and voids payments. FSonucKodu holds the last device result and is what
 * HataKoduDurumuAyarla and the FSonucKoduSTR messages report. FGenelIslemVar marks a general
 * operation in progress, and RaporIslemleri refuses to run while it is set. The radio handler sets
 * FFonksIslemKodu, which picks the report and which input controls are enabled. OdemeIslemiIptali
 * can call BelgeFisFaturaTamamla(true) to close a ticket that is already fully paid.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO.Ports;
using Newtonsoft.Json;

namespace RalteBex
{
	public partial class MainForm : Form
	{
        /// <summary>
        /// Fatura, Adisyon ve Faturaya Aktar belgelerinin kapatýlmasýný yapar. 
        /// </summary>
        /// <returns></returns>
        bool BelgeFisFaturaTamamla(bool AHariciFisTamamla = false)
        {
            // Four device steps run in order: totals and payments, the step before MF, MF, then
            // close. In normal mode any nonzero result stops the sequence with false. With
            // AHariciFisTamamla true, the step errors are ignored, the transaction is closed, no
            // result message is shown, and the method returns true unless an exception occurs.
            try
            {
                ST_TICKET stTicket = new ST_TICKET();
                ulong FPTHandle;
                FGenelIslemVar = true;
                // A zero handle means there is no open transaction, so nothing is printed and
                // false is returned with no message. The handle is fetched again before each later
                // call rather than stored.
                if (GetTransactionHandle(CurrentInterface) == 0)
                {
                    return false;
                };
                FSonucKodu = GMPSmartDLL.FP3_PrintTotalsAndPayments(CurrentInterface, GetTransactionHandle(CurrentInterface), Globals.WAIT_TIMEOUT);
                if ((FSonucKodu != 0) && !AHariciFisTamamla)
                {
                    HataKoduDurumuAyarla(FSonucKodu);
                    return false;
                }
                
                FSonucKodu = GMPSmartDLL.FP3_PrintBeforeMF(CurrentInterface, GetTransactionHandle(CurrentInterface), Globals.WAIT_TIMEOUT);
                if ((FSonucKodu != 0) && !AHariciFisTamamla)
                {
                    HataKoduDurumuAyarla(FSonucKodu);
                    return false;
                }
                // MF gets ten times the normal timeout; the other steps use Globals.WAIT_TIMEOUT.
                FSonucKodu = GMPSmartDLL.FP3_PrintMF(CurrentInterface, GetTransactionHandle(CurrentInterface), Globals.WAIT_TIMEOUT * 10);
                // For result 61443 in normal mode, FSonucKodu is set to 32 and passed to
                // HataKoduDurumuAyarla. The transaction is then closed and ActiveTransactionHandle
                // cleared. The success message reports the FP3_Close result, which overwrites the
                // 32, and this branch returns true whatever FP3_Close returns.
                if ((FSonucKodu == 61443) && !AHariciFisTamamla)
                {
                    FSonucKodu = 32;
                    HataKoduDurumuAyarla(FSonucKodu, false);
                    FPTHandle = GetTransactionHandle(CurrentInterface);
                    FSonucKodu = GMPSmartDLL.FP3_Close(CurrentInterface, FPTHandle, Globals.WAIT_TIMEOUT);
                    ActiveTransactionHandle = 0;
                    if (AHariciFisTamamla == false)
                        SonucMesajAyarla(true, true, string.Format("TAMAM=TAMAM={0} tamamlandı. {1}: {2}", GetBelgeTipiAciklama(FErpBelgeTipi), FSonucKodu.ToString(), FSonucKoduSTR));
                    return true;
                }
                if ((FSonucKodu != 0) && !AHariciFisTamamla)
                {
                    HataKoduDurumuAyarla(FSonucKodu);
                    return false;
                }
                // In normal mode only result 0 reaches this point, because every other code
                // returned false above. Codes 2080, 61440 and 61468 can arrive here only when
                // AHariciFisTamamla is true.
                if ((FSonucKodu == 0) || (FSonucKodu == 2080) || AHariciFisTamamla)
                {
                    // The cash drawer opens only when FCekmeceDrm is 1 and the MF result is not
                    // one of the three listed codes.
                    if ((FCekmeceDrm == 1) && (FSonucKodu != 2080) && (FSonucKodu != 61440) && (FSonucKodu != 61468)) CekmeceAc();
                    FPTHandle = GetTransactionHandle(CurrentInterface);
                    // In normal mode a nonzero close result returns false and leaves
                    // ActiveTransactionHandle unchanged. Only a successful close, or external
                    // mode, clears the handle.
                    FSonucKodu = GMPSmartDLL.FP3_Close(CurrentInterface, FPTHandle, Globals.WAIT_TIMEOUT);
                    HataKoduDurumuAyarla(FSonucKodu);
                    if (FSonucKodu != 0 && !AHariciFisTamamla)
                        return false;

                    ActiveTransactionHandle = 0;
                    if (AHariciFisTamamla == false)
                        SonucMesajAyarla(true, true, string.Format("TAMAM=TAMAM={0} tamamlandı. {1}: {2}", GetBelgeTipiAciklama(FErpBelgeTipi), FSonucKodu.ToString(), FSonucKoduSTR));
                    return true;
                }
                else
                {
                    HataKoduDurumuAyarla(FSonucKodu, false);
                    if (AHariciFisTamamla == false)
                        SonucMesajAyarla(true, true, string.Format("HATA=Belge Tamamlama={0} tamamlanamadı. {1}: {2}", GetBelgeTipiAciklama(FErpBelgeTipi), FSonucKodu.ToString(), FSonucKoduSTR));
                    return false;
                };
            }
            catch (Exception E)
            {
                // Any exception from the DLL calls ends here. The document type text comes from
                // FErpBelgeTipi through GetBelgeTipiAciklama.
                SonucMesajAyarla(true, true, string.Format("HATA=Belge Tamamlama={0} tamalanırken bir hata oluştu. ex: {1}", GetBelgeTipiAciklama(FErpBelgeTipi), E.Message));
                return false;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Market otomasyonundan gelen ödeme verilerini OKC ye iletir ve ödemeyi yapar. 
        /// </summary>
        /// <returns></returns>
        public bool SatisGonderimIslemleri()
        {
            try
            {
                //1.) Fatura, Adisyon ve Faturaya Aktar havuz belgeleri için;
                // TMAL_FIS_ALICI_VKN ve TMAL_FIS_ALICI_ADI tagleri varsa 	
                // Fatura Açýlýþýný yap. Yoksa Adisyon açmýþ ol.

                //Eþleþtirme Dosyalarý Doðru Giriþleri ile yapýldýmý kontrol et.
                FBelgeIptalEdildi = false;
                // Both flags are cleared at the start of each send, so a cancel or disconnect
                // recorded during an earlier send is not read as belonging to this one.
                FBaglantiKoptu=false;
                // The pre-operation checks have to pass before anything is sent. Their failure
                // returns false here without adding a message of its own.
                if (!IslemOncesiKontroller()) return false;
                //2.) Kýsým satýrlarýný gönder
                //3.) Ödeme satýrlarýný gönder
                FKontrol = FaturaMasterBilgileriAl();
                // SatisVerileriToOKC runs only if FaturaMasterBilgileriAl succeeded. FKontrol
                // carries the combined outcome of the two calls.
                if (FKontrol)
                {
                    FKontrol = SatisVerileriToOKC();
                }
                if (FKontrol) return true;
                return false;
            }
            catch (Exception E)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=Satış İşlemleri=Satış gönderim işlemlerinde hata oluştu. {0} \r\n {1}", E.Message, E.StackTrace));
                // After an exception the sale timer is switched on again, so timerSatis can fire
                // the send cycle another time.
                timerSatis.Enabled = true;
                return false;
            }

        }

        /// <summary>
        /// Kasiyer girişini OKC üzerinde yapar.
        /// </summary>
        /// <returns></returns>
        bool OKCKasiyerGirisiYap()
        {
            try
            {

                // Login is tried only with a positive FErpKasiyerID and a password that is not
                // blank after trimming. For example, ID 0 or a password of spaces shows the "enter
                // cashier data" message and returns false. The password itself is sent untrimmed.
                if ((FErpKasiyerID > 0) && (FErpKasiyerSifreNormal.Trim() != ""))
                {
                    // A result of 0 means the login succeeded. Any other code is reported to
                    // HataKoduDurumuAyarla with false, and the user is asked to log in on the
                    // device.
                    FSonucKodu = GMPSmartDLL.FP3_FunctionCashierLogin(CurrentInterface, FErpKasiyerID, FErpKasiyerSifreNormal);
                    if (FSonucKodu == 0) return true;
                    HataKoduDurumuAyarla(FSonucKodu, false);
                    SonucMesajAyarla(true, true, string.Format("HATA=Kasiyer=Kasiyer girişi yapılamadı. Lütfen cihazdan giriş yapınız. {0}: {1}", FSonucKodu.ToString(), FSonucKoduSTR));
                    return false;
                }
                SonucMesajAyarla(true, true, "HATA=Kasiyer=Lütfen market otomasyonundan kasiyer bilgilerini giriniz.");
                return false;

            }
            catch (Exception E)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=Kasiyer=Kasiyer girişi yapılırken bir hata oluştu. ex: {0}", E.Message));
                return false;
            }
            finally
            {

            }
        }
        /// <summary>
        /// Banka listesinde comboboxý doldurma iþlemini yapar.
        /// </summary>
        /// <returns></returns>
        bool BankaListesiComboDoldur()
        {
            try
            {
                string FStr = "";
                uint result = 0;
                byte paymentApplicationCount = 0;
                byte numberOfReturnedStructures = 0;
                ST_PAYMENT_APPLICATION_INFO[] paymentApplicationInfo = new ST_PAYMENT_APPLICATION_INFO[GMPSmartDLL.MAX_PAYMENT_APPLICATION];
                // The loop below takes its bound from paymentApplicationCount, the second ref
                // argument, and not from numberOfReturnedStructures.
                result = Json_GMPSmartDLL.FP3_GetPaymentApplicationInfo(CurrentInterface, ref numberOfReturnedStructures, ref paymentApplicationCount, ref paymentApplicationInfo, GMPSmartDLL.MAX_PAYMENT_APPLICATION);
                if (result == 0)
                {
                    // The combo is cleared and refilled only when the call succeeds. On a nonzero
                    // result the old entries stay and the method still returns true. Each entry
                    // reads "BKMId - name".
                    ComboBankaList.Items.Clear();
                    // A copy of the full array goes into the shared stPaymentApplicationInfo2.
                    // Every list fetch in this class replaces that copy with its own result.
                    stPaymentApplicationInfo2 = new ST_PAYMENT_APPLICATION_INFO[GMPSmartDLL.MAX_PAYMENT_APPLICATION];
                    Array.Copy(paymentApplicationInfo, stPaymentApplicationInfo2, paymentApplicationInfo.Length);
                    for (int indx = 0; indx < paymentApplicationCount; indx++)
                    {
                        FStr = string.Format("{0} - {1}", paymentApplicationInfo[indx].u16BKMId.ToString(), GMP_Tools.GetStringFromBytes(paymentApplicationInfo[indx].name));
                        ComboBankaList.Items.Add(FStr);
                    };
                }
                return true;
            }
            catch (Exception)
            {
                // Exceptions are swallowed and return false without any message.
                return false;
            }
        }

        /// <summary>
        /// Banka bilgilerini OKC den alýr.
        /// </summary>
        /// <returns></returns>
        bool GetBankaBilgileriAl()
        {
            try
            {
                // FGenelIslemVar stays true for the whole fetch and is set back to false on every
                // exit path, including the catch. While it is true, RaporIslemleri refuses to run.
                FGenelIslemVar = true;
                // The shared list is emptied first, so entries from an earlier bank or Y.Kartı
                // fetch are not written to this file.
                MStrBankaListesi.Text = "";
                string FStr = "";
                KisaMesajAyarla(false, "Banka listesi alım işlemi yapılıyor.");
                byte numberOfReturnedStructures = 0;
                byte paymentApplicationCount = 0;
                ST_PAYMENT_APPLICATION_INFO[] paymentApplicationInfo = new ST_PAYMENT_APPLICATION_INFO[GMPSmartDLL.MAX_PAYMENT_APPLICATION];

                FSonucKodu = Json_GMPSmartDLL.FP3_GetPaymentApplicationInfo(CurrentInterface, ref numberOfReturnedStructures, ref paymentApplicationCount, ref paymentApplicationInfo, GMPSmartDLL.MAX_PAYMENT_APPLICATION);
                if (FSonucKodu == 0)
                {
                    stPaymentApplicationInfo2 = new ST_PAYMENT_APPLICATION_INFO[GMPSmartDLL.MAX_PAYMENT_APPLICATION];
                    Array.Copy(paymentApplicationInfo, stPaymentApplicationInfo2, paymentApplicationInfo.Length);
                    for (int indx = 0; indx < paymentApplicationCount; indx++)
                    {
                        // Each line has the form index;name;BKMId;AppId;Status;Priority, with the
                        // index counting from 0 in device order.
                        FStr = string.Format("{0};{1};{2};{3};{4};{5}", indx.ToString(), GMP_Tools.GetStringFromBytes(paymentApplicationInfo[indx].name), paymentApplicationInfo[indx].u16BKMId.ToString(),
                                             paymentApplicationInfo[indx].u16AppId.ToString(), paymentApplicationInfo[indx].Status.ToString(), paymentApplicationInfo[indx].Priority.ToString());
                        MStrBankaListesi.Add(FStr);
                    };
                    // The file is written only if at least one entry came back. With an empty
                    // result the old file stays as it is, yet the success message is still shown.
                    if (MStrBankaListesi.Count > 0) MStrBankaListesi.SaveToFile(prjDosyaYollari.dosyaBankaListesi);
                    SonucMesajAyarla(true, true, "TAMAM=Banka Listesi=Banka Listesi alındı.");
                    FGenelIslemVar = false;
                    return true;
                }
                else
                {
                    HataKoduDurumuAyarla(FSonucKodu, false);
                    SonucMesajAyarla(true, true, string.Format("HATA=Banka Listesi=Banka Listesi alınamadı. {0}: {1}", FSonucKodu.ToString(), FSonucKoduSTR));
                    FGenelIslemVar = false;
                    return false;
                }
            }
            catch (Exception E)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=Banka Listesi=Banka Listesi alınırken bir hata oluştu. ex: {0}", E.Message));
                FGenelIslemVar = false;
                return false;
            }
        }

        /// <summary>
        /// Y.Kartý bilgilerini almak için kullanýlýr.
        /// </summary>
        /// <returns></returns>
        bool GetYKartiBilgileriAl()
        {
            try
            {
                FGenelIslemVar = true;
                MStrBankaListesi.Text = "";
                string FStr = "";
                KisaMesajAyarla(false, "Y.Kartı listesi alım işlemi yapılıyor.");
                // The VAS call takes its two ref counters in the opposite order from the payment
                // application call. The count starts at 24, and 8 is passed as the last argument
                // even though the array holds MAX_PAYMENT_APPLICATION entries.
                byte paymentApplicationCount = 24;
                byte numberOfReturnedStructures = 0;
                ST_PAYMENT_APPLICATION_INFO[] paymentApplicationInfo = new ST_PAYMENT_APPLICATION_INFO[GMPSmartDLL.MAX_PAYMENT_APPLICATION];
                int k = 0;
                // Every array slot is filled with a new struct before the call.
                while (k < paymentApplicationInfo.Length)
                {
                    paymentApplicationInfo[k] = new ST_PAYMENT_APPLICATION_INFO();
                    k++;
                };
                FSonucKodu = Json_GMPSmartDLL.FP3_GetVasApplicationInfo(CurrentInterface, ref paymentApplicationCount, ref numberOfReturnedStructures, ref paymentApplicationInfo, 8);
                if (FSonucKodu == 0)
                {
                    stPaymentApplicationInfo2 = new ST_PAYMENT_APPLICATION_INFO[GMPSmartDLL.MAX_PAYMENT_APPLICATION];
                    Array.Copy(paymentApplicationInfo, stPaymentApplicationInfo2, paymentApplicationInfo.Length );
                    k = 0;
                    // Here the loop bound is numberOfReturnedStructures, unlike the bank list,
                    // which loops on paymentApplicationCount. Lines use the same six-field format
                    // as the bank list.
                    while (k < numberOfReturnedStructures)
                    {
                        FStr = string.Format("{0};{1};{2};{3};{4};{5}", k.ToString(), GMP_Tools.GetStringFromBytes(paymentApplicationInfo[k].name), paymentApplicationInfo[k].u16BKMId.ToString(),
                                             paymentApplicationInfo[k].u16AppId.ToString(), paymentApplicationInfo[k].Status.ToString(), paymentApplicationInfo[k].Priority.ToString());
                        MStrBankaListesi.Add(FStr);
                        k++;
                    };
                    // MStrBankaListesi is reused for this list but saved to the Y.Kartı file. That
                    // is why it is cleared at the start of the method.
                    if (MStrBankaListesi.Count > 0) MStrBankaListesi.SaveToFile(prjDosyaYollari.dosyaYKartiListesi);
                    SonucMesajAyarla(true, true, "TAMAM=Y.Kartı Listesi=Y.Kartı Listesi alındı.");
                    FGenelIslemVar = false;
                    return true;
                }
                else
                {
                    HataKoduDurumuAyarla(FSonucKodu, false);
                    SonucMesajAyarla(true, true, string.Format("HATA=Y.Kartı Listesi=Y.Kartı Listesi alınamadı. {0}: {1}", FSonucKodu.ToString(), FSonucKoduSTR));
                    FGenelIslemVar = false;
                    return false;
                }
            }
            catch (Exception E)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=Y.Kartı Listesi=Y.Kartı Listesi alınırken bir hata oluştu. ex: {0}", E.Message));
                FGenelIslemVar = false;
                return false;
            }
        }

        /// <summary>
        /// OKC nin KDV listesini dosyaya alýr.
        /// </summary>
        /// <returns></returns>
        bool GetKDVBilgileriAl()
        {
            try
            {
                FGenelIslemVar = true;
                MStrKDVListesi.Text = "";
                string FStr = "";
                KisaMesajAyarla(false, "KDV bilgileri alım işlemi yapılıyor.");
                ST_TAX_RATE[] TaxRate = new ST_TAX_RATE[GMPSmartDLL.NUMBER_OF_TAX_RATES];
                int numberOfReturnedStructures = 0;
                // numberOfTotalTaxRates is a class field that the call updates by ref. Only
                // numberOfReturnedStructures entries of TaxRate are read afterwards.
                FSonucKodu = Json_GMPSmartDLL.FP3_GetTaxRates(CurrentInterface, ref numberOfTotalTaxRates, ref numberOfReturnedStructures, ref TaxRate, GMPSmartDLL.NUMBER_OF_TAX_RATES);
                if (FSonucKodu == 0)
                {
                    for (int indx = 0; indx < numberOfReturnedStructures; indx++)
                    {
                        // The rate is split into whole and hundredths parts and joined with a
                        // comma, with the remainder padded to two digits. With an integer taxRate,
                        // 1800 gives "0;18,00" for index 0, and 105 gives "1,05".
                        FStr = string.Format("{0};{1}", indx.ToString(), (TaxRate[indx].taxRate / 100).ToString() + "," + (TaxRate[indx].taxRate % 100).ToString().PadLeft(2, '0'));
                        MStrKDVListesi.Add(FStr);
                    };
                    // The file is saved only when at least one rate was returned.
                    if (MStrKDVListesi.Count > 0) MStrKDVListesi.SaveToFile(prjDosyaYollari.dosyaKDVListesi);
                    SonucMesajAyarla(true, true, "TAMAM=KDV Bilgileri=KDV tanım bilgileri alındı.");
                    FGenelIslemVar = false;
                    return true;
                }
                else
                {
                    SonucMesajAyarla(true, true, string.Format("HATA=KDV Bilgileri=KDV tanım bilgileri alınamadı. {0}: {1}", FSonucKodu.ToString(), FSonucKoduSTR));
                    FGenelIslemVar = false;
                    return false;
                }
            }
            catch (Exception E)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=KDV Bilgileri=KDV bilgileri alınırken bir hata oluştu. ex: {0}", E.Message));
                FGenelIslemVar = false;
                return false;
            }
        }

        /// <summary>
        /// KDV bilgilerini kýsýmlar üzerinden almayý saðlar.
        /// </summary>
        /// <param name="AKDVOrani"></param>
        /// <returns></returns>
        int KisimKDVBilgileriAyarla(int AKisimKodu = -1, decimal AKDVOrani = -1)
        {
            // Returns a department index whose tax rate equals AKDVOrani, or -1. A given
            // AKisimKodu is checked first and returned on an exact match. Otherwise the first
            // FKisimlistesiCount departments are scanned in order. The method depends on
            // stKisimlistesi and stKDVListesi having been filled beforehand.
            try
            {
                // FnewKisimKodu is a class field. Resetting it to -1 makes the result "not found"
                // unless a match is assigned below.
                FnewKisimKodu = -1;
                decimal FKDV = -1;
                decimal FKDVY = -1;
                int FKDVValue = -1;
                FSonucKodu = 0;
                if (AKisimKodu > -1)
                {
                    FKDVValue = stKisimlistesi[AKisimKodu].u8TaxIndex;
                    if (FKDVValue < 0) return FnewKisimKodu;
                    FKDV = 0;
                    if (stKDVListesi[FKDVValue].taxRate > 0)
                    {
                        // The rate text is built the same way as in GetKDVBilgileriAl. For taxRate
                        // 1850, FKDV comes from "18,50" and FKDVY from the whole part "18".
                        FKDV = StrToDecimalDef((stKDVListesi[FKDVValue].taxRate / 100).ToString() + "," + (stKDVListesi[FKDVValue].taxRate % 100).ToString().PadLeft(2, '0'), 0);
                        FKDVY = StrToDecimalDef(((stKDVListesi[FKDVValue].taxRate / 100)).ToString(), 0);
                    }
                    // Only the full FKDV value is compared for the given department. A zero rate
                    // leaves FKDV at 0, so a requested 0 returns that department.
                    if (FKDV == AKDVOrani) return AKisimKodu; // Kýsým kodu uygun olduðu için Kýsým Kodu gönder.
                }
                // FSonucKodu was set to 0 above and nothing here changes it, so the search runs
                // whenever AKDVOrani is 0 or more. With the default -1 the result is -1 unless the
                // given department already matched.
                if ((FSonucKodu == 0) && (AKDVOrani > -1))
                {
                    for (int indxt = 0; indxt < FKisimlistesiCount; indxt++)
                    {
                        FKDVValue = stKisimlistesi[indxt].u8TaxIndex;
                        // Zero-rate departments compare as 0 in both forms, so a requested rate of
                        // 0 picks the first one of them.
                        if (stKDVListesi[FKDVValue].taxRate == 0)
                        {
                            FKDV = 0;
                            FKDVY = 0;
                        }
                        else
                        {
                            FKDV = StrToDecimalDef((stKDVListesi[FKDVValue].taxRate / 100).ToString() + "," + (stKDVListesi[FKDVValue].taxRate % 100).ToString().PadLeft(2, '0'), 0);
                            FKDVY = StrToDecimalDef(((stKDVListesi[FKDVValue].taxRate / 100)).ToString(), 0);
                        }
                        // A department matches on either form, and the first match wins. With a
                        // rate of 1850, a request for 18.50 matches through FKDV and a request for
                        // 18 matches through FKDVY.
                        if ((FKDV == AKDVOrani) || (FKDVY == AKDVOrani))
                        {
                            FnewKisimKodu = indxt;
                            break;
                        }
                        ;
                    };
                }
                return FnewKisimKodu;
            }
            catch (Exception)
            {
                // On an exception, for example an index outside either list, the current
                // FnewKisimKodu is returned, usually -1, and FGenelIslemVar is cleared.
                FGenelIslemVar = false;
                return FnewKisimKodu;
            }
        }

        /// <summary>
        /// Kýsým bilgilerini OKC den alýr.
        /// </summary>
        /// <returns></returns>
        bool GetKisimBilgileriAl()
        {
            try
            {
                FGenelIslemVar = true;
                MStrKisimListesi.Text = "";
                string FStr = "";
                KisaMesajAyarla(false, "Kısım bilgileri alım işlemi yapılıyor.");
                // Up to 12 departments are requested, and the same 12 is passed as the array size.
                ST_DEPARTMENT[] Kisimlistesi = new ST_DEPARTMENT[12];
                int numberOfReturnedStructures = 0;

                FSonucKodu = Json_GMPSmartDLL.FP3_GetDepartments(CurrentInterface, ref numberOfTotalDepartments, ref numberOfReturnedStructures, ref Kisimlistesi, 12);
                if (FSonucKodu == 0)
                {
                    for (int indx = 0; indx < numberOfReturnedStructures; indx++)
                    {
                        // Each line has the form index;taxIndex;name;unit type number;unit type
                        // name;price;currency number;currency name;limit. Price and limit are
                        // converted with ERPTutarAyarla.
                        FStr = string.Format("{0};{1};{2};{3};{4};{5};{6};{7};{8}", indx.ToString(), Kisimlistesi[indx].u8TaxIndex.ToString(), Kisimlistesi[indx].szDeptName.ToString(), ((UInt32)Kisimlistesi[indx].iUnitType).ToString(), Kisimlistesi[indx].iUnitType.ToString(), ERPTutarAyarla(Kisimlistesi[indx].u64Price).ToString(), ((UInt32)Kisimlistesi[indx].iCurrencyType).ToString(), Kisimlistesi[indx].iCurrencyType.ToString(), ERPTutarAyarla(Kisimlistesi[indx].u64Limit).ToString());
                        MStrKisimListesi.Add(FStr);
                    };
                    if (MStrKisimListesi.Count > 0) MStrKisimListesi.SaveToFile(prjDosyaYollari.dosyaKisimListesi);
                    SonucMesajAyarla(true, true, "TAMAM=Kısım Bilgileri=Kısım tanım bilgileri alındı.");
                    FGenelIslemVar = false;
                    return true;
                }
                else
                {
                    SonucMesajAyarla(true, true, string.Format("HATA=Kısım Bilgileri=Kısım tanım bilgileri alınamadı. {0}: {1}", FSonucKodu.ToString(), FSonucKoduSTR));
                    FGenelIslemVar = false;
                    return false;
                }
            }
            catch (Exception E)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=Kısım Bilgileri=Kısım bilgileri alınırken bir hata oluştu. ex: {0}", E.Message));
                FGenelIslemVar = false;
                return false;
            }
        }
        /// <summary>
        /// Raporlarý yazdýran fonksiyonlarý ifa eder.
        /// </summary>
        /// <returns></returns>
        bool RaporIslemleri()
        {
            // Fields that are not set below keep their default of zero, so a range end left at 0
            // on the form is sent as 0.
            ST_FUNCTION_PARAMETERS parameters;
            parameters = new ST_FUNCTION_PARAMETERS();
            ST_PAYMENT_REQUEST FBankaAyarlari = new ST_PAYMENT_REQUEST();
            bool FIslemTamam = true;
            FRaporHataMesaji = "";
            // Reports run only when no sale and no general operation is in progress and
            // FEslestirmeDrm is true. Otherwise a busy message is shown and false is returned.
            if (FSatisIslemVar == false && FGenelIslemVar == false && FEslestirmeDrm == true)
            {
                // This generic text is what the user sees if a bank step below fails, because
                // those steps set FIslemTamam to false without writing their own message.
                FRaporHataMesaji = "Lütfen bir işlem belirtiniz.";
                #region Z rapor tarih kontrolleri
                // Range order is checked only when both ends are above 0. For example, Z-No 5 to 3
                // is rejected, while 5 to 0 is accepted and sends only the start value.
                if ((numZNo1.Value > 0) && (numZNo2.Value > 0))
                {
                    if (numZNo1.Value > numZNo2.Value)
                    {
                        FIslemTamam = false;
                        FRaporHataMesaji = "Başlangıç 'Z-No' bitiş 'Z-No' sundan büyük olamaz.";
                    };
                };
                if (FIslemTamam)
                {
                    if ((numFisNo1.Value > 0) && (numFisNo2.Value > 0))
                    {
                        if (numFisNo1.Value > numFisNo2.Value)
                        {
                            FIslemTamam = false;
                            FRaporHataMesaji = "Başlangıç 'Fiş No' bitiş 'Fiş No' sundan büyük olamaz.";
                        };
                    };
                }
                // Date checks, and the date fields further down, apply only when
                // checkTarihiDahilEt is ticked.
                if (checkTarihiDahilEt.Checked)
                {
                    if (FIslemTamam && ZRaporTarih1.Value > ZRaporTarih2.Value)
                    {
                        FIslemTamam = false;
                        FRaporHataMesaji = "Başlangıç 'Tarihi' bitiş 'Tarihi' inden büyük olamaz.";
                    };
                    if ((FIslemTamam == true) && (ZRaporTarih1.Text == "") || (ZRaporTarih2.Text == ""))
                    {
                        FIslemTamam = false;
                        FRaporHataMesaji = "Başlangıç tarihi ve bitiş tarihi boş geçilemez.";
                    };
                };
                #endregion Z rapor tarih kontrolleri

                // Each number is converted through its text form into a uint. A zero value leaves
                // its field unset.
                if (numZNo1.Value > 0) parameters.start.ZNo = Convert.ToUInt32(numZNo1.Value.ToString());
                if (numZNo2.Value > 0) parameters.finish.ZNo = Convert.ToUInt32(numZNo2.Value.ToString());
                if (numFisNo1.Value > 0) parameters.start.FNo = Convert.ToUInt32(numFisNo1.Value.ToString());
                if (numFisNo2.Value > 0) parameters.finish.FNo = Convert.ToUInt32(numFisNo2.Value.ToString());
                if (numEkuNo.Value > 0) parameters.EKUNo = Convert.ToUInt32(numEkuNo.Value.ToString());
                // The supervisor password is FErpYoneticiSifreNormal when that is not blank, and
                // an empty string otherwise.
                parameters.Password.supervisor = "";
                if (FErpYoneticiSifreNormal.Trim() != "") parameters.Password.supervisor = FErpYoneticiSifreNormal;
                if (checkTarihiDahilEt.Checked)
                {
                    parameters.start.date.day = (byte)ZRaporTarih1.Value.Day;
                    parameters.start.date.month = (byte)ZRaporTarih1.Value.Month;
                    // The year is sent as its last two digits, taken from the four-digit year text
                    // and stored as a byte.
                    parameters.start.date.year = Convert.ToByte(ZRaporTarih1.Value.Year.ToString().Substring(2, 2));
                    parameters.start.time.hour = (byte)ZRaporTarih1.Value.Hour;
                    parameters.start.time.minute = (byte)ZRaporTarih1.Value.Minute;
                    parameters.start.time.second = (byte)ZRaporTarih1.Value.Second;
                    parameters.finish.date.day = (byte)ZRaporTarih2.Value.Day;
                    parameters.finish.date.month = (byte)ZRaporTarih2.Value.Month;
                    parameters.finish.date.year = Convert.ToByte(ZRaporTarih2.Value.Year.ToString().Substring(2, 2));
                    parameters.finish.time.hour = (byte)ZRaporTarih2.Value.Hour;
                    parameters.finish.time.minute = (byte)ZRaporTarih2.Value.Minute;
                    parameters.finish.time.second = (byte)ZRaporTarih2.Value.Second;
                }
                // Banka iptal ödemesi yapýlýyorsa parametreleri ayarla.
                if ((FIslemTamam == true) && (FFonksIslemKodu == Globals.FNK_BANK_PAYMENT_CANCELLATION_WITHOUT_LAST_DOC))
                    FIslemTamam = BankaIptalIslemi(ref FBankaAyarlari);
                // For the bank cancellation function, BankaIptalIslemi fills FBankaAyarlari. For
                // the bank financial report function, BankaIadeIslemi fills it and
                // FP3_FunctionBankingRefund then has to return 0. The refund is not called if
                // BankaIadeIslemi returns false.
                if ((FIslemTamam == true) && (FFonksIslemKodu == Globals.FNK_YAP_YAZARKASA_BANKA_MALI_RAPORU))
                    FIslemTamam = BankaIadeIslemi(ref FBankaAyarlari) && Json_GMPSmartDLL.FP3_FunctionBankingRefund(CurrentInterface, ref FBankaAyarlari, 120000) == 0;
                if (FIslemTamam)
                {
                    try
                    {
                        // The report function runs with a 120000 timeout after any bank step has
                        // succeeded. Its result is shown in a message box rather than through
                        // SonucMesajAyarla.
                        FSonucKodu = Json_GMPSmartDLL.FP3_FunctionReports(CurrentInterface, FFonksIslemKodu, ref parameters, 120000);
                        if (FSonucKodu == 0)
                        {
                            System.Windows.Forms.MessageBox.Show(string.Format("{0} isteği tamamlandı.", GetFonksiyonBaslik(FFonksIslemKodu)));
                            return true;
                        }
                        else
                        {
                            HataKoduDurumuAyarla(FSonucKodu, false);
                            System.Windows.Forms.MessageBox.Show(string.Format("{0} isteği başarısız olmuştur. {1}: {2}", GetFonksiyonBaslik(FFonksIslemKodu), FSonucKodu.ToString(), FSonucKoduSTR));
                            return false;
                        }
                    }
                    catch (Exception)
                    {
                        // Exceptions from the report call return false with no message.
                        return false;
                    }
                }
                else
                {
                	System.Windows.Forms.MessageBox.Show(FRaporHataMesaji);
                    return false;
                }
            }
            else
            {
                // The busy message names the running operation when FIslemKoduSTR is set.
                if (FIslemKoduSTR != "")
                    System.Windows.Forms.MessageBox.Show(string.Format("Cihaz meşgul veya bağlantı yok! {0} yapılmakta", FIslemKoduSTR));
                else
                    System.Windows.Forms.MessageBox.Show("Cihaz meşgul veya bağlantı yok! Daha sonra yeniden deneyiniz.");

                return false;
            }
        }
        /// <summary>
        /// Fonksiyon parametre nesnelerini temizler.
        /// </summary>
        void FonksiyonIslemleriObjeTemizle()
        {
            // The report inputs go back to zero and the current time. The bank combo is reset only
            // when it has items, since selecting index 0 in an empty combo throws.
            numZNo1.Value = 0;
            numZNo2.Value = 0;
            numFisNo1.Value = 0;
            numFisNo2.Value = 0;
            numEkuNo.Value = 0;
            ZRaporTarih1.Value = DateTime.Now;
            ZRaporTarih2.Value = DateTime.Now;
            if (ComboBankaList.Items.Count > 0) ComboBankaList.SelectedIndex = 0;
            nmrKKartTutari.Value = 0;
            editTerminalID.Text = "";
            editBatchNo.Text = "";
            editStanNo.Text = "";
        }
        /// <summary>
        /// Raporlar için verrdiðimiz istekleri butona týkladýðýmýzda gerçekleþtirmek için kullanýldýðý methoddur.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BtnIslemiGonderClick(object sender, EventArgs e)
        {
            RaporIslemleri();
        }
        /// <summary>
        /// Gerçekleþtirilecek iþleme göre ilgili nesneleri ayarlar.
        /// </summary>
        void RaporIslemObjeAyarla()
        {
            // The bank input group is shown only for the bank financial report and the bank
            // cancellation functions.
            groupBanka.Visible = (FFonksIslemKodu == Globals.FNK_YAP_YAZARKASA_BANKA_MALI_RAPORU) || (FFonksIslemKodu == Globals.FNK_BANK_PAYMENT_CANCELLATION_WITHOUT_LAST_DOC);
            // After De Morgan, the parameter group is visible for function codes 2, 4, 6, 22 and
            // 23, or for the detailed financial report.
            groupParametreler.Visible = !((FFonksIslemKodu != 2) && (FFonksIslemKodu != 4) && (FFonksIslemKodu != 6) && (FFonksIslemKodu != 22) && (FFonksIslemKodu != 23)) || (FFonksIslemKodu == Globals.FNK_YAP_YAZARKASA_DETAYLI_MALI_RAPOR);

            // Z-No fields are enabled for codes 2, 4 and 6, Fiş No fields for 4, 6 and 23, and the
            // EKU field for 4, 6 and 22. All of them are also enabled for the detailed financial
            // report.
            numZNo1.Enabled = !((FFonksIslemKodu != 2) && (FFonksIslemKodu != 4) && (FFonksIslemKodu != 6)) || (FFonksIslemKodu == Globals.FNK_YAP_YAZARKASA_DETAYLI_MALI_RAPOR);
            numZNo2.Enabled = numZNo1.Enabled;
            numFisNo1.Enabled = !((FFonksIslemKodu != 4) && (FFonksIslemKodu != 6) && (FFonksIslemKodu != 23)) || (FFonksIslemKodu == Globals.FNK_YAP_YAZARKASA_DETAYLI_MALI_RAPOR);
            numFisNo2.Enabled = numFisNo1.Enabled;
            numEkuNo.Enabled = !((FFonksIslemKodu != 4) && (FFonksIslemKodu != 6) && (FFonksIslemKodu != 22)) || (FFonksIslemKodu == Globals.FNK_YAP_YAZARKASA_DETAYLI_MALI_RAPOR);
            // The dates are reset to now whenever the function changes. Whether they can be edited
            // follows the checkbox.
            ZRaporTarih1.Value = DateTime.Now;
            ZRaporTarih2.Value = DateTime.Now;
            ZRaporTarih1.Enabled = checkTarihiDahilEt.Checked;
            ZRaporTarih2.Enabled = checkTarihiDahilEt.Checked;
            
        }
        /// <summary>
        /// Gerçekleþtirilecek iþleme göre numerik up down deðeri ayarlar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RadioButton02CheckedChanged(object sender, EventArgs e)
        {
        	// If no radio button is checked, the code stays at 1.
        	FFonksIslemKodu = 1;
            // Every control in groupFonksiyonlar except btnIslemiGonder is cast to RadioButton.
            // Any other control type placed in the group would throw InvalidCastException.
            foreach (Control control in this.groupFonksiyonlar.Controls)
            {
                if ( control.Name != "btnIslemiGonder") {
                    RadioButton Fradio = (RadioButton)control;
                    if (Fradio.Checked)
                    {
                        // The function code comes from the last two characters of the name, so
                        // "radioButton02" gives 2 and "radioButton23" gives 23. A name that does
                        // not end in two digits throws FormatException.
                        FFonksIslemKodu = Convert.ToInt32(Fradio.Name.Substring((Fradio.Name.Length - 2)));
                    }
        		}
            }
            // The controls are adjusted after the new code is known, so their visibility matches
            // the checked radio button.
            RaporIslemObjeAyarla();
            
        }
        /// <summary>
        /// Bankalar comboboxý doldurma iþleminin eventi
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BtnBankaListYukleClick(object sender, EventArgs e)
        {
            BankaListesiComboDoldur();
        }
        // Ödeme iptali iþlemleri. 
		/// <summary>
		/// Geçersiz ödeme indeksi=2009
		/// Ödeme iptali yapýlýyor =1
		/// İptal iþlemine müdahale edilmesi iptal edildi =2
		/// Cihaz meþgul =9 gibi deðler dönebilir.
		/// </summary>
		/// <param name="AOdemeIndex"></param>
		/// <returns></returns>
		/// <summary>
		/// OKC üzerinden yapýlan ödeme iþlemlerinin iptalini gerçekleþtirmek için
		/// kullanýlýr.
		/// </summary>
		/// <param name="AOdemeIndex"></param>
		/// <returns>iþlem sonucunu yorumu</returns>
		int OdemeIslemiIptali(UInt16 AOdemeIndex = 0)
		{
		    // Return values: 11 means the ticket was fully paid and closed, 9 an error, 4 no
		    // voidable card payment, 2 the user cancelled, 1 the payment was voided. AOdemeIndex
		    // counts from 1. With 0 the ticket is read and the user picks the payment.
		    ST_TICKET stTicket = new ST_TICKET();
			UInt16 FOdemeIndex = AOdemeIndex;
			bool odendimi = false;
			// The loop is bounded: it stops when the counter reaches 20, so it makes at most 19
			// passes.
			int infiniteLoop = 0;
			if (FOdemeIndex == 0)
			{
				while (true) // Ödeme tamamlanana kadar iptal yapmaya çalýþýyoruz.
				{
					infiniteLoop += 1; if (infiniteLoop == 20) 
						break;
					UInt64 voidFlags = 0;
					// The previously active handle is reactivated. On an invalid-handle result,
					// GuncelHandleAyarla has to return 0 for the loop to continue. Any other error
					// leaves the loop with a nonzero FSonucKodu.
					FSonucKodu = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref voidFlags, GMPSmartDLL.PTFLAG_optACTIVATE_PREVIOUS_ACTIVE_HANDLE, 0, Globals.WAIT_TIMEOUT);
					if (FSonucKodu != 0)
					{
						if (FSonucKodu == Globals.ERR_INVALID_TRANS_HANDLE)
						{
							if (GuncelHandleAyarla() != 0) break;
						}
						else
							break;
					}
					// A failed ticket read leaves the loop. stTicket keeps whatever an earlier
					// pass filled in.
					FSonucKodu = Json_GMPSmartDLL.FP3_GetTicket(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stTicket, Globals.WAIT_TIMEOUT);
					if (FSonucKodu != 0)
					{
						break;
					};
					// The form's receipt totals are refreshed after every successful read.
					GetAktifFisBilgileriAyarla(stTicket.TotalReceiptAmount, stTicket.TotalReceiptPayment);
					// If more printer lines, items or payments exist than this read holds, the
					// loop runs again, because the empty branch also falls through to the next
					// pass. Only when everything fits in one read does the loop stop.
					if (stTicket.totalNumberOfPrinterLines > stTicket.numberOfPrinterLinesInThis)
					{
					}
					else
					if (stTicket.totalNumberOfItems > stTicket.numberOfItemsInThis)
					{
						continue;
					}
					else
					if (stTicket.totalNumberOfPayments > stTicket.numberOfPaymentsInThis)
					{
						continue;
					}

					
					else
						break;
				};

				// This check comes before the error check. A ticket with a positive total that is
				// fully paid is closed in external mode, ignoring device errors, and 11 is
				// returned whatever the closing call returns.
				if ((stTicket.TotalReceiptAmount > 0) && (stTicket.TotalReceiptAmount == stTicket.TotalReceiptPayment))
				{
					BelgeFisFaturaTamamla(true);
					return 11; 
				};
				// In this case, and in both void errors below, the message is suppressed when
				// FBagimsizFisIptali is true, but the error status is still set and 9 returned.
				if (FSonucKodu != 0)
				{
					HataKoduDurumuAyarla(FSonucKodu, false);
					if (FBagimsizFisIptali==false)
					  SonucMesajAyarla(true, true, string.Format("HATA=Ödeme İptali=Ödeme işlem iptalı yapılamıyor. {0}: {1}", FSonucKodu.ToString(), FSonucKoduSTR));
					return 9;
				}
				// 4 is returned unless some payment has flags 0, an amount above 0 after
				// ERPTutarAyarla, and type PAYTYPE_ELEKTRONIK_KART_HARICI.
				odendimi = true;
				for (int indxItem = 0; indxItem < stTicket.totalNumberOfPayments; indxItem++)
				{
					if (stTicket.stPayment[indxItem].flags == 0 && ERPTutarAyarla(stTicket.stPayment[indxItem].payAmount) > 0 && stTicket.stPayment[indxItem].typeOfPayment == GMPSmartDLL.PAYTYPE_ELEKTRONIK_KART_HARICI)
					{
						odendimi = false;
						break;
					};

				};
				if (odendimi) return 4;
				// PaymentForm lists the ticket's payments. Its 0-based selection is stored plus
				// one, so it follows the same 1-based rule as AOdemeIndex.
				PaymentForm deger = new PaymentForm(stTicket.stPayment, (int)stTicket.totalNumberOfPayments);
				deger.ShowDialog();
				FOdemeIndex = (ushort)(deger.FOdemeIndex + 1);
				// Cancel returns 2, and any other result that is not OK returns 9. The index is
				// stored before this check but is not used on those paths.
				if (deger.DialogResult == DialogResult.Cancel) return 2; // Ödeme iptal edildi.
				if (deger.DialogResult != DialogResult.OK) return 9;
            }
            // Ödemeyi iptal etme darbesi...
            FSonucKodu = Json_GMPSmartDLL.FP3_VoidPayment(CurrentInterface, GetTransactionHandle(CurrentInterface), (ushort)(FOdemeIndex - 1), ref stTicket, Globals.WAIT_TIMEOUT*10);
            // FP3_VoidPayment, just above, receives FOdemeIndex minus one and ten times the normal
            // timeout. A caller that passes a nonzero AOdemeIndex skips the ticket read and the
            // dialog. Result 2009 gets its own invalid-index message.
            if (FSonucKodu == 2009)
            {
                HataKoduDurumuAyarla(FSonucKodu, false);
                if (FBagimsizFisIptali==false)         
                    SonucMesajAyarla(true, true, string.Format("HATA=Ödeme İptali=Geçersiz ödeme indeksi. {0}: {1}", FSonucKodu.ToString(), FSonucKoduSTR));
            	return 9;
            }

            else
            if (FSonucKodu != 0)
            {
                HataKoduDurumuAyarla(FSonucKodu, false);
                if (FBagimsizFisIptali==false)
                    SonucMesajAyarla(true, true, string.Format("HATA=Ödeme İptali=Ödeme işlem iptalı yapılamıyor. {0}: {1}", FSonucKodu.ToString(), FSonucKoduSTR));
                return 9;
            }
            // After a successful void, the form totals are refreshed from the ticket returned by
            // FP3_VoidPayment, and 1 is returned.
            GetAktifFisBilgileriAyarla(stTicket.TotalReceiptAmount, stTicket.TotalReceiptPayment);
            return 1;
        }





	}
}
