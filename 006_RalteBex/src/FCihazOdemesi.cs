/*
 * Payment dialog. The caller may preset formOdemeKodu, then calls OdemeIlkIslemleri with the
 * amount and shows the form. Every button has DialogResult.OK, so any click closes a modal dialog
 * after its handler has set the public result fields. Cash sets code 1, POS sets 4, and the
 * controlled close sets 5. The "other" button takes the numeric prefix of the selected combo item.
 * Cancel sets formFisIptalEt and zeroes the code and the amount.
 */
using System;
using System.Windows.Forms;

namespace RalteBex
{
    public partial class FCihazOdemesi : Form
    {

        public bool formFisIptalEt = false;
        public int formOdemeKodu = 0;
        public decimal formOdemeTutari = 0;

        public FCihazOdemesi()
        {
            InitializeComponent();

            // Makes sure the "other payment" list never starts with no selection.
            ComboDigerOdeme.SelectedIndex = 0;
        }

        public void OdemeIlkIslemleri(decimal AOdenecekTutar)
        {
            try
            {

                // The box allows 0 to 100000; an amount outside that range throws here, the empty
                // catch swallows it, and formOdemeTutari keeps its old value.
                nmrOdenecekTutar.Value = AOdenecekTutar;
                formOdemeTutari = AOdenecekTutar;

                // Combo items are ordered by code, doubling from 32, so 512 maps to index 4. Any
                // unlisted code falls back to index 0.
                if (formOdemeKodu == 32)                 // hediye çeki
                    ComboDigerOdeme.SelectedIndex = 0;
                else if (formOdemeKodu == 64)           // ikram
                    ComboDigerOdeme.SelectedIndex = 1;
                else if (formOdemeKodu == 128)          // ödemesiz
                    ComboDigerOdeme.SelectedIndex = 2;
                else if (formOdemeKodu == 256)          // kapora
                    ComboDigerOdeme.SelectedIndex = 3;
                else if (formOdemeKodu == 512)          // puan
                    ComboDigerOdeme.SelectedIndex = 4;
                else if (formOdemeKodu == 1024)         // gider pusulası
                    ComboDigerOdeme.SelectedIndex = 5;
                else if (formOdemeKodu == 2048)         // Banka Transferi
                    ComboDigerOdeme.SelectedIndex = 6;
                else if (formOdemeKodu == 4096)         // Çek
                    ComboDigerOdeme.SelectedIndex = 7;
                else if (formOdemeKodu == 8192)         // Açık Hesap
                    ComboDigerOdeme.SelectedIndex = 8;
                else
                    ComboDigerOdeme.SelectedIndex = 0;

                // Processes pending window messages so the new amount and selection are painted.
                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception )
            {
                // ignored
            }
           
        }

        void BtnFisIptalEtClick(object sender, EventArgs e)
        {
            formFisIptalEt = true;
            formOdemeKodu = 0;
            formOdemeTutari = 0;

        }

        void BtnNakitOdemeClick(object sender, EventArgs e)
        {
            formFisIptalEt = false;
            formOdemeKodu=1;
        }

        void BtnPosOdemeClick(object sender, EventArgs e)
        {
            formFisIptalEt = false;
            formOdemeKodu=4;
        }

        void BtnDigerOdemeClick(object sender, EventArgs e)
        {
            formFisIptalEt = false;
            formOdemeKodu=0;

            if (ComboDigerOdeme.Text.Trim() != "")
            {
                // Splits an item such as "512 - Puan" at '-' and parses the trimmed "512", passing
                // 0 as the default.
                formOdemeKodu = MainForm.StrToIntDef((ComboDigerOdeme.Text.Split('-')[0]).Trim(), 0);
            }

        }
        void BtnKontrolluKapatClick(object sender, EventArgs e)
        {
            formFisIptalEt = false;
            formOdemeKodu=5;
        }
    }

}
