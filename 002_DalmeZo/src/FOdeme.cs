/*
 * A payment dialog that splits a total between cash and card, or offers all cash or cancelling the
 * receipt. The caller sets OdemeTipi, KrediKodu and IslemBaslik, then calls OdemeIlkIslemleri
 * before showing the form. Each button stores its choice in SonucTipi and the amount fields, then
 * closes the form for the caller to read them. IlkYukleme stops the two ValueChanged handlers from
 * rebalancing while setup writes the values.
 */
using System;
using System.Windows.Forms;

namespace DalmeZo
{
	/// <summary>
	/// Description of FOdeme.
	/// </summary>
	public partial class FOdeme : Form
	{
		/// <summary>
		/// Stays 0 until a button is pressed: 1 sends the split amounts, 2 pays the whole total in
		/// cash, and 3 cancels with both amounts zeroed.
		/// </summary>
		public int SonucTipi = 0;
		/// <summary>
		/// Read only during OdemeIlkIslemleri. With 1 or 2 the cash field is locked and the card
		/// field hidden, and 2 also shows the credit combo.
		/// </summary>
		public int OdemeTipi = 1;
		public int KrediKodu = 1;
		public decimal OdemeKKarti = 0;
		public decimal OdemeNakit = 0;
		public bool IlkYukleme = false;
		public string IslemBaslik = "Nakit";
		
		public FOdeme()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		void BtnFisIptalClick(object sender, EventArgs e)
		{
			SonucTipi = 3;
			OdemeKKarti = 0;
			OdemeNakit = 0;
			this.Close();
		}
		
		void BtnNakitOdeClick(object sender, EventArgs e)
		{
			SonucTipi = 2;
			OdemeKKarti = 0;
			OdemeNakit = nmrOdenecekTutar.Value;
			this.Close();
		}
		
		void BtnYenidenGonderClick(object sender, EventArgs e)
		{
			SonucTipi = 1;
			OdemeKKarti = nmrOdemeKKarti.Value;
			OdemeNakit = nmrOdemeNakit.Value;
			// With no item chosen, SelectedIndex is -1, so KrediKodu becomes 0.
			KrediKodu = ComboKredi.SelectedIndex + 1;
			this.Close();
		}
		
		public void OdemeIlkIslemleri(decimal AOdenecekTutar, decimal AOdenmeNakit, decimal AOdenmeKKarti, bool FisIptalDrm, string AAciklama) {
			try {
				IlkYukleme = true;
				// The maximum is raised first, so a total above 100000 does not make the Value
				// assignment throw.
				if (AOdenecekTutar > nmrOdenecekTutar.Maximum)
					nmrOdenecekTutar.Maximum = AOdenecekTutar;
				nmrOdenecekTutar.Value = AOdenecekTutar;
				// These values are set while both maximums are still 100000. Lowering the maximums
				// to the total afterwards clamps any larger value down to the total.
				nmrOdemeKKarti.Value = AOdenmeKKarti;
				nmrOdemeNakit.Value = AOdenmeNakit;
				nmrOdemeNakit.Maximum = AOdenecekTutar;
				nmrOdemeKKarti.Maximum = AOdenecekTutar;
				nmrOdemeKKarti.Visible = AOdenmeKKarti > 0;
				btnFisIptal.Enabled = FisIptalDrm;
				// KrediKodu must be 0 to 7 here, or SelectedIndex throws and the catch below sets
				// the rest of the form up.
				ComboKredi.SelectedIndex = KrediKodu - 1;
				labelFisDurumu.Text = "FİŞ İPTAL EDİLEBİLİR";
				if (!FisIptalDrm) labelFisDurumu.Text = "FİŞ İPTAL EDİLEMEZ";
				if (OdemeTipi == 1 || OdemeTipi == 2) nmrOdemeNakit.Enabled = false;
				if (OdemeTipi == 1 || OdemeTipi == 2) nmrOdemeKKarti.Visible = false;
				if (OdemeTipi == 1) labelKKarti.Visible = false;
				
				labelKKarti.Text = "Kredi Kartı Ödemesi";
				ComboKredi.Visible = false;
				if (OdemeTipi == 2) labelKKarti.Text = "Kredi Ödeme Tipi";
				if (OdemeTipi == 2) ComboKredi.Visible = true;
				
				labelNakit.Text = String.Format("{0} Ödeme", IslemBaslik);
				labelAciklama.Text = AAciklama;
				Application.DoEvents();
			} catch ( Exception ) 
			{
				// This repeats the layout setup so the form stays usable even if a value
				// assignment failed.
				IlkYukleme = false;
				btnFisIptal.Enabled = FisIptalDrm;
				labelFisDurumu.Text = FisIptalDrm ? "FİŞ İPTAL EDİLEBİLİR" : "FİŞ İPTAL EDİLEMEZ";
				if (OdemeTipi == 1 || OdemeTipi == 2) nmrOdemeNakit.Enabled = false;
				if (OdemeTipi == 1 || OdemeTipi == 2) nmrOdemeKKarti.Visible = false;
				if (OdemeTipi == 1) labelKKarti.Visible = false;
				labelKKarti.Text = OdemeTipi == 2 ? "Kredi Ödeme Tipi" : "Kredi Kartı Ödemesi";
				ComboKredi.Visible = OdemeTipi == 2;
				labelNakit.Text = String.Format("{0} Ödeme", IslemBaslik);
				labelAciklama.Text = AAciklama;
			} 
			finally 
			{
				IlkYukleme = false;
			}
		}
		
		void NmrOdemeKKartiValueChanged(object sender, EventArgs e)
		{
			// Keeps cash + card equal to the total; for a total of 100 and card 30, cash becomes
			// 70. The other handler then sets card to 30 again, which is unchanged, so no further
			// event fires.
			if (!IlkYukleme) nmrOdemeNakit.Value = nmrOdenecekTutar.Value - nmrOdemeKKarti.Value;
		}
		
		void NmrOdemeNakitValueChanged(object sender, EventArgs e)
		{
			if (!IlkYukleme) nmrOdemeKKarti.Value = nmrOdenecekTutar.Value - nmrOdemeNakit.Value;
		}
	}
}
