using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Forms;

namespace TestScrapingLauncher
{
    internal static class Program
    {
        /// <summary>
        /// Legge impostazioni e profili dal file accanto al programma e apre la finestra principale.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            CImpostazioni impostazioni = CImpostazioni.Carica(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CImpostazioni.C_NOME_FILE));
            Application.Run(new FrmIniziale(impostazioni));
        }
    }
}
