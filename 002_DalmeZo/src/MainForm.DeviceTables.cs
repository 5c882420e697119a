/*
 * Reads and writes the fiscal device's setup tables through Printer: VAT rates, departments,
 * credit keys, receipt header lines and cashiers. It also uploads product records. Every device
 * reply is wrapped in CPResponse and its error and status codes go through
 * SonucveCihazDurumuAyarla. Outcomes are reported as "HATA=…" or "TAMAM=…" strings through
 * SonucMesajAyarla or KisaMesajAyarla. The Get methods scan a fixed number of slots and save the
 * answered ones as "index=value" lines to a path from prjDosyaYollari. DigerVerilerToOKC and
 * UrunVerilerToOKC read prepared files line by line and drive the Set calls or SaveProduct.
 */
using System;
using System.IO;
using System.IO.Ports;
using Hugin.Common;
using Hugin.POS.CompactPrinter.FP300;
using System.Threading;
using VCLClasses;

namespace DalmeZo
{
	public partial class MainForm : System.Windows.Forms.Form, IBridge
	{

        /// <summary>
        /// Queries VAT slots 0 to 7, which are zero-based on the device, and stores each answered
        /// slot as "(i+1)=rate", so slot 0 becomes line "1=…". A slot whose reply has a nonzero
        /// ErrorCode is skipped. Any exception aborts the whole read and returns false, and nothing
        /// is saved.
        /// </summary>
        public bool GetOKCKDVBilgileri() {
			const int KDV_MAX_VALUE = 8;
			bool result = false;
			TStringList vList = new TStringList();
			int vIndexReal = 0;
			try {
				
				for (int i = 0; i < KDV_MAX_VALUE; i++) {
					{
						try {
							CPResponse vCpRespond = new CPResponse(this.Printer.GetVATRate(i));
							// Adds a 100 ms pause after every query, so a full scan of eight slots
							// waits at least 0.8 s.
							System.Threading.Thread.Sleep(100);
							SonucveCihazDurumuAyarla(vCpRespond.ErrorCode, vCpRespond.StatusCode);
							if (vCpRespond.ErrorCode == 0) {
								vIndexReal = i + 1;
								vList.Add(string.Format("{0}={1}", vIndexReal.ToString(), vCpRespond.GetNextParam()));
							}
						} catch (System.TimeoutException) {
							SonucMesajAyarla(true, true, "HATA=KDVAL=KDV bilgilerinin alınması işlemi zaman aşımına uğradı.");
							return false;
						} catch (System.Exception ee) {
							SonucMesajAyarla(true, true, string.Format("HATA=KDVAL=KDV bilgileri alınamadı. Ex: {0}", ee.Message));
							return false;
						} finally {
						}
					}
				}
				// When no slot answered, the failure text reports FHataKodu and FHataKoduSTR as
				// they stand after the last query.
				if (vList.Count > 0) {
					// The file is written only when at least one slot answered. Otherwise any
					// earlier copy of the file is left as it was.
					vList.SaveToFile(prjDosyaYollari.dosyaOKCKdvListesi);
					SonucMesajAyarla(true, true, "TAMAM=KDVAL=KDV bilgileri alındı.");
					result = true;
				}
				else {
					SonucMesajAyarla(true, true, string.Format("HATA=KDVAL=KDV bilgileri alınamadı. {0}: {1}", FHataKodu.ToString(), FHataKoduSTR));
					result = false;
				}
			} finally {
			}
			return result;
		}
		
		/// <summary>
		/// Takes a one-based VAT code and sends it to the zero-based slot, clamped at 0. Code 3
		/// goes to slot 2, and codes 1, 0 and negative values all go to slot 0. Returns true only
		/// when no error follows the call.
		/// </summary>
		public bool SetOKCKDVBilgileri(int AKDVKodu, decimal AKdvOrani) {
			try {
				int vKDVKodu = Math.Max(AKDVKodu - 1,0);
				
				CPResponse vCpRespond = new CPResponse(Printer.SetVATRate(vKDVKodu, AKdvOrani));
				SonucveCihazDurumuAyarla(vCpRespond.ErrorCode, vCpRespond.StatusCode);

					// The branch reads FHataKodu rather than vCpRespond.ErrorCode. Code 93 is
					// reported through SonucMesajAyarla, and DigerVerilerToOKC also tests it to
					// stop its whole run. Any other code gets only a short message.
					if(FHataKodu != 0)
					{
						if(FHataKodu == 93)
							SonucMesajAyarla(true, true, "HATA=KDVEKLE=ZRaporu alınmadan bu işlem gerçekleşmez.");
						else
							KisaMesajAyarla(true, string.Format("'{0}' nolu '%{1}' oranlı KDV bilgisi eklenemedi. {2}: {3}", AKDVKodu.ToString(), AKdvOrani.ToString(),FHataKodu, FHataKoduSTR));
						return false;
					}

				return true;
			} catch (TimeoutException) {
				SonucMesajAyarla(true, true, "HATA=KDVEKLE=KDV gönderimi zaman aşımına uğradı.");
				return false;
			} catch (Exception ex) {
				SonucMesajAyarla(true, true, string.Format("HATA=KDVEKLE=KDV gönderimi işleminde bir hata oluştu. Ex: {0}", ex.Message));
				return false;
			} finally {
			}
		}

