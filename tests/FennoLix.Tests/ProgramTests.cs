// Jobs run the ERP way: the stand-in started, FennoLix.exe started beside the ERP's files, the answer read.
using System.IO;
using ProgramTests;
using Xunit;

namespace FennoLix.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void Start_ConnectsPairsAndCancelsTheDocumentLeftOpen()
        {
            using (var erp = new ErpFolder())
            {
                // Pairing the device and opening document A1 before the program starts leaves a
                // document open for the program to find.
                int port = Cihaz.Start(erp);
                Cihaz.Post(port, "Eslesme", "{\"Marka\":\"Kasa\",\"Model\":\"K1\"}");
                Assert.Contains("\"Hata_Kodu\":0", Cihaz.Post(port, "BelgeBaslat", "{\"BelgeId\":\"A1\",\"BelgeTip\":0}"));

                erp.Start("FennoLix.exe");

                // While starting, the program finds A1 open and cancels it with a manual-cancel
                // note, after which the device reports 1416.
                Assert.True(ErpFolder.Until(() => erp.Printout.Contains("*** BELGE İPTAL ***"), 40));
                Assert.Contains("Belge Manuel İptal Edildi", erp.Printout);
                Assert.Contains("\"Hata_Kodu\":1416", Cihaz.Post(port, "AcikBelgeSorgu", "{}"));
            }
        }

        [Theory]
        [InlineData("http://127.0.0.1:{0}/EnpGmp", "Cihazla bağlantı kurulamadı. Lütfen bağlantı ayarlarınızı kontrol ediniz.")]
        [InlineData("ftp://127.0.0.1:{0}/EnpGmp", "Cihazla bağlantı kurulamadı. 100: vcKuryeEcho")]
        public void Start_WithNoServiceAtTheUrl_AnswersThatThereIsNoConnection(string url, string hata)
        {
            using (var erp = new ErpFolder())
            {
                // Only the settings file is written and no service is started, so nothing answers
                // on the freed port. The http row expects the generic text, and the ftp row
                // expects code 100 with its own text.
                erp.Write("okcayarlar.dat", "SERVIS_URL;" + string.Format(url, Cihaz.FreePort()) + "\r\n");
                erp.Start("FennoLix.exe");

                Assert.True(ErpFolder.Until(() => (Cihaz.Cevap(erp) ?? "").Trim() == "HATA=BAGLANTIYOK=" + hata, 40), Cihaz.Cevap(erp));

                // Without a connection the sale is still answered, and 479 shows the command file
                // is removed all the same.
                string satis = Cihaz.Sat(erp, "SATISGONDER", Cihaz.Fatura(erp));
                Assert.Equal("HATA=BAGLANTIYOK=ÖKC bağlantısı mevcut değil.", satis.Trim());
                Assert.False(erp.Exists("okcislemkodu.dat"));
            }
        }

        [Fact]
        public void SatisGonder_PrintsTheReceiptAnswersTamamAndOpensTheDrawer()
        {
            using (var erp = new ErpFolder())
            {
                // CEKMECE_DURUMU;1 is appended to the settings; the drawer line awaited at 497
                // follows the sale.
                Cihaz.Start(erp, "CEKMECE_DURUMU;1\r\n");
                erp.Start("FennoLix.exe");
                Cihaz.BaglantiBekle(erp);

                Assert.Equal("TAMAM=TAMAM=Fiş işlemi tamamlanmıştır.", Cihaz.Sat(erp, "SATISGONDER", Cihaz.Fatura(erp)).Trim());
                string fis = erp.Printout;
                // Worked from Data/fatura.xml: 2 × 20,00 = 40,00 less 2,50 gives 37,50, plus 20,00
                // makes 57,50. Of that, 30,00 is paid by POS and 27,50 in cash. The 20% VAT
                // included in 20,00 is 20 × 20 / 120 = 3,33.
                foreach (string satir in new[] { "Çay Rize 1 kg           2 x 20,00  %1  *40,00", "  İNDİRİM *-2,50", "Deterjan Şişe           1 x 20,00  %20  *20,00",
                    "EFT/POS *30,00", "NAKİT *27,50", "TOPLAM *57,50", "KDV %20 *3,33", "FİŞ NO: 0001" })
                    Assert.Contains(satir, fis);
                Assert.True(ErpFolder.Until(() => erp.Printout.Contains("<<< ÇEKMECE AÇILDI >>>"), 10));
                Assert.False(erp.Exists("fatura.xml") || erp.Exists("okcislemkodu.dat"));
                Assert.StartsWith("TAMAM=", Cihaz.Cevap(erp));

                // With no FIS_LIMITI set, FATURAFIS_GONDER is answered and printed as the next
                // receipt, 0002.
                Assert.Equal("TAMAM=TAMAM=Fiş işlemi tamamlanmıştır.", Cihaz.Sat(erp, "FATURAFIS_GONDER", Cihaz.Fatura(erp)).Trim());
                Assert.Contains("FİŞ NO: 0002", erp.Printout);
            }
        }

        [Fact]
        public void RefusedSales_AnswerHataAndAreRolledBack_AndTheNextSaleCancelsWhatWasLeftOpen()
        {
            using (var erp = new ErpFolder())
            {
                int port = Cihaz.Start(erp);
                erp.Start("FennoLix.exe");
                Cihaz.BaglantiBekle(erp);

                // The ERP's mistake, caught by the program: department 9 (the device has 1..8).
                string cevap = Cihaz.Sat(erp, "SATISGONDER", Cihaz.Fatura(erp, "<NOEND_YZK_DEPARTMAN>2<", "<NOEND_YZK_DEPARTMAN>9<"));
                // The program refuses the sale itself, naming the product whose department was
                // changed to 9.
                Assert.Equal("HATA=XMLFaturaHareketIslemleri=BLKodu '202' olan Deterjan Şişe adlı ürünün departman bilgisi hatalıdır.", cevap.Trim());
                // A receipt was still opened and then cancelled, as the printout shows receipt
                // 0001 followed by the cancel line.
                Assert.True(ErpFolder.Until(() => erp.Printout.Contains("FİŞ NO: 0001  ") && erp.Printout.Contains("FİS İPTAL"), 10));

                // Refused by the device: a VAT rate it has no section for; the receipt is cancelled.
                cevap = Cihaz.Sat(erp, "SATISGONDER", Cihaz.Fatura(erp, "<KDV_ORANI>20<", "<KDV_ORANI>8<"));
                // The device refuses the rate with 1202, receipt 0002 is cancelled, and the
                // follow-up query finds nothing open.
                Assert.Equal("HATA=HATA_SOR;BelgeKapatAllResponse='Fiş' işlemi yapılamadı. 1202: KDV oranı tanımlı değil: %8", cevap.Trim());
                Assert.True(ErpFolder.Until(() => erp.Printout.Contains("FİŞ NO: 0002  "), 10));
                Assert.Contains("\"Hata_Kodu\":1416", Cihaz.Post(port, "AcikBelgeSorgu", "{}"));

                // Refused by the device: the line total the ERP wrote is short of price x quantity - discount, so the
                // payments fall short; the POS payment makes the receipt uncancellable, so the payments are voided.
                cevap = Cihaz.Sat(erp, "SATISGONDER", Cihaz.Fatura(erp, ">37,50<", ">35,00<", ">57,50<", ">55,00<"));
                Assert.Equal("HATA=HATA_SOR;BelgeKapatAllResponse='Fiş' işlemi yapılamadı. 1210: Ödeme tutarı belge toplamından az. Toplam 57,50, ödenen 55,00.", cevap.Trim());
                Assert.True(ErpFolder.Until(() => erp.Printout.Contains("ÖDEME İPTAL EFT/POS *-30,00"), 10));
                Assert.Contains("ÖDEME İPTAL NAKİT *-25,00", erp.Printout);
                // After the voids the document stays open with an empty payment list, which the
                // next sale has to deal with.
                Assert.Contains("\"Odemeler\":[]", Cihaz.Post(port, "AcikBelgeSorgu", "{}"));

                // The next sale finds that document open (1007), cancels it and starts again.
                Assert.Equal("TAMAM=TAMAM=Fiş işlemi tamamlanmıştır.", Cihaz.Sat(erp, "SATISGONDER", Cihaz.Fatura(erp)).Trim());
                // Only the printout from the last payment void onward is examined: receipt 0003,
                // left open, is cancelled, and the new sale prints as 0004.
                string son = erp.Printout.Substring(erp.Printout.IndexOf("ÖDEME İPTAL NAKİT"));
                Assert.Contains("FİŞ NO: 0003  ", son);
                Assert.Contains("FİS İPTAL", son);
                Assert.Contains("TOPLAM *57,50", son);
                Assert.Contains("FİŞ NO: 0004  ", son);
            }
        }
    }
}
