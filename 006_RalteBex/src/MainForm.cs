/*
 * Gathers helpers that MainForm's other methods call: hex text is turned into byte arrays and
 * back, rows of the batch command list are packed into TLV records through
 * GMPSmartDLL.gmpSetTLV_HL, dates are formatted as text, decimal amounts are scaled to and from
 * whole integer units, strings are parsed with fallbacks and Base64-encoded, and status messages
 * are logged. Per-interface 24-byte transaction ids live in TransactionUniqueIdList, read through
 * GetUniqueIdByInterface and zeroed by ClearTransactionUniqueId. Short messages pass from
 * SonucMesajAyarla to KisaMesajAyarla, which stores them in FKisaMesaj and FGenelEkle before
 * KisaMesajGoster shows them on the form's thread.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using System.Globalization;
using System.Web;
using System.Net.NetworkInformation;

using VCLClasses;
using ERPRestAPI;

using Newtonsoft.Json;


namespace RalteBex
{
	public partial class MainForm : Form
	{
		// variables---
		private ParserClass parsClass = new ParserClass();
		private DisplayClass dispClass = new DisplayClass();
		private ErrorClass errClass = new ErrorClass();
		/// <summary>
		/// Maps an interface handle to its transaction id; the methods below read and zero exactly
		/// 24 bytes of each stored array, so every value must be at least that long.
		/// </summary>
		private Dictionary<UInt32, byte[]> TransactionUniqueIdList = new Dictionary<UInt32, byte[]>();
		private String FKampanyaName = ""; // 10.07.2018
		private String FKampanyaBkmId = ""; // 10.07.2018
		private String FKampanyaCustomerId = ""; // 10.07.2018
		private String FKampanyaServiceId = ""; // 10.07.2018
		public byte isBackground = 0;

		private int numberOfTotalTaxRates = 0;		/* Toplam vergi türü sayısı */
		private int numberOfTotalDepartments = 0;	/* Toplam departman sayısı */

		public ST_PAYMENT_APPLICATION_INFO[] stPaymentApplicationInfo2=
			new ST_PAYMENT_APPLICATION_INFO[2];						/* En son tahsilata nakit ile başlanmış ise 0, kredi kartı veya diğer ödeme tiplerinden biri ile (gmpSetAdvanced_PaymentMethod()) başlanmış ise 1 numaralı index kullanılır. */

		// initializeComponent için---
		private System.Windows.Forms.Label labelAciklama;
		private System.Windows.Forms.Panel panelAyrac1;
		public System.Windows.Forms.StatusStrip statusStrip1;
		public System.Windows.Forms.ToolStripStatusLabel StatusLabel0;
		public System.Windows.Forms.ToolStripStatusLabel StatusLabel1;
		public System.Windows.Forms.ToolStripStatusLabel StatusLabel2;
		private System.Windows.Forms.ToolStripStatusLabel StatusLabel3;
		private System.Windows.Forms.NotifyIcon notifyIconSatis;
		private System.Windows.Forms.ContextMenuStrip contextMenuSatis;
		private System.Windows.Forms.ToolStripMenuItem contextFormGoster;
		private System.Windows.Forms.ToolStripMenuItem contextFormKapat;
		public System.Windows.Forms.Timer timerSatis;
		private System.Windows.Forms.Panel panelButton;
		private System.Windows.Forms.Button btnCihazEslesmeYap;
		private System.Windows.Forms.Button btnGizle;
		private System.Windows.Forms.Button btnKapat;
		private System.Windows.Forms.TabControl tabControlAna;
		private System.Windows.Forms.TabPage tabPageLog;
		private System.Windows.Forms.RichTextBox textboxLog;
		private System.Windows.Forms.TabPage tabRaporlar;
		private System.Windows.Forms.Button btnIslemiGonder;
		private System.Windows.Forms.GroupBox groupParametreler;
		private System.Windows.Forms.DateTimePicker ZRaporTarih2;
		private System.Windows.Forms.DateTimePicker ZRaporTarih1;
		private System.Windows.Forms.NumericUpDown numZNo1;
		private System.Windows.Forms.Label LabelBitZNo;
		private System.Windows.Forms.NumericUpDown numZNo2;
		private System.Windows.Forms.Label LabelBasZNo;
		private System.Windows.Forms.ListView m_listBatchCommand;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader Result;
		private System.Windows.Forms.Panel panelUst;
		public  System.Windows.Forms.GroupBox groupFonksiyonlar;
		public  System.Windows.Forms.RadioButton radioButton023;
		public  System.Windows.Forms.RadioButton radioButton019;
		public  System.Windows.Forms.RadioButton radioButton020;
		public  System.Windows.Forms.RadioButton radioButton022;
		public  System.Windows.Forms.RadioButton radioButton017;
		public  System.Windows.Forms.RadioButton radioButton028;
		public  System.Windows.Forms.RadioButton radioButton06;
		public  System.Windows.Forms.RadioButton radioButton07;
		public  System.Windows.Forms.RadioButton radioButton14;
		public  System.Windows.Forms.RadioButton radioButton16;
		public  System.Windows.Forms.RadioButton radioButton15;
		public  System.Windows.Forms.RadioButton radioButton025;
		public  System.Windows.Forms.RadioButton radioButton04;
		public  System.Windows.Forms.RadioButton radioButton03;
		public  System.Windows.Forms.RadioButton radioButton02;
		public  System.Windows.Forms.RadioButton radioButton01;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown numEkuNo;
		public  System.Windows.Forms.CheckBox checkTarihiDahilEt;
		private System.Windows.Forms.NumericUpDown numFisNo1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numFisNo2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBanka;
		private System.Windows.Forms.Label labelKKartTutari;
		public  System.Windows.Forms.NumericUpDown nmrKKartTutari;
		public  System.Windows.Forms.TextBox editBatchNo;
		private System.Windows.Forms.Label labelBatchNo;
		public  System.Windows.Forms.TextBox editStanNo;
		public  System.Windows.Forms.TextBox editTerminalID;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnBankaListYukle;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox ComboBankaList;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panelIade;
		private System.Windows.Forms.CheckBox _m_chcAskForMissingInputs;
		private System.Windows.Forms.Panel panelIptal;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label LabelOdemeToplami;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label LabelKalanTutar;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label LabelFisToplami;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panelTutarBilgileri;
		private System.Windows.Forms.Button btnPing;
		// 29.10.2019
		private System.Windows.Forms.Button BtnSatisIptal;

		//-----
		private String ByteArrayToString(Byte[] buffer, int bufferLen)
		{
			// Builds uppercase two-digit hex for the first bufferLen bytes, e.g. {0x0A, 0xFF}
			// gives "0AFF"; a bufferLen beyond the array length throws.
			String sonuc = "";
			
			for(int i=0;i<bufferLen;i++)
			{
				sonuc += buffer[i].ToString("X2");
			}
			return sonuc;
		}
		
		public void StringToByteArray(String s, Byte[] Out_byteArr, ref int Out_byteArrLen)
		{
			// An odd trailing character is dropped, since the byte count is the text length halved
			// with integer division.
			Byte[] byteArr = new Byte[s.Length/2];
			for (int index=0; index<byteArr.Length; index++)
			{
				String ss = s.Substring(index*2, 2);
				// Pairs are stored back to front, so "0102" yields {0x02, 0x01}; GetBatchCommand
				// relies on this to read the type and length from the end of the array.
				byteArr[byteArr.Length-1-index] = Convert.ToByte(ss, 16);
			}
			Out_byteArrLen = byteArr.Length;
			// Out_byteArr must already hold s.Length/2 bytes or the copy throws.
			Array.Copy(byteArr, 0, Out_byteArr, 0, byteArr.Length);
		}
		//--
		public static void ConvertAscToBcdArray(string str, ref Byte[] arr, int arrLen)
		{
			arrLen = str.Length;
			// Copies as many bytes as the string has characters, taken from the string encoded
			// with the system default code page.
			Array.Copy(System.Text.Encoding.Default.GetBytes(str), 0, arr, 0, str.Length);
		}
		//-
		public static void ConvertStringToHexArray(String s, ref Byte[] Out_byteArr, int byteArrLen)
		{
			Byte[] byteArr = new Byte[s.Length/2];
			for (int index=0; index<byteArr.Length; index++)
			{
				String ss = s.Substring(index*2, 2);
				// Unlike StringToByteArray, pairs keep their written order: "0102" yields {0x01,
				// 0x02}.
				byteArr[index] = Convert.ToByte(ss, 16);
			}
			byteArrLen = byteArr.Length;
			Array.Copy(byteArr, 0, Out_byteArr, 0, byteArr.Length);
		}
		//-------
		// Explanation: For each bank profile,
		//				we hold one TransactionUniqueId partition in our PC
		//				If we have performed a successful sale for a bank profile,
		//				we use this TransactionUniqueId while cancelling the sale
		// --
		private byte[] GetUniqueIdByInterface(uint InterfaceHandle)
		{
			// A handle with no entry gets 24 zero bytes, the same result as a handle whose id was
			// zeroed by ClearTransactionUniqueId.
			byte[] sonuc = new byte[24];
			if (TransactionUniqueIdList.ContainsKey(InterfaceHandle))
				System.Array.Copy(TransactionUniqueIdList[InterfaceHandle], sonuc, 24);
			return sonuc;
		}
		//--
		private void ClearTransactionUniqueId(uint InterfaceHandle)
		{
			// If we have performed a successful sale for a bank profile,
			//		we use this TransactionUniqueId while cancelling the sale
			if (TransactionUniqueIdList.ContainsKey(InterfaceHandle))
				System.Array.Clear(TransactionUniqueIdList[InterfaceHandle], 0, 24);
		}
   		//--
		private ulong GetTransactionHandle(uint InterfaceHandle)
		{
			ulong Tmp;
			  // InterfaceHandle is not used; every interface gets the single
			  // ActiveTransactionHandle.
			  Tmp = ActiveTransactionHandle;
			return Tmp;
		}

   		//-
   		public void StringToByteArray_Rev(String s, Byte[] Out_byteArr, ref int Out_byteArrLen)
		{
			Byte[] byteArr = new Byte[s.Length/2];
			for (int index=0; index<byteArr.Length; index++)
			{
				String ss = s.Substring(index*2, 2);
				// Same parsing as ConvertStringToHexArray, in written order, but the byte count
				// reaches the caller through the ref parameter.
				byteArr[index] = Convert.ToByte(ss, 16);
			}
			Out_byteArrLen = byteArr.Length;
			Array.Copy(byteArr, 0, Out_byteArr, 0, byteArr.Length);
		}
		//-
		private int GetBatchCommand(Byte[] sendBuffer)
		{
			// Each row's third column holds one record as hex: four type bytes, two length bytes,
			// then the data. Adjacent rows with the same type are merged and emitted as one TLV
			// into sendBuffer; a type change or the end of the list flushes the pending data. The
			// return value is the total number of bytes written.
			int Count = m_listBatchCommand.Items.Count;
			uint tmpType_i = 0, sendBufferIndex = 0;
			// Pending data for the current type accumulates here, up to 16 KB, until it is flushed
			// as one TLV.
			Byte[] TLV_Data_i = new Byte[16*1024];
			UInt16 TLV_Data_i_Index = 0;
			for (int i=0; i<Count; ++i)
			{
				Byte[] byteCmd = new Byte[1024];
				int bytecmdLen=0;
				UInt16 dataLen = 0;
				UInt32 tmpType;
				//
				String s = m_listBatchCommand.Items[i].SubItems[2].Text;
				//
				StringToByteArray(s, byteCmd, ref bytecmdLen);
				// Rows whose text has fewer than two hex characters parse to nothing and are
				// skipped.
				if (bytecmdLen == 0) continue;
				//	
				String Tmps="";
				// Because of the reversed parse, the last four array bytes are the first four
				// bytes of the text in reverse order, so the type is read little-endian: text
				// starting "04000000" gives type 4.
				for (int j=bytecmdLen-4; j<bytecmdLen; j++)
				{
					Tmps += byteCmd[j].ToString("X2");
				}
				tmpType = UInt32.Parse(Tmps, System.Globalization.NumberStyles.HexNumber);
				//
				Tmps="";
				// Bytes 4 and 5 of the text give the data length, also little-endian: "0300" there
				// means 3 bytes.
				for (int j=bytecmdLen-6; j<bytecmdLen-4; j++)
				{
					Tmps += byteCmd[j].ToString("X2");
				}
				dataLen = UInt16.Parse(Tmps, System.Globalization.NumberStyles.HexNumber);
				//
				if (tmpType_i==0) tmpType_i = tmpType;
				//
				if (tmpType_i!=tmpType)
				{
					// A new type closes the previous group: its pending data is written as one TLV
					// and the returned size advances the output offset. Rows of one type that are
					// not adjacent therefore become separate TLVs.
					sendBufferIndex += (uint)GMPSmartDLL.gmpSetTLV_HL(sendBuffer, (int)sendBufferIndex, tmpType_i, TLV_Data_i, TLV_Data_i_Index);
					TLV_Data_i_Index = 0;
					tmpType_i = tmpType;
				}
				//
				StringToByteArray_Rev(s, byteCmd, ref bytecmdLen);
				// The row was just re-parsed in written order, so skipping the six header bytes
				// leaves the data; dataLen bytes are appended after earlier rows of the same type.
				Buffer.BlockCopy(byteCmd, 6, TLV_Data_i, TLV_Data_i_Index, dataLen);
				TLV_Data_i_Index += dataLen;
			}
			//
			if (TLV_Data_i_Index!=0)
			{
				// Flushes the last group; an empty list, or one with only skipped rows, writes
				// nothing and the method returns 0.
				sendBufferIndex += (uint)GMPSmartDLL.gmpSetTLV_HL(sendBuffer, (int)sendBufferIndex, tmpType_i, TLV_Data_i, TLV_Data_i_Index);
				TLV_Data_i_Index = 0;
			}
			//
			return (int)sendBufferIndex;
		}
		//---
		// Fatura tarihi ve zamanı formatlı gönderimi olarak gönderilir (dd.MM.yyyy HH:mm:ss)
		//---
		public string GetFormatliZamanDegeriDateTime(DateTime ATarih)
		{
			try
			{
		    	// The ':' in a custom format takes the current culture's time separator, and the
		    	// digits follow the current culture's calendar.
		    	return ATarih.ToString("dd.MM.yyyy HH:mm:ss");//"ddMMyyyyHHmmss",
			}
			catch (Exception)
			{
				// Falls back to the current time if formatting fails; the two methods below use
				// the same pattern.
				return DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");//"ddMMyyyyHHmmss",
			}
		}
		//---
		// Fatura tarihi ve zamanı gönderimi olarak gönderilir (ddMMyyyyHHmmss)
		//---
		public string GetZamanDegeriDateTime(DateTime ATarih)
		{
			try
			{
		    	return ATarih.ToString("ddMMyyyyHHmmss");
			}
			catch (Exception)
			{
		    	return DateTime.Now.ToString("ddMMyyyyHHmmss");
			}
		}
		//---
		// Fatura tarihi gönderimi olarak gönderilir (ddMMyyyy)
		//---
		public string GetZamanDegeriDate(DateTime ATarih)
		{
			try
			{
		    	return ATarih.ToString("ddMMyyyy");
			}
			catch (Exception)
			{
		    	return DateTime.Now.ToString("ddMMyyyy");
			}
		}
		//---
		// OKC'ye tutar gönderecezeği zaman istenen bir formata uydurmak için
		//	100 ile çarpıp uint'a dönüştürme yapar.
		//---
		public int OKCTutarAyarla(Decimal AValue, int ACarpan = 1)
		{
			// Non-positive amounts give 0, and a multiplier below 1 counts as 1. The product is
			// truncated, not rounded: 12.345 with ACarpan 100 gives 1234. A product beyond the int
			// range throws OverflowException.
			int sonuc = 0;
		    if (AValue > 0)
		    	sonuc = (int)(AValue * Math.Max(ACarpan, 1));
		    return sonuc;
		}
		//--------------
		public uint OKCTutarAyarlaUINT(Decimal AValue, int ACarpan = 1)
		{
			// Same rules as OKCTutarAyarla, with a uint result.
			uint sonuc = 0;
		    if (AValue > 0)
		    	sonuc = (uint)(AValue * Math.Max(ACarpan, 1));
		    return sonuc;
		}
		//---------
		// ERP'ye göndermek için istenen formata uydurmak için
		//		100 ile böler, decimal'e dönüştürme yapar.
		//---
		public Decimal ERPTutarAyarla(uint AValue)
		{
			Decimal sonuc = 0;
			// Splits the value into whole units and hundredths joined by a comma, e.g. 1205
			// becomes "12,05", then parses it; the result is 12.05 only where the current culture
			// uses a comma as the decimal separator.
			if (AValue != 0)
				sonuc = StrToDecimalDef((AValue/100)+","+String.Format("{0:00}", (AValue%100)), 0);
		    return sonuc;
		}
		//----
		public Decimal ERPTutarAyarla(ulong AValue)
		{
			// Same conversion for 64-bit values.
			Decimal sonuc = 0;
			if (AValue != 0)
				sonuc = StrToDecimalDef((AValue/100)+","+String.Format("{0:00}", (AValue%100)), 0);
		    return sonuc;
		}
		//---
		// Math class'ına. net sürümünde çalışma yapılıyor.
		//cs dosyaları entegrasyonu bozmadan yapıldı
		//-----------------------------
		public int MaxInt32(int AValue1, int AValue2)
		{
			if (AValue1 > AValue2)
				return AValue1;
			return AValue2;
		}
		
		public long MaxInt64(Int64 AValue1, Int64 AValue2)
		{
			if (AValue1 > AValue2)
				return AValue1;
			return AValue2;
		}
		
		/// <summary>
		/// With a NaN argument the comparison is false, so AValue2 is returned.
		/// </summary>
		public double MaxDouble(double AValue1, double AValue2)
		{
			if (AValue1 > AValue2)
				return AValue1;
			return AValue2;
		}
		
		//---
		public static int StrToIntDef(String AValue, int ADefault)
		{
			int sonuc = ADefault;
			// TryParse writes 0 on failure, overwriting the preset default, and the next line
			// restores it; as a result zero and negative inputs also return ADefault.
			int.TryParse(AValue, out sonuc);
			if (sonuc <= 0) sonuc = ADefault;
			return sonuc;
		}
		public static UInt32 StrToUIntDef(String AValue, UInt32 ADefault)
		{
			UInt32 sonuc = ADefault;
			UInt32.TryParse(AValue, out sonuc);
			// Here only 0, whether parsed or left by a failed parse, falls back to ADefault.
			if (sonuc == 0) sonuc = ADefault;
			return sonuc;
		}
		public Int64 StrToInt64Def(String AValue, Int64 ADefault)
		{
			Int64 sonuc = ADefault;
			Int64.TryParse(AValue, out sonuc);
			// Same fallback as StrToIntDef: failed, zero or negative parses give ADefault.
			if (sonuc <= 0) sonuc = ADefault;
			return sonuc;
		}
		public UInt16 StrToUInt16Def(String AValue, UInt16 ADefault)
		{
			UInt16 sonuc = ADefault;
			UInt16.TryParse(AValue, out sonuc);
			// For an unsigned type the check only catches 0, so failed parses and "0" give
			// ADefault.
			if (sonuc <= 0) sonuc = ADefault;
			return sonuc;
		}
		public double StrToDoubleDef(String AValue, double ADefault)
		{
			double sonuc = ADefault;
			double.TryParse(AValue, out sonuc);
			// Same fallback as StrToIntDef: failed, zero or negative parses give ADefault.
			if (sonuc <= 0) sonuc = ADefault;
			return sonuc;
		}
		public Decimal StrToDecimalDef(String AValue, Decimal ADefault)
		{
			Decimal sonuc = ADefault;
			Decimal.TryParse(AValue, out sonuc);
			// ERPTutarAyarla passes 0 as the default, so unparsable text there yields 0.
			if (sonuc <= 0) sonuc = ADefault;
			return sonuc;
		}
		//-----
		//--
		public string VeriSifrele(string AValue)
		{
			// Base64 of the ASCII bytes; characters outside ASCII become '?' and do not survive
			// the round trip through VeriSifreCoz.
			byte[] data = System.Text.Encoding.ASCII.GetBytes(AValue);
			string sonuc = System.Convert.ToBase64String(data);
			return sonuc;
		}
		public string VeriSifreCoz(string AValue)
		{
			// Input that is not valid Base64 throws FormatException.
			System.Byte[] data2 = System.Convert.FromBase64String(AValue);
			String sonuc = System.Text.Encoding.ASCII.GetString(data2);
			return sonuc;
		}
		//--
		public static DialogResult InputBoxOzel(string title, string promptText, int AMaxLength, ref string value) {
			// Builds a modal dialog with one text box whose initial text is value and whose length
			// is capped at AMaxLength.
			Form form = new Form();
			Label label = new Label();
			TextBox textBox = new TextBox();
			Button buttonOk = new Button();
			Button buttonCancel = new Button();

			form.Text = title;
			label.Text = promptText;
			textBox.Text = value;
			textBox.MaxLength = AMaxLength;
			buttonOk.Text = "OK";
			buttonCancel.Text = "Cancel";
			buttonOk.DialogResult = DialogResult.OK;
			buttonCancel.DialogResult = DialogResult.Cancel;

			label.SetBounds(9, 20, 372, 13);
			textBox.SetBounds(12, 36, 372, 20);
			buttonOk.SetBounds(228, 72, 75, 23);
			buttonCancel.SetBounds(309, 72, 75, 23);

			label.AutoSize = true;
			textBox.Anchor |= AnchorStyles.Right;
			buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			form.ClientSize = new Size(396, 107);
			form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
			// The width is set from the label's right edge plus 10 pixels, with 300 as the
			// minimum.
			form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.StartPosition = FormStartPosition.CenterScreen;
			form.MinimizeBox = false;
			form.MaximizeBox = false;
			form.AcceptButton = buttonOk;
			form.CancelButton = buttonCancel;

			// OK and Cancel, or Enter and Escape through AcceptButton and CancelButton, close the
			// dialog with the matching result.
			DialogResult sonuc = form.ShowDialog();
			// value receives the box text even when the dialog was cancelled, so callers must
			// check the returned result.
			value = textBox.Text;
			return sonuc;
		}
		//--
		public Boolean GetCihazBaglantiDurumu()
		{
			// True only when FEslestirmeDrm, FDLLDurumu and FLoadDurumu are all true.
			if (FEslestirmeDrm && FDLLDurumu && FLoadDurumu)
				return true;
			return false;
		}
		//--
		public String GetStringOlustur(int ACount, string AValue)
		{
			String sonuc = "";
			// The loop runs ACount - 1 times: ACount 3 with "-" gives "--", and ACount 0 or 1
			// gives an empty string.
			for (int i=1;i<ACount;i++)
			{
				sonuc += AValue;
			}
			return sonuc;
		}
		//--
		public void SonucMesajAyarla(Boolean ATemizle, Boolean AGenelEkle, String AMesaj)
		{
		    // ATemizle empties MStrSonuc before anything is added.
		    if(ATemizle) MStrSonuc.Clear();
		    if(AMesaj.Trim() != "")
		    {
		    	// The trimmed message is split on FAyracEsit and its third field becomes the short
		    	// message, so a non-blank message needs at least two separators or indexing
		    	// throws; the full message is then appended and MStrSonuc is written to the result
		    	// file on every call.
		    	KisaMesajAyarla(AGenelEkle, AMesaj.Trim().Split(FAyracEsit)[2]);
		        MStrSonuc.Add(AMesaj);
		        MStrSonuc.SaveToFile(prjDosyaYollari.dosyaEntegreSonucu);
		    }
		}
		//---
		public void KisaMesajGoster()
		{
			// Reads the fields set by KisaMesajAyarla rather than parameters, so it must run after
			// they are assigned; the log gets a line only when FGenelEkle is set and the text
			// differs from what the label shows.
			if(FGenelEkle && FKisaMesaj.Trim() != labelAciklama.Text.Trim())
				textboxLog.AppendText(FKisaMesaj+FsLineBreak);
			labelAciklama.Text = FKisaMesaj;
		}
		//--
		public void KisaMesajAyarla(Boolean AGenelEkle, String AMesaj)
		{
			try
			{
				// Blank text and text equal to the label's current text are ignored, leaving
				// FKisaMesaj and FGenelEkle unchanged.
				if(AMesaj.Trim() != ""  && AMesaj.Trim() != labelAciklama.Text.Trim())
			   	{
					// Both fields are set before the hand-off because KisaMesajGoster reads them
					// on the form's thread.
					FGenelEkle = AGenelEkle;
			   		FKisaMesaj = AMesaj;
					// The display runs on the form's thread. Any exception while setting it up
					// is swallowed, so a failed message is lost silently.
					labelAciklama.UIThread(KisaMesajGoster);
			  	}
			}
			catch(Exception){}
		}
	}
}
