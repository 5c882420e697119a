/*
 * Declares the state of a Windows Forms main window that also implements IBridge: a timer, a tray
 * icon with its context menu, and the controls for its tabs, buttons, report options and input
 * boxes. Two static fields hold a fiscal command and an IConnection, so every instance of the form
 * shares them. Dispose releases the component container before the base form releases its own
 * resources.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;
using Hugin.POS.CompactPrinter.FP300;
using Microsoft.Win32;
using System.Management;

namespace DalmeZo
{
    public partial class MainForm : System.Windows.Forms.Form, IBridge
    {
        /// <summary>
        /// Because this is a const, every use of it compiles to the literal "FP" rather than
        /// reading a field at run time.
        /// </summary>
        private const string FCihazSeriNoPrefix = "FP";
        /// <summary>
        /// Static, so the value outlives any single form and is shared by every MainForm instance
        /// rather than kept per window.
        /// </summary>
        private static FiscalCmd FisLastCmd;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so its handlers can update controls
        /// directly. It is public, so code outside the form can start, stop or retune it.
        /// </summary>
        public System.Windows.Forms.Timer timerSatis;
        /// <summary>
        /// Tray icon that works with contextMenuSatis, which appears to offer show and close items
        /// through contextFormGoster and contextFormKapat.
        /// </summary>
        private NotifyIcon notifyIconSatis;
        private ContextMenuStrip contextMenuSatis;
        private System.Windows.Forms.ToolStripMenuItem contextFormGoster;
        private System.Windows.Forms.ToolStripMenuItem contextFormKapat;
        /// <summary>
        /// Static like FisLastCmd, so one connection object is shared by every form instance.
        /// Replacing it from one instance affects all the others.
        /// </summary>
        private static IConnection conn;
        
        /// <summary>
        /// The disposing flag is true when Dispose() is called explicitly and false when the
        /// finalizer runs. Managed components are released only in the first case, because during
        /// finalization they may already have been collected.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // The container can be null when no component was registered with it, so the check
                // avoids a NullReferenceException during shutdown.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // Runs whether or not disposing is true, so the base Form always releases its window
            // handle and child controls after this class has cleaned up.
            base.Dispose( disposing );
        }

        private System.Windows.Forms.Label labelAciklama;
        /// <summary>
        /// A RichTextBox, so log lines can carry colours or fonts, which a plain TextBox does not
        /// support.
        /// </summary>
        private System.Windows.Forms.RichTextBox textboxLog;
        private System.Windows.Forms.Panel panelButton;
        private System.Windows.Forms.Button btnCihazaBaglan;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel0;
        private System.Windows.Forms.Panel panelAciklama;
        private System.Windows.Forms.Panel panelLog;
        private System.Windows.Forms.Button btnGizle;
        private System.Windows.Forms.Button btnKapat;
        private System.Windows.Forms.Panel panelAyrac;
        private System.Windows.Forms.TabControl tabControlAna;
        private System.Windows.Forms.TabPage tabPageLog;
        private System.Windows.Forms.GroupBox grpPrintArea;
        private System.Windows.Forms.CheckBox cbxSoft;
        private System.Windows.Forms.CheckBox cbxHard;
        private System.Windows.Forms.TabPage tabPageDiger;
        private System.Windows.Forms.GroupBox groupKasiyerGirisi;
        private System.Windows.Forms.ComboBox comboKasiyerID;
        private System.Windows.Forms.TextBox editKasiyerSifresi;
        private System.Windows.Forms.Button BtnKasiyerGirisi;
        private System.Windows.Forms.Label LabelKasiyerSifresi;
        private System.Windows.Forms.Label LabelKasiyerID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelAyrac3;
        private System.Windows.Forms.GroupBox groupOdemeKoduKontrol;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox editBLBankaKodu;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox editPosTanımı;
        private System.Windows.Forms.Label labelAciklama2;
        private System.Windows.Forms.ComboBox comboERPOdemeTipi;
        private System.Windows.Forms.Label labelAciklama1;
        private System.Windows.Forms.TabPage tabRaporKasiyer;
        private System.Windows.Forms.Button btnRaporAl;
        private System.Windows.Forms.Panel panelRadioRaporlar;
        private System.Windows.Forms.RadioButton radioXRaporu;
        private System.Windows.Forms.RadioButton radioZMaliZNo;
        private System.Windows.Forms.RadioButton radioZMaliTarih;
        private System.Windows.Forms.RadioButton radioZRaporu;
        private System.Windows.Forms.GroupBox groupParametreler;
        private System.Windows.Forms.DateTimePicker RaporTarih2;
        private System.Windows.Forms.DateTimePicker RaporTarih1;
        private System.Windows.Forms.NumericUpDown RaporINT1;
        private System.Windows.Forms.Label LabelRapor2;
        private System.Windows.Forms.NumericUpDown RaporINT2;
        private System.Windows.Forms.Label LabelRapor1;
        private System.Windows.Forms.CheckBox checkDetay;
		private System.Windows.Forms.RadioButton radioFisToplami;
		private System.Windows.Forms.RadioButton radioSistemBilgisi;
		private System.Windows.Forms.RadioButton radioXPluNo;
        private System.Windows.Forms.Label labelRaporNot;
		private System.Windows.Forms.GroupBox groupOdemeIptal;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// NumericUpDown.Value is a decimal clamped between Minimum and Maximum, so code that reads
        /// it does not need its own range check.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nmrVoidPayIndex;
        private System.Windows.Forms.CheckBox checkEFTIptal;
        private System.Windows.Forms.Panel panelEFTIptal;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox editSiraNo;
        private System.Windows.Forms.TextBox editBatchNo;
        private System.Windows.Forms.TextBox editAcquierId;
        private System.Windows.Forms.Button btnOdemeIptali;
        private System.Windows.Forms.Button btnBelgeIptal;
    	private System.Windows.Forms.Label labelCihazDurumu;
    	private System.Windows.Forms.Button btnCihazDurumu;
        private System.Windows.Forms.GroupBox groupEFTPosIade;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox editAcquierIdIade;
        private System.Windows.Forms.Button btnEFTPosIade;
        private System.Windows.Forms.ComboBox comboComPort;
        private System.Windows.Forms.Button btnCekmeceAc;
        private System.Windows.Forms.Button BtnTamamlamaIptal;
        private System.Windows.Forms.Button btnSonFisBilgisi;
        private System.Windows.Forms.RadioButton radioGunSonu;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Public, unlike most controls here, so other classes can read or set the refund amount
        /// directly. Like every control, it should only be touched on the UI thread.
        /// </summary>
        public System.Windows.Forms.NumericUpDown nmrIadeTutari; 
        private System.Windows.Forms.TabPage tabOKCIslemleri;
        /// <summary>
        /// Public, so code outside the form can reach this group box and the controls it contains.
        /// </summary>
        public System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelKasa;
        /// <summary>
        /// Public decimal input. Code outside the form reads the cash amount from Value, which
        /// stays within the control's Minimum and Maximum.
        /// </summary>
        public System.Windows.Forms.NumericUpDown numGCTutari;
        private System.Windows.Forms.Button btnNakitGirisCikis;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Grouped in groupBox2 with radioNakitGiris, so checking one radio button automatically
        /// clears the other.
        /// </summary>
        private System.Windows.Forms.RadioButton radioNakitCikis;
        private System.Windows.Forms.RadioButton radioNakitGiris;
        private System.Windows.Forms.RadioButton radioZCopy;
        private System.Windows.Forms.RadioButton radioEkuTekBelge;
        private System.Windows.Forms.RadioButton radioEkuDetay;
        private System.Windows.Forms.Button btnHataDrmTemizle;
    }
}
