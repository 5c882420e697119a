namespace EvreTec
{
    partial class MainForm
    {
        /// <summary>
        /// Bileşen tasarımcı temizlemeleri.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Form yerleşiminin tasarım gereksinimlerini karşılayacak şekilde değiştirilmesi
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.labelAciklama = new System.Windows.Forms.Label();
            this.panelAyrac1 = new System.Windows.Forms.Panel();
            this.tabControlAna = new System.Windows.Forms.TabControl();
            this.tabPageLog = new System.Windows.Forms.TabPage();
            this.textboxLog = new System.Windows.Forms.RichTextBox();
            this.tabRaporlar = new System.Windows.Forms.TabPage();
            this.panelProgramci = new System.Windows.Forms.Panel();
            this.btnTemizle = new System.Windows.Forms.Button();
            this.labelSatisDurumuGizli = new System.Windows.Forms.Label();
            this.labelCihazDurumuGizli = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.comboComPort = new System.Windows.Forms.ComboBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.btnHataAciklamasiCikart = new System.Windows.Forms.Button();
            this.labelEkranMesaji = new System.Windows.Forms.Label();
            this.btnFisBilgileri = new System.Windows.Forms.Button();
            this.btnZRaporu = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.editBelgeTipi = new System.Windows.Forms.TextBox();
            this.editFaturaNo = new System.Windows.Forms.TextBox();
            this.editFaturaSerisi = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnEkranMsjKapat = new System.Windows.Forms.Button();
            this.BtnTamamlamaIptal = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelSatisIptal = new System.Windows.Forms.Label();
            this.BtnBelgeFisIptal = new System.Windows.Forms.Button();
            this.labelSatisDurumu = new System.Windows.Forms.Label();
            this.labelCihazDurumu = new System.Windows.Forms.Label();
            this.BtnCihazDurumu = new System.Windows.Forms.Button();
            this.BtnSatisDurumu = new System.Windows.Forms.Button();
            this.btnCekmeceAc = new System.Windows.Forms.Button();
            this.groupKasiyerGirisi = new System.Windows.Forms.GroupBox();
            this.comboKasiyerID = new System.Windows.Forms.ComboBox();
            this.editKasiyerSifresi = new System.Windows.Forms.TextBox();
            this.BtnKasiyerGirisi = new System.Windows.Forms.Button();
            this.LabelKasiyerSifresi = new System.Windows.Forms.Label();
            this.LabelKasiyerID = new System.Windows.Forms.Label();
            this.btnRaporAl = new System.Windows.Forms.Button();
            this.groupParaMetreler = new System.Windows.Forms.GroupBox();
            this.ZRaporTarih2 = new System.Windows.Forms.DateTimePicker();
            this.ZRaporTarih1 = new System.Windows.Forms.DateTimePicker();
            this.numBasZNo = new System.Windows.Forms.NumericUpDown();
            this.LabelBitZNo = new System.Windows.Forms.Label();
            this.numBitisZNo = new System.Windows.Forms.NumericUpDown();
            this.LabelBasZNo = new System.Windows.Forms.Label();
            this.panelRadioRaporlar = new System.Windows.Forms.Panel();
            this.radioXRaporu = new System.Windows.Forms.RadioButton();
            this.radioZMaliZNo = new System.Windows.Forms.RadioButton();
            this.radioZMaliTarih = new System.Windows.Forms.RadioButton();
            this.radioZRaporu = new System.Windows.Forms.RadioButton();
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
            this.panelButton = new System.Windows.Forms.Panel();
            this.btnCihazaBaglan = new System.Windows.Forms.Button();
            this.btnGizle = new System.Windows.Forms.Button();
            this.btnKapat = new System.Windows.Forms.Button();
            this.panelAyrac2 = new System.Windows.Forms.Panel();
            this.tabControlAna.SuspendLayout();
            this.tabPageLog.SuspendLayout();
            this.tabRaporlar.SuspendLayout();
            this.panelProgramci.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupKasiyerGirisi.SuspendLayout();
            this.groupParaMetreler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBasZNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBitisZNo)).BeginInit();
            this.panelRadioRaporlar.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuSatis.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelAciklama
            // 
            this.labelAciklama.BackColor = System.Drawing.Color.White;
            this.labelAciklama.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelAciklama.Font = new System.Drawing.Font("Segoe UI Semibold", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelAciklama.Location = new System.Drawing.Point(0, 0);
            this.labelAciklama.Name = "labelAciklama";
            this.labelAciklama.Size = new System.Drawing.Size(504, 45);
            this.labelAciklama.TabIndex = 27;
            this.labelAciklama.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelAyrac1
            // 
            this.panelAyrac1.BackColor = System.Drawing.Color.Peru;
            this.panelAyrac1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAyrac1.Location = new System.Drawing.Point(0, 45);
            this.panelAyrac1.Name = "panelAyrac1";
            this.panelAyrac1.Size = new System.Drawing.Size(504, 2);
            this.panelAyrac1.TabIndex = 28;
            // 
            // tabControlAna
            // 
            this.tabControlAna.Controls.Add(this.tabPageLog);
            this.tabControlAna.Controls.Add(this.tabRaporlar);
            this.tabControlAna.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlAna.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.tabControlAna.Location = new System.Drawing.Point(0, 47);
            this.tabControlAna.Name = "tabControlAna";
            this.tabControlAna.SelectedIndex = 0;
            this.tabControlAna.Size = new System.Drawing.Size(504, 564);
            this.tabControlAna.TabIndex = 29;
            // 
            // tabPageLog
            // 
            this.tabPageLog.Controls.Add(this.textboxLog);
            this.tabPageLog.Location = new System.Drawing.Point(4, 22);
            this.tabPageLog.Name = "tabPageLog";
            this.tabPageLog.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLog.Size = new System.Drawing.Size(496, 538);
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
            this.textboxLog.Size = new System.Drawing.Size(490, 532);
            this.textboxLog.TabIndex = 14;
            this.textboxLog.Text = "";
            // 
            // tabRaporlar
            // 
            this.tabRaporlar.Controls.Add(this.panelProgramci);
            this.tabRaporlar.Controls.Add(this.btnEkranMsjKapat);
            this.tabRaporlar.Controls.Add(this.BtnTamamlamaIptal);
            this.tabRaporlar.Controls.Add(this.groupBox1);
            this.tabRaporlar.Controls.Add(this.btnCekmeceAc);
            this.tabRaporlar.Controls.Add(this.groupKasiyerGirisi);
            this.tabRaporlar.Controls.Add(this.btnRaporAl);
            this.tabRaporlar.Controls.Add(this.groupParaMetreler);
            this.tabRaporlar.Controls.Add(this.panelRadioRaporlar);
            this.tabRaporlar.Location = new System.Drawing.Point(4, 22);
            this.tabRaporlar.Name = "tabRaporlar";
            this.tabRaporlar.Padding = new System.Windows.Forms.Padding(3);
            this.tabRaporlar.Size = new System.Drawing.Size(496, 538);
            this.tabRaporlar.TabIndex = 2;
            this.tabRaporlar.Text = "Kasiyer/Rapor";
            this.tabRaporlar.UseVisualStyleBackColor = true;
            // 
            // panelProgramci
            // 
            this.panelProgramci.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelProgramci.Controls.Add(this.btnTemizle);
            this.panelProgramci.Controls.Add(this.labelSatisDurumuGizli);
            this.panelProgramci.Controls.Add(this.labelCihazDurumuGizli);
            this.panelProgramci.Controls.Add(this.button4);
            this.panelProgramci.Controls.Add(this.button5);
            this.panelProgramci.Controls.Add(this.comboComPort);
            this.panelProgramci.Controls.Add(this.button2);
            this.panelProgramci.Controls.Add(this.button7);
            this.panelProgramci.Controls.Add(this.btnHataAciklamasiCikart);
            this.panelProgramci.Controls.Add(this.labelEkranMesaji);
            this.panelProgramci.Controls.Add(this.btnFisBilgileri);
            this.panelProgramci.Controls.Add(this.btnZRaporu);
            this.panelProgramci.Controls.Add(this.button6);
            this.panelProgramci.Controls.Add(this.button1);
            this.panelProgramci.Controls.Add(this.button3);
            this.panelProgramci.Controls.Add(this.label3);
            this.panelProgramci.Controls.Add(this.editBelgeTipi);
            this.panelProgramci.Controls.Add(this.editFaturaNo);
            this.panelProgramci.Controls.Add(this.editFaturaSerisi);
            this.panelProgramci.Controls.Add(this.label1);
            this.panelProgramci.Controls.Add(this.label2);
            this.panelProgramci.Location = new System.Drawing.Point(348, 405);
            this.panelProgramci.Name = "panelProgramci";
            this.panelProgramci.Size = new System.Drawing.Size(489, 220);
            this.panelProgramci.TabIndex = 47;
            this.panelProgramci.Visible = false;
            // 
            // btnTemizle
            // 
            this.btnTemizle.Location = new System.Drawing.Point(330, 185);
            this.btnTemizle.Name = "btnTemizle";
            this.btnTemizle.Size = new System.Drawing.Size(139, 22);
            this.btnTemizle.TabIndex = 95;
            this.btnTemizle.Text = "Durumları Temizle";
            this.btnTemizle.UseVisualStyleBackColor = true;
            this.btnTemizle.Click += new System.EventHandler(this.BtnTemizleClick);
            // 
            // labelSatisDurumuGizli
            // 
            this.labelSatisDurumuGizli.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labelSatisDurumuGizli.Location = new System.Drawing.Point(150, 110);
            this.labelSatisDurumuGizli.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSatisDurumuGizli.Name = "labelSatisDurumuGizli";
            this.labelSatisDurumuGizli.Size = new System.Drawing.Size(335, 19);
            this.labelSatisDurumuGizli.TabIndex = 37;
            this.labelSatisDurumuGizli.Text = "...";
            this.labelSatisDurumuGizli.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCihazDurumuGizli
            // 
            this.labelCihazDurumuGizli.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labelCihazDurumuGizli.Location = new System.Drawing.Point(150, 86);
            this.labelCihazDurumuGizli.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCihazDurumuGizli.Name = "labelCihazDurumuGizli";
            this.labelCihazDurumuGizli.Size = new System.Drawing.Size(313, 19);
            this.labelCihazDurumuGizli.TabIndex = 35;
            this.labelCihazDurumuGizli.Text = "...";
            this.labelCihazDurumuGizli.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(7, 84);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(137, 22);
            this.button4.TabIndex = 34;
            this.button4.Text = "Cihaz Durumu";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.Button4Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(7, 108);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(137, 22);
            this.button5.TabIndex = 36;
            this.button5.Text = "Satış Durumu";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.Button5Click);
            // 
            // comboComPort
            // 
            this.comboComPort.FormattingEnabled = true;
            this.comboComPort.Location = new System.Drawing.Point(7, 10);
            this.comboComPort.Margin = new System.Windows.Forms.Padding(2);
            this.comboComPort.Name = "comboComPort";
            this.comboComPort.Size = new System.Drawing.Size(56, 21);
            this.comboComPort.TabIndex = 94;
            this.comboComPort.Visible = false;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(293, 31);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(170, 22);
            this.button2.TabIndex = 11;
            this.button2.Text = "Belge İptal Et";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.Button2Click);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(185, 157);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(139, 22);
            this.button7.TabIndex = 44;
            this.button7.Text = "Örnek Satış İşlemi";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.Button7Click);
            // 
            // btnHataAciklamasiCikart
            // 
            this.btnHataAciklamasiCikart.Location = new System.Drawing.Point(40, 185);
            this.btnHataAciklamasiCikart.Name = "btnHataAciklamasiCikart";
            this.btnHataAciklamasiCikart.Size = new System.Drawing.Size(284, 25);
            this.btnHataAciklamasiCikart.TabIndex = 9;
            this.btnHataAciklamasiCikart.Text = "Hata Kodu Açıklaması Al";
            this.btnHataAciklamasiCikart.UseVisualStyleBackColor = true;
            this.btnHataAciklamasiCikart.Click += new System.EventHandler(this.BtnHataAciklamasiCikartClick);
            // 
            // labelEkranMesaji
            // 
            this.labelEkranMesaji.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labelEkranMesaji.Location = new System.Drawing.Point(150, 134);
            this.labelEkranMesaji.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelEkranMesaji.Name = "labelEkranMesaji";
            this.labelEkranMesaji.Size = new System.Drawing.Size(313, 19);
            this.labelEkranMesaji.TabIndex = 41;
            this.labelEkranMesaji.Text = "...";
            this.labelEkranMesaji.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnFisBilgileri
            // 
            this.btnFisBilgileri.Location = new System.Drawing.Point(40, 157);
            this.btnFisBilgileri.Name = "btnFisBilgileri";
            this.btnFisBilgileri.Size = new System.Drawing.Size(139, 22);
            this.btnFisBilgileri.TabIndex = 42;
            this.btnFisBilgileri.Text = "Fiş Bilgilerini Al";
            this.btnFisBilgileri.UseVisualStyleBackColor = true;
            this.btnFisBilgileri.Click += new System.EventHandler(this.BtnFisBilgileriClick);
            // 
            // btnZRaporu
            // 
            this.btnZRaporu.Location = new System.Drawing.Point(330, 157);
            this.btnZRaporu.Name = "btnZRaporu";
            this.btnZRaporu.Size = new System.Drawing.Size(139, 22);
            this.btnZRaporu.TabIndex = 45;
            this.btnZRaporu.Text = "Z Raporu Aralıklı";
            this.btnZRaporu.UseVisualStyleBackColor = true;
            this.btnZRaporu.Click += new System.EventHandler(this.BtnZRaporuClick);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(7, 132);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(137, 22);
            this.button6.TabIndex = 40;
            this.button6.Text = "Ekran Mesajını Kapat";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.Button6Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(293, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(170, 22);
            this.button1.TabIndex = 10;
            this.button1.Text = "Belge Başlat";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.Button1Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(293, 56);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(170, 22);
            this.button3.TabIndex = 14;
            this.button3.Text = "Ürün Gönder";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.Button3Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(26, 8);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 19);
            this.label3.TabIndex = 39;
            this.label3.Text = "Belge Tipi";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // editBelgeTipi
            // 
            this.editBelgeTipi.Location = new System.Drawing.Point(141, 7);
            this.editBelgeTipi.Name = "editBelgeTipi";
            this.editBelgeTipi.Size = new System.Drawing.Size(139, 21);
            this.editBelgeTipi.TabIndex = 38;
            this.editBelgeTipi.Text = "0";
            // 
            // editFaturaNo
            // 
            this.editFaturaNo.Location = new System.Drawing.Point(141, 57);
            this.editFaturaNo.Name = "editFaturaNo";
            this.editFaturaNo.Size = new System.Drawing.Size(139, 21);
            this.editFaturaNo.TabIndex = 13;
            this.editFaturaNo.Text = "1";
            // 
            // editFaturaSerisi
            // 
            this.editFaturaSerisi.Location = new System.Drawing.Point(141, 32);
            this.editFaturaSerisi.Name = "editFaturaSerisi";
            this.editFaturaSerisi.Size = new System.Drawing.Size(139, 21);
            this.editFaturaSerisi.TabIndex = 12;
            this.editFaturaSerisi.Text = "1";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(26, 33);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 19);
            this.label1.TabIndex = 32;
            this.label1.Text = "Fatura Serisi";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(26, 59);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 19);
            this.label2.TabIndex = 33;
            this.label2.Text = "Fatura No";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnEkranMsjKapat
            // 
            this.btnEkranMsjKapat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEkranMsjKapat.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnEkranMsjKapat.Location = new System.Drawing.Point(98, 296);
            this.btnEkranMsjKapat.Name = "btnEkranMsjKapat";
            this.btnEkranMsjKapat.Size = new System.Drawing.Size(300, 30);
            this.btnEkranMsjKapat.TabIndex = 126;
            this.btnEkranMsjKapat.Text = "Erkan mesajı kapama İsteği Gönder";
            this.btnEkranMsjKapat.UseVisualStyleBackColor = true;
            this.btnEkranMsjKapat.Click += new System.EventHandler(this.BtnEkranMsjKapatClick);
            // 
            // BtnTamamlamaIptal
            // 
            this.BtnTamamlamaIptal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnTamamlamaIptal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.BtnTamamlamaIptal.Location = new System.Drawing.Point(98, 253);
            this.BtnTamamlamaIptal.Name = "BtnTamamlamaIptal";
            this.BtnTamamlamaIptal.Size = new System.Drawing.Size(300, 30);
            this.BtnTamamlamaIptal.TabIndex = 125;
            this.BtnTamamlamaIptal.Text = "Kontrollü Satış Tamamlama/İptal İşlemi";
            this.BtnTamamlamaIptal.UseVisualStyleBackColor = true;
            this.BtnTamamlamaIptal.Click += new System.EventHandler(this.BtnTamamlamaIptalClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelSatisIptal);
            this.groupBox1.Controls.Add(this.BtnBelgeFisIptal);
            this.groupBox1.Controls.Add(this.labelSatisDurumu);
            this.groupBox1.Controls.Add(this.labelCihazDurumu);
            this.groupBox1.Controls.Add(this.BtnCihazDurumu);
            this.groupBox1.Controls.Add(this.BtnSatisDurumu);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.groupBox1.Location = new System.Drawing.Point(432, 288);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(485, 111);
            this.groupBox1.TabIndex = 124;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Cihaz Kontrol İşlemleri";
            this.groupBox1.Visible = false;
            // 
            // labelSatisIptal
            // 
            this.labelSatisIptal.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labelSatisIptal.Location = new System.Drawing.Point(153, 81);
            this.labelSatisIptal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSatisIptal.Name = "labelSatisIptal";
            this.labelSatisIptal.Size = new System.Drawing.Size(313, 19);
            this.labelSatisIptal.TabIndex = 42;
            this.labelSatisIptal.Text = "...";
            this.labelSatisIptal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BtnBelgeFisIptal
            // 
            this.BtnBelgeFisIptal.Location = new System.Drawing.Point(10, 79);
            this.BtnBelgeFisIptal.Name = "BtnBelgeFisIptal";
            this.BtnBelgeFisIptal.Size = new System.Drawing.Size(137, 22);
            this.BtnBelgeFisIptal.TabIndex = 41;
            this.BtnBelgeFisIptal.Text = "Satış İptal Et";
            this.BtnBelgeFisIptal.UseVisualStyleBackColor = true;
            this.BtnBelgeFisIptal.Click += new System.EventHandler(this.BtnBelgeFisIptalClick);
            // 
            // labelSatisDurumu
            // 
            this.labelSatisDurumu.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labelSatisDurumu.Location = new System.Drawing.Point(154, 51);
            this.labelSatisDurumu.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSatisDurumu.Name = "labelSatisDurumu";
            this.labelSatisDurumu.Size = new System.Drawing.Size(313, 19);
            this.labelSatisDurumu.TabIndex = 40;
            this.labelSatisDurumu.Text = "...";
            this.labelSatisDurumu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCihazDurumu
            // 
            this.labelCihazDurumu.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labelCihazDurumu.Location = new System.Drawing.Point(154, 22);
            this.labelCihazDurumu.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCihazDurumu.Name = "labelCihazDurumu";
            this.labelCihazDurumu.Size = new System.Drawing.Size(313, 19);
            this.labelCihazDurumu.TabIndex = 39;
            this.labelCihazDurumu.Text = "...";
            this.labelCihazDurumu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BtnCihazDurumu
            // 
            this.BtnCihazDurumu.Location = new System.Drawing.Point(10, 20);
            this.BtnCihazDurumu.Name = "BtnCihazDurumu";
            this.BtnCihazDurumu.Size = new System.Drawing.Size(137, 22);
            this.BtnCihazDurumu.TabIndex = 37;
            this.BtnCihazDurumu.Text = "Cihaz Durumu Al";
            this.BtnCihazDurumu.UseVisualStyleBackColor = true;
            this.BtnCihazDurumu.Click += new System.EventHandler(this.BtnCihazDurumuClick);
            // 
            // BtnSatisDurumu
            // 
            this.BtnSatisDurumu.Location = new System.Drawing.Point(10, 49);
            this.BtnSatisDurumu.Name = "BtnSatisDurumu";
            this.BtnSatisDurumu.Size = new System.Drawing.Size(137, 22);
            this.BtnSatisDurumu.TabIndex = 38;
            this.BtnSatisDurumu.Text = "Satış Durumu Al";
            this.BtnSatisDurumu.UseVisualStyleBackColor = true;
            this.BtnSatisDurumu.Click += new System.EventHandler(this.BtnSatisDurumuClick);
            // 
            // btnCekmeceAc
            // 
            this.btnCekmeceAc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCekmeceAc.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnCekmeceAc.Location = new System.Drawing.Point(98, 339);
            this.btnCekmeceAc.Name = "btnCekmeceAc";
            this.btnCekmeceAc.Size = new System.Drawing.Size(300, 30);
            this.btnCekmeceAc.TabIndex = 127;
            this.btnCekmeceAc.Text = "Çekmece Açma İsteği Gönder";
            this.btnCekmeceAc.UseVisualStyleBackColor = true;
            this.btnCekmeceAc.Click += new System.EventHandler(this.BtnCekmeceAcClick);
            // 
            // groupKasiyerGirisi
            // 
            this.groupKasiyerGirisi.Controls.Add(this.comboKasiyerID);
            this.groupKasiyerGirisi.Controls.Add(this.editKasiyerSifresi);
            this.groupKasiyerGirisi.Controls.Add(this.BtnKasiyerGirisi);
            this.groupKasiyerGirisi.Controls.Add(this.LabelKasiyerSifresi);
            this.groupKasiyerGirisi.Controls.Add(this.LabelKasiyerID);
            this.groupKasiyerGirisi.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.groupKasiyerGirisi.Location = new System.Drawing.Point(3, 167);
            this.groupKasiyerGirisi.Name = "groupKasiyerGirisi";
            this.groupKasiyerGirisi.Size = new System.Drawing.Size(485, 71);
            this.groupKasiyerGirisi.TabIndex = 48;
            this.groupKasiyerGirisi.TabStop = false;
            this.groupKasiyerGirisi.Text = "Kasiyer Giriş İşlemi";
            // 
            // comboKasiyerID
            // 
            this.comboKasiyerID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboKasiyerID.FormattingEnabled = true;
            this.comboKasiyerID.Items.AddRange(new object[] {
            "1. Kasiyer",
            "2. Kasiyer",
            "3. Kasiyer",
            "4. Kasiyer"});
            this.comboKasiyerID.Location = new System.Drawing.Point(153, 16);
            this.comboKasiyerID.Name = "comboKasiyerID";
            this.comboKasiyerID.Size = new System.Drawing.Size(139, 21);
            this.comboKasiyerID.TabIndex = 85;
            // 
            // editKasiyerSifresi
            // 
            this.editKasiyerSifresi.Location = new System.Drawing.Point(153, 42);
            this.editKasiyerSifresi.MaxLength = 4;
            this.editKasiyerSifresi.Name = "editKasiyerSifresi";
            this.editKasiyerSifresi.Size = new System.Drawing.Size(139, 21);
            this.editKasiyerSifresi.TabIndex = 84;
            // 
            // BtnKasiyerGirisi
            // 
            this.BtnKasiyerGirisi.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.BtnKasiyerGirisi.Location = new System.Drawing.Point(315, 26);
            this.BtnKasiyerGirisi.Name = "BtnKasiyerGirisi";
            this.BtnKasiyerGirisi.Size = new System.Drawing.Size(152, 26);
            this.BtnKasiyerGirisi.TabIndex = 31;
            this.BtnKasiyerGirisi.Text = "Kasiyer Girişi Yap";
            this.BtnKasiyerGirisi.UseVisualStyleBackColor = true;
            this.BtnKasiyerGirisi.Click += new System.EventHandler(this.BtnKasiyerGirisiClick);
            // 
            // LabelKasiyerSifresi
            // 
            this.LabelKasiyerSifresi.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.LabelKasiyerSifresi.Location = new System.Drawing.Point(19, 42);
            this.LabelKasiyerSifresi.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelKasiyerSifresi.Name = "LabelKasiyerSifresi";
            this.LabelKasiyerSifresi.Size = new System.Drawing.Size(128, 19);
            this.LabelKasiyerSifresi.TabIndex = 28;
            this.LabelKasiyerSifresi.Text = "Kasiyer Şifresi";
            this.LabelKasiyerSifresi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelKasiyerID
            // 
            this.LabelKasiyerID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.LabelKasiyerID.Location = new System.Drawing.Point(19, 16);
            this.LabelKasiyerID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelKasiyerID.Name = "LabelKasiyerID";
            this.LabelKasiyerID.Size = new System.Drawing.Size(128, 19);
            this.LabelKasiyerID.TabIndex = 26;
            this.LabelKasiyerID.Text = "Kasiyer ID";
            this.LabelKasiyerID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LabelKasiyerID.DoubleClick += new System.EventHandler(this.LabelKasiyerIDDoubleClick);
            // 
            // btnRaporAl
            // 
            this.btnRaporAl.Location = new System.Drawing.Point(261, 11);
            this.btnRaporAl.Name = "btnRaporAl";
            this.btnRaporAl.Size = new System.Drawing.Size(227, 46);
            this.btnRaporAl.TabIndex = 2;
            this.btnRaporAl.Text = "Rapor Al";
            this.btnRaporAl.UseVisualStyleBackColor = true;
            this.btnRaporAl.Click += new System.EventHandler(this.BtnRaporAlClick);
            // 
            // groupParaMetreler
            // 
            this.groupParaMetreler.Controls.Add(this.ZRaporTarih2);
            this.groupParaMetreler.Controls.Add(this.ZRaporTarih1);
            this.groupParaMetreler.Controls.Add(this.numBasZNo);
            this.groupParaMetreler.Controls.Add(this.LabelBitZNo);
            this.groupParaMetreler.Controls.Add(this.numBitisZNo);
            this.groupParaMetreler.Controls.Add(this.LabelBasZNo);
            this.groupParaMetreler.Location = new System.Drawing.Point(261, 69);
            this.groupParaMetreler.Name = "groupParaMetreler";
            this.groupParaMetreler.Size = new System.Drawing.Size(227, 81);
            this.groupParaMetreler.TabIndex = 1;
            this.groupParaMetreler.TabStop = false;
            this.groupParaMetreler.Text = "Rapor Parametreleri";
            // 
            // ZRaporTarih2
            // 
            this.ZRaporTarih2.CustomFormat = "dd-MM-yyyy";
            this.ZRaporTarih2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ZRaporTarih2.Location = new System.Drawing.Point(87, 60);
            this.ZRaporTarih2.Margin = new System.Windows.Forms.Padding(2);
            this.ZRaporTarih2.Name = "ZRaporTarih2";
            this.ZRaporTarih2.Size = new System.Drawing.Size(122, 21);
            this.ZRaporTarih2.TabIndex = 39;
            // 
            // ZRaporTarih1
            // 
            this.ZRaporTarih1.CustomFormat = "dd-MM-yyyy";
            this.ZRaporTarih1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ZRaporTarih1.Location = new System.Drawing.Point(77, 60);
            this.ZRaporTarih1.Margin = new System.Windows.Forms.Padding(2);
            this.ZRaporTarih1.Name = "ZRaporTarih1";
            this.ZRaporTarih1.Size = new System.Drawing.Size(122, 21);
            this.ZRaporTarih1.TabIndex = 38;
            // 
            // numBasZNo
            // 
            this.numBasZNo.Location = new System.Drawing.Point(99, 22);
            this.numBasZNo.Margin = new System.Windows.Forms.Padding(2);
            this.numBasZNo.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.numBasZNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numBasZNo.Name = "numBasZNo";
            this.numBasZNo.Size = new System.Drawing.Size(122, 21);
            this.numBasZNo.TabIndex = 34;
            this.numBasZNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numBasZNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LabelBitZNo
            // 
            this.LabelBitZNo.Location = new System.Drawing.Point(6, 52);
            this.LabelBitZNo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelBitZNo.Name = "LabelBitZNo";
            this.LabelBitZNo.Size = new System.Drawing.Size(89, 19);
            this.LabelBitZNo.TabIndex = 33;
            this.LabelBitZNo.Text = "Bitiş Z-Tarihi";
            this.LabelBitZNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numBitisZNo
            // 
            this.numBitisZNo.Location = new System.Drawing.Point(99, 50);
            this.numBitisZNo.Margin = new System.Windows.Forms.Padding(2);
            this.numBitisZNo.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.numBitisZNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numBitisZNo.Name = "numBitisZNo";
            this.numBitisZNo.Size = new System.Drawing.Size(122, 21);
            this.numBitisZNo.TabIndex = 32;
            this.numBitisZNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numBitisZNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LabelBasZNo
            // 
            this.LabelBasZNo.Location = new System.Drawing.Point(6, 24);
            this.LabelBasZNo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelBasZNo.Name = "LabelBasZNo";
            this.LabelBasZNo.Size = new System.Drawing.Size(89, 19);
            this.LabelBasZNo.TabIndex = 31;
            this.LabelBasZNo.Text = "Başln Z-Tarihi";
            this.LabelBasZNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelRadioRaporlar
            // 
            this.panelRadioRaporlar.Controls.Add(this.radioXRaporu);
            this.panelRadioRaporlar.Controls.Add(this.radioZMaliZNo);
            this.panelRadioRaporlar.Controls.Add(this.radioZMaliTarih);
            this.panelRadioRaporlar.Controls.Add(this.radioZRaporu);
            this.panelRadioRaporlar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.panelRadioRaporlar.Location = new System.Drawing.Point(3, 3);
            this.panelRadioRaporlar.Name = "panelRadioRaporlar";
            this.panelRadioRaporlar.Size = new System.Drawing.Size(251, 147);
            this.panelRadioRaporlar.TabIndex = 0;
            // 
            // radioXRaporu
            // 
            this.radioXRaporu.ForeColor = System.Drawing.Color.MediumBlue;
            this.radioXRaporu.Location = new System.Drawing.Point(8, 114);
            this.radioXRaporu.Name = "radioXRaporu";
            this.radioXRaporu.Size = new System.Drawing.Size(234, 22);
            this.radioXRaporu.TabIndex = 3;
            this.radioXRaporu.TabStop = true;
            this.radioXRaporu.Text = "X Raporu";
            this.radioXRaporu.UseVisualStyleBackColor = true;
            this.radioXRaporu.CheckedChanged += new System.EventHandler(this.RadioZRaporuCheckedChanged);
            // 
            // radioZMaliZNo
            // 
            this.radioZMaliZNo.ForeColor = System.Drawing.Color.MediumBlue;
            this.radioZMaliZNo.Location = new System.Drawing.Point(8, 81);
            this.radioZMaliZNo.Name = "radioZMaliZNo";
            this.radioZMaliZNo.Size = new System.Drawing.Size(233, 22);
            this.radioZMaliZNo.TabIndex = 2;
            this.radioZMaliZNo.TabStop = true;
            this.radioZMaliZNo.Text = "Mali Hafıza Z Raporu (İki Z No Arası)";
            this.radioZMaliZNo.UseVisualStyleBackColor = true;
            this.radioZMaliZNo.CheckedChanged += new System.EventHandler(this.RadioZRaporuCheckedChanged);
            // 
            // radioZMaliTarih
            // 
            this.radioZMaliTarih.ForeColor = System.Drawing.Color.MediumBlue;
            this.radioZMaliTarih.Location = new System.Drawing.Point(8, 48);
            this.radioZMaliTarih.Name = "radioZMaliTarih";
            this.radioZMaliTarih.Size = new System.Drawing.Size(234, 22);
            this.radioZMaliTarih.TabIndex = 1;
            this.radioZMaliTarih.TabStop = true;
            this.radioZMaliTarih.Text = "Mali Hafıza Z Raporu (İki Tarih Arası)";
            this.radioZMaliTarih.UseVisualStyleBackColor = true;
            this.radioZMaliTarih.CheckedChanged += new System.EventHandler(this.RadioZRaporuCheckedChanged);
            // 
            // radioZRaporu
            // 
            this.radioZRaporu.ForeColor = System.Drawing.Color.MediumBlue;
            this.radioZRaporu.Location = new System.Drawing.Point(8, 15);
            this.radioZRaporu.Name = "radioZRaporu";
            this.radioZRaporu.Size = new System.Drawing.Size(233, 22);
            this.radioZRaporu.TabIndex = 0;
            this.radioZRaporu.TabStop = true;
            this.radioZRaporu.Text = "Z Raporu";
            this.radioZRaporu.UseVisualStyleBackColor = true;
            this.radioZRaporu.CheckedChanged += new System.EventHandler(this.RadioZRaporuCheckedChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel0,
            this.StatusLabel1,
            this.StatusLabel2,
            this.StatusLabel3});
            this.statusStrip1.Location = new System.Drawing.Point(0, 588);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(504, 23);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 34;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // StatusLabel0
            // 
            this.StatusLabel0.AutoSize = false;
            this.StatusLabel0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.StatusLabel0.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.StatusLabel0.ForeColor = System.Drawing.Color.White;
            this.StatusLabel0.Name = "StatusLabel0";
            this.StatusLabel0.Size = new System.Drawing.Size(80, 18);
            this.StatusLabel0.Text = "Kapalı";
            // 
            // StatusLabel1
            // 
            this.StatusLabel1.AutoSize = false;
            this.StatusLabel1.Name = "StatusLabel1";
            this.StatusLabel1.Size = new System.Drawing.Size(160, 18);
            this.StatusLabel1.Text = "Kasiyer ID : 0";
            this.StatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusLabel2
            // 
            this.StatusLabel2.AutoSize = false;
            this.StatusLabel2.Name = "StatusLabel2";
            this.StatusLabel2.Size = new System.Drawing.Size(110, 18);
            this.StatusLabel2.Text = "Bağlantı : Kablo";
            this.StatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusLabel3
            // 
            this.StatusLabel3.AutoSize = false;
            this.StatusLabel3.Name = "StatusLabel3";
            this.StatusLabel3.Size = new System.Drawing.Size(172, 18);
            this.StatusLabel3.Text = "ComPort: COM1:115200";
            this.StatusLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // notifyIconSatis
            // 
            this.notifyIconSatis.ContextMenuStrip = this.contextMenuSatis;
            this.notifyIconSatis.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIconSatis.Icon")));
            this.notifyIconSatis.Text = "SELNETEC Jaldabex 300TR Servis";
            this.notifyIconSatis.Visible = true;
            this.notifyIconSatis.DoubleClick += new System.EventHandler(this.NotifyIconSatisDoubleClick);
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
            this.timerSatis.Tick += new System.EventHandler(this.TimerSatisTick);
            // 
            // panelButton
            // 
            this.panelButton.Controls.Add(this.btnCihazaBaglan);
            this.panelButton.Controls.Add(this.btnGizle);
            this.panelButton.Controls.Add(this.btnKapat);
            this.panelButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButton.Location = new System.Drawing.Point(0, 548);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(504, 40);
            this.panelButton.TabIndex = 35;
            // 
            // btnCihazaBaglan
            // 
            this.btnCihazaBaglan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCihazaBaglan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnCihazaBaglan.Location = new System.Drawing.Point(99, 0);
            this.btnCihazaBaglan.Name = "btnCihazaBaglan";
            this.btnCihazaBaglan.Size = new System.Drawing.Size(306, 40);
            this.btnCihazaBaglan.TabIndex = 21;
            this.btnCihazaBaglan.Text = "Yeniden Bağlan";
            this.btnCihazaBaglan.UseVisualStyleBackColor = true;
            this.btnCihazaBaglan.Click += new System.EventHandler(this.BtnCihazaBaglanClick);
            // 
            // btnGizle
            // 
            this.btnGizle.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnGizle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnGizle.Location = new System.Drawing.Point(405, 0);
            this.btnGizle.Name = "btnGizle";
            this.btnGizle.Size = new System.Drawing.Size(99, 40);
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
            this.btnKapat.Size = new System.Drawing.Size(99, 40);
            this.btnKapat.TabIndex = 16;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.UseVisualStyleBackColor = true;
            this.btnKapat.Click += new System.EventHandler(this.BtnKapatClick);
            // 
            // panelAyrac2
            // 
            this.panelAyrac2.BackColor = System.Drawing.Color.Peru;
            this.panelAyrac2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelAyrac2.Location = new System.Drawing.Point(0, 546);
            this.panelAyrac2.Name = "panelAyrac2";
            this.panelAyrac2.Size = new System.Drawing.Size(504, 2);
            this.panelAyrac2.TabIndex = 36;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(504, 611);
            this.Controls.Add(this.panelAyrac2);
            this.Controls.Add(this.panelButton);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tabControlAna);
            this.Controls.Add(this.panelAyrac1);
            this.Controls.Add(this.labelAciklama);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.Text = "SELNETEC EvreTec Servis";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormFormClosing);
            this.Load += new System.EventHandler(this.MainFormLoad);
            this.Shown += new System.EventHandler(this.MainFormShown);
            this.tabControlAna.ResumeLayout(false);
            this.tabPageLog.ResumeLayout(false);
            this.tabRaporlar.ResumeLayout(false);
            this.panelProgramci.ResumeLayout(false);
            this.panelProgramci.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupKasiyerGirisi.ResumeLayout(false);
            this.groupKasiyerGirisi.PerformLayout();
            this.groupParaMetreler.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numBasZNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBitisZNo)).EndInit();
            this.panelRadioRaporlar.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuSatis.ResumeLayout(false);
            this.panelButton.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
