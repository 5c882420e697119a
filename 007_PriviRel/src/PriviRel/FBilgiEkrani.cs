/*
 * Shows a borderless, top-most notice whose message and confirm-button caption are chosen by
 * OdemeIlkIslemleri from IslemTipi and EkMesaj, so a caller sets those two fields before calling
 * it. The two buttons carry DialogResult OK and Cancel, so when the form is shown as a dialog it
 * closes with that result.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PriviRel
{
	public class FBilgiEkrani : Form
	{
		/// <summary>
		/// A value of 1 selects the unfinished-payment notice and 2 the printing-problem notice.
		/// Any other value leaves both texts empty.
		/// </summary>
		public int IslemTipi = 1;
        public string EkMesaj = "";
		public FBilgiEkrani()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
        
        public void OdemeIlkIslemleri()
		{
			try
			{
				string GenelOlarakMesaj = "";
				string TamamOlmasaGerekenAciklamasi = "";
				if (IslemTipi == 1) {
					GenelOlarakMesaj = "CİHAZDA ÖDEMESİ TAMAMLANMAYAN SATIŞ MEVCUT! ÖDEME TAMAMLANMADAN İŞLEME DEVAM EDİLMEYECEK LÜTFEN ÖDEMEYİ TAMAMLAYINIZ.";
					TamamOlmasaGerekenAciklamasi = "Ödemesi Yapıldı";
				} else if (IslemTipi == 2) {
                    // This is the default reason text. A non-empty EkMesaj replaces it in front of
                    // the fixed sentence that follows.
                    string hata_cikan = "Kağıt yok, yazıcı kapağı açılmış veya bağlantı sorunu var";
                    if (EkMesaj != "") hata_cikan = EkMesaj;
                    
					GenelOlarakMesaj = string.Format("{0}. Kağıt bitmiş veya Bağlantı sorunu olabilir. Lütfen ÖKC kontrol edip gerekli işlemleri yapınız.", hata_cikan);
					TamamOlmasaGerekenAciklamasi = "İşleme Devam Et";
				}

				labelGenelAciklama.Text = GenelOlarakMesaj;
				btnTamam.Text = TamamOlmasaGerekenAciklamasi;

				// Processes pending window messages so the new label and button text paint at
				// once. Any exception in this method is swallowed and leaves the previous texts in
				// place.
				Application.DoEvents();
			}
			catch
			{
			}
			finally
			{
			}
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelAna = new System.Windows.Forms.Panel();
			this.labelGenelAciklama = new System.Windows.Forms.Label();
			this.panelKisaBilgi = new System.Windows.Forms.Panel();
			this.btnVazgec = new System.Windows.Forms.Button();
			this.btnTamam = new System.Windows.Forms.Button();
			this.panelAna.SuspendLayout();
			this.panelKisaBilgi.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelAna
			// 
			this.panelAna.BackColor = System.Drawing.Color.RoyalBlue;
			this.panelAna.Controls.Add(this.labelGenelAciklama);
			this.panelAna.Controls.Add(this.panelKisaBilgi);
			this.panelAna.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelAna.Location = new System.Drawing.Point(0, 0);
			this.panelAna.Name = "panelAna";
			this.panelAna.Size = new System.Drawing.Size(541, 361);
			this.panelAna.TabIndex = 7;
			// 
			// labelGenelAciklama
			// 
			this.labelGenelAciklama.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelGenelAciklama.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.labelGenelAciklama.Location = new System.Drawing.Point(0, 0);
			this.labelGenelAciklama.Name = "labelGenelAciklama";
			this.labelGenelAciklama.Size = new System.Drawing.Size(541, 277);
			this.labelGenelAciklama.TabIndex = 3;
			this.labelGenelAciklama.Text = "CİHAZDA ÖDEMESİ TAMAMLANMAYAN SATIŞ MEVCUT!\r\nÖDEME TAMAMLANMADAN İŞLEME DEVAM EDİL" +
				"MEYECEK\r\nLÜTFEN ÖDEMEYİ TAMAMLAYINIZ.\r\n";
			this.labelGenelAciklama.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelKisaBilgi
			// 
			this.panelKisaBilgi.Controls.Add(this.btnVazgec);
			this.panelKisaBilgi.Controls.Add(this.btnTamam);
			this.panelKisaBilgi.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelKisaBilgi.Location = new System.Drawing.Point(0, 277);
			this.panelKisaBilgi.Name = "panelKisaBilgi";
			this.panelKisaBilgi.Size = new System.Drawing.Size(541, 84);
			this.panelKisaBilgi.TabIndex = 2;
			// 
			// btnVazgec
			// 
			this.btnVazgec.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnVazgec.ForeColor = System.Drawing.Color.Black;
			this.btnVazgec.Location = new System.Drawing.Point(323, 12);
			this.btnVazgec.Name = "btnVazgec";
			this.btnVazgec.Size = new System.Drawing.Size(177, 60);
			this.btnVazgec.TabIndex = 1;
			this.btnVazgec.Text = "Vazgeç";
			this.btnVazgec.UseVisualStyleBackColor = true;
			// 
			// btnTamam
			// 
			this.btnTamam.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnTamam.ForeColor = System.Drawing.Color.Black;
			this.btnTamam.Location = new System.Drawing.Point(31, 12);
			this.btnTamam.Name = "btnTamam";
			this.btnTamam.Size = new System.Drawing.Size(280, 60);
			this.btnTamam.TabIndex = 0;
			this.btnTamam.Text = "Ödemesi Yapıldı";
			this.btnTamam.UseVisualStyleBackColor = true;
			// 
			// FBilgiEkrani
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(541, 361);
			this.Controls.Add(this.panelAna);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.ForeColor = System.Drawing.Color.White;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FBilgiEkrani";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SELNETEC Hugin FT202/VX675 Entegrasyonu";
			this.TopMost = true;
			this.panelAna.ResumeLayout(false);
			this.panelKisaBilgi.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.Panel panelAna;
		private System.Windows.Forms.Label labelGenelAciklama;
		private System.Windows.Forms.Panel panelKisaBilgi;
		private System.Windows.Forms.Button btnTamam;
		private System.Windows.Forms.Button btnVazgec;
	}
}
