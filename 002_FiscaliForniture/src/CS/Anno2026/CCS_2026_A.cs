using StruttureTracciati.Campi;
using Fiscali.Forniture.Struttura;

namespace Fiscali.Forniture.CS.Anno2026
{
    #region Record A

    /// <summary>
    /// Header record of the file. Columns before 39 are laid out by the base class, which also owns
    /// TipoRecord.
    /// </summary>
    public class CCS_2026_A : CRecordADE_Testa
    {
        /// <summary>
        /// 39 - Codice FIscale del soggetto obbligato
        /// </summary>
        public CCampoStringa CodiceFiscaleSoggettoObbligato { get; set; } = new CCampoStringa();

        /// <summary>
        /// 55 - Filler 1- spazi
        /// </summary>
        public CCampoStringa Filler1 { get; set; } = new CCampoStringa();

        /// <summary>
        /// 152 - Codice Fiscale dell’intermediario
        /// </summary>
        public CCampoStringa CodiceFiscaleIntermediario { get; set; } = new CCampoStringa();

        /// <summary>
        /// 168 - Impegno alla trasmissione
        /// 1 Trasmissione in carico all'intermediario
        /// 2 Trasmissione in carico al soggetto obbligato
        /// </summary>
        public CCampoEnumChar<eTipoImpegnoTrasmissioneCS_2026> ImpegnoTrasmissione { get; set; } = new CCampoEnumChar<eTipoImpegnoTrasmissioneCS_2026>();

        /// <summary>
        /// 169 - Indirizzo posta elettronica
        /// </summary>
        public CCampoStringa IndirizzoEmail { get; set; } = new CCampoStringa();

        /// <summary>
        /// 269 - Filler 2 - Spazi
        /// </summary>
        public CCampoStringa Filler2 { get; set; } = new CCampoStringa();

        /// <summary>
        /// 1698 - Spazio riservato ALL'AGENZIA
        /// </summary>
        public CCampoStringa SpazioRiservato { get; set; } = new CCampoStringa();

        public CCS_2026_A() : base()
        {
            // The record type letter is set after the base constructor has run, so it overrides
            // any default the base puts in column 1.
            TipoRecord.Valore = "A";

            // Each field starts where the previous one ends: 39+16=55, 55+97=152, 152+16=168,
            // 168+1=169, 169+100=269, 269+1429=1698.
            ConfiguraCampoPosizionale(CodiceFiscaleSoggettoObbligato, 39, 16);
            ConfiguraCampoPosizionale(Filler1, 55, 97);
            ConfiguraCampoPosizionale(CodiceFiscaleIntermediario, 152, 16);
            ConfiguraCampoPosizionale(ImpegnoTrasmissione, 168, 1);
            ConfiguraCampoPosizionale(IndirizzoEmail, 169, 100);
            ConfiguraCampoPosizionale(Filler2, 269, 1429);
            // 1698+200-1=1897. Every record in this file ends at column 1897, so a width change
            // here must be balanced in a filler.
            ConfiguraCampoPosizionale(SpazioRiservato, 1698, 200);
        }
    }

    #endregion
}
