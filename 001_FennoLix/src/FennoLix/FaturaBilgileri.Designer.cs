using System;
using System.Windows.Forms;

namespace FennoLix
{
    public class FaturaBilgileri : Form
    {
        private System.Windows.Forms.Panel panelAna;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox comboFaturaTipi;
        private System.Windows.Forms.Button btnFaturaVazgec;
        private System.Windows.Forms.Label LabelAciklama;
        public System.Windows.Forms.TextBox edtAdiSoyadi;
        private System.Windows.Forms.Label labelAdiSoyadi;
        private System.Windows.Forms.Label label72;
        public System.Windows.Forms.TextBox edtTCKimlikNo;
        private System.Windows.Forms.Button btnFaturaTamam;
        public System.Windows.Forms.TextBox edtSonuc;
        private System.Windows.Forms.Label labelAdresi;
        public System.Windows.Forms.TextBox edtAdresi;
        public System.Windows.Forms.TextBox edtVergiKimlikNo;
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FaturaBilgileri()
        {
         	InitializeComponent();
        }
        //********************************************************************************************************
        private bool FaturaVeriKontrolleri()
        {
            bool tamam = true;
            int i = -1;

            if (comboFaturaTipi.Text.Trim() != "")
                i = comboFaturaTipi.Items.IndexOf(comboFaturaTipi.Text);
            else
                tamam = false;

            if (tamam)
            {
                if ((edtTCKimlikNo.Text.Length > 0) && (edtTCKimlikNo.Text.Length != 11))
                    tamam = false;
            }
            if (tamam)
            {
                if ((edtVergiKimlikNo.Text.Length > 0) && (edtVergiKimlikNo.Text.Length != 10))
                    tamam = false;
            }


            if (tamam && (i == 0))
            {
                if (edtAdiSoyadi.Text.Length < 1)
                    tamam = false;
                if (edtAdresi.Text.Length < 1)
                    tamam = false;
            }


            return tamam;
        }

        //********************************************************************************************************
        private void BtnFaturaTamamClick(object sender, System.EventArgs e)
        {
            if (FaturaVeriKontrolleri())
            {
                edtSonuc.Text = "TAMAM";
                this.Close();
            }
            else
                System.Windows.Forms.MessageBox.Show("Gönderim açıklamalarını okuyarak fatura bilgilerini tamamlayınız.");
        }


