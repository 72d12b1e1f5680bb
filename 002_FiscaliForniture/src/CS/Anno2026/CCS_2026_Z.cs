/*
 * Lays out the Z record: the inherited type field is set to Z, and columns 2 to 1897 (2 + 1896 −
 * 1) are filler.
 */
using StruttureTracciati.Campi;
using Fiscali.Forniture.Struttura;

namespace Fiscali.Forniture.CS.Anno2026
{
    #region Record Z

    public class CCS_2026_Z : CRecordADE_Coda
    {
        /// <summary>
        /// 2 - Filler - Spazi
        /// </summary>
        public CCampoStringa Filler { get; set; } = new CCampoStringa();

        public CCS_2026_Z() : base()
        {
            TipoRecord.Valore = "Z";
            ConfiguraCampoPosizionale(Filler, 2, 1896);
        }
    }

    #endregion
}
