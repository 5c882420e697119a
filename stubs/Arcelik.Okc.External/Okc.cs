// Stand-in for the fiscal cash register behind the device SDK (not the maker's device): receipts, baskets, payments,
// tables, cashiers and reports, computed from what the program sends; what it prints goes to okc-printout.txt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Arcelik.Okc.External
{
    internal sealed class Okc
    {
        // Receipt states as the program reads them: 1 no receipt, 2 begun, 3 items printed, 4 paid in part, 5 paid, 6 voided.
        private sealed class Fis
        {
            public int Id, Durum = 2, Tur;
            public decimal Toplam, Odenen, Kdv, SonKalem, SonOran;
            public int KalemSayisi;
            public readonly List<Item> Sepet = new List<Item>();
            public readonly Dictionary<int, decimal> Odemeler = new Dictionary<int, decimal>();
            public decimal BekleyenKart;
            public DateTime KartZamani;
            public bool Acik { get { return Durum == 2 || Durum == 3 || Durum == 4; } }
        }

        private sealed class ZKaydi
        {
            public int No, FisSayisi;
            public DateTime Tarih;
            public decimal Toplam, Kdv;
        }

        private static readonly Dictionary<ARStatus, string> Metinler = new Dictionary<ARStatus, string>
        {
            { ARStatus.STATUS_SUCCESS, "İşlem başarılı" },
            { ARStatus.SEQUENCE_ERROR, "İşlem sırası uygun değil" },
            { ARStatus.INVALID_PARAMETER, "Geçersiz parametre" },
            { ARStatus.RECEIPT_LIMIT_EXCEEDED, "Fiş limiti aşıldı, fatura başlatınız" },
            { ARStatus.SECTION_LIMIT_EXCEEDED, "Kalem tutarı kısım limitini aşıyor" },
            { ARStatus.SECTION_NOT_DEFINED, "Kısım tanımlı değil" },
            { ARStatus.VAT_NOT_DEFINED, "KDV tanımlı değil" },
            { ARStatus.PAYMENT_OVER_TOTAL, "Bu ödeme tipinde kalan tutardan fazla ödeme alınmaz" },
            { ARStatus.BASKET_FULL, "Sepet dolu, en çok 60 kalem" },
            { ARStatus.VOID_AFTER_PAYMENT, "Ödeme alınmış fiş iptal edilemez" },
            { ARStatus.NO_RECORDS, "Raporlanacak kayıt yok" },
            { ARStatus.Z_MORE_THAN_ONCE_TODAY, "Bugün birden fazla Z raporu alındı" },
            { ARStatus.CASHIER_LOGIN_REQUIRED, "Önce kasiyer girişi yapılmalı" },
            { ARStatus.ADMIN_LOGIN_REQUIRED, "Önce yönetici girişi yapılmalı" },
            { ARStatus.WRONG_PASSWORD, "Şifre hatalı" },
            { ARStatus.SERVICE_NOT_READY, "Entegrasyon servisi başlatılmadı" },
            { ARStatus.TERMINAL_NO_NULL, "Terminal numarası boş" },
            { ARStatus.TERMINAL_NO_LENGTH, "Terminal numarası 12 karakter olmalı" },
            { ARStatus.TERMINAL_NO_FORMAT, "Terminal numarası iki harf ve on rakam olmalı" },
            { ARStatus.SERIAL_PORT_NULL, "Seri port adı boş" },
            { ARStatus.ITEM_NAME_LENGTH, "Ürün adı 1-20 karakter olmalı" },
            { ARStatus.SECTION_INVALID, "Kısım numarası geçersiz" },
            { ARStatus.TAX_NO_LENGTH, "Vergi/TC kimlik numarası 10 veya 11 hane olmalı" },
            { ARStatus.INVOICE_SERIE_LENGTH, "Fatura serisi 1-16 karakter olmalı" },
            { ARStatus.DEVICE_NOT_PAIRED, "Cihaz eşleşmemiş" },
            { ARStatus.INVOICE_NO_INVALID, "Fatura numarası geçersiz" },
            { ARStatus.INVALID_RECEIPT_OR_Z_NO, "Geçersiz Z numarası aralığı" },
            { ARStatus.PAYMENT_IN_PROGRESS, "Kart ödemesi sürüyor" },
            { ARStatus.BARCODE_LENGTH, "Barkod en çok 16 karakter olabilir" }
        };

        private static readonly string[] BelgeAdlari = { "SATIŞ FİŞİ", "FATURA", "E-FATURA", "E-ARŞİV FATURA" };

        private readonly Dictionary<int, Fis> Fisler = new Dictionary<int, Fis>();
        private Fis FSon;
        private readonly SortedDictionary<int, decimal> Kdvler = new SortedDictionary<int, decimal> { { 1, 1 }, { 2, 10 }, { 3, 20 } };
        private readonly SortedDictionary<int, SectionInfo> Kisimlar = new SortedDictionary<int, SectionInfo>();
        private readonly List<ZKaydi> MaliHafiza = new List<ZKaydi>();
        private int FAktifKasiyer, FFisNo;
        private bool FYonetici;
        private string FEkran = "";
        private decimal FGunToplam, FGunKdv;
        private int FGunFis, FGunIptal;
        private readonly Dictionary<int, decimal> FGunOdeme = new Dictionary<int, decimal>();
        public decimal FisLimiti = 1000;
        private const string Sifre = "1234";
        private const int YoneticiSifresi = 1234;

        public Okc()
        {
            for (int i = 1; i <= 8; i++)
                Kisimlar[i] = new SectionInfo { sectionId = i, descr = "KISIM " + i, vatId = Math.Min(i, 3) };
        }

        public static string Metin(ARStatus status)
        {
            string s;
            return Metinler.TryGetValue(status, out s) ? s : "Tanımsız Hata";
        }

        private static string Tutar(decimal d)
        {
            return d.ToString("0.00", CultureInfo.InvariantCulture).Replace('.', ',');
        }

        private static void Yaz(params string[] satirlar)
        {
            File.AppendAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "okc-printout.txt"), satirlar);
        }

        private int ZNo { get { return MaliHafiza.Count + 1; } }

        // The receipt a call names: 0 is the current (or last) one. A card payment that has had its time is settled first.
        private Fis Bul(int receiptId)
        {
            Fis f = receiptId == 0 ? FSon : (Fisler.ContainsKey(receiptId) ? Fisler[receiptId] : null);
            if (f != null && f.BekleyenKart > 0 && DateTime.Now >= f.KartZamani)
            {
                decimal tutar = f.BekleyenKart;
                f.BekleyenKart = 0;
                OdemeAl(f, 3, "KREDİ KARTI", tutar);
            }
            return f;
        }

        private ARStatus AcikFis(int receiptId, out Fis f)
        {
            f = Bul(receiptId);
            if (f == null || f != FSon || !f.Acik) return ARStatus.SEQUENCE_ERROR;
            return f.BekleyenKart > 0 ? ARStatus.PAYMENT_IN_PROGRESS : ARStatus.STATUS_SUCCESS;
        }

        private bool FisAcik { get { Fis f = Bul(0); return f != null && f.Acik; } }

        public ARStatus FisDurumu(int receiptId, out int durum)
        {
            Fis f = Bul(receiptId);
            durum = Fisler.Count == 0 ? 1 : (f == null ? 0 : f.Durum);
            return f != null && f.BekleyenKart > 0 ? ARStatus.PAYMENT_IN_PROGRESS : ARStatus.STATUS_SUCCESS;
        }

        public ARStatus Kalan(int receiptId, out double kalan)
        {
            Fis f = Bul(receiptId);
            kalan = f == null || !f.Acik ? 0 : (double)Math.Max(f.Toplam - f.Odenen, 0);
            return f == null ? ARStatus.SEQUENCE_ERROR : ARStatus.STATUS_SUCCESS;
        }

        public ARStatus EkranKapat()
        {
            FEkran = "";
            return ARStatus.STATUS_SUCCESS;
        }

        public ARStatus FisBaslat(out int id)
        {
            id = 0;
            if (FAktifKasiyer == 0) return ARStatus.CASHIER_LOGIN_REQUIRED;
            if (FisAcik) return ARStatus.SEQUENCE_ERROR;
            FFisNo++;
            FSon = new Fis { Id = FFisNo };
            Fisler[FFisNo] = FSon;
            id = FFisNo;
            Yaz("", string.Format("FİŞ NO: {0}  Z NO: {1}  {2:dd.MM.yyyy HH:mm}", FFisNo, ZNo, DateTime.Now), "KASİYER: " + FAktifKasiyer);
            return ARStatus.STATUS_SUCCESS;
        }

        public ARStatus FaturaBilgisi(int tur, string vergiNo, string seri, int no, dispatchSelection irsaliye)
        {
            Fis f;
            ARStatus r = AcikFis(0, out f);
            if (r != ARStatus.STATUS_SUCCESS || f.Durum != 2 || f.Tur != 0) return ARStatus.SEQUENCE_ERROR;
            if (vergiNo == null || (vergiNo.Length != 10 && vergiNo.Length != 11) || !vergiNo.All(char.IsDigit)) return ARStatus.TAX_NO_LENGTH;
            if (tur == 1 && (string.IsNullOrEmpty(seri) || seri.Length > 16)) return ARStatus.INVOICE_SERIE_LENGTH;
            if (no <= 0) return ARStatus.INVOICE_NO_INVALID;
            f.Tur = tur;
            Yaz(BelgeAdlari[tur] + (tur == 1 ? string.Format(" SERİ: {0} NO: {1}", seri, no) : "") + " VKN/TCKN: " + vergiNo
                + (irsaliye == dispatchSelection.STATUS_IS_EINVOICE ? " İRSALİYELİ" : ""));
            return ARStatus.STATUS_SUCCESS;
        }

        public ARStatus SepetBosalt(int receiptId)
        {
            Fis f;
            ARStatus r = AcikFis(receiptId, out f);
            if (r == ARStatus.STATUS_SUCCESS) f.Sepet.Clear();
            return r;
        }

        public ARStatus SepeteEkle(int receiptId, Item item)
        {
            Fis f;
            ARStatus r = AcikFis(receiptId, out f);
            if (r != ARStatus.STATUS_SUCCESS) return r;
            if (f.Sepet.Count >= 60) return ARStatus.BASKET_FULL;
            r = KalemKontrol(item);
            if (r == ARStatus.STATUS_SUCCESS) f.Sepet.Add(item);
            return r;
        }

        public ARStatus SepetiYazdir(int receiptId)
        {
            Fis f;
            ARStatus r = AcikFis(receiptId, out f);
            if (r != ARStatus.STATUS_SUCCESS) return r;
            r = KalemYazdir(f.Sepet);
            if (r == ARStatus.STATUS_SUCCESS) f.Sepet.Clear();
            return r;
        }

        private static decimal KalemTutari(Item item)
        {
            return Math.Round((decimal)item.price * (decimal)item.quantity, 2);
        }

        private ARStatus KalemKontrol(Item item)
        {
            string ad = (item.name ?? "").Trim();
            if (ad.Length == 0 || ad.Length > 20) return ARStatus.ITEM_NAME_LENGTH;
            if ((item.barcode ?? "").Length > 16) return ARStatus.BARCODE_LENGTH;
            if (item.price <= 0 || item.quantity <= 0) return ARStatus.INVALID_PARAMETER;
            SectionInfo k;
            if (!Kisimlar.TryGetValue((int)item.section, out k)) return ARStatus.SECTION_INVALID;
            if (!Kdvler.ContainsKey(k.vatId)) return ARStatus.VAT_NOT_DEFINED;
            if (k.limit > 0 && KalemTutari(item) > (decimal)k.limit) return ARStatus.SECTION_LIMIT_EXCEEDED;
            return ARStatus.STATUS_SUCCESS;
        }

        // Prints the items on the current receipt, all or none: a plain receipt may not pass the receipt limit.
        public ARStatus KalemYazdir(IList<Item> items)
        {
            Fis f;
            ARStatus r = AcikFis(0, out f);
            if (r != ARStatus.STATUS_SUCCESS) return r;
            if (f.Durum == 4) return ARStatus.SEQUENCE_ERROR;
            foreach (Item item in items)
            {
                r = KalemKontrol(item);
                if (r != ARStatus.STATUS_SUCCESS) return r;
            }
            if (f.Tur == 0 && f.Toplam + items.Sum(KalemTutari) > FisLimiti) return ARStatus.RECEIPT_LIMIT_EXCEEDED;
            foreach (Item item in items)
            {
                decimal tutar = KalemTutari(item);
                decimal oran = Kdvler[Kisimlar[(int)item.section].vatId];
                f.Toplam += tutar;
                f.Kdv += Math.Round(tutar * oran / (100 + oran), 2);
                f.SonKalem = tutar;
                f.SonOran = oran;
                f.KalemSayisi++;
                Yaz(string.Format("{0,-20} {1} x {2}  %{3}  {4}", item.name.Trim(), item.quantity.ToString(CultureInfo.InvariantCulture), Tutar((decimal)item.price), oran, Tutar(tutar)));
            }
            if (items.Count > 0) f.Durum = 3;
            return ARStatus.STATUS_SUCCESS;
        }

        // Type 1 takes the amount off the last item printed; any other type adds it.
        public ARStatus Duzeltme(string aciklama, int tur, double tutar, int receiptId)
        {
            Fis f;
            ARStatus r = AcikFis(receiptId, out f);
            if (r != ARStatus.STATUS_SUCCESS) return r;
            if (f.Durum != 3) return ARStatus.SEQUENCE_ERROR;
            decimal d = Math.Round((decimal)tutar, 2);
            if (d <= 0 || (tur == 1 && d >= f.SonKalem)) return ARStatus.INVALID_PARAMETER;
            if (tur == 1) d = -d;
            f.Toplam += d;
            f.SonKalem += d;
            f.Kdv += Math.Round(d * f.SonOran / (100 + f.SonOran), 2);
            Yaz(string.Format("{0,-20} {1}", aciklama, Tutar(d)));
            return ARStatus.STATUS_SUCCESS;
        }

        // Cash may pass the amount left (the rest is change); other types may not. A card is settled by the bank a second later.
        public ARStatus Odeme(string aciklama, int tur, int receiptId, double tutar)
        {
            Fis f;
            ARStatus r = AcikFis(receiptId, out f);
            if (r != ARStatus.STATUS_SUCCESS) return r;
            if (f.Durum == 2) return ARStatus.SEQUENCE_ERROR;
            decimal d = Math.Round((decimal)tutar, 2);
            if (tur < 1 || tur > 15 || d <= 0) return ARStatus.INVALID_PARAMETER;
            if (tur != 1 && d > f.Toplam - f.Odenen) return ARStatus.PAYMENT_OVER_TOTAL;
            if (tur == 3)
            {
                f.BekleyenKart = d;
                f.KartZamani = DateTime.Now.AddSeconds(1);
                return ARStatus.STATUS_SUCCESS;
            }
            OdemeAl(f, tur, aciklama, d);
            return ARStatus.STATUS_SUCCESS;
        }

        private void OdemeAl(Fis f, int tur, string aciklama, decimal tutar)
        {
            if (f.Odenen == 0)
                Yaz(string.Format("{0,-20} {1}", "TOPLAM", Tutar(f.Toplam)), string.Format("{0,-20} {1}", "TOPKDV", Tutar(f.Kdv)));
            f.Odenen += tutar;
            f.Odemeler[tur] = (f.Odemeler.ContainsKey(tur) ? f.Odemeler[tur] : 0) + tutar;
            Yaz(string.Format("{0,-20} {1}", (aciklama ?? "").ToUpper(new CultureInfo("tr-TR")), Tutar(tutar)));
            f.Durum = 4;
            FEkran = "KALAN " + Tutar(f.Toplam - f.Odenen);
            if (f.Odenen < f.Toplam) return;
            f.Durum = 5;
            if (f.Odenen > f.Toplam) Yaz(string.Format("{0,-20} {1}", "PARA ÜSTÜ", Tutar(f.Odenen - f.Toplam)));
            Yaz("---- " + BelgeAdlari[f.Tur] + " SONU ----");
            FEkran = "PARA ÜSTÜ " + Tutar(f.Odenen - f.Toplam);
            FGunToplam += f.Toplam;
            FGunKdv += f.Kdv;
            FGunFis++;
            foreach (var o in f.Odemeler)
                FGunOdeme[o.Key] = (FGunOdeme.ContainsKey(o.Key) ? FGunOdeme[o.Key] : 0) + o.Value;
        }

        public ARStatus FisIptal()
        {
            Fis f = Bul(0);
            if (f == null || !f.Acik) return ARStatus.SEQUENCE_ERROR;
            if (f.Durum == 4 || f.BekleyenKart > 0) return ARStatus.VOID_AFTER_PAYMENT;
            f.Durum = 6;
            FGunIptal++;
            Yaz("*** " + BelgeAdlari[f.Tur] + " İPTAL ***");
            return ARStatus.STATUS_SUCCESS;
        }

        public ARStatus FisNo(int receiptId, out int no)
        {
            Fis f = Bul(receiptId);
            no = f == null ? 0 : f.Id;
            return f == null ? ARStatus.SEQUENCE_ERROR : ARStatus.STATUS_SUCCESS;
        }

        public ARStatus FisDetayi(int receiptId, SaleReceiptDetails d)
        {
            Fis f = Bul(receiptId);
            if (f == null) return ARStatus.SEQUENCE_ERROR;
            Func<int, double> odeme = t => f.Odemeler.ContainsKey(t) ? (double)f.Odemeler[t] : 0;
            d.receipt_no = f.Id;
            d.z_no = ZNo;
            d.item_count = f.KalemSayisi;
            d.total_vat = (double)f.Kdv;
            d.net_total = (double)f.Toplam;
            d.payment_cash = odeme(1);
            d.payment_ccard = odeme(3);
            d.payment_credit = odeme(10);
            d.payment_currency = odeme(5) + odeme(6);
            return ARStatus.STATUS_SUCCESS;
        }

        public ARStatus CekmeceAc()
        {
            Yaz("[ÇEKMECE AÇILDI]");
            return ARStatus.STATUS_SUCCESS;
        }

        public ARStatus KasiyerGirisi(int id, string sifre)
        {
            if (FisAcik) return ARStatus.SEQUENCE_ERROR;
            if (id < 1 || id > 4) return ARStatus.INVALID_PARAMETER;
            if (sifre != Sifre) return ARStatus.WRONG_PASSWORD;
            FAktifKasiyer = id;
            return ARStatus.STATUS_SUCCESS;
        }

        public ARStatus YoneticiGirisi(int sifre)
        {
            if (sifre != YoneticiSifresi) return ARStatus.WRONG_PASSWORD;
            FYonetici = true;
            return ARStatus.STATUS_SUCCESS;
        }

        public ARStatus AktifKasiyer(ref CashierInfo info)
        {
            if (FAktifKasiyer == 0) return ARStatus.CASHIER_LOGIN_REQUIRED;
            info.id = FAktifKasiyer;
            info.descr = "KASİYER " + FAktifKasiyer;
            info.password = Sifre;
            info.status = 1;
            return ARStatus.STATUS_SUCCESS;
        }

        private void GunSatirlari()
        {
            Yaz(string.Format("{0,-20} {1}", "FİŞ SAYISI", FGunFis), string.Format("{0,-20} {1}", "İPTAL SAYISI", FGunIptal),
                string.Format("{0,-20} {1}", "TOPLAM", Tutar(FGunToplam)), string.Format("{0,-20} {1}", "TOPKDV", Tutar(FGunKdv)));
            foreach (var o in FGunOdeme)
                Yaz(string.Format("{0,-20} {1}", "ÖDEME " + o.Key, Tutar(o.Value)));
        }

        public ARStatus XRaporu()
        {
            if (FAktifKasiyer == 0) return ARStatus.CASHIER_LOGIN_REQUIRED;
            if (FisAcik) return ARStatus.SEQUENCE_ERROR;
            Yaz("", "---- X RAPORU ----", "Z NO: " + ZNo);
            GunSatirlari();
            return ARStatus.STATUS_SUCCESS;
        }

        public ARStatus ZRaporu()
        {
            if (!FYonetici) return ARStatus.ADMIN_LOGIN_REQUIRED;
            if (FisAcik) return ARStatus.SEQUENCE_ERROR;
            bool bugunVar = MaliHafiza.Any(z => z.Tarih.Date == DateTime.Today);
            Yaz("", "---- Z RAPORU ----", "Z NO: " + ZNo);
            GunSatirlari();
            MaliHafiza.Add(new ZKaydi { No = ZNo, Tarih = DateTime.Now, Toplam = FGunToplam, Kdv = FGunKdv, FisSayisi = FGunFis });
            FGunToplam = FGunKdv = 0;
            FGunFis = FGunIptal = 0;
            FGunOdeme.Clear();
            return bugunVar ? ARStatus.Z_MORE_THAN_ONCE_TODAY : ARStatus.STATUS_SUCCESS;
        }

        private ARStatus MaliRapor(string baslik, List<ZKaydi> kayitlar)
        {
            if (kayitlar.Count == 0) return ARStatus.NO_RECORDS;
            Yaz("", "---- MALİ HAFIZA RAPORU ----", baslik);
            foreach (ZKaydi z in kayitlar)
                Yaz(string.Format("Z {0} {1:dd.MM.yyyy}  FİŞ {2}  TOPLAM {3}  KDV {4}", z.No, z.Tarih, z.FisSayisi, Tutar(z.Toplam), Tutar(z.Kdv)));
            Yaz(string.Format("{0,-20} {1}", "GENEL TOPLAM", Tutar(kayitlar.Sum(z => z.Toplam))));
            return ARStatus.STATUS_SUCCESS;
        }

        public ARStatus MaliRaporTarih(FiscalReportDate bas, FiscalReportDate bit)
        {
            if (!FYonetici) return ARStatus.ADMIN_LOGIN_REQUIRED;
            DateTime t1, t2;
            try
            {
                t1 = new DateTime(bas.year, bas.month, bas.day);
                t2 = new DateTime(bit.year, bit.month, bit.day);
            }
            catch (ArgumentOutOfRangeException)
            {
                return ARStatus.INVALID_PARAMETER;
            }
            if (t1 > t2) return ARStatus.INVALID_PARAMETER;
            return MaliRapor(string.Format("{0:dd.MM.yyyy} - {1:dd.MM.yyyy}", t1, t2), MaliHafiza.Where(z => z.Tarih.Date >= t1 && z.Tarih.Date <= t2).ToList());
        }

        public ARStatus MaliRaporZNo(int bas, int bit)
        {
            if (!FYonetici) return ARStatus.ADMIN_LOGIN_REQUIRED;
            if (bas < 1 || bas > bit || bit > MaliHafiza.Count) return ARStatus.INVALID_RECEIPT_OR_Z_NO;
            return MaliRapor(string.Format("Z {0} - Z {1}", bas, bit), MaliHafiza.Where(z => z.No >= bas && z.No <= bit).ToList());
        }

        public ARStatus KisimTablosu(ref SectionsTable t)
        {
            t.section_count = Kisimlar.Count;
            t.section = Kisimlar.Values.ToArray();
            return ARStatus.STATUS_SUCCESS;
        }

        public ARStatus KisimTanimla(string ad, int id, double fiyat, int kdv, double limit)
        {
            if (FisAcik) return ARStatus.SEQUENCE_ERROR;
            if (id < 1 || id > 8) return ARStatus.SECTION_INVALID;
            if (string.IsNullOrEmpty(ad) || ad.Length > 20) return ARStatus.ITEM_NAME_LENGTH;
            if (!Kdvler.ContainsKey(kdv)) return ARStatus.VAT_NOT_DEFINED;
            if (fiyat < 0 || limit < 0) return ARStatus.INVALID_PARAMETER;
            Kisimlar[id] = new SectionInfo { sectionId = id, descr = ad, vatId = kdv, price = fiyat, limit = limit };
            return ARStatus.STATUS_SUCCESS;
        }

        public ARStatus KdvTablosu(ref VatsTable t)
        {
            t.vat_count = Kdvler.Count;
            t.vat = Kdvler.Select(k => new VatInfo { vatId = k.Key, vatRate = (double)k.Value }).ToArray();
            return ARStatus.STATUS_SUCCESS;
        }

        public ARStatus KdvTanimla(int id, double oran)
        {
            if (FisAcik) return ARStatus.SEQUENCE_ERROR;
            if (id < 1 || id > 8 || oran < 0 || oran >= 100) return ARStatus.INVALID_PARAMETER;
            Kdvler[id] = (decimal)oran;
            return ARStatus.STATUS_SUCCESS;
        }
    }
}
