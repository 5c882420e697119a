/*
 * Windows Forms handlers and helpers that send manager, report and EKU commands to a connected
 * device through ApplyCommand and show the outcome in message boxes and txtBelgeRapor. Each button
 * handler first checks that no sale or general operation is running and that a connection exists,
 * then builds a request, sends it, and on failure passes the device's error code and text to
 * OKCHataKoduBilgiAyarla before showing genelHataKodu and genelHataKoduSTR. Manager credentials go
 * from comboKasiyerID and editYoneticiSifresi into the shared ayarAktifKasiyerNo and
 * ayarYoneticiPASS fields, which GetYonetici later reads to attach a manager to X and Z report
 * requests. The EKU part binds a report list from a cached table and, when the selection changes,
 * rebuilds a panel holding only the inputs that report uses.
 */
using System;

using System.Data;

using System.Drawing;


using System.Windows.Forms;


using LanraRex.Model;
using LanraRex.Request;

using LanraRex.Response;

using Newtonsoft.Json;

namespace FennoLix

{
	public partial class MainForm : Form

	{
		#region Common

		private void btnProgramOku_Click(object sender, EventArgs e)

		{
			// Proceeds only when neither the sale flag nor the general-operation flag is set and
			// the connection flag is set; the else branch tells the two refusal causes apart by
			// checking the connection flag first, so a missing connection is reported even if the
			// device is also busy.
			if(!kontrolSatisIslemiVar && !kontrolGenelIslemVar && kontrolBaglantiVar)

			{

				try

				{
                    // Any exception from the device call is caught below and shown with its
                    // message, so the form stays usable after a communication error.
                    this.Komut_ProgramOku();
                }
				catch (Exception x)

				{

					MessageBox.Show(string.Format("Cihaz program bilgileri alınırken bir hata oluştu. Ex: {0}", x.Message));

				}

			}

			else

			{
				if(!kontrolBaglantiVar)
					MessageBox.Show("Cihaz bağlantısı yok! Öncelikle cihazla bağlantı yapınız.");
				else
					MessageBox.Show("Cihaz meşgul! Daha sonra yeniden deneyiniz.");

			}

		}

		private void btnTanimTemizle_Click(object sender, EventArgs e)
		{
			// Only empties the definition text box; nothing is sent to the device.
			txtBelgeTanim.Text = string.Empty;
		}

		private YoneticiOturumResponse Komut_YoneticiLogin(YoneticiLoginRequest request)
		{
			// A null request is answered locally with error code 100 and a generated message, so
			// the device is never contacted for it.
			if (request == null)
				return new YoneticiOturumResponse { Hata_Kodu = 100, Hata_Mesaji = GetRequestNullOlamazMesaj(ServisKomut.YoneticiLogin) };
			
			var r = this.ApplyCommand<YoneticiOturumResponse>(ServisKomut.YoneticiLogin, request);
			// ApplyCommand returns a wrapper; callers get the unwrapped OkcResponse, or null when
			// the wrapper itself is null.
			return r == null ? null : r.OkcResponse;
		}

		private ResponseBase Komut_YoneticiLogout()
		{
			// Sends the logout command with no request body and unwraps the result the same way as
			// the login helper.
			var r = this.ApplyCommand<ResponseBase>(ServisKomut.YoneticiLogout);
			return r == null ? null : r.OkcResponse;
		}

		private void btnKasiyerGirisi_Click(object sender, EventArgs e)

