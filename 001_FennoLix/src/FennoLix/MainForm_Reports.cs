/*
 * Runs journal report commands against the connected device and shows the result on the form. The
 * click handler first checks the connection and busy flags and reads the selected report. It then
 * collects the spinner, date and barcode inputs, builds the one request type that fits the
 * selection, and passes it to a matching Komut_Eku_Rapor_ method. Each of those methods sends the
 * request through ApplyCommand with its own ServisKomut value, shows failure or success in message
 * boxes, and writes any returned report text into txtBelgeRapor. The handler empties that text box
 * before the call and disables the report controls until the call returns or throws.
 */
using System;
using System.Windows.Forms;
using LanraRex.Model;
using LanraRex.Request;
using LanraRex.Response;
using Newtonsoft.Json;
using FennoLix.Services;
using System.Xml.Linq;
using System.Xml.XPath;
using FennoLix.RestApi;


namespace FennoLix
{
    public partial class MainForm : Form
    {
        #region Eku -
        /// <summary>
        /// Z-range detail report. This method and every other Komut_Eku_Rapor_ method in this
        /// region differ only in request type and ServisKomut value. Each builds no request itself
        /// and sends the given one unchanged. It returns the device payload so a caller can inspect
        /// Hata_Kodu, but the click handler below ignores the return value and relies on the
        /// message boxes and txtBelgeRapor instead.
        /// </summary>
        ReportResponse Komut_Eku_Rapor_ZDetay(EkuZDetayReportRequest request)
        {
            // A null request returns at once with Hata_Kodu 100. No device call is made and no
            // message box appears, so a caller sees code 100 here but a null return when the
            // command itself yields no response.
            if (request == null)
                return new ReportResponse() { Hata_Kodu = 100, Hata_Mesaji = GetRequestNullOlamazMesaj(ServisKomut.Eku_Rapor_ZDetay) };

            // The ServisKomut value picks the device command. The returned wrapper holds its own
            // Basarili flag plus the device payload in OkcResponse, and that payload has a
            // separate Basarili flag.
            RestApi.IApiResponse<ReportResponse> response = ApplyCommand<ReportResponse>(ServisKomut.Eku_Rapor_ZDetay, request);

            // If the wrapper or its payload is missing, only the generic failure text is shown,
            // with no error code, and the method later returns null.
            if (response != null && response.OkcResponse != null)
            {
                // This test uses the wrapper's Basarili, not the payload's. When the wrapper
                // reports success, this block shows nothing, whatever the payload says.
                if (!response.Basarili)
                {
                    // The device's code and message go to OKCHataKoduBilgiAyarla before the next
                    // line formats genelHataKodu and genelHataKoduSTR. Keep this order so the
                    // shown text is produced after this response's error has been passed on.
                    OKCHataKoduBilgiAyarla(response.OkcResponse.Hata_Kodu, response.OkcResponse.Hata_Mesaji);
                    MessageBox.Show(string.Format("Rapor alma işlemi yapılamadı. {0}: {1}", genelHataKodu.ToString(), genelHataKoduSTR));
                }
            }
            else { MessageBox.Show("Rapor alma işlemi yapılamadı."); }

            // The success branch checks only the payload's own Basarili flag and is evaluated
            // separately from the failure block above.
            if (response != null && response.OkcResponse != null && response.OkcResponse.Basarili)
            {
                // With empty report text, the box keeps whatever it held. When called from
                // btnEkuRaporAl_Click it has just been cleared, so it stays empty, yet the success
                // message still appears.
                if (!response.OkcResponse.RaporText.IsNullOrEmpty())
                    txtBelgeRapor.Text = response.OkcResponse.RaporText;

                MessageBox.Show("Rapor alma işlemi yapıldı.");
            }

            // Returns the payload, which may hold a failure code, or null when no wrapper came
            // back. It never returns the wrapper itself.
            return response != null ? response.OkcResponse : null;
        }

