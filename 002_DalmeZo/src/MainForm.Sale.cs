/*
 * Runs one fiscal-printer transaction through the Hugin FP300 `Printer` API, plus the connection,
 * startup and settings work around it. `SatisGonderimIslemleri` is the entry point for a
 * transaction. It sets `FTahsilatKodu` from `FIslemKodu`, checks the input files in
 * `IslemOncesiKontroller` and reads the device state in `GetYazarkasaDurumu`. It then settles any
 * leftover document in `CihazDurumuIslemleri` and hands over to `SatisVerileriToOKC`, which opens
 * a document, adds lines and payments, and completes it. All these methods share the form's `F…`
 * fields, so each one reads values that an earlier call wrote. `IslemOncesiTemizlik` resets those
 * fields and `IslemSonrasiTemizlik` deletes the consumed input files.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Hugin.POS.CompactPrinter.FP300;
using Hugin.POS.CompactPrinter.FP300.Bridge;
using DalmeZo.Properties;
using System.Data;
using System.IO;
using System.Globalization;
using System.IO.Ports;
using System.Threading;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Management;
using System.Threading.Tasks;

namespace DalmeZo
{
    public partial class MainForm : Form, IBridge
    {


        /// <summary>
        /// Adds the payment lines of a collection from the `/WCH/CARIHAREKET/HAREKET` nodes in
        /// `dosyaCariHr`. On the first node it opens the collection document, then sends one
        /// payment per node. It returns false on the first failure or cancellation, and true when
        /// every node is processed. An empty node list also returns true, without opening a
        /// document.
        /// </summary>
        public bool TahsilatOdemeKalemiEkle()
        {
            try
            {
                // Collection header fields are cleared once per call, not per node, so a node that
                // lacks one of these elements keeps the previous node's value.
                FtahsilTCVergiNo = "";
                FtahsilBelgeNo = "";
                FtahsilTutari = 0;
                FtahsilAboneNo = "";
                FtahsilKurumCariAdi = "";
                FtahsilKomisyonDrm = 0;
                FtahsilKomisyonTutari = 0;

                // Current time is the fallback when no node carries a `TARIHI` element.
                FtahsilBelgeTarihi = DateTime.Now;
                if (File.Exists(prjDosyaYollari.dosyaCariHr))
                {
                    // Reads the device subtotal into `FHareketTop` and `FCihazOdenecek` before the
                    // XML is read; the loop then overwrites `FCihazOdenecek` for each node.
                    AraToplamHesapla();

                    XMLERPFatura.Load(prjDosyaYollari.dosyaCariHr);
                    var nodes = XMLERPFatura.SelectNodes("/WCH/CARIHAREKET/HAREKET");

                    // Declared outside the loop, so a node without `ISLEM_TURU` reuses the
                    // previous node's type.
                    int erpIslemTuru = 0;
                    bool tahsilatIslemi = false;
                    // Set to true so that an unmatched payment code further down cancels the whole
                    // document instead of being skipped.
                    FFisIptalEdilir = true;

                    foreach (XmlNode n in nodes)

                    {
                        // Payment-routing fields are reset for each node. If a cash node (type 3)
                        // skips the mapping lookup, `FCihazOdemeKodu1` stays 0 and is not mistaken
                        // for the -1 "no match" value.
                        FErpBlBankaKodu = 0;
                        FPosTanimi = "";
                        FCihazOdemeKodu1 = 0;
                        FCihazOdemeKodu2 = -1;
                        FCihazOdenecek = 0;
                        FtahsilKomisyonTutari = 0;
                        // Numeric elements are parsed with 0 passed as the default value; the text
                        // is trimmed first.
                        if (n["ISLEM_TURU"] != null) erpIslemTuru = StrToIntDef(n["ISLEM_TURU"].InnerText.Trim().ToString(), 0);
                        if (n["BLBNHSKODU"] != null) FErpBlBankaKodu = StrToInt64Def(n["BLBNHSKODU"].InnerText.Trim().ToString(), 0);
                        if (n["POS_DETAY"] != null) FPosTanimi = n["POS_DETAY"].InnerText.Trim().ToString();
                        if (n["KPB_ATUT"] != null) FCihazOdenecek = StrToDecimalDef(n["KPB_ATUT"].InnerText.Trim().ToString(), 0);

                        // `Convert.ToDateTime` parses with the current thread culture, which
                        // `MainFormShown` may have changed. Unparsable text throws, and the outer
                        // catch turns that into a false return.
                        if (n["TARIHI"] != null) FtahsilBelgeTarihi = Convert.ToDateTime(n["TARIHI"].InnerText.Trim().ToString());
                        if (n["KURUM_CARI_ADI"] != null) FtahsilKurumCariAdi = n["KURUM_CARI_ADI"].InnerText.Trim().ToString();
                        if (n["TCVERGI_NO"] != null) FtahsilTCVergiNo = n["TCVERGI_NO"].InnerText.Trim().ToString();
                        if (n["BELGE_NO"] != null) FtahsilBelgeNo = n["BELGE_NO"].InnerText.Trim().ToString();
                        if (n["ABONE_NO"] != null) FtahsilAboneNo = n["ABONE_NO"].InnerText.Trim().ToString();
                        if (n["KOMISYON_DURUMU"] != null) FtahsilKomisyonDrm = StrToIntDef(n["KOMISYON_DURUMU"].InnerText.Trim().ToString(), 0);
                        if (n["KOMISYON_TUTARI"] != null) FtahsilKomisyonTutari = StrToDecimalDef(n["KOMISYON_TUTARI"].InnerText.Trim().ToString(), 0);
                        // Commission is kept only when `KOMISYON_DURUMU` is 1 and the operation is
                        // `FATURATAHSILAT`. Example: KPB_ATUT 100 and KOMISYON_TUTARI 2.5 give
                        // `FCihazOdenecek` 102.5 on an invoice collection, but 100 on
                        // `CARITAHSILAT`.
                        if (FtahsilKomisyonDrm != 1 || FIslemKodu != "FATURATAHSILAT") FtahsilKomisyonTutari = 0;

                        // The name is upper-cased and then cut to its first 20 characters; a
                        // 25-character name loses its last 5.
                        FtahsilKurumCariAdi = FixTurkishUpperCase(FtahsilKurumCariAdi);
                        if (FtahsilKurumCariAdi.Length > 20) FtahsilKurumCariAdi = FtahsilKurumCariAdi.Substring(0, 20);

                        FtahsilTutari = FCihazOdenecek;
                        // `FtahsilTutari` keeps the base amount, and `FCihazOdenecek`, the amount
                        // sent to the device, becomes base plus commission.
                        FCihazOdenecek = FtahsilTutari + FtahsilKomisyonTutari;
                        // The document header is sent only once, using the fields of the first
                        // node. If it fails, the method returns at once and no payment is sent.
                        if (!tahsilatIslemi)
                        {
                            if (FTahsilatKodu == 1)
                            {
                                if (!BelgeCariTahsilati()) return false;
                            }
                            else if (FTahsilatKodu == 2)
                            {
                                if (!BelgeFaturaTahsilati()) return false;
                            }
                            tahsilatIslemi = true;
                        }

                        // Type 3 needs no mapping lookup. Type 4 clears the POS detail before the
                        // lookup, so only the transaction type and bank code decide the match.
                        if (erpIslemTuru == 3)
                        {
                            //Nakit
                        }
                        else
                        {
                            if (erpIslemTuru == 4) FPosTanimi = ""; //Avans İşlemleri
                            GetEslestirmeOdemeKodu(erpIslemTuru, FErpBlBankaKodu, FPosTanimi);
                        }
                        // -1 here means the lookup found no device payment code. When
                        // `FFisIptalEdilir` allows it, the document is cancelled with 6000 passed
                        // as the first argument.
                        if (FCihazOdemeKodu1 != -1) OdemeGonderimIslemi();
                        else
                        {
                            if (FFisIptalEdilir)
                            {
                                SonucMesajAyarla(true, true, "HATA=ODEMEKODU=Cihaz Ödeme kodu geçersiz. Ödeme eşleştirmesi yapılamadı.");
                                BelgeFisFaturaIptalEt(6000, false, false);
                            }
                        }
                        // After a cancellation the loop stops, so later nodes are not sent to a
                        // cancelled document.
                        if (FBelgeIptalEdildi)
                        {
                            BelgeIptalSonrasiAyarlar();
                            return false;
                        }
                    }
                    return true;
                }
                else
                {
                    SonucMesajAyarla(true, true, String.Format("HATA=Fiş Dosyası=Satis dosyası bulunamadı. {0}", prjDosyaYollari.dosyaFatura));
                    return false;
                }
            }
            catch (Exception Ex)
            {
                SonucMesajAyarla(true, true, String.Format("HATA=HATA_SOR;ODEME=Ödeme işlemi yapılırken bir hata oluştu. Ex: {0}", Ex.Message));
                return false;
            }
        }
        /// <summary>
        /// Queries the open document's subtotal. The response parameters are read in order: first
        /// the total, then the amount already paid. Example: total 150 and paid 50 set
        /// `FHareketTop` and `FCihazOdenecek` to 100. On a nonzero error code the fields keep their
        /// old values and false is returned.
        /// </summary>
        private bool AraToplamHesapla()
        {
            try
            {
                var rSatisSonucu = new CPResponse(Printer.PrintSubtotal(false));
                SonucveCihazDurumuAyarla(rSatisSonucu.ErrorCode, rSatisSonucu.StatusCode);
                if (rSatisSonucu.ErrorCode == 0) //başarılı ise araToplamlar cihaza gidiyor olacak
                {
                    FAraToplamTOPLAM = StrToDecimalDef(rSatisSonucu.GetNextParam(), 0);
                    FAraToplamODENEN = StrToDecimalDef(rSatisSonucu.GetNextParam(), 0);
                    FHareketTop = FAraToplamTOPLAM - FAraToplamODENEN;
                    FFaturaHareketToplami = FHareketTop; // tedbir amaçlı
                    FCihazOdenecek = FHareketTop;
                    return true;
                }
                else return false;
            }
            catch (Exception Ex)
            {
                SonucMesajAyarla(true, true, String.Format("HATA=Ara Toplam=Ara toplam alınırken bir hata oluştu. Ex: {0}", Ex.Message));
                return false;
            }
        }
        /// <summary>
        /// Sends the current sale or collection to the device and finishes it. The path depends on
        /// `FCihazDrmKodu`: 1 opens a new document and adds lines, values other than 4 add payments
        /// from the input files, and 4 asks the operator for payments until nothing is left. The
        /// result is true only when completion runs.
        /// </summary>
        public bool SatisVerileriToOKC()
        {
            // Per-call flags are reset here, because the branches below and the final completion
            // check read them.
            FKKartiOdemesiVar = false;
            FBelgeIptalEdildi = false;
            FFisIptalEdilir = false;
            FHareketTop = 0;
            FFaturaHareketToplami = 0;

            try
            {
                // A new document and its item lines are created only for status 1 with a plain
                // sale. Collections (`FTahsilatKodu` > 0) open their own document inside
                // `TahsilatOdemeKalemiEkle`.
                if (FCihazDrmKodu == 1) // yazarkasa boş ise
                {
                    if (FTahsilatKodu == 0) // tahsilat işlemi değil ise
                    {
                        if (FErpFaturaKesilsin == 1) //faturalı satış yapılacaksa
                        {
                            // An invoice needs a non-empty `FErpTCVergiNo`; otherwise the method
                            // stops before anything reaches the device.
                            if (FErpTCVergiNo != "")
                            {
                                if (!BelgeBaslatFatura()) return false; //fatura başlat
                            }
                            else 
                            { 
                                SonucMesajAyarla(true, true, "HATA=SATIS=TCVergi numarası belirtilmemiş"); 
                                return false;
                            }
                        }
                        else
                        {
                            // When the receipt cannot be started, the method returns true at once
                            // and skips lines, payments and completion.
                            if (!BelgeBaslatFis()) return true; //mesajı pc ye yaz
                        }
                        if (!SatisKalemiEkle())
                        {
                            BelgeFisFaturaIptalEt(0, false, false); //fatura,fiş yada satir beklememek ıcın bekleme süresi makul sayılabilecek miktar verılır. Ödeme ekranında fazla beklememek için
                            return false;
                        }
                    }
                }
                // Status 1 also reaches this branch after the document is opened, because 1 is not
                // 4.
                if (FCihazDrmKodu != 4) //yazarkasa boş değilse ve belge üzerinde işlem yoksa
                {
                    // Copies whatever `FHareketTop` holds now: 0 from the reset at the top unless
                    // an earlier call in this method changed it.
                    FFaturaHareketToplami = FHareketTop;
                    if (FTahsilatKodu > 0)
                    {
                        if (!TahsilatOdemeKalemiEkle()) //Tahsilat ödeme kalemleri satırlarına eklenir.
                        {
                            // If the payment step already cancelled the document, no second cancel
                            // is sent. Execution falls through to the final check, which returns
                            // false because `FBelgeIptalEdildi` is set.
                            if(!FBelgeIptalEdildi)
                            {
                                // A cancel is sent only when the document has a positive line
                                // total.
                                if (FHareketTop > 0) BelgeFisFaturaIptalEt(0, false, false); //fatura,fiş yada satir beklememek ıcın bekleme süresi makul sayılabilecek miktar verılır. Ödeme ekranında fazla beklememek için
                                return false;        
                            }
                        }
                    }
                    else if (!OdemeKalemiEkle())//Ödeme kalemleri satırlarına eklenir.
                    {
                        if (!FBelgeIptalEdildi)
                        {
                            if (FHareketTop > 0) BelgeFisFaturaIptalEt(0, false, false); //fatura,fiş yada satir beklememek ıcın bekleme süresi makul sayılabilecek miktar verılır. Ödeme ekranında fazla beklememek için
                            return false;
                        }
                    }
                }
                else if (FCihazDrmKodu == 4) // yazarkasa boş değil ve belge başlamış olması gereken sonuç.
                {

                    // Status 4 means a document is already open on the device; its remaining
                    // amount is paid interactively, not taken from the input files.
                    FBelgeIptalEdildi = false;
                    int odemeSonucu = -1;
                    bool OKCIsleminSonucu = false;

                    if (AraToplamHesapla())
                    {
                        // Repeats until the device reports no remainder.
                        // `CihazOdemeIslemleriFormu` receives the current remainder and fills the
                        // three `harici…` amounts.
                        while (FHareketTop > 0)
                        {
                            CihazOdemeIslemleriFormu(FHareketTop);
                            // Payments are sent only when cash, credit and card add up exactly to
                            // `FCihazOdenecek`; any other sum makes the loop show the form again.
                            // Example: remainder 100 split 60 cash and 40 card sends 60 as
                            // `NAKIT`, then 40 as `KKARTI`.
                            if ((hariciOdemeNakit + hariciOdemeKredi + hariciOdemeKKarti) == FCihazOdenecek)
                            {
                                if (hariciOdemeNakit > 0)
                                {
                                    // `FCihazOdenecek` is set to each part just before its
                                    // `SonradanOdemeYap` call, so the parts are sent one at a time
                                    // in cash, credit, card order.
                                    FCihazOdenecek = hariciOdemeNakit;
                                    odemeSonucu = SonradanOdemeYap("NAKIT");
                                }

                                if ((odemeSonucu == 0) && (!OKCIsleminSonucu)) OKCIsleminSonucu = true;

                                if (hariciOdemeKredi > 0)
                                {
                                    FCihazOdenecek = hariciOdemeKredi;
                                    odemeSonucu = SonradanOdemeYap("KREDI");
                                }

                                if ((odemeSonucu == 0) && (!OKCIsleminSonucu)) OKCIsleminSonucu = true;

                                if (hariciOdemeKKarti > 0)
                                {
                                    FCihazOdenecek = hariciOdemeKKarti;
                                    odemeSonucu = SonradanOdemeYap("KKARTI");
                                }

                                if ((odemeSonucu == 0) && (!OKCIsleminSonucu)) OKCIsleminSonucu = true;

                                // Re-reads the state after the payments. Status 4 refreshes the
                                // remainder from the device, and status 5 ends the loop by zeroing
                                // `FHareketTop`.
                                GetYazarkasaDurumu();
                                if (FCihazDrmKodu == 4) AraToplamHesapla();
                                Thread.Sleep(100);
                                if (FCihazDrmKodu == 5)
                                { FHareketTop = 0; break; }
                            }
                        }
                    }
                    else return false;
                }

                // The document is closed only when nothing remains to pay and it was not
                // cancelled; any other outcome returns false.
                if (FHareketTop <= 0 && (!FBelgeIptalEdildi)) //tamamlanan satışım
                {
                    if (!BelgeFisFaturaTamamla()) return false;
                    return true;
                }
                else return false;
                
            }
            catch (Exception Ex)
            {
                SonucMesajAyarla(true, true, String.Format("HATA=SATIS={0} yapılırken bir hata oluştu. Ex: {1}", FIslemKoduSTR, Ex.Message));
                return false;
            }
        }
        /// <summary>
        /// Checks that the input files each operation code needs are present before the device is
        /// touched. The first missing file sets an error message and returns false. Codes not
        /// listed here pass.
        /// </summary>
        public bool IslemOncesiKontroller()
        {
            try
            {
                // The product and product-index files are required for `SATISGONDER` only while
                // `FUrunKaydetSat` is 0.
                if (FUrunKaydetSat == 0) 
                {
                    if (FIslemKodu == "SATISGONDER" && (!File.Exists(prjDosyaYollari.dosyaUrunler)))
                    {
                        SonucMesajAyarla(true, true, String.Format("HATA=EKSIKDOSYA=Ürün dosyası bulunamadı. {0}", prjDosyaYollari.dosyaUrunler));
                        return false;
                    }
                    if (FIslemKodu == "SATISGONDER" && (!File.Exists(prjDosyaYollari.dosyaUrunIndex)))
                    {
                        SonucMesajAyarla(true, true, String.Format("HATA=EKSIKDOSYA=Ürün index dosyası bulunamadı. {0}", prjDosyaYollari.dosyaUrunIndex));
                        return false;
                    }
                }
                if (FIslemKodu == "SATISGONDER" && (!File.Exists(prjDosyaYollari.dosyaFatura)))
                {
                    SonucMesajAyarla(true, true, String.Format("HATA=EKSIKDOSYA=Satiş dosyası bulunamadı. {0}", prjDosyaYollari.dosyaFatura));
                    return false;
                }
                if ((FIslemKodu == "CARITAHSILAT" || FIslemKodu == "FATURATAHSILAT") && (!File.Exists(prjDosyaYollari.dosyaCariHr)))
                {
                    SonucMesajAyarla(true, true, String.Format("HATA=EKSIKDOSYA=Tahsilat dosyası bulunamadı. {0}", prjDosyaYollari.dosyaCariHr));
                    return false;
                }
                if ((FIslemKodu == "SATISGONDER" || FIslemKodu == "AVANSYEMEK") && (!File.Exists(prjDosyaYollari.dosyaEslestirmeler)))
                {
                    SonucMesajAyarla(true, true, String.Format("HATA=EKSIKDOSYA=Eşleştirme dosyası bulunamadı. {0}", prjDosyaYollari.dosyaEslestirmeler));
                    return false;
                }
                if (FIslemKodu == "AVANSYEMEK" && (!File.Exists(prjDosyaYollari.dosyaCariHr)))
                {
                    SonucMesajAyarla(true, true, String.Format("HATA=EKSIKDOSYA=Avans dosyası bulunamadı. {0}", prjDosyaYollari.dosyaCariHr));
                    return false;
                }
                return true;
            }
            catch (Exception Ex)
            {
                SonucMesajAyarla(true, true, String.Format("HATA=GENEL=İşlem öncesi kontroller yapılırken bir hata oluştu. Ex: {0}", Ex.Message));
                return false;
            }
        }
        /// <summary>
        /// Queries the device and stores its state in `FCihazDrmKodu` and `FHataKodu`. It returns
        /// false on a communication error and on states the sale cannot start from.
        /// </summary>
        public bool GetYazarkasaDurumu()
        {
            try
            {
                // The status fields are cleared first, so an exception below leaves them at
                // 0/empty rather than holding the previous reading.
                FCihazDrmKodu = 0;
                FCihazDrmKoduSTR = "";
                CPResponse rSatisSonucu = new CPResponse(Printer.CheckPrinterStatus());
                SonucveCihazDurumuAyarla(rSatisSonucu.ErrorCode, rSatisSonucu.StatusCode);
                if (FHataKodu != 0)
                {
                    SonucMesajAyarla(true, true, String.Format("HATA=Yazarkasa Durumu=Yazarkasa durumu sorgulama hatası. {0}:{1}", FHataKodu, FHataKoduSTR));
                    return false;
                }
                // `&&` binds tighter than `||`, so the test reads as (6..12) or 14. States 0–5, 13
                // and values above 14 pass.
                if ((5 < FCihazDrmKodu) && (FCihazDrmKodu < 13) || FCihazDrmKodu == 14) // yani 6-12 ve 14
                {
                    SonucMesajAyarla(true, true, String.Format("HATA=Yazarkasa Durumu=Yazarkasa durumu satış için uygun değil. {0}:{1}", FCihazDrmKodu, FCihazDrmKoduSTR));
                    return false;
                }
                return true;
            }
            catch (Exception Ex)
            {
                SonucMesajAyarla(true, true, String.Format("HATA=Yazarkasa Durumu=Yazarkasa durumu alınırken bir hata oluştu. Ex: {0}", Ex.Message));
                return false;
            }
        }
        public void SatisYedekKlasoruOlustur()
        {
            // The path is built from the executable's folder plus `\TempSatis\` plus the value
            // that `GetZamanDegeriDate` returns for the current time. It uses a hard-coded
            // backslash separator.
            FSatisYedekKlasoru = (Directory.GetParent(Application.ExecutablePath).ToString() + string.Format("\\TempSatis\\{0}", GetZamanDegeriDate(DateTime.Now)));
            if (!Directory.Exists(FSatisYedekKlasoru)) Directory.CreateDirectory(FSatisYedekKlasoru);
        }
        /// <summary>
        /// Runs at startup. It deletes result and list files left from an earlier run, creates the
        /// backup folder and adjusts number formatting. It then sets UI defaults, opens the device
        /// channel and starts the polling timer.
        /// </summary>
        void MainFormShown(object sender, EventArgs e)
        {
            FExeDizini = Directory.GetParent(Application.ExecutablePath).ToString();
            try
            {
                if (File.Exists(prjDosyaYollari.dosyaEntegreSonucu)) File.Delete(prjDosyaYollari.dosyaEntegreSonucu);
                if (File.Exists(prjDosyaYollari.dosyaPCIslemMsj)) File.Delete(prjDosyaYollari.dosyaPCIslemMsj);
                if (File.Exists(prjDosyaYollari.dosyaOKCKdvListesi)) File.Delete(prjDosyaYollari.dosyaOKCKdvListesi);
                if (File.Exists(prjDosyaYollari.dosyaOKCKisimListesi)) File.Delete(prjDosyaYollari.dosyaOKCKisimListesi);
                if (File.Exists(prjDosyaYollari.dosyaOKCKrediTusuListesi)) File.Delete(prjDosyaYollari.dosyaOKCKrediTusuListesi);
                if (File.Exists(prjDosyaYollari.dosyaOKCFisBasligiListesi)) File.Delete(prjDosyaYollari.dosyaOKCFisBasligiListesi);
                if (File.Exists(prjDosyaYollari.dosyaOKCKasiyerListesi)) File.Delete(prjDosyaYollari.dosyaOKCKasiyerListesi);
                if (File.Exists(prjDosyaYollari.dosyaJsonSatis)) File.Delete(prjDosyaYollari.dosyaJsonSatis);

                SatisYedekKlasoruOlustur();

                //Virgüllü ondalık işlemler için önemli. yazarkasa, ve ERP virgüllü işlem yapabiliyor. Huginpos virgüllü sayı kabul etmiyor.
                var CurSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                var CurGSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator;
                var CurCSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
                var CurCGSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyGroupSeparator;

                // Only a culture with "." as decimal separator is replaced. The replacement is an
                // en-US copy with "," decimal and "." group separators, so current-culture parsing
                // and formatting then expect commas.
                if (CurSeparator == ".")
                {
                    var CultureInfo = new CultureInfo("en-US");
                    CultureInfo.NumberFormat.CurrencyDecimalSeparator = ",";
                    CultureInfo.NumberFormat.CurrencyGroupSeparator = ".";
                    CultureInfo.NumberFormat.NumberDecimalSeparator = ",";
                    CultureInfo.NumberFormat.NumberGroupSeparator = ".";
                    Thread.CurrentThread.CurrentCulture = CultureInfo; // Application.CurrentCulture does not reach the thread under Mono
                }
                // These indices need at least 9 and 6 items in the combos; fewer items throw, and
                // the catch below reports it.
                comboKasiyerID.SelectedIndex = 8;
                comboERPOdemeTipi.SelectedIndex = 5;
                FKontrol = true;
                FKasiyerGirisiYap = true;
                FBaglantiDrm = false;
                FUrunKaydetSat = 0;
                RaporTarih1.Value = DateTime.Now;
                RaporTarih2.Value = DateTime.Now;
                panelEFTIptal.Enabled = false;
                tabControlAna.TabPages[0].Select();
                // The channel is opened before the timer starts, so the first tick runs against an
                // attempted connection.
                KanalBaglantiIslemi();
                timerSatis.Interval = FTimerInterval;
                timerSatis.Enabled = true;
                // Calls the tick handler directly, so the first poll runs now instead of after
                // `FTimerInterval`.
                TimerSatisTick(sender, e);

            }
            catch (Exception Ex)
            {
                SonucMesajAyarla(true, true, String.Format("HATA=Main Form Shown=Uygulama Form Shown işlemlerinde bir hata oluştu. Ex: {0}", Ex.Message));
            }
        }
        /// <summary>
        /// Deletes the transaction's input files: the operation code, invoice, collection and JSON
        /// sale files. Connection failures also call it, which drops any pending request.
        /// </summary>
        private void IslemSonrasiTemizlik()
        {
            if (File.Exists(prjDosyaYollari.dosyaIslemKodu)) File.Delete(prjDosyaYollari.dosyaIslemKodu);
            if (File.Exists(prjDosyaYollari.dosyaFatura)) File.Delete(prjDosyaYollari.dosyaFatura);
            if (File.Exists(prjDosyaYollari.dosyaCariHr)) File.Delete(prjDosyaYollari.dosyaCariHr);
            if (File.Exists(prjDosyaYollari.dosyaJsonSatis)) File.Delete(prjDosyaYollari.dosyaJsonSatis);
        }
        /// <summary>
        /// Deletes last run's result and list files and resets every per-transaction field.
        /// `FFisIptalEdilir` starts true, so an unmatched payment cancels the document unless later
        /// code clears it.
        /// </summary>
        private void IslemOncesiTemizlik()
        {
            if (File.Exists(prjDosyaYollari.dosyaEntegreSonucu)) File.Delete(prjDosyaYollari.dosyaEntegreSonucu);
            if (File.Exists(prjDosyaYollari.dosyaPCIslemMsj)) File.Delete(prjDosyaYollari.dosyaPCIslemMsj);
            if (File.Exists(prjDosyaYollari.dosyaOKCKdvListesi)) File.Delete(prjDosyaYollari.dosyaOKCKdvListesi);
            if (File.Exists(prjDosyaYollari.dosyaOKCKisimListesi)) File.Delete(prjDosyaYollari.dosyaOKCKisimListesi);
            if (File.Exists(prjDosyaYollari.dosyaJsonSatis)) File.Delete(prjDosyaYollari.dosyaJsonSatis);
            FHataKodu = 0;
            FCihazDrmKodu = 0;
            FIslemSay = 0;
            FZRaporuGerekli = false;
            FIslemKoduSTR = "";
            FHareketTop = 0;
            FcihazFisTop = 0;
            FBelgeIptalEdildi = false;
            FFisIptalEdilir = true;
            FCihazOdemeKodu1 = 0;
            FCihazOdemeKodu2 = 0;
            FCihazOdenecek = 0;
            FKKartiOdemesiVar = false;
            hariciSonucTipi = 0;
            hariciKrediKodu = 0;
            hariciOdemeKKarti = 0;
            hariciOdemeNakit = 0;
            FFaturaHareketToplami = 0;
        }
        /// <summary>
        /// Clears a document the device still holds before a new transaction starts. It returns 1
        /// to continue, 0 on failure, 2 to stop without error and 9 on exception;
        /// `SatisGonderimIslemleri` proceeds only on 1.
        /// </summary>
        public int CihazDurumuIslemleri(int ACihazDrmKodu)
        {
            try
            {
                // States 2, 3 and 13 are cancelled outright, with 10000 passed as the first
                // argument.
                if ((ACihazDrmKodu == 2) || (ACihazDrmKodu == 3) || (ACihazDrmKodu == 13))
                {
                    if (!BelgeFisFaturaIptalEt(10000, false, false))
                    {
                        if (FIslemKoduSTR != "") SonucMesajAyarla(true, true, String.Format("HATA=Tamamlanmayan Satış=Cihazda önceki işlem iptal edilemedi. {0} yeniden yapınız.", FIslemKoduSTR));
                        else SonucMesajAyarla(true, true, "HATA=Tamamlanmayan Satış=Cihazda önceki satış iptal edilemedi. Satiş işlemini yeniden yapınız.");
                        return 0;
                    }
                    return 1;
                }
                else if (ACihazDrmKodu == 5)
                {
                    // State 5 asks the operator through a modal dialog. Result 1 completes the old
                    // document and stops (2), result 2 completes it and continues (1), and result
                    // 0 stops (2). Any other dialog value falls to the final `return 1`.
                    FSatisTamamla FSatisTamamlaForm = new FSatisTamamla();
                    FSatisTamamlaForm.ShowDialog();
                    int satisTamamlaEkraniSonucu = 0;
                    satisTamamlaEkraniSonucu = FSatisTamamlaForm.newSatisTamamlaEkranSonucu;
                    if (satisTamamlaEkraniSonucu == 1 || satisTamamlaEkraniSonucu == 2)
                    {
                        if (!BelgeFisFaturaTamamla())
                        {
                            SonucMesajAyarla(true, true, String.Format("HATA=Satış Tamamlama=Önceki Satiş Tamamlama Hatası= {0}:{1}", FHataKodu, FHataKoduSTR));
                            return 0;
                        }
                        if (satisTamamlaEkraniSonucu == 1) return 2; else return 1;
                    }
                    else if (satisTamamlaEkraniSonucu == 0)
                    {
                        SonucMesajAyarla(true, true, "HATA=Satış Tamamlama=Satış tamamlama işlemini iptal ettiniz. İşleme devam edilmeyecek.");
                        return 2;
                    }
                }
                else if (ACihazDrmKodu == 4)
                {
                    // Calls `VoidPayment` ten times with indices 9 down to 0, passing status 0 to
                    // `SonucveCihazDurumuAyarla` each time. The check that follows reads
                    // `FHataKodu` after the last call.
                    for (var i = 1; i <= 10; i++)
                    {
                        CPResponse rSatisSonucu = new CPResponse(Printer.VoidPayment(10 - i));
                        SonucveCihazDurumuAyarla(rSatisSonucu.ErrorCode, 0);
                    }
                    // When the check fails, the method skips the cancel and falls through to
                    // `return 1`.
                    if (FHataKodu == 0)
                    {
                        AraToplamHesapla();
                        if (!BelgeFisFaturaIptalEt(20000, false, false))
                        {
                            if (FIslemKoduSTR != "") SonucMesajAyarla(true, true, String.Format("HATA=Tamamlanmayan Satış=Cihazda önceki işlem iptal edilemedi. {0} yeniden yapınız.", FIslemKoduSTR));
                            else SonucMesajAyarla(true, true, "HATA=Tamamlanmayan Satış=Cihazda önceki satış iptal edilemedi. Satiş işlemini yeniden yapınız.");
                            return 0;
                        }
                        return 1;
                    }
                }
                return 1; // satiş başlasın
            }
            catch (Exception)
            {
                return 9;
            }
        }
        /// <summary>
        /// Entry point of a sale or collection. It maps `FIslemKodu` to `FTahsilatKodu` (0 sale, 1
        /// `CARITAHSILAT`, 2 `FATURATAHSILAT`), validates the files and device, clears leftovers
        /// and then sends the data. `FKontrol` carries success between the steps.
        /// </summary>
        public bool SatisGonderimIslemleri()
        {
            try
            {
                FTahsilatKodu = 0;
                if (FIslemKodu == "CARITAHSILAT" || FIslemKodu == "FATURATAHSILAT")
                {
                    FTahsilatKodu = 1;
                    if (FIslemKodu == "FATURATAHSILAT") FTahsilatKodu = 2;
                }
                FKontrol = true;
                if (!IslemOncesiKontroller()) return false;
                // Collections skip `FaturaMasterBilgileriAl`, so `FKontrol` stays true for them.
                // When it returns false for a sale, the device is not queried and
                // `SatisVerileriToOKC` is not called.
                if (FTahsilatKodu == 0) FKontrol = FaturaMasterBilgileriAl();
                if (FKontrol)
                {
                    if (!GetYazarkasaDurumu()) return false;
                }
                if ((FCihazDrmKodu == 2) || (FCihazDrmKodu == 3) || (FCihazDrmKodu == 4) || (FCihazDrmKodu == 5) || (FCihazDrmKodu == 13))
                {
                    int sonuc = CihazDurumuIslemleri(FCihazDrmKodu);
                    // Polls the status again, without delay, for as long as `FHataKodu` is 3.
                    // Exceptions inside a pass are swallowed and the loop goes on.
                    do
                    {
                        try
                        {
                            CPResponse rSatisSonucu = new CPResponse(Printer.CheckPrinterStatus());
                            SonucveCihazDurumuAyarla(rSatisSonucu.ErrorCode, rSatisSonucu.StatusCode);

                        }
                        catch (Exception)
                        {
                        }
                    } while (FHataKodu == 3);
                    if ((sonuc == 0) || (sonuc == 2) || (sonuc == 9)) return false;
                }
                else if (FCihazDrmKodu == 10)
                {
                    if (FUrunKaydetSat == 1 && FCihazKodu != "HUGINPOSFT300")
                    {
                        if (!KasiyerGirisi(FAktifKasiyerID, FAktifKasiyerSifresi))
                        {
                            SonucMesajAyarla(true, true, "HATA=Kasiyer Girişi=Kasiyer girişi yapılamadı.");
                            return false;
                        }
                    }
                    else
                    {
                        if (!KasiyerGirisi(FAktifKasiyerID, FAktifKasiyerSifresi))
                        {
                            SonucMesajAyarla(true, true, "HATA=Kasiyer Girişi=Kasiyer girişi yapılamadı.");
                            return false;
                        }
                    }
                }
                if (FKontrol) FKontrol = SatisVerileriToOKC();
                if (FKontrol) return true;
                return false;
            }
            catch (Exception Ex)
            {
                SonucMesajAyarla(true, true, String.Format("HATA=Satış Gönderim=Satış gönderim işlemlerinde hata oluştu. Ex: {0}", Ex.Message));
                // The polling timer is re-enabled on an unexpected error.
                timerSatis.Enabled = true;
                return false;
            }
        }
        public void UrunGonderimIslemleri()
        {
            try
            {
                // `UrunVerilerToOKC` runs on a thread-pool task that is not awaited, so this
                // method returns before the transfer ends. Its result and any exception inside the
                // task do not reach the catch below.
                Task UrunGondermeTask = Task.Factory.StartNew(() => { 
                    UrunVerilerToOKC(); });
            }
            catch(Exception)
            {

            }
        }
        /// <summary>
        /// Handles the non-sale operation codes. `SET…` codes and `URUNGONDER` send data after a
        /// cashier login and log in again afterwards, while `GET…` codes read device tables.
        /// Unknown codes return true.
        /// </summary>
        public bool KanalDigerGonderimAlimIslemleri()
        {
            try
            {
                try
                {
                    // `FGenelIslemVar` marks the device as busy. The `finally` clears it on every
                    // return and on an exception.
                    FGenelIslemVar = true;
                    if (FIslemKodu == "SETKDV" || FIslemKodu == "SETKISIM" || FIslemKodu == "SETKREDITUSU" || FIslemKodu == "SETFISBASLIGI" || FIslemKodu == "SETKASIYER")
                    {
                        if (KasiyerGirisi(FAktifKasiyerID, FAktifKasiyerSifresi))
                        {
                            if (DigerVerilerToOKC())
                            {
                                // The second login's result does not change the return value.
                                KasiyerGirisi(FAktifKasiyerID, FAktifKasiyerSifresi);
                                return true;
                            }
                        }
                        return false;
                    }
                    else if (FIslemKodu == "URUNGONDER")
                    {
                        if (KasiyerGirisi(FAktifKasiyerID, FAktifKasiyerSifresi))
                        {
                            FKontrol = UrunVerilerToOKC();
                            KasiyerGirisi(FAktifKasiyerID, FAktifKasiyerSifresi);
                            return FKontrol;
                        }
                        return false;
                    }
                    else if (FIslemKodu == "GETKDV") return GetOKCKDVBilgileri();
                    else if (FIslemKodu == "GETKISIM") return GetOKCKisimBilgileri();
                    else if (FIslemKodu == "GETKREDITUSU") return GetOKCKrediTusBilgileri();
                    else if (FIslemKodu == "GETFISBASLIGI") return GetOKCFisBasligiBilgileri();
                    else if (FIslemKodu == "GETKASIYER") return GetOKCKasiyerBilgileri();
                    return true;
                }
                finally
                {
                    FGenelIslemVar = false;
                }
            }
            catch (Exception Ex)
            {
                SonucMesajAyarla(true, true, String.Format("HATA=VERIGONDERIM={0} bilgileri gönderim işleminde bir hata oluştu. {1}", GetDigerIslemAciklamasi(FIslemKodu), Ex.Message));
                return false;
            }
        }
        /// <summary>
        /// Runs on its own thread and animates the waiting text every 500 ms. The dot count passed
        /// to `GetStringOlustur` goes 1..10 and then wraps to 1. It stops once `FBaglantiDrm` or
        /// `FBaglantiMsjBitir` is set.
        /// </summary>
        public void BaglantiBeklemeMesaji()
        {
            int sayShow = 0;
            while (true)
            {
                sayShow = sayShow + 1;
                Thread.Sleep(500);
                KisaMesajAyarla(false, "Cihaz bağlantısı bekleniyor" + GetStringOlustur(sayShow, "."));
                if (sayShow == 10) sayShow = 0;
                if (FBaglantiDrm || FBaglantiMsjBitir)
                {
                    KisaMesajAyarla(false, FBaglantiDrm ? "Cihazla bağlantı kuruldu." : "Cihazla bağlantı kurulamadı.");
                    return;
                }
            }
        }
        /// <summary>
        /// Opens the serial or TCP connection to the device and, on the first successful connect,
        /// logs in a cashier. While it works, it sets `FBaglantiDrm`, `FBaglantiMsjBitir` and
        /// `FGenelIslemVar` for the status display and the waiting thread.
        /// </summary>
        public void CihazBaglantiAyarlari()
        {
            try
            {
                FBaglantiMsjBitir = false;
                FGenelIslemVar = true;
                // When a transaction is running and the link tests good, the existing connection
                // is kept and only the busy message is shown.
                if (FIslemVar && CihazBaglantiTesti())
                {
                    KisaMesajAyarla(true, String.Format("Cihaz meşgul. {0} yapılmakta", FIslemKoduSTR));
                    FBaglantiDrm = true;
                    FGenelIslemVar = false;
                    FBaglantiMsjBitir = true;
                }
                else
                {
                    // An existing connection is closed and dropped, so the loop below always
                    // builds a fresh one.
                    if (Connection != null)
                    {
                        Connection.Close();
                        Connection = null;
                        StatusLabel0.Text = "Kapalı";
                        FBaglantiDrm = false;
                        FGenelIslemVar = false;
                    }
                    int sayac = 0;
                    KisaMesajAyarla(true,"Cihaz bağlantısı bekleniyor");
                    // Every exit path below must set `FBaglantiMsjBitir` or `FBaglantiDrm`;
                    // otherwise this thread keeps looping.
                    Thread BaglantiBeklemeMesajiTask = new Thread(BaglantiBeklemeMesaji);
                    BaglantiBeklemeMesajiTask.Start();
                    if (FBaglantiTipi == (int)BaglantiTipi.bttKablo)
                    {
                        comboComPort.Items.Clear();
                        comboComPort.Items.AddRange(SerialPort.GetPortNames());
                        // A cable connection needs `FComPort` among the system's port names; if it
                        // is absent, the method cleans up and returns without trying to open.
                        if (comboComPort.Items.IndexOf(FComPort) == -1)
                        {
                            SonucMesajAyarla(true, true, String.Format("HATA=GENEL=Sistemde '{0}' bağlantı noktası yok.", FComPort));
                            IslemSonrasiTemizlik();
                            StatusLabel0.Text = "Kapalı";
                            FBaglantiDrm = false;
                            FGenelIslemVar = false;
                            FBaglantiMsjBitir = true;
                            return;
                        }
                    }
                    while (true)
                    {
                        // A new attempt is made only while `Connection` is null at the top of a
                        // pass, up to four attempts. An exception from `Open` or `MatchExDevice`
                        // goes to the catch below.
                        if (Connection == null)
                        {
                            if (sayac < 4)
                            {
                                sayac = sayac + 1;
                                if (FBaglantiTipi == (int)BaglantiTipi.bttKablo) Connection = new SerialConnection(FComPort, FBaudRate);
                                else Connection = new TCPConnection(FIPNo, FPortNo);
                                Connection.Open();
                                MatchExDevice();
                            }
                            else
                            {
                                FBaglantiDrm = Connection != null;
                                FBaglantiMsjBitir = true;
                                SonucMesajAyarla(true, true, "HATA=Baglantı İşlemleri=Cihaz bağlantı kurma işlemi zaman aşımına uğradı");
                                IslemSonrasiTemizlik();
                                break;
                            }
                        }
                        else
                        {
                            StatusLabel0.Text = "Bağlı";
                            KisaMesajAyarla(true, "Cihazla bağlantı kuruldu");
                            FBaglantiDrm = true;
                            FBaglantiMsjBitir = true;
                            break;
                        }
                    }
                }
                // The link is tested again on every path, so `FBaglantiDrm` ends up reflecting the
                // actual device response.
                FBaglantiDrm = CihazBaglantiTesti();
                if (FBaglantiDrm && FKasiyerGirisiYap)
                {
                    // The cashier login runs only when `FUrunKaydetSat` is 1 and
                    // `FKasiyerGirisiYap` is still true. A success clears the flag, so later calls
                    // skip the login; a failure keeps it, so the next call tries again.
                    if (FUrunKaydetSat == 1)
                    {
                        if (!KasiyerGirisi(FAktifKasiyerID, FAktifKasiyerSifresi))
                        {
                            FGenelIslemVar = false;
                            return;
                        }
                        FKasiyerGirisiYap = false;
                    }
                }
                FGenelIslemVar = false;
            }
            catch (Exception Ex)
            {
                // On any error, the connection state is reset and the waiting thread is released.
                // The pending input files are deleted and the connection is closed.
                StatusLabel0.Text = "Kapalı";
                FBaglantiDrm = false;
                FGenelIslemVar = false;
                FBaglantiMsjBitir = true;
                SonucMesajAyarla(true, true, String.Format("HATA=GENEL=Cihazla bağlantı kurulamadı. {0}", Ex.Message));
                IslemSonrasiTemizlik();
                if (Connection != null)
                {
                    Connection.Close();
                    Connection = null;
                }
            }
        }

    }
}
