/*
 * Connects the form to a fiscal cash register (ÖKC) through the GMP3Protocol plug-in service and
 * turns the device's numeric codes into Turkish display texts. FormValuesObjeAyarla loads
 * settings, fills the status bar and starts OKCBaglantiIslemleri on a background task. That method
 * registers the device, the serial port and the service, then hands off to pair2Device, which
 * polls for pairing on a UI-thread timer. The *BilgiAyarla helpers keep the latest code and its
 * text in shared fields such as FOKCHataKodu and FOKCHataKoduSTR, and the error messages passed to
 * SonucMesajAyarla read from those fields. IslemBaslamaBitirmeAyarlari brackets each operation
 * with "BASLA" at the start and "BITIR" (or "Exception") at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using VCLClasses;
using Arcelik.Okc.External;

namespace EvreTec
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Opens the operation with "BASLA" but does not close it on success. On the success path,
        /// "BITIR" comes later from pair2Device's timer, after pairing or after the timeout. Each
        /// of the three registration calls is checked in turn. Any failure shows the message and
        /// closes the operation here, and pairing is never started.
        /// </summary>
        public void OKCBaglantiIslemleri()
        {
            try
            {
                string FHataMesajiResult = "";
                bool vBasarili = true;
                // Starts as not connected, so FBaglantiDrm becomes true only once the pairing poll
                // confirms the device.
                FBaglantiDrm = false;
                IslemBaslamaBitirmeAyarlari("BASLA");
                FIslemBeklemeBitir = false;
                controller = new GMP3Protocol(FCihazSeriNo);//Plug-in service'e create device requesti yollar.
                ARStatus result = GMP3Protocol.addDevice(FCihazSeriNo);
                // Stores the code and its text in FOKCHataKodu and FOKCHataKoduSTR, which the
                // message format on the next lines reads. This is why it runs before the check.
                OKCHataKoduBilgiAyarla((int)result, false);
                if (result != ARStatus.STATUS_SUCCESS)
                {
                    FHataMesajiResult = string.Format("HATA=Bağlatı=ÖKC Bağlantı işlemi yapılamadı.{0}: {1}", FOKCHataKodu.ToString(), FOKCHataKoduSTR);
                    vBasarili = false;
                }

                // vBasarili chains the steps. Once one fails, later steps are skipped and
                // FHataMesajiResult keeps the first failure's text.
                if (vBasarili)
                {
                    result = GMP3Protocol.addSerialPort(FComPort);
                    OKCHataKoduBilgiAyarla((int)result, false);
                    if (result != ARStatus.STATUS_SUCCESS)
                    {
                        FHataMesajiResult = string.Format("HATA=Bağlatı=Bağlantı işlemi yapılamadı.{0}: {1}", FOKCHataKodu.ToString(), FOKCHataKoduSTR);
                        vBasarili = false;
                    }
                }
                if (vBasarili)
                {
                    result = GMP3Protocol.startService();
                    OKCHataKoduBilgiAyarla((int)result, false);
                    if (result != ARStatus.STATUS_SUCCESS)
                    {
                        FHataMesajiResult = string.Format("HATA=Bağlatı=Bağlantı işlemi yapılamadı.{0}: {1}", FOKCHataKodu.ToString(), FOKCHataKoduSTR);
                        vBasarili = false;
                    }

                }
                // On failure, pair2Device is never reached, so no timer is created for this
                // attempt.
                if (!vBasarili) { SonucMesajAyarla(true, true, FHataMesajiResult); IslemBaslamaBitirmeAyarlari("BITIR"); return; }
                    FDLLVersion = "";
                    // FDLLVersion is filled through the out parameter of getNETLibVersion.
                    controller.getNETLibVersion(out FDLLVersion);

                    // Returns as soon as the timer is started. The outcome is reported later from
                    // the timer's tick handler, not from this method.
                    pair2Device();
            }
            catch (Exception ex)
            {
                // Unlike the step failures, the exception path also clears FGenelIslemVar and
                // closes the operation with "Exception" instead of "BITIR".
                FBaglantiDrm = false;
                FGenelIslemVar = false;
                IslemBaslamaBitirmeAyarlari("Exception");
                SonucMesajAyarla(true, true, string.Format("HATA=Baglanti=Bağlantı ve eşleştirme ayarlarlama hatası. ex: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Each call creates a new timer and stores it in the shared timer field. The lambda refers
        /// to that field, so it stops whichever timer the field holds when a tick runs.
        /// </summary>
        void pair2Device()
        {
            int count = 0;
            timer = new System.Timers.Timer();
            // Setting SynchronizingObject to the form makes Elapsed run through the form's invoke
            // mechanism. Without it, ticks would run on thread-pool threads and could overlap.
            timer.SynchronizingObject = this;

            // Runs once a second on the form's thread, so ticks do not overlap and may set the
            // status label. count is captured by the lambda, so it survives between ticks. Ticks
            // 0 to 60 poll, so the timeout fires after about 61 seconds unpaired. On timeout the
            // timer is only disabled and not disposed.
            timer.Elapsed += (sender, e) =>
            {
                // Pairing reported by the service is the only success signal. On success,
                // FGenelIslemVar is left as it is, unlike on the timeout path.
                if (GMP3Protocol.isDevicePaired(FCihazSeriNo))
                {
                    timer.Enabled = false;
                    StatusLabel0.Text = "Bağlı";
                    FBaglantiDrm = true;
                    IslemBaslamaBitirmeAyarlari("BITIR");
                }
                else
                {
                    if (count >= 60)
                    {
                        timer.Enabled = false;
                        FBaglantiDrm = false;
                        FGenelIslemVar = false;
                        SonucMesajAyarla(true, true, "HATA=ZAMANASIMI=Cihaz bağlantı kurma işlemi zaman aşımına uğradı");
                        IslemBaslamaBitirmeAyarlari("BITIR");
                    }

                    count = count + 1;
                }
            };


            // The interval is set before enabling, so the first poll happens about one second
            // after start, not at once.
            timer.Interval = 1000;
            timer.Enabled = true;

        }

        /// <summary>
        /// A synchronous connect path that blocks the caller while it waits for pairing. For a
        /// cable connection it first checks that the configured port exists. It then makes at most
        /// three rounds of registering and waiting. Trace: rounds with retryCount 0, 1 and 2 all
        /// fail unpaired, retryCount reaches 3, and the else branch reports the timeout and breaks.
        /// </summary>
        public void BaglantiveEslestirmeAyarlari()
        {
            try
            {
                FBaglantiDrm = false;
                int retryCount = 0;
                IslemBaslamaBitirmeAyarlari("BASLA");
                FIslemBeklemeBitir = false;
                // Type 2 is the cable/serial setting, as FormValuesObjeAyarla labels it; other
                // types skip the port check.
                if (FBaglantiTipi == 2)
                { //SERIAL PORT 
                    comboComPort.Items.Clear();
                    // The combo box is refilled with the ports present right now. IndexOf then
                    // compares FComPort with each name using string equality, which is
                    // case-sensitive, so "com3" does not match "COM3".
                    comboComPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
                    if (comboComPort.Items.IndexOf(FComPort) == -1)
                    {
                        SonucMesajAyarla(true, true, string.Format("HATA=GENEL=Sistemde '{0}' bağlantı noktası yok.", FComPort));
                        // The early exit runs cleanup, shows "Kapalı" and closes the operation, so
                        // the caller sees a finished attempt.
                        IslemSonrasiTemizlik();
                        StatusLabel0.Text = "Kapalı";
                        FBaglantiDrm = false;
                        IslemBaslamaBitirmeAyarlari("BITIR");
                        return;
                    }
                }

                while (true)
                {
                    if (retryCount < 3)
                    {
                        // Success is decided only by the pairing check below. The statuses of
                        // these three calls do not end the loop, so a repeated round that
                        // registers the same device or port again still goes on to the wait.
                        GMP3Protocol.addDevice(FCihazSeriNo);
                        GMP3Protocol.addSerialPort(FComPort);
                        GMP3Protocol.startService();
                        // The wait uses the controller that existed before this round; the new
                        // instance is created only after the wait returns.
                        controller.waitForDevicePaired(10);
                        controller = new GMP3Protocol(FCihazSeriNo);//Plug-in service'e create device requesti yollar.
                        if (GMP3Protocol.isDevicePaired(FCihazSeriNo))
                        {
                            StatusLabel0.Text = "Bağlı";
                            FBaglantiDrm = true;
                            IslemBaslamaBitirmeAyarlari("BITIR");
                            break;
                        }
                        // Counted only after an unpaired round, so the value is the number of
                        // failed attempts so far.
                        retryCount++;
                    }
                    else
                    {
                        FBaglantiDrm = false;
                        FGenelIslemVar = false;
                        SonucMesajAyarla(true, true, "HATA=ZAMANASIMI=Cihaz bağlantı kurma işlemi zaman aşımına uğradı");
                        IslemBaslamaBitirmeAyarlari("BITIR");
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                FBaglantiDrm = false;
                FGenelIslemVar = false;
                IslemBaslamaBitirmeAyarlari("Exception");
                SonucMesajAyarla(true, true, string.Format("HATA=Baglanti=Bağlantı ve eşleştirme ayarlarlama hatası. ex: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Runs on the UI thread and returns at once. The connection work continues on two
        /// thread-pool tasks that are not awaited, and their Task objects are not kept. The catch
        /// here covers only the work before the tasks start. Errors inside OKCBaglantiIslemleri are
        /// handled by that method's own catch.
        /// </summary>
        public void FormValuesObjeAyarla()
        {
            Task taskBeklemeMesaji;
            Task taskIslemBaglantiOKCile;

            try
            {
                FKontrol = false;
                // FKontrol mirrors the settings load result. When loading fails, the labels and
                // the connection attempt are skipped entirely.
                if (AyarlarDoyasiYukle()) FKontrol = true;

                if (FKontrol)
                {
                    StatusLabel0.Text = "Kapalı";
                    StatusLabel1.Text = string.Format("Kasiyer: {0}-Kontrol yapılmadı", "0");
                    // A connection type other than 1 or 2 leaves StatusLabel2 and StatusLabel3
                    // unchanged.
                    if (FBaglantiTipi == 2)
                    {
                        StatusLabel2.Text = string.Format("Bağlantı : Kablo");
                        StatusLabel3.Text = string.Format("ComPort : {0} ({1})", FComPort, FBaudRate);
                    }
                    else if (FBaglantiTipi == 1)
                    {
                        StatusLabel2.Text = string.Format("Bağlantı : TCP/IP");
                        StatusLabel3.Text = string.Format("IP : {0} ({1})", FIPNo, FPortNo.ToString());
                    }

                    // The wait message and the connection start together. IslemBeklemeMesaji gets
                    // "BAGLANTI", and OKCBaglantiIslemleri sets FIslemBeklemeBitir to false when
                    // it starts.
                    taskBeklemeMesaji = Task.Factory.StartNew(() => IslemBeklemeMesaji("BAGLANTI"));
                    taskIslemBaglantiOKCile = Task.Factory.StartNew(() => OKCBaglantiIslemleri());

                }
            }
            catch (Exception ex)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=Baglantı İşlemleri=Form başlangiç işlemlerinde hata oluştu. ex: {0}", ex.Message));
            }
            finally
            {

            }
        }

        /// <summary>
        /// A new connection is allowed only when neither a sale (FSatisIslemVar) nor a general
        /// operation (FGenelIslemVar) is flagged. Otherwise the busy message names the current
        /// operation when FIslemKoduSTR is not empty.
        /// </summary>
        void BtnCihazaBaglanClick(object sender, EventArgs e)
        {
            if ((!FSatisIslemVar) && (!FGenelIslemVar))
            {
                FormValuesObjeAyarla();
            }
            else
            {
                if (FIslemKoduSTR != "")
                    MessageBox.Show(string.Format("Cihaz meşgul! {0} yapılmakta", FIslemKoduSTR));
                else
                    MessageBox.Show("Cihaz meşgul! Daha sonra yeniden deneyiniz.");
            }
        }

        /// <summary>
        /// Reads the first line of the operation-code file, trimmed, into FIslemKodu. A missing
        /// file returns false with no message. An empty file or a blank first line returns false
        /// with a message. A read error returns false with a message that names the file path.
        /// Example: a first line of "  ABC  " gives "ABC" and returns true.
        /// </summary>
        public bool IslemKoduDoyasiYukle()
        {
            try
            {
                // Cleared first, so every false return leaves FIslemKodu empty, including the
                // missing-file case.
                this.FIslemKodu = "";
                if (File.Exists(prjDosyaYollari.dosyaIslemKodu))
                {
                    TStringList slIslemKodu = new TStringList();
                    slIslemKodu.LoadFromFile(prjDosyaYollari.dosyaIslemKodu);

                    if (slIslemKodu.Count > 0)
                        this.FIslemKodu = slIslemKodu[0].Trim();

                    if (this.FIslemKodu == "")
                    {
                        SonucMesajAyarla(true, true, "HATA=İşlem Kodu=İşlem kodu belirtilmemiş");
                        return false;
                    }
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                this.FIslemKodu = "";
                SonucMesajAyarla(true, true, string.Format("HATA=Dosya Okuma=İşlem kodu dosyası okuma hatası. ex: {0}", prjDosyaYollari.dosyaIslemKodu));
                return false;
            }
        }

        /// <summary>
        /// Takes the service's text for the code and flattens line breaks to spaces. It falls back
        /// to the local table when that text is blank. Any exception, for example from
        /// controller.strerror, returns an empty string.
        /// </summary>
        public string GetOKCHataDurumuAyarla(int AMesajKodu)
        {
            try
            {
                string FHataDurumu = "";
                FHataDurumu = controller.strerror((ARStatus)AMesajKodu);//Hata koduna karsilik gelen hata mesajini verir
                // "\n " is replaced before "\n", so "A\n B" becomes "A B" rather than "A  B" with
                // two spaces.
                FHataDurumu = FHataDurumu.Replace("\n ", " ");
                FHataDurumu = FHataDurumu.Replace("\n", " ");
                // Trim is used only for the blank test; the returned text keeps its original
                // spacing.
                if (FHataDurumu.Trim() == "")
                    FHataDurumu = GetHataKoduAciklamasi(AMesajKodu);
                // Applied last, so code 0 always yields this text, overriding both strerror and
                // the table's own entry for 0.
                if (AMesajKodu == 0) FHataDurumu = "İşlem başarılı";
                return FHataDurumu;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// The fallback table used when the service returns no text. Any code not listed returns
        /// "Tanımsız hata kodu". The case order does not matter, and C# rejects duplicate labels,
        /// so each code has exactly one text.
        /// </summary>
        private string GetHataKoduAciklamasi(int AHataKodu)
        {
            try
            {
                switch (AHataKodu)
                {
                    case 0: return "İşlem Başarılı";
                    case -1: return "Genel Hata. İşlem Başarısız.";
                    case 2: return "Cihaz servise kayıtlı değil";
                    case 4: return "İşlem devam ediyor";
                    case -1020: return "Terminal No NULL olamaz";
                    case -1021: return "Terminal No uzunluk hatası";
                    case -1022: return "Terminal No formatı hatalı";
                    case -1030: return "Seri port arayüz ismi NULL olamaz";
                    case -1031: return "Seri port zaten eklenmiş";
                    case -1032: return "Terminal seri numarası zaten eklenmiş";
                    case -1040: return "Ürün açıklaması izin verilen uzunlukta değil";
                    case -1041: return "Ürün kısım bilgisi geçersiz";
                    case -1042: return "İlgili KDV için birden fazla Kısım tanımlanmış";
                    case -1043: return "Kdv-Kısım tablo bilgisinin güncellenmesi gerekli";
                    case -1044: return "İlgili KDV için Kısım tanımı yok";
                    case -1045: return "Kısım-KDV tablo önbellek mekanizması devre dışı";
                    case -1050: return "Vergi numarası uzunluk hatası";
                    case -1051: return "Fatura seri numarası uzunluk hatası";
                    case -1060: return "ÖKC eşlenmemiş";
                    case -1061: return "Cihaz disconnected durumda";
                    case -1070: return "Geçersiz fatura numarası";
                    case -1071: return "Geçersiz döviz kodu";
                    case -1004: return "Terminal No bulunamadı";
                    case -1113: return "Kredi kartı ödemesi bu fonksiyon tarafından desteklenmemektedir";
                    case -1112: return "Paket gönderilemedi, tekrar deneyiniz";
                    case -1111: return "Müşteri bilgi ekranı mesajı 8 karakteri geçemez";
                    case -1110: return "Bilgi ekranı mesajı 32 karakteri geçemez";
                    case -1109: return "Bilgi ekranı başlık kısmı 16 karakteri geçemez";
                    case -1108: return "Başlık alanı 8 satırı geçemez";
                    case -1107: return "Başlık bilgisi uzunluk hatası Maksimum uzunluk 32 karakter";
                    case -1106: return "TCKN uzunluk hatası";
                    case -1105: return "Bilgi satırı uzunluk hatası Maksimum uzunluk 127 karakter";
                    case -1104: return "Barkod uzunluk hatası Maksimum uzunluk 16 karakter";
                    case -1103: return "Ödeme sürecine başlanıldı";
                    case -1102: return "Geçersiz satış fiş veya z numarası";
                    case -1101: return "Ekü tarih aralığı sorgusunda son satıra gelindi.";
                    case -1100: return "Kasiyer parolası uzunluk hatası";
                    case -79: return "Servis modunda bu işleme izin verilmez.";
                    case -78: return "Önceki Ekü ile Z raporu alınız.";
                    case -77: return "Zaman bilgisi sıfırlanmış.";
                    case -76: return "Olay kaydı verisi silinmiş. ÖKC Çözüm Merkezini arayınız. 0850 250 0 767";
                    case -75: return "Girilen barkod bilgileri başka bir ürün için tanımlanmış. Tekrar giriniz.";
                    case -74: return "Zaman bilgisi cihazdaki son mali işlemin zaman bilgisinden önce olduğundan bu işleme izin verilmez";
                    case -73: return "Olay kaydı veri bütünlük hatası. ÖKC Çözüm Merkezini arayınız. 0850 250 0 767";
                    case -72: return "Girilen tarih/saat bilgisi, son mali işlemin tarih/saat bilgisinden eski olamaz.";
                    case -71: return "Yazıcı ısınmış. Uzun yazma işlemi yapılmış. Lütfen 3dk bekleyip tekrar deneyiniz.";
                    case -70: return "Kağıt yok yada yazıcı kapağı açılmış";
                    case -60: return "Raporlama için herhangi bir kayıt bulunamadı";
                    case -30: return "Ekü hafıza kartı takılı değil";
                    case -31: return "Ekü hafıza kurulumu yapılmamış";
                    case -32: return "Ekü hafıza dolmak üzere";
                    case -33: return "Ekü hafıza dolmuş. ÖKC Çözüm Merkezini arayınız. 0850 250 0 767";
                    case -34: return "Eski yada kapatılmış ekü hafıza takılmış.";
                    case -35: return "Başka bir cihaza ait Ekü hafıza";
                    case -36: return "Ekü hafıza veri hatası. ÖKC Çözüm Merkezini arayınız. 0850 250 0 767";
                    case -37: return "Ekü hafıza iletişim hatası";
                    case -38: return "Ekü hafıza dolduğu için sadece Z raporu alınmasına izin verilir.";
                    case -20: return "Mali Hafıza İletişim Hatası";
                    case -21: return "Mali Hafıza Kurulumu Yapılmamış";
                    case -22: return "Cihaz mali hale alınmamış";
                    case -23: return "Mali Hafıza Dolu";
                    case -24: return "Başka cihaza ait mali hafıza takılmış";
                    case -29: return "Mali Hafıza Veri Hatası";
                    case -18: return "Boş hafıza alanı";
                    case -19: return "Hafıza Alanı Boş Değil";
                    case -9: return "Yazarkasa cevap vermiyor";
                    case -10: return "Güvenli Alan İletişim Hatası";
                    case -11: return "Güvenli alan kimlik doğrulaması yapılamadı";
                    case -12: return "Güvenli alan kapağı açıldı. ÖKC Çözüm Merkezini arayınız. 0850 250 0767";
                    case -13: return "Güvenli alan ağ koruması bozulmuş. ÖKC Çözüm Merkezini arayınız. 0850 250 0767";
                    case -14: return "Güvenli alan pili bitmiş. ÖKC Çözüm Merkezini arayınız. 0850 250 0767";
                    case -40: return "Fiş limiti aşıldı. Bir satış fişi toplamı,  fiş limiti değerinden fazla olamaz";
                    case -41: return "Kısım limiti aşıldı. Bir satış kalemi tutarı,  bağlı olduğu kısmın limit değerinden fazla olamaz";
                    case -42: return "Kısım tanımı yapılmamış";
                    case -43: return "Kdv tanımı yapılmamış";
                    case -44: return "Plu tanımı yapılmamış";
                    case -45: return "Bu ödeme tipinde fiş tutarının üzerinde bir ödeme tutarı kabul edilmez.";
                    case -46: return "Bir satış fişinde en fazla 60 adet kalem olabilir. Lütfen fişi sonlandırınız.";
                    case -47: return "İndirim/Artırım yapılmış satış kalemleri iptal edilemez.";
                    case -48: return "Ödeme alınmış fişler iptal edilemez.";
                    case -50: return "Genel hata işlem başarısız.";
                    case -51: return "İşlem iptal edildi/vazgeçildi";
                    case -52: return "İşlem banka uygulaması tarafından reddedildi.";
                    case -53: return "Bağlantı veya cevap yok.";
                    case -54: return "İşlem banka tarafından reddedildi.";
                    case -87: return "Bu işlem için önce yetkili müdahale şifre girişi yapılmalıdır.";
                    case -86: return "Bu işlem için önce yönetici şifre girişi yapılmalıdır.";
                    case -85: return "Bu işlem için önce kasiyer girişi yapılmalıdır.";
                    case -84: return "Bu işlem için önce Z raporu alınmalıdır.";
                    case -7: return "Bu işlem için ÖKC satış ekranında olmalıdır";
                    case -8: return "Girilen alışveriş kimlik değeri son değerle uyuşmuyor";
                    case -4: return "İşlem Sıralama Hatası";
                    case -3: return "Kripto Hatası";
                    case -2: return "Paket Hatası";
                    case 513: return "Logo geçersiz parametre";
                    case -80: return "Günlük Z raporu yazdırma limiti aşıldı. Bugün tekrar Z raporu alınmasına izin verilmez.";
                    case -82: return "Cihazın bağlantısız çalışma süresi aşılmıştır. Ağ bağlantısı kurulmadan bu işleme izin verilmez.";
                    case -81: return "Zorunlu haller dışında günde birden fazla Z raporu almayınız. Bu işleme belli bir adetten sonra izin verilmeyecektir";
                    case -83: return "Günlük hafıza veri problemi. Veri mali hafızadan kurtarılarak otomatik Z raporu alınmıştır.";
                    case -1002: return "Harici Entegrasyon Servisi hazır değil";
                    case -1003: return "ÖKC meşgul";
                    case -1006: return "Bellek tahsisis hatası";
                    case -1007: return "JSON parse hatası";
                    default: return "Tanımsız hata kodu";
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Texts for device status values 1 to 5. OKCCihazDurumuKontrolu treats this same range as
        /// valid device states.
        /// </summary>
        private string GetCihazDurumu(int AMesajKodu)
        {
            try
            {
                switch (AMesajKodu)
                {
                    case 1: return "ÖKC bağlantısı yok.";
                    case 2: return "ÖKC bağlantısı var.";
                    case 3: return "Bilinmeyen cihaz durumu.";
                    case 4: return "Cihaz eşleştirmesi mevcut.";
                    case 5: return "Cihaz kayıtlı değil.";
                    default: return "Tanımsız ÖKC durumu";
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Texts for receipt status values 0 to 6, stored by OKCSatisKoduBilgiAyarla next to the
        /// raw code.
        /// </summary>
        private string GetOKCSatisDurumu(int AMesajKodu)
        {
            try
            {
                switch (AMesajKodu)
                {
                    case 0: return "Cihaza ait olmayan fiş";
                    case 1: return "Fiş kaydı yok";
                    case 2: return "Fiş başlama mesajı alındı";
                    case 3: return "En az bir adet fiş kalemi yazdırıldı";
                    case 4: return "Ödeme tamamlanmadı";
                    case 5: return "Ödeme tamamlandı";
                    case 6: return "Fiş iptal edildi";
                    default: return "Tanımsız ÖKC durumu";
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Maps payment codes 1 to 15 to payment names. Any other value gets the undefined-payment
        /// text.
        /// </summary>
        private string GetOdemeKoduAciklamasi(int AOdemeKodu)
        {

            try
            {
                switch (AOdemeKodu)
                {
                    case 1: return "Nakit";
                    case 2: return "Çek";
                    case 3: return "Kredi Kartı";
                    case 4: return "Kupon";
                    case 5: return "Döviz";
                    case 6: return "Döviz TL";
                    case 7: return "Yemek Kartı";
                    case 8: return "Ödemesiz";
                    case 9: return "İkram";
                    case 10: return "Açık Hesap";
                    case 11: return "Puan";
                    case 12: return "Sanal Pos";
                    case 13: return "Mobil Ödeme";
                    case 14: return "Sanal Para";
                    case 15: return "Yardım Kartı";
                    default: return "Tanımsız ödeme kodu";
                }

            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Report codes 100 and 200 map to the short names "Z" and "X"; 101 and 102 are
        /// fiscal-memory Z report ranges.
        /// </summary>
        private string GetRaporKoduAciklamasi(int ARaporKodu)
        {

            try
            {
                switch (ARaporKodu)
                {
                    case 100: return "Z";
                    case 101: return "Mali Hafıza Z Raporu (İki Tarih Arası)";
                    case 102: return "Mali Hafıza Z Raporu (İki Z No Arası)";
                    case 200: return "X";
                    default: return "Tanımsız rapor kodu";
                }

            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// The default returns the receipt text, so an unknown FErpBelgeTipi still reads as "Fiş
        /// işlemi" in the messages of BelgeFisFaturaBaslat.
        /// </summary>
        private string GetBelgeTipiAciklamasi(int ABelgeTipi)
        {
            try
            {
                switch (ABelgeTipi)
                {
                    case 0: return "Fiş işlemi";
                    case 1: return "Fatura işlemi";
                    case 2: return "E-Fatura işlemi";
                    case 3: return "E-Arşiv işlemi"; 
                    default: return "Fiş işlemi";
                }

            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Prefixes the product name based on FERPOtvDurumu: 0 leaves it unchanged, 1 adds the rate
        /// and 2 adds the amount. Example: with value 1, FOKCOtvOrani 20 and name "Su", the result
        /// is "(% 20 ÖTV) Su". Any other value, or an exception, returns the name unchanged.
        /// </summary>
        private string GetUrunAdiAyarla(string AUrunAdi)
        {
            try
            {
                switch (FERPOtvDurumu)
                {
                    case 0: return AUrunAdi;
                    case 1: return string.Format("(% {0} ÖTV) {1}", FOKCOtvOrani, AUrunAdi);
                    case 2: return string.Format("({0} ÖTV) {1}", FOKCOtvTutari, AUrunAdi);
                    default: return AUrunAdi;
                }
            }
            catch
            {
                return AUrunAdi;
            }
        }

        /// <summary>
        /// Keeps one step of history: the current code and text move to the Fold fields before the
        /// new code and its looked-up text replace them.
        /// </summary>
        private void OKCHataKoduBilgiAyarla(int AOKCHataKodu, bool DurumKontroluYap)
        {
            // Must run before the assignments below; otherwise the previous values would be lost.
            FoldOKCHataKodu = FOKCHataKodu;
            FoldOKCHataKoduSTR = FOKCHataKoduSTR;
            FOKCHataKodu = AOKCHataKodu;
            FOKCHataKoduSTR = GetOKCHataDurumuAyarla(AOKCHataKodu);
        }

        /// <summary>
        /// Stores the raw device status together with its text from GetCihazDurumu.
        /// </summary>
        private void OKCDurumuKoduBilgiAyarla(int AOKCDurumKodu)
        {
            FOKCDurumKodu = AOKCDurumKodu;
            FOKCDurumKoduSTR = GetCihazDurumu(AOKCDurumKodu);
        }

        /// <summary>
        /// Stores the raw receipt status together with its text from GetOKCSatisDurumu.
        /// </summary>
        private void OKCSatisKoduBilgiAyarla(int AOKCSatisKodu)
        {
            FOKCSatisKodu = AOKCSatisKodu;
            FOKCSatisKoduSTR = GetOKCSatisDurumu(AOKCSatisKodu);
        }

        /// <summary>
        /// Optionally sleeps, then reads the device status. Codes 2 and 4 pass, show a short
        /// message and return true. Codes 1, 3 and 5 fail with a device-state message. Any value
        /// outside 1 to 5 is treated as an error code. Example: a status of 4 shows "Cihaz
        /// eşleştirmesi mevcut." and returns true.
        /// </summary>
        private bool OKCCihazDurumuKontrolu(int ASleep)
        {
            try
            {
                // Blocks the calling thread for ASleep milliseconds; zero or a negative value
                // skips the wait.
                if (ASleep > 0) System.Threading.Thread.Sleep(ASleep);
                DeviceStatus result = controller.getDeviceStatus();
                OKCDurumuKoduBilgiAyarla((int)result);
                if ((FOKCDurumKodu >= 1) && (FOKCDurumKodu <= 5))
                {
                    if (((FOKCDurumKodu == 1) || (FOKCDurumKodu == 3) || (FOKCDurumKodu == 5)))
                    {
                        SonucMesajAyarla(true, true, string.Format("HATA=Cihaz Durumu=Cihaz durumu uygun değil. {0}: {1}", FOKCDurumKodu.ToString(), FOKCDurumKoduSTR));
                        return false;
                    }
                    KisaMesajAyarla(false, string.Format("{0}", FOKCDurumKoduSTR));
                    return true;
                }
                // Outside the 1 to 5 range, the status value is looked up in the error table
                // instead of the device-state table.
                OKCHataKoduBilgiAyarla((int)result, false);
                SonucMesajAyarla(true, true, string.Format("HATA=Cihaz Durumu=Cihaz durumu alınamadı. {0}: {1}", FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                return false;
            }
            catch (Exception)
            {
                // The message uses whatever FOKCHataKodu and FOKCHataKoduSTR hold at that moment,
                // which may come from an earlier call.
                SonucMesajAyarla(true, true, string.Format("HATA=Cihaz Durumu=Cihaz durumu alınırken bir hata oluştu. ex: {0}: {1}", FOKCHataKodu.ToString(),FOKCHataKoduSTR));
                return false;
            }
        }

        /// <summary>
        /// Queries the receipt status into FSatisStatus and keeps the raw codes. On a nonzero
        /// result it fills both text fields and reports the failure, with AEkMesaj inserted into
        /// the message. On success it returns true and leaves FOKCHataKoduSTR and FOKCSatisKoduSTR
        /// as they were.
        /// </summary>
        private bool OKCSatisDurumuKontrolu(string AEkMesaj)
        {
            try
            {
                ARStatus result = controller.queryReceiptStatus(0, out FSatisStatus);
                FOKCHataKodu = (int)result;
                // The receipt status code is stored before the result is checked, so it is set on
                // both the success and the failure path.
                FOKCSatisKodu = (int)FSatisStatus.statusCode;
                if (FOKCHataKodu != 0)
                {
                    OKCHataKoduBilgiAyarla(FOKCHataKodu, false);
                    OKCSatisKoduBilgiAyarla(FOKCSatisKodu);
                    SonucMesajAyarla(true, true, string.Format("HATA=Satış Durumu=Satış durumu alınamadı.{0} satış durumu alınamadı. {1}: {2}", AEkMesaj, FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                OKCHataKoduBilgiAyarla(FOKCHataKodu, false);
                SonucMesajAyarla(true, true, string.Format("HATA=Satış Durumu=Satış durumu alınırken bir hata oluştu. ex: {0}: {1}", FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                return false;
            }
        }

        /// <summary>
        /// Returns true only for status 0. Any other status stores the error text but shows no
        /// message, and an exception returns false without storing anything.
        /// </summary>
        private bool OKCEkranBilgiMesajiKapat()
        {
            try
            {
                ARStatus result = controller.closeLcdInfoScreen();
                FOKCHataKodu = (int)result;
                if (FOKCHataKodu == 0) return true;
                OKCHataKoduBilgiAyarla(FOKCHataKodu, false);
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// FGenelIslemVar stays true while the document is being opened and is cleared on every
        /// exit, including the catch. beginSaleReceipt returns a receipt ID or a negative code. For
        /// -85 or -86 it logs in and tries once more. Trace: first call -85, cashier login
        /// succeeds, second call 7, so the document type decides what follows.
        /// </summary>
        private bool BelgeFisFaturaBaslat()//FErpBelgeTipi = 0 fiş, 1 Fatura, 2 e-Fatura, 3 e-Arşiv
        {
            try
            {
                FGenelIslemVar = true;
                FOKCSatisReceiptID = controller.beginSaleReceipt();
                // Only one retry is made. If the second call returns a negative value again, the
                // check below fails the operation.
                if ((FOKCSatisReceiptID == -85) || (FOKCSatisReceiptID == -86))
                {//-85: Bu işlem için önce kasiyer girişi yapılmalıdır,-86: Bu işlem için önce yönetici girişi yapılmalıdır.
                    if (FOKCSatisReceiptID == -85)
                    {
                        if (!KasiyerGirisIslemleri(FErpKasiyerID, FErpKasiyerSifresi))
                        {
                            SonucMesajAyarla(true, true, string.Format("HATA=Belge Başlatma={0} başlatılamadı. Kasiyer girişi gerekli. {1}: {2}", GetBelgeTipiAciklamasi(FErpBelgeTipi), FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                            FGenelIslemVar = false;
                            return false;
                        }
                        // Runs only after a successful cashier login.
                        KasiyerBilgiAyarla();
                    }

                    if (FOKCSatisReceiptID == -86)
                    {
                        if (!YoneticiGirisIslemleri(FErpYoneticiSifresi))
                        {
                            SonucMesajAyarla(true, true, string.Format("HATA=Belge Başlatma={0} başlatılamadı. Yönetici girişi gerekli. {1}: {2}", GetBelgeTipiAciklamasi(FErpBelgeTipi), FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                            FGenelIslemVar = false;
                            return false;
                        }
                    }
                    FOKCSatisReceiptID = controller.beginSaleReceipt();
                }
                // Any negative ID fails here. The message shows no error code, and FOKCHataKodu is
                // not updated from the ID.
                if (FOKCSatisReceiptID < 0)
                {
                    SonucMesajAyarla(true, true, string.Format("HATA=Belge Başlatma={0} için ReceiptID alınamadı.", GetBelgeTipiAciklamasi(FErpBelgeTipi)));
                    FGenelIslemVar = false;
                    return false;
                }
                
                // A plain receipt needs no extra document information, so it succeeds as soon as
                // an ID is obtained.
                if (FErpBelgeTipi == 0)
                {//Fiş başlatıldı. Belge yok.
                    FGenelIslemVar = false;
                    return true;
                }
                
                if ((FErpBelgeTipi == 1) || (FErpBelgeTipi == 2) || (FErpBelgeTipi == 3))
                {//Belge (Fatura, e-Fatura veya e-Arşiv) başlatıldı.
                    ARStatus Sonuc;
                    // Paper invoices (type 1) keep the not-e-invoice value. For types 2 and 3,
                    // FIrsaliyeDurumu 1 selects STATUS_IS_EINVOICE and any other value selects
                    // STATUS_IS_EARCHIVE.
                    dispatchSelection FOKCIrsaliyeMi = dispatchSelection.STATUS_IS_NOT_EINVOICE;
                    if (FErpBelgeTipi != 1)
                    {
                        if(FIrsaliyeDurumu == 1)
                            FOKCIrsaliyeMi = dispatchSelection.STATUS_IS_EINVOICE;
                        else
                            FOKCIrsaliyeMi = dispatchSelection.STATUS_IS_EARCHIVE;
                    }

                    // Each branch stores its status in FOKCHataKodu, and 0 means the document
                    // information was accepted.
                    if (FErpBelgeTipi == 1) {Sonuc = controller.billInfoReceipt(FErpTCVergiNo, FFaturaFaturaSeri, FFaturaFaturaNo); FOKCHataKodu = (int)Sonuc; }//Fatura ise
                    else if (FErpBelgeTipi == 2) {Sonuc = controller.e_BillInfoReceipt(FErpTCVergiNo, FOKCIrsaliyeMi); FOKCHataKodu = (int)Sonuc; }//e-Fatura ise
                    else if (FErpBelgeTipi == 3) {Sonuc = controller.e_ArchiveInfoReceipt(FErpTCVergiNo, FOKCIrsaliyeMi); FOKCHataKodu = (int)Sonuc; }//e-Arşiv ise

                    if (FOKCHataKodu == 0)
                    {
                        FGenelIslemVar = false;
                        return true;
                    }
                }

                // Reached when the document-information call fails, or when FErpBelgeTipi is
                // outside 0 to 3. In that second case, FOKCHataKodu still holds its earlier value.
                OKCHataKoduBilgiAyarla(FOKCHataKodu, true);
                SonucMesajAyarla(true, true, string.Format("HATA=Belge Başlatma={0} başlatılamadı. {1}: {2}", GetBelgeTipiAciklamasi(FErpBelgeTipi), FOKCHataKodu.ToString(), FOKCHataKoduSTR));
                FGenelIslemVar = false;
                return false;
            }
            catch (Exception ex)
            {
                FGenelIslemVar = false;
                SonucMesajAyarla(true, true, string.Format("HATA=Belge Başlatma={0} başlatılırken bir hata oluştu. ex: {1}", GetBelgeTipiAciklamasi(FErpBelgeTipi), ex.Message));
                return false;
            }
            finally
            {
                
            }
        }
    }
}