		/// <summary>
		/// Departments are requested one-based (1 to 8), unlike VAT rates. Each reply is read in
		/// order as name, tax code, unit price and unit type. It is stored as
		/// "index=tax=price=type=name". Non-numeric fields become 0, NULs are stripped from the
		/// name, and the price uses the current culture's decimal format.
		/// </summary>
		public bool GetOKCKisimBilgileri() {
			const int RET_MAX_VALUE = 8;
			TStringList vList = new TStringList();
			string vPLU = "";
			int vPluTaxCode = 0;
			decimal vUnitPrice = 0;
			int vUnitType  = 0;
			int vIndexReal = 0;
			try {
				for (int i = 0; i < RET_MAX_VALUE; i++) {
					{
						try {
							CPResponse vCpRespond = new CPResponse(Printer.GetDepartment(i + 1));
							SonucveCihazDurumuAyarla(vCpRespond.ErrorCode, vCpRespond.StatusCode);
							if (vCpRespond.ErrorCode == 0) {
								vIndexReal = i + 1;
								vPLU = vCpRespond.GetNextParam().Replace("\0","");
								vPluTaxCode = StrToIntDef(vCpRespond.GetNextParam(), 0);
								vUnitPrice = StrToDecimalDef(vCpRespond.GetNextParam(), 0);
								vUnitType = StrToIntDef(vCpRespond.GetNextParam(), 0);
								vList.Add(string.Format("{0}={1}={2}={3}={4}", vIndexReal.ToString(), vPluTaxCode.ToString(), vUnitPrice.ToString(), vUnitType.ToString(), vPLU));
							}
						} catch (TimeoutException) {
							SonucMesajAyarla(true, true, "HATA=KISIMAL=Kisim bilgilerinin alınması işlemi zaman aşımına uğradı.");
							return false;
						} catch (Exception ex) {
							SonucMesajAyarla(true, true, string.Format("HATA=KISIMAL=Kisim bilgileri alınırken bir hata oluştu. Ex: {0}", ex.Message));
							return false;
						} finally {
						}
					}
				}
				if (vList.Count > 0) {
					vList.SaveToFile(prjDosyaYollari.dosyaOKCKisimListesi);
					SonucMesajAyarla(true, true, "TAMAM=KISIMAL=Kisim bilgileri alındı.");
					return true;
				}else {
					SonucMesajAyarla(true, true, string.Format("HATA=KISIMAL=Kisim bilgileri alınamadı. {0}: {1}", FHataKodu.ToString(), FHataKoduSTR));
					return false;
				}
			} finally {
			}
		}
		
		/// <summary>
		/// Passes AKisimKodu to the device unchanged. There is no minus-one shift here, unlike the
		/// VAT and header setters.
		/// </summary>
		public bool SetOKCKisimBilgileri(int AKisimKodu, string AKisimAdi, int AKDVKodu, decimal AFiyati, int ATartiDrm) {
			try {
				CPResponse vCpRespond = new CPResponse(this.Printer.SetDepartment(AKisimKodu, AKisimAdi , AKDVKodu, AFiyati, ATartiDrm));
				SonucveCihazDurumuAyarla(vCpRespond.ErrorCode, vCpRespond.StatusCode);
				if (FHataKodu != 0)
				{
					if (FHataKodu == 93)
						SonucMesajAyarla(true, true, "HATA=KISIMEKLE=ZRaporu alınmadan bu işlem gerçekleşmez.");
					else
						KisaMesajAyarla(true, string.Format("'{0}' Kısım bilgisi eklenemedi. {1}: {2}", AKisimAdi, FHataKodu, FHataKoduSTR));
					return false;
				}
				return true;
			} catch (TimeoutException) {
				SonucMesajAyarla(true, true, "HATA=KISIMEKLE=Kısım ekleme işlemi zaman aşımına uğradı.");
				return false;
			} catch (Exception ex) {
				SonucMesajAyarla(true, true, string.Format("HATA=KISIMEKLE=Kısım eklerken bir hata oluştu. Ex: {0}", ex.Message));
				return false;
			} finally {
			}
		}

