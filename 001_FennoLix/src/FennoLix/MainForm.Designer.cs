using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Newtonsoft.Json;
using FennoLix.Classes;
using FennoLix.IceTea;
namespace FennoLix
{
    public partial class MainForm : Form
    {
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.labelAciklama = new System.Windows.Forms.Label();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.StatusLabel0 = new System.Windows.Forms.ToolStripStatusLabel();
			this.StatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.StatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.timerSatis = new System.Windows.Forms.Timer(this.components);
			this.notifyIconSatis = new System.Windows.Forms.NotifyIcon(this.components);
			this.contextMenuSatis = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ContextFormGoster = new System.Windows.Forms.ToolStripMenuItem();
			this.contextFormKapat = new System.Windows.Forms.ToolStripMenuItem();
			this.panelAyrac1 = new System.Windows.Forms.Panel();
			this.pageIslemler = new System.Windows.Forms.TabControl();
			this.tabIslemler = new System.Windows.Forms.TabPage();
			this.textboxLog = new System.Windows.Forms.RichTextBox();
			this.panelAyrac2 = new System.Windows.Forms.Panel();
			this.panelButton = new System.Windows.Forms.Panel();
			this.btnAyarlariGuncelle = new System.Windows.Forms.Button();
			this.BtnTemizle = new System.Windows.Forms.Button();
			this.btnGizle = new System.Windows.Forms.Button();
			this.btnKapat = new System.Windows.Forms.Button();
			this.tabTanimlar = new System.Windows.Forms.TabPage();
			this.txtBelgeTanim = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnTanimTemizle = new System.Windows.Forms.Button();
			this.btnProgramOku = new System.Windows.Forms.Button();
			this.tabGenelRapor = new System.Windows.Forms.TabPage();
			this.btnAcikBelgeIptal = new System.Windows.Forms.Button();
			this.btnRaporZ = new System.Windows.Forms.Button();
			this.btnRaporX = new System.Windows.Forms.Button();
			this.btnRaporProgramDokumu = new System.Windows.Forms.Button();
			this.grpYonetici = new System.Windows.Forms.GroupBox();
			this.btnKasiyerCikisi = new System.Windows.Forms.Button();
			this.editYoneticiSifresi = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.comboKasiyerID = new System.Windows.Forms.ComboBox();
			this.btnKasiyerGirisi = new System.Windows.Forms.Button();
			this.LabelKasiyerID = new System.Windows.Forms.Label();
			this.txtBilgiYonetici = new System.Windows.Forms.TextBox();
			this.chkRapordaYoneticiAktif = new System.Windows.Forms.CheckBox();
			this.tabEkuRapor = new System.Windows.Forms.TabPage();
			this.txtBelgeRapor = new System.Windows.Forms.TextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.flwEkuReportDynamics = new System.Windows.Forms.TableLayoutPanel();
			this.btnEkuRaporAl = new System.Windows.Forms.Button();
			this.panel4 = new System.Windows.Forms.Panel();
			this.lstEkuReports = new System.Windows.Forms.ListBox();
			this.tpEkuRaporUI = new System.Windows.Forms.TabPage();
			this.pnlEkuHidedControls = new System.Windows.Forms.Panel();
			this.spnEkuZNo = new System.Windows.Forms.NumericUpDown();
			this.txtEkuFisBarcode = new System.Windows.Forms.TextBox();
			this.lblEkuZno1 = new System.Windows.Forms.Label();
			this.lblEkuZno = new System.Windows.Forms.Label();
			this.dteEkuTarih2 = new System.Windows.Forms.DateTimePicker();
			this.lblEkuZno2 = new System.Windows.Forms.Label();
			this.dteEkuTarih1 = new System.Windows.Forms.DateTimePicker();
			this.lblEkuTarih = new System.Windows.Forms.Label();
			this.dteEkuTarih = new System.Windows.Forms.DateTimePicker();
			this.lblEkuTarih1 = new System.Windows.Forms.Label();
			this.spnEkuFisNo2 = new System.Windows.Forms.NumericUpDown();
			this.lblEkuTarih2 = new System.Windows.Forms.Label();
			this.spnEkuZNo2 = new System.Windows.Forms.NumericUpDown();
			this.lblEkufisNo1 = new System.Windows.Forms.Label();
			this.spnEkuFisNo1 = new System.Windows.Forms.NumericUpDown();
			this.lblEkufisNo = new System.Windows.Forms.Label();
			this.spnEkuZNo1 = new System.Windows.Forms.NumericUpDown();
			this.lblEkufisNo2 = new System.Windows.Forms.Label();
			this.spnEkuFisNo = new System.Windows.Forms.NumericUpDown();
			this.lblEkuFisBarcode = new System.Windows.Forms.Label();
			this.statusStrip1.SuspendLayout();
			this.contextMenuSatis.SuspendLayout();
			this.pageIslemler.SuspendLayout();
			this.tabIslemler.SuspendLayout();
			this.panelButton.SuspendLayout();
			this.tabTanimlar.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tabGenelRapor.SuspendLayout();
			this.grpYonetici.SuspendLayout();
			this.tabEkuRapor.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.tpEkuRaporUI.SuspendLayout();
			this.pnlEkuHidedControls.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spnEkuZNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spnEkuFisNo2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spnEkuZNo2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spnEkuFisNo1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spnEkuZNo1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spnEkuFisNo)).BeginInit();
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
			this.labelAciklama.Size = new System.Drawing.Size(359, 40);
			this.labelAciklama.TabIndex = 39;
			this.labelAciklama.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// statusStrip1
			// 
			this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel0,
            this.StatusLabel1,
            this.StatusLabel2});
			this.statusStrip1.Location = new System.Drawing.Point(0, 424);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
			this.statusStrip1.Size = new System.Drawing.Size(359, 22);
			this.statusStrip1.SizingGrip = false;
			this.statusStrip1.TabIndex = 43;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// StatusLabel0
			// 
			this.StatusLabel0.AutoSize = false;
			this.StatusLabel0.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
			this.StatusLabel0.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.StatusLabel0.ForeColor = System.Drawing.Color.White;
			this.StatusLabel0.Name = "StatusLabel0";
			this.StatusLabel0.Size = new System.Drawing.Size(55, 17);
			this.StatusLabel0.Text = "Kapalı";
			// 
			// StatusLabel1
			// 
			this.StatusLabel1.AutoSize = false;
			this.StatusLabel1.Name = "StatusLabel1";
			this.StatusLabel1.Size = new System.Drawing.Size(120, 17);
			this.StatusLabel1.Text = "Kasiyer : ";
			this.StatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// StatusLabel2
			// 
			this.StatusLabel2.AutoSize = false;
			this.StatusLabel2.Name = "StatusLabel2";
			this.StatusLabel2.Size = new System.Drawing.Size(190, 17);
			this.StatusLabel2.Text = "URL : ";
			this.StatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// timerSatis
			// 
			this.timerSatis.Interval = 1000;
			this.timerSatis.Tick += new System.EventHandler(this.timerSatis_Tick);
			// 
			// notifyIconSatis
			// 
			this.notifyIconSatis.ContextMenuStrip = this.contextMenuSatis;
			this.notifyIconSatis.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIconSatis.Icon")));
			this.notifyIconSatis.Text = "SELNETEC Olivetti Verifone VX680 Servis";
			this.notifyIconSatis.Visible = true;
			this.notifyIconSatis.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIconSatis_MouseDoubleClick);
			// 
			// contextMenuSatis
			// 
			this.contextMenuSatis.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ContextFormGoster,
            this.contextFormKapat});
			this.contextMenuSatis.Name = "contextMenuStrip1";
			this.contextMenuSatis.Size = new System.Drawing.Size(161, 48);
			// 
			// ContextFormGoster
			// 
			this.ContextFormGoster.Name = "ContextFormGoster";
			this.ContextFormGoster.Size = new System.Drawing.Size(160, 22);
			this.ContextFormGoster.Text = "Programı Göster";
			this.ContextFormGoster.Click += new System.EventHandler(this.ContextFormGoster_Click);
			// 
			// contextFormKapat
			// 
			this.contextFormKapat.Name = "contextFormKapat";
			this.contextFormKapat.Size = new System.Drawing.Size(160, 22);
			this.contextFormKapat.Text = "Programı Kapat";
			this.contextFormKapat.Click += new System.EventHandler(this.contextFormKapat_Click);
			// 
			// panelAyrac1
			// 
			this.panelAyrac1.BackColor = System.Drawing.SystemColors.Desktop;
			this.panelAyrac1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAyrac1.Location = new System.Drawing.Point(0, 40);
			this.panelAyrac1.Name = "panelAyrac1";
			this.panelAyrac1.Size = new System.Drawing.Size(359, 3);
			this.panelAyrac1.TabIndex = 45;
			// 
			// pageIslemler
			// 
			this.pageIslemler.Controls.Add(this.tabIslemler);
			this.pageIslemler.Controls.Add(this.tabTanimlar);
			this.pageIslemler.Controls.Add(this.tabGenelRapor);
			this.pageIslemler.Controls.Add(this.tabEkuRapor);
			this.pageIslemler.Controls.Add(this.tpEkuRaporUI);
			this.pageIslemler.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageIslemler.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.pageIslemler.Location = new System.Drawing.Point(0, 43);
			this.pageIslemler.Name = "pageIslemler";
			this.pageIslemler.SelectedIndex = 0;
			this.pageIslemler.Size = new System.Drawing.Size(359, 381);
			this.pageIslemler.TabIndex = 46;
			// 
			// tabIslemler
			// 
			this.tabIslemler.Controls.Add(this.textboxLog);
			this.tabIslemler.Controls.Add(this.panelAyrac2);
			this.tabIslemler.Controls.Add(this.panelButton);
			this.tabIslemler.Location = new System.Drawing.Point(4, 22);
			this.tabIslemler.Name = "tabIslemler";
			this.tabIslemler.Padding = new System.Windows.Forms.Padding(3);
			this.tabIslemler.Size = new System.Drawing.Size(351, 355);
			this.tabIslemler.TabIndex = 0;
			this.tabIslemler.Text = "İşlemler";
			this.tabIslemler.UseVisualStyleBackColor = true;
			// 
			// textboxLog
			// 
			this.textboxLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textboxLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textboxLog.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.textboxLog.Location = new System.Drawing.Point(3, 3);
			this.textboxLog.Name = "textboxLog";
			this.textboxLog.Size = new System.Drawing.Size(345, 312);
			this.textboxLog.TabIndex = 38;
			this.textboxLog.Text = "";
			// 
			// panelAyrac2
			// 
			this.panelAyrac2.BackColor = System.Drawing.Color.LightSlateGray;
			this.panelAyrac2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelAyrac2.Location = new System.Drawing.Point(3, 315);
			this.panelAyrac2.Margin = new System.Windows.Forms.Padding(0);
			this.panelAyrac2.Name = "panelAyrac2";
			this.panelAyrac2.Size = new System.Drawing.Size(345, 3);
			this.panelAyrac2.TabIndex = 37;
			// 
			// panelButton
			// 
			this.panelButton.Controls.Add(this.btnAyarlariGuncelle);
			this.panelButton.Controls.Add(this.BtnTemizle);
			this.panelButton.Controls.Add(this.btnGizle);
			this.panelButton.Controls.Add(this.btnKapat);
			this.panelButton.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButton.Location = new System.Drawing.Point(3, 318);
			this.panelButton.Name = "panelButton";
			this.panelButton.Size = new System.Drawing.Size(345, 34);
			this.panelButton.TabIndex = 34;
			// 
			// btnAyarlariGuncelle
			// 
			this.btnAyarlariGuncelle.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAyarlariGuncelle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnAyarlariGuncelle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.btnAyarlariGuncelle.ForeColor = System.Drawing.Color.Brown;
			this.btnAyarlariGuncelle.Location = new System.Drawing.Point(80, 0);
			this.btnAyarlariGuncelle.Name = "btnAyarlariGuncelle";
			this.btnAyarlariGuncelle.Size = new System.Drawing.Size(110, 34);
			this.btnAyarlariGuncelle.TabIndex = 26;
			this.btnAyarlariGuncelle.Text = "Bağlantıyı Yenile";
			this.btnAyarlariGuncelle.UseVisualStyleBackColor = true;
			this.btnAyarlariGuncelle.Click += new System.EventHandler(this.btnAyarlariGuncelle_Click);
			// 
			// BtnTemizle
			// 
			this.BtnTemizle.Dock = System.Windows.Forms.DockStyle.Right;
			this.BtnTemizle.Location = new System.Drawing.Point(190, 0);
			this.BtnTemizle.Name = "BtnTemizle";
			this.BtnTemizle.Size = new System.Drawing.Size(75, 34);
			this.BtnTemizle.TabIndex = 25;
			this.BtnTemizle.Text = "Logları Temizle";
			this.BtnTemizle.UseVisualStyleBackColor = true;
			this.BtnTemizle.Click += new System.EventHandler(this.BtnTemizle_Click);
			// 
			// btnGizle
			// 
			this.btnGizle.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnGizle.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnGizle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.btnGizle.ForeColor = System.Drawing.Color.Black;
			this.btnGizle.Location = new System.Drawing.Point(265, 0);
			this.btnGizle.Name = "btnGizle";
			this.btnGizle.Size = new System.Drawing.Size(80, 34);
			this.btnGizle.TabIndex = 18;
			this.btnGizle.Text = "Gizle";
			this.btnGizle.UseVisualStyleBackColor = true;
			this.btnGizle.Click += new System.EventHandler(this.btnGizle_Click);
			// 
			// btnKapat
			// 
			this.btnKapat.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnKapat.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnKapat.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.btnKapat.ForeColor = System.Drawing.Color.Black;
			this.btnKapat.Location = new System.Drawing.Point(0, 0);
			this.btnKapat.Name = "btnKapat";
			this.btnKapat.Size = new System.Drawing.Size(80, 34);
			this.btnKapat.TabIndex = 16;
			this.btnKapat.Text = "Kapat";
			this.btnKapat.UseVisualStyleBackColor = true;
			this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
			// 
			// tabTanimlar
			// 
			this.tabTanimlar.Controls.Add(this.txtBelgeTanim);
			this.tabTanimlar.Controls.Add(this.panel1);
			this.tabTanimlar.Location = new System.Drawing.Point(4, 22);
			this.tabTanimlar.Name = "tabTanimlar";
			this.tabTanimlar.Padding = new System.Windows.Forms.Padding(3);
			this.tabTanimlar.Size = new System.Drawing.Size(351, 355);
			this.tabTanimlar.TabIndex = 3;
			this.tabTanimlar.Text = "Tanım Bilgileri";
			this.tabTanimlar.UseVisualStyleBackColor = true;
			// 
			// txtBelgeTanim
			// 
			this.txtBelgeTanim.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtBelgeTanim.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.txtBelgeTanim.Location = new System.Drawing.Point(3, 37);
			this.txtBelgeTanim.Margin = new System.Windows.Forms.Padding(2);
			this.txtBelgeTanim.MaxLength = 500000;
			this.txtBelgeTanim.Multiline = true;
			this.txtBelgeTanim.Name = "txtBelgeTanim";
			this.txtBelgeTanim.ReadOnly = true;
			this.txtBelgeTanim.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtBelgeTanim.Size = new System.Drawing.Size(345, 315);
			this.txtBelgeTanim.TabIndex = 9;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnTanimTemizle);
			this.panel1.Controls.Add(this.btnProgramOku);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(3, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(345, 34);
			this.panel1.TabIndex = 8;
			// 
			// btnTanimTemizle
			// 
			this.btnTanimTemizle.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnTanimTemizle.Location = new System.Drawing.Point(253, 0);
			this.btnTanimTemizle.Name = "btnTanimTemizle";
			this.btnTanimTemizle.Size = new System.Drawing.Size(92, 34);
			this.btnTanimTemizle.TabIndex = 9;
			this.btnTanimTemizle.Text = "Temizle";
			this.btnTanimTemizle.UseVisualStyleBackColor = true;
			this.btnTanimTemizle.Click += new System.EventHandler(this.btnTanimTemizle_Click);
			// 
			// btnProgramOku
			// 
			this.btnProgramOku.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnProgramOku.Location = new System.Drawing.Point(0, 0);
			this.btnProgramOku.Margin = new System.Windows.Forms.Padding(2);
			this.btnProgramOku.Name = "btnProgramOku";
			this.btnProgramOku.Size = new System.Drawing.Size(345, 34);
			this.btnProgramOku.TabIndex = 8;
			this.btnProgramOku.Text = "Program Oku";
			this.btnProgramOku.UseVisualStyleBackColor = true;
			this.btnProgramOku.Click += new System.EventHandler(this.btnProgramOku_Click);
			// 
			// tabGenelRapor
			// 
			this.tabGenelRapor.Controls.Add(this.btnAcikBelgeIptal);
			this.tabGenelRapor.Controls.Add(this.btnRaporZ);
			this.tabGenelRapor.Controls.Add(this.btnRaporX);
			this.tabGenelRapor.Controls.Add(this.btnRaporProgramDokumu);
			this.tabGenelRapor.Controls.Add(this.grpYonetici);
			this.tabGenelRapor.Location = new System.Drawing.Point(4, 22);
			this.tabGenelRapor.Name = "tabGenelRapor";
			this.tabGenelRapor.Padding = new System.Windows.Forms.Padding(3);
			this.tabGenelRapor.Size = new System.Drawing.Size(351, 355);
			this.tabGenelRapor.TabIndex = 2;
			this.tabGenelRapor.Text = "Genel Rapor";
			this.tabGenelRapor.UseVisualStyleBackColor = true;
			// 
			// btnAcikBelgeIptal
			// 
			this.btnAcikBelgeIptal.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.btnAcikBelgeIptal.ForeColor = System.Drawing.Color.DarkRed;
			this.btnAcikBelgeIptal.Location = new System.Drawing.Point(18, 317);
			this.btnAcikBelgeIptal.Name = "btnAcikBelgeIptal";
			this.btnAcikBelgeIptal.Size = new System.Drawing.Size(317, 33);
			this.btnAcikBelgeIptal.TabIndex = 52;
			this.btnAcikBelgeIptal.Text = "Açık Belge Kontrol/İptal İşlemi";
			this.btnAcikBelgeIptal.UseVisualStyleBackColor = true;
			this.btnAcikBelgeIptal.Click += new System.EventHandler(this.btnAcikBelgeIptal_Click);
			// 
			// btnRaporZ
			// 
			this.btnRaporZ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRaporZ.Location = new System.Drawing.Point(42, 255);
			this.btnRaporZ.Margin = new System.Windows.Forms.Padding(2);
			this.btnRaporZ.Name = "btnRaporZ";
			this.btnRaporZ.Size = new System.Drawing.Size(259, 27);
			this.btnRaporZ.TabIndex = 16;
			this.btnRaporZ.Text = "Z Raporu";
			this.btnRaporZ.UseVisualStyleBackColor = true;
			this.btnRaporZ.Click += new System.EventHandler(this.btnRaporZ_Click);
			// 
			// btnRaporX
			// 
			this.btnRaporX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRaporX.Location = new System.Drawing.Point(42, 286);
			this.btnRaporX.Margin = new System.Windows.Forms.Padding(2);
			this.btnRaporX.Name = "btnRaporX";
			this.btnRaporX.Size = new System.Drawing.Size(259, 27);
			this.btnRaporX.TabIndex = 15;
			this.btnRaporX.Text = "X Raporu";
			this.btnRaporX.UseVisualStyleBackColor = true;
			this.btnRaporX.Click += new System.EventHandler(this.btnRaporX_Click);
			// 
			// btnRaporProgramDokumu
			// 
			this.btnRaporProgramDokumu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRaporProgramDokumu.Location = new System.Drawing.Point(42, 225);
			this.btnRaporProgramDokumu.Margin = new System.Windows.Forms.Padding(2);
			this.btnRaporProgramDokumu.Name = "btnRaporProgramDokumu";
			this.btnRaporProgramDokumu.Size = new System.Drawing.Size(259, 27);
			this.btnRaporProgramDokumu.TabIndex = 14;
			this.btnRaporProgramDokumu.Text = "Program Dökümü";
			this.btnRaporProgramDokumu.UseVisualStyleBackColor = true;
			this.btnRaporProgramDokumu.Click += new System.EventHandler(this.btnRaporProgramDokumu_Click);
			// 
			// grpYonetici
			// 
			this.grpYonetici.Controls.Add(this.btnKasiyerCikisi);
			this.grpYonetici.Controls.Add(this.editYoneticiSifresi);
			this.grpYonetici.Controls.Add(this.label1);
			this.grpYonetici.Controls.Add(this.comboKasiyerID);
			this.grpYonetici.Controls.Add(this.btnKasiyerGirisi);
			this.grpYonetici.Controls.Add(this.LabelKasiyerID);
			this.grpYonetici.Controls.Add(this.txtBilgiYonetici);
			this.grpYonetici.Controls.Add(this.chkRapordaYoneticiAktif);
			this.grpYonetici.Dock = System.Windows.Forms.DockStyle.Top;
			this.grpYonetici.Location = new System.Drawing.Point(3, 3);
			this.grpYonetici.Margin = new System.Windows.Forms.Padding(2);
			this.grpYonetici.Name = "grpYonetici";
			this.grpYonetici.Padding = new System.Windows.Forms.Padding(2);
			this.grpYonetici.Size = new System.Drawing.Size(345, 219);
			this.grpYonetici.TabIndex = 9;
			this.grpYonetici.TabStop = false;
			this.grpYonetici.Text = "Yönetici Bilgileri";
			// 
			// btnKasiyerCikisi
			// 
			this.btnKasiyerCikisi.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.btnKasiyerCikisi.ForeColor = System.Drawing.Color.DarkGreen;
			this.btnKasiyerCikisi.Location = new System.Drawing.Point(228, 43);
			this.btnKasiyerCikisi.Name = "btnKasiyerCikisi";
			this.btnKasiyerCikisi.Size = new System.Drawing.Size(112, 24);
			this.btnKasiyerCikisi.TabIndex = 93;
			this.btnKasiyerCikisi.Text = "Yönetici Çıkışı";
			this.btnKasiyerCikisi.UseVisualStyleBackColor = true;
			this.btnKasiyerCikisi.Click += new System.EventHandler(this.btnKasiyerCikisi_Click);
			// 
			// editYoneticiSifresi
			// 
			this.editYoneticiSifresi.Location = new System.Drawing.Point(98, 45);
			this.editYoneticiSifresi.MaxLength = 4;
			this.editYoneticiSifresi.Name = "editYoneticiSifresi";
			this.editYoneticiSifresi.Size = new System.Drawing.Size(123, 21);
			this.editYoneticiSifresi.TabIndex = 92;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.label1.Location = new System.Drawing.Point(12, 46);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(83, 19);
			this.label1.TabIndex = 91;
			this.label1.Text = "Yönetici Şifresi";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboKasiyerID
			// 
			this.comboKasiyerID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboKasiyerID.FormattingEnabled = true;
			this.comboKasiyerID.Items.AddRange(new object[] {
            "1. Kasiyer",
            "2. Kasiyer",
            "3. Kasiyer",
            "4. Kasiyer",
            "5. Kasiyer",
            "6. Kasiyer",
            "7. Kasiyer",
            "8. Kasiyer"});
			this.comboKasiyerID.Location = new System.Drawing.Point(98, 18);
			this.comboKasiyerID.Name = "comboKasiyerID";
			this.comboKasiyerID.Size = new System.Drawing.Size(123, 21);
			this.comboKasiyerID.TabIndex = 90;
			// 
			// btnKasiyerGirisi
			// 
			this.btnKasiyerGirisi.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.btnKasiyerGirisi.ForeColor = System.Drawing.Color.DarkGreen;
			this.btnKasiyerGirisi.Location = new System.Drawing.Point(228, 16);
			this.btnKasiyerGirisi.Name = "btnKasiyerGirisi";
			this.btnKasiyerGirisi.Size = new System.Drawing.Size(112, 24);
			this.btnKasiyerGirisi.TabIndex = 89;
			this.btnKasiyerGirisi.Text = "Yönetici Girişi";
			this.btnKasiyerGirisi.UseVisualStyleBackColor = true;
			this.btnKasiyerGirisi.Click += new System.EventHandler(this.btnKasiyerGirisi_Click);
			// 
			// LabelKasiyerID
			// 
			this.LabelKasiyerID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.LabelKasiyerID.Location = new System.Drawing.Point(12, 19);
			this.LabelKasiyerID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.LabelKasiyerID.Name = "LabelKasiyerID";
			this.LabelKasiyerID.Size = new System.Drawing.Size(83, 19);
			this.LabelKasiyerID.TabIndex = 88;
			this.LabelKasiyerID.Text = "Yönetici ID";
			this.LabelKasiyerID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtBilgiYonetici
			// 
			this.txtBilgiYonetici.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.txtBilgiYonetici.Location = new System.Drawing.Point(2, 94);
			this.txtBilgiYonetici.Margin = new System.Windows.Forms.Padding(2);
			this.txtBilgiYonetici.Multiline = true;
			this.txtBilgiYonetici.Name = "txtBilgiYonetici";
			this.txtBilgiYonetici.ReadOnly = true;
			this.txtBilgiYonetici.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtBilgiYonetici.Size = new System.Drawing.Size(341, 123);
			this.txtBilgiYonetici.TabIndex = 38;
			// 
			// chkRapordaYoneticiAktif
			// 
			this.chkRapordaYoneticiAktif.AutoSize = true;
			this.chkRapordaYoneticiAktif.Location = new System.Drawing.Point(98, 72);
			this.chkRapordaYoneticiAktif.Margin = new System.Windows.Forms.Padding(2);
			this.chkRapordaYoneticiAktif.Name = "chkRapordaYoneticiAktif";
			this.chkRapordaYoneticiAktif.Size = new System.Drawing.Size(231, 17);
			this.chkRapordaYoneticiAktif.TabIndex = 37;
			this.chkRapordaYoneticiAktif.Text = "Raporlarda Yönetici Bilgisi Kullanılsın";
			this.chkRapordaYoneticiAktif.UseVisualStyleBackColor = true;
			// 
			// tabEkuRapor
			// 
			this.tabEkuRapor.Controls.Add(this.txtBelgeRapor);
			this.tabEkuRapor.Controls.Add(this.panel2);
			this.tabEkuRapor.Location = new System.Drawing.Point(4, 22);
			this.tabEkuRapor.Name = "tabEkuRapor";
			this.tabEkuRapor.Padding = new System.Windows.Forms.Padding(3);
			this.tabEkuRapor.Size = new System.Drawing.Size(351, 355);
			this.tabEkuRapor.TabIndex = 4;
			this.tabEkuRapor.Text = "Ekü Rapor";
			this.tabEkuRapor.UseVisualStyleBackColor = true;
			// 
			// txtBelgeRapor
			// 
			this.txtBelgeRapor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtBelgeRapor.Location = new System.Drawing.Point(3, 220);
			this.txtBelgeRapor.Margin = new System.Windows.Forms.Padding(2);
			this.txtBelgeRapor.MaxLength = 500000;
			this.txtBelgeRapor.Multiline = true;
			this.txtBelgeRapor.Name = "txtBelgeRapor";
			this.txtBelgeRapor.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtBelgeRapor.Size = new System.Drawing.Size(345, 132);
			this.txtBelgeRapor.TabIndex = 34;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Controls.Add(this.panel4);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(3, 3);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(345, 217);
			this.panel2.TabIndex = 32;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.flwEkuReportDynamics);
			this.panel3.Controls.Add(this.btnEkuRaporAl);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(163, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(182, 217);
			this.panel3.TabIndex = 43;
			// 
			// flwEkuReportDynamics
			// 
			this.flwEkuReportDynamics.ColumnCount = 2;
			this.flwEkuReportDynamics.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.flwEkuReportDynamics.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.flwEkuReportDynamics.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flwEkuReportDynamics.Location = new System.Drawing.Point(0, 0);
			this.flwEkuReportDynamics.Margin = new System.Windows.Forms.Padding(2);
			this.flwEkuReportDynamics.Name = "flwEkuReportDynamics";
			this.flwEkuReportDynamics.RowCount = 4;
			this.flwEkuReportDynamics.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
			this.flwEkuReportDynamics.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.flwEkuReportDynamics.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.flwEkuReportDynamics.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.flwEkuReportDynamics.Size = new System.Drawing.Size(182, 171);
			this.flwEkuReportDynamics.TabIndex = 35;
			// 
			// btnEkuRaporAl
			// 
			this.btnEkuRaporAl.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnEkuRaporAl.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnEkuRaporAl.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.btnEkuRaporAl.ForeColor = System.Drawing.Color.Crimson;
			this.btnEkuRaporAl.Location = new System.Drawing.Point(0, 171);
			this.btnEkuRaporAl.Name = "btnEkuRaporAl";
			this.btnEkuRaporAl.Size = new System.Drawing.Size(182, 46);
			this.btnEkuRaporAl.TabIndex = 34;
			this.btnEkuRaporAl.Text = "Rapor Alma İsteği Gönder";
			this.btnEkuRaporAl.UseVisualStyleBackColor = true;
			this.btnEkuRaporAl.Click += new System.EventHandler(this.btnEkuRaporAl_Click);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.lstEkuReports);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(163, 217);
			this.panel4.TabIndex = 42;
			// 
			// lstEkuReports
			// 
			this.lstEkuReports.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstEkuReports.DisplayMember = "DISPLAY";
			this.lstEkuReports.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstEkuReports.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.lstEkuReports.FormattingEnabled = true;
			this.lstEkuReports.ItemHeight = 11;
			this.lstEkuReports.Location = new System.Drawing.Point(0, 0);
			this.lstEkuReports.Margin = new System.Windows.Forms.Padding(2);
			this.lstEkuReports.Name = "lstEkuReports";
			this.lstEkuReports.Size = new System.Drawing.Size(163, 217);
			this.lstEkuReports.TabIndex = 40;
			this.lstEkuReports.ValueMember = "VALUE";
			this.lstEkuReports.SelectedValueChanged += new System.EventHandler(this.lstEkuReports_SelectedValueChanged);
			// 
			// tpEkuRaporUI
			// 
			this.tpEkuRaporUI.Controls.Add(this.pnlEkuHidedControls);
			this.tpEkuRaporUI.Location = new System.Drawing.Point(4, 22);
			this.tpEkuRaporUI.Name = "tpEkuRaporUI";
			this.tpEkuRaporUI.Padding = new System.Windows.Forms.Padding(3);
			this.tpEkuRaporUI.Size = new System.Drawing.Size(351, 355);
			this.tpEkuRaporUI.TabIndex = 5;
			this.tpEkuRaporUI.Text = "Ekü Rapor Alanları";
			this.tpEkuRaporUI.UseVisualStyleBackColor = true;
			// 
			// pnlEkuHidedControls
			// 
			this.pnlEkuHidedControls.Controls.Add(this.spnEkuZNo);
			this.pnlEkuHidedControls.Controls.Add(this.txtEkuFisBarcode);
			this.pnlEkuHidedControls.Controls.Add(this.lblEkuZno1);
			this.pnlEkuHidedControls.Controls.Add(this.lblEkuZno);
			this.pnlEkuHidedControls.Controls.Add(this.dteEkuTarih2);
			this.pnlEkuHidedControls.Controls.Add(this.lblEkuZno2);
			this.pnlEkuHidedControls.Controls.Add(this.dteEkuTarih1);
			this.pnlEkuHidedControls.Controls.Add(this.lblEkuTarih);
			this.pnlEkuHidedControls.Controls.Add(this.dteEkuTarih);
			this.pnlEkuHidedControls.Controls.Add(this.lblEkuTarih1);
			this.pnlEkuHidedControls.Controls.Add(this.spnEkuFisNo2);
			this.pnlEkuHidedControls.Controls.Add(this.lblEkuTarih2);
			this.pnlEkuHidedControls.Controls.Add(this.spnEkuZNo2);
			this.pnlEkuHidedControls.Controls.Add(this.lblEkufisNo1);
			this.pnlEkuHidedControls.Controls.Add(this.spnEkuFisNo1);
			this.pnlEkuHidedControls.Controls.Add(this.lblEkufisNo);
			this.pnlEkuHidedControls.Controls.Add(this.spnEkuZNo1);
			this.pnlEkuHidedControls.Controls.Add(this.lblEkufisNo2);
			this.pnlEkuHidedControls.Controls.Add(this.spnEkuFisNo);
			this.pnlEkuHidedControls.Controls.Add(this.lblEkuFisBarcode);
			this.pnlEkuHidedControls.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlEkuHidedControls.Location = new System.Drawing.Point(3, 3);
			this.pnlEkuHidedControls.Margin = new System.Windows.Forms.Padding(2);
			this.pnlEkuHidedControls.Name = "pnlEkuHidedControls";
			this.pnlEkuHidedControls.Size = new System.Drawing.Size(345, 349);
			this.pnlEkuHidedControls.TabIndex = 25;
			// 
			// spnEkuZNo
			// 
			this.spnEkuZNo.Location = new System.Drawing.Point(91, 17);
			this.spnEkuZNo.Margin = new System.Windows.Forms.Padding(2);
			this.spnEkuZNo.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
			this.spnEkuZNo.Name = "spnEkuZNo";
			this.spnEkuZNo.Size = new System.Drawing.Size(93, 21);
			this.spnEkuZNo.TabIndex = 1;
			// 
			// txtEkuFisBarcode
			// 
			this.txtEkuFisBarcode.Location = new System.Drawing.Point(91, 291);
			this.txtEkuFisBarcode.Margin = new System.Windows.Forms.Padding(2);
			this.txtEkuFisBarcode.MaxLength = 40;
			this.txtEkuFisBarcode.Name = "txtEkuFisBarcode";
			this.txtEkuFisBarcode.Size = new System.Drawing.Size(120, 21);
			this.txtEkuFisBarcode.TabIndex = 22;
			// 
			// lblEkuZno1
			// 
			this.lblEkuZno1.AutoSize = true;
			this.lblEkuZno1.Location = new System.Drawing.Point(9, 41);
			this.lblEkuZno1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblEkuZno1.Name = "lblEkuZno1";
			this.lblEkuZno1.Size = new System.Drawing.Size(47, 13);
			this.lblEkuZno1.TabIndex = 0;
			this.lblEkuZno1.Text = "Z No 1 :";
			// 
			// lblEkuZno
			// 
			this.lblEkuZno.AutoSize = true;
			this.lblEkuZno.Location = new System.Drawing.Point(9, 19);
			this.lblEkuZno.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblEkuZno.Name = "lblEkuZno";
			this.lblEkuZno.Size = new System.Drawing.Size(37, 13);
			this.lblEkuZno.TabIndex = 0;
			this.lblEkuZno.Text = "Z No :";
			// 
			// dteEkuTarih2
			// 
			this.dteEkuTarih2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dteEkuTarih2.Location = new System.Drawing.Point(91, 243);
			this.dteEkuTarih2.Margin = new System.Windows.Forms.Padding(2);
			this.dteEkuTarih2.Name = "dteEkuTarih2";
			this.dteEkuTarih2.Size = new System.Drawing.Size(120, 21);
			this.dteEkuTarih2.TabIndex = 2;
			// 
			// lblEkuZno2
			// 
			this.lblEkuZno2.AutoSize = true;
			this.lblEkuZno2.Location = new System.Drawing.Point(9, 64);
			this.lblEkuZno2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblEkuZno2.Name = "lblEkuZno2";
			this.lblEkuZno2.Size = new System.Drawing.Size(47, 13);
			this.lblEkuZno2.TabIndex = 0;
			this.lblEkuZno2.Text = "Z No 2 :";
			// 
			// dteEkuTarih1
			// 
			this.dteEkuTarih1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dteEkuTarih1.Location = new System.Drawing.Point(91, 220);
			this.dteEkuTarih1.Margin = new System.Windows.Forms.Padding(2);
			this.dteEkuTarih1.Name = "dteEkuTarih1";
			this.dteEkuTarih1.Size = new System.Drawing.Size(120, 21);
			this.dteEkuTarih1.TabIndex = 2;
			// 
			// lblEkuTarih
			// 
			this.lblEkuTarih.AutoSize = true;
			this.lblEkuTarih.Location = new System.Drawing.Point(9, 202);
			this.lblEkuTarih.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblEkuTarih.Name = "lblEkuTarih";
			this.lblEkuTarih.Size = new System.Drawing.Size(42, 13);
			this.lblEkuTarih.TabIndex = 0;
			this.lblEkuTarih.Text = "Tarih :";
			// 
			// dteEkuTarih
			// 
			this.dteEkuTarih.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dteEkuTarih.Location = new System.Drawing.Point(91, 198);
			this.dteEkuTarih.Margin = new System.Windows.Forms.Padding(2);
			this.dteEkuTarih.Name = "dteEkuTarih";
			this.dteEkuTarih.Size = new System.Drawing.Size(120, 21);
			this.dteEkuTarih.TabIndex = 2;
			// 
			// lblEkuTarih1
			// 
			this.lblEkuTarih1.AutoSize = true;
			this.lblEkuTarih1.Location = new System.Drawing.Point(9, 225);
			this.lblEkuTarih1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblEkuTarih1.Name = "lblEkuTarih1";
			this.lblEkuTarih1.Size = new System.Drawing.Size(52, 13);
			this.lblEkuTarih1.TabIndex = 0;
			this.lblEkuTarih1.Text = "Tarih 1 :";
			// 
			// spnEkuFisNo2
			// 
			this.spnEkuFisNo2.Location = new System.Drawing.Point(91, 136);
			this.spnEkuFisNo2.Margin = new System.Windows.Forms.Padding(2);
			this.spnEkuFisNo2.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
			this.spnEkuFisNo2.Name = "spnEkuFisNo2";
			this.spnEkuFisNo2.Size = new System.Drawing.Size(93, 21);
			this.spnEkuFisNo2.TabIndex = 1;
			// 
			// lblEkuTarih2
			// 
			this.lblEkuTarih2.AutoSize = true;
			this.lblEkuTarih2.Location = new System.Drawing.Point(9, 249);
			this.lblEkuTarih2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblEkuTarih2.Name = "lblEkuTarih2";
			this.lblEkuTarih2.Size = new System.Drawing.Size(52, 13);
			this.lblEkuTarih2.TabIndex = 0;
			this.lblEkuTarih2.Text = "Tarih 2 :";
			// 
			// spnEkuZNo2
			// 
			this.spnEkuZNo2.Location = new System.Drawing.Point(91, 63);
			this.spnEkuZNo2.Margin = new System.Windows.Forms.Padding(2);
			this.spnEkuZNo2.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
			this.spnEkuZNo2.Name = "spnEkuZNo2";
			this.spnEkuZNo2.Size = new System.Drawing.Size(93, 21);
			this.spnEkuZNo2.TabIndex = 1;
			// 
			// lblEkufisNo1
			// 
			this.lblEkufisNo1.AutoSize = true;
			this.lblEkufisNo1.Location = new System.Drawing.Point(9, 115);
			this.lblEkufisNo1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblEkufisNo1.Name = "lblEkufisNo1";
			this.lblEkufisNo1.Size = new System.Drawing.Size(55, 13);
			this.lblEkufisNo1.TabIndex = 0;
			this.lblEkufisNo1.Text = "Fiş No 1 :";
			// 
			// spnEkuFisNo1
			// 
			this.spnEkuFisNo1.Location = new System.Drawing.Point(91, 113);
			this.spnEkuFisNo1.Margin = new System.Windows.Forms.Padding(2);
			this.spnEkuFisNo1.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
			this.spnEkuFisNo1.Name = "spnEkuFisNo1";
			this.spnEkuFisNo1.Size = new System.Drawing.Size(93, 21);
			this.spnEkuFisNo1.TabIndex = 1;
			// 
			// lblEkufisNo
			// 
			this.lblEkufisNo.AutoSize = true;
			this.lblEkufisNo.Location = new System.Drawing.Point(9, 94);
			this.lblEkufisNo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblEkufisNo.Name = "lblEkufisNo";
			this.lblEkufisNo.Size = new System.Drawing.Size(45, 13);
			this.lblEkufisNo.TabIndex = 0;
			this.lblEkufisNo.Text = "Fiş No :";
			// 
			// spnEkuZNo1
			// 
			this.spnEkuZNo1.Location = new System.Drawing.Point(91, 40);
			this.spnEkuZNo1.Margin = new System.Windows.Forms.Padding(2);
			this.spnEkuZNo1.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
			this.spnEkuZNo1.Name = "spnEkuZNo1";
			this.spnEkuZNo1.Size = new System.Drawing.Size(93, 21);
			this.spnEkuZNo1.TabIndex = 1;
			// 
			// lblEkufisNo2
			// 
			this.lblEkufisNo2.AutoSize = true;
			this.lblEkufisNo2.Location = new System.Drawing.Point(9, 137);
			this.lblEkufisNo2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblEkufisNo2.Name = "lblEkufisNo2";
			this.lblEkufisNo2.Size = new System.Drawing.Size(55, 13);
			this.lblEkufisNo2.TabIndex = 0;
			this.lblEkufisNo2.Text = "Fiş No 2 :";
			// 
			// spnEkuFisNo
			// 
			this.spnEkuFisNo.Location = new System.Drawing.Point(91, 90);
			this.spnEkuFisNo.Margin = new System.Windows.Forms.Padding(2);
			this.spnEkuFisNo.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
			this.spnEkuFisNo.Name = "spnEkuFisNo";
			this.spnEkuFisNo.Size = new System.Drawing.Size(93, 21);
			this.spnEkuFisNo.TabIndex = 1;
			// 
			// lblEkuFisBarcode
			// 
			this.lblEkuFisBarcode.AutoSize = true;
			this.lblEkuFisBarcode.Location = new System.Drawing.Point(9, 294);
			this.lblEkuFisBarcode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblEkuFisBarcode.Name = "lblEkuFisBarcode";
			this.lblEkuFisBarcode.Size = new System.Drawing.Size(78, 13);
			this.lblEkuFisBarcode.TabIndex = 0;
			this.lblEkuFisBarcode.Text = "Fiş Barkodu :";
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(359, 446);
			this.Controls.Add(this.pageIslemler);
			this.Controls.Add(this.panelAyrac1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.labelAciklama);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.Text = "SELNETEC IxleDex ÖKC Servis";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.contextMenuSatis.ResumeLayout(false);
			this.pageIslemler.ResumeLayout(false);
			this.tabIslemler.ResumeLayout(false);
			this.panelButton.ResumeLayout(false);
			this.tabTanimlar.ResumeLayout(false);
			this.tabTanimlar.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.tabGenelRapor.ResumeLayout(false);
			this.grpYonetici.ResumeLayout(false);
			this.grpYonetici.PerformLayout();
			this.tabEkuRapor.ResumeLayout(false);
			this.tabEkuRapor.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.tpEkuRaporUI.ResumeLayout(false);
			this.pnlEkuHidedControls.ResumeLayout(false);
			this.pnlEkuHidedControls.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spnEkuZNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spnEkuFisNo2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spnEkuZNo2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spnEkuFisNo1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spnEkuZNo1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spnEkuFisNo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
