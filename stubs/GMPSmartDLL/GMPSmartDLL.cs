// Stand-in for the GMP SDK's two entry classes (GMPSmartDLL, Json_GMPSmartDLL) and its Utility helper, written from
// RalteBex's call sites only. Each call works on the register stand-in in Device.cs.
using System;
using System.IO;
using System.Linq;
using System.Text;

/// <summary>
/// Wraps the SDK calls around the Okc register model; the calls that act on an existing handle run
/// under Okc.Lock through On or OnTicket, which resolve the handle first, so an unknown handle, or
/// for OnTicket a finished or voided ticket, gives an error code before anything changes. FP3_Start
/// refuses until pairing has run and hands back the handle of any ticket still open. Items,
/// discounts and payments either go one at a time or are packed by the prepare_ functions into one
/// buffer that FP3_MultipleCommand reads back in the same field order, stopping at the first
/// nonzero code. A receipt closes with totals first, then the optional closing text, then MF.
/// </summary>
public static class GMPSmartDLL
{
	public const int MAX_PAYMENT_APPLICATION = 24;
	public const int NUMBER_OF_TAX_RATES = 8;
	public const uint PAYTYPE_ELEKTRONIK_KART_HARICI = 4;
	public const ulong PTFLAG_optACTIVATE_PREVIOUS_ACTIVE_HANDLE = 0x10;
	private const string Version = "1709150100";
	internal const uint TagItem = 0xDF8A01, TagMinus = 0xDF8A02, TagPayment = 0xDF8A03;

	public static void SetIniFilePath(string APath)
	{
		Okc.Folder = APath;
	}

	public static uint GMP_GetDllVersion(byte[] AVersion)
	{
		byte[] v = Encoding.ASCII.GetBytes(Version);
		Array.Copy(v, AVersion, Math.Min(v.Length, AVersion.Length));
		return 0;
	}

	public static uint FP3_GetInterfaceHandleList(uint[] AHandles, uint AMax)
	{
		if (AMax == 0)
			return 0;
		AHandles[0] = Okc.Interface;
		return 1;
	}

	public static uint FP3_GetInterfaceID(uint AInterface, byte[] AId, uint ALength)
	{
		if (AInterface != Okc.Interface)
			return 61443;
		byte[] id = Encoding.ASCII.GetBytes("OKC " + Okc.Serial);
		Array.Copy(id, AId, Math.Min(id.Length, (int)ALength));
		return 0;
	}

	public static uint FP3_Ping(uint AInterface, uint ATimeout)
	{
		return AInterface == Okc.Interface ? 0u : 61443u;
	}

	public static uint FP3_GetTlvData(uint AInterface, uint ATag, byte[] ABuffer, short ABufferLen, ref short AOutLen)
	{
		if (AInterface != Okc.Interface)
			return 61443;
		byte[] value;
		lock (Okc.Lock)
		{
			switch (ATag)
			{
				case 0xDFED06:
					// last Z number, BCD
					string z = Okc.LastZ.ToString().PadLeft(4, '0');
					value = new byte[] { (byte)Convert.ToInt32(z.Substring(0, 2), 16), (byte)Convert.ToInt32(z.Substring(2, 2), 16) };
					break;
				case 0xDFEE69:
					// flight mode off
					value = new byte[] { 0 };
					break;
				case 0xDFED54:
					// terminal capabilities; no receipt limit above the program's own
					value = new byte[6];
					break;
				default:
					return 2028;
			}
		}
		AOutLen = (short)Math.Min(value.Length, ABufferLen);
		Array.Copy(value, ABuffer, AOutLen);
		return 0;
	}

	public static uint FP3_Start(uint AInterface, ref ulong AHandle, byte AIsBackground, byte[] AUniqueId, int AUniqueIdLen, byte[] AData1, int ALen1, byte[] AData2, int ALen2, int ATimeout)
	{
		if (AInterface != Okc.Interface)
			return 61443;
		lock (Okc.Lock)
		{
			if (!Okc.Paired)
				return 61472;
			OkcTransaction open = Okc.Transactions.Values.FirstOrDefault(t => t.Ticket != null && !t.Ticket.Finished && !t.Ticket.Voided);
			if (open != null)
			{
				// a ticket is still open on the register: hand back its transaction
				AHandle = open.Handle;
				return 0x820;
			}
			OkcTransaction trx = new OkcTransaction { Handle = ++Okc.NextHandle };
			Okc.Transactions[trx.Handle] = trx;
			AHandle = trx.Handle;
			return 0;
		}
	}

