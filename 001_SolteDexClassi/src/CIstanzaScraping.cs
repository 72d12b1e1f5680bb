using System.Diagnostics;

namespace SolteDex.Classi
{
    /// <summary>
    /// Dati dell'istanza del programma in esecuzione.
    /// </summary>
    public static class CIstanzaScraping
    {
        public static string nomeProdotto { get; } = "TestScrapingLauncher";

        /// <summary>
        /// Vero quando il programma gira sotto il debugger dell'ambiente di sviluppo.
        /// </summary>
        public static bool EsecuzioneDaVisualStudio => Debugger.IsAttached;

        /// <summary>
        /// Modalità debug dell'istanza (gli errori delle richieste web arrivano comunque al chiamante).
        /// </summary>
        public static bool modalitaDebug { get; }
    }
}
