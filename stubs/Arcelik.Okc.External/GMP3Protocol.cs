// Stand-in for the device SDK and its device (not the maker's library), written from 008_EvreTec's call sites:
// a plug-in service that registers a terminal and a serial port (any port name is accepted, none is opened),
// and one fiscal cash register behind it that keeps its receipts, tables, cashiers and Z reports in memory
// and appends what it prints to okc-printout.txt beside the exe.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Arcelik.Okc.External
{
    public class GMP3Protocol
    {
        private static readonly object Kilit = new object();
        private static readonly HashSet<string> Terminaller = new HashSet<string>();
        private static string SeriPort = "";
        private static bool ServisCalisiyor;
        private static readonly Okc Cihaz = new Okc();
        private static ARStatus SonDurum;

        private readonly string FSeriNo;

        public GMP3Protocol(string serial)
        {
            FSeriNo = serial;
        }

        public static ARStatus addDevice(string serial)
        {
            lock (Kilit)
            {
                if (string.IsNullOrEmpty(serial)) return ARStatus.TERMINAL_NO_NULL;
                if (serial.Length != 12) return ARStatus.TERMINAL_NO_LENGTH;
                if (!serial.Take(2).All(char.IsLetter) || !serial.Skip(2).All(char.IsDigit)) return ARStatus.TERMINAL_NO_FORMAT;
                Terminaller.Add(serial);
                return ARStatus.STATUS_SUCCESS;
            }
        }

        public static ARStatus addSerialPort(string port)
        {
            lock (Kilit)
            {
                if (string.IsNullOrEmpty(port)) return ARStatus.SERIAL_PORT_NULL;
                SeriPort = port;
                return ARStatus.STATUS_SUCCESS;
            }
        }

        public static ARStatus startService()
        {
            lock (Kilit)
            {
                if (Terminaller.Count == 0 || SeriPort == "") return ARStatus.SERVICE_NOT_READY;
                ServisCalisiyor = true;
                return ARStatus.STATUS_SUCCESS;
            }
        }

        public static bool isDevicePaired(string serial)
        {
            lock (Kilit)
                return ServisCalisiyor && Terminaller.Contains(serial);
        }

        public ARStatus getNETLibVersion(out string version)
        {
            version = typeof(GMP3Protocol).Assembly.GetName().Version.ToString();
            return ARStatus.STATUS_SUCCESS;
        }

        public ARStatus waitForDevicePaired(int seconds)
        {
            return isDevicePaired(FSeriNo) ? ARStatus.STATUS_SUCCESS : ARStatus.DEVICE_NOT_PAIRED;
        }

        public string strerror(ARStatus status)
        {
            return Okc.Metin(status);
        }

        public string getLastError()
        {
            return Okc.Metin(SonDurum);
        }

        public DeviceStatus getDeviceStatus()
        {
            lock (Kilit)
            {
                if (!Terminaller.Contains(FSeriNo)) return DeviceStatus.NOT_REGISTERED;
                return ServisCalisiyor ? DeviceStatus.PAIRED : DeviceStatus.NO_CONNECTION;
            }
        }

        // Every device call goes through here: the terminal must be paired, and the device answers under one lock.
        private ARStatus Cagir(Func<ARStatus> islem)
        {
            lock (Kilit)
            {
                SonDurum = !ServisCalisiyor ? ARStatus.SERVICE_NOT_READY
                    : !Terminaller.Contains(FSeriNo) ? ARStatus.DEVICE_NOT_PAIRED
                    : islem();
                return SonDurum;
            }
        }

        public ARStatus queryReceiptStatus(int receiptId, out ReceiptStatus status)
        {
            ReceiptStatus s = new ReceiptStatus();
            ARStatus r = Cagir(() => Cihaz.FisDurumu(receiptId, out s.statusCode));
            status = s;
            return r;
        }

        public ARStatus receiptSubtotal(int receiptId, out double total, SubtotalType type)
        {
            double t = 0;
            ARStatus r = Cagir(() => Cihaz.Kalan(receiptId, out t));
            total = t;
            return r;
        }

        public ARStatus closeLcdInfoScreen() { return Cagir(() => Cihaz.EkranKapat()); }

        public int beginSaleReceipt()
        {
            int id = 0;
            ARStatus r = Cagir(() => Cihaz.FisBaslat(out id));
            return r == ARStatus.STATUS_SUCCESS ? id : (int)r;
        }

        public ARStatus billInfoReceipt(string taxNo, string serie, int no)
        {
            return Cagir(() => Cihaz.FaturaBilgisi(1, taxNo, serie, no, dispatchSelection.STATUS_IS_NOT_EINVOICE));
        }

        public ARStatus e_BillInfoReceipt(string taxNo, dispatchSelection dispatch)
        {
            return Cagir(() => Cihaz.FaturaBilgisi(2, taxNo, "", 1, dispatch));
        }

        public ARStatus e_ArchiveInfoReceipt(string taxNo, dispatchSelection dispatch)
        {
            return Cagir(() => Cihaz.FaturaBilgisi(3, taxNo, "", 1, dispatch));
        }

        public ARStatus createBasket(int receiptId) { return Cagir(() => Cihaz.SepetBosalt(receiptId)); }
        public ARStatus clearBasket(int receiptId) { return Cagir(() => Cihaz.SepetBosalt(receiptId)); }
        public ARStatus destroyBasket(int receiptId) { return Cagir(() => Cihaz.SepetBosalt(receiptId)); }
        public ARStatus addItem2Basket(int receiptId, Item item) { return Cagir(() => Cihaz.SepeteEkle(receiptId, item)); }
        public ARStatus printProductItems(int receiptId) { return Cagir(() => Cihaz.SepetiYazdir(receiptId)); }
        public ARStatus printProductItem(Item item) { return Cagir(() => Cihaz.KalemYazdir(new[] { item })); }

        public ARStatus receiptAdjustment(string descr, AdjustmentMode mode, AdjustmentType type, double amount, int receiptId)
        {
            return Cagir(() => Cihaz.Duzeltme(descr, (int)type, amount, receiptId));
        }

        public ARStatus paymentItem(string descr, PaymentType type, CurrencyID currency, int receiptId, double amount, BankOperatorId bankOperator)
        {
            return Cagir(() => Cihaz.Odeme(descr, (int)type, receiptId, amount));
        }

        public ARStatus getReceiptNo(int receiptId, out int receiptNo)
        {
            int no = 0;
            ARStatus r = Cagir(() => Cihaz.FisNo(receiptId, out no));
            receiptNo = no;
            return r;
        }

        public ARStatus getSaleReceiptDetails(int receiptId, out SaleReceiptDetails details)
        {
            SaleReceiptDetails d = new SaleReceiptDetails();
            ARStatus r = Cagir(() => Cihaz.FisDetayi(receiptId, d));
            details = d;
            return r;
        }

        public ARStatus openDrawer() { return Cagir(() => Cihaz.CekmeceAc()); }
        public ARStatus loginCashier(int id, string password) { return Cagir(() => Cihaz.KasiyerGirisi(id, password)); }
        public ARStatus loginAdmin(int password) { return Cagir(() => Cihaz.YoneticiGirisi(password)); }

        public ARStatus getActiveCashier(ref CashierInfo info)
        {
            CashierInfo c = info;
            ARStatus r = Cagir(() => Cihaz.AktifKasiyer(ref c));
            info = c;
            return r;
        }

        public ARStatus printDailyXReport() { return Cagir(() => Cihaz.XRaporu()); }
        public ARStatus printDailyZReport() { return Cagir(() => Cihaz.ZRaporu()); }

        public ARStatus printPastFiscalReportBetweenDates(FiscalReportDate start, FiscalReportDate end)
        {
            return Cagir(() => Cihaz.MaliRaporTarih(start, end));
        }

        public ARStatus printPastFiscalReportBetweenZNo(int startZ, int endZ)
        {
            return Cagir(() => Cihaz.MaliRaporZNo(startZ, endZ));
        }

        public ARStatus printReceiptVoid() { return Cagir(() => Cihaz.FisIptal()); }

        public ARStatus getSectionsTable(ref SectionsTable table)
        {
            SectionsTable t = table;
            ARStatus r = Cagir(() => Cihaz.KisimTablosu(ref t));
            table = t;
            return r;
        }

        public ARStatus setSectionTable(string name, SectionID section, double price, int vatId, double limit)
        {
            return Cagir(() => Cihaz.KisimTanimla(name, (int)section, price, vatId, limit));
        }

        public ARStatus getVATsTable(ref VatsTable table)
        {
            VatsTable t = table;
            ARStatus r = Cagir(() => Cihaz.KdvTablosu(ref t));
            table = t;
            return r;
        }

        public ARStatus setVATTable(VatID vatId, double rate) { return Cagir(() => Cihaz.KdvTanimla((int)vatId, rate)); }

        public ARStatus getReceiptLimit(ref double limit)
        {
            double l = 0;
            ARStatus r = Cagir(() => { l = (double)Cihaz.FisLimiti; return ARStatus.STATUS_SUCCESS; });
            limit = l;
            return r;
        }
    }

    /// <summary>
    /// The program passes the receipt status and the subtotal with out at some call sites and with ref at others;
    /// these take the ref form.
    /// </summary>
    public static class GMP3ProtocolRef
    {
        public static ARStatus queryReceiptStatus(this GMP3Protocol controller, int receiptId, ref ReceiptStatus status)
        {
            return controller.queryReceiptStatus(receiptId, out status);
        }

        public static ARStatus receiptSubtotal(this GMP3Protocol controller, int receiptId, ref double total, SubtotalType type)
        {
            return controller.receiptSubtotal(receiptId, out total, type);
        }
    }
}
