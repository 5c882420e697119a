/*
 * Shows a dialog that lists a document's payments and lets the user pick one to cancel. The
 * constructor fills m_listPayment with one row per ST_PAYMENT. It uses a MainForm instance for
 * type names and amount text, and renames the columns through GetOdemeGridBaslik. The cancel
 * button reads the selected row back from its cells, parses the hex flags and the amount, and on
 * success stores FOdemeIndex and FOdemeflags and closes with OK. The close handler sets
 * DialogResult from FIptalEdilsin, so any other way of closing ends with Cancel.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace RalteBex
{
	public class PaymentForm : System.Windows.Forms.Form
	{
		public System.Windows.Forms.ListView m_listBankPayment;
		public System.Windows.Forms.ListView m_listPayment;
		private System.Windows.Forms.Button btnOdemeIptalEt;
		private System.Windows.Forms.Button btnVazgec;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label labelUyari;
		/// <summary>
		/// Row index of the payment picked for cancelling. It is reset to 0 by both buttons.
		/// </summary>
		public int FOdemeIndex = 0;
		/// <summary>
		/// Flags of the picked row, parsed back from its hex cell. It is 0 when that cell does not
		/// parse.
		/// </summary>
		public int FOdemeflags = 0;
		/// <summary>
		/// True only when the cancel button accepted a row; PaymentFormFormClosed turns it into
		/// DialogResult.OK.
		/// </summary>
		private bool FIptalEdilsin = false;
		/// <summary>
		/// Kept in step with the list selection so the cancel button can tell whether a row is
		/// chosen.
		/// </summary>
		private bool FOdemeSecildi = false;
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public PaymentForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// Maps column indexes 0 to 12 to fixed header texts; any other index returns the name
		/// passed in unchanged.
		/// </summary>
		public string GetBankaDetayGridBaslik(int AColumnsIndex, string AColumnsName)
		{
			switch (AColumnsIndex) {
				case 0:
					return "Banka Adı";
				case 1:
					return "Banka Bkm ID";
				case 2:
					return "Terminal ID";
				case 3:
					return "Merchant ID";
				case 4:
					return "Batch No";
				case 5:
					return "Stan";
				case 6:
					return "Authorize Kodu";
				case 7:
					return "Trans Flag";
				case 8:
					return "Hata Durumu1";
				case 9:
					return "Hata Durumu2";
				case 10:
					return "Kart PAN";
				case 11:
					return "Kart Sahibinin Adı";
				case 12:
					return "Kart Türü";
			default:
					return AColumnsName;
			}
		}
		
		/// <summary>
		/// Same mapping for the payment list, so the constructor's internal column names become
		/// display headers.
		/// </summary>
		public string GetOdemeGridBaslik(int AColumnsIndex, string AColumnsName)
		{
			switch (AColumnsIndex) {
				case 0:
					return "Ödeme Türü";
				case 1:
					return "Ödeme Kodu";
				case 2:
					return "Alt Ödeme Türü";
				case 3:
					return "Ödeme Etiketi";
				case 4:
					return "Ödeme Tarihi";
				case 5:
					return "Orj Ödeme Tutarı";
				case 6:
					return "Ödeme Tutarı";
				case 7:
					return "Doviz";
				case 8:
					return "Banka Adı";
				case 9:
					return "Banka BKMId";
				case 10:
					return "Banka BatchNo";
				case 11:
					return "Banka Stan";
				case 12:
					return "Banka KartNo";
			default:
					return AColumnsName;
			}
		}
		
		/// <summary>
		/// Reads only the first m_numberOfPayments entries, so the array must hold at least that
		/// many. Each row gets 13 cells, one per column added below.
		/// </summary>
		public PaymentForm(ST_PAYMENT[] m_stPayment, int m_numberOfPayments)
		{
			int i = 0;
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			this.FIptalEdilsin = false;
			this.FOdemeSecildi = false;
			
			this.m_listPayment.Columns.Add("typeOfPayment");
			this.m_listPayment.Columns.Add("OdemeKodu");
			this.m_listPayment.Columns.Add("subtypeOfPayment");
			this.m_listPayment.Columns.Add("flags");
			this.m_listPayment.Columns.Add("dateOfPayment");
			this.m_listPayment.Columns.Add("orgAmount");
			this.m_listPayment.Columns.Add("payAmount");
			this.m_listPayment.Columns.Add("curreny");
			this.m_listPayment.Columns.Add("bankName");
			this.m_listPayment.Columns.Add("bankBkmId");
			this.m_listPayment.Columns.Add("batchNo");
			this.m_listPayment.Columns.Add("stan");
			this.m_listPayment.Columns.Add("stCard");
			// Every column gets width 150 first, then indexes 0, 1, 7, 8, 9 and 11 are narrowed to
			// 100.
			while (i < this.m_listPayment.Columns.Count) {
				this.m_listPayment.Columns[i].Width = 150;
				this.m_listPayment.Columns[i].Text = GetOdemeGridBaslik(i, this.m_listPayment.Columns[i].Text);
				if (i == 0 || i == 1 || i == 7 || i == 8 || i == 9 || i == 11){
					this.m_listPayment.Columns[i].Width = 100;
				}
				i++;
			}
			MainForm tmp = new MainForm();
			i = 0;
			while (i < m_numberOfPayments) {
				ListViewItem item = new ListViewItem(tmp.GetPaymentTypeName((int)m_stPayment[i].typeOfPayment));
				item.SubItems.Add(((int)m_stPayment[i].typeOfPayment).ToString());
				item.SubItems.Add(tmp.GetPaymentSubtypeName(m_stPayment[i].subtypeOfPayment));
				// Flags and date are written as 8-digit hex. The cancel handler parses cell 3 back
				// as hex, for example "00000004" gives 4.
				item.SubItems.Add(m_stPayment[i].flags.ToString("X8"));
				item.SubItems.Add(m_stPayment[i].dateOfPayment.ToString("X8"));
				item.SubItems.Add(tmp.formatAmount(m_stPayment[i].orgAmount, (ECurrency)m_stPayment[i].orgAmountCurrencyCode));
				item.SubItems.Add(tmp.formatAmount(m_stPayment[i].payAmount, (ECurrency)m_stPayment[i].payAmountCurrencyCode));
				item.SubItems.Add(tmp.formatAmount(m_stPayment[i].cashBackAmountInTL, ECurrency.CURRENCY_TL));
				item.SubItems.Add(m_stPayment[i].stBankPayment.bankName.ToString());
				item.SubItems.Add(m_stPayment[i].stBankPayment.bankBkmId.ToString());
				item.SubItems.Add(m_stPayment[i].stBankPayment.batchNo.ToString());
				item.SubItems.Add(m_stPayment[i].stBankPayment.stan.ToString());
				item.SubItems.Add(m_stPayment[i].stBankPayment.stCard.ToString());
				this.m_listPayment.Items.Add(item);				
				i++;
			}
		}
		
		void PaymentForm_Load(object sender, System.EventArgs e)
		{
			this.FIptalEdilsin = false;
			this.FOdemeSecildi = false;
		}
		
		void M_listPaymentSelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.FOdemeSecildi = this.m_listPayment.SelectedItems.Count > 0;
		}
		
		void BtnOdemeIptalEtClick(object sender, System.EventArgs e)
		{
			this.FIptalEdilsin = false;
			this.FOdemeIndex = 0;
			this.FOdemeflags = 0;
			MainForm tmp = new MainForm();
			// Because MultiSelect is false, SelectedItems[0] is the only selected row.
			if (this.FOdemeSecildi) {
				if (this.m_listPayment.Items.Count > 0) {
					this.FOdemeIndex = this.m_listPayment.Items.IndexOf(this.m_listPayment.SelectedItems[0]);
				}
				// IndexOf returns -1 when the item is not in the list, which leads to the "select
				// a record" message.
				if (this.FOdemeIndex >= 0) {
					string tmp2 = this.m_listPayment.SelectedItems[0].SubItems[5].Text;
					// Cell 5 holds amount text from formatAmount. Dots become commas and "TL" and
					// spaces are removed before parsing, so "12.50 TL" becomes "12,50". Text that
					// does not parse counts as 0.
					tmp2 = tmp2.Replace('.', ',');
					tmp2 = tmp2.Replace("TL", "");
					tmp2 = tmp2.Replace(" ", "");
					int flagsHex;
					this.FOdemeflags = int.TryParse(this.m_listPayment.SelectedItems[0].SubItems[3].Text, System.Globalization.NumberStyles.HexNumber, null, out flagsHex) ? flagsHex : 0;
					// Only rows whose flags are not 4 and whose amount is above zero are accepted.
					// Per the messages, flags 4 means the payment was already cancelled.
					if (this.FOdemeflags != 4 && tmp.StrToDecimalDef(tmp2, 0m) > 0) {
						this.FIptalEdilsin = true;
						this.DialogResult = System.Windows.Forms.DialogResult.OK;
						base.Close();
					} else {
						if (this.FOdemeflags == 4) {
							MessageBox.Show("Seçili ödeme işlemi daha önce iptal edilmiş.");
						} else {
							MessageBox.Show("Seçili kayıt ödeme işlemi olmadığı için iptal işlemi yapılamaz.");
						}
					}
				} else {
					MessageBox.Show("Lütfen iptal edilecek ödeme kaydı belirtiniz.");
				}
			} else {
				MessageBox.Show("Lütfen iptal edilecek ödeme kaydı belirtiniz.");
			}
		}
		
		void BtnVazgecClick(object sender, System.EventArgs e)
		{
			this.FIptalEdilsin = false;
			this.FOdemeIndex = 0;
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			base.Close();
		}
		
		void PaymentFormFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Runs on every close, including the title-bar button, so OK is returned only after an
			// accepted cancel.
			if (this.FIptalEdilsin) {
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
			} else {
				this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			}
		}

		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Controls are added fill-first. Docking then places the hidden bank list and the button
		/// panel at the bottom and the label at the top, and m_listPayment fills what is left.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_listBankPayment = new System.Windows.Forms.ListView();
			this.btnOdemeIptalEt = new System.Windows.Forms.Button();
			this.btnVazgec = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelUyari = new System.Windows.Forms.Label();
			this.m_listPayment = new System.Windows.Forms.ListView();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_listBankPayment
			// 
			this.m_listBankPayment.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.m_listBankPayment.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.m_listBankPayment.Location = new System.Drawing.Point(0, 440);
			this.m_listBankPayment.Margin = new System.Windows.Forms.Padding(7, 7, 7, 7);
			this.m_listBankPayment.Name = "m_listBankPayment";
			this.m_listBankPayment.Size = new System.Drawing.Size(906, 28);
			this.m_listBankPayment.TabIndex = 1;
			this.m_listBankPayment.UseCompatibleStateImageBehavior = false;
			this.m_listBankPayment.View = System.Windows.Forms.View.Details;
			this.m_listBankPayment.Visible = false;
			// 
			// btnOdemeIptalEt
			// 
			this.btnOdemeIptalEt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnOdemeIptalEt.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.btnOdemeIptalEt.Location = new System.Drawing.Point(0, 0);
			this.btnOdemeIptalEt.Margin = new System.Windows.Forms.Padding(7, 7, 7, 7);
			this.btnOdemeIptalEt.Name = "btnOdemeIptalEt";
			this.btnOdemeIptalEt.Size = new System.Drawing.Size(706, 40);
			this.btnOdemeIptalEt.TabIndex = 2;
			this.btnOdemeIptalEt.Text = "Ödeme İptal Et";
			this.btnOdemeIptalEt.UseVisualStyleBackColor = true;
			this.btnOdemeIptalEt.Click += new System.EventHandler(this.BtnOdemeIptalEtClick);
			// 
			// btnVazgec
			// 
			this.btnVazgec.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnVazgec.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.btnVazgec.Location = new System.Drawing.Point(706, 0);
			this.btnVazgec.Margin = new System.Windows.Forms.Padding(7, 7, 7, 7);
			this.btnVazgec.Name = "btnVazgec";
			this.btnVazgec.Size = new System.Drawing.Size(200, 40);
			this.btnVazgec.TabIndex = 3;
			this.btnVazgec.Text = "Vazgeç";
			this.btnVazgec.UseVisualStyleBackColor = true;
			this.btnVazgec.Click += new System.EventHandler(this.BtnVazgecClick);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnOdemeIptalEt);
			this.panel1.Controls.Add(this.btnVazgec);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 400);
			this.panel1.Margin = new System.Windows.Forms.Padding(7, 7, 7, 7);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(906, 40);
			this.panel1.TabIndex = 4;
			// 
			// labelUyari
			// 
			this.labelUyari.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelUyari.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.labelUyari.ForeColor = System.Drawing.Color.Maroon;
			this.labelUyari.Location = new System.Drawing.Point(0, 0);
			this.labelUyari.Name = "labelUyari";
			this.labelUyari.Size = new System.Drawing.Size(906, 21);
			this.labelUyari.TabIndex = 6;
			this.labelUyari.Text = "*** Belgeyi iptal etmek için sadece türü \"4 - PAYMENT_BANK_CARD\" olan ödemeleri" +
			" iptal etmeniz yeterli olacaktır. ";
			this.labelUyari.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_listPayment
			// 
			this.m_listPayment.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_listPayment.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.m_listPayment.FullRowSelect = true;
			this.m_listPayment.Location = new System.Drawing.Point(0, 21);
			this.m_listPayment.Margin = new System.Windows.Forms.Padding(7, 7, 7, 7);
			this.m_listPayment.MultiSelect = false;
			this.m_listPayment.Name = "m_listPayment";
			this.m_listPayment.Size = new System.Drawing.Size(906, 379);
			this.m_listPayment.TabIndex = 7;
			this.m_listPayment.UseCompatibleStateImageBehavior = false;
			this.m_listPayment.View = System.Windows.Forms.View.Details;
			this.m_listPayment.SelectedIndexChanged += new System.EventHandler(this.M_listPaymentSelectedIndexChanged);
			// 
			// PaymentForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(906, 468);
			this.Controls.Add(this.m_listPayment);
			this.Controls.Add(this.labelUyari);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.m_listBankPayment);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PaymentForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SELNETEC Ödeme İptal Formu";
			this.TopMost = true;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PaymentFormFormClosed);
			this.Load += new System.EventHandler(this.PaymentForm_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
