/*
 * Holds the communication type and telematic protocol for one condominium and checks that they
 * agree. An ordinary communication must leave the protocol blank, while any other type needs a
 * protocol made only of digits. The owning condominium is fixed by the constructor, and Valida
 * returns an OK result with at most one error appended.
 */
using StruttureTracciati.Classi;
using Common.Estensioni;
using Common.GestioneErrori;
using Common.Validatori;

namespace Fiscali.Forniture.CS.Anno2026.DatiInput
{
    #region Dati Comunicazione

    /// <summary>
    /// Dati di comunicazione del Fornitore
    /// </summary>
    public sealed class CDatiInputCS_2026_DatiComunicazione : CDatiInputBase
    {
        /// <summary>
        /// Riferimento al Condominio attualmente gestito
        /// </summary>
        internal CDatiInputCS_2026_Condominio Condominio { get; set; }

        /// <summary>
        /// Tipo Comunicazione
        /// </summary>
        public eTipoComunicazione_CS_2026 Tipo { get; set; }

        /// <summary>
        /// Protocollo Telematico - Se passato deve contenere SOLO numeri
        /// </summary>
        public string ProtocolloTelematico { get; set; }

        public CDatiInputCS_2026_DatiComunicazione(CDatiInputCS_2026_Condominio pCondominio) : base()
        {
            Condominio = pCondominio;
        }

        public override CEsitoBase Valida()
        {
            CEsitoBase esito = new CEsitoBase(EsitoOperazione.OK, "");

            if (Tipo == eTipoComunicazione_CS_2026.Ordinaria)
            {
                // Null and "" both pass; any other text is an error, even spaces, because
                // IsNullOrEmpty does not trim.
                if (!string.IsNullOrEmpty(ProtocolloTelematico))
                    esito.AggiungiEsito(new CEsitoBase(EsitoOperazione.Errore, $"Il Protocollo Telematico dev'essere impostato a spazio se Comunicazione Ordinaria"));
            }
            else
            {
                // Every type other than Ordinaria lands here. ContieneSoloNumeri is an extension
                // method, so a null protocol is handed to it rather than failing at the call, and
                // what it returns for null decides the outcome.
                if (!ProtocolloTelematico.ContieneSoloNumeri())
                    esito.AggiungiEsito(new CEsitoBase(EsitoOperazione.Errore, $"Protocollo Telematico non corretto"));
            }

            return esito;
        }
    }
    #endregion
}
