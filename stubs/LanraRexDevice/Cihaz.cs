// Stand-in for the device behind the REST service (the device can't be had here), written from FennoLix's calls.
// Keeps the open document, checks items and payments against its own tables, numbers receipts and Z reports,
// keeps an electronic journal (EKU) of what it printed and appends every printed line to okc-printout.txt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using LanraRex.Model;
using LanraRex.Request;
using LanraRex.Response;
using Newtonsoft.Json;

namespace LanraRexDevice
{
    /// <summary>A document in the journal: a closed or cancelled receipt/invoice, as printed.</summary>
    class Kayit
    {
        public int ZNo, FisNo;
        public DateTime Tarih;
        public eBelgeTip Tip;
        public bool Iptal;
        public decimal Toplam;
        public string Barkod;
        public List<string> Satirlar = new List<string>();
        public List<SatisHareket> Satislar = new List<SatisHareket>();
        public List<OdemeHareket> Odemeler = new List<OdemeHareket>();
    }

    class Cihaz
    {
        const string SicilNo = "LX40000001";
        static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

        // The device's program tables.
        static readonly Dictionary<int, decimal> KdvKisimlari = new Dictionary<int, decimal> { { 1, 0 }, { 2, 1 }, { 3, 10 }, { 4, 20 } };
        static readonly string[] Departmanlar = { "GIDA", "TEMIZLIK", "KIRTASIYE", "GIYIM", "ELEKTRONIK", "HIZMET", "KITAP", "DIGER" };
        static readonly int[] DepartmanKisim = { 2, 4, 4, 3, 4, 4, 1, 4 };
        static readonly Dictionary<int, string> Krediler = new Dictionary<int, string> { { 1, "EFT/POS" }, { 2, "KREDI 2" }, { 81, "CEK" }, { 92, "SODEXO" } };
        static readonly Dictionary<int, string> Yoneticiler = new Dictionary<int, string> { { 1, "1234" }, { 2, "2222" } };

        readonly string FPrintout;
        bool FEslesti;
        Belge FAcik;
        int FZNo = 1, FFisNo;
        int? FYonetici;
        int FHataliDeneme;
        readonly List<Kayit> FEku = new List<Kayit>();

        public Cihaz(string printout)
        {
            FPrintout = printout;
        }

        void Yaz(params string[] satirlar)
        {
            File.AppendAllLines(FPrintout, satirlar, new UTF8Encoding(false));
        }

        static string Tutar(decimal d)
        {
            return d.ToString("N2", Tr);
        }

        static T Hata<T>(int kod, string mesaj) where T : ResponseBase, new()
        {
            return new T { Hata_Kodu = kod, Hata_Mesaji = mesaj };
        }

        static T Oku<T>(string body) where T : new()
        {
            return string.IsNullOrWhiteSpace(body) ? new T() : (JsonConvert.DeserializeObject<T>(body) ?? new T());
        }

        /// <summary>Answers one command (the path's last segment) with the JSON of its response, or null when unknown.</summary>
        public string Isle(string komut, string body)
        {
            ResponseBase r;
            switch (komut)
            {
                case "vcKuryeEcho": r = Echo(); break;
                case "Eslesme": r = Eslesme(Oku<EslesmeRequest>(body)); break;
                case "AcikBelgeSorgu": r = AcikBelgeSorgu(); break;
                case "BelgeBaslat": r = BelgeBaslat(Oku<BelgeBaslatRequest>(body)); break;
                case "BelgeKapatAll": r = BelgeKapatAll(Oku<BelgeKapatAllRequest>(body)); break;
                case "BelgeIptal": r = BelgeIptal(Oku<BelgeIptalRequest>(body)); break;
                case "BelgeTemizle": r = BelgeTemizle(); break;
                case "OdemeIptal": r = OdemeIptal(Oku<OdemeIptalRequest>(body)); break;
                case "cekmeceAc": Yaz("<<< ÇEKMECE AÇILDI >>>"); r = new ResponseBase(); break;
                case "ProgramOku": r = ProgramOku(); break;
                case "YoneticiLogin": r = YoneticiLogin(Oku<YoneticiLoginRequest>(body)); break;
                case "YoneticiLogout": r = YoneticiLogout(); break;
                case "Rapor_ProgramDokumu": r = Rapor(ProgramOku().ToString().Trim('\r', '\n').Split('\n').Select(s => s.TrimEnd('\r'))); break;
                case "Rapor_X": r = Rapor(DonemOzeti("X RAPORU")); break;
                case "Rapor_Z": r = RaporZ(Oku<ZReportRequest>(body)); break;
                default:
                    if (!komut.StartsWith("Eku_Rapor"))
                        return null;
                    r = EkuRaporu(komut, body);
                    break;
            }
            return JsonConvert.SerializeObject(r);
        }

