// The jobs of DalmeZo run as its ERP runs them: the exe started in a folder, the ERP's files written beside it, the
// answer read from entegrasyonsonuc.dat and the device stand-in's printout.
using System;
using System.IO;
using System.Linq;
using ProgramTests;
using Xunit;

namespace DalmeZo.Tests
{
    /// <summary>
    /// Each test runs DalmeZo.exe under Mono through Kasa. Kasa appends any settings, copies
    /// okceslestirmeler.dat, and waits up to 40 s for "eşleşti" in the printout. Its Is method
    /// copies the data files, writes the job code, waits up to 60 s for okcislemkodu.dat to
    /// disappear, and returns the trimmed line from entegrasyonsonuc.dat.
    /// </summary>
    public class IsTestleri
    {
        [Fact]
        public void Baslarken_cihaza_baglanip_eslesir_ve_Kapat_ile_biter()
        {
            using (var kasa = new Kasa())
            {
                Assert.Contains("ÖKC FO00015282 eşleşti: HUGIN HUGIN COMPACT terminal FO00015282", kasa.Erp.Printout);
                Assert.Equal("TAMAM=KDVAL=KDV bilgileri alındı.", kasa.Is("GETKDV"));

                // Kapat is the left button of the bottom row, above the status bar, on the Xvfb screen.
                string pencere = Xdotool("search --onlyvisible --name Servis").Split('\n')[0];
                // The window height comes from the HEIGHT= line of the shell-style output.
                // Substring(7) skips the seven characters of "HEIGHT=".
                int yukseklik = int.Parse(Xdotool("getwindowgeometry --shell " + pencere).Split('\n').First(l => l.StartsWith("HEIGHT=")).Substring(7));
                // The click lands 40 pixels from the left and 45 above the bottom edge of the
                // window.
                Xdotool(string.Format("mousemove --window {0} 40 {1} click 1", pencere, yukseklik - 45));
                Assert.True(kasa.Exe.WaitForExit(15000));
                // Closing through Kapat ends the process with exit code 1 within 15 s.
                Assert.Equal(1, kasa.Exe.ExitCode);
            }
        }

        /// <summary>
        /// Runs xdotool with the given arguments and returns its trimmed standard output. It needs
        /// xdotool on the path and an X display. It waits at most 5 s for exit once output is read.
        /// </summary>
        private static string Xdotool(string AArgs)
        {
            var psi = new System.Diagnostics.ProcessStartInfo("xdotool", AArgs) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var x = System.Diagnostics.Process.Start(psi))
            {
                string s = x.StandardOutput.ReadToEnd();
                x.WaitForExit(5000);
                return s.Trim();
            }
        }

        [Fact]
        public void Satis_ve_yemek_fisi_kisimla_nakit_ve_kartla_odenir()
        {
            using (var kasa = new Kasa())
            {
                Assert.Equal("TAMAM=ISLEMSONU=Satış işlemi tamamlandı", kasa.Is("SATISGONDER", "fatura.xml"));
                string baski = kasa.Erp.Printout;
                Assert.Contains("MALİ FİŞ  No: 1", baski);
                // Two at 12,50 gives 25,00 at the 1% rate.
                Assert.Contains("ÇAY 500 GR           2 x 12,50  %1  25,00", baski);
                Assert.Contains("İNDİRİM              -1,50", baski);
                Assert.Contains("NAKİT                20,00", baski);
                Assert.Contains("KREDİ KARTI 0 taksit 34,50", baski);
                // The 20,00 cash plus the 34,50 card payment makes the 54,50 total.
                Assert.Contains("TOPLAM               54,50", baski);
                // The sale file is consumed by the job.
                Assert.False(kasa.Erp.Exists("fatura.xml"));
                // One copy of the sale is kept under TempSatis.
                Assert.Single(Directory.GetFiles(Path.Combine(kasa.Erp.Dir, "TempSatis"), "*.xml", SearchOption.AllDirectories));

                // Is copies fatura.xml again, since the previous job removed it.
                Assert.StartsWith("TAMAM=ISLEMSONU=", kasa.Is("YEMEKFISI", "fatura.xml"));
                Assert.Contains("MALİ FİŞ  No: 2", kasa.Erp.Printout);
                Assert.Contains("BELGE SONU  No: 2", kasa.Erp.Printout);
            }
        }

        [Fact]
        public void Tahsilat_belgeleri_cari_hareketten_basilir()
        {
            using (var kasa = new Kasa())
            {
                Assert.Equal("TAMAM=ISLEMSONU=Cari tahsilat işlemi tamamlandı", kasa.Is("CARITAHSILAT", "carihr.xml"));
                Assert.Equal("TAMAM=ISLEMSONU=Fatura tahsilat işlemi tamamlandı", kasa.Is("FATURATAHSILAT", "carihr.xml"));
                string baski = kasa.Erp.Printout;
                Assert.Contains("CARİ HESAP TAHSİLAT  No: 1", baski);
                Assert.Contains("Cari: ŞAHİN GIDA LTD.  TCKN/VKN: 1234567890  Belge No: T-0042", baski);
                // The commission is added to an invoice collection only.
                Assert.Contains("NAKİT                150,00", baski);
                // 150,00 plus the 2,50 commission makes 152,50, which is also the cash line of the
                // invoice collection.
                Assert.Contains("Tutar: 150,00  Komisyon: 2,50  TOPLAM: 152,50", baski);
                Assert.Contains("NAKİT                152,50", baski);
                Assert.False(kasa.Erp.Exists("carihr.xml"));
            }
        }

