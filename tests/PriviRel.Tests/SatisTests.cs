/*
 * Sends ERP invoices through FATURAFIS_GONDER and reads the printed receipt, the answer line and
 * the files left behind. The tests follow a sale through its lines, payments and the cash drawer.
 * They also cover the invoice dialog, chosen by document type or amount, and refusals at each step
 * with the open document cancelled. Finally, they cover documents already open on the register
 * when the command arrives.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Edata.Floppy.DataModel;
using Xunit;

namespace ProgramTests
{
    public class SatisTests
    {
        private static int Say(string AMetin, string AAranan)
        {
            // Escaping makes the search literal, so the asterisks in "*** BELGE İPTAL EDİLDİ ***"
            // are not read as regex operators; two cancellations count as 2.
            return Regex.Matches(AMetin, Regex.Escape(AAranan)).Count;
        }

        [Fact]
        public void FaturaFisGonder_FisKesilir_NakitVeKartOdenir_CekmeceAcilir()
        {
            // With drawer setting 1 the drawer opens after the receipt, so its marker ends the
            // printout; setting 2, in the next test, opens it first.
            using (Kasa k = new Kasa(Kasa.Ayarlar.Replace("CEKMECE_DURUMU;0", "CEKMECE_DURUMU;1")))
            {
                // The lines add up to 2 × 12,50 + 35 = 60, and the payments to 20 + 30 + 10 = 60.
                string x = Kasa.Fatura(60, new[] { "1;ELMA;2;12,50", "2;ARMUT;1;35" }, new[] { "3;20", "6;30", "5;10" });
                Assert.Equal("TAMAM=TAMAM=Fiş işlemi tamamlandı.", k.Komut("FATURAFIS_GONDER;0;;", x));
                string p = Kasa.Printout;
                Assert.Contains("ELMA", p);
                Assert.Contains("ARMUT", p);
                Assert.Matches(@"CASH\s+20\.00", p);
                Assert.Matches(@"CREDIT_CARD\s+30\.00", p);
                Assert.Matches(@"CASH\s+10\.00", p); // an ERP credit-card line (type 5) goes in as cash, unmatched
                Assert.Matches(@"TOPLAM\s+60\.00", p);
                Assert.EndsWith("[ÇEKMECE AÇILDI]", p.Trim());
                Assert.False(k.AcikBelgeVar);
                // After a completed sale, both the command file and the invoice file are gone.
                Assert.Null(k.Oku("okcislemkodu.dat"));
                Assert.Null(k.Oku("fatura.xml"));
            }
        }

        [Fact]
        public void FaturaFisGonder_OdemeYoksa_KalanParcaliOdemeyleKapanir_CekmeceOnceAcilir()
        {
            using (Kasa k = new Kasa(Kasa.Ayarlar.Replace("CEKMECE_DURUMU;0", "CEKMECE_DURUMU;2")))
            {
                // With no payment lines, the whole 30 is paid as BROKEN_PAYMENT.
                string x = Kasa.Fatura(30, new[] { "1;ELMA;3;10" }, new string[0]);
                Assert.Equal("TAMAM=TAMAM=Fiş işlemi tamamlandı.", k.Komut("FATURAFIS_GONDER;0;;", x));
                string p = Kasa.Printout;
                Assert.Matches(@"BROKEN_PAYMENT\s+30\.00", p);
                Assert.StartsWith("[ÇEKMECE AÇILDI]", p);
            }
        }

        [Fact]
        public void FaturaFisGonder_Fatura_TipIleVeFisLimitiniAsincaDiyalogdanKesilir()
        {
            using (Kasa k = new Kasa())
            {
                k.FaturaCevabi = Kasa.FaturaTamam();
                // Document type 3 with an identity number gives an e-archive invoice, and the
                // dialog is only confirmed.
                string x = Kasa.Fatura(100, new[] { "1;ELMA;1;100" }, new[] { "3;100" }, 3, "12345678901");
                Assert.Equal("TAMAM=TAMAM=E-Arşiv işlemi tamamlandı.", k.Komut("FATURAFIS_GONDER;0;;", x));
                Assert.Contains("E-ARŞİV FATURA", Kasa.Printout);
                Assert.Contains("TCKN:12345678901", Kasa.Printout);

                // Type 0 at the receipt limit: the dialog asks for the type, series and number.
                k.FaturaCevabi = Kasa.FaturaTamam(0, "A", "000123");
                // The 1500 total is at the receipt limit, so a type 0 sale becomes an invoice. The
                // printout drops the leading zeros of 000123 and carries an identity number the
                // invoice did not give.
                x = Kasa.Fatura(1500, new[] { "1;TELEVIZYON;1;1500" }, new[] { "3;1500" });
                Assert.Equal("TAMAM=TAMAM=Fatura işlemi tamamlandı.", k.Komut("FATURAFIS_GONDER;0;;", x));
                Assert.Contains("SERİ:A SIRA:123 TCKN:11111111111", Kasa.Printout);

                // Vazgeç leaves the sale unsent.
                k.FaturaCevabi = f => Kasa.Cagir(f, "BtnFaturaVazgecClick", null, System.EventArgs.Empty);
                Assert.Equal("HATA=SatisGonderimIslemleri=Fiş işlemi başlatılamadı.", k.Komut("FATURAFIS_GONDER;0;;", x));
                // The refused sale prints nothing, so the product still appears once.
                Assert.Equal(1, Say(Kasa.Printout, "TELEVIZYON"));
            }
        }

        [Fact]
        public void FaturaFisGonder_ReddedilenSatis_HataVerirVeBelgeIptalEdilir()
        {
            using (Kasa k = new Kasa())
            {
                // The register refuses the second line: the document is cancelled.
                string x = Kasa.Fatura(30, new[] { "1;ELMA;1;10", "2;ARMUT;0;20" }, new[] { "3;30" });
                Assert.Equal("HATA=XMLSatisHareketIslemleri=Hareket kaydı ayarlanırken hata oluştu. 111: Miktar veya fiyat geçersiz.", k.Komut("FATURAFIS_GONDER;0;;", x));
                Assert.Contains("*** BELGE İPTAL EDİLDİ ***", Kasa.Printout);
                Assert.False(k.AcikBelgeVar);

                // A card payment over what is left is refused, and the document is cancelled.
                x = Kasa.Fatura(30, new[] { "1;ELMA;3;10" }, new[] { "6;50" });
                Assert.StartsWith("HATA=HATA_SOR;OdemeEkleKKarti=Pos ödeme işlemi yapılamadı.", k.Komut("FATURAFIS_GONDER;0;;", x));
                Assert.Equal(2, Say(Kasa.Printout, "*** BELGE İPTAL EDİLDİ ***"));

                // A payment type with no matching line has no register code.
                x = Kasa.Fatura(30, new[] { "1;ELMA;3;10" }, new[] { "7;30" });
                Assert.Equal("HATA=XMLSatisOdemeIslemleri=Çek ÖKC ödeme kodu geçersiz.", k.Komut("FATURAFIS_GONDER;0;;", x));

                // A department outside 1..8 is stopped by the program before the register sees the line.
                x = Kasa.Fatura(30, new[] { "9;ELMA;3;10" }, new[] { "3;30" });
                Assert.Equal("HATA=XMLSatisHareketIslemleri=BLKodu '1' olan ELMA adlı ürünün departman bilgisi hatalıdır.", k.Komut("FATURAFIS_GONDER;0;;", x));
                // A zero total is refused before anything reaches the register.
                Assert.Equal("HATA=Satış Bilgileri=Satış toplam tutarı sıfır olamaz.", k.Komut("FATURAFIS_GONDER;0;;", Kasa.Fatura(0, new[] { "1;ELMA;3;10" }, new[] { "3;30" })));
            }
            // A wrong cashier password in the settings keeps the register out of the sales screen.
            using (Kasa k = new Kasa(Kasa.Ayarlar.Replace("MTIzNA==", "MTExMQ==")))
            {
                Assert.Equal("HATA=Modu=ÖKC Satış moduna geçemedi.102: Şifre hatalı.", k.Komut("FATURAFIS_GONDER;0;;", Kasa.Fatura(30, new[] { "1;ELMA;3;10" }, new[] { "3;30" })));
                // Nothing reaches the printer when the sales screen cannot be entered.
                Assert.Equal("", Kasa.Printout);
            }
        }

        [Fact]
        public void FaturaFisGonder_AcikBelgeler_DoluIptalEdilir_BosFaturaKapatilipFisKesilir_HerUrunBirKezGider()
        {
            using (Kasa k = new Kasa())
            {
                string g; int i; double d; System.Collections.Generic.List<ResponseMessageEntry> r;
                k.Cihaz.bEnterSalesScreen(1, "1234");
                // A receipt holding a sold item is left open on the register directly through the
                // SDK, and the command then cancels it before its own sale.
                k.Cihaz.bStartDocument(ENUM_DOCUMENT_TYPE.RECEIPT_DOCUMENT_TYPE, ENUM_SUB_DOCUMENT_TYPE.NO_USE_SUB_DOCUMENT_TYPE, "", "", "", "", "", "", "", 0, 0, out g, out i, out i, out i);
                k.Cihaz.bSaleBatchItems(g, new System.Collections.Generic.List<SoldItemEntry> { new SoldItemEntry { strName = "ESKI", iDepartmentId = 1, decUnitPrice = 5, decQuantityOfProduct = 1 } }, 0, 0, out i, out i, out i, out d, out d, out r);
                // The header declares fewer lines than it sends: the last line goes in a batch of its own.
                string x = Kasa.Fatura(60, new[] { "1;ELMA;1;10", "1;ARMUT;1;20", "1;KIRAZ;1;30" }, new[] { "3;60" }, 0, "", 2);
                Assert.Equal("TAMAM=TAMAM=Fiş işlemi tamamlandı.", k.Komut("FATURAFIS_GONDER;0;;", x));
                string p = Kasa.Printout;
                Assert.Contains("*** BELGE İPTAL EDİLDİ ***", p);
                // Even split into batches, each product prints exactly once.
                Assert.Equal(new[] { 1, 1, 1 }, new[] { "ELMA", "ARMUT", "KIRAZ" }.Select(u => Say(p, u)).ToArray());

                // An empty invoice left open cannot become a receipt: it is closed and a receipt started.
                k.Cihaz.bStartDocument(ENUM_DOCUMENT_TYPE.INVOICE_DOCUMENT_TYPE, ENUM_SUB_DOCUMENT_TYPE.INVOICE_SUB_DOCUMENT_TYPE, "12345678901", "", "A", "1", "", "", "", 0, 0, out g, out i, out i, out i);
                Assert.Equal("TAMAM=TAMAM=Fiş işlemi tamamlandı.", k.Komut("FATURAFIS_GONDER;0;;", Kasa.Fatura(10, new[] { "1;ELMA;1;10" }, new[] { "3;10" })));
                Assert.Contains("BELGE BOŞ - KAPATILDI", Kasa.Printout);
                Assert.False(k.AcikBelgeVar);
            }
        }
    }
}
