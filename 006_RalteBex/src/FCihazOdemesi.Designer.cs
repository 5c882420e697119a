namespace RalteBex
{
    partial class FCihazOdemesi
    {
        public System.Windows.Forms.NumericUpDown nmrOdenecekTutar;
        private System.Windows.Forms.Button btnNakitOdeme;
        private System.Windows.Forms.Button btnPosOdeme;
        private System.Windows.Forms.Label labelOdenecek;
        private System.Windows.Forms.ComboBox ComboDigerOdeme;
        private System.Windows.Forms.Button btnFisIptalEt;
        private System.Windows.Forms.Button btnDigerOdeme;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnKontrolluKapat;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelOdenecek = new System.Windows.Forms.Label();
            this.nmrOdenecekTutar = new System.Windows.Forms.NumericUpDown();
            this.btnNakitOdeme = new System.Windows.Forms.Button();
            this.btnPosOdeme = new System.Windows.Forms.Button();
            this.ComboDigerOdeme = new System.Windows.Forms.ComboBox();
            this.btnFisIptalEt = new System.Windows.Forms.Button();
            this.btnDigerOdeme = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnKontrolluKapat = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nmrOdenecekTutar)).BeginInit();
            this.SuspendLayout();
            // 
            // labelOdenecek
            // 
            this.labelOdenecek.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelOdenecek.ForeColor = System.Drawing.Color.White;
            this.labelOdenecek.Location = new System.Drawing.Point(9, 29);
            this.labelOdenecek.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelOdenecek.Name = "labelOdenecek";
            this.labelOdenecek.Size = new System.Drawing.Size(142, 30);
            this.labelOdenecek.TabIndex = 34;
            this.labelOdenecek.Text = "ÖdemeTutarı";
            this.labelOdenecek.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nmrOdenecekTutar
            // 
            this.nmrOdenecekTutar.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.nmrOdenecekTutar.DecimalPlaces = 2;
            this.nmrOdenecekTutar.Enabled = false;
            this.nmrOdenecekTutar.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.nmrOdenecekTutar.ForeColor = System.Drawing.Color.Gray;
            this.nmrOdenecekTutar.Location = new System.Drawing.Point(155, 21);
            this.nmrOdenecekTutar.Margin = new System.Windows.Forms.Padding(2);
            this.nmrOdenecekTutar.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nmrOdenecekTutar.Name = "nmrOdenecekTutar";
            this.nmrOdenecekTutar.Size = new System.Drawing.Size(224, 46);
            this.nmrOdenecekTutar.TabIndex = 35;
            this.nmrOdenecekTutar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nmrOdenecekTutar.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnNakitOdeme
            // 
            this.btnNakitOdeme.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.btnNakitOdeme.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNakitOdeme.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnNakitOdeme.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnNakitOdeme.ForeColor = System.Drawing.Color.Black;
            this.btnNakitOdeme.Location = new System.Drawing.Point(9, 182);
            this.btnNakitOdeme.Margin = new System.Windows.Forms.Padding(2);
            this.btnNakitOdeme.Name = "btnNakitOdeme";
            this.btnNakitOdeme.Size = new System.Drawing.Size(160, 78);
            this.btnNakitOdeme.TabIndex = 33;
            this.btnNakitOdeme.Text = "Nakit Ödeme Yap";
            this.btnNakitOdeme.UseVisualStyleBackColor = false;
            this.btnNakitOdeme.Click += new System.EventHandler(this.BtnNakitOdemeClick);
            // 
            // btnPosOdeme
            // 
            this.btnPosOdeme.BackColor = System.Drawing.Color.Tan;
            this.btnPosOdeme.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPosOdeme.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnPosOdeme.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnPosOdeme.ForeColor = System.Drawing.Color.Black;
            this.btnPosOdeme.Location = new System.Drawing.Point(174, 182);
            this.btnPosOdeme.Margin = new System.Windows.Forms.Padding(2);
            this.btnPosOdeme.Name = "btnPosOdeme";
            this.btnPosOdeme.Size = new System.Drawing.Size(160, 78);
            this.btnPosOdeme.TabIndex = 27;
            this.btnPosOdeme.Text = "Pos Ödemesi Yap";
            this.btnPosOdeme.UseVisualStyleBackColor = false;
            this.btnPosOdeme.Click += new System.EventHandler(this.BtnPosOdemeClick);
            // 
            // ComboDigerOdeme
            // 
            this.ComboDigerOdeme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboDigerOdeme.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.ComboDigerOdeme.FormattingEnabled = true;
            this.ComboDigerOdeme.Items.AddRange(new object[] {
            "32 - Hediye Çeki",
            "64 - İkram",
            "128 - Ödemesiz",
            "256 - Kapora",
            "512 - Puan",
            "1024 - Gider Pusulası",
            "2048 - Banka Transferi",
            "4096 - Çek",
            "8192 - Açık Hesap"});
            this.ComboDigerOdeme.Location = new System.Drawing.Point(9, 122);
            this.ComboDigerOdeme.Margin = new System.Windows.Forms.Padding(2);
            this.ComboDigerOdeme.Name = "ComboDigerOdeme";
            this.ComboDigerOdeme.Size = new System.Drawing.Size(490, 37);
            this.ComboDigerOdeme.TabIndex = 39;
            // 
            // btnFisIptalEt
            // 
            this.btnFisIptalEt.BackColor = System.Drawing.Color.Tan;
            this.btnFisIptalEt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFisIptalEt.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnFisIptalEt.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnFisIptalEt.ForeColor = System.Drawing.Color.Red;
            this.btnFisIptalEt.Location = new System.Drawing.Point(387, 9);
            this.btnFisIptalEt.Margin = new System.Windows.Forms.Padding(2);
            this.btnFisIptalEt.Name = "btnFisIptalEt";
            this.btnFisIptalEt.Size = new System.Drawing.Size(112, 71);
            this.btnFisIptalEt.TabIndex = 42;
            this.btnFisIptalEt.Text = "Fişi İptal Et";
            this.btnFisIptalEt.UseVisualStyleBackColor = false;
            this.btnFisIptalEt.Click += new System.EventHandler(this.BtnFisIptalEtClick);
            // 
            // btnDigerOdeme
            // 
            this.btnDigerOdeme.BackColor = System.Drawing.Color.Thistle;
            this.btnDigerOdeme.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDigerOdeme.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDigerOdeme.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnDigerOdeme.ForeColor = System.Drawing.Color.Black;
            this.btnDigerOdeme.Location = new System.Drawing.Point(339, 182);
            this.btnDigerOdeme.Margin = new System.Windows.Forms.Padding(2);
            this.btnDigerOdeme.Name = "btnDigerOdeme";
            this.btnDigerOdeme.Size = new System.Drawing.Size(160, 78);
            this.btnDigerOdeme.TabIndex = 45;
            this.btnDigerOdeme.Text = "Diğer Ödeme Yap";
            this.btnDigerOdeme.UseVisualStyleBackColor = false;
            this.btnDigerOdeme.Click += new System.EventHandler(this.BtnDigerOdemeClick);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(11, 91);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(208, 30);
            this.label1.TabIndex = 46;
            this.label1.Text = "Diğer Ödemeler";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnKontrolluKapat
            // 
            this.btnKontrolluKapat.BackColor = System.Drawing.Color.IndianRed;
            this.btnKontrolluKapat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnKontrolluKapat.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnKontrolluKapat.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnKontrolluKapat.ForeColor = System.Drawing.Color.Black;
            this.btnKontrolluKapat.Location = new System.Drawing.Point(9, 275);
            this.btnKontrolluKapat.Margin = new System.Windows.Forms.Padding(2);
            this.btnKontrolluKapat.Name = "btnKontrolluKapat";
            this.btnKontrolluKapat.Size = new System.Drawing.Size(488, 67);
            this.btnKontrolluKapat.TabIndex = 47;
            this.btnKontrolluKapat.Text = "Cihazdan Ödemesi Yapıldı. Kontrollü İşlemi Tamamla (Nakit)";
            this.btnKontrolluKapat.UseVisualStyleBackColor = false;
            this.btnKontrolluKapat.Click += new System.EventHandler(this.BtnKontrolluKapatClick);
            // 
            // FCihazOdemesi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(508, 361);
            this.Controls.Add(this.btnKontrolluKapat);
            this.Controls.Add(this.ComboDigerOdeme);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDigerOdeme);
            this.Controls.Add(this.btnFisIptalEt);
            this.Controls.Add(this.labelOdenecek);
            this.Controls.Add(this.nmrOdenecekTutar);
            this.Controls.Add(this.btnNakitOdeme);
            this.Controls.Add(this.btnPosOdeme);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FCihazOdemesi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ödeme İşlemleri";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.nmrOdenecekTutar)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
