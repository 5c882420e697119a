// Jobs of SolbeRix run the way its ERP runs them: the built exe in a folder of its own, the ERP's files written
// beside it, the answer read from entegrasyonsonuc.dat and the device stand-in's printout.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using ProgramTests;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolbeRix.Tests
{
    public class ErpRunTests
    {
        internal static readonly string DataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        /// <summary>
        /// Loads the sample invoice as Windows-1254 text and applies the arguments as (old, new)
        /// pairs in order. Each pair replaces every occurrence in the text left by the pairs before
        /// it, and an odd last argument is ignored.
        /// </summary>
        internal static string Fatura(params string[] degisiklikler)
        {
            string xml = File.ReadAllText(Path.Combine(DataDir, "fatura.xml"), Encoding.GetEncoding(1254));
            // The i + 1 bound makes sure a pair is complete before it is used.
            for (int i = 0; i + 1 < degisiklikler.Length; i += 2)
                xml = xml.Replace(degisiklikler[i], degisiklikler[i + 1]);
            return xml;
        }

        // The folder as the ERP lays it out, without what an in-process test's device left in the bin folder.
        private static ErpFolder Klasor(string ayarlar = null)
        {
            // Starts from a fresh ErpFolder and removes the device's printout, state and paper
            // flag. This keeps each run's printout to what this program printed.
            var erp = new ErpFolder();
            foreach (string f in new[] { "okc-printout.txt", "okc-cihaz.dat", "okc-kagit-yok" })
                File.Delete(erp.PathOf(f));
            // With no settings text, no ayarlar.dat is written at all.
            if (ayarlar != null)
                erp.Write("ayarlar.dat", ayarlar);
            File.Copy(Path.Combine(DataDir, "eslestirmeler.dat"), erp.PathOf("eslestirmeler.dat"));
            return erp;
        }

        /// <summary>
        /// Returns the trimmed result text, or null if entegrasyonsonuc.dat does not appear within
        /// saniye seconds.
        /// </summary>
        private static string Sonuc(ErpFolder erp, int saniye = 30)
        {
            if (erp.WaitFor("entegrasyonsonuc.dat", saniye) == null)
                return null;
            // A short pause after the file appears, so its content is read once the writer has had
            // time to finish rather than half-written.
            Thread.Sleep(200);
            return File.ReadAllText(erp.PathOf("entegrasyonsonuc.dat"), Encoding.UTF8).Trim();
        }

        /// <summary>
        /// Runs one job the way the ERP does and returns its answer.
        /// </summary>
        private static string Gonder(ErpFolder erp, string fatura, string kod = "SATISGONDER;")
        {
            // The old result is deleted first; otherwise Sonuc would return the previous job's
            // answer at once.
            File.Delete(erp.PathOf("entegrasyonsonuc.dat"));
            if (fatura != null)
                erp.Write("fatura.xml", fatura);
            // The code file is written last, after the invoice is already in place.
            erp.Write("okcislemkodu.dat", kod + "\r\n");
            return Sonuc(erp);
        }

        [Fact]
        public void Not_connected_drops_commands_and_answers_BAGLANTIYOK()
        {
            using (var erp = Klasor("CIHAZSERINO=T60000033175\r\nPORT=59000\r\nPCIP=192.0.2.1\r\nUYGULAMANO=25807\r\n"))
            {
                erp.Start("SolbeRix.exe");
                // Polls until an answer starting with the BAGLANTIYOK error is seen, giving the
                // program up to 30 seconds to report the missing connection.
                Assert.True(ErpFolder.Until(() => (Sonuc(erp) ?? "").StartsWith("HATA=BAGLANTIYOK="), 30));
                erp.Write("fatura.xml", Fatura());
                erp.Write("okcislemkodu.dat", "SATISGONDER;\r\n");
                // Both files disappearing shows the command was taken and dropped, not left
                // waiting.
                Assert.True(ErpFolder.Until(() => !erp.Exists("okcislemkodu.dat") && !erp.Exists("fatura.xml"), 10));
                Assert.Equal("HATA=BAGLANTIYOK=ÖKC bağlantısı mevcut değil.", Sonuc(erp));
                // An empty printout shows nothing reached the device.
                Assert.Equal("", erp.Printout);
            }
        }

        [Fact]
        public void SATISGONDER_as_a_receipt_reaches_the_device()
        {
            using (var erp = Klasor())
            {
                erp.Start("SolbeRix.exe");
                Assert.Equal("TAMAM=TAMAM=Fiş satış işlemi tamamlandı.", Gonder(erp, Fatura()));
                string p = erp.Printout;
                Assert.Contains("FİŞ NO: 0001", p);
                Assert.Contains("Çay Bardağı", p);
                Assert.Contains("2,000", p);
                // Worked example: 2,000 x 12,50 gives 25,00 for the first item.
                Assert.Contains("x 12,50   KISIM 3 %20   *25,00", p);
                Assert.Contains("İNDİRİM   -2,50", p);
                Assert.Contains("x 30,00   KISIM 1 %1   *30,00", p);
                // 25,00 - 2,50 discount + 30,00 gives 52,50.
                Assert.Contains("TOPLAM *52,50", p);
                // The two payments, 20,00 cash and 32,50 card, add up to exactly the 52,50 total.
                Assert.Contains("NAKİT *20,00", p);
                Assert.Contains("KREDİ KARTI *32,50", p);
                Assert.Contains("*** FİŞ 0001 KAPANDI ***", p);
                Assert.False(erp.Exists("okcislemkodu.dat") || erp.Exists("fatura.xml"));
                // Exactly one invoice copy is kept under TempSatis after the first sale.
                Assert.Single(Directory.GetFiles(erp.PathOf("TempSatis"), "*.xml", SearchOption.AllDirectories));

                // With no payment lines the whole total is paid in one payment.
                string odemesiz = Fatura().Substring(0, Fatura().IndexOf("<KAPALIFATURA>")) + "</WFT>\r\n";
                Assert.Equal("TAMAM=TAMAM=Fiş satış işlemi tamamlandı.", Gonder(erp, odemesiz));
                Assert.Contains("ÖDEME (4) *52,50", erp.Printout);
                Assert.Contains("*** FİŞ 0002 KAPANDI ***", erp.Printout);
            }
        }

        [Fact]
        public void Refused_sale_and_empty_code_file_answer_HATA()
        {
            using (var erp = Klasor())
            {
                erp.Start("SolbeRix.exe");
                // The device refuses a zero price: the whole sale is cancelled on the device.
                Assert.Equal("HATA=SatisKalemiEkle=4: Geçersiz değişken bilgisi(Geçersiz birim fiyat)",
                    Gonder(erp, Fatura("<NOEND_YZK_TEMEL_FIYAT>30,00", "<NOEND_YZK_TEMEL_FIYAT>0")));
                Assert.Contains("*** FİŞ İPTAL ***", erp.Printout);
                Assert.DoesNotContain("KAPANDI", erp.Printout);

                // A department outside 1..8 stops the sale before any item reaches the device.
                Assert.Equal("HATA=SatisHareketEkle=Kısım kodu eşleştirme hatası. Şeker 1 kg",
                    Gonder(erp, Fatura("<NOEND_YZK_DEPARTMAN>1<", "<NOEND_YZK_DEPARTMAN>9<")));
                // Çay Bardağı is never printed, so nothing of this sale reached the device.
                Assert.DoesNotContain("Çay Bardağı", erp.Printout);

                // A card amount the device can only round is never matched: the wait for it ends and the sale is cancelled.
                File.Delete(erp.PathOf("entegrasyonsonuc.dat"));
                // The three ISLEM_TURU pairs swap the values: 1 becomes X, then 6 becomes 1, then
                // X becomes 6. The last pair turns the 20,00 amount into 20,005, which has three
                // decimals.
                erp.Write("fatura.xml", Fatura("<ISLEM_TURU>1<", "<ISLEM_TURU>X<", "<ISLEM_TURU>6<", "<ISLEM_TURU>1<", "<ISLEM_TURU>X<", "<ISLEM_TURU>6<", "<KPB_ATUT>20,00<", "<KPB_ATUT>20,005<"));
                erp.Write("okcislemkodu.dat", "SATISGONDER;\r\n");
                // A 90-second wait, longer than the default 30, because the payment wait has to
                // run out first.
                Assert.Equal("HATA=HATA_SOR;Satiş İşlemleri=Ödeme işlemi gerçekleşmedi.", Sonuc(erp, 90));
                Assert.EndsWith("*** FİŞ İPTAL ***", erp.Printout.Trim());

                // An empty code with no invoice written.
                Assert.Equal("HATA=IslemKoduDoyasiYukle=İşlem kodu belirtilmemiş", Gonder(erp, null, ""));
                File.Delete(erp.PathOf("okcislemkodu.dat"));
            }
        }

        [Fact]
        public void Kapat_ends_the_program_with_code_2()
        {
            using (var erp = Klasor())
            {
                Process p = erp.Start("SolbeRix.exe");
                string pencere = null;
                // Polls xdotool until a window whose name matches "Servis (s" is found. The
                // parenthesis is escaped because xdotool treats the name as a pattern, and an
                // empty output means no match yet.
                Assert.True(ErpFolder.Until(() => (pencere = Xdotool("search --name \"Servis \\(s\"")) != "", 20), "no main window");
                Thread.Sleep(1500);
                erp.Write("fatura.xml", "x");
                // Kapat sits at the left of the button row of the first tab.
                Xdotool("mousemove --window " + pencere.Split('\n')[0] + " 53 521 click 1");
                Assert.True(p.WaitForExit(15000));
                Assert.Equal(2, p.ExitCode);
                Assert.False(erp.Exists("fatura.xml"));
            }
        }

        private static string Xdotool(string args)
        {
            // Only standard output is returned. It is read to the end before waiting, so a full
            // pipe cannot block the child process.
            var psi = new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process x = Process.Start(psi))
            {
                string s = x.StandardOutput.ReadToEnd();
                x.WaitForExit(5000);
                return s.Trim();
            }
        }
    }
}
