/*
 * Payment dialog: OdemeIlkIslemleri loads the due amount and clears the credit choice, then one of
 * three buttons closes the form. Each button's Tag picks the payment type, and OdemeAyarlaraTutar
 * copies the amount and credit code into public fields.
 */
using System;
using System.Windows.Forms;

namespace DalmeZo {
    /// <summary>
    /// Ödeme işlemleri için tanılanan ekran.
    /// </summary>
    public partial class FCihazOdemesi : Form
    {
        // Odeme Sonuç Tipi
        public bool IlkYukleme=false;
        /// <summary>
        /// Payment type from the clicked button's Tag: 1 cash, 2 card, 3 credit.
        /// </summary>
        public int  FSonucTipi =0;
        public int  FKrediKodu =0;
        public decimal FOdemeNakit = 0;
        public decimal FOdemeKKarti = 0;
        public decimal FOdemeKredi = 0;
        public decimal FTopOdemeler = 0;
        #region Constructor
        public FCihazOdemesi()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }
        #endregion

        public void OdemeAyarlaraTutar(int aSonucTipi)
        {
            FSonucTipi = aSonucTipi;
            FOdemeNakit = 0;
            FOdemeKKarti = 0;
            FOdemeKredi = 0;
            FKrediKodu = 0;
            // Credit item index 0..6 becomes code 1..7 (third item gives 3). With no selection the
            // code stays 0.
            if(ComboKredi.SelectedIndex>-1) FKrediKodu = ComboKredi.SelectedIndex + 1;
            try        
            {
                // Any other type, such as 0, leaves every amount at zero.
                switch (FSonucTipi)
                {
                    case 1: FOdemeNakit = nmrOdenecekTutar.Value;
                        break;
                    case 2: FOdemeKKarti = nmrOdenecekTutar.Value;
                        break;
                    case 3: FOdemeKredi = nmrOdenecekTutar.Value;
                        break;
                }
            }
            catch {}
        }
        void BtnNakitOdeClick(object sender, EventArgs e)
        {
            Button RB = (Button)sender;
            // TryParse writes 0 when the Tag is not a number.
            Int32.TryParse(RB.Tag.ToString(), out FSonucTipi);
            if (FSonucTipi <= 0) FSonucTipi = 0;
            OdemeAyarlaraTutar(FSonucTipi);
            Close();
        }

        public void OdemeIlkIslemleri(decimal aOdenecekTutar)
        {
            try
            {
                IlkYukleme = true;
                // Maximum is raised so Value accepts amounts above 100000.
                if (aOdenecekTutar > nmrOdenecekTutar.Maximum)
                    nmrOdenecekTutar.Maximum = aOdenecekTutar;
                nmrOdenecekTutar.Value = aOdenecekTutar;
                // Clearing the choice keeps an earlier selection from carrying into FKrediKodu.
                ComboKredi.SelectedIndex = -1;
                Application.DoEvents();
            }
            catch (Exception)
            {
                IlkYukleme = false;
            }
            finally
            {
                // IlkYukleme is true only while the amount is being loaded.
                IlkYukleme = false;
            }
        }
    }
}
