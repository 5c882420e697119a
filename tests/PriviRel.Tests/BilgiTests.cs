/*
 * Drives the program's command handling through Kasa. Each test writes a command line, lets one
 * timer tick run it, and then checks three things: the answer line, the list files the command
 * writes, and the register's screen or open documents. The tests cover starting a document, the
 * department and KDV list reads, and the ways these fail: a rejected manager password, a command
 * line without its fields, and an unknown command.
 */
using Edata.Floppy.DataModel;
using Xunit;

namespace ProgramTests
{
    public class BilgiTests
    {
        [Fact]
        public void BelgeBaslat_FisAcilir_SatisAyniBelgeyleSurer()
        {
            using (Kasa k = new Kasa())
            {
                // BELGE_BASLAT with document type 0 opens a receipt, and the invoice sent next
                // goes into that open document, so the printout holds just one receipt header.
                Assert.Equal("TAMAM=BELGEBASLAT=Fiş işlemi başlatıldı.", k.Komut("BELGE_BASLAT;0;;"));
                Assert.True(k.AcikBelgeVar);
                Assert.Equal("TAMAM=TAMAM=Fiş işlemi tamamlandı.", k.Komut("FATURAFIS_GONDER;0;;", Kasa.Fatura(10, new[] { "1;ELMA;1;10" }, new[] { "3;10" })));
                Assert.Single(System.Text.RegularExpressions.Regex.Matches(Kasa.Printout, "MALİ FİŞ  NO:"));

                // An e-invoice takes the tax number from the command file, through the invoice dialog.
                k.FaturaCevabi = Kasa.FaturaTamam();
                Assert.Equal("TAMAM=BELGEBASLAT=E-Fatura işlemi başlatıldı.", k.Komut("BELGE_BASLAT;2;;1234567890"));
                Assert.Contains("E-FATURA", Kasa.Printout);
                Assert.Contains("VKN:1234567890", Kasa.Printout);
                // Repeating the same start while that document is open is answered as already
                // started rather than opening a second document.
                Assert.Equal("TAMAM=BELGEBASLAT=E-Fatura işlemi daha önceden başlatılmış.", k.Komut("BELGE_BASLAT;2;;1234567890"));
            }
        }

        [Fact]
        public void BilgileriAl_KisimVeKdvListeleriYazilir()
        {
            using (Kasa k = new Kasa())
            {
                Assert.Equal("TAMAM=Kısım Bilgileri=Kısım tanım bilgileri alındı.", k.Komut("BILGILERIAL_KISIM;0;;"));
                string[] kisimlar = k.Oku("okckisimlistesi.dat").Split('\n');
                // The department list has eight lines in the "number;name;..." form the first line
                // shows, and reading it leaves the register on the electronic journal screen.
                Assert.Equal(8, kisimlar.Length);
                Assert.Equal("1;KISIM 1;4;20;0;0", kisimlar[0].Trim());
                Assert.Equal(ENUM_SCREEN.ENUM_SCREEN_EJ_MODE, k.Ekran);

                Assert.Equal("TAMAM=KDV Bilgileri=KDV tanım bilgileri alındı.", k.Komut("BILGILERIAL_KDV;0;;"));
                Assert.Equal("1;0\r\n2;1\r\n3;10\r\n4;20", k.Oku("okckdvlistesi.dat").Replace("\r", "").Replace("\n", "\r\n"));
                // A later department read removes the KDV list written above.
                Assert.Equal("TAMAM=Kısım Bilgileri=Kısım tanım bilgileri alındı.", k.Komut("BILGILERIAL_KISIM;0;;"));
                Assert.Null(k.Oku("okckdvlistesi.dat"));
            }
        }

        [Fact]
        public void BilgileriAl_YanlisYoneticiSifresi_ModHatasiCevaplanir_KomutDosyasiHataliysaOkumaHatasi()
        {
            using (Kasa k = new Kasa(Kasa.Ayarlar + "YONETICI_SIFRESI;OTk5OQ==\r\n"))
            {
                // The extra YONETICI_SIFRESI line in the settings makes each mode change fail with
                // 102, so neither list is written.
                Assert.Equal("HATA=Kısım Bilgileri=Mod değiştirme işlemi yapılamadı. 102: Şifre hatalı.", k.Komut("BILGILERIAL_KISIM;0;;"));
                Assert.Equal("HATA=KDV Bilgileri=Mod değiştirme işlemi yapılamadı. 102: Şifre hatalı.", k.Komut("BILGILERIAL_KDV;0;;"));
                Assert.Null(k.Oku("okckisimlistesi.dat"));
                // Without its ";0;;" fields the command line cannot be read. An unknown command
                // leaves no answer file at all, yet its command file is still removed.
                Assert.StartsWith("HATA=IslemKoduDoyasiYukle=İşlem kodu dosyası okuma hatası.", k.Komut("BILGILERIAL_KDV"));
                Assert.Null(k.Komut("BILINMEYEN;0;;"));
                Assert.Null(k.Oku("okcislemkodu.dat"));
            }
        }
    }
}
