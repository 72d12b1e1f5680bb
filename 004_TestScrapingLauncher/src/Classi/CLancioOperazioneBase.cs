using SolteDex.Classi;
using TestScrapingLauncher.Forms;

namespace TestScrapingLauncher.Classi
{
    /// <summary>
    /// Base del lancio di un'operazione. L'ordine è: parametri di default, profili da elaborare,
    /// profilo demo (CosaFareSeDemo), parametri aggiuntivi, l'operazione per ogni profilo, il risultato.
    /// </summary>
    public abstract class CLancioOperazioneBase
    {
        /// <summary>
        /// L'operazione che sta eseguendo OperazioneAsync, se c'è.
        /// </summary>
        private static CLancioOperazioneBase? _operazioneInCorso;

        #region Proprietà

        protected FrmIniziale formRef { get; private set; }
        protected CImpostazioni settings => formRef.Impostazioni;
        protected List<CConfigurazioneProfiloCaronte> profiliDaElaborare { get; private set; } = new List<CConfigurazioneProfiloCaronte>();
        protected CParametriLancioOperazioneBase ParametriLancio { get; set; }
        public OperazioniDisponibiliEnum TipoOperazione { get; private set; }
        protected CancellationTokenSource cancellationTokenSource { get; set; }
        protected CEsitoOperazione esitoGenerale { get; private set; }

        #endregion

        #region Metodi

        /// <summary>
        /// Esegue l'operazione per i profili scelti e restituisce l'esito generale.
        /// </summary>
        public async Task<CEsitoOperazione> LanciaOperazioneAsync(FrmIniziale pFormRef, OperazioniDisponibiliEnum pTipoOperazione, List<CConfigurazioneProfiloCaronte> pProfili)
        {
            formRef = pFormRef;
            TipoOperazione = pTipoOperazione;
            esitoGenerale = new CEsitoOperazione(EsitoOperazioneEnum.Ok, FrmIniziale.Descrizione(pTipoOperazione));

            IstanziaParametriDefault();
            profiliDaElaborare = ParametriLancio.AbilitaProfiliMultipli ? pProfili.ToList() : pProfili.Take(1).ToList();
            if (profiliDaElaborare.Count == 0)
            {
                esitoGenerale.AggiungiSottoEsito(new CEsitoOperazione(EsitoOperazioneEnum.Errore, TipoErroreEnum.Indefinito, "Nessun profilo selezionato"));
                return esitoGenerale;
            }

            // un profilo senza licenza è un profilo demo
            foreach (CConfigurazioneProfiloCaronte profilo in profiliDaElaborare.Where(x => x.IsDemo))
            {
                if (!CosaFareSeDemo(profilo))
                    return esitoGenerale;
            }

            if (await OttieniParametriAggiuntivi() == null)
                return esitoGenerale;

            foreach (CConfigurazioneProfiloCaronte profilo in profiliDaElaborare)
            {
                _operazioneInCorso = this;
                try
                {
                    esitoGenerale.AggiungiSottoEsito(await OperazioneAsync(new CCredenzialiCorrenti(), profilo));
                }
                finally
                {
                    _operazioneInCorso = null;
                }
                InterpretaRisultatoGenerale(esitoGenerale, profilo);
            }
            return esitoGenerale;
        }

        protected virtual void IstanziaParametriDefault()
        {
            ParametriLancio = new CParametriLancioOperazioneBase();
        }

        /// <summary>
        /// Per un profilo demo: false ferma l'operazione.
        /// </summary>
        protected virtual bool CosaFareSeDemo(CConfigurazioneProfiloCaronte pProfilo)
        {
            return false;
        }

        /// <summary>
        /// null ferma il lancio.
        /// </summary>
        protected virtual async Task<CRispostaParametriLancio?> OttieniParametriAggiuntivi()
        {
            await Task.CompletedTask;
            return new CRispostaParametriLancio();
        }

        protected abstract Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo);

        protected virtual void InterpretaRisultatoGenerale(CEsitoOperazione pEsitoGenerale, CConfigurazioneProfiloCaronte pProfilo)
        {
        }

        /// <summary>
        /// Errore se un'altra operazione è in corso.
        /// </summary>
        protected CEsitoOperazione CheckOperazioneInCorso()
        {
            if (_operazioneInCorso != null && _operazioneInCorso != this)
                return new CEsitoOperazione(EsitoOperazioneEnum.Errore, TipoErroreEnum.Interno, $"Operazione '{_operazioneInCorso.TipoOperazione}' già in corso");
            return new CEsitoOperazione();
        }

        #endregion
    }
}
