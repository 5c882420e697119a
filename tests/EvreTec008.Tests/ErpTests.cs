// The ERP's way: the built EvreTec008.exe runs in a fresh folder beside its device stand-in, the test writes the
// ERP's files, then the operation code, and reads the answer; dialogs on the way are answered with xdotool.
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ProgramTests;
using Xunit;

namespace EvreTec008.Tests
{
    public class ErpTests
    {
        internal static string Data(string name)
        {
            // Builds the path from the test run's base directory plus "data", so a name that
            // starts with "../" reaches the base directory itself, as the wrong-terminal test does
            // to restore the settings file.
            return System.IO.File.ReadAllText(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name));
        }

        static string Set(string xml, string tag, string value)
        {
            // Only leaf elements are rewritten, because the text between the tags may not hold
            // '<'. Every occurrence of the tag is replaced, and a missing tag leaves the xml
            // unchanged. The tag goes into the pattern unescaped, so the tags used here are plain
            // letters and underscores.
            return Regex.Replace(xml, "<" + tag + ">[^<]*</" + tag + ">", "<" + tag + ">" + value + "</" + tag + ">");
        }

        static string Block(string xml, string tag, string inner)
        {
            // Singleline lets '.' cross line breaks, and the greedy '.*' runs from the first
            // opening tag to the last closing tag. The whole content is swapped as one piece even
            // when the element holds several HAREKET children, as in the 65-item sale.
            return Regex.Replace(xml, "<" + tag + ">.*</" + tag + ">", "<" + tag + ">" + inner + "</" + tag + ">", RegexOptions.Singleline);
        }

        static string Kalem(string ad, string fiyat, string miktar, int kisim)
        {
            // Only name, unit price, quantity and section number vary. Stock code 1, unit AD and a
            // zero discount are fixed. Amounts are strings with a comma decimal, such as "1,00",
            // the same form the printout checks use.
            return string.Format("<HAREKET><STOK_ADI>{0}</STOK_ADI><BLSTKODU>1</BLSTKODU><NOEND_YZK_BIRIM_ENG>AD</NOEND_YZK_BIRIM_ENG><NOEND_YZK_TEMEL_FIYAT>{1}</NOEND_YZK_TEMEL_FIYAT>"
                + "<MIKTARI_2>{2}</MIKTARI_2><NOEND_YZK_INDIRIMTUTARI>0</NOEND_YZK_INDIRIMTUTARI><NOEND_YZK_DEPARTMAN>{3}</NOEND_YZK_DEPARTMAN></HAREKET>", ad, fiyat, miktar, kisim);
        }

        static string Odeme(int islemTuru, string tutar)
        {
            // ISLEM_TURU picks the kind of payment, which the program maps through
            // okceslestirmeler.dat. Kind 3 prints as cash in these tests, 5 needs the extra DOVIZ
            // pairing line, and 7 has no pairing at all.
            return string.Format("<HAREKET><ISLEM_TURU>{0}</ISLEM_TURU><KPB_ATUT>{1}</KPB_ATUT></HAREKET>", islemTuru, tutar);
        }

        // A sale of one item paid in cash, for the given total.
        internal static string NakitSatis(string tutar, int kisim = 1)
        {
            // The total to pay and the item count are set before the blocks are swapped. For
            // example, NakitSatis("12,50") yields one KAZAN item at 12,50 × 1 and one kind-3
            // payment of 12,50, so the items, payment and total agree.
            string xml = Set(Set(Data("fatura.xml"), "NOEND_YZK_TOPLAM_ODENECEK", tutar), "NOEND_YZK_HAREKET_COUNT", "1");
            return Block(Block(xml, "FATURAHAREKET", Kalem("KAZAN", tutar, "1", kisim)), "KAPALIFATURA", Odeme(3, tutar));
        }

        internal static ErpFolder Start(string ayar = "", string bekle = "kuruldu")
        {
            Process exe;
            // Lets tests that never look at the process use Start without an out variable.
            return Start(out exe, ayar, bekle);
        }