		{
			string TestAdi = "Yönetici giriş";
			if(!kontrolSatisIslemiVar && !kontrolGenelIslemVar && kontrolBaglantiVar)

			{

				try

				{
					// The combo index is zero-based while the manager number starts at 1, so the
					// first entry gives 1; an empty selection (index -1) stores 0.
					ayarAktifKasiyerNo = comboKasiyerID.SelectedIndex + 1;
					// These shared fields are written before the call so GetYonetici sees the same
					// number and password later when reports are requested.
					ayarYoneticiPASS = editYoneticiSifresi.Text;

					// The password is trimmed before sending, so surrounding spaces typed into the
					// box are not part of the credential.
					var resp = this.Komut_YoneticiLogin(new YoneticiLoginRequest { YoneticiKodu = ayarAktifKasiyerNo.ToNnInt32(), Sifre = ayarYoneticiPASS.Trim() });
					if (resp != null)
					{
						// Success is read from the unwrapped login response here, unlike the other
						// handlers, which read Basarili on the ApplyCommand wrapper.
						if (!resp.Basarili)
						{
							// The displayed code and text come from genelHataKodu and
							// genelHataKoduSTR, read only after OKCHataKoduBilgiAyarla has been
							// given the device's code and message.
							OKCHataKoduBilgiAyarla(resp.Hata_Kodu, resp.Hata_Mesaji);
							MessageBox.Show(string.Format("{0} işlemi yapılamadı. {1}: {2}", TestAdi, genelHataKodu.ToString(), genelHataKoduSTR));
						}
						else
							MessageBox.Show(string.Format("{0} işlemi yapıldı.", TestAdi));
					}
					else
					{
						// A null response means no answer could be unwrapped, so no error code is
						// available and only a generic failure is shown.
						MessageBox.Show(string.Format("{0} işlemi yapılamadı.", TestAdi));
					}
				}

				catch (Exception x)

				{

					MessageBox.Show(string.Format("{0} işlemi yapılırken bir hata oluştu. Ex: {1}", TestAdi, x.Message));

				}

			}

			else

			{

				if(!kontrolBaglantiVar)
					MessageBox.Show("Cihaz bağlantısı yok! Öncelikle cihazla bağlantı yapınız.");
				else
					MessageBox.Show("Cihaz meşgul! Daha sonra yeniden deneyiniz.");

			}

		}

		private void btnKasiyerCikisi_Click(object sender, EventArgs e)

		{

			string TestAdi = "Yönetici çıkış";

			if(!kontrolSatisIslemiVar && !kontrolGenelIslemVar && kontrolBaglantiVar)

			{

				try

				{
					ayarAktifKasiyerNo = comboKasiyerID.SelectedIndex + 1;
					ayarYoneticiPASS = editYoneticiSifresi.Text;

					// Calls ApplyCommand directly rather than Komut_YoneticiLogout because the
					// wrapper's Basarili is needed below.
					var resp = this.ApplyCommand<ResponseBase>(ServisKomut.YoneticiLogout);
					// Both the wrapper and its OkcResponse must be present before error details
					// can be read; otherwise only the generic failure message is shown.
					if (resp != null && resp.OkcResponse != null)
					{
						if (!resp.Basarili)
						{
							OKCHataKoduBilgiAyarla(resp.OkcResponse.Hata_Kodu, resp.OkcResponse.Hata_Mesaji);
							MessageBox.Show(string.Format("{0} işlemi yapılamadı. {1}: {2}", TestAdi, genelHataKodu.ToString(), genelHataKoduSTR));
						}
						else
							MessageBox.Show(string.Format("{0} işlemi yapıldı.", TestAdi));
					}
					else
					{
						MessageBox.Show(string.Format("{0} işlemi yapılamadı.", TestAdi));
					}
				}

				catch (Exception x)

				{

					MessageBox.Show(string.Format("{0} işlemi yapılırken bir hata oluştu. Ex: {1}", TestAdi, x.Message));

				}

			}

			else

			{

				if(!kontrolBaglantiVar)
					MessageBox.Show("Cihaz bağlantısı yok! Öncelikle cihazla bağlantı yapınız.");
				else
					MessageBox.Show("Cihaz meşgul! Daha sonra yeniden deneyiniz.");

			}

		}

		private void btnRaporProgramDokumu_Click(object sender, EventArgs e)

