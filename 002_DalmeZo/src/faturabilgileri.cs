using System;
using System.Windows.Forms;
using System.Media;

namespace DalmeZo {
    /// <summary>
    /// Description of FaturaBilgileri.
    /// </summary>
    public partial class FaturaBilgileri : Form
    {
        #region Fields

        private string newKontrolMsj = "";
        private int newComboFTipIndex = 0;
        #endregion

        #region Constructor

        /// <summary>
        /// Description of FaturaBilgileri.
        /// </summary>
        public FaturaBilgileri()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Checks run in order: type, then ID, then series. Each runs only if the earlier ones
        /// passed, so newKontrolMsj holds just the first failure.
        /// </summary>
        private bool FaturaVeriKontrolleri()
        {
            bool Sonuc = true;
            // -1 stands for no type. Only index 0, the first item, requires a series number.
            newComboFTipIndex = -1;
            newKontrolMsj = "";
            //Combo Fatura Tipi seçildi mi.
            if (comboFaturaTipi.Text.Trim() != "") newComboFTipIndex = comboFaturaTipi.Items.IndexOf(comboFaturaTipi.Text);
            else
            {
                newKontrolMsj = "Fatura tipi alanı boş geçilemez.";
                Sonuc = false;
            }
            //T.C. kimlik yada vergi no kontrolü
            if (Sonuc)
            {
                // Only the length is checked here, not whether the characters are digits.
                if (edtTCVergiNo.Text.Length != 11 && edtTCVergiNo.Text.Length != 10)
                {
                    newKontrolMsj = "T.C. kimlik no veya vergi no alanı '10' veya '11' karekter olmak zorundadır.";
                    Sonuc = false;
                }
            }

            //Manuel Fatura girişi için Fatura Numarası kontrolü
            if (Sonuc && newComboFTipIndex == 0 && edtFaturaSerisi.Text.Length == 0)
            {
                newKontrolMsj = "Fatura serisi/nosu alanı boş geçilemez.";
                Sonuc = false;
            }
            //Manuel Fatura girişi için Fatura Numarası kontrolü
            if (Sonuc && newComboFTipIndex == 0)
            {
                if (edtFaturaSerisi.Text.Length < 1 || edtFaturaSerisi.Text.Length > 11)
                {
                    newKontrolMsj = "Fatura serisi/nosu enfazla '11' karekter olabilir.";
                    Sonuc = false;
                }
            }
            newKontrolMsj = newKontrolMsj.Trim();
            return Sonuc;
        }
        void BtnFaturaTamamClick(object sender, EventArgs e)
        {
            if (FaturaVeriKontrolleri())
            {
                // edtSonuc is a hidden public box that carries the outcome, so it is set before
                // Close.
                edtSonuc.Text = "TAMAM";
                Close();
            }
            else MessageBox.Show("Gönderim açıklamalarını okuyarak fatura bilgilerini tamamlayınız.");
        }

        void BtnFaturaVazgecClick(object sender, EventArgs e)
        {
            edtSonuc.Text = "VAZGEC";
            Close();
        }

        void FaturaBilgileriShown(object sender, EventArgs e)
        {
            // This runs on every Shown, so the date and the VAZGEC default are reset each time the
            // form opens.
            FaturaTarihi.Value = System.DateTime.Now;
            edtSonuc.Text = "VAZGEC";
        }

        void ComboFaturaTipiSelectedIndexChanged(object sender, EventArgs e)
        {
            // A series applies only to the first type. For the others it is cleared and disabled
            // so no earlier value stays.
            if (comboFaturaTipi.SelectedIndex != 0)
            {
                edtFaturaSerisi.Text = "";
            }
            edtFaturaSerisi.Enabled = (comboFaturaTipi.SelectedIndex == 0);
        }
        #endregion
    }
}
