// Stand-in for the Hugin device SDK and its fiscal device (not the maker's code), written from DalmeZo's call sites:
// a register kept in memory that opens documents, takes items, discounts and payments, computes totals, numbers
// receipts and Z reports, keeps its VAT, department, credit, logo, cashier and product tables, refuses what a device
// refuses with an error code, and appends what it would print to okc-printout.txt beside the exe.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Hugin.Common;
using Newtonsoft.Json.Linq;

namespace Hugin.POS.CompactPrinter.FP300
{
    public interface ICompactPrinter
    {
        string FiscalRegisterNo { get; set; }
        string LogDirectory { set; }
        int LogerLevel { set; }
        bool Connect(object ACommObject, DeviceInfo AInfo);
        void SetCommObject(object ACommObject);
        string CheckPrinterStatus();
        string ClearError();
        string OpenDrawer();
        string SignInCashier(int ANo, string APassword);
        string SaveCashier(int ANo, string AName, string APassword);
        string GetCashier(int AIndex);
        string SetVATRate(int AIndex, decimal ARate);
        string GetVATRate(int AIndex);
        string SetDepartment(int ANo, string AName, int AVatNo, decimal APrice, int AWeighable);
        string GetDepartment(int ANo);
        string SetCreditInfo(int ANo, string AName);
        string GetCreditInfo(int ANo);
        string SetLogo(int AIndex, string AText);
        string GetLogo(int AIndex);
        string SaveProduct(int APluNo, string AName, int ADept, decimal APrice, int AWeighable, string ABarcode, int ASubCategory);
        string PrintDocumentHeader();
        string PrintDocumentHeader(int ADocType, string ATcknVkn, string ASerial, DateTime ADate);
        string PrintCollectionDocumentHeader(string ADocNo, DateTime ADate, decimal AAmount, string ASubscriberNo, string AInstitution, decimal ACommission);
        string PrintCurrentAccountCollectionDocumentHeader(string ATcknVkn, string AName, string ADocNo, DateTime ADate, decimal AAmount);
        string PrintItem(int APluNo, decimal AQuantity, decimal APrice, string AName, string ABarcode, int ADept, int AWeighable);
        string PrintJSONDocumentDeptOnly(string AJson);
        string PrintAdjustment(int AType, decimal AAmount, int APercentage, string ANote);
        string PrintSubtotal(bool AHard);
        string PrintPayment(int AType, int AIndex, decimal AAmount, string ANote);
        string GetEFTAuthorisation(decimal AAmount, int AInstallments, string ACardNo);
        string GetEFTCardInfo(decimal AAmount);
        string VoidPayment(int AIndex);
        string VoidEFTPayment(int AAcquirerId, int ABatchNo, int AStan);
        string RefundEFTPayment(int AAcquirerId);
        string RefundEFTPayment(int AAcquirerId, decimal AAmount);
        string CloseReceipt(bool ASlipUsed);
        string VoidReceipt();
        string GetSalesInfo();
        string GetLastDocumentInfo(bool AZReport);
        string CashIn(decimal AAmount);
        string CashOut(decimal AAmount);
        string PrintZReport();
        string PrintXReport(int ATarget);
        string PrintXPluReport(int AFirstPlu, int ALastPlu, int ATarget);
        string PrintSystemInfoReport(int ATarget);
        string PrintReceiptTotalReport(int ATarget);
        string PrintEndDayReport();
        string PrintPeriodicDateReport(DateTime AFirst, DateTime ALast, int ATarget, bool ADetail);
        string PrintPeriodicZZReport(int AFirstZ, int ALastZ, int ATarget, bool ADetail);
        string PrintEJPeriodic(int AFirstZ, int AFirstDoc, int ALastZ, int ALastDoc, int ATarget);
        string PrintEJDetail(int ATarget);
    }

    public class CompactPrinter : ICompactPrinter
    {
        // Error codes of the device.
        const int OK = 0, EMISSING = 1, ESTATE = 3, EPARAM = 5, ENAME = 111, EDEPT = 72, EPLU = 73, ECREDIT = 74,
            EVAT = 71, ECOUNT = 52, EAMOUNT = 53, EEMPTY = 54, EADJ = 56, EPAYTYPE = 57, EPAYCOUNT = 58,
            ECASHIER = 91, EVATCHANGE = 92, ELOGOCHANGE = 93, ECASH = 94, EVATRATE = 112, EDEPTNO = 113,
            EPLUNO = 114, EBARCODE = 116, EQUANTITY = 119, EINSTALLMENT = 175, EPAYMENT = 176;

        class Line
        {
            public string Name;
            public int Plu;
            public int Dept;
            public decimal Quantity;
            public decimal Price;
            public decimal Amount;
            public decimal Discount;
        }

        class Payment
        {
            public InfoReceiptPaymentType Type;
            public int Index;
            public decimal Amount;
            public int Acquirer;
            public int Batch;
            public int Stan;
            public string Card = "";
        }

        class Document
        {
            public int Type; // 0 receipt, 1 invoice, 2 e-invoice, 3 e-archive, 4 collection
            public int No;
            public DateTime Opened = DateTime.Now;
            public readonly List<Line> Lines = new List<Line>();
            public readonly List<Payment> Payments = new List<Payment>();
            public decimal Fixed; // the amount of a collection document
            public bool Subtotal;
            public decimal Discount { get { return Lines.Sum(l => l.Discount); } }
            public decimal Total { get { return Fixed + Lines.Sum(l => l.Amount - l.Discount); } }
            public decimal Paid { get { return Payments.Sum(p => p.Amount); } }
        }