        /// <summary>
        /// Last-document report. The click handler builds this request with only Yonetici, so the
        /// device decides which document is reported. Flow and messages are the same as the Z-range
        /// method.
        /// </summary>
        ReportResponse Komut_Eku_Rapor_SonBelge(EkuSonBelgeReportRequest request)
        {
            // Same null guard as the other commands; the message text is built for the
            // Eku_Rapor_SonBelge command.
            if (request == null)
                return new ReportResponse() { Hata_Kodu = 100, Hata_Mesaji = GetRequestNullOlamazMesaj(ServisKomut.Eku_Rapor_SonBelge) };

            RestApi.IApiResponse<ReportResponse> response = ApplyCommand<ReportResponse>(ServisKomut.Eku_Rapor_SonBelge, request);

            if (response != null && response.OkcResponse != null)
            {
                if (!response.Basarili)
                {
                    OKCHataKoduBilgiAyarla(response.OkcResponse.Hata_Kodu, response.OkcResponse.Hata_Mesaji);

                    // The failure message has the form "…yapılamadı. {code}: {text}", using the
                    // shared fields just passed to OKCHataKoduBilgiAyarla.
                    MessageBox.Show(string.Format("Rapor alma işlemi yapılamadı. {0}: {1}", genelHataKodu.ToString(), genelHataKoduSTR));
                }
            }
            else { MessageBox.Show("Rapor alma işlemi yapılamadı."); }

            if (response != null && response.OkcResponse != null && response.OkcResponse.Basarili)
            {
                if (!response.OkcResponse.RaporText.IsNullOrEmpty())
                    txtBelgeRapor.Text = response.OkcResponse.RaporText;

                MessageBox.Show("Rapor alma işlemi yapıldı.");
            }

            return response != null ? response.OkcResponse : null;
        }

        /// <summary>
        /// Report bounded by two dates and two receipt numbers. The click handler passes both dates
        /// already cut to midnight by .Date, so only the calendar day reaches this method.
        /// </summary>
        ReportResponse Komut_Eku_Rapor_IkiTarihFisNo(EkuIkiTarihFisNoReportRequest request)
        {
            if (request == null)
                return new ReportResponse() { Hata_Kodu = 100, Hata_Mesaji = GetRequestNullOlamazMesaj(ServisKomut.Eku_Rapor_IkiTarihFisNo) };

            RestApi.IApiResponse<ReportResponse> response = ApplyCommand<ReportResponse>(ServisKomut.Eku_Rapor_IkiTarihFisNo, request);

            if (response != null && response.OkcResponse != null)
            {
                if (!response.Basarili)
                {
                    OKCHataKoduBilgiAyarla(response.OkcResponse.Hata_Kodu, response.OkcResponse.Hata_Mesaji);
                    MessageBox.Show(string.Format("Rapor alma işlemi yapılamadı. {0}: {1}", genelHataKodu.ToString(), genelHataKoduSTR));
                }
            }
            else { MessageBox.Show("Rapor alma işlemi yapılamadı."); }

            if (response != null && response.OkcResponse != null && response.OkcResponse.Basarili)
            {
                if (!response.OkcResponse.RaporText.IsNullOrEmpty())
                    txtBelgeRapor.Text = response.OkcResponse.RaporText;

                MessageBox.Show("Rapor alma işlemi yapıldı.");
            }

            return response != null ? response.OkcResponse : null;
        }

        /// <summary>
        /// Report bounded by two date-time values. Unlike the two-date receipt variant, the click
        /// handler passes the picker values with their time of day, so the range is as precise as
        /// the pickers hold.
        /// </summary>
        ReportResponse Komut_Eku_Rapor_IkiTarihSaat(EkuIkiTarihSaatReportRequest request)
        {
            if (request == null)
                return new ReportResponse() { Hata_Kodu = 100, Hata_Mesaji = GetRequestNullOlamazMesaj(ServisKomut.Eku_Rapor_IkiTarihSaat) };

            RestApi.IApiResponse<ReportResponse> response = ApplyCommand<ReportResponse>(ServisKomut.Eku_Rapor_IkiTarihSaat, request);

            if (response != null && response.OkcResponse != null)
            {
                if (!response.Basarili)
                {
                    OKCHataKoduBilgiAyarla(response.OkcResponse.Hata_Kodu, response.OkcResponse.Hata_Mesaji);
                    MessageBox.Show(string.Format("Rapor alma işlemi yapılamadı. {0}: {1}", genelHataKodu.ToString(), genelHataKoduSTR));
                }
            }
            else { MessageBox.Show("Rapor alma işlemi yapılamadı."); }

            if (response != null && response.OkcResponse != null && response.OkcResponse.Basarili)
            {
                if (!response.OkcResponse.RaporText.IsNullOrEmpty())
                    txtBelgeRapor.Text = response.OkcResponse.RaporText;

                MessageBox.Show("Rapor alma işlemi yapıldı.");
            }

            return response != null ? response.OkcResponse : null;
        }

