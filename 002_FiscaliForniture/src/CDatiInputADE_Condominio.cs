using Common.GestioneErrori;
using Common.Validatori;
using StruttureTracciati.Classi;

namespace Fiscali.Forniture
{
    /// <summary>
    /// Classe base per la gestione dei dati di input necessari per la grenerazione di forniture ADE.
    /// </summary>
    public abstract class CDatiInputADE_Condominio : CDatiInputBase
    {

        protected abstract bool VerificaCodificaFiscale();
        protected abstract string MessaggioCodiceFiscaleInconsistente { get; }

        internal CDatiInputADE DatiInputADE { get; set; }
        public CDatiInputADE_Amministratore Amministratore { get; set; }

        /// <summary>
        /// Starts from an OK outcome and adds an Errore one only when the tax code fails the
        /// subclass check.
        /// </summary>
        public override CEsitoBase Valida()
        {
            CEsitoBase oEsito = new CEsitoBase(EsitoOperazione.OK, "");

            if (!VerificaCodificaFiscale())
            {
                CEsitoBase oEsitoCodiceFiscale = new CEsitoBase(EsitoOperazione.Errore, MessaggioCodiceFiscaleInconsistente);
                oEsito.AggiungiEsito(ref oEsitoCodiceFiscale, true, -1);
            }

            return oEsito;
        }
    }
}
