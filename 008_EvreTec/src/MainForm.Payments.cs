/*
 * Drives the payment stage of a sale through the controller, using shared MainForm fields.
 * SatisGonderimIslemleri runs the checks and reads the invoice master. SatisVerileriToOKC then
 * clears an unfinished receipt, starts a new one, sends the line items and calls
 * XMLSatisOdemeIslemleri. That method sums the XML payment rows into one bucket per payment code,
 * posts card rows first through MStrKKartiPosOdeme and then the other buckets through
 * OKCOdemeEkleDiger. Each step writes FOKCSatisKodu, FOKCHataKodu, FOKCAraToplamOdeme and
 * FOKCAraToplamFis, and later steps read them, so the call order matters. Receipt detail reading,
 * drawer opening and cashier login use the same controller.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Arcelik.Okc.External;

namespace EvreTec
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Asks the controller for the status of receipt id 0, storing the status code in
        /// FOKCSatisKodu and the return code in FOKCHataKodu for callers to read. Returns true only
        /// when the return code is 0. On any other code both codes are passed to the info setters
        /// and false is returned, and an exception also gives false.
        /// </summary>
        private bool SatisDurumuSorgula()
        {
            try
            {
                ARStatus lARStatus = controller.queryReceiptStatus(0, out FSatisStatus);
                FOKCSatisKodu = FSatisStatus.statusCode;
                FOKCHataKodu = (int)lARStatus;
                if (FOKCHataKodu == 0) return true;
                else
                {
                    OKCSatisKoduBilgiAyarla(FOKCSatisKodu);
                    OKCHataKoduBilgiAyarla(FOKCHataKodu, false);
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
            finally { }
        }

        /// <summary>
        /// Posts one payment of AOdemeTutari under a fixed label, with the PaymentType cast from
        /// AOdemeKodu, then polls the receipt status until it settles. Returns false on status 6 or
        /// 1 or on an exception, and true otherwise. The amount is added to FOKCAraToplamOdeme and
        /// FBelgeIptalEdilemez is set only when the status is 4 or 5, so a poll that runs out on
        /// another status returns true with nothing added.
        /// </summary>
        private bool KartiOdemesiYap(int AOdemeKodu, decimal AOdemeTutari)
        {
            try
            {
                // paymentItem takes a double, so the decimal amount goes through its string form
                // to a double, with 0 as the fallback. The currency comes from FOdemeDovizID.
                ARStatus lARStatus = controller.paymentItem("Kredi Kartı", (PaymentType)AOdemeKodu, (CurrencyID)FOdemeDovizID, FOKCSatisReceiptID, StrToDoubleDef(AOdemeTutari.ToString(), 0), 0);
                OKCHataKoduBilgiAyarla((int)lARStatus, true);

                Thread.Sleep(600);
                // Both polling loops share Limit. The first stops once Limit passes 6 and the
                // second once it passes 20, so at most 21 counted waits of 500 ms follow the first
                // 600 ms pause.
                int Limit = 0;

                // The first loop repeats while the return code is -9, -1103, -1060 or -1112. Only
                // -9 and -1103 sleep and add to Limit, and Application.DoEvents lets the form
                // handle pending messages during the wait. After more than 6 counted waits the
                // loop breaks without a message.
                do
                {
                    if (Limit > 6) break;
                    //
                    lARStatus = controller.queryReceiptStatus(FOKCSatisReceiptID, out FSatisStatus);
                    FOKCSatisKodu = FSatisStatus.statusCode;
                    FOKCHataKodu = (int)lARStatus;
                    if (FOKCHataKodu == -9 || FOKCHataKodu == -1103)
                    {
                        //HARD_OPERATION_CANCELED = -9
                        if (FOKCHataKodu != 4 && FOKCHataKodu != -1112)
                        {
                            Thread.Sleep(500);
                            Limit = Limit + 1;
                            Application.DoEvents();
                        }
                    }
                }
                while ((FOKCHataKodu == -9 || FOKCHataKodu == -1103 || FOKCHataKodu == -1060 || FOKCHataKodu == -1112));

                // The second loop waits for status code 4, 5 or 6 and carries on the count from
                // the first loop. For example, if the first loop counted 7 waits, this loop allows
                // 14 more before it breaks at 21.
                do
                {
                    if (Limit > 20)
                    {
                        break;
                    }
                    //
                    lARStatus = controller.queryReceiptStatus(FOKCSatisReceiptID, out FSatisStatus);
                    FOKCSatisKodu = FSatisStatus.statusCode;
                    FOKCHataKodu = (int)lARStatus;
                    if (FOKCSatisKodu != 4 && FOKCSatisKodu != 5 && FOKCSatisKodu != 6)
                    {
                        Thread.Sleep(500);
                        Limit = Limit + 1;
                        Application.DoEvents();
                    }
                }
                while (!(FOKCSatisKodu == 4 || FOKCSatisKodu == 5 || FOKCSatisKodu == 6));

                // Status 6 or 1 is a failure here. FOKCAraToplamFis takes the receipt total so
                // that SatisVerileriToOKC can compare it with the paid total.
                if (FOKCSatisKodu == 6 || FOKCSatisKodu == 1) return false;
                FOKCAraToplamFis = FErpToplamHAREKET;
                if (FOKCSatisKodu == 4 || FOKCSatisKodu == 5)
                {
                    FOKCAraToplamOdeme += AOdemeTutari;
                    FBelgeIptalEdilemez = true;
                }
                return true;
            }
            catch (Exception ex)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;{0} Ödeme Ekle={1} ödemesi gönderilirken bir hata oluştu. ex: {2}",
                    GetOdemeKoduAciklamasi(AOdemeKodu),
                    GetOdemeKoduAciklamasi(AOdemeKodu),
                    ex.Message));
                return false;
            }
            finally { }
        }

        /// <summary>
        /// Turns the payment rows of the XML invoice into controller payments for receipt
        /// FOKCSatisReceiptID. Returns true only when every attempted payment succeeded and the
        /// final status code is not 6, and each failure path sets a result message first. Card
        /// payments go before all other codes. The rest follow in the fixed code order 1, 2 and 4
        /// through 15, stopping at the first failure.
        /// </summary>
        public bool XMLSatisOdemeIslemleri()
        {
            try
            {
                int islem_turu = 0;
                Decimal KMSBarcode = 0;
                Decimal OdenenTutar = 0;
                bool vOdemeBasarili = true;
                // Resets the per-sale payment state: the card amount list, the running paid total,
                // the receipt total copy and the currency id.
                FBelgeIptalEdilemez = false;
                MStrPosOdemesi.Text = "";
                int PosSayac = 0;
                FOKCAraToplamFis = 0;
                FOKCAraToplamOdeme = 0;
                FOdemeDovizID = 0;
                // When the status code is already 4, the XML is not read again and the bucket
                // totals from the previous pass are kept. The card list cleared above stays empty,
                // so no card amount is posted again.
                if (FOKCSatisKodu != 4)
                {
                    FErpOdemeNakit = 0;
                    FErpOdemeCek = 0;
                    FErpOdemeKKarti = 0;
                    FErpOdemeKupon = 0;
                    FErpOdemeDoviz = 0;
                    FErpOdemeDovizTL = 0;
                    FErpOdemeYemekKarti = 0;
                    FErpOdemeOdemesiz = 0;
                    FErpOdemeIkram = 0;
                    FErpOdemeAcikHesap = 0;
                    FErpOdemePuan = 0;
                    FErpOdemeSanalPos = 0;
                    FErpOdemeMobilOdeme = 0;
                    FErpOdemeSanalPara = 0;
                    FErpOdemeYardimKarti = 0;

                    // Each HAREKET row under /WFT/KAPALIFATURA gives one payment. A missing child
                    // element keeps the default set at the top of the loop (bank code 0, empty POS
                    // text, amount 0, code 1). ISLEM_TURU is not reset, so a row without it reuses
                    // the previous row's value.
                    XmlNodeList lnklOdemeBilgisi = XMLERPFatura.SelectNodes("/WFT/KAPALIFATURA/HAREKET");
                    foreach (XmlNode lnOdemeBilgisi in lnklOdemeBilgisi)
                    {
                        FErpBlBankaKodu = 0; FErpPosTanimi = ""; FOKCOdenecekTutar = 0; FOKCOdemeKodu = 1;
                        // The Def helpers turn an unreadable value into 0 instead of throwing, so
                        // a bad amount adds nothing to its bucket.
                        if (lnOdemeBilgisi["ISLEM_TURU"] != null) islem_turu = StrToIntDef(lnOdemeBilgisi["ISLEM_TURU"].InnerText.Trim().ToString(), 0);
                        if (lnOdemeBilgisi["BLBNHSKODU"] != null) FErpBlBankaKodu = StrToInt64Def(lnOdemeBilgisi["BLBNHSKODU"].InnerText.Trim().ToString(), 0);
                        if (lnOdemeBilgisi["POS_DETAY"] != null) FErpPosTanimi = lnOdemeBilgisi["POS_DETAY"].InnerText.Trim().ToString();
                        if (lnOdemeBilgisi["KPB_ATUT"] != null) FOKCOdenecekTutar = StrToDecimalDef(lnOdemeBilgisi["KPB_ATUT"].InnerText.Trim().ToString(), 0);
                        // FOKCOdemeKodu starts at 1 for every row. An ISLEM_TURU 3 row, and any
                        // row whose code GetEslestirmeOdemeKodu leaves unchanged, therefore falls
                        // into the FErpOdemeNakit bucket.
                        FOKCOdemeKodu = 1;

                        if (islem_turu != 3)
                        {
                            if (islem_turu == 4) FErpPosTanimi = ""; //Vade Farkı tipi 4 ise PosTipi yok.
                            // GetEslestirmeOdemeKodu receives the row's type, bank code and POS
                            // text. The bucket choice below reads FOKCOdemeKodu after this call.
                            GetEslestirmeOdemeKodu(islem_turu, FErpBlBankaKodu, FErpPosTanimi);
                        }

                        #region Ödemeleri Topla-01

                        // Adds the row amount to the bucket for its code. A code outside 1 to 15
                        // matches no case and is caught by the range check below.
                        switch (FOKCOdemeKodu)
                        {
                            case 1: FErpOdemeNakit += FOKCOdenecekTutar; break;
                            case 2: FErpOdemeCek += FOKCOdenecekTutar; break;
                            case 3: FErpOdemeKKarti += FOKCOdenecekTutar; break;
                            case 4: FErpOdemeKupon += FOKCOdenecekTutar; break;
                            case 5: FErpOdemeDoviz += FOKCOdenecekTutar; break;
                            case 6: FErpOdemeDovizTL += FOKCOdenecekTutar; break;
                            case 7: FErpOdemeYemekKarti += FOKCOdenecekTutar; break;
                            case 8: FErpOdemeOdemesiz += FOKCOdenecekTutar; break;
                            case 9: FErpOdemeIkram += FOKCOdenecekTutar; break;
                            case 10: FErpOdemeAcikHesap += FOKCOdenecekTutar; break;
                            case 11: FErpOdemePuan += FOKCOdenecekTutar; break;
                            case 12: FErpOdemeSanalPos += FOKCOdenecekTutar; break;
                            case 13: FErpOdemeMobilOdeme += FOKCOdenecekTutar; break;
                            case 14: FErpOdemeSanalPara += FOKCOdenecekTutar; break;
                            case 15: FErpOdemeYardimKarti += FOKCOdenecekTutar; break;
                        }

                        #endregion
                        // An out-of-range code stops the whole payment stage. The receipt is
                        // cancelled if possible, and false is returned either way, with a message
                        // that tells whether the cancel worked.
                        if (FOKCOdemeKodu < 1 || FOKCOdemeKodu > 15)
                        {
                            if (!BelgeFisFaturaIptal(false, false))
                            {
                                SonucMesajAyarla(true, true, "HATA=Ödeme Kodu=Ödeme kodu geçersiz. Fiş iptali yapılamadı. Satışı cihazdan iptal edip, yeniden gönderiniz.");
                                return false;
                            }
                            else
                            {
                                SonucMesajAyarla(true, true, "HATA=ODEMEKODU=Cihaz Ödeme kodu geçersiz. Ödeme eşleştirmesi yapılamadı.");
                                return false;
                            }
                        }

                        // Card rows are also kept one by one as text in MStrPosOdemesi, so that
                        // MStrKKartiPosOdeme posts each as a separate payment. For example, card
                        // rows of 30 and 70 give two list entries and an FErpOdemeKKarti of 100.
                        if (FOKCOdemeKodu == 3)
                        {
                            MStrPosOdemesi.Add(string.Format("{0}", FOKCOdenecekTutar.ToString()));
                            PosSayac = PosSayac + 1;
                        }
                    }
                }

                #region Ödemeleri Topla-02
                OdenenTutar = FErpOdemeNakit + FErpOdemeCek + FErpOdemeKKarti +
                    FErpOdemeKupon + FErpOdemeDoviz + FErpOdemeDovizTL + FErpOdemeYemekKarti +
                    FErpOdemeOdemesiz + FErpOdemeIkram + FErpOdemeAcikHesap + FErpOdemePuan +
                    FErpOdemeSanalPos + FErpOdemeMobilOdeme + FErpOdemeSanalPara + FErpOdemeYardimKarti;
                double lTotalHAREKET = 0;
                // The receipt total comes from the controller. It replaces FErpToplamHAREKET only
                // when positive, so a zero or failed read keeps the earlier total.
                ARStatus lARStatus = controller.receiptSubtotal(FOKCSatisReceiptID, out lTotalHAREKET, SubtotalType.RECEIPT_TOTAL);
                if (lTotalHAREKET > 0) FErpToplamHAREKET = DoubleToDecimal(lTotalHAREKET);

                // A shortfall is made up in cash. With buckets summing to 80 and a receipt total
                // of 100, 20 is added to FErpOdemeNakit.
                if (OdenenTutar > 0 && OdenenTutar < FErpToplamHAREKET)
                    FErpOdemeNakit += FErpToplamHAREKET - OdenenTutar;

                // When no positive payment was found, the whole receipt total goes to
                // FErpOdemeAcikHesap and the code is set to 10. A negative sum also lands here.
                if (OdenenTutar <= 0)
                {
                    FOKCOdemeKodu = 10;
                    FErpOdemeAcikHesap = FErpToplamHAREKET;
                }
                // From here on, FOKCAraToplamOdeme counts only what the controller accepts,
                // measured against FOKCAraToplamFis as the receipt total.
                FOKCAraToplamFis = FErpToplamHAREKET;
                FOKCAraToplamOdeme = 0;
                #endregion
                // Card payments go first, and the status is read again after them. Status 5 sets
                // the paid total to the full receipt total, which makes the check below skip every
                // other bucket. A card step that fails, or ends on a status other than 4, 5 or 6,
                // returns false with a message.
                if (FErpOdemeKKarti > 0 && vOdemeBasarili)
                {
                    FOKCOdemeKodu = 3;
                    vOdemeBasarili = MStrKKartiPosOdeme();
                    lARStatus = controller.queryReceiptStatus(FOKCSatisReceiptID, out FSatisStatus);
                    OKCSatisKoduBilgiAyarla(FSatisStatus.statusCode);
                    OKCHataKoduBilgiAyarla((int)lARStatus, false);
                    if (FOKCSatisKodu == 5) FOKCAraToplamOdeme = FErpToplamHAREKET;
                    if (vOdemeBasarili == false)
                    {
                        SonucMesajAyarla(true, true, "HATA=HATA_SOR;MStrKKartiPosOdeme=Pos ödeme işlemi tamamlanamadı.");
                        return false;
                    }
                    else if (FOKCSatisKodu != 4 && FOKCSatisKodu != 5 && FOKCSatisKodu != 6)
                    {
                        SonucMesajAyarla(true, true, "HATA=HATA_SOR;MStrKKartiPosOdeme=Pos ödeme işlemi tamamlanamadı.");
                        return false;
                    }
                }
                // The remaining buckets are posted only while the paid total is below the receipt
                // total. Each is sent only if positive and only while every earlier step
                // succeeded. FOKCOdemeKodu is left at the last code tried, so the error message
                // below names that payment.
                if (FErpToplamHAREKET > FOKCAraToplamOdeme)
                {
                    if (vOdemeBasarili && FErpOdemeNakit > 0)
                    {
                        FOKCOdemeKodu = 1;
                        vOdemeBasarili = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemeNakit);
                    }

                    if (vOdemeBasarili && FErpOdemeCek > 0)
                    {
                        FOKCOdemeKodu = 2;
                        vOdemeBasarili = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemeCek);
                    }

                    if (vOdemeBasarili && FErpOdemeKupon > 0)
                    {
                        FOKCOdemeKodu = 4;
                        vOdemeBasarili = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemeKupon);
                    }

                    if (vOdemeBasarili && FErpOdemeDoviz > 0)
                    {
                        FOKCOdemeKodu = 5;
                        vOdemeBasarili = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemeDoviz);
                    }

                    if (vOdemeBasarili && FErpOdemeDovizTL > 0)
                    {
                        FOKCOdemeKodu = 6;
                        vOdemeBasarili = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemeDovizTL);
                    }

                    if (vOdemeBasarili == true && FErpOdemeYemekKarti > 0)
                    {
                        FOKCOdemeKodu = 7;
                        vOdemeBasarili = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemeYemekKarti);
                    }

                    if (vOdemeBasarili && FErpOdemeOdemesiz > 0)
                    {
                        FOKCOdemeKodu = 8;
                        vOdemeBasarili = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemeOdemesiz);
                    }

                    if (vOdemeBasarili && FErpOdemeIkram > 0)
                    {
                        FOKCOdemeKodu = 9;
                        vOdemeBasarili = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemeIkram);
                    }

                    if (vOdemeBasarili && FErpOdemeAcikHesap > 0)
                    {
                        FOKCOdemeKodu = 10;
                        vOdemeBasarili = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemeAcikHesap);
                    }

                    if (vOdemeBasarili && FErpOdemePuan > 0)
                    {
                        FOKCOdemeKodu = 11;
                        vOdemeBasarili = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemePuan);
                    }

                    if (vOdemeBasarili && FErpOdemeSanalPos > 0)
                    {
                        FOKCOdemeKodu = 12;
                        vOdemeBasarili = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemeSanalPos);
                    }

                    if (vOdemeBasarili && FErpOdemeMobilOdeme > 0)
                    {
                        FOKCOdemeKodu = 13;
                        vOdemeBasarili = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemeMobilOdeme);
                    }

                    if (vOdemeBasarili && FErpOdemeSanalPara > 0)
                    {
                        FOKCOdemeKodu = 14;
                        vOdemeBasarili = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemeSanalPara);
                    }

                    if (vOdemeBasarili && FErpOdemeYardimKarti > 0)
                    {
                        FOKCOdemeKodu = 15;
                        vOdemeBasarili = OKCOdemeEkleDiger(FOKCOdemeKodu, FErpOdemeYardimKarti);
                    }
                }
                // Failure is reported with the last tried payment code and, when FOKCHataKodu is
                // non-zero, that code and FOKCHataKoduSTR. Status 6 fails the stage even when
                // every post returned success.
                if (vOdemeBasarili == false || FOKCSatisKodu == 6)
                {
                    string lStrMesaj = "";
                    if (FOKCHataKodu != 0)
                        lStrMesaj = string.Format("{0}: {1}", FOKCHataKodu.ToString(), FOKCHataKoduSTR);
                    SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;{0} Ödemesi={1} ödeme işlemi tamamlanamadı. {2}",
                        GetOdemeKoduAciklamasi(FOKCOdemeKodu),
                        GetOdemeKoduAciklamasi(FOKCOdemeKodu),
                        lStrMesaj));
                    return false;
                }
                else return true;
            }
            catch (Exception ex)
            {
                // Any exception in this stage gives false, with the exception message in the
                // result.
                SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;Ödeme İşlemi=Ödeme işleminde bir sorun meydana geldi. ex: {0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Posts each amount in MStrPosOdemesi as a separate payment of type 3 and checks it
        /// against the controller's receipt subtotal. Returns false on a subtotal mismatch, a
        /// polling timeout or an exception. An entry whose final return code is non-zero is passed
        /// over without being added to FOKCAraToplamOdeme. Entries are processed only when the
        /// first list entry is non-blank.
        /// </summary>
        public bool MStrKKartiPosOdeme()
        {
            try
            {
                ARStatus lARStatus;
                int lOdemeTipi = 3;
                decimal lDeger = 0;
                string lStrPOSTipi = "Kredi Kartı";
                Decimal OncekiOkcToplam = 0;
                Decimal OkcToplam = 0;
                double lTotalHAREKET = 0;
                ForjOKCOdemeKodu = 3;
                for (int i = 0; i < MStrPosOdemesi.Count; i++)
                {
                    if (MStrPosOdemesi.Count > 0 && MStrPosOdemesi[0].ToString().Trim() != "")
                    {
                        lTotalHAREKET = 0;
                        // The subtotal before the payment is kept so that the drop this payment
                        // causes can be checked afterwards.
                        lARStatus = controller.receiptSubtotal(FOKCSatisReceiptID, out lTotalHAREKET, SubtotalType.RECEIPT_TOTAL);
                        OncekiOkcToplam = DoubleToDecimal(lTotalHAREKET);
                        //
                        lOdemeTipi = 3;
                        // A non-numeric entry becomes 0 and is still sent.
                        lDeger = StrToDecimalDef(MStrPosOdemesi[i].ToString().Trim(), 0);
                        lARStatus = controller.paymentItem(lStrPOSTipi, (PaymentType)lOdemeTipi, (CurrencyID)FOdemeDovizID, FOKCSatisReceiptID, StrToDoubleDef(lDeger.ToString(), 0), 0);
                        OKCHataKoduBilgiAyarla((int)lARStatus, true);
                        //
                        Thread.Sleep(600);
                        int Limit = 0;

                        // Polls while the return code is -9, -10, -1103, -1060 or -1112, and each
                        // such pass sleeps 500 ms and counts. After more than 6 counted waits, the
                        // receipt is cancelled only if the status is neither 4 nor 5. Otherwise
                        // the cancel is refused with a message, and false is returned in every
                        // case.
                        do
                        {
                            if (Limit > 6)
                            {
                                if (FOKCSatisKodu != 4 && FOKCSatisKodu != 5)
                                {
                                    if (BelgeFisFaturaIptal(false, false))
                                    {
                                        SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;{0} Ödeme Ekle={1} ödemesi gönderilemedi. Fiş iptal edildi.", lStrPOSTipi, lStrPOSTipi));
                                        return false;
                                    }
                                    else
                                    {
                                        SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;{0} Ödeme Ekle={1} ödemesi gönderilemedi. Fiş iptali yapılamadı. Fişi cihazdan iptal ediniz.", lStrPOSTipi, lStrPOSTipi));
                                        return false;
                                    }
                                }
                                else
                                {
                                    SonucMesajAyarla(true, true, "HATA=HATA_SOR;Ödeme Ekle=En az bir ödeme almış satışlarda belge iptali yapılamaz.");
                                    return false;
                                }
                            }
                            //
                            lARStatus = controller.queryReceiptStatus(FOKCSatisReceiptID, out FSatisStatus);
                            OKCHataKoduBilgiAyarla((int)lARStatus, true);
                            FOKCSatisKodu = FSatisStatus.statusCode;
                            FOKCHataKodu = (int)lARStatus;
                            if (FOKCHataKodu == -9 || FOKCHataKodu == -10 || FOKCHataKodu == -1103 || FOKCHataKodu == -1060 || FOKCHataKodu == -1112)
                            {
                                //HARD_OPERATION_CANCELED = -9
                                //CANCEL_OPERATION_NOT_START = -10
                                if (FOKCHataKodu != 4)
                                {
                                    Thread.Sleep(500);
                                    Limit = Limit + 1;
                                    Application.DoEvents();
                                }
                            }
                        }
                        while ((FOKCHataKodu == -9 || FOKCHataKodu == -10 || FOKCHataKodu == -1103 || FOKCHataKodu == -1060 || FOKCHataKodu == -1112));

                        // The final return and status codes are logged for each card entry.
                        SatisLogKaydi(false, false, string.Format("FOKCHataKodu: {0}, FOKCSatisKodu: {1}", FOKCHataKodu.ToString(), FOKCSatisKodu.ToString()));

                        // Only a zero return code leads to the subtotal check. With a subtotal of
                        // 100 before and 60 after, a payment of 40 passes and 40 is added to
                        // FOKCAraToplamOdeme. Any other difference returns false at once, leaving
                        // later entries unsent.
                        if (FOKCHataKodu == 0)
                        {
                            //
                            lTotalHAREKET = 0;
                            lARStatus = controller.receiptSubtotal(FOKCSatisReceiptID, out lTotalHAREKET, SubtotalType.RECEIPT_TOTAL);
                            OkcToplam = DoubleToDecimal(lTotalHAREKET);
                            //
                            if ((OncekiOkcToplam - OkcToplam) != lDeger) return false;
                            else FOKCAraToplamOdeme += lDeger;
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally { }
        }

        /// <summary>
        /// Runs the same post-and-poll sequence as KartiOdemesiYap, with the label taken from
        /// GetOdemeKoduAciklamasi. Running out of either loop cancels the receipt and returns false
        /// instead of breaking out, and the message tells whether the cancel worked.
        /// </summary>
        private bool OKCOdemeEkleKKarti(int AOdemeKodu, decimal AOdemeTutari)
        {
            try
            {
                ARStatus lARStatus = controller.paymentItem(GetOdemeKoduAciklamasi(AOdemeKodu), (PaymentType)AOdemeKodu, (CurrencyID)FOdemeDovizID, FOKCSatisReceiptID, StrToDoubleDef(AOdemeTutari.ToString(), 0), 0);
                OKCHataKoduBilgiAyarla((int)lARStatus, true);

                Thread.Sleep(600);
                int Limit = 0;

                do
                {
                    if (Limit > 6)
                    {
                        if (BelgeFisFaturaIptal(false, false))
                        {
                            SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;{0} Ödeme Ekle={1} ödemesi gönderilemedi. Fiş iptal edildi.",
                            GetOdemeKoduAciklamasi(AOdemeKodu),
                            GetOdemeKoduAciklamasi(AOdemeKodu)));
                            return false;
                        }
                        else
                        {
                            SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;{0} Ödeme Ekle={1} ödemesi gönderilemedi. Fişi cihazdan iptal ediniz.",
                            GetOdemeKoduAciklamasi(AOdemeKodu),
                            GetOdemeKoduAciklamasi(AOdemeKodu)));
                            return false;
                        }
                    }
                    //
                    lARStatus = controller.queryReceiptStatus(FOKCSatisReceiptID, out FSatisStatus);
                    FOKCSatisKodu = FSatisStatus.statusCode;
                    FOKCHataKodu = (int)lARStatus;
                    if (FOKCHataKodu == -9 || FOKCHataKodu == -1103)
                    {
                        //HARD_OPERATION_CANCELED = -9
                        if (FOKCHataKodu != 4 && FOKCHataKodu != -1112)
                        {
                            Thread.Sleep(500);
                            Limit = Limit + 1;
                            Application.DoEvents();
                        }
                    }
                }
                while ((FOKCHataKodu == -9 || FOKCHataKodu == -1103 || FOKCHataKodu == -1060 || FOKCHataKodu == -1112));

                // This loop shares Limit with the loop above, so together they allow 21 counted
                // waits before the cancel.
                do
                {
                    if (Limit > 20)
                    {
                        if (BelgeFisFaturaIptal(false, false))
                        {
                            SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;{0} Ödeme Ekle={1} ödemesi gönderilemedi. Fiş iptal edildi.",
                            GetOdemeKoduAciklamasi(AOdemeKodu),
                            GetOdemeKoduAciklamasi(AOdemeKodu)));
                            return false;
                        }
                        else
                        {
                            SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;{0} Ödeme Ekle={1} ödemesi gönderilemedi. Fişi cihazdan iptal ediniz.",
                            GetOdemeKoduAciklamasi(AOdemeKodu),
                            GetOdemeKoduAciklamasi(AOdemeKodu)));
                            return false;
                        }
                    }
                    //
                    lARStatus = controller.queryReceiptStatus(FOKCSatisReceiptID, out FSatisStatus);
                    FOKCSatisKodu = FSatisStatus.statusCode;
                    FOKCHataKodu = (int)lARStatus;
                    if (FOKCSatisKodu != 4 && FOKCSatisKodu != 5 && FOKCSatisKodu != 6)
                    {
                        Thread.Sleep(500);
                        Limit = Limit + 1;
                        Application.DoEvents();
                    }
                }
                while (!(FOKCSatisKodu == 4 || FOKCSatisKodu == 5 || FOKCSatisKodu == 6));

                // The loop only ends here on status 4, 5 or 6. Status 6 returns false, while 4 and
                // 5 add the amount to FOKCAraToplamOdeme and set FBelgeIptalEdilemez.
                if (FOKCSatisKodu == 6 || FOKCSatisKodu == 1) return false;
                FOKCAraToplamFis = FErpToplamHAREKET;
                if (FOKCSatisKodu == 4 || FOKCSatisKodu == 5)
                {
                    FOKCAraToplamOdeme += AOdemeTutari;
                    FBelgeIptalEdilemez = true;
                }
                return true;
            }
            catch (Exception ex)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;{0} Ödeme Ekle={1} ödemesi gönderilirken bir hata oluştu. ex: {2}",
                    GetOdemeKoduAciklamasi(AOdemeKodu),
                    GetOdemeKoduAciklamasi(AOdemeKodu),
                    ex.Message));
                return false;
            }
            finally { }
        }

        /// <summary>
        /// Posts one non-card payment without polling, so success depends only on paymentItem's
        /// return code. On a non-zero code, that code and FOKCHataKoduSTR go into the result
        /// message. On zero, the amount is added to FOKCAraToplamOdeme, FOKCAraToplamFis is
        /// refreshed from FErpToplamHAREKET and FBelgeIptalEdilemez is set.
        /// </summary>
        private bool OKCOdemeEkleDiger(int AOdemeKodu, decimal AOdemeTutari)
        {
            try
            {
                ARStatus lARStatus = controller.paymentItem(GetOdemeKoduAciklamasi(AOdemeKodu), (PaymentType)AOdemeKodu, (CurrencyID)FOdemeDovizID, FOKCSatisReceiptID, StrToDoubleDef(AOdemeTutari.ToString(), 0), 0);
                FOKCHataKodu = (int)lARStatus;
                //
                OKCHataKoduBilgiAyarla(FOKCHataKodu, true);
                if (FOKCHataKodu != 0)
                {
                    SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;{0} Ödeme Ekle={1} ödemesi gönderilemedi. {2}: {3}",
                    GetOdemeKoduAciklamasi(AOdemeKodu),
                    GetOdemeKoduAciklamasi(AOdemeKodu),
                    FOKCHataKodu.ToString(),
                    FOKCHataKoduSTR));
                    return false;
                }
                
                FOKCAraToplamFis = FErpToplamHAREKET;
                FOKCAraToplamOdeme += AOdemeTutari;
                FBelgeIptalEdilemez = true;
                return true;
            }
            catch (Exception ex)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;{0} Ödeme Ekle={1} ödemesi gönderilirken bir hata oluştu. ex: {2}",
                    GetOdemeKoduAciklamasi(AOdemeKodu),
                    GetOdemeKoduAciklamasi(AOdemeKodu),
                    ex.Message));
                return false;
            }
            finally { }
        }

        /// <summary>
        /// Reads the receipt number and then the sale details of receipt FOKCSatisReceiptID into
        /// the atop fields. Returns true only when both calls return 0, and the details are not
        /// requested if reading the number fails.
        /// </summary>
        public bool SonSatisIslemiBilgileriAl()
        {
            try
            {
                FOKCBelgeFisNo = 0;
                ARStatus lARStatus = controller.getReceiptNo(FOKCSatisReceiptID, out FOKCBelgeFisNo);
                FOKCHataKodu = (int)lARStatus;
                if (FOKCHataKodu != 0) OKCHataKoduBilgiAyarla(FOKCHataKodu, false);
                if (FOKCHataKodu == 0)
                {
                    Arcelik.Okc.External.SaleReceiptDetails slastSatisInfo = new Arcelik.Okc.External.SaleReceiptDetails();
                    lARStatus = controller.getSaleReceiptDetails(FOKCSatisReceiptID, out slastSatisInfo);
                    //
                    FOKCHataKodu = (int)lARStatus;
                    if (FOKCHataKodu != 0) OKCHataKoduBilgiAyarla(FOKCHataKodu, false);

                    // The atop fields are zeroed before the result is checked, so a failed detail
                    // read leaves them all at 0 rather than holding the previous sale's values.
                    atopOKCFisNo = 0;
                    atopOKCZNo = 0;
                    atopOKCKDVToplami = 0;
                    atopOKCNetToplam = 0;
                    atopOKCToplamNakit = 0;
                    atopOKCToplamKupon = 0;
                    atopOKCToplamKKarti = 0;
                    atopOKCToplamDoviz = 0;
                    atopOKCToplamODEME = 0;
                    atopOKCUrunSayisi = 0;
                    if (FOKCHataKodu == 0)
                    {
                        atopOKCFisNo = slastSatisInfo.receipt_no;
                        atopOKCZNo = slastSatisInfo.z_no;
                        // Each amount passes through its string form to decimal, with 0 as the
                        // fallback.
                        atopOKCKDVToplami = StrToDecimalDef(slastSatisInfo.total_vat.ToString(), 0);
                        atopOKCNetToplam = StrToDecimalDef(slastSatisInfo.net_total.ToString(), 0);
                        atopOKCToplamNakit = StrToDecimalDef(slastSatisInfo.payment_cash.ToString(), 0);
                        atopOKCToplamKupon = StrToDecimalDef(slastSatisInfo.payment_ccard.ToString(), 0);
                        atopOKCToplamKKarti = StrToDecimalDef(slastSatisInfo.payment_credit.ToString(), 0);
                        atopOKCToplamDoviz = StrToDecimalDef(slastSatisInfo.payment_currency.ToString(), 0);
                        atopOKCUrunSayisi = slastSatisInfo.item_count;
                        // atopOKCToplamODEME is the sum of the four payment fields read above. For
                        // example, 50 + 0 + 30 + 20 gives 100.
                        atopOKCToplamODEME = atopOKCToplamNakit + atopOKCToplamKupon + atopOKCToplamKKarti + atopOKCToplamDoviz;
                        return true;
                    }
                    else return false;
                }
                else return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs one sale on the controller in order: clear an unfinished receipt, start a new
        /// document, send the line items, send the payments, then report. A line item failure
        /// cancels the receipt unless it was already cancelled, and a payment failure cancels only
        /// when the status is not 4, 5 or 6. Returns false on any of these failures and true
        /// otherwise.
        /// </summary>
        public bool SatisVerileriToOKC()
        {
            #region Tamamlanmayan Eski Satış İşlemlerini İptal Et
            // Status 2 or 3 leads to a cancel and a fresh status check before anything new starts,
            // and failing either one returns false.
            if (FOKCSatisKodu == 3 || FOKCSatisKodu == 2)
            {
                if (!BelgeFisFaturaIptal(false, false))
                {
                    SonucMesajAyarla(true, true, "HATA=Tamamlanmayan Satış=Cihazda önceki satış tamamlanmamış. Bu satış iptal edilemedi. Satışı cihazdan iptal edip yeniden gönderiniz.");
                    return false;
                }
                if (!OKCSatisDurumuKontrolu("Belge başlatma öncesi")) return false;
            }
            #endregion
            //------------------------------------------------------
            FBelgeIptalEdildi = false;
            // Both receipt flags are cleared for the new sale, and the line item and payment steps
            // may set them again.
            FBelgeIptalEdilemez = false;
            // A new document starts for status 0, 1, 5 or 6, or for status 2 when
            // FErpFaturaKesilsin is 1. For any other status code, no new document is started
            // before the line items.
            if ((FOKCSatisKodu == 2 && FErpFaturaKesilsin == 1) ||
                (FOKCSatisKodu == 0 || FOKCSatisKodu == 1 || FOKCSatisKodu == 5 || FOKCSatisKodu == 6))
            {
                #region Belge Başlat
                if (!BelgeFisFaturaBaslat())
                {
                    SonucMesajAyarla(true, true, string.Format("HATA=Belge Başlatma={0} başlatılamadı. {1}: {2}", GetBelgeTipiAciklamasi(FErpBelgeTipi),
                        FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                    return false;
                }
                if (!OKCSatisDurumuKontrolu("Belge başlatma sonrası")) return false;
                #endregion
            }
            //------------------------------------------------------
            if (!XMLSatisHareketIslemleri() && !FBelgeIptalEdildi)
            {
                if (!FBelgeIptalEdildi) BelgeFisFaturaIptal(true, false);
                return false;
            }
            //------------------------------------------------------
            SatisLogKaydi(false, false, "Satış hareket işlemleri tamamlandı.");
            // After a failed payment stage, the receipt is cancelled only when the status is not
            // 4, 5 or 6.
            if (!XMLSatisOdemeIslemleri() && !FBelgeIptalEdildi)
            {
                if (FOKCSatisKodu != 4 && FOKCSatisKodu != 5 && FOKCSatisKodu != 6) BelgeFisFaturaIptal(true, true);
                return false;
            }
            //------------------------------------------------------
            SatisLogKaydi(false, false, "Ödeme hareket işlemleri tamamlandı.");
            if (FBelgeIptalEdildi) SatisLogKaydi(false, false, string.Format("FOKCSatisKodu: {0}, BelgeIptalDrm: {1}", FOKCSatisKodu.ToString(), "Belge İptal Edildi."));
            else SatisLogKaydi(false, false, string.Format("FOKCSatisKodu: {0}, BelgeIptalDrm: {1}", FOKCSatisKodu.ToString(), "Belge İptal işlemi Yapılmadı."));
            // The completion check runs only when the status is not 6 and nothing was cancelled.
            // With FOKCAraToplamOdeme 100 and FOKCAraToplamFis 100 the difference is 0, so the
            // sale is reported complete and the drawer opens when FCekmeceDrm is 1. With 90 paid
            // the difference is -10 and an error message is set. The method returns true in both
            // cases, and the message carries the outcome.
            if (FOKCSatisKodu != 6 && !FBelgeIptalEdildi)
            {
                //Eğer Toplam_Ödeme(A) >= Fiş_Toplamı(B) ise satış tamamlanmıştır.
                SatisLogKaydi(false, false, string.Format("Toplam Odeme: {0}, Fiş Toplamı: {1}", FOKCAraToplamOdeme.ToString(), FOKCAraToplamFis.ToString()));
                if ((FOKCAraToplamOdeme - FOKCAraToplamFis) < 0)
                {
                    //Eğer, satış tamamlanamamış ise uyarı veriliyor.
                    SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;İşlem Sonu={0} ödemesi tamamlanamadı.", GetBelgeTipiAciklamasi(FErpBelgeTipi)));
                }
                else
                {
                    //Eğer, satış tamamlanmış ise tamam mesajı dönülüyor.
                    SonucMesajAyarla(true, true, string.Format("TAMAM=TAMAM={0} tamamlandı.", GetBelgeTipiAciklamasi(FErpBelgeTipi)));
                    if (FCekmeceDrm == 1) CekmeceAc();
                }
            }
            // The info message is closed on every path that reaches the end.
            OKCEkranBilgiMesajiKapat();
            return true;
        }

        /// <summary>
        /// Entry point for sending a sale. It wraps the work between
        /// IslemBaslamaBitirmeAyarlari("BASLA") and ("BITIR") and runs the pre-checks. It then
        /// reads the invoice master and, only if that worked, pushes the sale through
        /// SatisVerileriToOKC. The result is also left in FKontrol.
        /// </summary>
        public bool SatisGonderimIslemleri()
        {
            #region Satış İşlemleri
            try
            {
                IslemBaslamaBitirmeAyarlari("BASLA");
                if (!IslemOncesiKontroller()) return false;
                //--------------
                FKontrol = FaturaMasterBilgileriAl();
                SatisLogKaydi(false, false, "Satış bilgileri ayarlandı.");
                //--------------
                if (FKontrol) FKontrol = SatisVerileriToOKC();
                //--------------
                IslemBaslamaBitirmeAyarlari("BITIR");
                return FKontrol;
            }
            catch (Exception ex)
            {
                // On an exception the finish settings still run, the error is reported and
                // timerSatis is enabled again.
                IslemBaslamaBitirmeAyarlari("BITIR");
                SonucMesajAyarla(true, true, string.Format("HATA=Satış Gönderim=Satış gönderim işlemlerinde hata oluştu. ex: {0}", ex.Message));
                timerSatis.Enabled = true;
                return false;
            }
            #endregion
        }

        /// <summary>
        /// Sends a drawer open request. A zero return code gives true and a short message. Any
        /// other code is passed to the info setter and shown with FOKCHataKoduSTR, and an exception
        /// gives false without a message.
        /// </summary>
        private bool CekmeceAc()
        {
            try
            {
                ARStatus lARStatus = controller.openDrawer();
                FOKCHataKodu = (int)lARStatus;
                if (FOKCHataKodu == 0)
                {
                    KisaMesajAyarla(false, "Çekmece açma isteği gönderildi.");
                    return true;
                }
                else
                {
                    OKCHataKoduBilgiAyarla(FOKCHataKodu, false);
                    KisaMesajAyarla(false, string.Format("Çekmece açma isteği yapılamadı. {0}: {1}", FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Logs the cashier in with the given id and password. On return code 0, the status label
        /// is filled from FErpKasiyerID and FErpKasiyerAdi. Otherwise the code is reported as in
        /// CekmeceAc, and an exception gives false.
        /// </summary>
        private bool KasiyerGirisIslemleri(int AKasiyerID, string AKasiyerSifre)
        {
            try
            {
                ARStatus lARStatus = controller.loginCashier(AKasiyerID, AKasiyerSifre);
                FOKCHataKodu = (int)lARStatus;
                if (FOKCHataKodu == 0)
                {
                    StatusLabel1.Text = string.Format("Kasiyer: {0}-{1}", FErpKasiyerID.ToString(), FErpKasiyerAdi);
                    return true;
                }
                else
                {
                    OKCHataKoduBilgiAyarla(FOKCHataKodu, false);
                    KisaMesajAyarla(false, string.Format("Kasiyer girişi yapılamadı. {0}: {1}", FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
