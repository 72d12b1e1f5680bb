using Common.GestioneErrori;

namespace Common.Validatori
{
    /// <summary>
    /// Risultato di un'operazione o di una validazione, con gli esiti figli: aggiungere un figlio
    /// porta il padre al risultato più grave.
    /// </summary>
    public class CEsitoBase
    {
        #region Proprietà
        public string Titolo { get; set; } = "";
        public string Descrizione { get; set; } = "";
        public string DescrizioneAggiuntiva { get; set; } = "";
        public EsitoOperazione Risultato { get; set; }
        public object? Dato { get; set; }
        public string Gruppo { get; set; } = "";
        public string RiferimentoValoreElaborato { get; set; } = "";
        public List<CEsitoBase> Esiti { get; } = new List<CEsitoBase>();

        public bool IsOK => Risultato == EsitoOperazione.OK || Risultato == EsitoOperazione.OK_Parziale;
        public bool IsErrore => Risultato >= EsitoOperazione.Errore;

        public virtual string ToStringNoDebug => $"{Risultato} {Titolo} {Descrizione} {DescrizioneAggiuntiva}".Trim();
        #endregion

        #region Costruttori
        public CEsitoBase(EsitoOperazione pRisultato, string pDescrizione = "")
        {
            Risultato = pRisultato;
            Descrizione = pDescrizione;
        }

        public CEsitoBase(Exception pEccezione)
            : this(EsitoOperazione.Errore, pEccezione.Message)
        {
            Dato = pEccezione;
        }
        #endregion

        #region Funzioni pubbliche
        public CEsitoBase AggiungiEsito(CEsitoBase pEsito)
        {
            return AggiungiEsito(ref pEsito, true, -1);
        }

        public CEsitoBase AggiungiEsito(EsitoOperazione pRisultato, string pDescrizione)
        {
            return AggiungiEsito(new CEsitoBase(pRisultato, pDescrizione));
        }

        /// <summary>
        /// Aggiunge pEsito tra i figli alla posizione pPosizione (-1 in fondo); con pAggiornaRisultato
        /// il risultato del padre sale a quello del figlio se più grave.
        /// </summary>
        public CEsitoBase AggiungiEsito(ref CEsitoBase pEsito, bool pAggiornaRisultato, int pPosizione)
        {
            if (pPosizione < 0 || pPosizione > Esiti.Count)
                Esiti.Add(pEsito);
            else
                Esiti.Insert(pPosizione, pEsito);
            if (pAggiornaRisultato && pEsito.Risultato > Risultato)
                Risultato = pEsito.Risultato;
            return this;
        }

        public override string ToString()
        {
            return string.Join(Environment.NewLine, new[] { ToStringNoDebug }.Concat(Esiti.Select(e => e.ToString())));
        }
        #endregion
    }
}