        [Fact]
        public void Urunler_cihaza_kaydedilir_ve_plu_ile_satilir()
        {
            using (var kasa = new Kasa("URUN_KAYDET_SAT;0\r\n"))
            {
                // URUN_KAYDET_SAT;0 was appended to the settings. The job code is written
                // directly, and the test waits for the index file to appear instead of calling Is.
                Veri.Kopyala(kasa.Erp.Dir, "temp_okcurun.dat");
                kasa.Erp.Write("okcislemkodu.dat", "URUNGONDER\r\n");
                Assert.True(ErpFolder.Until(() => kasa.Erp.Exists("okcurunindex.dat"), 30));
                // One line per product code, each with its unit.
                Assert.Equal("1001;ADET\n1002;ADET\n", kasa.Erp.Read("okcurunindex.dat").Replace("\r", ""));
                Assert.StartsWith("20;1;1001;0;ADET;8690001000011;1;CAY 500 GR;12,50;", kasa.Erp.Read("okcurun.dat"));

                Assert.Equal("TAMAM=ISLEMSONU=Satış işlemi tamamlandı", kasa.Is("SATISGONDER", "fatura.xml"));
                // The name printed is the one registered in okcurun.dat ("CAY", no Ç), not the
                // sale file's "ÇAY" seen in the other sale test.
                Assert.Contains("CAY 500 GR           2 x 12,50  %1  25,00", kasa.Erp.Printout);
                Assert.Contains("DETERJAN             1 x 31,00  %10  31,00", kasa.Erp.Printout);
            }
        }

        [Fact]
        public void Tablolar_eslestirme_dosyasindan_yazilir_ve_okunur()
        {
            using (var kasa = new Kasa())
            {
                // Each SET job sends a table to the device; the test's name ties this to the
                // mapping file copied by Kasa.
                Assert.Equal("TAMAM=GONDERIM=KDV bilgilerinin ÖKC gönderimi tamamlandı.", kasa.Is("SETKDV"));
                Assert.Equal("TAMAM=GONDERIM=Kısım bilgilerinin ÖKC gönderimi tamamlandı.", kasa.Is("SETKISIM"));
                Assert.StartsWith("TAMAM=GONDERIM=", kasa.Is("SETKREDITUSU"));
                Assert.StartsWith("TAMAM=GONDERIM=", kasa.Is("SETFISBASLIGI"));
                Assert.StartsWith("TAMAM=GONDERIM=", kasa.Is("SETKASIYER"));

                Assert.Equal("TAMAM=KDVAL=KDV bilgileri alındı.", kasa.Is("GETKDV"));
                // Each line is an index and its VAT rate, matching what the SET jobs sent.
                Assert.Equal("1=1\n2=10\n3=20\n", kasa.Erp.Read("okckdvlistesi.dat").Replace("\r", ""));
                Assert.Equal("TAMAM=KISIMAL=Kisim bilgileri alındı.", kasa.Is("GETKISIM"));
                Assert.StartsWith("1=3=0=0=GIDA\n2=2=0=0=TEMIZLIK\n3=3=0=0=KISIM 3\n", kasa.Erp.Read("okckisimlistesi.dat").Replace("\r", ""));
                Assert.Equal("TAMAM=KREDITUSAL=Kredi Tuşu bilgileri alındı.", kasa.Is("GETKREDITUSU"));
                Assert.Equal("1=YEMEK KARTI\n", kasa.Erp.Read("okckreditusulistesi.dat").Replace("\r", ""));
                Assert.Equal("TAMAM=FISBASLIGIAL=Fiş Başlığı bilgileri alındı.", kasa.Is("GETFISBASLIGI"));
                Assert.StartsWith("1=DALMEZO MARKET\n2=MERKEZ MAH. 1. SOK.\n3=\n", kasa.Erp.Read("okcfisbasligilistesi.dat").Replace("\r", ""));
                Assert.Equal("TAMAM=KASIYERAL=Kasiyer bilgileri alındı.", kasa.Is("GETKASIYER"));
                Assert.StartsWith("1=AYSE=\n2=KASIYER 2=\n", kasa.Erp.Read("okckasiyerlistesi.dat").Replace("\r", ""));

                // The new header lines stand on the next receipt; once sold, the device refuses a new header.
                Assert.Equal("TAMAM=ISLEMSONU=Satış işlemi tamamlandı", kasa.Is("SATISGONDER", "fatura.xml"));
                Assert.Contains("DALMEZO MARKET", kasa.Erp.Printout);
                // After the sale the device turns down the new header until a Z report is taken.
                Assert.Equal("HATA=FISBASLIGIEKLE=ZRaporu alınmadan bu işlem gerçekleşmez.", kasa.Is("SETFISBASLIGI"));
            }
        }

