using System;
using System.Windows.Forms;

namespace DalmeZo
{
	/// <summary>
	/// Description of FBilgiEkrani.
	/// </summary>
	public partial class FBilgiEkrani : Form
	{
		/// <summary>
		/// Read by the caller: 1 continue with a status check, 2 continue without, 9 give up, 0
		/// closed another way.
		/// </summary>
		public int newBilgiEkraniSonucu = 0;
		
		public FBilgiEkrani()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		void BtnTamamKontrolluClick(object sender, EventArgs e)
		{
			newBilgiEkraniSonucu = 1;
			this.Close();
		}
		
		void BtnTamamKontrolsuzClick(object sender, EventArgs e)
		{
			newBilgiEkraniSonucu = 2;
			this.Close();
		}
		
		void BtnVazgecClick(object sender, EventArgs e)
		{
			newBilgiEkraniSonucu = 9;
			this.Close();
		}
	}
}
