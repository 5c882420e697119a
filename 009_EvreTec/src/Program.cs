/*
 * Starts the main form and uses a named mutex to refuse a second running copy; a static POS
 * communication object is obtained when the class initializes.
 */
using System;
using System.Threading;
using System.Windows.Forms;
namespace EvreTec
{
    sealed class Program
    {
        public static IntegrationHub.POSCommunication communication = IntegrationHub.POSCommunication.getInstance("TOKEN FINTECH");
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Boolean createdNew;
            // The mutex is requested with initial ownership, and createdNew comes back false when
            // the named mutex already exists, so a second launch shows a warning and returns.
            Mutex theMutex = new Mutex(true, "EvreTecToken", out createdNew);

            if (createdNew == false)
            {
                MessageBox.Show("'SELNETEC EvreTecToken Servis' uygulaması zaten çalışıyor.",
                               "Uyarı!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Turns off the WinForms check that throws when controls are touched from a thread
            // other than the one that created them.
            Control.CheckForIllegalCrossThreadCalls = false;
            Application.Run(new MainForm());
            // Keeps the mutex reachable until Run returns, so garbage collection cannot release it
            // while the form is open.
            GC.KeepAlive(theMutex);
        }
    }
}
