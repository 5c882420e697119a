using System;
using System.Threading;
using System.Windows.Forms;
namespace EvreTec
{
    sealed class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Boolean createdNew;
            Mutex theMutex = new Mutex(true, "EvreTec", out createdNew);

            if (createdNew == false)
            {
                MessageBox.Show("'SELNETEC EvreTec Servis' uygulaması zaten çalışıyor.",
                               "Uyarı!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Control.CheckForIllegalCrossThreadCalls = false;
            Application.Run(new MainForm());
            GC.KeepAlive(theMutex);
        }
    }
}
