// Stand-in for the IntegrationHub SDK and the POS/fiscal device behind it (neither can be had here), written from
// 009_EvreTec's call sites only. It keeps the device's tables and counters in okc-device.json and prints what the
// device would print to okc-printout.txt, both beside the exe; it answers through the callbacks the program registers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace IntegrationHub
{
    public delegate void DeviceStateCallback(bool isConnected, string id);
    public delegate void SerialInCallback(int type, string value);

    public class POSCommunication
    {
        // Serial-in callback types: 1 a step is done (basket taken, payment taken), 3 the document's result,
        // 9 the basket could not be taken, 10 the ticket is printed (status 0) or the payment failed.
        private const int AdimTamam = 1, BelgeSonucu = 3, SepetIslenemedi = 9, FisBasildi = 10;
        /// <summary>Milliseconds the POS takes to take a payment sent on its own before it answers.</summary>
        private const int OdemeSuresi = 500;

        private class Kisim
        {
            public int sectionNo { get; set; }
            public string name { get; set; }
            public int taxPercent { get; set; }
            public int price { get; set; }
            public int limit { get; set; }
        }

        /// <summary>What the device keeps between runs. Amounts are in kuruş, quantities in thousandths.</summary>
        private class Cihaz
        {
            public string serialNo { get; set; } = "AV0000046452";
            public int businessMode { get; set; }
            public int pluCount { get; set; }
            public int receiptLimit { get; set; } = 500000;
            public List<Kisim> sections { get; set; }
            public int receiptNo { get; set; }
            public int zNo { get; set; } = 1;
            /// <summary>Seconds the POS waits for the customer's card, and the most a card may pay.</summary>
            public int cardWaitSeconds { get; set; } = 1;
            public int cardLimit { get; set; } = 10000000;
        }

        private class AcikBelge
        {
            public string SepetNo;
            public int Toplam, Odenen;
        }

        private static POSCommunication FInstance;
        private static readonly NumberFormatInfo FSayi = new NumberFormatInfo { NumberDecimalSeparator = ",", NumberGroupSeparator = "." };
        private readonly object FKilit = new object();
        private readonly string FCihazDosyasi = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "okc-device.json");
        private readonly string FCiktiDosyasi = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "okc-printout.txt");
        private readonly Cihaz FCihaz;
        private DeviceStateCallback FDurumCallback;
        private SerialInCallback FSeriCallback;
        private AcikBelge FBelge;

        private POSCommunication()
        {
            if (File.Exists(FCihazDosyasi))
            {
                FCihaz = JsonConvert.DeserializeObject<Cihaz>(File.ReadAllText(FCihazDosyasi));
            }
            else
            {
                FCihaz = new Cihaz();
            }
            if (FCihaz.sections == null)
            {
                int[] kdv = { 2000, 1000, 100, 0, 2000, 2000, 2000, 2000 };
                FCihaz.sections = kdv.Select((k, i) => new Kisim { sectionNo = i + 1, name = "KISIM " + (i + 1), taxPercent = k }).ToList();
            }
            Kaydet();
        }

        public static POSCommunication getInstance(string AAppName)
        {
            if (FInstance == null)
            {
                FInstance = new POSCommunication();
            }
            return FInstance;
        }

        /// <summary>The device sits on the cable: it reports itself connected once someone listens.</summary>
        public void setDeviceStateCallback(DeviceStateCallback ACallback)
        {
            FDurumCallback = ACallback;
            reConnect();
        }

        public void setSerialInCallback(SerialInCallback ACallback)
        {
            FSeriCallback = ACallback;
        }

        public void reConnect()
        {
            DeviceStateCallback cb = FDurumCallback;
            if (cb != null)
            {
                ThreadPool.QueueUserWorkItem(_ => { Thread.Sleep(200); cb(true, FCihaz.serialNo); });
            }
        }

        public string getFiscalInfo()
        {
            lock (FKilit)
            {
                return JsonConvert.SerializeObject(new
                {
                    FCihaz.businessMode,
                    FCihaz.pluCount,
                    FCihaz.receiptLimit,
                    sectionCount = FCihaz.sections.Count,
                    FCihaz.sections
                });
            }
        }

        /// <summary>
        /// Takes a basket (or a void). Returns 1 when the device took the message and 0 when it could not read it;
        /// the document's outcome comes later through the serial-in callback.
        /// </summary>
        public int sendBasket(string AJson)
        {
            JObject sepet;
            try
            {
                sepet = JObject.Parse(AJson);
            }
            catch (JsonException)
            {
                return 0;
            }
            ThreadPool.QueueUserWorkItem(_ => SepetIsle(sepet));
            return 1;
        }

        /// <summary>One more payment for the open document; 0 when no document waits for payment.</summary>
        public int sendPayment(string AJson)
        {
            JObject odeme;
            try
            {
                odeme = JObject.Parse(AJson);
            }
            catch (JsonException)
            {
                return 0;
            }
            AcikBelge belge;
            lock (FKilit)
            {
                belge = FBelge;
            }
            if (belge == null)
            {
                return 0;
            }
            ThreadPool.QueueUserWorkItem(_ => { Thread.Sleep(OdemeSuresi); OdemeAl(belge, odeme); });
            return 1;
        }

        private void SepetIsle(JObject ASepet)
        {
            if ((bool?)ASepet["isVoid"] == true)
            {
                lock (FKilit)
                {
                    if (FBelge == null)
                    {
                        Cevap(BelgeSonucu, 7, "İptal edilecek açık belge yok.");
                        return;
                    }
                    FBelge = null;
                    Yaz("*** BELGE İPTAL EDİLDİ ***", "");
                }
                Cevap(BelgeSonucu, 0, "Belge iptal edildi.");
                return;
            }
            JArray kalemler = ASepet["items"] as JArray ?? new JArray();
            JArray odemeler = ASepet["paymentItems"] as JArray ?? new JArray();
            int belgeTipi = (int?)ASepet["documentType"] ?? 0;
            int tahsilat = (int?)ASepet["taxFreeAmount"] ?? 0;
            AcikBelge belge;
            lock (FKilit)
            {
                belge = FBelge;
                if (belge != null && belge.SepetNo != (string)ASepet["basketID"])
                {
                    Cevap(SepetIslenemedi, 9, "POS meşgul: ödemesi tamamlanmamış belge var.");
                    return;
                }
            }
            // The same basket sent again pays the document it opened.
            if (belge == null)
            {
                belge = SepetAc(ASepet, kalemler, odemeler, belgeTipi, tahsilat);
            }
            if (belge == null)
            {
                return;
            }
            if (odemeler.Count == 0)
            {
                Cevap(AdimTamam, 0, "Sepet alındı, ödeme bekleniyor.");
                return;
            }
            foreach (JObject odeme in odemeler)
            {
                if (!OdemeAl(belge, odeme))
                {
                    return;
                }
            }
        }

        /// <summary>Checks the basket as the device does and opens its document, or answers why not.</summary>
        private AcikBelge SepetAc(JObject ASepet, JArray AKalemler, JArray AOdemeler, int ABelgeTipi, int ATahsilat)
        {
            List<string> satirlar = new List<string>();
            lock (FKilit)
            {
                if (AKalemler.Count == 0 && ATahsilat <= 0)
                {
                    Cevap(SepetIslenemedi, 9, "Sepet boş.");
                    return null;
                }
                int toplam = ATahsilat;
                Dictionary<int, int> kisimToplami = new Dictionary<int, int>();
                foreach (JToken kalem in AKalemler)
                {
                    int kisimNo = (int)kalem["sectionNo"];
                    Kisim kisim = FCihaz.sections.FirstOrDefault(k => k.sectionNo == kisimNo);
                    if (kisim == null)
                    {
                        Cevap(BelgeSonucu, 2, String.Format("{0} nolu kısım tanımlı değil.", kisimNo));
                        return null;
                    }
                    int tutar = (int)Math.Round((long)kalem["price"] * (long)kalem["quantity"] / 1000m, MidpointRounding.AwayFromZero);
                    kisimToplami[kisimNo] = (kisimToplami.ContainsKey(kisimNo) ? kisimToplami[kisimNo] : 0) + tutar;
                    if (kisim.limit > 0 && kisimToplami[kisimNo] > kisim.limit)
                    {
                        Cevap(BelgeSonucu, 3, String.Format("{0} nolu kısım limiti ({1}) aşıldı.", kisimNo, Tutar(kisim.limit)));
                        return null;
                    }
                    toplam += tutar;
                    satirlar.Add(String.Format("{0,-24} {1} x {2} = {3}  %{4} {5}", (string)kalem["name"], ((long)kalem["quantity"] / 1000m).ToString("0.###", FSayi),
                        Tutar((int)kalem["price"]), Tutar(tutar), Tutar((int)kalem["taxPercent"]), kisim.name));
                }
                JToken ayar = ASepet["adjust"];
                if (ayar != null && ayar.Type == JTokenType.Object)
                {
                    int deger = (int?)ayar["value"] ?? 0;
                    bool artirim = ((int?)ayar["discountOrSurcharge"] ?? 0) == 1;
                    toplam += artirim ? deger : -deger;
                    satirlar.Add(String.Format("{0} {1}{2}", (string)ayar["description"], artirim ? "+" : "-", Tutar(deger)));
                }
                if (toplam <= 0)
                {
                    Cevap(BelgeSonucu, 4, "Belge tutarı sıfır veya eksi olamaz.");
                    return null;
                }
                int odenecek = AOdemeler.Sum(o => (int)o["amount"]);
                int nakit = AOdemeler.Where(o => (int)o["type"] == 1).Sum(o => (int)o["amount"]);
                if (AOdemeler.Count > 0 && odenecek < toplam)
                {
                    Cevap(BelgeSonucu, 5, String.Format("Ödemeler ({0}) belge toplamını ({1}) karşılamıyor.", Tutar(odenecek), Tutar(toplam)));
                    return null;
                }
                if (odenecek - toplam > nakit)
                {
                    Cevap(BelgeSonucu, 6, "Para üstü yalnız nakit ödemeden verilir.");
                    return null;
                }
                FBelge = new AcikBelge { SepetNo = (string)ASepet["basketID"], Toplam = toplam };
                Yaz(String.Format("=== {0} === FİŞ NO: {1}  Z NO: {2}", BelgeAdi(ABelgeTipi), FCihaz.receiptNo + 1, FCihaz.zNo), BelgeBilgileri(ASepet));
                Yaz(String.Join(Environment.NewLine, satirlar), String.Format("TOPLAM {0}", Tutar(toplam)));
                return FBelge;
            }
        }

        /// <summary>Takes one payment: a card waits for the customer and is refused over the card's limit; change comes from cash only.</summary>
        private bool OdemeAl(AcikBelge ABelge, JObject AOdeme)
        {
            int tip = (int?)AOdeme["type"] ?? 1;
            int tutar = (int?)AOdeme["amount"] ?? 0;
            if (tip == 3)
            {
                Thread.Sleep(FCihaz.cardWaitSeconds * 1000);
            }
            bool kapandi;
            lock (FKilit)
            {
                if (FBelge != ABelge || ABelge == null)
                {
                    return false;
                }
                bool paraUstu = tip != 1 && ABelge.Odenen + tutar > ABelge.Toplam;
                if ((tip == 3 && tutar > FCihaz.cardLimit) || paraUstu)
                {
                    Yaz(String.Format("{0} {1} REDDEDİLDİ", AOdeme["description"], Tutar(tutar)), "");
                    Cevap(FisBasildi, 8, paraUstu ? "Para üstü yalnız nakit ödemeden verilir." : "Kart ödemesi reddedildi: limit yetersiz.");
                    return false;
                }
                ABelge.Odenen += tutar;
                Yaz(String.Format("{0} ({1}) {2}{3}", AOdeme["description"], tip, Tutar(tutar),
                    (int?)AOdeme["operatorId"] > 0 ? " OPERATÖR " + AOdeme["operatorId"] : ""), "");
                kapandi = ABelge.Odenen >= ABelge.Toplam;
                if (kapandi)
                {
                    if (ABelge.Odenen > ABelge.Toplam)
                    {
                        Yaz(String.Format("PARA ÜSTÜ {0}", Tutar(ABelge.Odenen - ABelge.Toplam)), "");
                    }
                    FCihaz.receiptNo++;
                    Yaz(String.Format("*** FİŞ NO: {0} KAPANDI ***", FCihaz.receiptNo), "");
                    FBelge = null;
                    Kaydet();
                }
            }
            if (!kapandi)
            {
                Cevap(AdimTamam, 0, String.Format("Ödeme alındı, kalan {0}.", Tutar(ABelge.Toplam - ABelge.Odenen)));
                return true;
            }
            Cevap(FisBasildi, 0, "Fiş basıldı.");
            Cevap(BelgeSonucu, 0, String.Format("Fiş No: {0}", FCihaz.receiptNo));
            return true;
        }

        private static string BelgeAdi(int ABelgeTipi)
        {
            switch (ABelgeTipi)
            {
                case 9001: return "FATURA TAHSİLATI";
                case 9002: return "CARİ TAHSİLAT";
                case 9005: return "FATURA";
                case 9006: return "E-FATURA";
                case 9007: return "E-ARŞİV FATURA";
                default: return "SATIŞ FİŞİ";
            }
        }

        private static string BelgeBilgileri(JObject ASepet)
        {
            List<string> bilgi = new List<string>();
            foreach (string alan in new[] { "customerInfo", "infoReceiptInfo" })
            {
                if (ASepet[alan] is JObject nesne)
                {
                    bilgi.AddRange(nesne.Properties().Where(p => p.Value.Type == JTokenType.String).Select(p => p.Name + ": " + p.Value));
                }
            }
            if ((bool?)ASepet["isWayBill"] == true)
            {
                bilgi.Add("İRSALİYE YERİNE GEÇER");
            }
            if ((string)ASepet["note"] != null)
            {
                bilgi.Add("NOT: " + ASepet["note"]);
            }
            return String.Join(Environment.NewLine, bilgi);
        }

        private static string Tutar(int AKurus)
        {
            return (AKurus / 100m).ToString("0.00", FSayi);
        }

        private void Yaz(string ASatir1, string ASatir2)
        {
            File.AppendAllText(FCiktiDosyasi, String.Concat(new[] { ASatir1, ASatir2 }.Where(s => s != "").Select(s => s + Environment.NewLine)));
        }

        private void Kaydet()
        {
            File.WriteAllText(FCihazDosyasi, JsonConvert.SerializeObject(FCihaz, Formatting.Indented));
        }

        private void Cevap(int ATip, int ADurum, string AMesaj)
        {
            SerialInCallback cb = FSeriCallback;
            if (cb != null)
            {
                cb(ATip, JsonConvert.SerializeObject(new { status = ADurum, message = AMesaj }));
            }
        }
    }
}
