// The jobs that pass through DalmeZo's dialogs and buttons, driven on its MainForm in this process; each dialog is
// answered the way the user answers it.
using System;
using System.Linq;
using System.Windows.Forms;
using Hugin.POS.CompactPrinter.FP300;
using Xunit;

namespace DalmeZo.Tests
{
    /// <summary>
    /// Each test builds a fresh Ekran, which opens MainForm in this process with its files in a
    /// temporary folder. A timer in Ekran closes every message box into Mesajlar and hands other
    /// modal forms to Cevap, recording each one Cevap answers in Dialoglar. The device's answers
    /// are read from okc-printout.txt in the test host's folder. That file is shared by all tests,
    /// which works because AssemblyInfo turns off parallel runs.
    /// </summary>
    public class EkranTestleri
    {
        [Fact]
        public void Yeniden_baglan_yeni_baglantiyla_eslesir()
        {
            using (var ekran = new Ekran())
            {
                // The old connection is kept so the test can show that the button replaced it
                // rather than reused it, and that it was closed.
                IConnection eski = ekran.Form.Connection;
                ekran.Tikla("btnCihazaBaglan");
                // All three must hold together: a new Connection object, a passing connection
                // test, and the private FGenelIslemVar (read by reflection) back to false, which
                // shows the reconnect has finished. The limit is 20 s.
                Assert.True(ekran.Bekle(() => ekran.Form.Connection != eski && ekran.Form.CihazBaglantiTesti() && !ekran.Alan<bool>("FGenelIslemVar"), 20));
                Assert.False(eski.IsOpen);
                Assert.Equal("Bağlı", ekran.Alan<ToolStripStatusLabel>("StatusLabel0").Text);
                // A job run after the reconnect shows that the device answers on the new
                // connection.
                Assert.Equal("TAMAM=KDVAL=KDV bilgileri alındı.", ekran.Is("GETKDV"));
            }
        }

        /// <summary>
        /// Serves as Ekran.Cevap. It returns false for any other form, or before the default answer
        /// is in place, so the timer tries again on its next tick. AGor lets a test read the
        /// dialog's fields before it is answered. A null series clicks cancel; otherwise the series
        /// is typed and OK is clicked. A true result makes Ekran record the dialog's type name.
        /// </summary>
        private static bool FaturaBilgisiGir(Form AForm, string ASeri, Action<FaturaBilgileri> AGor = null)
        {
            var frm = AForm as FaturaBilgileri;
            // Answered once its Shown handler has set the default answer.
            if (frm == null || frm.edtSonuc.Text != "VAZGEC")
                return false;
            if (AGor != null)
                AGor(frm);
            if (ASeri == null)
            {
                Ekran.Tikla(Ekran.Kontrol<Button>(frm, "btnFaturaVazgec"));
                return true;
            }
            frm.edtFaturaSerisi.Text = ASeri;
            Ekran.Tikla(Ekran.Kontrol<Button>(frm, "btnFaturaTamam"));
            return true;
        }

        [Fact]
        public void Faturali_satis_fatura_ekranindan_gecer_ve_sonraki_satisa_tasinmaz()
        {
            using (var ekran = new Ekran())
            {
                // Filled by AGor from the dialog's tax number box, so the assert at 268 shows the
                // dialog was prefilled from the sale file.
                string tckn = null;
                ekran.Cevap = f => FaturaBilgisiGir(f, "A-000123", frm => tckn = frm.edtTCVergiNo.Text);
                // The replacement pairs are applied in order. The empty VERGI_NO gets a number,
                // and the invoice flag is added after it. This edited fatura.xml is the one the
                // next call uses, because Is is given no file names to copy.
                Veri.Kopyala(ekran.Dir, "fatura.xml", "<VERGI_NO></VERGI_NO>", "<VERGI_NO>9876543210</VERGI_NO><NOEND_YZK_FATURAKESILSIN>1</NOEND_YZK_FATURAKESILSIN>");
                Assert.Equal("TAMAM=ISLEMSONU=Satış işlemi tamamlandı", ekran.Is("SATISGONDER"));
                Assert.Equal("9876543210", tckn);
                Assert.Contains("FATURA  No: 1", ekran.Baskisi);
                Assert.Contains("TCKN/VKN: 9876543210  Seri/No: A-000123", ekran.Baskisi);

                // The next sale asks for no invoice: a receipt, without the dialog.
                Assert.Equal("TAMAM=ISLEMSONU=Satış işlemi tamamlandı", ekran.Is("SATISGONDER", "fatura.xml"));
                // Naming fatura.xml makes Is copy the unedited file again, so this sale carries no
                // invoice flag and prints a fiscal receipt numbered 2.
                Assert.Contains("MALİ FİŞ  No: 2", ekran.Baskisi);
                // Still one entry, so the receipt sale opened no dialog that Cevap answered.
                Assert.Single(ekran.Dialoglar);

                // Over the receipt limit the dialog opens too; giving it up sells nothing.
                ekran.Cevap = f => FaturaBilgisiGir(f, null);
                // The trailing "<" in the search string matches the whole tag value only. It
                // replaces 54,50 with 9900.
                Veri.Kopyala(ekran.Dir, "fatura.xml", "<NOEND_YZK_TOPLAM_FIS>54,50<", "<NOEND_YZK_TOPLAM_FIS>9900<");
                Assert.Equal("HATA=Fatura Bilgisi=Fatura kesim işleminden vazgeçtiniz.", ekran.Is("SATISGONDER"));
                Assert.Equal(2, ekran.Dialoglar.Count);
                // The cancelled invoice left no document numbered 3 on the device.
                Assert.DoesNotContain("No: 3", ekran.Baskisi);
            }
        }