        /// <summary>
        /// Report over a Z number range. The range comes from spnEkuZNo1 and spnEkuZNo2. The same
        /// pair also feeds the Z-range detail and Z-dump requests, so all three report the same
        /// span for the same spinner settings.
        /// </summary>
        ReportResponse Komut_Eku_Rapor_IkiZNo(EkuIkiZNoReportRequest request)
        {
            if (request == null)
                return new ReportResponse() { Hata_Kodu = 100, Hata_Mesaji = GetRequestNullOlamazMesaj(ServisKomut.Eku_Rapor_IkiZNo) };

            RestApi.IApiResponse<ReportResponse> response = ApplyCommand<ReportResponse>(ServisKomut.Eku_Rapor_IkiZNo, request);

            if (response != null && response.OkcResponse != null)
            {
                if (!response.Basarili)
                {
                    OKCHataKoduBilgiAyarla(response.OkcResponse.Hata_Kodu, response.OkcResponse.Hata_Mesaji);
                    MessageBox.Show(string.Format("Rapor alma işlemi yapılamadı. {0}: {1}", genelHataKodu.ToString(), genelHataKoduSTR));
                }
            }
            else { MessageBox.Show("Rapor alma işlemi yapılamadı."); }

            if (response != null && response.OkcResponse != null && response.OkcResponse.Basarili)
            {
                if (!response.OkcResponse.RaporText.IsNullOrEmpty())
                    txtBelgeRapor.Text = response.OkcResponse.RaporText;

                MessageBox.Show("Rapor alma işlemi yapıldı.");
            }

            return response != null ? response.OkcResponse : null;
        }

        /// <summary>
        /// Report over both a Z range and a receipt range, four bounds in total, all narrowed to
        /// ushort by the caller.
        /// </summary>
        ReportResponse Komut_Eku_Rapor_IkiZNoFisNo(EkuIkiZNoFisNoReportRequest request)
        {
            if (request == null)
                return new ReportResponse() { Hata_Kodu = 100, Hata_Mesaji = GetRequestNullOlamazMesaj(ServisKomut.Eku_Rapor_IkiZNoFisNo) };

            RestApi.IApiResponse<ReportResponse> response = ApplyCommand<ReportResponse>(ServisKomut.Eku_Rapor_IkiZNoFisNo, request);

            if (response != null && response.OkcResponse != null)
            {
                if (!response.Basarili)
                {
                    OKCHataKoduBilgiAyarla(response.OkcResponse.Hata_Kodu, response.OkcResponse.Hata_Mesaji);
                    MessageBox.Show(string.Format("Rapor alma işlemi yapılamadı. {0}: {1}", genelHataKodu.ToString(), genelHataKoduSTR));
                }
            }
            else { MessageBox.Show("Rapor alma işlemi yapılamadı."); }

            if (response != null && response.OkcResponse != null && response.OkcResponse.Basarili)
            {
                if (!response.OkcResponse.RaporText.IsNullOrEmpty())
                    txtBelgeRapor.Text = response.OkcResponse.RaporText;

                MessageBox.Show("Rapor alma işlemi yapıldı.");
            }

            return response != null ? response.OkcResponse : null;
        }

        /// <summary>
        /// Single-day report. The caller sends dteEkuTarih truncated to midnight, so any time set
        /// on the picker is dropped.
        /// </summary>
        ReportResponse Komut_Eku_Rapor_TekTarih(EkuTekTarihReportRequest request)
        {
            if (request == null)
                return new ReportResponse() { Hata_Kodu = 100, Hata_Mesaji = GetRequestNullOlamazMesaj(ServisKomut.Eku_Rapor_TekTarih) };

            RestApi.IApiResponse<ReportResponse> response = ApplyCommand<ReportResponse>(ServisKomut.Eku_Rapor_TekTarih, request);

            if (response != null && response.OkcResponse != null)
            {
                if (!response.Basarili)
                {
                    OKCHataKoduBilgiAyarla(response.OkcResponse.Hata_Kodu, response.OkcResponse.Hata_Mesaji);
                    MessageBox.Show(string.Format("Rapor alma işlemi yapılamadı. {0}: {1}", genelHataKodu.ToString(), genelHataKoduSTR));
                }
            }
            else { MessageBox.Show("Rapor alma işlemi yapılamadı."); }

            if (response != null && response.OkcResponse != null && response.OkcResponse.Basarili)
            {
                if (!response.OkcResponse.RaporText.IsNullOrEmpty())
                    txtBelgeRapor.Text = response.OkcResponse.RaporText;

                MessageBox.Show("Rapor alma işlemi yapıldı.");
            }

            return response != null ? response.OkcResponse : null;
        }

