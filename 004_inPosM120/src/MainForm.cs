/*
 * Runs one fiscal cash-register transaction per launch, shown in a borderless, topmost status
 * window. When shown, it reads an operation-code file, a KEY=VALUE settings file and a sale XML
 * from the executable's folder. It then either tests the device connection or sends the sale to
 * the register through the InposExt API. A sale goes through these steps: connect and read the
 * receipt limit and Z-report dates; parse the XML, possibly asking for invoice details; check
 * paper and state; log in a cashier or take a due Z report; start a receipt or invoice sale; send
 * items in batches of up to ten; send payments; then poll until the sale is paid or cancelled. The
 * methods share state through the F-prefixed fields, and each outcome is written as one line to
 * the integration result file before the process exits.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.Xml;
using Inpos;
using VCLClasses;

namespace inPosM120
{
	/// <summary>
	/// All work runs on the UI thread from the Shown handler, so the status labels are refreshed
	/// with Application.DoEvents to let the window repaint between blocking device calls.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{	
		#region Değişkenler
		// Değişkenler
		// Değişkenler
		// Değişkenler
		// Değişkenler
		// Değişkenler
		// Değişkenler
		
		
		private Inpos.InposSaleReceipt receipt;
		
		/// <summary>
		/// Last Z-report time and device clock as DateTime values. GetZRaporZamani sets them only
		/// when the matching Unix-time integer is positive, and both the cashier login and the
		/// Z-report decision compare them with a 24-hour window.
		/// </summary>
		private DateTime FZRaporTarihiDATE;
		private DateTime FCihazTarihiDATE;
		
		private System.Windows.Forms.Panel panelAna;
		private System.Windows.Forms.Panel panelKisaAciklama;
		private System.Windows.Forms.Label labelKisaAciklama;
		private System.Windows.Forms.Label labelAciklama;
		
		/// <summary>
		/// Batch of sale items filled by CokluSatisKalemiEkle and sent by SatisKalemiEkle. Its
		/// count is reset to 0 after every send attempt and after a successful cancel, and the code
		/// never stores more than 10 items in it.
		/// </summary>
		private InposEcrMultipleSaleItems FCokluSatisItems = new InposEcrMultipleSaleItems(0);
		/// <summary>
		/// Separators: ';' splits the rows of the mapping file into fields, and '=' splits each
		/// settings line into key and value.
		/// </summary>
		private char FAycVirgul = ';';
		private char FAycEsittir = '=';        
		/// <summary>
		/// Passed as the timeout argument to the device calls that take one; Initialize is given
		/// its own value of 700 instead.
		/// </summary>
		private System.UInt32 FTimeOut = 5000;
		private String FIslemKodu = "";
		private Boolean FKontrol = false;
		private Boolean FKKartOdemeVar = false;
		private TStringList MStrSonuc = new TStringList();
        private TStringList MStrIslemler = new TStringList();
        private TStringList MStrListGenel = new TStringList();
        private String FLabelAciklama = "";
        /// <summary>
        /// Last device error code and its text. Nearly every device wrapper overwrites them, and
        /// several callers test FHataKodu after a later call, so the order of calls decides which
        /// result a check sees. The value is -1 until the first call.
        /// </summary>
        private Int32 FHataKodu = -1;
        /// <summary>
        /// Last register state read by YazarkasaDurumu. SatisIslemleri branches on its numeric
        /// values, such as 1, 4, 5, 6, 7 and 9.
        /// </summary>
        private Int32 FYKasaDrm = -1;
        private Int32 FSatisDrm = -1;
        private Int32 FHataDetay = -1;
        private String FHataKoduSTR = "";
        private String FHataDetaySTR = "";
        private String FYKasaDrmSTR = "";
        private String FSatisDrmSTR = "";
        /// <summary>
        /// Dated backup folder for the incoming sale XML, set by SatisYedekKlasoruOlustur before
        /// each backup copy is saved.
        /// </summary>
        public static String FSatisYedekKlasoru = "";
        /// <summary>
        /// Receipt and Z numbers copied from the receipt field. FisDurumuSorgula uses them to ask
        /// the device for that receipt's totals.
        /// </summary>
        private System.UInt32 FZNoSon = 0;
        private System.UInt32 FFisNoSon = 0;
        /// <summary>
        /// Dot counter for the waiting animation in CihazBaglantiIslemi. It runs from 1 to 6 and
        /// then wraps to 0.
        /// </summary>
        private System.UInt16 FSayiSay = 0;
        /// <summary>
        /// Used when the PORT setting is absent. A PORT value that is zero, out of range or
        /// unparsable also falls back to this number.
        /// </summary>
        private System.UInt16 FPortNo = 59000; //Yazarkasa Bildirilen Port 
        private const System.UInt32 VarsayilanUygulamaNo = 0;   // Yazar kasanın bildirilen Uygulama kodu
        private System.UInt32 FUygulamaNo = VarsayilanUygulamaNo;   // Yazar kasanın bildirilen Uygulama kodu giriliyor
        private String FPCIP = "0.0.0.0";  // Yazarkasanın bağlanacağı yazılımın kurulu olduğu PC nin IP adresi
        private String FCihazSeriNo = "INPOS0000150";
        private String FGccMesaj = "";               	
        private String FUrunAdi = "";                	
        /// <summary>
        /// Values for the current item line in device units: price and discount in hundredths via
        /// FCarpanTutar, quantity in thousandths via FCarpanMiktar. SatisHareketEkle overwrites
        /// them for every XML line before buffering the item.
        /// </summary>
        private UInt64 FFiyati = 375;                  // Cihazdan gönderilecek ürün fiyatı                  
        private UInt32 FMiktari = 3000;                  // Cihazdan gönderilecek ürün miktarı
        private Int32 FIndOrani = 0;
        private UInt64 FIndTutari = 0;                 // Cihazdan gönderilecek indirim tutarı                 
        private System.UInt16 FKisimNo = 1;                    
        private System.UInt16 FBirimNo = 0;	
        private String FERPBirimAdi = "ADET";
        private Decimal FErpSatirTutari = 0;
        private Decimal FFisToplami = 0;
        /// <summary>
        /// Running receipt total in currency units, taken from the device after items are sent.
        /// SatisOdemeEkle reconciles the ERP payments against it.
        /// </summary>
        private Decimal FHareketTop = 0;
        /// <summary>
        /// Device total minus the ERP payment sum, computed in SatisOdemeEkle and booked into
        /// either the cash or the card amount.
        /// </summary>
        private Decimal FFisTopFark = 0;
        private Decimal FKDV = 0;
        private Int32 FKalem = 0;
        private Decimal FTahsilat = 0;
        private Decimal FNakit = 0;                 
        private Decimal FKKarti = 0;
        private String FSatirKodu = "";                        	
        private String FSatirVerisi = "";                	
        /// <summary>
        /// Device receipt limit, in hundredths and in currency. GetOKCFisLimiti resets the decimal
        /// value to 1000 before asking the device, and XmlFaturaParse makes it the active limit.
        /// </summary>
        private UInt64 FOKC_FisLimiti64 = 0;
        private Decimal FOKC_FisLimitiDec = 900;               	
        private Int32 FZRaporTarihiINT = 0;
        private Int32 FCihazTarihiINT = 0;
        /// <summary>
        /// Total above which a sale is forced to become an invoice. It is loaded from FISLIMITI
        /// with a floor of 1000 and then replaced by the device limit in XmlFaturaParse.
        /// </summary>
        private Decimal FFisLimiti = 1000;
        private string FAnaKlasor = "";                 	
		/// <summary>
		/// Invoice settings filled by XmlFaturaParse from the XML and the FaturaBilgileri dialog,
		/// and consumed by FaturaSatisiTamamla. FFaturaKesilsin equal to 1 selects the invoice sale
		/// path in SatisIslemleri.
		/// </summary>
		public  Int32 FFaturaKesilsin = 0;  
		public  Int32 FErpFaturaTipi = 0;
		public  Int32 FTcVergiNoTipi = 0;
		public  Int32 FSlipSayisi = 1;
		public  Int32 FIrsaliyeDrm = 0;
		public  String FFaturaNo = "";
		public  String FTcVergiNo = "";
		public  String FFaturaIslemKodu = "";
		public 	String FErpFaturaTipiSTR = ""; 
		/// <summary>
		/// Decimal-to-device multipliers: amounts are multiplied by 100 and quantities by 1000, so
		/// 12.34 becomes 1234 and 2.5 becomes 2500.
		/// </summary>
		public  System.UInt32 FCarpanTutar = 100;
		public  System.UInt32 FCarpanMiktar = 1000;        		
		private String FErpCariAdi = "";             	
		private String FErpCariUnvani = "";
		private Decimal FErpFisToplami = 0;
		private Decimal FErpOdenenToplam = 0;
		private Decimal FErpFisLimiti = 0;
		private Decimal FErpKDVTutari = 0;
		private Decimal FErpToplamInd = 0;
		public 	String FFaturaDetayHatasıStr = "Fatura detay bilgilerinde sorun var. Satış işlemini cihazdan tamamlayınız.";
		private System.ComponentModel.IContainer components = null;
		#endregion
		
		/// <summary>
		/// Only builds the controls; the whole transaction starts in MainFormShown once the window
		/// is shown.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Paths are resolved once, during static initialisation, against the folder of the running
		/// executable. Each path is that folder plus a fixed file name.
		/// </summary>
		public class prjDosyaYollari {
			public prjDosyaYollari() {
			}
			private static string prjExeDizini = Directory.GetParent(Application.ExecutablePath).ToString();      
			public static string dosyaAyarlar = prjExeDizini + @"\ayarlar.dat";
			public static string dosyaEslestirmeler = prjExeDizini + @"\eslestirmeler.dat";
			public static string dosyaIslemKodu = prjExeDizini + @"\okcislemkodu.dat";
			public static string dosyaFatura = prjExeDizini + @"\fatura.xml";
			public static string dosyaEntegreSonucu = prjExeDizini + @"\entegrasyonsonuc.dat";
			public static string dosyaSatisSonucu = prjExeDizini + @"\satissonucu.dat";
			public static string dosyaOdemeSonucu = prjExeDizini + @"\odemesonuc.dat";
			public static string dosyaGenelBilgi = prjExeDizini + @"\genelbilgiler.txt";
		}
		
		#region Kullanılan Fonksiyonlar
        // Kullanılan Fonksiyonlar
        // Kullanılan Fonksiyonlar
        // Kullanılan Fonksiyonlar
        // Kullanılan Fonksiyonlar
        // Kullanılan Fonksiyonlar

        // Zaman değeri gönder (Ay,gün,yıl,saat,dakika,saniye)
        public String GetZamanDegeriDateTime( DateTime ATarih)
        {
            // Formats as day, month, year, hours, minutes and seconds with no separators, giving
            // 14 digits. It names the backup copy of the sale XML, and the catch falls back to the
            // current time.
            try
            {
                return ATarih.ToString("ddMMyyyyHHmmss");
            }
            catch (Exception)
            {
                return DateTime.Now.ToString("ddMMyyyyHHmmss");
            }
        }
        // Tarih değeri gönder (Ay,gün,yıl)
        public String GetZamanDegeriDate( DateTime ATarih)
        {
            try
            {
                // Eight-digit day-month-year form, used as the name of the daily backup folder
                // under TempSatis.
                return ATarih.ToString("ddMMyyyy");
            }
            catch (Exception)
            {
                return DateTime.Now.ToString("ddMMyyyy");
            }
        }
        // Entegre sisteminden gelen tutarı Inpos tutarına çevirme işlemi
        private Decimal ERPTutarAyarla(System.UInt64 AValue, Int32 ABolen = 100)
        {
            // Converts device integers in hundredths to currency: 1234 with ABolen 100 gives
            // 12.34. A zero input returns 0 without dividing.
            Decimal AResult = 0;
            if (AValue != 0)
                AResult = (Decimal)AValue / ABolen;

            return AResult;
        }
        // Inpos tutarı alındığında yuvarlanan değeri entegre sistemine aktarmak için uygun hale getirme
        private System.UInt64 CihazTutarAyarla64(Decimal AValue, System.UInt32 ACarpan = 1)
        {
            // Converts a currency amount to device units by multiplying and truncating toward
            // zero: 12.345 × 100 = 1234.5 becomes 1234. Zero or negative input returns 0, and a
            // multiplier of 0 is treated as 1.
            System.UInt64 AResult = 0;

            if (AValue > 0)
                AResult = (System.UInt64)(AValue * Math.Max(ACarpan, 1));

            return AResult;
        }
        // Inpos tutarı alındığında yuvarlanan değeri entegre sistemine aktarmak için uygun hale getirme
        private System.UInt32 CihazTutarAyarla32(Decimal AValue, System.UInt32 ACarpan = 1)
        {
            // Same rules as CihazTutarAyarla64 but into 32 bits. It is used for quantities, so 2.5
            // × 1000 gives 2500.
            System.UInt32 AResult = 0;

            if (AValue > 0)
                AResult = (System.UInt32)(AValue * Math.Max(ACarpan, 1));

            return AResult;
        }

        // Aranan satırdaki string değeri int'e çevir
        private Int32 StrToIntDef( String AValue, Int32 ADefault)
        {
            // Unparsable text and negative numbers fall back to the default.
            Int32 AResult = ADefault;

            if (!Int32.TryParse(AValue, out AResult) || AResult < 0)
                AResult = ADefault;

            return AResult;
        }

        // Aranan satırdaki string değeri uint'e çevir
        private System.UInt32 StrToUIntDef( String AValue, System.UInt32 ADefault)
        {
            // A failed TryParse sets the out value to 0, so unparsable text and an explicit "0"
            // both return ADefault: "abc" and "0" give ADefault, while "7" gives 7.
            System.UInt32 AResult = ADefault;

            System.UInt32.TryParse(AValue, out AResult);

            if (AResult == 0)
                AResult = ADefault;

            return AResult;
        }

        // Aranan satırdaki string değeri Int16'e çevir
        private System.Int16 StrToInt16Def( String AValue, System.Int16 ADefault)
        {
            System.Int16 AResult = ADefault;

            // Unparsable text, zero and negative values all fall back to ADefault.
            System.Int16.TryParse(AValue, out AResult);

            if (AResult <= 0)
                AResult = ADefault;

            return AResult;
        }

        // Aranan satırdaki string değeri UInt16'e çevir
        private System.UInt16 StrToUInt16Def( String AValue, System.UInt16 ADefault)
        {
            System.UInt16 AResult = ADefault;

            // For UInt16, an out-of-range value such as "70000" fails to parse and leaves 0, so it
            // yields ADefault just like "0" or text. Ports, departments, units and payment codes
            // are read through this method.
            System.UInt16.TryParse(AValue, out AResult);

            if (AResult <= 0)
                AResult = ADefault;

            return AResult;
        }

        // strToInt
        private System.Int32 StrToInt32Def( String AValue, System.Int32 ADefault)
        {
            System.Int32 AResult = ADefault;

            // Unlike StrToIntDef, zero also maps to ADefault here.
            System.Int32.TryParse(AValue, out AResult);

            if (AResult <= 0)
                AResult = ADefault;

            return AResult;
        }

        // Aranan satırdaki string değeri uInt32'e çevir
        private System.UInt32 StrToUInt32Def( String AValue, System.UInt32 ADefault)
        {
            System.UInt32 AResult = ADefault;

            // Zero and unparsable text both give ADefault.
            System.UInt32.TryParse(AValue, out AResult);

            if (AResult == 0)
                AResult = ADefault;

            return AResult;
        }

        // Aranan satırdaki string değeri Int64'e çevir
        private System.Int64 StrToInt64Def( String AValue, System.Int64 ADefault)
        {
            System.Int64 AResult = ADefault;

            // Zero, negative and unparsable values give ADefault.
            System.Int64.TryParse(AValue, out AResult);

            if (AResult <= 0)
                AResult = ADefault;

            return AResult;
        }

        // Aranan satırdaki string değeri uInt64'e çevir
        private System.UInt64 StrToUInt64Def( String AValue, System.UInt64 ADefault)
        {
            System.UInt64 AResult = ADefault;

            // Used for bank account codes from the XML and the mapping file; zero and unparsable
            // text give ADefault.
            System.UInt64.TryParse(AValue, out AResult);

            if (AResult == 0)
                AResult = ADefault;

            return AResult;
        }
        // MaxInt64 bul
        public System.UInt64 MaxInt64(System.UInt64 AValue1, System.UInt64 AValue2)
        {
            // Used to floor the device receipt limit at a minimum value.
            if (AValue1 > AValue2)
                return AValue1;
            else
                return AValue2;
        }

        // Aranan satırdaki string değeri decimal'e çevir
        private Decimal StrToFloatDef( String AValue, Decimal ADefault)
        {
            Decimal AResult = ADefault;

            Decimal.TryParse(AValue, out AResult);

            // Zero, negative or unparsable values give ADefault. Parsing uses the current culture,
            // which startup may switch to comma decimals.
            if (AResult <= 0)
                AResult = ADefault;

            return AResult;
        }        

        // Uygulama hata verdiğinde kapat
        private void UygulamaKapat()
        {
            // Ends the process at once with exit code 0 from every caller, so no code after a call
            // to it runs. The outcome of the run is reported only through the integration result
            // file.
            Environment.Exit(0);
        }

        // Her hatada dosya oluştur, hataları buradan işle       
        public void HataMesajiIsle(Boolean ATemizle, String AMesaj)
        {            
            // Every call in this class passes true, so the result file holds only the latest
            // message, and a later message replaces an earlier one. Messages follow a
            // STATUS=CODE=text pattern such as TAMAM=TAMAM=... or HATA=....
            if (ATemizle == true)
                this.MStrIslemler.Text = "";

            this.MStrIslemler.Add(AMesaj);
            // The file is rewritten on every call, so it holds the message even when the process
            // exits right after.
            this.MStrIslemler.SaveToFile(prjDosyaYollari.dosyaEntegreSonucu);
        }

        // Sadece Form üzerindeki label mesajı gönder      
        private void EkranMesajiEkle(string AMesaj)
        {            
            // An empty message restores the default waiting text. DoEvents lets the label repaint
            // while the UI thread is busy with device calls.
            if (AMesaj != "")
                labelAciklama.Text = AMesaj;
            else
                labelAciklama.Text = "İŞLEMİNİZ YAPILIYOR\r\nLÜFEN BEKLEYİNİZ.";

            Application.DoEvents();
        }

        // Sadece Form üzerindeki label mesajı gönder      
        private void KisaAciklamaMesajiEkle(string AMesaj)
        {            
            // Unlike EkranMesajiEkle, an empty message leaves the current text unchanged.
            if (AMesaj != "")
                labelKisaAciklama.Text = AMesaj;

            Application.DoEvents();
        }

        // Ayırıcı stringden üret
        public String StringVeriOlustur(Int32 AAdet, String AValue)
        {
            // Concatenates AAdet − 1 copies of AValue. AAdet of 1 or less gives "", and AAdet 4
            // with "." gives "...". The final Trim removes the whole result when AValue is
            // whitespace.
            string AResult = "";

            for (int i = 1; i < AAdet; i++)
            {
                AResult += AValue;
            }

            return AResult.Trim();            
        }

        // Ayar dosyasından bilgileri yükle
        private Boolean AyarDataFileLoad()
        {
            TStringList AList;
            String AData = "";

            // A missing settings file writes an error and returns false, and MainFormShown then
            // skips the operation.
            if (File.Exists(prjDosyaYollari.dosyaAyarlar)==false)
            {
                HataMesajiIsle(true, "HATA=EKSIKDOSYA=Ayarlar dosyası bulunamadı. " + prjDosyaYollari.dosyaAyarlar.ToString());
                return false;
            }

            try
            {
                AList = new TStringList();
                AList.LoadFromFile(prjDosyaYollari.dosyaAyarlar);

                for (int i = 0; i < AList.Count; i++)
                {
                	AData = AList[i];
                    // Embedded NUL characters are removed before parsing, and lines left empty are
                    // skipped.
                    AData = AData.Replace("\0", "");

                    if (AData != "")
                    {
                        // Each line is KEY=VALUE split on '=', and only the text between the first
                        // and second '=' is kept as the value. A non-empty line without '='
                        // throws, so the catch writes a general settings error and the method
                        // returns false.
                        this.FSatirKodu = AData.Trim().Split(this.FAycEsittir)[0];
                        this.FSatirVerisi = AData.Trim().Split(this.FAycEsittir)[1];

                        // Keys are matched exactly and case-sensitively, and unknown keys are
                        // ignored. PORT and UYGULAMANO fall back to their defaults when the value
                        // is zero or unparsable.
                        if (this.FSatirKodu == "ANAKLASOR")
                            this.FAnaKlasor = this.FSatirVerisi.Trim();
                        else
                        if (this.FSatirKodu == "CIHAZSERINO")
                            this.FCihazSeriNo = this.FSatirVerisi.Trim();
                        else
                        if (this.FSatirKodu == "PORT")
                            this.FPortNo = this.StrToUInt16Def(this.FSatirVerisi, 59000);
                        else
                        if (this.FSatirKodu == "PCIP")
                            this.FPCIP = this.FSatirVerisi.Trim();
                        else
                        if (this.FSatirKodu == "UYGULAMANO")
                            this.FUygulamaNo = this.StrToUIntDef(this.FSatirVerisi, VarsayilanUygulamaNo);
                        else
                        if (this.FSatirKodu == "FISLIMITI")
                            this.FFisLimiti = this.StrToFloatDef(this.FSatirVerisi, 1000);
                    }
                }
                
                // Fiş limiti 1.000 TL den aşağıda olamaz.
                FFisLimiti = Math.Max(FFisLimiti, 1000);

                return true;
            }
            catch (Exception E)
            {
                HataMesajiIsle(true, "HATA=GENEL=Ayarlar dosyası bilgileri olunurken bir hata oluştu.");
                return false;
            }
            finally
            {}
        }
        // Satış XML dosyasını işle

        private Boolean XmlFaturaParse()
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // Resolving external DTDs or entities is switched off before the sale file is
                // loaded.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(prjDosyaYollari.dosyaFatura);

                XmlElement root = xmlDoc.DocumentElement;
                // Header values come from /WFT/FATURA nodes. With several nodes the last one's
                // values win; with none, the ERP totals keep their previous values.
                XmlNodeList nodes = root.SelectNodes("/WFT/FATURA");                                
                
                // A copy of the incoming XML is saved to TempSatis\<date>\<timestamp>.xml before
                // any field is read.
                SatisYedekKlasoruOlustur();
                xmlDoc.Save(FSatisYedekKlasoru + String.Format(@"\{0}.xml", GetZamanDegeriDateTime(DateTime.Now)));

                // Invoice fields are reset to their non-invoice defaults before the header is
                // read.
                FFaturaKesilsin = 0;
                FErpFaturaTipi = 0;
                FTcVergiNo = "";
                FTcVergiNoTipi = 0;
                FSlipSayisi = 1;
                FIrsaliyeDrm = 0;
                FFaturaNo = "";                
                FErpFaturaTipiSTR = "";

                foreach (XmlNode node in nodes)
                {
                    // These three elements are required: a missing one throws and the catch
                    // returns false. StrToFloatDef turns text that does not parse under the
                    // current culture into 0.
                    FErpFisToplami = StrToFloatDef(node["NOEND_YZK_TOPLAM_FIS"].InnerText.ToString(), 0);
                    FErpOdenenToplam = StrToFloatDef(node["NOEND_YZK_TOPLAM_ODENECEK"].InnerText.ToString(), 0);
                    FErpKDVTutari = StrToFloatDef(node["NOEND_YZK_TOPLAM_IND"].InnerText.ToString(), 0);

                    if (node["ADI_SOYADI"] != null)
                        FErpCariAdi = node["ADI_SOYADI"].InnerText.ToString();

                    if (node["TICARI_UNVANI"] != null)
                        FErpCariUnvani = node["TICARI_UNVANI"].InnerText.ToString();

                    if (node["VERGI_NO"] != null)
                        FTcVergiNo = node["VERGI_NO"].InnerText.ToString();

                    // NOEND_YZK_EFATURA_DRM becomes the invoice type index. It later selects the
                    // dialog combo item and is cast to InvoiceType.
                    if (node["NOEND_YZK_EFATURA_DRM"] != null)
                        FErpFaturaTipi = StrToIntDef(node["NOEND_YZK_EFATURA_DRM"].InnerText.ToString(), 0);

                    if (node["NOEND_YZK_FATURAKESILSIN"] != null)
                        FFaturaKesilsin = StrToIntDef(node["NOEND_YZK_FATURAKESILSIN"].InnerText.ToString(), 0);
                }

                // Cihazdan alınan fiş limiti geçerlidir.
                if (FOKC_FisLimitiDec != FFisLimiti)
                    FFisLimiti = FOKC_FisLimitiDec;

                // Fiş toplamı ÖKC fiş limitinden ve AYARLARDAKİ FİŞ LİMİTİNDEN büyükse faturaya zorla
                if ((FErpFisToplami > FFisLimiti) || (FFaturaKesilsin == 1))
                {
                    // From here on the sale is an invoice sale. An empty tax number is replaced by
                    // the fixed eleven-digit value, and a 10-character number sets customer-number
                    // type 1 while any other length sets type 0.
                    FFaturaKesilsin = 1;
                    FTcVergiNoTipi = 0;

                    if (FTcVergiNo.Trim() == "")
                        FTcVergiNo = "11111111111";

                    if (FTcVergiNo.Length == 10)
                        FTcVergiNoTipi = 1;


                    // Ekrana gönderilecek bilgileri belirleme
                    FaturaBilgileri Fatura = new FaturaBilgileri();
                    // The dialog is prefilled, and the invoice-type combo is locked when the ERP
                    // type is 0. ShowDialog blocks until the user closes it.
                    Fatura.edtTCVergiNo.Text = FTcVergiNo;
                    Fatura.comboFaturaTipi.SelectedIndex = FErpFaturaTipi;
                    Fatura.comboFaturaTipi.Enabled = FErpFaturaTipi > 0;
                    Fatura.comboFisSayisi.SelectedIndex = 0;
                    Fatura.checkIrsaliyeDrm.Checked = false;
                    Fatura.ShowDialog();

                    // Ekrandan alınan bilgilerle vergi ve terminal sonucu dolduralım
                    FFaturaIslemKodu = Fatura.edtSonuc.Text;

                    // Any dialog result other than "TAMAM" abandons the sale with a cancel message.
                    if (FFaturaIslemKodu == "TAMAM")
                    {
                        // The chosen invoice type is read back from the combo text; IndexOf
                        // returns -1 if that text is not one of the items.
                        FErpFaturaTipiSTR = Fatura.comboFaturaTipi.Text.Trim();
                        if (FErpFaturaTipiSTR != "")
                            FErpFaturaTipi = Fatura.comboFaturaTipi.Items.IndexOf(FErpFaturaTipiSTR);

                        FTcVergiNo = Fatura.edtTCVergiNo.Text.ToString();
                        FTcVergiNoTipi = 0;
                        // TC Vergi No8 10 haneliyse, Vergi numarasıdır.
                        if (FTcVergiNo.Length == 10)
                            FTcVergiNoTipi = 1;

                        FFaturaNo = Fatura.edtFaturaNo.Text.ToString();
                        if (FErpFaturaTipi > 0)
                            FFaturaNo = "123456";

                        // The slip count is the 1-based position of the selected text: the first
                        // item gives 1, and text that is not in the list gives 0.
                        FSlipSayisi = Fatura.comboFisSayisi.Items.IndexOf(Fatura.comboFisSayisi.Text.ToString()) + 1;
                        FIrsaliyeDrm = Fatura.checkIrsaliyeDrm.Checked == true ? 1 : 0;
                    }
                    else
                    {
                        HataMesajiIsle(true, "HATA=Fatura Bilgisi=Fatura kesim işleminden vazgeçtiniz.");
                        return false;
                    }
                }
                // Reached both when no invoice is needed and when the user confirmed the dialog
                // with TAMAM.
                return true;
            }
            catch (Exception E)
            {
                HataMesajiIsle(true, "HATA=GENEL=Satiş dosyası bilgileri okunurken bir hata oluştu.");
                return false;
            }
            finally
            {}
        }
        // Cihaza Bağlantı kur
        public Boolean CihazBaglantiIslemi()
        {
            try
            {            
                // Bağlantı gerçekleştirmeden önce tekrar oluşturma gereksinmesini ortadan kaldırdık.
                Inpos.InposExt.Close();

                FSayiSay = 0;

                EkranMesajiEkle("Bağlantı kurulması bekleniliyor");
                Int32 ASayac = 0;
                String AHataEx = "";
                // Retries Initialize until it succeeds. Any error other than a communication error
                // stops at once, while communication errors are counted and the tenth one stops
                // with a timeout message. DoEvents keeps the window responsive between attempts.
                while (true)
                {
                    FSayiSay++;
                    // Dot animation: FSayiSay runs from 1 to 6 and StringVeriOlustur gives
                    // FSayiSay − 1 dots, so the text shows 0 to 5 dots before FSayiSay wraps to 0.
                    EkranMesajiEkle("Bağlantı kurulması bekleniliyor" + StringVeriOlustur(FSayiSay, @"."));
                    if (FSayiSay > 5)
                        FSayiSay = 0;

                    // The connection parameters are also formatted as text, used only inside the
                    // error message. Spaces are removed from the IP and the serial number is
                    // upper-cased, both here and in the call.
                    AHataEx = String.Format(@"{0}-{1}-{2}-{3}", FUygulamaNo.ToString(), FCihazSeriNo.ToUpper(), FPCIP.Replace(" ", ""), FPortNo.ToString());
                    // 700 is the timeout for this call, separate from FTimeOut.
                    InposExtError Errx = InposExt.Initialize(FUygulamaNo, FCihazSeriNo.ToUpper(), FPCIP.Replace(" ", ""), FPortNo, 700);
                    FHataKodu = (Int32)Errx;
                    FHataKoduSTR = GetHataDurumMesaji(this.FHataKodu);

                    if (Errx != InposExtError.InposExtErrSuccess)
                    {
                        if (Errx != InposExtError.InposExtErrCommError)
                        {
                            HataMesajiIsle(true, String.Format("HATA=CihazBaglantiIslemi={0}: {1} {2}", 
                                this.FHataKodu.ToString(), 
                                this.FHataKoduSTR,
                                AHataEx));
                            return false;
                        }
                        else
                            if (FHataKodu != 0)
                        {
                            ASayac++;

                            if (ASayac > 9)
                            {
                                HataMesajiIsle(true, "HATA=GENEL=Bağlantı zaman aşımı! Bağlantı kurulamadı.");
                                return false;
                            }
                        }
                        else
                            ASayac = 0;
                    }
                    else
                        break;

                    Application.DoEvents();
                }

                String ASerialNo = "";                
                // After connecting, the device serial is shown and GetOKCFisLimiti reads the
                // receipt limit and Z-report dates. Its result is not checked here, so the
                // defaults it set stay in effect if it fails.
                InposExt.EcrSerialNo(ref ASerialNo);
                EkranMesajiEkle("");
                KisaAciklamaMesajiEkle(@String.Format("Cihaza bağlanıldı. (Cihaz No: {0})", ASerialNo.ToString()));

                // Cihazdan Fiş Limiti Belirleme
                GetOKCFisLimiti();

                return true;
            }
            catch (Exception E)
            {
                HataMesajiIsle(true, "HATA=GENEL=Cihaz bağlantı işleminde bir hata oluştu.");
                return false;
            }
        }
        // İşlem öncesi dosya kontrolleri
        public Boolean IslemOncesiKontroller()
        {
            try
            {
                // Only SATISGONDER requires the sale file; for TEST the check passes.
                if (this.FIslemKodu == "SATISGONDER")
                    if (!File.Exists(prjDosyaYollari.dosyaFatura))
                    {
                        HataMesajiIsle(true, "HATA=EKSIKDOSYA=Satış dosyası bulunamadı. " + prjDosyaYollari.dosyaFatura.ToString());
                        return false;
                    }
            }
            catch (Exception E)
            {
                HataMesajiIsle(true, "HATA=GENEL=İşlem öncesi kontroller yapılırken bir hata oluştu.");
                return false;
            }
            finally
            {}
            return true;
        }
        // İşlem öncesi dosya temizliği
        public void IslemOncesiTemizlik()
        {        
            // Result files from any earlier run are removed before this run writes its own.
            if (File.Exists(prjDosyaYollari.dosyaEntegreSonucu))
                File.Delete(prjDosyaYollari.dosyaEntegreSonucu);

            if (File.Exists(prjDosyaYollari.dosyaSatisSonucu))
                File.Delete(prjDosyaYollari.dosyaSatisSonucu);

            if (File.Exists(prjDosyaYollari.dosyaOdemeSonucu))
                File.Delete(prjDosyaYollari.dosyaOdemeSonucu);
        }
        // İşlem sonrası dosya temizliği
        public void IslemSonrasiTemizlik()
        {
            // Removes the inputs once they have been handled. SatisIslemleri and MainFormShown
            // close the program when either input is missing, so a later launch does not process
            // them again.
            if (File.Exists(prjDosyaYollari.dosyaIslemKodu))
                File.Delete(prjDosyaYollari.dosyaIslemKodu);

            if (File.Exists(prjDosyaYollari.dosyaFatura))
                File.Delete(prjDosyaYollari.dosyaFatura);
        }
        // İşlem kodunu dosyadan yükle
        public Boolean IslemKoduDoyasiYukle()
        {
            try
            {
                // Only the first line, trimmed, is used, and an empty file yields "" but still
                // returns true. A missing file or a read error returns false with an empty code.
                FIslemKodu = "";
    
                if (File.Exists(prjDosyaYollari.dosyaIslemKodu))
                {
                    TStringList AList = new TStringList();
                    AList.LoadFromFile(prjDosyaYollari.dosyaIslemKodu);
                    if (AList.Count > 0)
                        FIslemKodu = AList[0].Trim();
                        
                    return true;
                }
            
                return false;
            }
            catch (Exception E)
            {
                FIslemKodu = "";
                return false;
            }
        }
        // Satış Yedeği Klasörü oluştur
        public void SatisYedekKlasoruOlustur()
        {
            // The folder is <exe folder>\TempSatis\<ddMMyyyy>, one per day, and it is created only
            // when it does not exist yet.
            FSatisYedekKlasoru = Directory.GetParent(Application.ExecutablePath).ToString() + String.Format(@"\TempSatis\{0}", GetZamanDegeriDate(DateTime.Now));
            
            if (!Directory.Exists(FSatisYedekKlasoru))
                Directory.CreateDirectory(FSatisYedekKlasoru);
        }

        // Yazar kasa durumu sorgulama (Satış hariç)
        private Boolean YazarkasaDurumu( Int32 ASleep)
        {
            try
            {
                InposEcrState AState;

                // The optional sleep lets polling callers space out their queries; callers in this
                // class use 300 to 1500 ms.
                if (ASleep > 0)
                    Thread.Sleep(ASleep);

                InposExtError ERt = InposExt.EcrState(this.FTimeOut, out AState);

                FLabelAciklama = "";


                // FYKasaDrm is overwritten from the out value whether or not the call succeeded,
                // and FHataKodu records the call's result.
                FYKasaDrm = (Int32)AState;
                FYKasaDrmSTR = GetYazarkasaDurumMesaji(FYKasaDrm);

                FHataKodu = (Int32)ERt;
                FHataKoduSTR = GetHataDurumMesaji(FHataKodu);

                // On success the state is shown in the status line; only a non-zero error is
                // written to the result file.
                if (ERt == InposExtError.InposExtErrSuccess)
                {
                    KisaAciklamaMesajiEkle(String.Format("{0}: {1}", FYKasaDrm.ToString(), FYKasaDrmSTR));
                    return true;
                }
                else
                    if (FHataKodu != 0)
                    HataMesajiIsle(true, String.Format("HATA=ÖKC Durumu={0}: {1}", FHataKodu.ToString(), FHataKoduSTR));
     
                return false;

            }
            catch (Exception E)
            {
                HataMesajiIsle(true, String.Format("HATA=YazarkasaDurumu=Yazarkasa durumu alınamadı. Ex: {0}", E.Message));
                return false;
            }
        }
        
        // Satış durumunu sorgula
        private Boolean SatisDurumu()
        {
            try
            {
                InposEcrSaleState AState;

                InposEcrSaleTotals ATotal = default(InposEcrSaleTotals);

                // On success, totals arrive in hundredths and are converted to currency. The
                // receipt and Z numbers are taken from the receipt field, which this call fills by
                // reference.
                InposExtError ERt = InposExt.SaleState(this.FTimeOut, out AState, ref ATotal, ref receipt);
            
                FSatisDrm = (Int32)AState;
                FSatisDrmSTR = GetSatisDurumMesaji(FSatisDrm);

                FHataKodu = (Int32)ERt;
                FHataKoduSTR = GetHataDurumMesaji(FHataKodu);

                if (ERt == InposExtError.InposExtErrSuccess)
                {
                    FFisToplami = ERPTutarAyarla(ATotal.totalAmount, 100);
                    FKDV = ERPTutarAyarla(ATotal.totalVat, 100);
                    FKalem = (Int32)ATotal.itemCount;
                    FTahsilat = ERPTutarAyarla(ATotal.amountToPay, 100);
                    FNakit = ERPTutarAyarla(ATotal.cashPaymentAmount, 100);
                    FKKarti = ERPTutarAyarla(ATotal.creditCardPaymentAmount, 100);
                    this.FFisNoSon = receipt.receiptNo;
                    this.FZNoSon = receipt.zNo;

                    KisaAciklamaMesajiEkle(String.Format("{0}: {1}", FSatisDrm.ToString(), FSatisDrmSTR));
                    return true;
                }
                else
                {
                    HataMesajiIsle(true, String.Format("HATA={0}={1}", FHataKodu.ToString(), FHataKoduSTR));
                }

                return false;
            }
            catch (Exception E)
            {
                HataMesajiIsle(true, String.Format("HATA=SatisDurumu=Satış durumu alınamadı. Ex: {0}", E.Message));
                return false;
            }            
        }

        // Cihazdan dönen satış bilgilerini log'a basma işlemi
        public String GetSatisDurumMesaji( Int32 AMesajKodu)
        {
            String AResult = "";
            try
            {
                // Maps the device sale-state code to a display text; unknown codes give a generic
                // text.
                switch (AMesajKodu)
                {
                    case 0: // satış boşta
                        return "Satış boşta";

                    case 1: // Satış işlemi konumunda.
                        return "Satış işlemi konumunda";

                    case 2: // Son ürün iptal edilmek isteniyor.
                        return "Son ürün iptalı bekleniliyor";

                    case 3: // İptal komutunu gönderdin, cevabı bekliyor.
                        return "Satış iptal cevabı bekleniyor";

                    case 4: // Bölüm bekleniyor.
                        return "Bölüm Bekleniyor";

                    case 5: // Müşteri bilgisi bekleniyor
                        return "Müşteri TC Kimlik No bekleniyor";

                    case 6: // Müşteri bilgisi
                        return "Satışın tamamlanması bekleniliyor";

                    case 7:
                        return "Son ürünle satış miktarı limit aşıldı!";

                    case 8:
                        return "Son urunle satiş tutar limiti aşıldı!";

                    case 9:
                        return "Geçersiz ürün adı";

                    case 10:
                        return "Geçersiz kısım bilgisi";

                    case 11:
                        return "Geçersiz KDV Oranı";

                    case 12:
                        return "Tanımsız kısım bilgisi";

                    case 13:
                        return "Tanımsız KDV Oranı";

                    case 14:
                        return "Geçersiz satış tutarı";

                    case 15:
                        return "Kesinleşmiş satış";

                    default:
                        return "Tanımsız satış durumu";
                }
            }
            catch
            {
                return AResult;
            }
        }
        // Hata durumunu sorgula
        public String GetHataDetayDurumMesaji(Int32 AMesajKodu)
        {
            String AResult = "";
            try
            {
                // Codes 1-19 describe missing arguments and 20-41 invalid ones; any other code
                // gives a generic text.
                switch (AMesajKodu)
                {
                    case 0: // Hata Detay Yok
                        return "Hata detay kodu yok";

                    case 1: // Boş argüment başlangıcı
                        return "Boş argüment başlangıcı";

                    case 2: // Boş Cihaz seri no
                        return "Boş Cihaz seri no";

                    case 3: // Boş IP adresi
                        return "Boş IP adresi";

                    case 4: // Boş cihaz durumu
                        return "Boş cihaz durumu";

                    case 5: // Boş satış durumu
                        return "Boş satış durumu";

                    case 6: // Boş satış toplamı
                        return "Boş satış toplamı";

                    case 7: // Boş satış makbuzu
                        return "Boş satış makbuzu";

                    case 8: // Boş satış öğesi
                        return "Boş satış öğesi";

                    case 9: // Boş çoklu satış ögesi
                        return "Boş çoklu satış ögesi";

                    case 10: // Boş fatura verisi
                        return "Boş fatura verisi";

                    case 11: // Boş Acquirer Ids
                        return "Boş AcquirerIds";

                    case 12: // Boş Acquirer Ids boyutu
                        return "Boş AcquirerIds boyutu";

                    case 13: // Boş ZZ raporu numarası
                        return "Boş Zrapor no";

                    case 14: // Boş zaman bilgisi
                        return "Boş zaman bilgisi";

                    case 15: // Boş printer metin kodlama
                        return "Boş yazıcı metin kodlama";

                    case 16: // Boş printer metini
                        return "Boş yazıcı metni";

                    case 17: // Boş printer metin biçimi
                        return "Boş yazıcı metin biçimi";

                    case 18: // Boş fiş limit bilgisi
                        return "Boş fiş limiti";

                    case 19: // Boş argüment sonu
                        return "Boş argüment sonu";

                    // ----------------------------------------

                    case 20: // Geçersiz argüment başlangıcı
                        return "Geçersiz argüment başlangıcı";

                    case 21: // Geçersiz cihaz seri no
                        return "Geçersiz cihaz seri no";

                    case 22: // Geçersiz IP adresi
                        return "Geçersiz IP adresi";

                    case 23: // Geçersiz Port numarası
                        return "Geçersiz Port numarası";

                    case 24: // Geçersiz müşteri ID'si
                        return "Geçersiz müşteri ID";

                    case 25: // Geçersiz müşteri vergi numarası
                        return "Geçersiz müşteri vergi no";

                    case 26: // Geçersiz birim fiyat
                        return "Geçersiz birim fiyat";

                    case 27: // Geçersiz kısım bilgisi
                        return "Geçersiz kısım bilgisi";

                    case 28: // Geçersiz indirim oranı
                        return "Geçersiz indirim oranı";

                    case 29: // Geçersiz indirim tutarı
                        return "Geçersiz indirim tutarı";

                    case 30: // Geçersiz birim
                        return "Geçersiz birim";

                    case 31: // Geçersiz satış kalemi sayısı
                        return "Geçersiz satış kalemi sayısı";

                    case 32: // Geçersiz fatura türü
                        return "Geçersiz fatura türü";

                    case 33: // Geçersiz müşteri tipi
                        return "Geçersiz müşteri tipi";

                    case 34: // Geçersiz slip sayısı
                        return "Geçersiz Slip sayısı";

                    case 35: // Geçersiz fatura no
                        return "Geçersiz fatura no";

                    case 36: // Geçersiz fiş no
                        return "Geçersiz makbuz no";

                    case 37: // Geçersiz ZZ raporu no
                        return "Geçersiz Zrapor no";

                    case 38: // Geçersiz printer metin kodlama
                        return "Geçersiz yazıcı metin kodlama";

                    case 39: // Geçersiz ödeme tutarı
                        return "Geçersiz ödeme tutarı";

                    case 40: // Geçersiz boş lines sayısı
                        return "Geçersiz boş satır sayısı";

                    case 41: // Geçersiz argüment sonu
                        return "Geçersiz argüment sonu";

                    default:
                        AResult = "Tanımsız hata detayı";
                        break;
                }

                return AResult;
            }
            catch
            {
                return AResult;
            }
        }
        // Cihazdan hata detayı iste
        public Boolean ErrorDetailString()
        {
            try
            {
                // Cleared first, so a zero detail leaves no earlier detail text for
                // GetHataDurumMesaji.
                FHataDetay = 0;
                FHataDetaySTR = "";

                // A detail of 0 means there is no detail and returns false. Any other value is
                // stored together with its text.
                InposExtErrorDetail AResult = InposExt.ErrorDetail();
                if (AResult == 0)
                    return false;
                else
                {
                    FHataDetay = (Int32)AResult;
                    FHataDetaySTR = GetHataDetayDurumMesaji(FHataDetay);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        
        // Cihazdan dönen hata mesajlarını ekrana basıyoruz
        public String GetHataDurumMesaji(Int32 AMesajKodu)
        {
            String AResult = "";
            String AHataDetayAciklama = "";
            try
            {
                // Every call makes one more device request to fetch the error detail. The detail
                // is appended in parentheses only for codes 1-13: code 2 while the device reports
                // detail 22 gives "Cihaz bağlantı hatası(Geçersiz IP adresi)".
                ErrorDetailString();
                if (this.FHataDetay > 0)
                    AHataDetayAciklama = String.Format("({0})", this.FHataDetaySTR);

                switch (AMesajKodu)
                {
                    case 0:
                        AResult = "İşlem başarılı";
                        break;

                    case 1:
                        AResult = ("İşlem başlatılamadı" + AHataDetayAciklama).Trim();
                        break;

                    case 2:
                        AResult = ("Cihaz bağlantı hatası" + AHataDetayAciklama).Trim();
                        break;

                    case 3:
                        AResult = ("Eksik bilgi" + AHataDetayAciklama).Trim();
                        break;

                    case 4:
                        AResult = ("Geçersiz değişken bilgisi" + AHataDetayAciklama).Trim();
                        break;

                    case 5:
                        AResult = ("Mesaj ayrıştırma hatası" + AHataDetayAciklama).Trim();
                        break;

                    case 6:
                        AResult = ("Aktif konumda bu komut kullanılmaz" + AHataDetayAciklama).Trim();
                        break;

                    case 7:
                        AResult = ("Geçersiz satış durumu" + AHataDetayAciklama).Trim();
                        break;

                    case 8:
                        AResult = ("Geçersiz işlem hatası" + AHataDetayAciklama).Trim();
                        break;

                    case 9:
                        AResult = ("Yazıcı kağıdı yok hatası" + AHataDetayAciklama).Trim();
                        break;

                    case 10:
                        AResult = ("Eşleştirme hatası" + AHataDetayAciklama).Trim();
                        break;

                    case 11:
                        AResult = ("Eşleştirme dosya şifreleme hatası" + AHataDetayAciklama).Trim();
                        break;

                    case 12:
                        AResult = ("Eşleştirme dosya paket hatası" + AHataDetayAciklama).Trim();
                        break;

                    case 13:
                        AResult = ("InposGmp3 uygulamasına has hata" + AHataDetayAciklama).Trim();
                        break;

                    default:
                        AResult = "Tanımsız hata durumu";
                        break;
                }

                return AResult;
            }
            catch
            {
                return AResult;
            }
        }
        // Cihazdan dönen yazarkasa durum kontrollerini burada yapıyoruz
        public String GetYazarkasaDurumMesaji(Int32 AMesajKodu)
        {
            String AResult = "";
            try
            {
                // Register-state codes. SatisIslemleri sells in states 1 and 5-7, logs a cashier
                // in on 4, takes a Z report on 9, and waits through 2, 3, 8 and 9 after a Z
                // report.
                switch (AMesajKodu)
                {
                    case 0: // yazarkasa IDLE TIME de
                        {
                            return "Cihaz başlangıç konumunda";
                        }
                    
                    case 1: // yazarkasa SALETIME de
                        {
                            return "Cihaz satış girişi konumunda";
                        }

                    case 2: // servis tuşu basılı
                        {
                            return "Cihaz servis konumunda";
                        }

                    case 3:
                        {
                            return "Yazarkasa durumu alınamadı";
                        }

                    case 4:
                        {
                            return "Cihaz login konumunda";
                        }

                    case 5:
                        {
                            return "Cihaz satış konumunda";
                        }

                    case 6:
                        {
                            return "Cihaz faturalı satış konumunda";
                        }

                    case 7:
                        {
                            return "Cihaz menü konumunda";
                        }

                    case 8:
                        {
                            return "Cihaz rapor konumunda";
                        }

                    case 9:
                        {
                            return "'Z' Raporu alınması gerekli";
                        }

                    case 10:
                        {
                            return "İşyeri slibi basılıyor";
                        }

                    case 11:
                        {
                            return "Kartlı işlem sonrası kartın hala cihaza takılı olup olmadığı kontrol ediliyor";
                        }
                    
                    case 12:
                        {
                            return "Yazarkasa üzerinde çalışan banka, yemek kartı vb tahsilat uyguması etkin";
                        }

                    case 13:
                        {
                            return "Parçalı ödeme ya da faturalı satışın müşteri ve fatura bilgileri alma aşamasında satış iptal edildi.Cihazdan karttan yapılan çekimi işlemini iptal edilmesi gerek.";
                        }

                    default:
                        AResult = "Tanımsız yazarkasa durumu";
                        break;
                }

                return AResult;
            }
            catch
            {
                return AResult;
            }
        }

        // Faturalı Satış bitir
        private Boolean FaturaSatisiTamamla()
        {
            try
            {
                InposInvoiceData AFaturaData;
                // The invoice data comes from fields filled by XmlFaturaParse. The integer fields
                // are cast directly to the library enums, so their values must follow those enums'
                // numbering.
                AFaturaData.invoiceType = (InvoiceType)(this.FErpFaturaTipi);
                AFaturaData.noType = (CustomerNoType)(this.FTcVergiNoTipi);
                AFaturaData.slipCount	= (UInt32)(this.FSlipSayisi);
                AFaturaData.printDeliveryNote = (UInt32)(this.FIrsaliyeDrm);
                AFaturaData.invoiceNo = this.FFaturaNo;
                AFaturaData.customerNo = this.FTcVergiNo;

                // On success the result file gets a TAMAM line naming the invoice type; on failure
                // the error is written and false is returned.
                InposExtError ERt = InposExt.EndSaleWithInvoice(ref AFaturaData);

                FHataKodu = (Int32)ERt;
                FHataKoduSTR = GetHataDurumMesaji(FHataKodu);

                if (ERt == InposExtError.InposExtErrSuccess)
                {
                    HataMesajiIsle(true, String.Format("TAMAM=TAMAM={0} satış işlemi tamamlandı.", FErpFaturaTipiSTR));
                    return true;
                }
                else                   
                    HataMesajiIsle(true, String.Format("HATA={0}={1}", FHataKodu.ToString(), FHataKoduSTR));
              
                return false;
            }
            catch (Exception E)
            {
                HataMesajiIsle(true, String.Format("HATA=FaturaSatisiTamamla=Faturalı satış tamamlama hatası: Ex: {0}", E.Message));
                return false;
            }
        }
        // Faturalı Satışı başlat
        private Boolean FaturaSatisiBaslat()
        {
            try
            {
                // Opens an invoice sale instead of a plain receipt; SatisIslemleri calls it when
                // FFaturaKesilsin is 1.
                InposExtError ERt = InposExt.StartSaleWithInvoice(this.FTimeOut);
                FHataKodu = (Int32)ERt;
                FHataKoduSTR = GetHataDurumMesaji(FHataKodu);

                if (ERt == InposExtError.InposExtErrSuccess)
                {
                    KisaAciklamaMesajiEkle("Faturalı satış başladı.");
                    return true;
                }
                else
                    HataMesajiIsle(true, String.Format("HATA=Fatura Başlatılamadı={0}: {1}", FHataKodu.ToString(),FHataKoduSTR));

                return false;
            }
            catch (Exception E)
            {
                HataMesajiIsle(true, String.Format("HATA=Exception=Faturalı satış başlama hatası: {0}", E.Message));
                return false;
            }
        }
        // Fiş Satışı aktarma        
        private Boolean FisSatisiBaslat()
        {
            // Receipt and Z numbers are cleared before a plain sale, so the next SatisDurumu fills
            // them from the new receipt. This method has no try/catch, so an exception reaches the
            // handler in SatisIslemleri, which logs it and exits.
            receipt.receiptNo = 0;
            receipt.zNo = 0;

            InposExtError ERt = InposExt.StartSale(this.FTimeOut);       
            FHataKodu = (Int32)ERt;
            FHataKoduSTR = GetHataDurumMesaji(FHataKodu);

            if (ERt == InposExtError.InposExtErrSuccess)
            {
                KisaAciklamaMesajiEkle("Satış başladı.");
                return true;
            }
            else
            {
                HataMesajiIsle(true, String.Format("HATA={0}={1}", this.FHataKodu.ToString(), this.FHataKoduSTR));
                return false;
            }
        }
        // Satış İptal
        private Boolean SatisIptal()
        {
            try
            {
                InposExtError ERt = InposExt.CancelSale(this.FTimeOut);
                FHataKodu = (Int32)ERt;
                FHataKoduSTR = GetHataDurumMesaji(FHataKodu);

                if (ERt == InposExtError.InposExtErrSuccess)
                {
                    // The pending item batch is cleared only when the cancel succeeds.
                    this.FCokluSatisItems.count = 0;
                    KisaAciklamaMesajiEkle("Satış iptal edildi.");
                    return true;
                }
                else
                    HataMesajiIsle(true, String.Format("HATA={0}={1}", FHataKodu.ToString(), FHataKoduSTR));

                return false;
            }
            catch (Exception E)
            {
                HataMesajiIsle(true, String.Format("HATA=SatisIptal=Satış iptal işlemi yapılamadı. Ex: {0}", E.Message));
                return false;
            }
        }
        // Kasiyer Girişi Yap
        private Boolean KasiyerGirisiYap()
        {
            // This method has no try/catch, so exceptions propagate to SatisIslemleri.
            InposExtError ERt = InposExt.Login(this.FTimeOut);

            FHataKodu = (Int32)ERt;
            FHataKoduSTR = GetHataDurumMesaji(this.FHataKodu);

            if (ERt == InposExtError.InposExtErrSuccess)
            {
                // After login, if the last Z is less than 24 hours older than device time, this
                // waits for state 1. It polls every 300 ms, at most 50 times, then fails. If a Z is due or
                // no Z date is known, it returns at once, and SatisIslemleri then handles the Z
                // report.
                if (this.FZRaporTarihiINT > 0 && (this.FZRaporTarihiDATE.AddHours(24) > this.FCihazTarihiDATE))
                {
                    Int32 ASayac = 0;
                    while (true)
                    {
                        YazarkasaDurumu(300);
                        if (this.FYKasaDrm == 1)
                            break;
                        ASayac++;
                        if (ASayac == 50)
                        {
                            HataMesajiIsle(true, "HATA=Kasiyer=Cihaz satış girişi konumuna geçmedi.");
                            return false;
                        }
                    }
                    KisaAciklamaMesajiEkle("Kasiyer hesabına girildi.");
                    return true;
                }
                else
                    return true;
            }
            else
            {
               HataMesajiIsle(true, String.Format("HATA={0}=Kasiyer hesabına girilemedi: {1}", FHataKodu.ToString(), FHataKoduSTR));
               return false;
            }
        }
        // ZRapor tarihini al
        private Boolean GetZRaporZamani()
        {
            // Both values are cleared first, so a failed query leaves FZRaporTarihiINT at 0 and
            // the method returns false. The DateTime fields then keep their previous values.
            FZRaporTarihiINT = 0;
            FCihazTarihiINT = 0;

            // Son Z raporu tarihini almayı dene
            InposExtError ERt = InposExt.LastZDateTime(this.FTimeOut, ref this.FZRaporTarihiINT);
            if (ERt == InposExtError.InposExtErrSuccess)
            {
                if (FZRaporTarihiINT > 0)
                    this.FZRaporTarihiDATE = InposExt.FromUnixTime(this.FZRaporTarihiINT);

                // The device clock is read only when the Z-date query succeeds. If it comes back
                // as 0, the PC clock is used instead; both values are Unix times converted by
                // FromUnixTime.
                ERt = InposExt.EcrDateTime(this.FTimeOut, ref this.FCihazTarihiINT);
                if (FCihazTarihiINT > 0)
                    this.FCihazTarihiDATE = InposExt.FromUnixTime(this.FCihazTarihiINT);
                else
                    FCihazTarihiDATE = DateTime.Now;
            }

            return FZRaporTarihiINT > 0;
        }
        // Cihaz Fiş Limiti Belirleme
        private Boolean GetOKCFisLimiti()
        {
            // The defaults are 0 hundredths and 1000 in currency, and they remain if the query
            // fails.
            FOKC_FisLimiti64 = 0;
            FOKC_FisLimitiDec = 1000;
            // Cihazdan fiş limitini almayı dene
            InposExtError ERt = InposExt.SaleLimit(this.FTimeOut, ref FOKC_FisLimiti64);

            FHataKodu = (Int32)ERt;
            FHataKoduSTR = GetHataDurumMesaji(FHataKodu);

            if (ERt == InposExtError.InposExtErrSuccess)
            {
                // The limit is floored at 100000 hundredths: a device value of 50000 becomes
                // 100000, which is 1000.00, while 250000 is kept and becomes 2500.00.
                FOKC_FisLimiti64 = MaxInt64(FOKC_FisLimiti64, 100000);

                // ERP sistemine uygun ondalıklı sayıya dönüştürüyoruz.
                FOKC_FisLimitiDec = ERPTutarAyarla(FOKC_FisLimiti64, 100);

                // Z dates are read only after a successful limit query, and this method returns
                // the result of that Z query.
                return GetZRaporZamani();

            }
            else
                return false;
        }        

        // Çoklu Satış Kalemi Ekle
        public Boolean CokluSatisKalemiEkle()
        {
            try
            {
                // When the batch already holds 10 items, the item is not stored but true is still
                // returned. SatisHareketEkle sends the batch as soon as it reaches 10, before the
                // next add.
                if (this.FCokluSatisItems.count < 10)
                {
                    UInt16 AIndex = this.FCokluSatisItems.count;
                    this.FCokluSatisItems.items[AIndex].name				= this.FUrunAdi;
                    this.FCokluSatisItems.items[AIndex].unitPrice 			= this.FFiyati;          
                    this.FCokluSatisItems.items[AIndex].multiplier			= this.FMiktari;
                    this.FCokluSatisItems.items[AIndex].discountRate		= this.FIndOrani;          
                    this.FCokluSatisItems.items[AIndex].discountAmount		= this.FIndTutari;
                    this.FCokluSatisItems.items[AIndex].section 			= (Byte)(this.FKisimNo);
                    // Each add reads the mapping file again through GetBirimKodu to turn the ERP
                    // unit name into a device unit.
                    this.FCokluSatisItems.items[AIndex].unit        		= (Unit)(GetBirimKodu(this.FERPBirimAdi));
                    this.FCokluSatisItems.count++;
                }
            
                return true;
            }
            catch(Exception E)
            {
                return false;
            }
        }

        // Satış Ekleme
        public Boolean SatisKalemiEkle()
        {
            try
            {
                InposExtError ERt = InposExtError.InposExtErrSuccess;
                InposEcrSaleTotals ATotal = default(InposEcrSaleTotals);
                InposEcrSaleItem AItem;

                // An empty batch sends a single item built from the current fields; otherwise the
                // whole batch is sent. SatisHareketEkle calls this method only when the batch is
                // not empty.
                if (this.FCokluSatisItems.count == 0)
                {
                    AItem.name				= this.FUrunAdi;
                    AItem.unitPrice 		= this.FFiyati;
                    AItem.multiplier		= this.FMiktari;
                    AItem.discountRate		= this.FIndOrani;
                    AItem.discountAmount	= this.FIndTutari;
                    AItem.section 			= (Byte)(this.FKisimNo);        
                    AItem.unit        		= (Unit)(GetBirimKodu(this.FERPBirimAdi));           

                    ERt = InposExt.AddSaleItem(this.FTimeOut, ref AItem, ref ATotal);
                }
                else
                    ERt = InposExt.AddMultipleSaleItems(this.FTimeOut, ref FCokluSatisItems, ref ATotal);

                FHataKodu = (Int32)ERt;
                FHataKoduSTR = GetHataDurumMesaji(FHataKodu);                

                if (ERt == InposExtError.InposExtErrSuccess)
                {
                    // Device totals in hundredths become currency values, and FHareketTop keeps
                    // the running receipt total for payment reconciliation.
                    FFisToplami = ERPTutarAyarla(ATotal.totalAmount, 100);
                    FKDV = ERPTutarAyarla(ATotal.totalVat, 100);
                    FTahsilat = ERPTutarAyarla(ATotal.amountToPay, 100);
                    FNakit = ERPTutarAyarla(ATotal.cashPaymentAmount, 100);
                    FKKarti = ERPTutarAyarla(ATotal.creditCardPaymentAmount, 100);
                    FKalem = (Int32)ATotal.itemCount;

                    FHareketTop = ERPTutarAyarla(ATotal.totalAmount, 100);

                    KisaAciklamaMesajiEkle(String.Format("Toplam: {0}, KDV: {1}, Tahsilat: {2}, Kalem: {3}",
                        ERPTutarAyarla(ATotal.totalAmount, 100).ToString() , 
                        ERPTutarAyarla(ATotal.totalVat, 100).ToString() ,
                        ERPTutarAyarla(ATotal.amountToPay, 100).ToString(), 
                        ATotal.itemCount.ToString()));
                    
                    // The batch is cleared after success, failure and exception alike, so a failed
                    // batch is not sent again.
                    this.FCokluSatisItems.count = 0;
                    return true;
                }
                else
                {
                    this.FCokluSatisItems.count = 0;
                    HataMesajiIsle(true, String.Format("HATA={0}={1}", this.FHataKodu.ToString(), this.FHataKoduSTR));
                    return false;
                }
            }
            catch (Exception E)
            {
                this.FCokluSatisItems.count = 0;                
                return false;
            }
        }

        // Ödeme kalemi ekle
        private Boolean OdemeKalemiEkle(System.UInt16 AOdemeKodu, System.UInt64 AOdemeTutari)
        {
            try
            {
                // The code is cast directly to PaymentType. SatisOdemeEkle passes 1 for cash and 0
                // for card, which matches the label chosen below.
                InposExtError ERt = InposExt.AddPayment((PaymentType)AOdemeKodu, AOdemeTutari);
                FHataKodu = (Int32)ERt;
                FHataKoduSTR = GetHataDurumMesaji(FHataKodu);
                String AOdemeTipi = (AOdemeKodu == 0 ? "KKartı" : "Nakit");

                if (ERt == InposExtError.InposExtErrSuccess)
                {
                    KisaAciklamaMesajiEkle(String.Format("{0} Ödeme : {1}", AOdemeTipi.ToString(), ERPTutarAyarla(AOdemeTutari, 100).ToString()));
                    return true;
                }
                else
                {
                    HataMesajiIsle(true, String.Format("HATA=HATA_SOR;{0}={1}", this.FHataKodu.ToString(), this.FHataKoduSTR));
                }

                // Returns false when the device rejects the payment. The rejection is also
                // written to the result file.
                return false;                    
            }
            catch (Exception E)
            {
                return false;
            }
        }

        // ERP Ödeme Kodu Çeviri
        public System.UInt16 GetEslestirmeOdemeKodu(System.UInt16 AErpOdemeKodu, System.UInt64 AErpBlBankaKodu, String APosTanimi)
        {
            try
            {
                String ASatir = "";
                System.UInt16 AOdemeKodu = 99;
                System.UInt64 ABlBankaKodu = 0;
                String APosTanimiSTR;

                // A missing mapping file writes an error and returns 99.
                if (File.Exists(prjDosyaYollari.dosyaEslestirmeler) == false)
                {
                    HataMesajiIsle(true, "HATA=EKSIKDOSYA=Eşleştirmeler dosyası bulunamadı." + prjDosyaYollari.dosyaEslestirmeler.ToString());
                    return AOdemeKodu;
                }

                TStringList AList = new TStringList();
                AList.LoadFromFile(prjDosyaYollari.dosyaEslestirmeler);
                
                for (int ASayac = 0; ASayac < AList.Count; ASayac++)
                {
                    ASatir = AList[ASayac];
                    ASatir = ASatir.Replace("\0", "");
                    if (ASatir != "")
                    {
                        // Payment rows start with "03" and are split on ';': field 1 is the ERP
                        // payment code, 2 the device code, 3 the bank account code and 5 the POS
                        // definition. Fields 1, 3 and 5 must all match, and the first matching row
                        // returns field 2. No match, or any exception such as a row with fewer
                        // than six fields, gives 99.
                        FSatirKodu = ASatir.Trim().Split(FAycVirgul)[0];
                        if (FSatirKodu == "03")
                        {
                            AOdemeKodu = StrToUInt16Def(ASatir.Trim().Split(FAycVirgul)[1],0);
                            ABlBankaKodu = StrToUInt64Def(ASatir.Trim().Split(FAycVirgul)[3],0);
                            APosTanimiSTR = ASatir.Trim().Split(FAycVirgul)[5];

                            if (AOdemeKodu == AErpOdemeKodu && ABlBankaKodu == AErpBlBankaKodu && APosTanimiSTR == APosTanimi)
                                return StrToUInt16Def(ASatir.Trim().Split(FAycVirgul)[2], 0);
                        }
                    }
                }
                
                return 99;
            }
            catch (Exception E)
            {
                return 99;
            }
        }

        // Satış Ödeme Ekle
        public Boolean SatisOdemeEkle()
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(prjDosyaYollari.dosyaFatura);

                // Payment lines come from /WFT/KAPALIFATURA/HAREKET, and their amounts are summed
                // into a cash total and a card total.
                XmlNodeList AList = xmlDoc.SelectNodes("/WFT/KAPALIFATURA/HAREKET");

                UInt16 AOdemekodu = 0;
                UInt64 ABlBankaKodu = 0;
                String AOdemeKullaniciMesaji = "";                
                Decimal AOdemeTutari = 0;
                Decimal ANakitT = 0;
                Decimal AKrediKT = 0;
                FFisTopFark = 0;

            
                foreach (XmlNode node in AList)
                {            
                    // Only the bank code and the message are reset for each node.
                    ABlBankaKodu = 0; AOdemeKullaniciMesaji = "";

                    if (node["ISLEM_TURU"] != null)
                        AOdemekodu = StrToUInt16Def(node["ISLEM_TURU"].InnerText.ToString(),0);
                
                    if (node["BLBNHSKODU"] != null)
                        ABlBankaKodu = StrToUInt64Def(node["BLBNHSKODU"].InnerText.ToString(),0);
                
                    if (node["POS_DETAY"] != null)
                        AOdemeKullaniciMesaji = node["POS_DETAY"].InnerText.ToString();
                
                    if (node["KPB_ATUT"] != null)
                        AOdemeTutari = StrToFloatDef(node["KPB_ATUT"].InnerText.ToString(),0);

                    // ISLEM_TURU 6 counts as card and every other code as cash. AOdemekodu and
                    // AOdemeTutari are not reset per node, so a node missing these elements reuses the
                    // previous node's values.
                    if (AOdemekodu == 6) // Kredi Kartı Ödeme
                        AKrediKT = AKrediKT + AOdemeTutari;
                    else
                        ANakitT = ANakitT + AOdemeTutari;
                }
                
                // Set from the ERP card sum before reconciliation. SatisIslemleri uses this flag
                // to wait for the card payment to finish.
                if (AKrediKT > 0)
                    this.FKKartOdemeVar = true;

                // The difference between the device receipt total and the ERP payments is booked
                // into one side. Total 100 with cash 60 and card 39 gives 1; cash is positive, so
                // cash becomes 61. Card 99.50 alone gives 0.50, which is not over 2, so card
                // becomes 100. Card 95 alone gives 5, which is over 2, so 5 goes to cash. Cash 120
                // alone gives -20, so cash becomes 100.
                this.FFisTopFark = this.FHareketTop - (ANakitT + AKrediKT);
                if (ANakitT > 0 || this.FFisTopFark > 2)
                {
                    // Alınan ödemeler bizim fişten küçükse,
                    ANakitT = ANakitT + FFisTopFark;
                }
                else if (AKrediKT > 0)
                {
                    // Krediçerimi varsa ekle o zaman
                    AKrediKT = AKrediKT + FFisTopFark;
                }

                // Cash is sent before card, each converted to hundredths via FCarpanTutar. When
                // the sum is not positive, the whole device total is sent as cash. A rejected
                // payment returns false, and SatisIslemleri then cancels the sale.
                if (ANakitT + AKrediKT > 0)
                {
                    if (ANakitT > 0)
                        if (OdemeKalemiEkle(1, CihazTutarAyarla64(ANakitT, FCarpanTutar)) == false) // Nakit
                            return false;

                    if (AKrediKT > 0)
                        if (OdemeKalemiEkle(0, CihazTutarAyarla64(AKrediKT, FCarpanTutar)) == false) // Kartlı
                            return false;
                }
                else // Cihaz tarafında nakit ödeme olarak geall
                    if (OdemeKalemiEkle(1, CihazTutarAyarla64(this.FHareketTop, FCarpanTutar)) == false) // Nakit
                        return false;

                return true;
            }
            catch (Exception E)
            {
                return false;
            }
        }

        // Eşleştirilmiş departman kodunu getir
        public System.UInt16 GetEslestirmeKisimNo( System.UInt16 ADepartNo)
        {
            // Department rows start with "02": field 1 is the ERP department and field 2 the
            // device section. The first matching row wins and no match returns 0. A row too short
            // to split throws to the caller, since this method has no try/catch.
            String ASatir = "";
            System.UInt16 AKisimNo = 0;

            if (File.Exists(prjDosyaYollari.dosyaEslestirmeler) == false)
            {
                HataMesajiIsle(true, "HATA=EKSIKDOSYA=Eşleştirmeler dosyası bulunamadı." + prjDosyaYollari.dosyaEslestirmeler.ToString());
                return 0;
            }

            TStringList AList = new TStringList();
            AList.LoadFromFile(prjDosyaYollari.dosyaEslestirmeler);

            for (int ASayac = 0; ASayac < AList.Count; ASayac++)
            {
                ASatir = AList[ASayac];
                ASatir = ASatir.Replace("\0", "");
                if (ASatir != "")
                {
                    FSatirKodu = ASatir.Trim().Split(FAycVirgul)[0];
                    if (FSatirKodu == "02") // Departman
                    {
                        AKisimNo = StrToUInt16Def(ASatir.Trim().Split(FAycVirgul)[1],0);
                        if (AKisimNo == ADepartNo)
                            return StrToUInt16Def(ASatir.Trim().Split(FAycVirgul)[2], 0);
                    }
                }
            }                

            return 0;
        }

        // ERP Cihaz Birim Kodu Çeviri
        public System.UInt16 GetBirimKodu(String AERPBirim)
        {
            // Unit rows start with "04": field 1 is the device unit and field 3 the ERP unit name,
            // compared exactly and case-sensitively. A missing file or no match returns 0.
            FBirimNo = 0;

            String ASatir = "";
            
            if (File.Exists(prjDosyaYollari.dosyaEslestirmeler) == false)
                return FBirimNo;

            TStringList AList = new TStringList();
            AList.LoadFromFile(prjDosyaYollari.dosyaEslestirmeler);
			System.UInt16 ABirimNo = 0;
            for (int ASayac = 0; ASayac < AList.Count; ASayac++)
            {
                ASatir = AList[ASayac];
                ASatir = ASatir.Replace("\0", "");
                if (ASatir != "")
                {
                    FSatirKodu = ASatir.Trim().Split(FAycVirgul)[0];
                    if (FSatirKodu == "04") // Birim
                    {
                        ABirimNo = StrToUInt16Def(ASatir.Trim().Split(FAycVirgul)[1],0);
                        if (AERPBirim == ASatir.Trim().Split(FAycVirgul)[3])
                            return ABirimNo;
                    }
                }
            }
            return FBirimNo;
        }
        // Satış bilgileri cihaza entegre et
        public Boolean SatisHareketEkle()
        {
            try
            {
                // Each /WFT/FATURAHAREKET/HAREKET node becomes one sale item. Items are buffered
                // and sent in batches of 10, and any remainder is sent after the loop.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(prjDosyaYollari.dosyaFatura);

                XmlNodeList AList = xmlDoc.SelectNodes("/WFT/FATURAHAREKET/HAREKET");

                Decimal ANetTutar = 0;
                this.MStrListGenel.Text = "";

                foreach (XmlNode node in AList)
                {
                    // Öncelikle departman kodunu belirleyelim ki devam edip etmeyeceğimiz belli olsun

                    FUrunAdi = node["STOK_ADI"].InnerText.ToString().Trim();
                    // STOK_ADI, NOEND_YZK_DEPARTMAN, BIRIMI_2, NOEND_YZK_TEMEL_FIYAT, MIKTARI_2
                    // and NOEND_YZK_INDIRIMTUTARI are required. A missing one throws, and the
                    // method returns false without writing a message.
                    this.FKisimNo = StrToUInt16Def(node["NOEND_YZK_DEPARTMAN"].InnerText.ToString(),0);

                    // The ERP department must be positive before mapping, and the mapped device
                    // section must be positive after it.
                    if (FKisimNo < 1)
                    {
                        HataMesajiIsle(true, String.Format("HATA=KISIMKODU={0}", "Kısım kodu eşleştirme hatası"));
                        return false;
                    }
                    else
                        FKisimNo = GetEslestirmeKisimNo(FKisimNo);

                    FERPBirimAdi = node["BIRIMI_2"].InnerText.ToString();

					//18 Temmuz 2017 tarihinden önce 20 karakter limiti vardı
					if (FUrunAdi.Length > 25)
                        FUrunAdi = FUrunAdi.Substring(0, 25);

                    if (FKisimNo < 1)
                    {
                        HataMesajiIsle(true, String.Format("HATA=KISIMKODU={0}", "Kısım kodu eşleştirme hatası"));
                        return false;
                    }
                
                    ANetTutar = StrToFloatDef(node["NOEND_YZK_TEMEL_FIYAT"].InnerText.ToString(),0);
                    // Price 12.50 and quantity 2.5 become 1250 and 2500, and the discount amount
                    // is also converted to hundredths.
                    FFiyati = CihazTutarAyarla64(ANetTutar, FCarpanTutar);
                    
                    ANetTutar = StrToFloatDef(node["MIKTARI_2"].InnerText.ToString(),0);
                    FMiktari = CihazTutarAyarla32(ANetTutar, FCarpanMiktar);
                    
                    ANetTutar = StrToFloatDef(node["NOEND_YZK_INDIRIMTUTARI"].InnerText.ToString(),0);
                    FIndTutari = CihazTutarAyarla64(ANetTutar, FCarpanTutar);

                    if (node["NOEND_YZK_SATIRTUTARI"] != null)
                        this.FErpSatirTutari = StrToFloatDef(node["NOEND_YZK_SATIRTUTARI"].InnerText.Trim().ToString(),0);

                    if (this.CokluSatisKalemiEkle()==false)
                        return false;

                    if (this.FCokluSatisItems.count == 10)
                        if (this.SatisKalemiEkle() == false)
                            return false;
                }                

                if (FCokluSatisItems.count > 0)
                    if (this.SatisKalemiEkle() == false)
                        return false;

                // After sending, a positive device receipt total replaces FHareketTop, so payment
                // reconciliation uses the device figure.
                this.SatisDurumu();

                if (this.FFisToplami > 0 && this.FHareketTop != this.FFisToplami)
                    this.FHareketTop = this.FFisToplami;

                return true;
            }
            catch (Exception E)
            {
                return false;
            }
        }

        // Kağıt Kontrolu
        public Boolean KagitKontrolu()
        {
            try
            {
                // Any non-zero code stops the sale, not only a paper-out code.
                InposExtError ERt = InposExt.CheckPrinterPaper(this.FTimeOut);
                FHataKodu = (Int32)ERt;
                FHataKoduSTR = GetHataDurumMesaji(FHataKodu);

                if (FHataKodu != 0)
                {
                    HataMesajiIsle(true, String.Format("HATA={0}={1}", this.FHataKodu.ToString(), this.FHataKoduSTR));
                    return false;
                }

                return true;
            }
            catch (Exception E)
            {
                HataMesajiIsle(true, String.Format("HATA=GENEL=Kağıt kontrolu yapılırken bir hata oluştu"));
                return false;
            }
        }

        // Faturalı Satış Kontrol
        public Boolean FaturaliSatisKontrol()
        {
            try
            {
                // Faturalı Satış olup olmadığını test et (Eğer Faturalı satış komutu verilmediyse "Cihaz da satış işlemi hareketleri eksik"")
                if (FaturaSatisiTamamla() == true)
                {
                    HataMesajiIsle(true, String.Format("TAMAM=TAMAM=Satış işlemi tamamlandı"));
                    return true;
                }

                // When closing the invoice fails, the user is asked to finish on the device, and
                // the method polls every 850 ms with no limit while the state stays 6. The receipt
                // totals then decide the result: a fully paid positive total counts as done,
                // otherwise an error code produces a cancel message or a query message.
                EkranMesajiEkle(String.Format("{0} bilgilerinde sorun var işlemi cihazdan tamamlayınız.", this.FErpFaturaTipiSTR));
                while (this.FYKasaDrm == 6)
                {
                    YazarkasaDurumu(850);
                }

                FisDurumuSorgula();
                if ((FNakit + FKKarti == FFisToplami) && FFisToplami > 0)
                {
                    HataMesajiIsle(true, String.Format("TAMAM=TAMAM={0} satış işlemi tamamlandı", this.FErpFaturaTipiSTR));
                    return true;
                }
                else
                    if (FHataKodu != 0)
                {
                    if (FFisToplami <= 0)
                        HataMesajiIsle(true, String.Format("HATA=IPTAL={0} satış işlemi iptal edildi.", this.FErpFaturaTipiSTR));
                    else
                        HataMesajiIsle(true, String.Format("HATA=HATA_SOR;FaturaliSatisKontrol={0}: {1}", this.FHataKodu.ToString(), this.FHataKoduSTR));

                    return false;
                }

                // True is also returned when the totals do not match but the last error code is 0.
                return true;
                
            }
            catch (Exception E)
            {
                HataMesajiIsle(true, String.Format("HATA=HATA_SOR;FaturaliSatisKontrol=Faturalı satış kontrolu yapılamadı. Ex: {0}", E.Message));
                return false;
            }
        }

        // ZRaportu Al
        private Boolean ZRaporuAl()
        {
            try
            {
                // ZReport is called without FTimeOut. Success only means the command was accepted;
                // SatisIslemleri then waits for the state to leave the report states.
                EkranMesajiEkle("ZRaporu alınıyor. İşlem sonunda kullanıcı onayı beklenir. Cihaz üzerindeki işlemleri tamamlayınız.");
                InposExtError ERT = InposExt.ZReport();
                FHataKodu = (Int32)ERT;
                FHataKoduSTR = GetHataDurumMesaji(FHataKodu);

                if (ERT == InposExtError.InposExtErrSuccess)
                {
                    return true;
                }
                else
                {
                    HataMesajiIsle(true, String.Format("HATA=ZRaporu=ZRaporu komutu gönderme başarısız. {0}: {1}", FHataKodu.ToString(), FHataKoduSTR));
                    return false;
                }

            }
            catch (Exception E)
            {
                HataMesajiIsle(true, "HATA=ZRaporu=Ex: ZRaporu alma işleminde hata oluştu. ZRaporunu cihazdan alınız.");
                return false;
            }
        }

        // Satış İşlemleri
        private void SatisIslemleri()
        {
            // Both input files must exist; otherwise the process exits at once.
            if (!File.Exists(prjDosyaYollari.dosyaIslemKodu) || !File.Exists(prjDosyaYollari.dosyaFatura))
                UygulamaKapat();

            int ASayac = 0;
            try
            {
                // A failed connection ends the method with the error already written, and each
                // later step likewise returns after writing its own message.
                if (CihazBaglantiIslemi() == true)
                {
                    if (XmlFaturaParse() == false)
                        return;

                    if (KagitKontrolu() == false)
                        return;

                    if (YazarkasaDurumu(300) == false)
                        return;

                    // State 4 triggers a cashier login, and the state is read again afterwards so
                    // later checks see the post-login state.
                    if (this.FHataKodu == 0 && this.FYKasaDrm == 4)
                        if (KasiyerGirisiYap() == false)
                            return;
                
                    if (YazarkasaDurumu(300) == false)
                        return;

                    if (this.FHataKodu == 0)
                    {
                        // A Z report is taken when the state is 9 or the last Z is at least 24
                        // hours older than the device clock. For example, a last Z at 08:00 and a
                        // device clock at 08:00 the next day differ by exactly 24 hours, which
                        // counts as due.
                        if (this.FYKasaDrm == 9 || (this.FZRaporTarihiINT > 0 && (this.FZRaporTarihiDATE.AddHours(24) <= this.FCihazTarihiDATE)))
                        {
                            if (this.ZRaporuAl() == true)
                            {                                
                                // After a fixed 30 s pause the loop runs only if FYKasaDrm, still
                                // the value read before the report, is 2, 3, 8 or 9. It polls
                                // every 1.5 s, leaves on state 1, 5 or 6, and gives up after 50
                                // polls.
                                Thread.Sleep(1000 * 30); // 30 sn bekle

                                while (this.FYKasaDrm == 2 || this.FYKasaDrm == 3 || this.FYKasaDrm == 8 || this.FYKasaDrm == 9)
                                {
                                    // Cihaza ZRaporu gönderilmesi için Zrapor modunda iken 1,5 sn bekleyip durum sorgulama gönderiliyor                                    
                                    YazarkasaDurumu(1500);
                                    ASayac++;
                                    // İşlem tam 75 sn sürdüyse hata ver başa dön
                                    if (ASayac == 50)
                                    {
                                        HataMesajiIsle(true, "HATA=Z-Raporu=Z Raporu alım işlemi tamamlanamadı. Satış işlemini yenileyiniz.");
                                        return;
                                    }

                                    if (this.FYKasaDrm == 1 || this.FYKasaDrm == 5 || this.FYKasaDrm == 6)
                                        break;
                                }

                                // Z raporu sonrası tarihleri yeniden al
                                GetZRaporZamani();

                            }
                            else
                                return;
                        }

                        // Only states 1, 5 and 7 may start a sale. Any other state is reported,
                        // using the error text when the last call failed.
                        if (this.FYKasaDrm != 1 && this.FYKasaDrm != 5 && this.FYKasaDrm != 7)
                        {
                            if( this.FHataKodu != 0 ) 
                                HataMesajiIsle(true, String.Format("HATA={0}={1}", this.FHataKodu.ToString(), this.FHataKoduSTR));
                            else
                                HataMesajiIsle(true, String.Format("HATA={0}={1}", this.FYKasaDrm.ToString(), this.FYKasaDrmSTR));

                            return;
                        }

                        if (this.FYKasaDrm == 1 || this.FYKasaDrm == 5 || this.FYKasaDrm == 7)
                        {
                            // FFaturaKesilsin, set by XmlFaturaParse, chooses between an invoice
                            // sale and a plain receipt sale; starting an invoice sale is followed
                            // by a fixed 2 s pause.
                            if (this.FFaturaKesilsin == 1)
                            {
                                if (this.FaturaSatisiBaslat() == false)
                                    return;

                                Thread.Sleep(2000);
                            }          
                            else
                                if (this.FisSatisiBaslat() == false)
                                return;

                            if (YazarkasaDurumu(450) == false)
                                return;

                            SatisDurumu();

                            // Items are added only when the state after starting the sale is 5 or
                            // 6.
                            if (this.FYKasaDrm == 5 || this.FYKasaDrm == 6)
                            {                                
                                if (SatisHareketEkle() == false)
                                {
                                    // An item or payment failure cancels the open sale on the
                                    // device. The cancel's result is not checked, and if the
                                    // cancel fails its message replaces the earlier error in the
                                    // result file.
                                    SatisIptal();
                                    return;
                                }
                                   
                                // ---------------------------------------------------
                                FKKartOdemeVar = false;
                                if (SatisOdemeEkle() == false)
                                {                                        
                                    SatisIptal();
                                    return;                                            
                                }

                                EkranMesajiEkle("Satış sonucu bekleniyor");
                                YazarkasaDurumu(450);

                                // Kredi Kartı Vardır. Ödeme tamamlandığına dair Cihaz kartı almasını bekliyoruz
                                if (this.FKKartOdemeVar)
                                {
                                    // Cihaz da elemeye giden tutarın ödenmiş olduğundan emin olana kadar.
                                    SatisDurumu();
                                    FisDurumuSorgula();
                                    // The paid amounts are zeroed after the query, so the loop
                                    // below is entered whenever the receipt total is non-zero.
                                    FNakit = 0;
                                    FKKarti = 0;

                                    // Polls every 700 ms, with no cap on iterations, until cash
                                    // plus card equals the receipt total and the state is no
                                    // longer 5, or until a branch returns.
                                    while (this.FNakit + this.FKKarti != this.FFisToplami || this.FYKasaDrm == 5)
                                    {
                                        YazarkasaDurumu(700);

                                        // States 1, 5 and 10, or connection error code 2, re-read
                                        // the receipt, and in state 5 polling simply continues. In
                                        // the other cases, if the state is neither 1 nor 10 and
                                        // the receipt query did not return error 2, a zero payment
                                        // or a query error ends the sale as cancelled.
                                        if (this.FYKasaDrm == 1 || this.FYKasaDrm == 5 || this.FYKasaDrm == 10 || this.FHataKodu == 2)
                                        {
                                            if (this.FYKasaDrm == 5)
                                                this.FisDurumuSorgula();
                                            else
                                            {
                                                FisDurumuSorgula();
                                                if (((this.FNakit + this.FKKarti == 0 || this.FHataKodu != 0) && (this.FYKasaDrm != 1 && this.FYKasaDrm != 10)) && this.FHataKodu != 2)
                                                {
                                                    HataMesajiIsle(true, String.Format("HATA=IPTAL=Satış işlemi iptal edildi. {0}: {1}", FHataKodu.ToString(), FHataKoduSTR));
                                                    return;
                                                }
                                            }

                                            // A fully paid positive total ends the sale as
                                            // completed. Any other error code, except 2 and
                                            // outside state 10, ends it with a cancel message when
                                            // the total is 0 and a query message otherwise.
                                            if ((this.FNakit + this.FKKarti == this.FFisToplami) && this.FFisToplami > 0)
                                            {
                                                HataMesajiIsle(true, String.Format("TAMAM=TAMAM=Satış işlemi tamamlandı"));
                                                return;
                                            }
                                            else
                                                if (this.FHataKodu != 0 && this.FYKasaDrm != 10 && this.FHataKodu != 2)
                                            {
                                                // Kredi kartı ile çekim başlatıldıktan sonra Toplam Durumu 0 dönenceye kadar sorgulama yapıyoruz.
                                                // Kullanıcı yavaşsa, cihaz ödeme almaya cihazdan işlemi yapsın diye satıs kontrol devam olsun.

                                                if (this.FFisToplami <= 0)
                                                    HataMesajiIsle(true, String.Format("HATA=IPTAL=Satış işlemi iptal edildi. {0}: {1}", FHataKodu.ToString(), FHataKoduSTR));
                                                else
                                                    HataMesajiIsle(true, String.Format("HATA=HATA_SOR;{0}={1}", FHataKodu.ToString(), FHataKoduSTR));

                                                return;
                                            }
                                        }
                                        else
                                        if (this.FYKasaDrm == 6)
                                        {
                                            // State 6 hands control to FaturaliSatisKontrol; if
                                            // that returns true, polling continues.
                                            if (this.FaturaliSatisKontrol() == false)
                                                return;
                                        }
                                        else
                                            if (this.FYKasaDrm != 6)
                                        {
                                            // Other states re-read the receipt. If it is not fully
                                            // paid, the cancel message is written but polling
                                            // continues, so a later completion can overwrite that
                                            // message.
                                            FisDurumuSorgula();
                                            if ((this.FNakit + this.FKKarti == this.FFisToplami) && this.FFisToplami > 0)
                                            {
                                                HataMesajiIsle(true, String.Format("TAMAM=TAMAM=Satış işlemi tamamlandı"));
                                                return;
                                            }
                                            HataMesajiIsle(true, String.Format("HATA=IPTAL= {0} satış işlemi iptal edildi.", this.FErpFaturaTipiSTR));
                                        }
                                    }
                                }
                                else
                                    if (this.FYKasaDrm == 6)
                                {
                                    // Without a card payment, state 6 goes through
                                    // FaturaliSatisKontrol, and any other state is reported as
                                    // completed after a receipt query.
                                    if (this.FaturaliSatisKontrol() == false)
                                        return;
                                }
                                else
                                {
                                    FisDurumuSorgula();
                                    HataMesajiIsle(true, String.Format("TAMAM=TAMAM=Satış işlemi tamamlandı"));
                                    return;
                                }


                            }
                            else
                            {
                                // Reached when the state after starting the sale was neither 5 nor
                                // 6.
                                if (this.FHataKodu != 0)
                                    HataMesajiIsle(true, String.Format("HATA={0}={1}", this.FHataKodu.ToString(), this.FHataKoduSTR));
                                else
                                    HataMesajiIsle(true, String.Format("HATA={0}=Yazarkasada işlem mevcut. {1}", this.FYKasaDrm.ToString(), this.FYKasaDrmSTR));

                                return;
                            }
                        }
                        else
                        {
                            HataMesajiIsle(true, String.Format("HATA={0}=9 - {1}", FHataKodu.ToString(), FHataKoduSTR));
                            return;
                        }

                    }
                }
            }
            catch (Exception E)
            {
                // An exception thrown in this flow, including from the helpers that do not catch
                // their own, is logged and the process exits.
                HataMesajiIsle(true, String.Format("HATA=Satış İşlemi=Ex: {0}", E.Message));
                UygulamaKapat();
            }
        }
        
        // Fiş durumunu sorgula
        private void FisDurumuSorgula()
        {
            try
            {
                // Asks the device for the totals of the receipt identified by FFisNoSon and
                // FZNoSon. The totals fields are overwritten even when the call fails, with
                // whatever the totals structure then holds.
                InposSaleReceipt ASatis = new InposSaleReceipt(this.FFisNoSon, this.FZNoSon, 0, 0);
                InposEcrSaleTotals ASatisToplam = default(InposEcrSaleTotals);
        
                InposExtError ERt = InposExt.ReceiptData(this.FTimeOut, ref ASatis, ref ASatisToplam);
                FHataKodu = (Int32)ERt;
                FHataKoduSTR = GetHataDurumMesaji(FHataKodu);
            
                FFisToplami	= ERPTutarAyarla(ASatisToplam.totalAmount, 100);
                FKDV = ERPTutarAyarla(ASatisToplam.totalVat, 100);
                FKalem = (Int32)ASatisToplam.itemCount;
                FTahsilat = ERPTutarAyarla(ASatisToplam.amountToPay, 100);
                FNakit = ERPTutarAyarla(ASatisToplam.cashPaymentAmount, 100);
                FKKarti	= ERPTutarAyarla(ASatisToplam.creditCardPaymentAmount, 100);
                // The receipt numbers are refreshed from the receipt field last filled by
                // SatisDurumu, not from ASatis.
                this.FFisNoSon = receipt.receiptNo;
                this.FZNoSon = receipt.zNo;
                
            }
            catch (Exception E)
            {
                // Any exception ends the process after the message is written.
                HataMesajiIsle(true, String.Format("HATA=FisDurumuSorgula=Fiş durumu sorgulanamadı. Ex: {0}", E.Message));
                UygulamaKapat();
            }
        }
        #endregion        

		#region Form Komutları
        // Form Komutları
        // Form Komutları
        // Form Komutları
        // Form Komutları
        // Form Komutları

        private void MainFormShown(object sender, EventArgs e)
		{
            // The whole program runs from here in order: backup folder, number culture, operation
            // code, cleanup, settings, then the chosen operation. The handler ends with
            // UygulamaKapat.
            SatisYedekKlasoruOlustur();
            // Ondalık ayıracı nokta ise, sayı biçimi virgüllü olacak şekilde ayarlanıyor.
            String ADECIMAL = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            String ATBINLIK = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator;
            String ACDECIMAL = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            String ACTBINLIK = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyGroupSeparator;
            
            // When the current culture uses a dot for decimals, an en-US culture with comma
            // decimals and dot grouping is set on this thread. Decimal text from the settings and
            // the XML is then parsed with a comma as the decimal separator.
            if (ADECIMAL == ".")
            {
                System.Globalization.CultureInfo MyCInfo = new System.Globalization.CultureInfo("en-US");

                MyCInfo.NumberFormat.CurrencyDecimalSeparator = ",";
                MyCInfo.NumberFormat.CurrencyGroupSeparator = ".";
                MyCInfo.NumberFormat.NumberDecimalSeparator = ",";
                MyCInfo.NumberFormat.NumberGroupSeparator = ".";

                System.Threading.Thread.CurrentThread.CurrentCulture = MyCInfo; // Application.CurrentCulture does not reach the thread under Mono
            }

            // A missing operation-code file or an unknown code falls back to SATISGONDER.
            IslemKoduDoyasiYukle();
            if ((FIslemKodu != "TEST") && (FIslemKodu != "SATISGONDER"))
                FIslemKodu = "SATISGONDER";

            // Daha dosya okunmadan program acik eror veriyor.
            FKontrol = true;

            IslemOncesiTemizlik();

            if (FKontrol)
                FKontrol = AyarDataFileLoad();
            
            // Both inputs must still exist after the settings are loaded; otherwise the process
            // exits before any device call.
            if (!(File.Exists(prjDosyaYollari.dosyaIslemKodu) && File.Exists(prjDosyaYollari.dosyaFatura)))
                UygulamaKapat();
            
            
            if (FKontrol)
            {
                if (this.FIslemKodu == "SATISGONDER")
                    SatisIslemleri();
                else
                    if (this.FIslemKodu == "TEST")
                {
                    // TEST only connects and writes the outcome, then removes the inputs and
                    // exits; UygulamaKapat ends the process, so nothing after it in this branch
                    // runs.
                    if( CihazBaglantiIslemi() == true )
                        HataMesajiIsle(true, "TAMAM=Test=Cihazla bağlantı kuruldu.");                        
                    else
                        HataMesajiIsle(true, "HATA=Test=Bağlantı işlemi başarısız. Cihaz ve bağlantı ayarlarınızı kontrol ediniz.");

                    IslemSonrasiTemizlik();
                    UygulamaKapat();
                }
                
                // After a sale the inputs are removed whatever the outcome, and the final
                // UygulamaKapat then exits.
                IslemSonrasiTemizlik();
            }
            else
            {
                IslemSonrasiTemizlik();
                UygulamaKapat();
            }            

            UygulamaKapat();
        }

		#endregion
		
		void MainFormFormClosing(object sender, FormClosingEventArgs e)
		{
			// Closes the device connection when the form closes.
			InposExt.Close();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.panelAna = new System.Windows.Forms.Panel();
            this.panelKisaAciklama = new System.Windows.Forms.Panel();
            this.labelKisaAciklama = new System.Windows.Forms.Label();
            this.labelAciklama = new System.Windows.Forms.Label();
            this.panelAna.SuspendLayout();
            this.panelKisaAciklama.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelAna
            // 
            this.panelAna.BackColor = System.Drawing.Color.RoyalBlue;
            this.panelAna.Controls.Add(this.panelKisaAciklama);
            this.panelAna.Controls.Add(this.labelAciklama);
            this.panelAna.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAna.Location = new System.Drawing.Point(0, 0);
            this.panelAna.Name = "panelAna";
            this.panelAna.Size = new System.Drawing.Size(498, 322);
            this.panelAna.TabIndex = 101;
            // 
            // panelKisaAciklama
            // 
            this.panelKisaAciklama.Controls.Add(this.labelKisaAciklama);
            this.panelKisaAciklama.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelKisaAciklama.Location = new System.Drawing.Point(0, 282);
            this.panelKisaAciklama.Name = "panelKisaAciklama";
            this.panelKisaAciklama.Size = new System.Drawing.Size(498, 40);
            this.panelKisaAciklama.TabIndex = 101;
            // 
            // labelKisaAciklama
            // 
            this.labelKisaAciklama.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelKisaAciklama.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelKisaAciklama.Location = new System.Drawing.Point(0, 0);
            this.labelKisaAciklama.Name = "labelKisaAciklama";
            this.labelKisaAciklama.Size = new System.Drawing.Size(498, 40);
            this.labelKisaAciklama.TabIndex = 0;
            this.labelKisaAciklama.Text = ".....";
            this.labelKisaAciklama.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelAciklama
            // 
            this.labelAciklama.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelAciklama.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAciklama.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelAciklama.ForeColor = System.Drawing.Color.White;
            this.labelAciklama.Location = new System.Drawing.Point(0, 0);
            this.labelAciklama.Name = "labelAciklama";
            this.labelAciklama.Size = new System.Drawing.Size(498, 322);
            this.labelAciklama.TabIndex = 100;
            this.labelAciklama.Text = "İŞLEMİNİZ YAPILIYOR\r\n\r\nLÜTFEN BEKLEYİNİZ!";
            this.labelAciklama.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 322);
            this.Controls.Add(this.panelAna);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "inPosM120";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormFormClosing);
            this.Shown += new System.EventHandler(this.MainFormShown);
            this.panelAna.ResumeLayout(false);
            this.panelKisaAciklama.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