        [Fact]
        public void Ayardaki_dusuk_fis_limiti_asilinca_fatura_ekrani_acilir()
        {
            // FISLIMITI;5000 is appended to the copied okcayarlar.dat before the form opens.
            using (var ekran = new Ekran("FISLIMITI;5000\r\n"))
            {
                ekran.Cevap = f => FaturaBilgisiGir(f, null);
                // A total of 6000 is above the 5000 set here, so the invoice dialog opens and is
                // cancelled.
                Veri.Kopyala(ekran.Dir, "fatura.xml", "<NOEND_YZK_TOPLAM_FIS>54,50<", "<NOEND_YZK_TOPLAM_FIS>6000<");
                Assert.Equal("HATA=Fatura Bilgisi=Fatura kesim işleminden vazgeçtiniz.", ekran.Is("SATISGONDER"));
                Assert.Single(ekran.Dialoglar);
            }
        }

        [Fact]
        public void Cihazda_kalan_belge_satistan_once_iptal_edilir_veya_tamamlanir()
        {
            using (var ekran = new Ekran())
            {
                // The printer object is driven directly to leave an unfinished document on the
                // device before each sale.
                ICompactPrinter okc = ekran.Form.Printer;
                // Selling (2): voided, then the new sale.
                okc.PrintDocumentHeader();
                // The third argument, 5, shows up as "Tutar: 5,00" in the void line below.
                okc.PrintItem(0, 1, 5, "ESKI", "", 1, 0);
                Assert.Equal("TAMAM=ISLEMSONU=Satış işlemi tamamlandı", ekran.Is("SATISGONDER", "fatura.xml"));
                // Receipt 1 is the old one, voided. The sale's own receipt is 2.
                Assert.Contains("*** BELGE İPTAL ***  No: 1  Tutar: 5,00", ekran.Baskisi);
                Assert.Contains("BELGE SONU  No: 2", ekran.Baskisi);

                // Paid (5): the user completes the old one and goes on with the new sale.
                okc.PrintDocumentHeader();
                okc.PrintItem(0, 1, 5, "ESKI", "", 1, 0);
                okc.PrintPayment(0, -1, 5, "");
                // Answers only once the completion form is visible, by clicking btnTamam2. Tikla
                // returns true so it can end this chain.
                ekran.Cevap = f => f is EvreTec.FSatisTamamla && f.Visible && Tikla(f, "btnTamam2");
                Assert.Equal("TAMAM=ISLEMSONU=Satış işlemi tamamlandı", ekran.Is("SATISGONDER", "fatura.xml"));
                Assert.Contains("BELGE SONU  No: 3", ekran.Baskisi);
                // Receipt 3 is the old one, completed; receipt 4 is the new sale.
                Assert.Contains("BELGE SONU  No: 4", ekran.Baskisi);

                // Paying (4) in cash: the payments and the receipt are voided, then the new sale.
                okc.PrintDocumentHeader();
                okc.PrintItem(0, 1, 10, "ESKI", "", 1, 0);
                okc.PrintPayment(0, -1, 4, "");
                Assert.Equal("TAMAM=ISLEMSONU=Satış işlemi tamamlandı", ekran.Is("SATISGONDER", "fatura.xml"));
                // The cash-paid old receipt, number 5, is voided for its full 10,00. The sale then
                // closes as 6.
                Assert.Contains("*** BELGE İPTAL ***  No: 5  Tutar: 10,00", ekran.Baskisi);
                Assert.Contains("BELGE SONU  No: 6", ekran.Baskisi);

                // Paying (4) by card, which stays: the rest is collected in the payment dialog and the old receipt closed.
                okc.PrintDocumentHeader();
                okc.PrintItem(0, 1, 10, "ESKI", "", 1, 0);
                okc.GetEFTAuthorisation(4, 0, "");
                // With 4 already taken by card on a 10 receipt, the payment dialog must ask for 6
                // (10 − 4). It is paid in cash.
                ekran.Cevap = f => f is FCihazOdemesi && f.Visible && ((FCihazOdemesi)f).nmrOdenecekTutar.Value == 6 && Tikla(f, "btnNakitOde");
                Assert.Equal("TAMAM=ISLEMSONU=Satış işlemi tamamlandı", ekran.Is("SATISGONDER", "fatura.xml"));
                // The tail of receipt 7 is traced here: 6,00 cash, a 10,00 total, and 0,10 VAT at
                // 1% of 10. Carriage returns are removed so that "\n" matches.
                Assert.EndsWith("NAKİT                6,00\nTOPLAM               10,00\n  KDV %1 0,10\nBELGE SONU  No: 7  EKÜ No: 7", ekran.Baskisi.Replace("\r", "").TrimEnd());
                // Distinct keeps first-seen order, so the only dialogs answered across the four
                // cases were FSatisTamamla and then FCihazOdemesi.
                Assert.Equal(new[] { "FSatisTamamla", "FCihazOdemesi" }, ekran.Dialoglar.Distinct());
            }
        }