		{

			string TestAdi = "Cihaz program döküm";

			if(!kontrolSatisIslemiVar && !kontrolGenelIslemVar && kontrolBaglantiVar)

			{

				try

				{

					// The program dump needs no request body; success here only means the device
					// accepted the command.
					var resp = this.ApplyCommand<ReportResponse>(ServisKomut.Rapor_ProgramDokumu);
					if (resp != null && resp.OkcResponse != null)
					{
						if (!resp.Basarili)
						{
							OKCHataKoduBilgiAyarla(resp.OkcResponse.Hata_Kodu, resp.OkcResponse.Hata_Mesaji);
							MessageBox.Show(string.Format("{0} işlemi gönderilemedi. {1}: {2}", TestAdi, genelHataKodu.ToString(), genelHataKoduSTR));
						}
						else
							MessageBox.Show(string.Format("{0} işlemi gönderildi.", TestAdi));
					}
					else
					{
						MessageBox.Show(string.Format("{0} işlemi gönderilemedi.", TestAdi));
					}
				}

				catch (Exception x)

				{

					MessageBox.Show(string.Format("{0} işlemi yapılırken bir hata oluştu. Ex: {1}", TestAdi, x.Message));

				}

			}

			else

			{

				if(!kontrolBaglantiVar)
					MessageBox.Show("Cihaz bağlantısı yok! Öncelikle cihazla bağlantı yapınız.");
				else
					MessageBox.Show("Cihaz meşgul! Daha sonra yeniden deneyiniz.");

			}

		}

		/// <summary>
		/// Builds the manager credentials attached to X and Z report requests, or null when reports
		/// should be sent without them.
		/// </summary>
		private Yonetici GetYonetici()
		{
			// With the checkbox cleared, reports are requested without a manager even if
			// credentials were entered.
			if (!chkRapordaYoneticiAktif.Checked)
				return null;

			Yonetici result = new Yonetici();
			result.Kod = ayarAktifKasiyerNo.ToNnInt32();
			result.Sifre = ayarYoneticiPASS.Trim();

			// Rejects a number of 0 or less and a password that is empty after trimming; for
			// example, no combo selection stores 0 and a password of only spaces trims to empty,
			// and either yields null.
			if (result.Kod <= 0 || result.Sifre.IsNullOrEmpty())
				return null;

			return result;
		}
		
		private void btnRaporZ_Click(object sender, EventArgs e)

		{
			string TestAdi = "Z-Raporu";
			// The credentials are stored before the busy check, so they are updated even when the
			// command is refused.
			ayarAktifKasiyerNo = comboKasiyerID.SelectedIndex + 1;
			ayarYoneticiPASS = editYoneticiSifresi.Text;

			if(!kontrolSatisIslemiVar && !kontrolGenelIslemVar && kontrolBaglantiVar)

			{

				try

				{
					// Yonetici may be null here, which sends the Z report request without manager
					// credentials.
					ZReportRequest request = new ZReportRequest() { Yonetici = GetYonetici() };

					var resp = this.ApplyCommand<ReportResponse>(ServisKomut.Rapor_Z, request);
					if (resp != null && resp.OkcResponse != null)
					{
						if (!resp.Basarili)
						{
							OKCHataKoduBilgiAyarla(resp.OkcResponse.Hata_Kodu, resp.OkcResponse.Hata_Mesaji);
							MessageBox.Show(string.Format("{0} işlemi gönderilemedi. {1}: {2}", TestAdi, genelHataKodu.ToString(), genelHataKoduSTR));
						}
						else
							MessageBox.Show(string.Format("{0} işlemi gönderildi.", TestAdi));
					}
					else
					{
						MessageBox.Show(string.Format("{0} işlemi gönderilemedi.", TestAdi));
					}

				}

				catch (Exception x)

				{

					MessageBox.Show(string.Format("{0} işlemi yapılırken bir hata oluştu. Ex: {1}", TestAdi, x.Message));

				}

			}

			else

			{

				if(!kontrolBaglantiVar)
					MessageBox.Show("Cihaz bağlantısı yok! Öncelikle cihazla bağlantı yapınız.");
				else
					MessageBox.Show("Cihaz meşgul! Daha sonra yeniden deneyiniz.");

			}

		}