        /// <summary>
        /// Z-dump report over the spnEkuZNo1 to spnEkuZNo2 range; on success its text replaces the
        /// cleared txtBelgeRapor like the others.
        /// </summary>
        ReportResponse Komut_Eku_Rapor_ZDokum(EkuZDokumReportRequest request)
        {
            if (request == null)
                return new ReportResponse() { Hata_Kodu = 100, Hata_Mesaji = GetRequestNullOlamazMesaj(ServisKomut.Eku_Rapor_ZDokum) };

            RestApi.IApiResponse<ReportResponse> response = ApplyCommand<ReportResponse>(ServisKomut.Eku_Rapor_ZDokum, request);

            if (response != null && response.OkcResponse != null)
            {
                if (!response.Basarili)
                {
                    OKCHataKoduBilgiAyarla(response.OkcResponse.Hata_Kodu, response.OkcResponse.Hata_Mesaji);
                    MessageBox.Show(string.Format("Rapor alma işlemi yapılamadı. {0}: {1}", genelHataKodu.ToString(), genelHataKoduSTR));
                }
            }
            else { MessageBox.Show("Rapor alma işlemi yapılamadı."); }

            if (response != null && response.OkcResponse != null && response.OkcResponse.Basarili)
            {
                if (!response.OkcResponse.RaporText.IsNullOrEmpty())
                    txtBelgeRapor.Text = response.OkcResponse.RaporText;

                MessageBox.Show("Rapor alma işlemi yapıldı.");
            }

            return response != null ? response.OkcResponse : null;
        }

        /// <summary>
        /// Report looked up by receipt barcode. The barcode string is taken from txtEkuFisBarcode
        /// without trimming or checks, so an empty box still sends a request.
        /// </summary>
        ReportResponse Komut_Eku_Rapor_FisBarkod(EkuFisBarkodReportRequest request)
        {
            if (request == null)
                return new ReportResponse() { Hata_Kodu = 100, Hata_Mesaji = GetRequestNullOlamazMesaj(ServisKomut.Eku_Rapor_FisBarkod) };

            RestApi.IApiResponse<ReportResponse> response = ApplyCommand<ReportResponse>(ServisKomut.Eku_Rapor_FisBarkod, request);

            if (response != null && response.OkcResponse != null)
            {
                if (!response.Basarili)
                {
                    OKCHataKoduBilgiAyarla(response.OkcResponse.Hata_Kodu, response.OkcResponse.Hata_Mesaji);
                    MessageBox.Show(string.Format("Rapor alma işlemi yapılamadı. {0}: {1}", genelHataKodu.ToString(), genelHataKoduSTR));
                }
            }
            else { MessageBox.Show("Rapor alma işlemi yapılamadı."); }

            if (response != null && response.OkcResponse != null && response.OkcResponse.Basarili)
            {
                if (!response.OkcResponse.RaporText.IsNullOrEmpty())
                    txtBelgeRapor.Text = response.OkcResponse.RaporText;

                MessageBox.Show("Rapor alma işlemi yapıldı.");
            }

            return response != null ? response.OkcResponse : null;
        }