        // The ERP sends its requests once the program shows it is connected.
        internal static ErpFolder Start(out Process exe, string ayar = "", string bekle = "kuruldu")
        {
            var erp = new ErpFolder();
            // The ayar lines, such as "FISLIMITI;5000\n", are appended to whatever the folder's
            // okcayarlar.dat already holds. Each line must therefore end in "\n" to stay separate.
            erp.Write("okcayarlar.dat", erp.Read("okcayarlar.dat") + ayar);
            erp.Write("okceslestirmeler.dat", Data("okceslestirmeler.dat"));
            exe = erp.Start("EvreTec008.exe");
            // xdotool search prints matching window ids and nothing when none match, so an empty
            // result means the window is not there yet. "kuruldu" marks a connected program, while
            // the wrong-terminal test waits for "kurulamad" instead.
            if (!ErpFolder.Until(() => Xdo("search --name \"" + bekle + "\"") != "", 30))
            {
                // When Assert.Fail throws, the caller's using block never receives the folder, so
                // it is disposed here.
                erp.Dispose();
                Assert.Fail("The program did not show: " + bekle);
            }
            return erp;
        }

        // The program writes its answers in UTF-8.
        internal static string Read(ErpFolder erp, string name)
        {
            // A null return lets callers tell a missing answer file from an empty one. Run turns
            // null into "".
            return erp.Exists(name) ? System.IO.File.ReadAllText(erp.PathOf(name), Encoding.UTF8) : null;
        }

        internal static string Run(ErpFolder erp, string code, string fatura = null, int seconds = 40)
        {
            // The invoice file is written before the operation code, so it is already in place
            // when the program picks up the code.
            if (fatura != null)
                erp.Write("fatura.xml", fatura);
            erp.Write("okcislemkodu.dat", code);
            // The program deleting okcislemkodu.dat is the sign that it took the request. The
            // answer is read only after that, within the given seconds.
            Assert.True(ErpFolder.Until(() => !erp.Exists("okcislemkodu.dat"), seconds), code + " was not taken");
            // In a fresh folder, a code with no job leaves no answer file, so Run returns "" for
            // it.
            return (Read(erp, "entegrasyonsonuc.dat") ?? "").Trim();
        }

        internal static string Xdo(string args)
        {
            // Standard output is read to the end before waiting, so the child cannot stall on a
            // full pipe. The trimmed text is one window id per line for a search.
            var p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            string o = p.StandardOutput.ReadToEnd();
            p.WaitForExit(10000);
            return o.Trim();
        }

        // Clicks at a point of the named window (and types, if asked), once the window stands.
        internal static void Click(string name, int x, int y, string text = null)
        {
            string w = "";
            // The id is assigned inside the polled lambda, so the first visible match found is the
            // one clicked. xdotool treats --name as a regular expression, which is why "^OK$" and
            // "^FaturaBilgileri$" are anchored.
            Assert.True(ErpFolder.Until(() => (w = Xdo("search --onlyvisible --name \"" + name + "\"").Split('\n')[0]) != "", 30), name + " did not open");
            // The coordinates are relative to the window's top-left corner, which ties every test
            // to the dialogs' layouts.
            Xdo(string.Format("mousemove --window {0} {1} {2} click 1", w, x, y));
            if (text != null)
                Xdo("type " + text);
        }

        [Fact]
        public void Connects_on_start_reads_the_receipt_limit_and_closes_with_Kapat()
        {
            Process exe;
            using (var erp = Start(out exe))
            {
                // FISLIMITIAL also writes the device's limit, 1000, to okcfislimitilistesi.dat,
                // which is checked next.
                Assert.Equal("TAMAM=Fiş Limiti Bilgileri=Fiş Limiti alındı.", Run(erp, "FISLIMITIAL"));
                Assert.Equal("1000", Read(erp, "okcfislimitilistesi.dat").Trim());
                // This point of the main window is the Kapat button; the program then exits with
                // code 1.
                Click("EvreTec Servis", 57, 578);
                Assert.True(exe.WaitForExit(10000));
                Assert.Equal(1, exe.ExitCode);
            }
        }