		private void btnRaporX_Click(object sender, EventArgs e)

		{
			string TestAdi = "X-Raporu";
			ayarAktifKasiyerNo = comboKasiyerID.SelectedIndex + 1;
			ayarYoneticiPASS = editYoneticiSifresi.Text;

			if (!kontrolSatisIslemiVar && !kontrolGenelIslemVar && kontrolBaglantiVar)

			{
				try
				{
					// Same credential handling as the Z report; the returned report text is used
					// just below.
					XReportRequest request = new XReportRequest() { Yonetici = GetYonetici() };

					var resp = this.ApplyCommand<ReportResponse>(ServisKomut.Rapor_X, request);
					// The text box is overwritten only for a successful response with non-empty
					// report text, so a failed or empty report leaves the earlier text in place.
					if (resp != null && resp.OkcResponse != null && resp.OkcResponse.Basarili && !resp.OkcResponse.RaporText.IsNullOrEmpty()) 
						txtBelgeRapor.Text = resp.OkcResponse.RaporText;
					if (resp != null && resp.OkcResponse != null)
					{
						if (!resp.Basarili)
						{
							OKCHataKoduBilgiAyarla(resp.OkcResponse.Hata_Kodu, resp.OkcResponse.Hata_Mesaji);
							MessageBox.Show(string.Format("{0} işlemi gönderilemedi. {1}: {2}", TestAdi, genelHataKodu.ToString(), genelHataKoduSTR));
						}
						else
							MessageBox.Show(string.Format("{0} işlemi gönderildi.", TestAdi));
					}
					else
					{
						MessageBox.Show(string.Format("{0} işlemi gönderilemedi.", TestAdi));
					}

				}
				catch (Exception x)
				{
					MessageBox.Show(string.Format("{0} işlemi yapılırken bir hata oluştu. Ex: {1}", TestAdi, x.Message));
				}

			}

			else

			{

				if(!kontrolBaglantiVar)
					MessageBox.Show("Cihaz bağlantısı yok! Öncelikle cihazla bağlantı yapınız.");
				else
					MessageBox.Show("Cihaz meşgul! Daha sonra yeniden deneyiniz.");

			}

		}
		

		private void btnAcikBelgeIptal_Click(object sender, EventArgs e)

		{
			bool IslemYap = false;
			// Same busy and connection guard as the other handlers, kept in a local so the refusal
			// branch comes first.
			IslemYap = !kontrolSatisIslemiVar && !kontrolGenelIslemVar && kontrolBaglantiVar;
			if (!IslemYap)

			{
				if (!kontrolBaglantiVar)
					MessageBox.Show("Cihaz bağlantısı yok! Öncelikle cihazla bağlantı yapınız.");
				else
					MessageBox.Show("Cihaz meşgul! Daha sonra yeniden deneyiniz.");

			}

			else OdemeAlinmisBelgeIptali(true, false);

		}
		
		#endregion
		
		#region EKU Test

		/// <summary>
		/// Produces one table row: the enum value for the VALUE column and its enum name for the
		/// DISPLAY column.
		/// </summary>
		private object[] GetKomutRow(ServisKomut komut)
		{
			return new object[] { komut, Enum.GetName(komut.GetType(), komut) };
		}

