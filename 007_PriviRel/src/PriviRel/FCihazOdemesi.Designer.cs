namespace PriviRel
{
    partial class FCihazOdemesi
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelOdenecek = new System.Windows.Forms.Label();
            this.nmrOdenecekTutar = new System.Windows.Forms.NumericUpDown();
            this.btnNakitOde = new System.Windows.Forms.Button();
            this.ComboDigerOdeme = new System.Windows.Forms.ComboBox();
            this.btnFisIptal = new System.Windows.Forms.Button();
            this.btnKKartiOde = new System.Windows.Forms.Button();
            this.btnDigerOde = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.labelHataMesaji = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nmrOdenecekTutar)).BeginInit();
            this.SuspendLayout();
            // 
            // labelOdenecek
            // 
            this.labelOdenecek.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelOdenecek.ForeColor = System.Drawing.Color.Moccasin;
            this.labelOdenecek.Location = new System.Drawing.Point(11, 15);
            this.labelOdenecek.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelOdenecek.Name = "labelOdenecek";
            this.labelOdenecek.Size = new System.Drawing.Size(205, 43);
            this.labelOdenecek.TabIndex = 34;
            this.labelOdenecek.Text = "Ödenecek Tutar";
            this.labelOdenecek.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nmrOdenecekTutar
            // 
            this.nmrOdenecekTutar.BackColor = System.Drawing.Color.Khaki;
            this.nmrOdenecekTutar.DecimalPlaces = 2;
            this.nmrOdenecekTutar.Enabled = false;
            this.nmrOdenecekTutar.Font = new System.Drawing.Font("Tahoma", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.nmrOdenecekTutar.ForeColor = System.Drawing.Color.DimGray;
            this.nmrOdenecekTutar.Location = new System.Drawing.Point(221, 15);
            this.nmrOdenecekTutar.Margin = new System.Windows.Forms.Padding(2);
            this.nmrOdenecekTutar.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nmrOdenecekTutar.Name = "nmrOdenecekTutar";
            this.nmrOdenecekTutar.Size = new System.Drawing.Size(279, 43);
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
            this.btnNakitOde.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnNakitOde.ForeColor = System.Drawing.Color.DarkGreen;
            this.btnNakitOde.Location = new System.Drawing.Point(339, 172);
            this.btnNakitOde.Margin = new System.Windows.Forms.Padding(2);
            this.btnNakitOde.Name = "btnNakitOde";
            this.btnNakitOde.Size = new System.Drawing.Size(160, 100);
            this.btnNakitOde.TabIndex = 33;
            this.btnNakitOde.Text = "Nakit Ödemesi Yap";
            this.btnNakitOde.UseVisualStyleBackColor = true;
            this.btnNakitOde.Click += new System.EventHandler(this.BtnNakitOdeClick);
            // 
            // ComboDigerOdeme
            // 
            this.ComboDigerOdeme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboDigerOdeme.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.ComboDigerOdeme.FormattingEnabled = true;
            this.ComboDigerOdeme.Items.AddRange(new object[] {
            "03 - Senet/Çek",
            "05 - Yemek Fişi",
            "06 - Sanal (VPos)",
            "07 - Bonus(Puan)",
            "08 - Yemek Sepeti",
            "09 - Hediye Kartı/Çeki",
            "11 - Kredi (Diğer)",
            "12 - Havale/EFT",
            "13 - Elektronik Para",
            "14 - Vadeli/Açık Hesap"});
            this.ComboDigerOdeme.Location = new System.Drawing.Point(10, 104);
            this.ComboDigerOdeme.Margin = new System.Windows.Forms.Padding(2);
            this.ComboDigerOdeme.Name = "ComboDigerOdeme";
            this.ComboDigerOdeme.Size = new System.Drawing.Size(489, 41);
            this.ComboDigerOdeme.TabIndex = 39;
            // 
            // btnFisIptal
            // 
            this.btnFisIptal.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnFisIptal.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnFisIptal.ForeColor = System.Drawing.Color.Crimson;
            this.btnFisIptal.Location = new System.Drawing.Point(10, 286);
            this.btnFisIptal.Margin = new System.Windows.Forms.Padding(2);
            this.btnFisIptal.Name = "btnFisIptal";
            this.btnFisIptal.Size = new System.Drawing.Size(490, 58);
            this.btnFisIptal.TabIndex = 42;
            this.btnFisIptal.Text = "Fişi İptal Et";
            this.btnFisIptal.UseVisualStyleBackColor = true;
            this.btnFisIptal.Click += new System.EventHandler(this.BtnFisIptalClick);
            // 
            // btnKKartiOde
            // 
            this.btnKKartiOde.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnKKartiOde.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnKKartiOde.ForeColor = System.Drawing.Color.DarkGreen;
            this.btnKKartiOde.Location = new System.Drawing.Point(175, 172);
            this.btnKKartiOde.Margin = new System.Windows.Forms.Padding(2);
            this.btnKKartiOde.Name = "btnKKartiOde";
            this.btnKKartiOde.Size = new System.Drawing.Size(160, 100);
            this.btnKKartiOde.TabIndex = 46;
            this.btnKKartiOde.Text = "KKarti Ödemesi Yap";
            this.btnKKartiOde.UseVisualStyleBackColor = true;
            this.btnKKartiOde.Click += new System.EventHandler(this.BtnKKartiOdeClick);
            // 
            // btnDigerOde
            // 
            this.btnDigerOde.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDigerOde.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnDigerOde.ForeColor = System.Drawing.Color.Blue;
            this.btnDigerOde.Location = new System.Drawing.Point(10, 172);
            this.btnDigerOde.Margin = new System.Windows.Forms.Padding(2);
            this.btnDigerOde.Name = "btnDigerOde";
            this.btnDigerOde.Size = new System.Drawing.Size(160, 100);
            this.btnDigerOde.TabIndex = 47;
            this.btnDigerOde.Text = "Diğer Ödeme Yap";
            this.btnDigerOde.UseVisualStyleBackColor = true;
            this.btnDigerOde.Click += new System.EventHandler(this.BtnDigerOdeClick);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.ForeColor = System.Drawing.Color.DarkOrange;
            this.label1.Location = new System.Drawing.Point(11, 71);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(295, 27);
            this.label1.TabIndex = 48;
            this.label1.Text = "Diğer Ödeme Türleri";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelHataMesaji
            // 
            this.labelHataMesaji.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelHataMesaji.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelHataMesaji.ForeColor = System.Drawing.Color.White;
            this.labelHataMesaji.Location = new System.Drawing.Point(0, 351);
            this.labelHataMesaji.Margin = new System.Windows.Forms.Padding(5, 2, 2, 0);
            this.labelHataMesaji.Name = "labelHataMesaji";
            this.labelHataMesaji.Size = new System.Drawing.Size(512, 102);
            this.labelHataMesaji.TabIndex = 49;
            this.labelHataMesaji.Text = "Hata Mesaji : Belirtilmemiş";
            // 
            // FCihazOdemesi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(512, 453);
            this.Controls.Add(this.labelHataMesaji);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDigerOde);
            this.Controls.Add(this.btnKKartiOde);
            this.Controls.Add(this.ComboDigerOdeme);
            this.Controls.Add(this.btnFisIptal);
            this.Controls.Add(this.labelOdenecek);
            this.Controls.Add(this.nmrOdenecekTutar);
            this.Controls.Add(this.btnNakitOde);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.ForeColor = System.Drawing.Color.DarkOrchid;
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

        public System.Windows.Forms.NumericUpDown nmrOdenecekTutar;
        private System.Windows.Forms.Button btnNakitOde;
        private System.Windows.Forms.Label labelOdenecek;
        private System.Windows.Forms.ComboBox ComboDigerOdeme;
        private System.Windows.Forms.Button btnFisIptal;
        private System.Windows.Forms.Button btnKKartiOde;
        private System.Windows.Forms.Button btnDigerOde;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelHataMesaji;
    }
}