		/// <summary>
		/// Credit keys are requested one-based (1 to 8). Only the first reply parameter is kept,
		/// with NULs removed, as the line "index=name".
		/// </summary>
		public bool GetOKCKrediTusBilgileri() {
			const int KREDITUSU_MAX_VALUE = 8;
			TStringList vList = new TStringList();
			int vIndexReal = 0;
			string vNameTitle = "";
			try{
				for (int i = 0; i < KREDITUSU_MAX_VALUE; i++) {
					{
						try {
							CPResponse vCpRespond = new CPResponse(Printer.GetCreditInfo(i + 1));
							SonucveCihazDurumuAyarla(vCpRespond.ErrorCode, vCpRespond.StatusCode);
							if (vCpRespond.ErrorCode == 0) {
								vIndexReal = i+1;
								vNameTitle = vCpRespond.GetNextParam().Replace("\0","");
								vList.Add(string.Format("{0}={1}", vIndexReal.ToString(), vNameTitle.ToString()));
							}
						} catch (TimeoutException) {
							SonucMesajAyarla(true, true, "HATA=KREDITUSAL=Kredi Tuşu bilgilerinin alınması işlemi zaman aşımına uğradı.");
							return false;
						} catch (Exception ex) {
							SonucMesajAyarla(true, true, string.Format("HATA=KREDITUSAL=Kredi Tuşu bilgileri alınırken bir hata oluştu. Ex: {0}", ex.Message));
							return false;
						} finally {
						}
					}
				}
				if (vList.Count > 0) {
					vList.SaveToFile(prjDosyaYollari.dosyaOKCKrediTusuListesi);
					SonucMesajAyarla(true, true, "TAMAM=KREDITUSAL=Kredi Tuşu bilgileri alındı.");
					return true;
				}else {
					SonucMesajAyarla(true, true, string.Format("HATA=KREDITUSAL=Kredi Tuşu bilgileri alınamadı. {0}: {1}", FHataKodu.ToString(), FHataKoduSTR));
					return false;
				}
			} finally {
			}
		}
		
		/// <summary>
		/// Sends the credit key code as given, with no index shift. Error 93 and other errors are
		/// handled the same way as in the other setters.
		/// </summary>
		public bool SetOKCKrediTusBilgileri(int AKrediKodu, string AKrediAdi) {
			try {
				CPResponse vCpRespond = new CPResponse(Printer.SetCreditInfo(AKrediKodu, AKrediAdi ));
				SonucveCihazDurumuAyarla(vCpRespond.ErrorCode, vCpRespond.StatusCode);
				if (FHataKodu != 0)
				{
					if (FHataKodu == 93)
						SonucMesajAyarla(true, true, "HATA=KREDITUSEKLE=ZRaporu alınmadan bu işlem gerçekleşmez.");
					else
						KisaMesajAyarla(true, string.Format("'{0}' Kredi Tuşu bilgisi eklenemedi. {1}: {2}", AKrediAdi, FHataKodu, FHataKoduSTR));
					return false;
				}

				return true;
			} catch (TimeoutException) {
				SonucMesajAyarla(true, true, "HATA=KREDITUSEKLE=Kredi Tuşu ekleme işlemi zaman aşımına uğradı.");
				return false;
			} catch (Exception ex) {
				SonucMesajAyarla(true, true, string.Format("HATA=KREDITUSEKLE=Kredi Tuşu bilgileri gönderilirken bir hata oluştu. Ex: {0}", ex.Message));
				return false;
			} finally {
			}
		}