	public static uint FP3_Close(uint AInterface, ulong AHandle, int ATimeout)
	{
		return On(AHandle, trx =>
		{
			// an unfinished ticket stays open on the register; the transaction ends for everything else
			if (trx.Ticket == null || trx.Ticket.Finished || trx.Ticket.Voided)
				Okc.Transactions.Remove(AHandle);
			Okc.Printing = null;
			return 0;
		});
	}

	public static uint FP3_OptionFlags(uint AInterface, ulong AHandle, ref ulong AFlags, ulong ASet, ulong AClear, int ATimeout)
	{
		ulong flags = 0;
		uint r = On(AHandle, trx =>
		{
			flags = trx.Flags = (trx.Flags | ASet) & ~AClear;
			return 0;
		});
		AFlags = flags;
		return r;
	}

	public static uint FP3_TicketHeader(uint AInterface, ulong AHandle, TTicketType AType, int ATimeout)
	{
		return On(AHandle, trx => Okc.TicketHeader(trx, (byte)AType));
	}

	public static int FiscalPrinter_GetHandle()
	{
		return Okc.Paired ? 1 : 0;
	}

	public static int gmpSetTLV_HL(byte[] ABuffer, int AIndex, uint ATag, byte[] AData, ushort ALength)
	{
		ABuffer[AIndex] = (byte)(ATag >> 16);
		ABuffer[AIndex + 1] = (byte)(ATag >> 8);
		ABuffer[AIndex + 2] = (byte)ATag;
		ABuffer[AIndex + 3] = (byte)(ALength >> 8);
		ABuffer[AIndex + 4] = (byte)ALength;
		Array.Copy(AData, 0, ABuffer, AIndex + 5, ALength);
		return ALength + 5;
	}

	public static ushort gmpReadTLVtag(ref uint ATag, byte[] ABuffer, ushort AOffset)
	{
		ATag = (uint)(ABuffer[AOffset] << 16 | ABuffer[AOffset + 1] << 8 | ABuffer[AOffset + 2]);
		return 3;
	}

	public static ushort gmpReadTLVlen_HL(ref ushort ALength, byte[] ABuffer, ushort AOffset)
	{
		ALength = (ushort)(ABuffer[AOffset] << 8 | ABuffer[AOffset + 1]);
		return 2;
	}

	public static void GetErrorMessage(uint ACode, byte[] ABuffer)
	{
		string text;
		switch (ACode)
		{
			case 0: text = "ISLEM BASARILI"; break;
			case 0x815: text = "ODEME BULUNDU"; break;
			case 0x81E: text = "FIS BASLIGI ZATEN YAZDIRILDI"; break;
			case 0x820: text = "ACIK FIS VAR"; break;
			case 2009: text = "GECERSIZ GIRIS"; break;
			case 2016: text = "KISIM SATIS LIMITI ASILAMAZ"; break;
			case 2022: text = "TUTAR KALANDAN FAZLA OLAMAZ"; break;
			case 2060: text = "ODEME KABUL EDILMEDI"; break;
			case 2317: text = "GECERSIZ HANDLE"; break;
			case 2341: text = "HANDLE BULUNAMADI"; break;
			default: text = "HATA " + ACode; break;
		}
		Array.Clear(ABuffer, 0, ABuffer.Length);
		byte[] b = Encoding.UTF8.GetBytes(text);
		Array.Copy(b, ABuffer, Math.Min(b.Length, ABuffer.Length - 1));
	}

	internal static int Prepare(byte[] ABuffer, uint ATag, Action<BinaryWriter> AWrite)
	{
		MemoryStream ms = new MemoryStream();
		BinaryWriter w = new BinaryWriter(ms, Encoding.UTF8);
		AWrite(w);
		w.Flush();
		return gmpSetTLV_HL(ABuffer, 0, ATag, ms.ToArray(), (ushort)ms.Length);
	}