        EchoStatusResponse Echo()
        {
            return new EchoStatusResponse
            {
                SicilNo = SicilNo,
                OkcVersiyon = "LX-1.0",
                OkcTarihSaat = DateTime.Now,
                ProtocolVersion = "1",
                AktifKasiyerAdi = FYonetici.HasValue ? "YONETICI " + FYonetici : null,
                AktifKasiyerNo = (short)(FYonetici ?? 0)
            };
        }

        EslesmeResponse Eslesme(EslesmeRequest req)
        {
            if (string.IsNullOrWhiteSpace(req.Marka) || string.IsNullOrWhiteSpace(req.Model))
                return Hata<EslesmeResponse>(1101, "Eşleşme için marka ve model gerekli.");
            FEslesti = true;
            return new EslesmeResponse { Marka = "LanraRex", Model = "LX", SeriNo = SicilNo, Versiyon = "1.0" };
        }

        AcikBelgeSorguResponse AcikBelgeSorgu()
        {
            if (FAcik == null)
                return Hata<AcikBelgeSorguResponse>(1416, "Açık belge yok.");
            // A document holding a credit payment can only be undone payment by payment.
            FAcik.IptalEdilebilir = !FAcik.Odemeler.Any(o => o.OdemeTipi == OdemeTipi.KrediliPos);
            return new AcikBelgeSorguResponse { Belge = FAcik };
        }

        BelgeBaslatResponse BelgeBaslat(BelgeBaslatRequest req)
        {
            if (!FEslesti)
                return Hata<BelgeBaslatResponse>(1100, "Eşleşme yapılmamış.");
            if (FAcik != null)
                return Hata<BelgeBaslatResponse>(1007, "Açık belge mevcut.");
            if (req.BelgeTip != eBelgeTip.Fis && (req.Cari == null || (string.IsNullOrWhiteSpace(req.Cari.TckNo) && string.IsNullOrWhiteSpace(req.Cari.VergiNumarasi))))
                return Hata<BelgeBaslatResponse>(1211, "Fatura için müşteri TCKN/VKN gerekli.");

            FAcik = new Belge
            {
                BelgeId = req.BelgeId,
                BelgeTip = req.BelgeTip,
                BelgeTarih = DateTime.Now,
                Satislar = new List<SatisHareket>(),
                Odemeler = new List<OdemeHareket>(),
                ZNo = FZNo,
                BelgeNo = FFisNo + 1,
                EkuNo = 1,
                Gmp3 = true
            };
            Yaz("----------------------------------------", "SİCİL NO: " + SicilNo, req.BelgeTip.ToString().ToUpper(Tr) + "   " + FAcik.BelgeTarih.ToString("dd.MM.yyyy HH:mm"));
            if (req.Cari != null)
                Yaz("SAYIN: " + req.Cari.AdSoyad, "ADRES: " + req.Cari.Adress, "TCKN: " + req.Cari.TckNo + "  VKN: " + req.Cari.VergiNumarasi);
            return new BelgeBaslatResponse { BelgeId = req.BelgeId, AcilisTarih = FAcik.BelgeTarih, ZNo = (ushort)FZNo, BelgeNo = (ushort)FAcik.BelgeNo, EKUNo = 1, SicilNo = SicilNo, TarihSaat = FAcik.BelgeTarih };
        }

