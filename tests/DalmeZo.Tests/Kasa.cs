// Two ways to run DalmeZo in a test: Kasa starts the built exe in an ERP folder and hands it job files, as the ERP
// does; Ekran opens the program's MainForm in this process (its files pointed at a temporary folder), so that the
// dialogs a job or a button opens can be answered.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DalmeZo;
using ProgramTests;
using Xunit;

namespace DalmeZo.Tests
{
    internal static class Veri
    {
        public static readonly string Klasor = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        public static string Oku(string APath)
        {
            return File.Exists(APath) ? File.ReadAllText(APath, Encoding.UTF8) : null;
        }

        /// <summary>The one line of entegrasyonsonuc.dat, or null while there is none.</summary>
        public static string Sonuc(string ADir)
        {
            string text = Oku(Path.Combine(ADir, "entegrasyonsonuc.dat"));
            return text == null ? null : text.TrimEnd();
        }

        /// <summary>A data file as the ERP writes it, with the given replacements.</summary>
        public static void Kopyala(string ADir, string AName, params string[] AReplace)
        {
            Encoding enc = Encoding.GetEncoding(1254);
            string text = File.ReadAllText(Path.Combine(Klasor, AName), enc);
            for (int i = 0; i + 1 < AReplace.Length; i += 2)
                text = text.Replace(AReplace[i], AReplace[i + 1]);
            File.WriteAllText(Path.Combine(ADir, AName), text, enc);
        }
    }

    internal sealed class Kasa : IDisposable
    {
        public readonly ErpFolder Erp = new ErpFolder();
        public readonly System.Diagnostics.Process Exe;

        public Kasa(string AAyarlar = "")
        {
            Erp.Write("okcayarlar.dat", Erp.Read("okcayarlar.dat") + AAyarlar);
            Veri.Kopyala(Erp.Dir, "okceslestirmeler.dat");
            Exe = Erp.Start("DalmeZo.exe");
            Assert.True(ErpFolder.Until(() => Erp.Printout.Contains("eşleşti"), 40), "eşleşme yok");
        }

        public string Sonuc
        {
            get { return Veri.Sonuc(Erp.Dir); }
        }

        /// <summary>Writes the data files and then the operation code, and waits until the job is taken and done.</summary>
        public string Is(string AKod, params string[] ADosyalar)
        {
            foreach (string name in ADosyalar)
                Veri.Kopyala(Erp.Dir, name);
            Erp.Write("okcislemkodu.dat", AKod + "\r\n");
            Assert.True(ErpFolder.Until(() => !Erp.Exists("okcislemkodu.dat"), 60), AKod + " alınmadı");
            return Sonuc;
        }

        public void Dispose()
        {
            Erp.Dispose();
        }
    }

    internal sealed class Ekran : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "dalmezo-" + Guid.NewGuid().ToString("N"));
        public readonly MainForm Form;
        public readonly List<string> Mesajlar = new List<string>();
        /// <summary>Answers a dialog other than a message box; returns true when it did.</summary>
        public Func<Form, bool> Cevap = f => false;
        public readonly List<string> Dialoglar = new List<string>();
        private readonly System.Windows.Forms.Timer FTimer = new System.Windows.Forms.Timer { Interval = 100 };
        private readonly System.Globalization.CultureInfo FKultur = Thread.CurrentThread.CurrentCulture;
        private static readonly string Baski = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "okc-printout.txt");

        public Ekran(string AAyarlar = "")
        {
            Directory.CreateDirectory(Dir);
            File.WriteAllText(Path.Combine(Dir, "okcayarlar.dat"), File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "okcayarlar.dat")) + AAyarlar);
            Veri.Kopyala(Dir, "okceslestirmeler.dat");
            foreach (FieldInfo f in typeof(MainForm.prjDosyaYollari).GetFields(BindingFlags.Public | BindingFlags.Static))
                f.SetValue(null, Path.Combine(Dir, Path.GetFileName(((string)f.GetValue(null)).Replace('\\', '/'))));
            // A fresh device for each form: the printer object is paired again.
            typeof(MainForm).GetField("isMatchedBefore", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            File.Delete(Baski);
            FTimer.Tick += Cevapla;
            FTimer.Start();
            Form = new MainForm();
            Form.Show();
            Assert.True(Bekle(() => Form.CihazBaglantiTesti() && !Alan<bool>("FGenelIslemVar"), 30), "bağlantı yok");
        }

        private void Cevapla(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Mesajlar.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.Close();
                }
                else if (f.Modal && Cevap(f))
                    Dialoglar.Add(f.GetType().Name);
            }
        }

        public bool Bekle(Func<bool> ASart, int ASaniye)
        {
            DateTime end = DateTime.Now.AddSeconds(ASaniye);
            while (!ASart() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return ASart();
        }

        public T Alan<T>(string AAd)
        {
            return (T)typeof(MainForm).GetField(AAd, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public static T Kontrol<T>(Control AForm, string AAd) where T : Control
        {
            return (T)AForm.Controls.Find(AAd, true)[0];
        }

        public T Kontrol<T>(string AAd) where T : Control
        {
            return Kontrol<T>(Form, AAd);
        }

        /// <summary>Clicks a control the way the user does, whatever tab it stands on.</summary>
        public static void Tikla(Control AKontrol)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(AKontrol, new object[] { EventArgs.Empty });
        }

        public void Tikla(string AAd)
        {
            Tikla(Kontrol<Control>(AAd));
        }

        public string Baskisi
        {
            get { return Veri.Oku(Baski) ?? ""; }
        }

        public string Sonuc
        {
            get { return Veri.Sonuc(Dir); }
        }

        /// <summary>Writes the data files and the operation code; the program's timer takes the job.</summary>
        public string Is(string AKod, params string[] ADosyalar)
        {
            foreach (string name in ADosyalar)
                Veri.Kopyala(Dir, name);
            File.WriteAllText(Path.Combine(Dir, "okcislemkodu.dat"), AKod + "\r\n");
            Assert.True(Bekle(() => !File.Exists(Path.Combine(Dir, "okcislemkodu.dat")) && !Alan<bool>("FIslemVar"), 60), AKod + " alınmadı");
            return Sonuc;
        }

        public void Dispose()
        {
            FTimer.Stop();
            Form.Dispose();
            Thread.CurrentThread.CurrentCulture = FKultur;
            File.Delete(Baski);
            try
            {
                Directory.Delete(Dir, true);
                // The program keeps a copy of each sale beside its exe, here the test host's folder.
                string yedek = MainForm.FSatisYedekKlasoru;
                if (!string.IsNullOrEmpty(yedek) && Directory.Exists(yedek))
                {
                    Directory.Delete(yedek, true);
                    string ust = Path.GetDirectoryName(yedek.Replace('\\', '/'));
                    if (Directory.Exists(ust) && !Directory.EnumerateFileSystemEntries(ust).Any())
                        Directory.Delete(ust);
                }
            }
            catch (IOException)
            {
            }
        }
    }
}
