using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VCLClasses;

namespace SolbeRix
{
    partial class MainForm
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        
        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
        private void InitializeComponent()
        {
        	this.components = new System.ComponentModel.Container();
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        	this.labelAciklama = new System.Windows.Forms.Label();
        	this.panelAyrac1 = new System.Windows.Forms.Panel();
        	this.statusStrip1 = new System.Windows.Forms.StatusStrip();
        	this.StatusLabel0 = new System.Windows.Forms.ToolStripStatusLabel();
        	this.StatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
        	this.StatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
        	this.tabControlAna = new System.Windows.Forms.TabControl();
        	this.tabPageLog = new System.Windows.Forms.TabPage();
        	this.textboxLog = new System.Windows.Forms.RichTextBox();
        	this.panelAyrac2 = new System.Windows.Forms.Panel();
        	this.panelButton = new System.Windows.Forms.Panel();
        	this.btnAyarlariGuncelle = new System.Windows.Forms.Button();
        	this.BtnTemizle = new System.Windows.Forms.Button();
        	this.btnGizle = new System.Windows.Forms.Button();
        	this.btnKapat = new System.Windows.Forms.Button();
        	this.tabDigerIslem = new System.Windows.Forms.TabPage();
        	this.btnTusKilidiAc = new System.Windows.Forms.Button();
        	this.btnTuslariKilitle = new System.Windows.Forms.Button();
        	this.tabKontroller = new System.Windows.Forms.TabPage();
        	this.label11 = new System.Windows.Forms.Label();
        	this.labelKagitHataDrm = new System.Windows.Forms.Label();
        	this.btnKagitKontrol = new System.Windows.Forms.Button();
        	this.label7 = new System.Windows.Forms.Label();
        	this.label8 = new System.Windows.Forms.Label();
        	this.labelSonBelgeKKarti = new System.Windows.Forms.Label();
        	this.labelSonBelgeNakit = new System.Windows.Forms.Label();
        	this.label13 = new System.Windows.Forms.Label();
        	this.label14 = new System.Windows.Forms.Label();
        	this.labelSonBelgeTahsilat = new System.Windows.Forms.Label();
        	this.labelSonBelgeFisTop = new System.Windows.Forms.Label();
        	this.label18 = new System.Windows.Forms.Label();
        	this.labelSonBelgeHataDrm = new System.Windows.Forms.Label();
        	this.btnSonBelgeDrm = new System.Windows.Forms.Button();
        	this.label9 = new System.Windows.Forms.Label();
        	this.label10 = new System.Windows.Forms.Label();
        	this.labelKrediKarti = new System.Windows.Forms.Label();
        	this.labelNakit = new System.Windows.Forms.Label();
        	this.label5 = new System.Windows.Forms.Label();
        	this.label6 = new System.Windows.Forms.Label();
        	this.labelTahsilat = new System.Windows.Forms.Label();
        	this.labelFisToplami = new System.Windows.Forms.Label();
        	this.label1 = new System.Windows.Forms.Label();
        	this.label4 = new System.Windows.Forms.Label();
        	this.labelSatisDrm = new System.Windows.Forms.Label();
        	this.labelSatisHataDrm = new System.Windows.Forms.Label();
        	this.btnSatisDrm = new System.Windows.Forms.Button();
        	this.label3 = new System.Windows.Forms.Label();
        	this.label2 = new System.Windows.Forms.Label();
        	this.labelYazarkasaDrm = new System.Windows.Forms.Label();
        	this.labelYKasaHataDrm = new System.Windows.Forms.Label();
        	this.btnYazarkasaDrm = new System.Windows.Forms.Button();
        	this.notifyIconSatis = new System.Windows.Forms.NotifyIcon(this.components);
        	this.contextMenuSatis = new System.Windows.Forms.ContextMenuStrip(this.components);
        	this.contextFormGoster = new System.Windows.Forms.ToolStripMenuItem();
        	this.contextFormKapat = new System.Windows.Forms.ToolStripMenuItem();
        	this.timerSatis = new System.Windows.Forms.Timer(this.components);
        	this.statusStrip1.SuspendLayout();
        	this.tabControlAna.SuspendLayout();
        	this.tabPageLog.SuspendLayout();
        	this.panelButton.SuspendLayout();
        	this.tabDigerIslem.SuspendLayout();
        	this.tabKontroller.SuspendLayout();
        	this.contextMenuSatis.SuspendLayout();
        	this.SuspendLayout();
        	// 
        	// labelAciklama
        	// 
        	this.labelAciklama.BackColor = System.Drawing.Color.White;
        	this.labelAciklama.Dock = System.Windows.Forms.DockStyle.Top;
        	this.labelAciklama.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        	this.labelAciklama.ForeColor = System.Drawing.SystemColors.ControlText;
        	this.labelAciklama.Location = new System.Drawing.Point(0, 0);
        	this.labelAciklama.Name = "labelAciklama";
        	this.labelAciklama.Size = new System.Drawing.Size(484, 40);
        	this.labelAciklama.TabIndex = 39;
        	this.labelAciklama.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// panelAyrac1
        	// 
        	this.panelAyrac1.BackColor = System.Drawing.Color.DarkGray;
        	this.panelAyrac1.Dock = System.Windows.Forms.DockStyle.Top;
        	this.panelAyrac1.Location = new System.Drawing.Point(0, 40);
        	this.panelAyrac1.Name = "panelAyrac1";
        	this.panelAyrac1.Size = new System.Drawing.Size(484, 3);
        	this.panelAyrac1.TabIndex = 41;
        	// 
        	// statusStrip1
        	// 
        	this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
        	this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.StatusLabel0,
			this.StatusLabel1,
			this.StatusLabel2});
        	this.statusStrip1.Location = new System.Drawing.Point(0, 538);
        	this.statusStrip1.Name = "statusStrip1";
        	this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
        	this.statusStrip1.Size = new System.Drawing.Size(484, 23);
        	this.statusStrip1.SizingGrip = false;
        	this.statusStrip1.TabIndex = 43;
        	this.statusStrip1.Text = "statusStrip1";
        	// 
        	// StatusLabel0
        	// 
        	this.StatusLabel0.AutoSize = false;
        	this.StatusLabel0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
        	this.StatusLabel0.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        	this.StatusLabel0.ForeColor = System.Drawing.Color.White;
        	this.StatusLabel0.Name = "StatusLabel0";
        	this.StatusLabel0.Size = new System.Drawing.Size(65, 18);
        	this.StatusLabel0.Text = "Kapalı";
        	// 
        	// StatusLabel1
        	// 
        	this.StatusLabel1.AutoSize = false;
        	this.StatusLabel1.Name = "StatusLabel1";
        	this.StatusLabel1.Size = new System.Drawing.Size(190, 18);
        	this.StatusLabel1.Text = "Kasiyer : ";
        	this.StatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// StatusLabel2
        	// 
        	this.StatusLabel2.AutoSize = false;
        	this.StatusLabel2.Name = "StatusLabel2";
        	this.StatusLabel2.Size = new System.Drawing.Size(175, 18);
        	this.StatusLabel2.Text = "Bağlantı : Kablo";
        	this.StatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// tabControlAna
        	// 
        	this.tabControlAna.Controls.Add(this.tabPageLog);
        	this.tabControlAna.Controls.Add(this.tabDigerIslem);
        	this.tabControlAna.Controls.Add(this.tabKontroller);
        	this.tabControlAna.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.tabControlAna.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        	this.tabControlAna.Location = new System.Drawing.Point(0, 43);
        	this.tabControlAna.Name = "tabControlAna";
        	this.tabControlAna.SelectedIndex = 0;
        	this.tabControlAna.Size = new System.Drawing.Size(484, 495);
        	this.tabControlAna.TabIndex = 44;
        	// 
        	// tabPageLog
        	// 
        	this.tabPageLog.Controls.Add(this.textboxLog);
        	this.tabPageLog.Controls.Add(this.panelAyrac2);
        	this.tabPageLog.Controls.Add(this.panelButton);
        	this.tabPageLog.Location = new System.Drawing.Point(4, 22);
        	this.tabPageLog.Name = "tabPageLog";
        	this.tabPageLog.Padding = new System.Windows.Forms.Padding(3);
        	this.tabPageLog.Size = new System.Drawing.Size(476, 469);
        	this.tabPageLog.TabIndex = 0;
        	this.tabPageLog.Text = "İşlem Akışı";
        	this.tabPageLog.UseVisualStyleBackColor = true;
        	// 
        	// textboxLog
        	// 
        	this.textboxLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
        	this.textboxLog.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.textboxLog.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        	this.textboxLog.Location = new System.Drawing.Point(3, 3);
        	this.textboxLog.Name = "textboxLog";
        	this.textboxLog.Size = new System.Drawing.Size(470, 420);
        	this.textboxLog.TabIndex = 38;
        	this.textboxLog.Text = "";
        	// 
        	// panelAyrac2
        	// 
        	this.panelAyrac2.BackColor = System.Drawing.Color.DarkGray;
        	this.panelAyrac2.Dock = System.Windows.Forms.DockStyle.Bottom;
        	this.panelAyrac2.Location = new System.Drawing.Point(3, 423);
        	this.panelAyrac2.Margin = new System.Windows.Forms.Padding(0);
        	this.panelAyrac2.Name = "panelAyrac2";
        	this.panelAyrac2.Size = new System.Drawing.Size(470, 3);
        	this.panelAyrac2.TabIndex = 37;
        	// 
        	// panelButton
        	// 
        	this.panelButton.Controls.Add(this.btnAyarlariGuncelle);
        	this.panelButton.Controls.Add(this.BtnTemizle);
        	this.panelButton.Controls.Add(this.btnGizle);
        	this.panelButton.Controls.Add(this.btnKapat);
        	this.panelButton.Dock = System.Windows.Forms.DockStyle.Bottom;
        	this.panelButton.Location = new System.Drawing.Point(3, 426);
        	this.panelButton.Name = "panelButton";
        	this.panelButton.Size = new System.Drawing.Size(470, 40);
        	this.panelButton.TabIndex = 34;
        	// 
        	// btnAyarlariGuncelle
        	// 
        	this.btnAyarlariGuncelle.Cursor = System.Windows.Forms.Cursors.Hand;
        	this.btnAyarlariGuncelle.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.btnAyarlariGuncelle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        	this.btnAyarlariGuncelle.ForeColor = System.Drawing.Color.Brown;
        	this.btnAyarlariGuncelle.Location = new System.Drawing.Point(80, 0);
        	this.btnAyarlariGuncelle.Name = "btnAyarlariGuncelle";
        	this.btnAyarlariGuncelle.Size = new System.Drawing.Size(235, 40);
        	this.btnAyarlariGuncelle.TabIndex = 26;
        	this.btnAyarlariGuncelle.Text = "Yeniden Bağlantı Yap";
        	this.btnAyarlariGuncelle.UseVisualStyleBackColor = true;
        	this.btnAyarlariGuncelle.Click += new System.EventHandler(this.BtnAyarlariGuncelleClick);
        	// 
        	// BtnTemizle
        	// 
        	this.BtnTemizle.Dock = System.Windows.Forms.DockStyle.Right;
        	this.BtnTemizle.Location = new System.Drawing.Point(315, 0);
        	this.BtnTemizle.Name = "BtnTemizle";
        	this.BtnTemizle.Size = new System.Drawing.Size(75, 40);
        	this.BtnTemizle.TabIndex = 25;
        	this.BtnTemizle.Text = "Logları Temizle";
        	this.BtnTemizle.UseVisualStyleBackColor = true;
        	this.BtnTemizle.Click += new System.EventHandler(this.BtnTemizleClick);
        	// 
        	// btnGizle
        	// 
        	this.btnGizle.Cursor = System.Windows.Forms.Cursors.Hand;
        	this.btnGizle.Dock = System.Windows.Forms.DockStyle.Right;
        	this.btnGizle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        	this.btnGizle.ForeColor = System.Drawing.Color.Black;
        	this.btnGizle.Location = new System.Drawing.Point(390, 0);
        	this.btnGizle.Name = "btnGizle";
        	this.btnGizle.Size = new System.Drawing.Size(80, 40);
        	this.btnGizle.TabIndex = 18;
        	this.btnGizle.Text = "Gizle";
        	this.btnGizle.UseVisualStyleBackColor = true;
        	this.btnGizle.Click += new System.EventHandler(this.BtnGizleClick);
        	// 
        	// btnKapat
        	// 
        	this.btnKapat.Cursor = System.Windows.Forms.Cursors.Hand;
        	this.btnKapat.Dock = System.Windows.Forms.DockStyle.Left;
        	this.btnKapat.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        	this.btnKapat.ForeColor = System.Drawing.Color.Black;
        	this.btnKapat.Location = new System.Drawing.Point(0, 0);
        	this.btnKapat.Name = "btnKapat";
        	this.btnKapat.Size = new System.Drawing.Size(80, 40);
        	this.btnKapat.TabIndex = 16;
        	this.btnKapat.Text = "Kapat";
        	this.btnKapat.UseVisualStyleBackColor = true;
        	this.btnKapat.Click += new System.EventHandler(this.BtnKapatClick);
        	// 
        	// tabDigerIslem
        	// 
        	this.tabDigerIslem.Controls.Add(this.btnTusKilidiAc);
        	this.tabDigerIslem.Controls.Add(this.btnTuslariKilitle);
        	this.tabDigerIslem.Location = new System.Drawing.Point(4, 22);
        	this.tabDigerIslem.Name = "tabDigerIslem";
        	this.tabDigerIslem.Padding = new System.Windows.Forms.Padding(3);
        	this.tabDigerIslem.Size = new System.Drawing.Size(476, 469);
        	this.tabDigerIslem.TabIndex = 3;
        	this.tabDigerIslem.Text = "Diğer İşlemler";
        	this.tabDigerIslem.UseVisualStyleBackColor = true;
        	// 
        	// btnTusKilidiAc
        	// 
        	this.btnTusKilidiAc.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        	this.btnTusKilidiAc.Location = new System.Drawing.Point(70, 67);
        	this.btnTusKilidiAc.Name = "btnTusKilidiAc";
        	this.btnTusKilidiAc.Size = new System.Drawing.Size(317, 33);
        	this.btnTusKilidiAc.TabIndex = 2;
        	this.btnTusKilidiAc.Text = "Tuş Kilidini Aç";
        	this.btnTusKilidiAc.UseVisualStyleBackColor = true;
        	this.btnTusKilidiAc.Click += new System.EventHandler(this.BtnTusKilidiAcClick);
        	// 
        	// btnTuslariKilitle
        	// 
        	this.btnTuslariKilitle.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        	this.btnTuslariKilitle.Location = new System.Drawing.Point(70, 15);
        	this.btnTuslariKilitle.Name = "btnTuslariKilitle";
        	this.btnTuslariKilitle.Size = new System.Drawing.Size(317, 33);
        	this.btnTuslariKilitle.TabIndex = 1;
        	this.btnTuslariKilitle.Text = "Tuşları Kilitle";
        	this.btnTuslariKilitle.UseVisualStyleBackColor = true;
        	this.btnTuslariKilitle.Click += new System.EventHandler(this.BtnTuslariKilitleClick);
        	// 
        	// tabKontroller
        	// 
        	this.tabKontroller.Controls.Add(this.label11);
        	this.tabKontroller.Controls.Add(this.labelKagitHataDrm);
        	this.tabKontroller.Controls.Add(this.btnKagitKontrol);
        	this.tabKontroller.Controls.Add(this.label7);
        	this.tabKontroller.Controls.Add(this.label8);
        	this.tabKontroller.Controls.Add(this.labelSonBelgeKKarti);
        	this.tabKontroller.Controls.Add(this.labelSonBelgeNakit);
        	this.tabKontroller.Controls.Add(this.label13);
        	this.tabKontroller.Controls.Add(this.label14);
        	this.tabKontroller.Controls.Add(this.labelSonBelgeTahsilat);
        	this.tabKontroller.Controls.Add(this.labelSonBelgeFisTop);
        	this.tabKontroller.Controls.Add(this.label18);
        	this.tabKontroller.Controls.Add(this.labelSonBelgeHataDrm);
        	this.tabKontroller.Controls.Add(this.btnSonBelgeDrm);
        	this.tabKontroller.Controls.Add(this.label9);
        	this.tabKontroller.Controls.Add(this.label10);
        	this.tabKontroller.Controls.Add(this.labelKrediKarti);
        	this.tabKontroller.Controls.Add(this.labelNakit);
        	this.tabKontroller.Controls.Add(this.label5);
        	this.tabKontroller.Controls.Add(this.label6);
        	this.tabKontroller.Controls.Add(this.labelTahsilat);
        	this.tabKontroller.Controls.Add(this.labelFisToplami);
        	this.tabKontroller.Controls.Add(this.label1);
        	this.tabKontroller.Controls.Add(this.label4);
        	this.tabKontroller.Controls.Add(this.labelSatisDrm);
        	this.tabKontroller.Controls.Add(this.labelSatisHataDrm);
        	this.tabKontroller.Controls.Add(this.btnSatisDrm);
        	this.tabKontroller.Controls.Add(this.label3);
        	this.tabKontroller.Controls.Add(this.label2);
        	this.tabKontroller.Controls.Add(this.labelYazarkasaDrm);
        	this.tabKontroller.Controls.Add(this.labelYKasaHataDrm);
        	this.tabKontroller.Controls.Add(this.btnYazarkasaDrm);
        	this.tabKontroller.ForeColor = System.Drawing.Color.White;
        	this.tabKontroller.Location = new System.Drawing.Point(4, 22);
        	this.tabKontroller.Name = "tabKontroller";
        	this.tabKontroller.Padding = new System.Windows.Forms.Padding(3);
        	this.tabKontroller.Size = new System.Drawing.Size(476, 469);
        	this.tabKontroller.TabIndex = 2;
        	this.tabKontroller.Text = "Kontroller";
        	this.tabKontroller.UseVisualStyleBackColor = true;
        	// 
        	// label11
        	// 
        	this.label11.ForeColor = System.Drawing.SystemColors.WindowText;
        	this.label11.Location = new System.Drawing.Point(13, 402);
        	this.label11.Name = "label11";
        	this.label11.Size = new System.Drawing.Size(59, 18);
        	this.label11.TabIndex = 33;
        	this.label11.Text = "Hata :";
        	// 
        	// labelKagitHataDrm
        	// 
        	this.labelKagitHataDrm.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        	this.labelKagitHataDrm.Location = new System.Drawing.Point(78, 402);
        	this.labelKagitHataDrm.Name = "labelKagitHataDrm";
        	this.labelKagitHataDrm.Size = new System.Drawing.Size(386, 18);
        	this.labelKagitHataDrm.TabIndex = 32;
        	this.labelKagitHataDrm.Text = "....";
        	// 
        	// btnKagitKontrol
        	// 
        	this.btnKagitKontrol.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        	this.btnKagitKontrol.Location = new System.Drawing.Point(78, 430);
        	this.btnKagitKontrol.Name = "btnKagitKontrol";
        	this.btnKagitKontrol.Size = new System.Drawing.Size(317, 33);
        	this.btnKagitKontrol.TabIndex = 31;
        	this.btnKagitKontrol.Text = "Kağıt Kontrol Et";
        	this.btnKagitKontrol.UseVisualStyleBackColor = true;
        	this.btnKagitKontrol.Click += new System.EventHandler(this.BtnKagitKontrolClick);
        	// 
        	// label7
        	// 
        	this.label7.ForeColor = System.Drawing.SystemColors.WindowText;
        	this.label7.Location = new System.Drawing.Point(256, 300);
        	this.label7.Name = "label7";
        	this.label7.Size = new System.Drawing.Size(75, 18);
        	this.label7.TabIndex = 30;
        	this.label7.Text = "Kredi Kartı :";
        	// 
        	// label8
        	// 
        	this.label8.ForeColor = System.Drawing.SystemColors.WindowText;
        	this.label8.Location = new System.Drawing.Point(256, 273);
        	this.label8.Name = "label8";
        	this.label8.Size = new System.Drawing.Size(75, 18);
        	this.label8.TabIndex = 29;
        	this.label8.Text = "Nakit :";
        	// 
        	// labelSonBelgeKKarti
        	// 
        	this.labelSonBelgeKKarti.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        	this.labelSonBelgeKKarti.Location = new System.Drawing.Point(332, 300);
        	this.labelSonBelgeKKarti.Name = "labelSonBelgeKKarti";
        	this.labelSonBelgeKKarti.Size = new System.Drawing.Size(118, 18);
        	this.labelSonBelgeKKarti.TabIndex = 28;
        	this.labelSonBelgeKKarti.Text = "....";
        	// 
        	// labelSonBelgeNakit
        	// 
        	this.labelSonBelgeNakit.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        	this.labelSonBelgeNakit.Location = new System.Drawing.Point(332, 273);
        	this.labelSonBelgeNakit.Name = "labelSonBelgeNakit";
        	this.labelSonBelgeNakit.Size = new System.Drawing.Size(118, 18);
        	this.labelSonBelgeNakit.TabIndex = 27;
        	this.labelSonBelgeNakit.Text = "....";
        	// 
        	// label13
        	// 
        	this.label13.ForeColor = System.Drawing.SystemColors.WindowText;
        	this.label13.Location = new System.Drawing.Point(13, 300);
        	this.label13.Name = "label13";
        	this.label13.Size = new System.Drawing.Size(109, 18);
        	this.label13.TabIndex = 26;
        	this.label13.Text = "Toplam Tahsilat :";
        	// 
        	// label14
        	// 
        	this.label14.ForeColor = System.Drawing.SystemColors.WindowText;
        	this.label14.Location = new System.Drawing.Point(13, 273);
        	this.label14.Name = "label14";
        	this.label14.Size = new System.Drawing.Size(109, 18);
        	this.label14.TabIndex = 25;
        	this.label14.Text = "Fiş Toplamı :";
        	// 
        	// labelSonBelgeTahsilat
        	// 
        	this.labelSonBelgeTahsilat.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        	this.labelSonBelgeTahsilat.Location = new System.Drawing.Point(121, 300);
        	this.labelSonBelgeTahsilat.Name = "labelSonBelgeTahsilat";
        	this.labelSonBelgeTahsilat.Size = new System.Drawing.Size(118, 18);
        	this.labelSonBelgeTahsilat.TabIndex = 24;
        	this.labelSonBelgeTahsilat.Text = "....";
        	// 
        	// labelSonBelgeFisTop
        	// 
        	this.labelSonBelgeFisTop.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        	this.labelSonBelgeFisTop.Location = new System.Drawing.Point(121, 273);
        	this.labelSonBelgeFisTop.Name = "labelSonBelgeFisTop";
        	this.labelSonBelgeFisTop.Size = new System.Drawing.Size(118, 18);
        	this.labelSonBelgeFisTop.TabIndex = 23;
        	this.labelSonBelgeFisTop.Text = "....";
        	// 
        	// label18
        	// 
        	this.label18.ForeColor = System.Drawing.SystemColors.WindowText;
        	this.label18.Location = new System.Drawing.Point(13, 246);
        	this.label18.Name = "label18";
        	this.label18.Size = new System.Drawing.Size(59, 18);
        	this.label18.TabIndex = 21;
        	this.label18.Text = "Hata :";
        	// 
        	// labelSonBelgeHataDrm
        	// 
        	this.labelSonBelgeHataDrm.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        	this.labelSonBelgeHataDrm.Location = new System.Drawing.Point(78, 246);
        	this.labelSonBelgeHataDrm.Name = "labelSonBelgeHataDrm";
        	this.labelSonBelgeHataDrm.Size = new System.Drawing.Size(386, 18);
        	this.labelSonBelgeHataDrm.TabIndex = 19;
        	this.labelSonBelgeHataDrm.Text = "....";
        	// 
        	// btnSonBelgeDrm
        	// 
        	this.btnSonBelgeDrm.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        	this.btnSonBelgeDrm.Location = new System.Drawing.Point(82, 325);
        	this.btnSonBelgeDrm.Name = "btnSonBelgeDrm";
        	this.btnSonBelgeDrm.Size = new System.Drawing.Size(317, 33);
        	this.btnSonBelgeDrm.TabIndex = 18;
        	this.btnSonBelgeDrm.Text = "Son Belge Durumu Sorgula";
        	this.btnSonBelgeDrm.UseVisualStyleBackColor = true;
        	this.btnSonBelgeDrm.Click += new System.EventHandler(this.BtnSonBelgeDrmClick);
        	// 
        	// label9
        	// 
        	this.label9.ForeColor = System.Drawing.SystemColors.WindowText;
        	this.label9.Location = new System.Drawing.Point(256, 178);
        	this.label9.Name = "label9";
        	this.label9.Size = new System.Drawing.Size(75, 18);
        	this.label9.TabIndex = 17;
        	this.label9.Text = "Kredi Kartı :";
        	// 
        	// label10
        	// 
        	this.label10.ForeColor = System.Drawing.SystemColors.WindowText;
        	this.label10.Location = new System.Drawing.Point(256, 151);
        	this.label10.Name = "label10";
        	this.label10.Size = new System.Drawing.Size(75, 18);
        	this.label10.TabIndex = 16;
        	this.label10.Text = "Nakit :";
        	// 
        	// labelKrediKarti
        	// 
        	this.labelKrediKarti.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        	this.labelKrediKarti.Location = new System.Drawing.Point(332, 178);
        	this.labelKrediKarti.Name = "labelKrediKarti";
        	this.labelKrediKarti.Size = new System.Drawing.Size(118, 18);
        	this.labelKrediKarti.TabIndex = 15;
        	this.labelKrediKarti.Text = "....";
        	// 
        	// labelNakit
        	// 
        	this.labelNakit.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        	this.labelNakit.Location = new System.Drawing.Point(332, 151);
        	this.labelNakit.Name = "labelNakit";
        	this.labelNakit.Size = new System.Drawing.Size(118, 18);
        	this.labelNakit.TabIndex = 14;
        	this.labelNakit.Text = "....";
        	// 
        	// label5
        	// 
        	this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
        	this.label5.Location = new System.Drawing.Point(13, 178);
        	this.label5.Name = "label5";
        	this.label5.Size = new System.Drawing.Size(109, 18);
        	this.label5.TabIndex = 13;
        	this.label5.Text = "Toplam Tahsilat :";
        	// 
        	// label6
        	// 
        	this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
        	this.label6.Location = new System.Drawing.Point(13, 151);
        	this.label6.Name = "label6";
        	this.label6.Size = new System.Drawing.Size(109, 18);
        	this.label6.TabIndex = 12;
        	this.label6.Text = "Fiş Toplamı :";
        	// 
        	// labelTahsilat
        	// 
        	this.labelTahsilat.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        	this.labelTahsilat.Location = new System.Drawing.Point(121, 178);
        	this.labelTahsilat.Name = "labelTahsilat";
        	this.labelTahsilat.Size = new System.Drawing.Size(118, 18);
        	this.labelTahsilat.TabIndex = 11;
        	this.labelTahsilat.Text = "....";
        	// 
        	// labelFisToplami
        	// 
        	this.labelFisToplami.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        	this.labelFisToplami.Location = new System.Drawing.Point(121, 151);
        	this.labelFisToplami.Name = "labelFisToplami";
        	this.labelFisToplami.Size = new System.Drawing.Size(118, 18);
        	this.labelFisToplami.TabIndex = 10;
        	this.labelFisToplami.Text = "....";
        	// 
        	// label1
        	// 
        	this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
        	this.label1.Location = new System.Drawing.Point(13, 125);
        	this.label1.Name = "label1";
        	this.label1.Size = new System.Drawing.Size(59, 18);
        	this.label1.TabIndex = 9;
        	this.label1.Text = "Durum :";
        	// 
        	// label4
        	// 
        	this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
        	this.label4.Location = new System.Drawing.Point(13, 98);
        	this.label4.Name = "label4";
        	this.label4.Size = new System.Drawing.Size(59, 18);
        	this.label4.TabIndex = 8;
        	this.label4.Text = "Hata :";
        	// 
        	// labelSatisDrm
        	// 
        	this.labelSatisDrm.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        	this.labelSatisDrm.Location = new System.Drawing.Point(78, 125);
        	this.labelSatisDrm.Name = "labelSatisDrm";
        	this.labelSatisDrm.Size = new System.Drawing.Size(386, 18);
        	this.labelSatisDrm.TabIndex = 7;
        	this.labelSatisDrm.Text = "....";
        	// 
        	// labelSatisHataDrm
        	// 
        	this.labelSatisHataDrm.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        	this.labelSatisHataDrm.Location = new System.Drawing.Point(78, 98);
        	this.labelSatisHataDrm.Name = "labelSatisHataDrm";
        	this.labelSatisHataDrm.Size = new System.Drawing.Size(386, 18);
        	this.labelSatisHataDrm.TabIndex = 6;
        	this.labelSatisHataDrm.Text = "....";
        	// 
        	// btnSatisDrm
        	// 
        	this.btnSatisDrm.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        	this.btnSatisDrm.Location = new System.Drawing.Point(82, 203);
        	this.btnSatisDrm.Name = "btnSatisDrm";
        	this.btnSatisDrm.Size = new System.Drawing.Size(317, 33);
        	this.btnSatisDrm.TabIndex = 5;
        	this.btnSatisDrm.Text = "Satış Durumu Sorgula";
        	this.btnSatisDrm.UseVisualStyleBackColor = true;
        	this.btnSatisDrm.Click += new System.EventHandler(this.BtnSatisDrmClick);
        	// 
        	// label3
        	// 
        	this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
        	this.label3.Location = new System.Drawing.Point(17, 34);
        	this.label3.Name = "label3";
        	this.label3.Size = new System.Drawing.Size(59, 18);
        	this.label3.TabIndex = 4;
        	this.label3.Text = "Durum :";
        	// 
        	// label2
        	// 
        	this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
        	this.label2.Location = new System.Drawing.Point(17, 7);
        	this.label2.Name = "label2";
        	this.label2.Size = new System.Drawing.Size(59, 18);
        	this.label2.TabIndex = 3;
        	this.label2.Text = "Hata :";
        	// 
        	// labelYazarkasaDrm
        	// 
        	this.labelYazarkasaDrm.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        	this.labelYazarkasaDrm.Location = new System.Drawing.Point(82, 34);
        	this.labelYazarkasaDrm.Name = "labelYazarkasaDrm";
        	this.labelYazarkasaDrm.Size = new System.Drawing.Size(386, 18);
        	this.labelYazarkasaDrm.TabIndex = 2;
        	this.labelYazarkasaDrm.Text = "....";
        	// 
        	// labelYKasaHataDrm
        	// 
        	this.labelYKasaHataDrm.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        	this.labelYKasaHataDrm.Location = new System.Drawing.Point(82, 7);
        	this.labelYKasaHataDrm.Name = "labelYKasaHataDrm";
        	this.labelYKasaHataDrm.Size = new System.Drawing.Size(386, 18);
        	this.labelYKasaHataDrm.TabIndex = 1;
        	this.labelYKasaHataDrm.Text = "....";
        	// 
        	// btnYazarkasaDrm
        	// 
        	this.btnYazarkasaDrm.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        	this.btnYazarkasaDrm.Location = new System.Drawing.Point(69, 55);
        	this.btnYazarkasaDrm.Name = "btnYazarkasaDrm";
        	this.btnYazarkasaDrm.Size = new System.Drawing.Size(317, 33);
        	this.btnYazarkasaDrm.TabIndex = 0;
        	this.btnYazarkasaDrm.Text = "Yazarkasa Durumu Sorgula";
        	this.btnYazarkasaDrm.UseVisualStyleBackColor = true;
        	this.btnYazarkasaDrm.Click += new System.EventHandler(this.BtnYazarkasaDrmClick);
        	// 
        	// notifyIconSatis
        	// 
        	this.notifyIconSatis.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIconSatis.Icon")));
        	this.notifyIconSatis.ContextMenuStrip = this.contextMenuSatis;
        	this.notifyIconSatis.Text = "SELNETEC INPos ÖKC Servis";
        	this.notifyIconSatis.Visible = true;
        	this.notifyIconSatis.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.NotifyIconSatisMouseDoubleClick);
        	// 
        	// contextMenuSatis
        	// 
        	this.contextMenuSatis.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.contextFormGoster,
			this.contextFormKapat});
        	this.contextMenuSatis.Name = "contextMenuStrip1";
        	this.contextMenuSatis.Size = new System.Drawing.Size(161, 48);
        	// 
        	// contextFormGoster
        	// 
        	this.contextFormGoster.Name = "contextFormGoster";
        	this.contextFormGoster.Size = new System.Drawing.Size(160, 22);
        	this.contextFormGoster.Text = "Programı Göster";
        	this.contextFormGoster.Click += new System.EventHandler(this.ContextFormGosterClick);
        	// 
        	// contextFormKapat
        	// 
        	this.contextFormKapat.Name = "contextFormKapat";
        	this.contextFormKapat.Size = new System.Drawing.Size(160, 22);
        	this.contextFormKapat.Text = "Programı Kapat";
        	this.contextFormKapat.Click += new System.EventHandler(this.ContextFormKapatClick);
        	// 
        	// timerSatis
        	// 
        	this.timerSatis.Interval = 1000;
        	this.timerSatis.Tick += new System.EventHandler(this.TimerSatisTick);
        	// 
        	// MainForm
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.BackColor = System.Drawing.Color.White;
        	this.ClientSize = new System.Drawing.Size(484, 561);
        	this.Controls.Add(this.tabControlAna);
        	this.Controls.Add(this.statusStrip1);
        	this.Controls.Add(this.panelAyrac1);
        	this.Controls.Add(this.labelAciklama);
        	this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        	this.ForeColor = System.Drawing.Color.Black;
        	this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        	this.MaximizeBox = false;
        	this.MinimizeBox = false;
        	this.Name = "MainForm";
        	this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        	this.Text = "SELNETEC INPos ÖKC Servis";
        	this.TopMost = true;
        	this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormFormClosing);
        	this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainFormFormClosed);
        	this.Load += new System.EventHandler(this.MainFormLoad);
        	this.Shown += new System.EventHandler(this.MainFormShown);
        	this.statusStrip1.ResumeLayout(false);
        	this.statusStrip1.PerformLayout();
        	this.tabControlAna.ResumeLayout(false);
        	this.tabPageLog.ResumeLayout(false);
        	this.panelButton.ResumeLayout(false);
        	this.tabDigerIslem.ResumeLayout(false);
        	this.tabKontroller.ResumeLayout(false);
        	this.contextMenuSatis.ResumeLayout(false);
        	this.ResumeLayout(false);
        	this.PerformLayout();
        }
        
        public Label labelAciklama;
        private Panel panelAyrac1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel StatusLabel0;
        private ToolStripStatusLabel StatusLabel1;
        private ToolStripStatusLabel StatusLabel2;
        private TabControl tabControlAna;
        private TabPage tabPageLog;
        public RichTextBox textboxLog;
        private Panel panelAyrac2;
        private Panel panelButton;
        private Button btnAyarlariGuncelle;
        private Button BtnTemizle;
        private Button btnGizle;
        private Button btnKapat;
        private TabPage tabKontroller;
        private NotifyIcon notifyIconSatis;
        private ContextMenuStrip contextMenuSatis;
        private ToolStripMenuItem contextFormGoster;
        private ToolStripMenuItem contextFormKapat;
        public Timer timerSatis;
        private Label labelYKasaHataDrm;
        private Button btnYazarkasaDrm;
        private Label label3;
        private Label label2;
        private Label labelYazarkasaDrm;
        private Label label1;
        private Label label4;
        private Label labelSatisDrm;
        private Label labelSatisHataDrm;
        private Button btnSatisDrm;
        private Label label9;
        private Label label10;
        private Label labelKrediKarti;
        private Label labelNakit;
        private Label label5;
        private Label label6;
        private Label labelTahsilat;
        private Label labelFisToplami;
        private Label label7;
        private Label label8;
        private Label labelSonBelgeKKarti;
        private Label labelSonBelgeNakit;
        private Label label13;
        private Label label14;
        private Label labelSonBelgeTahsilat;
        private Label labelSonBelgeFisTop;
        private Label label18;
        private Label labelSonBelgeHataDrm;
        private Button btnSonBelgeDrm;
        private Button btnKagitKontrol;
        private Label label11;
        private Label labelKagitHataDrm;
        private TabPage tabDigerIslem;
        private Button btnTusKilidiAc;
        private Button btnTuslariKilitle;
    }
}