		/// <summary>
		/// Header lines are requested zero-based over six slots and saved one-based. Slot 0 becomes
		/// "1=text", matching the minus-one shift in SetOKCFisBasligiBilgileri.
		/// </summary>
		public bool GetOKCFisBasligiBilgileri() {
			const int FISBASLIGI_MAX_VALUE = 6;
			TStringList vList = new TStringList();
			int vIndexReal = 0;
			string vNameTitle = "";
			try{
				for (int i = 0; i < FISBASLIGI_MAX_VALUE; i++) {
					{
						try {
							CPResponse vCpRespond = new CPResponse(Printer.GetLogo(i));
							SonucveCihazDurumuAyarla(vCpRespond.ErrorCode, vCpRespond.StatusCode);
							if (vCpRespond.ErrorCode == 0) {
								vIndexReal = i+1;
								vNameTitle = vCpRespond.GetNextParam().Replace("\0","");
								vList.Add(string.Format("{0}={1}", vIndexReal.ToString(), vNameTitle.ToString()));
							}
						} catch (TimeoutException) {
							SonucMesajAyarla(true, true, "HATA=FISBASLIGIAL=Fiş Başlığı bilgilerinin alınması işlemi zaman aşımına uğradı.");
							return false;
						} catch (Exception ex) {
							SonucMesajAyarla(true, true, string.Format("HATA=FISBASLIGIAL=Fiş başlığı bilgileri alınırken bir hata oluştu. Ex: {0}", ex.Message));
							return false;
						} finally {
						}
					}
				}
				if (vList.Count > 0) {
					vList.SaveToFile(prjDosyaYollari.dosyaOKCFisBasligiListesi);
					SonucMesajAyarla(true, true, "TAMAM=FISBASLIGIAL=Fiş Başlığı bilgileri alındı.");
					return true;
				}else {
					SonucMesajAyarla(true, true, string.Format("HATA=FISBASLIGIAL=Fiş Başlığı bilgileri alınamadı. {0}: {1}", FHataKodu.ToString(), FHataKoduSTR));
					return false;
				}
			} finally {
			}
		}
		
		/// <summary>
		/// Converts the one-based header number to a zero-based slot, clamped at 0. Header 1 and
		/// header 0 both write slot 0.
		/// </summary>
		public bool SetOKCFisBasligiBilgileri(int ABaslikKodu, string ABaslikAdi) {
			try {
				int vBaslikKodu = Math.Max(ABaslikKodu - 1, 0);
				CPResponse vCpRespond = new CPResponse(Printer.SetLogo(vBaslikKodu, ABaslikAdi));
				SonucveCihazDurumuAyarla(vCpRespond.ErrorCode, vCpRespond.StatusCode);
				if (FHataKodu != 0)
				{
					if (FHataKodu == 93)
						SonucMesajAyarla(true, true, "HATA=FISBASLIGIEKLE=ZRaporu alınmadan bu işlem gerçekleşmez.");
					else
						KisaMesajAyarla(true, string.Format("HATA=FISBASLIGIEKLE='{0}' Fiş Başlığı bilgisi eklenemedi. {1}: {2}", ABaslikAdi, FHataKodu, FHataKoduSTR));
					return false;
				}
				return true;
			} catch (TimeoutException) {
				SonucMesajAyarla(true, true, "HATA=FISBASLIGIEKLE=Fiş Başlığı ekleme işlemi zaman aşımına uğradı.");
				return false;
			} catch (Exception ex) {
				SonucMesajAyarla(true, true, string.Format("HATA=FISBASLIGIEKLE=Fiş başlığı bilgileri gönderilirken bir hata oluştu. Ex: {0}", ex.Message));
				return false;
			} finally {
			}
		}

		/// <summary>
		/// Scans cashier slots 0 to 9, zero-based, and saves them as "(i+1)=name=password". Only
		/// the first reply parameter is read from the device, as the cashier name.
		/// </summary>
		public bool GetOKCKasiyerBilgileri() {
			const int KASIYER_MAX_VALUE = 10;
			TStringList vList = new TStringList();
			int vIndexReal = 0;
			string vName = "";
			string vPassword = "";
			try{
				for (int i = 0; i < KASIYER_MAX_VALUE; i++) {
					{
						try {
							CPResponse vCpRespond = new CPResponse(Printer.GetCashier(i));
							SonucveCihazDurumuAyarla(vCpRespond.ErrorCode,vCpRespond.StatusCode);
							if (vCpRespond.ErrorCode == 0) {
								var vCashier = new Cashier();
								vCashier.Name = vCpRespond.GetNextParam();
								vIndexReal = i+1;
								vName = vCashier.Name.Replace("\0","");
								vPassword = vCashier.Password;
								vList.Add(string.Format("{0}={1}={2}", vIndexReal.ToString(), vName, vPassword));
							}
						} catch (TimeoutException) {
							SonucMesajAyarla(true, true, "HATA=KASIYERAL=Kasiyer bilgilerinin alınması işlemi zaman aşımına uğradı.");
							return false;
						} catch (Exception ex) {
							SonucMesajAyarla(true, true, string.Format("HATA=KASIYERAL=Kasiyer bilgileri alınırken bir hata oluştu. Ex: {0}", ex.Message));
							return false;
						} finally {
						}
					}
				}
				if (vList.Count > 0) {
					vList.SaveToFile(prjDosyaYollari.dosyaOKCKasiyerListesi);
					SonucMesajAyarla(true, true, "TAMAM=KASIYERAL=Kasiyer bilgileri alındı.");
					return true;
				}else {
					SonucMesajAyarla(true, true, string.Format("HATA=KASIYERAL=Kasiyer bilgileri alınamadı. {0}: {1}", FHataKodu.ToString(), FHataKoduSTR));
					return false;
				}
			} finally {
			}
		}
		
