/*
 * Invoice-details dialog. The caller reads the public controls after it closes. edtSonuc is hidden
 * and only carries the outcome, "TAMAM" or "VAZGEC". Choosing the invoice type decides whether the
 * invoice number or the waybill box can be edited.
 */
using System;
using System.Windows.Forms;

namespace RalteBex
{
    public partial class FaturaBilgileri : Form
    {
        string newKontolMsj = "";

        public FaturaBilgileri()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the checks in order, keeps the first failure's message in newKontolMsj, and skips
        /// the later checks.
        /// </summary>
        bool FaturaVeriKontrolleri()
        {
            bool result = true;

            int F_FaturaTipi = -1;

            newKontolMsj = "";

            // With a drop-down list the text is always an item, so IndexOf gives 0 to 2.
            if (comboFaturaTipi.Text.Trim() != "")
                F_FaturaTipi = comboFaturaTipi.Items.IndexOf(comboFaturaTipi.Text);
            else
            {
                newKontolMsj = "Fatura tipi alanı boş geçilemez.";
                result = false;
            }

            if (result)
            {
                // Passes if either field has exactly its full length (11 or 10 characters). Digits
                // are not checked.
                if (edtTCKimlikNo.Text.Length != 11 &&
                    edtVergiNo.Text.Length != 10)
                {
                    newKontolMsj = "T.C. kimlik no veya vergi no alanlarından birisinde veri olmak zorunda.";
                    result = false;
                }
            }


            // Only the paper invoice (index 0) needs an invoice number.
            if (result && F_FaturaTipi == 0 && edtFaturaNo.Text.Length == 0)
            {
                newKontolMsj = "Fatura numarası alanı boş geçilemez.";
                result = false;
            }

            if (result && F_FaturaTipi == 0 && edtFaturaNo.Text.Length > 20)
            {
                newKontolMsj = "Fatura numarası alanı enfazla '20' karekter olabilir.";
                result = false;
            }

            return result;
        }

        void BtnFaturaTamamClick(object sender, EventArgs e)
        {

            // On failure the message is shown and the dialog stays open for correction.
            if (FaturaVeriKontrolleri() == false)
            {
                    MessageBox.Show(newKontolMsj);
            }
            else
            {
                edtSonuc.Text = "TAMAM";
                Close();
            }

        }

        void BtnFaturaVazgecClick(object sender, EventArgs e)
        {

            edtSonuc.Text = "VAZGEC";

            Close();
        }



        void ComboFaturaTipiSelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboFaturaTipi.SelectedIndex == 0) 
            {
                checkIrsaliyeDrm.Checked = false;
                // For a paper invoice, an empty number is prefilled with "FSD"; the e-invoice
                // types clear it instead.
                if (edtFaturaNo.Text.Length < 1) edtFaturaNo.Text = "FSD";
            }
            else                                  
                edtFaturaNo.Text = "";
            edtFaturaNo.Enabled = (comboFaturaTipi.SelectedIndex == 0);
            checkIrsaliyeDrm.Enabled = (comboFaturaTipi.SelectedIndex > 0);

        }

    }
}
