namespace SolteDex.Classi
{
    /// <summary>
    /// Ordinati per gravità: un sotto-esito più grave alza quello del padre.
    /// </summary>
    public enum EsitoOperazioneEnum
    {
        Ok = 0,
        Warning = 10,
        Errore = 20
    }

    public enum TipoErroreEnum
    {
        Indefinito = 0,
        Interno = 10
    }

    /// <summary>
    /// Esito di un'operazione del launcher, con i suoi sotto-esiti.
    /// </summary>
    public class CEsitoOperazione
    {
        #region Proprietà

        public EsitoOperazioneEnum esito { get; set; } = EsitoOperazioneEnum.Ok;
        public string descrizione { get; set; } = "";
        public object datoAggiuntivo { get; set; }
        public List<CEsitoOperazione> sottoEsiti { get; } = new List<CEsitoOperazione>();

        public bool IsErrore => esito == EsitoOperazioneEnum.Errore;

        #endregion

        #region Costruttori

        public CEsitoOperazione()
        {
        }

        public CEsitoOperazione(EsitoOperazioneEnum pEsito, string pDescrizione)
        {
            esito = pEsito;
            descrizione = pDescrizione;
        }

        public CEsitoOperazione(EsitoOperazioneEnum pEsito, TipoErroreEnum pTipoErrore, string pDescrizione) : this(pEsito, pDescrizione)
        {
        }

        #endregion

        #region Metodi

        public void AssegnaEsito(EsitoOperazioneEnum pEsito, string pDescrizione)
        {
            esito = pEsito;
            descrizione = pDescrizione;
        }

        public void AssegnaEsito(EsitoOperazioneEnum pEsito, TipoErroreEnum pTipoErrore, string pDescrizione)
        {
            AssegnaEsito(pEsito, pDescrizione);
        }

        public void AssegnaEsitoDaEccezione(Exception pEccezione)
        {
            AssegnaEsito(EsitoOperazioneEnum.Errore, TipoErroreEnum.Interno, pEccezione.Message);
        }

        /// <summary>
        /// Il sotto-esito più grave di quello attuale alza l'esito del padre.
        /// </summary>
        public void AggiungiSottoEsito(CEsitoOperazione pSottoEsito)
        {
            sottoEsiti.Add(pSottoEsito);
            if (pSottoEsito.esito > esito)
                esito = pSottoEsito.esito;
        }

        #endregion
    }

    /// <summary>
    /// Esito con un dato aggiuntivo tipizzato.
    /// </summary>
    public class CEsitoOperazione<T> : CEsitoOperazione
    {
        public new T datoAggiuntivo { get => (T)base.datoAggiuntivo; set => base.datoAggiuntivo = value; }

        public CEsitoOperazione(EsitoOperazioneEnum pEsito, string pDescrizione) : base(pEsito, pDescrizione)
        {
        }
    }
}