	public static int prepare_Minus(byte[] ABuffer, int ABufferLen, int AAmount, ushort AItemIndex)
	{
		return Prepare(ABuffer, TagMinus, w => { w.Write((uint)AAmount); w.Write(AItemIndex); });
	}

	/// <summary>Runs a step on the transaction the handle names, or gives the code for a handle the register does not hold.</summary>
	internal static uint On(ulong AHandle, Func<OkcTransaction, uint> AStep)
	{
		lock (Okc.Lock)
		{
			OkcTransaction trx;
			uint r = Okc.Find(AHandle, out trx);
			return r != 0 ? r : AStep(trx);
		}
	}

	/// <summary>The same on the open ticket of the transaction.</summary>
	internal static uint OnTicket(ulong AHandle, Func<OkcTicket, uint> AStep)
	{
		return On(AHandle, trx => trx.Ticket == null || trx.Ticket.Finished || trx.Ticket.Voided ? 2341 : AStep(trx.Ticket));
	}

	public static uint FP3_PrintTotalsAndPayments(uint AInterface, ulong AHandle, int ATimeout)
	{
		return OnTicket(AHandle, t =>
		{
			if (t.Items.Count == 0)
				return 2068;
			if (t.Paid < t.Amount)
				return 2023;
			ST_TICKET s = new ST_TICKET();
			Okc.Fill(t, s);
			Okc.Print("ARA TOPLAM *" + Okc.Money(t.Amount + t.Discount), "TOPLAM INDIRIM *" + Okc.Money(t.Discount), "TOPKDV *" + Okc.Money(s.TotalReceiptTax), "TOPLAM *" + Okc.Money(t.Amount), "ODEME TOPLAMI *" + Okc.Money(t.Paid));
			t.TotalsPrinted = true;
			return 0;
		});
	}

	public static uint FP3_PrintBeforeMF(uint AInterface, ulong AHandle, int ATimeout)
	{
		return OnTicket(AHandle, t =>
		{
			if (!t.TotalsPrinted)
				return 2008;
			Okc.Print("KASIYER: " + Okc.Cashier.name, "TESEKKUR EDERIZ");
			return 0;
		});
	}

	public static uint FP3_PrintMF(uint AInterface, ulong AHandle, int ATimeout)
	{
		return OnTicket(AHandle, t =>
		{
			if (!t.TotalsPrinted)
				return 2008;
			Okc.Print("MF " + Okc.Serial, "----------------------------------------");
			Okc.Finish(t);
			return 0;
		});
	}

	public static uint FP3_FunctionCashierLogin(uint AInterface, int ACashierId, string APassword)
	{
		lock (Okc.Lock)
		{
			if (ACashierId != Okc.Cashier.index)
				return 2009;
			if (APassword != Okc.Supervisor)
				return 2042;
			return 0;
		}
	}

	public static uint FP3_FunctionOpenDrawer(uint AInterface)
	{
		if (AInterface != Okc.Interface)
			return 61443;
		lock (Okc.Lock)
			return Okc.Report(14, new ST_FUNCTION_PARAMETERS());
	}
}

public static class Json_GMPSmartDLL
{
	public enum E_XGMP_RESULTS : uint
	{
		XGMP_OK = 0,
		XGMP_USER_BUSY_ERROR = 0xF007,
		XGMP_ABORT_BY_APP = 0xF0A1,
		XGMP_TRANSACTION_NOT_STARTED = 0xF0A2,
		XGMP_TRANSACTION_ALREADY_STARTED = 0xF0A3
	}

	public static uint FP3_Echo(uint AInterface, ref ST_ECHO AEcho, uint ATimeout)
	{
		if (AInterface != Okc.Interface)
			return 61443;
		DateTime now = DateTime.Now;
		AEcho.retcode = 0;
		AEcho.mtuSize = 2048;
		AEcho.status = Okc.Paired ? 5u : 4u;
		AEcho.kvc = Encoding.ASCII.GetBytes(Okc.Serial.Substring(0, 8));
		AEcho.ecrMode = 1;
		AEcho.date = new ST_DATE { day = (byte)now.Day, month = (byte)now.Month, year = (byte)(now.Year % 100) };
		AEcho.time = new ST_TIME { hour = (byte)now.Hour, minute = (byte)now.Minute, second = (byte)now.Second };
		AEcho.ecrVersion = Encoding.ASCII.GetBytes("ECR 02.01");
		AEcho.activeCashier = Okc.Cashier;
		return 0;
	}

