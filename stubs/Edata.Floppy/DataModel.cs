// Stand-in for the device maker's SDK (Edata.Floppy.DataModel), written from PriviRel's call sites; no real device or library behind it.
namespace Edata.Floppy.DataModel
{
    public enum ENUM_SCREEN
    {
        ENUM_SCREEN_NONE,
        ENUM_SCREEN_SALES,
        ENUM_SCREEN_Z_REPORT,
        ENUM_SCREEN_X_REPORT,
        ENUM_SCREEN_EJ_MODE,
        ENUM_SCREEN_SERVICE,
        ENUM_SCREEN_SET_MODE,
        ENUM_SCREEN_GET_MODE
    }

    public enum ENUM_DOCUMENT_TYPE
    {
        RECEIPT_DOCUMENT_TYPE,
        NON_FISCAL_DOCUMENT_TYPE,
        INVOICE_DOCUMENT_TYPE,
        DISPATCH_DOCUMENT_TYPE,
        ADVANCE_DOCUMENT_TYPE,
        MEAL_VOUCHER_8_ATTENDED_DOCUMENT_TYPE,
        MEAL_VOUCHER_8_UNATTENDED_DOCUMENT_TYPE,
        MEAL_VOUCHER_18_ATTENDED_DOCUMENT_TYPE,
        MEAL_VOUCHER_UNATTENDED_DOCUMENT_TYPE
    }

    public enum ENUM_SUB_DOCUMENT_TYPE
    {
        NO_USE_SUB_DOCUMENT_TYPE,
        INVOICE_SUB_DOCUMENT_TYPE,
        EINVOICE_SUB_DOCUMENT_TYPE,
        EARCHIVE_SUB_DOCUMENT_TYPE,
        INVOICE_PAYMENT_SUB_DOCUMENT_TYPE
    }

    public enum ENUM_DOCUMENT_STATES
    {
    }

    public enum ENUM_PAYMENT_TYPE
    {
        ENUM_PAYMENT_TYPE_CASH = 1,
        ENUM_PAYMENT_TYPE_OF_CREDIT_CARD = 2,
        ENUM_PAYMENT_TYPE_OF_BROKEN_PAYMENT = 9,
        ENUM_PAYMENT_TYPE_OF_TICKET_2 = 11
    }

    public class SoldItemEntry
    {
        public string strBarcode;
        public string strName;
        public int iDepartmentId;
        public int iPluId;
        public double decDiscountAmount;
        public double decPercentDiscountSurcharge;
        public double decUnitPrice;
        public double decQuantityOfProduct;
        public double decPriceLimitation;
        public double decVatRate;
    }

    public class DocumentEntry
    {
        public string strDocumentGUID;
        public int iDocumentType;
        public int iDocumentSubType;
        public int iDocumentState;
    }

    public class ResponseMessageEntry
    {
        public int iResponseCode;
        public int iMessageIndex;
        public string strResponseMessage;
    }

    public class DepartmentEntry
    {
        public int iDepartmentId;
        public string strName;
        public int iVatId;
        public int iVatRate;
        public double decPrice;
        public double decPriceLimitation;
    }

    public class VatEntry
    {
        public int iVatId;
        public double decVatRate;
    }

    public class CashierEntry
    {
        public string strCashierPassword;
        public string strCashierName;
    }

    public class PaymentItemEntry
    {
        internal int iPaymentType;
        internal double decAmount;
    }

    public class OrderEntry
    {
    }

    public class PluEntry
    {
    }

    public class DailyMemoryEntry
    {
    }

    public class FiscalMemoryEntry
    {
    }

    public class FloppySettingsEntry
    {
    }
}