		/// <summary>
		/// Builds the fourteen-entry report table once and caches it in _EkuReports.
		/// </summary>
		private DataTable EkuReportsTable
		{
			get
			{
				if (_EkuReports == null)
				{
					_EkuReports = new DataTable();
					// VALUE is typed as ServisKomut so a list bound to this column can return the
					// enum through SelectedValue.
					_EkuReports.Columns.Add("VALUE", typeof(ServisKomut));
					_EkuReports.Columns.Add("DISPLAY", typeof(string));

					_EkuReports.Rows.Add(GetKomutRow(ServisKomut.Eku_FisDetaySatir));
					_EkuReports.Rows.Add(GetKomutRow(ServisKomut.Eku_FaturaDetayParaBirimi));
					_EkuReports.Rows.Add(GetKomutRow(ServisKomut.Eku_RaporOperasyonToplam));
					_EkuReports.Rows.Add(GetKomutRow(ServisKomut.Eku_RaporMaliIslemDetay));
					_EkuReports.Rows.Add(GetKomutRow(ServisKomut.Eku_RaporKisitDetay));
					_EkuReports.Rows.Add(GetKomutRow(ServisKomut.Eku_RaporStok));
					_EkuReports.Rows.Add(GetKomutRow(ServisKomut.Eku_RaporMenuDetay));
					_EkuReports.Rows.Add(GetKomutRow(ServisKomut.Eku_RaporETU));
					_EkuReports.Rows.Add(GetKomutRow(ServisKomut.Eku_RaporZAralik));
					_EkuReports.Rows.Add(GetKomutRow(ServisKomut.Eku_RaporIptalEdilenSatislar));
					_EkuReports.Rows.Add(GetKomutRow(ServisKomut.Eku_RaporIptalEdilenToplamlar));
					_EkuReports.Rows.Add(GetKomutRow(ServisKomut.Eku_RaporMenuToplam));
					_EkuReports.Rows.Add(GetKomutRow(ServisKomut.Eku_RaporStokToplam));
					_EkuReports.Rows.Add(GetKomutRow(ServisKomut.Eku_RaporToplam));
				}

				// Returns a copy, so whatever the caller does with the table (for example binding)
				// leaves the cached one unchanged.
				return _EkuReports.Copy();
			}
		}

		/// <summary>
		/// Reads the chosen report from the list, falling back to ServisKomut.UNDEF when nothing is
		/// selected or the value is neither a ServisKomut nor an int.
		/// </summary>
		private ServisKomut SelectedEkuRapor
		{
			get
			{
				if (lstEkuReports.SelectedItem != null && lstEkuReports.SelectedValue != null && (lstEkuReports.SelectedValue is ServisKomut || lstEkuReports.SelectedValue is int))
				{
					// A boxed int is accepted by the type check as well and is cast to ServisKomut
					// here.
					ServisKomut result = (ServisKomut)lstEkuReports.SelectedValue;
					return result;
				}
				else
					return ServisKomut.UNDEF;
			}
		}

		private void lstEkuReports_SelectedValueChanged(object sender, EventArgs e)
		{
			// Rebuilds only when the report actually changed, so repeated events for the same
			// selection do not clear and refill the panel.
			if (SelectedEkuRapor != LastSelectedEkuRapor)
			{
				RefreshEkuReportInputs();
			}
		}

