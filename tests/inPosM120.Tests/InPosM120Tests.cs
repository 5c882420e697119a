// Runs inPosM120 the way its ERP does: the ERP's files are written beside the built exe, the exe is started under
// Mono, it does the job against the Inpos stand-in and exits; the answer in entegrasyonsonuc.dat and what the
// stand-in printed are read back. The invoice dialog is answered with xdotool.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ProgramTests
{
    public class InPosM120Tests
    {
        /// <summary>
        /// Windows-1254, the encoding the sample ERP files are read in.
        /// </summary>
        private static readonly Encoding Ansi = Encoding.GetEncoding(1254);

        // Lays out the ERP's files (the examples in erp/, each changed as the test says) and the operation code.
        private static ErpFolder Erp(string code, Func<string, string> fatura = null, Func<string, string> eslestirme = null)
        {
            // When no transform is given, the file is copied as it is. Each file is read from its
            // erp/ sample and written under its plain name, and the code line ends with CRLF.
            var erp = new ErpFolder();
            erp.Write("eslestirmeler.dat", (eslestirme ?? (s => s))(File.ReadAllText(erp.PathOf("erp/eslestirmeler.dat"), Ansi)));
            erp.Write("fatura.xml", (fatura ?? (s => s))(File.ReadAllText(erp.PathOf("erp/fatura.xml"), Ansi)));
            erp.Write("okcislemkodu.dat", code + "\r\n");
            return erp;
        }

        // Starts the exe, answers the invoice dialog when told to, and returns the answer once the exe has exited.
        private static string Run(ErpFolder erp, Action dialog = null)
        {
            // The dialog callback runs right after the start, while the exe works. The 90 s exit
            // wait only begins once the callback returns.
            Process p = erp.Start("inPosM120.exe");
            dialog?.Invoke();
            Assert.True(p.WaitForExit(90000), "inPosM120 did not exit");
            // Null means the exe wrote no answer. The answer is not trimmed, so expected texts end
            // in "\r\n".
            return erp.Exists("entegrasyonsonuc.dat") ? File.ReadAllText(erp.PathOf("entegrasyonsonuc.dat")) : null;
        }

        private static string Xdo(string args)
        {
            // Standard output is read to its end before waiting up to 10 s for xdotool to exit.
            var psi = new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(psi))
            {
                string o = p.StandardOutput.ReadToEnd();
                p.WaitForExit(10000);
                return o.Trim();
            }
        }

        // Fills in the dialog: an invoice number when given, then Tamam or Vazgeç (points are parts of the window).
        private static Action Dialog(bool tamam, string faturaNo = null)
        {
            return () =>
            {
                string w = "";
                // The name is an anchored pattern, so only a window titled exactly FaturaBilgileri
                // matches. The search is retried for up to 30 s, and the second after it gives the
                // dialog time to lay out.
                Assert.True(ErpFolder.Until(() => (w = Xdo("search --name ^FaturaBilgileri$")) != "", 30), "no invoice dialog");
                Thread.Sleep(1000);
                int x = 0, y = 0, width = 0, height = 0;
                // --shell prints KEY=VALUE lines for the first matching window. Only X, Y, WIDTH
                // and HEIGHT are used, and other keys are skipped.
                foreach (string line in Xdo("getwindowgeometry --shell " + w.Split('\n')[0]).Split('\n'))
                {
                    string[] kv = line.Split('=');
                    if (kv[0] == "X") x = int.Parse(kv[1]);
                    if (kv[0] == "Y") y = int.Parse(kv[1]);
                    if (kv[0] == "WIDTH") width = int.Parse(kv[1]);
                    if (kv[0] == "HEIGHT") height = int.Parse(kv[1]);
                }
                if (faturaNo != null)
                    Xdo(string.Format("mousemove {0} {1} click 1 sleep 0.3 type {2}", x + width * 72 / 100, y + height * 33 / 100, faturaNo));
                Xdo(string.Format("mousemove {0} {1} click 1", x + width * (tamam ? 36 : 82) / 100, y + height * 64 / 100));
            };
        }

        private static void AssertInputRemoved(ErpFolder erp)
        {
            // A run consumes the code file and the invoice, leaving neither behind.
            Assert.False(erp.Exists("okcislemkodu.dat"));
            Assert.False(erp.Exists("fatura.xml"));
        }

        [Fact]
        public void TestConnectsToTheDevice()
        {
            using (var erp = Erp("TEST"))
            {
                Assert.Equal("TAMAM=Test=Cihazla bağlantı kuruldu.\r\n", Run(erp));
                AssertInputRemoved(erp);
            }
        }

        [Fact]
        public void TestAnswersHataWhenTheDeviceCannotReachThePc()
        {
            using (var erp = Erp("TEST"))
            {
                // Replaces the PC address in the settings with one the device cannot reach, so the
                // connection test answers HATA.
                erp.Write("ayarlar.dat", File.ReadAllText(erp.PathOf("ayarlar.dat")).Replace("127.0.0.1", "192.0.2.1"));
                Assert.StartsWith("HATA=Test=Bağlantı işlemi başarısız.", Run(erp));
            }
        }

        [Fact]
        public void ReceiptSaleSendsLinesAndPaymentsAndRemovesTheInput()
        {
            using (var erp = Erp("SATISGONDER"))
            {
                Assert.Equal("TAMAM=TAMAM=Satış işlemi tamamlandı\r\n", Run(erp));
                string printout = erp.Printout;
                Assert.Contains("FİŞ NO: 0001", printout);
                // The first line is 2,000 × 12,50 = 25,00, less a 1,00 discount, which gives
                // 24,00. Add 37,50 for the sugar and the total is 61,50, paid as 20,00 cash plus
                // 41,50 by card.
                Assert.Contains("Çay 1 kg\n  2,000 (birim 0) x 12,50   KISIM 1 %1   *25,00\n  İNDİRİM   -1,00\n", printout);
                Assert.Contains("Toz Şeker\n  1,500 (birim 1) x 25,00   KISIM 3 %20   *37,50\n", printout);
                Assert.Contains("TOPLAM *61,50  KDV *6,49\nNAKİT *20,00\nKREDİ KARTI *41,50\n*** FİŞ 0001 KAPANDI ***", printout);
                AssertInputRemoved(erp);
            }
        }

        // The ERP's payment lines are balanced against the device total: a shortfall goes onto cash, and with no
        // lines the whole total is paid in cash.
        [Theory]
        [InlineData("<KPB_ATUT>41,50", "<KPB_ATUT>30,00", "NAKİT *31,50\nKREDİ KARTI *30,00\n")]
        [InlineData("KAPALIFATURA>", "ODEMEYOK>", "NAKİT *61,50\n*** FİŞ")]
        public void PaymentsAreBalancedAgainstTheDeviceTotal(string from, string to, string paid)
        {
            // In the first row the card amount drops to 30,00. 20,00 + 30,00 = 50,00 leaves 11,50
            // short, so cash becomes 31,50. The second row renames the payment section's tag, and
            // the full 61,50 goes to cash.
            using (var erp = Erp("SATISGONDER", f => f.Replace(from, to)))
            {
                Assert.Equal("TAMAM=TAMAM=Satış işlemi tamamlandı\r\n", Run(erp));
                Assert.Contains("TOPLAM *61,50  KDV *6,49\n" + paid, erp.Printout);
            }
        }

        [Fact]
        public void InvoiceAskedByTheErpEndsWithTheDialogsValues()
        {
            // Adds a tax number and an e-invoice state before setting the invoice flag to 1. The
            // dialog is only confirmed, and the printout closes an invoice carrying that VKN.
            using (var erp = Erp("SATISGONDER", f => f.Replace("<NOEND_YZK_FATURAKESILSIN>0",
                "<VERGI_NO>1234567890</VERGI_NO><NOEND_YZK_EFATURA_DRM>2</NOEND_YZK_EFATURA_DRM><NOEND_YZK_FATURAKESILSIN>1")))
            {
                Assert.Equal("TAMAM=TAMAM=Satış işlemi tamamlandı\r\n", Run(erp, Dialog(true)));
                Assert.Contains("FATURA BİLGİ FİŞİ NO: 0001", erp.Printout);
                Assert.Contains("KREDİ KARTI *41,50\nE-ARŞİV FATURA  VKN: 1234567890  SLİP: 1\n*** FATURA 0001 KAPANDI ***", erp.Printout);
                AssertInputRemoved(erp);
            }
        }

        [Fact]
        public void TotalOverTheDeviceLimitIsSoldAsAPaperInvoice()
        {
            // The new unit price gives 1,500 × 4675,00 = 7012,50, and with 24,00 that is 7036,50.
            // Card 7016,50 plus cash 20,00 pays it exactly, and the dialog adds invoice number
            // A-778.
            using (var erp = Erp("SATISGONDER", f => f.Replace("61,50", "7036,50").Replace("<NOEND_YZK_TEMEL_FIYAT>25,00", "<NOEND_YZK_TEMEL_FIYAT>4675,00")
                .Replace("<KPB_ATUT>41,50", "<KPB_ATUT>7016,50")))
            {
                Assert.Equal("TAMAM=TAMAM=Satış işlemi tamamlandı\r\n", Run(erp, Dialog(true, "A-778")));
                Assert.Contains("TOPLAM *7036,50", erp.Printout);
                Assert.Contains("FATURA NO: A-778  TCKN: 11111111111  SLİP: 1\n*** FATURA 0001 KAPANDI ***", erp.Printout);
            }
        }

        [Fact]
        public void CancellingTheInvoiceDialogSellsNothing()
        {
            using (var erp = Erp("SATISGONDER", f => f.Replace("<NOEND_YZK_FATURAKESILSIN>0", "<NOEND_YZK_FATURAKESILSIN>1")))
            {
                // Vazgeç answers HATA and nothing is printed, yet the input files are still
                // removed.
                Assert.Equal("HATA=Fatura Bilgisi=Fatura kesim işleminden vazgeçtiniz.\r\n", Run(erp, Dialog(false)));
                Assert.Equal("", erp.Printout);
                AssertInputRemoved(erp);
            }
        }

        [Fact]
        public void ItemTheDeviceRefusesCancelsTheReceipt()
        {
            // Changes the last field of one pairing entry. The device refuses that item, the
            // program answers its error and the open receipt is printed as cancelled.
            using (var erp = Erp("SATISGONDER", null, e => e.Replace("02;2;3", "02;2;9")))
            {
                Assert.Equal("HATA=4=Geçersiz değişken bilgisi(Geçersiz kısım bilgisi)\r\n", Run(erp));
                Assert.Contains("FİŞ NO: 0001  Z NO: 0001\n*** FİŞ İPTAL ***", erp.Printout);
            }
        }

        // Mistakes in the ERP's files that the program checks before the device sells anything.
        [Theory]
        [InlineData("eslestirmeler.dat", "02;2;3", "02;7;3", "HATA=KISIMKODU=Kısım kodu eşleştirme hatası")]
        [InlineData("ayarlar.dat", null, null, "HATA=EKSIKDOSYA=Ayarlar dosyası bulunamadı.")]
        public void ErpMistakesAnswerHataAndSellNothing(string file, string from, string to, string answer)
        {
            using (var erp = Erp("SATISGONDER"))
            {
                // A null from deletes the file. Otherwise one text in it is replaced, and the
                // program must answer HATA before any document closes.
                if (from == null)
                    File.Delete(erp.PathOf(file));
                else
                    erp.Write(file, erp.Read(file).Replace(from, to));
                Assert.StartsWith(answer, Run(erp));
                Assert.DoesNotContain("KAPANDI", erp.Printout);
            }
        }
    }
}
