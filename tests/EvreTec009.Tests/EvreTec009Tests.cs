/*
 * Tests start the program through Baslat in an ErpFolder and wait until the main window's label
 * shows the device connection. Requests then go in through Iste: data file first, the operation
 * code file last. The program deleting that code file marks the request as taken, and
 * entegrasyonsonuc.dat holds the one-line answer as status=title=message. Where the program opens
 * a dialog or waits on the device, Iste returns at once; Tikla finds the window by its exact title
 * through Pencere and clicks it, and Cevap collects the answer afterwards. Printed output is read
 * from the folder's printout, and the sale XML is the sample file with its payment block rewritten
 * by Fatura and Odeme.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ProgramTests
{
    /// <summary>
    /// Runs EvreTec009.exe as its ERP does: files in beside the exe, the operation code last, the answer read back.
    /// The device is the IntegrationHub stand-in; its memory (okc-device.json) is written before a start where a
    /// test needs other tables. Dialogs and buttons are clicked on the Xvfb screen with xdotool.
    /// </summary>
    public class EvreTec009Tests
    {
        /// <summary>
        /// Code page 1254 (Windows Turkish) is used for the sample XML and the settings file;
        /// answers are read as UTF-8 in Cevap.
        /// </summary>
        private static readonly Encoding Tr = Encoding.GetEncoding(1254);
        /// <summary>
        /// Holds the process of the latest Baslat only; the Gizle/Kapat test reads the exit code of
        /// its second start from it.
        /// </summary>
        private static Process FProgram;

        private static ErpFolder Baslat(string ACihaz = null, string AEkAyar = "")
        {
            var erp = new ErpFolder();
            if (ACihaz != null)
            {
                // The device memory is written before the start, so the device already holds these
                // tables when the program connects.
                erp.Write("okc-device.json", ACihaz, Encoding.UTF8);
            }
            // An empty AEkAyar appends nothing; any extra settings lines join the copied settings
            // before the program reads them.
            File.AppendAllText(erp.PathOf("okcayarlar.dat"), AEkAyar, Tr);
            File.Copy(Veri("okceslestirmeler.dat"), erp.PathOf("okceslestirmeler.dat"));
            // Started only after every input file is in place.
            FProgram = erp.Start("EvreTec009.exe");
            // The wait loop and the device's state callback both write the label, in either order.
            Assert.True(ErpFolder.Until(() => Pencere("Cihazla bağlantı kuruldu.", "Bağlantı Durumu: Bağlı") != null, 30), "cihaza bağlanmadı");
            return erp;
        }

        private static string Veri(string AAd)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", AAd);
        }

        /// <summary>The sample sale with its payments (and header fields) replaced.</summary>
        private static string Fatura(string AOdemeler, string AEkBaslik = "")
        {
            string xml = File.ReadAllText(Veri("fatura.xml"), Tr);
            // Singleline lets .* cross line ends, and the greedy match runs from the first opening
            // tag to the last closing tag, so every sample payment is replaced by AOdemeler.
            xml = Regex.Replace(xml, "<KAPALIFATURA>.*</KAPALIFATURA>", "<KAPALIFATURA>" + AOdemeler + "</KAPALIFATURA>", RegexOptions.Singleline);
            // String.Replace puts AEkBaslik before every closing FATURA tag; with the default
            // empty string the text is unchanged.
            return xml.Replace("</FATURA>", AEkBaslik + "</FATURA>");
        }

        private static string Odeme(int AIslemTuru, string ATutar, string APos = "", int ABanka = 0)
        {
            // One HAREKET element per payment; with the defaults the bank code is 0 and the POS
            // detail is empty, as for cash.
            return String.Format("<HAREKET><ISLEM_TURU>{0}</ISLEM_TURU><BLBNHSKODU>{1}</BLBNHSKODU><POS_DETAY>{2}</POS_DETAY><KPB_ATUT>{3}</KPB_ATUT></HAREKET>", AIslemTuru, ABanka, APos, ATutar);
        }

        /// <summary>
        /// Writes the request's files and then the operation code, waits until the program has taken the request and
        /// returns the answer line (or, for a request that waits on a dialog or the device, returns at once).
        /// </summary>
        private static string Iste(ErpFolder AErp, string AKod, string ADosya = null, string AMetin = null, bool ACevapBekle = true)
        {
            // The old answer is removed first, so Cevap cannot return the previous request's line.
            File.Delete(AErp.PathOf("entegrasyonsonuc.dat"));
            if (ADosya != null)
            {
                AErp.Write(ADosya, AMetin);
            }
            // The code file is written last because its appearance is what starts the request; the
            // data file must already be complete.
            AErp.Write("okcislemkodu.dat", AKod + "\r\n");
            if (!ACevapBekle)
            {
                return null;
            }
            // The program deletes the code file when it takes the request; that deletion is the
            // signal waited on here.
            Assert.True(ErpFolder.Until(() => !AErp.Exists("okcislemkodu.dat"), 30), "istek alınmadı");
            return Cevap(AErp);
        }

        private static string Cevap(ErpFolder AErp)
        {
            Assert.NotNull(AErp.WaitFor("entegrasyonsonuc.dat", 20));
            // A short pause after the file appears, so the answer is read whole rather than
            // mid-write.
            Thread.Sleep(300);
            // Trim drops the trailing line break, so callers compare the bare status=title=message
            // line.
            return File.ReadAllText(AErp.PathOf("entegrasyonsonuc.dat"), Encoding.UTF8).Trim();
        }

        private static string Xdotool(string AArgs)
        {
            var psi = new ProcessStartInfo("xdotool", AArgs)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8
            };
            using (Process p = Process.Start(psi))
            {
                // Standard output is read to its end before the wait, so a large window list
                // cannot fill the pipe and block xdotool.
                string cikti = p.StandardOutput.ReadToEnd();
                p.WaitForExit(5000);
                return cikti;
            }
        }

        /// <summary>The visible window (form or control) whose text is one of AAdlar, or null.</summary>
        private static string Pencere(params string[] AAdlar)
        {
            // The name pattern "." matches every visible window with a non-empty name. Each id is
            // then asked for its exact name, trimmed and compared in full with AAdlar, and the
            // first match wins; with no match the result is null.
            return Xdotool("search --onlyvisible --name .").Split('\n').Where(w => w.Trim() != "")
                .FirstOrDefault(w => AAdlar.Contains(Xdotool("getwindowname " + w).Trim()));
        }

        private static void Tikla(string AAd, string ATik = "click 1")
        {
            string pencere = null;
            // The window id is captured inside the polled lambda, so the click goes to the window
            // found on the successful poll.
            Assert.True(ErpFolder.Until(() => (pencere = Pencere(AAd)) != null, 20), AAd + " görünmüyor");
            // The pointer goes 5 pixels into the window before ATik runs; the default is a single
            // left click, and callers pass a repeat for a double click.
            Xdotool("mousemove --window " + pencere + " 5 5 " + ATik);
        }

        [Fact]
        public void Baglaninca_kisim_ve_fis_limiti_cihazdan_okunur()
        {
            // The device starts with a receipt limit and two sections; section 2 has a price and a
            // zero limit.
            using (var erp = Baslat("{\"receiptLimit\":750050,\"sections\":[{\"sectionNo\":1,\"name\":\"ŞARKÜTERİ\",\"taxPercent\":100,\"price\":0,\"limit\":150000}," +
                                    "{\"sectionNo\":2,\"name\":\"TEMİZLİK\",\"taxPercent\":2000,\"price\":2500,\"limit\":0}]}"))
            {
                Assert.Equal("TAMAM=Kısım Bilgileri=Kısım tanım bilgileri alındı.", Iste(erp, "KISIMBILGILERIAL"));
                // One line per section as number;name;tax;price;limit, with the device's numbers
                // written unchanged.
                Assert.Equal(new[] { "1;ŞARKÜTERİ;100;0;150000", "2;TEMİZLİK;2000;2500;0" }, File.ReadAllLines(erp.PathOf("okckisimlistesi.dat")));

                Assert.Equal("TAMAM=Fiş Limiti Bilgileri=Fiş Limiti alındı.", Iste(erp, "FISLIMITIAL"));
                // The receipt limit is divided by 100 and written with a decimal comma: 750050
                // becomes 7500,5.
                Assert.Equal("7500,5", File.ReadAllText(erp.PathOf("okcfislimitilistesi.dat")).Trim());
            }
        }

        [Fact]
        public void Nakit_satis_fis_olarak_basilir()
        {
            using (var erp = Baslat())
            {
                // A single payment of type 3 for 35,00; it prints as "Nakit (1)".
                Assert.Equal("TAMAM=TAMAM=Fiş işlemi tamamlandı.", Iste(erp, "SATISGONDER", "fatura.xml", Fatura(Odeme(3, "35,00"))));
                string cikti = erp.Printout;
                Assert.Contains("=== SATIŞ FİŞİ ===", cikti);
                Assert.Contains("ÇAY 500 G                2 x 12,50 = 25,00  %10,00 KISIM 2", cikti);
                Assert.Contains("ŞEKER 1 KG               1 x 12,50 = 12,50  %20,00 KISIM 1", cikti);
                // Line ends are made uniform first (CRLF to LF, then LF to CRLF), so any mix
                // compares as CRLF. The total works out as 2 x 12,50 + 12,50 - 2,50 = 35,00.
                Assert.Contains("iNDiRiM -2,50\r\nTOPLAM 35,00\r\nNakit (1) 35,00\r\n*** FİŞ NO: 1 KAPANDI ***", cikti.Replace("\r\n", "\n").Replace("\n", "\r\n"));
                // The program deletes the sale file once the sale is sent.
                Assert.False(erp.Exists("fatura.xml"));
            }
        }

        /// <summary>
        /// Several payments go one by one from the device's callbacks: card first, cash last, and the part the ERP
        /// left unpaid as open account. The receipt note comes from the settings, read again on "Yeniden Bağlan".
        /// </summary>
        [Fact]
        public void Coklu_odeme_kart_once_eksik_acik_hesaba_ve_yeniden_baglanınca_fis_notu()
        {
            using (var erp = Baslat())
            {
                Assert.Equal("TAMAM=Kısım Bilgileri=Kısım tanım bilgileri alındı.", Iste(erp, "KISIMBILGILERIAL"));
                // The note is added after the start, so it only takes effect once "Yeniden Bağlan"
                // rereads the settings; the sleep gives the reconnect time to finish.
                File.AppendAllText(erp.PathOf("okcayarlar.dat"), "FISNOTU;Bizi tercih ettiğiniz için teşekkürler\r\n", Tr);
                Tikla("Yeniden Bağlan");
                Thread.Sleep(1500);

                // The unchanged sample keeps its own several payments.
                Assert.Equal("TAMAM=TAMAM=Fiş işlemi tamamlandı.", Iste(erp, "SATISGONDER", "fatura.xml", File.ReadAllText(Veri("fatura.xml"), Tr)));
                string[] satirlar = erp.Printout.Replace("\r", "").Split('\n');
                Assert.Contains("NOT: Bizi tercih ettiğiniz için teşekkürler", satirlar);
                // The four lines after TOPLAM are the payments in sending order. They add up as
                // 15,00 + 5,00 + 5,00 + 10,00 = 35,00, and the open-account share is the 5,00 the
                // other payments leave unpaid.
                int bas = Array.IndexOf(satirlar, "TOPLAM 35,00");
                Assert.Equal(new[] { "Kredi Kartı (3) 15,00 OPERATÖR 1", "Yemek Kartı (7) 5,00 OPERATÖR 5", "Açık Hesap (17) 5,00", "Nakit (1) 10,00" },
                             satirlar.Skip(bas + 1).Take(4).ToArray());
            }
        }

        [Fact]
        public void Fatura_diyalogu_ile_e_arsiv_irsaliyeli_kesilir_vazgecilirse_satis_durur()
        {
            using (var erp = Baslat())
            {
                string baslik = "<NOEND_YZK_FATURAKESILSIN>1</NOEND_YZK_FATURAKESILSIN><NOEND_YZK_EFATURA_DRM>2</NOEND_YZK_EFATURA_DRM>" +
                                "<VERGI_NO>1234567890</VERGI_NO><TICARI_UNVANI>ÖRNEK TİCARET A.Ş.</TICARI_UNVANI>";
                // No wait here: the invoice dialog stays open, so the code file is not taken until
                // it is answered.
                Iste(erp, "SATISGONDER", "fatura.xml", Fatura(Odeme(3, "35,00"), baslik), false);
                // The waybill invoice choice is picked, then confirmed with "Tamam".
                Tikla("İrsaliyeli Fatura");
                Tikla("Tamam");
                Assert.Equal("TAMAM=TAMAM=E-Arşiv işlemi tamamlandı.", Cevap(erp));
                string cikti = erp.Printout;
                Assert.Contains("=== E-ARŞİV FATURA ===", cikti);
                Assert.Contains("taxID: 1234567890", cikti);
                Assert.Contains("name: ÖRNEK TİCARET A.Ş.", cikti);
                Assert.Contains("İRSALİYE YERİNE GEÇER", cikti);

                // A total at the receipt limit (1000) asks for an invoice too; cancelling the dialog sends nothing.
                File.Delete(erp.PathOf("okc-printout.txt"));
                // The payment and the total to pay are both raised to 1000,00, so the sale reaches
                // the receipt limit without any invoice header fields.
                string pahali = Fatura(Odeme(3, "1000,00")).Replace("<NOEND_YZK_TOPLAM_ODENECEK>35,00", "<NOEND_YZK_TOPLAM_ODENECEK>1000,00");
                Iste(erp, "SATISGONDER", "fatura.xml", pahali, false);
                Tikla("Vazgeç");
                Assert.Equal("HATA=Fatura Bilgisi=Fatura kesim işleminden vazgeçtiniz.", Cevap(erp));
                // On cancel the code file is still consumed, and the printout stays empty.
                Assert.True(ErpFolder.Until(() => !erp.Exists("okcislemkodu.dat"), 10));
                Assert.Equal("", erp.Printout);
            }
        }

        [Fact]
        public void Cihaz_sepeti_reddederse_HATA_doner()
        {
            using (var erp = Baslat())
            {
                // 50,00 by card for a 35,00 sale: the device gives change from cash only.
                Assert.Equal("HATA=Pos Ödeme Başarısız=Fiş işlemi, Pos Ödeme Başarısız, Durum : 6, Mesaj : Para üstü yalnız nakit ödemeden verilir.",
                             Iste(erp, "SATISGONDER", "fatura.xml", Fatura(Odeme(6, "50,00", "GARANTI", 12))));
                Assert.DoesNotContain("SATIŞ FİŞİ", erp.Printout);
            }
        }

        [Fact]
        public void Kart_reddedilince_fis_iptal_edilir()
        {
            // With a card limit on the device, the 35,00 card payment is refused, and the receipt
            // is voided instead of completed.
            using (var erp = Baslat("{\"cardLimit\":1000}"))
            {
                Iste(erp, "SATISGONDER", "fatura.xml", Fatura(Odeme(6, "35,00", "GARANTI", 12)));
                // The void is printed before the answer is written, so the test waits for the
                // printout first.
                Assert.True(ErpFolder.Until(() => erp.Printout.Contains("*** BELGE İPTAL EDİLDİ ***"), 20));
                Assert.Equal("HATA=IPTAL=Fiş işlemi iptal edildi.", Cevap(erp));
                Assert.Contains("Kredi Kartı 35,00 REDDEDİLDİ", erp.Printout);
            }
        }

        [Fact]
        public void Kisim_limiti_asilan_satis_cihaza_gonderilmez()
        {
            // Only section 2 has a non-zero limit, 2050, and it is the only section reported.
            using (var erp = Baslat("{\"sections\":[{\"sectionNo\":1,\"name\":\"K1\",\"limit\":0},{\"sectionNo\":2,\"name\":\"K2\",\"limit\":2050}]}"))
            {
                // 2050 / 100 gives the 20,5 in the message; the two teas in section 2 come to 2 x
                // 12,50 = 25,00, which is above it, so nothing is printed.
                Assert.Equal("HATA=HAREKET=2 nolu Kısım toplam satışı limitin (20,5) üzerinde.",
                             Iste(erp, "SATISGONDER", "fatura.xml", Fatura(Odeme(3, "35,00"))));
                Assert.DoesNotContain("SATIŞ FİŞİ", erp.Printout);
            }
        }

        [Fact]
        public void Cari_ve_fatura_tahsilati_carihr_den_gonderilir()
        {
            using (var erp = Baslat())
            {
                // The collection sample is read with code page 1254 and sent as CARITAHSILAT.
                string cari = File.ReadAllText(Veri("carihr.xml"), Tr);
                Assert.Equal("TAMAM=TAMAM=Cari Tahsilat işlemi tamamlandı.", Iste(erp, "CARITAHSILAT", "carihr.xml", cari));
                string cikti = erp.Printout;
                Assert.Contains("=== CARİ TAHSİLAT ===", cikti);
                Assert.Contains("companyName: AYŞE YILMAZ", cikti);
                Assert.Contains("documentDate: 05-12-2026", cikti);
                Assert.Contains("documentNo: FT2026000123", cikti);
                Assert.Contains("subscriberNo: AB-778", cikti);
                Assert.Contains("TOPLAM 250,75\r\nNakit (1) 250,75", cikti.Replace("\r\n", "\n").Replace("\n", "\r\n"));
                // As with sales, the input file is removed after it is taken.
                Assert.False(erp.Exists("carihr.xml"));

                // The cash payment type is swapped for card, with a bank code and POS detail; the
                // same file is then sent as an invoice collection.
                string kartla = cari.Replace("<ISLEM_TURU>3</ISLEM_TURU>", "<ISLEM_TURU>6</ISLEM_TURU><BLBNHSKODU>12</BLBNHSKODU><POS_DETAY>GARANTI</POS_DETAY>");
                Assert.Equal("TAMAM=TAMAM=Fatura Tahsilatı işlemi tamamlandı.", Iste(erp, "FATURATAHSILAT", "carihr.xml", kartla));
                Assert.Contains("=== FATURA TAHSİLATI ===", erp.Printout);
                Assert.Contains("Kredi Kartı (3) 250,75 OPERATÖR 1", erp.Printout);
            }
        }

        [Fact]
        public void Belge_baslat_ve_bekleyen_belge_yokken_iptal()
        {
            using (var erp = Baslat())
            {
                // Starting a document with nothing pending succeeds at once.
                Assert.Equal("TAMAM=Belge Başlatma=0: Fiş işlemi başlatıldı.", Iste(erp, "BELGEBASLAT"));
                // With no basket open, the void reports that there is nothing to cancel rather
                // than an error.
                Assert.Equal("TAMAM=Belge İptal=İptal edilecek belge bulunamadı.", Iste(erp, "BELGEIPTAL"));
            }
        }

        /// <summary>
        /// While the card waits at the POS the basket is pending: a new request first shows the unfinished-payment
        /// screen, and "Fiş İptal" voids the basket on the device.
        /// </summary>
        [Fact]
        public void Bekleyen_sepet_bilgi_ekrani_ve_Fis_Iptal_dugmesi()
        {
            // The device holds the card payment for a long time, which keeps the basket pending
            // for the rest of the test.
            using (var erp = Baslat("{\"cardWaitSeconds\":120}"))
            {
                Iste(erp, "SATISGONDER", "fatura.xml", Fatura(Odeme(6, "35,00", "GARANTI", 12)), false);
                // The basket is on the device (its total is printed) and the request has been
                // taken, but no answer has come yet.
                Assert.True(ErpFolder.Until(() => erp.Printout.Contains("TOPLAM 35,00") && !erp.Exists("okcislemkodu.dat"), 20));

                // A new request while the basket is pending opens the info screen instead of
                // running; "Vazgeç" closes it with its own HATA answer.
                Iste(erp, "KISIMBILGILERIAL", null, null, false);
                Tikla("Vazgeç");
                Assert.Equal("HATA=Bilgi Ekranı=Bilgi ekranı işleminde vazgeçtiniz.", Cevap(erp));

                // This answer is removed so that Cevap waits for the void's answer from the "Fiş
                // İptal" button.
                File.Delete(erp.PathOf("entegrasyonsonuc.dat"));
                Tikla("Fiş İptal");
                Assert.Equal("HATA=IPTAL=Fiş işlemi iptal edildi.", Cevap(erp));
                Assert.True(ErpFolder.Until(() => erp.Printout.Contains("*** BELGE İPTAL EDİLDİ ***"), 10));

                // The void's result ends the pending state: the next request runs at once.
                Thread.Sleep(1000);
                Assert.Equal("TAMAM=Belge Başlatma=0: Fiş işlemi başlatıldı.", Iste(erp, "BELGEBASLAT"));
            }
        }

        /// <summary>BELGEIPTAL and BELGEBASLAT void a basket still waiting for the device, without the unfinished-payment screen.</summary>
        [Fact]
        public void Bekleyen_sepeti_BELGEIPTAL_ve_BELGEBASLAT_iptal_eder()
        {
            using (var erp = Baslat("{\"cardWaitSeconds\":120}"))
            {
                // Same pending card basket as above; here BELGEIPTAL voids it directly, with no
                // info screen.
                Iste(erp, "SATISGONDER", "fatura.xml", Fatura(Odeme(6, "35,00", "GARANTI", 12)), false);
                Assert.True(ErpFolder.Until(() => erp.Printout.Contains("TOPLAM 35,00") && !erp.Exists("okcislemkodu.dat"), 20));
                Assert.Equal("TAMAM=Belge İptal=Fiş işlemi iptali başarılı.", Iste(erp, "BELGEIPTAL"));
                Assert.Contains("*** BELGE İPTAL EDİLDİ ***", erp.Printout);

                // The printout is cleared so the second basket's total is not matched by the first
                // one's.
                File.Delete(erp.PathOf("okc-printout.txt"));
                Iste(erp, "SATISGONDER", "fatura.xml", Fatura(Odeme(6, "35,00", "GARANTI", 12)), false);
                Assert.True(ErpFolder.Until(() => erp.Printout.Contains("TOPLAM 35,00") && !erp.Exists("okcislemkodu.dat"), 20));
                // The void's own result comes through the callback, before or after the new basket is started.
                Assert.StartsWith("TAMAM=", Iste(erp, "BELGEBASLAT"));
                Assert.Contains("*** BELGE İPTAL EDİLDİ ***", erp.Printout);
            }
        }

        [Fact]
        public void Yemek_karti_kendi_satirinin_operatoruyle_gider()
        {
            using (var erp = Baslat())
            {
                // Two payments of 5,00 + 30,00 = 35,00, each printed with the operator of its own
                // line.
                Assert.Equal("TAMAM=TAMAM=Fiş işlemi tamamlandı.",
                             Iste(erp, "SATISGONDER", "fatura.xml", Fatura(Odeme(8, "5,00", "YEMEK") + Odeme(6, "30,00", "GARANTI", 12))));
                Assert.Contains("Yemek Kartı (7) 5,00 OPERATÖR 5", erp.Printout);
                Assert.Contains("Kredi Kartı (3) 30,00 OPERATÖR 1", erp.Printout);
            }
        }

        [Fact]
        public void Hatali_istekler_HATA_ile_cevaplanir()
        {
            using (var erp = Baslat())
            {
                // A blank code is still a request: the file is taken and answered with HATA.
                Assert.Equal("HATA=İşlem Kodu=İşlem kodu belirtilmemiş", Iste(erp, " "));
                // SATISGONDER without a sale file.
                Assert.StartsWith("HATA=EKSIKDOSYA=Satış dosyası bulunamadı.", Iste(erp, "SATISGONDER"));
                // An unmapped POS detail and bank pair fails before anything reaches the device.
                Assert.Equal("HATA=ODEMEKODU=Cihaz Ödeme kodu geçersiz. Ödeme eşleştirmesi yapılamadı.",
                             Iste(erp, "SATISGONDER", "fatura.xml", Fatura(Odeme(6, "35,00", "BILINMEYEN", 99))));
                // The sale is voided after the bad line, so the answer tells of the void and the log of the cause.
                Assert.Equal("HATA=IPTAL=Fiş işlemi iptal edildi.",
                                  Iste(erp, "SATISGONDER", "fatura.xml", Fatura(Odeme(3, "35,00")).Replace("<NOEND_YZK_DEPARTMAN>1<", "<NOEND_YZK_DEPARTMAN>9<")));
                // The cause of the void is found only in _satisLog.txt: section 9 on the line for
                // item 102.
                Assert.Contains("HATA=HAREKET=Kısım bilgisi hatalı. Satışa hareket eklenemedi. 102-ŞEKER 1 KG(ADET)", File.ReadAllText(erp.PathOf("_satisLog.txt")));
                // A zero total is refused before the device is used, both for a sale and for a
                // collection.
                Assert.Equal("HATA=Satış Bilgileri=Satış toplam tutarı sıfır olamaz.",
                             Iste(erp, "SATISGONDER", "fatura.xml", Fatura(Odeme(3, "0")).Replace("<NOEND_YZK_TOPLAM_ODENECEK>35,00", "<NOEND_YZK_TOPLAM_ODENECEK>0")));
                Assert.Equal("HATA=Tahsilat Bilgileri=Tahsilat toplam tutarı sıfır olamaz.",
                             Iste(erp, "CARITAHSILAT", "carihr.xml", File.ReadAllText(Veri("carihr.xml"), Tr).Replace("250,75", "0")));
                // None of the refused requests printed any document header.
                Assert.DoesNotContain("===", erp.Printout);
            }
        }

        [Fact]
        public void Gizle_pencereyi_saklar_Kapat_programi_bitirir()
        {
            using (var erp = Baslat())
            {
                Tikla("Gizle");
                // After "Gizle" the window with that button is no longer visible.
                Assert.True(ErpFolder.Until(() => Pencere("Gizle") == null, 10));
            }
            // A second start, because "Kapat" ends the program.
            using (var erp = Baslat())
            {
                Tikla("Kapat");
                Assert.True(FProgram.WaitForExit(15000));
                // "Kapat" ends the process with exit code 1.
                Assert.Equal(1, FProgram.ExitCode);
            }
        }
    
        /// <summary>The programmer panel opens on a double click of "Kasiyer ID" (the window made taller to show it).</summary>
        [Fact]
        public void Programci_paneli_kisim_ve_fis_limiti_listeleri_ve_urun_gonder()
        {
            using (var erp = Baslat())
            {
                // The main window is found by its title; the first line of the search output is
                // its id.
                string ana = Xdotool("search --onlyvisible --name \"Token Servis\"").Split('\n')[0];
                Xdotool("windowmove " + ana + " 0 0 windowsize " + ana + " 510 1000");
                Thread.Sleep(500);
                Xdotool("mousemove --window " + ana + " 133 60 click 1");
                // The repeated click, 80 ms apart, makes the double click on "Kasiyer ID" that
                // opens the panel.
                Tikla("Kasiyer ID", "click --repeat 2 --delay 80 1");

                // The panel's buttons are found by their window text, as the dialogs are.
                Tikla("GetKisimBilgileriAl");
                Assert.Equal("TAMAM=Kısım Bilgileri=Kısım tanım bilgileri alındı.", Cevap(erp));
                // No device memory was written at start, so the list ends with the device's own
                // section 8.
                Assert.Equal("8;KISIM 8;2000;0;0", File.ReadAllLines(erp.PathOf("okckisimlistesi.dat")).Last());

                // Each button's answer is cleared before the next one, so Cevap reads that
                // button's own answer.
                File.Delete(erp.PathOf("entegrasyonsonuc.dat"));
                Tikla("GetFisLimitiBilgileriAl");
                Assert.Equal("TAMAM=Fiş Limiti Bilgileri=Fiş Limiti alındı.", Cevap(erp));
                // The device's own receipt limit is written as "5000".
                Assert.Equal("5000", File.ReadAllText(erp.PathOf("okcfislimitilistesi.dat")).Trim());

                File.Delete(erp.PathOf("entegrasyonsonuc.dat"));
                Tikla("Ürün Gönder");
                // "Ürün Gönder" with no sale lines gives the same HATA answer as an empty sale
                // file.
                Assert.Equal("HATA=HAREKET=Satis dosyasında hareket kaydı mevcut değil.", Cevap(erp));
            }
        }
    }
}