        [Fact]
        public void A_wrong_terminal_number_is_answered_at_once_and_Yeniden_Baglan_connects_after_the_mend()
        {
            // The bad device serial number makes connecting fail, so Start waits for the
            // "kurulamad" window instead of "kuruldu".
            using (var erp = Start("CIHAZSERINO;AT12345\n", "kurulamad"))
            {
                // The answer must come within 15 seconds, and no VAT list file may be written.
                Assert.StartsWith("HATA=BAGLANTIYOK=", Run(erp, "KDVBILGILERIAL", seconds: 15));
                Assert.False(erp.Exists("okckdvlistesi.dat"));
                // Restores the settings without the bad serial number before Yeniden Bağlan is
                // clicked at 252,578.
                erp.Write("okcayarlar.dat", Data("../okcayarlar.dat"));
                Click("EvreTec Servis", 252, 578);
                Assert.True(ErpFolder.Until(() => Xdo("search --name kuruldu") != "", 30));
                Assert.Equal("TAMAM=KDV Bilgileri=KDV tanım bilgileri alındı.", Run(erp, "KDVBILGILERIAL"));
            }
        }

        [Fact]
        public void Sale_prints_items_discount_card_and_cash_and_opens_the_drawer()
        {
            // CEKMECEACMA_SEKLI;1 makes the drawer open after the receipt, which shows as
            // "[ÇEKMECE AÇILDI]" at the very end of the printout.
            using (var erp = Start("CEKMECEACMA_SEKLI;1\n"))
            {
                Assert.Equal("TAMAM=TAMAM=Fiş işlemi tamamlandı.", Run(erp, "SATISGONDER", Data("fatura.xml")));
                string p = erp.Printout;
                Assert.Contains("ELMA                 2 x 5,00  %1  10,00", p);
                Assert.Contains("*İndirim             -1,00", p);
                // The fatura.xml sample totals 24,00, paid as 10,00 by card plus 14,00 in cash.
                Assert.Contains("TOPLAM               24,00", p);
                Assert.Contains("KREDİ KARTI          10,00", p);
                Assert.Contains("NAKİT                14,00", p);
                Assert.EndsWith("---- SATIŞ FİŞİ SONU ----\n[ÇEKMECE AÇILDI]", p.Trim());
                // A taken sale consumes fatura.xml.
                Assert.False(erp.Exists("fatura.xml"));
            }
        }

        [Fact]
        public void Sale_of_65_items_goes_to_the_device_in_baskets_of_60()
        {
            // Sixty-five items at 1,00 × 1 make the 65,00 total. The assertions check only that
            // each item name is printed once and that the total is right.
            string xml = Set(Set(Data("fatura.xml"), "NOEND_YZK_TOPLAM_ODENECEK", "65,00"), "NOEND_YZK_HAREKET_COUNT", "65");
            xml = Block(xml, "FATURAHAREKET", string.Concat(Enumerable.Range(1, 65).Select(i => Kalem("URUN " + i, "1,00", "1", 1))));
            using (var erp = Start())
            {
                Assert.Equal("TAMAM=TAMAM=Fiş işlemi tamamlandı.", Run(erp, "SATISGONDER", Block(xml, "KAPALIFATURA", Odeme(3, "65,00"))));
                Assert.Equal(65, Regex.Matches(erp.Printout, "URUN \\d+ ").Count);
                Assert.Contains("TOPLAM               65,00", erp.Printout);
            }
        }

        [Fact]
        public void A_sale_the_device_refuses_answers_the_error_and_is_voided()
        {
            using (var erp = Start("FISLIMITI;5000\n"))
            {
                // The device's refusal reaches the ERP only as IPTAL. Its code and text, -40, are
                // written to _satisLog.txt, and the receipt is printed as voided.
                Assert.Equal("HATA=IPTAL=Fiş işlemi iptal edildi.", Run(erp, "SATISGONDER", NakitSatis("1500,00")));
                Assert.Contains("-40: Fiş limiti aşıldı", Read(erp, "_satisLog.txt"));
                Assert.Contains("*** SATIŞ FİŞİ İPTAL ***", erp.Printout);
            }
        }

