// Jobs of SolbeRix that a user reaches from its window: MainForm is created in this process and driven, and the
// dialogs it opens are answered. The program's files go to a temporary folder; the device stand-in keeps its
// files beside the test assembly.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SolbeRix.Tests
{
    internal sealed class Servis : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "solberix-" + Guid.NewGuid().ToString("N"));
        public readonly MainForm Form;
        public readonly List<string> Mesajlar = new List<string>();
        /// <summary>
        /// Returns true when it has dealt with the dialog. On false, Cevapla closes the dialog. By
        /// default every non-message-box dialog is simply closed.
        /// </summary>
        public Func<Form, bool> Cevap = f => false;
        /// <summary>
        /// A WinForms timer, so its 250 ms ticks only run while the UI thread pumps, either in
        /// Until's DoEvents or in a modal dialog's loop.
        /// </summary>
        private readonly System.Windows.Forms.Timer FCevapla = new System.Windows.Forms.Timer { Interval = 250 };
        /// <summary>
        /// Forms already seen on an earlier tick. A dialog is acted on no sooner than the tick
        /// after the one that first saw it visible. The set keeps every form it was given until
        /// Servis is disposed.
        /// </summary>
        private readonly HashSet<Form> FGorulen = new HashSet<Form>();
        private readonly string FArsiv = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "TempSatis");
        /// <summary>
        /// Records whether TempSatis existed before this run, so Dispose only removes a folder that
        /// appeared during the run.
        /// </summary>
        private readonly bool FArsivVardi;
        /// <summary>
        /// The test assembly's folder. The printout and the okc-kagit-yok paper flag are kept here,
        /// outside Dir.
        /// </summary>
        public static readonly string Cihaz = AppDomain.CurrentDomain.BaseDirectory;

        public Servis(string ayarlar = "", bool bagli = true)
        {
            FArsivVardi = Directory.Exists(FArsiv);
            Directory.CreateDirectory(Dir);
            // All seven program paths point into Dir before the form is created.
            Utility.prjDosyaYollari.dosyaAyarlar = PathOf("ayarlar.dat");
            Utility.prjDosyaYollari.dosyaEslestirmeler = PathOf("eslestirmeler.dat");
            Utility.prjDosyaYollari.dosyaIslemKodu = PathOf("okcislemkodu.dat");
            Utility.prjDosyaYollari.dosyaFatura = PathOf("fatura.xml");
            Utility.prjDosyaYollari.dosyaEntegreSonucu = PathOf("entegrasyonsonuc.dat");
            Utility.prjDosyaYollari.dosyaSatisSonucu = PathOf("satissonucu.dat");
            Utility.prjDosyaYollari.dosyaOdemeSonucu = PathOf("odemesonuc.dat");
            if (ayarlar == "")
                File.Copy(Path.Combine(Cihaz, "ayarlar.dat"), PathOf("ayarlar.dat"));
            else if (ayarlar != null)
                File.WriteAllText(PathOf("ayarlar.dat"), ayarlar);
            File.Copy(Path.Combine(ErpRunTests.DataDir, "eslestirmeler.dat"), PathOf("eslestirmeler.dat"));
            // Clears any paper-out flag left over, so each run starts with paper in. File.Delete
            // does not throw when the file is missing.
            File.Delete(Path.Combine(Cihaz, "okc-kagit-yok"));
            FCevapla.Tick += Cevapla;
            FCevapla.Start();
            Form = new MainForm();
            Form.Show();
            if (bagli)
                Assert.True(Until(() => Form.textboxLog.Text.Contains("Cihazla bağlantı kuruldu."), 20), "not connected: " + Form.textboxLog.Text);
        }

        public string PathOf(string name)
        {
            return Path.Combine(Dir, name);
        }

        public string Printout
        {
            get { string f = Path.Combine(Cihaz, "okc-printout.txt"); return File.Exists(f) ? File.ReadAllText(f) : ""; }
        }

        // Answers whatever dialog is open once it has been seen on two ticks: message boxes are noted and closed.
        private void Cevapla(object sender, EventArgs e)
        {
            // Snapshots the open forms, because closing one changes OpenForms mid-loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (f == Form || !f.Visible)
                    continue;
                // HashSet.Add returns true only the first time, so a newly seen dialog is left
                // alone on this tick.
                if (FGorulen.Add(f))
                    continue;
                // A message box is recognised by having a private instance field msgbox_text. Its
                // text is noted and the box closed. Any other dialog goes to Cevap, and is closed
                // here if Cevap returns false.
                FieldInfo metin = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (metin != null)
                {
                    Mesajlar.Add((string)metin.GetValue(f));
                    f.Close();
                }
                else if (!Cevap(f))
                    f.Close();
            }
        }

        /// <summary>
        /// Finds the first button, depth first, whose Text equals yazi exactly. First throws if
        /// there is none. Every enclosing tab page, from the innermost outwards, is brought
        /// forward, since PerformClick ignores a button that can't be selected.
        /// </summary>
        public static void Tikla(Control kap, string yazi)
        {
            Button b = Butonlar(kap).First(x => x.Text == yazi);
            for (Control c = b; c != null; c = c.Parent)
                if (c is TabPage)
                    ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            b.PerformClick();
        }

        /// <summary>
        /// Walks the controls recursively, yielding each control's buttons before going into its
        /// children. Buttons inside a Button's own Controls are found too.
        /// </summary>
        private static IEnumerable<Button> Butonlar(Control kap)
        {
            foreach (Control c in kap.Controls)
            {
                if (c is Button)
                    yield return (Button)c;
                foreach (Button b in Butonlar(c))
                    yield return b;
            }
        }

        /// <summary>
        /// Pumps messages before each check and sleeps 50 ms between checks. After the deadline it
        /// checks once more, so a condition that turned true during the last sleep still counts.
        /// </summary>
        public static bool Until(Func<bool> kosul, int saniye)
        {
            DateTime son = DateTime.Now.AddSeconds(saniye);
            while (DateTime.Now < son)
            {
                Application.DoEvents();
                if (kosul())
                    return true;
                Thread.Sleep(50);
            }
            return kosul();
        }

        // Writes the ERP's files and waits for the answer, as the timer picks the command up.
        public string Gonder(string fatura)
        {
            // The invoice is written before the code line, both in Windows-1254, so the invoice is
            // present when the timer reads the code.
            File.WriteAllText(PathOf("fatura.xml"), fatura, Encoding.GetEncoding(1254));
            File.WriteAllText(PathOf("okcislemkodu.dat"), "SATISGONDER;\r\n", Encoding.GetEncoding(1254));
            // Done means the answer file exists and the code file is gone, within 60 s.
            Assert.True(Until(() => File.Exists(PathOf("entegrasyonsonuc.dat")) && !File.Exists(PathOf("okcislemkodu.dat")), 60), "no answer");
            return File.ReadAllText(PathOf("entegrasyonsonuc.dat"), Encoding.UTF8).Trim();
        }

        public void Dispose()
        {
            // The answering timer and the form's timerSatis are both stopped before the form is
            // disposed, so neither acts on a disposed form. The paper flag is removed so that the
            // next test starts with paper.
            FCevapla.Stop();
            Form.timerSatis.Enabled = false;
            Form.Dispose();
            FCevapla.Dispose();
            File.Delete(Path.Combine(Cihaz, "okc-kagit-yok"));
            if (!FArsivVardi && Directory.Exists(FArsiv))
                Directory.Delete(FArsiv, true);
            Directory.Delete(Dir, true);
        }
    }

    public class FormTests
    {
        /// <summary>
        /// Reads a public or non-public instance field. A missing name or a value of another type
        /// makes the call throw.
        /// </summary>
        private static T Alan<T>(object o, string ad)
        {
            return (T)o.GetType().GetField(ad, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        [Fact]
        public void Connect_on_start_and_Yeniden_Baglanti_Yap()
        {
            // Starts with no settings file and without waiting, so the log first reports that the
            // settings file was not found.
            using (var s = new Servis(null, false))
            {
                TextBoxBase log = s.Form.textboxLog;
                Assert.True(Servis.Until(() => log.Text.Contains("Ayarlar dosyası bulunamadı."), 10), log.Text);

                // The device refuses: the main code's own text, not a detail looked up under its number.
                File.WriteAllText(s.PathOf("ayarlar.dat"), "CIHAZSERINO=T60000099999\r\nPCIP=192.0.2.1\r\nPORT=59000\r\n");
                // Buttons are found by their caption, so a changed caption breaks this lookup.
                Servis.Tikla(s.Form, "Yeniden Bağlantı Yap");
                Assert.True(Servis.Until(() => log.Text.Contains("Cihazla bağlantı kurulamadı. 2: Cihaz bağlantı hatası"), 30), log.Text);
                Assert.DoesNotContain("hatası(", log.Text);
                Assert.Contains("Cihaza bağlantısı kurulamadı. (Cihaz No: T60000099999)", log.Text);
                // After the failure, the first status strip item reads "Kapalı".
                Assert.Equal("Kapalı", s.Form.Controls.OfType<StatusStrip>().First().Items[0].Text);

                File.WriteAllText(s.PathOf("ayarlar.dat"), "CIHAZSERINO=T60000099999\r\nPCIP=127.0.0.1\r\nPORT=59000\r\n");
                // Each outer round clicks reconnect and waits up to 5 s for the connection line,
                // and the outer wait gives up after 20 s. A reconnect that takes more than one try
                // still passes.
                Assert.True(Servis.Until(() => { Servis.Tikla(s.Form, "Yeniden Bağlantı Yap"); return Servis.Until(() => log.Text.Contains("Cihazla bağlantı kuruldu."), 5); }, 20), log.Text);
                Assert.Contains("Cihaza bağlanıldı. (Cihaz No: T60000099999)", log.Text);
                Assert.Equal("Bağlandı", s.Form.Controls.OfType<StatusStrip>().First().Items[0].Text);
            }
        }

        [Fact]
        public void SATISGONDER_over_the_limit_closes_an_invoice_through_the_dialog()
        {
            using (var s = new Servis())
            {
                string fatura = LimitUstu("1234567890");
                string baslik = null;
                // Records the dialog's title, tax number, invoice type and slip count as it first
                // appears. It then sets an invoice number, picks the second slip count and
                // confirms. Any other dialog returns false and is closed.
                s.Cevap = f =>
                {
                    var fb = f as FaturaBilgileri;
                    if (fb == null)
                        return false;
                    baslik = fb.labelFaturaBaslik.Text + "|" + fb.edtTCVergiNo.Text + "|" + fb.comboFaturaTipi.Text + "|" + fb.comboFisSayisi.Text;
                    fb.edtFaturaNo.Text = "A123";
                    fb.comboFisSayisi.SelectedIndex = 1;
                    Servis.Tikla(fb, "Tamam");
                    return true;
                };
                Assert.Equal("TAMAM=TAMAM=Fatura işlemi satış işlemi tamamlandı.", s.Gonder(fatura));
                // The dialog opens with the invoice's VKN and slip count "1". Choosing index 1
                // prints "SLİP: 2".
                Assert.Equal("FATURA BİLGİLERİ|1234567890|Fatura işlemi|1", baslik);
                string p = s.Printout;
                Assert.Contains("FATURA BİLGİ FİŞİ NO:", p);
                Assert.Contains("TOPLAM *7000,00", p);
                Assert.Contains("FATURA NO: A123  VKN: 1234567890  SLİP: 2", p);

                // The last document button reads the invoice back from the device.
                Servis.Tikla(s.Form, "Son Belge Durumu Sorgula");
                // Matches the totals LimitUstu puts in: 7000,00 for the receipt and 6980,00 paid
                // by card.
                Assert.Equal("7000", Alan<Label>(s.Form, "labelSonBelgeFisTop").Text);
                Assert.Equal("6980", Alan<Label>(s.Form, "labelSonBelgeKKarti").Text);

                // Vazgeç in the dialog cancels the sale before the device is touched.
                int uzunluk = s.Printout.Length;
                s.Cevap = f => { Servis.Tikla(f, "Vazgeç"); return true; };
                Assert.Equal("HATA=XmlFaturaParse=Faturalı satış işlemini iptal ettiniz.", s.Gonder(fatura));
                Assert.Equal(uzunluk, s.Printout.Length);
            }
        }

        /// <summary>
        /// Passes the sample invoice's unit price, receipt total and card amount texts, each
        /// followed by a larger value, and an empty VERGI_NO followed by one holding vergiNo.
        /// 7000,00 less the 6980,00 card amount leaves 20,00.
        /// </summary>
        private static string LimitUstu(string vergiNo)
        {
            return ErpRunTests.Fatura("<NOEND_YZK_TEMEL_FIYAT>30,00", "<NOEND_YZK_TEMEL_FIYAT>6977,50",
                "<NOEND_YZK_TOPLAM_FIS>52,50", "<NOEND_YZK_TOPLAM_FIS>7000,00", "<KPB_ATUT>32,50", "<KPB_ATUT>6980,00",
                "<VERGI_NO></VERGI_NO>", "<VERGI_NO>" + vergiNo + "</VERGI_NO>");
        }

        // The register refuses the invoice's customer number: the dialog is asked again and the corrected number closes it.
        [Fact]
        public void Invoice_number_the_register_refuses_brings_the_dialog_back()
        {
            using (var s = new Servis())
            {
                // Collects the dialog's title each time it appears. A second entry means the
                // register refused the first number, and the handler then writes a ten-digit VKN.
                var basliklar = new List<string>();
                s.Cevap = f =>
                {
                    var fb = f as FaturaBilgileri;
                    if (fb == null)
                        return false;
                    basliklar.Add(fb.labelFaturaBaslik.Text);
                    if (basliklar.Count > 1)
                        fb.edtTCVergiNo.Text = "1234567890";
                    fb.edtFaturaNo.Text = "A123";
                    Servis.Tikla(fb, "Tamam");
                    return true;
                };
                Assert.Equal("TAMAM=TAMAM=Fatura işlemi satış işlemi tamamlandı.", s.Gonder(LimitUstu("12345ABCDE")));
                Assert.Equal(new[] { "FATURA BİLGİLERİ", "Hatalı fatura bilgisi. Lütfen doğru bilgi girişi yapınız." }, basliklar);
                Assert.Contains("FATURA NO: A123  VKN: 1234567890", s.Printout);
            }
        }

        [Fact]
        public void Buttons_query_the_device_check_paper_and_lock_keys()
        {
            using (var s = new Servis())
            {
                // Each query fills one label with "code: text" for the error state and one with
                // the device or sale state.
                Servis.Tikla(s.Form, "Yazarkasa Durumu Sorgula");
                Assert.Equal("0: İşlem başarılı", Alan<Label>(s.Form, "labelYKasaHataDrm").Text);
                Assert.StartsWith("1: ", Alan<Label>(s.Form, "labelYazarkasaDrm").Text);
                Servis.Tikla(s.Form, "Satış Durumu Sorgula");
                Assert.Equal("0: İşlem başarılı", Alan<Label>(s.Form, "labelSatisHataDrm").Text);
                Assert.StartsWith("0: ", Alan<Label>(s.Form, "labelSatisDrm").Text);

                Servis.Tikla(s.Form, "Kağıt Kontrol Et");
                Assert.Equal("0: İşlem başarılı - ", Alan<Label>(s.Form, "labelKagitHataDrm").Text);

                // Paper out: the prompt comes up; Vazgeç gives up and leaves the paper error shown.
                File.WriteAllText(Path.Combine(Servis.Cihaz, "okc-kagit-yok"), "");
                // Counts how many times the paper prompt was shown.
                int sorulan = 0;
                s.Cevap = f =>
                {
                    // Should the prompt come back, the paper is put in so the loop ends.
                    if (++sorulan > 1)
                        File.Delete(Path.Combine(Servis.Cihaz, "okc-kagit-yok"));
                    Servis.Tikla(f, sorulan > 1 ? "Kontrollü İşleme Devam Et" : "Vazgeç");
                    return true;
                };
                Servis.Tikla(s.Form, "Kağıt Kontrol Et");
                // Vazgeç ends the check after one prompt, and the label shows code 9 with its
                // text.
                Assert.Equal(1, sorulan);
                Assert.Equal("9: Yazıcı kağıdı yok hatası - ", Alan<Label>(s.Form, "labelKagitHataDrm").Text);

                // Paper put back: the controlled continue checks again and goes on.
                s.Cevap = f =>
                {
                    sorulan++;
                    File.Delete(Path.Combine(Servis.Cihaz, "okc-kagit-yok"));
                    Servis.Tikla(f, "Kontrollü İşleme Devam Et");
                    return true;
                };
                Servis.Tikla(s.Form, "Kağıt Kontrol Et");
                Assert.Equal(2, sorulan);
                Assert.Equal("0: İşlem başarılı - ", Alan<Label>(s.Form, "labelKagitHataDrm").Text);

                Servis.Tikla(s.Form, "Tuşları Kilitle");
                Servis.Tikla(s.Form, "Tuş Kilidini Aç");
                // Mesajlar holds only these two texts, so none of the earlier buttons in this test
                // raised a message box.
                Assert.Equal(new[] { "Cihaz tuşları kilitlendi.", "Cihaz tuş kilidi açıldı." }, s.Mesajlar);
            }
        }

        [Fact]
        public void Hide_show_from_tray_icon_and_menu_and_clear_log()
        {
            using (var s = new Servis())
            {
                NotifyIcon ikon = Alan<NotifyIcon>(s.Form, "notifyIconSatis");
                Servis.Tikla(s.Form, "Gizle");
                Assert.False(s.Form.Visible);
                Assert.True(ikon.Visible);
                // NotifyIcon has no public way to raise a double-click, so its non-public
                // OnMouseDoubleClick is invoked with a left two-click event.
                typeof(NotifyIcon).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(ikon, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
                Assert.True(s.Form.Visible);

                // Closing the window only hides it; the tray menu brings it back.
                s.Form.Close();
                Assert.False(s.Form.Visible);
                // Menu item 0 shows the program and item 1 closes it. Only item 0 is clicked.
                Assert.Equal("Programı Göster", ikon.ContextMenuStrip.Items[0].Text);
                ikon.ContextMenuStrip.Items[0].PerformClick();
                Assert.True(s.Form.Visible);
                Assert.Equal("Programı Kapat", ikon.ContextMenuStrip.Items[1].Text);

                // The log is not empty beforehand, so the clearing can be seen.
                Assert.NotEqual("", s.Form.textboxLog.Text);
                Servis.Tikla(s.Form, "Logları Temizle");
                Assert.Equal("", s.Form.textboxLog.Text);
                Assert.Equal("", s.Form.labelAciklama.Text);
            }
        }
    }
}
