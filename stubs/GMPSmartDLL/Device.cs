// Stand-in for the fiscal cash register (ÖKC) behind the GMP SDK: it keeps its tables, counters, open tickets and
// journal in memory, refuses what a register refuses with its error codes, and appends what it prints to
// okc-printout.txt beside the program. Written from RalteBex's call sites only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

/// <summary>
/// Keeps the register's state in static fields of Okc, which its methods read and change without
/// locking, so callers hold Okc.Lock around them. A ticket begins with TicketHeader, which numbers
/// it and starts a journal document; ItemSale and Minus add lines until the first payment, Payment
/// takes amounts until the total is met, and Finish or VoidAll closes the ticket and updates the
/// day counters. Report prints day, Z-range, bank and journal reports, and a Z report stores the
/// day's figures, then resets them and the receipt number. Every step returns 0 on success or a
/// register error code, and Print sends each line both to the current journal document and to the
/// printout file.
/// </summary>
internal class OkcItem
{
	public string Name;
	public byte Dept;
	public uint Price, Count, Total, Discount;
}

internal class OkcTicket
{
	public byte Type;
	public uint ZNo, FNo, EJNo;
	public DateTime Time;
	public List<OkcItem> Items = new List<OkcItem>();
	public List<ST_PAYMENT> Payments = new List<ST_PAYMENT>();
	public bool TotalsPrinted, Finished, Voided;

	public uint Amount { get { return (uint)Items.Sum(i => (long)i.Total - i.Discount); } }
	public uint Discount { get { return (uint)Items.Sum(i => (long)i.Discount); } }
	public uint Paid { get { return (uint)Payments.Where(p => p.flags == 0).Sum(p => (long)p.payAmount); } }
}

internal class OkcTransaction
{
	public ulong Handle;
	public ulong Flags;
	public ST_INVIOCE_INFO Invoice;
	public OkcTicket Ticket;
}

internal class OkcDocument
{
	public uint ZNo, FNo, EJNo;
	public DateTime Time;
	public List<string> Lines = new List<string>();
}

internal class OkcZ
{
	public uint ZNo;
	public DateTime Time;
	public uint Receipts, Voided;
	public long Total, Tax;
}

internal static class Okc
{
	public const uint Interface = 0x00010001;
	public const string Serial = "JHWE20000079";
	public const string Supervisor = "0000";
	public static readonly uint[] TaxRates = { 2000, 1000, 100, 0 };
	public static readonly string[] Departments = { "GIDA", "TEMIZLIK", "EKMEK", "MUAF", "MANAV", "KIRTASIYE", "ICECEK", "DIGER" };
	public static readonly byte[] DepartmentTax = { 0, 1, 2, 3, 2, 0, 1, 0 };
	public const ulong DepartmentLimit = 5000000;
	public static readonly object[][] PaymentApps = { new object[] { (ushort)46, "AKBANK" }, new object[] { (ushort)62, "GARANTI" }, new object[] { (ushort)64, "IS BANKASI" } };
	public static readonly object[][] VasApps = { new object[] { (ushort)901, "YEMEK KARTI A" }, new object[] { (ushort)902, "YEMEK KARTI B" } };

	public static readonly object Lock = new object();
	public static string Folder = AppDomain.CurrentDomain.BaseDirectory;
	public static bool Paired;
	public static ulong NextHandle = 0x1000;
	public static readonly Dictionary<ulong, OkcTransaction> Transactions = new Dictionary<ulong, OkcTransaction>();
	public static uint LastZ, FNo, EJNo, Batch = 1, Stan;
	public static readonly List<OkcDocument> Journal = new List<OkcDocument>();
	public static readonly List<OkcZ> ZReports = new List<OkcZ>();
	public static readonly List<ST_PAYMENT> BankPayments = new List<ST_PAYMENT>();
	public static long DayTotal, DayTax;
	public static uint DayReceipts, DayVoided;
	public static readonly Dictionary<uint, long> DayPayments = new Dictionary<uint, long>();
	public static ST_INI_PARAM Ini = new ST_INI_PARAM();
	public static readonly RalteBex.ST_CASHIER Cashier = new RalteBex.ST_CASHIER { index = 1, name = "KASIYER 1" };
	public static OkcDocument Printing;