	public static uint GetIniParameters(ref ST_INI_PARAM AParams)
	{
		AParams = Okc.Ini;
		return 0;
	}

	public static uint SetIniParameter(ST_INI_PARAM AParams)
	{
		Okc.Ini = AParams;
		return 0;
	}

	public static uint FP3_StartPairingInit(uint AInterface, ref ST_GMP_PAIR AIn, ref ST_GMP_PAIR_RESP AOut, int ATimeout)
	{
		if (AInterface != Okc.Interface)
			return 61443;
		lock (Okc.Lock)
			Okc.Paired = true;
		AOut.ErrorCode = 0;
		AOut.szEcrBrand = "OKC";
		AOut.szEcrModel = "GMP3";
		AOut.szEcrSerialNumber = Okc.Serial;
		AOut.szVersionNumber = "02.01";
		return 0;
	}

	public static uint FP3_SetInvoice(uint AInterface, ulong AHandle, ref ST_INVIOCE_INFO AInvoice, ref ST_TICKET ATicket, int ATimeout)
	{
		ST_INVIOCE_INFO invoice = AInvoice;
		string tck = Okc.Ascii(invoice.tck_no), vkn = Okc.Ascii(invoice.vk_no);
		if (!(tck.Length == 11 && tck.All(char.IsDigit)) && !(vkn.Length == 10 && vkn.All(char.IsDigit)))
			return 2058;
		return GMPSmartDLL.On(AHandle, trx =>
		{
			trx.Invoice = invoice;
			return 0;
		});
	}

	public static uint FP3_VoidAll(uint AInterface, ulong AHandle, ref ST_TICKET ATicket, int ATimeout)
	{
		ST_TICKET ticket = ATicket;
		return GMPSmartDLL.On(AHandle, trx => Okc.Filled(Okc.VoidAll(trx), trx.Ticket, ticket));
	}

	public static uint FP3_GetTaxRates(uint AInterface, ref int ATotal, ref int AReturned, ref ST_TAX_RATE[] ARates, int AMax)
	{
		ATotal = Okc.TaxRates.Length;
		AReturned = Math.Min(ATotal, Math.Min(AMax, ARates.Length));
		for (int i = 0; i < AReturned; i++)
			ARates[i] = new ST_TAX_RATE { taxRate = Okc.TaxRates[i] };
		return 0;
	}

	public static uint FP3_GetDepartments(uint AInterface, ref int ATotal, ref int AReturned, ref ST_DEPARTMENT[] ADepartments, int AMax)
	{
		ATotal = Okc.Departments.Length;
		AReturned = Math.Min(ATotal, Math.Min(AMax, ADepartments.Length));
		for (int i = 0; i < AReturned; i++)
			ADepartments[i] = new ST_DEPARTMENT { u8TaxIndex = Okc.DepartmentTax[i], szDeptName = Okc.Departments[i], iUnitType = EItemUnitTypes.ITEM_ADET, iCurrencyType = ECurrency.CURRENCY_TL, u64Limit = Okc.DepartmentLimit };
		return 0;
	}

	public static int prepare_ItemSale(byte[] ABuffer, int ABufferLen, ref ST_ITEM AItem)
	{
		ST_ITEM i = AItem;
		return GMPSmartDLL.Prepare(ABuffer, GMPSmartDLL.TagItem, w =>
		{
			w.Write(new byte[] { i.type, i.subType, i.deptIndex, i.unitType, i.pluPriceIndex, i.countPrecition });
			w.Write(i.amount); w.Write(i.count); w.Write(i.flag); w.Write(i.currency);
			w.Write(i.name ?? ""); w.Write(i.barcode ?? "");
		});
	}

	public static int prepare_Payment(byte[] ABuffer, int ABufferLen, ref ST_PAYMENT_REQUEST ARequest)
	{
		ST_PAYMENT_REQUEST p = ARequest;
		return GMPSmartDLL.Prepare(ABuffer, GMPSmartDLL.TagPayment, w =>
		{
			w.Write(p.typeOfPayment); w.Write(p.subtypeOfPayment); w.Write(p.payAmount); w.Write(p.payAmountCurrencyCode);
			w.Write(p.bankBkmId); w.Write(p.numberOfinstallments);
		});
	}