		/// <summary>
		/// Passes the cashier code, name and password straight to SaveCashier. When called from
		/// DigerVerilerToOKC, the password is the value returned by VeriSifreCoz.
		/// </summary>
		public bool SetOKCKasiyerBilgileri(int AKasiyerKodu, string AKasiyerAdi, string APassNormal) {
			try {
				CPResponse vCpRespond = new CPResponse(Printer.SaveCashier(AKasiyerKodu, AKasiyerAdi, APassNormal));
				SonucveCihazDurumuAyarla(vCpRespond.ErrorCode, vCpRespond.StatusCode);

				if (FHataKodu != 0)
				{
					if (FHataKodu == 93)
						SonucMesajAyarla(true, true, "HATA=KASIYEREKLE=ZRaporu alınmadan bu işlem gerçekleşmez.");
					else
						KisaMesajAyarla(true, string.Format("HATA=KASIYEREKLE='{0}' Kasiyer bilgisi eklenemedi. {1}: {2}", AKasiyerAdi, FHataKodu, FHataKoduSTR));
					return false;
				}
				return true;
			} catch (TimeoutException) {
				SonucMesajAyarla(true, true, "HATA=KASIYEREKLE=Kasiyer ekleme işlemi zaman aşımına uğradı.");
				return false;
			} catch (Exception ex) {
				SonucMesajAyarla(true, true, string.Format("HATA=KASIYEREKLE=Kasiyer bilgileri gönderilirken bir hata oluştu. Ex: {0}", ex.Message));
				return false;
			} finally {
			}
		}

		/// <summary>
		/// Maps an operation code to the label used in summary messages. Any unknown code,
		/// including null, gives "Tanımsız".
		/// </summary>
		public string GetDigerIslemAciklamasi(string AIslemKodu) {
			if(AIslemKodu == "SETKDV")
				return "KDV";
			else if(AIslemKodu == "SETKISIM")
				return "Kısım";
			else if(AIslemKodu == "SETKREDITUSU")
				return "Kredi Tuşu";
			else if(AIslemKodu == "SETFISBASLIGI")
				return "Fiş Başlığı";
			else if(AIslemKodu == "SETKASIYER")
				return "Kasiyer";
			else if(AIslemKodu == "URUNGONDER")
				return "Ürün";
			else
				return "Tanımsız";
		}
		
