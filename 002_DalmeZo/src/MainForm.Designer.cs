using System;
using System.Drawing;
using System.Windows.Forms;
using Hugin.COMPACTPRINTER;
using System.Threading;

namespace DalmeZo
{
    public partial class MainForm : Form, IBridge
    {
        #region Control Functions
        /// <summary>
        /// Builds the tray form; suspend/resume bracketing batches layout until all controls exist.
        /// </summary>
        void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DalmeZo.MainForm));
            this.timerSatis = new System.Windows.Forms.Timer(this.components);
            this.contextMenuSatis = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextFormGoster = new System.Windows.Forms.ToolStripMenuItem();
            this.contextFormKapat = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIconSatis = new System.Windows.Forms.NotifyIcon(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusLabel0 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelButton = new System.Windows.Forms.Panel();
            this.btnCihazaBaglan = new System.Windows.Forms.Button();
            this.btnGizle = new System.Windows.Forms.Button();
            this.btnKapat = new System.Windows.Forms.Button();
            this.panelAciklama = new System.Windows.Forms.Panel();
            this.labelAciklama = new System.Windows.Forms.Label();
            this.panelAyrac = new System.Windows.Forms.Panel();
            this.panelLog = new System.Windows.Forms.Panel();
            this.tabControlAna = new System.Windows.Forms.TabControl();
            this.tabPageLog = new System.Windows.Forms.TabPage();
            this.textboxLog = new System.Windows.Forms.RichTextBox();
            this.tabPageDiger = new System.Windows.Forms.TabPage();
            this.btnHataDrmTemizle = new System.Windows.Forms.Button();
            this.BtnTamamlamaIptal = new System.Windows.Forms.Button();
            this.btnCekmeceAc = new System.Windows.Forms.Button();
            this.groupEFTPosIade = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btnSonFisBilgisi = new System.Windows.Forms.Button();
            this.nmrIadeTutari = new System.Windows.Forms.NumericUpDown();
            this.btnEFTPosIade = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.editAcquierIdIade = new System.Windows.Forms.TextBox();
            this.btnBelgeIptal = new System.Windows.Forms.Button();
            this.groupOdemeKoduKontrol = new System.Windows.Forms.GroupBox();
            this.labelAciklama1 = new System.Windows.Forms.Label();
            this.comboERPOdemeTipi = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.editBLBankaKodu = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.editPosTanımı = new System.Windows.Forms.TextBox();
            this.labelAciklama2 = new System.Windows.Forms.Label();
            this.labelCihazDurumu = new System.Windows.Forms.Label();
            this.btnCihazDurumu = new System.Windows.Forms.Button();
            this.groupOdemeIptal = new System.Windows.Forms.GroupBox();
            this.comboComPort = new System.Windows.Forms.ComboBox();
            this.btnOdemeIptali = new System.Windows.Forms.Button();
            this.panelEFTIptal = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.editSiraNo = new System.Windows.Forms.TextBox();
            this.editBatchNo = new System.Windows.Forms.TextBox();
            this.editAcquierId = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.nmrVoidPayIndex = new System.Windows.Forms.NumericUpDown();
            this.checkEFTIptal = new System.Windows.Forms.CheckBox();
            this.groupKasiyerGirisi = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboKasiyerID = new System.Windows.Forms.ComboBox();
            this.editKasiyerSifresi = new System.Windows.Forms.TextBox();
            this.BtnKasiyerGirisi = new System.Windows.Forms.Button();
            this.LabelKasiyerSifresi = new System.Windows.Forms.Label();
            this.LabelKasiyerID = new System.Windows.Forms.Label();
            this.tabRaporKasiyer = new System.Windows.Forms.TabPage();
            this.labelRaporNot = new System.Windows.Forms.Label();
            this.grpPrintArea = new System.Windows.Forms.GroupBox();
            this.cbxSoft = new System.Windows.Forms.CheckBox();
            this.cbxHard = new System.Windows.Forms.CheckBox();
            this.groupParametreler = new System.Windows.Forms.GroupBox();
            this.checkDetay = new System.Windows.Forms.CheckBox();
            this.RaporTarih2 = new System.Windows.Forms.DateTimePicker();
            this.RaporTarih1 = new System.Windows.Forms.DateTimePicker();
            this.RaporINT1 = new System.Windows.Forms.NumericUpDown();
            this.LabelRapor2 = new System.Windows.Forms.Label();
            this.RaporINT2 = new System.Windows.Forms.NumericUpDown();
            this.LabelRapor1 = new System.Windows.Forms.Label();
            this.btnRaporAl = new System.Windows.Forms.Button();
            this.panelRadioRaporlar = new System.Windows.Forms.Panel();
            this.radioEkuTekBelge = new System.Windows.Forms.RadioButton();
            this.radioEkuDetay = new System.Windows.Forms.RadioButton();
            this.radioZCopy = new System.Windows.Forms.RadioButton();
            this.radioGunSonu = new System.Windows.Forms.RadioButton();
            this.radioFisToplami = new System.Windows.Forms.RadioButton();
            this.radioSistemBilgisi = new System.Windows.Forms.RadioButton();
            this.radioXPluNo = new System.Windows.Forms.RadioButton();
            this.radioXRaporu = new System.Windows.Forms.RadioButton();
            this.radioZMaliZNo = new System.Windows.Forms.RadioButton();
            this.radioZMaliTarih = new System.Windows.Forms.RadioButton();
            this.radioZRaporu = new System.Windows.Forms.RadioButton();
            this.tabOKCIslemleri = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioNakitCikis = new System.Windows.Forms.RadioButton();
            this.radioNakitGiris = new System.Windows.Forms.RadioButton();
            this.labelKasa = new System.Windows.Forms.Label();
            this.numGCTutari = new System.Windows.Forms.NumericUpDown();
            this.btnNakitGirisCikis = new System.Windows.Forms.Button();
            this.panelAyrac3 = new System.Windows.Forms.Panel();
            this.contextMenuSatis.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.panelAciklama.SuspendLayout();
            this.panelLog.SuspendLayout();
            this.tabControlAna.SuspendLayout();
            this.tabPageLog.SuspendLayout();
            this.tabPageDiger.SuspendLayout();
            this.groupEFTPosIade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrIadeTutari)).BeginInit();
            this.groupOdemeKoduKontrol.SuspendLayout();
            this.groupOdemeIptal.SuspendLayout();
            this.panelEFTIptal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrVoidPayIndex)).BeginInit();
            this.groupKasiyerGirisi.SuspendLayout();
            this.tabRaporKasiyer.SuspendLayout();
            this.grpPrintArea.SuspendLayout();
            this.groupParametreler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RaporINT1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RaporINT2)).BeginInit();
            this.panelRadioRaporlar.SuspendLayout();
            this.tabOKCIslemleri.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGCTutari)).BeginInit();
            this.SuspendLayout();
            // 
            // timerSatis
            // 
            this.timerSatis.Interval = 3000;
            this.timerSatis.Tick += new System.EventHandler(this.TimerSatisTick);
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
            // notifyIconSatis
            // 
            this.notifyIconSatis.ContextMenuStrip = this.contextMenuSatis;
            this.notifyIconSatis.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIconSatis.Icon")));
            this.notifyIconSatis.Text = "SELNETEC Hugin FT202/VX675/FP300/T300 Servis";
            this.notifyIconSatis.Visible = true;
            this.notifyIconSatis.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.NotifyIconSatisMouseDoubleClick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel0,
            this.StatusLabel1,
            this.StatusLabel2,
            this.StatusLabel3});
            this.statusStrip1.Location = new System.Drawing.Point(0, 562);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(499, 25);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 15;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // StatusLabel0
            // 
            this.StatusLabel0.AutoSize = false;
            this.StatusLabel0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.StatusLabel0.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.StatusLabel0.ForeColor = System.Drawing.Color.White;
            this.StatusLabel0.Name = "StatusLabel0";
            this.StatusLabel0.Size = new System.Drawing.Size(75, 20);
            this.StatusLabel0.Text = "Kapalı";
            // 
            // StatusLabel1
            // 
            this.StatusLabel1.AutoSize = false;
            this.StatusLabel1.Name = "StatusLabel1";
            this.StatusLabel1.Size = new System.Drawing.Size(160, 20);
            this.StatusLabel1.Text = "Cihaz SeriNo : FO00015282";
            this.StatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusLabel2
            // 
            this.StatusLabel2.AutoSize = false;
            this.StatusLabel2.Name = "StatusLabel2";
            this.StatusLabel2.Size = new System.Drawing.Size(130, 20);
            this.StatusLabel2.Text = "Bağlantı : Kablo";
            this.StatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusLabel3
            // 
            this.StatusLabel3.AutoSize = false;
            this.StatusLabel3.Name = "StatusLabel3";
            this.StatusLabel3.Size = new System.Drawing.Size(132, 20);
            this.StatusLabel3.Text = "ComPort: COM19";
            this.StatusLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelButton
            // 
            this.panelButton.Controls.Add(this.btnCihazaBaglan);
            this.panelButton.Controls.Add(this.btnGizle);
            this.panelButton.Controls.Add(this.btnKapat);
            this.panelButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButton.Location = new System.Drawing.Point(0, 519);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(499, 43);
            this.panelButton.TabIndex = 16;
            // 
            // btnCihazaBaglan
            // 
            this.btnCihazaBaglan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCihazaBaglan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnCihazaBaglan.Location = new System.Drawing.Point(85, 0);
            this.btnCihazaBaglan.Name = "btnCihazaBaglan";
            this.btnCihazaBaglan.Size = new System.Drawing.Size(329, 43);
            this.btnCihazaBaglan.TabIndex = 21;
            this.btnCihazaBaglan.Text = "Yeniden Bağlan";
            this.btnCihazaBaglan.UseVisualStyleBackColor = true;
            this.btnCihazaBaglan.Click += new System.EventHandler(this.BtnCihazaBaglanClick);
            // 
            // btnGizle
            // 
            this.btnGizle.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnGizle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnGizle.Location = new System.Drawing.Point(414, 0);
            this.btnGizle.Name = "btnGizle";
            this.btnGizle.Size = new System.Drawing.Size(85, 43);
            this.btnGizle.TabIndex = 18;
            this.btnGizle.Text = "Gizle";
            this.btnGizle.UseVisualStyleBackColor = true;
            this.btnGizle.Click += new System.EventHandler(this.BtnGizleClick);
            // 
            // btnKapat
            // 
            this.btnKapat.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnKapat.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnKapat.Location = new System.Drawing.Point(0, 0);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(85, 43);
            this.btnKapat.TabIndex = 16;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.UseVisualStyleBackColor = true;
            this.btnKapat.Click += new System.EventHandler(this.BtnKapatClick);
            // 
            // panelAciklama
            // 
            this.panelAciklama.Controls.Add(this.labelAciklama);
            this.panelAciklama.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAciklama.Location = new System.Drawing.Point(0, 0);
            this.panelAciklama.Name = "panelAciklama";
            this.panelAciklama.Size = new System.Drawing.Size(499, 40);
            this.panelAciklama.TabIndex = 18;
            // 
            // labelAciklama
            // 
            this.labelAciklama.BackColor = System.Drawing.Color.White;
            this.labelAciklama.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAciklama.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelAciklama.Location = new System.Drawing.Point(0, 0);
            this.labelAciklama.Name = "labelAciklama";
            this.labelAciklama.Size = new System.Drawing.Size(499, 40);
            this.labelAciklama.TabIndex = 15;
            this.labelAciklama.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelAyrac
            // 
            this.panelAyrac.BackColor = System.Drawing.Color.Peru;
            this.panelAyrac.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAyrac.Location = new System.Drawing.Point(0, 40);
            this.panelAyrac.Name = "panelAyrac";
            this.panelAyrac.Size = new System.Drawing.Size(499, 3);
            this.panelAyrac.TabIndex = 20;
            // 
            // panelLog
            // 
            this.panelLog.Controls.Add(this.tabControlAna);
            this.panelLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLog.Location = new System.Drawing.Point(0, 43);
            this.panelLog.Name = "panelLog";
            this.panelLog.Size = new System.Drawing.Size(499, 476);
            this.panelLog.TabIndex = 21;
            // 
            // tabControlAna
            // 
            this.tabControlAna.Controls.Add(this.tabPageLog);
            this.tabControlAna.Controls.Add(this.tabPageDiger);
            this.tabControlAna.Controls.Add(this.tabRaporKasiyer);
            this.tabControlAna.Controls.Add(this.tabOKCIslemleri);
            this.tabControlAna.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlAna.Location = new System.Drawing.Point(0, 0);
            this.tabControlAna.Name = "tabControlAna";
            this.tabControlAna.SelectedIndex = 0;
            this.tabControlAna.Size = new System.Drawing.Size(499, 476);
            this.tabControlAna.TabIndex = 14;
            // 
            // tabPageLog
            // 
            this.tabPageLog.Controls.Add(this.textboxLog);
            this.tabPageLog.Location = new System.Drawing.Point(4, 22);
            this.tabPageLog.Name = "tabPageLog";
            this.tabPageLog.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLog.Size = new System.Drawing.Size(491, 450);
            this.tabPageLog.TabIndex = 0;
            this.tabPageLog.Text = "İşlem Akışı";
            this.tabPageLog.UseVisualStyleBackColor = true;
            // 
            // textboxLog
            // 
            this.textboxLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textboxLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textboxLog.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textboxLog.Location = new System.Drawing.Point(3, 3);
            this.textboxLog.Name = "textboxLog";
            this.textboxLog.Size = new System.Drawing.Size(485, 444);
            this.textboxLog.TabIndex = 14;
            this.textboxLog.Text = "";
            // 
            // tabPageDiger
            // 
            this.tabPageDiger.Controls.Add(this.btnHataDrmTemizle);
            this.tabPageDiger.Controls.Add(this.BtnTamamlamaIptal);
            this.tabPageDiger.Controls.Add(this.btnCekmeceAc);
            this.tabPageDiger.Controls.Add(this.groupEFTPosIade);
            this.tabPageDiger.Controls.Add(this.btnBelgeIptal);
            this.tabPageDiger.Controls.Add(this.groupOdemeKoduKontrol);
            this.tabPageDiger.Controls.Add(this.labelCihazDurumu);
            this.tabPageDiger.Controls.Add(this.btnCihazDurumu);
            this.tabPageDiger.Controls.Add(this.groupOdemeIptal);
            this.tabPageDiger.Controls.Add(this.groupKasiyerGirisi);
            this.tabPageDiger.Location = new System.Drawing.Point(4, 22);
            this.tabPageDiger.Name = "tabPageDiger";
            this.tabPageDiger.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDiger.Size = new System.Drawing.Size(491, 450);
            this.tabPageDiger.TabIndex = 3;
            this.tabPageDiger.Text = "Diğer İşlemler";
            this.tabPageDiger.UseVisualStyleBackColor = true;
            // 
            // btnHataDrmTemizle
            // 
            this.btnHataDrmTemizle.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnHataDrmTemizle.ForeColor = System.Drawing.Color.OrangeRed;
            this.btnHataDrmTemizle.Location = new System.Drawing.Point(144, 344);
            this.btnHataDrmTemizle.Name = "btnHataDrmTemizle";
            this.btnHataDrmTemizle.Size = new System.Drawing.Size(300, 30);
            this.btnHataDrmTemizle.TabIndex = 125;
            this.btnHataDrmTemizle.Text = "Hata Durumu Temizle";
            this.btnHataDrmTemizle.UseVisualStyleBackColor = true;
            this.btnHataDrmTemizle.Click += new System.EventHandler(this.BtnHataDrmTemizleClick);
            // 
            // BtnTamamlamaIptal
            // 
            this.BtnTamamlamaIptal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnTamamlamaIptal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.BtnTamamlamaIptal.ForeColor = System.Drawing.Color.Sienna;
            this.BtnTamamlamaIptal.Location = new System.Drawing.Point(144, 308);
            this.BtnTamamlamaIptal.Name = "BtnTamamlamaIptal";
            this.BtnTamamlamaIptal.Size = new System.Drawing.Size(300, 30);
            this.BtnTamamlamaIptal.TabIndex = 123;
            this.BtnTamamlamaIptal.Text = "Kontrollü Satış Tamamlama/İptal İşlemi";
            this.BtnTamamlamaIptal.UseVisualStyleBackColor = true;
            this.BtnTamamlamaIptal.Click += new System.EventHandler(this.BtnTamamlamaIptalClick);
            // 
            // btnCekmeceAc
            // 
            this.btnCekmeceAc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCekmeceAc.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnCekmeceAc.ForeColor = System.Drawing.Color.Sienna;
            this.btnCekmeceAc.Location = new System.Drawing.Point(44, 380);
            this.btnCekmeceAc.Name = "btnCekmeceAc";
            this.btnCekmeceAc.Size = new System.Drawing.Size(400, 30);
            this.btnCekmeceAc.TabIndex = 122;
            this.btnCekmeceAc.Text = "Çekmece Açma İsteği Gönder";
            this.btnCekmeceAc.UseVisualStyleBackColor = true;
            this.btnCekmeceAc.Click += new System.EventHandler(this.BtnCekmeceAcClick);
            // 
            // groupEFTPosIade
            // 
            this.groupEFTPosIade.Controls.Add(this.label10);
            this.groupEFTPosIade.Controls.Add(this.btnSonFisBilgisi);
            this.groupEFTPosIade.Controls.Add(this.nmrIadeTutari);
            this.groupEFTPosIade.Controls.Add(this.btnEFTPosIade);
            this.groupEFTPosIade.Controls.Add(this.label5);
            this.groupEFTPosIade.Controls.Add(this.editAcquierIdIade);
            this.groupEFTPosIade.Location = new System.Drawing.Point(14, 226);
            this.groupEFTPosIade.Name = "groupEFTPosIade";
            this.groupEFTPosIade.Size = new System.Drawing.Size(463, 73);
            this.groupEFTPosIade.TabIndex = 92;
            this.groupEFTPosIade.TabStop = false;
            this.groupEFTPosIade.Text = "EFT (Pos) İade";
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label10.Location = new System.Drawing.Point(21, 40);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 22);
            this.label10.TabIndex = 37;
            this.label10.Text = "İade Tutarı";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label10.Visible = false;
            // 
            // btnSonFisBilgisi
            // 
            this.btnSonFisBilgisi.Location = new System.Drawing.Point(351, 53);
            this.btnSonFisBilgisi.Name = "btnSonFisBilgisi";
            this.btnSonFisBilgisi.Size = new System.Drawing.Size(109, 20);
            this.btnSonFisBilgisi.TabIndex = 124;
            this.btnSonFisBilgisi.Text = "Son Fiş Bilgisi";
            this.btnSonFisBilgisi.UseVisualStyleBackColor = true;
            this.btnSonFisBilgisi.Visible = false;
            this.btnSonFisBilgisi.Click += new System.EventHandler(this.BtnSonFisBilgisiClick);
            // 
            // nmrIadeTutari
            // 
            this.nmrIadeTutari.CausesValidation = false;
            this.nmrIadeTutari.DecimalPlaces = 2;
            this.nmrIadeTutari.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.nmrIadeTutari.Location = new System.Drawing.Point(109, 43);
            this.nmrIadeTutari.Margin = new System.Windows.Forms.Padding(2);
            this.nmrIadeTutari.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nmrIadeTutari.Name = "nmrIadeTutari";
            this.nmrIadeTutari.Size = new System.Drawing.Size(156, 23);
            this.nmrIadeTutari.TabIndex = 36;
            this.nmrIadeTutari.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nmrIadeTutari.Visible = false;
            // 
            // btnEFTPosIade
            // 
            this.btnEFTPosIade.Location = new System.Drawing.Point(296, 15);
            this.btnEFTPosIade.Name = "btnEFTPosIade";
            this.btnEFTPosIade.Size = new System.Drawing.Size(158, 26);
            this.btnEFTPosIade.TabIndex = 35;
            this.btnEFTPosIade.Text = "EFT (Pos) İade Et";
            this.btnEFTPosIade.UseVisualStyleBackColor = true;
            this.btnEFTPosIade.Click += new System.EventHandler(this.BtnEFTPosIadeClick);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label5.Location = new System.Drawing.Point(21, 15);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 22);
            this.label5.TabIndex = 33;
            this.label5.Text = "ACQUIER No";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // editAcquierIdIade
            // 
            this.editAcquierIdIade.Location = new System.Drawing.Point(109, 17);
            this.editAcquierIdIade.Margin = new System.Windows.Forms.Padding(2);
            this.editAcquierIdIade.MaxLength = 15;
            this.editAcquierIdIade.Name = "editAcquierIdIade";
            this.editAcquierIdIade.Size = new System.Drawing.Size(156, 22);
            this.editAcquierIdIade.TabIndex = 32;
            // 
            // btnBelgeIptal
            // 
            this.btnBelgeIptal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnBelgeIptal.Location = new System.Drawing.Point(44, 308);
            this.btnBelgeIptal.Name = "btnBelgeIptal";
            this.btnBelgeIptal.Size = new System.Drawing.Size(84, 66);
            this.btnBelgeIptal.TabIndex = 91;
            this.btnBelgeIptal.Text = "Belge İptal Et";
            this.btnBelgeIptal.UseVisualStyleBackColor = true;
            this.btnBelgeIptal.Click += new System.EventHandler(this.BtnBelgeIptalClick);
            // 
            // groupOdemeKoduKontrol
            // 
            this.groupOdemeKoduKontrol.Controls.Add(this.labelAciklama1);
            this.groupOdemeKoduKontrol.Controls.Add(this.comboERPOdemeTipi);
            this.groupOdemeKoduKontrol.Controls.Add(this.label2);
            this.groupOdemeKoduKontrol.Controls.Add(this.button4);
            this.groupOdemeKoduKontrol.Controls.Add(this.label3);
            this.groupOdemeKoduKontrol.Controls.Add(this.editBLBankaKodu);
            this.groupOdemeKoduKontrol.Controls.Add(this.label4);
            this.groupOdemeKoduKontrol.Controls.Add(this.editPosTanımı);
            this.groupOdemeKoduKontrol.Controls.Add(this.labelAciklama2);
            this.groupOdemeKoduKontrol.Location = new System.Drawing.Point(398, 104);
            this.groupOdemeKoduKontrol.Name = "groupOdemeKoduKontrol";
            this.groupOdemeKoduKontrol.Size = new System.Drawing.Size(463, 123);
            this.groupOdemeKoduKontrol.TabIndex = 38;
            this.groupOdemeKoduKontrol.TabStop = false;
            this.groupOdemeKoduKontrol.Text = "Ödeme Kodu Kontrolü";
            this.groupOdemeKoduKontrol.Visible = false;
            // 
            // labelAciklama1
            // 
            this.labelAciklama1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelAciklama1.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labelAciklama1.Location = new System.Drawing.Point(3, 88);
            this.labelAciklama1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelAciklama1.Name = "labelAciklama1";
            this.labelAciklama1.Size = new System.Drawing.Size(457, 16);
            this.labelAciklama1.TabIndex = 88;
            this.labelAciklama1.Text = "...";
            this.labelAciklama1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboERPOdemeTipi
            // 
            this.comboERPOdemeTipi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboERPOdemeTipi.FormattingEnabled = true;
            this.comboERPOdemeTipi.Items.AddRange(new object[] {
            "3-Nakit",
            "2-Evrak",
            "4-Dekont",
            "6-Pos",
            "101-Özel İşlem1",
            "102-Özel İşlem2",
            "103-Özel İşlem3",
            "104-Özel İşlem4",
            "105-Özel İşlem5"});
            this.comboERPOdemeTipi.Location = new System.Drawing.Point(125, 17);
            this.comboERPOdemeTipi.Name = "comboERPOdemeTipi";
            this.comboERPOdemeTipi.Size = new System.Drawing.Size(139, 21);
            this.comboERPOdemeTipi.TabIndex = 87;
            this.comboERPOdemeTipi.SelectedIndexChanged += new System.EventHandler(this.ComboERPOdemeTipiSelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label2.Location = new System.Drawing.Point(9, 15);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 22);
            this.label2.TabIndex = 86;
            this.label2.Text = "ERP Ödeme Tipi";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button4
            // 
            this.button4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.button4.Location = new System.Drawing.Point(281, 26);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(173, 29);
            this.button4.TabIndex = 46;
            this.button4.Text = "Ödeme Kodu Kontrol";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label3.Location = new System.Drawing.Point(9, 39);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 22);
            this.label3.TabIndex = 45;
            this.label3.Text = "Banka BLKodu";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // editBLBankaKodu
            // 
            this.editBLBankaKodu.Location = new System.Drawing.Point(125, 41);
            this.editBLBankaKodu.Name = "editBLBankaKodu";
            this.editBLBankaKodu.Size = new System.Drawing.Size(139, 22);
            this.editBLBankaKodu.TabIndex = 44;
            this.editBLBankaKodu.Text = "0";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label4.Location = new System.Drawing.Point(9, 64);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 22);
            this.label4.TabIndex = 42;
            this.label4.Text = "Pos Tanımı";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // editPosTanımı
            // 
            this.editPosTanımı.Location = new System.Drawing.Point(125, 66);
            this.editPosTanımı.Name = "editPosTanımı";
            this.editPosTanımı.Size = new System.Drawing.Size(329, 22);
            this.editPosTanımı.TabIndex = 40;
            // 
            // labelAciklama2
            // 
            this.labelAciklama2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelAciklama2.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labelAciklama2.Location = new System.Drawing.Point(3, 104);
            this.labelAciklama2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelAciklama2.Name = "labelAciklama2";
            this.labelAciklama2.Size = new System.Drawing.Size(457, 16);
            this.labelAciklama2.TabIndex = 38;
            this.labelAciklama2.Text = "...";
            this.labelAciklama2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCihazDurumu
            // 
            this.labelCihazDurumu.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelCihazDurumu.ForeColor = System.Drawing.Color.Red;
            this.labelCihazDurumu.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labelCihazDurumu.Location = new System.Drawing.Point(138, 417);
            this.labelCihazDurumu.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCihazDurumu.Name = "labelCihazDurumu";
            this.labelCihazDurumu.Size = new System.Drawing.Size(330, 25);
            this.labelCihazDurumu.TabIndex = 89;
            this.labelCihazDurumu.Text = "...";
            this.labelCihazDurumu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCihazDurumu.Visible = false;
            // 
            // btnCihazDurumu
            // 
            this.btnCihazDurumu.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnCihazDurumu.Location = new System.Drawing.Point(14, 417);
            this.btnCihazDurumu.Name = "btnCihazDurumu";
            this.btnCihazDurumu.Size = new System.Drawing.Size(119, 25);
            this.btnCihazDurumu.TabIndex = 41;
            this.btnCihazDurumu.Text = "Cihaz Durumu";
            this.btnCihazDurumu.UseVisualStyleBackColor = true;
            this.btnCihazDurumu.Visible = false;
            this.btnCihazDurumu.Click += new System.EventHandler(this.BtnCihazDurumuClick);
            // 
            // groupOdemeIptal
            // 
            this.groupOdemeIptal.Controls.Add(this.comboComPort);
            this.groupOdemeIptal.Controls.Add(this.btnOdemeIptali);
            this.groupOdemeIptal.Controls.Add(this.panelEFTIptal);
            this.groupOdemeIptal.Controls.Add(this.label6);
            this.groupOdemeIptal.Controls.Add(this.nmrVoidPayIndex);
            this.groupOdemeIptal.Controls.Add(this.checkEFTIptal);
            this.groupOdemeIptal.Location = new System.Drawing.Point(14, 104);
            this.groupOdemeIptal.Name = "groupOdemeIptal";
            this.groupOdemeIptal.Size = new System.Drawing.Size(463, 118);
            this.groupOdemeIptal.TabIndex = 40;
            this.groupOdemeIptal.TabStop = false;
            this.groupOdemeIptal.Text = "Ödeme İptali";
            // 
            // comboComPort
            // 
            this.comboComPort.FormattingEnabled = true;
            this.comboComPort.Location = new System.Drawing.Point(90, 89);
            this.comboComPort.Margin = new System.Windows.Forms.Padding(2);
            this.comboComPort.Name = "comboComPort";
            this.comboComPort.Size = new System.Drawing.Size(104, 21);
            this.comboComPort.TabIndex = 93;
            this.comboComPort.Visible = false;
            // 
            // btnOdemeIptali
            // 
            this.btnOdemeIptali.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnOdemeIptali.Location = new System.Drawing.Point(29, 54);
            this.btnOdemeIptali.Name = "btnOdemeIptali";
            this.btnOdemeIptali.Size = new System.Drawing.Size(165, 30);
            this.btnOdemeIptali.TabIndex = 32;
            this.btnOdemeIptali.Text = "Ödeme İptal Et";
            this.btnOdemeIptali.UseVisualStyleBackColor = true;
            this.btnOdemeIptali.Click += new System.EventHandler(this.BtnOdemeIptaliClick);
            // 
            // panelEFTIptal
            // 
            this.panelEFTIptal.Controls.Add(this.label9);
            this.panelEFTIptal.Controls.Add(this.label8);
            this.panelEFTIptal.Controls.Add(this.label7);
            this.panelEFTIptal.Controls.Add(this.editSiraNo);
            this.panelEFTIptal.Controls.Add(this.editBatchNo);
            this.panelEFTIptal.Controls.Add(this.editAcquierId);
            this.panelEFTIptal.Location = new System.Drawing.Point(238, 31);
            this.panelEFTIptal.Name = "panelEFTIptal";
            this.panelEFTIptal.Size = new System.Drawing.Size(216, 80);
            this.panelEFTIptal.TabIndex = 30;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label9.Location = new System.Drawing.Point(2, 52);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(86, 22);
            this.label9.TabIndex = 33;
            this.label9.Text = "STAN No";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label8.Location = new System.Drawing.Point(2, 28);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(86, 22);
            this.label8.TabIndex = 32;
            this.label8.Text = "BATCH No";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label7.Location = new System.Drawing.Point(2, 4);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 22);
            this.label7.TabIndex = 31;
            this.label7.Text = "ACQUIER No";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // editSiraNo
            // 
            this.editSiraNo.Location = new System.Drawing.Point(92, 54);
            this.editSiraNo.Margin = new System.Windows.Forms.Padding(2);
            this.editSiraNo.MaxLength = 15;
            this.editSiraNo.Name = "editSiraNo";
            this.editSiraNo.Size = new System.Drawing.Size(117, 22);
            this.editSiraNo.TabIndex = 30;
            // 
            // editBatchNo
            // 
            this.editBatchNo.Location = new System.Drawing.Point(92, 30);
            this.editBatchNo.Margin = new System.Windows.Forms.Padding(2);
            this.editBatchNo.MaxLength = 15;
            this.editBatchNo.Name = "editBatchNo";
            this.editBatchNo.Size = new System.Drawing.Size(117, 22);
            this.editBatchNo.TabIndex = 29;
            // 
            // editAcquierId
            // 
            this.editAcquierId.Location = new System.Drawing.Point(92, 6);
            this.editAcquierId.Margin = new System.Windows.Forms.Padding(2);
            this.editAcquierId.MaxLength = 15;
            this.editAcquierId.Name = "editAcquierId";
            this.editAcquierId.Size = new System.Drawing.Size(117, 22);
            this.editAcquierId.TabIndex = 28;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label6.Location = new System.Drawing.Point(17, 20);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 22);
            this.label6.TabIndex = 29;
            this.label6.Text = "Ödeme İndeksi";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nmrVoidPayIndex
            // 
            this.nmrVoidPayIndex.Location = new System.Drawing.Point(131, 23);
            this.nmrVoidPayIndex.Margin = new System.Windows.Forms.Padding(2);
            this.nmrVoidPayIndex.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nmrVoidPayIndex.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmrVoidPayIndex.Name = "nmrVoidPayIndex";
            this.nmrVoidPayIndex.Size = new System.Drawing.Size(63, 22);
            this.nmrVoidPayIndex.TabIndex = 25;
            this.nmrVoidPayIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nmrVoidPayIndex.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkEFTIptal
            // 
            this.checkEFTIptal.Location = new System.Drawing.Point(240, 11);
            this.checkEFTIptal.Name = "checkEFTIptal";
            this.checkEFTIptal.Size = new System.Drawing.Size(166, 21);
            this.checkEFTIptal.TabIndex = 0;
            this.checkEFTIptal.Text = "EFT (Pos) İptali";
            this.checkEFTIptal.UseVisualStyleBackColor = true;
            this.checkEFTIptal.CheckedChanged += new System.EventHandler(this.CheckEFTIptalCheckedChanged);
            // 
            // groupKasiyerGirisi
            // 
            this.groupKasiyerGirisi.Controls.Add(this.label1);
            this.groupKasiyerGirisi.Controls.Add(this.comboKasiyerID);
            this.groupKasiyerGirisi.Controls.Add(this.editKasiyerSifresi);
            this.groupKasiyerGirisi.Controls.Add(this.BtnKasiyerGirisi);
            this.groupKasiyerGirisi.Controls.Add(this.LabelKasiyerSifresi);
            this.groupKasiyerGirisi.Controls.Add(this.LabelKasiyerID);
            this.groupKasiyerGirisi.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.groupKasiyerGirisi.Location = new System.Drawing.Point(14, 5);
            this.groupKasiyerGirisi.Name = "groupKasiyerGirisi";
            this.groupKasiyerGirisi.Size = new System.Drawing.Size(463, 91);
            this.groupKasiyerGirisi.TabIndex = 4;
            this.groupKasiyerGirisi.TabStop = false;
            this.groupKasiyerGirisi.Text = "Kasiyer Giriş İşlemi";
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new System.Drawing.Point(3, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(457, 20);
            this.label1.TabIndex = 86;
            this.label1.Text = "   Not : Satışlarda kaydet sat özelliği kullanılıyor ise \'9. Kasiyer\' ile giriş ya" +
    "pılmalıdır.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboKasiyerID
            // 
            this.comboKasiyerID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboKasiyerID.FormattingEnabled = true;
            this.comboKasiyerID.Items.AddRange(new object[] {
            "1.Kasiyer",
            "2.Kasiyer",
            "3.Kasiyer",
            "4.Kasiyer",
            "5.Kasiyer",
            "6.Kasiyer",
            "7.Kasiyer",
            "8.Kasiyer",
            "9.Kasiyer"});
            this.comboKasiyerID.Location = new System.Drawing.Point(131, 16);
            this.comboKasiyerID.Name = "comboKasiyerID";
            this.comboKasiyerID.Size = new System.Drawing.Size(120, 22);
            this.comboKasiyerID.TabIndex = 85;
            // 
            // editKasiyerSifresi
            // 
            this.editKasiyerSifresi.Location = new System.Drawing.Point(131, 43);
            this.editKasiyerSifresi.MaxLength = 5;
            this.editKasiyerSifresi.Name = "editKasiyerSifresi";
            this.editKasiyerSifresi.Size = new System.Drawing.Size(120, 22);
            this.editKasiyerSifresi.TabIndex = 84;
            // 
            // BtnKasiyerGirisi
            // 
            this.BtnKasiyerGirisi.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.BtnKasiyerGirisi.Location = new System.Drawing.Point(287, 41);
            this.BtnKasiyerGirisi.Name = "BtnKasiyerGirisi";
            this.BtnKasiyerGirisi.Size = new System.Drawing.Size(148, 26);
            this.BtnKasiyerGirisi.TabIndex = 31;
            this.BtnKasiyerGirisi.Text = "Kasiyer Girişi Yap";
            this.BtnKasiyerGirisi.UseVisualStyleBackColor = true;
            this.BtnKasiyerGirisi.Click += new System.EventHandler(this.BtnKasiyerGirisiClick);
            // 
            // LabelKasiyerSifresi
            // 
            this.LabelKasiyerSifresi.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.LabelKasiyerSifresi.Location = new System.Drawing.Point(16, 42);
            this.LabelKasiyerSifresi.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelKasiyerSifresi.Name = "LabelKasiyerSifresi";
            this.LabelKasiyerSifresi.Size = new System.Drawing.Size(110, 22);
            this.LabelKasiyerSifresi.TabIndex = 28;
            this.LabelKasiyerSifresi.Text = "Kasiyer Şifresi";
            this.LabelKasiyerSifresi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelKasiyerID
            // 
            this.LabelKasiyerID.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.LabelKasiyerID.Location = new System.Drawing.Point(16, 15);
            this.LabelKasiyerID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelKasiyerID.Name = "LabelKasiyerID";
            this.LabelKasiyerID.Size = new System.Drawing.Size(110, 22);
            this.LabelKasiyerID.TabIndex = 26;
            this.LabelKasiyerID.Text = "Kasiyer ID";
            this.LabelKasiyerID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabRaporKasiyer
            // 
            this.tabRaporKasiyer.Controls.Add(this.labelRaporNot);
            this.tabRaporKasiyer.Controls.Add(this.grpPrintArea);
            this.tabRaporKasiyer.Controls.Add(this.groupParametreler);
            this.tabRaporKasiyer.Controls.Add(this.btnRaporAl);
            this.tabRaporKasiyer.Controls.Add(this.panelRadioRaporlar);
            this.tabRaporKasiyer.Location = new System.Drawing.Point(4, 22);
            this.tabRaporKasiyer.Name = "tabRaporKasiyer";
            this.tabRaporKasiyer.Padding = new System.Windows.Forms.Padding(3);
            this.tabRaporKasiyer.Size = new System.Drawing.Size(491, 450);
            this.tabRaporKasiyer.TabIndex = 4;
            this.tabRaporKasiyer.Text = "Rapor İşlemleri";
            this.tabRaporKasiyer.UseVisualStyleBackColor = true;
            // 
            // labelRaporNot
            // 
            this.labelRaporNot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelRaporNot.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelRaporNot.Location = new System.Drawing.Point(3, 427);
            this.labelRaporNot.Name = "labelRaporNot";
            this.labelRaporNot.Size = new System.Drawing.Size(485, 20);
            this.labelRaporNot.TabIndex = 87;
            this.labelRaporNot.Text = "   Not : Pasif olan seçenekler cihaz tarafından desteklenmiyor demektir.";
            this.labelRaporNot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpPrintArea
            // 
            this.grpPrintArea.Controls.Add(this.cbxSoft);
            this.grpPrintArea.Controls.Add(this.cbxHard);
            this.grpPrintArea.Location = new System.Drawing.Point(253, 167);
            this.grpPrintArea.Margin = new System.Windows.Forms.Padding(2);
            this.grpPrintArea.Name = "grpPrintArea";
            this.grpPrintArea.Padding = new System.Windows.Forms.Padding(2);
            this.grpPrintArea.Size = new System.Drawing.Size(231, 35);
            this.grpPrintArea.TabIndex = 10;
            this.grpPrintArea.TabStop = false;
            // 
            // cbxSoft
            // 
            this.cbxSoft.AutoSize = true;
            this.cbxSoft.Checked = true;
            this.cbxSoft.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxSoft.Location = new System.Drawing.Point(16, 13);
            this.cbxSoft.Margin = new System.Windows.Forms.Padding(2);
            this.cbxSoft.Name = "cbxSoft";
            this.cbxSoft.Size = new System.Drawing.Size(53, 17);
            this.cbxSoft.TabIndex = 3;
            this.cbxSoft.Text = "İçerik";
            this.cbxSoft.UseVisualStyleBackColor = true;
            // 
            // cbxHard
            // 
            this.cbxHard.AutoSize = true;
            this.cbxHard.Checked = true;
            this.cbxHard.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxHard.Location = new System.Drawing.Point(89, 13);
            this.cbxHard.Margin = new System.Windows.Forms.Padding(2);
            this.cbxHard.Name = "cbxHard";
            this.cbxHard.Size = new System.Drawing.Size(57, 17);
            this.cbxHard.TabIndex = 4;
            this.cbxHard.Text = "Yazdır";
            this.cbxHard.UseVisualStyleBackColor = true;
            // 
            // groupParametreler
            // 
            this.groupParametreler.Controls.Add(this.checkDetay);
            this.groupParametreler.Controls.Add(this.RaporTarih2);
            this.groupParametreler.Controls.Add(this.RaporTarih1);
            this.groupParametreler.Controls.Add(this.RaporINT1);
            this.groupParametreler.Controls.Add(this.LabelRapor2);
            this.groupParametreler.Controls.Add(this.RaporINT2);
            this.groupParametreler.Controls.Add(this.LabelRapor1);
            this.groupParametreler.Location = new System.Drawing.Point(253, 63);
            this.groupParametreler.Name = "groupParametreler";
            this.groupParametreler.Size = new System.Drawing.Size(231, 110);
            this.groupParametreler.TabIndex = 9;
            this.groupParametreler.TabStop = false;
            this.groupParametreler.Text = "Rapor Parametreleri";
            // 
            // checkDetay
            // 
            this.checkDetay.AutoSize = true;
            this.checkDetay.Location = new System.Drawing.Point(88, 20);
            this.checkDetay.Margin = new System.Windows.Forms.Padding(2);
            this.checkDetay.Name = "checkDetay";
            this.checkDetay.Size = new System.Drawing.Size(62, 17);
            this.checkDetay.TabIndex = 40;
            this.checkDetay.Text = "Detaylı";
            this.checkDetay.UseVisualStyleBackColor = true;
            // 
            // RaporTarih2
            // 
            this.RaporTarih2.CustomFormat = " dd-MM-yyyy";
            this.RaporTarih2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.RaporTarih2.Location = new System.Drawing.Point(127, 83);
            this.RaporTarih2.Margin = new System.Windows.Forms.Padding(2);
            this.RaporTarih2.Name = "RaporTarih2";
            this.RaporTarih2.Size = new System.Drawing.Size(135, 22);
            this.RaporTarih2.TabIndex = 39;
            // 
            // RaporTarih1
            // 
            this.RaporTarih1.CustomFormat = " dd-MM-yyyy";
            this.RaporTarih1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.RaporTarih1.Location = new System.Drawing.Point(127, 57);
            this.RaporTarih1.Margin = new System.Windows.Forms.Padding(2);
            this.RaporTarih1.Name = "RaporTarih1";
            this.RaporTarih1.Size = new System.Drawing.Size(135, 22);
            this.RaporTarih1.TabIndex = 38;
            // 
            // RaporINT1
            // 
            this.RaporINT1.Location = new System.Drawing.Point(88, 43);
            this.RaporINT1.Margin = new System.Windows.Forms.Padding(2);
            this.RaporINT1.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.RaporINT1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.RaporINT1.Name = "RaporINT1";
            this.RaporINT1.Size = new System.Drawing.Size(134, 22);
            this.RaporINT1.TabIndex = 34;
            this.RaporINT1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.RaporINT1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LabelRapor2
            // 
            this.LabelRapor2.Location = new System.Drawing.Point(6, 73);
            this.LabelRapor2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelRapor2.Name = "LabelRapor2";
            this.LabelRapor2.Size = new System.Drawing.Size(77, 22);
            this.LabelRapor2.TabIndex = 33;
            this.LabelRapor2.Text = "Bitiş Tarihi";
            this.LabelRapor2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // RaporINT2
            // 
            this.RaporINT2.Location = new System.Drawing.Point(88, 74);
            this.RaporINT2.Margin = new System.Windows.Forms.Padding(2);
            this.RaporINT2.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.RaporINT2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.RaporINT2.Name = "RaporINT2";
            this.RaporINT2.Size = new System.Drawing.Size(135, 22);
            this.RaporINT2.TabIndex = 32;
            this.RaporINT2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.RaporINT2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LabelRapor1
            // 
            this.LabelRapor1.Location = new System.Drawing.Point(6, 42);
            this.LabelRapor1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelRapor1.Name = "LabelRapor1";
            this.LabelRapor1.Size = new System.Drawing.Size(77, 22);
            this.LabelRapor1.TabIndex = 31;
            this.LabelRapor1.Text = "Başl. Tarihi";
            this.LabelRapor1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnRaporAl
            // 
            this.btnRaporAl.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnRaporAl.Location = new System.Drawing.Point(260, 9);
            this.btnRaporAl.Name = "btnRaporAl";
            this.btnRaporAl.Size = new System.Drawing.Size(216, 46);
            this.btnRaporAl.TabIndex = 3;
            this.btnRaporAl.Text = "Rapor Al";
            this.btnRaporAl.UseVisualStyleBackColor = true;
            this.btnRaporAl.Click += new System.EventHandler(this.BtnRaporAlClick);
            // 
            // panelRadioRaporlar
            // 
            this.panelRadioRaporlar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRadioRaporlar.Controls.Add(this.radioEkuTekBelge);
            this.panelRadioRaporlar.Controls.Add(this.radioEkuDetay);
            this.panelRadioRaporlar.Controls.Add(this.radioZCopy);
            this.panelRadioRaporlar.Controls.Add(this.radioGunSonu);
            this.panelRadioRaporlar.Controls.Add(this.radioFisToplami);
            this.panelRadioRaporlar.Controls.Add(this.radioSistemBilgisi);
            this.panelRadioRaporlar.Controls.Add(this.radioXPluNo);
            this.panelRadioRaporlar.Controls.Add(this.radioXRaporu);
            this.panelRadioRaporlar.Controls.Add(this.radioZMaliZNo);
            this.panelRadioRaporlar.Controls.Add(this.radioZMaliTarih);
            this.panelRadioRaporlar.Controls.Add(this.radioZRaporu);
            this.panelRadioRaporlar.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.panelRadioRaporlar.Location = new System.Drawing.Point(8, 9);
            this.panelRadioRaporlar.Name = "panelRadioRaporlar";
            this.panelRadioRaporlar.Size = new System.Drawing.Size(244, 271);
            this.panelRadioRaporlar.TabIndex = 1;
            // 
            // radioEkuTekBelge
            // 
            this.radioEkuTekBelge.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.radioEkuTekBelge.ForeColor = System.Drawing.Color.SeaGreen;
            this.radioEkuTekBelge.Location = new System.Drawing.Point(6, 239);
            this.radioEkuTekBelge.Name = "radioEkuTekBelge";
            this.radioEkuTekBelge.Size = new System.Drawing.Size(231, 19);
            this.radioEkuTekBelge.TabIndex = 11;
            this.radioEkuTekBelge.TabStop = true;
            this.radioEkuTekBelge.Tag = "11";
            this.radioEkuTekBelge.Text = "Ekü Tek Belge (ZNo/FişNo)";
            this.radioEkuTekBelge.UseVisualStyleBackColor = true;
            this.radioEkuTekBelge.CheckedChanged += new System.EventHandler(this.RadioZRaporuCheckedChanged);
            // 
            // radioEkuDetay
            // 
            this.radioEkuDetay.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.radioEkuDetay.ForeColor = System.Drawing.Color.SeaGreen;
            this.radioEkuDetay.Location = new System.Drawing.Point(6, 216);
            this.radioEkuDetay.Name = "radioEkuDetay";
            this.radioEkuDetay.Size = new System.Drawing.Size(231, 19);
            this.radioEkuDetay.TabIndex = 10;
            this.radioEkuDetay.TabStop = true;
            this.radioEkuDetay.Tag = "10";
            this.radioEkuDetay.Text = "Ekü Detay Raporu";
            this.radioEkuDetay.UseVisualStyleBackColor = true;
            this.radioEkuDetay.CheckedChanged += new System.EventHandler(this.RadioZRaporuCheckedChanged);
            // 
            // radioZCopy
            // 
            this.radioZCopy.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.radioZCopy.ForeColor = System.Drawing.Color.Purple;
            this.radioZCopy.Location = new System.Drawing.Point(6, 193);
            this.radioZCopy.Name = "radioZCopy";
            this.radioZCopy.Size = new System.Drawing.Size(231, 19);
            this.radioZCopy.TabIndex = 8;
            this.radioZCopy.TabStop = true;
            this.radioZCopy.Tag = "9";
            this.radioZCopy.Text = "Z Rapor Kopyası";
            this.radioZCopy.UseVisualStyleBackColor = true;
            this.radioZCopy.CheckedChanged += new System.EventHandler(this.RadioZRaporuCheckedChanged);
            // 
            // radioGunSonu
            // 
            this.radioGunSonu.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.radioGunSonu.ForeColor = System.Drawing.Color.RoyalBlue;
            this.radioGunSonu.Location = new System.Drawing.Point(6, 170);
            this.radioGunSonu.Name = "radioGunSonu";
            this.radioGunSonu.Size = new System.Drawing.Size(231, 19);
            this.radioGunSonu.TabIndex = 7;
            this.radioGunSonu.TabStop = true;
            this.radioGunSonu.Tag = "8";
            this.radioGunSonu.Text = "Gün Sonu Raporu";
            this.radioGunSonu.UseVisualStyleBackColor = true;
            this.radioGunSonu.CheckedChanged += new System.EventHandler(this.RadioZRaporuCheckedChanged);
            // 
            // radioFisToplami
            // 
            this.radioFisToplami.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.radioFisToplami.ForeColor = System.Drawing.Color.RoyalBlue;
            this.radioFisToplami.Location = new System.Drawing.Point(6, 147);
            this.radioFisToplami.Name = "radioFisToplami";
            this.radioFisToplami.Size = new System.Drawing.Size(231, 19);
            this.radioFisToplami.TabIndex = 6;
            this.radioFisToplami.TabStop = true;
            this.radioFisToplami.Tag = "7";
            this.radioFisToplami.Text = "Fiş Toplamları Raporu Al";
            this.radioFisToplami.UseVisualStyleBackColor = true;
            this.radioFisToplami.CheckedChanged += new System.EventHandler(this.RadioZRaporuCheckedChanged);
            // 
            // radioSistemBilgisi
            // 
            this.radioSistemBilgisi.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.radioSistemBilgisi.ForeColor = System.Drawing.Color.RoyalBlue;
            this.radioSistemBilgisi.Location = new System.Drawing.Point(6, 124);
            this.radioSistemBilgisi.Name = "radioSistemBilgisi";
            this.radioSistemBilgisi.Size = new System.Drawing.Size(232, 19);
            this.radioSistemBilgisi.TabIndex = 5;
            this.radioSistemBilgisi.TabStop = true;
            this.radioSistemBilgisi.Tag = "6";
            this.radioSistemBilgisi.Text = "Sistem Bilgisi Raporu Al";
            this.radioSistemBilgisi.UseVisualStyleBackColor = true;
            this.radioSistemBilgisi.CheckedChanged += new System.EventHandler(this.RadioZRaporuCheckedChanged);
            // 
            // radioXPluNo
            // 
            this.radioXPluNo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.radioXPluNo.ForeColor = System.Drawing.Color.MediumOrchid;
            this.radioXPluNo.Location = new System.Drawing.Point(6, 101);
            this.radioXPluNo.Name = "radioXPluNo";
            this.radioXPluNo.Size = new System.Drawing.Size(232, 19);
            this.radioXPluNo.TabIndex = 4;
            this.radioXPluNo.TabStop = true;
            this.radioXPluNo.Tag = "5";
            this.radioXPluNo.Text = "X Plu Raporu (İki Plu No Arası)";
            this.radioXPluNo.UseVisualStyleBackColor = true;
            this.radioXPluNo.CheckedChanged += new System.EventHandler(this.RadioZRaporuCheckedChanged);
            // 
            // radioXRaporu
            // 
            this.radioXRaporu.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.radioXRaporu.ForeColor = System.Drawing.Color.MediumOrchid;
            this.radioXRaporu.Location = new System.Drawing.Point(6, 78);
            this.radioXRaporu.Name = "radioXRaporu";
            this.radioXRaporu.Size = new System.Drawing.Size(232, 19);
            this.radioXRaporu.TabIndex = 3;
            this.radioXRaporu.TabStop = true;
            this.radioXRaporu.Tag = "4";
            this.radioXRaporu.Text = "X Raporu";
            this.radioXRaporu.UseVisualStyleBackColor = true;
            this.radioXRaporu.CheckedChanged += new System.EventHandler(this.RadioZRaporuCheckedChanged);
            // 
            // radioZMaliZNo
            // 
            this.radioZMaliZNo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.radioZMaliZNo.ForeColor = System.Drawing.Color.PaleVioletRed;
            this.radioZMaliZNo.Location = new System.Drawing.Point(6, 55);
            this.radioZMaliZNo.Name = "radioZMaliZNo";
            this.radioZMaliZNo.Size = new System.Drawing.Size(231, 19);
            this.radioZMaliZNo.TabIndex = 2;
            this.radioZMaliZNo.TabStop = true;
            this.radioZMaliZNo.Tag = "3";
            this.radioZMaliZNo.Text = "Mali Hafıza Z Raporu (İki Z No Arası)";
            this.radioZMaliZNo.UseVisualStyleBackColor = true;
            this.radioZMaliZNo.CheckedChanged += new System.EventHandler(this.RadioZRaporuCheckedChanged);
            // 
            // radioZMaliTarih
            // 
            this.radioZMaliTarih.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.radioZMaliTarih.ForeColor = System.Drawing.Color.PaleVioletRed;
            this.radioZMaliTarih.Location = new System.Drawing.Point(6, 32);
            this.radioZMaliTarih.Name = "radioZMaliTarih";
            this.radioZMaliTarih.Size = new System.Drawing.Size(232, 19);
            this.radioZMaliTarih.TabIndex = 1;
            this.radioZMaliTarih.TabStop = true;
            this.radioZMaliTarih.Tag = "2";
            this.radioZMaliTarih.Text = "Mali Hafıza Z Raporu (İki Tarih Arası)";
            this.radioZMaliTarih.UseVisualStyleBackColor = true;
            this.radioZMaliTarih.CheckedChanged += new System.EventHandler(this.RadioZRaporuCheckedChanged);
            // 
            // radioZRaporu
            // 
            this.radioZRaporu.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.radioZRaporu.ForeColor = System.Drawing.Color.PaleVioletRed;
            this.radioZRaporu.Location = new System.Drawing.Point(6, 9);
            this.radioZRaporu.Name = "radioZRaporu";
            this.radioZRaporu.Size = new System.Drawing.Size(231, 19);
            this.radioZRaporu.TabIndex = 0;
            this.radioZRaporu.TabStop = true;
            this.radioZRaporu.Tag = "1";
            this.radioZRaporu.Text = "Z Raporu";
            this.radioZRaporu.UseVisualStyleBackColor = true;
            this.radioZRaporu.CheckedChanged += new System.EventHandler(this.RadioZRaporuCheckedChanged);
            // 
            // tabOKCIslemleri
            // 
            this.tabOKCIslemleri.Controls.Add(this.groupBox1);
            this.tabOKCIslemleri.Location = new System.Drawing.Point(4, 22);
            this.tabOKCIslemleri.Name = "tabOKCIslemleri";
            this.tabOKCIslemleri.Padding = new System.Windows.Forms.Padding(3);
            this.tabOKCIslemleri.Size = new System.Drawing.Size(491, 450);
            this.tabOKCIslemleri.TabIndex = 5;
            this.tabOKCIslemleri.Text = "ÖKC İşlemleri";
            this.tabOKCIslemleri.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.labelKasa);
            this.groupBox1.Controls.Add(this.numGCTutari);
            this.groupBox1.Controls.Add(this.btnNakitGirisCikis);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(485, 109);
            this.groupBox1.TabIndex = 93;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Nakit Giriş-Çıkış İşlemleri";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioNakitCikis);
            this.groupBox2.Controls.Add(this.radioNakitGiris);
            this.groupBox2.Location = new System.Drawing.Point(234, 15);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(241, 45);
            this.groupBox2.TabIndex = 39;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Kasa Nakit İşlemleri";
            // 
            // radioNakitCikis
            // 
            this.radioNakitCikis.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.radioNakitCikis.ForeColor = System.Drawing.Color.PaleVioletRed;
            this.radioNakitCikis.Location = new System.Drawing.Point(138, 17);
            this.radioNakitCikis.Name = "radioNakitCikis";
            this.radioNakitCikis.Size = new System.Drawing.Size(90, 20);
            this.radioNakitCikis.TabIndex = 2;
            this.radioNakitCikis.TabStop = true;
            this.radioNakitCikis.Tag = "2";
            this.radioNakitCikis.Text = "Nakit Çıkış";
            this.radioNakitCikis.UseVisualStyleBackColor = true;
            this.radioNakitCikis.CheckedChanged += new System.EventHandler(this.RadioNakitGirisCheckedChanged);
            // 
            // radioNakitGiris
            // 
            this.radioNakitGiris.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.radioNakitGiris.ForeColor = System.Drawing.Color.PaleVioletRed;
            this.radioNakitGiris.Location = new System.Drawing.Point(14, 17);
            this.radioNakitGiris.Name = "radioNakitGiris";
            this.radioNakitGiris.Size = new System.Drawing.Size(90, 20);
            this.radioNakitGiris.TabIndex = 1;
            this.radioNakitGiris.TabStop = true;
            this.radioNakitGiris.Tag = "1";
            this.radioNakitGiris.Text = "Nakit Giriş";
            this.radioNakitGiris.UseVisualStyleBackColor = true;
            this.radioNakitGiris.CheckedChanged += new System.EventHandler(this.RadioNakitGirisCheckedChanged);
            // 
            // labelKasa
            // 
            this.labelKasa.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelKasa.Location = new System.Drawing.Point(11, 29);
            this.labelKasa.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelKasa.Name = "labelKasa";
            this.labelKasa.Size = new System.Drawing.Size(69, 22);
            this.labelKasa.TabIndex = 37;
            this.labelKasa.Text = "Tutar";
            this.labelKasa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numGCTutari
            // 
            this.numGCTutari.CausesValidation = false;
            this.numGCTutari.DecimalPlaces = 2;
            this.numGCTutari.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.numGCTutari.Location = new System.Drawing.Point(81, 27);
            this.numGCTutari.Margin = new System.Windows.Forms.Padding(2);
            this.numGCTutari.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numGCTutari.Name = "numGCTutari";
            this.numGCTutari.Size = new System.Drawing.Size(131, 26);
            this.numGCTutari.TabIndex = 36;
            this.numGCTutari.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnNakitGirisCikis
            // 
            this.btnNakitGirisCikis.Location = new System.Drawing.Point(111, 68);
            this.btnNakitGirisCikis.Name = "btnNakitGirisCikis";
            this.btnNakitGirisCikis.Size = new System.Drawing.Size(236, 33);
            this.btnNakitGirisCikis.TabIndex = 35;
            this.btnNakitGirisCikis.Text = "Nakit Giriş İşlemi";
            this.btnNakitGirisCikis.UseVisualStyleBackColor = true;
            this.btnNakitGirisCikis.Click += new System.EventHandler(this.BtnNakitGirisClick);
            // 
            // panelAyrac3
            // 
            this.panelAyrac3.BackColor = System.Drawing.Color.Peru;
            this.panelAyrac3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelAyrac3.Location = new System.Drawing.Point(0, 516);
            this.panelAyrac3.Name = "panelAyrac3";
            this.panelAyrac3.Size = new System.Drawing.Size(499, 3);
            this.panelAyrac3.TabIndex = 30;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(499, 587);
            this.Controls.Add(this.panelAyrac3);
            this.Controls.Add(this.panelLog);
            this.Controls.Add(this.panelAyrac);
            this.Controls.Add(this.panelAciklama);
            this.Controls.Add(this.panelButton);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SELNETEC Hugin FT202/VX675/FP300/T300 Servis";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainFormLoad);
            this.Shown += new System.EventHandler(this.MainFormShown);
            this.contextMenuSatis.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panelButton.ResumeLayout(false);
            this.panelAciklama.ResumeLayout(false);
            this.panelLog.ResumeLayout(false);
            this.tabControlAna.ResumeLayout(false);
            this.tabPageLog.ResumeLayout(false);
            this.tabPageDiger.ResumeLayout(false);
            this.groupEFTPosIade.ResumeLayout(false);
            this.groupEFTPosIade.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrIadeTutari)).EndInit();
            this.groupOdemeKoduKontrol.ResumeLayout(false);
            this.groupOdemeKoduKontrol.PerformLayout();
            this.groupOdemeIptal.ResumeLayout(false);
            this.panelEFTIptal.ResumeLayout(false);
            this.panelEFTIptal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrVoidPayIndex)).EndInit();
            this.groupKasiyerGirisi.ResumeLayout(false);
            this.groupKasiyerGirisi.PerformLayout();
            this.tabRaporKasiyer.ResumeLayout(false);
            this.grpPrintArea.ResumeLayout(false);
            this.grpPrintArea.PerformLayout();
            this.groupParametreler.ResumeLayout(false);
            this.groupParametreler.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RaporINT1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RaporINT2)).EndInit();
            this.panelRadioRaporlar.ResumeLayout(false);
            this.tabOKCIslemleri.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numGCTutari)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
