// Stand-in for the GMP SDK's data types (structures, enums, constants), written from RalteBex's call sites only.
using System;

public static class Globals
{
	public const int WAIT_TIMEOUT = 10000;
	public const int FNK_YAP_YAZARKASA_BANKA_MALI_RAPORU = 17;
	public const int FNK_YAP_YAZARKASA_DETAYLI_MALI_RAPOR = 25;
	public const int FNK_BANK_PAYMENT_CANCELLATION_WITHOUT_LAST_DOC = 28;
	public const uint ERR_INVALID_TRANS_HANDLE = 2317;
}

public enum TTicketType
{
	TInvoice = 13
}

public enum ECurrency
{
	CURRENCY_NONE = 0,
	CURRENCY_DOLAR = 840,
	CURRENCY_TL = 949,
	CURRENCY_EU = 978
}

public enum EItemUnitTypes
{
	ITEM_ADET = 0
}

public enum EPaymentTypes
{
	PAYMENT_CASH_TL = 1,
	PAYMENT_CASH_CURRENCY = 2,
	PAYMENT_BANK_CARD = 4,
	PAYMENT_YEMEKCEKI = 8,
	PAYMENT_MOBILE = 16,
	PAYMENT_HEDIYE_CEKI = 32,
	PAYMENT_IKRAM = 64,
	PAYMENT_KAPORA = 256,
	PAYMENT_PUAN = 512,
	PAYMENT_ALL = 0x3FFF
}

public enum EPaymentSubtypes
{
	PAYMENT_SUBTYPE_SALE = 1,
	PAYMENT_SUBTYPE_INSTALMENT_SALE = 2,
	PAYMENT_SUBTYPE_LOYALTY_PUAN = 3,
	PAYMENT_SUBTYPE_ADVANCE_REFUND = 4,
	PAYMENT_SUBTYPE_INSTALLMENT_REFUND = 5,
	PAYMENT_SUBTYPE_REFERENCED_REFUND = 6,
	PAYMENT_SUBTYPE_REFERENCED_REFUND_WITH_CARD = 7,
	PAYMENT_SUBTYPE_REFERENCED_REFUND_WITHOUT_CARD = 8,
	PAYMENT_SUBTYPE_PROCESS_ON_POS = 9
}

public enum ENUM_ITEM_FLAG : uint
{
	FLAG_EARCHIVE_INVOICE = 0x01,
	FLAG_DIPLOMATIC_EXEMPT = 0x02
}

public class ST_DATE
{
	public byte day, month, year;
}

public class ST_TIME
{
	public byte hour, minute, second;
}

public class ST_ECHO
{
	public uint retcode;
	public int mtuSize;
	public uint status;
	public byte[] kvc = new byte[8];
	public byte ecrMode;
	public ST_DATE date = new ST_DATE();
	public ST_TIME time = new ST_TIME();
	public byte[] ecrVersion = new byte[24];
	public RalteBex.ST_CASHIER activeCashier = new RalteBex.ST_CASHIER();
}

public class ST_GMP_PAIR
{
	public string szExternalDeviceBrand, szExternalDeviceModel, szExternalDeviceSerialNumber, szEcrSerialNumber, szProcOrderNumber;
}

public class ST_GMP_PAIR_RESP
{
	public uint ErrorCode;
	public string szEcrBrand, szEcrModel, szEcrSerialNumber, szVersionNumber;
}

public class ST_INI_PARAM
{
	public uint AckTimeOut, BaudRate, CommTimeOut, InterCharacterTimeOut, IpRetryCount, Port, RetryCounter;
	public byte ByteSize, fParity, Parity, StopBit, IsCheckStructVersion, IsTcpConnection;
	public byte LogCommOpen, LogExtDevOpen, LogFunctionOpen, LogGeneralOpen, LogGmp3TagsOpen, LogJsonDataOpen, LogJsonOpen,
		LogPrintDateOpen, LogPrintSerialNumOpen, LogPrintSourceFileOpen, LogPrintSourceLineOpen, LogPrintTimeOpen,
		LogPrintToConsoleOpen, LogPrintToFileOpen, LogPrintTypeOpen, LogPrintVersionOpen, LogPrivateSecurityOpen, LogSecurityOpen;
	public string IP = "", LogPath = "", PortName = "";
}

