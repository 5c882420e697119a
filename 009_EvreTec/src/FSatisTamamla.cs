/*
 * Lets the user choose how to finish a sale. Each button stores a result code in a public field
 * and closes the form, and the caller reads that field after the form has closed.
 */
using System;
using System.Windows.Forms;

namespace EvreTec
{
    public partial class FSatisTamamla : Form
    {
        /// <summary>
        /// The value is 0 until a button sets it, so closing the form any other way also reads as
        /// cancel.
        /// </summary>
        public int newSatisTamamlaEkranSonucu = 0;//1- eskisini 2- yenisini 0 vazgeç
        public FSatisTamamla()
        {
            InitializeComponent();
        }
        private void BtnTamam1Click(object sender, EventArgs e)
        {
            newSatisTamamlaEkranSonucu = 1;
            Close();
        }

        private void BtnTamam2Click(object sender, EventArgs e)
        {
            newSatisTamamlaEkranSonucu = 2;
            Close();
        }

        private void BtnVazgecClick(object sender, EventArgs e)
        {
            newSatisTamamlaEkranSonucu = 0;
            Close();
        }
    }
}