		private void RefreshEkuReportInputs()
		{
			// Stored first so the next selection-change event compares against the report being
			// shown now.
			LastSelectedEkuRapor = SelectedEkuRapor;

			// Removing every control first means each case below only adds what its report needs;
			// reports with no case, such as UNDEF, leave the panel empty.
			flwEkuReportDynamics.Controls.Clear();

			Label[] labelList =
			{
				lblEkuTarih, lblEkuTarih1, lblEkuTarih2,
				lblEkufisNo, lblEkufisNo1, lblEkufisNo2,
				lblEkuZno, lblEkuZno1, lblEkuZno2,
				lblEkuFisBarcode
			};

			// Labels are reset on every rebuild so each one gets the same alignment and 6-pixel
			// top margin whichever cell it lands in.
			foreach (var lb in labelList)
				lb.TextAlign = ContentAlignment.MiddleLeft;

			foreach (var lb in labelList)
				lb.Margin = new Padding(0, 6, 0, 0);
			
			// Every picker is reset to the short date format because some cases switch one to a
			// date-and-time format; for example, going from Eku_RaporIptalEdilenToplamlar to
			// Eku_RaporIptalEdilenSatislar shows dteEkuTarih1 as date only again.
			dteEkuTarih.Format = DateTimePickerFormat.Short;
			dteEkuTarih1.Format = DateTimePickerFormat.Short;
			dteEkuTarih2.Format = DateTimePickerFormat.Short;

			switch (this.SelectedEkuRapor)
			{
				// This report and Eku_RaporETU take no extra inputs, so the panel stays empty for
				// them.
				case ServisKomut.Eku_FisDetaySatir:
					break;
				case ServisKomut.Eku_RaporZAralik:
					// Controls are added by column and row: labels in column 0, inputs in column
					// 1, with rows starting at 1.
					flwEkuReportDynamics.Controls.Add(lblEkuZno1, 0, 1);
					flwEkuReportDynamics.Controls.Add(spnEkuZNo1, 1, 1);
					flwEkuReportDynamics.Controls.Add(lblEkuZno2, 0, 2);
					flwEkuReportDynamics.Controls.Add(spnEkuZNo2, 1, 2);
					break;
				case ServisKomut.Eku_RaporETU:
					break;
				case ServisKomut.Eku_RaporIptalEdilenSatislar:
					flwEkuReportDynamics.Controls.Add(lblEkuTarih1, 0, 1);
					flwEkuReportDynamics.Controls.Add(dteEkuTarih1, 1, 1);
					flwEkuReportDynamics.Controls.Add(lblEkufisNo1, 0, 2);
					flwEkuReportDynamics.Controls.Add(spnEkuFisNo1, 1, 2);
					flwEkuReportDynamics.Controls.Add(lblEkuTarih2, 0, 3);
					flwEkuReportDynamics.Controls.Add(dteEkuTarih2, 1, 3);
					flwEkuReportDynamics.Controls.Add(lblEkufisNo2, 0, 4);
					flwEkuReportDynamics.Controls.Add(spnEkuFisNo2, 1, 4);
					break;
				case ServisKomut.Eku_RaporIptalEdilenToplamlar:
					// This report needs time as well as date, so both pickers switch to the
					// dd.MM.yyyy HH:mm format before being shown.
					dteEkuTarih1.Format = DateTimePickerFormat.Custom;
					dteEkuTarih1.CustomFormat = "dd.MM.yyyy HH:mm";
					dteEkuTarih2.Format = DateTimePickerFormat.Custom;
					dteEkuTarih2.CustomFormat = "dd.MM.yyyy HH:mm";
					flwEkuReportDynamics.Controls.Add(lblEkuTarih1, 0, 1);
					flwEkuReportDynamics.Controls.Add(dteEkuTarih1, 1, 1);
					flwEkuReportDynamics.Controls.Add(lblEkuTarih2, 0, 2);
					flwEkuReportDynamics.Controls.Add(dteEkuTarih2, 1, 2);
					break;
				case ServisKomut.Eku_RaporKisitDetay:
					flwEkuReportDynamics.Controls.Add(lblEkuZno1, 0, 1);
					flwEkuReportDynamics.Controls.Add(spnEkuZNo1, 1, 1);
					flwEkuReportDynamics.Controls.Add(lblEkuZno2, 0, 2);
					flwEkuReportDynamics.Controls.Add(spnEkuZNo2, 1, 2);
					break;
				case ServisKomut.Eku_RaporMaliIslemDetay:
					flwEkuReportDynamics.Controls.Add(lblEkuZno1, 0, 1);
					flwEkuReportDynamics.Controls.Add(spnEkuZNo1, 1, 1);
					flwEkuReportDynamics.Controls.Add(lblEkufisNo1, 0, 2);
					flwEkuReportDynamics.Controls.Add(spnEkuFisNo1, 1, 2);
					flwEkuReportDynamics.Controls.Add(lblEkuZno2, 0, 3);
					flwEkuReportDynamics.Controls.Add(spnEkuZNo2, 1, 3);
					flwEkuReportDynamics.Controls.Add(lblEkufisNo2, 0, 4);
					flwEkuReportDynamics.Controls.Add(spnEkuFisNo2, 1, 4);
					break;
				case ServisKomut.Eku_RaporMenuDetay:
					flwEkuReportDynamics.Controls.Add(lblEkuTarih, 0, 1);
					flwEkuReportDynamics.Controls.Add(dteEkuTarih, 1, 1);
					break;
				case ServisKomut.Eku_RaporMenuToplam:
					flwEkuReportDynamics.Controls.Add(lblEkuZno1, 0, 1);
					flwEkuReportDynamics.Controls.Add(spnEkuZNo1, 1, 1);
					flwEkuReportDynamics.Controls.Add(lblEkuZno2, 0, 2);
					flwEkuReportDynamics.Controls.Add(spnEkuZNo2, 1, 2);
					break;
				case ServisKomut.Eku_RaporOperasyonToplam:
					flwEkuReportDynamics.Controls.Add(lblEkuFisBarcode, 0, 1);
					flwEkuReportDynamics.Controls.Add(txtEkuFisBarcode, 1, 1);
					break;
				case ServisKomut.Eku_RaporStok:
					flwEkuReportDynamics.Controls.Add(lblEkuTarih, 0, 1);
					flwEkuReportDynamics.Controls.Add(dteEkuTarih, 1, 1);
					flwEkuReportDynamics.Controls.Add(lblEkufisNo, 0, 2);
					flwEkuReportDynamics.Controls.Add(spnEkuFisNo, 1, 2);
					break;
				case ServisKomut.Eku_RaporStokToplam:
					// Only this report shows dteEkuTarih with a time part; the reset above returns
					// it to date only for the other reports.
					dteEkuTarih.Format = DateTimePickerFormat.Custom;
					dteEkuTarih.CustomFormat = "dd.MM.yyyy HH:mm";
					flwEkuReportDynamics.Controls.Add(lblEkuTarih, 0, 1);
					flwEkuReportDynamics.Controls.Add(dteEkuTarih, 1, 1);
					break;
				case ServisKomut.Eku_RaporToplam:
					flwEkuReportDynamics.Controls.Add(lblEkuZno, 0, 1);
					flwEkuReportDynamics.Controls.Add(spnEkuZNo, 1, 1);
					break;
				case ServisKomut.Eku_FaturaDetayParaBirimi:
					flwEkuReportDynamics.Controls.Add(lblEkuZno, 0, 1);
					flwEkuReportDynamics.Controls.Add(spnEkuZNo, 1, 1);
					flwEkuReportDynamics.Controls.Add(lblEkufisNo, 0, 2);
					flwEkuReportDynamics.Controls.Add(spnEkuFisNo, 1, 2);
					break;
			}

			// Redraws the panel after the control set changes, then resumes its layout.
			flwEkuReportDynamics.Refresh();

			flwEkuReportDynamics.ResumeLayout();

		}
		
