// Jobs reached from the form (the invoice dialog, the buttons, the EKU reports), driven in-process against the stand-in.
using System;
using System.Windows.Forms;
using Xunit;

namespace FennoLix.Tests
{
    public class FormTests
    {
        /// <summary>
        /// Wraps Cihaz.Sat with a wait that pumps this thread's Windows messages through
        /// FormRun.Pump, because MainForm runs on the test thread and can only pick up the command
        /// while messages are processed. The wait ends when the answer file exists and
        /// kontrolSatisIslemiVar is false, or after 40 seconds.
        /// </summary>
        static string Sat(FormRun run, string kod, string xml)
        {
            return Cihaz.Sat(run.Erp, kod, xml, () => FormRun.Pump(() => run.Erp.Exists("entegrasyonsonuc.dat") && !run.Get<bool>("kontrolSatisIslemiVar"), 40));
        }

        [Fact]
        public void BaglantiyiYenile_ReloadsTheSettingsAndConnects()
        {
            // The settings text is appended after the SERVIS_URL line that Cihaz.Start writes, so
            // the file holds two SERVIS_URL lines. The failed connection asserted next shows that
            // the later one is used, and it points at a freed port where nothing listens. Passing
            // false keeps the constructor from waiting for a connection that cannot come.
            using (var run = new FormRun("SERVIS_URL;http://127.0.0.1:" + Cihaz.FreePort() + "/EnpGmp\r\n", false))
            {
                // The ?? keeps StartsWith off a null read while the answer file is still absent.
                Assert.True(FormRun.Pump(() => (run.Erp.Read("entegrasyonsonuc.dat") ?? "").StartsWith("HATA=BAGLANTIYOK="), 40));
                Assert.False(run.Get<bool>("kontrolBaglantiVar"));

                // Rewriting the whole file leaves a single SERVIS_URL line, now pointing at the
                // running service and ending in a slash.
                run.Erp.Write("okcayarlar.dat", "SERVIS_URL;http://127.0.0.1:" + run.Port + "/EnpGmp/\r\n");
                run.Tikla("btnAyarlariGuncelle");

                Assert.True(FormRun.Pump(() => run.Get<bool>("kontrolBaglantiVar"), 40));
                // The expected URL has no trailing slash, so the slash written above is dropped
                // when the setting is read.
                Assert.Equal("http://127.0.0.1:" + run.Port + "/EnpGmp", run.Get<string>("FServiceUrl"));
            }
        }

        [Fact]
        public void FaturaFisGonder_AnInvoiceGoesThroughTheDialog_AndCancellingItCancelsTheSale()
        {
            // FIS_LIMITI 50 is below the sale's total of 57,50, so the receipt is turned into an
            // invoice and the dialog opens.
            using (var run = new FormRun("FIS_LIMITI;50\r\n"))
            {
                // A receipt whose total reaches FIS_LIMITI becomes an invoice; the dialog takes the customer.
                int combo = -1;
                // FormRun's timer calls this on the tick after the dialog is first seen visible,
                // and clears FaturaCevabi first, so each assignment answers exactly one dialog.
                // The combo index is captured before any field is filled.
                run.FaturaCevabi = f =>
                {
                    combo = f.comboFaturaTipi.SelectedIndex;
                    f.edtAdiSoyadi.Text = "Ayşe Yılmaz";
                    f.edtAdresi.Text = "Kızılay, Ankara";
                    // The static Tikla only raises Click and does not pump; the pumping wait
                    // inside Sat carries the dialog's close and the sale to the end.
                    FormRun.Tikla(f, "btnFaturaTamam");
                };
                // Trim removes the line ending the answer file carries.
                Assert.Equal("TAMAM=TAMAM=Fatura işlemi tamamlanmıştır.", Sat(run, "FATURAFIS_GONDER", Cihaz.Fatura(run.Erp)).Trim());
                // The unedited sale gives index 0, and ERP type 3 at 62 gives index 2, so the
                // dialog maps the ERP's type onto its own list.
                Assert.Equal(0, combo);
                Assert.Contains("SAYIN: Ayşe Yılmaz", run.Erp.Printout);
                Assert.Contains("TCKN: 11111111111", run.Erp.Printout);
                Assert.Contains("FATURA   ", run.Erp.Printout);
                Assert.Contains("TOPLAM *57,50", run.Erp.Printout);

                // An e-archive invoice (ERP type 3) whose dialog is cancelled: nothing reaches the device.
                string once = run.Erp.Printout;
                run.FaturaCevabi = f =>
                {
                    combo = f.comboFaturaTipi.SelectedIndex;
                    FormRun.Tikla(f, "btnFaturaVazgec");
                };
                // Cihaz.Fatura takes replacement pairs: every occurrence of the first string
                // becomes the second, which turns the document type 0 into 3.
                string cevap = Sat(run, "FATURAFIS_GONDER", Cihaz.Fatura(run.Erp, "<NOEND_YZK_BELGE_TIPI>0<", "<NOEND_YZK_BELGE_TIPI>3<"));
                Assert.Equal("HATA=Fatura Bilgisi=Fatura kesim işleminden vazgeçtiniz.", cevap.Trim());
                Assert.Equal(2, combo);
                Assert.Equal(once, run.Erp.Printout);
                // A direct post shows 1416, the answer when no document is open, so the cancel
                // left nothing open on the device.
                Assert.Contains("\"Hata_Kodu\":1416", Cihaz.Post(run.Port, "AcikBelgeSorgu", "{}"));
            }
        }

