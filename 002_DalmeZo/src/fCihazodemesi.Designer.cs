using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalmeZo {
    partial class FCihazOdemesi {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public NumericUpDown nmrOdenecekTutar;
        private Button btnNakitOde;
        private Label labelOdenecek;
        private ComboBox ComboKredi;
        private Button btnKKartiOde;
        private Button btnKrediOde;
        private Label label1;
		
        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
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
        private void InitializeComponent() {
            this.labelOdenecek = new System.Windows.Forms.Label();
            this.nmrOdenecekTutar = new System.Windows.Forms.NumericUpDown();
            this.btnNakitOde = new System.Windows.Forms.Button();
            this.ComboKredi = new System.Windows.Forms.ComboBox();
            this.btnKKartiOde = new System.Windows.Forms.Button();
            this.btnKrediOde = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nmrOdenecekTutar)).BeginInit();
            this.SuspendLayout();
            // 
            // labelOdenecek
            // 
            this.labelOdenecek.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelOdenecek.ForeColor = System.Drawing.Color.White;
            this.labelOdenecek.Location = new System.Drawing.Point(9, 25);
            this.labelOdenecek.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelOdenecek.Name = "labelOdenecek";
            this.labelOdenecek.Size = new System.Drawing.Size(220, 30);
            this.labelOdenecek.TabIndex = 34;
            this.labelOdenecek.Text = "Ödenmesi Gereken";
            this.labelOdenecek.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nmrOdenecekTutar
            // 
            this.nmrOdenecekTutar.BackColor = System.Drawing.Color.Red;
            this.nmrOdenecekTutar.DecimalPlaces = 2;
            this.nmrOdenecekTutar.Enabled = false;
            this.nmrOdenecekTutar.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.nmrOdenecekTutar.ForeColor = System.Drawing.Color.White;
            this.nmrOdenecekTutar.Location = new System.Drawing.Point(232, 17);
            this.nmrOdenecekTutar.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.nmrOdenecekTutar.Maximum = new decimal(new int[] {
									100000,
									0,
									0,
									0});
            this.nmrOdenecekTutar.Name = "nmrOdenecekTutar";
            this.nmrOdenecekTutar.Size = new System.Drawing.Size(240, 46);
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
            this.btnNakitOde.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnNakitOde.Location = new System.Drawing.Point(12, 150);
            this.btnNakitOde.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnNakitOde.Name = "btnNakitOde";
            this.btnNakitOde.Size = new System.Drawing.Size(146, 93);
            this.btnNakitOde.TabIndex = 33;
            this.btnNakitOde.Tag = "1";
            this.btnNakitOde.Text = "Nakit Ödeme";
            this.btnNakitOde.UseVisualStyleBackColor = true;
            this.btnNakitOde.Click += new System.EventHandler(this.BtnNakitOdeClick);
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
            this.ComboKredi.Location = new System.Drawing.Point(232, 86);
            this.ComboKredi.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ComboKredi.Name = "ComboKredi";
            this.ComboKredi.Size = new System.Drawing.Size(240, 33);
            this.ComboKredi.TabIndex = 39;
            // 
            // btnKKartiOde
            // 
            this.btnKKartiOde.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnKKartiOde.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnKKartiOde.Location = new System.Drawing.Point(169, 150);
            this.btnKKartiOde.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnKKartiOde.Name = "btnKKartiOde";
            this.btnKKartiOde.Size = new System.Drawing.Size(146, 93);
            this.btnKKartiOde.TabIndex = 42;
            this.btnKKartiOde.Tag = "2";
            this.btnKKartiOde.Text = "K.Kartı Ödeme";
            this.btnKKartiOde.UseVisualStyleBackColor = true;
            this.btnKKartiOde.Click += new System.EventHandler(this.BtnNakitOdeClick);
            // 
            // btnKrediOde
            // 
            this.btnKrediOde.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnKrediOde.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnKrediOde.Location = new System.Drawing.Point(326, 150);
            this.btnKrediOde.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnKrediOde.Name = "btnKrediOde";
            this.btnKrediOde.Size = new System.Drawing.Size(146, 93);
            this.btnKrediOde.TabIndex = 43;
            this.btnKrediOde.Tag = "3";
            this.btnKrediOde.Text = "Kredili Ödeme";
            this.btnKrediOde.UseVisualStyleBackColor = true;
            this.btnKrediOde.Click += new System.EventHandler(this.BtnNakitOdeClick);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(9, 87);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(220, 30);
            this.label1.TabIndex = 44;
            this.label1.Text = "Kredi (Özel) Ödeme";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FCihazOdemesi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(484, 266);
            this.Controls.Add(this.ComboKredi);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnKrediOde);
            this.Controls.Add(this.btnKKartiOde);
            this.Controls.Add(this.labelOdenecek);
            this.Controls.Add(this.nmrOdenecekTutar);
            this.Controls.Add(this.btnNakitOde);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FCihazOdemesi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ödeme İşlemleri";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.nmrOdenecekTutar)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
