// Each job run the way the ERP runs it: the built RalteBex.exe started in a fresh folder, the ERP's files written
// beside it, the answer read from entegrasyonsonuc.dat and the register stand-in's printout checked.
using System.Diagnostics;
using System.IO;
using System.Text;
using ProgramTests;
using Xunit;

namespace RalteBex.Tests
{
	public class ErpJobTests
	{
		/// <summary>
		/// Reads a test data file from the data folder beside the test binaries, in code page 1254.
		/// </summary>
		public static string Data(string AName)
		{
			return File.ReadAllText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "data", AName), Encoding.GetEncoding(1254));
		}

		/// <summary>Starts the service, waits until it answers a first job, then runs the given one.</summary>
		private static string Run(ErpFolder AErp, string ACode, string AFatura = null)
		{
			// The mapping file is written only when absent, so a test can lay its own down first.
			if (!AErp.Exists("okceslestirmeler.dat"))
				AErp.Write("okceslestirmeler.dat", Data("okceslestirmeler.dat"));
			// The log folder appearing marks the service as up. It is started once per folder, and
			// later Runs in the same folder reuse the running process.
			if (!Directory.Exists(AErp.PathOf("SybenoOKCLog")))
			{
				AErp.Start("RalteBex.exe");
				Assert.True(ErpFolder.Until(() => Directory.Exists(AErp.PathOf("SybenoOKCLog")), 30));
			}
			// Deleting an earlier job's answer first makes Answer wait for the new one.
			File.Delete(AErp.PathOf("entegrasyonsonuc.dat"));
			if (AFatura != null)
				AErp.Write("fatura.xml", AFatura);
			// The command file goes last, after any fatura.xml, because its appearance is what the
			// service acts on.
			AErp.Write("okcislemkodu.dat", ACode);
			string answer = Answer(AErp, 40);
			// The service removes the command file when it is done, and waiting for that lets a
			// following Run start on an idle service.
			Assert.True(ErpFolder.Until(() => !AErp.Exists("okcislemkodu.dat"), 10));
			return answer;
		}

		/// <summary>The answer line, which the program writes in UTF-8.</summary>
		public static string Answer(ErpFolder AErp, int ASeconds)
		{
			// A null from WaitFor means no answer within ASeconds. The file is otherwise read as
			// UTF-8, unlike the 1254 inputs.
			return AErp.WaitFor("entegrasyonsonuc.dat", ASeconds) == null ? null : File.ReadAllText(AErp.PathOf("entegrasyonsonuc.dat"), Encoding.UTF8).Trim();
		}

		[Fact]
		public void SatisGonder_PrintsReceiptWithItemsDiscountAndEachPayment()
		{
			using (ErpFolder erp = new ErpFolder())
			{
				string answer = Run(erp, "SATISGONDER", Data("fatura.xml"));
				Assert.StartsWith("TAMAM=TAMAM=Fiş işlemi tamamlandı.", answer);
				string p = erp.Printout;
				Assert.Contains("MALI FIS", p);
				Assert.Contains("SÜT 1 LT                  %1   *37,50", p);
				Assert.Contains("INDIRIM                        *-2,50", p);
				Assert.Contains("0,9 x 30,00", p);
				Assert.Contains("NAKIT                          *42,00", p);
				Assert.Contains("PUAN                           *10,00", p);
				Assert.Contains("GARANTI 5400 01** **** 1001 TAKSIT:1", p);
				Assert.Contains("TOPLAM *102,00", p);
				Assert.Contains("MF ", p);
				Assert.False(erp.Exists("fatura.xml"));
			}
		}

		[Fact]
		public void SatisGonder_RefusedPaymentAnswersHataAndVoidsTheReceipt()
		{
			using (ErpFolder erp = new ErpFolder())
			{
				// Raising the 10,00 payment to 200,00 makes the payments exceed the total. The
				// multi-payment step refuses, the receipt is voided, and no "MF " text is printed.
				string answer = Run(erp, "SATISGONDER", Data("fatura.xml").Replace("<KPB_ATUT>10,00", "<KPB_ATUT>200,00"));
				Assert.StartsWith("HATA=HATA_SOR;Çoklu Ödeme=", answer);
				Assert.Contains("2022", answer);
				Assert.Contains("*** BELGE IPTAL EDILDI ***", erp.Printout);
				Assert.DoesNotContain("MF ", erp.Printout);
			}
		}

		[Fact]
		public void SatisGonder_MealVoucherSendsEveryLineInPackagesWithoutAMovementCount()
		{
			using (ErpFolder erp = new ErpFolder())
			{
				erp.Write("okcayarlar.dat", File.ReadAllText(erp.PathOf("okcayarlar.dat")).Replace("PAKET_LIMITI;15", "PAKET_LIMITI;2"));
				// The movement count tag becomes the meal voucher flag. Payment type 3 becomes 11
				// before 9 becomes 3, and that order keeps the former 9 from ending up as 11.
				string fatura = Data("fatura.xml").Replace("<NOEND_YZK_HAREKET_COUNT>3</NOEND_YZK_HAREKET_COUNT>", "<NOEND_YEMEKCEKI_DRM>1</NOEND_YEMEKCEKI_DRM>")
					.Replace("<ISLEM_TURU>3<", "<ISLEM_TURU>11<").Replace("<ISLEM_TURU>9<", "<ISLEM_TURU>3<");
				string answer = Run(erp, "SATISGONDER", fatura);
				Assert.StartsWith("TAMAM=TAMAM=Yemek Çeki işlemi tamamlandı.", answer);
				string p = erp.Printout;
				Assert.Contains("YEMEK CEKI FISI", p);
				Assert.Contains("DOMATES", p);
				Assert.Contains("YEMEK CEKI                     *42,00", p);
				Assert.Contains("YEMEK KARTI A", p);
			}
		}

		[Fact]
		public void SatisGonder_WithoutTheMappingFileAnswersHata()
		{
			using (ErpFolder erp = new ErpFolder())
			{
				// The service is started here rather than through Run, so the mapping file is
				// never written.
				erp.Start("RalteBex.exe");
				Assert.True(ErpFolder.Until(() => Directory.Exists(erp.PathOf("SybenoOKCLog")), 30));
				erp.Write("fatura.xml", Data("fatura.xml"));
				erp.Write("okcislemkodu.dat", "SATISGONDER");
				Assert.StartsWith("HATA=İşlem Öncesi Kontroller=Eşleştirme dosyası bulunamadı.", Answer(erp, 40));
				Assert.Equal("", erp.Printout);
			}
		}

		[Fact]
		public void BelgeBaslatThenBelgeIptal()
		{
			using (ErpFolder erp = new ErpFolder())
			{
				Assert.Equal("TAMAM=Belge Başlatma=0: Fiş işlemi başlatıldı.", Run(erp, "BELGEBASLAT"));
				Assert.Contains("FIS NO: 1", erp.Printout);
				Assert.Equal("TAMAM=Belge İptal=0: Fiş işlemi iptali başarılı.", Run(erp, "BELGEIPTAL"));
				Assert.Contains("*** BELGE IPTAL EDILDI ***", erp.Printout);
			}
		}

		[Theory]
		[InlineData("KDVBILGILERIAL", "TAMAM=KDV Bilgileri=", "okckdvlistesi.dat", "0;20,00")]
		[InlineData("KISIMBILGILERIAL", "TAMAM=Kısım Bilgileri=", "okckisimlistesi.dat", "4;2;MANAV;0;ITEM_ADET;0;949;CURRENCY_TL;50000,00")]
		[InlineData("BANKABILGILERIAL", "TAMAM=Banka Listesi=", "okcbankalistesi.dat", "1;GARANTI;62;2;1;2")]
		[InlineData("YKARTILISTESIAL", "TAMAM=Y.Kartı Listesi=", "okcykartilistesi.dat", "0;YEMEK KARTI A;901;1;1;1")]
		public void ReadJobsWriteTheirListFile(string ACode, string AAnswer, string AFile, string ALine)
		{
			using (ErpFolder erp = new ErpFolder())
			{
				// Each list job answers TAMAM and writes its list file containing the expected
				// line.
				Assert.StartsWith(AAnswer, Run(erp, ACode));
				Assert.Contains(ALine, File.ReadAllText(erp.PathOf(AFile)));
			}
		}

		[Theory]
		[InlineData("", "HATA=İşlem Kodu Yükleme=İşlem kodu belirtilmemiş")]
		[InlineData("FATURABASLAT;1", "HATA=Timer Satış=")]
		public void MalformedOperationCodeAnswersHata(string ACode, string AAnswer)
		{
			using (ErpFolder erp = new ErpFolder())
				Assert.StartsWith(AAnswer, Run(erp, ACode));
		}

		[Fact]
		public void KapatButtonEndsTheService()
		{
			using (ErpFolder erp = new ErpFolder())
			{
				Process exe = erp.Start("RalteBex.exe");
				Assert.True(ErpFolder.Until(() => Directory.Exists(erp.PathOf("SybenoOKCLog")), 30));
				Assert.StartsWith("TAMAM=", Run(erp, "KDVBILGILERIAL"));
				// Kapat is the left button of the bottom row on the first tab, above the status bar.
				string pencere = Xdotool("search --onlyvisible --name Servis").Split('\n')[0];
				Xdotool("mousemove --window " + pencere + " 40 555 click 1");
				Assert.True(exe.WaitForExit(15000));
				// Exiting with code 1 after the click is what shows the service ended through
				// Kapat.
				Assert.Equal(1, exe.ExitCode);
			}
		}

		private static string Xdotool(string AArgs)
		{
			using (Process x = Process.Start(new ProcessStartInfo("xdotool", AArgs) { UseShellExecute = false, RedirectStandardOutput = true }))
			{
				// Standard output is read to the end before waiting, so a full pipe cannot stall
				// the child process; the wait is then capped at 5 s.
				string s = x.StandardOutput.ReadToEnd();
				x.WaitForExit(5000);
				return s.Trim();
			}
		}

		[Fact]
		public void WithoutSettingsTheServiceAnswersInsteadOfStayingBusy()
		{
			using (ErpFolder erp = new ErpFolder())
			{
				// Without okcayarlar.dat the service answers by itself at start, and a job sent
				// afterwards gets a no-connection answer rather than none.
				File.Delete(erp.PathOf("okcayarlar.dat"));
				erp.Start("RalteBex.exe");
				Assert.StartsWith("HATA=Ayar Yükle İşlemi=Ayarlar dosyası bulunamadı.", Answer(erp, 30));
				File.Delete(erp.PathOf("entegrasyonsonuc.dat"));
				erp.Write("okcislemkodu.dat", "KDVBILGILERIAL");
				Assert.Equal("HATA=BAGLANTIYOK=ÖKC bağlantısı yok.", Answer(erp, 20));
			}
		}
	}
}