	public static string Money(long AValue)
	{
		return string.Format("{0},{1:00}", AValue / 100, AValue % 100);
	}

	public static void Print(params string[] ALines)
	{
		if (Printing != null)
			Printing.Lines.AddRange(ALines);
		File.AppendAllText(Path.Combine(Folder, "okc-printout.txt"), string.Join(Environment.NewLine, ALines) + Environment.NewLine, new UTF8Encoding(false));
	}

	public static OkcDocument NewDocument()
	{
		Printing = new OkcDocument { ZNo = LastZ + 1, FNo = FNo, EJNo = ++EJNo, Time = DateTime.Now };
		Journal.Add(Printing);
		return Printing;
	}

	/// <summary>0 with the transaction, or the code a register gives for a handle it does not hold.</summary>
	public static uint Find(ulong AHandle, out OkcTransaction ATransaction)
	{
		ATransaction = null;
		if (AHandle == 0)
			return Globals.ERR_INVALID_TRANS_HANDLE;
		if (!Transactions.TryGetValue(AHandle, out ATransaction))
			return 2341;
		return 0;
	}

	public static uint TaxOf(OkcItem AItem)
	{
		uint rate = TaxRates[DepartmentTax[AItem.Dept]];
		long net = (long)AItem.Total - AItem.Discount;
		return (uint)(net * rate / (10000 + rate));
	}

	public static void Fill(OkcTicket ATicket, ST_TICKET AOut)
	{
		if (AOut == null || ATicket == null)
			return;
		AOut.ticketType = ATicket.Type;
		AOut.ZNo = ATicket.ZNo;
		AOut.FNo = ATicket.FNo;
		AOut.EJNo = ATicket.EJNo;
		AOut.szTicketDate = ATicket.Time.ToString("yyMMdd");
		AOut.szTicketTime = ATicket.Time.ToString("HHmmss");
		AOut.TotalReceiptAmount = ATicket.Amount;
		AOut.TotalReceiptPayment = ATicket.Paid;
		AOut.TotalReceiptDiscount = ATicket.Discount;
		AOut.TotalReceiptTax = (uint)ATicket.Items.Sum(i => (long)TaxOf(i));
		AOut.invoiceAmount = ATicket.Type == (byte)TTicketType.TInvoice ? ATicket.Amount : 0;
		AOut.totalNumberOfItems = AOut.numberOfItemsInThis = (uint)ATicket.Items.Count;
		AOut.totalNumberOfPayments = AOut.numberOfPaymentsInThis = (uint)ATicket.Payments.Count;
		AOut.stPayment = ATicket.Payments.ToArray();
	}

	/// <summary>Fills the caller's ticket when the step succeeded, and passes its code on.</summary>
	public static uint Filled(uint ACode, OkcTicket ATicket, ST_TICKET AOut)
	{
		if (ACode == 0)
			Fill(ATicket, AOut);
		return ACode;
	}

	public static string TypeName(byte AType)
	{
		if (AType == (byte)TTicketType.TInvoice)
			return "FATURA";
		if (AType == 16)
			return "YEMEK CEKI FISI";
		return "MALI FIS";
	}

	public static string PaymentName(uint AType)
	{
		switch (AType)
		{
			case 1: return "NAKIT";
			case 2: return "DOVIZ";
			case 4: return "KREDI KARTI";
			case 8: return "YEMEK CEKI";
			case 16: return "MOBIL";
			case 32: return "HEDIYE CEKI";
			case 64: return "IKRAM";
			case 128: return "ODEMESIZ";
			case 256: return "KAPORA";
			case 512: return "PUAN";
			case 1024: return "GIDER PUSULASI";
			case 2048: return "BANKA TRANSFERI";
			case 4096: return "CEK";
			case 8192: return "ACIK HESAP";
		}
		return null;
	}

