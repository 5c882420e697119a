// The buttons of the main form, driven in this process: the form's exchange files point at a temp folder, it
// connects to the device stand-in as on start, each handler runs as its click does, and message boxes are read and
// closed as they open.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Arcelik.Okc.External;
using EvreTec;
using ProgramTests;
using Xunit;

namespace EvreTec008.Tests
{
    public class FormTests : IDisposable
    {
        /// <summary>
        /// Binding flags for MainForm's private instance fields and handlers, and for the message
        /// box form's private text field.
        /// </summary>
        const BindingFlags Ozel = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// A single printout beside the test binaries; test parallelization is off for the
        /// assembly, so the constructor and Dispose can each delete it without another test reading
        /// it at the same time.
        /// </summary>
        static readonly string Printout = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "okc-printout.txt");
        /// <summary>
        /// A fresh folder per test instance; the "N" format gives 32 hex digits with no dashes.
        /// </summary>
        readonly string FDir = Path.Combine(Path.GetTempPath(), "evretec008-" + Guid.NewGuid().ToString("N"));
        readonly MainForm FForm;

        public FormTests()
        {
            Directory.CreateDirectory(FDir);
            // Each public static field of prjDosyaYollari is pointed into FDir, keeping only its
            // file name. Backslashes become slashes first, so GetFileName finds the name where the
            // backslash is no separator: "a\b\x.dat" gives "a/b/x.dat", then "x.dat", then
            // FDir/x.dat.
            foreach (FieldInfo f in typeof(MainForm.prjDosyaYollari).GetFields(BindingFlags.Public | BindingFlags.Static))
                f.SetValue(null, Path.Combine(FDir, Path.GetFileName(((string)f.GetValue(null)).Replace('\\', '/'))));
            // This runs after the redirect, so dosyaAyarlar already names the copy inside FDir.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "okcayarlar.dat"), MainForm.prjDosyaYollari.dosyaAyarlar);
            File.Delete(Printout);
            // The form is built only after the paths are changed, so it reads and writes the temp
            // folder.
            FForm = new MainForm();
            FForm.FormValuesObjeAyarla();
            // The wait pumps messages until FBaglantiDrm is set and FGenelIslemVar is clear, so no
            // test starts while the form reports work in progress.
            Assert.True(Bekle(() => Alan<bool>("FBaglantiDrm") && !Alan<bool>("FGenelIslemVar")));
        }

        public void Dispose()
        {
            FForm.Dispose();
            Directory.Delete(FDir, true);
            File.Delete(Printout);
        }

        T Alan<T>(string ad)
        {
            // A misspelt name makes GetField return null and the call throw; a wrong T fails the
            // cast.
            return (T)typeof(MainForm).GetField(ad, Ozel).GetValue(FForm);
        }

        static bool Bekle(Func<bool> kosul)
        {
            // Each poll calls Application.DoEvents, so the form's timers and callbacks run on this
            // thread while the test waits.
            return ErpFolder.Until(() => { Application.DoEvents(); return kosul(); }, 20);
        }

        static string Yazilan()
        {
            // A missing printout reads as empty, so Contains checks fail instead of throwing.
            return File.Exists(Printout) ? File.ReadAllText(Printout) : "";
        }

