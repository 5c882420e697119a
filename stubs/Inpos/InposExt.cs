// Stand-in for the Inpos device SDK and its fiscal device (the maker's library and device can't be had), written from the call sites of 003_SolbeRix and 004_inPosM120.
// It keeps the device in this process: state, the open receipt with its items and payments, totals computed from them,
// receipt and Z numbers counting up (kept in okc-cihaz.dat beside the exe), refusals as error codes with a detail, and
// what the device prints appended to okc-printout.txt beside the exe. The device reaches the PC at pcIp, so a pcIp
// that is not an address of this machine is a connection error.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Inpos
{
    /// <summary>
    /// Simulates the fiscal device behind one lock. Every call other than Initialize, Close,
    /// ErrorDetail and FromUnixTime first clears the error detail, and returns a communication
    /// error until Initialize has succeeded. A sale runs StartSale or StartSaleWithInvoice, then
    /// adds items while nothing is paid yet, then calls AddPayment until the paid sum reaches the
    /// total. A plain receipt closes on that payment and adds its totals to the day; an invoice
    /// receipt waits for EndSaleWithInvoice. Once EcrState finds 24 hours since the last Z report,
    /// new sales are refused until ZReport, which is refused while a receipt is open and restarts
    /// receipt numbering.
    /// </summary>
    public static class InposExt
    {
        private class Receipt
        {
            public uint receiptNo;
            public uint zNo;
            public bool invoice;
            public InposEcrSaleTotals totals;
        }

        // Device tables: VAT rate (percent) of sections 1..8, and the receipt limit in hundredths.
        private static readonly int[] SectionVatRates = { 1, 10, 20, 0, 1, 10, 20, 20 };
        private const ulong ReceiptLimit = 690000;

        private static readonly object Sync = new object();
        private static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
        private static bool connected;
        private static bool loaded;
        private static string serialNo = "";
        private static InposEcrState state = InposEcrState.ready;
        private static InposExtErrorDetail lastDetail = InposExtErrorDetail.noError;
        private static uint lastReceiptNo;
        private static uint lastZNo;
        private static int lastZTime;
        // Day totals since the last Z report: receipts, cancelled receipts, total, VAT, cash, card, other payments.
        private static ulong[] day = new ulong[7];
        private static Receipt current;
        private static readonly List<Receipt> receipts = new List<Receipt>();

        public static InposExtError Initialize(uint appNo, string serialNo, string pcIp, ushort port, uint timeout)
        {
            lock (Sync)
            {
                lastDetail = InposExtErrorDetail.noError;
                connected = false;
                if (string.IsNullOrEmpty(serialNo))
                    return Refuse(InposExtError.InposExtErrMissingData, InposExtErrorDetail.emptySerialNo);
                if (string.IsNullOrEmpty(pcIp))
                    return Refuse(InposExtError.InposExtErrMissingData, InposExtErrorDetail.emptyIpAddress);
                IPAddress address;
                if (!IPAddress.TryParse(pcIp, out address) || address.Equals(IPAddress.Any))
                    return Refuse(InposExtError.InposExtErrInvalidArgument, InposExtErrorDetail.invalidIpAddress);
                if (port == 0)
                    return Refuse(InposExtError.InposExtErrInvalidArgument, InposExtErrorDetail.invalidPort);
                if (!IsAddressOfThisMachine(address))
                    return InposExtError.InposExtErrCommError;
                Load();
                InposExt.serialNo = serialNo;
                connected = true;
                return InposExtError.InposExtErrSuccess;
            }
        }

        public static InposExtError Close()
        {
            lock (Sync)
            {
                connected = false;
                return InposExtError.InposExtErrSuccess;
            }
        }

        public static InposExtError EcrSerialNo(ref string serial)
        {
            lock (Sync)
            {
                if (!Begin())
                    return InposExtError.InposExtErrCommError;
                serial = serialNo;
                return InposExtError.InposExtErrSuccess;
            }
        }

        public static InposExtErrorDetail ErrorDetail()
        {
            lock (Sync)
                return lastDetail;
        }

        // The paper sensor: the paper is out while a file okc-kagit-yok stands beside the exe.
        public static InposExtError CheckPrinterPaper(uint timeout)
        {
            lock (Sync)
            {
                if (!Begin())
                    return InposExtError.InposExtErrCommError;
                return File.Exists(Path.Combine(Folder, "okc-kagit-yok")) ? InposExtError.InposExtErrNoPaper : InposExtError.InposExtErrSuccess;
            }
        }

        public static InposExtError LastZDateTime(uint timeout, ref int unixSeconds)
        {
            lock (Sync)
            {
                if (!Begin())
                    return InposExtError.InposExtErrCommError;
                unixSeconds = lastZTime;
                return InposExtError.InposExtErrSuccess;
            }
        }

        public static InposExtError EcrDateTime(uint timeout, ref int unixSeconds)
        {
            lock (Sync)
            {
                if (!Begin())
                    return InposExtError.InposExtErrCommError;
                unixSeconds = Now();
                return InposExtError.InposExtErrSuccess;
            }
        }

        public static DateTime FromUnixTime(int unixSeconds)
        {
            return DateTimeOffset.FromUnixTimeSeconds(unixSeconds).LocalDateTime;
        }

        public static InposExtError SaleLimit(uint timeout, ref ulong limit)
        {
            lock (Sync)
            {
                if (!Begin())
                    return InposExtError.InposExtErrCommError;
                limit = ReceiptLimit;
                return InposExtError.InposExtErrSuccess;
            }
        }

        public static InposExtError Login(uint timeout)
        {
            lock (Sync)
            {
                return Begin() ? InposExtError.InposExtErrSuccess : InposExtError.InposExtErrCommError;
            }
        }

        public static InposExtError EcrState(uint timeout, out InposEcrState ecrState)
        {
            lock (Sync)
            {
                ecrState = InposEcrState.none;
                if (!Begin())
                    return InposExtError.InposExtErrCommError;
                if (state == InposEcrState.ready && Now() - lastZTime >= 24 * 3600)
                    state = InposEcrState.zReportRequired;
                ecrState = state;
                return InposExtError.InposExtErrSuccess;
            }
        }

        public static InposExtError ZReport()
        {
            lock (Sync)
            {
                if (!Begin())
                    return InposExtError.InposExtErrCommError;
                if (current != null)
                    return InposExtError.InposExtErrActiveState;
                lastZNo++;
                lastReceiptNo = 0;
                lastZTime = Now();
                state = InposEcrState.ready;
                Print("Z RAPORU  Z NO: " + lastZNo.ToString("0000") + "  " + DateTime.Now.ToString("dd.MM.yyyy HH:mm"),
                    "FİŞ SAYISI: " + day[0] + "  İPTAL: " + day[1],
                    "TOPLAM: *" + Amount(day[2]) + "  KDV: *" + Amount(day[3]),
                    "NAKİT: *" + Amount(day[4]) + "  KREDİ KARTI: *" + Amount(day[5]) + "  DİĞER: *" + Amount(day[6]),
                    "");
                day = new ulong[7];
                Save();
                return InposExtError.InposExtErrSuccess;
            }
        }

        public static InposExtError StartSale(uint timeout)
        {
            lock (Sync)
                return Start(false);
        }

        public static InposExtError StartSaleWithInvoice(uint timeout)
        {
            lock (Sync)
                return Start(true);
        }

        public static InposExtError CancelSale(uint timeout)
        {
            lock (Sync)
            {
                if (!Begin())
                    return InposExtError.InposExtErrCommError;
                if (current == null)
                    return Refuse(InposExtError.InposExtErrInvalidOperation, InposExtErrorDetail.noError);
                current.totals = default(InposEcrSaleTotals);
                Print("*** FİŞ İPTAL ***", "");
                current = null;
                state = InposEcrState.ready;
                day[1]++;
                Save();
                return InposExtError.InposExtErrSuccess;
            }
        }

        public static InposExtError SaleState(uint timeout, out InposEcrSaleState saleState, ref InposEcrSaleTotals totals, ref InposSaleReceipt receipt)
        {
            lock (Sync)
            {
                saleState = InposEcrSaleState.idle;
                if (!Begin())
                    return InposExtError.InposExtErrCommError;
                receipt.receiptNo = lastReceiptNo;
                receipt.zNo = lastZNo + 1;
                if (current == null)
                {
                    totals = default(InposEcrSaleTotals);
                    return InposExtError.InposExtErrSuccess;
                }
                saleState = Paid(current) ? InposEcrSaleState.waitingCompletion : InposEcrSaleState.inSale;
                totals = current.totals;
                return InposExtError.InposExtErrSuccess;
            }
        }

        public static InposExtError ReceiptData(uint timeout, ref InposSaleReceipt receipt, ref InposEcrSaleTotals totals)
        {
            lock (Sync)
            {
                if (!Begin())
                    return InposExtError.InposExtErrCommError;
                Receipt found = null;
                foreach (Receipt r in receipts)
                    if (receipt.receiptNo == 0 ? r.receiptNo == lastReceiptNo && r.zNo == lastZNo + 1
                        : r.receiptNo == receipt.receiptNo && (receipt.zNo == 0 || r.zNo == receipt.zNo))
                        found = r;
                if (found == null)
                    return Refuse(InposExtError.InposExtErrInvalidArgument, InposExtErrorDetail.invalidReceiptNo);
                receipt.receiptNo = found.receiptNo;
                receipt.zNo = found.zNo;
                totals = found.totals;
                return InposExtError.InposExtErrSuccess;
            }
        }

        public static InposExtError AddSaleItem(uint timeout, ref InposEcrSaleItem item, ref InposEcrSaleTotals totals)
        {
            lock (Sync)
                return AddItems(new[] { item }, 1, ref totals);
        }

        public static InposExtError AddMultipleSaleItems(uint timeout, ref InposEcrMultipleSaleItems items, ref InposEcrSaleTotals totals)
        {
            lock (Sync)
            {
                if (items.items == null || items.count < 1 || items.count > InposEcrMultipleSaleItems.MaxItems)
                {
                    if (!Begin())
                        return InposExtError.InposExtErrCommError;
                    return Refuse(InposExtError.InposExtErrInvalidArgument, InposExtErrorDetail.invalidSaleItemCount);
                }
                return AddItems(items.items, items.count, ref totals);
            }
        }

        public static InposExtError AddPayment(PaymentType type, ulong amount)
        {
            lock (Sync)
            {
                if (!Begin())
                    return InposExtError.InposExtErrCommError;
                if (current == null || current.totals.itemCount == 0 || Paid(current))
                    return Refuse(InposExtError.InposExtErrInvalidSaleState, InposExtErrorDetail.noError);
                ulong remaining = current.totals.totalAmount - current.totals.amountToPay;
                if (amount == 0 || (type != PaymentType.cash && amount > remaining))
                    return Refuse(InposExtError.InposExtErrInvalidArgument, InposExtErrorDetail.invalidPaymentAmount);
                if (current.totals.amountToPay == 0)
                    Print("TOPLAM *" + Amount(current.totals.totalAmount) + "  KDV *" + Amount(current.totals.totalVat));
                ulong taken = Math.Min(amount, remaining);
                if (type == PaymentType.cash)
                    current.totals.cashPaymentAmount += taken;
                else if (type == PaymentType.creditCard)
                    current.totals.creditCardPaymentAmount += taken;
                current.totals.amountToPay += taken;
                Print((type == PaymentType.cash ? "NAKİT" : type == PaymentType.creditCard ? "KREDİ KARTI" : "ÖDEME (" + (int)type + ")") + " *" + Amount(amount));
                if (amount > taken)
                    Print("PARA ÜSTÜ *" + Amount(amount - taken));
                if (Paid(current) && !current.invoice)
                    Finish("");
                return InposExtError.InposExtErrSuccess;
            }
        }

        public static InposExtError EndSaleWithInvoice(ref InposInvoiceData invoice)
        {
            lock (Sync)
            {
                if (!Begin())
                    return InposExtError.InposExtErrCommError;
                if (current == null || !current.invoice || !Paid(current))
                    return Refuse(InposExtError.InposExtErrInvalidSaleState, InposExtErrorDetail.noError);
                if (invoice.invoiceType < InvoiceType.invoice || invoice.invoiceType > InvoiceType.eArchive)
                    return Refuse(InposExtError.InposExtErrInvalidArgument, InposExtErrorDetail.invalidInvoiceType);
                if (invoice.noType != CustomerNoType.citizenNo && invoice.noType != CustomerNoType.taxNo)
                    return Refuse(InposExtError.InposExtErrInvalidArgument, InposExtErrorDetail.invalidCustomerType);
                string no = invoice.customerNo ?? "";
                bool digits = no.Length > 0 && no.TrimStart('0', '1', '2', '3', '4', '5', '6', '7', '8', '9') == "";
                if (invoice.noType == CustomerNoType.citizenNo && (!digits || no.Length != 11))
                    return Refuse(InposExtError.InposExtErrInvalidArgument, InposExtErrorDetail.invalidCustomerId);
                if (invoice.noType == CustomerNoType.taxNo && (!digits || no.Length != 10))
                    return Refuse(InposExtError.InposExtErrInvalidArgument, InposExtErrorDetail.invalidCustomerTaxNo);
                if (invoice.slipCount < 1)
                    return Refuse(InposExtError.InposExtErrInvalidArgument, InposExtErrorDetail.invalidSlipCount);
                if (invoice.invoiceType == InvoiceType.invoice && string.IsNullOrEmpty(invoice.invoiceNo))
                    return Refuse(InposExtError.InposExtErrInvalidArgument, InposExtErrorDetail.invalidInvoiceNo);
                Finish((invoice.invoiceType == InvoiceType.invoice ? "FATURA NO: " + invoice.invoiceNo
                        : invoice.invoiceType == InvoiceType.eInvoice ? "E-FATURA" : "E-ARŞİV FATURA")
                    + "  " + (invoice.noType == CustomerNoType.taxNo ? "VKN: " : "TCKN: ") + no
                    + "  SLİP: " + invoice.slipCount + (invoice.printDeliveryNote != 0 ? "  İRSALİYELİ" : ""));
                return InposExtError.InposExtErrSuccess;
            }
        }

        // The keys are the device's own; here they can be locked and unlocked whenever the device is reached.
        public static InposExtError BlockEcrKeys()
        {
            lock (Sync)
                return Begin() ? InposExtError.InposExtErrSuccess : InposExtError.InposExtErrCommError;
        }

        public static InposExtError UnblockEcrKeys()
        {
            lock (Sync)
                return Begin() ? InposExtError.InposExtErrSuccess : InposExtError.InposExtErrCommError;
        }

        private static InposExtError Start(bool invoice)
        {
            if (!Begin())
                return InposExtError.InposExtErrCommError;
            if (current != null)
                return Refuse(InposExtError.InposExtErrActiveState, InposExtErrorDetail.noError);
            if (state != InposEcrState.ready)
                return Refuse(InposExtError.InposExtErrInvalidOperation, InposExtErrorDetail.noError);
            lastReceiptNo++;
            current = new Receipt { receiptNo = lastReceiptNo, zNo = lastZNo + 1, invoice = invoice };
            receipts.Add(current);
            state = invoice ? InposEcrState.invoiceSale : InposEcrState.sale;
            Save();
            Print("SERİ NO: " + serialNo + "  " + DateTime.Now.ToString("dd.MM.yyyy HH:mm"),
                (invoice ? "FATURA BİLGİ FİŞİ" : "FİŞ") + " NO: " + current.receiptNo.ToString("0000") + "  Z NO: " + current.zNo.ToString("0000"));
            return InposExtError.InposExtErrSuccess;
        }

        // Items are checked first and added all together, or none of them.
        private static InposExtError AddItems(InposEcrSaleItem[] items, int count, ref InposEcrSaleTotals totals)
        {
            if (!Begin())
                return InposExtError.InposExtErrCommError;
            if (current == null || current.totals.amountToPay > 0)
                return Refuse(InposExtError.InposExtErrInvalidSaleState, InposExtErrorDetail.noError);
            ulong[] grosses = new ulong[count];
            ulong[] amounts = new ulong[count];
            for (int i = 0; i < count; i++)
            {
                InposEcrSaleItem item = items[i];
                if (string.IsNullOrEmpty(item.name))
                    return Refuse(InposExtError.InposExtErrInvalidArgument, InposExtErrorDetail.noError);
                if (item.section < 1 || item.section > SectionVatRates.Length)
                    return Refuse(InposExtError.InposExtErrInvalidArgument, InposExtErrorDetail.invalidSection);
                if (item.unitPrice == 0 || item.multiplier == 0)
                    return Refuse(InposExtError.InposExtErrInvalidArgument, InposExtErrorDetail.invalidUnitPrice);
                if (item.discountRate < 0 || item.discountRate > 100)
                    return Refuse(InposExtError.InposExtErrInvalidArgument, InposExtErrorDetail.invalidDiscountRate);
                ulong gross = (item.unitPrice * item.multiplier + 500) / 1000;
                ulong discount = item.discountAmount + gross * (ulong)item.discountRate / 100;
                if (discount >= gross)
                    return Refuse(InposExtError.InposExtErrInvalidArgument, InposExtErrorDetail.invalidDiscountAmount);
                grosses[i] = gross;
                amounts[i] = gross - discount;
            }
            for (int i = 0; i < count; i++)
            {
                InposEcrSaleItem item = items[i];
                int rate = SectionVatRates[item.section - 1];
                current.totals.totalAmount += amounts[i];
                current.totals.totalVat += (amounts[i] * (ulong)rate + (ulong)(50 + rate / 2)) / (ulong)(100 + rate);
                current.totals.itemCount++;
                Print(item.name, "  " + Quantity(item.multiplier) + " (birim " + (int)item.unit + ") x " + Amount(item.unitPrice) + "   KISIM " + item.section + " %" + rate + "   *" + Amount(grosses[i]));
                if (grosses[i] > amounts[i])
                    Print("  İNDİRİM   -" + Amount(grosses[i] - amounts[i]));
            }
            totals = current.totals;
            return InposExtError.InposExtErrSuccess;
        }

        private static bool Paid(Receipt r)
        {
            return r.totals.itemCount > 0 && r.totals.amountToPay >= r.totals.totalAmount;
        }

        private static void Finish(string invoiceLine)
        {
            if (invoiceLine != "")
                Print(invoiceLine);
            Print("*** " + (current.invoice ? "FATURA" : "FİŞ") + " " + current.receiptNo.ToString("0000") + " KAPANDI ***", "");
            InposEcrSaleTotals t = current.totals;
            day[0]++;
            day[2] += t.totalAmount;
            day[3] += t.totalVat;
            day[4] += t.cashPaymentAmount;
            day[5] += t.creditCardPaymentAmount;
            day[6] += t.amountToPay - t.cashPaymentAmount - t.creditCardPaymentAmount;
            current = null;
            state = InposEcrState.ready;
            Save();
        }

        // Every device call but ErrorDetail starts with no detail and needs a connection.
        private static bool Begin()
        {
            lastDetail = InposExtErrorDetail.noError;
            return connected;
        }

        private static InposExtError Refuse(InposExtError error, InposExtErrorDetail detail)
        {
            lastDetail = detail;
            return error;
        }

        private static bool IsAddressOfThisMachine(IPAddress address)
        {
            if (IPAddress.IsLoopback(address))
                return true;
            try
            {
                using (Socket socket = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp))
                    socket.Bind(new IPEndPoint(address, 0));
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private static int Now()
        {
            return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        private static string Amount(ulong hundredths)
        {
            return (hundredths / 100).ToString(CultureInfo.InvariantCulture) + "," + (hundredths % 100).ToString("00", CultureInfo.InvariantCulture);
        }

        private static string Quantity(uint thousandths)
        {
            return (thousandths / 1000).ToString(CultureInfo.InvariantCulture) + "," + (thousandths % 1000).ToString("000", CultureInfo.InvariantCulture);
        }

        private static void Print(params string[] lines)
        {
            File.AppendAllText(Path.Combine(Folder, "okc-printout.txt"), string.Join(Environment.NewLine, lines) + Environment.NewLine, new UTF8Encoding(false));
        }

        // The device's memory: the last receipt and Z numbers, the time of the last Z report and the day totals.
        // A new device had its last Z report an hour ago.
        private static void Load()
        {
            if (loaded)
                return;
            loaded = true;
            lastZTime = Now() - 3600;
            string file = Path.Combine(Folder, "okc-cihaz.dat");
            if (!File.Exists(file))
                return;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] kv = line.Split('=');
                if (kv.Length != 2)
                    continue;
                if (kv[0] == "FISNO")
                    uint.TryParse(kv[1], out lastReceiptNo);
                else if (kv[0] == "ZNO")
                    uint.TryParse(kv[1], out lastZNo);
                else if (kv[0] == "SONZ")
                    int.TryParse(kv[1], out lastZTime);
                else if (kv[0] == "GUN")
                {
                    string[] v = kv[1].Split(';');
                    for (int i = 0; i < day.Length && i < v.Length; i++)
                        ulong.TryParse(v[i], out day[i]);
                }
            }
        }

        private static void Save()
        {
            File.WriteAllText(Path.Combine(Folder, "okc-cihaz.dat"),
                "FISNO=" + lastReceiptNo + Environment.NewLine + "ZNO=" + lastZNo + Environment.NewLine + "SONZ=" + lastZTime + Environment.NewLine
                + "GUN=" + string.Join(";", day) + Environment.NewLine);
        }
    }
}
