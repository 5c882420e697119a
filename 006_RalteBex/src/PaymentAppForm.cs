using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalteBex
{
	/// <summary>
	/// Dialog that lists the device's payment applications and lets the user pick the bank for a
	/// refund. The caller reads pstPaymentApplicationInfoSelected after an OK result.
	/// </summary>
	public class PaymentAppForm : System.Windows.Forms.Form
	{
		public System.Windows.Forms.ListBox listBankalar;
		public System.Windows.Forms.Button btnTamam;
		public System.Windows.Forms.Button btnVazgec;
		public ST_PAYMENT_APPLICATION_INFO pstPaymentApplicationInfoSelected = null;
		private ST_PAYMENT_APPLICATION_INFO[] FUygulamalar;

		/// <summary>
		/// Only the first ANumberOfApps entries are listed, so it must not exceed the array length.
		/// List index i matches array index i, which the OK handler relies on.
		/// </summary>
		public PaymentAppForm(byte ANumberOfApps, ST_PAYMENT_APPLICATION_INFO[] APaymentApps)
		{
			FUygulamalar = APaymentApps;
			listBankalar = new ListBox();
			listBankalar.SetBounds(10, 10, 300, 150);
			for (int i = 0; i < ANumberOfApps; i++)
				listBankalar.Items.Add(string.Format("{0} - {1}", APaymentApps[i].u16BKMId, GMP_Tools.GetStringFromBytes(APaymentApps[i].name)));
			if (listBankalar.Items.Count > 0)
				listBankalar.SelectedIndex = 0;
			btnTamam = new Button();
			btnTamam.Text = "Tamam";
			btnTamam.SetBounds(154, 170, 75, 25);
			btnTamam.Click += new EventHandler(BtnTamamClick);
			btnVazgec = new Button();
			btnVazgec.Text = "Vazgeç";
			// Vazgeç closes the dialog through its DialogResult. Tamam sets DialogResult in its
			// handler instead, so the selection is stored before the form closes.
			btnVazgec.DialogResult = DialogResult.Cancel;
			btnVazgec.SetBounds(235, 170, 75, 25);
			Text = "Banka Seçimi";
			ClientSize = new Size(320, 205);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			AcceptButton = btnTamam;
			CancelButton = btnVazgec;
			Controls.AddRange(new Control[] { listBankalar, btnTamam, btnVazgec });
		}

		void BtnTamamClick(object sender, EventArgs e)
		{
			if (listBankalar.SelectedIndex >= 0)
				pstPaymentApplicationInfoSelected = FUygulamalar[listBankalar.SelectedIndex];
			DialogResult = DialogResult.OK;
		}
	}
}
