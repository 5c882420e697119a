namespace RalteBex
{
    partial class FaturaBilgileri
    {
        private System.Windows.Forms.Panel panelAna;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox comboFaturaTipi;
        private System.Windows.Forms.Button btnFaturaVazgec;
        private System.Windows.Forms.Label LabelAciklama;
        public System.Windows.Forms.TextBox edtFaturaNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label72;
        public System.Windows.Forms.TextBox edtTCKimlikNo;
        private System.Windows.Forms.Button btnFaturaTamam;
        public System.Windows.Forms.CheckBox checkIrsaliyeDrm;
        public System.Windows.Forms.TextBox edtSonuc;
        public System.Windows.Forms.TextBox edtVergiNo;
        private System.Windows.Forms.Label label3;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FaturaBilgileri));
            this.edtTCKimlikNo = new System.Windows.Forms.TextBox();
            this.label72 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.edtFaturaNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelAna = new System.Windows.Forms.Panel();
            this.edtSonuc = new System.Windows.Forms.TextBox();
            this.comboFaturaTipi = new System.Windows.Forms.ComboBox();
            this.checkIrsaliyeDrm = new System.Windows.Forms.CheckBox();
            this.LabelAciklama = new System.Windows.Forms.Label();
            this.btnFaturaVazgec = new System.Windows.Forms.Button();
            this.btnFaturaTamam = new System.Windows.Forms.Button();
            this.edtVergiNo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panelAna.SuspendLayout();
            this.SuspendLayout();
            // 
            // edtTCKimlikNo
            // 
            this.edtTCKimlikNo.BackColor = System.Drawing.SystemColors.Window;
            this.edtTCKimlikNo.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtTCKimlikNo.Location = new System.Drawing.Point(239, 20);
            this.edtTCKimlikNo.MaxLength = 11;
            this.edtTCKimlikNo.Name = "edtTCKimlikNo";
            this.edtTCKimlikNo.Size = new System.Drawing.Size(227, 26);
            this.edtTCKimlikNo.TabIndex = 0;
            // 
            // label72
            // 
            this.label72.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label72.ForeColor = System.Drawing.Color.White;
            this.label72.Location = new System.Drawing.Point(10, 23);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(223, 20);
            this.label72.TabIndex = 104;
            this.label72.Text = "T.C. Kimlik No";
            this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(10, 127);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(223, 20);
            this.label1.TabIndex = 109;
            this.label1.Text = "Fatura Numarası";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edtFaturaNo
            // 
            this.edtFaturaNo.BackColor = System.Drawing.SystemColors.Window;
            this.edtFaturaNo.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtFaturaNo.Location = new System.Drawing.Point(239, 124);
            this.edtFaturaNo.MaxLength = 20;
            this.edtFaturaNo.Name = "edtFaturaNo";
            this.edtFaturaNo.Size = new System.Drawing.Size(227, 26);
            this.edtFaturaNo.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(10, 93);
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
            this.panelAna.Controls.Add(this.edtVergiNo);
            this.panelAna.Controls.Add(this.label3);
            this.panelAna.Controls.Add(this.edtSonuc);
            this.panelAna.Controls.Add(this.comboFaturaTipi);
            this.panelAna.Controls.Add(this.checkIrsaliyeDrm);
            this.panelAna.Controls.Add(this.LabelAciklama);
            this.panelAna.Controls.Add(this.btnFaturaVazgec);
            this.panelAna.Controls.Add(this.btnFaturaTamam);
            this.panelAna.Controls.Add(this.label2);
            this.panelAna.Controls.Add(this.label1);
            this.panelAna.Controls.Add(this.edtTCKimlikNo);
            this.panelAna.Controls.Add(this.edtFaturaNo);
            this.panelAna.Controls.Add(this.label72);
            this.panelAna.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAna.Location = new System.Drawing.Point(0, 0);
            this.panelAna.Name = "panelAna";
            this.panelAna.Size = new System.Drawing.Size(490, 414);
            this.panelAna.TabIndex = 114;
            // 
            // edtSonuc
            // 
            this.edtSonuc.BackColor = System.Drawing.SystemColors.Window;
            this.edtSonuc.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtSonuc.Location = new System.Drawing.Point(29, 170);
            this.edtSonuc.MaxLength = 20;
            this.edtSonuc.Name = "edtSonuc";
            this.edtSonuc.Size = new System.Drawing.Size(184, 26);
            this.edtSonuc.TabIndex = 117;
            this.edtSonuc.Visible = false;
            // 
            // comboFaturaTipi
            // 
            this.comboFaturaTipi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFaturaTipi.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.comboFaturaTipi.FormattingEnabled = true;
            this.comboFaturaTipi.Items.AddRange(new object[] {
            "Kağıt Fatura İşlemi",
            "E-Fatura İşlemi",
            "E-Arşiv İşlemi"});
            this.comboFaturaTipi.Location = new System.Drawing.Point(239, 86);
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
            this.checkIrsaliyeDrm.Location = new System.Drawing.Point(238, 170);
            this.checkIrsaliyeDrm.Name = "checkIrsaliyeDrm";
            this.checkIrsaliyeDrm.Size = new System.Drawing.Size(191, 27);
            this.checkIrsaliyeDrm.TabIndex = 5;
            this.checkIrsaliyeDrm.Text = "İrasaliyeli Fatura";
            this.checkIrsaliyeDrm.UseVisualStyleBackColor = true;
            // 
            // LabelAciklama
            // 
            this.LabelAciklama.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LabelAciklama.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.LabelAciklama.ForeColor = System.Drawing.Color.Silver;
            this.LabelAciklama.Location = new System.Drawing.Point(0, 289);
            this.LabelAciklama.Margin = new System.Windows.Forms.Padding(3);
            this.LabelAciklama.Name = "LabelAciklama";
            this.LabelAciklama.Size = new System.Drawing.Size(488, 123);
            this.LabelAciklama.TabIndex = 114;
            this.LabelAciklama.Text = resources.GetString("LabelAciklama.Text");
            // 
            // btnFaturaVazgec
            // 
            this.btnFaturaVazgec.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFaturaVazgec.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnFaturaVazgec.ForeColor = System.Drawing.Color.Black;
            this.btnFaturaVazgec.Location = new System.Drawing.Point(340, 203);
            this.btnFaturaVazgec.Name = "btnFaturaVazgec";
            this.btnFaturaVazgec.Size = new System.Drawing.Size(126, 68);
            this.btnFaturaVazgec.TabIndex = 7;
            this.btnFaturaVazgec.Text = "Vazgeç";
            this.btnFaturaVazgec.UseVisualStyleBackColor = true;
            this.btnFaturaVazgec.Click += new System.EventHandler(this.BtnFaturaVazgecClick);
            // 
            // btnFaturaTamam
            // 
            this.btnFaturaTamam.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFaturaTamam.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnFaturaTamam.ForeColor = System.Drawing.Color.Black;
            this.btnFaturaTamam.Location = new System.Drawing.Point(29, 203);
            this.btnFaturaTamam.Name = "btnFaturaTamam";
            this.btnFaturaTamam.Size = new System.Drawing.Size(300, 68);
            this.btnFaturaTamam.TabIndex = 6;
            this.btnFaturaTamam.Text = "Tamam";
            this.btnFaturaTamam.UseVisualStyleBackColor = true;
            this.btnFaturaTamam.Click += new System.EventHandler(this.BtnFaturaTamamClick);
            // 
            // edtVergiNo
            // 
            this.edtVergiNo.BackColor = System.Drawing.SystemColors.Window;
            this.edtVergiNo.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtVergiNo.Location = new System.Drawing.Point(239, 53);
            this.edtVergiNo.MaxLength = 10;
            this.edtVergiNo.Name = "edtVergiNo";
            this.edtVergiNo.Size = new System.Drawing.Size(227, 26);
            this.edtVergiNo.TabIndex = 118;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(10, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(223, 20);
            this.label3.TabIndex = 119;
            this.label3.Text = "Vergi Kimlik No";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FaturaBilgileri
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(490, 414);
            this.Controls.Add(this.panelAna);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FaturaBilgileri";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FaturaBilgileri";
            this.TopMost = true;
            this.panelAna.ResumeLayout(false);
            this.panelAna.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