		/// <summary>
		/// Reads the mapping file and sends only the rows whose row code (field 0) matches the
		/// current FIslemKodu. These are 01 for VAT, 02 for departments, 03 for credit keys, 04 for
		/// header lines and 05 for cashiers. Field 1 is never read. A failed row marks the run as
		/// failed but the loop continues. Error 93 ends the run at once with false and no summary
		/// message.
		/// </summary>
		public bool DigerVerilerToOKC() {
			bool result = false;
			var vSetOKCResult = true;
			try {
				if (File.Exists(prjDosyaYollari.dosyaEslestirmeler)) {
					TStringList vStrTemp = new TStringList();
					vStrTemp.LoadFromFile(prjDosyaYollari.dosyaEslestirmeler);
					string vSatirVerisi = "";
					string vName = "";
					decimal vPrice = 0;
					int vDeger1 = 0;
					int vDeger2 = 0;
					int vDeger3 = 0;
					string vPassword = "";
					string vDecPassword = "";
					FZRaporuGerekli = false;
					MStrDigerVeriler.Text = "";
					for (int i = 0; i < vStrTemp.Count; i++) {
						{
							vSatirVerisi = vStrTemp[i].Trim();
							// Each line is trimmed and NULs are removed. Lines left empty are
							// skipped before any split.
							vSatirVerisi = vSatirVerisi.Replace("\x0", "");
							if (vSatirVerisi != "") {
								//satır kodu göre kayıt ekleme
								this.FSatirKodu = vSatirVerisi.Trim().Split(this.FAyracVirgul)[0];
								if ((FIslemKodu == "SETKDV" && FSatirKodu == "01" && !FZRaporuGerekli)) {
									// Field 2 is the one-based VAT code and field 3 is the rate. A
									// row whose fields are 01, any value, 3 and 18 sends rate 18
									// to device slot 2.
									vDeger1 = StrToIntDef(vSatirVerisi.Trim().Split(this.FAyracVirgul)[2], 0);
									vPrice = StrToDecimalDef(vSatirVerisi.Trim().Split(this.FAyracVirgul)[3], 0);
									if(!SetOKCKDVBilgileri(vDeger1, vPrice)){
										vSetOKCResult = false;
										if(FHataKodu == 93)
											return false;
									}
								} else if ((FIslemKodu == "SETKISIM" && FSatirKodu == "02" && !FZRaporuGerekli)) {
									// For departments, field 2 is the code, 3 the tax code, 4 the
									// price, 5 the weighing flag and 6 the name. Unparsable
									// numbers fall back to 0.
									vDeger1 = StrToIntDef(vSatirVerisi.Trim().Split(this.FAyracVirgul)[2], 0);
									vName = vSatirVerisi.Trim().Split(this.FAyracVirgul)[6];
									vDeger2 = StrToIntDef(vSatirVerisi.Trim().Split(this.FAyracVirgul)[3], 0);
									vPrice = StrToDecimalDef(vSatirVerisi.Trim().Split(this.FAyracVirgul)[4], 0);
									vDeger3 = StrToIntDef(vSatirVerisi.Trim().Split(this.FAyracVirgul)[5], 0);
									if (!SetOKCKisimBilgileri(vDeger1, vName, vDeger2, vPrice, vDeger3)){
										vSetOKCResult = false;
										if(FHataKodu == 93)
											return false;
									}
								} else if ((FIslemKodu == "SETKREDITUSU" && FSatirKodu == "03" && !FZRaporuGerekli)) {
									vDeger1 = StrToIntDef(vSatirVerisi.Trim().Split(this.FAyracVirgul)[2], 0);
									vName = vSatirVerisi.Trim().Split(this.FAyracVirgul)[3];
									if (!SetOKCKrediTusBilgileri(vDeger1, vName)){
										vSetOKCResult = false;
										if(FHataKodu == 93)
											return false;
									}
								} else if ((FIslemKodu == "SETFISBASLIGI" && FSatirKodu == "04" && !FZRaporuGerekli)) {
									vDeger1 = StrToIntDef(vSatirVerisi.Trim().Split(this.FAyracVirgul)[2], 0);
									vName = vSatirVerisi.Trim().Split(this.FAyracVirgul)[3];
									if (!SetOKCFisBasligiBilgileri(vDeger1, vName)){
										vSetOKCResult = false;
										if(FHataKodu == 93)
											return false;
									}
								} else if ((FIslemKodu == "SETKASIYER" && FSatirKodu == "05" && !FZRaporuGerekli)) {
									// For cashiers, field 2 is the code, 3 the name and 4 the
									// stored password. The password is passed through VeriSifreCoz
									// before it is sent.
									vDeger1 = StrToIntDef(vSatirVerisi.Trim().Split(this.FAyracVirgul)[2], 0);
									vName = vSatirVerisi.Trim().Split(this.FAyracVirgul)[3];
									vPassword = vSatirVerisi.Trim().Split(this.FAyracVirgul)[4];
									vDecPassword = VeriSifreCoz(vPassword);
									if (!SetOKCKasiyerBilgileri(vDeger1, vName, vDecPassword)){
										vSetOKCResult = false;
										if(FHataKodu == 93)
											return false;
									}
								}
							}
						}
					}
					// Reached only when no row hit error 93. The result reflects whether every
					// matching row was accepted.
					if(vSetOKCResult)
						SonucMesajAyarla(true, true, string.Format("TAMAM=GONDERIM={0} bilgilerinin ÖKC gönderimi tamamlandı.", GetDigerIslemAciklamasi(FIslemKodu)) );
					else
						SonucMesajAyarla(true, true, string.Format("HATA=GONDERIM={0} bilgilerinin bazıları gönderilemedi log ekranından inceleyiniz.", GetDigerIslemAciklamasi(FIslemKodu)) );

					result = vSetOKCResult;
				} else {
					SonucMesajAyarla(true, true, string.Format("HATA=EKSIKDOSYA=Eşleştirme dosyası bulunamadı. {0}", prjDosyaYollari.dosyaEslestirmeler));
					result = false;
				}
			} catch (Exception ex) {
				// Catches both file-read failures and rows with too few fields, reporting the
				// exception message.
				SonucMesajAyarla(true, true, string.Format("HATA=KASIYEREKLE=Eşleştirme dosyası okunurken bir hata oluştu. Ex: {0}", ex.Message));
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Uploads every row with row code "20" from the temporary product file after logging in
		/// with the active cashier. Each sent row is added to MStrUrun and to MStrUrunIndex as
		/// "plu;barcode". Both lists are saved at the end. These lists are not cleared here, so
		/// rows are appended to whatever they already hold.
		/// </summary>
		public bool UrunVerilerToOKC() {
			bool result = false;
			try {
				if (File.Exists(prjDosyaYollari.dosyaTempUrunler)) {
					bool vLoginSuccessful = false;
					// BeginUpdate is paired with EndUpdate in the finally block. It runs on every
					// exit from the inner try, including the early returns.
					this.MStrUrun.BeginUpdate();
					try {
						// If the cashier login fails, the method returns false before reading the
						// file. Because vLoginSuccessful stays false, the finally block skips the
						// second login.
						if (!KasiyerGirisi(FAktifKasiyerID, FAktifKasiyerSifresi)) {
							KisaMesajAyarla(true, "Ürün gönderimi öncesi kasiyer ayarı yapılamadı.");
							return false;
						} else {
							vLoginSuccessful = true;
							FKisaMesaj = "";
							int vCounterTemp = 0;
							TStringList vStrTemp = new TStringList();
							vStrTemp.LoadFromFile(prjDosyaYollari.dosyaTempUrunler);
							for (int i = 0; i < vStrTemp.Count; i++) {
								{
									this.FSatirVerisi = vStrTemp[i].Trim();
									this.FSatirVerisi = this.FSatirVerisi.Replace("\x0", "");
									// vCounterTemp cycles 1 to 10 and drives the progress text.
									// DoEvents lets the form repaint and process input between
									// products.
									if (vCounterTemp == 10) {
										vCounterTemp = 0;
									}
									vCounterTemp++;
									KisaMesajAyarla(false, "Ürünler ÖKC'ye gönderiliyor." + GetStringOlustur(vCounterTemp, "."));
									System.Windows.Forms.Application.DoEvents();
									if (FSatirVerisi != "") {
										this.FSatirKodu = this.FSatirVerisi.Trim().Split(this.FAyracVirgul)[0];
										if (FSatirKodu == "20") {
											int vRetgroup = StrToIntDef(FSatirVerisi.Trim().Split(this.FAyracVirgul)[1], 0);
											// Input fields in order are: 1 return group, 2 PLU
											// code, 3 weighable flag, 4 barcode, 5 PLU barcode, 6
											// department (defaulting to 1, not 0), 7 name, 8
											// price, 9 dealer code, 10 main code, 11 sub code and
											// 12 stock quantity.
											long vPluCode = StrToIntDef(FSatirVerisi.Trim().Split(this.FAyracVirgul)[2], 0);
											int vWeighable = StrToIntDef(FSatirVerisi.Trim().Split(this.FAyracVirgul)[3], 0);
											string vBarcode = FSatirVerisi.Trim().Split(this.FAyracVirgul)[4];
											string vPluBarcode = FSatirVerisi.Trim().Split(this.FAyracVirgul)[5];
											int vDepartment = StrToIntDef(FSatirVerisi.Trim().Split(this.FAyracVirgul)[6], 1);
											string vName = FSatirVerisi.Trim().Split(this.FAyracVirgul)[7];
											decimal vPrice = StrToDecimalDef(FSatirVerisi.Trim().Split(this.FAyracVirgul)[8], 0);
											string vDealerCode = FSatirVerisi.Trim().Split(this.FAyracVirgul)[9];
											string vMainCode = FSatirVerisi.Trim().Split(this.FAyracVirgul)[10];
											string vSubCode = FSatirVerisi.Trim().Split(this.FAyracVirgul)[11];
											int vStockQuantity = StrToIntDef(FSatirVerisi.Trim().Split(this.FAyracVirgul)[12], 0);
											int vSubCategory =0;
											// FKisaMesaj holds the product being sent, so the
											// catch block can name it if an exception interrupts
											// the upload.
											FKisaMesaj = string.Format("{0}: {1}({2})",vPluCode.ToString(),vName,vMainCode);
												// Only the return group, name, department, price,
												// weighable flag and PLU barcode are sent. The other
												// fields are carried unchanged into the output row.
												CPResponse vCpRespond = new CPResponse(Printer.SaveProduct(vRetgroup, vName, vDepartment, vPrice, vWeighable, vPluBarcode, 0));
												SonucveCihazDurumuAyarla(vCpRespond.ErrorCode, vCpRespond.StatusCode);


											// These error codes abort the whole upload with false.
											// Rows already added to MStrUrun are not saved on this
											// path, since saving happens only after the loop or in
											// the catch block.
											if (vCpRespond.ErrorCode == 72 || vCpRespond.ErrorCode == 92 || vCpRespond.ErrorCode == 113 || vCpRespond.ErrorCode == 114 || vCpRespond.ErrorCode == 115 || vCpRespond.ErrorCode == 116 )
											{
												KisaMesajAyarla(true, string.Format("HATA=Ürün Gönderimi={0}: {1}", FHataKodu.ToString(), FHataKoduSTR));
												return false;
											} else if (vCpRespond.ErrorCode == 0) {
													// On success, the reply's name, department, price,
													// weighable flag, barcode and subcategory overwrite
													// the local values. The saved row then mirrors the
													// device. A malformed number makes Parse throw and
													// ends the upload through the outer catch.
													var vPLU = new Product();
													vPLU.Name = vCpRespond.GetNextParam();
													vPLU.Department = Int32.Parse(vCpRespond.GetNextParam());
													vPLU.Price = Decimal.Parse(vCpRespond.GetNextParam());
													vPLU.Weighable = Int32.Parse(vCpRespond.GetNextParam());
													vPLU.Barcode = vCpRespond.GetNextParam();
													vPLU.SubCategory = Int32.Parse(vCpRespond.GetNextParam());

													vName = vPLU.Name;
													vDepartment = vPLU.Department;
													vPrice = vPLU.Price;
													vWeighable = vPLU.Weighable;
													vPluBarcode = vPLU.Barcode;
													vSubCategory = vPLU.SubCategory;
												} else {
													// Any other nonzero error still writes the row with
													// the local values, but with PLU code 0. The index
													// line then becomes "0;barcode".
													vPluCode = 0L;
												}
												// Output rows use ';' and keep the input's field
												// order, starting with the fixed row code 20.
												this.MStrUrun.Add(string.Format("20;{0};{1};{2};{3};{4};{5};{6};{7};{8};{9};{10};{11}", new string[]{
													vRetgroup.ToString(),
													vPluCode.ToString(),
													vWeighable.ToString(),
													vBarcode,
													vPluBarcode,
													vDepartment.ToString(),
													vName,
													vPrice.ToString(),
													vDealerCode,
													vMainCode,
													vSubCode,
													vStockQuantity.ToString()
												}));
												this.MStrUrunIndex.Add(string.Format("{0};{1}", vPluCode.ToString(), vBarcode));
										}
									}
								}
							}
							// Each list is saved only when it has content, so an empty run leaves
							// the existing files untouched.
							if (MStrUrun.Text != "")
							{
								MStrUrun.SaveToFile(prjDosyaYollari.dosyaUrunler);
							}
							if (MStrUrunIndex.Text != "")
							{
								MStrUrunIndex.SaveToFile(prjDosyaYollari.dosyaUrunIndex);
							}

							KisaMesajAyarla(true, "Ürünlerin gönderim işlemi tamamlandı.");
							System.Windows.Forms.MessageBox.Show("Ürünlerin gönderim işlemi tamamlandı.");
						}
						// Reached only after the loop finishes. The login-failure and abort paths
						// have already returned false.
						return true;
					} finally {
						// After a successful login, KasiyerGirisi is called again with the same
						// credentials. This happens on completion and on the error-code abort
						// alike.
						if (vLoginSuccessful)
							KasiyerGirisi(FAktifKasiyerID, FAktifKasiyerSifresi);
						this.MStrUrun.EndUpdate();
					}
				} else {
					KisaMesajAyarla(true, string.Format("Ürün dosyası bulunamadı. {0}", prjDosyaYollari.dosyaTempUrunler));
					result = false;
				}
			} catch (Exception ex) {
				// An exception saves whatever the lists hold so far, keeping the rows already
				// processed.
				if (MStrUrun.Text != "")
				{
					MStrUrun.SaveToFile(prjDosyaYollari.dosyaUrunler);
				}
				if (MStrUrunIndex.Text != "")
				{
					MStrUrunIndex.SaveToFile(prjDosyaYollari.dosyaUrunIndex);
				}
				KisaMesajAyarla(true, string.Format("Ürün gönderimi sırasında bir hata oluştu.{0}, {1}", this.FKisaMesaj, ex.Message));
				result = false;
			}
			return result;
		}
		

		#region Methods

		/// <summary>
		/// Shows FFaturaHareketToplami as the total amount and FHareketTop as the remaining amount.
		/// </summary>
		public void KalanTutarMesajAyarla()
		{
			this.KisaMesajAyarla(true, string.Format("Toplam Tutar : {0} / Kalan Tutar : {1}", this.FFaturaHareketToplami.ToString(), this.FHareketTop.ToString()));
		}
		
		/// <summary>
		/// Checks only local state, a non-null Connection and the FBaglantiDrm flag. No command is
		/// sent to the device.
		/// </summary>
		public bool CihazBaglantiTesti() {
			if (Connection != null && FBaglantiDrm)
			{
				return true;
			}
			else
				return false;
		}

		#endregion
	}
}
