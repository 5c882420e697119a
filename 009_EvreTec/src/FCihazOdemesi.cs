using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvreTec
{
    /// <summary>
    /// Description of FCihazOdemesi.
    /// </summary>
    public partial class FCihazOdemesi : Form
    {
        /// <summary>
        /// Read by the caller after the dialog closes; every button has DialogResult OK, so one
        /// click sets these and ends a modal dialog.
        /// </summary>
        public bool formFisIptalEt;
        public int formOdemeKodu;
        public decimal formOdemeTutari;


        public FCihazOdemesi()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            
        }

        public void OdemeIlkIslemleri(decimal AOdenecekTutar, int AOKCSatisKodu)
        {
            try
            {
               
                // Sale codes 4, 5 and 6 offer no receipt cancel.
                btnFisIptalEt.Visible = ((AOKCSatisKodu != 4) && (AOKCSatisKodu != 5) && (AOKCSatisKodu != 6));
                
                // The amount is stored first; Maximum is raised so Value accepts amounts above 100000.
                this.formOdemeTutari = AOdenecekTutar;
                if (AOdenecekTutar > nmrOdenecekTutar.Maximum)
                    nmrOdenecekTutar.Maximum = AOdenecekTutar;
                nmrOdenecekTutar.Value = AOdenecekTutar;

                Application.DoEvents();
            }
            catch (Exception)
            {
            }
        }


        #region Olaylar        
        
        //Nakit Ödeme Butonu
        void BtnNakitOdemeClick(object sender, EventArgs e)
        {           
            formFisIptalEt = false;
            // Payment code 1 is cash; the POS button uses 3.
            formOdemeKodu = 1;
        }

        //Pos Ödeme Butonu
        void BtnPosOdemeClick(object sender, EventArgs e)
        {
            formFisIptalEt = false;
            formOdemeKodu = 3;
        }
        
        //Fişi İptal Et Butonu
        void BtnFisIptalEtClick(object sender, EventArgs e)
        {
            // A cancel reports code 0 and a zero amount.
            formFisIptalEt = true;
            formOdemeKodu = 0;
            this.formOdemeTutari = 0;
        }
        #endregion
    }
}
