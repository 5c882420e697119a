namespace DalmeZo
{
    partial class OdemeListesi
    {
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.ListView m_listBankPayment;
        public System.Windows.Forms.ListView m_listPayment;
        private System.Windows.Forms.Button btnOdemeIptalEt;
        private System.Windows.Forms.Button btnVazgec;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelUyari;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.m_listBankPayment.Location = new System.Drawing.Point(0, 444);
            this.m_listBankPayment.Margin = new System.Windows.Forms.Padding(7);
            this.m_listBankPayment.Name = "m_listBankPayment";
            this.m_listBankPayment.Size = new System.Drawing.Size(906, 24);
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
            this.btnOdemeIptalEt.Margin = new System.Windows.Forms.Padding(7);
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
            this.btnVazgec.Margin = new System.Windows.Forms.Padding(7);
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
            this.panel1.Location = new System.Drawing.Point(0, 404);
            this.panel1.Margin = new System.Windows.Forms.Padding(7);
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
            this.labelUyari.Text = "*** Belgeyi iptal etmek için sadece türü \"4 - PAYMENT_BANK_CARD\" olan ödemeleri iptal etmeniz yeterli olacaktır. ";
            this.labelUyari.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_listPayment
            // 
            this.m_listPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listPayment.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.m_listPayment.FullRowSelect = true;
            this.m_listPayment.Location = new System.Drawing.Point(0, 21);
            this.m_listPayment.Margin = new System.Windows.Forms.Padding(7);
            this.m_listPayment.MultiSelect = false;
            this.m_listPayment.Name = "m_listPayment";
            this.m_listPayment.Size = new System.Drawing.Size(906, 383);
            this.m_listPayment.TabIndex = 7;
            this.m_listPayment.UseCompatibleStateImageBehavior = false;
            this.m_listPayment.View = System.Windows.Forms.View.Details;
            this.m_listPayment.SelectedIndexChanged += new System.EventHandler(this.M_listPaymentSelectedIndexChanged);
            // 
            // OdemeListesi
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
            this.Name = "OdemeListesi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SELNETEC Ödeme İptal Formu";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OdemeListesiFormClosed);
            this.Load += new System.EventHandler(this.OdemeListesi_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
