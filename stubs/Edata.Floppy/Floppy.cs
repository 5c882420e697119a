// Stand-in for the device maker's SDK (Edata.Floppy) and the cash register behind it, written from PriviRel's call sites.
// It keeps the register's state in memory (screen, open document, items, payments, daily totals, Z reports),
// refuses what a register refuses with a response code, and appends what it prints to okc-printout.txt
// beside the program. Its licence activation always refuses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Edata.CommonLibrary;
using Edata.Floppy.DataModel;

namespace Edata.Floppy
{
    public enum EN_MESSAGE_RESPONSE
    {
        VALUE_OK = 0,
        VALUE_ERROR_COM_CABLE_DISCONNECTED = 1,
        VALUE_ERROR_COM_TIMEOUT = 2,
        VALUE_ERROR_COM_TIMEOUT_RECOVERABLE = 3,
        VALUE_ERROR_TERMINAL_IS_IN_EJ_MODE = 4,
        VALUE_EJ_CREDIT_CARD_IN_PROCESS = 5,
        VALUE_EJ_CREDIT_CARD_RETRY = 6,
        VALUE_ERROR_MESSAGE_RESPONSE_CODE_IS_882 = 882
    }

    public class Floppy : IDisposable
    {
        // Refusal codes of the register (45 is "no item added", which the program knows by number).
        private const int HicUrunEklenmemis = 45;
        private const int LisansYok = 101, SifreHatali = 102, KasiyerYok = 103, ModHatali = 104, AcikBelgeVar = 105,
            AcikBelgeYok = 106, BelgeTipiHatali = 107, KimlikNoHatali = 108, BelgeTipiDegismez = 109, KisimHatali = 110,
            MiktarFiyatHatali = 111, OdemeBasladi = 112, OdemeTipiHatali = 113, TutarHatali = 114, KartIslemiYok = 115,
            TaksitHatali = 116, KayitYok = 117, AralikHatali = 118;

        private class Belge
        {
            public string Guid;
            public int Tip, AltTip, No;
            public List<SoldItemEntry> Urunler = new List<SoldItemEntry>();
            public List<PaymentItemEntry> Odemeler = new List<PaymentItemEntry>();
            public double AraToplamIndirim, AraToplamYuzde;
            public PaymentItemEntry BekleyenKart;
            public int KartSorgu;
        }

        private class ZKaydi
        {
            public int ZNo, FisSayisi;
            public DateTime Tarih;
            public double Toplam, Kdv;
        }

        // One register: every SDK object the program makes talks to the same machine.
        private static readonly object Cihaz = new object();
        private static ENUM_SCREEN FEkran = ENUM_SCREEN.ENUM_SCREEN_NONE;
        private static Belge FAcikBelge;
        private static string FSonBelgeGuid = string.Empty;
        private static int FSonBelgeNo, FIptalSonBelgeNo;
        /// <summary>
        /// The Z, document and EJ counters start again at 1 on every run, because they live only in
        /// process memory. The register keeps these counters across restarts.
        /// </summary>
        private static int FZNo = 1, FBelgeNo = 1, FEJNo = 1, FKasiyer;
        private static int FGunFis, FGunFatura, FGunIptal;
        private static double FGunToplam, FGunKdv;
        private static readonly Dictionary<int, double> FGunOdemeler = new Dictionary<int, double>();
        private static readonly List<ZKaydi> FMaliHafiza = new List<ZKaydi>();
        /// <summary>
        /// These cashier passwords, the supervisor password, the VAT rates, the department-to-VAT
        /// map and the receipt limit are fixed here. The device library reads them from the tables
        /// programmed in the register, so in this stub bGetCashier, bGetSupervisorPassword,
        /// bGetAllDepartments, bGetAllVats and bGetReceiptLimit give the same values on every run.
        /// </summary>
        private static readonly string[] FKasiyerSifreleri = { "1234", "2222", "3333", "4444", "5555", "6666", "7777", "8888" };
        private const string YoneticiSifresi = "1234";
        private static readonly double[] FKdvOranlari = { 0, 1, 10, 20 };
        private static readonly int[] FKisimKdv = { 4, 4, 3, 2, 1, 4, 3, 2 };
        private const double FisLimiti = 1400;

        private int FSonKod;
        private string FSonAciklama = string.Empty;

        public string strComPort = string.Empty;
        public bool bIsFloppyARGEVersion;
        public bool bIsFloppyTubitakVersion;

        /// <summary>
        /// Both constructors ignore their arguments and open no port, and Dispose does nothing. The
        /// library uses the settings or serial number to reach a device, while every object here
        /// shares the one static in-memory register.
        /// </summary>
        public Floppy(FloppySettingsEntry ASettings)
        {
        }

        public Floppy(string ASerialNo, object AOwner, string AIniPath)
        {
        }

        public void Dispose()
        {
        }

        /// <summary>The licence is never activated by this stand-in.</summary>
        public bool bIsAuthorized
        {
            get { return false; }
        }

