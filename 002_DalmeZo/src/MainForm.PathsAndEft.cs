/*
 * Runs several cash-register actions from the main form: EFT refund, finishing or cancelling an
 * open sale, showing the last receipt, cash in or out, and clearing the error record. It also
 * holds fixed file paths and some shared static state. Each device action runs only when
 * FBaglantiDrm is true and neither FIslemVar nor FGenelIslemVar is set. It calls a Printer method,
 * wraps the reply in CPResponse and passes the reply's error and status codes to
 * SonucveCihazDurumuAyarla. Success is then judged by comparing FHataKodu with Hatalar.htYok, and
 * on failure FHataKodu and FHataKoduSTR are shown to the user.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Hugin.POS.CompactPrinter;
using Hugin.POS.CompactPrinter.FP300;

using VCLClasses;

namespace DalmeZo
{
    public partial class MainForm : Form, IBridge
    {
        public static string FSatisYedekKlasoru = "";

        public static string FExeDizini = "";

        private static string FCihazSeriNoID = "FP12345678";

        /// <summary>
        /// Absolute paths of the data files, each built from the folder that holds the running
        /// executable, so they do not depend on the current working directory.
        /// </summary>
        public class prjDosyaYollari
        {
            /// <summary>
            /// This field must stay above the others, because static initializers run in
            /// declaration order. If it were moved below them, those fields would concatenate a
            /// null string and get rooted names such as "\digerveriler.dat".
            /// </summary>
            static string prjExeDizini = Directory.GetParent(Application.ExecutablePath).ToString();
            public static string dosyaDigerVeriler = prjExeDizini + "\\digerveriler.dat";
            public static string dosyaEslestirmeler = prjExeDizini + "\\okceslestirmeler.dat";
            public static string dosyaIslemKodu = prjExeDizini + "\\okcislemkodu.dat";
            public static string dosyaEntegreSonucu = prjExeDizini + "\\entegrasyonsonuc.dat";
            public static string dosyaPCIslemMsj = prjExeDizini + "\\pcislemmesajlari.dat";
            public static string dosyaAyarlar = prjExeDizini + "\\okcayarlar.dat";
            public static string dosyaFatura = prjExeDizini + "\\fatura.xml";
            public static string dosyaTempUrunler = prjExeDizini + "\\temp_okcurun.dat";
            public static string dosyaUrunler = prjExeDizini + "\\okcurun.dat";
            public static string dosyaTempUrunIndex = prjExeDizini + "\\temp_okcurunindex.dat";
            public static string dosyaUrunIndex = prjExeDizini + "\\okcurunindex.dat";
            public static string dosyaDigerVeriSonucu = prjExeDizini + "\\digerverilersonuc.dat";
            public static string dosyaOKCBilgiSonuc = prjExeDizini + "\\okcbilgisonuc.dat";
            public static string dosyaCariHr = prjExeDizini + "\\carihr.xml";
            public static string dosyaOKCKdvListesi = prjExeDizini + "\\okckdvlistesi.dat";
            public static string dosyaOKCKisimListesi = prjExeDizini + "\\okckisimlistesi.dat";
            public static string dosyaOKCKrediTusuListesi = prjExeDizini + "\\okckreditusulistesi.dat";
            public static string dosyaOKCFisBasligiListesi = prjExeDizini + "\\okcfisbasligilistesi.dat";
            public static string dosyaOKCKasiyerListesi = prjExeDizini + "\\okckasiyerlistesi.dat";
            public static string dosyaJsonSatis = prjExeDizini + "\\JSONSaleDoc.txt";
            public static string dosyaTestIslemi = prjExeDizini + "\\rmztest.txt";
        }

        private static ICompactPrinter printer = null;

        // code page 1254.
        public static System.Text.Encoding DefaultEncoding = System.Text.Encoding.GetEncoding(1254);

        /// <summary>
        /// Fixed at eight slots; the elements stay null until something assigns them.
        /// </summary>
        static string[] credits = new string[8];
        /// <summary>
        /// Fixed at four slots, each null until assigned.
        /// </summary>
        static FCurrency[] currencies = new FCurrency[4];

        static int seqNumber = 1;
        static bool isMatchedBefore = false;

        /// <summary>
        /// Refunds an EFT card payment identified by the acquirer number typed by the user. It
        /// reports the outcome through message boxes and returns nothing.
        /// </summary>
        private void BtnEFTPosIadeClick(object sender, EventArgs e)
        {
            if ((FBaglantiDrm) && (!FIslemVar) && (!FGenelIslemVar))
            {
                try
                {
                    CPResponse response = null;

                    // An empty or whitespace-only acquirer number is rejected before the device is
                    // touched. A non-numeric one passes this check, but int.Parse below then
                    // throws a FormatException, which the catch reports.
                    if (editAcquierIdIade.Text.Trim() == "")
                    {
                        MessageBox.Show("Lütfen Acquier No bilgisini giriniz.");
                        return;
                    }

                    // Set to -1 before the device call, so the check below depends on
                    // SonucveCihazDurumuAyarla putting the new result into FHataKodu.
                    FHataKodu = -1;

                    // A positive amount asks for a refund of exactly that amount. Any value not
                    // above zero uses the overload without an amount.
                    if (nmrIadeTutari.Value > 0)
                        response = new CPResponse(Printer.RefundEFTPayment(int.Parse(editAcquierIdIade.Text), nmrIadeTutari.Value));
                    else
                        response = new CPResponse(Printer.RefundEFTPayment(int.Parse(editAcquierIdIade.Text)));

                    SonucveCihazDurumuAyarla(response.ErrorCode, response.StatusCode);
                    if (FHataKodu != (int)Hatalar.htYok)
                    {
                        MessageBox.Show(string.Format("EFT (Pos) iade işlemi yapılamadı. {0}: {1}", FHataKodu.ToString(), FHataKoduSTR));
                        return;
                    }

                    MessageBox.Show("EFT (Pos) iade işlemi yapıldı.");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("EFT (Pos) iade işleminde bir hata oluştu. Ex: {0}", ex.Message));
                }
            }
            else
                MessageBox.Show("Cihaz meşgul veya bağlantı yok! Daha sonra yeniden deneyiniz.");
        }

        /// <summary>
        /// Looks at the device mode and, depending on it, cancels or completes a sale left open on
        /// the device.
        /// </summary>
        private void BtnTamamlamaIptalClick(object sender, EventArgs e)
        {
            if ((FBaglantiDrm) && (!FIslemVar) && (!FGenelIslemVar))
            {
                try
                {
                    // The status query must come first: FCihazDrmKodu, read by every branch below,
                    // is taken after this call.
                    CPResponse response = new CPResponse(Printer.CheckPrinterStatus());
                    SonucveCihazDurumuAyarla(response.ErrorCode, response.StatusCode);
                    if (FHataKodu != (int)Hatalar.htYok)
                    {
                        MessageBox.Show(string.Format("Cihaz durumu alınamadı. {0}: {1}", FHataKodu.ToString(), FHataKoduSTR));
                        return;
                    }

                    // Cihaz modunu sorgula
                    if (FCihazDrmKodu == 1)
                    {
                        MessageBox.Show("ÖKC'de tamamlanacak veya iptal edilecek satış yok.");
                        return;
                    }

                    // In modes 2, 3 and 13 the open document is cancelled, with 10000 as the first
                    // argument. Any mode not handled here (1, 2, 3, 4, 5, 13) ends the method
                    // without a message.
                    if ((FCihazDrmKodu == 2) ||
                        (FCihazDrmKodu == 3) ||
                        (FCihazDrmKodu == 13))
                    {
                        // Fiş/Fatura satışını iptal et
                        if (!BelgeFisFaturaIptalEt(10000, false, false))
                        {
                            MessageBox.Show(string.Format("ÖKC'deki satiş işlemi iptal edilemedi. {0}:{1}", FHataKodu, FHataKoduSTR));
                            return;
                        }
                        MessageBox.Show("ÖKC'de önceki satış işlemi iptal edildi.");
                        return;
                    }

                    if (FCihazDrmKodu == 5)
                    {
                        // Fiş satışını tamamla
                        if (!BelgeFisFaturaTamamla())
                        {
                            MessageBox.Show(string.Format("ÖKC'deki satiş işlemi tamamlanamadı. {0}:{1}", FHataKodu, FHataKoduSTR));
                            return;
                        }
                        MessageBox.Show("ÖKC'de önceki satış işlemi tamamlandı");
                        return;
                    }

                    // In mode 4, payments are voided one by one before the document is cancelled.
                    if (FCihazDrmKodu == 4)
                    {
                        for (int I = 1; I <= 10; I++)
                        {
                            response = new CPResponse(Printer.VoidPayment(10 - I));
                            SonucveCihazDurumuAyarla(response.ErrorCode, 0);
                        }

                        // The subtotal and the cancellation, here with 20000, are attempted only
                        // when that last void left no error.
                        if (FHataKodu == (int)Hatalar.htYok)
                        {
                            AraToplamHesapla();
                            if (!BelgeFisFaturaIptalEt(20000, false, false))
                            {
                                MessageBox.Show(string.Format("ÖKC'deki satiş işlemi iptal edilemedi. {0}:{1}", FHataKodu, FHataKoduSTR));
                                return;
                            }
                        }
                        MessageBox.Show("ÖKC'de önceki satış işlemi iptal edildi.");
                        return;
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("Satış tamamlama/iptal işlemi yapılırken bir hata oluştu. Ex: {0}", ex.Message));
                }
            }
            else
                MessageBox.Show("Cihaz meşgul veya bağlantı yok! Daha sonra yeniden deneyiniz.");
        }

        private void BtnSonFisBilgisiClick(object sender, EventArgs e)
        {
            GetAktifFisBilgileri();
        }

        /// <summary>
        /// Relabels the cash button from the sender's Tag. The Tag is parsed with default 1, so "2"
        /// gives the cash-out label and any other value, including unparsable text, gives the
        /// cash-in label.
        /// </summary>
        private void RadioNakitGirisCheckedChanged(object sender, EventArgs e)
        {
            int ANakitGirisCikis = 1;

            RadioButton rb = (RadioButton)sender;
            ANakitGirisCikis = StrToIntDef(rb.Tag.ToString(), 1);

            btnNakitGirisCikis.Text = "Nakit Giriş İşlemi";
            if (ANakitGirisCikis == 2)
                btnNakitGirisCikis.Text = "Nakit Çıkış İşlemi";
        }

        /// <summary>
        /// Records a cash entry or withdrawal of the amount in numGCTutari, with the direction
        /// taken from the two radio buttons.
        /// </summary>
        private void BtnNakitGirisClick(object sender, EventArgs e)
        {
            // The amount and the word used in messages are captured before the busy check, so
            // every message below can name the chosen direction.
            decimal ATutar = numGCTutari.Value;
            string ANakitGirisCikisStr = "Giriş";
            if (radioNakitCikis.Checked)
                ANakitGirisCikisStr = "Çıkış";

            if ((FBaglantiDrm) && (!FIslemVar) && (!FGenelIslemVar))
            {
                try
                {
                    CPResponse response = null;

                    if (ATutar <= 0)
                    {
                        MessageBox.Show(string.Format("Lütfen Nakit {0} tutarını belirtiniz.", ANakitGirisCikisStr));
                        return;
                    }
                    FHataKodu = -1;

                    // If neither radio button is checked, response stays null. The following
                    // SonucveCihazDurumuAyarla call then throws, and the catch reports it as a
                    // general error.
                    if (radioNakitGiris.Checked)
                        response = new CPResponse(Printer.CashIn(ATutar));
                    else
                    if (radioNakitCikis.Checked)
                        response = new CPResponse(Printer.CashOut(ATutar));

                    SonucveCihazDurumuAyarla(response.ErrorCode, response.StatusCode);

                    if (FHataKodu != (int)Hatalar.htYok)
                    {
                        MessageBox.Show(string.Format("Nakit {0} işlemi yapılamadı. {1}: {2}", ANakitGirisCikisStr, FHataKodu.ToString(), FHataKoduSTR));
                        return;
                    }

                    MessageBox.Show(string.Format("Nakit {0} işlemi yapıldı.", ANakitGirisCikisStr));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("Nakit {0} işleminde bir hata oluştu. Ex: {1}", ANakitGirisCikisStr, ex.Message));
                }
            }
            else
                MessageBox.Show("Cihaz meşgul veya bağlantı yok! Daha sonra yeniden deneyiniz.");
        }

        /// <summary>
        /// Passes true to HataKaydiTemizle; no other work is done here.
        /// </summary>
        private void BtnHataDrmTemizleClick(object sender, EventArgs e)
        {
            HataKaydiTemizle(true);
        }
    }
}
