/*
 * Checks how PriviRel.exe answers the ERP when the device licence cannot be activated, both when
 * it is started as a process and when its form runs in-process through Kasa. It also checks what
 * the connection code then reads once the test places the device in the form by hand. Sonuc polls
 * the answer file until it has content, for up to 30 seconds, and returns null if the file never
 * appears.
 */
using System;
using System.IO;
using Edata.Floppy.DataModel;
using Xunit;

namespace ProgramTests
{
    public class BaglantiTests
    {
        private static string Sonuc(ErpFolder AKlasor)
        {
            string p = AKlasor.PathOf("entegrasyonsonuc.dat");
            // Length is checked as well as existence, so an empty file is not taken as the answer.
            ErpFolder.Until(() => File.Exists(p) && new FileInfo(p).Length > 0, 30);
            return File.Exists(p) ? File.ReadAllText(p).Trim() : null;
        }

        [Fact]
        public void Baslangic_AktivasyonReddedilir_KomutBaglantiYokDiyeCevaplanir()
        {
            using (ErpFolder f = new ErpFolder())
            {
                f.Start("PriviRel.exe");
                Assert.Equal("HATA=BAGLANTIYOK=Cihazla bağlantı kurulamadı. 101: Lisans etkinleştirilemedi.", Sonuc(f));
                File.Delete(f.PathOf("entegrasyonsonuc.dat"));
                f.Write("okcislemkodu.dat", "BILGILERIAL_KDV;0;;\r\n");
                Assert.Equal("HATA=BAGLANTIYOK=ÖKC bağlantısı mevcut değil.", Sonuc(f));
                Assert.False(f.Exists("okcislemkodu.dat"));
                Assert.False(f.Exists("okckdvlistesi.dat"));
            }
        }

        [Fact]
        public void YenidenBaglanti_Reddedilir_ArkasindaDurumKasiyerVeYoneticiOkunur()
        {
            // A wrong supervisor password in the settings is replaced by the one the register holds.
            using (Kasa k = new Kasa(Kasa.Ayarlar + "YONETICI_SIFRESI;OTk5OQ==\r\n"))
            {
                // The handler is invoked directly with a null sender, as a click on the
                // settings-update button would.
                Kasa.Cagir(k.Form, "BtnAyarlariGuncelleClick", null, EventArgs.Empty);
                Assert.True(ErpFolder.Until(() => k.Oku("entegrasyonsonuc.dat") != null, 20));
                Assert.Equal("HATA=BAGLANTIYOK=Cihazla bağlantı kurulamadı. 101: Lisans etkinleştirilemedi.", k.Oku("entegrasyonsonuc.dat"));
                Assert.False((bool)k.Get("kontrolBaglantiVar"));
                // After the refused reconnect the setting holds 9999, and it becomes 1234 only
                // once the register is read at 596.
                Assert.Equal("9999", k.Get("ayarYoneticiPASS"));

                // Past the activation, by the test's own call: what the connection reads next.
                k.Set("m_xFloppy", k.Cihaz);
                k.Set("kontrolBaglantiVar", true);
                k.Cihaz.bEnterSalesScreen(1, "1234");
                Assert.True((bool)k.Cagir("GetOKCDurumu"));
                Assert.Equal("modSATIS", k.Get("enumAktifMod").ToString());
                Assert.True((bool)k.Cagir("GetKasiyerBilgisi", 1));
                Assert.True((bool)k.Cagir("GetYoneticiBilgisi"));
                Assert.Equal("KASİYER 1", k.Get("ayarAktifKasiyerAdi"));
                Assert.Equal("1234", k.Get("ayarYoneticiPASS"));
                Assert.Equal("1234", k.Kontrol<System.Windows.Forms.TextBox>("editYoneticiSifresi").Text);
                // Cashier 9 is not found, so the read returns false, and the screen stays on
                // sales.
                Assert.False((bool)k.Cagir("GetKasiyerBilgisi", 9));
                Assert.Equal(ENUM_SCREEN.ENUM_SCREEN_SALES, k.Ekran);
            }
        }
    }
}