        public bool bActivating(string AProduct, string AModule, string AAccount, string AKey, out string AProductCenter,
            out string AAccountNumber, out string AExpireDate, out string ABetaExpireDate, out string AStatus)
        {
            AProductCenter = AAccountNumber = AExpireDate = ABetaExpireDate = string.Empty;
            AStatus = "REFUSED";
            return Sonuc(LisansYok);
        }

        public int iGetLastResponseCode()
        {
            return FSonKod;
        }

        public string strGetLastResponseDescription()
        {
            return FSonAciklama;
        }

        private bool Sonuc(int AKod)
        {
            FSonKod = AKod;
            switch (AKod)
            {
                case 0: FSonAciklama = "İşlem başarılı."; break;
                case HicUrunEklenmemis: FSonAciklama = "Belgeye hiç ürün eklenmemiş."; break;
                case LisansYok: FSonAciklama = "Lisans etkinleştirilemedi."; break;
                case SifreHatali: FSonAciklama = "Şifre hatalı."; break;
                case KasiyerYok: FSonAciklama = "Kasiyer tanımlı değil."; break;
                case ModHatali: FSonAciklama = "İşlem bu ekranda yapılamaz."; break;
                case AcikBelgeVar: FSonAciklama = "Açık belge var."; break;
                case AcikBelgeYok: FSonAciklama = "Açık belge yok."; break;
                case BelgeTipiHatali: FSonAciklama = "Belge tipi geçersiz."; break;
                case KimlikNoHatali: FSonAciklama = "T.C. Kimlik No veya Vergi No geçersiz."; break;
                case BelgeTipiDegismez: FSonAciklama = "Belge tipi değiştirilemez."; break;
                case KisimHatali: FSonAciklama = "Kısım tanımlı değil."; break;
                case MiktarFiyatHatali: FSonAciklama = "Miktar veya fiyat geçersiz."; break;
                case OdemeBasladi: FSonAciklama = "Ödeme başladıktan sonra ürün eklenemez."; break;
                case OdemeTipiHatali: FSonAciklama = "Ödeme tipi geçersiz."; break;
                case TutarHatali: FSonAciklama = "Tutar geçersiz."; break;
                case KartIslemiYok: FSonAciklama = "Bekleyen kart işlemi yok."; break;
                case TaksitHatali: FSonAciklama = "Taksit sayısı geçersiz."; break;
                case KayitYok: FSonAciklama = "Belirtilen aralıkta kayıt yok."; break;
                case AralikHatali: FSonAciklama = "Başlangıç bitişten büyük olamaz."; break;
                case (int)EN_MESSAGE_RESPONSE.VALUE_EJ_CREDIT_CARD_IN_PROCESS: FSonAciklama = "Kart işlemi sürüyor."; break;
            }
            return AKod == 0;
        }

