using StruttureTracciati.Classi;

namespace Fiscali.Forniture.CS.Anno2026.DatiInput
{
    #region Fornitore

    /// <summary>
    /// Dati di input del Fornitore
    /// </summary>
    public sealed class CDatiInputCS_2026_DatiFornitore : CDatiInputBase
    {
        /// <summary>
        /// Riferimento alla sessione di input
        /// </summary>
        internal CDatiInputCS_2026 DatiInputCS { get; set; }

        /// <summary>
        /// Tipo di Fornitore
        /// </summary>
        public eTipoFornitore_CS_2026 Tipo { get; set; }

        /// <summary>
        /// Codice Fiscale del fornitore
        /// </summary>
        public string CodiceFiscale { get; set; }

        /// <summary>
        /// Keeps a reference to the session that owns this supplier. The type and tax code remain
        /// unset until assigned.
        /// </summary>
        public CDatiInputCS_2026_DatiFornitore(CDatiInputCS_2026 pDatiInputCS) : base()
        {
            DatiInputCS = pDatiInputCS;
        }
    }

    #endregion
}
