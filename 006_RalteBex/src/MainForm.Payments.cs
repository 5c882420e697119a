/*
 * Runs the payment stage of a sale on the ÖKC through the Json_GMPSmartDLL calls.
 * SatisVerileriToOKC starts a receipt or invoice and sends the item lines. It then calls
 * XMLSatisOdemeIslemleri, which totals the XML payment rows per device payment code, queues the
 * non-card totals through OKCOdemeEkle and sends that batch, then pays card rows through
 * KartliOdemeIslemi and OKCPosOdemeEkle. Every payment ends in GetPayment, which either appends a
 * prepared command to the batch list or pays directly and refreshes the shared subtotals
 * FOKCAraToplamFis, FOKCAraToplamOdeme and FOKCAraToplamKalan. The methods pass state through
 * MainForm fields, so the order of resets and assignments matters, and failures are reported
 * through SonucMesajAyarla plus a false return.
 */
using System;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using VCLClasses;

namespace RalteBex
{
	public partial class MainForm : Form
	{
		#region Satış Ödeme İşlemleri Fonksiyonu

		/// <summary>
		/// Reads every HAREKET row of XMLERPFatura, adds each amount to the accumulator for its
		/// device payment code, tops up the open-account total for any shortfall, then sends the
		/// non-card totals as one batch and the card rows one by one. Returns false on the first
		/// failure, after setting the result message.
		/// </summary>
		public bool XMLSatisOdemeIslemleri()
		{

			#region XML Dosyasından Ödeme Bilgileri okunup Ödeme işlemi yapılır

			try
			{
				// Both lists are rebuilt for this sale: the batch list receives the queued payment
				// commands and MStrPosOdemesi receives one line per card row.
				m_listBatchCommand.Items.Clear(); // cokluAdet lıstesını siler
				MStrPosOdemesi.Clear();

				// Each payment-code accumulator starts at zero, because the loop below only ever
				// adds to them.
				FOdemeNakit = 0;
				FOdemePos = 0;
				FOdemeNakitDvz = 0;
				FOdemeYemekCeki = 0;
				FOdemeMobil = 0;
				FOdemeHediyeCeki = 0;
				FOdemeIkram = 0;
				FOdemeOdemesiz = 0;
				FOdemeKapora = 0;
				FOdemePuan = 0;
				FOdemeGiderPusulasi = 0;
				FOdemeBankaTransferi = 0;
				FOdemeCek = 0;
				FOdemeAcikHesap = 0;
				FOKCAraToplamFis = 0;
				FOKCAraToplamOdeme = 0;
				FstrPosOdemesiSatir = "";

				decimal OdemeToplami = 0;
				bool odemeSatiriYok = true;
				FOKCOdemeFarki = FOKCAraToplamFis - FErpToplamODENECEK;

				XmlNodeList nodes = this.XMLERPFatura.SelectNodes("/WFT/KAPALIFATURA/HAREKET");

				// Declared outside the loop, so a row without an ISLEM_TURU element reuses the
				// previous row's type, or 0 on the first row.
				int islemTuru = 0;

				foreach (XmlNode node in nodes)
				{
					odemeSatiriYok = false;

					// Per-row values are cleared so that a missing XML element cannot carry over a
					// value from the previous row.
					FErpBlBankaKodu = 0;
					FErpPosTanimi = "";
					FOKCOdenecekTutar = 0;
					FKampanyaName = null;
					FKampanyaCustomerId = null;
					FKampanyaServiceId = null;
					FKampanyaBkmId = null;


					if (node["ISLEM_TURU"] != null)
						islemTuru = StrToIntDef(node["ISLEM_TURU"].InnerText.Trim().ToString(), 0);
					if (node["BLBNHSKODU"] != null)
						FErpBlBankaKodu = StrToInt64Def(node["BLBNHSKODU"].InnerText.Trim().ToString(), 0);
					if (node["POS_DETAY"] != null)
						FErpPosTanimi = node["POS_DETAY"].InnerText.Trim().ToString();
					if (node["KPB_ATUT"] != null)
						FOKCOdenecekTutar = StrToDecimalDef(node["KPB_ATUT"].InnerText.Trim().ToString(), 0);

					// Defaults to cash (1). Type 3 rows skip the matching call below, so they
					// always stay cash.
					FOKCOdemeKodu = 1;

					if (islemTuru != 3)
					{
                        // Type 4 keeps its bank code but drops the POS definition. Type 6 keeps
                        // both values, and every other type drops both before matching.
                        if (islemTuru == 4)
						{
                            FErpPosTanimi = "";
                        }
                        if (islemTuru != 6 && islemTuru != 4)
						{
							FErpBlBankaKodu = 0;
							FErpPosTanimi = "";
						}
						// Called with the row's type, bank code and POS definition, after the
						// clearing above.
						GetEslestirmeOdemeKodu(islemTuru, FErpBlBankaKodu, FErpPosTanimi);
					}

					// The codes are single bits (1, 2, 4 … 8192), one per payment type; each case
					// adds the row amount to that type's running total.
					switch (FOKCOdemeKodu)
					{
						#region Nakit
						case 1:
							{
								FOdemeNakit = FOdemeNakit + FOKCOdenecekTutar;
								break;
							}
						#endregion

						#region Nakit Dvz
						case 2:
							{
								FOdemeNakitDvz = FOdemeNakitDvz + FOKCOdenecekTutar;
								break;
							}
						#endregion

						#region Pos
						case 4:
							{
								FOdemePos = FOdemePos + FOKCOdenecekTutar;
								break;
							}
						#endregion

						#region Yemek Çeki
						case 8:
							{
								FOdemeYemekCeki = FOdemeYemekCeki + FOKCOdenecekTutar;
								break;
							}
						#endregion

						#region Mobil
						case 16:
							{
								FOdemeMobil = FOdemeMobil + FOKCOdenecekTutar;
								break;
							}
						#endregion

						#region Hediye Çeki
						case 32:
							{
								FOdemeHediyeCeki = FOdemeHediyeCeki + FOKCOdenecekTutar;
								break;
							}
						#endregion

						#region İkram
						case 64:
							{
								FOdemeIkram = FOdemeIkram + FOKCOdenecekTutar;
								break;
							}
						#endregion

						#region Ödemesiz
						case 128:
							{
								FOdemeOdemesiz = FOdemeOdemesiz + FOKCOdenecekTutar;
								break;
							}
						#endregion

						#region Kapora
						case 256:
							{
								FOdemeKapora = FOdemeKapora + FOKCOdenecekTutar;
								break;
							}
						#endregion

						#region Puan
						case 512:
							{
								FOdemePuan = FOdemePuan + FOKCOdenecekTutar;
								break;
							}
						#endregion

						#region Gider Pusulası
						case 1024:
							{
								FOdemeGiderPusulasi = FOdemeGiderPusulasi + FOKCOdenecekTutar;
								break;
							}
						#endregion

						#region Banka Transferi
						case 2048:
							{
								FOdemeBankaTransferi = FOdemeBankaTransferi + FOKCOdenecekTutar;
								break;
							}
						#endregion

						#region Çek
						case 4096:
							{
								FOdemeCek = FOdemeCek + FOKCOdenecekTutar;
								break;
							}
						#endregion

						#region Açık Hesap
						case 8192:
							{
								FOdemeAcikHesap = FOdemeAcikHesap + FOKCOdenecekTutar;
								break;
							}
						#endregion
					}

					// Any code outside the fourteen known bits cancels the document and fails the
					// sale. The message differs only by whether the cancel itself succeeded.
					if (FOKCOdemeKodu != 1 && FOKCOdemeKodu != 2 && FOKCOdemeKodu != 4 && FOKCOdemeKodu != 8 && FOKCOdemeKodu != 16 && FOKCOdemeKodu != 32 && FOKCOdemeKodu != 64 && FOKCOdemeKodu != 128 && FOKCOdemeKodu != 256 && FOKCOdemeKodu != 512 && FOKCOdemeKodu != 1024 && FOKCOdemeKodu != 2048 && FOKCOdemeKodu != 4096 && FOKCOdemeKodu != 8192)
					{
						if (!BelgeFisFaturaIptal(false, false, 0, false))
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

					// Recomputed after every row, so after the loop it holds the sum of all
					// accumulators.
					OdemeToplami = FOdemeNakit + FOdemeNakitDvz + FOdemePos + FOdemeYemekCeki + FOdemeMobil + FOdemeHediyeCeki +
						FOdemeIkram + FOdemeOdemesiz + FOdemeKapora + FOdemePuan + FOdemeGiderPusulasi + FOdemeBankaTransferi +
						FOdemeCek + FOdemeAcikHesap;

					// Card rows are also stored as "4;bankId;installments;amount", e.g.
					// "4;12;3;150", which KartliOdemeIslemi later splits at index 1, 2 and 3.
					if (FOKCOdemeKodu == 4)
					{
						FstrPosOdemesiSatir = string.Format("4;{0};{1};{2}", FErpBankaBkmID.ToString(), FErpTaksitSayisi.ToString(), FOKCOdenecekTutar.ToString());
						MStrPosOdemesi.Add(FstrPosOdemesiSatir);
					}
				}

				// With no payment rows but a positive sale total, or with no positive payments at
				// all, the whole sale total becomes open account.
				if ((odemeSatiriYok && FErpToplamHAREKET > 0) || OdemeToplami <= 0)
					FOdemeAcikHesap = FErpToplamHAREKET;

				// A positive device subtotal takes precedence over the ERP total for the shortfall
				// check below.
				if (FOKCAraToplamFis > 0 && FOKCAraToplamFis != FErpToplamHAREKET)
					FErpToplamHAREKET = FOKCAraToplamFis;

				// Any unpaid remainder goes to open account, e.g. total 100 with 60 cash adds 40
				// to FOdemeAcikHesap.
				if (!odemeSatiriYok && OdemeToplami < FErpToplamHAREKET)
					FOdemeAcikHesap = FOdemeAcikHesap + (FErpToplamHAREKET - OdemeToplami);

				// Both start true. odemeleriTopluGonder makes OKCOdemeEkle queue commands instead
				// of paying directly, and cokluOdeme holds the result of the last queued payment.
				bool odemeleriTopluGonder = true;
				bool cokluOdeme = true;

				if (!FBelgeIptalEdildi)
				{
					// Payments are queued only while the device's paid subtotal is still below the
					// sale total.
					if (FErpToplamHAREKET > FOKCAraToplamOdeme)
					{
						#region Nakit ödemesi var ise

						// Each type is queued in this fixed order only if every earlier step
						// succeeded. After a failure, the next block returns false without
						// queueing anything else.
						if (cokluOdeme)
						{
							if (FOdemeNakit > 0)
								cokluOdeme = OKCOdemeEkle(1, FOdemeNakit, odemeleriTopluGonder);
						}
						else
							return false;

						#endregion

						#region Mobil ödeme var ise

						if (cokluOdeme)
						{
							if (FOdemeMobil > 0)
								cokluOdeme = OKCOdemeEkle(16, FOdemeMobil, odemeleriTopluGonder);
						}
						else
							return false;

						#endregion

						#region Hediye Cekki varsa

						if (cokluOdeme)
						{
							if (FOdemeHediyeCeki > 0)
								cokluOdeme = OKCOdemeEkle(32, FOdemeHediyeCeki, odemeleriTopluGonder);
						}
						else
							return false;


						#endregion

						#region İkram

						if (cokluOdeme)
						{
							if (FOdemeIkram > 0)
								cokluOdeme = OKCOdemeEkle(64, FOdemeIkram, odemeleriTopluGonder);
						}
						else
							return false;


						#endregion

						#region Ödemesiz

						if (cokluOdeme)
						{
							if (FOdemeOdemesiz > 0)
								cokluOdeme = OKCOdemeEkle(128, FOdemeOdemesiz, odemeleriTopluGonder);
						}
						else
							return false;


						#endregion

						#region kapora

						if (cokluOdeme)
						{
							if (FOdemeKapora > 0)
								cokluOdeme = OKCOdemeEkle(256, FOdemeKapora, odemeleriTopluGonder);
						}
						else
							return false;

						#endregion

						#region Gider Pusulası

						if (cokluOdeme)
						{
							if (FOdemeGiderPusulasi > 0)
								cokluOdeme = OKCOdemeEkle(1024, FOdemeGiderPusulasi, odemeleriTopluGonder);
						}
						else
							return false;

						#endregion

						#region puan

						if (cokluOdeme)
						{
							if (FOdemePuan > 0)
								cokluOdeme = OKCOdemeEkle(512, FOdemePuan, odemeleriTopluGonder);
						}
						else
							return false;


						#endregion

						#region Banka Transferi

						if (cokluOdeme)
						{
							if (FOdemeBankaTransferi > 0)
								cokluOdeme = OKCOdemeEkle(2048, FOdemeBankaTransferi, odemeleriTopluGonder);
						}
						else
							return false;


						#endregion

						#region Çek

						if (cokluOdeme)
						{
							if (FOdemeCek > 0)
								cokluOdeme = OKCOdemeEkle(4096, FOdemeCek, odemeleriTopluGonder);
						}
						else
							return false;


						#endregion

						#region Açık Hesap

						if (cokluOdeme)
						{
							if (FOdemeAcikHesap > 0)
								cokluOdeme = OKCOdemeEkle(8192, FOdemeAcikHesap, odemeleriTopluGonder);
						}
						else
							return false;


						#endregion

						#region Yemek Çeki

						// A meal-voucher failure is not returned here, but it leaves cokluOdeme
						// false, which blocks the card step below.
						if (cokluOdeme)
						{
							if (FOdemeYemekCeki > 0)
								cokluOdeme = OKCOdemeEkle(8, FOdemeYemekCeki, odemeleriTopluGonder);
						}
						else
							return false;

						#endregion

					}
				}

				// Stops before sending anything once the connection is marked as lost.
				if (FBaglantiKoptu)
					return false;

				// CokluSatisListesiToOKC runs first and so is always called. Its failure counts
				// only when there is a non-card amount, i.e. total minus card exceeds zero.
				if (!CokluSatisListesiToOKC(FCihazSeriNo) && (OdemeToplami - FOdemePos > 0) && odemeleriTopluGonder)
				{
					m_listBatchCommand.Items.Clear();
					SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;Çoklu Ödeme=ÖKC çoklu ödeme gönderim işlemi hatası. {0}: {1}", FSonucKodu.ToString(), FSonucKoduSTR));
					return false;
				}

				#region Pos Ödeme İşlemi

				// Card payments run after the batch, and only if card rows were recorded and the
				// queueing chain did not fail.
				if (FOdemePos > 0 && MStrPosOdemesi.Count > 0 && cokluOdeme)
				{
					if (!KartliOdemeIslemi())
						return false;
				}

				#endregion

				// Refreshes the remaining-amount display when the amount panel is shown.
				if (panelTutarBilgileri.Visible)
					KalanTutarMesajAyarla();

				return true;
			}

			#endregion

			#region Hata

			catch (Exception ex)
			{
				SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;ODEME=Ödeme işleminde bir sorun meydana geldi. {0}", ex.Message));
				return false;
			}

			#endregion
		}

		#endregion

		#region Ödeme Formu

		/// <summary>
		/// Shows the FCihazOdemesi dialog for AOdemeToplami and copies the user's choice into
		/// FhariciFisIptalEt, FhariciOdemeKodu and FhariciOdemeTutari. Returns false only when the
		/// user chose to cancel the receipt. A dialog closed without OK still returns true, with
		/// code 0 and amount 0.
		/// </summary>
		public bool CihazOdemeIslemleriFormu(decimal AOdemeToplami)
		{
			try
			{
				FhariciFisIptalEt = false;
				FhariciOdemeKodu = 0;
				FhariciOdemeTutari = 0;

				FCihazOdemesi fCihazOdemesi = new FCihazOdemesi();

				fCihazOdemesi.OdemeIlkIslemleri(AOdemeToplami);

				UygulamaGizleGoster(1);

				if (fCihazOdemesi.ShowDialog(this) == DialogResult.OK)
				{
					FhariciFisIptalEt = fCihazOdemesi.formFisIptalEt;
					FhariciOdemeKodu = fCihazOdemesi.formOdemeKodu;
					FhariciOdemeTutari = fCihazOdemesi.formOdemeTutari;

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

		#region Kartlı Ödeme İşlemi

		/// <summary>
		/// Pays each stored card line with OKCPosOdemeEkle. When a line fails for any reason other
		/// than XGMP_ABORT_BY_APP, it retries up to three times, one second apart, letting a
		/// non-KIOSK user pick another payment type in the dialog. A line counts as paid once
		/// FOKCOdenecekTutar drops to 0.
		/// </summary>
		private bool KartliOdemeIslemi()
		{
			try
			{
				FhariciFisIptalEt = false;
				FOKCOdenecekTutar = 0;

				for (int i = 0; i < MStrPosOdemesi.Count; i++)
				{
					//SatirVerisiAyir
					FSatirVerisi = MStrPosOdemesi[i];
					// NUL characters are stripped first, and a line left empty is skipped.
					FSatirVerisi = FSatirVerisi.Replace("\0", "");
					if (FSatirVerisi != "")
					{
						// Field 0 is the payment-code prefix, so bank id, installments and amount
						// are fields 1, 2 and 3. A field that does not parse becomes 0.
						FErpBankaBkmID = StrToIntDef(FSatirVerisi.Trim().Split(FAyracVirgul)[1], 0);
						FErpTaksitSayisi = StrToIntDef(FSatirVerisi.Trim().Split(FAyracVirgul)[2], 0);
						FOKCOdenecekTutar = StrToDecimalDef(FSatirVerisi.Trim().Split(FAyracVirgul)[3], 0);

						if (!OKCPosOdemeEkle(4))
						{
							// An abort by the application is final: there is no retry and the
							// receipt is left as is.
							if (FSonucKodu == (uint)Json_GMPSmartDLL.E_XGMP_RESULTS.XGMP_ABORT_BY_APP)
							{
								HataKoduDurumuAyarla(FSonucKodu, false);
								SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;Ödeme Ekle=Pos ödemesi yapılamadı. {0}: {1}", FSonucKodu.ToString(), FSonucKoduSTR));
								return false;
							}

							FDakikaSay = 0;

							do
							{
								// FDakikaSay is raised once per one-second wait, so passes with 0,
								// 1 and 2 run. On the fourth pass it is 3, and the receipt is
								// cancelled, or the user is told to cancel it on the device.
								if (FDakikaSay > 2)
								{
									if (!FBelgeIptalEdildi && BelgeFisFaturaIptal(false, false, 0, false))
									{
										SonucMesajAyarla(true, true, "HATA=HATA_SOR;Pos Ödeme=Pos ödemesi gönderilemedi. Fiş iptal edildi.");
										return false;
									}

									SonucMesajAyarla(true, true, "HATA=HATA_SOR;Pos Ödeme=Pos ödemesi gönderilemedi. Fişi cihazdan iptal ediniz.");
									return false;
								}

								// KIOSK mode shows no dialog and so cannot reduce the amount; it
								// only waits until the count runs out.
								if (FOKCEntegreTuru != "KIOSK")
								{
									CihazOdemeIslemleriFormu(FOKCOdenecekTutar);

									if (FhariciOdemeKodu == 5) //Açık Hesap
									{
										AcikSatisVarmiKontrolu();

										// With open account chosen, the amount is treated as
										// settled when AcikSatisVarmiKontrolu leaves no remaining
										// subtotal and the result code is not 2341.
										if (FOKCAraToplamKalan == 0 && FSonucKodu != 2341)
										{
											HataKoduDurumuAyarla(0, false);
											FOKCOdenecekTutar = 0;
										}
									}

									if (!FhariciFisIptalEt)
									{
										if (FhariciOdemeKodu == 4) //Pos
										{
											if (OKCPosOdemeEkle(4))
												FOKCOdenecekTutar = 0;
										}
										else
										{
                                            // Open account (5) from the dialog is sent to the
                                            // device as code 1.
                                            if (FhariciOdemeKodu == 5) FhariciOdemeKodu = 1;

											if (OKCOdemeEkle((ushort)FhariciOdemeKodu, FOKCOdenecekTutar, false))
												FOKCOdenecekTutar = 0;
										}
									}
									else
									{
										SonucMesajAyarla(true, true, "HATA=HATA_SOR;Pos Ödeme=Satış işlemi kullanıcı tarafından iptal edildi.");
										return false;
									}
								}

								// Only an unpaid amount triggers the wait. The loop also ends when
								// FBaglantiKoptu is set.
								if (FOKCOdenecekTutar > 0)
								{
									Thread.Sleep(1000);
									FDakikaSay++;
									Application.DoEvents();
								}
							} while ((FOKCOdenecekTutar > 0) && !FBaglantiKoptu);
						}
						else
							FOKCOdenecekTutar = 0;
					}
				}

				return true;
			}

			#region Hata

			catch (Exception ex)
			{
				SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;Pos Ödeme=Pos ödemesi gönderilirken bir hata oluştu. ex: {0}", ex.Message));
				return false;
			}

			#endregion

			finally
			{

			}
		}

		#endregion

		#region OKC Ödeme Ekle

		/// <summary>
		/// Builds a one-element payment request for a non-card code and passes it to GetPayment.
		/// ACokluOdeme chooses between queueing into the batch list and paying immediately. On
		/// failure it sets the error state and a message naming the payment type.
		/// </summary>
		private bool OKCOdemeEkle(ushort AOdemeKodu, decimal AOdemeTutari, bool ACokluOdeme)
		{
			try
			{
				ST_PAYMENT_REQUEST[] stPaymentRequest = new ST_PAYMENT_REQUEST[1];

				for (int i = 0; i < stPaymentRequest.Length; i++)
				{
					stPaymentRequest[i] = new ST_PAYMENT_REQUEST();
				}

				stPaymentRequest[0].typeOfPayment = AOdemeKodu;
				stPaymentRequest[0].subtypeOfPayment = 0;
				// The amount goes through OKCTutarAyarlaUINT with factor 100 before being placed
				// in the request.
				stPaymentRequest[0].payAmount = OKCTutarAyarlaUINT(AOdemeTutari, 100);
				// 949 is the ISO 4217 numeric code for Turkish lira.
				stPaymentRequest[0].payAmountCurrencyCode = 949;

				// Meal-voucher sales use the stored voucher bank id. Other sales use the campaign
				// fields instead, which XMLSatisOdemeIslemleri clears to null for each row.
				if (FerpYemekCekiDrm == 1)
				{
					stPaymentRequest[0].bankBkmId = FycekiBankBkmId;
				}
				else
				{
                    // Convert.ToUInt16 turns a null campaign value into 0.
                    stPaymentRequest[0].bankBkmId = Convert.ToUInt16(FKampanyaBkmId);
                    stPaymentRequest[0].numberOfinstallments = 0;
                    stPaymentRequest[0].LoyaltyServiceId = Convert.ToUInt16(FKampanyaServiceId);
                    stPaymentRequest[0].LoyaltyCustomerId = FKampanyaCustomerId;
				}

				if (!GetPayment(stPaymentRequest, 1, AOdemeKodu, ACokluOdeme))
				{
					HataKoduDurumuAyarla(FSonucKodu, false);

					// A zero result code means the failure was not reported by the device call, so
					// no code is added to the message.
					if (FSonucKodu == 0)
						SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;Ödeme Ekle={0} ödemesi gönderilemedi.", GetOdemeKoduAciklama(AOdemeKodu)));
					else
						SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;Ödeme Ekle={0} ödemesi gönderilemedi. {1}: {2}", GetOdemeKoduAciklama(AOdemeKodu), FSonucKodu.ToString(), FSonucKoduSTR));

					return false;
				}
				return true;
			}

			#region Hata

			catch (Exception ex)
			{
				SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;Ödeme Ekle={0} ödemesi gönderilirken bir hata oluştu. ex: {1}", GetOdemeKoduAciklama(AOdemeKodu), ex.Message));
				return false;
			}

			#endregion

			finally
			{
			}
		}

		#endregion

		#region Kartlı Ödeme Ekle

		/// <summary>
		/// Checks that the device has a focused payment application, then sends a card request
		/// built from FOKCOdenecekTutar, FErpBankaBkmID and FErpTaksitSayisi directly through
		/// GetPayment, never through the batch.
		/// </summary>
		private bool OKCPosOdemeEkle(ushort AOdemeKodu)
		{
			byte pNumberOfPaymentApps = 0;
			byte pApplicationWithFocus = 0;
			ST_PAYMENT_APPLICATION_INFO[] pstPaymentApplicationInfo = new ST_PAYMENT_APPLICATION_INFO[24];

			// Asks for at most 24 payment application entries, matching the array size.
			FSonucKodu = Json_GMPSmartDLL.FP3_GetPaymentApplicationInfo(CurrentInterface, ref pNumberOfPaymentApps, ref pApplicationWithFocus, ref pstPaymentApplicationInfo, 24);

			if (FSonucKodu != (uint)Json_GMPSmartDLL.E_XGMP_RESULTS.XGMP_OK)
			{
				HataKoduDurumuAyarla(FSonucKodu, false);
				SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;Ödeme Ekle=Pos ödemesi gönderilemedi. {0}: {1}", FSonucKodu.ToString(), FSonucKoduSTR));
				return false;
			}
			// A focus value of 0 is treated as no payment application on the device.
			if (pApplicationWithFocus == 0)
			{
				SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;Pos Ödeme=Pos ödemesi gönderilemedi. {0}", "ÖKC üzerinde ödeme uygulaması bulunamadı."));
				return false;
			}
			else
			{
				ST_PAYMENT_REQUEST[] stPaymentRequest = new ST_PAYMENT_REQUEST[1];

				for (int i = 0; i < stPaymentRequest.Length; i++)
				{
					stPaymentRequest[i] = new ST_PAYMENT_REQUEST();
				}

				// More than one installment selects subtype 2; zero or one selects subtype 1.
				if (FErpTaksitSayisi > 1)
					stPaymentRequest[0].subtypeOfPayment = 2;
				else
					stPaymentRequest[0].subtypeOfPayment = 1;

				int payAmountBonus = 0;
				if (stPaymentRequest[0].subtypeOfPayment == 3)
				{
					payAmountBonus = (int)OKCTutarAyarlaUINT(FOKCOdenecekTutar, 1);
				}

				stPaymentRequest[0].typeOfPayment = 4;
				stPaymentRequest[0].payAmount = OKCTutarAyarlaUINT(FOKCOdenecekTutar, 100);
				stPaymentRequest[0].payAmountBonus = (uint)payAmountBonus;
				stPaymentRequest[0].payAmountCurrencyCode = 949;
				stPaymentRequest[0].bankBkmId = (ushort)FErpBankaBkmID;
				stPaymentRequest[0].numberOfinstallments = (ushort)FErpTaksitSayisi;
				stPaymentRequest[0].transactionFlag = 0;
				// rawDataLen is taken from the encoded byte count, so it always matches the bytes
				// sent.
				stPaymentRequest[0].rawData = System.Text.Encoding.Default.GetBytes("RawData from external application for the payment application");
				stPaymentRequest[0].rawDataLen = (ushort)stPaymentRequest[0].rawData.Length;

				if (!GetPayment(stPaymentRequest, 1, AOdemeKodu, false))
					return false;
				else
					return true;
			}
		}

		#endregion

		#region Transaction

		/// <summary>
		/// Copies a device ticket into the F* report fields. Numbers are converted to strings,
		/// amounts go through ERPTutarAyarla, and any exception is swallowed, leaving the fields
		/// partly filled.
		/// </summary>
		public void DisplayTransaction(ST_TICKET pstTicket, bool itemDetail)
		{
			try
			{
				string itemUniqueId = "";
				// Each of the 24 uniqueId bytes becomes two upper-case hex digits, giving a
				// 48-character id.
				for (int i = 0; i < 24; i++)
				{
					itemUniqueId = itemUniqueId + pstTicket.uniqueId[i].ToString("X2");
				}

				FUNIQUEID = itemUniqueId;
				FTICKETTYPE = pstTicket.ticketType.ToString();
				FZNO = pstTicket.ZNo.ToString();
				FFNO = pstTicket.FNo.ToString();
				FEJNO = pstTicket.EJNo.ToString();
				// The flag values are written as decimal text left-padded with zeros to eight
				// characters.
				FTRANSACTION_FLAG = pstTicket.TransactionFlags.ToString().PadLeft(8, '0');

				// Optional totals are reset first, because below they are set only when the ticket
				// value is non-zero.
				FTopKatkiPayi = 0;
				FTopIndirim = 0;
				FTopArtirim = 0;
				FTopIptal = 0;
				FTopAvans = 0;
				FTopKasaOdeme = 0;
				FNakitPara = 0;
				FTopFatura = 0;
				FTopFreeKDV = 0;
				FTopFreeIadeKDV = 0;
				FTopIade = 0;
				FTaksitAdedi = 0;
				FTopOdeme = 0;

				FOPTION_FLAG = pstTicket.OptionFlags.ToString().PadLeft(8, '0');

				// szTicketDate is read as YYMMDD and written as DD/MM/20YY; szTicketTime HHMMSS
				// becomes HH:MM:SS.
				FIslemTarihi = string.Format("{0}/{1}/20{2}", pstTicket.szTicketDate.Substring(4, 2), pstTicket.szTicketDate.Substring(2, 2), pstTicket.szTicketDate.Substring(0, 2));
				FIslemSaati = string.Format("{0}:{1}:{2}", pstTicket.szTicketTime.Substring(0, 2), pstTicket.szTicketTime.Substring(2, 2), pstTicket.szTicketTime.Substring(4, 2));

				FTopBelge = ERPTutarAyarla(pstTicket.TotalReceiptAmount);
				FTopKDV = ERPTutarAyarla(pstTicket.TotalReceiptTax);
				FTopIptalKDV = ERPTutarAyarla(pstTicket.TotalReceiptTax);
				FTopMaddeSayisi = pstTicket.totalNumberOfItems;
				FTopOdemeSayisi = pstTicket.totalNumberOfPayments;

				if (pstTicket.KatkiPayiAmount != 0)
					FTopKatkiPayi = ERPTutarAyarla(pstTicket.KatkiPayiAmount);
				if (pstTicket.TotalReceiptDiscount != 0)
					FTopIndirim = ERPTutarAyarla(pstTicket.TotalReceiptDiscount);
				if (pstTicket.TotalReceiptIncrement != 0)
					FTopArtirim = ERPTutarAyarla(pstTicket.TotalReceiptIncrement);
				if (pstTicket.TotalReceiptItemCancel != 0)
					FTopIptal = ERPTutarAyarla(pstTicket.TotalReceiptItemCancel);
				if (pstTicket.KasaAvansAmount != 0)
					FTopAvans = ERPTutarAyarla(pstTicket.KasaAvansAmount);
				if (pstTicket.KasaPaymentAmount != 0)
					FTopKasaOdeme = ERPTutarAyarla(pstTicket.KasaPaymentAmount);
				if (pstTicket.CashBackAmount != 0)
					FNakitPara = ERPTutarAyarla(pstTicket.CashBackAmount);
				if (pstTicket.invoiceAmount != 0)
					FTopFatura = ERPTutarAyarla(pstTicket.invoiceAmount);
				if (pstTicket.TaxFreeCalculated != 0)
					FTopFreeKDV = ERPTutarAyarla(pstTicket.TaxFreeCalculated);
				if (pstTicket.TaxFreeRefund != 0)
					FTopFreeIadeKDV = ERPTutarAyarla(pstTicket.TaxFreeRefund);
				if (pstTicket.TotalReceiptReversedPayment != 0)
					FTopIade = ERPTutarAyarla(pstTicket.TotalReceiptReversedPayment);
				if (pstTicket.TotalReceiptIncrement != 0)
					FTaksitAdedi = ERPTutarAyarla(pstTicket.TotalReceiptIncrement);
				if (pstTicket.TotalReceiptPayment != 0)
					FTopOdeme = ERPTutarAyarla(pstTicket.TotalReceiptPayment);
			}
			catch
			{
			}
		}

		#endregion

		#region Get Payment

		/// <summary>
		/// Sends one payment. In batch mode it only encodes the request and appends it to the batch
		/// list. Otherwise it calls FP3_Payment on the current transaction, waits out a busy
		/// device, checks the paid subtotal grew by the requested amount, and on XGMP_OK refreshes
		/// the shared subtotals.
		/// </summary>
		public bool GetPayment(ST_PAYMENT_REQUEST[] stPaymentRequest, int numberOfPayments, ushort AOdemeKodu, bool ACokluOdeme = false)
		{
			ST_TICKET pstTicket = new ST_TICKET();

			if (ACokluOdeme)
			{
				// prepare_Payment writes the encoded command into this 1024-byte buffer and
				// returns the length used, which is passed on with the buffer.
				byte[] cmdData = new byte[1024];
				int cmdDataLen = 0;

				cmdDataLen = Json_GMPSmartDLL.prepare_Payment(cmdData, cmdData.Length, ref stPaymentRequest[0]);

				if (!CokluSatisListesineEkle("prepare_Payment", 16747145, cmdData, cmdDataLen))
					return false;
				else
					return true;
			}
			else
			{
				// The paid subtotal is captured before the call so the growth check below can
				// compare against it.
				decimal AAraOdemeToplami = FOKCAraToplamOdeme;
				int timeOut = 30000;

				// Timeouts are in milliseconds: 30 s by default, 120 s for card (4) and 600 s for
				// meal voucher (8).
				if (AOdemeKodu == 4) //pos
					timeOut = 120000;
				else if (AOdemeKodu == 8) //yemek çeki
					timeOut = 600000;

				FSonucKodu = Json_GMPSmartDLL.FP3_Payment(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stPaymentRequest[0], ref pstTicket, timeOut);

				if (FSonucKodu != (uint)Json_GMPSmartDLL.E_XGMP_RESULTS.XGMP_OK && FSonucKodu != (uint)Json_GMPSmartDLL.E_XGMP_RESULTS.XGMP_USER_BUSY_ERROR)
				{
					HataKoduDurumuAyarla(FSonucKodu, false);
					SonucMesajAyarla(true, true, string.Format("HATA=Ödeme Ekle={0} ödemesi gönderilemedi. {1}: {2}", GetOdemeKoduAciklama(AOdemeKodu), FSonucKodu.ToString(), FSonucKoduSTR));
					return false;
				}

				#region BUFFER_OVERFLOW
				// On a busy result the device is pinged once a second while its status is 1, 2 or
				// 3. The check runs before each ping, so after six pings the method gives up with
				// false.
				if (FSonucKodu == (uint)Json_GMPSmartDLL.E_XGMP_RESULTS.XGMP_USER_BUSY_ERROR)
				{
					int denemeSayisi = 0;

					do
					{
						if (denemeSayisi > 5)
							return false;

						OKCPing(true);
						Thread.Sleep(1000);
						denemeSayisi++;
						Application.DoEvents();
					} while (FCihazDrmKodu == 1 || FCihazDrmKodu == 2 || FCihazDrmKodu == 3);
				}
				#endregion

				if (!GetAktifFisBilgileriAyarla(pstTicket.TotalReceiptAmount, pstTicket.TotalReceiptPayment))
					return false;

				uint belgeTopTutarim = pstTicket.TotalReceiptAmount + pstTicket.KatkiPayiAmount;
				// The payment is rejected unless the paid subtotal now equals the old one plus
				// FOKCOdenecekTutar, e.g. 40 before and 60 requested must read 100.
				if ((FOKCOdenecekTutar + AAraOdemeToplami) != FOKCAraToplamOdeme)
					return false;

				switch (FSonucKodu)
				{
					// Subtotals are rebuilt from the ticket, and the remaining amount is receipt
					// total minus payments.
					case (uint)Json_GMPSmartDLL.E_XGMP_RESULTS.XGMP_OK:
						{
							if (pstTicket.KasaAvansAmount != 0)
								belgeTopTutarim = pstTicket.KasaAvansAmount;
							else if (pstTicket.invoiceAmount != 0)
								belgeTopTutarim = pstTicket.invoiceAmount;

							FOKCAraToplamFis = ERPTutarAyarla(pstTicket.TotalReceiptAmount);
							FOKCAraToplamOdeme = ERPTutarAyarla(pstTicket.TotalReceiptPayment);
							FOKCAraToplamKalan = FOKCAraToplamFis - FOKCAraToplamOdeme;

							if (panelTutarBilgileri.Visible)
								KalanTutarMesajAyarla();

							return true;
						}
					case (uint)Json_GMPSmartDLL.E_XGMP_RESULTS.XGMP_TRANSACTION_NOT_STARTED:
						{
							return false;
						}
					case (uint)Json_GMPSmartDLL.E_XGMP_RESULTS.XGMP_TRANSACTION_ALREADY_STARTED:
						{
							return false;
						}
					// Any other result code, including one left over from the busy wait, is
					// reported as success.
					default:
						return true;
				}
			}
		}
		#endregion		

		#region Satış Verilerini Cihaza Gönderme Fonksiyonu

		/// <summary>
		/// Runs a whole sale on the device: start the document, send the item lines, send the
		/// payments, then complete the document when nothing remains unpaid. Each failing step
		/// cancels the document if it can and returns false.
		/// </summary>
		public bool SatisVerileriToOKC()
		{
			bool durum = true; 
			FBelgeIptalEdildi = false;
			FBelgeTamamlandi = false;
			FhariciFisIptalEt = false; 

			// 2- satışın fatura fatura yapıılacağına karar veriyoruz
			if (FErpToplamFIS >= FOKCFisLimiti && FOKCFisLimiti > 0)
				FErpFaturaKesilsin = 1;
            // FErpFaturaKesilsin was just forced to 1 when the receipt total reaches a positive
            // FOKCFisLimiti. In these two combinations with FnewBtnFaturaDurumu the open document
            // is cancelled first, then the invoice or receipt is started.
            if ((FErpFaturaKesilsin == 1 && FnewBtnFaturaDurumu == 1) || (FErpFaturaKesilsin == 0 && FnewBtnFaturaDurumu == 13))
            {
				if (!BelgeFisFaturaIptal(false, false, 0, false)) // aslında bu iptal fiş iptaliydi hangi fiş iptaline gittiğini karıştırmayacağız artık siz bunu fatura iptalite diye düşünün
					durum = false;

				// Cleared so the cancel above does not make the later steps treat the new document
				// as cancelled.
				FBelgeIptalEdildi = false; // iptal etme gönderdiğinden iptali false yapıyorum

				if (durum)
				{
					if (FErpFaturaKesilsin == 1 && FerpYemekCekiDrm != 1)
					{
						if (!FaturaFisBilgiAyarla(FErpBelgeTipi))
							return false;

						durum = BelgeFaturaBaslat();
					}
					else
						durum = BelgeFisBaslat();
				}
			}
			else
			{
				#region Fatura
				if (FErpFaturaKesilsin == 1 && FerpYemekCekiDrm != 1)
					durum = BelgeFaturaBaslat();
				else
					durum = BelgeFisBaslat();
				#endregion
			}

			if (!durum)
			{
				if (!FBaglantiKoptu)
					SonucMesajAyarla(true, true, string.Format("HATA=Belge Başlatma={0} başlatılamadı. {1}: {2}", GetBelgeTipiAciklama(FErpBelgeTipi), FSonucKodu.ToString(), FSonucKoduSTR));
				return false;
			}

			// A failed item step cancels the document unless it was already cancelled or the
			// connection is lost.
			if (!(XMLSatisHareketIslemleri()) && !FBelgeIptalEdildi)
			{
				if (!FBaglantiKoptu)
					BelgeFisFaturaIptal(false, false, 0, false);
				return false;
			}

			if (!(XMLSatisOdemeIslemleri()) && !FBelgeIptalEdildi)
			{
				if (!FBaglantiKoptu)
				{
					// Once some amount is on the device, or the user cancelled from the dialog,
					// the cancel goes through OdemeVarkenFisIptali. Otherwise a plain cancel is
					// used.
					if (FOKCAraToplamFis > 0 || FhariciFisIptalEt)
					{
						if (!OdemeVarkenFisIptali(false))
						{
							if (!FBaglantiKoptu)
								SonucMesajAyarla(true, true, "HATA=HATA_SOR;Belge İptal=En az bir ödemesi yapılmış satış ipal edilemedi.");
						}
					}
					else
					{
						if (!FBaglantiKoptu)
							BelgeFisFaturaIptal(false, false, 0, false);
					}
				}

				return false;
			}

			// A zero subtotal with no open transaction handle means the device already closed the
			// document, so it is reported complete without calling BelgeFisFaturaTamamla.
			if (FOKCAraToplamFis == 0 && GetTransactionHandle(CurrentInterface) == 0 && !FBelgeIptalEdildi)
			{
				SonucMesajAyarla(true, true, string.Format("TAMAM=TAMAM={0} tamamlandı.", GetBelgeTipiAciklama(FErpBelgeTipi)));
				ActiveTransactionHandle = 0;
				return true;
			}

		   
            Thread.Sleep(300); 
			// The document is completed only when payments cover the subtotal. Otherwise it
			// returns true and leaves the document open.
			if ((FOKCAraToplamFis - FOKCAraToplamOdeme) <= 0 && !FBelgeIptalEdildi)
			{
				if (!BelgeFisFaturaTamamla(false))
				{
					SonucMesajAyarla(true, true, string.Format("HATA=HATA_SOR;Belge Tamamlama={0} tamamlanamadı. {1}: {2}", GetBelgeTipiAciklama(FErpBelgeTipi), FSonucKodu.ToString(), FSonucKoduSTR));
					return false;
				}
				else
					return true;
			}

			return true;
		}
		#endregion

		#region ÇEKMECE AÇMA KOMUTU
		/// <summary>
		/// Sends the open-drawer command and shows the result as a short message. Exceptions return
		/// false without any message.
		/// </summary>
		private bool CekmeceAc()
		{
			try
			{
				FSonucKodu = GMPSmartDLL.FP3_FunctionOpenDrawer(CurrentInterface);

				if (FSonucKodu == (uint)Json_GMPSmartDLL.E_XGMP_RESULTS.XGMP_OK)
				{
					KisaMesajAyarla(false, "Çekmece açma isteği gönderildi.");
					return true;
				}
				else
				{
					HataKoduDurumuAyarla(FSonucKodu, false);
					KisaMesajAyarla(false, string.Format("Çekmece açma isteği yapılamadı. {0}: {1}", FSonucKodu.ToString(), FSonucKoduSTR));
					return false;
				}
			}
			catch (Exception)
			{
				return false;
			}
		}
		#endregion

	}
}