        BelgeKapatAllResponse BelgeKapatAll(BelgeKapatAllRequest req)
        {
            if (FAcik == null)
                return Hata<BelgeKapatAllResponse>(1416, "Açık belge yok.");
            if (req.BelgeTip != FAcik.BelgeTip)
                return Hata<BelgeKapatAllResponse>(1212, "Belge tipi açık belgeyle uyuşmuyor.");

            // Every line is checked against the tables before anything is added.
            var satislar = new List<SatisHareket>();
            var yazilacak = new List<string>();
            foreach (UrunHareket u in req.UrunHareketList ?? new List<UrunHareket>())
            {
                if (u.DepNo < 1 || u.DepNo > Departmanlar.Length)
                    return Hata<BelgeKapatAllResponse>(1201, "Departman tanımlı değil: " + u.DepNo);
                if (!KdvKisimlari.ContainsValue(u.Kdv))
                    return Hata<BelgeKapatAllResponse>(1202, "KDV oranı tanımlı değil: %" + u.Kdv.ToString("0.##", Tr));
                decimal tutar = Math.Round(u.BirimFiyat * u.Miktar, 2, MidpointRounding.AwayFromZero);
                yazilacak.Add(string.Format(Tr, "{0,-23} {1} x {2}  %{3}  *{4}", u.UrunAdi, u.Miktar.ToString("0.###", Tr), Tutar(u.BirimFiyat), u.Kdv.ToString("0.##", Tr), Tutar(tutar)));
                foreach (UrunIndirimArtIptalIslem ind in u.IndArtIptListesi ?? new List<UrunIndirimArtIptalIslem>())
                {
                    decimal indirim = ind.YuzdeOran > 0 ? Math.Round(tutar * ind.YuzdeOran / 100, 2, MidpointRounding.AwayFromZero) : ind.Tutar;
                    tutar -= indirim;
                    yazilacak.Add("  İNDİRİM *-" + Tutar(indirim));
                }
                if (tutar <= 0)
                    return Hata<BelgeKapatAllResponse>(1204, "İndirim satır tutarını aşıyor: " + u.UrunAdi);
                satislar.Add(new SatisHareket { Barkod = u.Barkod, DepNo = u.DepNo, Miktar = u.Miktar, Tutar = tutar, UrunAdi = u.UrunAdi, Kdv = u.Kdv });
            }
            var odemeler = new List<OdemeHareket>();
            foreach (OdemeIslem o in req.OdemeListesi ?? new List<OdemeIslem>())
            {
                if (o.OdemeTipi == OdemeTipi.KrediliPos)
                {
                    if (o.KrediliOdeme == null || !Krediler.ContainsKey(o.KrediliOdeme.TusNo))
                        return Hata<BelgeKapatAllResponse>(1203, "Kredi tuşu tanımlı değil: " + o.KrediliOdeme?.TusNo);
                    odemeler.Add(new OdemeHareket { OdemeTipi = o.OdemeTipi, TusNo = o.KrediliOdeme.TusNo, OdemeAdi = Krediler[o.KrediliOdeme.TusNo], OdemeTutar = o.KrediliOdeme.OdemeTutar });
                }
                else if (o.NakitOdeme != null)
                    odemeler.Add(new OdemeHareket { OdemeTipi = o.OdemeTipi, OdemeAdi = "NAKİT", OdemeTutar = o.NakitOdeme.OdemeTutar });
            }

            Yaz(yazilacak.ToArray());
            FAcik.Satislar.AddRange(satislar);
            foreach (OdemeHareket o in odemeler)
            {
                FAcik.Odemeler.Add(o);
                Yaz(o.OdemeAdi + " *" + Tutar(o.OdemeTutar));
            }
            FAcik.HareketAdet = FAcik.Satislar.Count;
            FAcik.OdemeAdet = FAcik.Odemeler.Count;
            FAcik.Toplam = FAcik.Satislar.Sum(s => s.Tutar);
            FAcik.ToplamOdeme = FAcik.Odemeler.Sum(o => o.OdemeTutar);

            if (FAcik.Satislar.Count == 0)
                return Hata<BelgeKapatAllResponse>(1205, "Belgede satış yok.");
            if (FAcik.ToplamOdeme < FAcik.Toplam)
                return Hata<BelgeKapatAllResponse>(1210, string.Format(Tr, "Ödeme tutarı belge toplamından az. Toplam {0}, ödenen {1}.", Tutar(FAcik.Toplam), Tutar(FAcik.ToplamOdeme)));

            var kdvList = FAcik.Satislar.GroupBy(s => s.Kdv).Select(g =>
            {
                decimal t = g.Sum(s => s.Tutar);
                decimal kdv = Math.Round(t * g.Key / (100 + g.Key), 2, MidpointRounding.AwayFromZero);
                return new BelgeKdv { KdvOrani = g.Key, Matrah = t - kdv, Kdv = kdv };
            }).ToList();
            Yaz("TOPLAM *" + Tutar(FAcik.Toplam));
            foreach (BelgeKdv k in kdvList)
                Yaz("KDV %" + k.KdvOrani.ToString("0.##", Tr) + " *" + Tutar(k.Kdv));
            if (FAcik.ToplamOdeme > FAcik.Toplam)
                Yaz("PARA ÜSTÜ *" + Tutar(FAcik.ToplamOdeme - FAcik.Toplam));
            Kayit kayit = Kapat(false);
            return new BelgeKapatAllResponse
            {
                ZNo = (ushort)kayit.ZNo,
                BelgeNo = (ushort)kayit.FisNo,
                EKUNo = 1,
                SicilNo = SicilNo,
                TarihSaat = kayit.Tarih,
                Toplam = kayit.Toplam,
                Kdv = kdvList.Sum(k => k.Kdv),
                Matrah = kdvList.Sum(k => k.Matrah),
                KdvList = kdvList
            };
        }