        [Fact]
        public void ManagerAndReportButtons()
        {
            using (var run = new FormRun())
            {
                run.Tikla("btnProgramOku");
                Assert.Contains("D[1] = GIDA  K=2", run.Get<TextBox>("txtBelgeTanim").Text);
                Assert.Contains("Fiş Limiti=1400", run.Get<TextBox>("txtBelgeTanim").Text);

                // Without a manager session the device refuses with 1503. Tikla returns the
                // MessageBox texts that the timer read and closed during the click.
                Assert.Equal(new[] { "Z-Raporu işlemi gönderilemedi. 1503: Yönetici yetkisi gerekli." }, run.Tikla("btnRaporZ"));

                run.Get<TextBox>("editYoneticiSifresi").Text = "9999";
                // The login takes the password from editYoneticiSifresi: 9999 is refused with
                // 1501, and 1234 is accepted on the next line.
                Assert.Equal(new[] { "Yönetici giriş işlemi yapılamadı. 1501: Yönetici kodu veya şifresi hatalı." }, run.Tikla("btnKasiyerGirisi"));
                run.Get<TextBox>("editYoneticiSifresi").Text = "1234";
                Assert.Equal(new[] { "Yönetici giriş işlemi yapıldı." }, run.Tikla("btnKasiyerGirisi"));

                Assert.Equal(new[] { "Cihaz program döküm işlemi gönderildi." }, run.Tikla("btnRaporProgramDokumu"));
                Assert.Contains("KDV DEPARTMANLARI", run.Erp.Printout);
                Assert.Equal(new[] { "Z-Raporu işlemi gönderildi." }, run.Tikla("btnRaporZ"));
                Assert.Contains("Z RAPORU", run.Erp.Printout);
                Assert.Equal(new[] { "X-Raporu işlemi gönderildi." }, run.Tikla("btnRaporX"));
                // The X report taken after one Z report shows Z number 0002.
                Assert.Contains("Z NO: 0002", run.Get<TextBox>("txtBelgeRapor").Text);

                Assert.Equal(new[] { "Yönetici çıkış işlemi yapıldı." }, run.Tikla("btnKasiyerCikisi"));
                // The session already ended at 91, so a second logout is refused with 1502.
                Assert.Equal(new[] { "Yönetici çıkış işlemi yapılamadı. 1502: Yönetici oturumu yok." }, run.Tikla("btnKasiyerCikisi"));

                // The manager's code and password sent with the report instead of a session.
                run.Get<CheckBox>("chkRapordaYoneticiAktif").Checked = true;
                // With no session open, the Z report succeeds only because the checkbox sends the
                // manager's credentials with it.
                Assert.Equal(new[] { "Z-Raporu işlemi gönderildi." }, run.Tikla("btnRaporZ"));
                Assert.Contains("Z NO: 0002", run.Erp.Printout);
            }
        }