	public static uint TicketHeader(OkcTransaction ATransaction, byte AType)
	{
		if (ATransaction.Ticket != null && !ATransaction.Ticket.Finished && !ATransaction.Ticket.Voided)
			return 0x81E;
		if (AType == (byte)TTicketType.TInvoice && ATransaction.Invoice == null)
			return 2049;
		OkcTicket ticket = new OkcTicket { Type = AType, ZNo = LastZ + 1, FNo = ++FNo, Time = DateTime.Now };
		ticket.EJNo = NewDocument().EJNo;
		ATransaction.Ticket = ticket;
		Print("----------------------------------------", TypeName(AType), string.Format("TARIH: {0:dd.MM.yyyy}  SAAT: {0:HH:mm}", ticket.Time), string.Format("FIS NO: {0}  Z NO: {1}  EKU NO: {2}", ticket.FNo, ticket.ZNo, ticket.EJNo));
		if (AType == (byte)TTicketType.TInvoice)
		{
			ST_INVIOCE_INFO inv = ATransaction.Invoice;
			string tck = Ascii(inv.tck_no), vkn = Ascii(inv.vk_no);
			Print("FATURA NO: " + Ascii(inv.no), tck != "" ? "TCKN: " + tck : "VKN: " + vkn, string.Format("FATURA TIPI: {0}{1}", inv.source, (inv.flag & 1) != 0 ? "  IRSALIYE YERINE GECER" : ""));
		}
		return 0;
	}

	public static string Ascii(byte[] AValue)
	{
		return AValue == null ? "" : Encoding.ASCII.GetString(AValue).TrimEnd('\0').Trim();
	}

	public static uint ItemSale(OkcTransaction ATransaction, ST_ITEM AItem)
	{
		OkcTicket ticket = ATransaction.Ticket;
		if (ticket == null || ticket.Finished || ticket.Voided)
			return 2077;
		if (ticket.Payments.Count > 0)
			return 2021;
		if (AItem.deptIndex >= Departments.Length)
			return 2017;
		if (AItem.count == 0 || AItem.amount == 0)
			return 2066;
		ulong total = (ulong)Math.Round((decimal)AItem.amount * AItem.count / (decimal)Math.Pow(10, AItem.countPrecition), MidpointRounding.AwayFromZero);
		if (total > DepartmentLimit)
			return 2016;
		OkcItem item = new OkcItem { Name = AItem.name, Dept = AItem.deptIndex, Price = AItem.amount, Count = AItem.count, Total = (uint)total };
		ticket.Items.Add(item);
		string count = ((decimal)AItem.count / (decimal)Math.Pow(10, AItem.countPrecition)).ToString("0.###", System.Globalization.CultureInfo.InvariantCulture).Replace('.', ',');
		Print(string.Format("{0} x {1}", count, Money(AItem.amount)), string.Format("{0,-25} %{1,-3} *{2}", AItem.name, TaxRates[DepartmentTax[AItem.deptIndex]] / 100, Money((long)total)));
		return 0;
	}

	public static uint Minus(OkcTransaction ATransaction, uint AAmount, ushort AIndex)
	{
		OkcTicket ticket = ATransaction.Ticket;
		if (ticket == null || ticket.Finished || ticket.Voided)
			return 2077;
		if (ticket.Payments.Count > 0)
			return 2021;
		if (AIndex >= ticket.Items.Count)
			return 2009;
		OkcItem item = ticket.Items[AIndex];
		if (item.Discount > 0)
			return 2006;
		if (AAmount == 0 || AAmount >= item.Total)
			return 2002;
		item.Discount = AAmount;
		Print(string.Format("{0,-25}      *-{1}", "INDIRIM", Money(AAmount)));
		return 0;
	}