        /// <summary>Ends the open document under the next receipt number and journals it.</summary>
        Kayit Kapat(bool iptal)
        {
            FFisNo++;
            var kayit = new Kayit
            {
                ZNo = FZNo,
                FisNo = FFisNo,
                Tarih = DateTime.Now,
                Tip = FAcik.BelgeTip,
                Iptal = iptal,
                Toplam = FAcik.Toplam,
                Barkod = string.Format("{0:D4}{1:D4}", FZNo, FFisNo),
                Satislar = FAcik.Satislar,
                Odemeler = FAcik.Odemeler
            };
            kayit.Satirlar.Add(string.Format("Z NO: {0:D4}  FİŞ NO: {1:D4}  {2:dd.MM.yyyy HH:mm}  {3}{4}", kayit.ZNo, kayit.FisNo, kayit.Tarih, kayit.Tip.ToString().ToUpper(Tr), iptal ? " İPTAL" : ""));
            kayit.Satirlar.AddRange(kayit.Satislar.Select(s => string.Format(Tr, "  {0} ({1}) *{2}", s.UrunAdi, s.Barkod, Tutar(s.Tutar))));
            kayit.Satirlar.Add("  TOPLAM *" + Tutar(kayit.Toplam));
            FEku.Add(kayit);
            Yaz(kayit.Satirlar[0], "EKÜ NO: 0001  BARKOD: " + kayit.Barkod, "----------------------------------------");
            FAcik = null;
            return kayit;
        }

        BelgeIptalResponse BelgeIptal(BelgeIptalRequest req)
        {
            if (FAcik == null)
                return Hata<BelgeIptalResponse>(1416, "Açık belge yok.");
            if (FAcik.Odemeler.Any(o => o.OdemeTipi == OdemeTipi.KrediliPos))
                return Hata<BelgeIptalResponse>(1417, "Kredili ödeme alınmış belge iptal edilemez.");
            foreach (LogoSatir s in req.BelgeInfo ?? new List<LogoSatir>())
                Yaz(s.Satir);
            Yaz("*** BELGE İPTAL ***");
            Kayit kayit = Kapat(true);
            return new BelgeIptalResponse { ZNo = (ushort)kayit.ZNo, BelgeNo = (ushort)kayit.FisNo, EKUNo = 1, SicilNo = SicilNo, TarihSaat = kayit.Tarih };
        }

        /// <summary>Drops an open document that holds nothing yet; one with lines must be cancelled.</summary>
        ResponseBase BelgeTemizle()
        {
            if (FAcik != null && (FAcik.Satislar.Count > 0 || FAcik.Odemeler.Count > 0))
                return Hata<ResponseBase>(1419, "Belgede satır var; iptal ediniz.");
            FAcik = null;
            return new ResponseBase();
        }

        ResponseBase OdemeIptal(OdemeIptalRequest req)
        {
            if (FAcik == null)
                return Hata<ResponseBase>(1416, "Açık belge yok.");
            if (req.SiraNo < 1 || req.SiraNo != FAcik.Odemeler.Count)
                return Hata<ResponseBase>(1418, "Yalnız son ödeme iptal edilebilir.");
            OdemeHareket o = FAcik.Odemeler[req.SiraNo - 1];
            FAcik.Odemeler.RemoveAt(req.SiraNo - 1);
            FAcik.OdemeAdet = FAcik.Odemeler.Count;
            FAcik.ToplamOdeme -= o.OdemeTutar;
            Yaz("ÖDEME İPTAL " + o.OdemeAdi + " *-" + Tutar(o.OdemeTutar));
            return new ResponseBase();
        }

