/*
 * A payment dialog that is filled through OdemeIlkIslemleri and reports its outcome through public
 * fields. Every button has DialogResult OK, so a modal showing closes after any click. Each
 * payment button records operation type 1, a payment code and the displayed amount. The cancel
 * button restores type 9 with code and amount zero, the same as the initial values.
 */
using System;
using System.Windows.Forms;

namespace PriviRel
{
    public partial class FCihazOdemesi : Form
    {
        public FCihazOdemesi()
        {
            InitializeComponent();
            // Keeps a selection, so the Substring(0, 2) in BtnDigerOdeClick always has text to
            // slice.
            ComboDigerOdeme.SelectedIndex = 0;
        }

        public bool IlkYukleme = false;
        public int formodmIslemTipi = 9;
        public int formodmOKCOdemeKodu = 0;
        public decimal formodmOKCOdemeTutari = 0;
        public string formodmOKCHataMesaji = "";

        void BtnNakitOdeClick(object sender, EventArgs e)
        {
            formodmIslemTipi = 1;
            formodmOKCOdemeKodu = 1;
            formodmOKCOdemeTutari = nmrOdenecekTutar.Value;
        }

        void BtnKKartiOdeClick(object sender, EventArgs e)
        {
            formodmIslemTipi = 1;
            formodmOKCOdemeKodu = 2;
            formodmOKCOdemeTutari = nmrOdenecekTutar.Value;
        }

        void BtnDigerOdeClick(object sender, EventArgs e)
        {
            formodmIslemTipi = 1;
            // The two leading characters of the chosen item go to the parser with default 0, e.g.
            // "05 - Yemek Fişi" passes "05".
            formodmOKCOdemeKodu = Utility.Utility.StrToIntDef(ComboDigerOdeme.Text.Substring(0, 2), 0);
            formodmOKCOdemeTutari = nmrOdenecekTutar.Value;
        }

        void BtnFisIptalClick(object sender, EventArgs e)
        {
            formodmIslemTipi = 9;
            formodmOKCOdemeKodu = 0;
            formodmOKCOdemeTutari = 0;
        }


        public void OdemeIlkIslemleri(decimal aOdenecekTutar, int aOdemekodu, string aOKCHataMesaji)
        {
            try
            {
                IlkYukleme = true;
                // The Value setter throws outside 0..100000, the designer's range; the catch then
                // clears IlkYukleme and skips the rest.
                nmrOdenecekTutar.Value = aOdenecekTutar;
                ComboDigerOdeme.SelectedIndex = 0;
                formodmOKCHataMesaji = aOKCHataMesaji;
                labelHataMesaji.Text = "Hata Mesaji : Belirtilmemiş";
                if (formodmOKCHataMesaji.Trim() != "")
                    labelHataMesaji.Text = string.Format("Hata Mesaji : {0}", formodmOKCHataMesaji);
                Application.DoEvents();
            }
            catch (Exception)
            {
                IlkYukleme = false;
                return;
            }

            IlkYukleme = false;


        }


    }
}
