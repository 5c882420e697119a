using System;
using System.Windows.Forms;

namespace DalmeZo
{
	partial class FBilgiEkrani
	{
		private Panel panelAna;
		public  Label labelGenelAciklama;
		private Panel panelKisaBilgi;
		private Button btnTamamKontrollu;
		private Button btnVazgec;
		public  Label labelAciklamaBaslik;
		private Label label2;
		private Label label1;
		private Button btnTamamKontrolsuz;
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelAna = new System.Windows.Forms.Panel();
			this.labelGenelAciklama = new System.Windows.Forms.Label();
			this.labelAciklamaBaslik = new System.Windows.Forms.Label();
			this.panelKisaBilgi = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btnTamamKontrolsuz = new System.Windows.Forms.Button();
			this.btnVazgec = new System.Windows.Forms.Button();
			this.btnTamamKontrollu = new System.Windows.Forms.Button();
			this.panelAna.SuspendLayout();
			this.panelKisaBilgi.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelAna
			// 
			this.panelAna.BackColor = System.Drawing.Color.RoyalBlue;
			this.panelAna.Controls.Add(this.labelGenelAciklama);
			this.panelAna.Controls.Add(this.labelAciklamaBaslik);
			this.panelAna.Controls.Add(this.panelKisaBilgi);
			this.panelAna.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelAna.Location = new System.Drawing.Point(0, 0);
			this.panelAna.Name = "panelAna";
			this.panelAna.Size = new System.Drawing.Size(451, 356);
			this.panelAna.TabIndex = 7;
			// 
			// labelGenelAciklama
			// 
			this.labelGenelAciklama.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelGenelAciklama.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.labelGenelAciklama.Location = new System.Drawing.Point(0, 47);
			this.labelGenelAciklama.Name = "labelGenelAciklama";
			this.labelGenelAciklama.Size = new System.Drawing.Size(451, 126);
			this.labelGenelAciklama.TabIndex = 5;
			this.labelGenelAciklama.Text = "Lütfen yeni kağıt takın ve ÖKC\'den \"X\" (Kırmızı Tuş) tuşuna basınız. ÖKC\'den normal " +
			"duruma geldiğini gördükten sonra işleme devam ediniz.";
			this.labelGenelAciklama.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelAciklamaBaslik
			// 
			this.labelAciklamaBaslik.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelAciklamaBaslik.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.labelAciklamaBaslik.ForeColor = System.Drawing.Color.Salmon;
			this.labelAciklamaBaslik.Location = new System.Drawing.Point(0, 0);
			this.labelAciklamaBaslik.Name = "labelAciklamaBaslik";
			this.labelAciklamaBaslik.Size = new System.Drawing.Size(451, 47);
			this.labelAciklamaBaslik.TabIndex = 4;
			this.labelAciklamaBaslik.Text = "..... CİHAZDA KAĞIT BİTTİ .....";
			this.labelAciklamaBaslik.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelKisaBilgi
			// 
			this.panelKisaBilgi.Controls.Add(this.label2);
			this.panelKisaBilgi.Controls.Add(this.label1);
			this.panelKisaBilgi.Controls.Add(this.btnTamamKontrolsuz);
			this.panelKisaBilgi.Controls.Add(this.btnVazgec);
			this.panelKisaBilgi.Controls.Add(this.btnTamamKontrollu);
			this.panelKisaBilgi.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelKisaBilgi.Location = new System.Drawing.Point(0, 173);
			this.panelKisaBilgi.Name = "panelKisaBilgi";
			this.panelKisaBilgi.Size = new System.Drawing.Size(451, 183);
			this.panelKisaBilgi.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.label2.Location = new System.Drawing.Point(3, 143);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(440, 30);
			this.label2.TabIndex = 4;
			this.label2.Text = "Kontrollü: Cihaz durum sorgulaması yapılır kağıt bitti mesajı alınır ise aynı pen" +
			"cere yine açılır.";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.label1.Location = new System.Drawing.Point(3, 123);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(440, 18);
			this.label1.TabIndex = 3;
			this.label1.Text = "Kontrolsüz: Cihaz durum sorgulaması yapılmadan işleme devam edilir.";
			// 
			// btnTamamKontrolsuz
			// 
			this.btnTamamKontrolsuz.ForeColor = System.Drawing.Color.Black;
			this.btnTamamKontrolsuz.Location = new System.Drawing.Point(24, 8);
			this.btnTamamKontrolsuz.Name = "btnTamamKontrolsuz";
			this.btnTamamKontrolsuz.Size = new System.Drawing.Size(200, 45);
			this.btnTamamKontrolsuz.TabIndex = 2;
			this.btnTamamKontrolsuz.Text = "Kontrolsüz İşleme Devam Et";
			this.btnTamamKontrolsuz.UseVisualStyleBackColor = true;
			this.btnTamamKontrolsuz.Click += new System.EventHandler(this.BtnTamamKontrolsuzClick);
			// 
			// btnVazgec
			// 
			this.btnVazgec.ForeColor = System.Drawing.Color.Black;
			this.btnVazgec.Location = new System.Drawing.Point(229, 8);
			this.btnVazgec.Name = "btnVazgec";
			this.btnVazgec.Size = new System.Drawing.Size(200, 45);
			this.btnVazgec.TabIndex = 1;
			this.btnVazgec.Text = "Vazgeç";
			this.btnVazgec.UseVisualStyleBackColor = true;
			this.btnVazgec.Click += new System.EventHandler(this.BtnVazgecClick);
			// 
			// btnTamamKontrollu
			// 
			this.btnTamamKontrollu.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.btnTamamKontrollu.ForeColor = System.Drawing.Color.Chocolate;
			this.btnTamamKontrollu.Location = new System.Drawing.Point(24, 60);
			this.btnTamamKontrollu.Name = "btnTamamKontrollu";
			this.btnTamamKontrollu.Size = new System.Drawing.Size(405, 47);
			this.btnTamamKontrollu.TabIndex = 0;
			this.btnTamamKontrollu.Text = "Kontrollü İşleme Devam Et";
			this.btnTamamKontrollu.UseVisualStyleBackColor = true;
			this.btnTamamKontrollu.Click += new System.EventHandler(this.BtnTamamKontrolluClick);
			// 
			// FBilgiEkrani
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(451, 356);
			this.Controls.Add(this.panelAna);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.ForeColor = System.Drawing.Color.White;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FBilgiEkrani";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SELNETEC Hugin FT202/VX675 Entegrasyonu";
			this.TopMost = true;
			this.panelAna.ResumeLayout(false);
			this.panelKisaBilgi.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
