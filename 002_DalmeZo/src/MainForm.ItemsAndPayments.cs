/*
 * Drives a fiscal printer through the FP300 compact-printer library to finish an ERP sale.
 * SatisKalemiEkle sends the sale lines read from XMLERPFatura, either line by line or as one JSON
 * document. OdemeKalemiEkle maps each payment line to device codes and pays it through
 * OdemeGonderimIslemi and SonradanOdemeYap, and BelgeFisFaturaTamamla then closes the receipt.
 * Shared fields carry the state between these steps: FHareketTop holds the open total taken from
 * device replies and shrinks as payments succeed, FCihazOdenecek holds the current payment, and
 * FFisIptalEdilir and FBelgeIptalEdildi govern cancelling. Outcomes are reported through
 * SonucMesajAyarla as TAMAM= or HATA= strings.
 */
namespace DalmeZo
{
    using Hugin.POS.CompactPrinter.FP300;
    using System;
    using System.IO;
    using System.Management;
    using System.Windows.Forms;
    using System.Xml;

    public partial class MainForm : Form, IBridge
    {
        /// <summary>
        /// Closes the open receipt, passing FKKartiOdemesiVar (set after a card authorisation in
        /// SonradanOdemeYap), and returns true on success. The timeout is raised to 25000 for the
        /// close and set back to 15000 in the finally block on every path, including the caught
        /// exception.
        /// </summary>
        public bool BelgeFisFaturaTamamla()
        {
            try
            {
                Connection.FPUTimeout = 25000;
                CPResponse response = new CPResponse(Printer.CloseReceipt(FKKartiOdemesiVar));

                SonucveCihazDurumuAyarla(response.ErrorCode, response.StatusCode);

                if (response.ErrorCode == 0)
                {
                    SonucMesajAyarla(true, true, string.Format("TAMAM=ISLEMSONU={0} tamamlandı", FIslemKoduSTR));

                    // The drawer is opened only when FCekmeceDrm is 1, and only after a close
                    // counted as successful.
                    if (FCekmeceDrm == 1)
                        CekmeceAc();

                    return true;
                }

                // Error code 8 is not taken as final: the printer status is queried, and if that
                // query returns code 0 the close is treated as done.
                if (response.ErrorCode == 8)
                {
                    CPResponse printerStatusResponse = new CPResponse(Printer.CheckPrinterStatus());
                    SonucveCihazDurumuAyarla(printerStatusResponse.ErrorCode, printerStatusResponse.StatusCode);

                    if (printerStatusResponse.ErrorCode == 0)
                    {
                        SonucMesajAyarla(true, true, string.Format("TAMAM=ISLEMSONU={0} tamamlandı", FIslemKoduSTR));

                        if (FCekmeceDrm == 1)
                            CekmeceAc();

                        return true;
                    }
                }

                // Reached when the close failed with any other code, or when the status check
                // after code 8 also failed. The message carries the FHataKodu and FCihazDrmKodu
                // fields.
                SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;ISLEMSONU={0} tamamlanmadı. {1}-{2}", FIslemKoduSTR, FHataKodu.ToString(), FCihazDrmKodu.ToString()));

                return false;
            }
            catch (Exception ex)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;ISLEMSONU={0} tamamlanırken bir hata oluştu. {1}", FIslemKoduSTR, ex.Message));

                return false;
            }
            finally
            {
                Connection.FPUTimeout = 15000;
            }
        }

        /// <summary>
        /// Keeps one running amount per payment key in MStrOdemeGrupla, each entry written as
        /// key=amount. The key joins code 1, code 2, bank code, installment count and POS name with
        /// semicolons. A matching entry gets the new amount added and is rewritten at the same
        /// index with Delete then Insert, which keeps the order; otherwise a new entry is appended.
        /// Example: an entry "1;-1;0;0;=50" plus 20 for the same key becomes "1;-1;0;0;=70".
        /// </summary>
        public void OdemeGrupla(decimal ATutar)
        {
            string str = string.Format("{0};{1};{2};{3};{4}", new object[] { FCihazOdemeKodu1.ToString(), FCihazOdemeKodu2.ToString(), FErpBlBankaKodu.ToString(), FTaksitSayisi.ToString(), 
                FPosTanimi });
            string text = "";
            decimal num = new decimal(0);
            int index = -1;

            // Empty list text means there are no entries yet, so the first amount is added without
            // searching.
            if (MStrOdemeGrupla.Text == "")
            {
                MStrOdemeGrupla.Add(string.Format("{0}={1}", str, ATutar.ToString()));
            }
            else
            {
                for (int i = 0; i < MStrOdemeGrupla.Count; i++)
                {
                    num = new decimal(0);
                    text = MStrOdemeGrupla[i];
                    // Entries are split on FAyracEsit, which must be the '=' used when writing
                    // them, or keys never match. Only the first match is used, and FSatirKodu is
                    // overwritten on each pass. An unparsable amount counts as 0.
                    FSatirKodu = text.Trim().Split(new char[] { FAyracEsit })[0];
                    num = StrToDecimalDef(text.Trim().Split(new char[] { FAyracEsit })[1], new decimal(0));
                    if (FSatirKodu == str)
                    {
                        index = i;
                        break;
                    }
                }
                if (index >= 0)
                {
                    num += ATutar;
                    MStrOdemeGrupla.Delete(index);
                    MStrOdemeGrupla.Insert(index, string.Format("{0}={1}", str, num.ToString()));
                }
                else
                {
                    MStrOdemeGrupla.Add(string.Format("{0}={1}", str, ATutar.ToString()));
                }
            }
        }

