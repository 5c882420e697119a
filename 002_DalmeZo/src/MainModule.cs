/*
 * Starts the application as a single instance. A named mutex is created and owned first; if the
 * name already exists, a warning is shown and the program exits. Otherwise the main form runs. The
 * file also declares plain data holders for options, cashiers, categories and products.
 */
using System;
using System.Windows.Forms;

namespace DalmeZo
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            bool bAlreadyRunning = false;
            // The out flag is true only when this call created the mutex. So the first instance
            // continues, and a second one gets false and stops.
            System.Threading.Mutex Mutex = new System.Threading.Mutex(true, "DalmeZo", out bAlreadyRunning);
            if (!bAlreadyRunning)
            {
                MessageBox.Show("'SELNETEC Hugin FT202/VX675/FP300 Servis' uygulaması zaten çalışıyor.", "Uyarı!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
            // Keeps the mutex object reachable until Application.Run returns, so the name stays
            // held for the whole session.
            GC.KeepAlive(Mutex);
        }
    }

    public class Genel
    {
        public void TestMethod()
        {
        }
    }

    public class ProgramOption
    {
        public int No = 0;
        public string Value = "";
    }

    public class Cashier
    {
        public int Id = 0;
        public string Name = "";
        public string Password = "";
    }

    public class SubCategory  // alt grup
    {
        public int CatNo = 0;
        public int MainCatNo = 0;
        public string Name = "";
    }

    public class MainCategory //Hugin Mal Grubu    
    {
        public int CatNo = 0;
        public string Name = "";
    }

    public class Product
    {
        public int PluNo = 0;
        public string Barcode = "";
        public string Name = "";
        public decimal Price = 0.00m;
        public int Department = 0;
        public int Weighable = 0;
        public int SubCategory = 0;    // alt grup
    }
}
