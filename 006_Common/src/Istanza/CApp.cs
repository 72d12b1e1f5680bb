using System.Diagnostics;

namespace Common.Istanza
{
    /// <summary>
    /// Istanza dell'applicazione: impostazioni e servizi comuni, raggiunta da <see cref="Common.Globale.App"/>.
    /// </summary>
    public class CApp
    {
        #region Proprietà
        /// <summary>
        /// Formato italiano delle date (gg/mm/aaaa)
        /// </summary>
        public string FORMATO_DATAIT => "dd/MM/yyyy";

        /// <summary>
        /// Cartella dell'applicazione, senza separatore finale
        /// </summary>
        public string GetCartellaPrincipale => AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');

        public bool IsDebugging => Debugger.IsAttached;

        public CErrori Errori { get; } = new CErrori();
        #endregion

        #region Funzioni
        /// <summary>
        /// Ferma il debugger, se collegato, su un punto da controllare
        /// </summary>
        public void StopIfDebugging()
        {
            if (IsDebugging)
                Debugger.Break();
        }
        #endregion
    }

    /// <summary>
    /// Registro degli errori dell'applicazione
    /// </summary>
    public class CErrori
    {
        public void LoggaErrore(string pTesto)
        {
            Trace.TraceError(pTesto);
        }
    }
}

namespace Common
{
    /// <summary>
    /// Accesso globale all'istanza dell'applicazione
    /// </summary>
    public static class Globale
    {
        public static Istanza.CApp App { get; set; } = new Istanza.CApp();
    }
}
