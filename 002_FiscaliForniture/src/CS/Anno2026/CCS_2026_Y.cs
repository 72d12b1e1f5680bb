/*
 * Lays out the Y record, of which each B record holds one in RecordY: the type is fixed to Y, a
 * nine-position count of C records starts at column 2, and spaces fill the rest.
 */
using StruttureTracciati.Campi;
using Fiscali.Forniture.Struttura;

namespace Fiscali.Forniture.CS.Anno2026
{
    #region Y

    public class CCS_2026_Y : CRecordADE
    {
        /// <summary>
        /// 1 - Tipo di record
        /// </summary>
        public CCampoStringa TipoRecord { get; set; } = new CCampoStringa();

        /// <summary>
        /// 2 - Numero record di tipo C
        /// </summary>
        public CCampoIntero NumeroRecordC { get; set; } = new CCampoIntero();

        /// <summary>
        /// 11 - Filler 1 - Spazi
        /// </summary>
        public CCampoStringa Filler { get; set; } = new CCampoStringa();

        public CCS_2026_Y() : base()
        {
            ConfiguraCampoPosizionale(TipoRecord, 1, 1);
            TipoRecord.Valore = "Y";
            ConfiguraCampoPosizionale(NumeroRecordC, 2, 9);
            // The filler length makes the record end at column 1897 (11 + 1887 − 1), the same last
            // column as the A, B, C and Z layouts.
            ConfiguraCampoPosizionale(Filler, 11, 1887);
        }
    }

    #endregion
}