        // Runs a button's handler as its click does; the message boxes it opens are read and closed.
        List<string> Tikla(string olay)
        {
            var mesajlar = new List<string>();
            // A Windows Forms timer ticks on this thread. A message box opened by the handler runs
            // its own modal loop, which still dispatches the tick, so each box is read and closed
            // while the handler's call is still running.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The forms are copied with ToList first, because closing a form changes
                // Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    mesajlar.Add((string)f.GetType().GetField("msgbox_text", Ozel).GetValue(f));
                    f.Close();
                }
            };
            timer.Start();
            try
            {
                // An exception thrown in the handler reaches the test wrapped in
                // TargetInvocationException.
                typeof(MainForm).GetMethod(olay, Ozel).Invoke(FForm, new object[] { null, EventArgs.Empty });
            }
            finally
            {
                // Disposing the timer stops it, so it cannot tick into the next test.
                timer.Dispose();
            }
            return mesajlar;
        }

        [Fact]
        public void Cashier_login_asks_for_a_password_refuses_a_wrong_one_and_logs_in()
        {
            // The entry at index 1 is the cashier that the device later confirms as id 2.
            Alan<ComboBox>("comboKasiyerID").SelectedIndex = 1;
            // An empty password stops at the form's prompt; Last() takes the final box opened.
            Assert.Equal("Lütfen kasiyer şifresini belirtiniz.", Tikla("BtnKasiyerGirisiClick").Last());
            Alan<TextBox>("editKasiyerSifresi").Text = "9999";
            Assert.Equal("Kasiyer girişi yapılamadı. -89: Şifre hatalı ", Tikla("BtnKasiyerGirisiClick").Last());
            // A refused password also empties the password box.
            Assert.Equal("", Alan<TextBox>("editKasiyerSifresi").Text);
            Alan<TextBox>("editKasiyerSifresi").Text = "1234";
            Assert.Equal(new[] { "Kasiyer giriş işlemi başarılı." }, Tikla("BtnKasiyerGirisiClick"));
            CashierInfo kasiyer = new CashierInfo();
            // The device is asked directly, outside the form, which cashier is active.
            new GMP3Protocol("AT0000058750").getActiveCashier(ref kasiyer);
            Assert.Equal(2, kasiyer.id);
        }

        [Fact]
        public void Reports_print_after_the_login_they_need_and_check_their_ranges()
        {
            Alan<RadioButton>("radioXRaporu").Checked = true;
            Assert.Equal(new[] { "X Raporu isteği başarılı." }, Tikla("BtnRaporAlClick"));
            Alan<RadioButton>("radioZRaporu").Checked = true;
            // StartsWith is used because the Z report's message goes on after this text.
            Assert.StartsWith("Z Raporu isteği başarılı.", Tikla("BtnRaporAlClick").Single());
            Alan<RadioButton>("radioZMaliTarih").Checked = true;
            // The chained assignment gives both pickers today's date, and the range is printed as
            // "dd.MM.yyyy - dd.MM.yyyy".
            Alan<DateTimePicker>("ZRaporTarih1").Value = Alan<DateTimePicker>("ZRaporTarih2").Value = DateTime.Today;
            Assert.Equal(new[] { "Mali Hafıza Z Raporu (İki Tarih Arası) Raporu isteği başarılı." }, Tikla("BtnRaporAlClick"));
            Alan<RadioButton>("radioZMaliZNo").Checked = true;
            Alan<NumericUpDown>("numBasZNo").Value = 1;
            Alan<NumericUpDown>("numBitisZNo").Value = 1;
            Assert.Equal(new[] { "Mali Hafıza Z Raporu (İki Z No Arası) Raporu isteği başarılı." }, Tikla("BtnRaporAlClick"));
            string p = Yazilan();
            Assert.Contains("---- X RAPORU ----", p);
            Assert.Contains("---- Z RAPORU ----", p);
            Assert.Contains(DateTime.Today.ToString("dd.MM.yyyy") + " - " + DateTime.Today.ToString("dd.MM.yyyy"), p);
            Assert.Contains("Z 1 - Z 1", p);

            // Start 1 and end 99 pass the form's order check, and the device refuses them with
            // -1102.
            Alan<NumericUpDown>("numBitisZNo").Value = 99;
            Assert.Equal(new[] { "Mali Hafıza Z Raporu (İki Z No Arası) Raporu isteği başarısız. -1102: Geçersiz Z numarası aralığı" }, Tikla("BtnRaporAlClick"));
            // Start 3 above end 2 is stopped by the form itself with its own message, before any
            // request goes out.
            Alan<NumericUpDown>("numBasZNo").Value = 3;
            Alan<NumericUpDown>("numBitisZNo").Value = 2;
            Assert.Equal(new[] { "Başlangıç 'Plu No' bitiş 'Plu No' sundan büyük olamaz." }, Tikla("BtnRaporAlClick"));
        }

        [Fact]
        public void Screen_message_and_drawer_buttons_reach_the_device()
        {
            Assert.Equal(new[] { "Ekran mesajı kapama isteği başarılı." }, Tikla("BtnEkranMsjKapatClick"));
            Assert.Equal(new[] { "Çekmece açma isteği başarılı." }, Tikla("BtnCekmeceAcClick"));
            Assert.Contains("[ÇEKMECE AÇILDI]", Yazilan());
        }

        [Fact]
        public void Controlled_completion_button_after_a_paid_sale_says_it_is_paid()
        {
            // The start's first tick, which sets the form up and connects, is what the constructor did: a tick
            // now takes the command file.
            typeof(MainForm).GetField("FIlkAcilis", Ozel).SetValue(FForm, false);
            // The mapping and sale files go in first and the operation code last.
            File.WriteAllText(MainForm.prjDosyaYollari.dosyaEslestirmeler, ErpTests.Data("okceslestirmeler.dat"));
            File.WriteAllText(MainForm.prjDosyaYollari.dosyaFatura, ErpTests.NakitSatis("12"));
            File.WriteAllText(MainForm.prjDosyaYollari.dosyaIslemKodu, "SATISGONDER");
            // The timer handler has the click signature, so Tikla runs one tick of it.
            Tikla("TimerSatisTick");
            Assert.Equal("TAMAM=TAMAM=Fiş işlemi tamamlandı.", File.ReadAllText(MainForm.prjDosyaYollari.dosyaEntegreSonucu).Trim());
            Assert.Equal(new[] { "Fiş işlemi ödemesi tamamlandı." }, Tikla("BtnTamamlamaIptalClick"));
        }

        [Fact]
        public void Programmer_panel_begins_sends_lines_voids_queries_runs_the_test_sale_and_lists_error_codes()
        {
            Tikla("LabelKasiyerIDDoubleClick");
            Assert.True(Alan<bool>("FProgramci"));
            Tikla("Button1Click");
            Tikla("Button5Click");
            // After Button1Click and Button5Click, labelSatisDurumuGizli starts with "2: ".
            Assert.StartsWith("2: ", Alan<Label>("labelSatisDurumuGizli").Text);
            Tikla("Button3Click");
            // With no lines, Button3Click writes the HATA answer to the result file and to the log
            // box.
            Assert.Equal("HATA=HAREKET=Satis dosyasında hareket kaydı mevcut değil.", File.ReadAllText(MainForm.prjDosyaYollari.dosyaEntegreSonucu).Trim());
            Assert.Contains("HATA=HAREKET=Satis dosyasında hareket kaydı mevcut değil.", Alan<RichTextBox>("textboxLog").Lines);
            Tikla("Button2Click");
            Assert.Contains("*** SATIŞ FİŞİ İPTAL ***", Yazilan());
            Tikla("Button4Click");
            Assert.StartsWith("4: Cihaz eşleştirmesi mevcut.", Alan<Label>("labelCihazDurumuGizli").Text);
            Tikla("Button6Click");
            Assert.Equal("0 - İşlem başarılı ", Alan<Label>("labelEkranMesaji").Text);
            // After these steps, the completion button's void fails with code -4.
            Assert.StartsWith("Fiş iptal edilemedi. -4: ", Tikla("BtnTamamlamaIptalClick").Single());

            Tikla("Button7Click");
            // Each poll clicks Button5Click again so the label is rewritten; the wait ends when it
            // starts with "5: ".
            Assert.True(Bekle(() => { Tikla("Button5Click"); return Alan<Label>("labelSatisDurumuGizli").Text.StartsWith("5: "); }));
            Assert.Contains("KALEM                1 x 19,90  %1  19,90", Yazilan());
            Assert.Contains("KREDİ KARTI          19,90", Yazilan());

            Assert.Equal(new[] { "İşlem Tamam" }, Tikla("BtnHataAciklamasiCikartClick"));
            // The button writes the error list file; -85 must carry its name and text, and no code
            // may fall back to "Tanımsız Hata".
            string liste = File.ReadAllText(MainForm.prjDosyaYollari.dosyaHataKodListesi);
            Assert.Contains("-85=CASHIER_LOGIN_REQUIRED=Önce kasiyer girişi yapılmalı", liste);
            Assert.DoesNotContain("Tanımsız Hata", liste);
        }
    }
}