        private static void Yaz(params string[] ASatirlar)
        {
            File.AppendAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "okc-printout.txt"), ASatirlar);
        }

        private static string Tl(double ATutar)
        {
            return ATutar.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
        }

        #region Screens
        public bool bGetScreen(out ENUM_SCREEN AScreen)
        {
            lock (Cihaz)
            {
                AScreen = FEkran;
                return Sonuc(0);
            }
        }

        public bool bSwitchNoMode()
        {
            lock (Cihaz)
            {
                FEkran = ENUM_SCREEN.ENUM_SCREEN_NONE;
                return Sonuc(0);
            }
        }

        private int KasiyerKontrol(int AKasiyer, string ASifre)
        {
            if (AKasiyer < 1 || AKasiyer > FKasiyerSifreleri.Length) return KasiyerYok;
            return FKasiyerSifreleri[AKasiyer - 1] == ASifre ? 0 : SifreHatali;
        }

        private bool EkranaGir(ENUM_SCREEN AEkran, int AKasiyer, string ASifre, string AYoneticiSifresi)
        {
            lock (Cihaz)
            {
                int vKod = KasiyerKontrol(AKasiyer, ASifre);
                if (vKod == 0 && AYoneticiSifresi != null && AYoneticiSifresi != YoneticiSifresi) vKod = SifreHatali;
                if (vKod == 0 && AEkran != ENUM_SCREEN.ENUM_SCREEN_SALES && FAcikBelge != null) vKod = AcikBelgeVar;
                if (vKod != 0) return Sonuc(vKod);
                FEkran = AEkran;
                FKasiyer = AKasiyer;
                return Sonuc(0);
            }
        }

        public bool bEnterSalesScreen(int ACashier, string APassword)
        {
            return EkranaGir(ENUM_SCREEN.ENUM_SCREEN_SALES, ACashier, APassword, null);
        }

        public bool bEnterEjScreen(int ACashier, string APassword, string ASupervisorPassword)
        {
            return EkranaGir(ENUM_SCREEN.ENUM_SCREEN_EJ_MODE, ACashier, APassword, ASupervisorPassword);
        }

        public bool bEnterXScreen(int ACashier, string APassword, string ASupervisorPassword)
        {
            return EkranaGir(ENUM_SCREEN.ENUM_SCREEN_X_REPORT, ACashier, APassword, ASupervisorPassword);
        }

        public bool bEnterZScreen(int ACashier, string APassword, string ASupervisorPassword)
        {
            return EkranaGir(ENUM_SCREEN.ENUM_SCREEN_Z_REPORT, ACashier, APassword, ASupervisorPassword);
        }

        public bool bEnterSetMode(int ACashier, string APassword, string ASupervisorPassword)
        {
            return EkranaGir(ENUM_SCREEN.ENUM_SCREEN_SET_MODE, ACashier, APassword, ASupervisorPassword);
        }
        #endregion

        #region Tables
        public bool bGetCashier(int ACashier, out CashierEntry ACashierEntry)
        {
            lock (Cihaz)
            {
                ACashierEntry = null;
                if (ACashier < 1 || ACashier > FKasiyerSifreleri.Length) return Sonuc(KasiyerYok);
                ACashierEntry = new CashierEntry { strCashierName = "KASİYER " + ACashier, strCashierPassword = FKasiyerSifreleri[ACashier - 1] };
                return Sonuc(0);
            }
        }

        public bool bGetSupervisorPassword(out string APassword)
        {
            APassword = YoneticiSifresi;
            return Sonuc(0);
        }

        public bool bGetReceiptLimit(out double ALimit)
        {
            ALimit = FisLimiti;
            return Sonuc(0);
        }

        public bool bGetAllDepartments(out List<DepartmentEntry> ADepartments)
        {
            lock (Cihaz)
            {
                ADepartments = new List<DepartmentEntry>();
                if (FEkran != ENUM_SCREEN.ENUM_SCREEN_EJ_MODE) return Sonuc(ModHatali);
                for (int i = 1; i <= FKisimKdv.Length; i++)
                    ADepartments.Add(new DepartmentEntry { iDepartmentId = i, strName = "KISIM " + i, iVatId = FKisimKdv[i - 1],
                        iVatRate = (int)FKdvOranlari[FKisimKdv[i - 1] - 1], decPrice = 0, decPriceLimitation = 0 });
                return Sonuc(0);
            }
        }

        public bool bGetAllVats(out List<VatEntry> AVats)
        {
            lock (Cihaz)
            {
                AVats = new List<VatEntry>();
                if (FEkran != ENUM_SCREEN.ENUM_SCREEN_EJ_MODE) return Sonuc(ModHatali);
                for (int i = 1; i <= FKdvOranlari.Length; i++)
                    AVats.Add(new VatEntry { iVatId = i, decVatRate = FKdvOranlari[i - 1] });
                return Sonuc(0);
            }
        }
        #endregion

        #region Documents
        private static double SatirTutari(SoldItemEntry AUrun)
        {
            return Math.Round(AUrun.decUnitPrice * AUrun.decQuantityOfProduct, 2) - AUrun.decDiscountAmount;
        }

        private static double Toplam(Belge ABelge)
        {
            double vToplam = ABelge.Urunler.Sum(SatirTutari);
            return Math.Round(vToplam - ABelge.AraToplamIndirim - vToplam * ABelge.AraToplamYuzde / 100, 2);
        }

        private static double Kdv(Belge ABelge)
        {
            double vToplam = ABelge.Urunler.Sum(SatirTutari);
            if (vToplam == 0) return 0;
            double vOran = Toplam(ABelge) / vToplam;
            return Math.Round(ABelge.Urunler.Sum(u =>
            {
                double vKdv = u.decVatRate > 0 ? u.decVatRate : FKdvOranlari[FKisimKdv[u.iDepartmentId - 1] - 1];
                return SatirTutari(u) * vOran * vKdv / (100 + vKdv);
            }), 2);
        }

        private static double Kalan(Belge ABelge)
        {
            return Math.Max(0, Math.Round(Toplam(ABelge) - ABelge.Odemeler.Sum(o => o.decAmount), 2));
        }

        /// <summary>The open document named by the GUID; an empty GUID means the open one.</summary>
        private int AcikBelge(string AGuid, bool ASatisEkrani = true)
        {
            if (ASatisEkrani && FEkran != ENUM_SCREEN.ENUM_SCREEN_SALES) return ModHatali;
            if (FAcikBelge == null || (!string.IsNullOrEmpty(AGuid) && AGuid != FAcikBelge.Guid)) return AcikBelgeYok;
            return 0;
        }

        private static int BelgeTipiKontrol(ENUM_DOCUMENT_TYPE ATip, ENUM_SUB_DOCUMENT_TYPE AAltTip, string ATCKN, string AVKN)
        {
            if (ATip == ENUM_DOCUMENT_TYPE.RECEIPT_DOCUMENT_TYPE && AAltTip == ENUM_SUB_DOCUMENT_TYPE.NO_USE_SUB_DOCUMENT_TYPE) return 0;
            if (ATip != ENUM_DOCUMENT_TYPE.INVOICE_DOCUMENT_TYPE || AAltTip < ENUM_SUB_DOCUMENT_TYPE.INVOICE_SUB_DOCUMENT_TYPE
                || AAltTip > ENUM_SUB_DOCUMENT_TYPE.EARCHIVE_SUB_DOCUMENT_TYPE) return BelgeTipiHatali;
            if ((ATCKN ?? "").Length != 11 && (AVKN ?? "").Length != 10) return KimlikNoHatali;
            return 0;
        }

        private static string BelgeAdi(int ATip, int AAltTip)
        {
            if (ATip != (int)ENUM_DOCUMENT_TYPE.INVOICE_DOCUMENT_TYPE) return "MALİ FİŞ";
            return AAltTip == 2 ? "E-FATURA" : AAltTip == 3 ? "E-ARŞİV FATURA" : "FATURA";
        }

        public bool bStartDocument(ENUM_DOCUMENT_TYPE ADocumentType, ENUM_SUB_DOCUMENT_TYPE ASubType, string ATCKN, string AVKN,
            string ASerial, string ASequenceNo, string ADate, string ACompany, string APhone, decimal ACommission,
            decimal AInvoiceAmount, out string AGuid, out int ADocumentNo, out int AZNo, out int AEJNo)
        {
            lock (Cihaz)
            {
                AGuid = string.Empty;
                ADocumentNo = AZNo = AEJNo = 0;
                int vKod = FEkran != ENUM_SCREEN.ENUM_SCREEN_SALES ? ModHatali : FAcikBelge != null ? AcikBelgeVar
                    : BelgeTipiKontrol(ADocumentType, ASubType, ATCKN, AVKN);
                if (vKod != 0) return Sonuc(vKod);
                FAcikBelge = new Belge { Guid = Guid.NewGuid().ToString("N").ToUpperInvariant(), Tip = (int)ADocumentType, AltTip = (int)ASubType, No = FBelgeNo };
                AGuid = FAcikBelge.Guid;
                ADocumentNo = FBelgeNo;
                AZNo = FZNo;
                AEJNo = FEJNo;
                Yaz("----------------------------------------", string.Format("{0}  NO:{1}  Z NO:{2}  KASİYER:{3}", BelgeAdi((int)ADocumentType, (int)ASubType), FBelgeNo, FZNo, FKasiyer));
                if (ADocumentType == ENUM_DOCUMENT_TYPE.INVOICE_DOCUMENT_TYPE)
                    Yaz(string.Format("SERİ:{0} SIRA:{1} TCKN:{2} VKN:{3}", ASerial, ASequenceNo, ATCKN, AVKN));
                return Sonuc(0);
            }
        }

        public bool bChangeDocumentType(ENUM_DOCUMENT_TYPE ADocumentType, ENUM_SUB_DOCUMENT_TYPE ASubType, string ASerial,
            string ASequenceNo, string ATCKN, string AVKN, string AGuid, out int ADocumentNo, out int AZNo, out int AEJNo)
        {
            lock (Cihaz)
            {
                ADocumentNo = AZNo = AEJNo = 0;
                int vKod = AcikBelge(AGuid);
                // An invoice carries its customer on the printed header, so it stays an invoice; any
                // document with items keeps its type.
                if (vKod == 0 && (FAcikBelge.Urunler.Count > 0 || FAcikBelge.Tip == (int)ENUM_DOCUMENT_TYPE.INVOICE_DOCUMENT_TYPE)) vKod = BelgeTipiDegismez;
                if (vKod == 0) vKod = BelgeTipiKontrol(ADocumentType, ASubType, ATCKN, AVKN);
                if (vKod != 0) return Sonuc(vKod);
                FAcikBelge.Tip = (int)ADocumentType;
                FAcikBelge.AltTip = (int)ASubType;
                ADocumentNo = FAcikBelge.No;
                AZNo = FZNo;
                AEJNo = FEJNo;
                Yaz(string.Format("BELGE TİPİ: {0}", BelgeAdi(FAcikBelge.Tip, FAcikBelge.AltTip)));
                if (ADocumentType == ENUM_DOCUMENT_TYPE.INVOICE_DOCUMENT_TYPE)
                    Yaz(string.Format("SERİ:{0} SIRA:{1} TCKN:{2} VKN:{3}", ASerial, ASequenceNo, ATCKN, AVKN));
                return Sonuc(0);
            }
        }

        public bool bSaleBatchItems(string AGuid, List<SoldItemEntry> AItems, double ASubtotalDiscount, double ASubtotalDiscountPercent,
            out int ADocumentNo, out int AZNo, out int AEJNo, out double ATotal, out double AVat, out List<ResponseMessageEntry> AResponses)
        {
            lock (Cihaz)
            {
                ADocumentNo = AZNo = AEJNo = 0;
                ATotal = AVat = 0;
                AResponses = new List<ResponseMessageEntry>();
                int vKod = AcikBelge(AGuid);
                if (vKod == 0 && FAcikBelge.Odemeler.Count > 0) vKod = OdemeBasladi;
                if (vKod != 0) return Sonuc(vKod);
                // Items are taken in order; the first one refused stops the batch.
                for (int i = 0; i < AItems.Count && vKod == 0; i++)
                {
                    SoldItemEntry u = AItems[i];
                    if (u.iDepartmentId < 1 || u.iDepartmentId > FKisimKdv.Length) vKod = KisimHatali;
                    else if (u.decQuantityOfProduct <= 0 || u.decUnitPrice < 0 || SatirTutari(u) < 0) vKod = MiktarFiyatHatali;
                    Sonuc(vKod);
                    AResponses.Add(new ResponseMessageEntry { iMessageIndex = i, iResponseCode = vKod, strResponseMessage = FSonAciklama });
                    if (vKod != 0) break;
                    FAcikBelge.Urunler.Add(u);
                    Yaz(string.Format("{0,-23} {1} x {2}  KISIM {3}", u.strName, u.decQuantityOfProduct, Tl(u.decUnitPrice), u.iDepartmentId),
                        string.Format("{0,40}", Tl(SatirTutari(u))));
                    if (u.decDiscountAmount != 0) Yaz(string.Format("  İNDİRİM {0,30}", Tl(-u.decDiscountAmount)));
                }
                FAcikBelge.AraToplamIndirim = ASubtotalDiscount;
                FAcikBelge.AraToplamYuzde = ASubtotalDiscountPercent;
                ADocumentNo = FAcikBelge.No;
                AZNo = FZNo;
                AEJNo = FEJNo;
                ATotal = Toplam(FAcikBelge);
                AVat = Kdv(FAcikBelge);
                return Sonuc(vKod);
            }
        }

        public bool bSubtotal(string AGuid, out int ADocumentNo, out int AZNo, out int AEJNo, out double ATotal, out double AVat)
        {
            lock (Cihaz)
            {
                ADocumentNo = AZNo = AEJNo = 0;
                ATotal = AVat = 0;
                int vKod = AcikBelge(AGuid);
                if (vKod == 0 && FAcikBelge.Urunler.Count == 0) vKod = HicUrunEklenmemis;
                if (vKod != 0) return Sonuc(vKod);
                ADocumentNo = FAcikBelge.No;
                AZNo = FZNo;
                AEJNo = FEJNo;
                ATotal = Kalan(FAcikBelge);
                AVat = Kdv(FAcikBelge);
                if (FAcikBelge.AraToplamIndirim != 0) Yaz(string.Format("ARA TOPLAM İNDİRİM {0,21}", Tl(-FAcikBelge.AraToplamIndirim)));
                Yaz(string.Format("ARA TOPLAM {0,29}", Tl(Toplam(FAcikBelge))));
                return Sonuc(0);
            }
        }

        public bool bPayment(string AGuid, ENUM_PAYMENT_TYPE APaymentType, double AAmount, int AIndex, int AInstallments,
            List<OrderEntry> AOrders, out int ADocumentNo, out int AZNo, out int AEJNo, out double ATotal, out double AVat, out double ARemaining)
        {
            lock (Cihaz)
            {
                ADocumentNo = AZNo = AEJNo = 0;
                ATotal = AVat = ARemaining = 0;
                int vTip = (int)APaymentType;
                bool vKart = APaymentType == ENUM_PAYMENT_TYPE.ENUM_PAYMENT_TYPE_OF_CREDIT_CARD || APaymentType == ENUM_PAYMENT_TYPE.ENUM_PAYMENT_TYPE_OF_TICKET_2;
                int vKod = AcikBelge(AGuid);
                if (vKod == 0 && FAcikBelge.Urunler.Count == 0) vKod = HicUrunEklenmemis;
                else if (vKod == 0 && FAcikBelge.BekleyenKart != null) vKod = (int)EN_MESSAGE_RESPONSE.VALUE_EJ_CREDIT_CARD_IN_PROCESS;
                else if (vKod == 0 && (vTip < 1 || vTip > 11)) vKod = OdemeTipiHatali;
                // A card is charged no more than what is left; cash may be more and gives change.
                else if (vKod == 0 && (AAmount <= 0 || (vKart && AAmount > Kalan(FAcikBelge)))) vKod = TutarHatali;
                else if (vKod == 0 && (AInstallments < 0 || AInstallments > 12 || (!vKart && AInstallments > 0))) vKod = TaksitHatali;
                if (vKod != 0) return Sonuc(vKod);
                PaymentItemEntry vOdeme = new PaymentItemEntry { iPaymentType = vTip, decAmount = AAmount };
                if (vKart)
                {
                    FAcikBelge.BekleyenKart = vOdeme;
                    FAcikBelge.KartSorgu = 0;
                }
                else OdemeEkle(vOdeme);
                BelgeBilgisi(out ADocumentNo, out AZNo, out AEJNo, out ATotal, out AVat, out ARemaining);
                return Sonuc(0);
            }
        }

        private void BelgeBilgisi(out int ADocumentNo, out int AZNo, out int AEJNo, out double ATotal, out double AVat, out double ARemaining)
        {
            Belge vBelge = FAcikBelge;
            ADocumentNo = vBelge != null ? vBelge.No : FSonBelgeNo;
            AZNo = FZNo;
            AEJNo = FEJNo - (vBelge != null ? 0 : 1);
            ATotal = vBelge != null ? Toplam(vBelge) : 0;
            AVat = vBelge != null ? Kdv(vBelge) : 0;
            ARemaining = vBelge != null ? Kalan(vBelge) : 0;
        }

        private void OdemeEkle(PaymentItemEntry AOdeme)
        {
            Belge vBelge = FAcikBelge;
            vBelge.Odemeler.Add(AOdeme);
            Yaz(string.Format("{0,-24}{1,16}", OdemeAdi(AOdeme.iPaymentType), Tl(AOdeme.decAmount)));
            if (Kalan(vBelge) > 0) return;
            double vOdenen = vBelge.Odemeler.Sum(o => o.decAmount);
            double vToplam = Toplam(vBelge);
            if (vOdenen > vToplam) Yaz(string.Format("PARA ÜSTÜ {0,30}", Tl(vOdenen - vToplam)));
            Yaz(string.Format("TOPLAM {0,33}", Tl(vToplam)), string.Format("TOPKDV {0,33}", Tl(Kdv(vBelge))),
                string.Format("{0} NO:{1} Z NO:{2} EKÜ NO:{3}", BelgeAdi(vBelge.Tip, vBelge.AltTip), vBelge.No, FZNo, FEJNo));
            if (vBelge.Tip == (int)ENUM_DOCUMENT_TYPE.INVOICE_DOCUMENT_TYPE) FGunFatura++; else FGunFis++;
            FGunToplam += vToplam;
            FGunKdv += Kdv(vBelge);
            foreach (PaymentItemEntry o in vBelge.Odemeler)
                FGunOdemeler[o.iPaymentType] = (FGunOdemeler.ContainsKey(o.iPaymentType) ? FGunOdemeler[o.iPaymentType] : 0) + o.decAmount;
            BelgeKapat();
        }

        private void BelgeKapat()
        {
            FSonBelgeGuid = FAcikBelge.Guid;
            FSonBelgeNo = FAcikBelge.No;
            FAcikBelge = null;
            FBelgeNo++;
            FEJNo++;
        }

        private static string OdemeAdi(int ATip)
        {
            return Enum.IsDefined(typeof(ENUM_PAYMENT_TYPE), ATip) ? ((ENUM_PAYMENT_TYPE)ATip).ToString().Replace("ENUM_PAYMENT_TYPE_", "") : "ÖDEME " + ATip;
        }

        /// <summary>
        /// The card reader answers "in process" on the first ask after a card payment, then approves
        /// it ("00") and books the payment.
        /// </summary>
        public bool bCreditPaymentStatus(string AGuid, out int ADocumentNo, out int AZNo, out int AEJNo, out double ATotal,
            out double AVat, out double ARemaining, out string ACardNo, out int AIssuer, out int AAcquirer, out string AApproval,
            out int AInstallments, out int ABatchNo, out int AStan, out string AUtnReference, out string AArcode,
            out string AErrorMessage, out int ADiscount)
        {
            lock (Cihaz)
            {
                ACardNo = AApproval = AUtnReference = AArcode = AErrorMessage = string.Empty;
                AIssuer = AAcquirer = AInstallments = ABatchNo = AStan = ADiscount = 0;
                BelgeBilgisi(out ADocumentNo, out AZNo, out AEJNo, out ATotal, out AVat, out ARemaining);
                int vKod = AcikBelge(AGuid);
                if (vKod == 0 && FAcikBelge.BekleyenKart == null) vKod = KartIslemiYok;
                if (vKod != 0) return Sonuc(vKod);
                if (FAcikBelge.KartSorgu++ == 0) return Sonuc((int)EN_MESSAGE_RESPONSE.VALUE_EJ_CREDIT_CARD_IN_PROCESS);
                PaymentItemEntry vKart = FAcikBelge.BekleyenKart;
                FAcikBelge.BekleyenKart = null;
                AArcode = "00";
                AStan = FEJNo;
                // The card data is made up here rather than coming from the bank's answer through
                // the register. The card number is always masked with the ending 0000. The STAN is
                // the EJ number, and the approval code is that number padded to six digits, so EJ
                // 7 gives 000007. Issuer, acquirer, installments, batch, UTN and discount stay
                // zero or empty.
                AApproval = FEJNo.ToString("000000");
                ACardNo = "************0000";
                OdemeEkle(vKart);
                BelgeBilgisi(out ADocumentNo, out AZNo, out AEJNo, out ATotal, out AVat, out ARemaining);
                return Sonuc(0);
            }
        }

        public bool bCancelReceipt(string AGuid, out string ACustomer, out int ADocumentNo, out int AZNo, out int AEJNo, out double ATotal, out double AVat)
        {
            lock (Cihaz)
            {
                ACustomer = string.Empty;
                ADocumentNo = AZNo = AEJNo = 0;
                ATotal = AVat = 0;
                int vKod = AcikBelge(AGuid);
                if (vKod != 0) return Sonuc(vKod);
                ADocumentNo = FAcikBelge.No;
                AZNo = FZNo;
                AEJNo = FEJNo;
                ATotal = Toplam(FAcikBelge);
                AVat = Kdv(FAcikBelge);
                // A document with no item is dropped without a number, and the answer says so.
                if (FAcikBelge.Urunler.Count == 0)
                {
                    Yaz("BELGE BOŞ - KAPATILDI");
                    FAcikBelge = null;
                    return Sonuc(HicUrunEklenmemis);
                }
                Yaz("*** BELGE İPTAL EDİLDİ ***", string.Format("{0} NO:{1} Z NO:{2} EKÜ NO:{3}", BelgeAdi(FAcikBelge.Tip, FAcikBelge.AltTip), FAcikBelge.No, FZNo, FEJNo));
                FGunIptal++;
                FIptalSonBelgeNo = FAcikBelge.No;
                BelgeKapat();
                return Sonuc(0);
            }
        }

        public bool bOpenCashDrawer()
        {
            // The library opens the register's cash drawer. This stub only adds a line to the
            // printout, takes no lock, checks no screen or document, and always answers success.
            Yaz("[ÇEKMECE AÇILDI]");
            return Sonuc(0);
        }

        public bool bGetLastReceiptStatus(string AGuid, out int AResponseCode, out int ASummaryStatus, out string AOpenGuidHex,
            out int ANotCanceledLast, out int ACanceledLast, out string ALastGuid, out int ACashier, out int AZNo, out int ADocumentNo,
            out int AEJNo, out double ATotal, out double AVat, out double ANet, out double ADiscount, out double APercentDiscount,
            out double APercentSurcharge, out List<SoldItemEntry> AItems, out List<PaymentItemEntry> APayments, out DateTime ADate)
        {
            lock (Cihaz)
            {
                Belge vBelge = FAcikBelge;
                AResponseCode = 0;
                ASummaryStatus = vBelge != null ? 1 : 0;
                AOpenGuidHex = Converter.strStrToHexString(vBelge != null ? vBelge.Guid : new string('0', 32));
                ANotCanceledLast = FSonBelgeNo;
                ACanceledLast = FIptalSonBelgeNo;
                ALastGuid = FSonBelgeGuid;
                ACashier = FKasiyer;
                double vKalan;
                BelgeBilgisi(out ADocumentNo, out AZNo, out AEJNo, out ATotal, out AVat, out vKalan);
                ANet = ATotal - AVat;
                ADiscount = vBelge != null ? vBelge.AraToplamIndirim : 0;
                APercentDiscount = vBelge != null ? vBelge.AraToplamYuzde : 0;
                APercentSurcharge = 0;
                AItems = vBelge != null ? new List<SoldItemEntry>(vBelge.Urunler) : new List<SoldItemEntry>();
                APayments = vBelge != null ? new List<PaymentItemEntry>(vBelge.Odemeler) : new List<PaymentItemEntry>();
                // The date is the moment of this call, not a date recorded by the register for the
                // document. The response code and the surcharge percent are always 0 here.
                ADate = DateTime.Now;
                return Sonuc(0);
            }
        }

        public bool bGetAllOpenDocuments(out List<DocumentEntry> ADocuments)
        {
            lock (Cihaz)
            {
                ADocuments = new List<DocumentEntry>();
                if (FAcikBelge != null)
                    ADocuments.Add(new DocumentEntry { strDocumentGUID = Converter.strStrToHexString(FAcikBelge.Guid), iDocumentType = FAcikBelge.Tip,
                        iDocumentSubType = FAcikBelge.AltTip, iDocumentState = FAcikBelge.Odemeler.Count > 0 ? 1 : 0 });
                return Sonuc(0);
            }
        }
        #endregion

        #region Reports
        private void GunlukToplamlar(string ABaslik)
        {
            Yaz("----------------------------------------", ABaslik, string.Format("Z NO:{0}  EKÜ NO:{1}", FZNo, FEJNo),
                string.Format("FİŞ SAYISI {0,29}", FGunFis), string.Format("FATURA SAYISI {0,26}", FGunFatura),
                string.Format("İPTAL SAYISI {0,27}", FGunIptal), string.Format("TOPLAM {0,33}", Tl(FGunToplam)), string.Format("TOPKDV {0,33}", Tl(FGunKdv)));
            foreach (KeyValuePair<int, double> o in FGunOdemeler.OrderBy(k => k.Key))
                Yaz(string.Format("{0,-24}{1,16}", OdemeAdi(o.Key), Tl(o.Value)));
        }

        /// <summary>
        /// The report calls return empty DailyMemoryEntry, FiscalMemoryEntry and PluEntry objects,
        /// and the PLU list is always empty. In the library these carry the report data read from
        /// the register's memory; here the totals appear only in the printout file.
        /// </summary>
        public bool bXReport(out DailyMemoryEntry ADaily, out int AZStart, out int AZFinish)
        {
            lock (Cihaz)
            {
                ADaily = new DailyMemoryEntry();
                AZStart = AZFinish = FZNo;
                if (FEkran != ENUM_SCREEN.ENUM_SCREEN_X_REPORT) return Sonuc(ModHatali);
                GunlukToplamlar("X RAPORU");
                FEJNo++;
                return Sonuc(0);
            }
        }

        /// <summary>Closes the day: prints the totals, writes them to fiscal memory and starts the next Z.</summary>
        public bool bZReport(out DailyMemoryEntry ADaily, out int AZStart, out int AZFinish)
        {
            lock (Cihaz)
            {
                ADaily = new DailyMemoryEntry();
                AZStart = AZFinish = FZNo;
                if (FEkran != ENUM_SCREEN.ENUM_SCREEN_Z_REPORT) return Sonuc(ModHatali);
                if (FAcikBelge != null) return Sonuc(AcikBelgeVar);
                GunlukToplamlar("Z RAPORU");
                FMaliHafiza.Add(new ZKaydi { ZNo = FZNo, Tarih = DateTime.Now, Toplam = FGunToplam, Kdv = FGunKdv, FisSayisi = FGunFis + FGunFatura });
                FZNo++;
                FBelgeNo = 1;
                FEJNo++;
                FGunFis = FGunFatura = FGunIptal = 0;
                FGunToplam = FGunKdv = 0;
                FGunOdemeler.Clear();
                return Sonuc(0);
            }
        }

        /// <summary>
        /// Fiscal memory here is a list in process memory, so it is empty at the start of each run.
        /// The summary gives code 117 until a Z report has been taken in the same run, whereas the
        /// register's fiscal memory is permanent.
        /// </summary>
        public bool bFiscalMemorySummaryReport(DateTime AStart, DateTime AFinish, out int AZStart, out int AZFinish, out int AEJCopy, out FiscalMemoryEntry AEntry)
        {
            lock (Cihaz)
            {
                AZStart = AZFinish = AEJCopy = 0;
                AEntry = new FiscalMemoryEntry();
                List<ZKaydi> vKayitlar = FMaliHafiza.Where(z => z.Tarih >= AStart && z.Tarih <= AFinish).ToList();
                int vKod = FEkran != ENUM_SCREEN.ENUM_SCREEN_Z_REPORT ? ModHatali : AStart > AFinish ? AralikHatali : vKayitlar.Count == 0 ? KayitYok : 0;
                if (vKod != 0) return Sonuc(vKod);
                Yaz("----------------------------------------", "MALİ HAFIZA RAPORU", string.Format("{0:dd.MM.yyyy HH:mm} - {1:dd.MM.yyyy HH:mm}", AStart, AFinish));
                foreach (ZKaydi z in vKayitlar)
                    Yaz(string.Format("Z NO:{0} {1:dd.MM.yyyy} BELGE:{2} TOPLAM:{3} KDV:{4}", z.ZNo, z.Tarih, z.FisSayisi, Tl(z.Toplam), Tl(z.Kdv)));
                Yaz(string.Format("TOPLAM {0,33}", Tl(vKayitlar.Sum(z => z.Toplam))));
                AZStart = vKayitlar.First().ZNo;
                AZFinish = vKayitlar.Last().ZNo;
                AEJCopy = FEJNo++;
                return Sonuc(0);
            }
        }

        private bool PluRaporu(ENUM_SCREEN AEkran, string ABaslik, int AStart, int AFinish, out int AZStart, out int AZFinish, out int AEJCopy, out List<PluEntry> APlus)
        {
            lock (Cihaz)
            {
                AZStart = AZFinish = FZNo;
                AEJCopy = 0;
                APlus = new List<PluEntry>();
                int vKod = FEkran != AEkran ? ModHatali : AStart > AFinish ? AralikHatali : 0;
                if (vKod != 0) return Sonuc(vKod);
                Yaz("----------------------------------------", string.Format("{0} {1}-{2}", ABaslik, AStart, AFinish));
                AEJCopy = FEJNo++;
                return Sonuc(0);
            }
        }

        /// <summary>
        /// APrint is ignored in both PLU reports. Only a heading line is printed, since this stub
        /// keeps no per-PLU totals.
        /// </summary>
        public bool bZPluReport(int AStart, int AFinish, int APrint, out int AZStart, out int AZFinish, out int AEJCopy, out List<PluEntry> APlus)
        {
            return PluRaporu(ENUM_SCREEN.ENUM_SCREEN_Z_REPORT, "Z PLU RAPORU", AStart, AFinish, out AZStart, out AZFinish, out AEJCopy, out APlus);
        }

        public bool bXPluReport(int AStart, int AFinish, int APrint, out int AZStart, out int AZFinish, out int AEJCopy, out List<PluEntry> APlus)
        {
            return PluRaporu(ENUM_SCREEN.ENUM_SCREEN_X_REPORT, "X PLU RAPORU", AStart, AFinish, out AZStart, out AZFinish, out AEJCopy, out APlus);
        }
        #endregion
    }
}
