namespace EvreTec
{
    partial class FCihazOdemesi
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.NumericUpDown nmrOdenecekTutar;
        private System.Windows.Forms.Button btnNakitOdeme;
        private System.Windows.Forms.Button btnPosOdeme;
        private System.Windows.Forms.Label labelOdenecek;
        private System.Windows.Forms.Button btnFisIptalEt;

        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.labelOdenecek = new System.Windows.Forms.Label();
            this.nmrOdenecekTutar = new System.Windows.Forms.NumericUpDown();
            this.btnNakitOdeme = new System.Windows.Forms.Button();
            this.btnPosOdeme = new System.Windows.Forms.Button();
            this.btnFisIptalEt = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nmrOdenecekTutar)).BeginInit();
            this.SuspendLayout();
            // 
            // labelOdenecek
            // 
            this.labelOdenecek.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelOdenecek.ForeColor = System.Drawing.Color.White;
            this.labelOdenecek.Location = new System.Drawing.Point(9, 41);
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
            this.nmrOdenecekTutar.Location = new System.Drawing.Point(155, 33);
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
            this.btnNakitOdeme.Location = new System.Drawing.Point(29, 113);
            this.btnNakitOdeme.Margin = new System.Windows.Forms.Padding(2);
            this.btnNakitOdeme.Name = "btnNakitOdeme";
            this.btnNakitOdeme.Size = new System.Drawing.Size(220, 80);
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
            this.btnPosOdeme.Location = new System.Drawing.Point(258, 113);
            this.btnPosOdeme.Margin = new System.Windows.Forms.Padding(2);
            this.btnPosOdeme.Name = "btnPosOdeme";
            this.btnPosOdeme.Size = new System.Drawing.Size(220, 80);
            this.btnPosOdeme.TabIndex = 27;
            this.btnPosOdeme.Text = "Pos Ödemesi Yap";
            this.btnPosOdeme.UseVisualStyleBackColor = false;
            this.btnPosOdeme.Click += new System.EventHandler(this.BtnPosOdemeClick);
            // 
            // btnFisIptalEt
            // 
            this.btnFisIptalEt.BackColor = System.Drawing.Color.Tan;
            this.btnFisIptalEt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFisIptalEt.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnFisIptalEt.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnFisIptalEt.ForeColor = System.Drawing.Color.Red;
            this.btnFisIptalEt.Location = new System.Drawing.Point(387, 28);
            this.btnFisIptalEt.Margin = new System.Windows.Forms.Padding(2);
            this.btnFisIptalEt.Name = "btnFisIptalEt";
            this.btnFisIptalEt.Size = new System.Drawing.Size(112, 57);
            this.btnFisIptalEt.TabIndex = 42;
            this.btnFisIptalEt.Text = "Fişi İptal Et";
            this.btnFisIptalEt.UseVisualStyleBackColor = false;
            this.btnFisIptalEt.Click += new System.EventHandler(this.BtnFisIptalEtClick);
            // 
            // FCihazOdemesi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(512, 222);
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