        class Department
        {
            public string Name;
            public int VatNo;
            public decimal Price;
            public int Weighable;
        }

        class Product
        {
            public string Name;
            public int Dept;
            public decimal Price;
            public int Weighable;
            public string Barcode;
            public int SubCategory;
        }

        class ZRecord
        {
            public int No;
            public DateTime Date;
            public int Receipts;
            public decimal Sales;
        }

        class EJRecord
        {
            public int ZNo;
            public int DocNo;
            public string Text;
        }

        // Tables of the device.
        readonly decimal?[] FVatRates = { 1, 10, 20, null, null, null, null, null };
        readonly Dictionary<int, Department> FDepartments = new Dictionary<int, Department>();
        readonly Dictionary<int, string> FCredits = new Dictionary<int, string>();
        readonly string[] FLogo = { "", "", "", "", "", "" };
        readonly Dictionary<int, string[]> FCashiers = new Dictionary<int, string[]>();
        readonly Dictionary<int, Product> FProducts = new Dictionary<int, Product>();

        // State of the device.
        object FCommObject;
        int FCashier;
        Document FDoc;
        Document FLastDoc;
        int FZNo = 1;
        int FDocNo;
        int FEJNo;
        int FStan;
        decimal FDrawerCash;
        /// <summary>
        /// The fiscal memory, the journal and every counter live only in this object, so a new
        /// CompactPrinter starts again at Z 1 with no records. A register's fiscal memory and
        /// electronic journal keep their records permanently.
        /// </summary>
        readonly List<ZRecord> FFiscalMemory = new List<ZRecord>();
        readonly List<EJRecord> FJournal = new List<EJRecord>();
        readonly StringBuilder FDocText = new StringBuilder();

        // Totals since the last Z report.
        int FReceipts, FVoids;
        decimal FSales, FVoidTotal, FDiscounts, FCashIn, FCashOut;
        readonly Dictionary<int, decimal> FVatTotals = new Dictionary<int, decimal>();
        readonly Dictionary<InfoReceiptPaymentType, decimal> FPaymentTotals = new Dictionary<InfoReceiptPaymentType, decimal>();
        readonly Dictionary<int, decimal[]> FPluTotals = new Dictionary<int, decimal[]>();

        public CompactPrinter()
        {
            for (int i = 1; i <= 8; i++)
                FDepartments[i] = new Department { Name = "KISIM " + i, VatNo = i <= 3 ? i : 1, Price = 0, Weighable = 0 };
            for (int i = 1; i <= 10; i++)
                FCashiers[i] = new[] { "KASIYER " + i, "14710" };
        }

        public string FiscalRegisterNo { get; set; }
        public string LogDirectory { set { } }
        public int LogerLevel { set { } }

        /// <summary>Pairs with the program: refused without a connection or a valid fiscal number.</summary>
        public bool Connect(object ACommObject, DeviceInfo AInfo)
        {
            // Pairing opens no link to a device: it checks only that both arguments are non-null
            // and that FiscalRegisterNo has exactly ten characters, then keeps the comm object and
            // writes one line to the printout file. The device SDK pairs by exchanging messages
            // with the register over that connection.
            if (ACommObject == null || AInfo == null || string.IsNullOrEmpty(FiscalRegisterNo) || FiscalRegisterNo.Length != 10)
                return false;
            FCommObject = ACommObject;
            Print("ÖKC " + FiscalRegisterNo + " eşleşti: " + AInfo.Brand + " " + AInfo.Model + " terminal " + AInfo.TerminalNo);
            return true;
        }

        public void SetCommObject(object ACommObject)
        {
            // The comm object is only stored. No call sends anything through it, and every answer
            // comes from this in-memory register, whereas the device SDK sends its commands to the
            // register through this object.
            FCommObject = ACommObject;
        }

        // ---- answers and printing ----

        int Status
        {
            get
            {
                if (FDoc == null)
                    return FCashier == 0 ? 10 : 1;
                if (FDoc.Payments.Count > 0)
                    return FDoc.Paid >= FDoc.Total ? 5 : 4;
                if (FDoc.Subtotal)
                    return 3;
                return FDoc.Type >= 1 && FDoc.Type <= 3 ? 13 : 2;
            }
        }

        string Answer(int AError, params object[] AParams)
        {
            var sb = new StringBuilder();
            sb.Append(AError).Append(CPResponse.Separator).Append(Status);
            foreach (object p in AParams)
                sb.Append(CPResponse.Separator).Append(Convert.ToString(p, CultureInfo.CurrentCulture));
            return sb.ToString();
        }

        static string Money(decimal AValue)
        {
            return AValue.ToString("N2", CultureInfo.CurrentCulture);
        }

