using StruttureTracciati.Classi;

namespace Fiscali.Forniture.CS.Anno2026.DatiInput
{
    #region Intermediario

    /// <summary>
    /// Dati di input dell'Intermediario
    /// </summary>
    public sealed class CDatiInputCS_2026_DatiIntermediario : CDatiInputBase
    {
        /// <summary>
        /// Riferimento alla sessione di input
        /// </summary>
        internal CDatiInputCS_2026 DatiInputCS     { get;set;  }

        /// <summary>
        /// Codice Fiscale del soggetto intermediario
        /// </summary>
        public string CodiceFiscale { get; set; }

        /// <summary>
        /// Trasmissione in carico a....
        /// </summary>
        public eTipoImpegnoTrasmissioneCS_2026 TipoImpegnoTrasmissione { get; set; }

        /// <summary>
        /// Keeps a reference to the owning session. TipoImpegnoTrasmissione fills column 168 of
        /// record A, and the tax code fills columns 152 to 167.
        /// </summary>
        public CDatiInputCS_2026_DatiIntermediario(CDatiInputCS_2026 pDatiInputCS) : base()
        {
            DatiInputCS = pDatiInputCS;
        }
    }

    #endregion
}