        [Fact]
        public void Z_raporu_ayarlanan_dakikada_kendiliginden_alinir()
        {
            // Past second 45, the test sleeps until about one second into the next minute. For
            // example, at second 50 it sleeps 11 s. This leaves room in the minute set as
            // ZRAPOR_ZAMANI for the program to start and for the 15 s wait.
            if (DateTime.Now.Second > 45)
                System.Threading.Thread.Sleep((61 - DateTime.Now.Second) * 1000);
            // The report time is set to the current minute, in HH:mm.
            using (var kasa = new Kasa(string.Format("ZRAPOR_DURUMU;2\r\nZRAPOR_ZAMANI;{0:HH:mm}\r\n", DateTime.Now)))
            {
                Assert.True(ErpFolder.Until(() => kasa.Erp.Printout.Contains("===== Z RAPORU No: 1 ====="), 15));
                // The extra 2 s gives a second report time to appear if the program took one
                // twice.
                System.Threading.Thread.Sleep(2000);
                // Once in its minute.
                Assert.DoesNotContain("Z RAPORU No: 2", kasa.Erp.Printout);
            }
        }

        [Fact]
        public void Ayar_dosyasi_yoksa_baglanmaz_ve_is_BAGLANTIYOK_alir()
        {
            // ErpFolder is used directly, because Kasa would wait for a pairing that never comes
            // without settings.
            using (var erp = new ErpFolder())
            {
                // Removes the settings file that was copied in with the build output.
                File.Delete(erp.PathOf("okcayarlar.dat"));
                erp.Start("DalmeZo.exe");
                // The missing settings are reported in the answer file at startup, with no job
                // asked for.
                Assert.True(ErpFolder.Until(() => (Veri.Sonuc(erp.Dir) ?? "").StartsWith("HATA=EKSIKDOSYA=Ayarlar dosyası bulunamadı."), 30));
                // A job beside an old answer is dropped; the ERP clears the answer before a new job.
                erp.Write("okcislemkodu.dat", "SATISGONDER\r\n");
                // The dropped job's file is still removed.
                Assert.True(ErpFolder.Until(() => !erp.Exists("okcislemkodu.dat"), 10));
                // The answer is deleted, as the ERP does, so the next job is taken.
                File.Delete(erp.PathOf("entegrasyonsonuc.dat"));
                erp.Write("okcislemkodu.dat", "SATISGONDER\r\n");
                Assert.True(ErpFolder.Until(() => Veri.Sonuc(erp.Dir) == "HATA=BAGLANTIYOK=ÖKC bağlantısı yok.", 30));
                Assert.False(erp.Exists("okcislemkodu.dat"));
                // An empty printout shows nothing reached the device.
                Assert.Equal("", erp.Printout);
            }
        }

        [Fact]
        public void Hatali_istekler_belgeyi_iptal_eder_veya_hic_baslatmaz()
        {
            using (var kasa = new Kasa())
            {
                // An empty code line gets its own error.
                Assert.Equal("HATA=ISLEMKODU=İşlem kodu belirtilmemiş", kasa.Is(""));
                // No fatura.xml has been copied into this fresh folder yet.
                Assert.StartsWith("HATA=EKSIKDOSYA=Satiş dosyası bulunamadı.", kasa.Is("SATISGONDER"));

                // A department outside 1..8: nothing reaches the device, the opened receipt is voided.
                Veri.Kopyala(kasa.Erp.Dir, "fatura.xml", "<NOEND_YZK_DEPARTMAN>2<", "<NOEND_YZK_DEPARTMAN>9<");
                Assert.Equal("HATA=HAREKET=Geçersiz Ürün kısım bilgisi.", kasa.Is("SATISGONDER"));
                // The receipt opened before the bad department was found is voided with nothing on
                // it.
                Assert.Contains("*** BELGE İPTAL ***  No: 1  Tutar: 0,00", kasa.Erp.Printout);

                // A payment with no mapping, before any payment is taken: the receipt is voided.
                Veri.Kopyala(kasa.Erp.Dir, "fatura.xml", "<ISLEM_TURU>3<", "<ISLEM_TURU>9<");
                Assert.StartsWith("HATA=", kasa.Is("SATISGONDER"));
                // The unmapped payment type voids receipt 2 at its full 54,50. No document in this
                // test is ever completed.
                Assert.Contains("*** BELGE İPTAL ***  No: 2  Tutar: 54,50", kasa.Erp.Printout);
                Assert.DoesNotContain("BELGE SONU", kasa.Erp.Printout);
            }
        }
    }
}
