// Stand-in for the device SDK and its device (not the maker's library): the types 008_EvreTec's calls use, written from its call sites.
namespace Arcelik.Okc.External
{
    public enum ARStatus
    {
        STATUS_SUCCESS = 0,
        SEQUENCE_ERROR = -4,
        INVALID_PARAMETER = -5,
        RECEIPT_LIMIT_EXCEEDED = -40,
        SECTION_LIMIT_EXCEEDED = -41,
        SECTION_NOT_DEFINED = -42,
        VAT_NOT_DEFINED = -43,
        PAYMENT_OVER_TOTAL = -45,
        BASKET_FULL = -46,
        VOID_AFTER_PAYMENT = -48,
        NO_RECORDS = -60,
        Z_MORE_THAN_ONCE_TODAY = -81,
        CASHIER_LOGIN_REQUIRED = -85,
        ADMIN_LOGIN_REQUIRED = -86,
        WRONG_PASSWORD = -89,
        SERVICE_NOT_READY = -1002,
        TERMINAL_NO_NULL = -1020,
        TERMINAL_NO_LENGTH = -1021,
        TERMINAL_NO_FORMAT = -1022,
        SERIAL_PORT_NULL = -1030,
        ITEM_NAME_LENGTH = -1040,
        SECTION_INVALID = -1041,
        TAX_NO_LENGTH = -1050,
        INVOICE_SERIE_LENGTH = -1051,
        DEVICE_NOT_PAIRED = -1060,
        INVOICE_NO_INVALID = -1070,
        INVALID_RECEIPT_OR_Z_NO = -1102,
        PAYMENT_IN_PROGRESS = -1103,
        BARCODE_LENGTH = -1104
    }

    public enum DeviceStatus
    {
        NO_CONNECTION = 1,
        CONNECTED = 2,
        PAIRED = 4,
        NOT_REGISTERED = 5
    }

    public enum dispatchSelection
    {
        STATUS_IS_NOT_EINVOICE,
        STATUS_IS_EINVOICE,
        STATUS_IS_EARCHIVE
    }

    public enum SubtotalType
    {
        RECEIPT_TOTAL,
        RECEIPT_SUBTOTAL_NO_UNPAID
    }

    // Used by the program only through int casts.
    public enum SectionID { }
    public enum VatID { }
    public enum PaymentType { }
    public enum CurrencyID { }
    public enum BankOperatorId { }
    public enum AdjustmentMode { }
    public enum AdjustmentType { }

    public struct ReceiptStatus
    {
        public int statusCode;
    }

    public struct CashierInfo
    {
        public int id;
        public string descr;
        public string password;
        public int status;
    }

    public struct SectionInfo
    {
        public int sectionId;
        public string descr;
        public int vatId;
        public double price;
        public double limit;
    }

    public struct SectionsTable
    {
        public int section_count;
        public SectionInfo[] section;
    }

    public struct VatInfo
    {
        public int vatId;
        public double vatRate;
    }

    public struct VatsTable
    {
        public int vat_count;
        public VatInfo[] vat;
    }

    public class SaleReceiptDetails
    {
        public int receipt_no;
        public int z_no;
        public int item_count;
        public double total_vat;
        public double net_total;
        public double payment_cash;
        public double payment_ccard;
        public double payment_credit;
        public double payment_currency;
    }

    public class FiscalReportDate
    {
        public int day, month, year;

        public FiscalReportDate(int day, int month, int year)
        {
            this.day = day;
            this.month = month;
            this.year = year;
        }
    }

    public class Item
    {
        public string name = "";
        public int count;
        public double price;
        public SectionID section;
        public double vatRate;
        public double quantity;
        public string barcode = "";
        public int unit;

        public Item()
        {
        }

        public Item(string name, int count, double price, SectionID section, double vatRate, double quantity, string barcode, int unit)
        {
            this.name = name;
            this.count = count;
            this.price = price;
            this.section = section;
            this.vatRate = vatRate;
            this.quantity = quantity;
            this.barcode = barcode;
            this.unit = unit;
        }
    }
}
