using System;
using System.Windows.Forms;


namespace SolbeRix
{
    /// <summary>
    /// Invoice details asked before an invoice sale; written for SolbeRix from EvreTec's form, with the
    /// slip count and the title that MainForm sets.
    /// </summary>
    public partial class FaturaBilgileri : Form
    {
        public FaturaBilgileri()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }


        #region FaturaVeriKontrolleri
        /// <summary>
        /// Returns true only when a type is chosen, the ID is 10 or 11 characters, and, for the
        /// paper invoice type (index 0), the number is filled in.
        /// </summary>
        private bool FaturaVeriKontrolleri()
        {
            bool sonuc = true;
            int faturaTipi = -1;
            //Fatura Tipi
            if (this.comboFaturaTipi.Text.Trim() != "")
            {
                faturaTipi = this.comboFaturaTipi.Items.IndexOf(this.comboFaturaTipi.Text);
            }
            else { sonuc = false; }

            //TcVergiNo
            if (sonuc && this.edtTCVergiNo.Text.Length != 11 && this.edtTCVergiNo.Text.Length != 10)
            {
                sonuc = false;
            }

            //Fatura No
            if (sonuc && faturaTipi == 0)
            {
                if ((this.edtFaturaNo.Text.Trim().Length < 1) | (this.edtFaturaNo.Text.Length > 30))
                {
                    sonuc = false;
                }
            }
            return sonuc;
        }
        #endregion

        #region Genel Events

        //Tamam butonu
        void BtnFaturaTamamClick(object sender, EventArgs e)
        {
            if (FaturaVeriKontrolleri())
            {
                // The hidden edtSonuc carries the outcome out of the dialog; only this path sets
                // "TAMAM".
                this.edtSonuc.Text = "TAMAM";
                this.Close();
            }
            else
            {
                MessageBox.Show("Gönderim açıklamalarını okuyarak fatura bilgilerini tamamlayınız.");
            }
        }

        //Vazgeç Butonu
        void BtnFaturaVazgecClick(object sender, EventArgs e)
        {
            // The caller writes the cancel result itself.
            this.edtSonuc.Text = "VAZGEC";
            this.Close();
        }

        //Fatura Tipi Değişimi
        void ComboFaturaTipiSelectedIndexChanged(object sender, EventArgs e)
        {
            // The delivery-note flag can be set only on electronic types and is cleared when
            // switching to paper.
            this.checkIrsaliyeDrm.Enabled = (comboFaturaTipi.SelectedIndex != 0);
            if (comboFaturaTipi.SelectedIndex == 0)
            {
                checkIrsaliyeDrm.Checked = false;
            }
            // Leaving the paper type clears the number so a stale value does not pass through.
            if (this.comboFaturaTipi.SelectedIndex != 0)
            {
                this.edtFaturaNo.Text = "";
            }
            this.edtFaturaNo.Enabled = (this.comboFaturaTipi.SelectedIndex == 0);
        }

        //Form gösterildiğinde
        void FaturaBilgileriShown(object sender, EventArgs e)
        {
            // Starting as "VAZGEC" means closing the dialog any other way reads as a cancel.
            edtSonuc.Text = "VAZGEC";
        }
        #endregion
    }
}