        [Fact]
        public void Sale_checks_its_files_its_total_and_its_payment_codes()
        {
            using (var erp = Start())
            {
                // A zero total is refused with its own message.
                Assert.Equal("HATA=Satış Bilgileri=Satış toplam tutarı sıfır olamaz.", Run(erp, "SATISGONDER", NakitSatis("0")));
                string xml = Block(Data("fatura.xml"), "KAPALIFATURA", Odeme(7, "24,00"));
                // Payment kind 7 has no pairing line, so the sale fails with ODEMEKODU and the
                // opened receipt is voided.
                Assert.Equal("HATA=ODEMEKODU=Cihaz Ödeme kodu geçersiz. Ödeme eşleştirmesi yapılamadı.", Run(erp, "SATISGONDER", xml));
                Assert.Contains("*** SATIŞ FİŞİ İPTAL ***", erp.Printout);
                // Adding a pairing line for kind 5 lets the same sale pass, printed as DÖVİZ.
                erp.Write("okceslestirmeler.dat", Data("okceslestirmeler.dat") + "03;DOVIZ;5;5;0;;;1\n");
                Assert.Equal("TAMAM=TAMAM=Fiş işlemi tamamlandı.", Run(erp, "SATISGONDER", Block(Data("fatura.xml"), "KAPALIFATURA", Odeme(5, "24,00"))));
                Assert.Contains("DÖVİZ                24,00", erp.Printout);
                System.IO.File.Delete(erp.PathOf("okceslestirmeler.dat"));
                // Without the pairing file, the answer is EKSIKDOSYA.
                Assert.StartsWith("HATA=EKSIKDOSYA=Eşleştirme dosyası bulunamadı.", Run(erp, "SATISGONDER", Data("fatura.xml")));
            }
        }

        [Fact]
        public void A_wrong_cashier_password_stops_the_sale_before_the_receipt()
        {
            // The cashier password is stored as Base64 text in the settings. The device answers
            // -89 before a receipt opens, so no "FİŞ NO" line is printed.
            using (var erp = Start("KASIYERSIFRESI;" + Convert.ToBase64String(Encoding.ASCII.GetBytes("9999")) + "\n"))
            {
                Assert.Equal("HATA=Belge Başlatma=Fiş işlemi başlatılamadı. -89: Şifre hatalı", Run(erp, "SATISGONDER", Data("fatura.xml")));
                Assert.DoesNotContain("FİŞ NO", erp.Printout);
            }
        }

        [Fact]
        public void Invoice_e_invoice_and_e_archive_go_through_the_invoice_dialog_which_can_be_cancelled()
        {
            using (var erp = Start())
            {
                // The files are written directly rather than through Run, because the invoice
                // dialog has to be filled in while the request is pending, and Run would block
                // until the timeout. Series ABC and number 42 are typed, and 179,260 confirms.
                erp.Write("fatura.xml", Set(NakitSatis("1500,00"), "VERGI_NO", "1234567890"));
                erp.Write("okcislemkodu.dat", "SATISGONDER");
                Click("^FaturaBilgileri$", 330, 110, "ABC");
                Click("^FaturaBilgileri$", 330, 150, "42");
                Click("^FaturaBilgileri$", 179, 260);
                Assert.True(ErpFolder.Until(() => !erp.Exists("okcislemkodu.dat"), 30));
                Assert.Equal("TAMAM=TAMAM=Fatura işlemi tamamlandı.", Read(erp, "entegrasyonsonuc.dat").Trim());
                Assert.Contains("FATURA SERİ: ABC NO: 42 VKN/TCKN: 1234567890", erp.Printout);

                foreach (var tur in new[] { Tuple.Create("1", "E-Fatura", "E-FATURA"), Tuple.Create("2", "E-Arşiv", "E-ARŞİV FATURA") })
                {
                    // With NOEND_YZK_FATURAKESILSIN set to 1, the EFATURA_DRM value 1 or 2 chooses
                    // E-Fatura or E-Arşiv. Item2 is the word in the answer and Item3 the printed
                    // heading.
                    erp.Write("fatura.xml", Set(Set(NakitSatis("20,00"), "NOEND_YZK_FATURAKESILSIN", "1"), "NOEND_YZK_EFATURA_DRM", tur.Item1));
                    erp.Write("okcislemkodu.dat", "SATISGONDER");
                    Click("^FaturaBilgileri$", 179, 260);
                    Assert.True(ErpFolder.Until(() => !erp.Exists("okcislemkodu.dat"), 30));
                    Assert.Equal("TAMAM=TAMAM=" + tur.Item2 + " işlemi tamamlandı.", Read(erp, "entegrasyonsonuc.dat").Trim());
                    Assert.Contains(tur.Item3 + " VKN/TCKN: 11111111111", erp.Printout);
                }

                erp.Write("okcislemkodu.dat", "SATISGONDER");
                erp.Write("fatura.xml", NakitSatis("1500,00"));
                // This point cancels the dialog, and the answer says the invoice was given up.
                Click("^FaturaBilgileri$", 420, 260);
                Assert.True(ErpFolder.Until(() => !erp.Exists("okcislemkodu.dat"), 30));
                Assert.Equal("HATA=Fatura Bilgisi=Fatura kesim işleminden vazgeçtiniz.", Read(erp, "entegrasyonsonuc.dat").Trim());
            }
        }

