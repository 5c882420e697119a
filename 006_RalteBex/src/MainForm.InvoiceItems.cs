/*
 * Reads an ERP invoice XML file into the form's fields, turns each invoice line into item-sale and
 * discount commands for the ÖKC, and sends them through the GMP Smart library in packages. It also
 * reads the open receipt's totals back from the device and maps ERP payment types to device
 * payment codes from a matching file. Every method shares state through the F-prefixed form
 * fields, m_listBatchCommand and the current transaction handle. FaturaMasterBilgileriAl must run
 * first, because it loads XMLERPFatura and sets FHareketCount, FDiplomatikSatis and the document
 * type. XMLSatisHareketIslemleri reads those values, queues commands with UrunSatisEkle and
 * IndirimSatisEkle, and flushes the queue with CokluSatisListesiToOKC. Failures go through
 * SonucMesajAyarla as "HATA=section=text" strings and make the method return false.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml.Serialization;

using System.Security.Cryptography;

using System.Xml;

using Microsoft.Win32;


using VCLClasses;
using Json_Tools;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace RalteBex
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Loads the sales XML file into XMLERPFatura and fills the invoice master fields from its
        /// /WFT/FATURA node. Returns false if the file is missing, cannot be loaded, or any FATURA
        /// node gives a receipt total of zero or less. If there is no FATURA node at all, it
        /// returns true with every field still at its reset value.
        /// </summary>
        public Boolean FaturaMasterBilgileriAl()
        {
            try
            {

                if (File.Exists(prjDosyaYollari.dosyaFatura))
                {
                    // Resets the master fields so that optional elements missing from the XML end
                    // up at zero or empty. FerpYemekCekiDrm is not reset here, so if its element
                    // is missing it keeps the value from the previous call.
                    FErpToplamFIS = 0;                    // fis toplami
                    FErpToplamODENECEK = 0;               // ödenecek tutar
                    FErpKDVTutari = 0;                 // kdv toplam tutari
                    FErpBelgeTipi = 0;                    // Belge tipi
                    FErpFaturaKesilsin = 0;               // Fatura kesilsin
                    FFaturaEvrakNo = "";                  // Fatura Evrak No
                    FIrsaliyeDurumu = 0;                  // Irsaliye faturaya mı dönüştürülüyor
                    FHareketCount = 0;                    // Teslium edilen toplam ürün sayısı
                    FDiplomatikSatis = 0;                 // Diplomatik satis
                    FErpBelgeTipi = 0;                    // Belge Tipi
                    FycekiBankBkmId = 0;                  // Yemek Ceki Banka BKM ID
                    FErpTCKimlikNo = "";
                    FErpVergiNo = "";

                    XmlNodeList xmlList;
                    // Load replaces the whole content of XMLERPFatura, which
                    // XMLSatisHareketIslemleri later queries for HAREKET rows. A copy is saved to
                    // the backup folder under a time-based name before any field is parsed, so a
                    // file that then fails the receipt-total check is still kept.
                    XMLERPFatura.Load(MainForm.prjDosyaYollari.dosyaFatura);
                    xmlList = XMLERPFatura.SelectNodes("/WFT/FATURA");

                    // Yedek klasorunu olustur
                    SatisYedekKlasoruOlustur();
                    // Yedek dosyasını kaydet
                    XMLERPFatura.Save(FSatisYedekKlasoru + "\\" + GetZamanDegeriDateTime(System.DateTime.Now) + ".xml");

                    int i = 0;
                    // Each element is read only if present and is parsed with default 0, so a
                    // malformed number becomes 0 instead of throwing. A later FATURA node would
                    // overwrite the values taken from an earlier one.
                    foreach (XmlNode itemNode in xmlList)
                    {
                        if(itemNode["NOEND_YZK_TOPLAM_FIS"] != null) FErpToplamFIS = StrToDecimalDef(itemNode["NOEND_YZK_TOPLAM_FIS"].InnerText.Trim().ToString(), 0);
                        if(itemNode["NOEND_YZK_HAREKET_COUNT"] != null) FHareketCount = StrToIntDef(itemNode["NOEND_YZK_HAREKET_COUNT"].InnerText.Trim().ToString(), 0);
                        if(itemNode["NOEND_YZK_TOPLAM_ODENECEK"] != null) FErpToplamODENECEK = StrToDecimalDef(itemNode["NOEND_YZK_TOPLAM_ODENECEK"].InnerText.Trim().ToString(), 0);
                        if(itemNode["NOEND_YZK_TOPLAM_IND"] != null) FErpKDVTutari = StrToDecimalDef(itemNode["NOEND_YZK_TOPLAM_IND"].InnerText.Trim().ToString(), 0);
                        if(itemNode["NOEND_YZK_FATURAKESILSIN"] != null) FErpFaturaKesilsin = StrToIntDef(itemNode["NOEND_YZK_FATURAKESILSIN"].InnerText.Trim().ToString(), 0);
                        if(itemNode["NOEND_YZK_EFATURA_DRM"] != null) FErpBelgeTipi = StrToIntDef(itemNode["NOEND_YZK_EFATURA_DRM"].InnerText.Trim().ToString(), 0);
                        if(itemNode["NOEND_YZK_DIPLOMATIK_SATIS"] != null) FDiplomatikSatis = StrToIntDef(itemNode["NOEND_YZK_DIPLOMATIK_SATIS"].InnerText.Trim().ToString(), 0);
                        if(itemNode["NOEND_TC_KIMLIK_NO"] != null) FErpTCKimlikNo = itemNode["NOEND_TC_KIMLIK_NO"].InnerText.Trim().ToString();
                        if(itemNode["NOEND_VERGI_NO"] != null) FErpVergiNo = itemNode["NOEND_VERGI_NO"].InnerText.Trim().ToString();
                        if(itemNode["NOEND_YEMEKCEKI_DRM"] != null) FerpYemekCekiDrm = StrToIntDef(itemNode["NOEND_YEMEKCEKI_DRM"].InnerText.Trim().ToString(), 0);

                        // Any positive meal-voucher state forces the document type to 16, whatever
                        // NOEND_YZK_EFATURA_DRM said.
                        if (FerpYemekCekiDrm > 0) FErpBelgeTipi = 16;

                        // Fiş toplamı
                        if (FErpToplamFIS <= 0)
                        {
                            SonucMesajAyarla(true, true, "HATA=Satış Master İşlemleri=Satış genel bilgileri alınamadı.");
                            return false;
                        }
                    }
                    return true;
                }
                else
                {
                    SonucMesajAyarla(true, true, "HATA=Satış Master İşlemleri=Satis dosyası bulunamadı. " + MainForm.prjDosyaYollari.dosyaFatura);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Covers XML load and parse failures. The message names the file path but does not
                // include the exception text.
                SonucMesajAyarla(true, true, "HATA=Satış Master İşlemleri=Satis dosyası okuma hatası. " + MainForm.prjDosyaYollari.dosyaFatura);
                return false;
            }


        }

        /// <summary>
        /// Shows the receipt total, the paid amount and the remaining amount, but only while the
        /// amounts panel is visible. The paid amount is derived rather than stored: with
        /// FOKCAraToplamFis 150.5 and FOKCAraToplamKalan 50, the labels read "150.50 TL", "100.50
        /// TL" and "50.00 TL", using the current culture's decimal separator.
        /// </summary>
        public void KalanTutarMesajAyarla()
        {
            if (panelTutarBilgileri.Visible == true)
            {
                LabelFisToplami.Text = string.Format("{0:0.00 TL}", FOKCAraToplamFis);
                LabelOdemeToplami.Text = string.Format("{0:0.00 TL}", FOKCAraToplamFis - FOKCAraToplamKalan);
                LabelKalanTutar.Text = string.Format("{0:0.00 TL}", FOKCAraToplamKalan);
            }
        }

        /// <summary>
        /// Reloads the device's VAT rate list and department list into stKDVListesi and
        /// stKisimlistesi, which KisimKDVBilgileriAyarla is expected to use when mapping a VAT rate
        /// to a department. Both counts are zeroed first, so a failure leaves empty counts. The
        /// result code stays in FSonucKodu for the caller's error message.
        /// </summary>
        private Boolean KisimKDVBilgileriYukle()
        {
            FKDVListesiCount = 0;
            FKisimlistesiCount = 0;
            numberOfTotalTaxRates = 0;
            numberOfTotalDepartments = 0;
            try
            {
                FSonucKodu = Json_GMPSmartDLL.FP3_GetTaxRates(CurrentInterface, ref numberOfTotalTaxRates, ref FKDVListesiCount, ref stKDVListesi, 8);
                // The department list is requested only when the tax-rate call returned 0. A
                // non-zero FSonucKodu at this point comes from whichever call failed.
                if (FSonucKodu == 0) FSonucKodu = Json_GMPSmartDLL.FP3_GetDepartments(CurrentInterface, ref numberOfTotalDepartments, ref FKisimlistesiCount, ref stKisimlistesi, 12);

                if (FSonucKodu != 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally { }


        }

        
        /// <summary>
        /// Walks every /WFT/FATURAHAREKET/HAREKET row, turns each row into an item-sale command
        /// (plus a discount command when the discount is positive), and flushes the queued commands
        /// to the ÖKC in packages. It returns false on the first row that cannot be mapped or sent,
        /// so earlier packages may already be on the device. XMLERPFatura must already be loaded by
        /// FaturaMasterBilgileriAl.
        /// </summary>
        public Boolean XMLSatisHareketIslemleri()
        {
            try
            {
                m_listBatchCommand.Items.Clear();
                XmlNodeList xmlList;
                xmlList = XMLERPFatura.SelectNodes("/WFT/FATURAHAREKET/HAREKET");

                decimal FFiyat;
                decimal FMiktar;
                decimal FIndirimTutar;
                decimal FOKCMiktarTutar;
                Boolean FdepartmanVar = false;

                // FSatirSayisiIndex counts products and gives the position a discount applies to.
                // FSatirSayisiUrun counts products in the current package and is reset after each
                // send. FSatirSayisiToplam counts all queued commands, discounts included.
                FSatirSayisiToplam = 0;
                FSatirSayisiUrun = 0;
                FSatirSayisiIndex = 0;
                FUrunIndexi = 0;
                FToplamUrunSay = 0;
                FToplamHareket = 0;
                FOKCPluKisimNo = 0;
                FOKCBirimKodu = 0;
                FOKCParaBirimi = 949;
                //TL 949 - USD 840 - EUR 978
                FOKCUrunAdi = "";
                FOKCBarkodu = "";
                FOKCBLStokKodu = 0;
                FOKCBirimAdi = "";
                FOKCBirimFiyat = 0;
                FOKCMiktari = 0;
                FOKCUrunTutari = 0;
                FOKCIndTutari = 0;
                FOKCOdenecekTutar = 0;
                FOKCAraToplamFis = 0;
                FOKCAraToplamOdeme = 0;
                FOKCAraToplamKalan = 0;
                FOKCOdemeFarki = 0;

                FErpToplamHAREKET = 0;

                string str_hata = "";

                // Per-row values are reset so that an optional element missing in this row does
                // not inherit the previous row's value. A missing department gives -1.
                foreach (XmlNode itemNode in xmlList)
                {
                    FErpKisimKodu = -1;
                    FnewKisimKodu = -1;
                    FErpKDVOrani = 0;
                    FOKCBarkodu = "";
                    FErpSatirTutari = 0;

                    // Ürün Adı
                    FOKCUrunAdi = itemNode["STOK_ADI"].InnerText.Trim().ToString();
                    // Ürün stok kodu
                    FOKCBLStokKodu = StrToInt64Def(itemNode["BLSTKODU"].InnerText.Trim().ToString(), 0);
                    // Ürün Birimi
                    FOKCBirimAdi = itemNode["NOEND_YZK_BIRIM_ENG"].InnerText.Trim().ToString();

                    // Ürün Fiyatı
                    FFiyat = StrToDecimalDef(itemNode["NOEND_YZK_TEMEL_FIYAT"].InnerText.Trim().ToString(), 0);
                    // Miktarı
                    FMiktar = StrToDecimalDef(itemNode["MIKTARI_2"].InnerText.Trim().ToString(), 0);
                    // İndirim Tutarı
                    FIndirimTutar = StrToDecimalDef(itemNode["NOEND_YZK_INDIRIMTUTARI"].InnerText.Trim().ToString(), 0);


                    // STOK_ADI, BLSTKODU, NOEND_YZK_BIRIM_ENG, NOEND_YZK_TEMEL_FIYAT, MIKTARI_2
                    // and NOEND_YZK_INDIRIMTUTARI are read without null checks, so a row lacking
                    // any of them throws and is reported through the catch block. The four
                    // elements read here are optional.
                    if (itemNode["NOEND_YZK_SATIRTUTARI"] != null) FErpSatirTutari = StrToDecimalDef(itemNode["NOEND_YZK_SATIRTUTARI"].InnerText.Trim().ToString(), 0);
                    if (itemNode["NOEND_YZK_DEPARTMAN"] != null) FErpKisimKodu = StrToIntDef(itemNode["NOEND_YZK_DEPARTMAN"].InnerText.Trim().ToString(), -1);
                    if (itemNode["BARKODU"] != null) FOKCBarkodu = itemNode["BARKODU"].InnerText.Trim().Trim().ToString();
                    if (itemNode["KDV_ORANI"] != null) FErpKDVOrani = StrToDecimalDef(itemNode["KDV_ORANI"].InnerText.Trim().ToString(), 0);

                    FOKCBirimKodu = 0;

                    // A barcode starting with "2" sets unit code 2, which UrunSatisEkle turns into
                    // unitType 2. Any other barcode, or no barcode, leaves it at 0.
                    if (FOKCBarkodu != "")
                    {
                        if (FOKCBarkodu.Substring(0, 1) == "2") FOKCBirimKodu = 2;
                    }

                    // Price and discount go through OKCTutarAyarla with factor 100, while quantity
                    // uses 1000. The quantity factor agrees with countPrecision 3 sent in
                    // UrunSatisEkle.
                    FOKCBirimFiyat = OKCTutarAyarla(FFiyat, 100);
                    FOKCMiktari = OKCTutarAyarla(FMiktar, 1000);
                    FOKCIndTutari = OKCTutarAyarla(FIndirimTutar, 100);

                    FOKCMiktarTutar = FMiktar * FFiyat;


                    // When the ERP supplies a line total, the amount sent is that total plus the
                    // discount, because the discount is sent afterwards as its own command.
                    // Otherwise quantity times price is rounded to 2 decimals: 1.5 × 10.333 =
                    // 15.4995, which becomes 15.50.
                    if (FErpSatirTutari > 0)
                    {
                        FOKCUrunTutari = OKCTutarAyarla(FErpSatirTutari + FIndirimTutar, 100);
                    }
                    else
                    {
                        FOKCUrunTutari = OKCTutarAyarla(Math.Round(FOKCMiktarTutar, 2), 100);
                    }

                    // Builds the expected net total of the movements. Example with no line total:
                    // price 10, quantity 3, discount 5 adds 30 − 5 = 25. After each package is
                    // sent, GetAktifFisBilgileriAyarla replaces this sum with the device's receipt
                    // total when that total is positive.
                    if (FErpSatirTutari > 0)
                    {
                        FErpToplamHAREKET = FErpToplamHAREKET + FErpSatirTutari;
                    }
                    else
                    {
                        FErpToplamHAREKET = FErpToplamHAREKET + Math.Round(FMiktar * FFiyat, 2) - FIndirimTutar;
                    }



                    // The ERP department number is shifted down by one. A missing department (-1)
                    // gives -2, which fails the range check below unless KisimKDVBilgileriAyarla
                    // maps it.
                    FOKCPluKisimNo = FErpKisimKodu - 1;

                    if (FKisimKullanimTipi == 0) FOKCPluKisimNo = KisimKDVBilgileriAyarla(FOKCPluKisimNo, FErpKDVOrani);


                    // The department and VAT lists are fetched from the device at most once per
                    // call, and only when the first mapping gives a negative department. The
                    // mapping is then redone with the fresh lists.
                    if (FdepartmanVar == false && FOKCPluKisimNo < 0)
                    {
                        if (FKisimKullanimTipi == 0)
                        {
                            FdepartmanVar = true;

                            if (!KisimKDVBilgileriYukle())
                            {
                                HataKoduDurumuAyarla(FSonucKodu, false);
                                SonucMesajAyarla(true, true, "HATA=HAREKET=ÖKC'den Kısım ve KDV bilgileri alınamadı." + FSonucKodu.ToString() + ": " + FSonucKoduSTR);
                                return false;
                            }


                            FOKCPluKisimNo = FErpKisimKodu - 1;
                            FOKCPluKisimNo = KisimKDVBilgileriAyarla(FOKCPluKisimNo, FErpKDVOrani);
                        }
                    }


                    // The name is cut to 25 characters and the barcode to 20 before the command is
                    // built.
                    if (FOKCUrunAdi.Length > 25) FOKCUrunAdi = FOKCUrunAdi.Substring(0, 25);
                    if (FOKCBarkodu.Length > 20) FOKCBarkodu = FOKCBarkodu.Substring(0, 20);

                    // Only department indexes 0 to 8 are accepted. This check runs in both usage
                    // modes, so a mapping result outside that range aborts the whole sale.
                    if (FOKCPluKisimNo < 0 || FOKCPluKisimNo > 8)
                    {
                        str_hata = "BLKodu:" + FOKCBLStokKodu.ToString() + " " + FOKCUrunAdi;
                        SonucMesajAyarla(true, true, "HATA=HAREKET=Kısım bilgisi hatalı. Satışa hareket eklenemedi. " + str_hata);
                        return false;
                    }

                    // Incremented before queuing, so the first product has index 1.
                    // IndirimSatisEkle converts that index back to 0-based.
                    FSatirSayisiIndex++;
                    FSatirSayisiUrun++;
                    FSatirSayisiToplam++;


                    // ürün satış ekle
                    if (!UrunSatisEkle())
                    {
                        HataKoduDurumuAyarla(FSonucKodu, false);
                        if (FSonucKodu != 0)
                        {
                            SonucMesajAyarla(true, true, "HATA=HAREKET=Ürün satiş ekleme işlemi yapılamadı." + FSonucKodu + ". " + FSonucKoduSTR);
                        }
                        else
                        {
                            SonucMesajAyarla(true, true, "HATA=HAREKET=Ürün satiş ekleme işlemi yapılamadı.");
                        }
                        return false;
                    }
                    // A discount command is queued right after its product and targets that
                    // product's index. It also raises the total command counter, but not the
                    // per-package product counter.
                    if (FIndirimTutar > 0)
                    {
                        // indirim ekle
                        if (!IndirimSatisEkle(FSatirSayisiIndex))
                        {
                            if (FBaglantiKoptu == false)
                            {
                                str_hata = "BLKodu:" + FOKCBLStokKodu.ToString() + " " + FOKCUrunAdi;
                                SonucMesajAyarla(true, true, "HATA=HAREKET=Ürün indirimi eklenemedi. " + str_hata);
                            }
                            else
                            {
                                SonucMesajAyarla(true, true, "HATA=HAREKET=Ürün indirimi eklenemedi." + FSonucKodu + ". " + FSonucKoduSTR);
                            }
                            return false;
                        }
                        FSatirSayisiToplam++;
                    }


                    // A package is sent when the product-line counter reaches FPaketLimiti, when
                    // it equals the movement count read from the invoice master, or at the last
                    // HAREKET row.
                    if (FSatirSayisiUrun == FPaketLimiti || FHareketCount == FSatirSayisiUrun || itemNode == xmlList[xmlList.Count - 1])
                    {
                        // Ara Toplam için
                        if (!CokluSatisListesiToOKC(FCihazSeriNo))
                        {
                            HataKoduDurumuAyarla(FSonucKodu, false);
                            FUrunIndexi = 0;
                            m_listBatchCommand.Items.Clear();
                            SonucMesajAyarla(true, true, "HATA=HATA_SOR;Çoklu Ödeme=ÖKC çoklu ödeme gönderim işlemi hatası. " + FSonucKodu.ToString() + ": " + FSonucKoduSTR);
                            return false;
                        }
                        // The per-package counter restarts after every successful send. So
                        // FHareketCount == FSatirSayisiUrun only matches within a package: with
                        // limit 10 and 25 rows, packages go after rows 10 and 20, and the last-row
                        // test sends the final 5.
                        FSatirSayisiUrun = 0;
                        m_listBatchCommand.Items.Clear();

                    }
                }



                // Catches the case where CokluSatisListesiToOKC returned true but set FSonucKodu
                // to 0xFFFF for a 0xFF8A80/0xFF8B80 tag.
                if (FSonucKodu != 0) return false;

                // Zero or negative means no movement was sent, or the device total that overwrote
                // this sum was not positive.
                if (FErpToplamHAREKET <= 0)
                {
                    SonucMesajAyarla(true, true, "HATA=HAREKET=Satis dosyasında hareket kaydı mevcut değil.");
                    return false;
                }


                return true;
            }
            catch (Exception ex)
            {
                SonucMesajAyarla(true, true, "HATA=HAREKET=" + ". " + ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Appends one command to m_listBatchCommand as a hex string. The string is a 4-byte
        /// command-type field, a 2-byte length field, and then bufferLen payload bytes from buffer.
        /// The list view's third column holds this text until CokluSatisListesiToOKC overwrites it
        /// with result messages.
        /// </summary>
        public Boolean CokluSatisListesineEkle(string commandName, int commandType, Byte[] buffer, int bufferLen)
        {
            try
            {
                byte[] buff = new byte[bufferLen + 6];
                byte[] byteArray4 = new byte[4];

                int i = 0;
                // The command type is turned into hex text first: the 16747145 used by the callers
                // formats as "FF8A89", one of the tags CokluSatisListesiToOKC sends to the device.
                StringToByteArray(commandType.ToString("X2"), byteArray4, ref i);
                System.Buffer.BlockCopy(byteArray4, 0, buff, 0, 4);


                byte[] byteArray2 = new byte[2];
                int j = 0;
                // The length is padded to an even number of hex digits so that it converts to
                // whole bytes. For example, 300 gives "12C", which becomes "012C".
                String StrHex = bufferLen.ToString("X2");
                if ((StrHex.Length % 2) == 1) StrHex = "0" + StrHex;
                StringToByteArray(StrHex, byteArray2, ref j);
                System.Buffer.BlockCopy(byteArray2, 0, buff, 4, 2);

                System.Buffer.BlockCopy(buffer, 0, buff, 6, bufferLen);

                // The first column is the 1-based position of the command in the batch.
                ListViewItem item = new ListViewItem((m_listBatchCommand.Items.Count + 1).ToString());
                item.SubItems.Add(commandName);
                item.SubItems.Add(ByteArrayToString(buff, bufferLen + 6));

                 m_listBatchCommand.Items.Add(item);
                return true;
            }
            catch (Exception ex)
            {
                SonucMesajAyarla(true, true, "HATA=Çoklu Satis=Çoklu satişa işlem ekleme yaparken bir hata oluştu. " + ex.Message + " \r\n " + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Queues a discount of FOKCIndTutari for the product at AUrunIndex. It returns true unless
        /// an exception is thrown; the result of CokluSatisListesineEkle is not checked.
        /// </summary>
        public Boolean IndirimSatisEkle(ushort AUrunIndex)
        {
            try
            {

                Int32 indAmount = FOKCIndTutari;

                byte[] buffer = new byte[1024];
                int bufferLen = 0;

                // The caller passes a 1-based product counter, which this converts to 0-based: the
                // third product becomes index 2. The value 65535 is passed through unchanged.
                if (AUrunIndex != 65535) AUrunIndex--;

                bufferLen = GMPSmartDLL.prepare_Minus(buffer, buffer.Length, indAmount, AUrunIndex); //special discount
                // 16747145 is 0xFF8A89 and is used for item commands as well.
                CokluSatisListesineEkle("prepare_Minus", 16747145, buffer, bufferLen);
                return true;
            }
            catch (Exception ex)
            {
                SonucMesajAyarla(true, true, "HATA=Indirim Ekle=İndirim ekleme işlemi esnasında bir hata oluştu. " + ex.Message + " \r\n " + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Builds an ST_ITEM for the current row from the FOKC* fields set by
        /// XMLSatisHareketIslemleri. It serializes the item with prepare_ItemSale and queues it;
        /// nothing is sent to the device here.
        /// </summary>
        private Boolean UrunSatisEkle()
        {
            try
            {
                //SmartPOS 3G required fields 

                byte FUnitType = 0;
                // Unit type follows the barcode-prefix rule: code 2 gives unitType 2, anything
                // else gives 0.
                if (FOKCBirimKodu == 2) FUnitType = 2;

                byte FCountPrecision = 3;

                var PARAM = new ST_ITEM();

                PARAM.type = 1;// normal item
                PARAM.subType = 0;
                // The casts assume the earlier checks: the department is already within 0 to 8,
                // and the price and quantity are non-negative, because negative values would wrap
                // in the unsigned casts.
                PARAM.deptIndex = (byte)FOKCPluKisimNo;
                PARAM.amount = (UInt32)FOKCBirimFiyat;
                PARAM.currency = (UInt16)FOKCParaBirimi;
                PARAM.count = (UInt32)FOKCMiktari;
                PARAM.unitType = FUnitType;
                PARAM.pluPriceIndex = 0;
                PARAM.countPrecition = FCountPrecision;

                PARAM.name = FOKCUrunAdi;
                // The barcode field is sent empty; FOKCBarkodu only influences the unit type.
                PARAM.barcode = "";

                // FDiplomatikSatis 2 adds the e-archive invoice flag, and 1 adds the diplomatic
                // exemption flag. Any other value leaves flag unchanged.
                if (FDiplomatikSatis == 2) PARAM.flag |= (UInt32)ENUM_ITEM_FLAG.FLAG_EARCHIVE_INVOICE;
                if (FDiplomatikSatis == 1) PARAM.flag |= (UInt32)ENUM_ITEM_FLAG.FLAG_DIPLOMATIC_EXEMPT;

                byte[] bufferIn = new byte[1024];
                int bufferLen = 0;

                bufferLen = Json_GMPSmartDLL.prepare_ItemSale(bufferIn, bufferIn.Length, ref PARAM);


                // The item command uses the same type code, 0xFF8A89, as the discount command.
                if (!CokluSatisListesineEkle("prepare_ItemSale", 16747145, bufferIn, bufferLen)) return false;
                return true;
            }
            catch (Exception ex)
            {
                SonucMesajAyarla(true, true, "HATA=Ürün Satışı=Ürün satış işlemi esnasında bir hata oluştu. " + ex.Message + " \r\n " + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Sends the queued batch to the ÖKC. GetBatchCommand fills a buffer with tag-length-value
        /// records, and each record with tag 0xFF8A89 or 0xFF8B89 is sent as one
        /// FP3_MultipleCommand on the current transaction handle. It then checks each sub-command's
        /// return code, refreshes the receipt totals, and clears the queue on every exit path.
        /// </summary>
        public Boolean CokluSatisListesiToOKC(string sicilNo)
        {
            try
            {
                FSonucKodu = 0;
                byte[] buffer = new byte[1024 * 16];
                ushort bufferLen = 0;
                Boolean isOk = false;

                var stTicket = new ST_TICKET();

                // Room for up to 1024 sub-command results; only the first
                // m_listBatchCommand.Items.Count entries are examined afterwards.
                ST_MULTIPLE_RETURN_CODE[] stMRC = new ST_MULTIPLE_RETURN_CODE[1024];  // multiple recept return code


                UInt32 tagName = 0;
                ushort strBufferLen = 0;

                // Passed by reference into FP3_MultipleCommand, then reassigned from the queue
                // size before the per-command check.
                ushort preBatchCommandCount = 512;
                byte[] outBuffer = new byte[1024 * 16];

                // A zero length means nothing was queued, which is reported as an error rather
                // than treated as success.
                bufferLen = (ushort)GetBatchCommand(buffer);
                if (bufferLen == 0)
                {
                    SonucMesajAyarla(true, true, "HATA=Çoklu Satış=Gönderilecek satış hareketi yok.");
                    return false;
                }
                ushort prefix = 0;
                ulong Pretotaltrx = 0;
                // Each pass reads a tag and a length, copies that many payload bytes into
                // outBuffer, and advances prefix past them. The loop stops at the end of the data
                // or as soon as FSonucKodu turns non-zero.
                while (prefix < bufferLen && FSonucKodu == 0)
                {
                    prefix += GMPSmartDLL.gmpReadTLVtag(ref tagName, buffer, prefix);
                    prefix += GMPSmartDLL.gmpReadTLVlen_HL(ref strBufferLen, buffer, prefix);
                    System.Buffer.BlockCopy(buffer, prefix, outBuffer, 0, strBufferLen);
                    prefix += strBufferLen;

                    switch (tagName)
                    {
                        case 0xFF8A89:
                        case 0xFF8B89:
                             Pretotaltrx = GetTransactionHandle(CurrentInterface);
                             // The transaction handle is read fresh for each record, and the
                             // handle returned by the device is stored as the active one after
                             // success. The next record or package therefore continues on the same
                             // receipt.
                             FSonucKodu = Json_GMPSmartDLL.FP3_MultipleCommand(CurrentInterface, ref Pretotaltrx, ref stMRC, ref preBatchCommandCount, outBuffer, strBufferLen, ref stTicket, 100000);
                             if (FSonucKodu != 0)
                             {
                                HataKoduDurumuAyarla(FSonucKodu, false);
                                SonucMesajAyarla(true, true, "HATA=Çoklu Satış=Çoklu satış işlemi yapılamadı. " + FSonucKodu.ToString() + ": " + FSonucKoduSTR);
                                return false;
                             }

                             // Uses the receipt totals returned with the batch, so no separate
                             // ticket query is needed.
                             GetAktifFisBilgileriAyarla(stTicket.TotalReceiptAmount, stTicket.TotalReceiptPayment);

                             isOk = true;
                            ActiveTransactionHandle = Pretotaltrx;
                            break;
                        case 0xFF8A80:
                        case 0xFF8B80:
                            // These tags stop the loop through the non-zero FSonucKodu and skip
                            // the per-command check. The method still returns true, and callers
                            // must inspect FSonucKodu, as XMLSatisHareketIslemleri does.
                            FSonucKodu = 0xFFFF;
                            HataKoduDurumuAyarla(FSonucKodu, false);
                            break;
                    }
                }

                if (FSonucKodu == 0)
                {
                    // Each queued command has a matching result slot. The first non-zero return
                    // code aborts, and its message includes the document type text.
                    preBatchCommandCount = (ushort)m_listBatchCommand.Items.Count;
                    for (int i = 0; i < preBatchCommandCount; i++)
                    {
                        byte[] rbuffer = new byte[256];
                        if (stMRC[i] != null)
                        {
                            // Slots with a zero sub-command index or a zero sub-command are
                            // skipped, and their list text is left as the hex command.
                            if (stMRC[i].indexOfSubCommand == 0) continue;
                            if (stMRC[i].subCommand == 0) continue;
                            GMPSmartDLL.GetErrorMessage(stMRC[i].retcode, rbuffer);
                            FSonucKodu = stMRC[i].retcode;
                            if (FSonucKodu != 0)
                            {
                                HataKoduDurumuAyarla(FSonucKodu, false);
                                SonucMesajAyarla(true, true, "HATA=Çoklu Satış=" + GetBelgeTipiAciklama(FErpBelgeTipi) + " Çaklu satış işlemi yapılamadı. " + FSonucKodu.ToString() + ": " + FSonucKoduSTR);
                                return false;
                            }

                        }
                        // Replaces the command's hex text with the device's message for its return
                        // code. The finally block clears the list anyway.
                        m_listBatchCommand.Items[i].SubItems[2].Text = GMP_Tools.SetEncoding(rbuffer);
                    }
                    // When no multiple-command record was sent, the totals are read from the
                    // device's open ticket instead.
                    if (isOk == false) // total does't register 
                    {
                        if (GetAktifFisBilgileriAyarla(0, 0) == false) return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                m_listBatchCommand.Items.Clear();
                SonucMesajAyarla(true, true, "HATA=Çoklu Satış=Çaklu satış işlemi yapılırken bir hata oluştu. ex: " + ex.Message);
                return false;
            }
            finally
            {
                // Runs on every path, including success, so each call starts the next package with
                // an empty queue.
                m_listBatchCommand.Items.Clear();
            }

        }

        /// <summary>
        /// Starts a new device transaction and makes its handle the active one. It returns the
        /// device result code, where 0 means success. On an exception it returns whatever code was
        /// last stored.
        /// </summary>
        public uint GuncelHandleAyarla()
        {
            try
            {
                ulong xTransactionHandle = 0;
                FSonucKodu = GMPSmartDLL.FP3_Start(CurrentInterface, ref xTransactionHandle, isBackground, GetUniqueIdByInterface(CurrentInterface), 24, null, 0, null, 0, Globals.WAIT_TIMEOUT);
                // The handle is stored even when FP3_Start fails, so ActiveTransactionHandle may
                // then hold whatever the call left in it.
                ActiveTransactionHandle = xTransactionHandle;
                return FSonucKodu;
            }
            catch (Exception)
            {

                return FSonucKodu;
            }
        }

        /// <summary>
        /// Checks whether the device still has an open receipt and loads its totals. It returns
        /// false when there is no handle, when no receipt is found (2341), when an amount remains
        /// unpaid, or on error 0xF000. Other device errors and a fully paid receipt return true.
        /// </summary>
        public Boolean AcikSatisVarmiKontrolu()
        {

            try
            {
                // A zero handle means no transaction exists, so there is nothing to check.
                if (GetTransactionHandle(CurrentInterface) == 0) return false;

                var stTicket = new ST_TICKET();
                FOKCAraToplamFis = 0;

                ulong newhandle = 0;
                ulong Subtotaltrx = 0;

                FSonucKodu = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref newhandle, 7, 0, Globals.WAIT_TIMEOUT);
                // On 2317 from the option-flags call, a new transaction is started; if that fails,
                // the method returns true immediately.
                if (FSonucKodu == 2317)
                {
                    if (GuncelHandleAyarla() != 0) return true;
                }

                FSonucKodu = Json_GMPSmartDLL.FP3_GetTicket(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stTicket, Globals.WAIT_TIMEOUT);
                if (FSonucKodu != 0 && FSonucKodu != 2341)
                {
                    HataKoduDurumuAyarla(FSonucKodu,true);
                    // Only 0xF000 is reported as a read failure. Any other unexpected code returns
                    // true after HataKoduDurumuAyarla.
                    if (FSonucKodu != 0xF000) return true;
                    SonucMesajAyarla(true, true, "HATA=Satış Kontrol=Fiş bilgileri alınamadı. " + FSonucKodu.ToString() + ": " + FSonucKoduSTR);
                    return false;
                }
                FnewBtnFaturaDurumu = stTicket.ticketType;

                // FOKCAraToplamFis was zeroed above, so on 2341 both the paid and the remaining
                // amounts become 0.
                if (FSonucKodu == 2341)
                {
                    FOKCAraToplamOdeme = FOKCAraToplamFis;
                    FOKCAraToplamKalan = FOKCAraToplamFis - FOKCAraToplamOdeme;
                    // Bekyek fiş bulunamadı
                    return false;
                }
                FOKCAraToplamFis = ERPTutarAyarla(stTicket.TotalReceiptAmount);
                FOKCAraToplamOdeme = ERPTutarAyarla(stTicket.TotalReceiptPayment);
                FOKCAraToplamKalan = FOKCAraToplamFis - FOKCAraToplamOdeme;

                // A positive remainder means the receipt is open and unpaid. Zero or overpaid
                // counts as completed on the device.
                if (FOKCAraToplamKalan > 0)
                {
                    SonucMesajAyarla(true, true, "HATA=Satış Kontrol=Tamamlanmayan satış bulunmaktadır.");
                    return false;
                }
                else
                {
                    SonucMesajAyarla(true, true, "TAMAM=Satış Kontrol=Açık satış işlemi bulunmadı. Satış işlemi bir şekilde cihaz üzerinden tamamlanmış");
                    return true;
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Refreshes the receipt totals. When ATotalReceiptAmount is non-zero, the given device
        /// amounts are converted with ERPTutarAyarla and no device call is made. Zero means "read
        /// from the device", so a real zero total also triggers a ticket query. A positive total
        /// then replaces FErpToplamHAREKET, and the labels are updated if the panel is visible.
        /// </summary>
        public Boolean GetAktifFisBilgileriAyarla(UInt32 ATotalReceiptAmount = 0, UInt32 ATotalReceiptPayment = 0)
        {

            try
            {
                if (ATotalReceiptAmount == 0)
                {
                    // Without a transaction handle there is nothing to read, which counts as
                    // success with the totals unchanged.
                    if (GetTransactionHandle(CurrentInterface) == 0) return true;

                    ST_TICKET stTicket = new ST_TICKET();
                    FOKCAraToplamFis = 0;

                    ulong newhandle = 0;
                    ulong Subtotaltrx = 0;

                    FSonucKodu = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref newhandle, 7, 0, Globals.WAIT_TIMEOUT);
                    if (FSonucKodu == 2317)
                    {
                        // Unlike AcikSatisVarmiKontrolu, a failed restart here returns false.
                        if (GuncelHandleAyarla() != 0) return false;
                    }
                    FSonucKodu = Json_GMPSmartDLL.FP3_GetTicket(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stTicket, Globals.WAIT_TIMEOUT);
                    if (FSonucKodu != 0 && FSonucKodu != 2341)
                    {
                        HataKoduDurumuAyarla(FSonucKodu, true);
                        // Same code handling as AcikSatisVarmiKontrolu: only 0xF000 is a failure,
                        // and other unexpected codes return true.
                        if (FSonucKodu != 0xF000) return true;
                        SonucMesajAyarla(true, true, "HATA=Fiş Bilgileri=Fiş bilgileri alınamadı. " + FSonucKodu.ToString() + ": " + FSonucKoduSTR);
                        return false;
                    }
                    FnewBtnFaturaDurumu = stTicket.ticketType;

                    // On 2341 (no receipt) the totals are all 0 because FOKCAraToplamFis was
                    // zeroed above.
                    if (FSonucKodu == 2341)
                    {
                        FOKCAraToplamOdeme = FOKCAraToplamFis;
                        FOKCAraToplamKalan = FOKCAraToplamFis - FOKCAraToplamOdeme;
                    }
                    else
                    {
                        FOKCAraToplamFis = ERPTutarAyarla(stTicket.TotalReceiptAmount);
                        FOKCAraToplamOdeme = ERPTutarAyarla(stTicket.TotalReceiptPayment);
                        FOKCAraToplamKalan = FOKCAraToplamFis - FOKCAraToplamOdeme;
                    }
                }
                else
                {

                    // The unsigned device amounts are converted with ERPTutarAyarla, and the
                    // remainder is the receipt total minus the payments.
                    FOKCAraToplamFis = ERPTutarAyarla(ATotalReceiptAmount);
                    FOKCAraToplamOdeme = ERPTutarAyarla(ATotalReceiptPayment);
                    FOKCAraToplamKalan = FOKCAraToplamFis - FOKCAraToplamOdeme;
                }

                // tabloya toplamı ekliyoruz
                if (FOKCAraToplamFis > 0) FErpToplamHAREKET = FOKCAraToplamFis;

                if (panelTutarBilgileri.Visible == true) KalanTutarMesajAyarla();

                return true;
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Asks the device for the current subtotal with FP3_Pretotal and stores the receipt, paid
        /// and remaining amounts. It returns false on any code other than 0 or 2341. On 2341 all
        /// three amounts are 0.
        /// </summary>
        public bool OKCAraToplamAl()
        {

            try
            {
                var stTicket = new ST_TICKET();
                FOKCAraToplamFis = 0;

                FSonucKodu = Json_GMPSmartDLL.FP3_Pretotal(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stTicket, Globals.WAIT_TIMEOUT);
                if (FSonucKodu != 0 && FSonucKodu != 2341)
                {
                    HataKoduDurumuAyarla(FSonucKodu, true);

                    return false;
                }

                if (FSonucKodu == 2341)
                {
                    FOKCAraToplamOdeme = FOKCAraToplamFis;
                    FOKCAraToplamKalan = FOKCAraToplamFis - FOKCAraToplamOdeme;
                }
                else
                {
                    FOKCAraToplamFis = ERPTutarAyarla(stTicket.TotalReceiptAmount);
                    FOKCAraToplamOdeme = ERPTutarAyarla(stTicket.TotalReceiptPayment);
                    FOKCAraToplamKalan = FOKCAraToplamFis - FOKCAraToplamOdeme;
                }

                return true;
            }
            catch (Exception)
            {

                return false;
            }


        }

        /// <summary>
        /// Finds the device payment code for an ERP payment by scanning the matching file for rows
        /// whose first field is "03". A row matches when its register type equals AErpIslemKodu,
        /// its bank code equals AErpBlBankaKodu and its POS name equals the trimmed APosTanimi; the
        /// first match wins. It returns false if the file is missing, unreadable, or no row gives a
        /// non-zero code.
        /// </summary>
        public Boolean GetEslestirmeOdemeKodu(Int32 AErpIslemKodu, Int64 AErpBlBankaKodu, string APosTanimi)
        {
            try
            {
                string str1 = "";
                Int32 iregistered = 0;
                Int64 iblBankaKodu = 0;
                string itanim = "";
                Int32 registerType = AErpIslemKodu;
                Int64 blbankaKodu = AErpBlBankaKodu;
                string posTanimi = APosTanimi;
                string islemtipi = "";

                // Cleared first, so a failed lookup leaves the payment code, installment count and
                // BKM id at 0.
                FOKCOdemeKodu = 0;
                FErpTaksitSayisi = 0;
                FErpBankaBkmID = 0;

                if (File.Exists(prjDosyaYollari.dosyaEslestirmeler))
                {
                    VCLClasses.TStringList SMuh = new VCLClasses.TStringList();
                    SMuh.LoadFromFile(prjDosyaYollari.dosyaEslestirmeler);
                    for (int i = 0; i < SMuh.Count; i++)
                    {
                        str1 = SMuh[i];
                        // Null characters are removed before the empty test, so lines holding only
                        // nulls are skipped.
                        str1 = str1.Replace("\0", "");
                        if (str1 != "")
                        {
                            // Fields are split on FAyracVirgul. A "03" row needs at least nine
                            // fields, since index 8 is read on a match; a shorter row throws and
                            // ends the whole lookup through the catch block.
                            FSatirKodu = str1.Trim().Split(FAyracVirgul)[0];
                            if (FSatirKodu == "03")
                            {
                                islemtipi = str1.Trim().Split(FAyracVirgul)[1];
                                iregistered = StrToIntDef(str1.Trim().Split(FAyracVirgul)[2], 0);
                                iblBankaKodu = StrToInt64Def(str1.Trim().Split(FAyracVirgul)[4], 0);
                                itanim = str1.Trim().Split(FAyracVirgul)[6];
                                // blank bankası kodu ve tanımı ödeme metodu çek alsa bile sıfırlıyor
                                if (islemtipi == "ODEME" & registerType == 4)
                                {
                                    // For an ODEME row with register type 4, the bank code and POS
                                    // name to match become 0 and empty. The locals stay changed
                                    // for every later row, because they are not restored.
                                    blbankaKodu = 0;
                                    posTanimi = "";
                                }


                                // Uses non-short-circuit &, so all three comparisons are
                                // evaluated; the result is the same as with &&.
                                if (iregistered == registerType & iblBankaKodu == blbankaKodu & itanim == posTanimi.Trim())
                                {
                                   FOKCOdemeKodu = StrToIntDef(str1.Trim().Split(FAyracVirgul)[3], 0);
                                   FErpTaksitSayisi = StrToIntDef(str1.Trim().Split(FAyracVirgul)[7], 0);
                                   FErpBankaBkmID = StrToIntDef(str1.Trim().Split(FAyracVirgul)[8], 0);
                                   // Payment code 8 also stores field 8 as the meal-voucher bank
                                   // BKM id, parsed as UInt16.
                                   if (FOKCOdemeKodu == 8) FycekiBankBkmId = StrToUInt16Def(str1.Trim().Split(FAyracVirgul)[8], 0);
                                    break;
                                }
                            }
                        }
                    }
                    // A code of 0 covers both "no matching row" and "matched row with code 0 or an
                    // unparsable code".
                    if (FOKCOdemeKodu == 0)
                    {
                        SonucMesajAyarla(true, true, "HATA=ODEMEKODU=Cihaz Ödeme kodu geçersiz. Ödeme eşleştirmesi yapılamadı.");
                        return false;
                    }

                    return true;
                }
                else
                {
                    SonucMesajAyarla(true, true, "HATA=ODEMEKODU=Eşleştirmeler dosyası bulunamadı." + prjDosyaYollari.dosyaEslestirmeler);
                    return false;
                }

            }
            catch (Exception ex)
            {
                SonucMesajAyarla(true, true, "HATA=ODEMEKODU=Eşleştirmeler dosyası okuma hatası. " + ex.Message);
                return false;
            }

        }
    }
}
