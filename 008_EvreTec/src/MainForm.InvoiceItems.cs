/*
 * Moves one ERP sale onto the receipt device through the shared MainForm.controller. It checks the
 * input files, reads the sale XML header into totals and a document type (receipt or invoice,
 * confirmed in a dialog), sends each line item to the device, and can void the open document. The
 * methods share MainForm fields: FaturaMasterBilgileriAl loads XMLERPFatura and sets
 * FErpHareketCount, and XMLSatisHareketIslemleri later reads both. The per-item FOKC fields set in
 * that loop are what CihazaUrunEkle and CihazaUrunIndirimiEkle send. Errors go to SonucMesajAyarla
 * as "HATA=tag=text", and device results are read back from FOKCHataKodu and FOKCHataKoduSTR after
 * OKCHataKoduBilgiAyarla.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using Microsoft.Win32;

using VCLControls;   // TWordWrapService Clipboard vb.
using VCLClasses;   // tstringlist matematik vb.
using VCLMath;      // math internet

using Arcelik.Okc.External;
using EvreTec.Properties;
using EvreTec.Accessories;
using EvreTec.Connection;

namespace EvreTec
{
	public partial class MainForm : Form
	{
        /// <summary>
        /// Voids the document open on the device if its status allows it. Returns true when it
        /// voids, and also when the status needs no void. Returns false when the void fails or
        /// throws. With oldMesajVerilsin, a success message is posted that carries any earlier
        /// error kept in FoldOKCHataKodu. With aOdemeIslemi, the message tags get a "HATA_SOR;"
        /// prefix.
        /// </summary>
        private bool BelgeFisFaturaIptal(bool oldMesajVerilsin, bool aOdemeIslemi = false)
		{
			try
			{
				// Cleared first, so every path except a confirmed void leaves it false.
				this.FBelgeIptalEdildi = false;

				// Asks for the status of the current sale receipt. The status code then sets
				// FOKCSatisKodu through OKCSatisKoduBilgiAyarla, and the call's own result is
				// recorded as the error code.
				int num = (int)MainForm.controller.queryReceiptStatus(this.FOKCSatisReceiptID, out this.FSatisStatus);
                this.OKCSatisKoduBilgiAyarla(this.FSatisStatus.statusCode);
                this.OKCHataKoduBilgiAyarla(num, false);

                // The failure messages use FHataKoduOzel and the success message uses text. For
                // example, with aOdemeIslemi the success tag becomes "HATA_SOR;IPTAL".
                this.FHataKoduOzel = "Belge İptal";
                if (aOdemeIslemi) this.FHataKoduOzel = "HATA_SOR;Belge İptal";

                string text = "IPTAL";
                if (aOdemeIslemi) text = "HATA_SOR;IPTAL";

				// A void is printed only for sale status 3 or 2. Any other status skips to the
				// final return true without touching FBelgeIptalEdildi.
				if (this.FOKCSatisKodu == 3 || this.FOKCSatisKodu == 2)
				{
                    this.OKCHataKoduBilgiAyarla((int)MainForm.controller.printReceiptVoid(), false);

					if (this.FOKCSatisKodu == 2)
                    {
						// For status 2 the status is queried again with receipt ID 0. The decision
						// below then uses this fresh status.
						int num2 = (int)MainForm.controller.queryReceiptStatus(0, out this.FSatisStatus);
                        this.OKCSatisKoduBilgiAyarla(this.FSatisStatus.statusCode);
                        this.OKCHataKoduBilgiAyarla(num2, false);
					}

					// The void counts as done if the void call returned 0, or if the status now
					// reads 6.
					if (this.FOKCHataKodu == 0 || this.FOKCSatisKodu == 6)
					{
						this.OKCEkranBilgiMesajiKapat();
						if (oldMesajVerilsin)
						{
                            // FoldOKCHataKodu is zero when there was no earlier error. Otherwise
                            // its code and text are appended, so the user sees why the document
                            // was voided.
                            if (this.FoldOKCHataKodu == 0)
                            {
                                this.SonucMesajAyarla(true, true, "HATA=" + text + "=" + this.GetBelgeTipiAciklamasi(this.FErpBelgeTipi) + " iptal edildi.");
                            }
                            else
                            {
                                this.SonucMesajAyarla(true, true, "HATA=" + text + "=" + this.GetBelgeTipiAciklamasi(this.FErpBelgeTipi) + " iptal edildi." + " " + this.GetBelgeTipiAciklamasi(this.FErpBelgeTipi) + ": " + this.FoldOKCHataKodu.ToString() + ": " + this.FoldOKCHataKoduSTR);
                            }
						}
						// FGenelIslemVar is cleared only on a confirmed void or an exception,
						// never on the failure path below.
						this.FBelgeIptalEdildi = true;
						this.FGenelIslemVar = false;
						return true;
					}

                    //kapatilmadi
                    if (this.FOKCHataKodu == 0)
                    {
                        // Here the void call returned 0 but the status is not 6, so there is no
                        // device error text to add.
                        this.SonucMesajAyarla(true, true, "HATA=" + this.FHataKoduOzel + "=" + this.GetBelgeTipiAciklamasi(this.FErpBelgeTipi) + " iptal edilemedi.");
                    }
                    else
                    {
                        this.SonucMesajAyarla(true, true, "HATA=" + this.FHataKoduOzel + "=" + this.GetBelgeTipiAciklamasi(this.FErpBelgeTipi) + " iptal edilemedi. " + this.FOKCHataKodu.ToString() + ": " + this.FOKCHataKoduSTR);
                    }
                    return false;
				}
				// Reached when the status was neither 2 nor 3, so there was nothing to void.
				return true;
			}
			catch (Exception ex)
			{
				// On an exception the method falls through to return false after posting the
				// message.
				this.FBelgeIptalEdildi = false;
				this.FGenelIslemVar = false;
                this.SonucMesajAyarla(true, true, "HATA=" + this.FHataKoduOzel + "=" + this.GetBelgeTipiAciklamasi(this.FErpBelgeTipi) + " iptal edilirken bir hata oluştu. ex: " + ex.Message);
			}
            finally
            {
            }
			return false;
		}

		/// <summary>
		/// Checks that the input files exist before an operation runs, depending on FIslemKodu.
		/// SATISGONDER needs both the sale file and the mapping file. AVANSYEMEK needs only the
		/// mapping file. Any other code passes.
		/// </summary>
		public bool IslemOncesiKontroller()
		{
            bool result;
			try
			{
                if (this.FIslemKodu == "SATISGONDER")
				{
                    if (!File.Exists(MainForm.prjDosyaYollari.dosyaFatura))
					{
                        this.SonucMesajAyarla(true, true, "HATA=EKSIKDOSYA=" + "Satış dosyası bulunamadı. " + MainForm.prjDosyaYollari.dosyaFatura);
						result = false;
						return result;
					}
                    if (!File.Exists(MainForm.prjDosyaYollari.dosyaEslestirmeler))
                    {
                        this.SonucMesajAyarla(true, true, "HATA=EKSIKDOSYA=" + "Eşleştirme dosyası bulunamadı. " + MainForm.prjDosyaYollari.dosyaEslestirmeler);
                        result = false;
                        return result;
                    }
				}
				// Only the mapping file is checked for this code, because the sale file is not
				// read here.
				if (this.FIslemKodu == "AVANSYEMEK")
				{
                    if (!File.Exists(MainForm.prjDosyaYollari.dosyaEslestirmeler))
                    {
                        this.SonucMesajAyarla(true, true, "HATA=EKSIKDOSYA=" + "Eşleştirme dosyası bulunamadı. " + MainForm.prjDosyaYollari.dosyaEslestirmeler);
                        result = false;
                        return result;
                    }
				}
				// Reached when FIslemKodu matched neither code or when every required file was
				// found.
				result = true;
			}
			catch (Exception ex)
			{
                this.SonucMesajAyarla(true, true, "HATA=GENEL=" + "İşlem öncesi kontroller yapılırken bir hata oluştu. ex: " + ex.Message + "");
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Decides whether the sale is issued as a receipt (FErpBelgeTipi 0) or as an invoice (type
		/// 1 or higher). For an invoice, the user confirms the tax number, invoice type, series,
		/// number and dispatch flag in the FaturaBilgileri dialog. Returns false only when the
		/// dialog is cancelled or an exception occurs.
		/// </summary>
		public bool FaturaFisBilgiAyarla(int AFaturaDrm)
		{
			bool result;
			try
			{
				this.FErpBelgeTipi = 0;
				// An invoice is needed when the payable total reaches a positive FFisLimiti, or
				// when the ERP forces one. For example, a limit of 5000 and a total of 6200 give
				// an invoice. A limit of 0 disables the amount rule.
				if ((this.FErpToplamODENECEK >= this.FFisLimiti && this.FFisLimiti > 0m) || this.FErpFaturaKesilsin == 1)
				{
					this.FErpBelgeTipi = 1;
					if (AFaturaDrm > 0)
					{
						// AFaturaDrm shifts the type. With AFaturaDrm 1 the type becomes 2, so the
						// combo starts at index 1 and is enabled. With 0 the type stays 1, at
						// index 0, with the combo locked.
						this.FErpBelgeTipi = AFaturaDrm + 1;
					}
					this.FErpFaturaKesilsin = 1;
					if (this.FErpTCVergiNo == "" || this.FErpTCVergiNo.Length < 10 || this.FErpTCVergiNo.Length > 12)
					{
						if (this.FErpTCVergiNo == "")
						{
							// Only an empty tax number is replaced with the fixed value. A
							// non-empty number of the wrong length is passed to the dialog
							// unchanged.
							this.FErpTCVergiNo = "11111111111";
						}
					}
					FaturaBilgileri faturaBilgileri = new FaturaBilgileri();
					faturaBilgileri.edtTCVergiNo.Text = this.FErpTCVergiNo;
					faturaBilgileri.comboFaturaTipi.SelectedIndex = this.FErpBelgeTipi - 1;
					faturaBilgileri.comboFaturaTipi.Enabled = (this.FErpBelgeTipi > 1);
					faturaBilgileri.checkIrsaliyeDrm.Checked = false;
					faturaBilgileri.ShowDialog();
					string text = "";
					text = faturaBilgileri.edtSonuc.Text;
					// The dialog reports its outcome through the text of edtSonuc rather than
					// DialogResult. Only "TAMAM" is accepted.
					if (text == "TAMAM")
					{
						string text2 = faturaBilgileri.comboFaturaTipi.Text.Trim();
						if (text2 != "")
						{
							// The type is recovered from the selected text's position. If the text
							// is not in the combo list, IndexOf gives -1 and the type becomes 0.
							this.FErpBelgeTipi = faturaBilgileri.comboFaturaTipi.Items.IndexOf(text2) + 1;
						}
						this.FErpTCVergiNo = faturaBilgileri.edtTCVergiNo.Text.ToString();
						this.FFaturaFaturaSeri = faturaBilgileri.edtFaturaSerisi.Text.ToString();
						// An invoice number that cannot be parsed defaults to 1.
						this.FFaturaFaturaNo = this.StrToIntDef(faturaBilgileri.edtFaturaNo.Text.ToString(), 1);
						this.FIrsaliyeDurumu = ((!faturaBilgileri.checkIrsaliyeDrm.Checked) ? 0 : 1);
                        result = true;
                        return result;
					}
					// Closing the dialog any other way cancels the whole sale with this message.
					this.SonucMesajAyarla(true, true, "HATA=Fatura Bilgisi=Fatura kesim işleminden vazgeçtiniz.");
					result = false;
					return result;
				}
				result = true;
				return result;
			}
			catch (Exception)
			{
				// Exceptions return false without posting a message.
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Reads the header of the sale XML file into the ERP total and customer fields, then picks
		/// the document type. Returns false if the file is missing, cannot be read, has a
		/// non-positive payable total, or the invoice dialog is cancelled.
		/// </summary>
		public bool FaturaMasterBilgileriAl()
		{
			bool result;
			try
			{
				if (File.Exists(MainForm.prjDosyaYollari.dosyaFatura))
				{
					// All header fields are reset before loading, so values from a previous sale
					// cannot leak into this one.
					this.FErpToplamFIS = 0m;
					this.FErpToplamODENECEK = 0m;
					this.FErpToplamINDIRIM = 0m;
					this.FErpKDVTutari = 0m;
					this.FErpCariId = 0L;
					this.FErpCariAdi = "";
					this.FErpCariUnvani = "";
					this.FErpTCVergiNo = "";
					this.FErpBelgeTipi = 0;
					this.FErpFaturaKesilsin = 0;
					this.FFaturaFaturaSeri = "";
					this.FFaturaFaturaNo = 0;
					this.FIrsaliyeDurumu = 0;
					this.XMLERPFatura.Load(MainForm.prjDosyaYollari.dosyaFatura);
					// The same loaded document is used later by XMLSatisHareketIslemleri for the
					// item rows. This method must therefore run first.
					XmlNodeList xmlNodeList = this.XMLERPFatura.SelectNodes("/WFT/FATURA");
					
                    SatisYedekKlasoruOlustur();
                    // A copy of the incoming file is saved in the backup folder, named by the
                    // current time, before any of it is parsed.
                    this.XMLERPFatura.Save(FSatisYedekKlasoru + @"\" + GetZamanDegeriDateTime(DateTime.Now) + ".xml");

					// This holds the e-invoice state read from NOEND_YZK_EFATURA_DRM. It becomes
					// the AFaturaDrm argument, and 0 means no type shift.
					int num = 0;
					// Fields are not reset between FATURA nodes. An element missing from a later
					// node keeps the value read from an earlier one.
					foreach (XmlNode xmlNode in xmlNodeList)
					{
						if (xmlNode["NOEND_YZK_TOPLAM_FIS"] != null)
						{
							this.FErpToplamFIS = this.StrToDecimalDef(xmlNode["NOEND_YZK_TOPLAM_FIS"].InnerText.Trim().ToString(), 0m);
						}
						if (xmlNode["NOEND_YZK_TOPLAM_ODENECEK"] != null)
						{
                            this.FErpToplamODENECEK = this.StrToDecimalDef(xmlNode["NOEND_YZK_TOPLAM_ODENECEK"].InnerText.Trim().ToString(), 0m);
						}
						if (xmlNode["NOEND_YZK_TOPLAM_IND"] != null)
						{
							this.FErpToplamINDIRIM = this.StrToDecimalDef(xmlNode["NOEND_YZK_TOPLAM_IND"].InnerText.Trim().ToString(), 0m);
						}
						if (xmlNode["VERGI_NO"] != null)
						{
							this.FErpTCVergiNo = xmlNode["VERGI_NO"].InnerText.Trim().ToString();
						}
						if (xmlNode["NOEND_YZK_FATURAKESILSIN"] != null)
						{
							this.FErpFaturaKesilsin = this.StrToIntDef(xmlNode["NOEND_YZK_FATURAKESILSIN"].InnerText.Trim().ToString(), 0);
						}
						if (xmlNode["NOEND_YZK_EFATURA_DRM"] != null)
						{
							num = this.StrToIntDef(xmlNode["NOEND_YZK_EFATURA_DRM"].InnerText.Trim().ToString(), 0);
						}
						if (xmlNode["NOEND_YZK_HAREKET_COUNT"] != null)
						{
							this.FErpHareketCount = this.StrToIntDef(xmlNode["NOEND_YZK_HAREKET_COUNT"].InnerText.Trim().ToString(), 0);
						}

						// Tax numbers that are blank, or shorter than 10 or longer than 12
						// characters, are all replaced here with the fixed value.
						if (this.FErpTCVergiNo.Trim() == "" || this.FErpTCVergiNo.Length < 10 || this.FErpTCVergiNo.Length > 12)
						{
							this.FErpTCVergiNo = "11111111111";
						}

						// A zero or negative payable total stops the sale before any dialog
						// appears.
						if (this.FErpToplamODENECEK <= 0m)
						{
                            this.SonucMesajAyarla(true, true, "HATA=Satış Bilgileri=" + "Satış toplam tutarı sıfır olamaz.");
							result = false;
							return result;
						}
						// Runs once per FATURA node, so each node can open the invoice dialog.
						if (!this.FaturaFisBilgiAyarla(num))
						{
							result = false;
							return result;
						}
					}
					// If the file has no /WFT/FATURA nodes, the loop does not run and this returns
					// true with all totals left at zero.
					result = true;
					return result;
				}
                else
                {
                    this.SonucMesajAyarla(true, true,  "HATA=EKSIKDOSYA=" + "Satis dosyası bulunamadı. " + MainForm.prjDosyaYollari.dosyaFatura);
                }
			}
			catch (Exception)
			{
                // The exception text is not included in this message, only the file path.
                this.SonucMesajAyarla(true, true, "HATA=DOSYAOKUMA=" + "Satis dosyası okuma hatası. ex: " + MainForm.prjDosyaYollari.dosyaFatura + "");
            }
			return false;
		}
		public void KalanTutarMesajAyarla()
		{
			// Shows the ERP item total next to the device subtotal minus payments made so far.
			// That difference is passed through AsMaxDecimal with 0 before display.
			this.KisaMesajAyarla(true, "Toplam Tutar : " + this.FErpToplamHAREKET.ToString() + " / Kalan Tutar : " + this.AsMaxDecimal(this.FOKCAraToplamFis - this.FOKCAraToplamOdeme, 0m).ToString());
		}
		/// <summary>
		/// Runs one fixed sample item through the device in call order. The order is: begin
		/// receipt, create basket, add item, print items, payment, status query, then close the LCD
		/// info screen.
		/// </summary>
		private void Button7Click(object sender, EventArgs e)
		{
			double nTotal = 19.9;
			double nAmount = 19.9;
			int nSection = 1;
			double nTax = 1.0;
			string sBarcode = "12345678";
			int lReceiptID = 0;
			int nPaymentType = 3;
			int nCurrencyID = 0;
			int nPaymentMethod = 3;
			string sDescription = "Kredi Kartı";
            string sResult = "";
            ARStatus nResult;

			// The receipt ID returned here is what the basket, item and payment calls use.
			lReceiptID = MainForm.controller.beginSaleReceipt();

            Arcelik.Okc.External.Item itmItem = new Arcelik.Okc.External.Item();

            nResult = MainForm.controller.createBasket(lReceiptID);
            sResult = MainForm.controller.strerror(nResult);

			itmItem = new Arcelik.Okc.External.Item("KALEM", 1, nTotal, (Arcelik.Okc.External.SectionID)nSection, 0.0, nTax, sBarcode, 0);

            nResult = MainForm.controller.addItem2Basket(lReceiptID, itmItem);
            sResult = MainForm.controller.strerror(nResult);

            nResult = MainForm.controller.printProductItems(lReceiptID);
            sResult = MainForm.controller.strerror(nResult);

            // Paid in full with payment method 3, currency 0 and bank operator 0, for the same
            // amount as the item.
            nResult = MainForm.controller.paymentItem(sDescription, (Arcelik.Okc.External.PaymentType)nPaymentMethod, (Arcelik.Okc.External.CurrencyID)nCurrencyID, lReceiptID, nAmount,(Arcelik.Okc.External.BankOperatorId)0);

            sResult = MainForm.controller.strerror(nResult);   
			sResult = MainForm.controller.getLastError();

            // The status query uses receipt ID 0, the same form as the re-query in
            // BelgeFisFaturaIptal.
            nResult = MainForm.controller.queryReceiptStatus(0, out FSatisStatus);
            this.OKCSatisKoduBilgiAyarla(FSatisStatus.statusCode);
            sResult = FSatisStatus.statusCode.ToString();
            
	        sResult = MainForm.controller.strerror(nResult);

            nResult = MainForm.controller.closeLcdInfoScreen();
            sResult = MainForm.controller.strerror(nResult);
		}

		/// <summary>
		/// Sends every /WFT/FATURAHAREKET/HAREKET row of the loaded sale XML to the device and
		/// builds FErpToplamHAREKET from the row amounts. Discounted rows are printed one by one,
		/// each followed by a discount adjustment. Other rows go into the basket, which is printed
		/// in batches of 60 and once more after the loop. Returns false on the first failing row.
		/// </summary>
		public bool XMLSatisHareketIslemleri()
		{
            bool result;
			try
			{
                // Basket creation must return 0 before anything else. Otherwise the method ends
                // with the device error.
                Arcelik.Okc.External.ARStatus nResult = MainForm.controller.createBasket(this.FOKCSatisReceiptID);
				this.FOKCHataKodu = (int)nResult;

				Arcelik.Okc.External.Item itmItem = new Arcelik.Okc.External.Item();

                if (this.FOKCHataKodu == 0)
                {
                    // The new basket is cleared too, so no items left in it are printed with this
                    // sale.
                    nResult = MainForm.controller.clearBasket(this.FOKCSatisReceiptID);
                    this.FOKCHataKodu = (int)nResult;
                    if (this.FOKCHataKodu != 0)
                    {
                        this.OKCHataKoduBilgiAyarla(this.FOKCHataKodu, false);
                        this.SonucMesajAyarla(true, true, "HATA=HAREKET=Satış hareket işlemi başlatılamadı. " + this.FOKCHataKodu.ToString() + ": " + this.FOKCHataKoduSTR);
                        result = false;
                        return result;
                    }
                }
                else
                {
                    this.OKCHataKoduBilgiAyarla(this.FOKCHataKodu, false);
                    this.SonucMesajAyarla(true, true, "HATA=HAREKET=Satış hareket işlemi başlatılamadı. " + this.FOKCHataKodu.ToString() + ": " + this.FOKCHataKoduSTR);
                    result = false;
                    return result;
                }

				// Rows are counted by FErpHareketCount from the header, not by this node list. The
				// check below stops the sale when that count is 0 or less, even if rows exist.
				XmlNodeList xmlNodeList = this.XMLERPFatura.SelectNodes("/WFT/FATURAHAREKET/HAREKET");

				this.FErpToplamHAREKET = 0m;
				this.FUrunPaketSiraNo = 0;
				this.FUrunGenelSayisi = 0;
                string sUrunMesaj = "";

				if (this.FErpHareketCount <= 0)
				{
					this.SonucMesajAyarla(true, true, "HATA=HAREKET=" + "Satis dosyasında hareket kaydı mevcut değil.");
					result = false;
					return result;
				}

				foreach (XmlNode xmlNode in xmlNodeList)
				{
					// Per-row fields are reset, because CihazaUrunEkle and CihazaUrunIndirimiEkle
					// read them as their input. FErpKisimKodu is not reset, so a row without
					// NOEND_YZK_DEPARTMAN uses the previous row's department.
					this.FOKCBirimFiyat = 0m;
					this.FOKCMiktari = 0m;
                    this.FOKCIndTutari = 0m;
                    this.FOKCSatirTutari = 0m;
                    this.FOKCBirimKodu = 1;
                    this.FOKCPluKisimNo = -1;
                    this.FOKCBarkodu = "";
                    this.FUrunKisamaMesaj = "";
					this.FERPOtvDurumu = 0;
					this.FOKCOtvOrani = "";
					this.FOKCOtvTutari = "";

                    // These six elements are read without a null check. A row missing any of them
                    // throws, which ends in the catch with the exception message.
                    this.FOKCUrunAdi = xmlNode["STOK_ADI"].InnerText.Trim().ToString();
                    this.FOKCBLStokKodu = this.StrToInt64Def(xmlNode["BLSTKODU"].InnerText.Trim().ToString(), 0);
                    this.FOKCUrunBirimi = xmlNode["NOEND_YZK_BIRIM_ENG"].InnerText.Trim().ToString();
                    this.FOKCBirimFiyat = this.StrToDecimalDef(xmlNode["NOEND_YZK_TEMEL_FIYAT"].InnerText.Trim().ToString(), 0m);
                    this.FOKCMiktari = this.StrToDecimalDef(xmlNode["MIKTARI_2"].InnerText.Trim().ToString(), 0m);
					this.FOKCIndTutari = this.StrToDecimalDef(xmlNode["NOEND_YZK_INDIRIMTUTARI"].InnerText.Trim().ToString(), 0m);
					if (xmlNode["NOEND_YZK_SATIRTUTARI"] != null)
					{
						this.FOKCSatirTutari = this.StrToDecimalDef(xmlNode["NOEND_YZK_SATIRTUTARI"].InnerText.Trim().ToString(), 0m);
					}
					if (xmlNode["NOEND_YZK_DEPARTMAN"] != null)
					{
						// Convert.ToInt32 throws on a non-numeric department, unlike the
						// StrToIntDef parsing used elsewhere.
						this.FErpKisimKodu = Convert.ToInt32(xmlNode["NOEND_YZK_DEPARTMAN"].InnerText.Trim().ToString());
					}
					if (xmlNode["BARKODU"] != null)
					{
                        this.FOKCBarkodu = xmlNode["BARKODU"].InnerText.Trim().Trim().ToString();
					}
					if (xmlNode["NOEND_OTV_DURUMU"] != null)
					{
						this.FERPOtvDurumu = this.StrToIntDef(xmlNode["NOEND_OTV_DURUMU"].InnerText.Trim().ToString(), 0);
					}
					if (xmlNode["NOEND_OTV_ORANI"] != null)
					{
                        this.FOKCOtvOrani = xmlNode["NOEND_OTV_ORANI"].InnerText.Trim().Trim().ToString();
					}
					if (xmlNode["NOEND_OTV_TUTARI"] != null)
					{
                        this.FOKCOtvTutari = xmlNode["NOEND_OTV_TUTARI"].InnerText.Trim().Trim().ToString();
					}
                    // A barcode starting with "2" sets unit code 2. Every other barcode, and an
                    // empty one, keeps 1.
                    if (this.FOKCBarkodu != "")
                    {
                        if (this.FOKCBarkodu.Substring(0, 1) == "2")
                        {
                            this.FOKCBirimKodu = 2;
                        }
                    }
					// The line total from the file wins when it is positive. Otherwise the total
					// is price times quantity minus discount. For example, 12.50 × 3 − 2.25 gives
					// 35.25. Decimal Math.Round rounds halves to even, so 10.005 adds 10.00.
					if (this.FOKCSatirTutari > 0)
					{
						this.FErpToplamHAREKET += Math.Round(this.FOKCSatirTutari, 2);
					}
					else
					{
                        this.FErpToplamHAREKET += Math.Round((this.FOKCBirimFiyat * this.FOKCMiktari) - this.FOKCIndTutari, 2);
					}

                    //satisi departmana yaz
                    this.FOKCPluKisimNo = this.FErpKisimKodu;

                    // When the OTV setting is off, any OTV state read from the row is ignored.
                    if (this.FAyarOtvDurumu == 0) this.FERPOtvDurumu = 0;

					this.FOKCUrunAdi = this.GetUrunAdiAyarla(this.FOKCUrunAdi).Trim();
					// The name goes through GetUrunAdiAyarla and is then cut to at most 15
					// characters before it is sent to the device.
					if (this.FOKCUrunAdi.Length > 15)
                    {
                        this.FOKCUrunAdi = this.FOKCUrunAdi.Substring(0, 15);
                    }
                    this.FUrunKisamaMesaj = "Ürün Eklendi : " + this.FOKCBLStokKodu.ToString() + "-" + this.FOKCUrunAdi + "(" + this.FOKCUrunBirimi + ")";

                    sUrunMesaj = this.FOKCBLStokKodu.ToString() + "-" + this.FOKCUrunAdi + "(" + this.FOKCUrunBirimi + ")";


					// Departments outside 0 to 8 stop the whole sale, and nothing more is added
					// for this or later rows.
					if (this.FOKCPluKisimNo < 0 || this.FOKCPluKisimNo > 8)
					{
						this.SonucMesajAyarla(true, true, "HATA=HAREKET=Kısım bilgisi hatalı. Satışa hareket eklenemedi. " + sUrunMesaj);
						result = false;
						return result;
					}
					else
					{
						this.FUrunGenelSayisi = 0;
						// Rows with a discount skip the basket and are printed straight away. This
						// lets the discount adjustment follow its own item.
						if (this.FOKCIndTutari > 0)
						{
							// If printing the item fails, the discount is never attempted.
							if (!this.CihazaUrunEkle())
							{
                                this.SonucMesajAyarla(true, true, "HATA=Ürün Ekleme=Cihaza ürün eklenemedi. " + sUrunMesaj + ". " + this.FOKCHataKodu.ToString() + ": " + this.FOKCHataKoduSTR);
								result = false;
								return result;
							}
							this.FUrunPaketSiraNo++;
							if (this.FOKCIndTutari > 0)
							{
								if (!this.CihazaUrunIndirimiEkle())
								{
                                    this.SonucMesajAyarla(true, true, "HATA=İndirim Ekleme=Cihaza ürün indirimi eklenemedi. " + sUrunMesaj + ". " + this.FOKCHataKodu.ToString() + ": " + this.FOKCHataKoduSTR);
									result = false;
									return result;
								}
							}
							this.FUrunPaketSiraNo++;
						}
						else
						{
							this.FUrunPaketSiraNo++;

                            // The decimal price and quantity become doubles by formatting to a
                            // string and parsing with StrToDoubleDef, defaulting to 0.0.
                            itmItem = new Arcelik.Okc.External.Item(this.FOKCUrunAdi, this.FUrunGenelSayisi, this.StrToDoubleDef(this.FOKCBirimFiyat.ToString(), 0.0), (Arcelik.Okc.External.SectionID)this.FOKCPluKisimNo, 0, this.StrToDoubleDef(this.FOKCMiktari.ToString(), 0.0), this.FOKCBarkodu, 0);

                            nResult = MainForm.controller.addItem2Basket(this.FOKCSatisReceiptID, itmItem);

							this.FOKCHataKodu = (int)nResult;
							this.OKCHataKoduBilgiAyarla(this.FOKCHataKodu, false);
							if (this.FOKCHataKodu != 0)
							{
								this.SonucMesajAyarla(true, true, "HATA=Ürün Ekleme=Cihaza ürün eklenemedi. " + sUrunMesaj + ". " + this.FOKCHataKodu.ToString() + ": " + this.FOKCHataKoduSTR);
								result = false;
								return result;
							}

							// Every 60 basket items the batch is printed and the basket destroyed
							// and created again. The counter resets to 0 first, so the next item
							// starts a new batch; the final partial batch is printed after the loop.
							if (this.FUrunPaketSiraNo == 60)
							{
								this.FUrunPaketSiraNo = 0;
                                
								nResult = MainForm.controller.printProductItems(this.FOKCSatisReceiptID);
								this.FOKCHataKodu = (int)nResult;
								this.OKCHataKoduBilgiAyarla(this.FOKCHataKodu, true);
                                if (this.FOKCHataKodu != 0)
								{
									this.SonucMesajAyarla(true, true, "HATA=Sepet Satış=Sepet satışı eklenemedi. " + sUrunMesaj + ". " + this.FOKCHataKodu.ToString() + ": " + this.FOKCHataKoduSTR);
                                    // On a print failure the basket is destroyed before returning,
                                    // so it is not left open on the device.
                                    nResult = MainForm.controller.destroyBasket(this.FOKCSatisReceiptID);
									result = false;
									return result;
								}
                                // After a successful batch, a fresh basket replaces the printed
                                // one under the same receipt ID.
                                nResult = MainForm.controller.destroyBasket(this.FOKCSatisReceiptID);
                                nResult = MainForm.controller.createBasket(this.FOKCSatisReceiptID);

							}
						}
					}
				}

				// Prints whatever is left in the basket after the last full batch of 60.
				if (this.FUrunPaketSiraNo > 0)
				{
					this.FUrunPaketSiraNo = 0;
                    nResult = MainForm.controller.printProductItems(this.FOKCSatisReceiptID);

					this.FOKCHataKodu = (int)nResult;
					this.OKCHataKoduBilgiAyarla(this.FOKCHataKodu, true);
                    if (this.FOKCHataKodu != 0)
					{
						this.SonucMesajAyarla(true, true, "HATA=Sepet Satış=Sepet satışı eklenemedi. " + sUrunMesaj + ". " + this.FOKCHataKodu.ToString() + ": " + this.FOKCHataKoduSTR);
                        nResult = MainForm.controller.destroyBasket(this.FOKCSatisReceiptID);
                        result = false;
						return result;
					}
                    // The basket is destroyed after the final print, so no basket remains open
                    // once the items are done.
                    nResult = MainForm.controller.destroyBasket(this.FOKCSatisReceiptID);
				}
				result = true;
				return result;
			}
			catch (Exception ex)
			{
				// Any exception while reading rows, including a missing element, ends here and
				// returns false.
				this.SonucMesajAyarla(true, true, "HATA=HAREKET=" + " ex: " + ex.Message + "");
			}
			return false;
		}

		/// <summary>
		/// Shows the information screen in mode 2 with the last device error code and text. The
		/// user's answer is returned: true only for OK. UygulamaGizleGoster(1) runs before the
		/// modal dialog opens.
		/// </summary>
		public bool KagitDegistirmeIslemi()
		{
			bool result;
			try
			{
				FBilgiEkrani fChangePaper2 = new FBilgiEkrani();
				fChangePaper2.IslemTipi = 2;
                fChangePaper2.EkMesaj = "(" + this.FOKCHataKodu.ToString() + ")" + this.FOKCHataKoduSTR;
				fChangePaper2.OdemeIlkIslemleri();
				// Called before ShowDialog, so it takes effect while the dialog is showing.
				this.UygulamaGizleGoster(1);
				if (fChangePaper2.ShowDialog(this) == DialogResult.OK)
				{
					result = true;
					return result;
				}
				result = false;
				return result;
			}
			catch (Exception)
			{
				result = false;
			}
			return result;
		}
		/// <summary>
		/// Prints one item directly on the device from the current FOKC fields.
		/// XMLSatisHareketIslemleri sets those fields for the current row, so call it only after
		/// they are filled. The device result is left in FOKCHataKodu.
		/// </summary>
		public bool CihazaUrunEkle()
		{
			bool result;
			try
			{
                Arcelik.Okc.External.Item itmItem = new Arcelik.Okc.External.Item(this.FOKCUrunAdi, this.FUrunGenelSayisi, this.StrToDoubleDef(this.FOKCBirimFiyat.ToString(), 0.0), (Arcelik.Okc.External.SectionID)this.FOKCPluKisimNo, 0, this.StrToDoubleDef(this.FOKCMiktari.ToString(), 0.0), this.FOKCBarkodu, 0);
                // This uses printProductItem rather than the basket, so the item is printed at
                // once and a discount can follow it.
                Arcelik.Okc.External.ARStatus nResult = MainForm.controller.printProductItem(itmItem);

				this.FOKCHataKodu = (int)nResult;
				this.OKCHataKoduBilgiAyarla(this.FOKCHataKodu, true);
				if (this.FOKCHataKodu != 0)
				{
					result = false;
					return result;
				}
				result = true;
				return result;
			}
			catch (Exception)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Applies the current row's FOKCIndTutari as a receipt adjustment labelled "*İndirim" on
		/// FOKCSatisReceiptID. It must follow the CihazaUrunEkle call for that item. The device
		/// result is left in FOKCHataKodu.
		/// </summary>
		public bool CihazaUrunIndirimiEkle()
		{
			bool result;
			try
			{

                // Adjustment mode 2 and type 1 are passed as raw enum values.
                Arcelik.Okc.External.ARStatus nResult = MainForm.controller.receiptAdjustment( "*İndirim", (Arcelik.Okc.External.AdjustmentMode)2,(Arcelik.Okc.External.AdjustmentType)1,this.StrToDoubleDef(this.FOKCIndTutari.ToString(), 0.0), this.FOKCSatisReceiptID);
				this.FOKCHataKodu = (int)nResult;
				this.OKCHataKoduBilgiAyarla(this.FOKCHataKodu, true);
				if (this.FOKCHataKodu != 0)
				{
					result = false;
					return result;
				}
				result = true;
				return result;
			}
			catch (Exception)
			{
				result = false;
			}
			return result;
		}

        /// <summary>
        /// Looks up the device payment code for an ERP payment in the mapping file. A row matches
        /// when its operation code, bank code and description all equal the arguments. On a match
        /// it sets FOKCOdemeKodu and FErpTaksitSayisi. Returns false when no row matches, the file
        /// is missing, or reading throws.
        /// </summary>
        public bool GetEslestirmeOdemeKodu(int AErpIslemKodu, long AErpBlBankaKodu, string APosTanimi)
        {
            bool result;
            try
            {
                string sSatir = "";
                int nIslemKodu = -1;
                long nBlBankaKodu = 0;
                string sAciklama = "";

                int nErpIslemKodu = AErpIslemKodu;
                long nErpBlBankaKodu = AErpBlBankaKodu;
                string sErpPosTanimi = APosTanimi;
                // Reset before the search, so FOKCOdemeKodu stays 0 when nothing matches and the
                // instalment count stays 1.
                FOKCOdemeKodu = 0;
                FErpTaksitSayisi = 1;

                if (File.Exists(MainForm.prjDosyaYollari.dosyaEslestirmeler))
                {
                    TStringList EslestirmelerStrList = new TStringList();
                    EslestirmelerStrList.LoadFromFile(MainForm.prjDosyaYollari.dosyaEslestirmeler);
                    // Settings lines are comma-separated and NUL characters are stripped first.
                    // Only rows with code "03" are payment mappings: field 2 is the operation
                    // code, 4 the bank code, 6 the description, 3 the device payment code and 7
                    // the instalment count.
                    for (int i = 0; i < EslestirmelerStrList.Count; i++)
                    {
                        sSatir = EslestirmelerStrList[i];
                        sSatir = sSatir.Replace("\0", "");
                        if (sSatir != "")
                        {
                            FSatirKodu = sSatir.Trim().Split(FAyracVirgul)[0];
                            if (FSatirKodu == "03")
                            {
                                // Fields 2, 4 and 6 are read for every "03" row before the match
                                // test. An "03" row with fewer fields throws, and the catch
                                // reports a read error. The first matching row ends the search.
                                nIslemKodu = this.StrToIntDef(sSatir.Trim().Split(FAyracVirgul)[2], 0);
                                nBlBankaKodu = this.StrToInt64Def(sSatir.Trim().Split(FAyracVirgul)[4], 0);
                                sAciklama = sSatir.Trim().Split(FAyracVirgul)[6];

                                // Only the ERP description is trimmed. Field 6 is split from the
                                // trimmed line but not trimmed itself, so spaces around a comma
                                // stop a match.
                                if (nIslemKodu == nErpIslemKodu && nBlBankaKodu == nErpBlBankaKodu && sAciklama == sErpPosTanimi.Trim())
                                {
                                    this.FOKCOdemeKodu = this.StrToIntDef(sSatir.Trim().Split(FAyracVirgul)[3], 0);
                                    // On a match the instalment count comes from field 7 and
                                    // becomes 0 if it cannot be parsed, replacing the default of
                                    // 1.
                                    this.FErpTaksitSayisi = this.StrToIntDef(sSatir.Trim().Split(FAyracVirgul)[7], 0);
                                    break;
                                }
                            }
                        }
                    }
                    // A matching row whose payment code is 0 or unparsable is treated the same as
                    // no match.
                    if (FOKCOdemeKodu == 0)
                    {
                        this.SonucMesajAyarla(true, true, "HATA=ODEMEKODU=Cihaz Ödeme kodu geçersiz. Ödeme eşleştirmesi yapılamadı.");
                        result = false;
                        return result;
                    }
                    else
                    {
                        result = true;
                        return result;
                    }
                }
                else
                {
                    this.SonucMesajAyarla(true, true, "HATA=ODEMEKODU=Eşleştirmeler dosyası bulunamadı." + MainForm.prjDosyaYollari.dosyaEslestirmeler);
                    result = false;
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Covers both file loading errors and lines with too few fields.
                this.SonucMesajAyarla(true, true, "HATA=ODEMEKODU=Eşleştirmeler dosyası okuma hatası. " + ex.Message);
            }
            return false;
        }
	}
}
