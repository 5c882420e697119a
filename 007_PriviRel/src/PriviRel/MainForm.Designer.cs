using System.Windows.Forms;

namespace PriviRel
{
    partial class MainForm
    {
        /// <summary>
        /// Designer değişkeni.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Kullanılan tüm kaynakları temizleyin.
        /// </summary>
        /// <param name="disposing">yönetilen kaynaklar dispose edilmeliyse doğru; aksi halde yanlış.</param>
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Tasarımcı desteği için gerekli metot - bu metodun 
        /// içeriğini kod düzenleyici ile değiştirmeyin.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.notifyIconSatis = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuSatis = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextFormGoster = new System.Windows.Forms.ToolStripMenuItem();
            this.contextFormKapat = new System.Windows.Forms.ToolStripMenuItem();
            this.timerSatis = new System.Windows.Forms.Timer(this.components);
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
            this.btnSatisTamamlaIptal = new System.Windows.Forms.Button();
            this.groupKasiyerGirisi = new System.Windows.Forms.GroupBox();
            this.editYoneticiSifresi = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboKasiyerID = new System.Windows.Forms.ComboBox();
            this.editKasiyerSifresi = new System.Windows.Forms.TextBox();
            this.BtnKasiyerGirisi = new System.Windows.Forms.Button();
            this.LabelKasiyerSifresi = new System.Windows.Forms.Label();
            this.LabelKasiyerID = new System.Windows.Forms.Label();
            this.btnRaporAl = new System.Windows.Forms.Button();
            this.groupParaMetreler = new System.Windows.Forms.GroupBox();
            this.numStartTarihi = new System.Windows.Forms.DateTimePicker();
            this.numFinishTarihi = new System.Windows.Forms.DateTimePicker();
            this.checkRaporYazdir = new System.Windows.Forms.CheckBox();
            this.numStartNo = new System.Windows.Forms.NumericUpDown();
            this.LabelFinish = new System.Windows.Forms.Label();
            this.numFinishNo = new System.Windows.Forms.NumericUpDown();
            this.LabelStart = new System.Windows.Forms.Label();
            this.panelRadioRaporlar = new System.Windows.Forms.Panel();
            this.radioXRaporPluNo = new System.Windows.Forms.RadioButton();
            this.radioZRaporPluNo = new System.Windows.Forms.RadioButton();
            this.radioXRaporu = new System.Windows.Forms.RadioButton();
            this.radioZRaporTarih = new System.Windows.Forms.RadioButton();
            this.radioZRaporu = new System.Windows.Forms.RadioButton();
            this.timerSatisModu = new System.Windows.Forms.Timer(this.components);
            this.contextMenuSatis.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControlAna.SuspendLayout();
            this.tabPageLog.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.tabDigerIslem.SuspendLayout();
            this.groupKasiyerGirisi.SuspendLayout();
            this.groupParaMetreler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFinishNo)).BeginInit();
            this.panelRadioRaporlar.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIconSatis
            // 
            this.notifyIconSatis.ContextMenuStrip = this.contextMenuSatis;
            this.notifyIconSatis.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIconSatis.Icon")));
            this.notifyIconSatis.Text = "SELNETEC Olivetti Verifone VX680 Servis";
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
            // labelAciklama
            // 
            this.labelAciklama.BackColor = System.Drawing.Color.White;
            this.labelAciklama.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelAciklama.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelAciklama.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelAciklama.Location = new System.Drawing.Point(0, 0);
            this.labelAciklama.Name = "labelAciklama";
            this.labelAciklama.Size = new System.Drawing.Size(434, 40);
            this.labelAciklama.TabIndex = 38;
            this.labelAciklama.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelAyrac1
            // 
            this.panelAyrac1.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.panelAyrac1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAyrac1.Location = new System.Drawing.Point(0, 40);
            this.panelAyrac1.Name = "panelAyrac1";
            this.panelAyrac1.Size = new System.Drawing.Size(434, 3);
            this.panelAyrac1.TabIndex = 40;
            // 
            // statusStrip1
            // 
            this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel0,
            this.StatusLabel1,
            this.StatusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 563);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(434, 23);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 42;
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
            this.tabControlAna.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlAna.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.tabControlAna.Location = new System.Drawing.Point(0, 43);
            this.tabControlAna.Name = "tabControlAna";
            this.tabControlAna.SelectedIndex = 0;
            this.tabControlAna.Size = new System.Drawing.Size(434, 520);
            this.tabControlAna.TabIndex = 43;
            // 
            // tabPageLog
            // 
            this.tabPageLog.Controls.Add(this.textboxLog);
            this.tabPageLog.Controls.Add(this.panelAyrac2);
            this.tabPageLog.Controls.Add(this.panelButton);
            this.tabPageLog.Location = new System.Drawing.Point(4, 22);
            this.tabPageLog.Name = "tabPageLog";
            this.tabPageLog.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLog.Size = new System.Drawing.Size(426, 494);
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
            this.textboxLog.Size = new System.Drawing.Size(420, 445);
            this.textboxLog.TabIndex = 38;
            this.textboxLog.Text = "";
            // 
            // panelAyrac2
            // 
            this.panelAyrac2.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.panelAyrac2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelAyrac2.Location = new System.Drawing.Point(3, 448);
            this.panelAyrac2.Margin = new System.Windows.Forms.Padding(0);
            this.panelAyrac2.Name = "panelAyrac2";
            this.panelAyrac2.Size = new System.Drawing.Size(420, 3);
            this.panelAyrac2.TabIndex = 37;
            // 
            // panelButton
            // 
            this.panelButton.Controls.Add(this.btnAyarlariGuncelle);
            this.panelButton.Controls.Add(this.BtnTemizle);
            this.panelButton.Controls.Add(this.btnGizle);
            this.panelButton.Controls.Add(this.btnKapat);
            this.panelButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButton.Location = new System.Drawing.Point(3, 451);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(420, 40);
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
            this.btnAyarlariGuncelle.Size = new System.Drawing.Size(185, 40);
            this.btnAyarlariGuncelle.TabIndex = 26;
            this.btnAyarlariGuncelle.Text = "Yeniden Bağlantı Yap";
            this.btnAyarlariGuncelle.UseVisualStyleBackColor = true;
            this.btnAyarlariGuncelle.Click += new System.EventHandler(this.BtnAyarlariGuncelleClick);
            // 
            // BtnTemizle
            // 
            this.BtnTemizle.Dock = System.Windows.Forms.DockStyle.Right;
            this.BtnTemizle.Location = new System.Drawing.Point(265, 0);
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
            this.btnGizle.Location = new System.Drawing.Point(340, 0);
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
            this.tabDigerIslem.Controls.Add(this.btnSatisTamamlaIptal);
            this.tabDigerIslem.Controls.Add(this.groupKasiyerGirisi);
            this.tabDigerIslem.Controls.Add(this.btnRaporAl);
            this.tabDigerIslem.Controls.Add(this.groupParaMetreler);
            this.tabDigerIslem.Controls.Add(this.panelRadioRaporlar);
            this.tabDigerIslem.Location = new System.Drawing.Point(4, 22);
            this.tabDigerIslem.Name = "tabDigerIslem";
            this.tabDigerIslem.Padding = new System.Windows.Forms.Padding(3);
            this.tabDigerIslem.Size = new System.Drawing.Size(426, 494);
            this.tabDigerIslem.TabIndex = 2;
            this.tabDigerIslem.Text = "Diğer İşlemler";
            this.tabDigerIslem.UseVisualStyleBackColor = true;
            // 
            // btnSatisTamamlaIptal
            // 
            this.btnSatisTamamlaIptal.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnSatisTamamlaIptal.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnSatisTamamlaIptal.Location = new System.Drawing.Point(25, 401);
            this.btnSatisTamamlaIptal.Name = "btnSatisTamamlaIptal";
            this.btnSatisTamamlaIptal.Size = new System.Drawing.Size(375, 40);
            this.btnSatisTamamlaIptal.TabIndex = 51;
            this.btnSatisTamamlaIptal.Text = "Kontrollü Satış Tamamlama/İptal İşlemi";
            this.btnSatisTamamlaIptal.UseVisualStyleBackColor = true;
            this.btnSatisTamamlaIptal.Click += new System.EventHandler(this.BtnSatisTamamlaIptalClick);
            // 
            // groupKasiyerGirisi
            // 
            this.groupKasiyerGirisi.Controls.Add(this.editYoneticiSifresi);
            this.groupKasiyerGirisi.Controls.Add(this.label1);
            this.groupKasiyerGirisi.Controls.Add(this.comboKasiyerID);
            this.groupKasiyerGirisi.Controls.Add(this.editKasiyerSifresi);
            this.groupKasiyerGirisi.Controls.Add(this.BtnKasiyerGirisi);
            this.groupKasiyerGirisi.Controls.Add(this.LabelKasiyerSifresi);
            this.groupKasiyerGirisi.Controls.Add(this.LabelKasiyerID);
            this.groupKasiyerGirisi.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.groupKasiyerGirisi.Location = new System.Drawing.Point(9, 220);
            this.groupKasiyerGirisi.Name = "groupKasiyerGirisi";
            this.groupKasiyerGirisi.Size = new System.Drawing.Size(407, 102);
            this.groupKasiyerGirisi.TabIndex = 50;
            this.groupKasiyerGirisi.TabStop = false;
            this.groupKasiyerGirisi.Text = "Satış Modu/Kasiyer Giriş İşlemi";
            // 
            // editYoneticiSifresi
            // 
            this.editYoneticiSifresi.Location = new System.Drawing.Point(107, 71);
            this.editYoneticiSifresi.MaxLength = 4;
            this.editYoneticiSifresi.Name = "editYoneticiSifresi";
            this.editYoneticiSifresi.Size = new System.Drawing.Size(139, 21);
            this.editYoneticiSifresi.TabIndex = 87;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new System.Drawing.Point(8, 71);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 19);
            this.label1.TabIndex = 86;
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
            this.comboKasiyerID.Location = new System.Drawing.Point(107, 21);
            this.comboKasiyerID.Name = "comboKasiyerID";
            this.comboKasiyerID.Size = new System.Drawing.Size(139, 21);
            this.comboKasiyerID.TabIndex = 85;
            // 
            // editKasiyerSifresi
            // 
            this.editKasiyerSifresi.Location = new System.Drawing.Point(107, 46);
            this.editKasiyerSifresi.MaxLength = 4;
            this.editKasiyerSifresi.Name = "editKasiyerSifresi";
            this.editKasiyerSifresi.Size = new System.Drawing.Size(139, 21);
            this.editKasiyerSifresi.TabIndex = 84;
            // 
            // BtnKasiyerGirisi
            // 
            this.BtnKasiyerGirisi.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.BtnKasiyerGirisi.ForeColor = System.Drawing.Color.DarkGreen;
            this.BtnKasiyerGirisi.Location = new System.Drawing.Point(260, 41);
            this.BtnKasiyerGirisi.Name = "BtnKasiyerGirisi";
            this.BtnKasiyerGirisi.Size = new System.Drawing.Size(136, 31);
            this.BtnKasiyerGirisi.TabIndex = 31;
            this.BtnKasiyerGirisi.Text = "Kasiyer Girişi Yap";
            this.BtnKasiyerGirisi.UseVisualStyleBackColor = true;
            this.BtnKasiyerGirisi.Click += new System.EventHandler(this.BtnKasiyerGirisiClick);
            // 
            // LabelKasiyerSifresi
            // 
            this.LabelKasiyerSifresi.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.LabelKasiyerSifresi.Location = new System.Drawing.Point(8, 46);
            this.LabelKasiyerSifresi.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelKasiyerSifresi.Name = "LabelKasiyerSifresi";
            this.LabelKasiyerSifresi.Size = new System.Drawing.Size(96, 19);
            this.LabelKasiyerSifresi.TabIndex = 28;
            this.LabelKasiyerSifresi.Text = "Kasiyer Şifresi";
            this.LabelKasiyerSifresi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelKasiyerID
            // 
            this.LabelKasiyerID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.LabelKasiyerID.Location = new System.Drawing.Point(8, 22);
            this.LabelKasiyerID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelKasiyerID.Name = "LabelKasiyerID";
            this.LabelKasiyerID.Size = new System.Drawing.Size(96, 19);
            this.LabelKasiyerID.TabIndex = 26;
            this.LabelKasiyerID.Text = "Kasiyer ID";
            this.LabelKasiyerID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnRaporAl
            // 
            this.btnRaporAl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRaporAl.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnRaporAl.ForeColor = System.Drawing.Color.Crimson;
            this.btnRaporAl.Location = new System.Drawing.Point(25, 159);
            this.btnRaporAl.Name = "btnRaporAl";
            this.btnRaporAl.Size = new System.Drawing.Size(375, 40);
            this.btnRaporAl.TabIndex = 4;
            this.btnRaporAl.Text = "Rapor Alma İsteği Gönder";
            this.btnRaporAl.UseVisualStyleBackColor = true;
            this.btnRaporAl.Click += new System.EventHandler(this.BtnRaporAlClick);
            // 
            // groupParaMetreler
            // 
            this.groupParaMetreler.Controls.Add(this.numStartTarihi);
            this.groupParaMetreler.Controls.Add(this.numFinishTarihi);
            this.groupParaMetreler.Controls.Add(this.checkRaporYazdir);
            this.groupParaMetreler.Controls.Add(this.numStartNo);
            this.groupParaMetreler.Controls.Add(this.LabelFinish);
            this.groupParaMetreler.Controls.Add(this.numFinishNo);
            this.groupParaMetreler.Controls.Add(this.LabelStart);
            this.groupParaMetreler.Location = new System.Drawing.Point(208, 10);
            this.groupParaMetreler.Name = "groupParaMetreler";
            this.groupParaMetreler.Size = new System.Drawing.Size(208, 127);
            this.groupParaMetreler.TabIndex = 3;
            this.groupParaMetreler.TabStop = false;
            this.groupParaMetreler.Text = "Rapor Parametreleri";
            // 
            // numStartTarihi
            // 
            this.numStartTarihi.CustomFormat = "dd-MM-yyyy";
            this.numStartTarihi.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.numStartTarihi.Location = new System.Drawing.Point(164, 35);
            this.numStartTarihi.Margin = new System.Windows.Forms.Padding(2);
            this.numStartTarihi.Name = "numStartTarihi";
            this.numStartTarihi.Size = new System.Drawing.Size(185, 21);
            this.numStartTarihi.TabIndex = 38;
            // 
            // numFinishTarihi
            // 
            this.numFinishTarihi.CustomFormat = "dd-MM-yyyy";
            this.numFinishTarihi.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.numFinishTarihi.Location = new System.Drawing.Point(164, 78);
            this.numFinishTarihi.Margin = new System.Windows.Forms.Padding(2);
            this.numFinishTarihi.Name = "numFinishTarihi";
            this.numFinishTarihi.Size = new System.Drawing.Size(185, 21);
            this.numFinishTarihi.TabIndex = 39;
            // 
            // checkRaporYazdir
            // 
            this.checkRaporYazdir.AutoSize = true;
            this.checkRaporYazdir.Checked = true;
            this.checkRaporYazdir.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkRaporYazdir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkRaporYazdir.Location = new System.Drawing.Point(10, 104);
            this.checkRaporYazdir.Name = "checkRaporYazdir";
            this.checkRaporYazdir.Size = new System.Drawing.Size(95, 17);
            this.checkRaporYazdir.TabIndex = 40;
            this.checkRaporYazdir.Text = "Rapor Yazdır";
            this.checkRaporYazdir.UseVisualStyleBackColor = true;
            // 
            // numStartNo
            // 
            this.numStartNo.Location = new System.Drawing.Point(10, 35);
            this.numStartNo.Margin = new System.Windows.Forms.Padding(2);
            this.numStartNo.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.numStartNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numStartNo.Name = "numStartNo";
            this.numStartNo.Size = new System.Drawing.Size(150, 21);
            this.numStartNo.TabIndex = 34;
            this.numStartNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numStartNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LabelFinish
            // 
            this.LabelFinish.Location = new System.Drawing.Point(10, 60);
            this.LabelFinish.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelFinish.Name = "LabelFinish";
            this.LabelFinish.Size = new System.Drawing.Size(150, 16);
            this.LabelFinish.TabIndex = 33;
            this.LabelFinish.Text = "Bitiş Plu No";
            this.LabelFinish.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numFinishNo
            // 
            this.numFinishNo.Location = new System.Drawing.Point(10, 78);
            this.numFinishNo.Margin = new System.Windows.Forms.Padding(2);
            this.numFinishNo.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.numFinishNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFinishNo.Name = "numFinishNo";
            this.numFinishNo.Size = new System.Drawing.Size(150, 21);
            this.numFinishNo.TabIndex = 32;
            this.numFinishNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numFinishNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LabelStart
            // 
            this.LabelStart.Location = new System.Drawing.Point(10, 17);
            this.LabelStart.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelStart.Name = "LabelStart";
            this.LabelStart.Size = new System.Drawing.Size(150, 16);
            this.LabelStart.TabIndex = 31;
            this.LabelStart.Text = "Başlangıç Plu No";
            this.LabelStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelRadioRaporlar
            // 
            this.panelRadioRaporlar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRadioRaporlar.Controls.Add(this.radioXRaporPluNo);
            this.panelRadioRaporlar.Controls.Add(this.radioZRaporPluNo);
            this.panelRadioRaporlar.Controls.Add(this.radioXRaporu);
            this.panelRadioRaporlar.Controls.Add(this.radioZRaporTarih);
            this.panelRadioRaporlar.Controls.Add(this.radioZRaporu);
            this.panelRadioRaporlar.Location = new System.Drawing.Point(5, 17);
            this.panelRadioRaporlar.Name = "panelRadioRaporlar";
            this.panelRadioRaporlar.Size = new System.Drawing.Size(192, 120);
            this.panelRadioRaporlar.TabIndex = 2;
            // 
            // radioXRaporPluNo
            // 
            this.radioXRaporPluNo.Enabled = false;
            this.radioXRaporPluNo.ForeColor = System.Drawing.Color.MediumBlue;
            this.radioXRaporPluNo.Location = new System.Drawing.Point(143, 26);
            this.radioXRaporPluNo.Name = "radioXRaporPluNo";
            this.radioXRaporPluNo.Size = new System.Drawing.Size(33, 16);
            this.radioXRaporPluNo.TabIndex = 4;
            this.radioXRaporPluNo.TabStop = true;
            this.radioXRaporPluNo.Text = "X Raporu (İki Plu Arası)";
            this.radioXRaporPluNo.UseVisualStyleBackColor = true;
            this.radioXRaporPluNo.Visible = false;
            this.radioXRaporPluNo.CheckedChanged += new System.EventHandler(this.RadioZRaporuCheckedChanged);
            // 
            // radioZRaporPluNo
            // 
            this.radioZRaporPluNo.Enabled = false;
            this.radioZRaporPluNo.ForeColor = System.Drawing.Color.MediumBlue;
            this.radioZRaporPluNo.Location = new System.Drawing.Point(92, 26);
            this.radioZRaporPluNo.Name = "radioZRaporPluNo";
            this.radioZRaporPluNo.Size = new System.Drawing.Size(45, 16);
            this.radioZRaporPluNo.TabIndex = 4;
            this.radioZRaporPluNo.TabStop = true;
            this.radioZRaporPluNo.Text = "Z Raporu (İki Plu Arası)";
            this.radioZRaporPluNo.UseVisualStyleBackColor = true;
            this.radioZRaporPluNo.Visible = false;
            // 
            // radioXRaporu
            // 
            this.radioXRaporu.ForeColor = System.Drawing.Color.MediumBlue;
            this.radioXRaporu.Location = new System.Drawing.Point(7, 87);
            this.radioXRaporu.Name = "radioXRaporu";
            this.radioXRaporu.Size = new System.Drawing.Size(180, 24);
            this.radioXRaporu.TabIndex = 3;
            this.radioXRaporu.TabStop = true;
            this.radioXRaporu.Text = "X Raporu";
            this.radioXRaporu.UseVisualStyleBackColor = true;
            this.radioXRaporu.CheckedChanged += new System.EventHandler(this.RadioZRaporuCheckedChanged);
            // 
            // radioZRaporTarih
            // 
            this.radioZRaporTarih.ForeColor = System.Drawing.Color.MediumBlue;
            this.radioZRaporTarih.Location = new System.Drawing.Point(7, 46);
            this.radioZRaporTarih.Name = "radioZRaporTarih";
            this.radioZRaporTarih.Size = new System.Drawing.Size(180, 24);
            this.radioZRaporTarih.TabIndex = 1;
            this.radioZRaporTarih.TabStop = true;
            this.radioZRaporTarih.Text = "Z Raporu (İki Tarih Arası)";
            this.radioZRaporTarih.UseVisualStyleBackColor = true;
            this.radioZRaporTarih.CheckedChanged += new System.EventHandler(this.RadioZRaporuCheckedChanged);
            // 
            // radioZRaporu
            // 
            this.radioZRaporu.ForeColor = System.Drawing.Color.MediumBlue;
            this.radioZRaporu.Location = new System.Drawing.Point(7, 5);
            this.radioZRaporu.Name = "radioZRaporu";
            this.radioZRaporu.Size = new System.Drawing.Size(180, 24);
            this.radioZRaporu.TabIndex = 0;
            this.radioZRaporu.TabStop = true;
            this.radioZRaporu.Text = "Z Raporu";
            this.radioZRaporu.UseVisualStyleBackColor = true;
            this.radioZRaporu.CheckedChanged += new System.EventHandler(this.RadioZRaporuCheckedChanged);
            // 
            // timerSatisModu
            // 
            this.timerSatisModu.Interval = 2000;
            this.timerSatisModu.Tick += new System.EventHandler(this.TimerSatisModuTick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(434, 586);
            this.Controls.Add(this.tabControlAna);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panelAyrac1);
            this.Controls.Add(this.labelAciklama);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SELNETEC Melnetro ÖKC Servis";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormFormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainFormFormClosed);
            this.Load += new System.EventHandler(this.MainFormLoad);
            this.Shown += new System.EventHandler(this.MainFormShown);
            this.contextMenuSatis.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControlAna.ResumeLayout(false);
            this.tabPageLog.ResumeLayout(false);
            this.panelButton.ResumeLayout(false);
            this.tabDigerIslem.ResumeLayout(false);
            this.groupKasiyerGirisi.ResumeLayout(false);
            this.groupKasiyerGirisi.PerformLayout();
            this.groupParaMetreler.ResumeLayout(false);
            this.groupParaMetreler.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFinishNo)).EndInit();
            this.panelRadioRaporlar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public Timer timerSatis;
        private NotifyIcon notifyIconSatis;
        private ContextMenuStrip contextMenuSatis;
        private ToolStripMenuItem contextFormGoster;
        private ToolStripMenuItem contextFormKapat;
        public Label labelAciklama;
        private Panel panelAyrac1;
        private TabControl tabControlAna;
        private TabPage tabPageLog;
        private TabPage tabDigerIslem;
        private Button btnKapat;
        private Button btnGizle;
        private Panel panelButton;
        private Button btnAyarlariGuncelle;
        private Button BtnTemizle;
        public RichTextBox textboxLog;
        private Panel panelAyrac2;
        private Label LabelKasiyerID;
        private Label LabelKasiyerSifresi;
        private GroupBox groupKasiyerGirisi;
        private Button BtnKasiyerGirisi;
        private Button btnRaporAl;
        private GroupBox groupParaMetreler;
        private CheckBox checkRaporYazdir;
        private NumericUpDown numStartNo;
        private Label LabelFinish;
        private NumericUpDown numFinishNo;
        private Label LabelStart;
        private Panel panelRadioRaporlar;
        private RadioButton radioXRaporu;
        private RadioButton radioZRaporTarih;
        private RadioButton radioZRaporu;
        private ComboBox comboKasiyerID;
        private TextBox editKasiyerSifresi;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel StatusLabel0;
        private ToolStripStatusLabel StatusLabel1;
        private ToolStripStatusLabel StatusLabel2;
        private DateTimePicker numFinishTarihi;
        private DateTimePicker numStartTarihi;
        private RadioButton radioZRaporPluNo;
        private TextBox editYoneticiSifresi;
        private Label label1;
        private Button btnSatisTamamlaIptal;
        public Timer timerSatisModu;
        private RadioButton radioXRaporPluNo;
    }
}
