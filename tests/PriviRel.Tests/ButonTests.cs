/*
 * Presses the main form's buttons and fires its timers by reflection, then checks the register's
 * screen, the printout and the message boxes, which Kasa collects into Mesajlar in the order they
 * appear. The tests cover cashier login, cancelling an open sale, the X, Z and date-range reports,
 * and the window's own show, hide and close handling. The last test builds Kasa without the
 * activation shortcut so the form's own start runs. It then sets the connection fields by hand to
 * reach the sales-mode timer.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Edata.Floppy.DataModel;
using Xunit;

namespace ProgramTests
{
    public class ButonTests
    {
        private static readonly EventArgs Bos = EventArgs.Empty;

        [Fact]
        public void KasiyerGirisi_SetModundanSatisEkraninaGecer_YanlisSifreReddedilir()
        {
            using (Kasa k = new Kasa())
            {
                // The second cashier entry with password 2222 and manager password 1234 is
                // accepted, and the register goes to the sales screen.
                k.Kontrol<ComboBox>("comboKasiyerID").SelectedIndex = 1;
                k.Kontrol<TextBox>("editKasiyerSifresi").Text = "2222";
                k.Kontrol<TextBox>("editYoneticiSifresi").Text = "1234";
                k.Cagir("BtnKasiyerGirisiClick", null, Bos);
                Assert.Equal(ENUM_SCREEN.ENUM_SCREEN_SALES, k.Ekran);
                k.Kontrol<TextBox>("editKasiyerSifresi").Text = "2222";
                k.Kontrol<TextBox>("editYoneticiSifresi").Text = "0000";
                // The first of these two presses fails on manager password 0000 with 102. That
                // attempt leaves the cashier password box empty, so the second press only asks for
                // a password, as the third message shows.
                k.Cagir("BtnKasiyerGirisiClick", null, Bos);
                k.Cagir("BtnKasiyerGirisiClick", null, Bos);
                Assert.Equal(new[] { "Satış Modu/Kasiyer giriş işlemi başarılı.", "Satış Modu/Kasiyer girişi yapılamadı. 102: Şifre hatalı. ",
                    "Lütfen kasiyer şifresini belirtiniz." }, k.Mesajlar);
            }
        }

        [Fact]
        public void SatisTamamlaIptal_AcikBelgeyiIptalEder()
        {
            using (Kasa k = new Kasa())
            {
                // Payment type 7 has no line in Komut's default mapping, so the sale stops at
                // payments with its receipt still open. The cancel button then voids that receipt
                // without showing a message box.
                Assert.Equal("HATA=XMLSatisOdemeIslemleri=Çek ÖKC ödeme kodu geçersiz.", k.Komut("FATURAFIS_GONDER;0;;", Kasa.Fatura(10, new[] { "1;ELMA;1;10" }, new[] { "7;10" })));
                Assert.True(k.AcikBelgeVar);
                k.Cagir("BtnSatisTamamlaIptalClick", null, Bos);
                Assert.False(k.AcikBelgeVar);
                Assert.Contains("*** BELGE İPTAL EDİLDİ ***", Kasa.Printout);
                Assert.Empty(k.Mesajlar);
            }
        }

        [Fact]
        public void RaporAl_XZVeTariheGoreMaliHafiza_HataliTarihVeAcikBelgeReddedilir()
        {
            using (Kasa k = new Kasa())
            {
                k.Kontrol<RadioButton>("radioXRaporu").Checked = true;
                k.Cagir("BtnRaporAlClick", null, Bos);
                Assert.Contains("X RAPORU", Kasa.Printout);
                // With PLU numbers chosen, the two number boxes bound the report; here 3 and 7
                // appear in its heading.
                k.Kontrol<RadioButton>("radioXRaporPluNo").Checked = true;
                k.Kontrol<NumericUpDown>("numStartNo").Value = 3;
                k.Kontrol<NumericUpDown>("numFinishNo").Value = 7;
                k.Cagir("BtnRaporAlClick", null, Bos);
                Assert.Contains("X PLU RAPORU 3-7", Kasa.Printout);
                k.Kontrol<RadioButton>("radioZRaporu").Checked = true;
                k.Cagir("BtnRaporAlClick", null, Bos);
                Assert.Contains("Z RAPORU", Kasa.Printout);
                k.Kontrol<RadioButton>("radioZRaporTarih").Checked = true;
                // A range from yesterday to tomorrow gives the fiscal memory report. The same day
                // at both ends is refused further down, since the start must be earlier than the
                // finish.
                k.Kontrol<DateTimePicker>("numStartTarihi").Value = DateTime.Now.AddDays(-1);
                k.Kontrol<DateTimePicker>("numFinishTarihi").Value = DateTime.Now.AddDays(1);
                k.Cagir("BtnRaporAlClick", null, Bos);
                Assert.Contains("MALİ HAFIZA RAPORU", Kasa.Printout);
                k.Kontrol<DateTimePicker>("numFinishTarihi").Value = k.Kontrol<DateTimePicker>("numStartTarihi").Value;
                k.Cagir("BtnRaporAlClick", null, Bos);
                // With a receipt open, the Z report's mode change fails with 105, which is the
                // last message.
                k.Komut("BELGE_BASLAT;0;;");
                k.Kontrol<RadioButton>("radioZRaporu").Checked = true;
                k.Cagir("BtnRaporAlClick", null, Bos);
                Assert.Equal(new[] { "Rapor alma İsteği gönderildi.", "Rapor alma İsteği gönderildi.", "Rapor alma İsteği gönderildi.", "Rapor alma İsteği gönderildi.",
                    "Başlangıç Z-Tarihi  Bitiş Z-Tarihiinden küçük olmalıdır.", "Mod değiştirme işlemi yapılamadı. 105: Açık belge var." }, k.Mesajlar);
            }
        }

        [Fact]
        public void Pencere_AcilistaBaglanir_GizleGosterTemizleKapatVeSatisEkraninaDonus()
        {
            // With false, m_xFloppy and the connection flags stay as the form sets them. Show
            // therefore runs the program's own connection attempt, which fails at the licence and
            // answers HATA=BAGLANTIYOK.
            using (Kasa k = new Kasa(Kasa.Ayarlar, false))
            {
                // The program's own start turns a "." culture into the comma one the ERP writes its amounts in.
                Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
                k.Form.Show();
                // DoEvents pumps the message loop so the form's start and its timers run while
                // Until polls for the answer file.
                Assert.True(ErpFolder.Until(() => { Application.DoEvents(); return k.Oku("entegrasyonsonuc.dat") != null; }, 20));
                Assert.Equal("HATA=BAGLANTIYOK=Cihazla bağlantı kurulamadı. 101: Lisans etkinleştirilemedi.", k.Oku("entegrasyonsonuc.dat"));
                Assert.Equal("Kapalı", ((ToolStripStatusLabel)k.Get("StatusLabel0")).Text);

                k.Cagir("BtnGizleClick", null, Bos);
                Assert.False(k.Form.Visible);
                k.Cagir("ContextFormGosterClick", null, Bos);
                Assert.True(k.Form.Visible);
                // Closing hides the window rather than disposing it, and the tray icon's double
                // click shows it again.
                k.Form.Close();
                Assert.False(k.Form.Visible);
                Assert.False(k.Form.IsDisposed);
                k.Cagir("NotifyIconSatisMouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.True(k.Form.Visible);
                k.Form.textboxLog.Text = "x";
                k.Cagir("BtnTemizleClick", null, Bos);
                Assert.Equal("", k.Form.textboxLog.Text + k.Form.labelAciklama.Text);
                // While a sale is marked in progress, both close paths are refused, each with the
                // same busy message box.
                k.Set("kontrolSatisIslemiVar", true);
                k.Cagir("ContextFormKapatClick", null, Bos);
                k.Cagir("BtnKapatClick", null, Bos);
                Assert.Equal(new[] { "Cihaz meşgul! Fiş işlemi yapılmakta", "Cihaz meşgul! Fiş işlemi yapılmakta" }, k.Mesajlar);

                // Past the activation: the 2 s timer takes the register back to the sales screen.
                k.Set("kontrolSatisIslemiVar", false);
                k.Set("m_xFloppy", k.Cihaz);
                k.Set("kontrolBaglantiVar", true);
                // The SDK is put on the X-report screen. The first tick leaves it there while
                // GetOKCDurumu answers true; only the second tick brings back the sales screen.
                k.Cihaz.bEnterXScreen(1, "1234", "1234");
                k.Cagir("TimerSatisModuTick", null, Bos);
                Assert.Equal(ENUM_SCREEN.ENUM_SCREEN_X_REPORT, k.Ekran);
                Assert.True((bool)k.Cagir("GetOKCDurumu"));
                k.Cagir("TimerSatisModuTick", null, Bos);
                Assert.Equal(ENUM_SCREEN.ENUM_SCREEN_SALES, k.Ekran);
                // Amounts keep the ERP's comma: 84,00 paid on a 54,00 sale prints 30.00 change,
                // which needs the culture that the form set at start.
                Assert.Equal("TAMAM=TAMAM=Fiş işlemi tamamlandı.", k.Komut("FATURAFIS_GONDER;0;;", Kasa.Fatura(54, new[] { "1;ELMA;1;54,00" }, new[] { "3;84,00" })));
                Assert.Matches(@"PARA ÜSTÜ\s+30\.00", Kasa.Printout);
            }
        }
    }
}