        /// <summary>
        /// Report for one receipt number on one day. The number comes from spnEkuFisNo, not the
        /// range spinners, and the day is the midnight of dteEkuTarih.
        /// </summary>
        ReportResponse Komut_Eku_Rapor_TarihFisNo(EkuTarihFisNoReportRequest request)
        {
            if (request == null)
                return new ReportResponse() { Hata_Kodu = 100, Hata_Mesaji = GetRequestNullOlamazMesaj(ServisKomut.Eku_Rapor_TarihFisNo) };

            RestApi.IApiResponse<ReportResponse> response = ApplyCommand<ReportResponse>(ServisKomut.Eku_Rapor_TarihFisNo, request);

            if (response != null && response.OkcResponse != null)
            {
                if (!response.Basarili)
                {
                    OKCHataKoduBilgiAyarla(response.OkcResponse.Hata_Kodu, response.OkcResponse.Hata_Mesaji);
                    MessageBox.Show(string.Format("Rapor alma işlemi yapılamadı. {0}: {1}", genelHataKodu.ToString(), genelHataKoduSTR));
                }
            }
            else { MessageBox.Show("Rapor alma işlemi yapılamadı."); }

            if (response != null && response.OkcResponse != null && response.OkcResponse.Basarili)
            {
                if (!response.OkcResponse.RaporText.IsNullOrEmpty())
                    txtBelgeRapor.Text = response.OkcResponse.RaporText;

                MessageBox.Show("Rapor alma işlemi yapıldı.");
            }

            return response != null ? response.OkcResponse : null;
        }

        /// <summary>
        /// Report at a single date-time. TarihSaat receives dteEkuTarih with its time part intact,
        /// unlike the single-day variant.
        /// </summary>
        ReportResponse Komut_Eku_Rapor_TarihSaat(EkuTarihSaatReportRequest request)
        {
            if (request == null)
                return new ReportResponse() { Hata_Kodu = 100, Hata_Mesaji = GetRequestNullOlamazMesaj(ServisKomut.Eku_Rapor_TarihSaat) };

            RestApi.IApiResponse<ReportResponse> response = ApplyCommand<ReportResponse>(ServisKomut.Eku_Rapor_TarihSaat, request);

            if (response != null && response.OkcResponse != null)
            {
                if (!response.Basarili)
                {
                    OKCHataKoduBilgiAyarla(response.OkcResponse.Hata_Kodu, response.OkcResponse.Hata_Mesaji);
                    MessageBox.Show(string.Format("Rapor alma işlemi yapılamadı. {0}: {1}", genelHataKodu.ToString(), genelHataKoduSTR));
                }
            }
            else { MessageBox.Show("Rapor alma işlemi yapılamadı."); }

            if (response != null && response.OkcResponse != null && response.OkcResponse.Basarili)
            {
                if (!response.OkcResponse.RaporText.IsNullOrEmpty())
                    txtBelgeRapor.Text = response.OkcResponse.RaporText;

                MessageBox.Show("Rapor alma işlemi yapıldı.");
            }

            return response != null ? response.OkcResponse : null;
        }

        /// <summary>
        /// Report for one Z number taken from spnEkuZNo.
        /// </summary>
        ReportResponse Komut_Eku_Rapor_ZNo(EkuZNoReportRequest request)
        {
            if (request == null)
                return new ReportResponse() { Hata_Kodu = 100, Hata_Mesaji = GetRequestNullOlamazMesaj(ServisKomut.Eku_Rapor_ZNo) };


            // Any exception thrown from ApplyCommand propagates out of this method; from the click
            // handler it lands in the catch there, which shows ex.Message.
            RestApi.IApiResponse<ReportResponse> response = ApplyCommand<ReportResponse>(ServisKomut.Eku_Rapor_ZNo, request);

            if (response != null && response.OkcResponse != null)
            {
                if (!response.Basarili)
                {
                    OKCHataKoduBilgiAyarla(response.OkcResponse.Hata_Kodu, response.OkcResponse.Hata_Mesaji);
                    MessageBox.Show(string.Format("Rapor alma işlemi yapılamadı. {0}: {1}", genelHataKodu.ToString(), genelHataKoduSTR));
                }
            }
            else { MessageBox.Show("Rapor alma işlemi yapılamadı."); }

            if (response != null && response.OkcResponse != null && response.OkcResponse.Basarili)
            {
                if (!response.OkcResponse.RaporText.IsNullOrEmpty())
                    txtBelgeRapor.Text = response.OkcResponse.RaporText;

                MessageBox.Show("Rapor alma işlemi yapıldı.");
            }

            return response != null ? response.OkcResponse : null;
        }

