namespace SolteDex.Classi
{
    /// <summary>
    /// Un soggetto fiscale (condominio) gestito da un profilo.
    /// </summary>
    public class CSoggettoFiscale
    {
        public string cf_piva { get; set; } = "";
        public string nome { get; set; } = "";
        public string codice_fiscale_rappresentante { get; set; } = "";
        public string indirizzo { get; set; } = "";
        public string civico { get; set; } = "";
        public string comune { get; set; } = "";
        public string codice_catastale_comune { get; set; } = "";
        public string cap { get; set; } = "";
        public string provincia { get; set; } = "";
    }

    /// <summary>
    /// Profilo d'uso del launcher. Un profilo senza codice licenza è un profilo demo.
    /// </summary>
    public class CConfigurazioneProfiloCaronte
    {
        public string descrizione { get; set; } = "";
        public string codice_licenza { get; set; } = "";
        public string password_licenza { get; set; } = "";
        public string login_tphone { get; set; } = "";
        public string password_tphone { get; set; } = "";
        public List<CSoggettoFiscale> listaCondominiAmministrati { get; set; } = new List<CSoggettoFiscale>();

        public bool IsDemo => string.IsNullOrEmpty(codice_licenza);

        public override string ToString()
        {
            return IsDemo ? $"{descrizione} (demo)" : descrizione;
        }
    }

    /// <summary>
    /// Credenziali correnti passate a ogni operazione.
    /// </summary>
    public class CCredenzialiCorrenti
    {
    }

    /// <summary>
    /// Parametri raccolti prima del lancio (il file scelto dall'utente).
    /// </summary>
    public class CRispostaParametriLancio
    {
        public string FileTelematico { get; set; } = "";
    }

    public enum FormatoFile
    {
        nonDefinito = 0
    }
}