	public static uint FP3_MultipleCommand(uint AInterface, ref ulong AHandle, ref ST_MULTIPLE_RETURN_CODE[] AResults, ref ushort ACount, byte[] ABuffer, ushort ALength, ref ST_TICKET ATicket, int ATimeout)
	{
		ST_MULTIPLE_RETURN_CODE[] results = AResults;
		ST_TICKET ticket = ATicket;
		ushort count = 0;
		uint r = GMPSmartDLL.On(AHandle, trx =>
		{
			ushort offset = 0;
			uint code = 0;
			while (offset < ALength && code == 0)
			{
				uint tag = 0;
				ushort len = 0;
				offset += GMPSmartDLL.gmpReadTLVtag(ref tag, ABuffer, offset);
				offset += GMPSmartDLL.gmpReadTLVlen_HL(ref len, ABuffer, offset);
				BinaryReader rd = new BinaryReader(new MemoryStream(ABuffer, offset, len), Encoding.UTF8);
				offset += len;
				if (tag == GMPSmartDLL.TagItem)
				{
					byte[] b = rd.ReadBytes(6);
					ST_ITEM item = new ST_ITEM { type = b[0], subType = b[1], deptIndex = b[2], unitType = b[3], pluPriceIndex = b[4], countPrecition = b[5], amount = rd.ReadUInt32(), count = rd.ReadUInt32(), flag = rd.ReadUInt32(), currency = rd.ReadUInt16(), name = rd.ReadString(), barcode = rd.ReadString() };
					code = Okc.ItemSale(trx, item);
				}
				else if (tag == GMPSmartDLL.TagMinus)
					code = Okc.Minus(trx, rd.ReadUInt32(), rd.ReadUInt16());
				else if (tag == GMPSmartDLL.TagPayment)
					code = Okc.Payment(trx, new ST_PAYMENT_REQUEST { typeOfPayment = rd.ReadUInt32(), subtypeOfPayment = rd.ReadUInt32(), payAmount = rd.ReadUInt32(), payAmountCurrencyCode = rd.ReadUInt16(), bankBkmId = rd.ReadUInt16(), numberOfinstallments = rd.ReadUInt16() });
				else
					code = 2071;
				if (count < results.Length)
					results[count] = new ST_MULTIPLE_RETURN_CODE { indexOfSubCommand = (ushort)(count + 1), subCommand = tag, retcode = code };
				count++;
			}
			return Okc.Filled(0, trx.Ticket, ticket);
		});
		if (r == 0)
			ACount = count;
		return r;
	}

	public static uint FP3_GetTicket(uint AInterface, ulong AHandle, ref ST_TICKET ATicket, int ATimeout)
	{
		ST_TICKET ticket = ATicket;
		return GMPSmartDLL.OnTicket(AHandle, t => Okc.Filled(0, t, ticket));
	}

	public static uint FP3_Pretotal(uint AInterface, ulong AHandle, ref ST_TICKET ATicket, int ATimeout)
	{
		uint r = FP3_GetTicket(AInterface, AHandle, ref ATicket, ATimeout);
		if (r == 0)
			lock (Okc.Lock)
				Okc.Print("ARA TOPLAM *" + Okc.Money(ATicket.TotalReceiptAmount));
		return r;
	}

	private static uint Applications(object[][] AApps, ref byte ATotal, ref byte AReturned, ref ST_PAYMENT_APPLICATION_INFO[] AInfo, int AMax)
	{
		int n = Math.Min(AApps.Length, Math.Min(AMax, AInfo.Length));
		for (int i = 0; i < n; i++)
		{
			AInfo[i] = new ST_PAYMENT_APPLICATION_INFO { u16BKMId = (ushort)AApps[i][0], u16AppId = (ushort)(i + 1), Status = 1, Priority = (byte)(i + 1) };
			byte[] name = Encoding.ASCII.GetBytes((string)AApps[i][1]);
			Array.Copy(name, AInfo[i].name, Math.Min(name.Length, AInfo[i].name.Length - 1));
		}
		ATotal = (byte)AApps.Length;
		AReturned = (byte)n;
		return 0;
	}

