namespace EvreTec
{
    partial class FSatisTamamla
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelAna = new System.Windows.Forms.Panel();
            this.labelAciklama5 = new System.Windows.Forms.Label();
            this.labelAciklama4 = new System.Windows.Forms.Label();
            this.labelAciklama3 = new System.Windows.Forms.Label();
            this.labelAciklama2 = new System.Windows.Forms.Label();
            this.labelAciklama1 = new System.Windows.Forms.Label();
            this.panelKisaBilgi = new System.Windows.Forms.Panel();
            this.btnTamam2 = new System.Windows.Forms.Button();
            this.btnVazgec = new System.Windows.Forms.Button();
            this.btnTamam1 = new System.Windows.Forms.Button();
            this.panelAna.SuspendLayout();
            this.panelKisaBilgi.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelAna
            // 
            this.panelAna.BackColor = System.Drawing.Color.RoyalBlue;
            this.panelAna.Controls.Add(this.labelAciklama5);
            this.panelAna.Controls.Add(this.labelAciklama4);
            this.panelAna.Controls.Add(this.labelAciklama3);
            this.panelAna.Controls.Add(this.labelAciklama2);
            this.panelAna.Controls.Add(this.labelAciklama1);
            this.panelAna.Controls.Add(this.panelKisaBilgi);
            this.panelAna.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAna.Location = new System.Drawing.Point(0, 0);
            this.panelAna.Name = "panelAna";
            this.panelAna.Size = new System.Drawing.Size(515, 273);
            this.panelAna.TabIndex = 7;
            // 
            // labelAciklama5
            // 
            this.labelAciklama5.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelAciklama5.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelAciklama5.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.labelAciklama5.Location = new System.Drawing.Point(0, 171);
            this.labelAciklama5.Name = "labelAciklama5";
            this.labelAciklama5.Size = new System.Drawing.Size(515, 31);
            this.labelAciklama5.TabIndex = 7;
            this.labelAciklama5.Text = "3 - İşlem yapmadan çıkılır.";
            this.labelAciklama5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAciklama4
            // 
            this.labelAciklama4.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelAciklama4.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelAciklama4.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.labelAciklama4.Location = new System.Drawing.Point(0, 116);
            this.labelAciklama4.Name = "labelAciklama4";
            this.labelAciklama4.Size = new System.Drawing.Size(515, 55);
            this.labelAciklama4.TabIndex = 6;
            this.labelAciklama4.Text = "2 - ÖKC deki satış tamamlanır ve gelen satış yeni bir satış olarak yapılır.";
            this.labelAciklama4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAciklama3
            // 
            this.labelAciklama3.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelAciklama3.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelAciklama3.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.labelAciklama3.Location = new System.Drawing.Point(0, 85);
            this.labelAciklama3.Name = "labelAciklama3";
            this.labelAciklama3.Size = new System.Drawing.Size(515, 31);
            this.labelAciklama3.TabIndex = 5;
            this.labelAciklama3.Text = "1 - ÖKC ve ERP deki satış tamamlanacaktır. ";
            this.labelAciklama3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAciklama2
            // 
            this.labelAciklama2.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelAciklama2.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelAciklama2.Location = new System.Drawing.Point(0, 40);
            this.labelAciklama2.Name = "labelAciklama2";
            this.labelAciklama2.Size = new System.Drawing.Size(515, 45);
            this.labelAciklama2.TabIndex = 4;
            this.labelAciklama2.Text = "Ödemesi tamamlanmış fiş iptal edilemez.";
            this.labelAciklama2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelAciklama1
            // 
            this.labelAciklama1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelAciklama1.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelAciklama1.ForeColor = System.Drawing.Color.Wheat;
            this.labelAciklama1.Location = new System.Drawing.Point(0, 0);
            this.labelAciklama1.Name = "labelAciklama1";
            this.labelAciklama1.Size = new System.Drawing.Size(515, 40);
            this.labelAciklama1.TabIndex = 3;
            this.labelAciklama1.Text = "..... SATIŞ TAMAMLA.....";
            this.labelAciklama1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // panelKisaBilgi
            // 
            this.panelKisaBilgi.Controls.Add(this.btnTamam2);
            this.panelKisaBilgi.Controls.Add(this.btnVazgec);
            this.panelKisaBilgi.Controls.Add(this.btnTamam1);
            this.panelKisaBilgi.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelKisaBilgi.Location = new System.Drawing.Point(0, 211);
            this.panelKisaBilgi.Name = "panelKisaBilgi";
            this.panelKisaBilgi.Size = new System.Drawing.Size(515, 62);
            this.panelKisaBilgi.TabIndex = 2;
            // 
            // btnTamam2
            // 
            this.btnTamam2.ForeColor = System.Drawing.Color.Black;
            this.btnTamam2.Location = new System.Drawing.Point(181, 8);
            this.btnTamam2.Name = "btnTamam2";
            this.btnTamam2.Size = new System.Drawing.Size(210, 45);
            this.btnTamam2.TabIndex = 2;
            this.btnTamam2.Text = "2 - ÖKC Satışı Tamamla ve Gelen Satışa Devam Et";
            this.btnTamam2.UseVisualStyleBackColor = true;
            this.btnTamam2.Click += new System.EventHandler(this.BtnTamam2Click);
            // 
            // btnVazgec
            // 
            this.btnVazgec.ForeColor = System.Drawing.Color.Black;
            this.btnVazgec.Location = new System.Drawing.Point(402, 8);
            this.btnVazgec.Name = "btnVazgec";
            this.btnVazgec.Size = new System.Drawing.Size(100, 45);
            this.btnVazgec.TabIndex = 1;
            this.btnVazgec.Text = "3 - Vazgeç";
            this.btnVazgec.UseVisualStyleBackColor = true;
            this.btnVazgec.Click += new System.EventHandler(this.BtnVazgecClick);
            // 
            // btnTamam1
            // 
            this.btnTamam1.ForeColor = System.Drawing.Color.Black;
            this.btnTamam1.Location = new System.Drawing.Point(10, 8);
            this.btnTamam1.Name = "btnTamam1";
            this.btnTamam1.Size = new System.Drawing.Size(160, 45);
            this.btnTamam1.TabIndex = 0;
            this.btnTamam1.Text = "1 - ÖKC ve ERP deki Satışı Tamamla";
            this.btnTamam1.UseVisualStyleBackColor = true;
            this.btnTamam1.Click += new System.EventHandler(this.BtnTamam1Click);
            // 
            // FSatisTamamla
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 273);
            this.Controls.Add(this.panelAna);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FSatisTamamla";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SELNETEC Hugin FT202/VX675 Entegrasyonu";
            this.TopMost = true;
            this.panelAna.ResumeLayout(false);
            this.panelKisaBilgi.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelAna;
        public System.Windows.Forms.Label labelAciklama1;
        private System.Windows.Forms.Panel panelKisaBilgi;
        private System.Windows.Forms.Button btnTamam1;
        private System.Windows.Forms.Button btnVazgec;
        private System.Windows.Forms.Button btnTamam2;
        public System.Windows.Forms.Label labelAciklama5;
        public System.Windows.Forms.Label labelAciklama4;
        public System.Windows.Forms.Label labelAciklama3;
        public System.Windows.Forms.Label labelAciklama2;
    }
}
