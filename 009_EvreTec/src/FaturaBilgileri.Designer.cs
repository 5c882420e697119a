namespace EvreTec
{
    partial class FaturaBilgileri
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelAna;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox comboFaturaTipi;
        private System.Windows.Forms.Button btnFaturaVazgec;
        private System.Windows.Forms.Label LabelAciklama;
        public System.Windows.Forms.TextBox edtFaturaSerisi;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label72;
        public System.Windows.Forms.TextBox edtTCVergiNo;
        private System.Windows.Forms.Button btnFaturaTamam;
        public System.Windows.Forms.CheckBox checkIrsaliyeDrm;
        public System.Windows.Forms.TextBox edtSonuc;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox edtFaturaNo;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FaturaBilgileri));
            this.edtTCVergiNo = new System.Windows.Forms.TextBox();
            this.label72 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.edtFaturaSerisi = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelAna = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.edtFaturaNo = new System.Windows.Forms.TextBox();
            this.edtSonuc = new System.Windows.Forms.TextBox();
            this.comboFaturaTipi = new System.Windows.Forms.ComboBox();
            this.checkIrsaliyeDrm = new System.Windows.Forms.CheckBox();
            this.LabelAciklama = new System.Windows.Forms.Label();
            this.btnFaturaVazgec = new System.Windows.Forms.Button();
            this.btnFaturaTamam = new System.Windows.Forms.Button();
            this.panelAna.SuspendLayout();
            this.SuspendLayout();
            // 
            // edtTCVergiNo
            // 
            this.edtTCVergiNo.BackColor = System.Drawing.SystemColors.Window;
            this.edtTCVergiNo.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtTCVergiNo.Location = new System.Drawing.Point(239, 20);
            this.edtTCVergiNo.MaxLength = 11;
            this.edtTCVergiNo.Name = "edtTCVergiNo";
            this.edtTCVergiNo.Size = new System.Drawing.Size(227, 26);
            this.edtTCVergiNo.TabIndex = 0;
            // 
            // label72
            // 
            this.label72.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label72.ForeColor = System.Drawing.Color.White;
            this.label72.Location = new System.Drawing.Point(10, 23);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(223, 20);
            this.label72.TabIndex = 104;
            this.label72.Text = "T.C. Kimlik No veya Vergi No";
            this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(10, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(223, 20);
            this.label1.TabIndex = 109;
            this.label1.Text = "Fatura Serisi";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edtFaturaSerisi
            // 
            this.edtFaturaSerisi.BackColor = System.Drawing.SystemColors.Window;
            this.edtFaturaSerisi.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtFaturaSerisi.Location = new System.Drawing.Point(239, 93);
            this.edtFaturaSerisi.MaxLength = 4;
            this.edtFaturaSerisi.Name = "edtFaturaSerisi";
            this.edtFaturaSerisi.Size = new System.Drawing.Size(227, 26);
            this.edtFaturaSerisi.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(10, 61);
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
            this.panelAna.Controls.Add(this.label3);
            this.panelAna.Controls.Add(this.edtFaturaNo);
            this.panelAna.Controls.Add(this.edtSonuc);
            this.panelAna.Controls.Add(this.comboFaturaTipi);
            this.panelAna.Controls.Add(this.checkIrsaliyeDrm);
            this.panelAna.Controls.Add(this.LabelAciklama);
            this.panelAna.Controls.Add(this.btnFaturaVazgec);
            this.panelAna.Controls.Add(this.btnFaturaTamam);
            this.panelAna.Controls.Add(this.label2);
            this.panelAna.Controls.Add(this.label1);
            this.panelAna.Controls.Add(this.edtTCVergiNo);
            this.panelAna.Controls.Add(this.edtFaturaSerisi);
            this.panelAna.Controls.Add(this.label72);
            this.panelAna.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAna.Location = new System.Drawing.Point(0, 0);
            this.panelAna.Name = "panelAna";
            this.panelAna.Size = new System.Drawing.Size(490, 398);
            this.panelAna.TabIndex = 114;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(10, 129);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(223, 20);
            this.label3.TabIndex = 119;
            this.label3.Text = "Fatura Numarası";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edtFaturaNo
            // 
            this.edtFaturaNo.BackColor = System.Drawing.SystemColors.Window;
            this.edtFaturaNo.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtFaturaNo.Location = new System.Drawing.Point(239, 126);
            this.edtFaturaNo.MaxLength = 15;
            this.edtFaturaNo.Name = "edtFaturaNo";
            this.edtFaturaNo.Size = new System.Drawing.Size(227, 26);
            this.edtFaturaNo.TabIndex = 118;
            // 
            // edtSonuc
            // 
            this.edtSonuc.BackColor = System.Drawing.SystemColors.Window;
            this.edtSonuc.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtSonuc.Location = new System.Drawing.Point(29, 179);
            this.edtSonuc.MaxLength = 20;
            this.edtSonuc.Name = "edtSonuc";
            this.edtSonuc.Size = new System.Drawing.Size(146, 26);
            this.edtSonuc.TabIndex = 117;
            this.edtSonuc.Visible = false;
            // 
            // comboFaturaTipi
            // 
            this.comboFaturaTipi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFaturaTipi.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.comboFaturaTipi.FormattingEnabled = true;
            this.comboFaturaTipi.Items.AddRange(new object[] {
            "Fatura işlemi",
            "E-Fatura işlemi",
            "E-Arşiv işlemi"});
            this.comboFaturaTipi.Location = new System.Drawing.Point(239, 54);
            this.comboFaturaTipi.Name = "comboFaturaTipi";
            this.comboFaturaTipi.Size = new System.Drawing.Size(227, 31);
            this.comboFaturaTipi.TabIndex = 3;
            this.comboFaturaTipi.SelectedIndexChanged += new System.EventHandler(this.ComboFaturaTipiSelectedIndexChanged);
            // 
            // checkIrsaliyeDrm
            // 
            this.checkIrsaliyeDrm.AutoSize = true;
            this.checkIrsaliyeDrm.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.checkIrsaliyeDrm.ForeColor = System.Drawing.Color.Salmon;
            this.checkIrsaliyeDrm.Location = new System.Drawing.Point(238, 179);
            this.checkIrsaliyeDrm.Name = "checkIrsaliyeDrm";
            this.checkIrsaliyeDrm.Size = new System.Drawing.Size(180, 27);
            this.checkIrsaliyeDrm.TabIndex = 5;
            this.checkIrsaliyeDrm.Text = "İrsaliyeli Fatura";
            this.checkIrsaliyeDrm.UseVisualStyleBackColor = true;
            // 
            // LabelAciklama
            // 
            this.LabelAciklama.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LabelAciklama.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.LabelAciklama.ForeColor = System.Drawing.Color.Silver;
            this.LabelAciklama.Location = new System.Drawing.Point(0, 292);
            this.LabelAciklama.Margin = new System.Windows.Forms.Padding(3);
            this.LabelAciklama.Name = "LabelAciklama";
            this.LabelAciklama.Size = new System.Drawing.Size(488, 104);
            this.LabelAciklama.TabIndex = 114;
            this.LabelAciklama.Text = resources.GetString("LabelAciklama.Text");
            // 
            // btnFaturaVazgec
            // 
            this.btnFaturaVazgec.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnFaturaVazgec.ForeColor = System.Drawing.Color.Black;
            this.btnFaturaVazgec.Location = new System.Drawing.Point(340, 212);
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
            this.btnFaturaTamam.Location = new System.Drawing.Point(29, 212);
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
            this.ClientSize = new System.Drawing.Size(490, 398);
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
    }
}