public class ST_INVIOCE_INFO
{
	public byte source;
	public ulong amount;
	public ushort currency;
	public byte[] no = new byte[25], tck_no = new byte[12], vk_no = new byte[12], date = new byte[3];
	public uint flag;
}

public class ST_ITEM
{
	public byte type, subType, deptIndex, unitType, pluPriceIndex, countPrecition;
	public uint amount, count, flag;
	public ushort currency;
	public string name = "", barcode = "";
}

public class ST_MULTIPLE_RETURN_CODE
{
	public ushort indexOfSubCommand;
	public uint subCommand;
	public uint retcode;
}

public class ST_PAYMENT_REQUEST
{
	public uint typeOfPayment, subtypeOfPayment, payAmount, payAmountBonus, transactionFlag, batchNo, stanNo;
	public ushort payAmountCurrencyCode, bankBkmId, numberOfinstallments, LoyaltyServiceId, rawDataLen;
	public string LoyaltyCustomerId;
	public byte[] rawData, terminalId;
}

public class ST_BANK_PAYMENT
{
	public string bankName = "", stCard = "";
	public ushort bankBkmId;
	public uint batchNo, stan;
}

public class ST_PAYMENT
{
	public uint typeOfPayment;
	public byte subtypeOfPayment;
	public uint flags, dateOfPayment, orgAmount, payAmount, cashBackAmountInTL;
	public ushort orgAmountCurrencyCode, payAmountCurrencyCode;
	public ST_BANK_PAYMENT stBankPayment = new ST_BANK_PAYMENT();
}

public class ST_TICKET
{
	public byte ticketType;
	public uint TotalReceiptAmount, TotalReceiptPayment, TotalReceiptTax, TotalReceiptDiscount, TotalReceiptIncrement,
		TotalReceiptItemCancel, KasaAvansAmount, KasaPaymentAmount, CashBackAmount, invoiceAmount, TaxFreeCalculated,
		TaxFreeRefund, TotalReceiptReversedPayment, KatkiPayiAmount;
	public byte[] uniqueId = new byte[24];
	public uint ZNo, FNo, EJNo, TransactionFlags, OptionFlags;
	public string szTicketDate = "", szTicketTime = "";
	public uint totalNumberOfItems, totalNumberOfPayments, numberOfItemsInThis, numberOfPaymentsInThis,
		totalNumberOfPrinterLines, numberOfPrinterLinesInThis;
	public ST_PAYMENT[] stPayment = new ST_PAYMENT[0];
}

public class ST_TAX_RATE
{
	public uint taxRate;
}

public class ST_DEPARTMENT
{
	public byte u8TaxIndex;
	public string szDeptName = "";
	public EItemUnitTypes iUnitType;
	public ECurrency iCurrencyType;
	public ulong u64Price, u64Limit;
}

public class ST_PAYMENT_APPLICATION_INFO
{
	public ushort u16BKMId, u16AppId;
	public byte Status, Priority;
	public byte[] name = new byte[24];
}

public class ST_FUNCTION_LIMIT
{
	public uint ZNo, FNo;
	public ST_DATE date = new ST_DATE();
	public ST_TIME time = new ST_TIME();
}

public class ST_PASSWORD
{
	public string supervisor = "";
}

public class ST_FUNCTION_PARAMETERS
{
	public ST_FUNCTION_LIMIT start = new ST_FUNCTION_LIMIT(), finish = new ST_FUNCTION_LIMIT();
	public uint EKUNo;
	public ST_PASSWORD Password = new ST_PASSWORD();
}

// The EKU module and Z-report sector types that RalteBex's ST_EKU_MODULE_INFO and Z_cinema hold; no call reads them.
public class DEVICE_INFO_t
{
}

public class EKU_INFO_t
{
}

public class Z_sale
{
}

public class Z_refund
{
}

public class Z_invoiceSale
{
}

// Namespaces the program imports from the SDK's helper libraries; it uses no type of them.
namespace OKCLIB { internal static class NamespaceAnchor { } }
namespace CommonLib { internal static class NamespaceAnchor { } }
namespace Json_Tools { internal static class NamespaceAnchor { } }
namespace ERPRestAPI { internal static class NamespaceAnchor { } }
