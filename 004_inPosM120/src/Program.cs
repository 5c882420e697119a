using System;
using System.Windows.Forms;

namespace inPosM120
{
	internal static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
