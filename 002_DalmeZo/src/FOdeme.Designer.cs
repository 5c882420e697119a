using System;
using System.Windows.Forms;

namespace DalmeZo
{
	partial class FOdeme
	{
		private Label labelFisDurumu;
		private Label labelAciklama;
		public NumericUpDown nmrOdenecekTutar;
		private Button btnNakitOde;
		private Button btnFisIptal;
		private Label labelNakit;
		public NumericUpDown nmrOdemeNakit;
		private Label labelKKarti;
		public NumericUpDown nmrOdemeKKarti;
		private Button btnYenidenGonder;
		private Label labelOdenecek;
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private ComboBox ComboKredi;
		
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
			this.labelFisDurumu = new System.Windows.Forms.Label();
			this.labelAciklama = new System.Windows.Forms.Label();
			this.labelOdenecek = new System.Windows.Forms.Label();
			this.nmrOdenecekTutar = new System.Windows.Forms.NumericUpDown();
			this.btnNakitOde = new System.Windows.Forms.Button();
			this.btnFisIptal = new System.Windows.Forms.Button();
			this.labelNakit = new System.Windows.Forms.Label();
			this.nmrOdemeNakit = new System.Windows.Forms.NumericUpDown();
			this.labelKKarti = new System.Windows.Forms.Label();
			this.nmrOdemeKKarti = new System.Windows.Forms.NumericUpDown();
			this.btnYenidenGonder = new System.Windows.Forms.Button();
			this.ComboKredi = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.nmrOdenecekTutar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nmrOdemeNakit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nmrOdemeKKarti)).BeginInit();
			this.SuspendLayout();
			// 
			// labelFisDurumu
			// 
			this.labelFisDurumu.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.labelFisDurumu.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.labelFisDurumu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.labelFisDurumu.Location = new System.Drawing.Point(0, 232);
			this.labelFisDurumu.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelFisDurumu.Name = "labelFisDurumu";
			this.labelFisDurumu.Size = new System.Drawing.Size(459, 30);
			this.labelFisDurumu.TabIndex = 37;
			this.labelFisDurumu.Text = "Fiş İptal Edilebilir";
			this.labelFisDurumu.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelAciklama
			// 
			this.labelAciklama.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.labelAciklama.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.labelAciklama.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
			this.labelAciklama.Location = new System.Drawing.Point(0, 262);
			this.labelAciklama.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelAciklama.Name = "labelAciklama";
			this.labelAciklama.Size = new System.Drawing.Size(459, 106);
			this.labelAciklama.TabIndex = 36;
			this.labelAciklama.Text = "-----";
			this.labelAciklama.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelOdenecek
			// 
			this.labelOdenecek.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.labelOdenecek.ForeColor = System.Drawing.Color.White;
			this.labelOdenecek.Location = new System.Drawing.Point(11, 21);
			this.labelOdenecek.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelOdenecek.Name = "labelOdenecek";
			this.labelOdenecek.Size = new System.Drawing.Size(220, 30);
			this.labelOdenecek.TabIndex = 34;
			this.labelOdenecek.Text = "Ödenmesi Gereken";
			this.labelOdenecek.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// nmrOdenecekTutar
			// 
			this.nmrOdenecekTutar.DecimalPlaces = 2;
			this.nmrOdenecekTutar.Enabled = false;
			this.nmrOdenecekTutar.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.nmrOdenecekTutar.Location = new System.Drawing.Point(242, 15);
			this.nmrOdenecekTutar.Margin = new System.Windows.Forms.Padding(2);
			this.nmrOdenecekTutar.Maximum = new decimal(new int[] {
			100000,
			0,
			0,
			0});
			this.nmrOdenecekTutar.Name = "nmrOdenecekTutar";
			this.nmrOdenecekTutar.Size = new System.Drawing.Size(195, 40);
			this.nmrOdenecekTutar.TabIndex = 35;
			this.nmrOdenecekTutar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nmrOdenecekTutar.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// btnNakitOde
			// 
			this.btnNakitOde.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnNakitOde.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.btnNakitOde.Location = new System.Drawing.Point(162, 162);
			this.btnNakitOde.Margin = new System.Windows.Forms.Padding(2);
			this.btnNakitOde.Name = "btnNakitOde";
			this.btnNakitOde.Size = new System.Drawing.Size(141, 51);
			this.btnNakitOde.TabIndex = 33;
			this.btnNakitOde.Text = "Tamamını Nakit Öde";
			this.btnNakitOde.UseVisualStyleBackColor = true;
			this.btnNakitOde.Click += new System.EventHandler(this.BtnNakitOdeClick);
			// 
			// btnFisIptal
			// 
			this.btnFisIptal.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnFisIptal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.btnFisIptal.Location = new System.Drawing.Point(307, 162);
			this.btnFisIptal.Margin = new System.Windows.Forms.Padding(2);
			this.btnFisIptal.Name = "btnFisIptal";
			this.btnFisIptal.Size = new System.Drawing.Size(141, 51);
			this.btnFisIptal.TabIndex = 32;
			this.btnFisIptal.Text = "Fişi İptal Et";
			this.btnFisIptal.UseVisualStyleBackColor = true;
			this.btnFisIptal.Click += new System.EventHandler(this.BtnFisIptalClick);
			// 
			// labelNakit
			// 
			this.labelNakit.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.labelNakit.ForeColor = System.Drawing.Color.White;
			this.labelNakit.Location = new System.Drawing.Point(11, 69);
			this.labelNakit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelNakit.Name = "labelNakit";
			this.labelNakit.Size = new System.Drawing.Size(220, 30);
			this.labelNakit.TabIndex = 30;
			this.labelNakit.Text = "Nakit Ödeme";
			this.labelNakit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// nmrOdemeNakit
			// 
			this.nmrOdemeNakit.CausesValidation = false;
			this.nmrOdemeNakit.DecimalPlaces = 2;
			this.nmrOdemeNakit.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.nmrOdemeNakit.Location = new System.Drawing.Point(242, 63);
			this.nmrOdemeNakit.Margin = new System.Windows.Forms.Padding(2);
			this.nmrOdemeNakit.Maximum = new decimal(new int[] {
			100000,
			0,
			0,
			0});
			this.nmrOdemeNakit.Name = "nmrOdemeNakit";
			this.nmrOdemeNakit.Size = new System.Drawing.Size(195, 40);
			this.nmrOdemeNakit.TabIndex = 31;
			this.nmrOdemeNakit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nmrOdemeNakit.ValueChanged += new System.EventHandler(this.NmrOdemeNakitValueChanged);
			// 
			// labelKKarti
			// 
			this.labelKKarti.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.labelKKarti.ForeColor = System.Drawing.Color.White;
			this.labelKKarti.Location = new System.Drawing.Point(11, 117);
			this.labelKKarti.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelKKarti.Name = "labelKKarti";
			this.labelKKarti.Size = new System.Drawing.Size(220, 30);
			this.labelKKarti.TabIndex = 28;
			this.labelKKarti.Text = "Kredi Kartı Ödemesi";
			this.labelKKarti.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// nmrOdemeKKarti
			// 
			this.nmrOdemeKKarti.DecimalPlaces = 2;
			this.nmrOdemeKKarti.Enabled = false;
			this.nmrOdemeKKarti.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.nmrOdemeKKarti.Location = new System.Drawing.Point(242, 111);
			this.nmrOdemeKKarti.Margin = new System.Windows.Forms.Padding(2);
			this.nmrOdemeKKarti.Maximum = new decimal(new int[] {
			100000,
			0,
			0,
			0});
			this.nmrOdemeKKarti.Name = "nmrOdemeKKarti";
			this.nmrOdemeKKarti.Size = new System.Drawing.Size(195, 40);
			this.nmrOdemeKKarti.TabIndex = 29;
			this.nmrOdemeKKarti.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nmrOdemeKKarti.ValueChanged += new System.EventHandler(this.NmrOdemeKKartiValueChanged);
			// 
			// btnYenidenGonder
			// 
			this.btnYenidenGonder.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnYenidenGonder.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.btnYenidenGonder.Location = new System.Drawing.Point(17, 162);
			this.btnYenidenGonder.Margin = new System.Windows.Forms.Padding(2);
			this.btnYenidenGonder.Name = "btnYenidenGonder";
			this.btnYenidenGonder.Size = new System.Drawing.Size(141, 51);
			this.btnYenidenGonder.TabIndex = 27;
			this.btnYenidenGonder.Text = "Cihaza Gönder";
			this.btnYenidenGonder.UseVisualStyleBackColor = true;
			this.btnYenidenGonder.Click += new System.EventHandler(this.BtnYenidenGonderClick);
			// 
			// ComboKredi
			// 
			this.ComboKredi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboKredi.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.ComboKredi.FormattingEnabled = true;
			this.ComboKredi.Items.AddRange(new object[] {
			"1. Kredi Ödemesi",
			"2. Kredi Ödemesi",
			"3. Kredi Ödemesi",
			"4. Kredi Ödemesi",
			"5. Kredi Ödemesi",
			"6. Kredi Ödemesi",
			"7. Kredi Ödemesi"});
			this.ComboKredi.Location = new System.Drawing.Point(242, 116);
			this.ComboKredi.Margin = new System.Windows.Forms.Padding(2);
			this.ComboKredi.Name = "ComboKredi";
			this.ComboKredi.Size = new System.Drawing.Size(195, 33);
			this.ComboKredi.TabIndex = 38;
			// 
			// FOdeme
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.ClientSize = new System.Drawing.Size(459, 368);
			this.Controls.Add(this.ComboKredi);
			this.Controls.Add(this.labelFisDurumu);
			this.Controls.Add(this.labelAciklama);
			this.Controls.Add(this.labelOdenecek);
			this.Controls.Add(this.nmrOdenecekTutar);
			this.Controls.Add(this.btnNakitOde);
			this.Controls.Add(this.btnFisIptal);
			this.Controls.Add(this.labelNakit);
			this.Controls.Add(this.nmrOdemeNakit);
			this.Controls.Add(this.labelKKarti);
			this.Controls.Add(this.nmrOdemeKKarti);
			this.Controls.Add(this.btnYenidenGonder);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FOdeme";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Ödeme İşlemleri";
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.nmrOdenecekTutar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nmrOdemeNakit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nmrOdemeKKarti)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