        [Fact]
        public void Document_begins_and_is_voided_once()
        {
            using (var erp = Start())
            {
                Assert.Equal("TAMAM=Belge Başlatma=0: Fiş işlemi başlatıldı.", Run(erp, "BELGEBASLAT"));
                Assert.Equal("TAMAM=Belge İptal=Fiş işlemi iptali başarılı.", Run(erp, "BELGEIPTAL"));
                // A second void with nothing open is still answered TAMAM, with a "not found"
                // message.
                Assert.Equal("TAMAM=Belge İptal=İptal edilecek belge bulunamadı.", Run(erp, "BELGEIPTAL"));
                Assert.Contains("*** SATIŞ FİŞİ İPTAL ***", erp.Printout);
            }
        }

        [Fact]
        public void A_cash_sale_after_a_voided_receipt_is_answered_TAMAM()
        {
            using (var erp = Start())
            {
                Assert.Equal("TAMAM=Belge Başlatma=0: Fiş işlemi başlatıldı.", Run(erp, "BELGEBASLAT"));
                Assert.Equal("TAMAM=Belge İptal=Fiş işlemi iptali başarılı.", Run(erp, "BELGEIPTAL"));
                // Voiding a receipt must not leave state behind that spoils the next cash sale.
                Assert.Equal("TAMAM=TAMAM=Fiş işlemi tamamlandı.", Run(erp, "SATISGONDER", NakitSatis("12,50")));
                Assert.Contains("---- SATIŞ FİŞİ SONU ----", erp.Printout);
            }
        }

        [Fact]
        public void Vat_table_is_sent_to_the_device_and_read_back()
        {
            using (var erp = Start())
            {
                // The VAT rates come from okceslestirmeler.dat.
                Assert.Equal("TAMAM=KDV Ekle=KDV bilgileri cihaza eklendi.", Run(erp, "KDVBILGILERIGONDER"));
                Assert.Equal("TAMAM=KDV Bilgileri=KDV tanım bilgileri alındı.", Run(erp, "KDVBILGILERIAL"));
                // "\r" is removed, so the check holds whatever line ending the program writes.
                // Four entries come back.
                Assert.Equal("1;1\n2;10\n3;20\n4;8", Read(erp, "okckdvlistesi.dat").Trim().Replace("\r", ""));
                erp.Write("okceslestirmeler.dat", "01;KDV;5;150\n");
                // A pairing line with rate 150 is refused with -5, and the message names the pair
                // "(5-150)".
                Assert.Equal("HATA=KDV Ekle=(5-150) KDV bilgisi eklenemedi. -5: Geçersiz parametre", Run(erp, "KDVBILGILERIGONDER"));
            }
        }

        [Fact]
        public void Section_table_is_sent_read_back_and_its_limit_holds_in_a_sale()
        {
            using (var erp = Start())
            {
                Assert.Equal("TAMAM=Kısım Ekle=Kısım bilgileri cihaza eklendi.", Run(erp, "KISIMBILGILERIGONDER"));
                Assert.Equal("TAMAM=Kısım Bilgileri=Kısım tanım bilgileri alındı.", Run(erp, "KISIMBILGILERIAL"));
                Assert.StartsWith("1;GIDA;1;0;0\n2;TEMIZLIK;3;0;500\n3;KISIM 3;3;0;0", Read(erp, "okckisimlistesi.dat").Replace("\r", ""));
                // A 600,00 item in section 2 is refused with -41. As with the receipt limit, the
                // reason appears only in _satisLog.txt.
                Assert.Equal("HATA=IPTAL=Fiş işlemi iptal edildi.", Run(erp, "SATISGONDER", NakitSatis("600,00", 2)));
                Assert.Contains("-41: Kalem tutarı kısım limitini aşıyor", Read(erp, "_satisLog.txt"));
                erp.Write("okceslestirmeler.dat", "02;K;3;ICECEK;0;9;0\n");
                // A section line the device refuses with -43 is reported with its number and name,
                // "(3-ICECEK)".
                Assert.Equal("HATA=Kısım Ekle=(3-ICECEK) Kısım bilgisi eklenemedi. -43: KDV tanımlı değil", Run(erp, "KISIMBILGILERIGONDER"));
            }
        }