        /// <summary>
        /// Resets every stored last-document field and MStrFisOdemeBilgisi, then fills them from
        /// the response params in the order they are read, so the GetNextParam calls must follow
        /// the reply layout. When FisLastCmd is DRAWER_INFO, the six header fields (number, Z
        /// report, EJ number, type, date, time) are not read and keep their reset values. On a
        /// non-zero error or no params everything stays reset and true is still returned; false
        /// comes only from an exception.
        /// </summary>
        public bool FisBilgisiAyarla(CPResponse response)
        {
            try
            {
                FbelgeFisNo = 0;
                FbelgeZRaporNo = 0;
                FbelgeEJNo = 0;
                FbelgeBelgeTipi = 0;
                FbelgeTarihi = "";
                FbelgeSaati = "";
                FbelgeTopFisSayisi = 0;
                FbelgeTopTutar = 0;
                FsatisTopFisSayisi = 0;
                FsatisTopTutar = 0;
                FiptalTopFisSayisi = 0;
                FiptalTopTutar = 0;
                FindTopTutar = 0;
                MStrFisOdemeBilgisi.Clear();
                if ((response.ErrorCode == 0) && (response.ParamList != null))
                {
                    if (FisLastCmd != FiscalCmd.DRAWER_INFO)
                    {
                        FbelgeFisNo = StrToIntDef(response.GetNextParam(), 0);
                        FbelgeZRaporNo = StrToIntDef(response.GetNextParam(), 0);
                        FbelgeEJNo = StrToIntDef(response.GetNextParam(), 0);
                        FbelgeBelgeTipi = StrToIntDef(response.GetNextParam(), 0);
                        FbelgeTarihi = response.GetNextParam();
                        FbelgeSaati = response.GetNextParam();
                    }
                    FbelgeTopFisSayisi = StrToIntDef(response.GetNextParam(), 0);
                    FbelgeTopTutar = StrToDoubleDef(response.GetNextParam(), 0.0);
                    FsatisTopFisSayisi = StrToIntDef(response.GetNextParam(), 0);
                    FsatisTopTutar = StrToDoubleDef(response.GetNextParam(), 0.0);
                    FiptalTopFisSayisi = StrToIntDef(response.GetNextParam(), 0);
                    FiptalTopTutar = StrToDoubleDef(response.GetNextParam(), 0.0);
                    FindTopTutar = StrToDoubleDef(response.GetNextParam(), 0.0);
                    int num = 0;
                    string str = "";
                    // The remaining params are read in groups of three (two integers and a
                    // decimal), each group becoming one line numbered from 1. For example, params
                    // 2, 3, 40 after the totals give "1;2;3;40".
                    while (response.CurrentParamIndex < response.ParamList.Count)
                    {
                        num++;
                        str = string.Format("{0};{1};{2};{3}", new object[] { num.ToString(), StrToIntDef(response.GetNextParam(), 0).ToString(), StrToIntDef(response.GetNextParam(), 0).ToString(), StrToDecimalDef(response.GetNextParam(), new decimal(0)).ToString() });
                        MStrFisOdemeBilgisi.Add(str);
                    }
                }
                return true;
            }
            catch (Exception exception)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=FISBILGISI=Son mali fiş veya fatura bilgisi alınırken bir hata oluştu. Ex: {0}", exception.Message));
                return false;
            }
        }

        /// <summary>
        /// Fetches the current sales info and, when FHataKodu is 0, shows OdemeListesi filled from
        /// it as a modal dialog. Returns false only on Cancel or on an exception. A device error
        /// skips the dialog and still returns true.
        /// </summary>
        public bool GetAktifFisBilgileri()
        {
            try
            {
                CPResponse response = new CPResponse(Printer.GetSalesInfo());

                SonucveCihazDurumuAyarla(response.ErrorCode, response.StatusCode);
                if (FHataKodu == 0)
                {
                    OdemeListesi odemeListesi = new OdemeListesi();
                    odemeListesi.OdemeListesiAyarla(response);
                    odemeListesi.ShowDialog();
                    if (odemeListesi.DialogResult == DialogResult.Cancel)
                        return false;
                    else if (odemeListesi.DialogResult == DialogResult.OK) 
                        return true;
                }

                return true;
            }
            catch (Exception exception)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=FISBILGISI=Son mali fiş veya fatura bilgisi alınırken bir hata oluştu. Ex: {0}", exception.Message));
                return false;
            }
        }

        /// <summary>
        /// FisLastCmd is set before the query so that FisBilgisiAyarla reads the full layout
        /// including the header fields. The return value reflects only whether an exception escaped
        /// here; device errors leave the fields reset inside FisBilgisiAyarla.
        /// </summary>
        public bool FisBilgisiSorgula()
        {
            FisLastCmd = FiscalCmd.LAST_RECEIPT_INFO;
            try
            {
                CPResponse response;
                
                response = new CPResponse(Printer.GetLastDocumentInfo(false));

                FisBilgisiAyarla(response);
                return true;
            }
            catch (Exception exception)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=FISBILGISI=Son mali fiş veya fatura bilgisi alınırken bir hata oluştu. Ex: {0}", exception.Message));
                return false;
            }
        }

        /// <summary>
        /// Uppercases with tr-TR rules by switching the thread culture for the ToUpper call and
        /// switching it back. Under these rules "i" becomes "İ" and "ı" becomes "I", so "şişe"
        /// gives "ŞİŞE".
        /// </summary>
        private string FixTurkishUpperCase(string text)
        {
            System.Globalization.CultureInfo originalCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Globalization.CultureInfo turkishCulture = new System.Globalization.CultureInfo("tr-TR");
            System.Threading.Thread.CurrentThread.CurrentCulture = turkishCulture;
            string upperCase = text.ToUpper();
            System.Threading.Thread.CurrentThread.CurrentCulture = originalCulture;
            return upperCase;
        }

        /// <summary>
        /// Formats a decimal for the JSON text: "P" keeps one or two decimals, "M" keeps one to
        /// three, and any other type uses the default ToString. Replacing the comma makes the text
        /// a JSON number under a comma-separator culture. For example, 12 with "P" under tr-TR
        /// formats as "12,0" and comes out as "12.0".
        /// </summary>
        public string OndalikToJSon(decimal AValue, string ADegerTuru)
        {
            string text = AValue.ToString();
            if (ADegerTuru == "P")
            {
                text = string.Format("{0:0.0#}", AValue);
            }
            else if (ADegerTuru == "M")
            {
                text = string.Format("{0:0.0##}", AValue);
            }
            return text.Replace(',', '.');
        }

        /// <summary>
        /// Appends one fiscal item object built from the current Fjson fields to MStrjsonSatisi.
        /// The first call, on empty text, writes the opening brace and the FiscalItems array header
        /// and omits the leading comma; later items are prefixed with "," to separate array
        /// elements. The "|" characters are written where JSON needs double quotes, and
        /// SatisKalemiEkle replaces them after closing the array.
        /// </summary>
        public bool JSonUrunAyarla()
        {
            try
            {
                string str = ",";
                if (MStrjsonSatisi.Text.Trim() == "")
                {
                    MStrjsonSatisi.Add("{");
                    MStrjsonSatisi.Add("\t|FiscalItems| : [");
                    str = "";
                }
                // A positive discount adds an Adj object with Type 2 and the discount amount;
                // otherwise Adj is null. Id and Status are "1" in both branches.
                if (FjsonIndirimTutari > 0M)
                {
                    MStrjsonSatisi.Add(str + "{" + string.Format("|Id|:{0},|Quantity|:{1},|Price|:{2},|Name|:|{3}|,|DeptId|:{4},|Status|:{5},|Adj| :", new object[] { "1", OndalikToJSon(FjsonMiktari, "M"), OndalikToJSon(FjsonTemelFiyat, "P"), FjsonUrunAdi, FjsonPluKisimNo.ToString(), "1" }) + "{" + string.Format("|Type|:2,|Amount|:{0},|percentage|:1", OndalikToJSon(FjsonIndirimTutari, "P")) + "}}");
                }
                else
                {
                    MStrjsonSatisi.Add(str + "{" + string.Format("|Id|:{0},|Quantity|:{1},|Price|:{2},|Name|:|{3}|,|DeptId|:{4},|Status|:{5},|Adj| : null", new object[] { "1", OndalikToJSon(FjsonMiktari, "M"), OndalikToJSon(FjsonTemelFiyat, "P"), FjsonUrunAdi, FjsonPluKisimNo.ToString(), "1" }) + "}");
                }
                return true;
            }
            catch (Exception exception)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=HAREKET=Hareket json dosyası oluştururken bir hata oluştu. Ex: {0}", exception.Message));
                return false;
            }
        }

        /// <summary>
        /// Reads every HAREKET line under /WFT/FATURAHAREKET and registers it on the device. When
        /// FUrunKaydetSat is 0, a stored product is sold by the index from GetUrunIndexNo.
        /// Otherwise the item is sold by name, barcode and department, either directly with
        /// PrintItem or, when FjsonSatisi is set, collected into one JSON document sent once after
        /// the loop. Returns true only if FHareketTop ends above zero.
        /// </summary>
        public bool SatisKalemiEkle()
        {
            try
            {
                CPResponse response = null;

                // The Fjson fields are reset once, before the loop. Fields not set for a node,
                // such as FjsonOKCSatirTutari when NOEND_YZK_SATIRTUTARI is missing, carry over
                // from the previous line.
                MStrjsonSatisi.Clear();
                XmlNodeList list = XMLERPFatura.SelectNodes("/WFT/FATURAHAREKET/HAREKET");
                FjsonUrunAdi = "";
                FjsonBarkodu = "";
                FjsonBLStokKodu = 0L;
                FjsonUrunBirimi = "";
                FjsonTemelFiyat = 0M;
                FjsonMiktari = 0M;
                FjsonIndirimTutari = 0M;
                FjsonOKCSatirTutari = 0M;
                FjsonPluIndex = 0;
                FjsonPluKisimNo = 0;
                FjsonErpDepartNo = 0;
                FjsonPluTartiliDrm = 1;
                string str = "";
                foreach (XmlNode node in list)
                {
                    // STOK_ADI, BLSTKODU, NOEND_YZK_BIRIM_ENG, NOEND_YZK_TEMEL_FIYAT, MIKTARI_2
                    // and NOEND_YZK_INDIRIMTUTARI are required. A missing element makes the
                    // indexer return null, and the resulting exception ends the method with false.
                    FjsonUrunAdi = node["STOK_ADI"].InnerText.Trim().ToString();
                    FjsonBLStokKodu = StrToInt64Def(node["BLSTKODU"].InnerText.Trim().ToString(), 0L);
                    FjsonUrunBirimi = node["NOEND_YZK_BIRIM_ENG"].InnerText.Trim().ToString();
                    FjsonTemelFiyat = StrToDecimalDef(node["NOEND_YZK_TEMEL_FIYAT"].InnerText.Trim().ToString(), new decimal(0));
                    FjsonMiktari = StrToDecimalDef(node["MIKTARI_2"].InnerText.Trim().ToString(), new decimal(0));
                    FjsonIndirimTutari = StrToDecimalDef(node["NOEND_YZK_INDIRIMTUTARI"].InnerText.Trim().ToString(), new decimal(0));
                    if (node["NOEND_YZK_SATIRTUTARI"] != null)
                    {
                        FjsonOKCSatirTutari = StrToDecimalDef(node["NOEND_YZK_SATIRTUTARI"].InnerText.Trim().ToString(), new decimal(0));
                    }
                    FjsonErpDepartNo = 0;
                    FjsonBarkodu = "";
                    // In this mode NOEND_YZK_DEPARTMAN becomes the department number. The barcode
                    // sent is the stock code as text, replacing any BARKODU value read just above.
                    if (FUrunKaydetSat == 1)
                    {
                        if (node["NOEND_YZK_DEPARTMAN"] != null)
                            FjsonErpDepartNo = StrToIntDef(node["NOEND_YZK_DEPARTMAN"].InnerText.Trim().ToString(), 0);

                        if (node["BARKODU"] != null) {
                            FjsonBarkodu = node["BARKODU"].InnerText.Trim().Trim().ToString();
                        }
                        FjsonPluKisimNo = FjsonErpDepartNo;
                        FjsonBarkodu = FjsonBLStokKodu.ToString();
                    }
                    if (FUrunKaydetSat == 0)
                    {
                        // A negative index stops the sale. At this point str still holds the
                        // previous line's description, which is empty on the first line.
                        FjsonPluIndex = GetUrunIndexNo(FjsonBLStokKodu, FjsonUrunBirimi);
                        if (FjsonPluIndex < 0)
                        {
                            SonucMesajAyarla(true, true, string.Format("HATA=HAREKET=Geçersiz Ürün kısım bilgisi. {0}", str));
                            return false;
                        }
                        response = new CPResponse(Printer.PrintItem(FjsonPluIndex, FjsonMiktari, FjsonTemelFiyat, null, null, -1, -1));
                    }
                    else
                    {
                        // FjsonPluIndex only counts lines in this mode; the direct PrintItem call
                        // below passes 0 as the index.
                        FjsonPluIndex++;
                        FjsonUrunAdi = FixTurkishUpperCase(FjsonUrunAdi);
                        // Names are cut after uppercasing, so a 25-character name keeps its first
                        // 20 characters.
                        if (FjsonUrunAdi.Length > 20)
                        {
                            FjsonUrunAdi = FjsonUrunAdi.Substring(0, 20);
                        }
                        // Departments outside 1 to 8 end the whole method with false.
                        if ((FjsonPluKisimNo <= 0) || (FjsonPluKisimNo > 8))
                        {
                            SonucMesajAyarla(true, true, string.Format("HATA=HAREKET=Geçersiz Ürün kısım bilgisi. {0}", str));
                            return false;
                        }
                        if (FjsonSatisi)
                        {
                            JSonUrunAyarla();
                        }
                        else
                        {
                            response = new CPResponse(Printer.PrintItem(0, FjsonMiktari, FjsonTemelFiyat, FjsonUrunAdi, FjsonBarkodu, FjsonPluKisimNo, FjsonPluTartiliDrm));
                        }
                    }
                    // In JSON mode response is still null here, so these per-line device checks
                    // run only after a direct PrintItem call.
                    if (!FjsonSatisi)
                    {
                        SonucveCihazDurumuAyarla(response.ErrorCode, response.StatusCode);
                        str = string.Format("{0}-{1}({2})", FjsonBLStokKodu.ToString(), FjsonUrunAdi, FjsonUrunBirimi);
                        FKisaMesaj = string.Format("Ürün Eklendi : {0}", str);
                        if (FHataKodu != 0)
                        {
                            SonucMesajAyarla(true, true, string.Format("HATA=HAREKET=Satışa hareket kaydı eklenemedi. {0} (Kodu: {1}-{2})", str, FHataKodu.ToString(), FHataKoduSTR));
                            return false;
                        }
                        // With a discount, IndirimEkle sends it and takes FHareketTop from its own
                        // reply. Without one, the first param of the item reply becomes the
                        // running total.
                        if (FjsonIndirimTutari > 0M)
                        {
                            if (!IndirimEkle(FjsonIndirimTutari))
                                return false;
                        }
                        else
                        {
                            FHareketTop = StrToDecimalDef(response.GetNextParam(), new decimal(0));
                        }
                    }
                }
                // The array and object are closed, pipes become quotes, and the text is saved to
                // dosyaJsonSatis and read back. The file's contents are what the printer receives.
                if (FjsonSatisi)
                {
                    MStrjsonSatisi.Add("]");
                    MStrjsonSatisi.Add("}");
                    MStrjsonSatisi.Text = MStrjsonSatisi.Text.Replace('|', '"');
                    MStrjsonSatisi.SaveToFile(prjDosyaYollari.dosyaJsonSatis);
                    if (!File.Exists(prjDosyaYollari.dosyaJsonSatis))
                    {
                        SonucMesajAyarla(true, true, "HATA=HAREKET=Toplu satış dosyası bulunamadı.");
                        return false;
                    }
                    string text = File.ReadAllText(prjDosyaYollari.dosyaJsonSatis);

                    response = new CPResponse(Printer.PrintJSONDocumentDeptOnly(text));
                    SonucveCihazDurumuAyarla(response.ErrorCode, response.StatusCode);
                    if (FHataKodu != 0)
                    {
                        SonucMesajAyarla(true, true, string.Format("HATA=HAREKET=Toplu satış işlemi yapılamadı. ({0}: {1})", FHataKodu.ToString(), FHataKoduSTR));
                        return false;
                    }
                    // No line in this method sets FHareketTop in JSON mode, so the check below
                    // reads whatever value it holds after AraToplamHesapla.
                    AraToplamHesapla();
                }
                if (FHareketTop <= 0M)
                {
                    SonucMesajAyarla(true, true, "HATA=HAREKET=Satis dosyasında hareket kaydı mevcut değil.");
                    return false;
                }
                return true;
            }
            catch (Exception exception)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=HAREKET=Satış hareket işlemleri yapılırken bir hata oluştu. {0}", exception.Message));
                return false;
            }
        }

        /// <summary>
        /// Sends an adjustment of type 2 for the given amount. On success the first reply param
        /// replaces FHareketTop, so the total after the discount drives the later payments. On
        /// failure the device codes are reported and false is returned, which SatisKalemiEkle
        /// passes on.
        /// </summary>
        public bool IndirimEkle(decimal aIndTutari)
        {
            decimal num = new decimal(0);
            try
            {
                CPResponse response;

                response = new CPResponse(Printer.PrintAdjustment(2, aIndTutari, 0, ""));
                SonucveCihazDurumuAyarla(response.ErrorCode, response.StatusCode);
                if (response.ErrorCode == 0)
                {
                    FHareketTop = StrToDecimalDef(response.GetNextParam(), new decimal(0));
                    return true;
                }
                SonucMesajAyarla(true, true, string.Format("HATA=INDIRIM=Indirim eklenemedi. (Kodu: {0}-{1})", FHataKodu.ToString(), FHataKoduSTR));
                return false;
            }
            catch (Exception exception)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=INDIRIM=Ürüb indirim ekleme işlemi yapılırken bir hata oluştu. Ex: {0}", exception.Message));
                return false;
            }
        }

        /// <summary>
        /// Clears the card fields, then asks the device for card info on the given amount. On code
        /// 0 five params are read in order, and FCardNum keeps the first six characters of the card
        /// number. Returns true even when the device reports an error; false comes only from an
        /// exception.
        /// </summary>
        public bool KKartBilgileriniAl(decimal AOdemeTutari)
        {
            try
            {
                FCC_ID = "";
                FCC_Name = "";
                FDISCOUNT_ACTIVE = "";
                FCardNum = "";
                FCARD_NUMBER = "";
                FHolderName = "";

                CPResponse response;
                response = new CPResponse(Printer.GetEFTCardInfo(AOdemeTutari));
                SonucveCihazDurumuAyarla(response.ErrorCode, response.StatusCode);
                if (response.ErrorCode == 0)
                {
                    FCC_ID = response.GetNextParam();
                    FCC_Name = response.GetNextParam();
                    FDISCOUNT_ACTIVE = response.GetNextParam();
                    FCARD_NUMBER = response.GetNextParam();
                    FHolderName = response.GetNextParam();
                    FCardNum = FCARD_NUMBER.Substring(0, 6);
                }
                return true;
            }
            catch (Exception exception)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;ODEME=Kredi Kart bilgisi alınırken bir hata oluştu. Ex: {0}", exception.Message));
                return false;
            }
        }

        /// <summary>
        /// Marks the document as cancelled and zeroes the open total and the current payment.
        /// OdemeKalemiEkle checks FBelgeIptalEdildi to stop paying.
        /// </summary>
        public void BelgeIptalSonrasiAyarlar()
        {
            FHareketTop = 0M;
            FCihazOdenecek = 0M;
            FBelgeIptalEdildi = true;
        }

        /// <summary>
        /// Sends FCihazOdenecek to the device as a cash, card or credit payment and returns
        /// FHataKodu. On success FHareketTop drops by the amount paid, FCihazOdenecek is zeroed,
        /// and FFisIptalEdilir is cleared, so later failures no longer cancel the document.
        /// Example: total 100, cash 60 succeeds, leaving FHareketTop at 40. An unknown type string
        /// sends nothing.
        /// </summary>
        public int SonradanOdemeYap(string AOdemeTipi)
        {
            FProvisionID = 0;
            FKartOdenen = 0M;
            FBankaBilgisi = "";
            FKKartNo = "";
            try
            {
                CPResponse response;

                if (AOdemeTipi == "NAKIT")
                {
                    response = new CPResponse(Printer.PrintPayment(0, -1, FCihazOdenecek, ""));
                    SonucveCihazDurumuAyarla(response.ErrorCode, response.StatusCode);
                    if (FHataKodu == 0)
                    {
                        FHareketTop -= FCihazOdenecek;
                        FCihazOdenecek = new decimal(0);
                        FFisIptalEdilir = false;
                    }
                }
                else
                {
                    // GetTaksitSayisi may change the installment count before authorisation. On
                    // code 0 six reply params are read in order, and FKKartiOdemesiVar is set for
                    // the later close.
                    if (AOdemeTipi == "KKARTI")
                    {
                        FTaksitSayisi = GetTaksitSayisi(FTaksitSayisi);
                        response = new CPResponse(Printer.GetEFTAuthorisation(FCihazOdenecek, FTaksitSayisi, ""));
                        SonucveCihazDurumuAyarla(response.ErrorCode, response.StatusCode);
                        if (response.ErrorCode == 0)
                        {
                            FKKartiOdemesiVar = true;
                            FcihazFisTop = StrToDecimalDef(response.GetNextParam(), new decimal(0));
                            FProvisionID = StrToIntDef(response.GetNextParam(), 0);
                            FKartOdenen = StrToDecimalDef(response.GetNextParam(), new decimal(0));
                            FTaksitSayisi = StrToIntDef(response.GetNextParam(), 0);
                            FBankaBilgisi = response.GetNextParam();
                            FKKartNo = response.GetNextParam();
                        }
                        if (FHataKodu == 0)
                        {
                            FHareketTop -= FCihazOdenecek;
                            FCihazOdenecek = new decimal(0);
                            FFisIptalEdilir = false;
                        }
                    }
                    else if (AOdemeTipi == "KREDI")
                    {
                        // A credit code taken from the payment dialog (hariciKrediKodu) overrides
                        // the mapped codes with 1 and that code.
                        if (hariciKrediKodu > 0)
                        {
                            FCihazOdemeKodu1 = 1;
                            FCihazOdemeKodu2 = hariciKrediKodu;
                        }
                        response = new CPResponse(Printer.PrintPayment(FCihazOdemeKodu1, FCihazOdemeKodu2, FCihazOdenecek, ""));
                        SonucveCihazDurumuAyarla(response.ErrorCode, response.StatusCode);
                        if (FHataKodu == 0)
                        {
                            FHareketTop -= FCihazOdenecek;
                            FCihazOdenecek = new decimal(0);
                            FFisIptalEdilir = false;
                        }
                    }
                }
                return FHataKodu;
            }
            catch (Exception exception)
            {
                // The exception path forces -1 so that callers see a non-zero code.
                FHataKodu = -1;
                SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;ODEME=Kredi Kart bilgisi alınırken bir hata oluştu. Ex: {0}", exception.Message));
                return FHataKodu;
            }
        }

        /// <summary>
        /// Shows FCihazOdemesi for the given total. On OK it copies the result type, the cash, card
        /// and credit amounts, and the credit code into the hariciXxx fields; otherwise
        /// hariciSonucTipi and hariciKrediKodu keep the 0 set at the start.
        /// </summary>
        public void CihazOdemeIslemleriFormu(decimal AOdemeToplami)
        {
            try
            {
                hariciSonucTipi = 0;
                hariciKrediKodu = 0;
                FCihazOdemesi cihazOdemesi = new FCihazOdemesi();
                cihazOdemesi.OdemeIlkIslemleri(AOdemeToplami);
                UygulamaGizleGoster(1);

                if (cihazOdemesi.ShowDialog(this) == DialogResult.OK)
                {
                    hariciSonucTipi = cihazOdemesi.FSonucTipi;
                    hariciOdemeNakit = cihazOdemesi.FOdemeNakit;
                    hariciOdemeKKarti = cihazOdemesi.FOdemeKKarti;
                    hariciOdemeKredi = cihazOdemesi.FOdemeKredi;
                    hariciKrediKodu = cihazOdemesi.FKrediKodu;
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// Shows FOdeme for the open FCihazOdenecek, titled "Kredi" for type 2 and "Nakit" for any
        /// other type. The preset credit code comes from MaxInt over FCihazOdemeKodu2 - 1 and 0. On
        /// OK the chosen values go to the hariciXxx fields, and result type 3 is reported as a
        /// cancel by the user.
        /// </summary>
        public void OdemeIslemleriFormu(int AOdemeTipi, decimal AOdemeNakit, decimal AOdemeKKarti)
        {
            try
            {
                hariciSonucTipi = 0;
                FOdeme fodeme = new FOdeme();
                fodeme.OdemeTipi = AOdemeTipi;
                fodeme.IslemBaslik = "Nakit";
                fodeme.KrediKodu = MaxInt(FCihazOdemeKodu2 - 1, 0);
                if (AOdemeTipi == 2)
                {
                    fodeme.IslemBaslik = "Kredi";
                }
                fodeme.OdemeIlkIslemleri(FCihazOdenecek, AOdemeNakit, AOdemeKKarti, FFisIptalEdilir, FHataKoduSTR);
                UygulamaGizleGoster(1);
                if (fodeme.ShowDialog(this) == DialogResult.OK)
                {
                    hariciSonucTipi = fodeme.SonucTipi;
                    hariciOdemeKKarti = fodeme.OdemeKKarti;
                    hariciOdemeNakit = fodeme.OdemeNakit;
                    hariciKrediKodu = fodeme.KrediKodu;
                    if (hariciSonucTipi == 3)
                    {
                        SonucMesajAyarla(true, true, "HATA=ODEME=Fiş kullanıcı tarafından iptal edildi.");
                    }
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// Picks the payment type from the device codes: code1 0 is cash, 1 with code2 above 0 is
        /// credit, and 1 with code2 0 is card. A negative code1 returns -1 and sends nothing. Other
        /// combinations, such as 1 with -1 or a code1 of 2, send nothing and return the current
        /// FHataKodu.
        /// </summary>
        public int OdemeGonderimIslemi()
        {
            int result;
            try
            {
                if (FCihazOdemeKodu1 < 0)
                    return -1;
                if (FCihazOdemeKodu1 == 0)
                {
                    SonradanOdemeYap("NAKIT");
                }
                else
                {
                    if ((FCihazOdemeKodu1 == 1) && (FCihazOdemeKodu2 > 0))
                    {
                        SonradanOdemeYap("KREDI");
                    }
                    else
                    {
                        if ((FCihazOdemeKodu1 == 1) && (FCihazOdemeKodu2 == 0))
                        {
                            SonradanOdemeYap("KKARTI");
                        }
                    }
                }
                // A failed payment cancels the document only while FFisIptalEdilir is still set,
                // which means before any payment has succeeded.
                if ((FHataKodu != 0) && FFisIptalEdilir)
                {
                    BelgeIptalSonrasiAyarlar();
                    BelgeFisFaturaIptalEt(0, true, false);
                    return FHataKodu;
                }
                return FHataKodu;
            }
            catch (Exception exception)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;Ödeme İşlemi=Ödeme işlemi yapılırken bir hata oluştu. Ex: {0}", exception.Message));
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Walks each HAREKET under /WFT/KAPALIFATURA, resets the per-line payment fields, and
        /// reads the type, bank code, POS name and amount. Every type except 3 is mapped to device
        /// codes with GetEslestirmeOdemeKodu. A line with an amount pays that amount; a line
        /// without one pays the whole remaining FHareketTop when code1 is positive. Returns true if
        /// nothing is left open or the document was cancelled.
        /// </summary>
        public bool OdemeKalemiEkle()
        {
            try
            {
                XmlNodeList list = XMLERPFatura.SelectNodes("/WFT/KAPALIFATURA/HAREKET");

                // igercekOdemeTipi is declared outside the loop, so a line without ISLEM_TURU
                // reuses the previous line's type, or 0 on the first line.
                int igercekOdemeTipi = 0;

                // Set once: cancelling on failure stays allowed until the first successful payment
                // clears this flag in SonradanOdemeYap.
                FFisIptalEdilir = true;
                foreach (XmlNode node in list)
                {
                    FErpBlBankaKodu = 0;
                    FPosTanimi = "";
                    FCihazOdemeKodu1 = 0;
                    FCihazOdemeKodu2 = -1;
                    FCihazOdenecek = 0;
                    if (node["ISLEM_TURU"] != null)
                    {
                        igercekOdemeTipi = StrToIntDef(node["ISLEM_TURU"].InnerText.Trim().ToString(), 0);
                    }
                    if (node["BLBNHSKODU"] != null)
                    {
                        FErpBlBankaKodu = StrToInt64Def(node["BLBNHSKODU"].InnerText.Trim().ToString(), 0);
                    }
                    
                    if (node["POS_DETAY"] != null)
                    {
                        FPosTanimi = node["POS_DETAY"].InnerText.Trim().ToString();
                    }
                    if (node["KPB_ATUT"] != null)
                    {
                        FCihazOdenecek = StrToDecimalDef(node["KPB_ATUT"].InnerText.Trim().ToString(), new decimal(0));
                    }
                    if (igercekOdemeTipi != 3)
                    {
                        // Type 4 is mapped without a POS name.
                        if (igercekOdemeTipi == 4)
                        {
                            FPosTanimi = "";
                        }
                        GetEslestirmeOdemeKodu(igercekOdemeTipi, FErpBlBankaKodu, FPosTanimi);
                    }
                    if (FCihazOdenecek > 0M)
                    {
                        // A code1 of -1 after mapping is reported as an invalid device payment
                        // code and cancels the document, but only while FFisIptalEdilir is true;
                        // otherwise the line is passed over.
                        if (FCihazOdemeKodu1 != -1)
                        {
                            OdemeGonderimIslemi();
                        }
                        else if (FFisIptalEdilir)
                        {
                            SonucMesajAyarla(true, true, "HATA=ODEMEKODU=Cihaz Ödeme kodu geçersiz. Ödeme eşleştirmesi yapılamadı.");
                            BelgeFisFaturaIptalEt(0x1770, false, false);
                            return false;
                        }
                        // OdemeGonderimIslemi may have cancelled the document; the loop then stops
                        // and false is returned.
                        if (FBelgeIptalEdildi)
                        {
                            BelgeIptalSonrasiAyarlar();
                            return false;
                        }
                    }
                    else if (((FCihazOdemeKodu1 > 0) && (FCihazOdemeKodu1 > -1)) && !FBelgeIptalEdildi)
                    {
                        FCihazOdenecek = FHareketTop;
                        OdemeGonderimIslemi();
                    }
                }
                // Any total still open after all lines is sent as one more payment using the codes
                // left from the last line. For example, a total of 100 with 70 paid by the lines
                // sends 30.
                if ((FHareketTop > 0M) && !FBelgeIptalEdildi)
                {
                    FCihazOdenecek = FHareketTop;
                    OdemeGonderimIslemi();
                }
                if ((FHareketTop <= 0M) || FBelgeIptalEdildi)
                    return true;
                // Reaching this point means money remains unpaid and the document was not
                // cancelled, so it is cancelled here with code 0x1770.
                SonucMesajAyarla(true, true, string.Format("HATA=INDIRIM=Ödeme işlemi tamamlanamadı. (Kodu: {0}-{1})", FHataKodu.ToString(), FHataKoduSTR));
                BelgeFisFaturaIptalEt(0x1770, false, false);
                return false;
            }
            catch (Exception exception)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;ODEME=Ödeme işlemi yapılırken bir hata oluştu. Ex: {0}", exception.Message));
                return false;
            }
        }
    }
}
