/*
 * Collects invoice details (type, ID or tax number, series and number) and reports the outcome in
 * the hidden edtSonuc box instead of a DialogResult. The Shown handler presets that box to
 * "VAZGEC", so the result stays a cancel until a validated Tamam writes "TAMAM" and closes. When
 * validation fails, a message is shown and the form stays open. The selected invoice type decides
 * which fields can be edited and which are required.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace EvreTec
{
    /// <summary>
    /// Description of FaturaBilgileri.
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
        /// Each check after the first runs only while sonuc is still true, so the first rule that
        /// fails decides the result. Series and number are required only for invoice type index 0.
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
                    // Only the length is checked, not whether the characters are digits:
                    // "12345678901" (11 characters) passes and "123" fails.
                    sonuc = false;
                }

                //Fatura Seri                
                if (sonuc && faturaTipi == 0)
                {
                    // Trim makes a series of only spaces fail here, before the untrimmed length
                    // checks below.
                    if (this.edtFaturaSerisi.Text.Trim() == "")
                    {
                        sonuc = false;
                    }

                }

                //Fatura seri ve problem kontrolleri
                if (sonuc && faturaTipi == 0)
                {
                    //Fatura Serisi
                    if ((this.edtFaturaSerisi.Text.Length < 1) | (this.edtFaturaSerisi.Text.Length > 16))
                    {
                        sonuc = false;
                    }

                    //Fatura No                    
                    if ((this.edtFaturaNo.Text.Length < 1) | (this.edtFaturaNo.Text.Length > 30))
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
      
            this.edtSonuc.Text = "VAZGEC";
            this.Close();
            
        }

        //Fatura Tipi Değişimi
        void ComboFaturaTipiSelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 disables and unchecks the irsaliye box. Any other type enables it, and also
            // clears series and number and disables them, so those fields stay empty.
            this.checkIrsaliyeDrm.Enabled = (comboFaturaTipi.SelectedIndex != 0);
            if(comboFaturaTipi.SelectedIndex ==0 ) 
            {
            	checkIrsaliyeDrm.Checked = false;
            }
            
            if (this.comboFaturaTipi.SelectedIndex != 0)
            {
                //Fatura Fiş No ve Fatura Serisi
                this.edtFaturaSerisi.Text = "";
                this.edtFaturaNo.Text = "";
            }

            this.edtFaturaSerisi.Enabled = (this.comboFaturaTipi.SelectedIndex == 0);
            this.edtFaturaNo.Enabled = (this.comboFaturaTipi.SelectedIndex == 0);

        }

        //Form gösterildiğinde
        void FaturaBilgileriShown(object sender, EventArgs e)
        {
            // This is the default result, which stands unless BtnFaturaTamamClick passes
            // validation.
            edtSonuc.Text = "VAZGEC";
        }
        #endregion


    }
}