	public static uint Payment(OkcTransaction ATransaction, ST_PAYMENT_REQUEST ARequest)
	{
		OkcTicket ticket = ATransaction.Ticket;
		if (ticket == null || ticket.Finished || ticket.Voided)
			return 2077;
		if (ticket.Items.Count == 0)
			return 2068;
		string name = PaymentName(ARequest.typeOfPayment);
		if (name == null)
			return 2060;
		if (ARequest.payAmount == 0)
			return 2039;
		// only cash may exceed what is left; the rest is given back as change
		if (ticket.Paid >= ticket.Amount || ARequest.payAmount > ticket.Amount - ticket.Paid && ARequest.typeOfPayment != 1)
			return 2022;
		ST_PAYMENT payment = new ST_PAYMENT { typeOfPayment = ARequest.typeOfPayment, subtypeOfPayment = (byte)ARequest.subtypeOfPayment, orgAmount = ARequest.payAmount, payAmount = ARequest.payAmount, orgAmountCurrencyCode = ARequest.payAmountCurrencyCode, payAmountCurrencyCode = ARequest.payAmountCurrencyCode, dateOfPayment = uint.Parse(DateTime.Now.ToString("yyMMdd")) };
		if (ARequest.typeOfPayment == GMPSmartDLL.PAYTYPE_ELEKTRONIK_KART_HARICI || ARequest.typeOfPayment == 8)
		{
			object[][] apps = ARequest.typeOfPayment == 8 ? VasApps : PaymentApps;
			object[] app = ARequest.bankBkmId == 0 ? apps[0] : apps.FirstOrDefault(a => (ushort)a[0] == ARequest.bankBkmId);
			if (app == null)
				return 2060;
			payment.stBankPayment = new ST_BANK_PAYMENT { bankName = (string)app[1], bankBkmId = (ushort)app[0], batchNo = Batch, stan = ++Stan, stCard = "5400 01** **** " + (1000 + Stan % 9000) };
			BankPayments.Add(payment);
		}
		long change = (long)ticket.Paid + payment.payAmount - ticket.Amount;
		ticket.Payments.Add(payment);
		Print(string.Format("{0,-25}      *{1}", name, Money(payment.payAmount)));
		if (change > 0)
			Print(string.Format("{0,-25}      *{1}", "PARA USTU", Money(change)));
		if (payment.stBankPayment.bankBkmId != 0)
			Print(string.Format("{0} {1} TAKSIT:{2} BATCH:{3} STAN:{4}", payment.stBankPayment.bankName, payment.stBankPayment.stCard, ARequest.numberOfinstallments, payment.stBankPayment.batchNo, payment.stBankPayment.stan));
		return 0;
	}

	public static uint VoidAll(OkcTransaction ATransaction)
	{
		OkcTicket ticket = ATransaction.Ticket;
		if (ticket == null || ticket.Finished || ticket.Voided)
			return 2341;
		if (ticket.Payments.Any(p => p.flags == 0 && p.stBankPayment.bankBkmId != 0))
			return 0x815;
		ticket.Voided = true;
		DayVoided++;
		Print("*** BELGE IPTAL EDILDI ***", "IPTAL TUTARI *" + Money(ticket.Amount), "----------------------------------------");
		Printing = null;
		return 0;
	}

	public static void Finish(OkcTicket ATicket)
	{
		ATicket.Finished = true;
		DayReceipts++;
		DayTotal += ATicket.Amount;
		DayTax += ATicket.Items.Sum(i => (long)TaxOf(i));
		foreach (ST_PAYMENT p in ATicket.Payments.Where(p => p.flags == 0))
		{
			long sum;
			DayPayments.TryGetValue(p.typeOfPayment, out sum);
			DayPayments[p.typeOfPayment] = sum + p.payAmount;
		}
		if (ATicket.Paid > ATicket.Amount)
			DayPayments[1] -= ATicket.Paid - ATicket.Amount;
	}

	public static void Totals(string ATitle, long ATotal, long ATax, uint AReceipts, uint AVoided, IDictionary<uint, long> APayments)
	{
		Print("----------------------------------------", ATitle, string.Format("TARIH: {0:dd.MM.yyyy HH:mm}", DateTime.Now), "MALI FIS ADEDI: " + AReceipts, "IPTAL ADEDI: " + AVoided, "TOPLAM *" + Money(ATotal), "TOPKDV *" + Money(ATax));
		if (APayments != null)
			foreach (KeyValuePair<uint, long> p in APayments)
				Print(string.Format("{0,-25}      *{1}", PaymentName(p.Key), Money(p.Value)));
	}

	public static bool InRange(uint AValue, uint AStart, uint AFinish)
	{
		return (AStart == 0 || AValue >= AStart) && (AFinish == 0 || AValue <= AFinish);
	}

	public static DateTime? DateOf(ST_FUNCTION_LIMIT ALimit, bool AEnd)
	{
		if (ALimit.date.day == 0)
			return null;
		return new DateTime(2000 + ALimit.date.year, ALimit.date.month, ALimit.date.day, ALimit.time.hour, ALimit.time.minute, ALimit.time.second).AddSeconds(AEnd ? 1 : 0);
	}