	public static uint FP3_GetPaymentApplicationInfo(uint AInterface, ref byte ATotal, ref byte AReturned, ref ST_PAYMENT_APPLICATION_INFO[] AInfo, int AMax)
	{
		return AInterface != Okc.Interface ? 61443u : Applications(Okc.PaymentApps, ref ATotal, ref AReturned, ref AInfo, AMax);
	}

	public static uint FP3_GetVasApplicationInfo(uint AInterface, ref byte ATotal, ref byte AReturned, ref ST_PAYMENT_APPLICATION_INFO[] AInfo, int AMax)
	{
		return AInterface != Okc.Interface ? 61443u : Applications(Okc.VasApps, ref ATotal, ref AReturned, ref AInfo, AMax);
	}

	public static uint FP3_Payment(uint AInterface, ulong AHandle, ref ST_PAYMENT_REQUEST ARequest, ref ST_TICKET ATicket, int ATimeout)
	{
		ST_TICKET ticket = ATicket;
		ST_PAYMENT_REQUEST request = ARequest;
		return GMPSmartDLL.On(AHandle, trx => Okc.Filled(Okc.Payment(trx, request), trx.Ticket, ticket));
	}

	public static uint FP3_FunctionReports(uint AInterface, int AFunction, ref ST_FUNCTION_PARAMETERS AParams, int ATimeout)
	{
		if (AInterface != Okc.Interface)
			return 61443;
		lock (Okc.Lock)
			return Okc.Report(AFunction, AParams);
	}

	public static uint FP3_VoidPayment(uint AInterface, ulong AHandle, ushort AIndex, ref ST_TICKET ATicket, int ATimeout)
	{
		ST_TICKET ticket = ATicket;
		return GMPSmartDLL.OnTicket(AHandle, t =>
		{
			if (AIndex >= t.Payments.Count || t.Payments[AIndex].flags != 0)
				return 2009;
			ST_PAYMENT p = t.Payments[AIndex];
			p.flags = 4;
			Okc.Print(string.Format("{0} IPTAL *-{1}", Okc.PaymentName(p.typeOfPayment), Okc.Money(p.payAmount)));
			return Okc.Filled(0, t, ticket);
		});
	}

	public static uint FP3_FunctionBankingRefund(uint AInterface, ref ST_PAYMENT_REQUEST ARequest, int ATimeout)
	{
		if (AInterface != Okc.Interface)
			return 61443;
		ST_PAYMENT_REQUEST q = ARequest;
		lock (Okc.Lock)
		{
			object[] app = Okc.PaymentApps.FirstOrDefault(a => (ushort)a[0] == q.bankBkmId);
			if (q.payAmount == 0 || app == null)
				return 2060;
			Okc.Printing = null;
			if (q.typeOfPayment == Globals.FNK_BANK_PAYMENT_CANCELLATION_WITHOUT_LAST_DOC)
			{
				// a cancellation must name a card payment of this bank by batch, STAN and amount
				ST_PAYMENT p = Okc.BankPayments.FirstOrDefault(b => b.flags == 0 && b.stBankPayment.bankBkmId == q.bankBkmId && b.stBankPayment.batchNo == q.batchNo && b.stBankPayment.stan == q.stanNo && b.payAmount == q.payAmount);
				if (p == null)
					return 2064;
				p.flags = 4;
				Okc.Print(string.Format("BANKA IPTAL {0} BATCH:{1} STAN:{2} *-{3}", app[1], q.batchNo, q.stanNo, Okc.Money(q.payAmount)));
				return 0;
			}
			if (q.typeOfPayment != Globals.FNK_YAP_YAZARKASA_BANKA_MALI_RAPORU)
				return 2071;
			Okc.Print(string.Format("BANKA IADE {0} *-{1}", app[1], Okc.Money(q.payAmount)));
			return 0;
		}
	}
}

public static class Utility
{
	/// <summary>Packs two ASCII digits into each BCD byte.</summary>
	public static void GMP_AscToBcd(ref byte[] AOut, ushort AOutLen, ref byte[] AIn, ushort AInLen)
	{
		for (int i = 0; i < AOutLen && 2 * i + 1 < AInLen; i++)
			AOut[i] = (byte)((AIn[2 * i] - '0') << 4 | (AIn[2 * i + 1] - '0') & 0x0F);
	}
}
