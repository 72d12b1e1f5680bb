/*
 * Holds an operation's outcome as title, severity and description, plus an optional extra payload;
 * an exception can be turned into an error outcome in place.
 */
namespace StruttureTracciati.Classi.Esito
{
    public class CEsito
    {
        public CEsito(string pTestoEsito, TipoEsito pEsito, string pDescrizione = "")
        {
            this.Titolo = pTestoEsito;
            this.Risultato = pEsito;
            this.Descrizione = pDescrizione;
        }

        public string Titolo { get; set; }
        public TipoEsito Risultato { get; set; }
        public string Descrizione { get; set; }

        public object? datoAggiuntivo { get; set; }

        /// <summary>
        /// Sets Errore and replaces the title even when pTitolo is empty; the description carries
        /// the exception message and stack trace.
        /// </summary>
        public void AssegnaEsitoDaEccezione(Exception pEccezione, string pTitolo = "")
        {
            Titolo = pTitolo;
            Risultato = TipoEsito.Errore;
            if (!string.IsNullOrEmpty(Titolo))
                Descrizione = $"Errore imprevisto durante operazione {Titolo}: {pEccezione.Message} {pEccezione.StackTrace}";
            else
                Descrizione = "Errore imprevisto: " + pEccezione.Message + " " + pEccezione.StackTrace;
        }
    }

    /// <summary>
    /// Values rise with severity, so comparisons rank outcomes.
    /// </summary>
    public enum TipoEsito
    {
        OK = 10,
        Info = 20,
        Warning = 30,
        Errore = 40,
    }
}
