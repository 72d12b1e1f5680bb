using System.ComponentModel;

namespace Fiscali.Forniture.CS.Anno2025
{
    /// <summary>
    /// Sarà valorizzato solo se il TipoFornitore contiene il valore 49 (SoggettoObbligato), altrimenti non è da considerare. 
    /// </summary>
    public enum eTipoImpegnoTrasmissioneCS_2025
    {
        /// <summary>
        /// Space, character code 32; it is used when the sender is an intermediary.
        /// </summary>
        [Description("Corrisponde a spazio, valore assunto in caso Tipo sia Intermediario.")]
        NonApplicabile = 32,
        /// <summary>
        /// Values are the character codes of '1' and '2'.
        /// </summary>
        [Description("Fornitura predisposta dal Soggetto Obbligato.")]
        PredispostaSoggettoObbligato = 49,
        [Description("Fornitura predisposta dallo stesso soggetto che effettua l'invio.")]
        PredispostaFornitore = 50
    }
}