	public static uint Report(int AFunction, ST_FUNCTION_PARAMETERS AParams)
	{
		bool fiscal = AFunction == 2 || AFunction == 4 || AFunction == 6 || AFunction == 7;
		if (fiscal && AParams.Password.supervisor != Supervisor)
			return 2042;
		if (AFunction == 2 && Transactions.Values.Any(t => t.Ticket != null && !t.Ticket.Finished && !t.Ticket.Voided))
			return 2046;
		DateTime? from = DateOf(AParams.start, false), to = DateOf(AParams.finish, true);
		Printing = null;
		switch (AFunction)
		{
			case 1:
				Print("----------------------------------------", "PARAMETRELER YUKLENDI", "KDV ORANLARI: " + string.Join(" ", TaxRates.Select(r => "%" + r / 100)), "KISIM SAYISI: " + Departments.Length);
				return 0;
			case 2:
			case 3:
				Totals(AFunction == 2 ? "Z RAPORU  Z NO: " + (LastZ + 1) : "X RAPORU", DayTotal, DayTax, DayReceipts, DayVoided, DayPayments);
				if (AFunction == 3)
					return 0;
				ZReports.Add(new OkcZ { ZNo = ++LastZ, Time = DateTime.Now, Receipts = DayReceipts, Voided = DayVoided, Total = DayTotal, Tax = DayTax });
				DayTotal = DayTax = 0;
				DayReceipts = DayVoided = FNo = 0;
				DayPayments.Clear();
				return 0;
			case 4:
			case 6:
				List<OkcZ> zs = ZReports.Where(z => InRange(z.ZNo, AParams.start.ZNo, AParams.finish.ZNo) && (from == null || z.Time >= from) && (to == null || z.Time <= to)).ToList();
				if (zs.Count == 0)
					return 2073;
				if (AFunction == 4)
					foreach (OkcZ z in zs)
						Print(string.Format("Z NO: {0}  {1:dd.MM.yyyy}  TOPLAM *{2}  KDV *{3}", z.ZNo, z.Time, Money(z.Total), Money(z.Tax)));
				Totals(AFunction == 4 ? "MALI RAPOR" : "KUMULATIF RAPOR", zs.Sum(z => z.Total), zs.Sum(z => z.Tax), (uint)zs.Sum(z => z.Receipts), (uint)zs.Sum(z => z.Voided), null);
				return 0;
			case 7:
				if (ZReports.Count == 0)
					return 2073;
				Print("Z RAPORU GONDERILDI  Z NO: " + ZReports.Last().ZNo);
				return 0;
			case 14:
				Print("CEKMECE ACILDI");
				return 0;
			case 15:
				Print("----------------------------------------", "BANKA GUN SONU  BATCH: " + Batch);
				foreach (var bank in BankPayments.Where(p => p.flags == 0).GroupBy(p => p.stBankPayment.bankName))
					Print(string.Format("{0,-25} {1} ADET *{2}", bank.Key, bank.Count(), Money(bank.Sum(p => (long)p.payAmount))));
				BankPayments.Clear();
				Batch++;
				return 0;
			case 16:
				Print("BANKA PARAMETRELERI YUKLENDI: " + string.Join(", ", PaymentApps.Select(a => a[1])));
				return 0;
			case 17:
			case 28:
				Print("BANKA ISLEM RAPORU: " + (AFunction == 17 ? "IADE" : "IPTAL"));
				return 0;
			case 19:
			case 20:
				OkcDocument last = Journal.LastOrDefault(d => AFunction == 20 || d.Lines[1] == TypeName(1));
				if (last == null)
					return 2073;
				Print("*** KOPYA ***");
				Print(last.Lines.ToArray());
				return 0;
			case 22:
			case 23:
			case 25:
				List<OkcDocument> docs = Journal.Where(d => (AFunction != 23 || InRange(d.FNo, AParams.start.FNo, AParams.finish.FNo) && InRange(d.ZNo, AParams.start.ZNo, AParams.finish.ZNo))
					&& (AFunction != 25 || InRange(d.EJNo, AParams.EKUNo, AParams.EKUNo)) && (from == null || d.Time >= from) && (to == null || d.Time <= to)).ToList();
				if (docs.Count == 0)
					return 2073;
				Print("----------------------------------------", "EKU RAPORU");
				foreach (OkcDocument d in docs)
					Print(d.Lines.ToArray());
				return 0;
		}
		return 2071;
	}
}