        [Fact]
        public void OpenDocumentCancel_Clear_HideAndShow()
        {
            using (var run = new FormRun())
            {
                Assert.Equal(new[] { "Açık belge mevcut değil." }, run.Tikla("btnAcikBelgeIptal"));

                // The document is opened straight on the device, bypassing the form, so the form's
                // cancel button has something to cancel.
                Cihaz.Post(run.Port, "BelgeBaslat", "{\"BelgeId\":\"B2\",\"BelgeTip\":0}");
                Assert.Equal(new[] { "Açık belge iptal işlemi yapıldı." }, run.Tikla("btnAcikBelgeIptal"));
                Assert.Contains("*** BELGE İPTAL ***", run.Erp.Printout);

                // The log is given text so that clearing it is observable; the concatenation at
                // 114 checks the log and the label in one assertion.
                run.Get<RichTextBox>("textboxLog").AppendText("satır\r\n");
                run.Tikla("BtnTemizle");
                Assert.Equal("", run.Get<RichTextBox>("textboxLog").Text + run.Get<Label>("labelAciklama").Text);

                // Hiding the form shows the tray icon, and the context menu item reverses both.
                // Tikla works on a menu item because it calls OnClick by reflection on whatever
                // object the field holds.
                run.Tikla("btnGizle");
                Assert.False(run.Form.Visible);
                Assert.True(run.Get<NotifyIcon>("notifyIconSatis").Visible);
                run.Tikla("ContextFormGoster");
                Assert.True(run.Form.Visible);
                Assert.False(run.Get<NotifyIcon>("notifyIconSatis").Visible);
            }
        }

        [Fact]
        public void EkuReports_EachRowSendsItsReportWithItsInputs()
        {
            using (var run = new FormRun())
            {
                // This moment is one second before the sale and is put into dteEkuTarih at 142, so
                // that input falls just before the sale's record.
                DateTime once = DateTime.Now.AddSeconds(-1);
                // The one sale gives the journal the single receipt that every report row below
                // reads.
                Assert.StartsWith("TAMAM=", Sat(run, "SATISGONDER", Cihaz.Fatura(run.Erp)));
                var liste = run.Get<ListBox>("lstEkuReports");

                // The ETU row is tried first, before any login, to show that EKU reports also need
                // the manager.
                liste.SelectedIndex = liste.FindStringExact("Eku_RaporETU");
                Assert.Equal(new[] { "Rapor alma işlemi yapılamadı. 1503: Yönetici yetkisi gerekli." }, run.Tikla("btnEkuRaporAl"));
                run.Tikla("btnKasiyerGirisi");

                // Every number input is set to 1, matching the only Z number and receipt number
                // the journal holds, both as single values and as range ends.
                foreach (string ad in new[] { "spnEkuZNo", "spnEkuZNo1", "spnEkuZNo2", "spnEkuFisNo", "spnEkuFisNo1", "spnEkuFisNo2" })
                    run.Get<NumericUpDown>(ad).Value = 1;
                // The date range runs from today's midnight to five minutes ahead, which covers
                // the sale.
                run.Get<DateTimePicker>("dteEkuTarih1").Value = DateTime.Today;
                run.Get<DateTimePicker>("dteEkuTarih2").Value = DateTime.Now.AddMinutes(5);
                run.Get<DateTimePicker>("dteEkuTarih").Value = once;
                run.Get<TextBox>("txtEkuFisBarcode").Text = "00010001";

                for (int i = 0; i < liste.Items.Count; i++)
                {
                    liste.SelectedIndex = i;
                    var mesajlar = run.Tikla("btnEkuRaporAl");
                    string rapor = run.Get<TextBox>("txtBelgeRapor").Text;
                    // The failure message carries the row's name and all messages, so a failing
                    // row can be identified.
                    Assert.True(mesajlar.Count > 0 && mesajlar[0] == "Rapor alma işlemi yapıldı.", liste.GetItemText(liste.SelectedItem) + ": " + string.Join("|", mesajlar));
                    // The ETU row reports a record count; every other row prints the receipt
                    // number.
                    Assert.Contains(liste.GetItemText(liste.SelectedItem) == "Eku_RaporETU" ? "KAYIT SAYISI: 1" : "FİŞ NO: 0001", rapor);
                }

                // The row brings its own inputs: a single Z number for the total report, and one the journal lacks.
                liste.SelectedIndex = liste.FindStringExact("Eku_RaporToplam");
                // Selecting the total row places spnEkuZNo in flwEkuReportDynamics, so the panel's
                // inputs follow the selected row.
                Assert.True(run.Get<TableLayoutPanel>("flwEkuReportDynamics").Controls.Contains(run.Get<NumericUpDown>("spnEkuZNo")));
                run.Get<NumericUpDown>("spnEkuZNo").Value = 7;
                // Z number 7 is not in the journal, so the device answers 1601.
                Assert.Equal(new[] { "Rapor alma işlemi yapılamadı. 1601: EKÜ'de kayıt bulunamadı." }, run.Tikla("btnEkuRaporAl"));
            }
        }
    }
}
