using System.ComponentModel;

namespace Fiscali.Forniture.CS.Anno2026
{
    /// <summary>
    /// Sarà valorizzato solo se il TipoFornitore contiene il valore 49 (SoggettoObbligato), altrimenti non è da considerare. 
    /// </summary>
    public enum eTipoImpegnoTrasmissioneCS_2026
    {
        /// <summary>
        /// Space, character code 32, used for an intermediary sender; values are not contiguous.
        /// </summary>
        [Description("Corrisponde a spazio, valore assunto in caso il TipoFornitore sia Intermediario.")]
        NonApplicabile = 32,
        [Description("Fornitura predisposta dal Soggetto Obbligato.")]
        PredispostaSoggettoObbligato = 49,
        [Description("Fornitura predisposta dallo stesso soggetto che effettua l'invio.")]
        PredispostaFornitore = 50
    }
}