        ProgramOkuResponse ProgramOku()
        {
            return new ProgramOkuResponse
            {
                FirmaBilgileri = new FirmaBilgileriItem { VergiNo = "1234567890", VergiDairesi = "MERKEZ", MersisNo = "0123456789000015", WebAdres = "www.ornek.com.tr" },
                FisLimiti = 1400,
                FisBaslikSatirlari = new List<FisBaslikItem> { new FisBaslikItem { No = 1, Satir = "ORNEK MAGAZA" }, new FisBaslikItem { No = 2, Satir = "MERKEZ / ANKARA" } },
                Kisimlar = KdvKisimlari.Select(k => new KdvKisimItem { No = k.Key, Kdv = k.Value }).ToList(),
                Departmanlar = Departmanlar.Select((d, i) => new KdvDepartmanItem { No = i + 1, Adi = d, KisimNo = DepartmanKisim[i] }).ToList(),
                Krediler = Krediler.Select(k => new KrediItem { No = k.Key, Adi = k.Value, YemekCekiKartiTusu = k.Key == 92 }).ToList(),
                Dovizler = new List<DovizItem> { new DovizItem { No = 1, Doviz = "USD", Kur = 32.5m }, new DovizItem { No = 2, Doviz = "EUR", Kur = 35.1m } },
                DipnotSatirlar = new List<DipnotSatirItem> { new DipnotSatirItem { SatirNo = 1, Metin = "BIZI TERCIH ETTIGINIZ ICIN TESEKKURLER" }, new DipnotSatirItem { SatirNo = 2, Metin = "" } }
            };
        }

        YoneticiOturumResponse YoneticiLogin(YoneticiLoginRequest req)
        {
            if (FAcik != null)
                return Hata<YoneticiOturumResponse>(1505, "Açık belge varken yönetici girişi yapılamaz.");
            string sifre;
            if (!Yoneticiler.TryGetValue(req.YoneticiKodu, out sifre) || sifre != req.Sifre)
            {
                var r = Hata<YoneticiOturumResponse>(1501, "Yönetici kodu veya şifresi hatalı.");
                r.HataliDenemeSayisi = ++FHataliDeneme;
                return r;
            }
            FHataliDeneme = 0;
            FYonetici = req.YoneticiKodu;
            Yaz("YÖNETİCİ GİRİŞİ: " + req.YoneticiKodu);
            return new YoneticiOturumResponse();
        }

        ResponseBase YoneticiLogout()
        {
            if (!FYonetici.HasValue)
                return Hata<ResponseBase>(1502, "Yönetici oturumu yok.");
            Yaz("YÖNETİCİ ÇIKIŞI: " + FYonetici);
            FYonetici = null;
            return new ResponseBase();
        }

        /// <summary>Manager position: an open session, or the credentials sent with the request.</summary>
        bool Yetkili(Yonetici y)
        {
            string sifre;
            return FYonetici.HasValue || (y != null && Yoneticiler.TryGetValue(y.Kod, out sifre) && sifre == y.Sifre);
        }

        ReportResponse Rapor(IEnumerable<string> satirlar)
        {
            var list = satirlar.ToList();
            Yaz(list.ToArray());
            Yaz("----------------------------------------");
            return new ReportResponse { RaporText = string.Join("\r\n", list) };
        }

        /// <summary>Totals of the current Z period, built from the journal.</summary>
        List<string> DonemOzeti(string baslik)
        {
            var belgeler = FEku.Where(k => k.ZNo == FZNo).ToList();
            var satislar = belgeler.Where(k => !k.Iptal).ToList();
            var list = new List<string> { "********** " + baslik + " **********", string.Format("Z NO: {0:D4}  {1:dd.MM.yyyy HH:mm}", FZNo, DateTime.Now) };
            list.Add("FİŞ SAYISI: " + satislar.Count + "  İPTAL: " + (belgeler.Count - satislar.Count));
            list.Add("TOPLAM SATIŞ *" + Tutar(satislar.Sum(k => k.Toplam)));
            foreach (var g in satislar.SelectMany(k => k.Satislar).GroupBy(s => s.Kdv).OrderBy(g => g.Key))
                list.Add("KDV %" + g.Key.ToString("0.##", Tr) + " *" + Tutar(g.Sum(s => s.Tutar)));
            foreach (var g in satislar.SelectMany(k => k.Odemeler).GroupBy(o => o.OdemeAdi))
                list.Add(g.Key + " *" + Tutar(g.Sum(o => o.OdemeTutar)));
            return list;
        }

        ReportResponse RaporZ(ZReportRequest req)
        {
            if (!Yetkili(req.Yonetici))
                return Hata<ReportResponse>(1503, "Yönetici yetkisi gerekli.");
            if (FAcik != null)
                return Hata<ReportResponse>(1504, "Açık belge varken Z raporu alınamaz.");
            ReportResponse r = Rapor(DonemOzeti("Z RAPORU"));
            FZNo++;
            FFisNo = 0;
            return r;
        }

