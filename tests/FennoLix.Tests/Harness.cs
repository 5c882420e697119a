// Test helpers: the device stand-in started on a free port beside the program, the ERP's sale files, and
// FennoLix's MainForm driven in-process for the jobs that only a form reaches (dialogs answered by a timer).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using FennoLix;
using ProgramTests;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FennoLix.Tests
{
    static class Cihaz
    {
        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Starts the stand-in in the ERP folder and points okcayarlar.dat at it.</summary>
        public static int Start(ErpFolder erp, string settings = "")
        {
            int port = FreePort();
            erp.Start("LanraRexDevice.exe", port.ToString());
            Assert.True(ErpFolder.Until(() => Post(port, "AcikBelgeSorgu", "{}") != null, 30), "stand-in did not start");
            erp.Write("okcayarlar.dat", "SERVIS_URL;http://127.0.0.1:" + port + "/EnpGmp\r\n" + settings);
            return port;
        }

        /// <summary>Posts a command as another client of the service would; null when nothing answers.</summary>
        public static string Post(int port, string komut, string json)
        {
            try
            {
                using (var c = new HttpClient())
                    return c.PostAsync("http://127.0.0.1:" + port + "/EnpGmp/" + komut, new StringContent(json, Encoding.UTF8, "application/json")).Result.Content.ReadAsStringAsync().Result;
            }
            catch (AggregateException)
            {
                return null;
            }
        }

        /// <summary>The sale of Data/fatura.xml (57,50: 2 items, one discounted, 30,00 by POS, rest in cash), edited.</summary>
        public static string Fatura(ErpFolder erp, params string[] degisiklik)
        {
            string xml = File.ReadAllText(erp.PathOf("Data/fatura.xml"), Encoding.GetEncoding(1254));
            for (int i = 0; i + 1 < degisiklik.Length; i += 2)
                xml = xml.Replace(degisiklik[i], degisiklik[i + 1]);
            return xml;
        }

        /// <summary>Writes the sale and its operation code as the ERP does and returns the answer.</summary>
        public static string Sat(ErpFolder erp, string kod, string xml, Func<bool> bekle = null)
        {
            File.Delete(erp.PathOf("entegrasyonsonuc.dat"));
            erp.Write("fatura.xml", xml);
            erp.Write("okcislemkodu.dat", kod + "\r\n");
            if (bekle == null)
            {
                // The program answers before it removes the command files, and removes them once more after the
                // drawer: the next command waits for the files to go and for the tick to end.
                erp.WaitFor("entegrasyonsonuc.dat", 30);
                ErpFolder.Until(() => !erp.Exists("okcislemkodu.dat"), 10);
                System.Threading.Thread.Sleep(1000);
            }
            else
                bekle();
            return Cevap(erp);
        }

        /// <summary>The answer file; the program writes it as UTF-8 (TStringList.SaveToFile).</summary>
        public static string Cevap(ErpFolder erp)
        {
            return erp.Exists("entegrasyonsonuc.dat") ? File.ReadAllText(erp.PathOf("entegrasyonsonuc.dat"), Encoding.UTF8) : null;
        }

        /// <summary>The program logs each answer; the open-document check ("none", 1416) is the last step of connecting.</summary>
        public static void BaglantiBekle(ErpFolder erp)
        {
            Assert.True(ErpFolder.Until(() => Directory.Exists(erp.PathOf("Logs")) && Directory.GetFiles(erp.PathOf("Logs"), "RestApi*", SearchOption.AllDirectories)
                .Any(f => File.ReadAllText(f).Contains("\"Hata_Kodu\":1416")), 40), "no connection");
            System.Threading.Thread.Sleep(1000);
        }
    }

    /// <summary>MainForm shown in this process against a stand-in; MessageBoxes are read and closed, the invoice dialog answered.</summary>
    sealed class FormRun : IDisposable
    {
        public readonly ErpFolder Erp = new ErpFolder();
        public readonly int Port;
        public readonly MainForm Form;
        public readonly List<string> Mesajlar = new List<string>();
        public Action<FaturaBilgileri> FaturaCevabi;
        readonly Timer FCevaplayici = new Timer { Interval = 150 };
        readonly bool FTempSatisVardi;
        Form FGorulen;

        public FormRun(string settings = "", bool baglan = true)
        {
            // Pairing sends the entry assembly's version; xunit's domain has no entry assembly until an exe's Main
            // has run in it, so the stand-in's Main runs once with no arguments (it only prints its usage).
            if (Assembly.GetEntryAssembly() == null)
                AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LanraRexDevice.exe"));
            try
            {
                Port = Cihaz.Start(Erp, settings);
                Utility.prjDosyaYollari.dosyaAyarlar = Erp.PathOf("okcayarlar.dat");
                Utility.prjDosyaYollari.dosyaEntegreSonucu = Erp.PathOf("entegrasyonsonuc.dat");
                Utility.prjDosyaYollari.dosyaIslemKodu = Erp.PathOf("okcislemkodu.dat");
                Utility.prjDosyaYollari.dosyaFatura = Erp.PathOf("fatura.xml");
                Utility.prjDosyaYollari.dosyaEslestirmeler = Erp.PathOf("okceslestirmeler.dat");
                FTempSatisVardi = Directory.Exists(TempSatis);
                FCevaplayici.Tick += Cevapla;
                FCevaplayici.Start();
                Form = new MainForm();
                Form.Show();
                if (baglan)
                    Assert.True(Pump(() => Get<bool>("kontrolBaglantiVar") && !Get<bool>("kontrolGenelIslemVar"), 40), "no connection: " + Cihaz.Cevap(Erp));
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        // The sale backs up fatura.xml beside the running exe, which in a test is the test host.
        static string TempSatis => Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "TempSatis");

        void Cevapla(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Mesajlar.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.Close();
                }
                else if (f is FaturaBilgileri && f.Visible && FaturaCevabi != null)
                {
                    // Answered on the tick after it shows, once its Shown handler has run.
                    if (FGorulen == f)
                    {
                        var cevap = FaturaCevabi;
                        FaturaCevabi = null;
                        cevap((FaturaBilgileri)f);
                    }
                    FGorulen = f;
                }
            }
        }

        public static bool Pump(Func<bool> kosul, int saniye)
        {
            DateTime son = DateTime.Now.AddSeconds(saniye);
            while (DateTime.Now < son)
            {
                Application.DoEvents();
                if (kosul())
                    return true;
                System.Threading.Thread.Sleep(30);
            }
            return kosul();
        }

        public T Get<T>(string alan)
        {
            return (T)typeof(MainForm).GetField(alan, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(Form);
        }

        public static T Get<T>(object o, string alan)
        {
            return (T)o.GetType().GetField(alan, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
        }

        /// <summary>Clicks a button (or menu item) of the form through its Click event, and returns the messages it showed.</summary>
        public List<string> Tikla(string ad)
        {
            Mesajlar.Clear();
            object c = Get<object>(ad);
            c.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
            Pump(() => false, 0);
            return new List<string>(Mesajlar);
        }

        public static void Tikla(object form, string ad)
        {
            object c = Get<object>(form, ad);
            c.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        public void Dispose()
        {
            FCevaplayici.Stop();
            Form?.Dispose();
            if (!FTempSatisVardi && Directory.Exists(TempSatis))
                Directory.Delete(TempSatis, true);
            Erp.Dispose();
        }
    }
}
