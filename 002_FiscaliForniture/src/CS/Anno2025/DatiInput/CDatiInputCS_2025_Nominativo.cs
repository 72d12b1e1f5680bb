using Fiscali.Forniture.CS.Anno2025.DatiInput;
using StruttureTracciati.Classi.Esito;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fiscali.Forniture.CS.Anno2025.DatiInput
{
    /// <summary>
    /// Rappresenta il Singolo Nominativo
    /// </summary>
    public class CDatiInputCS_2025_Nominativo
    {
        /// <summary>
        /// Codice Fiscale del Soggetto per Spesa
        /// </summary>
        public string? CodiceFiscaleSoggettoSpesa { get; set; }
        /// <summary>
        /// Tipo Soggetto
        /// </summary>
        public eCS_2025_TipologiaSoggetto TipoSoggettoSpesa { get; set; }
        /// <summary>
        /// Importo Spesa Attribuità al Soggetto
        /// </summary>
        public decimal ImportoSpesaAttribuitaSoggetto { get; set; }
        /// <summary>
        /// Flag Pagamento
        /// </summary>
        public eCS_2025_FlagPagamento FlagPagamento { get; set; }
        /// <summary>
        /// Flag Cessione un Credito
        /// </summary>
        public eCS_2025_FlagCessioneSconto FlagCredito { get; set; }

        /// <summary>
        /// Valida il Nominativo
        /// </summary>
        /// <param name="pIntervento"></param>
        /// <returns></returns>
        public List<CEsito> Valida(CDatiInputCS_2025_Intervento pIntervento)
        {
            var o = new List<CEsito>();
            // Both flags are true, so a blank code or an 11-character VAT number is an error for
            // every beneficiary.
            o.Add(CDatiInput.ValidaCodiceFiscale(CodiceFiscaleSoggettoSpesa, true, true));
            // For credit-type works, FlagCredito must be NonApplicabile. Other types accept any
            // flag.
            bool isCredito = CDatiInputCS_2025_Intervento.InterventiCredito.Contains(pIntervento.Tipo);
            if (isCredito) if (FlagCredito!= eCS_2025_FlagCessioneSconto.NonApplicabile) o.Add(new("Flag Credito non coerente con il Tipo Intervento", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
            return o;
        }
    }
}