        [Fact]
        public void An_operation_code_without_a_job_is_dropped_without_an_answer()
        {
            using (var erp = Start())
            {
                Assert.Equal("", Run(erp, "AVANSYEMEK"));
            }
        }

        // The card pays 10,00 of 24,00 and the device refuses the cheque of 20,00: the receipt stays open, unpaid.
        static string OdenmemisSatis()
        {
            return Block(Data("fatura.xml"), "KAPALIFATURA", "<HAREKET><ISLEM_TURU>1</ISLEM_TURU><BLBNHSKODU>5</BLBNHSKODU><POS_DETAY>POS1</POS_DETAY><KPB_ATUT>10,00</KPB_ATUT></HAREKET>" + Odeme(2, "20,00"));
        }

        [Fact]
        public void A_sale_left_unpaid_on_the_device_holds_the_next_request_at_the_info_screen()
        {
            using (var erp = Start())
            {
                // HATA_SOR marks a sale left open and unpaid on the device. The card's 10,00 is
                // taken, and the rest is still owed.
                Assert.Equal("HATA=HATA_SOR;Çek Ödemesi=Çek ödeme işlemi tamamlanamadı. -45: Bu ödeme tipinde kalan tutardan fazla ödeme alınmaz", Run(erp, "SATISGONDER", OdenmemisSatis()));
                erp.Write("okcislemkodu.dat", "BELGEIPTAL");
                // The next code is written directly, because the info screen, a window whose name
                // ends in "Entegrasyonu", must be clicked before the answer comes. The unpaid sale
                // is neither voided nor completed.
                Click("Entegrasyonu$", 194, 341);
                Assert.True(ErpFolder.Until(() => !erp.Exists("okcislemkodu.dat"), 30));
                Assert.Equal("HATA=Bilgi Ekranı=Ödemesi tamamlanmamış satiş mevcut. İşlemi cihazdan tamamlayınız.", Read(erp, "entegrasyonsonuc.dat").Trim());
                Assert.DoesNotContain("İPTAL", erp.Printout);
            }
        }

        [Fact]
        public void Controlled_completion_takes_the_rest_of_an_unpaid_sale_in_cash()
        {
            using (var erp = Start())
            {
                Assert.StartsWith("HATA=HATA_SOR;", Run(erp, "SATISGONDER", OdenmemisSatis()));
                // These two clicks on the main window start the controlled completion.
                Click("EvreTec Servis", 133, 60);
                Click("EvreTec Servis", 286, 358);
                // Choosing Nakit and confirming takes the remaining 14,00 (24,00 − 10,00) in cash
                // and ends the receipt.
                Click("Nakit", 20, 20);
                Click("^OK$", 5, 5);
                Assert.True(ErpFolder.Until(() => erp.Printout.Contains("---- SATIŞ FİŞİ SONU ----"), 10));
                Assert.Contains("NAKİT                14,00", erp.Printout);
            }
        }

        [Fact]
        public void Controlled_completion_voids_an_open_document_and_the_window_hides()
        {
            using (var erp = Start())
            {
                Assert.Equal("TAMAM=Belge Başlatma=0: Fiş işlemi başlatıldı.", Run(erp, "BELGEBASLAT"));
                Click("EvreTec Servis", 133, 60);
                Click("EvreTec Servis", 286, 358);
                // With an open document and no payment, confirming the controlled completion voids
                // the document.
                Click("^OK$", 5, 5);
                Assert.True(ErpFolder.Until(() => erp.Printout.Contains("*** SATIŞ FİŞİ İPTAL ***"), 10));
                // This point hides the main window, and the check waits until no visible window
                // carries its name.
                Click("EvreTec Servis", 448, 578);
                Assert.True(ErpFolder.Until(() => Xdo("search --onlyvisible --name \"EvreTec Servis\"") == "", 10));
            }
        }
    }
}