        /// <summary>
        /// Returns true so a click can end a Cevap condition.
        /// </summary>
        private static bool Tikla(Form AForm, string AButon)
        {
            Ekran.Tikla(Ekran.Kontrol<Button>(AForm, AButon));
            return true;
        }

        [Fact]
        public void Dugmeler_cihaza_is_yaptirir()
        {
            using (var ekran = new Ekran())
            {
                ICompactPrinter okc = ekran.Form.Printer;
                // The text of the last message box the Ekran timer closed, or null if none has
                // opened yet.
                Func<string> son = () => ekran.Mesajlar.LastOrDefault();

                ekran.Tikla("btnHataDrmTemizle");
                Assert.Equal("Hata durum temizleme işlemi yapıldı.", son());
                ekran.Tikla("btnCekmeceAc");
                Assert.Equal("Çekmece açma isteği başarılı.", son());
                Assert.Contains("ÇEKMECE AÇILDI", ekran.Baskisi);

                ekran.Kontrol<ComboBox>("comboKasiyerID").SelectedIndex = 1;
                ekran.Kontrol<TextBox>("editKasiyerSifresi").Text = "14710";
                ekran.Tikla("BtnKasiyerGirisi");
                Assert.Equal("Kasiyer giriş işlemi başarılı.", son());
                // After a successful login the password box is emptied.
                Assert.Equal("", ekran.Kontrol<TextBox>("editKasiyerSifresi").Text);

                ekran.Kontrol<RadioButton>("radioNakitGiris").Checked = true;
                ekran.Kontrol<NumericUpDown>("numGCTutari").Value = 100;
                ekran.Tikla("btnNakitGirisCikis");
                ekran.Kontrol<RadioButton>("radioNakitCikis").Checked = true;
                ekran.Kontrol<NumericUpDown>("numGCTutari").Value = 30;
                ekran.Tikla("btnNakitGirisCikis");
                Assert.Equal("Nakit Çıkış işlemi yapıldı.", son());
                // Only the second click's message is checked. The printout shows both movements,
                // in order, on consecutive lines.
                Assert.Contains("NAKİT GİRİŞ 100,00\nNAKİT ÇIKIŞ 30,00", ekran.Baskisi.Replace("\r", ""));

                // The refund reads the acquirer from its own box.
                ekran.Kontrol<TextBox>("editAcquierIdIade").Text = "1";
                ekran.Tikla("btnEFTPosIade");
                Assert.Equal("EFT (Pos) iade işlemi yapıldı.", son());
                Assert.Contains("EFT İADE  EFT-POS 1", ekran.Baskisi);

                okc.PrintDocumentHeader();
                okc.PrintItem(0, 1, 7, "URUN", "", 1, 0);
                ekran.Tikla("btnBelgeIptal");
                // The open 7,00 document becomes void receipt 1.
                Assert.Contains("*** BELGE İPTAL ***  No: 1  Tutar: 7,00", ekran.Baskisi);

                okc.PrintDocumentHeader();
                okc.PrintItem(0, 1, 7, "URUN", "", 1, 0);
                okc.PrintPayment(0, -1, 7, "");
                ekran.Tikla("BtnTamamlamaIptal");
                Assert.Equal("ÖKC'de önceki satış işlemi tamamlandı", son());
                // The document is fully paid, so the button completes it as receipt 2 rather than
                // voiding it.
                Assert.Contains("BELGE SONU  No: 2", ekran.Baskisi);

                okc.PrintDocumentHeader();
                okc.PrintItem(0, 1, 10, "URUN", "", 1, 0);
                okc.PrintPayment(0, -1, 4, "");
                // On a 10 receipt, 4 is paid in cash and 3 by card.
                okc.GetEFTAuthorisation(3, 0, "");
                ekran.Kontrol<NumericUpDown>("nmrVoidPayIndex").Value = 1;
                ekran.Tikla("btnOdemeIptali");
                // Without the EFT void box and card details, the button reports that payments
                // exist.
                Assert.Equal("Cihazda ödeme işlemleri mevcut.", son());
                ekran.Kontrol<CheckBox>("checkEFTIptal").Checked = true;
                ekran.Kontrol<TextBox>("editAcquierId").Text = "1";
                ekran.Kontrol<TextBox>("editBatchNo").Text = "1";
                ekran.Kontrol<TextBox>("editSiraNo").Text = "2";
                ekran.Tikla("btnOdemeIptali");
                // With the card's acquirer, batch and sequence set, both the cash and the card
                // payments are voided (−4,00 and −3,00).
                Assert.Equal("İlgili ödeme iptali yapıldı.", son());
                Assert.Contains("ÖDEME İPTAL          -4,00", ekran.Baskisi);
                Assert.Contains("ÖDEME İPTAL          -3,00", ekran.Baskisi);
                ekran.Tikla("btnBelgeIptal");
                Assert.Contains("*** BELGE İPTAL ***  No: 3", ekran.Baskisi);
                // A refund amount above zero goes to the device: a part of the payment is refunded.
                ekran.Kontrol<NumericUpDown>("nmrIadeTutari").Value = 12.5m;
                ekran.Tikla("btnEFTPosIade");
                // Stan is matched as any digits.
                Assert.Matches("EFT İADE  EFT-POS 1  Stan: \\d+  Tutar: 12,50", ekran.Baskisi);

                string[] raporlar = { "radioXRaporu", "radioXPluNo", "radioSistemBilgisi", "radioFisToplami", "radioGunSonu", "radioEkuDetay", "radioZRaporu", "radioZCopy", "radioEkuTekBelge", "radioZMaliTarih", "radioZMaliZNo" };
                foreach (string radio in raporlar)
                {
                    ekran.Kontrol<RadioButton>(radio).Checked = true;
                    // The single-document EKÜ report takes 2 here; every other report takes 1. The
                    // 2 shows up as "Z 1/2" in its heading.
                    ekran.Kontrol<NumericUpDown>("RaporINT2").Value = radio == "radioEkuTekBelge" ? 2 : 1;
                    ekran.Tikla("btnRaporAl");
                    Assert.EndsWith("alma işlemi tamamlandı.", son());
                }
                string baski = ekran.Baskisi;
                foreach (string baslik in new[] { "X RAPORU", "X PLU RAPORU 1-1", "SİSTEM BİLGİLERİ", "FİŞ TOPLAMLARI", "GÜN SONU RAPORU", "EKÜ DETAY RAPORU Z 1", "Z RAPORU No: 1", "EKÜ RAPORU Z 1/0 - Z 1/0", "EKÜ RAPORU Z 1/2 - Z 1/2", "MALİ HAFIZA RAPORU " + DateTime.Now.ToString("dd.MM.yyyy"), "MALİ HAFIZA RAPORU Z 1-1" })
                    Assert.Contains("===== " + baslik, baski);
                // One completion message per radio button: 11 in all.
                Assert.Equal(11, ekran.Mesajlar.Count(m => m.EndsWith("alma işlemi tamamlandı.")));

                ekran.Tikla("btnGizle");
                Assert.False(ekran.Form.Visible);
                // The hidden form is shown again from its context menu item.
                ekran.Alan<ToolStripMenuItem>("contextFormGoster").PerformClick();
                Assert.True(ekran.Form.Visible);
            }
        }
    }
}