        /// <summary>
        /// Report for one receipt inside one Z. Both values come from the single spinners spnEkuZNo
        /// and spnEkuFisNo.
        /// </summary>
        ReportResponse Komut_Eku_Rapor_ZNoFisNo(EkuZNoFisNoReportRequest request)
        {
            if (request == null)
                return new ReportResponse() { Hata_Kodu = 100, Hata_Mesaji = GetRequestNullOlamazMesaj(ServisKomut.Eku_Rapor_ZNoFisNo) };


            // As with every command here, the outcome reaches the user only through message boxes
            // and txtBelgeRapor; the returned payload is the only value left for the caller.
            RestApi.IApiResponse<ReportResponse> response = ApplyCommand<ReportResponse>(ServisKomut.Eku_Rapor_ZNoFisNo, request);

            if (response != null && response.OkcResponse != null)
            {
                if (!response.Basarili)
                {
                    OKCHataKoduBilgiAyarla(response.OkcResponse.Hata_Kodu, response.OkcResponse.Hata_Mesaji);
                    MessageBox.Show(string.Format("Rapor alma işlemi yapılamadı. {0}: {1}", genelHataKodu.ToString(), genelHataKoduSTR));
                }
            }
            else { MessageBox.Show("Rapor alma işlemi yapılamadı."); }

            if (response != null && response.OkcResponse != null && response.OkcResponse.Basarili)
            {
                if (!response.OkcResponse.RaporText.IsNullOrEmpty())
                    txtBelgeRapor.Text = response.OkcResponse.RaporText;

                MessageBox.Show("Rapor alma işlemi yapıldı.");
            }

            return response != null ? response.OkcResponse : null;
        }

