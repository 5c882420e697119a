/*
 * A modal dialog that lists the payments of a receipt, parsed from a device response, and lets the
 * user choose one to cancel. OdemeListesiAyarla must run before the form is shown, because it adds
 * the columns and the rows. When the dialog closes, DialogResult is OK only if FIptalEdilsin was
 * set. In that case FOdemeIndex holds the selected row's position and FOdemeflags holds its
 * payment code.
 */
using System;
using System.Windows.Forms;
using Hugin.POS.CompactPrinter.FP300;

namespace DalmeZo
{
    public partial class OdemeListesi : Form
    {
        /// <summary>
        /// Set by the cancel button; read by whoever opened the dialog after it closes.
        /// </summary>
        public int FOdemeIndex = 0;
        public int FOdemeflags = 0;

        /// <summary>
        /// Decides the final DialogResult in OdemeListesiFormClosed.
        /// </summary>
        private bool FIptalEdilsin = false;
        /// <summary>
        /// Set on any change of selection and never cleared by deselecting.
        /// </summary>
        private bool FOdemeSecildi = false;

        private string listBelgeNo = "";
        private string listZNo = "";
        private string listBelgeTipi = "";
        private string listTarih = "";
        private string listSaat = "";
        private decimal listBelgeToplami = 0;
        private int listOdemeSayisi = 0;
        private int listOdemeKodu = 0;
        private string listOdemeAdi = "";
        private int listOdemeIndex = 0;
        private decimal listOdemeTutari = 0;
        private string listOdemeDetayi = "";

        private string listAcquierId = "";
        private string listbatchNo = "";
        private string listStan = "";
        private string listStCard = "";

        public OdemeListesi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the response parameters in a fixed order: document number, Z number, type, date,
        /// time and total. Then comes a payment count, followed by four parameters per payment:
        /// code, index, amount and detail. Columns are appended on every call, so the method should
        /// run once per dialog.
        /// </summary>
        public void OdemeListesiAyarla(CPResponse AResponse = null)
        {
            FIptalEdilsin = false;
            FOdemeSecildi = false;

            m_listPayment.Columns.Add("Ödeme Kodu");
            m_listPayment.Columns.Add("Ödeme Adı");
            m_listPayment.Columns.Add("Ödeme İndex");
            m_listPayment.Columns.Add("Ödeme Tutarı");
            m_listPayment.Columns.Add("AcquierId");
            m_listPayment.Columns.Add("batchNo");
            m_listPayment.Columns.Add("stan");
            m_listPayment.Columns.Add("stCard");

            // All eight columns get width 100, except column 1 (payment name) and column 4
            // (acquirer id), which get 150.
            for (int I = 0; I < 8; I++)
            {
                m_listPayment.Columns[I].Width = 100;
                if ((I == 1) || (I == 4))
                    m_listPayment.Columns[I].Width = 150;
            }

            // A new MainForm instance is made only to reach its parsing helpers and separator
            // fields.
            MainForm mf = new MainForm();

            listBelgeNo = AResponse.GetNextParam();
            listZNo = AResponse.GetNextParam();
            listBelgeTipi = AResponse.GetNextParam();
            listTarih = AResponse.GetNextParam();
            listSaat = AResponse.GetNextParam();
            // A total that cannot be parsed becomes 0.
            listBelgeToplami = mf.StrToDecimalDef(AResponse.GetNextParam(), 0);
            // Any exception inside the loop ends it silently. Rows added so far stay, and the
            // remaining payments are not listed.
            try
            {
                listOdemeSayisi = mf.StrToIntDef(AResponse.GetNextParam(), 0);
                for (int I = 0; I < listOdemeSayisi; I++)
                {
                    listOdemeKodu = mf.StrToIntDef(AResponse.GetNextParam(), 0);
                    // Enum.GetName returns null for a code with no matching InfoReceiptPaymentType
                    // member, leaving the name cell empty.
                    listOdemeAdi = Enum.GetName(typeof(InfoReceiptPaymentType), listOdemeKodu);
                    listOdemeIndex = mf.StrToIntDef(AResponse.GetNextParam(), 0);
                    listOdemeTutari = mf.StrToDecimalDef(AResponse.GetNextParam(), 0);
                    listOdemeDetayi = AResponse.GetNextParam();

                    listbatchNo = "";
                    listStan = "";
                    listAcquierId = "";
                    listStCard = "";
                    // The detail text is split by FAyracVirgul and the fifth part is kept. That
                    // part is split by FAyracOzel, and parts 1 to 4 become batch, stan, acquirer
                    // id and card; part 0 is skipped. If either split has too few parts, an
                    // IndexOutOfRangeException stops the loop.
                    if (listOdemeDetayi != null)
                    {
                        listOdemeDetayi = listOdemeDetayi.Trim().Split(mf.FAyracVirgul)[4];
                        listbatchNo = listOdemeDetayi.Trim().Split(mf.FAyracOzel)[1];
                        listStan = listOdemeDetayi.Trim().Split(mf.FAyracOzel)[2];
                        listAcquierId = listOdemeDetayi.Trim().Split(mf.FAyracOzel)[3];
                        listStCard = listOdemeDetayi.Trim().Split(mf.FAyracOzel)[4];
                    }
                    // Cell order must match the headers added above, because the cancel button
                    // reads the code from cell 0 and the amount from cell 3.
                    ListViewItem item = new ListViewItem(listOdemeKodu.ToString());
                    item.SubItems.Add(listOdemeAdi);
                    item.SubItems.Add(listOdemeIndex.ToString());
                    item.SubItems.Add(listOdemeTutari.ToString());
                    item.SubItems.Add(listAcquierId);
                    item.SubItems.Add(listbatchNo);
                    item.SubItems.Add(listStan);
                    item.SubItems.Add(listStCard);
                    m_listPayment.Items.Add(item);
                }
            }
            catch
            {
            }
        }

