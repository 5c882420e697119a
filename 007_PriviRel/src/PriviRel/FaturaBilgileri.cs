/*
 * Collects invoice details (type, identity numbers, series and sequence number) in a borderless
 * top-most form and exposes the inputs as public text boxes for the caller to read after it
 * closes. The hidden edtSonuc box carries the outcome: Shown sets it to "VAZGEC", the cancel
 * button keeps that value, and the confirm button writes "TAMAM" only after FaturaVeriKontrolleri
 * passes. Choosing the first invoice type reveals the series and sequence fields, and only that
 * type requires them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace PriviRel
{
	public class FaturaBilgileri : Form
	{
		
		
		public FaturaBilgileri()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		/// <summary>
		/// Each check runs only while the earlier ones passed. Identity numbers may be blank but
		/// otherwise must be exactly 11 or 10 characters, and only lengths are tested, not digits.
		/// For example, type index 0 with series "AB" and sequence "12345" fails because 5 is below
		/// the 6-character minimum.
		/// </summary>
		private bool FaturaVeriKontrolleri() {
			bool FaturaBilgi = true;
			int FaturaTipiIndex = -1;
			if (comboFaturaTipi.Text.Trim() != "") {
				FaturaTipiIndex = comboFaturaTipi.Items.IndexOf(comboFaturaTipi.Text);
			} else FaturaBilgi = false;
			
			if (FaturaBilgi) {
				if (edtTCKimlikNo.Text.Length > 0) {
					if (edtTCKimlikNo.Text.Length != 11) FaturaBilgi = false;
				}
			}
			if (FaturaBilgi) {
				if (edtVergiKimlikNo.Text.Length > 0) {
					if (edtVergiKimlikNo.Text.Length != 10) FaturaBilgi = false;
				}
			}
			if (FaturaBilgi) {
				if (FaturaTipiIndex == 0) {
					// Trim catches a whitespace-only series, which the length check below would
					// accept.
					if (edtFaturaSerisi.Text.Trim() == "") FaturaBilgi = false;
				}
			}
			
			if (FaturaBilgi) {
				if (FaturaTipiIndex == 0) {
					if (edtFaturaSerisi.Text.Length < 1 || edtFaturaSerisi.Text.Length > 4) FaturaBilgi = false;
					if (edtFaturaSiraNo.Text.Length < 6 || edtFaturaSiraNo.Text.Length > 12) FaturaBilgi = false;
				}
			}
			
			return FaturaBilgi;
		}
		
		void BtnFaturaTamamClick(object sender, EventArgs e)
		{
			if (FaturaVeriKontrolleri()) {
				edtSonuc.Text = "TAMAM";
				Close();
			} else MessageBox.Show("Gönderim açıklamalarını okuyarak fatura bilgilerini tamamlayınız.");

		}
		
		void BtnFaturaVazgecClick(object sender, EventArgs e)
		{
			edtSonuc.Text = "VAZGEC";
			Close();
		}
		
		void ComboFaturaTipiSelectedIndexChanged(object sender, EventArgs e)
		{
			// Only the first invoice type uses the series and sequence fields, which matches the
			// validation that ignores them for the other types.
			edtFaturaSerisi.Visible = (comboFaturaTipi.SelectedIndex == 0);
			edtFaturaSiraNo.Visible = (comboFaturaTipi.SelectedIndex == 0);
			labelFaturaSeri.Visible = (comboFaturaTipi.SelectedIndex == 0);
			labelFaturaNumara.Visible = (comboFaturaTipi.SelectedIndex == 0);
		}
				
		/// <summary>
		/// Defaults the result to cancel, so a close without the confirm button reads as cancelled.
		/// </summary>
		void FaturaBilgileriShown(object sender, EventArgs e)
		{
			edtSonuc.Text = "VAZGEC";
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FaturaBilgileri));
		    this.edtTCKimlikNo = new System.Windows.Forms.TextBox();
		    this.label72 = new System.Windows.Forms.Label();
		    this.labelFaturaSeri = new System.Windows.Forms.Label();
		    this.edtFaturaSerisi = new System.Windows.Forms.TextBox();
		    this.label2 = new System.Windows.Forms.Label();
		    this.panelAna = new System.Windows.Forms.Panel();
		    this.edtVergiKimlikNo = new System.Windows.Forms.TextBox();
		    this.label4 = new System.Windows.Forms.Label();
		    this.labelFaturaNumara = new System.Windows.Forms.Label();
		    this.edtFaturaSiraNo = new System.Windows.Forms.TextBox();
		    this.edtSonuc = new System.Windows.Forms.TextBox();
		    this.comboFaturaTipi = new System.Windows.Forms.ComboBox();
		    this.LabelAciklama = new System.Windows.Forms.Label();
		    this.btnFaturaVazgec = new System.Windows.Forms.Button();
		    this.btnFaturaTamam = new System.Windows.Forms.Button();
		    this.panelAna.SuspendLayout();
		    this.SuspendLayout();
		    // 
		    // edtTCKimlikNo
		    // 
		    this.edtTCKimlikNo.BackColor = System.Drawing.SystemColors.Window;
		    this.edtTCKimlikNo.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
		    this.edtTCKimlikNo.Location = new System.Drawing.Point(249, 63);
		    this.edtTCKimlikNo.MaxLength = 11;
		    this.edtTCKimlikNo.Name = "edtTCKimlikNo";
		    this.edtTCKimlikNo.Size = new System.Drawing.Size(227, 26);
		    this.edtTCKimlikNo.TabIndex = 0;
		    // 
		    // label72
		    // 
		    this.label72.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
		    this.label72.ForeColor = System.Drawing.Color.White;
		    this.label72.Location = new System.Drawing.Point(20, 66);
		    this.label72.Name = "label72";
		    this.label72.Size = new System.Drawing.Size(223, 20);
		    this.label72.TabIndex = 104;
		    this.label72.Text = "T.C. Kimlik No";
		    this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    // 
		    // labelFaturaSeri
		    // 
		    this.labelFaturaSeri.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
		    this.labelFaturaSeri.ForeColor = System.Drawing.Color.White;
		    this.labelFaturaSeri.Location = new System.Drawing.Point(20, 130);
		    this.labelFaturaSeri.Name = "labelFaturaSeri";
		    this.labelFaturaSeri.Size = new System.Drawing.Size(223, 20);
		    this.labelFaturaSeri.TabIndex = 109;
		    this.labelFaturaSeri.Text = "Fatura Serisi";
		    this.labelFaturaSeri.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    // 
		    // edtFaturaSerisi
		    // 
		    this.edtFaturaSerisi.BackColor = System.Drawing.SystemColors.Window;
		    this.edtFaturaSerisi.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
		    this.edtFaturaSerisi.Location = new System.Drawing.Point(249, 127);
		    this.edtFaturaSerisi.MaxLength = 4;
		    this.edtFaturaSerisi.Name = "edtFaturaSerisi";
		    this.edtFaturaSerisi.Size = new System.Drawing.Size(227, 26);
		    this.edtFaturaSerisi.TabIndex = 1;
		    // 
		    // label2
		    // 
		    this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
		    this.label2.ForeColor = System.Drawing.Color.White;
		    this.label2.Location = new System.Drawing.Point(18, 21);
		    this.label2.Name = "label2";
		    this.label2.Size = new System.Drawing.Size(223, 20);
		    this.label2.TabIndex = 113;
		    this.label2.Text = "Fatura Tipi";
		    this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    // 
		    // panelAna
		    // 
		    this.panelAna.BackColor = System.Drawing.Color.RoyalBlue;
		    this.panelAna.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		    this.panelAna.Controls.Add(this.edtVergiKimlikNo);
		    this.panelAna.Controls.Add(this.label4);
		    this.panelAna.Controls.Add(this.labelFaturaNumara);
		    this.panelAna.Controls.Add(this.edtFaturaSiraNo);
		    this.panelAna.Controls.Add(this.edtSonuc);
		    this.panelAna.Controls.Add(this.comboFaturaTipi);
		    this.panelAna.Controls.Add(this.LabelAciklama);
		    this.panelAna.Controls.Add(this.btnFaturaVazgec);
		    this.panelAna.Controls.Add(this.btnFaturaTamam);
		    this.panelAna.Controls.Add(this.label2);
		    this.panelAna.Controls.Add(this.labelFaturaSeri);
		    this.panelAna.Controls.Add(this.edtTCKimlikNo);
		    this.panelAna.Controls.Add(this.edtFaturaSerisi);
		    this.panelAna.Controls.Add(this.label72);
		    this.panelAna.Dock = System.Windows.Forms.DockStyle.Fill;
		    this.panelAna.Location = new System.Drawing.Point(0, 0);
		    this.panelAna.Name = "panelAna";
		    this.panelAna.Size = new System.Drawing.Size(490, 392);
		    this.panelAna.TabIndex = 114;
		    // 
		    // edtVergiKimlikNo
		    // 
		    this.edtVergiKimlikNo.BackColor = System.Drawing.SystemColors.Window;
		    this.edtVergiKimlikNo.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
		    this.edtVergiKimlikNo.Location = new System.Drawing.Point(249, 95);
		    this.edtVergiKimlikNo.MaxLength = 10;
		    this.edtVergiKimlikNo.Name = "edtVergiKimlikNo";
		    this.edtVergiKimlikNo.Size = new System.Drawing.Size(227, 26);
		    this.edtVergiKimlikNo.TabIndex = 120;
		    // 
		    // label4
		    // 
		    this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
		    this.label4.ForeColor = System.Drawing.Color.White;
		    this.label4.Location = new System.Drawing.Point(20, 98);
		    this.label4.Name = "label4";
		    this.label4.Size = new System.Drawing.Size(223, 20);
		    this.label4.TabIndex = 121;
		    this.label4.Text = "Vergi Kimlik No";
		    this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    // 
		    // labelFaturaNumara
		    // 
		    this.labelFaturaNumara.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
		    this.labelFaturaNumara.ForeColor = System.Drawing.Color.White;
		    this.labelFaturaNumara.Location = new System.Drawing.Point(17, 163);
		    this.labelFaturaNumara.Name = "labelFaturaNumara";
		    this.labelFaturaNumara.Size = new System.Drawing.Size(223, 20);
		    this.labelFaturaNumara.TabIndex = 119;
		    this.labelFaturaNumara.Text = "Fatura Sıra Numarası";
		    this.labelFaturaNumara.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    // 
		    // edtFaturaSiraNo
		    // 
		    this.edtFaturaSiraNo.BackColor = System.Drawing.SystemColors.Window;
		    this.edtFaturaSiraNo.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
		    this.edtFaturaSiraNo.Location = new System.Drawing.Point(249, 160);
		    this.edtFaturaSiraNo.MaxLength = 12;
		    this.edtFaturaSiraNo.Name = "edtFaturaSiraNo";
		    this.edtFaturaSiraNo.Size = new System.Drawing.Size(227, 26);
		    this.edtFaturaSiraNo.TabIndex = 118;
		    // 
		    // edtSonuc
		    // 
		    this.edtSonuc.BackColor = System.Drawing.SystemColors.Window;
		    this.edtSonuc.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
		    this.edtSonuc.Location = new System.Drawing.Point(11, 11);
		    this.edtSonuc.MaxLength = 20;
		    this.edtSonuc.Name = "edtSonuc";
		    this.edtSonuc.Size = new System.Drawing.Size(66, 26);
		    this.edtSonuc.TabIndex = 117;
		    this.edtSonuc.Visible = false;
		    // 
		    // comboFaturaTipi
		    // 
		    this.comboFaturaTipi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		    this.comboFaturaTipi.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
		    this.comboFaturaTipi.FormattingEnabled = true;
		    this.comboFaturaTipi.Items.AddRange(new object[] {
		            "1 - Fatura işlemi",
		            "2 - E-Fatura işlemi",
		            "3 - E-Arşiv işlemi"});
		    this.comboFaturaTipi.Location = new System.Drawing.Point(250, 14);
		    this.comboFaturaTipi.Name = "comboFaturaTipi";
		    this.comboFaturaTipi.Size = new System.Drawing.Size(227, 31);
		    this.comboFaturaTipi.TabIndex = 3;
		    this.comboFaturaTipi.SelectedIndexChanged += new System.EventHandler(this.ComboFaturaTipiSelectedIndexChanged);
		    // 
		    // LabelAciklama
		    // 
		    this.LabelAciklama.Dock = System.Windows.Forms.DockStyle.Bottom;
		    this.LabelAciklama.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
		    this.LabelAciklama.ForeColor = System.Drawing.Color.Silver;
		    this.LabelAciklama.Location = new System.Drawing.Point(0, 300);
		    this.LabelAciklama.Margin = new System.Windows.Forms.Padding(3);
		    this.LabelAciklama.Name = "LabelAciklama";
		    this.LabelAciklama.Size = new System.Drawing.Size(488, 90);
		    this.LabelAciklama.TabIndex = 114;
		    this.LabelAciklama.Text = resources.GetString("LabelAciklama.Text");
		    // 
		    // btnFaturaVazgec
		    // 
		    this.btnFaturaVazgec.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
		    this.btnFaturaVazgec.ForeColor = System.Drawing.Color.Black;
		    this.btnFaturaVazgec.Location = new System.Drawing.Point(338, 207);
		    this.btnFaturaVazgec.Name = "btnFaturaVazgec";
		    this.btnFaturaVazgec.Size = new System.Drawing.Size(126, 68);
		    this.btnFaturaVazgec.TabIndex = 7;
		    this.btnFaturaVazgec.Text = "Vazgeç";
		    this.btnFaturaVazgec.UseVisualStyleBackColor = true;
		    this.btnFaturaVazgec.Click += new System.EventHandler(this.BtnFaturaVazgecClick);
		    // 
		    // btnFaturaTamam
		    // 
		    this.btnFaturaTamam.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
		    this.btnFaturaTamam.ForeColor = System.Drawing.Color.Black;
		    this.btnFaturaTamam.Location = new System.Drawing.Point(27, 207);
		    this.btnFaturaTamam.Name = "btnFaturaTamam";
		    this.btnFaturaTamam.Size = new System.Drawing.Size(300, 68);
		    this.btnFaturaTamam.TabIndex = 6;
		    this.btnFaturaTamam.Text = "Tamam";
		    this.btnFaturaTamam.UseVisualStyleBackColor = true;
		    this.btnFaturaTamam.Click += new System.EventHandler(this.BtnFaturaTamamClick);
		    // 
		    // FaturaBilgileri
		    // 
		    this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.BackColor = System.Drawing.SystemColors.ActiveCaption;
		    this.ClientSize = new System.Drawing.Size(490, 392);
		    this.Controls.Add(this.panelAna);
		    this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
		    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		    this.MaximizeBox = false;
		    this.MinimizeBox = false;
		    this.Name = "FaturaBilgileri";
		    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		    this.Text = "FaturaBilgileri";
		    this.TopMost = true;
		    this.Shown += new System.EventHandler(this.FaturaBilgileriShown);
		    this.panelAna.ResumeLayout(false);
		    this.panelAna.PerformLayout();
		    this.ResumeLayout(false);
		}
		public System.Windows.Forms.ComboBox comboFaturaTipi;
		
		private System.Windows.Forms.Panel panelAna;
		
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnFaturaVazgec;
		private System.Windows.Forms.Label LabelAciklama;
		public System.Windows.Forms.TextBox edtFaturaSerisi;
		
		private System.Windows.Forms.Label labelFaturaSeri;
		private System.Windows.Forms.Label label72;
		public System.Windows.Forms.TextBox edtTCKimlikNo;
		private System.Windows.Forms.Button btnFaturaTamam;
		public System.Windows.Forms.TextBox edtSonuc;
		private System.Windows.Forms.Label labelFaturaNumara;
		public System.Windows.Forms.TextBox edtFaturaSiraNo;
		public System.Windows.Forms.TextBox edtVergiKimlikNo;
		private System.Windows.Forms.Label label4;
	}
}