        /// <summary>
        /// Handles the report button. A report is sent only if the device is connected and neither
        /// a sale nor a general operation is running. At most one request is built per click, and
        /// the controls are re-enabled in every path once the try block starts.
        /// </summary>
        private void btnEkuRaporAl_Click(object sender, EventArgs e)
        {
            // Clears the previous report first, so a failed or empty result leaves the box blank
            // rather than showing stale text.
            txtBelgeRapor.Text = string.Empty;

            bool Kontrol = false;

            // Kontrol is true only when all three conditions hold. For example, connected with a
            // sale in progress gives false and shows the busy message.
            Kontrol = (!kontrolSatisIslemiVar && !kontrolGenelIslemVar && kontrolBaglantiVar);

            if (!Kontrol)
            {
                // The missing-connection message takes precedence: with no connection it is shown
                // even if an operation is also running.
                if (!kontrolBaglantiVar)
                    MessageBox.Show("Cihaz bağlantısı yok! Öncelikle cihazla bağlantı yapınız.");
                else
                    MessageBox.Show("Cihaz meşgul! Daha sonra yeniden deneyiniz.");

                // Returning here leaves the controls untouched, because they have not yet been
                // disabled.
                return;
            }

            
            // ServisKomut.UNDEF means no report is selected. The method returns before the controls
            // are disabled, so nothing needs to be re-enabled.
            ServisKomut ecr = SelectedEkuRapor;

            if (ecr == ServisKomut.UNDEF)
            {
                MessageBox.Show("Lütfen rapor seçimi yapınız.");

                return;
            }

            try
            {
                // Disabling the list, the dynamic input panel and the button blocks a second click
                // or a changed selection while the command runs. The finally block undoes this.
                lstEkuReports.Enabled = false;
                flwEkuReportDynamics.Enabled = false;
                btnEkuRaporAl.Enabled = false;

                int zNo,ZNo1,ZNo2,FisNo,FisNo1,FisNo2;
                // In this declaration the DateTime.Now.Date initializer binds only to tarih2;
                // tarih and tarih1 stay unassigned until set from the pickers below.
                DateTime tarih, tarih1, tarih2 = DateTime.Now.Date;

                // The barcode text is read before the switch for every report type, but only the
                // barcode case sends it.
                string fisBarkodNo = txtEkuFisBarcode.Text;

                #region - Değerlerin Alınması -

                // Single-value spinners (spnEkuZNo, spnEkuFisNo) feed single-value reports. The
                // numbered pairs feed the range reports, so which spinners matter depends on the
                // selected report.
                zNo = Extensions.ToNnInt32(spnEkuZNo.Value);
                ZNo1 = Extensions.ToNnInt32(spnEkuZNo1.Value);
                ZNo2 = Extensions.ToNnInt32(spnEkuZNo2.Value);

                FisNo = Extensions.ToNnInt32(spnEkuFisNo.Value);
                FisNo1 = Extensions.ToNnInt32(spnEkuFisNo1.Value);
                FisNo2 = Extensions.ToNnInt32(spnEkuFisNo2.Value);

                tarih = dteEkuTarih.Value;
                tarih1 = dteEkuTarih1.Value;
                tarih2 = dteEkuTarih2.Value;

                #endregion

                // SelectedEkuRapor is read again here instead of using ecr. Each list row is the
                // case label above the report it selects. A selection that matches no case sends
                // nothing and shows no message.
                switch (SelectedEkuRapor)
                {
                    case ServisKomut.Eku_RaporETU:
                    case ServisKomut.Eku_Rapor_Detay:
                        // This request carries only Yonetici; none of the spinner, date or barcode
                        // values read above are sent.
                        EkuDetayReportRequest rkd = new EkuDetayReportRequest()
                        {
                            Yonetici = GetYonetici()
                        };

                        Komut_Eku_Rapor_Detay(rkd);
                        break;
                    case ServisKomut.Eku_RaporKisitDetay:
                    case ServisKomut.Eku_Rapor_ZDetay:
                        // Spinner values are narrowed with (ushort). In C#'s default unchecked
                        // context, values past 65535 wrap; for example 70000 becomes 70000 − 65536
                        // = 4464, and −1 becomes 65535.
                        EkuZDetayReportRequest rkzdet = new EkuZDetayReportRequest()
                        {
                            Yonetici = GetYonetici(),
                            IlkZNo = (ushort)ZNo1,
                            SonZNo = (ushort)ZNo2
                        };

                        Komut_Eku_Rapor_ZDetay(rkzdet);
                        break;
                    case ServisKomut.Eku_FisDetaySatir:
                    case ServisKomut.Eku_Rapor_SonBelge:
                        EkuSonBelgeReportRequest rksbel = new EkuSonBelgeReportRequest()
                        {
                            Yonetici = GetYonetici()
                        };

                        Komut_Eku_Rapor_SonBelge(rksbel);
                        break;
                    case ServisKomut.Eku_RaporIptalEdilenSatislar:
                    case ServisKomut.Eku_Rapor_IkiTarihFisNo:
                        // Both dates pass through .Date. A picker showing 14:35 on a given day
                        // sends that day at 00:00, and the receipt numbers narrow the range
                        // further.
                        EkuIkiTarihFisNoReportRequest rkitfs = new EkuIkiTarihFisNoReportRequest()
                        {
                            Yonetici = GetYonetici(),
                            IlkFisNo = (ushort)FisNo1,
                            SonFisNo = (ushort)FisNo2,
                            IlkTarih = tarih1.Date,
                            SonTarih = tarih2.Date
                        };

                        Komut_Eku_Rapor_IkiTarihFisNo(rkitfs);
                        break;
                    case ServisKomut.Eku_RaporIptalEdilenToplamlar:
                    case ServisKomut.Eku_Rapor_IkiTarihSaat:
                        // Here the full picker values are sent, so ranges such as 09:00 to 17:30
                        // on the chosen days keep their times.
                        EkuIkiTarihSaatReportRequest rkidsat = new EkuIkiTarihSaatReportRequest()
                        {
                            Yonetici = GetYonetici(),
                            IlkTarih = tarih1,
                            SonTarih = tarih2
                        };

                        Komut_Eku_Rapor_IkiTarihSaat(rkidsat);
                        break;
                    case ServisKomut.Eku_RaporZAralik:
                    case ServisKomut.Eku_Rapor_IkiZNo:
                        EkuIkiZNoReportRequest rkizno = new EkuIkiZNoReportRequest()
                        {
                            Yonetici = GetYonetici(),
                            IlkZNo = (ushort)ZNo1,
                            SonZNo = (ushort)ZNo2
                        };

                        Komut_Eku_Rapor_IkiZNo(rkizno);
                        break;
                    case ServisKomut.Eku_RaporMaliIslemDetay:
                    case ServisKomut.Eku_Rapor_IkiZNoFisNo:
                        // All four range bounds are sent together. No check here that the first
                        // bound is below the second, so the device receives them as entered.
                        EkuIkiZNoFisNoReportRequest rkiznofs = new EkuIkiZNoFisNoReportRequest()
                        {
                            Yonetici = GetYonetici(),
                            IlkFisNo = (ushort)FisNo1,
                            SonFisNo = (ushort)FisNo2,
                            IlkZNo = (ushort)ZNo1,
                            SonZNo = (ushort)ZNo2
                        };

                        Komut_Eku_Rapor_IkiZNoFisNo(rkiznofs);
                        break;
                    case ServisKomut.Eku_RaporMenuDetay:
                    case ServisKomut.Eku_Rapor_TekTarih:
                            // Only the first date picker is used for this report; tarih1 and
                            // tarih2 are ignored.
                            EkuTekTarihReportRequest rktar = new EkuTekTarihReportRequest()
                            {
                                Yonetici = GetYonetici(),
                                Tarih = tarih.Date
                            };

                            Komut_Eku_Rapor_TekTarih(rktar);
                        break;
                    case ServisKomut.Eku_RaporMenuToplam:
                    case ServisKomut.Eku_Rapor_ZDokum:
                        EkuZDokumReportRequest rkzdok = new EkuZDokumReportRequest()
                        {
                            Yonetici = GetYonetici(),
                            IlkZNo = (ushort)ZNo1,
                            SonZNo = (ushort)ZNo2
                        };

                        Komut_Eku_Rapor_ZDokum(rkzdok);
                        break;
                    case ServisKomut.Eku_RaporOperasyonToplam:
                    case ServisKomut.Eku_Rapor_FisBarkod:
                        // The barcode string goes in as typed, with no conversion or length check.
                        EkuFisBarkodReportRequest rkfsbar = new EkuFisBarkodReportRequest()
                        {
                            Yonetici = GetYonetici(),
                            Barkod = fisBarkodNo
                        };

                        Komut_Eku_Rapor_FisBarkod(rkfsbar);
                        break;
                    case ServisKomut.Eku_RaporStok:
                    case ServisKomut.Eku_Rapor_TarihFisNo:
                        // FisNo here is the single receipt spinner, narrowed to ushort like the
                        // range values, paired with the midnight of dteEkuTarih.
                        EkuTarihFisNoReportRequest rktarfs = new EkuTarihFisNoReportRequest()
                        {
                            Yonetici = GetYonetici(),
                            FisNo = (ushort)FisNo,
                            Tarih = tarih.Date
                        };

                        Komut_Eku_Rapor_TarihFisNo(rktarfs);
                        break;
                    case ServisKomut.Eku_RaporStokToplam:
                    case ServisKomut.Eku_Rapor_TarihSaat:
                        EkuTarihSaatReportRequest rktarsat = new EkuTarihSaatReportRequest()
                        {
                            Yonetici = GetYonetici(),
                            TarihSaat = tarih
                        };

                        Komut_Eku_Rapor_TarihSaat(rktarsat);
                        break;
                    case ServisKomut.Eku_RaporToplam:
                    case ServisKomut.Eku_Rapor_ZNo:
                        // Only the single Z spinner is used; the Z range spinners are ignored for
                        // this report.
                        EkuZNoReportRequest rkzno = new EkuZNoReportRequest()
                        {
                            Yonetici = GetYonetici(),
                            ZNo = (ushort)zNo
                        };

                        Komut_Eku_Rapor_ZNo(rkzno);
                        break;
                    case ServisKomut.Eku_FaturaDetayParaBirimi:
                    case ServisKomut.Eku_Rapor_ZNoFisNo:
                        // Z number and receipt number both come from the single spinners, so the
                        // range spinners have no effect on this request.
                        EkuZNoFisNoReportRequest rkznofs = new EkuZNoFisNoReportRequest()
                        {
                            Yonetici = GetYonetici(),
                            ZNo = (ushort)zNo,
                            FisNo = (ushort)FisNo
                        };

                        Komut_Eku_Rapor_ZNoFisNo(rkznofs);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from building a request or from the command methods end here. The
                // user sees the exception message, and the finally block still re-enables the
                // controls.
                MessageBox.Show(string.Format("Rapor alma işlemi yapılırken bir hata oluştu. Ex: {0}", ex.Message));
            }
            finally
            {
                // Runs after success, failure, an exception, or a selection that matched no case,
                // so the controls are never left disabled once the try block has started.
                lstEkuReports.Enabled = true;
                flwEkuReportDynamics.Enabled = true;
                btnEkuRaporAl.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// Releases the components container only on explicit disposal; on finalizer calls it skips
        /// it, and base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Null check covers a form that never created the components container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
