namespace RalteBex
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.StatusLabel0 = new System.Windows.Forms.ToolStripStatusLabel();
			this.StatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.StatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.StatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.notifyIconSatis = new System.Windows.Forms.NotifyIcon(this.components);
			this.contextMenuSatis = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextFormGoster = new System.Windows.Forms.ToolStripMenuItem();
			this.contextFormKapat = new System.Windows.Forms.ToolStripMenuItem();
			this.timerSatis = new System.Windows.Forms.Timer(this.components);
			this.m_listBatchCommand = new System.Windows.Forms.ListView();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.Result = new System.Windows.Forms.ColumnHeader();
			this.panelUst = new System.Windows.Forms.Panel();
			this.labelAciklama = new System.Windows.Forms.Label();
			this.tabControlAna = new System.Windows.Forms.TabControl();
			this.tabPageLog = new System.Windows.Forms.TabPage();
			this.textboxLog = new System.Windows.Forms.RichTextBox();
			this.panelTutarBilgileri = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label7 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.LabelFisToplami = new System.Windows.Forms.Label();
			this.LabelOdemeToplami = new System.Windows.Forms.Label();
			this.LabelKalanTutar = new System.Windows.Forms.Label();
			this.panelButton = new System.Windows.Forms.Panel();
			this.btnCihazEslesmeYap = new System.Windows.Forms.Button();
			this.btnGizle = new System.Windows.Forms.Button();
			this.btnKapat = new System.Windows.Forms.Button();
			this.tabRaporlar = new System.Windows.Forms.TabPage();
			this.BtnSatisIptal = new System.Windows.Forms.Button();
			this.btnPing = new System.Windows.Forms.Button();
			this.groupBanka = new System.Windows.Forms.GroupBox();
			this.panelIade = new System.Windows.Forms.Panel();
			this._m_chcAskForMissingInputs = new System.Windows.Forms.CheckBox();
			this.panelIptal = new System.Windows.Forms.Panel();
			this.editTerminalID = new System.Windows.Forms.TextBox();
			this.editStanNo = new System.Windows.Forms.TextBox();
			this.labelBatchNo = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.editBatchNo = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.nmrKKartTutari = new System.Windows.Forms.NumericUpDown();
			this.labelKKartTutari = new System.Windows.Forms.Label();
			this.btnBankaListYukle = new System.Windows.Forms.Button();
			this.ComboBankaList = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.groupParametreler = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.numEkuNo = new System.Windows.Forms.NumericUpDown();
			this.checkTarihiDahilEt = new System.Windows.Forms.CheckBox();
			this.numFisNo1 = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.numFisNo2 = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.ZRaporTarih2 = new System.Windows.Forms.DateTimePicker();
			this.ZRaporTarih1 = new System.Windows.Forms.DateTimePicker();
			this.numZNo1 = new System.Windows.Forms.NumericUpDown();
			this.LabelBitZNo = new System.Windows.Forms.Label();
			this.numZNo2 = new System.Windows.Forms.NumericUpDown();
			this.LabelBasZNo = new System.Windows.Forms.Label();
			this.groupFonksiyonlar = new System.Windows.Forms.GroupBox();
			this.radioButton017 = new System.Windows.Forms.RadioButton();
			this.radioButton028 = new System.Windows.Forms.RadioButton();
			this.radioButton16 = new System.Windows.Forms.RadioButton();
			this.radioButton15 = new System.Windows.Forms.RadioButton();
			this.btnIslemiGonder = new System.Windows.Forms.Button();
			this.radioButton023 = new System.Windows.Forms.RadioButton();
			this.radioButton019 = new System.Windows.Forms.RadioButton();
			this.radioButton020 = new System.Windows.Forms.RadioButton();
			this.radioButton022 = new System.Windows.Forms.RadioButton();
			this.radioButton06 = new System.Windows.Forms.RadioButton();
			this.radioButton07 = new System.Windows.Forms.RadioButton();
			this.radioButton14 = new System.Windows.Forms.RadioButton();
			this.radioButton025 = new System.Windows.Forms.RadioButton();
			this.radioButton04 = new System.Windows.Forms.RadioButton();
			this.radioButton03 = new System.Windows.Forms.RadioButton();
			this.radioButton02 = new System.Windows.Forms.RadioButton();
			this.radioButton01 = new System.Windows.Forms.RadioButton();
			this.panelAyrac1 = new System.Windows.Forms.Panel();
			this.statusStrip1.SuspendLayout();
			this.contextMenuSatis.SuspendLayout();
			this.panelUst.SuspendLayout();
			this.tabControlAna.SuspendLayout();
			this.tabPageLog.SuspendLayout();
			this.panelTutarBilgileri.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panelButton.SuspendLayout();
			this.tabRaporlar.SuspendLayout();
			this.groupBanka.SuspendLayout();
			this.panelIade.SuspendLayout();
			this.panelIptal.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nmrKKartTutari)).BeginInit();
			this.groupParametreler.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numEkuNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numFisNo1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numFisNo2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numZNo1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numZNo2)).BeginInit();
			this.groupFonksiyonlar.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip1
			// 
			this.statusStrip1.BackColor = System.Drawing.Color.White;
			this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.StatusLabel0,
			this.StatusLabel1,
			this.StatusLabel2,
			this.StatusLabel3});
			this.statusStrip1.Location = new System.Drawing.Point(0, 556);
			this.statusStrip1.Margin = new System.Windows.Forms.Padding(1);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
			this.statusStrip1.Size = new System.Drawing.Size(454, 25);
			this.statusStrip1.SizingGrip = false;
			this.statusStrip1.TabIndex = 32;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// StatusLabel0
			// 
			this.StatusLabel0.ActiveLinkColor = System.Drawing.Color.RoyalBlue;
			this.StatusLabel0.AutoSize = false;
			this.StatusLabel0.BackColor = System.Drawing.Color.DarkRed;
			this.StatusLabel0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.StatusLabel0.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.StatusLabel0.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.StatusLabel0.ForeColor = System.Drawing.Color.White;
			this.StatusLabel0.Margin = new System.Windows.Forms.Padding(3, 1, 1, 1);
			this.StatusLabel0.Name = "StatusLabel0";
			this.StatusLabel0.Size = new System.Drawing.Size(75, 23);
			this.StatusLabel0.Text = "Kapalı";
			// 
			// StatusLabel1
			// 
			this.StatusLabel1.AutoSize = false;
			this.StatusLabel1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.StatusLabel1.Name = "StatusLabel1";
			this.StatusLabel1.Size = new System.Drawing.Size(140, 21);
			this.StatusLabel1.Text = "Kasiyer: Yok";
			this.StatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// StatusLabel2
			// 
			this.StatusLabel2.AutoSize = false;
			this.StatusLabel2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.StatusLabel2.Name = "StatusLabel2";
			this.StatusLabel2.Size = new System.Drawing.Size(100, 21);
			this.StatusLabel2.Text = "Bağlantı : Kablo";
			this.StatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// StatusLabel3
			// 
			this.StatusLabel3.AutoSize = false;
			this.StatusLabel3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.StatusLabel3.Name = "StatusLabel3";
			this.StatusLabel3.Size = new System.Drawing.Size(185, 21);
			this.StatusLabel3.Text = "ComPort: COM1:115200";
			this.StatusLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// notifyIconSatis
			// 
			this.notifyIconSatis.ContextMenuStrip = this.contextMenuSatis;
			this.notifyIconSatis.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIconSatis.Icon")));
			this.notifyIconSatis.Text = "SELNETEC Sybeno Servis";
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
			// m_listBatchCommand
			// 
			this.m_listBatchCommand.BackColor = System.Drawing.SystemColors.Control;
			this.m_listBatchCommand.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader5,
			this.columnHeader6,
			this.columnHeader7,
			this.Result});
			this.m_listBatchCommand.Location = new System.Drawing.Point(334, 563);
			this.m_listBatchCommand.Name = "m_listBatchCommand";
			this.m_listBatchCommand.Size = new System.Drawing.Size(188, 49);
			this.m_listBatchCommand.TabIndex = 3;
			this.m_listBatchCommand.UseCompatibleStateImageBehavior = false;
			this.m_listBatchCommand.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Line";
			this.columnHeader5.Width = 50;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Command";
			this.columnHeader6.Width = 131;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Data";
			this.columnHeader7.Width = 104;
			// 
			// Result
			// 
			this.Result.Text = "Result";
			// 
			// panelUst
			// 
			this.panelUst.Controls.Add(this.labelAciklama);
			this.panelUst.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelUst.Location = new System.Drawing.Point(0, 0);
			this.panelUst.Name = "panelUst";
			this.panelUst.Size = new System.Drawing.Size(454, 48);
			this.panelUst.TabIndex = 36;
			// 
			// labelAciklama
			// 
			this.labelAciklama.BackColor = System.Drawing.Color.White;
			this.labelAciklama.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelAciklama.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.labelAciklama.ForeColor = System.Drawing.SystemColors.WindowFrame;
			this.labelAciklama.Location = new System.Drawing.Point(0, 0);
			this.labelAciklama.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
			this.labelAciklama.Name = "labelAciklama";
			this.labelAciklama.Size = new System.Drawing.Size(454, 48);
			this.labelAciklama.TabIndex = 41;
			this.labelAciklama.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabControlAna
			// 
			this.tabControlAna.Controls.Add(this.tabPageLog);
			this.tabControlAna.Controls.Add(this.tabRaporlar);
			this.tabControlAna.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlAna.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.tabControlAna.Location = new System.Drawing.Point(0, 48);
			this.tabControlAna.Margin = new System.Windows.Forms.Padding(1);
			this.tabControlAna.Name = "tabControlAna";
			this.tabControlAna.SelectedIndex = 0;
			this.tabControlAna.Size = new System.Drawing.Size(454, 508);
			this.tabControlAna.TabIndex = 38;
			// 
			// tabPageLog
			// 
			this.tabPageLog.Controls.Add(this.textboxLog);
			this.tabPageLog.Controls.Add(this.panelTutarBilgileri);
			this.tabPageLog.Controls.Add(this.panelButton);
			this.tabPageLog.Location = new System.Drawing.Point(4, 22);
			this.tabPageLog.Name = "tabPageLog";
			this.tabPageLog.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageLog.Size = new System.Drawing.Size(446, 482);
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
			this.textboxLog.Size = new System.Drawing.Size(440, 408);
			this.textboxLog.TabIndex = 42;
			this.textboxLog.Text = "";
			// 
			// panelTutarBilgileri
			// 
			this.panelTutarBilgileri.Controls.Add(this.panel3);
			this.panelTutarBilgileri.Controls.Add(this.panel2);
			this.panelTutarBilgileri.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelTutarBilgileri.Location = new System.Drawing.Point(3, 411);
			this.panelTutarBilgileri.Name = "panelTutarBilgileri";
			this.panelTutarBilgileri.Size = new System.Drawing.Size(440, 35);
			this.panelTutarBilgileri.TabIndex = 41;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.label7);
			this.panel3.Controls.Add(this.label9);
			this.panel3.Controls.Add(this.label8);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 3);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(440, 15);
			this.panel3.TabIndex = 42;
			// 
			// label7
			// 
			this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.label7.ForeColor = System.Drawing.Color.BlueViolet;
			this.label7.Location = new System.Drawing.Point(0, 0);
			this.label7.Margin = new System.Windows.Forms.Padding(1);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(146, 15);
			this.label7.TabIndex = 53;
			this.label7.Text = "Fiş Toplamı";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label9
			// 
			this.label9.Dock = System.Windows.Forms.DockStyle.Right;
			this.label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.label9.ForeColor = System.Drawing.Color.BlueViolet;
			this.label9.Location = new System.Drawing.Point(146, 0);
			this.label9.Margin = new System.Windows.Forms.Padding(1);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(147, 15);
			this.label9.TabIndex = 52;
			this.label9.Text = "Ödeme Toplamı";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label8
			// 
			this.label8.Dock = System.Windows.Forms.DockStyle.Right;
			this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.label8.ForeColor = System.Drawing.Color.BlueViolet;
			this.label8.Location = new System.Drawing.Point(293, 0);
			this.label8.Margin = new System.Windows.Forms.Padding(1);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(147, 15);
			this.label8.TabIndex = 49;
			this.label8.Text = "Kalan Tutar";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.LabelFisToplami);
			this.panel2.Controls.Add(this.LabelOdemeToplami);
			this.panel2.Controls.Add(this.LabelKalanTutar);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 18);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(440, 17);
			this.panel2.TabIndex = 41;
			// 
			// LabelFisToplami
			// 
			this.LabelFisToplami.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LabelFisToplami.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.LabelFisToplami.ForeColor = System.Drawing.Color.Red;
			this.LabelFisToplami.Location = new System.Drawing.Point(0, 0);
			this.LabelFisToplami.Margin = new System.Windows.Forms.Padding(1);
			this.LabelFisToplami.Name = "LabelFisToplami";
			this.LabelFisToplami.Size = new System.Drawing.Size(146, 17);
			this.LabelFisToplami.TabIndex = 50;
			this.LabelFisToplami.Text = "0,00 TL";
			this.LabelFisToplami.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// LabelOdemeToplami
			// 
			this.LabelOdemeToplami.Dock = System.Windows.Forms.DockStyle.Right;
			this.LabelOdemeToplami.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.LabelOdemeToplami.ForeColor = System.Drawing.Color.Red;
			this.LabelOdemeToplami.Location = new System.Drawing.Point(146, 0);
			this.LabelOdemeToplami.Margin = new System.Windows.Forms.Padding(1);
			this.LabelOdemeToplami.Name = "LabelOdemeToplami";
			this.LabelOdemeToplami.Size = new System.Drawing.Size(147, 17);
			this.LabelOdemeToplami.TabIndex = 49;
			this.LabelOdemeToplami.Text = "0,00 TL";
			this.LabelOdemeToplami.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// LabelKalanTutar
			// 
			this.LabelKalanTutar.Dock = System.Windows.Forms.DockStyle.Right;
			this.LabelKalanTutar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.LabelKalanTutar.ForeColor = System.Drawing.Color.Red;
			this.LabelKalanTutar.Location = new System.Drawing.Point(293, 0);
			this.LabelKalanTutar.Margin = new System.Windows.Forms.Padding(1);
			this.LabelKalanTutar.Name = "LabelKalanTutar";
			this.LabelKalanTutar.Size = new System.Drawing.Size(147, 17);
			this.LabelKalanTutar.TabIndex = 47;
			this.LabelKalanTutar.Text = "0,00 TL";
			this.LabelKalanTutar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panelButton
			// 
			this.panelButton.Controls.Add(this.btnCihazEslesmeYap);
			this.panelButton.Controls.Add(this.btnGizle);
			this.panelButton.Controls.Add(this.btnKapat);
			this.panelButton.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButton.Location = new System.Drawing.Point(3, 446);
			this.panelButton.Margin = new System.Windows.Forms.Padding(1);
			this.panelButton.Name = "panelButton";
			this.panelButton.Size = new System.Drawing.Size(440, 33);
			this.panelButton.TabIndex = 35;
			// 
			// btnCihazEslesmeYap
			// 
			this.btnCihazEslesmeYap.BackColor = System.Drawing.Color.SteelBlue;
			this.btnCihazEslesmeYap.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCihazEslesmeYap.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnCihazEslesmeYap.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.btnCihazEslesmeYap.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnCihazEslesmeYap.Location = new System.Drawing.Point(93, 0);
			this.btnCihazEslesmeYap.Name = "btnCihazEslesmeYap";
			this.btnCihazEslesmeYap.Size = new System.Drawing.Size(254, 33);
			this.btnCihazEslesmeYap.TabIndex = 22;
			this.btnCihazEslesmeYap.Text = "Cihaz Eşleştirmesi Yap";
			this.btnCihazEslesmeYap.UseVisualStyleBackColor = false;
			this.btnCihazEslesmeYap.Click += new System.EventHandler(this.BtnCihazEslesmeYapClick);
			// 
			// btnGizle
			// 
			this.btnGizle.BackColor = System.Drawing.Color.CadetBlue;
			this.btnGizle.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnGizle.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnGizle.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.btnGizle.ForeColor = System.Drawing.Color.White;
			this.btnGizle.Location = new System.Drawing.Point(347, 0);
			this.btnGizle.Margin = new System.Windows.Forms.Padding(1);
			this.btnGizle.Name = "btnGizle";
			this.btnGizle.Size = new System.Drawing.Size(93, 33);
			this.btnGizle.TabIndex = 18;
			this.btnGizle.Text = "Gizle";
			this.btnGizle.UseVisualStyleBackColor = false;
			this.btnGizle.Click += new System.EventHandler(this.BtnGizleClick);
			// 
			// btnKapat
			// 
			this.btnKapat.BackColor = System.Drawing.Color.CadetBlue;
			this.btnKapat.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnKapat.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnKapat.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.btnKapat.ForeColor = System.Drawing.Color.SeaShell;
			this.btnKapat.Location = new System.Drawing.Point(0, 0);
			this.btnKapat.Margin = new System.Windows.Forms.Padding(1);
			this.btnKapat.Name = "btnKapat";
			this.btnKapat.Size = new System.Drawing.Size(93, 33);
			this.btnKapat.TabIndex = 16;
			this.btnKapat.Text = "Kapat";
			this.btnKapat.UseVisualStyleBackColor = false;
			this.btnKapat.Click += new System.EventHandler(this.BtnKapatClick);
			// 
			// tabRaporlar
			// 
			this.tabRaporlar.Controls.Add(this.BtnSatisIptal);
			this.tabRaporlar.Controls.Add(this.btnPing);
			this.tabRaporlar.Controls.Add(this.groupBanka);
			this.tabRaporlar.Controls.Add(this.groupParametreler);
			this.tabRaporlar.Controls.Add(this.groupFonksiyonlar);
			this.tabRaporlar.Controls.Add(this.m_listBatchCommand);
			this.tabRaporlar.Location = new System.Drawing.Point(4, 22);
			this.tabRaporlar.Name = "tabRaporlar";
			this.tabRaporlar.Padding = new System.Windows.Forms.Padding(3);
			this.tabRaporlar.Size = new System.Drawing.Size(446, 482);
			this.tabRaporlar.TabIndex = 2;
			this.tabRaporlar.Text = "İşlemler/Raporlar";
			this.tabRaporlar.UseVisualStyleBackColor = true;
			// 
			// BtnSatisIptal
			// 
			this.BtnSatisIptal.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.BtnSatisIptal.ForeColor = System.Drawing.Color.DarkSlateBlue;
			this.BtnSatisIptal.Location = new System.Drawing.Point(49, 391);
			this.BtnSatisIptal.Name = "BtnSatisIptal";
			this.BtnSatisIptal.Size = new System.Drawing.Size(366, 56);
			this.BtnSatisIptal.TabIndex = 14;
			this.BtnSatisIptal.Text = "Kontrollü Satış Tamamlama/İptal İşlemi";
			this.BtnSatisIptal.UseVisualStyleBackColor = true;
			this.BtnSatisIptal.Click += new System.EventHandler(this.BtnSatisIptalClick);
			// 
			// btnPing
			// 
			this.btnPing.Location = new System.Drawing.Point(14, 453);
			this.btnPing.Name = "btnPing";
			this.btnPing.Size = new System.Drawing.Size(75, 23);
			this.btnPing.TabIndex = 13;
			this.btnPing.Text = "Ping At";
			this.btnPing.UseVisualStyleBackColor = true;
			this.btnPing.Visible = false;
			// 
			// groupBanka
			// 
			this.groupBanka.Controls.Add(this.panelIade);
			this.groupBanka.Controls.Add(this.panelIptal);
			this.groupBanka.Controls.Add(this.panel1);
			this.groupBanka.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.groupBanka.ForeColor = System.Drawing.Color.DarkRed;
			this.groupBanka.Location = new System.Drawing.Point(373, 382);
			this.groupBanka.Name = "groupBanka";
			this.groupBanka.Size = new System.Drawing.Size(440, 207);
			this.groupBanka.TabIndex = 12;
			this.groupBanka.TabStop = false;
			this.groupBanka.Text = "Banka İşlemleri";
			// 
			// panelIade
			// 
			this.panelIade.Controls.Add(this._m_chcAskForMissingInputs);
			this.panelIade.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelIade.Location = new System.Drawing.Point(3, 164);
			this.panelIade.Name = "panelIade";
			this.panelIade.Size = new System.Drawing.Size(434, 38);
			this.panelIade.TabIndex = 139;
			// 
			// _m_chcAskForMissingInputs
			// 
			this._m_chcAskForMissingInputs.AutoSize = true;
			this._m_chcAskForMissingInputs.Location = new System.Drawing.Point(8, 3);
			this._m_chcAskForMissingInputs.Name = "_m_chcAskForMissingInputs";
			this._m_chcAskForMissingInputs.Size = new System.Drawing.Size(280, 19);
			this._m_chcAskForMissingInputs.TabIndex = 6;
			this._m_chcAskForMissingInputs.Text = "Geri ödeme girişlerinin temizlenmesi sorulsun";
			this._m_chcAskForMissingInputs.UseVisualStyleBackColor = true;
			// 
			// panelIptal
			// 
			this.panelIptal.Controls.Add(this.editTerminalID);
			this.panelIptal.Controls.Add(this.editStanNo);
			this.panelIptal.Controls.Add(this.labelBatchNo);
			this.panelIptal.Controls.Add(this.label6);
			this.panelIptal.Controls.Add(this.editBatchNo);
			this.panelIptal.Controls.Add(this.label4);
			this.panelIptal.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelIptal.Location = new System.Drawing.Point(3, 77);
			this.panelIptal.Name = "panelIptal";
			this.panelIptal.Size = new System.Drawing.Size(434, 87);
			this.panelIptal.TabIndex = 138;
			// 
			// editTerminalID
			// 
			this.editTerminalID.BackColor = System.Drawing.SystemColors.Window;
			this.editTerminalID.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.editTerminalID.Location = new System.Drawing.Point(168, 4);
			this.editTerminalID.MaxLength = 8;
			this.editTerminalID.Name = "editTerminalID";
			this.editTerminalID.Size = new System.Drawing.Size(227, 23);
			this.editTerminalID.TabIndex = 131;
			// 
			// editStanNo
			// 
			this.editStanNo.BackColor = System.Drawing.SystemColors.Window;
			this.editStanNo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.editStanNo.Location = new System.Drawing.Point(168, 59);
			this.editStanNo.MaxLength = 6;
			this.editStanNo.Name = "editStanNo";
			this.editStanNo.Size = new System.Drawing.Size(227, 23);
			this.editStanNo.TabIndex = 120;
			// 
			// labelBatchNo
			// 
			this.labelBatchNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.labelBatchNo.ForeColor = System.Drawing.Color.SteelBlue;
			this.labelBatchNo.Location = new System.Drawing.Point(14, 32);
			this.labelBatchNo.Name = "labelBatchNo";
			this.labelBatchNo.Size = new System.Drawing.Size(150, 20);
			this.labelBatchNo.TabIndex = 123;
			this.labelBatchNo.Text = "Batch No";
			this.labelBatchNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.label6.ForeColor = System.Drawing.Color.SteelBlue;
			this.label6.Location = new System.Drawing.Point(14, 60);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(150, 20);
			this.label6.TabIndex = 136;
			this.label6.Text = "Stan No";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// editBatchNo
			// 
			this.editBatchNo.BackColor = System.Drawing.SystemColors.Window;
			this.editBatchNo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.editBatchNo.Location = new System.Drawing.Point(168, 31);
			this.editBatchNo.MaxLength = 6;
			this.editBatchNo.Name = "editBatchNo";
			this.editBatchNo.Size = new System.Drawing.Size(227, 23);
			this.editBatchNo.TabIndex = 124;
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.label4.ForeColor = System.Drawing.Color.SteelBlue;
			this.label4.Location = new System.Drawing.Point(14, 5);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(150, 20);
			this.label4.TabIndex = 132;
			this.label4.Text = "Terminal ID";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.nmrKKartTutari);
			this.panel1.Controls.Add(this.labelKKartTutari);
			this.panel1.Controls.Add(this.btnBankaListYukle);
			this.panel1.Controls.Add(this.ComboBankaList);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(3, 19);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(434, 58);
			this.panel1.TabIndex = 137;
			// 
			// nmrKKartTutari
			// 
			this.nmrKKartTutari.CausesValidation = false;
			this.nmrKKartTutari.DecimalPlaces = 2;
			this.nmrKKartTutari.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.nmrKKartTutari.Location = new System.Drawing.Point(168, 32);
			this.nmrKKartTutari.Margin = new System.Windows.Forms.Padding(2);
			this.nmrKKartTutari.Maximum = new decimal(new int[] {
			100000,
			0,
			0,
			0});
			this.nmrKKartTutari.Name = "nmrKKartTutari";
			this.nmrKKartTutari.Size = new System.Drawing.Size(227, 23);
			this.nmrKKartTutari.TabIndex = 129;
			this.nmrKKartTutari.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// labelKKartTutari
			// 
			this.labelKKartTutari.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.labelKKartTutari.ForeColor = System.Drawing.Color.SteelBlue;
			this.labelKKartTutari.Location = new System.Drawing.Point(14, 32);
			this.labelKKartTutari.Name = "labelKKartTutari";
			this.labelKKartTutari.Size = new System.Drawing.Size(150, 20);
			this.labelKKartTutari.TabIndex = 130;
			this.labelKKartTutari.Text = "İşlem Tutarı";
			this.labelKKartTutari.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnBankaListYukle
			// 
			this.btnBankaListYukle.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBankaListYukle.Image = ((System.Drawing.Image)(resources.GetObject("btnBankaListYukle.Image")));
			this.btnBankaListYukle.Location = new System.Drawing.Point(400, 3);
			this.btnBankaListYukle.Name = "btnBankaListYukle";
			this.btnBankaListYukle.Size = new System.Drawing.Size(26, 24);
			this.btnBankaListYukle.TabIndex = 135;
			this.btnBankaListYukle.UseVisualStyleBackColor = true;
			this.btnBankaListYukle.Click += new System.EventHandler(this.BtnBankaListYukleClick);
			// 
			// ComboBankaList
			// 
			this.ComboBankaList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBankaList.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.ComboBankaList.FormattingEnabled = true;
			this.ComboBankaList.Location = new System.Drawing.Point(168, 3);
			this.ComboBankaList.Name = "ComboBankaList";
			this.ComboBankaList.Size = new System.Drawing.Size(227, 24);
			this.ComboBankaList.TabIndex = 133;
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.label5.ForeColor = System.Drawing.Color.SteelBlue;
			this.label5.Location = new System.Drawing.Point(14, 5);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(150, 20);
			this.label5.TabIndex = 134;
			this.label5.Text = "İlgili Banka Adı";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupParametreler
			// 
			this.groupParametreler.Controls.Add(this.label3);
			this.groupParametreler.Controls.Add(this.numEkuNo);
			this.groupParametreler.Controls.Add(this.checkTarihiDahilEt);
			this.groupParametreler.Controls.Add(this.numFisNo1);
			this.groupParametreler.Controls.Add(this.label1);
			this.groupParametreler.Controls.Add(this.numFisNo2);
			this.groupParametreler.Controls.Add(this.label2);
			this.groupParametreler.Controls.Add(this.ZRaporTarih2);
			this.groupParametreler.Controls.Add(this.ZRaporTarih1);
			this.groupParametreler.Controls.Add(this.numZNo1);
			this.groupParametreler.Controls.Add(this.LabelBitZNo);
			this.groupParametreler.Controls.Add(this.numZNo2);
			this.groupParametreler.Controls.Add(this.LabelBasZNo);
			this.groupParametreler.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupParametreler.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.groupParametreler.ForeColor = System.Drawing.Color.DarkRed;
			this.groupParametreler.Location = new System.Drawing.Point(3, 244);
			this.groupParametreler.Name = "groupParametreler";
			this.groupParametreler.Size = new System.Drawing.Size(440, 128);
			this.groupParametreler.TabIndex = 5;
			this.groupParametreler.TabStop = false;
			this.groupParametreler.Text = "Parametreler";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.label3.ForeColor = System.Drawing.Color.SteelBlue;
			this.label3.Location = new System.Drawing.Point(239, 23);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(50, 17);
			this.label3.TabIndex = 52;
			this.label3.Text = "Eku No";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// numEkuNo
			// 
			this.numEkuNo.Location = new System.Drawing.Point(292, 21);
			this.numEkuNo.Margin = new System.Windows.Forms.Padding(2);
			this.numEkuNo.Maximum = new decimal(new int[] {
			4000,
			0,
			0,
			0});
			this.numEkuNo.Name = "numEkuNo";
			this.numEkuNo.Size = new System.Drawing.Size(139, 22);
			this.numEkuNo.TabIndex = 51;
			this.numEkuNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// checkTarihiDahilEt
			// 
			this.checkTarihiDahilEt.AutoSize = true;
			this.checkTarihiDahilEt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.checkTarihiDahilEt.ForeColor = System.Drawing.Color.SteelBlue;
			this.checkTarihiDahilEt.Location = new System.Drawing.Point(249, 50);
			this.checkTarihiDahilEt.Name = "checkTarihiDahilEt";
			this.checkTarihiDahilEt.Size = new System.Drawing.Size(159, 17);
			this.checkTarihiDahilEt.TabIndex = 50;
			this.checkTarihiDahilEt.Text = "Tarihle işlem etkinleştir";
			this.checkTarihiDahilEt.UseVisualStyleBackColor = true;
			// 
			// numFisNo1
			// 
			this.numFisNo1.Location = new System.Drawing.Point(80, 71);
			this.numFisNo1.Margin = new System.Windows.Forms.Padding(2);
			this.numFisNo1.Maximum = new decimal(new int[] {
			4000,
			0,
			0,
			0});
			this.numFisNo1.Name = "numFisNo1";
			this.numFisNo1.Size = new System.Drawing.Size(150, 22);
			this.numFisNo1.TabIndex = 49;
			this.numFisNo1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.label1.ForeColor = System.Drawing.Color.SteelBlue;
			this.label1.Location = new System.Drawing.Point(11, 98);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 17);
			this.label1.TabIndex = 48;
			this.label1.Text = "Fiş No 2";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// numFisNo2
			// 
			this.numFisNo2.Location = new System.Drawing.Point(80, 96);
			this.numFisNo2.Margin = new System.Windows.Forms.Padding(2);
			this.numFisNo2.Maximum = new decimal(new int[] {
			4000,
			0,
			0,
			0});
			this.numFisNo2.Name = "numFisNo2";
			this.numFisNo2.Size = new System.Drawing.Size(150, 22);
			this.numFisNo2.TabIndex = 47;
			this.numFisNo2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.label2.ForeColor = System.Drawing.Color.SteelBlue;
			this.label2.Location = new System.Drawing.Point(11, 73);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 17);
			this.label2.TabIndex = 46;
			this.label2.Text = "Fiş No 1";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ZRaporTarih2
			// 
			this.ZRaporTarih2.CustomFormat = "";
			this.ZRaporTarih2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.ZRaporTarih2.Location = new System.Drawing.Point(249, 96);
			this.ZRaporTarih2.Margin = new System.Windows.Forms.Padding(2);
			this.ZRaporTarih2.Name = "ZRaporTarih2";
			this.ZRaporTarih2.Size = new System.Drawing.Size(182, 22);
			this.ZRaporTarih2.TabIndex = 45;
			// 
			// ZRaporTarih1
			// 
			this.ZRaporTarih1.CustomFormat = "";
			this.ZRaporTarih1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.ZRaporTarih1.Location = new System.Drawing.Point(249, 71);
			this.ZRaporTarih1.Margin = new System.Windows.Forms.Padding(2);
			this.ZRaporTarih1.Name = "ZRaporTarih1";
			this.ZRaporTarih1.Size = new System.Drawing.Size(182, 22);
			this.ZRaporTarih1.TabIndex = 44;
			// 
			// numZNo1
			// 
			this.numZNo1.Location = new System.Drawing.Point(80, 21);
			this.numZNo1.Margin = new System.Windows.Forms.Padding(2);
			this.numZNo1.Maximum = new decimal(new int[] {
			4000,
			0,
			0,
			0});
			this.numZNo1.Name = "numZNo1";
			this.numZNo1.Size = new System.Drawing.Size(150, 22);
			this.numZNo1.TabIndex = 43;
			this.numZNo1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// LabelBitZNo
			// 
			this.LabelBitZNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.LabelBitZNo.ForeColor = System.Drawing.Color.SteelBlue;
			this.LabelBitZNo.Location = new System.Drawing.Point(11, 48);
			this.LabelBitZNo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.LabelBitZNo.Name = "LabelBitZNo";
			this.LabelBitZNo.Size = new System.Drawing.Size(65, 17);
			this.LabelBitZNo.TabIndex = 42;
			this.LabelBitZNo.Text = "ZNo 2";
			this.LabelBitZNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// numZNo2
			// 
			this.numZNo2.Location = new System.Drawing.Point(80, 46);
			this.numZNo2.Margin = new System.Windows.Forms.Padding(2);
			this.numZNo2.Maximum = new decimal(new int[] {
			4000,
			0,
			0,
			0});
			this.numZNo2.Name = "numZNo2";
			this.numZNo2.Size = new System.Drawing.Size(150, 22);
			this.numZNo2.TabIndex = 41;
			this.numZNo2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// LabelBasZNo
			// 
			this.LabelBasZNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.LabelBasZNo.ForeColor = System.Drawing.Color.SteelBlue;
			this.LabelBasZNo.Location = new System.Drawing.Point(11, 23);
			this.LabelBasZNo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.LabelBasZNo.Name = "LabelBasZNo";
			this.LabelBasZNo.Size = new System.Drawing.Size(65, 17);
			this.LabelBasZNo.TabIndex = 40;
			this.LabelBasZNo.Text = "ZNo 1";
			this.LabelBasZNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupFonksiyonlar
			// 
			this.groupFonksiyonlar.Controls.Add(this.radioButton017);
			this.groupFonksiyonlar.Controls.Add(this.radioButton028);
			this.groupFonksiyonlar.Controls.Add(this.radioButton16);
			this.groupFonksiyonlar.Controls.Add(this.radioButton15);
			this.groupFonksiyonlar.Controls.Add(this.btnIslemiGonder);
			this.groupFonksiyonlar.Controls.Add(this.radioButton023);
			this.groupFonksiyonlar.Controls.Add(this.radioButton019);
			this.groupFonksiyonlar.Controls.Add(this.radioButton020);
			this.groupFonksiyonlar.Controls.Add(this.radioButton022);
			this.groupFonksiyonlar.Controls.Add(this.radioButton06);
			this.groupFonksiyonlar.Controls.Add(this.radioButton07);
			this.groupFonksiyonlar.Controls.Add(this.radioButton14);
			this.groupFonksiyonlar.Controls.Add(this.radioButton025);
			this.groupFonksiyonlar.Controls.Add(this.radioButton04);
			this.groupFonksiyonlar.Controls.Add(this.radioButton03);
			this.groupFonksiyonlar.Controls.Add(this.radioButton02);
			this.groupFonksiyonlar.Controls.Add(this.radioButton01);
			this.groupFonksiyonlar.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupFonksiyonlar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.groupFonksiyonlar.ForeColor = System.Drawing.Color.DarkRed;
			this.groupFonksiyonlar.Location = new System.Drawing.Point(3, 3);
			this.groupFonksiyonlar.Name = "groupFonksiyonlar";
			this.groupFonksiyonlar.Size = new System.Drawing.Size(440, 241);
			this.groupFonksiyonlar.TabIndex = 4;
			this.groupFonksiyonlar.TabStop = false;
			this.groupFonksiyonlar.Text = "Fonksiyonlar";
			// 
			// radioButton017
			// 
			this.radioButton017.AutoSize = true;
			this.radioButton017.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.radioButton017.ForeColor = System.Drawing.Color.PaleVioletRed;
			this.radioButton017.Location = new System.Drawing.Point(254, 133);
			this.radioButton017.Name = "radioButton017";
			this.radioButton017.Size = new System.Drawing.Size(89, 17);
			this.radioButton017.TabIndex = 25;
			this.radioButton017.TabStop = true;
			this.radioButton017.Tag = "17";
			this.radioButton017.Text = "Banka İade";
			this.radioButton017.UseVisualStyleBackColor = true;
			this.radioButton017.Visible = false;
			this.radioButton017.CheckedChanged += new System.EventHandler(this.RadioButton02CheckedChanged);
			// 
			// radioButton028
			// 
			this.radioButton028.AutoSize = true;
			this.radioButton028.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.radioButton028.ForeColor = System.Drawing.Color.PaleVioletRed;
			this.radioButton028.Location = new System.Drawing.Point(254, 110);
			this.radioButton028.Name = "radioButton028";
			this.radioButton028.Size = new System.Drawing.Size(90, 17);
			this.radioButton028.TabIndex = 24;
			this.radioButton028.TabStop = true;
			this.radioButton028.Tag = "28";
			this.radioButton028.Text = "Banka İptal";
			this.radioButton028.UseVisualStyleBackColor = true;
			this.radioButton028.Visible = false;
			this.radioButton028.CheckedChanged += new System.EventHandler(this.RadioButton02CheckedChanged);
			// 
			// radioButton16
			// 
			this.radioButton16.AutoSize = true;
			this.radioButton16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.radioButton16.ForeColor = System.Drawing.Color.PaleVioletRed;
			this.radioButton16.Location = new System.Drawing.Point(254, 179);
			this.radioButton16.Name = "radioButton16";
			this.radioButton16.Size = new System.Drawing.Size(158, 17);
			this.radioButton16.TabIndex = 23;
			this.radioButton16.TabStop = true;
			this.radioButton16.Tag = "16";
			this.radioButton16.Text = "Banka Parametre Yükle";
			this.radioButton16.UseVisualStyleBackColor = true;
			this.radioButton16.Visible = false;
			this.radioButton16.CheckedChanged += new System.EventHandler(this.RadioButton02CheckedChanged);
			// 
			// radioButton15
			// 
			this.radioButton15.AutoSize = true;
			this.radioButton15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.radioButton15.ForeColor = System.Drawing.Color.PaleVioletRed;
			this.radioButton15.Location = new System.Drawing.Point(254, 156);
			this.radioButton15.Name = "radioButton15";
			this.radioButton15.Size = new System.Drawing.Size(116, 17);
			this.radioButton15.TabIndex = 22;
			this.radioButton15.TabStop = true;
			this.radioButton15.Tag = "15";
			this.radioButton15.Text = "Banka Gün Sonu";
			this.radioButton15.UseVisualStyleBackColor = true;
			this.radioButton15.Visible = false;
			this.radioButton15.CheckedChanged += new System.EventHandler(this.RadioButton02CheckedChanged);
			// 
			// btnIslemiGonder
			// 
			this.btnIslemiGonder.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnIslemiGonder.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.btnIslemiGonder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.btnIslemiGonder.Location = new System.Drawing.Point(105, 203);
			this.btnIslemiGonder.Name = "btnIslemiGonder";
			this.btnIslemiGonder.Size = new System.Drawing.Size(282, 30);
			this.btnIslemiGonder.TabIndex = 17;
			this.btnIslemiGonder.Text = "İşlemi Gönder";
			this.btnIslemiGonder.UseVisualStyleBackColor = true;
			this.btnIslemiGonder.Click += new System.EventHandler(this.BtnIslemiGonderClick);
			// 
			// radioButton023
			// 
			this.radioButton023.AutoSize = true;
			this.radioButton023.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.radioButton023.ForeColor = System.Drawing.Color.SteelBlue;
			this.radioButton023.Location = new System.Drawing.Point(28, 179);
			this.radioButton023.Name = "radioButton023";
			this.radioButton023.Size = new System.Drawing.Size(121, 17);
			this.radioButton023.TabIndex = 16;
			this.radioButton023.TabStop = true;
			this.radioButton023.Tag = "23";
			this.radioButton023.Text = "Fişten Fişe Rapor";
			this.radioButton023.UseVisualStyleBackColor = true;
			this.radioButton023.CheckedChanged += new System.EventHandler(this.RadioButton02CheckedChanged);
			// 
			// radioButton019
			// 
			this.radioButton019.AutoSize = true;
			this.radioButton019.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.radioButton019.ForeColor = System.Drawing.Color.SteelBlue;
			this.radioButton019.Location = new System.Drawing.Point(254, 64);
			this.radioButton019.Name = "radioButton019";
			this.radioButton019.Size = new System.Drawing.Size(111, 17);
			this.radioButton019.TabIndex = 14;
			this.radioButton019.TabStop = true;
			this.radioButton019.Tag = "19";
			this.radioButton019.Text = "Son Fiş Kopyası";
			this.radioButton019.UseVisualStyleBackColor = true;
			this.radioButton019.CheckedChanged += new System.EventHandler(this.RadioButton02CheckedChanged);
			// 
			// radioButton020
			// 
			this.radioButton020.AutoSize = true;
			this.radioButton020.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.radioButton020.ForeColor = System.Drawing.Color.SteelBlue;
			this.radioButton020.Location = new System.Drawing.Point(254, 41);
			this.radioButton020.Name = "radioButton020";
			this.radioButton020.Size = new System.Drawing.Size(84, 17);
			this.radioButton020.TabIndex = 13;
			this.radioButton020.TabStop = true;
			this.radioButton020.Tag = "20";
			this.radioButton020.Text = "Son Kopya";
			this.radioButton020.UseVisualStyleBackColor = true;
			this.radioButton020.CheckedChanged += new System.EventHandler(this.RadioButton02CheckedChanged);
			// 
			// radioButton022
			// 
			this.radioButton022.AutoSize = true;
			this.radioButton022.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.radioButton022.ForeColor = System.Drawing.Color.SteelBlue;
			this.radioButton022.Location = new System.Drawing.Point(28, 156);
			this.radioButton022.Name = "radioButton022";
			this.radioButton022.Size = new System.Drawing.Size(171, 17);
			this.radioButton022.TabIndex = 12;
			this.radioButton022.TabStop = true;
			this.radioButton022.Tag = "22";
			this.radioButton022.Text = "İki Tarih Arası Eku Raporu";
			this.radioButton022.UseVisualStyleBackColor = true;
			this.radioButton022.CheckedChanged += new System.EventHandler(this.RadioButton02CheckedChanged);
			// 
			// radioButton06
			// 
			this.radioButton06.AutoSize = true;
			this.radioButton06.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.radioButton06.ForeColor = System.Drawing.Color.SteelBlue;
			this.radioButton06.Location = new System.Drawing.Point(28, 110);
			this.radioButton06.Name = "radioButton06";
			this.radioButton06.Size = new System.Drawing.Size(142, 17);
			this.radioButton06.TabIndex = 9;
			this.radioButton06.TabStop = true;
			this.radioButton06.Tag = "6";
			this.radioButton06.Text = "Mali Kümülatif Rapor";
			this.radioButton06.UseVisualStyleBackColor = true;
			this.radioButton06.CheckedChanged += new System.EventHandler(this.RadioButton02CheckedChanged);
			// 
			// radioButton07
			// 
			this.radioButton07.AutoSize = true;
			this.radioButton07.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.radioButton07.ForeColor = System.Drawing.Color.SteelBlue;
			this.radioButton07.Location = new System.Drawing.Point(28, 133);
			this.radioButton07.Name = "radioButton07";
			this.radioButton07.Size = new System.Drawing.Size(120, 17);
			this.radioButton07.TabIndex = 8;
			this.radioButton07.TabStop = true;
			this.radioButton07.Tag = "7";
			this.radioButton07.Text = "Z Raporu Gönder";
			this.radioButton07.UseVisualStyleBackColor = true;
			this.radioButton07.CheckedChanged += new System.EventHandler(this.RadioButton02CheckedChanged);
			// 
			// radioButton14
			// 
			this.radioButton14.AutoSize = true;
			this.radioButton14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.radioButton14.ForeColor = System.Drawing.Color.SteelBlue;
			this.radioButton14.Location = new System.Drawing.Point(254, 18);
			this.radioButton14.Name = "radioButton14";
			this.radioButton14.Size = new System.Drawing.Size(94, 17);
			this.radioButton14.TabIndex = 7;
			this.radioButton14.TabStop = true;
			this.radioButton14.Tag = "14";
			this.radioButton14.Text = "Çekmece Aç";
			this.radioButton14.UseVisualStyleBackColor = true;
			this.radioButton14.CheckedChanged += new System.EventHandler(this.RadioButton02CheckedChanged);
			// 
			// radioButton025
			// 
			this.radioButton025.AutoSize = true;
			this.radioButton025.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.radioButton025.ForeColor = System.Drawing.Color.SteelBlue;
			this.radioButton025.Location = new System.Drawing.Point(28, 87);
			this.radioButton025.Name = "radioButton025";
			this.radioButton025.Size = new System.Drawing.Size(120, 17);
			this.radioButton025.TabIndex = 4;
			this.radioButton025.TabStop = true;
			this.radioButton025.Tag = "25";
			this.radioButton025.Text = "EKU Detay Rapor";
			this.radioButton025.UseVisualStyleBackColor = true;
			this.radioButton025.CheckedChanged += new System.EventHandler(this.RadioButton02CheckedChanged);
			// 
			// radioButton04
			// 
			this.radioButton04.AutoSize = true;
			this.radioButton04.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.radioButton04.ForeColor = System.Drawing.Color.SteelBlue;
			this.radioButton04.Location = new System.Drawing.Point(28, 64);
			this.radioButton04.Name = "radioButton04";
			this.radioButton04.Size = new System.Drawing.Size(85, 17);
			this.radioButton04.TabIndex = 3;
			this.radioButton04.TabStop = true;
			this.radioButton04.Tag = "4";
			this.radioButton04.Text = "Mali Rapor";
			this.radioButton04.UseVisualStyleBackColor = true;
			this.radioButton04.CheckedChanged += new System.EventHandler(this.RadioButton02CheckedChanged);
			// 
			// radioButton03
			// 
			this.radioButton03.AutoSize = true;
			this.radioButton03.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.radioButton03.ForeColor = System.Drawing.Color.SteelBlue;
			this.radioButton03.Location = new System.Drawing.Point(28, 41);
			this.radioButton03.Name = "radioButton03";
			this.radioButton03.Size = new System.Drawing.Size(76, 17);
			this.radioButton03.TabIndex = 2;
			this.radioButton03.TabStop = true;
			this.radioButton03.Tag = "3";
			this.radioButton03.Text = "X Raporu";
			this.radioButton03.UseVisualStyleBackColor = true;
			this.radioButton03.CheckedChanged += new System.EventHandler(this.RadioButton02CheckedChanged);
			// 
			// radioButton02
			// 
			this.radioButton02.AutoSize = true;
			this.radioButton02.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.radioButton02.ForeColor = System.Drawing.Color.SteelBlue;
			this.radioButton02.Location = new System.Drawing.Point(28, 18);
			this.radioButton02.Name = "radioButton02";
			this.radioButton02.Size = new System.Drawing.Size(76, 17);
			this.radioButton02.TabIndex = 1;
			this.radioButton02.TabStop = true;
			this.radioButton02.Tag = "2";
			this.radioButton02.Text = "Z Raporu";
			this.radioButton02.UseVisualStyleBackColor = true;
			this.radioButton02.CheckedChanged += new System.EventHandler(this.RadioButton02CheckedChanged);
			// 
			// radioButton01
			// 
			this.radioButton01.AutoSize = true;
			this.radioButton01.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.radioButton01.ForeColor = System.Drawing.Color.SteelBlue;
			this.radioButton01.Location = new System.Drawing.Point(254, 87);
			this.radioButton01.Name = "radioButton01";
			this.radioButton01.Size = new System.Drawing.Size(120, 17);
			this.radioButton01.TabIndex = 0;
			this.radioButton01.TabStop = true;
			this.radioButton01.Tag = "1";
			this.radioButton01.Text = "Parametre Yükle";
			this.radioButton01.UseVisualStyleBackColor = true;
			this.radioButton01.Visible = false;
			this.radioButton01.CheckedChanged += new System.EventHandler(this.RadioButton02CheckedChanged);
			// 
			// panelAyrac1
			// 
			this.panelAyrac1.BackColor = System.Drawing.Color.Gray;
			this.panelAyrac1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAyrac1.Location = new System.Drawing.Point(0, 48);
			this.panelAyrac1.Name = "panelAyrac1";
			this.panelAyrac1.Size = new System.Drawing.Size(454, 3);
			this.panelAyrac1.TabIndex = 39;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(454, 581);
			this.Controls.Add(this.panelAyrac1);
			this.Controls.Add(this.tabControlAna);
			this.Controls.Add(this.panelUst);
			this.Controls.Add(this.statusStrip1);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SELNETEC Sybeno Servis";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormFormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainFormFormClosed);
			this.Load += new System.EventHandler(this.MainFormLoad);
			this.Shown += new System.EventHandler(this.MainFormShown);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.contextMenuSatis.ResumeLayout(false);
			this.panelUst.ResumeLayout(false);
			this.tabControlAna.ResumeLayout(false);
			this.tabPageLog.ResumeLayout(false);
			this.panelTutarBilgileri.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panelButton.ResumeLayout(false);
			this.tabRaporlar.ResumeLayout(false);
			this.groupBanka.ResumeLayout(false);
			this.panelIade.ResumeLayout(false);
			this.panelIade.PerformLayout();
			this.panelIptal.ResumeLayout(false);
			this.panelIptal.PerformLayout();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nmrKKartTutari)).EndInit();
			this.groupParametreler.ResumeLayout(false);
			this.groupParametreler.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numEkuNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numFisNo1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numFisNo2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numZNo1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numZNo2)).EndInit();
			this.groupFonksiyonlar.ResumeLayout(false);
			this.groupFonksiyonlar.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
