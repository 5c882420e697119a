// Stand-in for the Inpos device SDK (the maker's library and device can't be had): the types, written from the call sites of 003_SolbeRix and 004_inPosM120.
using System;

namespace Inpos
{
    // Result of every call. 003 and 004 name the same codes differently, so both names stand.
    public enum InposExtError
    {
        noError = 0,
        InposExtErrSuccess = 0,
        connectionError = 2,
        InposExtErrCommError = 2,
        InposExtErrMissingData = 3,
        InposExtErrInvalidArgument = 4,
        InposExtErrActiveState = 6,
        InposExtErrInvalidSaleState = 7,
        InposExtErrInvalidOperation = 8,
        InposExtErrNoPaper = 9
    }

    // Detail of the last refused call (numbers as the programs' message tables read them).
    public enum InposExtErrorDetail
    {
        noError = 0,
        emptySerialNo = 2,
        emptyIpAddress = 3,
        invalidIpAddress = 22,
        invalidPort = 23,
        invalidCustomerId = 24,
        invalidCustomerTaxNo = 25,
        invalidUnitPrice = 26,
        invalidSection = 27,
        invalidDiscountRate = 28,
        invalidDiscountAmount = 29,
        invalidSaleItemCount = 31,
        invalidInvoiceType = 32,
        invalidCustomerType = 33,
        invalidSlipCount = 34,
        invalidInvoiceNo = 35,
        invalidReceiptNo = 36,
        invalidPaymentAmount = 39
    }

    public enum InposEcrState
    {
        ready = 1,
        none = 3,
        sale = 5,
        invoiceSale = 6,
        zReportRequired = 9
    }

    public enum InposEcrSaleState
    {
        idle = 0,
        inSale = 1,
        waitingCompletion = 6
    }

    public enum PaymentType
    {
        creditCard = 0,
        cash = 1
    }

    public enum Unit
    {
    }

    public enum InvoiceType
    {
        invoice = 0,
        eInvoice = 1,
        eArchive = 2
    }

    public enum CustomerNoType
    {
        citizenNo = 0,
        taxNo = 1
    }

    public struct InposSaleReceipt
    {
        public uint receiptNo;
        public uint zNo;

        public InposSaleReceipt(uint receiptNo, uint zNo, uint reserved1, uint reserved2)
        {
            this.receiptNo = receiptNo;
            this.zNo = zNo;
        }
    }

    // Amounts in hundredths.
    public struct InposEcrSaleTotals
    {
        public ulong totalAmount;
        public ulong totalVat;
        public ulong amountToPay;
        public ulong cashPaymentAmount;
        public ulong creditCardPaymentAmount;
        public uint itemCount;
    }

    // unitPrice and discountAmount in hundredths, multiplier in thousandths, discountRate in percent.
    public struct InposEcrSaleItem
    {
        public string name;
        public ulong unitPrice;
        public uint multiplier;
        public int discountRate;
        public ulong discountAmount;
        public byte section;
        public Unit unit;
    }

    public struct InposEcrMultipleSaleItems
    {
        internal const int MaxItems = 10;
        public ushort count;
        public InposEcrSaleItem[] items;

        public InposEcrMultipleSaleItems(ushort count)
        {
            this.count = count;
            items = new InposEcrSaleItem[MaxItems];
        }
    }

    public struct InposInvoiceData
    {
        public InvoiceType invoiceType;
        public CustomerNoType noType;
        public uint slipCount;
        public uint printDeliveryNote;
        public string invoiceNo;
        public string customerNo;
    }
}