        ReportResponse EkuRaporu(string komut, string body)
        {
            if (!Yetkili(Oku<YoneticiRequest>(body).Yonetici))
                return Hata<ReportResponse>(1503, "Yönetici yetkisi gerekli.");
            IEnumerable<Kayit> secilen;
            switch (komut)
            {
                case "Eku_RaporETU":
                    // The journal's own header: what it holds, first and last record.
                    return Rapor(new[] { "EKÜ NO: 0001  SİCİL: " + SicilNo, "KAYIT SAYISI: " + FEku.Count,
                        FEku.Count > 0 ? string.Format("İLK: Z {0:D4} FİŞ {1:D4}  SON: Z {2:D4} FİŞ {3:D4}", FEku[0].ZNo, FEku[0].FisNo, FEku.Last().ZNo, FEku.Last().FisNo) : "KAYIT YOK" });
                case "Eku_Rapor_SonBelge":
                    secilen = FEku.Skip(Math.Max(0, FEku.Count - 1));
                    break;
                case "Eku_Rapor_ZDetay":
                case "Eku_Rapor_IkiZNo":
                case "Eku_Rapor_ZDokum":
                    var iz = Oku<EkuIkiZNoReportRequest>(body);
                    secilen = FEku.Where(k => k.ZNo >= iz.IlkZNo && k.ZNo <= iz.SonZNo);
                    break;
                case "Eku_Rapor_IkiZNoFisNo":
                    var izf = Oku<EkuIkiZNoFisNoReportRequest>(body);
                    secilen = FEku.Where(k => k.ZNo * 100000 + k.FisNo >= izf.IlkZNo * 100000 + izf.IlkFisNo && k.ZNo * 100000 + k.FisNo <= izf.SonZNo * 100000 + izf.SonFisNo);
                    break;
                case "Eku_Rapor_IkiTarihFisNo":
                    var itf = Oku<EkuIkiTarihFisNoReportRequest>(body);
                    secilen = FEku.Where(k => (k.Tarih.Date > itf.IlkTarih.Date || (k.Tarih.Date == itf.IlkTarih.Date && k.FisNo >= itf.IlkFisNo))
                        && (k.Tarih.Date < itf.SonTarih.Date || (k.Tarih.Date == itf.SonTarih.Date && k.FisNo <= itf.SonFisNo)));
                    break;
                case "Eku_Rapor_IkiTarihSaat":
                    var its = Oku<EkuIkiTarihSaatReportRequest>(body);
                    secilen = FEku.Where(k => k.Tarih >= its.IlkTarih && k.Tarih <= its.SonTarih);
                    break;
                case "Eku_Rapor_TekTarih":
                    var tt = Oku<EkuTekTarihReportRequest>(body);
                    secilen = FEku.Where(k => k.Tarih.Date == tt.Tarih.Date);
                    break;
                case "Eku_Rapor_FisBarkod":
                    var fb = Oku<EkuFisBarkodReportRequest>(body);
                    secilen = FEku.Where(k => k.Barkod == (fb.Barkod ?? "").Trim());
                    break;
                case "Eku_Rapor_TarihFisNo":
                    var tf = Oku<EkuTarihFisNoReportRequest>(body);
                    secilen = FEku.Where(k => k.Tarih.Date == tf.Tarih.Date && k.FisNo == tf.FisNo);
                    break;
                case "Eku_Rapor_TarihSaat":
                    var ts = Oku<EkuTarihSaatReportRequest>(body);
                    secilen = FEku.Where(k => k.Tarih >= ts.TarihSaat).Take(1);
                    break;
                case "Eku_Rapor_ZNo":
                    var z = Oku<EkuZNoReportRequest>(body);
                    secilen = FEku.Where(k => k.ZNo == z.ZNo);
                    break;
                case "Eku_Rapor_ZNoFisNo":
                    var zf = Oku<EkuZNoFisNoReportRequest>(body);
                    secilen = FEku.Where(k => k.ZNo == zf.ZNo && k.FisNo == zf.FisNo);
                    break;
                default:
                    return Hata<ReportResponse>(1600, "Rapor tanımlı değil: " + komut);
            }
            var list = secilen.ToList();
            if (list.Count == 0)
                return Hata<ReportResponse>(1601, "EKÜ'de kayıt bulunamadı.");
            return Rapor(new[] { "********** EKÜ RAPORU **********" }.Concat(list.SelectMany(k => k.Satirlar)));
        }
    }
}