		private ReportResponse Komut_Rapor_X(XReportRequest request)
		{
			// A null request is replaced with a default one carrying the current manager
			// credentials, so callers may pass null.
			if (request == null)
			{
				request = new XReportRequest
				{
					Yonetici = GetYonetici()
				};
			}
			
			var resp = ApplyCommand<ReportResponse>(ServisKomut.Rapor_X, request);

			// Errors are reported to the user here, and the caller still receives the response to
			// inspect.
			if (resp != null && resp.OkcResponse != null)
			{
				if (!resp.Basarili)
				{
					OKCHataKoduBilgiAyarla(resp.OkcResponse.Hata_Kodu, resp.OkcResponse.Hata_Mesaji);
					MessageBox.Show(string.Format("Rapor alma işlemi yapılamadı. {0}: {1}", genelHataKodu.ToString(), genelHataKoduSTR));
				}
			}
			else
			{
				MessageBox.Show("Rapor alma işlemi yapılamadı.");
			}

			// Report text replaces the text box only on success with non-empty text; a failure
			// keeps the previous report visible.
			if (resp != null && resp.OkcResponse != null && resp.OkcResponse.Basarili && !resp.OkcResponse.RaporText.IsNullOrEmpty())
				txtBelgeRapor.Text = resp.OkcResponse.RaporText;

			MessageBox.Show("Rapor alma işlemi yapıldı.");
			// Returns the unwrapped response, or null when ApplyCommand returned nothing.
			return resp == null ? null : resp.OkcResponse; ;
		}

