using StruttureTracciati.Classi;
using Common.GestioneErrori;
using Common.Validatori;

namespace Fiscali.Forniture.CS.Anno2026.DatiInput
{
    #region Condominio Normale

    /// <summary>
    /// Classe per gestire i dati di un Condominio NON Minimo
    /// </summary>
    public sealed class CDatiInput_CS_2026_DatiCondominioNormale : CDatiInput_CS_2026_DatiCondominioBase
    {
        /// <summary>
        /// Codice Fiscale del Condomino
        /// </summary>
        public string CodiceFiscale { get; set; }

        /// <summary>
        /// Condominium identified by its own tax code instead of a progressive. Record B reserves
        /// 11 columns for that code.
        /// </summary>
        public CDatiInput_CS_2026_DatiCondominioNormale(CDatiInputCS_2026_Condominio pCondominio, string pCodiceCatastale, string pCodiceFiscale)
            : base(pCondominio, pCodiceCatastale)
        {
            CodiceFiscale = pCodiceFiscale;
        }
    }

    #endregion
}