        private void OdemeListesi_Load(object sender, EventArgs e)
        {
            FIptalEdilsin = false;
            FOdemeSecildi = false;
        }

        private void M_listPaymentSelectedIndexChanged(object sender, EventArgs e)
        {
            FOdemeSecildi = true;
        }

        /// <summary>
        /// Accepts the selected row only if its code is not PAYMENT_BANK_CARD and its amount is
        /// above zero. In that case it closes the dialog with OK; otherwise it explains why.
        /// </summary>
        private void BtnOdemeIptalEtClick(object sender, EventArgs e)
        {
            FIptalEdilsin = false;
            FOdemeIndex = 0;
            FOdemeflags = 0;
            MainForm mf = new MainForm();

            if (FOdemeSecildi)
            {
                // With an empty list, FOdemeIndex keeps its reset value 0.
                if (m_listPayment.Items.Count > 0)
                    FOdemeIndex = m_listPayment.Items.IndexOf(m_listPayment.SelectedItems[0]);

                if (FOdemeIndex >= 0)
                {
                    // The amount text is normalised before parsing. For example, "12.50 TL"
                    // becomes "12,50".
                    string FOdemeTutari = m_listPayment.SelectedItems[0].SubItems[3].Text;
                    FOdemeTutari = FOdemeTutari.Replace('.', ',');
                    FOdemeTutari = FOdemeTutari.Replace("TL", "");
                    FOdemeTutari = FOdemeTutari.Replace(" ", "");

                    FOdemeflags = mf.StrToIntDef(m_listPayment.SelectedItems[0].SubItems[0].Text, 0);

                    if ((FOdemeflags != (int)InfoReceiptPaymentType.PAYMENT_BANK_CARD) && (mf.StrToDecimalDef(FOdemeTutari, 0) > 0))
                    {
                        // FIptalEdilsin is set as well, because OdemeListesiFormClosed replaces
                        // DialogResult according to that flag.
                        this.DialogResult = DialogResult.OK;
                        FIptalEdilsin = true;
                        Close();
                    }
                    else
                        MessageBox.Show("Seçili kayıt ödeme işlemi olmadığı için iptal işlemi yapılamaz.");
                }
                else
                    MessageBox.Show("Lütfen iptal edilecek ödeme kaydı belirtiniz.");
            }
            else
                MessageBox.Show("Lütfen iptal edilecek ödeme kaydı belirtiniz.");
        }

        /// <summary>
        /// Closes the dialog with Cancel and resets the index to 0. FOdemeflags is left as it was.
        /// </summary>
        private void BtnVazgecClick(object sender, EventArgs e)
        {
            FIptalEdilsin = false;
            FOdemeIndex = 0;
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Decides the result for every way of closing. For example, closing from the title bar
        /// leaves FIptalEdilsin false and yields Cancel.
        /// </summary>
        private void OdemeListesiFormClosed(object sender, FormClosedEventArgs e)
        {
            if (FIptalEdilsin)
                this.DialogResult = DialogResult.OK;
            else
                this.DialogResult = DialogResult.Cancel;
        }
    }
}