        //********************************************************************************************************
        void BtnFaturaVazgecClick(object sender, EventArgs e)
        {
            edtSonuc.Text = "VAZGEC";
            this.Close();
        }
        void FaturaBilgileriShown(object sender, EventArgs e)
        {
            edtSonuc.Text = "VAZGEC";
        }
        //********************************************************************************************************
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        void InitializeComponent()
        {
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FaturaBilgileri));
        	this.edtTCKimlikNo = new System.Windows.Forms.TextBox();
        	this.label72 = new System.Windows.Forms.Label();
        	this.labelAdiSoyadi = new System.Windows.Forms.Label();
        	this.edtAdiSoyadi = new System.Windows.Forms.TextBox();
        	this.label2 = new System.Windows.Forms.Label();
        	this.panelAna = new System.Windows.Forms.Panel();
        	this.edtVergiKimlikNo = new System.Windows.Forms.TextBox();
        	this.label4 = new System.Windows.Forms.Label();
        	this.labelAdresi = new System.Windows.Forms.Label();
        	this.edtAdresi = new System.Windows.Forms.TextBox();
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
        	this.edtTCKimlikNo.Location = new System.Drawing.Point(249, 62);
        	this.edtTCKimlikNo.MaxLength = 11;
        	this.edtTCKimlikNo.Name = "edtTCKimlikNo";
        	this.edtTCKimlikNo.Size = new System.Drawing.Size(227, 26);
        	this.edtTCKimlikNo.TabIndex = 0;
        	// 
        	// label72
        	// 
        	this.label72.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        	this.label72.ForeColor = System.Drawing.Color.White;
        	this.label72.Location = new System.Drawing.Point(20, 65);
        	this.label72.Name = "label72";
        	this.label72.Size = new System.Drawing.Size(223, 20);
        	this.label72.TabIndex = 104;
        	this.label72.Text = "T.C. Kimlik No";
        	this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	// 
        	// labelAdiSoyadi
        	// 
        	this.labelAdiSoyadi.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        	this.labelAdiSoyadi.ForeColor = System.Drawing.Color.White;
        	this.labelAdiSoyadi.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	this.labelAdiSoyadi.Location = new System.Drawing.Point(11, 130);
        	this.labelAdiSoyadi.Name = "labelAdiSoyadi";
        	this.labelAdiSoyadi.Size = new System.Drawing.Size(223, 20);
        	this.labelAdiSoyadi.TabIndex = 109;
        	this.labelAdiSoyadi.Text = "Adı Soyadı - Ünvanı";
        	this.labelAdiSoyadi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// edtAdiSoyadi
        	// 
        	this.edtAdiSoyadi.BackColor = System.Drawing.SystemColors.Window;
        	this.edtAdiSoyadi.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        	this.edtAdiSoyadi.Location = new System.Drawing.Point(10, 152);
        	this.edtAdiSoyadi.MaxLength = 0;
        	this.edtAdiSoyadi.Name = "edtAdiSoyadi";
        	this.edtAdiSoyadi.Size = new System.Drawing.Size(465, 26);
        	this.edtAdiSoyadi.TabIndex = 1;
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
        	this.panelAna.Controls.Add(this.labelAdresi);
        	this.panelAna.Controls.Add(this.edtAdresi);
        	this.panelAna.Controls.Add(this.edtSonuc);
        	this.panelAna.Controls.Add(this.comboFaturaTipi);
        	this.panelAna.Controls.Add(this.LabelAciklama);
        	this.panelAna.Controls.Add(this.btnFaturaVazgec);
        	this.panelAna.Controls.Add(this.btnFaturaTamam);
        	this.panelAna.Controls.Add(this.label2);
        	this.panelAna.Controls.Add(this.labelAdiSoyadi);
        	this.panelAna.Controls.Add(this.edtTCKimlikNo);
        	this.panelAna.Controls.Add(this.edtAdiSoyadi);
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
        	// labelAdresi
        	// 
        	this.labelAdresi.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        	this.labelAdresi.ForeColor = System.Drawing.Color.White;
        	this.labelAdresi.Location = new System.Drawing.Point(11, 191);
        	this.labelAdresi.Name = "labelAdresi";
        	this.labelAdresi.Size = new System.Drawing.Size(223, 20);
        	this.labelAdresi.TabIndex = 119;
        	this.labelAdresi.Text = "Adresi";
        	this.labelAdresi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// edtAdresi
        	// 
        	this.edtAdresi.BackColor = System.Drawing.SystemColors.Window;
        	this.edtAdresi.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        	this.edtAdresi.Location = new System.Drawing.Point(11, 214);
        	this.edtAdresi.MaxLength = 0;
        	this.edtAdresi.Name = "edtAdresi";
        	this.edtAdresi.Size = new System.Drawing.Size(465, 26);
        	this.edtAdresi.TabIndex = 118;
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
        	// 
        	// LabelAciklama
        	// 
        	this.LabelAciklama.Dock = System.Windows.Forms.DockStyle.Bottom;
        	this.LabelAciklama.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        	this.LabelAciklama.ForeColor = System.Drawing.Color.Silver;
        	this.LabelAciklama.Location = new System.Drawing.Point(0, 328);
        	this.LabelAciklama.Margin = new System.Windows.Forms.Padding(3);
        	this.LabelAciklama.Name = "LabelAciklama";
        	this.LabelAciklama.Size = new System.Drawing.Size(488, 62);
        	this.LabelAciklama.TabIndex = 114;
        	this.LabelAciklama.Text = resources.GetString("LabelAciklama.Text");
        	// 
        	// btnFaturaVazgec
        	// 
        	this.btnFaturaVazgec.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        	this.btnFaturaVazgec.ForeColor = System.Drawing.Color.Black;
        	this.btnFaturaVazgec.Location = new System.Drawing.Point(338, 258);
        	this.btnFaturaVazgec.Name = "btnFaturaVazgec";
        	this.btnFaturaVazgec.Size = new System.Drawing.Size(126, 54);
        	this.btnFaturaVazgec.TabIndex = 7;
        	this.btnFaturaVazgec.Text = "Vazgeç";
        	this.btnFaturaVazgec.UseVisualStyleBackColor = true;
        	this.btnFaturaVazgec.Click += new System.EventHandler(this.BtnFaturaVazgecClick);
        	// 
        	// btnFaturaTamam
        	// 
        	this.btnFaturaTamam.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        	this.btnFaturaTamam.ForeColor = System.Drawing.Color.Black;
        	this.btnFaturaTamam.Location = new System.Drawing.Point(27, 258);
        	this.btnFaturaTamam.Name = "btnFaturaTamam";
        	this.btnFaturaTamam.Size = new System.Drawing.Size(300, 54);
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
    }
}
