/*
 * Runs an input import in three stages (raw validation, processing, then validation of the
 * processed data), gathering all their outcomes in one list and stopping early when a stage
 * reaches Errore.
 */
using StruttureTracciati.Classi.Esito;

namespace StruttureTracciati.Struttura
{
    public interface IDatiInputTracciato
    {
        List<CEsito> ValidaDatiInput(object pDatiInput);

        List<CEsito> ElaboraDatiInput(object pDatiInput);

        List<CEsito> ValidaDatiElaborati();

        /// <summary>
        /// Returns the most severe outcome, e.g. Info and Warning give Warning; an empty list
        /// counts as OK.
        /// </summary>
        static TipoEsito ValutaEsito(List<CEsito> pEsiti)
        {
            if (pEsiti.Any())
                return pEsiti.Max(x => x.Risultato);
            else
                return TipoEsito.OK;
        }

        List<CEsito> ImportaDatiInput(object pDatiInput)
        {
            var wRets = new List<CEsito>();

            var wTmp = this.ValidaDatiInput(pDatiInput);
            wRets.AddRange(wTmp);
            var wEsito = ValutaEsito(wTmp);
            if (wEsito >= TipoEsito.Errore)
                return wRets;


            wTmp = this.ElaboraDatiInput(pDatiInput);
            wRets.AddRange(wTmp);
            wEsito = ValutaEsito(wTmp);
            if (wEsito >= TipoEsito.Errore)
                return wRets;

            // This stage's outcomes are returned unevaluated; callers judge them.
            wTmp = this.ValidaDatiElaborati();
            wRets.AddRange(wTmp);
            return wRets;
        }
    }

}