        void Print(string AText)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "okc-printout.txt");
            lock (FJournal)
                File.AppendAllText(path, AText + Environment.NewLine, new UTF8Encoding(false));
            if (FDoc != null)
                FDocText.AppendLine(AText);
        }

        // ---- status, cashier and tables ----

        public string CheckPrinterStatus()
        {
            // The answer is always OK plus the current state code. No paper, cover or other fault
            // is checked, unlike a real register, whose status answer reports such faults.
            return Answer(OK);
        }

        public string ClearError()
        {
            // Nothing is cleared, because no call here leaves the register in an error state. The
            // method only answers OK, while on a real register this call resets a pending device
            // error.
            return Answer(OK);
        }

        public string OpenDrawer()
        {
            Print("ÇEKMECE AÇILDI");
            return Answer(OK);
        }

        public string SignInCashier(int ANo, string APassword)
        {
            if (FDoc != null)
                return Answer(ESTATE);
            string[] cashier;
            if (!FCashiers.TryGetValue(ANo, out cashier) || cashier[1] != APassword)
                return Answer(ECASHIER);
            FCashier = ANo;
            return Answer(OK);
        }

        public string SaveCashier(int ANo, string AName, string APassword)
        {
            if (FDoc != null)
                return Answer(ESTATE);
            if (ANo < 1 || ANo > 10)
                return Answer(EPARAM);
            if (string.IsNullOrEmpty(AName) || AName.Length > 20)
                return Answer(ENAME);
            if (string.IsNullOrEmpty(APassword) || !APassword.All(char.IsDigit))
                return Answer(EPARAM);
            FCashiers[ANo] = new[] { AName, APassword };
            return Answer(OK);
        }

        public string GetCashier(int AIndex)
        {
            string[] cashier;
            if (!FCashiers.TryGetValue(AIndex + 1, out cashier))
                return Answer(EPARAM);
            return Answer(OK, cashier[0]);
        }

        bool SalesSinceZ
        {
            get { return FReceipts > 0 || FVoids > 0; }
        }

        public string SetVATRate(int AIndex, decimal ARate)
        {
            if (FDoc != null)
                return Answer(ESTATE);
            if (AIndex < 0 || AIndex >= FVatRates.Length || ARate < 0 || ARate > 100)
                return Answer(EVATRATE);
            if (SalesSinceZ && FVatRates[AIndex] != ARate)
                return Answer(EVATCHANGE);
            FVatRates[AIndex] = ARate;
            return Answer(OK);
        }

        public string GetVATRate(int AIndex)
        {
            if (AIndex < 0 || AIndex >= FVatRates.Length)
                return Answer(EPARAM);
            if (FVatRates[AIndex] == null)
                return Answer(EVAT);
            return Answer(OK, FVatRates[AIndex].Value);
        }

        public string SetDepartment(int ANo, string AName, int AVatNo, decimal APrice, int AWeighable)
        {
            if (FDoc != null)
                return Answer(ESTATE);
            if (ANo < 1 || ANo > 8)
                return Answer(EDEPTNO);
            if (string.IsNullOrEmpty(AName) || AName.Length > 20)
                return Answer(ENAME);
            if (AVatNo < 1 || AVatNo > FVatRates.Length || FVatRates[AVatNo - 1] == null)
                return Answer(EVATRATE);
            FDepartments[ANo] = new Department { Name = AName, VatNo = AVatNo, Price = APrice, Weighable = AWeighable };
            return Answer(OK);
        }

        public string GetDepartment(int ANo)
        {
            Department dept;
            if (!FDepartments.TryGetValue(ANo, out dept))
                return Answer(EDEPT);
            return Answer(OK, dept.Name, dept.VatNo, dept.Price, dept.Weighable);
        }

        public string SetCreditInfo(int ANo, string AName)
        {
            if (FDoc != null)
                return Answer(ESTATE);
            if (ANo < 1 || ANo > 8)
                return Answer(EPARAM);
            if (string.IsNullOrEmpty(AName) || AName.Length > 20)
                return Answer(ENAME);
            FCredits[ANo] = AName;
            return Answer(OK);
        }

        public string GetCreditInfo(int ANo)
        {
            string name;
            if (!FCredits.TryGetValue(ANo, out name))
                return Answer(ECREDIT);
            return Answer(OK, name);
        }

        public string SetLogo(int AIndex, string AText)
        {
            if (FDoc != null)
                return Answer(ESTATE);
            if (AIndex < 0 || AIndex >= FLogo.Length || AText == null || AText.Length > 48)
                return Answer(EPARAM);
            if (SalesSinceZ)
                return Answer(ELOGOCHANGE);
            FLogo[AIndex] = AText;
            return Answer(OK);
        }

        public string GetLogo(int AIndex)
        {
            if (AIndex < 0 || AIndex >= FLogo.Length)
                return Answer(EPARAM);
            return Answer(OK, FLogo[AIndex]);
        }

        public string SaveProduct(int APluNo, string AName, int ADept, decimal APrice, int AWeighable, string ABarcode, int ASubCategory)
        {
            if (FDoc != null)
                return Answer(ESTATE);
            if (APluNo < 1 || APluNo > 200000)
                return Answer(EPLUNO);
            if (!FDepartments.ContainsKey(ADept))
                return Answer(EDEPT);
            if (string.IsNullOrEmpty(AName) || AName.Length > 20)
                return Answer(ENAME);
            if (ABarcode != null && (ABarcode.Length > 20 || !ABarcode.All(char.IsDigit)))
                return Answer(EBARCODE);
            if (APrice < 0)
                return Answer(EAMOUNT);
            var product = new Product { Name = AName, Dept = ADept, Price = APrice, Weighable = AWeighable, Barcode = ABarcode ?? "", SubCategory = ASubCategory };
            FProducts[APluNo] = product;
            return Answer(OK, product.Name, product.Dept, product.Price, product.Weighable, product.Barcode, product.SubCategory);
        }

        // ---- documents ----

        string OpenDocument(int AType, string ATitle)
        {
            if (FDoc != null || FCashier == 0)
                return Answer(ESTATE);
            FDocNo++;
            FDocText.Clear();
            FDoc = new Document { Type = AType, No = FDocNo };
            foreach (string logo in FLogo.Where(l => l != ""))
                Print(logo);
            Print(string.Format("{0}  No: {1}  Z: {2}  {3:dd.MM.yyyy HH:mm}  Kasiyer: {4}", ATitle, FDoc.No, FZNo, FDoc.Opened, FCashiers[FCashier][0]));
            return Answer(OK, FDoc.No);
        }

        static bool Opened(string AAnswer)
        {
            return AAnswer.StartsWith(OK + CPResponse.Separator.ToString());
        }

        public string PrintDocumentHeader()
        {
            return OpenDocument(0, "MALİ FİŞ");
        }

        public string PrintDocumentHeader(int ADocType, string ATcknVkn, string ASerial, DateTime ADate)
        {
            if (ADocType < 1 || ADocType > 3 || ATcknVkn == null || (ATcknVkn.Length != 10 && ATcknVkn.Length != 11))
                return Answer(EPARAM);
            if (ADocType == 1 && string.IsNullOrEmpty(ASerial))
                return Answer(EMISSING);
            string[] titles = { "", "FATURA", "E-FATURA", "E-ARŞİV FATURA" };
            string answer = OpenDocument(ADocType, titles[ADocType]);
            if (Opened(answer))
                Print(string.Format("TCKN/VKN: {0}  Seri/No: {1}  Tarih: {2:dd.MM.yyyy}", ATcknVkn, ASerial, ADate));
            return answer;
        }

        public string PrintCollectionDocumentHeader(string ADocNo, DateTime ADate, decimal AAmount, string ASubscriberNo, string AInstitution, decimal ACommission)
        {
            if (AAmount <= 0 || ACommission < 0)
                return Answer(EAMOUNT);
            string answer = OpenDocument(4, "FATURA TAHSİLAT");
            if (Opened(answer))
            {
                FDoc.Fixed = AAmount + ACommission;
                Print(string.Format("Kurum: {0}  Abone No: {1}  Belge No: {2}  Tarih: {3:dd.MM.yyyy}", AInstitution, ASubscriberNo, ADocNo, ADate));
                Print(string.Format("Tutar: {0}  Komisyon: {1}  TOPLAM: {2}", Money(AAmount), Money(ACommission), Money(FDoc.Fixed)));
            }
            return answer;
        }

        public string PrintCurrentAccountCollectionDocumentHeader(string ATcknVkn, string AName, string ADocNo, DateTime ADate, decimal AAmount)
        {
            if (AAmount <= 0)
                return Answer(EAMOUNT);
            string answer = OpenDocument(4, "CARİ HESAP TAHSİLAT");
            if (Opened(answer))
            {
                FDoc.Fixed = AAmount;
                Print(string.Format("Cari: {0}  TCKN/VKN: {1}  Belge No: {2}  Tarih: {3:dd.MM.yyyy}", AName, ATcknVkn, ADocNo, ADate));
                Print("TOPLAM: " + Money(AAmount));
            }
            return answer;
        }

        bool Selling
        {
            get { return FDoc != null && FDoc.Type != 4 && FDoc.Payments.Count == 0; }
        }

        int CheckLine(Line ALine)
        {
            Department dept;
            if (ALine.Quantity <= 0)
                return EQUANTITY;
            if (ALine.Price <= 0)
                return EAMOUNT;
            if (!FDepartments.TryGetValue(ALine.Dept, out dept))
                return EDEPT;
            if (FVatRates[dept.VatNo - 1] == null)
                return EVAT;
            if (string.IsNullOrEmpty(ALine.Name) || ALine.Name.Length > 20)
                return ENAME;
            return OK;
        }

        void AddLine(Line ALine)
        {
            ALine.Amount = Math.Round(ALine.Quantity * ALine.Price, 2);
            FDoc.Lines.Add(ALine);
            FDoc.Subtotal = false;
            Print(string.Format("{0,-20} {1} x {2}  %{3}  {4}", ALine.Name, ALine.Quantity, Money(ALine.Price), FVatRates[FDepartments[ALine.Dept].VatNo - 1], Money(ALine.Amount)));
        }

        public string PrintItem(int APluNo, decimal AQuantity, decimal APrice, string AName, string ABarcode, int ADept, int AWeighable)
        {
            if (!Selling)
                return Answer(ESTATE);
            if (FDoc.Lines.Count >= 128)
                return Answer(ECOUNT);
            var line = new Line { Plu = APluNo, Quantity = AQuantity, Price = APrice, Name = AName, Dept = ADept };
            if (APluNo > 0)
            {
                Product product;
                if (!FProducts.TryGetValue(APluNo, out product))
                    return Answer(EPLU);
                line.Name = product.Name;
                line.Dept = product.Dept;
                if (line.Price <= 0)
                    line.Price = product.Price;
            }
            int error = CheckLine(line);
            if (error != OK)
                return Answer(error);
            AddLine(line);
            return Answer(OK, FDoc.Total);
        }

        public string PrintJSONDocumentDeptOnly(string AJson)
        {
            if (!Selling)
                return Answer(ESTATE);
            JArray items;
            try
            {
                items = (JArray)JObject.Parse(AJson)["FiscalItems"];
            }
            catch (Exception)
            {
                return Answer(EPARAM);
            }
            if (items == null || items.Count == 0)
                return Answer(EEMPTY);
            if (FDoc.Lines.Count + items.Count > 128)
                return Answer(ECOUNT);
            var lines = new List<Line>();
            var discounts = new List<decimal>();
            foreach (JToken item in items)
            {
                var line = new Line
                {
                    Name = (string)item["Name"],
                    Quantity = (decimal)item["Quantity"],
                    Price = (decimal)item["Price"],
                    Dept = (int)item["DeptId"]
                };
                int error = CheckLine(line);
                if (error != OK)
                    return Answer(error);
                decimal discount = 0;
                JToken adj = item["Adj"];
                if (adj != null && adj.Type == JTokenType.Object)
                {
                    if ((int)adj["Type"] != 2)
                        return Answer(EADJ);
                    discount = (decimal)adj["Amount"];
                    if (discount <= 0 || discount >= Math.Round(line.Quantity * line.Price, 2))
                        return Answer(EADJ);
                }
                lines.Add(line);
                discounts.Add(discount);
            }
            for (int i = 0; i < lines.Count; i++)
            {
                AddLine(lines[i]);
                if (discounts[i] > 0)
                    Discount(discounts[i]);
            }
            return Answer(OK, FDoc.Total);
        }

        void Discount(decimal AAmount)
        {
            FDoc.Lines[FDoc.Lines.Count - 1].Discount += AAmount;
            FDoc.Subtotal = false;
            Print(string.Format("{0,-20} -{1}", "İNDİRİM", Money(AAmount)));
        }

        public string PrintAdjustment(int AType, decimal AAmount, int APercentage, string ANote)
        {
            if (!Selling || FDoc.Lines.Count == 0)
                return Answer(ESTATE);
            Line last = FDoc.Lines[FDoc.Lines.Count - 1];
            if (AType != 2 || AAmount <= 0 || AAmount >= last.Amount - last.Discount)
                return Answer(EADJ);
            Discount(AAmount);
            return Answer(OK, FDoc.Total);
        }

        public string PrintSubtotal(bool AHard)
        {
            if (FDoc == null)
                return Answer(ESTATE);
            if (FDoc.Payments.Count == 0 && !FDoc.Subtotal)
            {
                FDoc.Subtotal = true;
                Print(string.Format("{0,-20} {1}", "ARA TOPLAM", Money(FDoc.Total)));
            }
            return Answer(OK, FDoc.Total, FDoc.Paid);
        }

        string AddPayment(Payment APayment, string ATitle)
        {
            FDoc.Payments.Add(APayment);
            APayment.Index = FDoc.Payments.Count - 1;
            Print(string.Format("{0,-20} {1}", ATitle, Money(APayment.Amount)));
            return Answer(OK, FDoc.Total, FDoc.Paid);
        }

        int CheckPayment(decimal AAmount)
        {
            if (FDoc == null || (FDoc.Lines.Count == 0 && FDoc.Fixed == 0) || FDoc.Paid >= FDoc.Total)
                return ESTATE;
            if (FDoc.Payments.Count >= 10)
                return EPAYCOUNT;
            if (AAmount <= 0)
                return EAMOUNT;
            return OK;
        }

        public string PrintPayment(int AType, int AIndex, decimal AAmount, string ANote)
        {
            int error = CheckPayment(AAmount);
            if (error != OK)
                return Answer(error);
            if (AType == 0)
                return AddPayment(new Payment { Type = InfoReceiptPaymentType.PAYMENT_CASH, Amount = AAmount }, "NAKİT");
            if (AType == 1)
            {
                string credit;
                if (!FCredits.TryGetValue(AIndex, out credit))
                    return Answer(ECREDIT);
                if (AAmount > FDoc.Total - FDoc.Paid)
                    return Answer(EPAYMENT);
                return AddPayment(new Payment { Type = InfoReceiptPaymentType.PAYMENT_CREDIT, Index = AIndex, Amount = AAmount }, credit);
            }
            return Answer(EPAYTYPE);
        }

        public string GetEFTAuthorisation(decimal AAmount, int AInstallments, string ACardNo)
        {
            int error = CheckPayment(AAmount);
            if (error != OK)
                return Answer(error);
            if (AAmount > FDoc.Total - FDoc.Paid)
                return Answer(EPAYMENT);
            if (AInstallments < 0 || AInstallments > 12)
                return Answer(EINSTALLMENT);
            // The card payment is approved at once, with no card reader and no bank. The acquirer
            // is always 1, the batch is the current Z number and the stan is a local counter. For
            // example, the third card payment gets stan 3 and card "000000******0003". A real
            // EFT-POS authorisation goes to the bank and can be declined.
            FStan++;
            var payment = new Payment { Type = InfoReceiptPaymentType.PAYMENT_BANK_CARD, Amount = AAmount, Acquirer = 1, Batch = FZNo, Stan = FStan, Card = "000000******" + FStan.ToString("0000") };
            AddPayment(payment, string.Format("KREDİ KARTI {0} taksit", AInstallments));
            Print(string.Format("  Kart: {0}  Provizyon: {1}  Batch: {2}  Stan: {3}", payment.Card, FStan, payment.Batch, payment.Stan));
            return Answer(OK, FDoc.Total, FStan, AAmount, AInstallments, "EFT-POS " + payment.Acquirer, payment.Card);
        }

        public string GetEFTCardInfo(decimal AAmount)
        {
            if (CheckPayment(AAmount) != OK)
                return Answer(ESTATE);
            // The card info is made up from the next stan value rather than read from a card. The
            // answer is the same whatever card a real reader would see, unlike a real EFT-POS,
            // which reports the inserted card.
            return Answer(OK, 1, "EFT-POS 1", 0, "000000******" + (FStan + 1).ToString("0000"), "");
        }

        string VoidPaymentAt(int AIndex)
        {
            Payment payment = FDoc.Payments[AIndex];
            FDoc.Payments.RemoveAt(AIndex);
            for (int i = 0; i < FDoc.Payments.Count; i++)
                FDoc.Payments[i].Index = i;
            Print(string.Format("{0,-20} -{1}", "ÖDEME İPTAL", Money(payment.Amount)));
            return Answer(OK, FDoc.Total, FDoc.Paid);
        }

        public string VoidPayment(int AIndex)
        {
            if (FDoc == null || FDoc.Payments.Count == 0)
                return Answer(ESTATE);
            if (AIndex < 0 || AIndex >= FDoc.Payments.Count)
                return Answer(EPARAM);
            // A card payment is taken back on the EFT-POS only (VoidEFTPayment).
            if (FDoc.Payments[AIndex].Type == InfoReceiptPaymentType.PAYMENT_BANK_CARD)
                return Answer(EPAYMENT);
            return VoidPaymentAt(AIndex);
        }

        public string VoidEFTPayment(int AAcquirerId, int ABatchNo, int AStan)
        {
            if (FDoc == null)
                return Answer(ESTATE);
            int index = FDoc.Payments.FindIndex(p => p.Type == InfoReceiptPaymentType.PAYMENT_BANK_CARD && p.Acquirer == AAcquirerId && p.Batch == ABatchNo && p.Stan == AStan);
            if (index < 0)
                return Answer(EPAYMENT);
            return VoidPaymentAt(index);
        }

        public string RefundEFTPayment(int AAcquirerId)
        {
            if (FDoc != null)
                return Answer(ESTATE);
            if (AAcquirerId != 1)
                return Answer(EPARAM);
            // No bank or EFT-POS is contacted: the refund only advances the local stan counter and
            // prints a line, so it always succeeds for acquirer 1. A real refund is sent to the
            // bank and can be refused.
            FStan++;
            Print(string.Format("EFT İADE  EFT-POS {0}  Stan: {1}", AAcquirerId, FStan));
            return Answer(OK);
        }

        public string RefundEFTPayment(int AAcquirerId, decimal AAmount)
        {
            if (FDoc != null)
                return Answer(ESTATE);
            if (AAcquirerId != 1 || AAmount <= 0)
                return Answer(EPARAM);
            // As with the refund without an amount, nothing leaves this object. Only the stan
            // counter advances and the amount is printed.
            FStan++;
            Print(string.Format("EFT İADE  EFT-POS {0}  Stan: {1}  Tutar: {2}", AAcquirerId, FStan, Money(AAmount)));
            return Answer(OK);
        }

        void Journal()
        {
            FEJNo++;
            FJournal.Add(new EJRecord { ZNo = FZNo, DocNo = FDoc.No, Text = FDocText.ToString() });
            FLastDoc = FDoc;
            FDoc = null;
        }

        public string CloseReceipt(bool ASlipUsed)
        {
            if (FDoc == null || FDoc.Payments.Count == 0 || FDoc.Paid < FDoc.Total)
                return Answer(ESTATE);
            decimal change = FDoc.Paid - FDoc.Total;
            Print(string.Format("{0,-20} {1}", "TOPLAM", Money(FDoc.Total)));
            if (change > 0)
                Print(string.Format("{0,-20} {1}", "PARA ÜSTÜ", Money(change)));
            foreach (IGrouping<int, Line> vat in FDoc.Lines.GroupBy(l => FDepartments[l.Dept].VatNo))
            {
                decimal rate = FVatRates[vat.Key - 1] ?? 0;
                decimal amount = vat.Sum(l => l.Amount - l.Discount);
                Print(string.Format("  KDV %{0} {1}", rate, Money(Math.Round(amount * rate / (100 + rate), 2))));
                FVatTotals[vat.Key] = (FVatTotals.ContainsKey(vat.Key) ? FVatTotals[vat.Key] : 0) + amount;
            }
            foreach (Line line in FDoc.Lines.Where(l => l.Plu > 0))
            {
                decimal[] plu = FPluTotals.ContainsKey(line.Plu) ? FPluTotals[line.Plu] : (FPluTotals[line.Plu] = new decimal[2]);
                plu[0] += line.Quantity;
                plu[1] += line.Amount - line.Discount;
            }
            foreach (Payment payment in FDoc.Payments)
                FPaymentTotals[payment.Type] = (FPaymentTotals.ContainsKey(payment.Type) ? FPaymentTotals[payment.Type] : 0) + payment.Amount;
            FDrawerCash += FDoc.Payments.Where(p => p.Type == InfoReceiptPaymentType.PAYMENT_CASH).Sum(p => p.Amount) - change;
            FReceipts++;
            FSales += FDoc.Total;
            FDiscounts += FDoc.Discount;
            Print(string.Format("BELGE SONU  No: {0}  EKÜ No: {1}", FDoc.No, FEJNo + 1));
            Journal();
            return Answer(OK);
        }

        public string VoidReceipt()
        {
            if (FDoc == null)
                return Answer(ESTATE);
            FVoids++;
            FVoidTotal += FDoc.Total;
            Print(string.Format("*** BELGE İPTAL ***  No: {0}  Tutar: {1}", FDoc.No, Money(FDoc.Total)));
            Journal();
            return Answer(OK);
        }

        string PaymentAnswers(Document ADoc, bool AWithDetail, List<object> AParams)
        {
            foreach (Payment p in ADoc.Payments)
            {
                AParams.Add((int)p.Type);
                AParams.Add(p.Index + 1);
                AParams.Add(p.Amount);
                if (AWithDetail)
                    AParams.Add(string.Format("{0};{1};{2};{3};@{4}@{5}@{6}@{7}", (int)p.Type, p.Index + 1, p.Amount, ADoc.No, p.Batch, p.Stan, p.Acquirer, p.Card));
            }
            return Answer(OK, AParams.ToArray());
        }

        public string GetSalesInfo()
        {
            if (FDoc == null)
                return Answer(ESTATE);
            var ps = new List<object> { FDoc.No, FZNo, FDoc.Type, FDoc.Opened.ToString("dd.MM.yyyy"), FDoc.Opened.ToString("HH:mm"), FDoc.Total, FDoc.Payments.Count };
            return PaymentAnswers(FDoc, true, ps);
        }

        public string GetLastDocumentInfo(bool AZReport)
        {
            if (FLastDoc == null)
                return Answer(EMISSING);
            var ps = new List<object> { FLastDoc.No, FZNo, FEJNo, FLastDoc.Type, FLastDoc.Opened.ToString("dd.MM.yyyy"), FLastDoc.Opened.ToString("HH:mm"),
                FReceipts + FVoids, FSales + FVoidTotal, FReceipts, FSales, FVoids, FVoidTotal, FDiscounts };
            return PaymentAnswers(FLastDoc, false, ps);
        }

        public string CashIn(decimal AAmount)
        {
            if (FDoc != null || FCashier == 0)
                return Answer(ESTATE);
            if (AAmount <= 0)
                return Answer(EAMOUNT);
            FDrawerCash += AAmount;
            FCashIn += AAmount;
            Print("NAKİT GİRİŞ " + Money(AAmount));
            return Answer(OK);
        }

        public string CashOut(decimal AAmount)
        {
            if (FDoc != null || FCashier == 0)
                return Answer(ESTATE);
            if (AAmount <= 0)
                return Answer(EAMOUNT);
            if (AAmount > FDrawerCash)
                return Answer(ECASH);
            FDrawerCash -= AAmount;
            FCashOut += AAmount;
            Print("NAKİT ÇIKIŞ " + Money(AAmount));
            return Answer(OK);
        }

        // ---- reports ----

        void PrintTotals()
        {
            Print(string.Format("Fiş sayısı: {0}  Satış: {1}  İndirim: {2}", FReceipts, Money(FSales), Money(FDiscounts)));
            Print(string.Format("İptal sayısı: {0}  İptal tutarı: {1}", FVoids, Money(FVoidTotal)));
            foreach (KeyValuePair<int, decimal> vat in FVatTotals.OrderBy(v => v.Key))
                Print(string.Format("  KDV %{0}: {1}", FVatRates[vat.Key - 1], Money(vat.Value)));
            foreach (KeyValuePair<InfoReceiptPaymentType, decimal> pay in FPaymentTotals.OrderBy(v => v.Key))
                Print(string.Format("  {0}: {1}", pay.Key, Money(pay.Value)));
            Print(string.Format("Nakit giriş: {0}  Nakit çıkış: {1}  Kasadaki nakit: {2}", Money(FCashIn), Money(FCashOut), Money(FDrawerCash)));
        }

        string Report(string ATitle, Action APrint)
        {
            if (FDoc != null)
                return Answer(ESTATE);
            Print(string.Format("===== {0} =====  {1:dd.MM.yyyy HH:mm}  ÖKC {2}", ATitle, DateTime.Now, FiscalRegisterNo));
            APrint();
            Print("===== RAPOR SONU =====");
            return Answer(OK);
        }

        public string PrintZReport()
        {
            return Report("Z RAPORU No: " + FZNo, () =>
            {
                PrintTotals();
                FFiscalMemory.Add(new ZRecord { No = FZNo, Date = DateTime.Now, Receipts = FReceipts, Sales = FSales });
                FJournal.Add(new EJRecord { ZNo = FZNo, DocNo = 0, Text = string.Format("Z RAPORU No: {0}  Fiş: {1}  Satış: {2}", FZNo, FReceipts, Money(FSales)) });
                FZNo++;
                FDocNo = 0;
                FReceipts = FVoids = 0;
                FSales = FVoidTotal = FDiscounts = FCashIn = FCashOut = 0;
                FVatTotals.Clear();
                FPaymentTotals.Clear();
                FPluTotals.Clear();
            });
        }

        public string PrintXReport(int ATarget)
        {
            return Report("X RAPORU", PrintTotals);
        }

        public string PrintXPluReport(int AFirstPlu, int ALastPlu, int ATarget)
        {
            if (AFirstPlu < 1 || ALastPlu < AFirstPlu)
                return Answer(EPARAM);
            return Report(string.Format("X PLU RAPORU {0}-{1}", AFirstPlu, ALastPlu), () =>
            {
                foreach (KeyValuePair<int, Product> p in FProducts.Where(p => p.Key >= AFirstPlu && p.Key <= ALastPlu).OrderBy(p => p.Key))
                {
                    decimal[] sold = FPluTotals.ContainsKey(p.Key) ? FPluTotals[p.Key] : new decimal[2];
                    Print(string.Format("PLU {0} {1,-20} {2} {3}", p.Key, p.Value.Name, sold[0], Money(sold[1])));
                }
            });
        }

        public string PrintSystemInfoReport(int ATarget)
        {
            return Report("SİSTEM BİLGİLERİ", () =>
            {
                Print(string.Format("Mali No: {0}  Z No: {1}  EKÜ belge sayısı: {2}", FiscalRegisterNo, FZNo, FEJNo));
                for (int i = 0; i < FVatRates.Length; i++)
                    if (FVatRates[i] != null)
                        Print(string.Format("KDV {0}: %{1}", i + 1, FVatRates[i]));
                foreach (KeyValuePair<int, Department> d in FDepartments.OrderBy(d => d.Key))
                    Print(string.Format("Kısım {0}: {1}  KDV {2}  {3}", d.Key, d.Value.Name, d.Value.VatNo, Money(d.Value.Price)));
            });
        }

        public string PrintReceiptTotalReport(int ATarget)
        {
            return Report("FİŞ TOPLAMLARI", () => Print(string.Format("Fiş sayısı: {0}  Toplam: {1}  İptal: {2} / {3}", FReceipts, Money(FSales), FVoids, Money(FVoidTotal))));
        }

        public string PrintEndDayReport()
        {
            return Report("GÜN SONU RAPORU", PrintTotals);
        }

        void PrintZRecords(IEnumerable<ZRecord> ARecords, bool ADetail)
        {
            List<ZRecord> records = ARecords.ToList();
            foreach (ZRecord z in records)
                if (ADetail)
                    Print(string.Format("Z {0}  {1:dd.MM.yyyy}  Fiş: {2}  Satış: {3}", z.No, z.Date, z.Receipts, Money(z.Sales)));
            Print(string.Format("Z sayısı: {0}  Toplam satış: {1}", records.Count, Money(records.Sum(z => z.Sales))));
        }

        public string PrintPeriodicDateReport(DateTime AFirst, DateTime ALast, int ATarget, bool ADetail)
        {
            if (ALast.Date < AFirst.Date)
                return Answer(EPARAM);
            List<ZRecord> records = FFiscalMemory.Where(z => z.Date.Date >= AFirst.Date && z.Date.Date <= ALast.Date).ToList();
            if (records.Count == 0)
                return Answer(77);
            return Report(string.Format("MALİ HAFIZA RAPORU {0:dd.MM.yyyy}-{1:dd.MM.yyyy}", AFirst, ALast), () => PrintZRecords(records, ADetail));
        }

        public string PrintPeriodicZZReport(int AFirstZ, int ALastZ, int ATarget, bool ADetail)
        {
            List<ZRecord> records = FFiscalMemory.Where(z => z.No >= AFirstZ && z.No <= ALastZ).ToList();
            if (records.Count == 0)
                return Answer(77);
            return Report(string.Format("MALİ HAFIZA RAPORU Z {0}-{1}", AFirstZ, ALastZ), () => PrintZRecords(records, ADetail));
        }

        public string PrintEJPeriodic(int AFirstZ, int AFirstDoc, int ALastZ, int ALastDoc, int ATarget)
        {
            Func<EJRecord, long> key = r => (long)r.ZNo * 100000 + r.DocNo;
            long first = (long)AFirstZ * 100000 + AFirstDoc, last = (long)ALastZ * 100000 + ALastDoc;
            List<EJRecord> records = FJournal.Where(r => key(r) >= first && key(r) <= last).ToList();
            if (records.Count == 0)
                return Answer(76);
            return Report(string.Format("EKÜ RAPORU Z {0}/{1} - Z {2}/{3}", AFirstZ, AFirstDoc, ALastZ, ALastDoc), () =>
            {
                foreach (EJRecord r in records)
                    Print(r.Text.TrimEnd());
            });
        }

        public string PrintEJDetail(int ATarget)
        {
            return Report("EKÜ DETAY RAPORU Z " + FZNo, () =>
            {
                foreach (EJRecord r in FJournal.Where(r => r.ZNo == FZNo))
                    Print(string.Format("Belge {0}: {1} satır", r.DocNo, r.Text.Split('\n').Length - 1));
                Print(string.Format("Belge sayısı: {0}", FJournal.Count(r => r.ZNo == FZNo)));
            });
        }
    }
}