		private ReportResponse Komut_Rapor_X_opt(XReportOptRequest request)
		{
			// Same default as the plain X report: a null request gets the current manager
			// credentials from GetYonetici.
			if (request == null)
			{
				request = new XReportOptRequest
				{
					Yonetici = GetYonetici()
				};
			}

			// Identical flow to Komut_Rapor_X, but sends the Rapor_X_Opt command with its own
			// request type.
			var resp = ApplyCommand<ReportResponse>(ServisKomut.Rapor_X_Opt, request);
			
			if (resp != null && resp.OkcResponse != null)
			{
				if (!resp.Basarili)
				{
					OKCHataKoduBilgiAyarla(resp.OkcResponse.Hata_Kodu, resp.OkcResponse.Hata_Mesaji);
						MessageBox.Show(string.Format("Rapor alma işlemi yapılamadı. {0}: {1}", genelHataKodu.ToString(), genelHataKoduSTR));
				}
			}
			else
			{
				MessageBox.Show("Rapor alma işlemi yapılamadı.");
			}

			if (resp != null && resp.OkcResponse != null && resp.OkcResponse.Basarili && !resp.OkcResponse.RaporText.IsNullOrEmpty())
				txtBelgeRapor.Text = resp.OkcResponse.RaporText;

			MessageBox.Show("Rapor alma işlemi yapıldı.");
			return resp == null ? null : resp.OkcResponse; ;
		}

		private ReportResponse Komut_Eku_Rapor_Detay(EkuDetayReportRequest request)
		{
			// Unlike the X report helpers, a null request is not replaced; it is answered locally
			// with code 100 without calling the device.
			if (request == null)
				return new ReportResponse { Hata_Kodu = 100, Hata_Mesaji = GetRequestNullOlamazMesaj(ServisKomut.Eku_RaporETU) };
			
			// The detail request is sent under the Eku_RaporETU command.
			var resp = ApplyCommand<ReportResponse>(ServisKomut.Eku_RaporETU, request);
			if (resp != null && resp.OkcResponse != null)
			{
				if (!resp.Basarili)
				{
					OKCHataKoduBilgiAyarla(resp.OkcResponse.Hata_Kodu, resp.OkcResponse.Hata_Mesaji);
					MessageBox.Show(string.Format("Rapor alma işlemi yapılamadı. {0}: {1}", genelHataKodu.ToString(), genelHataKoduSTR));
				}
			}
			else
			{
				MessageBox.Show("Rapor alma işlemi yapılamadı.");
			}

			if (resp != null && resp.OkcResponse != null && resp.OkcResponse.Basarili && !resp.OkcResponse.RaporText.IsNullOrEmpty())
				txtBelgeRapor.Text = resp.OkcResponse.RaporText;

			// The success message is shown only when the device reported success, so a failed call
			// shows just the error message above.
			if (resp != null && resp.OkcResponse != null && resp.OkcResponse.Basarili) MessageBox.Show("Rapor alma işlemi yapıldı.");
			return resp == null ? null : resp.OkcResponse; ;
		}

		#endregion
	}

}
