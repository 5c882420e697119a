// The jobs that open dialogs or are reached only from the form: RalteBex's MainForm run in this process with its
// files in a fresh folder, each dialog answered as the user would, messages read from the message boxes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace RalteBex.Tests
{
	/// <summary>
	/// Holds one live MainForm for a test, along with a fresh folder for its data files, the
	/// redirected file paths and a WinForms timer that answers the dialogs the form opens. Dispose
	/// has to run (tests use `using`) so that the timer, the form and the folder all go away.
	/// </summary>
	public sealed class FormRun : IDisposable
	{
		/// <summary>
		/// A GUID in "N" form is 32 hex digits with no dashes, so each run gets its own folder and
		/// no run reads another run's files.
		/// </summary>
		public readonly string Dir = Path.Combine(Path.GetTempPath(), "ralte-" + Guid.NewGuid().ToString("N"));
		public readonly MainForm Form;
		/// <summary>
		/// Holds the text of each message box in the order the timer found them, so a test reads
		/// Last() for the newest one.
		/// </summary>
		public readonly List<string> Messages = new List<string>();
		/// <summary>
		/// By default a dialog that is not a message box is closed unanswered. Tests replace this
		/// before they trigger the job that opens their dialog.
		/// </summary>
		public Action<Form> OnDialog = f => f.Close();
		/// <summary>
		/// This is the WinForms timer, so Tick runs on the UI thread only while messages are
		/// pumped, either by Pump's DoEvents or by a modal dialog's own loop. That is how a dialog
		/// gets answered while PerformClick is still blocked inside ShowDialog.
		/// </summary>
		private readonly Timer FTimer = new Timer { Interval = 100 };

		public static string Settings
		{
			// Reads the template settings from the test assembly's folder on every access. Tests
			// Replace text in it or append to it to build variants without changing the template.
			get { return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "okcayarlar.dat")); }
		}

		public FormRun(string ASettings = null)
		{
			Directory.CreateDirectory(Dir);
			// A null ASettings falls back to the template. Both data files are written, and every
			// path redirected, before MainForm is created at the end of the constructor.
			File.WriteAllText(PathOf("okcayarlar.dat"), ASettings ?? Settings);
			File.WriteAllText(PathOf("okceslestirmeler.dat"), ErpJobTests.Data("okceslestirmeler.dat"));
			// Points each public static field of prjDosyaYollari at the same file name inside Dir.
			// The name is whatever follows the last '\\' or '/', so "a\\b\\okcayarlar.dat" becomes
			// Dir\okcayarlar.dat. With neither separator both LastIndexOf calls give -1, the +1
			// makes 0 and the whole value is kept. Each field is expected to hold a string.
			foreach (FieldInfo f in typeof(MainForm.prjDosyaYollari).GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				string v = (string)f.GetValue(null);
				f.SetValue(null, PathOf(v.Substring(Math.Max(v.LastIndexOf('\\'), v.LastIndexOf('/')) + 1)));
			}
			// This is set after the loop, so the program folder ends up as Dir itself whatever the
			// loop did to this entry.
			MainForm.prjDosyaYollari.dosyaProgramDizini = Dir;
			FTimer.Tick += (s, e) => Answer();
			// The timer starts before the form exists, so dialogs opened while the form is built
			// or first connects are answered too.
			FTimer.Start();
			Form = new MainForm();
			Form.Show();
			// Pumps messages for up to 30 s until the status label reads "Bağlandı". The test
			// fails here if the form never connects.
			Assert.True(Pump(() => Form.StatusLabel0.Text == "Bağlandı", 30));
		}

		public string PathOf(string AName)
		{
			return Path.Combine(Dir, AName);
		}

		public string Printout
		{
			get { return File.ReadAllText(PathOf("okc-printout.txt")); }
		}

		/// <summary>
		/// Checks the condition before pumping, so a condition that is already true returns at
		/// once. Otherwise it runs DoEvents and sleeps 20 ms per round, and returns false once the
		/// deadline has passed. Both the form's timers and FTimer only run during these rounds.
		/// </summary>
		public static bool Pump(Func<bool> ACondition, int ASeconds)
		{
			DateTime end = DateTime.Now.AddSeconds(ASeconds);
			while (!ACondition())
			{
				if (DateTime.Now > end)
					return false;
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			return true;
		}

		/// <summary>
		/// Reads a public or non-public instance field by name through reflection. An unknown name
		/// leaves GetField returning null, so the GetValue call throws.
		/// </summary>
		public static object Field(object AOwner, string AName)
		{
			return AOwner.GetType().GetField(AName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(AOwner);
		}

		/// <summary>Brings a tab forward, as the user does before using its buttons.</summary>
		public void Tab(string ATab)
		{
			((TabControl)Field(Form, "tabControlAna")).SelectedTab = (TabPage)Field(Form, ATab);
		}

		/// <summary>
		/// PerformClick does nothing unless the button can be selected, which needs it to be
		/// visible. That is why tests call Tab before clicking a button that sits on a tab page.
		/// </summary>
		public static void Click(object AOwner, string AButton)
		{
			((Button)Field(AOwner, AButton)).PerformClick();
		}

		/// <summary>Runs one job the ERP way, through the form's own timer, and returns the answer line.</summary>
		public string Job(string ACode, string AFatura = null)
		{
			// The old answer is deleted first, so a leftover file can't pass for this job's
			// answer, and a null return means the job wrote none.
			File.Delete(PathOf("entegrasyonsonuc.dat"));
			if (AFatura != null)
				File.WriteAllText(PathOf("fatura.xml"), AFatura, Encoding.GetEncoding(1254));
			File.WriteAllText(PathOf("okcislemkodu.dat"), ACode);
			// The job counts as taken once the form has removed the code file. Pumping here lets
			// the form's timer run, for up to 60 s.
			Assert.True(Pump(() => !File.Exists(PathOf("okcislemkodu.dat")), 60));
			// The answer is read as UTF-8 and trimmed of its line break, so tests compare it
			// without "\r\n".
			return File.Exists(PathOf("entegrasyonsonuc.dat")) ? File.ReadAllText(PathOf("entegrasyonsonuc.dat"), Encoding.UTF8).Trim() : null;
		}

		private void Answer()
		{
			// Takes a snapshot with ToArray, because closing a form changes Application.OpenForms
			// during the loop.
			foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
			{
				// Skips the main window and any form that is not visible, such as one not yet
				// shown.
				if (f is MainForm || !f.Visible)
					continue;
				// A message box is recognised by its type name, and its text is read from the
				// private field msgbox_text before the box is closed. Every other visible dialog
				// goes to OnDialog.
				if (f.GetType().Name == "MessageBoxForm")
				{
					Messages.Add((string)Field(f, "msgbox_text"));
					f.Close();
				}
				else
					OnDialog(f);
			}
		}

		/// <summary>
		/// The timer is disposed first so that no tick touches the disposed form. A TempSatis
		/// folder beside the running executable is removed too, whether or not it existed before
		/// the test.
		/// </summary>
		public void Dispose()
		{
			FTimer.Dispose();
			Form.Dispose();
			Directory.Delete(Dir, true);
			string backup = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "TempSatis");
			if (Directory.Exists(backup))
				Directory.Delete(backup, true);
		}
	}

	/// <summary>
	/// Each test builds its own FormRun, so every test gets a fresh folder and a freshly started,
	/// connected form.
	/// </summary>
	public class FormJobTests
	{
		[Fact]
		public void SatisGonder_OverTheReceiptLimitIsAnInvoiceThroughTheInvoiceDialog()
		{
			// Lowers the receipt limit in the settings from 6900 to 100. The sample invoice totals
			// 102,00, as the printout check below shows, which is over the new limit, so the sale
			// goes through the invoice dialog.
			using (FormRun run = new FormRun(FormRun.Settings.Replace("FISLIMITI;6900", "FISLIMITI;100")))
			{
				run.OnDialog = f =>
				{
					// The cast throws if some other dialog comes up first, which fails the job.
					FaturaBilgileri fatura = (FaturaBilgileri)f;
					fatura.edtTCKimlikNo.Text = "12345678901";
					fatura.edtFaturaNo.Text = "FSD000123";
					FormRun.Click(f, "btnFaturaTamam");
				};
				Assert.StartsWith("TAMAM=TAMAM=", run.Job("SATISGONDER", ErpJobTests.Data("fatura.xml")));
				string p = run.Printout;
				Assert.Contains("FATURA NO: FSD000123", p);
				Assert.Contains("TCKN: 12345678901", p);
				Assert.Contains("TOPLAM *102,00", p);
			}
		}

		[Fact]
		public void FaturaBaslat_StartsTheInvoiceConfirmedInTheDialogAndVazgecAnswersHata()
		{
			using (FormRun run = new FormRun())
			{
				run.OnDialog = f => FormRun.Click(f, "btnFaturaTamam");
				// The dialog is confirmed, so the answer starts "TAMAM=Belge Başlatma=0: " and the
				// printed invoice carries the TCKN passed in the code line.
				Assert.StartsWith("TAMAM=Belge Başlatma=0: ", run.Job("FATURABASLAT;1;12345678901;"));
				Assert.Contains("TCKN: 12345678901", run.Printout);
				// The second job is refused in the dialog and answers HATA. BELGEIPTAL then
				// cancels the document the first job started.
				run.OnDialog = f => FormRun.Click(f, "btnFaturaVazgec");
				Assert.Equal("HATA=Fatura Bilgisi=Fatura kesim işleminden vazgeçtiniz.", run.Job("FATURABASLAT;2;;1234567890"));
				Assert.StartsWith("TAMAM=Belge İptal=", run.Job("BELGEIPTAL"));
			}
		}

		[Fact]
		public void SatisGonder_RefusedCardIsPaidInCashThroughTheFCihazOdemesiDialog()
		{
			using (FormRun run = new FormRun())
			{
				// Rewrites the pairing file after the form has started, changing the last field of
				// the GARANTI POS entry from 62 to 99. The test name says this gets the card
				// payment refused.
				File.WriteAllText(run.PathOf("okceslestirmeler.dat"), ErpJobTests.Data("okceslestirmeler.dat").Replace("GARANTI POS;1;62", "GARANTI POS;1;99"));
				// Answers the payment dialog with the cash button, so the whole 50,00 prints as
				// NAKIT and no GARANTI line appears.
				run.OnDialog = f => FormRun.Click(f, "btnNakitOdeme");
				Assert.StartsWith("TAMAM=TAMAM=Fiş işlemi tamamlandı.", run.Job("SATISGONDER", ErpJobTests.Data("fatura.xml")));
				Assert.Contains("NAKIT                          *50,00", run.Printout);
				Assert.DoesNotContain("GARANTI", run.Printout);
			}
		}

		[Fact]
		public void EachRadioButtonSendsItsFunctionReport()
		{
			using (FormRun run = new FormRun())
			{
				Assert.StartsWith("TAMAM=", run.Job("SATISGONDER", ErpJobTests.Data("fatura.xml")));
				// The payment app dialog is answered by choosing the second bank in its list and
				// confirming.
				run.OnDialog = f =>
				{
					((PaymentAppForm)f).listBankalar.SelectedIndex = 1;
					((PaymentAppForm)f).btnTamam.PerformClick();
				};
				run.Tab("tabRaporlar");
				// This amount is used by the refund report, which is why the printout shows "BANKA
				// IADE GARANTI *-25,00".
				run.Form.nmrKKartTutari.Value = 25;
				// Sixteen codes, one click each. Every click yields exactly one message box, so
				// the message count equals codes.Length. The first fifteen report success, and the
				// last one, 028, asks for a Terminal ID.
				string[] codes = { "01", "02", "03", "04", "06", "07", "14", "15", "16", "017", "019", "020", "022", "023", "025", "028" };
				foreach (string code in codes)
				{
					((RadioButton)FormRun.Field(run.Form, "radioButton" + code)).Checked = true;
					FormRun.Click(run.Form, "btnIslemiGonder");
				}
				Assert.Equal(codes.Length, run.Messages.Count);
				Assert.All(run.Messages.Take(codes.Length - 1), m => Assert.EndsWith(" isteği tamamlandı.", m));
				Assert.Equal("Lütfen Terminal ID belirtiniz.", run.Messages.Last());
				string p = run.Printout;
				foreach (string s in new[] { "PARAMETRELER YUKLENDI", "Z RAPORU  Z NO:", "X RAPORU", "MALI RAPOR", "KUMULATIF RAPOR", "Z RAPORU GONDERILDI", "CEKMECE ACILDI", "BANKA GUN SONU  BATCH:", "BANKA PARAMETRELERI YUKLENDI", "BANKA IADE GARANTI *-25,00", "*** KOPYA ***", "EKU RAPORU" })
					Assert.Contains(s, p);
			}
		}

		[Fact]
		public void WrongSupervisorPasswordIsRefusedUntilThePairingButtonReloadsTheSettings()
		{
			// Appends a supervisor password entry to the settings. The first click on the report
			// tab sends a Z report, which the device refuses with the message checked below.
			using (FormRun run = new FormRun(FormRun.Settings + "YONETICISIFRESI;MTExMQ==\r\n"))
			{
				run.Tab("tabRaporlar");
				FormRun.Click(run.Form, "btnIslemiGonder");
				Assert.StartsWith("Z-Raporu alma isteği başarısız olmuştur. 2042", run.Messages.Last());
				// Rewrites the settings file in place with a different password. Only the pairing
				// button reloads it, after which the same Z report succeeds.
				File.WriteAllText(run.PathOf("okcayarlar.dat"), FormRun.Settings + "YONETICISIFRESI;MDAwMA==\r\n");
				run.Tab("tabPageLog");
				FormRun.Click(run.Form, "btnCihazEslesmeYap");
				Assert.True(FormRun.Pump(() => run.Form.StatusLabel0.Text == "Bağlandı", 30));
				run.Tab("tabRaporlar");
				FormRun.Click(run.Form, "btnIslemiGonder");
				Assert.Equal("Z-Raporu alma isteği tamamlandı.", run.Messages.Last());
			}
		}

		[Fact]
		public void SatisIptalButtonVoidsTheChosenCardPaymentAndTheOpenReceipt()
		{
			using (FormRun run = new FormRun())
			{
				// another client leaves a receipt open on the register, part paid by card
				uint iface = MainForm.CurrentInterface;
				ulong h = 0;
				ST_TICKET t = new ST_TICKET();
				Assert.Equal(0u, GMPSmartDLL.FP3_Start(iface, ref h, 0, new byte[24], 24, null, 0, null, 0, 10000));
				Assert.Equal(0u, GMPSmartDLL.FP3_TicketHeader(iface, h, (TTicketType)1, 10000));
				byte[] buffer = new byte[1024];
				// countPrecition 3 makes count 1000 mean a quantity of 1.000.
				ST_ITEM item = new ST_ITEM { type = 1, amount = 5000, count = 1000, countPrecition = 3, currency = 949, name = "KAHVE" };
				// prepare_ItemSale writes the command into buffer and returns its length. n starts
				// at 8, the length of rc.
				ushort len = (ushort)Json_GMPSmartDLL.prepare_ItemSale(buffer, buffer.Length, ref item), n = 8;
				ST_MULTIPLE_RETURN_CODE[] rc = new ST_MULTIPLE_RETURN_CODE[8];
				Assert.Equal(0u, Json_GMPSmartDLL.FP3_MultipleCommand(iface, ref h, ref rc, ref n, buffer, len, ref t, 10000));
				ST_PAYMENT_REQUEST card = new ST_PAYMENT_REQUEST { typeOfPayment = 4, payAmount = 2000, payAmountCurrencyCode = 949, bankBkmId = 62 };
				Assert.Equal(0u, Json_GMPSmartDLL.FP3_Payment(iface, h, ref card, ref t, 10000));

				// Marks the first payment in the dialog's list and presses the payment-cancel
				// button. The printout then shows both the voided card payment and the cancelled
				// document.
				run.OnDialog = f =>
				{
					((PaymentForm)f).m_listPayment.Items[0].Selected = true;
					FormRun.Click(f, "btnOdemeIptalEt");
				};
				run.Tab("tabRaporlar");
				FormRun.Click(run.Form, "BtnSatisIptal");
				Assert.Equal("Fiş iptal işlemi tamamlandı.", run.Messages.Last());
				Assert.Contains("KREDI KARTI IPTAL *-20,00", run.Printout);
				Assert.Contains("*** BELGE IPTAL EDILDI ***", run.Printout);
			}
		}

		[Fact]
		public void SatisIptalButtonWithNothingOpenLeavesTheNextSaleItsReceipt()
		{
			using (FormRun run = new FormRun())
			{
				run.Tab("tabRaporlar");
				FormRun.Click(run.Form, "BtnSatisIptal");
				// With no open receipt the button only reports that there is nothing to finish or
				// cancel. The following SATISGONDER still prints its full receipt, with a total of
				// 102,00.
				Assert.StartsWith("HATA=Hata=Kontrollü Satış Tamamlama/İptal İşlemi yapılacak fiş yok.", run.Messages.Last());
				Assert.StartsWith("TAMAM=TAMAM=Fiş işlemi tamamlandı.", run.Job("SATISGONDER", ErpJobTests.Data("fatura.xml")));
				Assert.Contains("TOPLAM *102,00", run.Printout);
			}
		}

		[Fact]
		public void BankListButtonFillsTheListAndHideShowGoThroughTheTray()
		{
			using (FormRun run = new FormRun())
			{
				run.Tab("tabRaporlar");
				run.Form.radioButton017.Checked = true;
				ComboBox combo = (ComboBox)FormRun.Field(run.Form, "ComboBankaList");
				// Items are cleared first, so the check sees only what the load button put in:
				// three "id - name" entries.
				combo.Items.Clear();
				FormRun.Click(run.Form, "btnBankaListYukle");
				Assert.Equal(new object[] { "46 - AKBANK", "62 - GARANTI", "64 - IS BANKASI" }, combo.Items.Cast<object>().ToArray());
				run.Tab("tabPageLog");
				// Gizle hides the form, and clicking the tray menu item contextFormGoster shows it
				// again.
				FormRun.Click(run.Form, "btnGizle");
				Assert.False(run.Form.Visible);
				((ToolStripMenuItem)FormRun.Field(run.Form, "contextFormGoster")).PerformClick();
				Assert.True(run.Form.Visible);
			}
		}
	}
}
